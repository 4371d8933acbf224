// Stand-in for the program's hidden string table, which is not part of this library. It decodes
// nothing: each key's text is the key's own digits.

/// <summary>
/// Stand-in for the hidden string table: gives back each key's digits as its text.
/// </summary>
public static class StringResources
{
    #region Methods
    public static string Get(int key)
    {
        return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string Decrypt(int key)
    {
        return Get(key);
    }
    #endregion
}
