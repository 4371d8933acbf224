/*
 * Menu entry made of an icon box docked left and a text label filling the rest, which together
 * behave as one button. Mouse moves, leaves and presses on the control or either child route to
 * ShowHover, ShowNormal and Press. These change BackColor and, unless image-text rendering is on,
 * swap BackgroundImage between the stored images. Press records the mouse button and raises the
 * clicked event on mouse down, so subscribers added through AddClicked run before any release.
 * Text is shown either in the label or, in image-text mode, drawn into BackgroundImage with the
 * label left empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MenuItemButton : UserControl
{
    #region Fields
    private IContainer components;
    private PictureBox pbImage;
    private Label lblText;

    private Image normalImage;
    private Image hoverImage;
    private Image pressedImage;
    private MouseButtons pressedButton;

    /// <summary>
    /// Raised from Press on mouse down rather than on a full click; GetPressedButtons tells
    /// handlers which button started it.
    /// </summary>
    private EventHandler<SenderEventArgs<MenuItemButton>> clicked;

    private bool selected;
    private Theme.ColorScheme colorScheme;

    private Color hoverColor = Color.FromArgb(187, 69, 144);
    private Color backgroundColor = Color.FromArgb(207, 101, 168);
    private Color accentColor = Color.FromArgb(217, 103, 175);

    private ThemeRenderer renderer = new ThemeRenderer();
    private string tag = string.Empty;
    #endregion
    #region Constructors
    public MenuItemButton()
    {
        InitializeComponent();
        BackColor = backgroundColor;
    }

    public MenuItemButton(Color newHoverColor, Color newBackgroundColor, Color newAccentColor, Image icon,
        bool iconVisible, string newTag, string newTitle)
    {
        InitializeComponent();

        // The setters are used instead of the fields so SetBackgroundColor also applies the
        // background at once.
        SetHoverColor(newHoverColor);
        SetBackgroundColor(newBackgroundColor);
        SetAccentColor(newAccentColor);
        SetIcon(icon);
        SetIconVisible(iconVisible);
        SetTag(newTag);

        if (RenderMode.IsImageTextEnabled())
        {
            // The title is drawn at the Size set by InitializeComponent, 166 by 28, and the label
            // is emptied so the text does not appear twice.
            BackgroundImage = renderer.RenderTextImage(Size, newTitle);
            lblText.Text = string.Empty;
        }
        else
        {
            lblText.Text = newTitle;
            BackgroundImage = null;
        }
    }

    public MenuItemButton(Image newNormalImage, Image newHoverImage, Image newPressedImage, Image icon,
        bool iconVisible, string newTag, string newTitle)
    {
        InitializeComponent();

        // All three colors are transparent, so only the images give this variant its look. The
        // resting BackgroundImage is hoverImage, which is also what ShowNormal restores.
        SetHoverColor(Color.Transparent);
        SetBackgroundColor(Color.Transparent);
        SetAccentColor(Color.Transparent);
        BackColor = Color.Transparent;

        this.normalImage = newNormalImage;
        this.hoverImage = newHoverImage;
        this.pressedImage = newPressedImage;
        BackgroundImage = newHoverImage;

        SetIcon(icon);
        SetIconVisible(iconVisible);
        SetTag(newTag);
        // Unlike the color constructor, this one always puts the title in the label, whatever the
        // render mode.
        lblText.Text = newTitle;
    }
    #endregion

    #region Overrided Methods
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// lblText is added before pbImage, so pbImage is docked first against the left edge and
    /// lblText fills the remaining width. Both children forward their mouse events to the same
    /// handlers as the control, except that the icon reacts only to left-button presses.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblText = new Label();
        this.pbImage = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
        this.SuspendLayout();
        // 
        // lblText
        // 
        this.lblText.BackColor = Color.Transparent;
        this.lblText.Dock = DockStyle.Fill;
        this.lblText.Location = new Point(28, 0);
        this.lblText.Name = StringResources.Get(1871769495);
        this.lblText.Padding = new Padding(8, 0, 0, 0);
        this.lblText.Size = new Size(138, 28);
        this.lblText.TabIndex = 1;
        this.lblText.Text = StringResources.Get(1871767821);
        this.lblText.TextAlign = ContentAlignment.MiddleLeft;
        this.lblText.MouseDown += new MouseEventHandler(Control_MouseDown);
        this.lblText.MouseLeave += new EventHandler(Control_MouseLeave);
        this.lblText.MouseMove += new MouseEventHandler(Control_MouseMove);
        // 
        // pbImage
        // 
        this.pbImage.BackColor = Color.Transparent;
        this.pbImage.Dock = DockStyle.Left;
        this.pbImage.Location = new Point(0, 0);
        this.pbImage.Name = StringResources.Get(1871758761);
        this.pbImage.Size = new Size(28, 28);
        this.pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pbImage.TabIndex = 0;
        this.pbImage.TabStop = false;
        this.pbImage.MouseDown += new MouseEventHandler(Icon_MouseDown);
        this.pbImage.MouseLeave += new EventHandler(Control_MouseLeave);
        this.pbImage.MouseMove += new MouseEventHandler(Control_MouseMove);
        // 
        // MenuItemButton
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.Black;
        this.Controls.Add(this.lblText);
        this.Controls.Add(this.pbImage);
        this.Font = new Font("Segoe UI", 9F);
        this.ForeColor = Color.White;
        this.Margin = new Padding(0, 3, 0, 3);
        this.Name = StringResources.Get(1871758783);
        this.Size = new Size(166, 28);
        this.MouseDown += new MouseEventHandler(Control_MouseDown);
        this.MouseLeave += new EventHandler(Control_MouseLeave);
        this.MouseMove += new MouseEventHandler(Control_MouseMove);
        ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion

    #region Accessors
    public void AddClicked(EventHandler<SenderEventArgs<MenuItemButton>> handler)
    {
        clicked += handler;
    }

    public void RemoveClicked(EventHandler<SenderEventArgs<MenuItemButton>> handler)
    {
        clicked -= handler;
    }

    public bool IsSelected()
    {
        return selected;
    }

    public void SetSelected(bool value)
    {
        selected = value;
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
        hoverImage = value;
        BackgroundImage = hoverImage;
    }

    public Image GetPressedImage()
    {
        return pressedImage;
    }

    public void SetPressedImage(Image value)
    {
        pressedImage = value;
    }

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

    public Color GetAccentColor()
    {
        return accentColor;
    }

    public void SetAccentColor(Color value)
    {
        accentColor = value;
    }

    public MouseButtons GetPressedButtons()
    {
        return pressedButton;
    }

    public void ApplyTheme(Theme.ColorScheme scheme)
    {
        colorScheme = scheme;
        // Hover and accent pass 50 and background passes 100 for the same lightened base color, so
        // hover and accent match.
        SetHoverColor(renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50));
        SetBackgroundColor(renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 100));
        SetAccentColor(renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50));
        BackColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 100);
    }

    public Image GetIcon()
    {
        return pbImage.Image;
    }

    public void SetIcon(Image value)
    {
        pbImage.Image = value;
    }

    public PictureBoxSizeMode GetIconSizeMode()
    {
        return pbImage.SizeMode;
    }

    public void SetIconSizeMode(PictureBoxSizeMode value)
    {
        pbImage.SizeMode = value;
    }

    public bool IsIconVisible()
    {
        return pbImage.Visible;
    }

    public void SetIconVisible(bool value)
    {
        pbImage.Visible = value;
    }

    public string GetTag()
    {
        return tag;
    }

    public void SetTag(string value)
    {
        tag = value;
    }

    public string GetText()
    {
        return lblText.Text;
    }

    public void SetText(string value)
    {
        // A selected item always keeps its text in the label, even in image-text mode. Otherwise
        // the text is rendered into BackgroundImage at the current Size and the label is emptied,
        // so GetText then returns an empty string.
        if (RenderMode.IsImageTextEnabled() && !selected)
        {
            BackgroundImage = renderer.RenderTextImage(Size, value);
            lblText.Text = string.Empty;
        }
        else
        {
            lblText.Text = value;
            BackgroundImage = null;
        }
    }

    public Padding GetTextPadding()
    {
        return lblText.Padding;
    }

    public void SetTextPadding(Padding value)
    {
        lblText.Padding = value;
    }

    public void ApplyTextPadding(Padding value)
    {
        // Has the same effect as SetTextPadding.
        lblText.Padding = value;
    }
    #endregion

    #region EventHandlers
    private void ShowHover()
    {
        BackColor = hoverColor;
        // In image-text mode BackgroundImage holds the rendered text, so only the color changes.
        if (!RenderMode.IsImageTextEnabled())
        {
            BackgroundImage = normalImage;
        }
    }

    private void ShowNormal()
    {
        BackColor = backgroundColor;
        if (!RenderMode.IsImageTextEnabled())
        {
            BackgroundImage = hoverImage;
        }
    }

    private void Press(MouseEventArgs e)
    {
        pressedButton = e.Button;
        if (!RenderMode.IsImageTextEnabled())
        {
            BackgroundImage = pressedImage;
        }
        // Handlers run synchronously inside the mouse-down event, with this control as the sender
        // argument.
        if (clicked != null)
        {
            clicked(this, new SenderEventArgs<MenuItemButton>(this));
        }
    }

    private void Control_MouseMove(object sender, MouseEventArgs e)
    {
        ShowHover();
    }

    private void Control_MouseLeave(object sender, EventArgs e)
    {
        ShowNormal();
    }

    private void Control_MouseDown(object sender, MouseEventArgs e)
    {
        Press(e);
    }

    private void Icon_MouseDown(object sender, MouseEventArgs e)
    {
        // Only left presses on the icon count, while presses on the label or the control itself
        // pass any button through.
        if (e.Button == MouseButtons.Left)
        {
            Press(e);
        }
    }
    #endregion
}
