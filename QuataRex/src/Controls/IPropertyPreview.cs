/*
 * Draws an item into a box, given the mouse button state and a caller-supplied state object;
 * YouTube implements it.
 */
using SolbeRia.Languages;
using QuataRex.CustomValues;
using SolbeRia.Art;
using SolbeRia;

namespace QuataRex.Controls
{
    public interface IPropertyPreview
    {
        void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State);
    }
}
