namespace SolbeRia
{
    /// <summary>
    /// Part of a window frame under the pointer: the title moves the window, an edge or corner
    /// resizes it.
    /// </summary>
    public enum FormGrab
    {
        None,
        Title,
        Top,
        Bottom,
        Left,
        Right,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
