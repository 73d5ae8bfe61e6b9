/*
 * Names eight show/hide variants mixing rotation, vertical text, borders, shape and web page.
 */
using QuataRex.Animation;

namespace JalveVel.Exporters
{
    enum ShowHideTypes
    {
        Normal,
        Shape,
        Rotate90,
        VText,
        Rotate90HasOuterBorder,
        Rotate90HasOuterBorderVText,
        Rotate90VText,
        WebPage,
    }
}
