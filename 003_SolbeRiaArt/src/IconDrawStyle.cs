namespace SolbeRia.Art
{
    public enum IconDrawStyle
    {
        /// <summary>
        /// Explicit values allow a style to be stored as a number and read back as the same style.
        /// </summary>
        Light = 0,
        Dark = 1,
        DisabledLight = 2,
        DisabledDark = 3,
    }
}
