/*
 * Power control made of a MenuItemButton title with a small indicator image on its right. Pressing
 * the title runs the power action whose localized label equals the title's current text, then
 * raises the activated event. A left press on the indicator opens a context menu whose items carry
 * their action in Tag. SelectLabel sets the menu texts and the title from LocalizedLabels entries
 * 10 to 12. ApplyTheme colors both parts and wires the title and indicator handlers, so title
 * presses run no action and the indicator opens no menu until the first ApplyTheme call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PowerButton : UserControl
{
    #region Fields
    private IContainer components;
    private PictureBox pbIndicator;
    private MenuItemButton lblTitle;
    private EventHandler<SenderEventArgs<PowerButton>> activated;
    private Theme.ColorScheme colorScheme;
    private bool transparent;
    private ThemeRenderer renderer = new ThemeRenderer();
    private ContextMenuStrip powerMenu = new ContextMenuStrip();
    #endregion

    #region Constructors
    public PowerButton()
    {
        InitializeComponent();
        powerMenu.Items.Add(StringResources.Get(1871772721));
        // Each menu item carries its PowerAction in Tag; PowerMenu_ItemClicked casts Tag back, so
        // every added item must have one or the cast throws.
        powerMenu.Items[powerMenu.Items.Count - 1].Tag = PowerController.PowerAction.Log_off;
        powerMenu.Items.Add(StringResources.Get(1871772871));
        powerMenu.Items[powerMenu.Items.Count - 1].Tag = PowerController.PowerAction.Restart;
        powerMenu.Items.Add(StringResources.Get(1871772885));
        powerMenu.Items[powerMenu.Items.Count - 1].Tag = PowerController.PowerAction.Shutdown;
        powerMenu.Items[powerMenu.Items.Count - 1].Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        powerMenu.ItemClicked += new ToolStripItemClickedEventHandler(PowerMenu_ItemClicked);
        // Adding the menu to components makes Dispose release it together with the control's other
        // components.
        components.Add(powerMenu);
        // Replaces the 8-pixel left padding set in InitializeComponent.
        lblTitle.SetTextPadding(new Padding(4, 0, 0, 0));
    }
    #endregion

    #region Overrided Methods
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // The menu's bold font is the shutdown item's own; the menu does not dispose it, but
            // still measures the item's text with it while disposing, so it goes last.
            Font boldFont = powerMenu.Items[2].Font;
            components.Dispose();
            // Clearing the field keeps a second Dispose call from running this branch again.
            components = null;
            boldFont.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.pbIndicator = new PictureBox();
        this.lblTitle = new MenuItemButton();
        ((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).BeginInit();
        this.SuspendLayout();
        // 
        // pbIndicator
        // 
        this.pbIndicator.Dock = DockStyle.Right;
        this.pbIndicator.Image = Resources2.GetIndicatorBitmap();
        this.pbIndicator.Location = new Point(91, 0);
        this.pbIndicator.Name = "indicatorPicBox";
        this.pbIndicator.Size = new Size(22, 22);
        this.pbIndicator.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pbIndicator.TabIndex = 0;
        this.pbIndicator.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = Color.FromArgb(207, 101, 168);
        this.lblTitle.SetAccentColor(Color.FromArgb(217, 103, 175));
        this.lblTitle.SetHoverColor(Color.FromArgb(187, 69, 144));
        this.lblTitle.SetBackgroundColor(Color.FromArgb(207, 101, 168));
        this.lblTitle.Dock = DockStyle.Fill;
        this.lblTitle.Font = new Font("Segoe UI", 9F);
        this.lblTitle.ForeColor = Color.White;
        this.lblTitle.SetIcon(null);
        this.lblTitle.SetIconVisible(false);
        this.lblTitle.Location = new Point(0, 0);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.SetTag(string.Empty);
        this.lblTitle.Size = new Size(91, 22);
        this.lblTitle.SetIconSizeMode(PictureBoxSizeMode.StretchImage);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.SetText(StringResources.Get(1871765786));
        this.lblTitle.SetTextPadding(new Padding(8, 0, 0, 0));
        // 
        // PowerButton
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.Transparent;
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.pbIndicator);
        this.Name = "UserControlTile";
        this.Size = new Size(113, 22);
        ((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).EndInit();
        this.ResumeLayout(false);
    } 
    #endregion

    #region Methods
    public void AddActivated(EventHandler<SenderEventArgs<PowerButton>> handler)
    {
        activated += handler;
    }

    public void RemoveActivated(EventHandler<SenderEventArgs<PowerButton>> handler)
    {
        activated -= handler;
    }

    /// <summary>
    /// Menu texts are refreshed on every call. Index 0 picks entry 10, 1 picks 11, and any other
    /// value, negative ones included, picks 12; for example, SelectLabel(5) titles the button with
    /// entry 12, the label Title_Clicked maps to Shutdown.
    /// </summary>
    public void SelectLabel(int index)
    {
        powerMenu.Items[0].Text = LocalizedLabels.Labels[10];
        powerMenu.Items[1].Text = LocalizedLabels.Labels[11];
        powerMenu.Items[2].Text = LocalizedLabels.Labels[12];
        string label;
        switch (index)
        {
            case 0:
                label = LocalizedLabels.Labels[10];
                break;
            case 1:
                label = LocalizedLabels.Labels[11];
                break;
            default:
                label = LocalizedLabels.Labels[12];
                break;
        }
        SetLabel(label);
    }

    /// <summary>
    /// Each call takes Title_Clicked and the three indicator handlers off before adding them again,
    /// so a press runs its power action once however often a theme is applied.
    /// </summary>
    public void ApplyTheme(Theme.ColorScheme scheme, bool isTransparent)
    {
        colorScheme = scheme;
        transparent = isTransparent;
        if (isTransparent)
        {
            lblTitle.SetHoverColor(scheme.GetBaseColor());
            lblTitle.SetBackgroundColor(Color.Transparent);
            lblTitle.SetAccentColor(scheme.GetBaseColor());
            // In transparent mode the indicator takes the title's transparent background. The
            // other branch gives it the lightened base color passed with 100, the same value as
            // the title's background.
            pbIndicator.BackColor = lblTitle.GetBackgroundColor();
            // Delegate removal matches by target and method, so this fresh delegate takes off the
            // one added by an earlier call; when none is attached, removal does nothing.
            lblTitle.RemoveClicked(new EventHandler<SenderEventArgs<MenuItemButton>>(Title_Clicked));
            lblTitle.AddClicked(new EventHandler<SenderEventArgs<MenuItemButton>>(Title_Clicked));
        }
        else
        {
            lblTitle.SetHoverColor(renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50));
            lblTitle.SetBackgroundColor(renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 100));
            lblTitle.SetAccentColor(renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 50));
            lblTitle.RemoveClicked(new EventHandler<SenderEventArgs<MenuItemButton>>(Title_Clicked));
            lblTitle.AddClicked(new EventHandler<SenderEventArgs<MenuItemButton>>(Title_Clicked));
            pbIndicator.BackColor = renderer.ApplyTransparency(ControlPaint.Light(scheme.GetBaseColor()), 100);
        }
        pbIndicator.MouseMove -= new MouseEventHandler(Indicator_MouseMove);
        pbIndicator.MouseMove += new MouseEventHandler(Indicator_MouseMove);
        pbIndicator.MouseLeave -= new EventHandler(Indicator_MouseLeave);
        pbIndicator.MouseLeave += new EventHandler(Indicator_MouseLeave);
        pbIndicator.MouseDown -= new MouseEventHandler(Indicator_MouseDown);
        pbIndicator.MouseDown += new MouseEventHandler(Indicator_MouseDown);
    }

    public string GetLabel()
    {
        return lblTitle.GetText();
    }

    public void SetLabel(string text)
    {
        lblTitle.SetText(text);
    }
    #endregion

    #region EventHandlers
    private void PowerMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        PowerController.Execute((PowerController.PowerAction)e.ClickedItem.Tag);
        Console.WriteLine(e.ClickedItem.Tag);
    }

    private void Indicator_MouseLeave(object sender, EventArgs e)
    {
        // colorScheme is always set here, because ApplyTheme assigns it before wiring this
        // handler. The transparent branch reuses the title's own colors instead of recomputing
        // them.
        if (transparent)
            pbIndicator.BackColor = lblTitle.GetBackgroundColor();
        else
            pbIndicator.BackColor = renderer.ApplyTransparency(ControlPaint.Light(colorScheme.GetBaseColor()), 100);
    }

    private void Indicator_MouseMove(object sender, MouseEventArgs e)
    {
        if (transparent)
            pbIndicator.BackColor = lblTitle.GetHoverColor();
        else
            pbIndicator.BackColor = renderer.ApplyTransparency(ControlPaint.Light(colorScheme.GetBaseColor()), 50);
    }

    private void Title_Clicked(object sender, SenderEventArgs<MenuItemButton> e)
    {
        Console.WriteLine(StringResources.Get(1871758811));
        // The three comparisons are checked independently, each with exact, case-sensitive
        // equality. If the text matches none, for example when the title was drawn as an image and
        // its label is empty, no action runs but activated is still raised.
        if (e.GetSender().GetText().Equals(LocalizedLabels.Labels[10]))
        {
            PowerController.Execute(PowerController.PowerAction.Log_off);
        }
        if (e.GetSender().GetText().Equals(LocalizedLabels.Labels[11]))
        {
            PowerController.Execute(PowerController.PowerAction.Restart);
        }
        if (e.GetSender().GetText().Equals(LocalizedLabels.Labels[12]))
        {
            PowerController.Execute(PowerController.PowerAction.Shutdown);
        }
        if (activated != null)
        {
            activated(this, new SenderEventArgs<PowerButton>(this));
        }
    }

    private void Indicator_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            Console.WriteLine(StringResources.Get(1871758725));
            // The menu opens at this control's top-right corner, given in this control's own
            // coordinates.
            powerMenu.Show(this, new Point(Width, 0));
        }
    }
    #endregion
}
