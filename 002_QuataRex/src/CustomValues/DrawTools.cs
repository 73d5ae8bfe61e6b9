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
        /// <summary>Other names of the tools above.</summary>
        Select = Adjust, Move = MoveShape, Rotate = RotateShape, Scale = ScaleShape, Line = DrawLine, Polygon = DrawLine, Shapes = DrawShape, Shape = DrawShape, Insert = AddPoint,
    }
}
