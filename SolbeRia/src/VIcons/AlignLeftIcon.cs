namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// Name returns Icons.AlignLeft; the bar at x 26 to 30 sits just left of both squares, whose
    /// left edges are at 30.
    /// </summary>
    internal class AlignLeftIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignLeft; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 15, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 65, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(26, 0, 4, 100))
        };
    }
}
