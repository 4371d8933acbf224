/*
 * Label that recolors its background as the pointer moves over it, leaves it or presses on it,
 * using three stored colors. The mouse handlers wired in InitializeComponent swap BackColor
 * between those colors, and ApplyTheme or the setters replace them. SetBackgroundColor and
 * ApplyTheme repaint at once, while new hover and pressed colors show only at the next mouse
 * event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class HoverLabel : Label
{
    #region Fields
    private IContainer components;
    private Theme.ColorScheme colorScheme;
    private bool active;
    private ThemeRenderer renderer = new ThemeRenderer();

    private Color hoverColor = Color.FromArgb(48, 48, 48);
    private Color backgroundColor = Color.FromArgb(54, 54, 54);
    private Color pressedColor = Color.FromArgb(51, 51, 51);
    private string tagText = string.Empty;
    #endregion

    #region Init
    public HoverLabel()
    {
        InitializeComponent();
        // Applies the field after InitializeComponent, so backgroundColor, not the designer value,
        // decides the starting color.
        BackColor = backgroundColor;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        this.BackColor = Color.FromArgb(54, 54, 54);
        this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.ForeColor = Color.FromArgb(244, 244, 244);
        this.Padding = new Padding(8, 5, 8, 5);
        this.Size = new Size(101, 27);
        this.Text = "Apps and features";
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(Clicking);
        this.MouseLeave += new System.EventHandler(Leaving);
        this.MouseMove += new MouseEventHandler(Hovering);
        ResumeLayout(false);
    } 
    #endregion

    #region Methods
    public void ApplyTheme(Theme.ColorScheme scheme)
    {
        colorScheme = scheme;
        // All three colors come from the same lightened base color. Hover and pressed both pass 50
        // and background passes 100, so hover and pressed end up identical.
        hoverColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50);
        backgroundColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 100);
        pressedColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50);
        BackColor = backgroundColor;
    }

    private void Hovering(object sender, MouseEventArgs e)
    {
        BackColor = hoverColor;
    }

    private void Leaving(object sender, EventArgs e)
    {
        BackColor = backgroundColor;
    }

    private void Clicking(object sender, MouseEventArgs e)
    {
        // Only mouse move and leave replace this color, so the pressed look stays until the
        // pointer next moves or leaves.
        BackColor = pressedColor;
    }
    #endregion

    #region Color Properties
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
    #endregion

    #region State
    public bool IsActive()
    {
        return active;
    }
    public void SetActive(bool value)
    {
        active = value;
    }
    public string GetTagText()
    {
        return tagText;
    }
    public void SetTagText(string value)
    {
        tagText = value;
    }
    #endregion
}
