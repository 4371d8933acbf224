using System.Drawing;

/// <summary>
/// Shades theme colours and draws button titles into images.
/// </summary>
public sealed class ThemeRenderer
{
    #region Methods
    /// <summary>
    /// Gives the colour with the given alpha, its red, green and blue unchanged.
    /// </summary>
    public Color ApplyTransparency(Color color, int alpha)
    {
        return Color.FromArgb(alpha, color);
    }

    /// <summary>
    /// Draws the text as MenuItemButton's label would: white, left-aligned after the icon's place
    /// (a square as wide as the image is high) and the 8-pixel padding, vertically centred,
    /// in the button's font on a transparent image of the given size.
    /// </summary>
    public Image RenderTextImage(Size size, string text)
    {
        Bitmap image = new Bitmap(size.Width, size.Height);
        using (Graphics graphics = Graphics.FromImage(image))
        using (Font font = new Font("Segoe UI", 9F))
        using (StringFormat format = new StringFormat())
        {
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            graphics.DrawString(text, font, Brushes.White, new RectangleF(size.Height + 8, 0, size.Width - size.Height - 8, size.Height), format);
        }
        return image;
    }
    #endregion
}
