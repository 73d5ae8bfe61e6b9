namespace SolbeRia.Art
{
    /// <summary>
    /// Move is 0, so a zeroed element array reads as a run of Move elements.
    /// </summary>
    public enum VElementTypes
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        MoveTo = Move,
        LineTo = Line,
        CurveTo = Curve,
        Move = 0,
        Line,
        Curve,
        Close,
        /// <summary>
        /// Other names for the same element types.
        /// </summary>
        EndFigure = Close
    }
}
