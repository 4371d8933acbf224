/*
 * Builds a dark 240 by 260 window with one of each themed control, shades most of them from one
 * blue base colour and runs it. Click and activation handlers print to the console. MakeBitmap
 * supplies the solid images the buttons use for their states and icons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Does a host program's part: a window holding each control, themed, with console handlers.
/// </summary>
public static class Program
{
    /// <summary>
    /// Windows Forms needs its UI thread in a single-threaded apartment.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        Theme.ColorScheme scheme = new Theme.ColorScheme(Color.FromArgb(0, 99, 177));
        Form form = new Form();
        form.Text = "Themed controls";
        form.BackColor = Color.FromArgb(32, 32, 32);
        form.ClientSize = new Size(240, 260);

        HoverLabel hoverLabel = new HoverLabel();
        hoverLabel.Location = new Point(10, 10);
        hoverLabel.ApplyTheme(scheme);

        ImageButton imageButton = new ImageButton();
        imageButton.Location = new Point(10, 45);
        imageButton.Size = new Size(32, 32);
        Bitmap resting = MakeBitmap(Color.Gold);
        // Orange shows on hover, gold at rest and orange-red while pressed, in the normal,
        // resting, pressed order that ThemeTests uses.
        imageButton.SetImages(MakeBitmap(Color.Orange), resting, MakeBitmap(Color.OrangeRed));
        imageButton.SetHoverImage(resting);
        // False picks opaque shading: the back colour is the lightened base at alpha 100 at rest
        // and 50 on hover.
        imageButton.ApplyTheme(scheme, false);

        MenuItemButton colourButton = new MenuItemButton(Color.Empty, Color.Empty, Color.Empty,
            MakeBitmap(Color.White), true, "colour", "Colour button");
        colourButton.Location = new Point(10, 90);
        colourButton.ApplyTheme(scheme);

        // No ApplyTheme here: this button rests on dark green, shows sea green on hover and lime
        // green when pressed.
        MenuItemButton imageMenuButton = new MenuItemButton(MakeBitmap(Color.SeaGreen), MakeBitmap(Color.DarkGreen),
            MakeBitmap(Color.LimeGreen), MakeBitmap(Color.White), true, "image", "Image button");
        imageMenuButton.Location = new Point(10, 130);

        // One handler serves both buttons, and the tag, colour or image, tells which one was
        // clicked.
        EventHandler<SenderEventArgs<MenuItemButton>> clicked = (sender, e) =>
            Console.WriteLine("Clicked: " + e.GetSender().GetTag());
        colourButton.AddClicked(clicked);
        imageMenuButton.AddClicked(clicked);

        PowerButton powerButton = new PowerButton();
        powerButton.Location = new Point(10, 180);
        powerButton.ApplyTheme(scheme, false);
        powerButton.SelectLabel(2);
        // Pressing the label also hands the selected action, here shut down, to shutdown.exe, as
        // PowerButtonTests shows.
        powerButton.AddActivated((sender, e) => Console.WriteLine("Activated: " + e.GetSender().GetLabel()));

        form.Controls.AddRange(new Control[] { hoverLabel, imageButton, colourButton, imageMenuButton, powerButton });
        Application.Run(form);
    }

    /// <summary>
    /// Fills a new 32 by 32 bitmap with one colour; the Graphics is disposed, but the bitmap is
    /// returned for the control to keep.
    /// </summary>
    private static Bitmap MakeBitmap(Color color)
    {
        Bitmap bitmap = new Bitmap(32, 32);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(color);
        }
        return bitmap;
    }
}
