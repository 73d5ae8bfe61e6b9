/*
 * Names four line join styles, Miter, Bevel, Round and MiterClipped, valued zero to three.
 */
namespace SolbeRia.Art
{
    public enum LineJoin
    {
        Miter,
        Bevel,
        Round,
        MiterClipped
    }
}
