namespace SolbeRia
{
    /// <summary>
    /// Names of the mouse buttons as MouseButtons values, for comparing with HCMouseEvent.Button.
    /// </summary>
    public static class HCMouseButtons
    {
        public const MouseButtons None = MouseButtons.None;
        public const MouseButtons Left = MouseButtons.Left;
        public const MouseButtons Right = MouseButtons.Right;
        public const MouseButtons Middle = MouseButtons.Middle;
    }
}
