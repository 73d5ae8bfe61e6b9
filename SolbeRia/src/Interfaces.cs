namespace SolbeRia.Art
{
    /// <summary>
    /// Dark is first and so is the value an unset field of this type holds.
    /// </summary>
    public enum Interfaces
    {
        Dark,
        Light,
        /// <summary>
        /// Kept apart from Dark and Light so that ToString of those stays unchanged.
        /// </summary>
        DarkWithLightIcons,
        /// <summary>
        /// Other names for the two looks.
        /// </summary>
        Day = Light,
        Night = Dark,
    }
}
