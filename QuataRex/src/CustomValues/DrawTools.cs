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
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Insert = AddPoint,
        Move = MoveShape,
        Select = Adjust,
        Shape = DrawShape,
        Shapes = DrawShape,
        Scale = ScaleShape,
        Adjust = 0,
        Draw,
        DrawLine,
        DrawShape,
        MoveShape,
        RotateShape,
        ScaleShape,
        Erase,
        AddPoint,
        /// <summary>Other names of the tools above.</summary>
        Rotate = RotateShape, Line = DrawLine, Polygon = DrawLine,
    }
}
