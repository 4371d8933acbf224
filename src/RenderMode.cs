/// <summary>
/// Whether button titles are drawn into an image instead of shown as label text; off by default.
/// </summary>
public static class RenderMode
{
    #region Fields
    private static bool imageTextEnabled;
    #endregion

    #region Accessors
    public static bool IsImageTextEnabled()
    {
        return imageTextEnabled;
    }

    public static void SetImageTextEnabled(bool value)
    {
        imageTextEnabled = value;
    }
    #endregion
}
