using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Creating controls needs one X display and RenderMode is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Raises a control's mouse events as Windows Forms does when the pointer acts on it.
/// </summary>
internal static class Mouse
{
    public static void Move(Control control)
    {
        Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
    }

    public static void Leave(Control control)
    {
        Raise(control, "OnMouseLeave", EventArgs.Empty);
    }

    public static void Down(Control control, MouseButtons button)
    {
        Raise(control, "OnMouseDown", new MouseEventArgs(button, 1, 5, 5, 0));
    }

    /// <summary>
    /// Moves onto the point, presses the left button there and releases it.
    /// </summary>
    public static void Click(Control control, Point point)
    {
        Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
        Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
    }

    private static void Raise(Control control, string method, EventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }
}
