namespace SolbeRia.Art
{
    /// <summary>
    /// Move is 0, so a zeroed element array reads as a run of Move elements.
    /// </summary>
    public enum VElementTypes
    {
        Move,
        Line,
        Curve,
        Close,
        /// <summary>
        /// Other names for the same element types.
        /// </summary>
        MoveTo = Move,
        LineTo = Line,
        CurveTo = Curve,
        EndFigure = Close
    }
}
