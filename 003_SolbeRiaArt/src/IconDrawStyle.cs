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
        /// <summary>
        /// Other names the callers use: dark ink for light backgrounds, light ink for dark ones.
        /// </summary>
        Normal = Dark,
        Default = Dark,
        Colour = Dark,
        ColorSketch = Dark,
        Flat = Dark,
        White = Light,
        Inverted = Light,
    }
}
