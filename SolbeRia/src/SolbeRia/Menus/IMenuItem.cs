/*
 * Menu items expose settable bounds and render onto a canvas with over, selected and press flags.
 */
using SolbeRia.Art;

namespace SolbeRia.Menus
{
    internal interface IMenuItem
    {
        // Properties
        HCRectangle Bounds { get; set; }
        // Methods

        void Render(HCGraphics Canvas, bool Over, bool Selected, bool Press);
    }
}
