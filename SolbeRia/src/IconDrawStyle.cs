namespace SolbeRia.Art
{
    public enum IconDrawStyle
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Normal = Dark,
        Default = Dark,
        White = Light,
        Inverted = Light,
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
        Colour = Dark,
        ColorSketch = Dark,
        Flat = Dark,
    }
}
