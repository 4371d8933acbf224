/*
 * Checks the colours and images each control takes from one SteelBlue scheme. In opaque mode the
 * expected shades are the lightened base at alpha 100 at rest and 50 on hover or press. In
 * transparent mode controls rest Transparent and take the unchanged base colour when active. Mouse
 * raises the events that each shade change needs.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public sealed class ThemeTests
{
    private static readonly Theme.ColorScheme Scheme = new Theme.ColorScheme(Color.SteelBlue);
    /// <summary>
    /// Color.FromArgb(alpha, Light) then matches what ThemeRenderer.ApplyTransparency gives for
    /// this base.
    /// </summary>
    private static readonly Color Light = ControlPaint.Light(Color.SteelBlue);

    [Fact]
    public void HoverLabelShadesHoverRestAndPress()
    {
        HoverLabel label = new HoverLabel();
        label.ApplyTheme(Scheme);
        Assert.Equal(Color.FromArgb(100, Light), label.BackColor);
        Mouse.Move(label);
        Assert.Equal(Color.FromArgb(50, Light), label.BackColor);
        Mouse.Leave(label);
        Assert.Equal(Color.FromArgb(100, Light), label.BackColor);
        // A press shades like hover, at alpha 50.
        Mouse.Down(label, MouseButtons.Left);
        Assert.Equal(Color.FromArgb(50, Light), label.BackColor);
    }

    [Fact]
    public void ImageButtonShadesTransparentAndOpaque()
    {
        ImageButton button = new ImageButton();
        button.ApplyTheme(Scheme, true);
        Assert.Equal(Color.Transparent, button.BackColor);
        Mouse.Down(button, MouseButtons.Left);
        Assert.Equal(Color.SteelBlue, button.BackColor);

        // Theming the same button again with false switches it from transparent to opaque shading.
        button.ApplyTheme(Scheme, false);
        Assert.Equal(Color.FromArgb(100, Light), button.BackColor);
        Mouse.Move(button);
        Assert.Equal(Color.FromArgb(50, Light), button.BackColor);
        // The pressed colour is the same alpha 50 shade as hover.
        Assert.Equal(Color.FromArgb(50, Light), button.GetPressedColor());
    }

    [Fact]
    public void ImageButtonSwapsImagesAndKeepsTheLastOnNull()
    {
        Bitmap normal = new Bitmap(4, 4), resting = new Bitmap(4, 4), pressed = new Bitmap(4, 4);
        ImageButton button = new ImageButton();
        // With no pressed image, a press keeps showing the hover image, and leaving brings back
        // the resting one.
        button.SetImages(normal, resting, null);
        Mouse.Move(button);
        Assert.Same(normal, button.Image);
        Mouse.Down(button, MouseButtons.Left);
        Assert.Same(normal, button.Image);
        Mouse.Leave(button);
        Assert.Same(resting, button.Image);
        button.SetPressedImage(pressed);
        Mouse.Down(button, MouseButtons.Left);
        Assert.Same(pressed, button.Image);
    }

    [Fact]
    public void MenuItemButtonShadesHoverAndRest()
    {
        MenuItemButton button = new MenuItemButton();
        button.ApplyTheme(Scheme);
        Assert.Equal(Color.FromArgb(100, Light), button.BackColor);
        // Hovering over the child label shades the whole button.
        Mouse.Move(button.Controls[0]);
        Assert.Equal(Color.FromArgb(50, Light), button.BackColor);
        Mouse.Leave(button);
        Assert.Equal(Color.FromArgb(100, Light), button.BackColor);
    }

    [Fact]
    public void PowerButtonShadesLabelAndArrow()
    {
        PowerButton power = new PowerButton();
        // PowerButton's first child is a MenuItemButton title and its second the arrow.
        MenuItemButton title = (MenuItemButton)power.Controls[0];
        Control arrow = power.Controls[1];
        // In transparent mode the title rests Transparent with the base colour as its hover
        // colour, and the arrow turns the base colour on hover.
        power.ApplyTheme(Scheme, true);
        Assert.Equal(Color.Transparent, title.BackColor);
        Assert.Equal(Color.SteelBlue, title.GetHoverColor());
        Mouse.Move(arrow);
        Assert.Equal(Color.SteelBlue, arrow.BackColor);

        // Opaque mode gives both title and arrow the alpha 100 shade at rest.
        power.ApplyTheme(Scheme, false);
        Assert.Equal(Color.FromArgb(100, Light), title.BackColor);
        Assert.Equal(Color.FromArgb(100, Light), arrow.BackColor);
        Mouse.Move(arrow);
        Assert.Equal(Color.FromArgb(50, Light), arrow.BackColor);
        Mouse.Leave(arrow);
        Assert.Equal(Color.FromArgb(100, Light), arrow.BackColor);
    }
}
