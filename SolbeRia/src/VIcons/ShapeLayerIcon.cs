/*
 * Builds the ShapeLayer icon from a Grid in the Shadow color, a GridO in Tint, a dark Star placed
 * by rectangle, and a green-then-white PlusCircle pair.
 */
namespace SolbeRia.Art.VIcons
{
    class ShapeLayerIcon : AVIcon
    {


        public override Icons Name { get { return Icons.ShapeLayer; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// The Star passes (20, 20, 60, 60), and both PlusCircle parts pass (55, 55, 45, 45), the
        /// same values SaveAsIcon uses for its pair. TraceIcon ends with the same Grid and GridO
        /// pairing.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.Grid,
                DrawColors.Shadow
                ),
            new IconElement(
                Symbols.GridO,
                DrawColors.Tint
                ),
            new IconElement(
                Symbols.Star,
                DrawColors.Dark,
                new HCRectangle(20,20,60,60)
                ),
            new IconElement(
                Symbols.PlusCircle,
                1,
                DrawColors.Green,
                new HCRectangle(55,55,45,45)
                ),
            new IconElement(
                Symbols.PlusCircle,
                0,
                DrawColors.White,
                new HCRectangle(55,55,45,45)
                ),

        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
