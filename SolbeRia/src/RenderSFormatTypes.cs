/*
 * Names three positions, Near, Center and Far, valued zero to two.
 */
namespace SolbeRia.Art
{
    public enum RenderSFormatTypes
    {
        Near,
        Center,
        Far
    }
}
