/*
 * Draws the vertical ellipsis as three equal blocks stacked along the second coordinate, one block
 * per Vectors index. The blocks use EllipsisHSymbol's ranges with the two axes exchanged. Each
 * spans 36.4 to 63.6 on the first coordinate and starts at 72.7, 36.4 or 0 on the second, leaving
 * gaps of 9.1.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EllipsisVSymbol : AVSymbol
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
                return Symbols.EllipsisV;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Index 0 returns the block with the highest second-coordinate values (72.7 to 100) and
        /// index 2 the lowest (0 to 27.3). This is the reverse of EllipsisHSymbol, where index 0
        /// sits at the low end. Any index outside 0 to 2 gives an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // Straight edges stop 6.8 short of each corner, as 79.5 = 72.7 + 6.8 here, and
                    // two VCurve steps span each corner.
                    result.Add(new VMove(63.6D, 79.5D));
                    result.Add(new VLine(63.6D, 93.2D));
                    result.Add(new VCurve(61.6D, 98.0D, 0.3D, 20.7D));
                    result.Add(new VCurve(56.8D, 100.0D, -0.3D, 20.7D));
                    result.Add(new VLine(43.2D, 100.0D));
                    result.Add(new VCurve(38.4D, 98.0D, 0.3D, 20.7D));
                    result.Add(new VCurve(36.4D, 93.2D, -0.3D, 20.7D));
                    result.Add(new VLine(36.4D, 79.5D));
                    result.Add(new VCurve(38.4D, 74.7D, 0.3D, 20.7D));
                    result.Add(new VCurve(43.2D, 72.7D, -0.3D, 20.7D));
                    result.Add(new VLine(56.8D, 72.7D));
                    result.Add(new VCurve(61.6D, 74.7D, 0.3D, 20.7D));
                    result.Add(new VCurve(63.6D, 79.5D, -0.3D, 20.7D));
                    result.Add(new VClose());
                    break;
                case 1:
                    // This middle block repeats EllipsisHSymbol's case 1 element for element,
                    // because a square centred on 50 in both ranges is unchanged when the axes are
                    // exchanged.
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
                    result.Add(new VMove(63.6D, 6.8D));
                    result.Add(new VLine(63.6D, 20.5D));
                    result.Add(new VCurve(61.6D, 25.3D, 0.3D, 20.7D));
                    result.Add(new VCurve(56.8D, 27.3D, -0.3D, 20.7D));
                    result.Add(new VLine(43.2D, 27.3D));
                    result.Add(new VCurve(38.4D, 25.3D, 0.3D, 20.7D));
                    result.Add(new VCurve(36.4D, 20.5D, -0.3D, 20.7D));
                    result.Add(new VLine(36.4D, 6.8D));
                    result.Add(new VCurve(38.4D, 2.0D, 0.3D, 20.7D));
                    result.Add(new VCurve(43.2D, 0.0D, -0.3D, 20.7D));
                    result.Add(new VLine(56.8D, 0.0D));
                    result.Add(new VCurve(61.6D, 2.0D, 0.3D, 20.7D));
                    result.Add(new VCurve(63.6D, 6.8D, -0.3D, 20.7D));
                    result.Add(new VClose());
                    break;
            }
            return result;
        }

        public override int Count
        {
            // Equals the three case labels in Vectors; the two must change together.
            get { return 3; }
        }
        #endregion
    }
}
