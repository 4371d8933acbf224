using System.Collections.Generic;

/// <summary>
/// The current language's label texts by number; a host puts another language's texts in their
/// place.
/// </summary>
public static class LocalizedLabels
{
    #region Fields
    /// <summary>
    /// 10 is log off, 11 restart and 12 shut down, as PowerButton reads them.
    /// </summary>
    public static readonly Dictionary<int, string> Labels = new Dictionary<int, string>
    {
        { 10, "Log off" },
        { 11, "Restart" },
        { 12, "Shut down" },
    };
    #endregion
}
