using System.Drawing;

/// <summary>
/// Holds the colour schemes that the controls' ApplyTheme methods take.
/// </summary>
public static class Theme
{
    /// <summary>
    /// A colour scheme made from one base colour, which each control shades for its states.
    /// </summary>
    public sealed class ColorScheme
    {
        #region Fields
        private readonly Color baseColor;
        #endregion

        #region Constructors
        public ColorScheme(Color newBaseColor)
        {
            baseColor = newBaseColor;
        }
        #endregion

        #region Accessors
        public Color GetBaseColor()
        {
            return baseColor;
        }
        #endregion
    }
}
