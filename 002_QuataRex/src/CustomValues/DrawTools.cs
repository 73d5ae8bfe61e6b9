using SolbeRia;
using QuataRex.Controls;
using SolbeRia.Languages;

namespace QuataRex.CustomValues
{
    /// <summary>
    /// Editing modes for the drawing tool.
    /// </summary>
    public enum DrawTools
    {
        Adjust,
        Draw,
        DrawLine,
        DrawShape,
        MoveShape,
        RotateShape,
        ScaleShape,
        Erase,
        AddPoint,
    }
}
