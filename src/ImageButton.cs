/*
 * Picture box that acts as a button: on each mouse move, leave and press it sets BackColor to one
 * of three colors and, where one is set, swaps Image to the matching stored image. ApplyTheme
 * derives the colors from a color scheme, either as a themed fill or with a transparent resting
 * background. SetImages or the single setters supply the images. Leaving shows hoverImage, so that
 * image serves as the resting picture.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ImageButton : PictureBox
{
    #region Fields
    private IContainer components;
    private Image normalImage;
    private Image hoverImage;
    private Image pressedImage;
    private Theme.ColorScheme colorScheme;
    private ThemeRenderer renderer = new ThemeRenderer();
    private Color hoverColor = Color.FromArgb(187, 69, 144);
    private Color backgroundColor = Color.FromArgb(207, 101, 168);
    private Color pressedColor = Color.FromArgb(217, 103, 175); 
    #endregion

    #region Constructors and Initializer
    public ImageButton()
    {
        InitializeComponent();
        BackColor = backgroundColor;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        this.MouseDown += new MouseEventHandler(this.Clicking);
        this.MouseLeave += new System.EventHandler(this.Leaving);
        this.MouseMove += new MouseEventHandler(this.Hovering);
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
    } 
    #endregion
    #region Methods
    /// <summary>
    /// With transparent set, the resting background is Color.Transparent and hover uses the
    /// scheme's base color unchanged. Otherwise both come from the lightened base color, with 50
    /// for hover and 100 for background. In either case pressed is made equal to hover.
    /// </summary>
    public void ApplyTheme(Theme.ColorScheme scheme, bool transparent)
    {
        colorScheme = scheme;
        if (transparent)
        {
            hoverColor = scheme.GetBaseColor();
            backgroundColor = Color.Transparent;
        }
        else
        {
            hoverColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50);
            backgroundColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 100);
        }
        pressedColor = hoverColor;
        BackColor = backgroundColor;
    }

    public void SetImages(Image newNormalImage, Image newHoverImage, Image newPressedImage)
    {
        normalImage = newNormalImage;
        hoverImage = newHoverImage;
        pressedImage = newPressedImage;
    }

    #region EventHandlers
    private void Hovering(object sender, MouseEventArgs e)
    {
        BackColor = hoverColor;
        // A null image field leaves whatever Image is already shown, so a button with no images
        // changes only its color.
        if (normalImage != null)
            Image = normalImage;
    }
    private void Leaving(object sender, System.EventArgs e)
    {
        BackColor = backgroundColor;
        if (hoverImage != null)
            Image = hoverImage;
    }
    private void Clicking(object sender, MouseEventArgs e)
    {
        BackColor = pressedColor;
        if (pressedImage != null)
            Image = pressedImage;
    }
    #endregion
    #endregion

    #region Accessors
    public Color GetHoverColor()
    {
        return hoverColor;
    }
    public void SetHoverColor(Color value)
    {
        hoverColor = value;
    }
    public Color GetBackgroundColor()
    {
        return backgroundColor;
    }
    public void SetBackgroundColor(Color value)
    {
        backgroundColor = value;
        BackColor = backgroundColor;
    }
    public Color GetPressedColor()
    {
        return pressedColor;
    }
    public void SetPressedColor(Color value)
    {
        pressedColor = value;
    }
    public Image GetNormalImage()
    {
        return normalImage;
    }
    public void SetNormalImage(Image value)
    {
        normalImage = value;
    }
    public Image GetHoverImage()
    {
        return hoverImage;
    }
    public void SetHoverImage(Image value)
    {
        // hoverImage is what Leaving restores, so it is also shown right away as the current
        // picture.
        hoverImage = value;
        Image = value;
    }
    public Image GetPressedImage()
    {
        return pressedImage;
    }
    public void SetPressedImage(Image value)
    {
        pressedImage = value;
    }
    #endregion
}
