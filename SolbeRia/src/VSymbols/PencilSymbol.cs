/*
 * Supplies the pencil icon of the ArtIcons category as four closed outlines selected by index,
 * matching a Count of 4. Each Vectors call builds a new list of VMove, VLine, VCurve and VClose
 * elements from constants, and any index outside 0 to 3 gives an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PencilSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.ArtIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Pencil; }
        }

        /// <summary>
        /// Picks the outline for Index and returns its elements in the order added.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vs = new List<IVElement>();
            switch (Index)
            {
                // Straight edges only, ending back at the start (24, 91.6) before VClose.
                case 0:
                    vs.Add(new VMove(24, 91.6));
                    vs.Add(new VLine(30, 85.5));
                    vs.Add(new VLine(14.5, 70));
                    vs.Add(new VLine(8.4, 76));
                    vs.Add(new VLine(8.4, 83.1));
                    vs.Add(new VLine(16.9, 83.1));
                    vs.Add(new VLine(16.9, 91.6));
                    vs.Add(new VLine(24, 91.6));
                    vs.Add(new VClose());
                    break;

                // Narrow outline running between about (58.5, 30.3) and (19.7, 66.2). Two of its
                // VCurve steps use 0 and −50 as their last pair.
                case 1:
                    vs.Add(new VMove(58.5, 30.3));
                    vs.Add(new VCurve(57, 28.8, 0, -50));
                    vs.Add(new VCurve(55.9, 29.3, 0.3, -20.7));
                    vs.Add(new VLine(20.1, 65.1));
                    vs.Add(new VCurve(19.7, 66.2, -0.3, -20.7));
                    vs.Add(new VCurve(21.1, 67.7, 0, -50));
                    vs.Add(new VCurve(22.2, 67.2, 0.3, -20.7));
                    vs.Add(new VLine(58, 31.4));
                    vs.Add(new VCurve(58.5, 30.3, -0.3, -20.7));
                    vs.Add(new VClose());
                    break;

                // Five-point straight outline whose last point (0, 72.5) differs from its start
                // (54.9, 17.6). It touches x 0 and y 100 at the corner (0, 100).
                case 2:
                    vs.Add(new VMove(54.9, 17.6));
                    vs.Add(new VLine(82.4, 45.1));
                    vs.Add(new VLine(27.5, 100));
                    vs.Add(new VLine(0, 100));
                    vs.Add(new VLine(0, 72.5));
                    vs.Add(new VClose());
                    break;

                // Reaches x 100 and y 0, the opposite ends of the 0 to 100 range from case 2.
                case 3:
                    vs.Add(new VMove(100, 24));
                    vs.Add(new VCurve(97.6, 29.9, 0.4, 20.7));
                    vs.Add(new VLine(86.6, 40.9));
                    vs.Add(new VLine(59.1, 13.4));
                    vs.Add(new VLine(70.1, 2.5));
                    vs.Add(new VCurve(76, 0, -0.9, 21.5));
                    vs.Add(new VCurve(82, 2.5, -0.4, 20.7));
                    vs.Add(new VLine(97.6, 18));
                    vs.Add(new VCurve(100, 24, 1, 19.9));
                    vs.Add(new VClose());
                    break;

                default:
                    break;
            }

            return vs;
        }

        /// <summary>
        /// Matches the four cases 0 to 3 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
    }
}
