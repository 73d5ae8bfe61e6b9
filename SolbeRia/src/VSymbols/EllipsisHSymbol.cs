/*
 * Draws the horizontal ellipsis as three equal blocks in a row, one block per Vectors index. Each
 * block is 27.3 wide and tall, and all three share the second-coordinate range 36.4 to 63.6. They
 * start at 0, 36.4 and 72.7 on the first coordinate, so the row fills the 0 to 100 box with gaps
 * of 9.1 between blocks.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EllipsisHSymbol : AVSymbol
    {
        #region Properties
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextEditorIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.EllipsisH;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a new list on each call. Index 0, 1 and 2 pick the left, middle and right block,
        /// and any other value matches no case and yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // Every block has the same shape. Its straight edges stop 6.8 short of each
                    // corner, and two VCurve steps bridge the corner, as from (27.3, 56.8) through
                    // (25.3, 61.6) to (20.5, 63.6). The later cases repeat this sequence shifted
                    // by about 36.4 per step on the first coordinate.
                    result.Add(new VMove(27.3D, 43.2D));
                    result.Add(new VLine(27.3D, 56.8D));
                    result.Add(new VCurve(25.3D, 61.6D, 0.3D, 20.7D));
                    result.Add(new VCurve(20.5D, 63.6D, -0.3D, 20.7D));
                    result.Add(new VLine(6.8D, 63.6D));
                    result.Add(new VCurve(2.0D, 61.6D, 0.3D, 20.7D));
                    result.Add(new VCurve(0.0D, 56.8D, -0.3D, 20.7D));
                    result.Add(new VLine(0.0D, 43.2D));
                    result.Add(new VCurve(2.0D, 38.4D, 0.3D, 20.7D));
                    result.Add(new VCurve(6.8D, 36.4D, -0.3D, 20.7D));
                    result.Add(new VLine(20.5D, 36.4D));
                    result.Add(new VCurve(25.3D, 38.4D, 0.3D, 20.7D));
                    result.Add(new VCurve(27.3D, 43.2D, -0.3D, 20.7D));
                    result.Add(new VClose());
                    break;
                case 1:
                    // The middle block spans 36.4 to 63.6, which centres it on 50 because 36.4 +
                    // 63.6 = 100.
                    result.Add(new VMove(63.6D, 43.2D));
                    result.Add(new VLine(63.6D, 56.8D));
                    result.Add(new VCurve(61.6D, 61.6D, 0.3D, 20.7D));
                    result.Add(new VCurve(56.8D, 63.6D, -0.3D, 20.7D));
                    result.Add(new VLine(43.2D, 63.6D));
                    result.Add(new VCurve(38.4D, 61.6D, 0.3D, 20.7D));
                    result.Add(new VCurve(36.4D, 56.8D, -0.3D, 20.7D));
                    result.Add(new VLine(36.4D, 43.2D));
                    result.Add(new VCurve(38.4D, 38.4D, 0.3D, 20.7D));
                    result.Add(new VCurve(43.2D, 36.4D, -0.3D, 20.7D));
                    result.Add(new VLine(56.8D, 36.4D));
                    result.Add(new VCurve(61.6D, 38.4D, 0.3D, 20.7D));
                    result.Add(new VCurve(63.6D, 43.2D, -0.3D, 20.7D));
                    result.Add(new VClose());
                    break;
                case 2:
                    result.Add(new VMove(100.0D, 43.2D));
                    result.Add(new VLine(100.0D, 56.8D));
                    result.Add(new VCurve(98.0D, 61.6D, 0.3D, 20.7D));
                    result.Add(new VCurve(93.2D, 63.6D, -0.3D, 20.7D));
                    result.Add(new VLine(79.5D, 63.6D));
                    result.Add(new VCurve(74.7D, 61.6D, 0.3D, 20.7D));
                    result.Add(new VCurve(72.7D, 56.8D, -0.3D, 20.7D));
                    result.Add(new VLine(72.7D, 43.2D));
                    result.Add(new VCurve(74.7D, 38.4D, 0.3D, 20.7D));
                    result.Add(new VCurve(79.5D, 36.4D, -0.3D, 20.7D));
                    result.Add(new VLine(93.2D, 36.4D));
                    result.Add(new VCurve(98.0D, 38.4D, 0.3D, 20.7D));
                    result.Add(new VCurve(100.0D, 43.2D, -0.3D, 20.7D));
                    result.Add(new VClose());
                    break;
            }
            return result;
        }

        public override int Count
        {
            // Matches the three case labels in Vectors, so adding or removing a block means
            // changing this value with it.
            get { return 3; }
        }
        #endregion
    }
}
