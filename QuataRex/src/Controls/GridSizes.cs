/*
 * Names three grid kinds, numbered 0 to 2 in declaration order.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
    public enum GridSizes { Symbol, Demo, EasingType }
}
