/*
 * Builds the Trace icon from a dark PhotoFrame and yellow and green Photo parts, all three passed
 * (10, 10, 80, 80), followed by a Grid in Shadow and a GridO in Tint with no rectangles.
 */
namespace SolbeRia.Art.VIcons
{
    class TraceIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Trace; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// The three photo entries share one rectangle and stay matched only if edited together.
        /// The Grid and GridO pair repeats ShapeLayerIcon's first two entries.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement( 
                Symbols.PhotoFrame,
                DrawColors.Dark,
                new HCRectangle(10,10,80,80)),

          new IconElement( 
                Symbols.Photo,0, 
                DrawColors.Yellow,
                new HCRectangle(10,10,80,80)),

          new IconElement(
                Symbols.Photo,
                1, 
                DrawColors.Green,
                new HCRectangle(10,10,80,80)),

          new IconElement(
                Symbols.Grid,
                DrawColors.Shadow),

          new IconElement(
                Symbols.GridO,
                DrawColors.Tint),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
