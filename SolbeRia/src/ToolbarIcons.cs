/*
 * Three toolbar icon layouts, valued zero to two, pairing icon size with text.
 */
namespace SolbeRia.Art
{
    public enum ToolbarIcons
    {
        IconsBigText,
        IconsBigNoText,
        IconsSmallNoText
    }
}
