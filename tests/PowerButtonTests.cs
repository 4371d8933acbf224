/*
 * Checks PowerButton's label selection, label press and arrow menu by reading the shutdown.exe
 * arguments logged to the file that SHUTDOWN_STUB_LOG names. xUnit makes a new instance for each
 * test, so each test gets its own temporary log, button and list of Activated senders. Dispose
 * deletes the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Power actions start shutdown.exe, which must be the stand-in in stubs/, first on PATH; each test
/// reads the requests it recorded.
/// </summary>
public sealed class PowerButtonTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates the file empty, so Requests reads no lines when no action ran.
    /// </summary>
    private readonly string log = Path.GetTempFileName();
    private readonly PowerButton power = new PowerButton();
    private readonly List<PowerButton> activated = new List<PowerButton>();

    public PowerButtonTests()
    {
        // Off Windows only the stand-in can be found; on Windows the real command would run.
        Assert.NotEqual(PlatformID.Win32NT, Environment.OSVersion.Platform);
        // The variable is set in this process, so the shutdown.exe that PowerController starts
        // inherits it.
        Environment.SetEnvironmentVariable("SHUTDOWN_STUB_LOG", log);
        power.AddActivated((sender, e) => activated.Add(e.GetSender()));
    }

    public void Dispose()
    {
        File.Delete(log);
    }

    private string[] Requests()
    {
        return File.ReadAllLines(log);
    }

    [Fact]
    public void ShowsTheArrowFromTheResources()
    {
        // The second child is a PictureBox whose arrow image is 22 by 22.
        Image arrow = ((PictureBox)power.Controls[1]).Image;
        Assert.Equal(new Size(22, 22), arrow.Size);
    }

    [Fact]
    public void SelectLabelShowsLogOffRestartOrShutDown()
    {
        // Indexes 0, 1 and 2 show LocalizedLabels' texts for keys 10, 11 and 12.
        power.SelectLabel(0);
        Assert.Equal("Log off", power.GetLabel());
        power.SelectLabel(1);
        Assert.Equal("Restart", power.GetLabel());
        power.SelectLabel(2);
        Assert.Equal("Shut down", power.GetLabel());
        power.SelectLabel(-1);
        Assert.Equal("Shut down", power.GetLabel());
    }

    [Fact]
    public void LabelPressRunsItsActionOnceAfterTwoThemes()
    {
        // Theming twice must not hook the label's press twice: one press gives exactly one restart
        // request and one Activated.
        power.SelectLabel(1);
        power.ApplyTheme(new Theme.ColorScheme(Color.SteelBlue), true);
        power.ApplyTheme(new Theme.ColorScheme(Color.SteelBlue), false);
        Mouse.Down(power.Controls[0], MouseButtons.Left);
        Assert.Equal(new[] { "/r /t 0" }, Requests());
        Assert.Equal(new[] { power }, activated);
    }

    [Fact]
    public void LabelMatchingNoActionRunsNoneButStillActivates()
    {
        power.ApplyTheme(new Theme.ColorScheme(Color.SteelBlue), false);
        // No action is named Sleep, so nothing reaches shutdown.exe, yet Activated is still
        // raised.
        power.SetLabel("Sleep");
        Mouse.Down(power.Controls[0], MouseButtons.Left);
        Assert.Empty(Requests());
        Assert.Equal(new[] { power }, activated);
    }

    [Fact]
    public void LeftPressOnArrowOpensMenuWhoseItemsRunTheirActions()
    {
        power.ApplyTheme(new Theme.ColorScheme(Color.SteelBlue), false);
        power.SelectLabel(2);
        // The menu is private, so it is read through reflection to check its visibility and items.
        ContextMenuStrip menu = (ContextMenuStrip)typeof(PowerButton)
            .GetField("powerMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(power);
        // Only a left press on the arrow opens the menu.
        Mouse.Down(power.Controls[1], MouseButtons.Right);
        Assert.False(menu.Visible);
        Mouse.Down(power.Controls[1], MouseButtons.Left);
        Assert.True(menu.Visible);
        Assert.Equal(new[] { "Log off", "Restart", "Shut down" },
            new[] { menu.Items[0].Text, menu.Items[1].Text, menu.Items[2].Text });
        // Clicking an item runs its action and closes the menu; menu items raise no Activated.
        Mouse.Click(menu, Center(menu.Items[0].Bounds));
        Assert.False(menu.Visible);
        Mouse.Down(power.Controls[1], MouseButtons.Left);
        Mouse.Click(menu, Center(menu.Items[2].Bounds));
        Assert.Equal(new[] { "/l", "/s /t 0" }, Requests());
        Assert.Empty(activated);
    }

    /// <summary>
    /// Halves are whole numbers: bounds at (0, 2), 100 wide and 22 high, give (50, 13).
    /// </summary>
    private static Point Center(Rectangle bounds)
    {
        return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
    }
}
