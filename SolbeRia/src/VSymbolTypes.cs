/*
 * Two symbol kinds, Awesome valued zero and Custom valued one.
 */
namespace SolbeRia.Art
{
    public enum VSymbolTypes
    {
        Awesome,
        Custom
    }
}
