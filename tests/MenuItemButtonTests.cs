/*
 * Checks how MenuItemButton raises Clicked, draws its title into its background when RenderMode's
 * image text is on, and swaps background images when built from images. Mouse events are raised
 * through Mouse. Controls[0] is the title label and Controls[1] the icon.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public sealed class MenuItemButtonTests
{
    private static MenuItemButton NewColourButton(string title)
    {
        return new MenuItemButton(Color.Red, Color.Green, Color.Blue, new Bitmap(4, 4), true, "tag", title);
    }

    [Fact]
    public void PressRaisesClickedWithTheButtonForAnyButtonButOnlyLeftOnTheIcon()
    {
        MenuItemButton button = NewColourButton("Settings");
        List<MenuItemButton> senders = new List<MenuItemButton>();
        button.AddClicked((sender, e) => senders.Add(e.GetSender()));
        Control text = button.Controls[0];
        Control icon = button.Controls[1];

        Mouse.Down(text, MouseButtons.Right);
        Mouse.Down(button, MouseButtons.Middle);
        Mouse.Down(icon, MouseButtons.Right);
        // A right press on the title and a middle press on the body each raise Clicked with the
        // button as sender, but a right press on the icon raises nothing.
        Assert.Equal(new[] { button, button }, senders);
        Mouse.Down(icon, MouseButtons.Left);
        Assert.Equal(3, senders.Count);
        Assert.Equal(MouseButtons.Left, button.GetPressedButtons());
    }

    [Fact]
    public void ImageTextDrawsTheTitleIntoTheBackgroundUnlessSelected()
    {
        // This is set before the button is built, since the title is already drawn into the
        // background when the constructor returns. The flag is static, so the finally block turns
        // it off for later tests.
        RenderMode.SetImageTextEnabled(true);
        try
        {
            MenuItemButton button = NewColourButton("Settings");
            Assert.Equal(string.Empty, button.GetText());
            Bitmap image = (Bitmap)button.BackgroundImage;
            Assert.Equal(button.Size, image.Size);
            // The text starts after a square icon as wide as the image is high, plus 8 pixels of
            // padding: a button 30 pixels high puts it at x 38.
            int textStart = image.Height + 8;
            Assert.True(HasWhitePixel(image, textStart, image.Width), "the title is drawn after the icon and the padding");
            Assert.False(HasWhitePixel(image, 0, textStart), "nothing is drawn over the icon or in the padding");
            // Hovering keeps the same image object, so the title is not redrawn on hover.
            Mouse.Move(button);
            Assert.Same(image, button.BackgroundImage);

            // Once the button is selected, set text goes to the label and the background image is
            // dropped.
            button.SetSelected(true);
            button.SetText("Plain");
            Assert.Equal("Plain", button.GetText());
            Assert.Null(button.BackgroundImage);
        }
        finally
        {
            RenderMode.SetImageTextEnabled(false);
        }
    }

    [Fact]
    public void ImageButtonRestsOnHoverImageAndSwapsOnHoverAndPress()
    {
        Bitmap normal = new Bitmap(4, 4), resting = new Bitmap(4, 4), pressed = new Bitmap(4, 4);
        // Built from images, the button shows the second image at rest, the first on hover and the
        // third while pressed; leaving returns it to the second.
        MenuItemButton button = new MenuItemButton(normal, resting, pressed, null, false, "tag", "Images");
        Assert.Equal("Images", button.GetText());
        Assert.Same(resting, button.BackgroundImage);
        Mouse.Move(button);
        Assert.Same(normal, button.BackgroundImage);
        Mouse.Down(button, MouseButtons.Left);
        Assert.Same(pressed, button.BackgroundImage);
        Mouse.Leave(button);
        Assert.Same(resting, button.BackgroundImage);
    }

    private static bool HasWhitePixel(Bitmap image, int fromX, int toX)
    {
        for (int x = fromX; x < toX; x++)
            for (int y = 0; y < image.Height; y++)
            {
                Color pixel = image.GetPixel(x, y);
                // Thresholds instead of exact white let smoothed glyph edges count; only bright,
                // mostly opaque pixels match.
                if (pixel.A > 128 && pixel.R > 200 && pixel.G > 200 && pixel.B > 200) return true;
            }
        return false;
    }
}
