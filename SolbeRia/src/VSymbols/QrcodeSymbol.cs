/*
 * Describes one icon as twelve separate closed paths, each a straight-edged polygon, filed under
 * tech icons. Count reports 12 and Vectors fills one path per index from 0 to 11, so the two must
 * change together. The paths form three nested square sets in the top-left, top-right and
 * bottom-left corners of a 0 to 100 box, plus two small squares and one stepped polygon in the
 * lower right.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Stateless; each member returns a constant or a newly built list.
    /// </summary>
    public class QrcodeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TechIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Qrcode;
            }
        }

        /// <summary>
        /// Returns a fresh list per call holding one path: a VMove, straight VLine edges, a VLine
        /// back to the start point, then VClose. Indexes outside 0 to 11 match no case and give an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> VectorPaths;
            VectorPaths = new List<IVElement>();

            switch (Index)
            {
                // Smallest square of the bottom-left set, 9.1 units on a side (18.2 to 27.3); its
                // centre (22.75, 77.25) is shared with cases 3 and 6, which frame it.
                case 0:
                    VectorPaths.Add(new VMove(27.3, 72.7));
                    VectorPaths.Add(new VLine(27.3, 81.8));
                    VectorPaths.Add(new VLine(18.2, 81.8));
                    VectorPaths.Add(new VLine(18.2, 72.7));
                    VectorPaths.Add(new VLine(27.3, 72.7));
                    VectorPaths.Add(new VClose());
                    break;
                // Smallest square of the top-left set, spanning 18.2 to 27.3 on both axes and
                // centred inside cases 4 and 10.
                case 1:
                    VectorPaths.Add(new VMove(27.3, 18.2));
                    VectorPaths.Add(new VLine(27.3, 27.3));
                    VectorPaths.Add(new VLine(18.2, 27.3));
                    VectorPaths.Add(new VLine(18.2, 18.2));
                    VectorPaths.Add(new VLine(27.3, 18.2));
                    VectorPaths.Add(new VClose());
                    break;
                // Smallest square of the top-right set, x 72.7 to 81.8 and y 18.2 to 27.3, centred
                // inside cases 5 and 11.
                case 2:
                    VectorPaths.Add(new VMove(81.8, 18.2));
                    VectorPaths.Add(new VLine(81.8, 27.3));
                    VectorPaths.Add(new VLine(72.7, 27.3));
                    VectorPaths.Add(new VLine(72.7, 18.2));
                    VectorPaths.Add(new VLine(81.8, 18.2));
                    VectorPaths.Add(new VClose());
                    break;
                // Middle square of the bottom-left set, 27.3 units wide (9.1 to 36.4) and running
                // from y 63.6 to 90.8.
                case 3:
                    VectorPaths.Add(new VMove(9.1, 90.8));
                    VectorPaths.Add(new VLine(36.4, 90.8));
                    VectorPaths.Add(new VLine(36.4, 63.6));
                    VectorPaths.Add(new VLine(9.1, 63.6));
                    VectorPaths.Add(new VLine(9.1, 90.8));
                    VectorPaths.Add(new VClose());
                    break;
                case 4:
                    VectorPaths.Add(new VMove(9.1, 36.4));
                    VectorPaths.Add(new VLine(36.4, 36.4));
                    VectorPaths.Add(new VLine(36.4, 9.1));
                    VectorPaths.Add(new VLine(9.1, 9.1));
                    VectorPaths.Add(new VLine(9.1, 36.4));
                    VectorPaths.Add(new VClose());
                    break;
                case 5:
                    VectorPaths.Add(new VMove(63.6, 36.4));
                    VectorPaths.Add(new VLine(90.9, 36.4));
                    VectorPaths.Add(new VLine(90.9, 9.1));
                    VectorPaths.Add(new VLine(63.6, 9.1));
                    VectorPaths.Add(new VLine(63.6, 36.4));
                    VectorPaths.Add(new VClose());
                    break;
                // Largest square of the bottom-left set, 45.5 units on a side from (0, 54.5) to
                // (45.5, 100), enclosing cases 3 and 0.
                case 6:
                    VectorPaths.Add(new VMove(45.5, 54.5));
                    VectorPaths.Add(new VLine(45.5, 100));
                    VectorPaths.Add(new VLine(0, 100));
                    VectorPaths.Add(new VLine(0, 54.5));
                    VectorPaths.Add(new VLine(45.5, 54.5));
                    VectorPaths.Add(new VClose());
                    break;
                // Cases 7 and 8 are 9.1-unit squares along the bottom edge, at x 72.7 to 81.8 and
                // x 90.9 to 100.
                case 7:
                    VectorPaths.Add(new VMove(81.8, 90.9));
                    VectorPaths.Add(new VLine(81.8, 100));
                    VectorPaths.Add(new VLine(72.7, 100));
                    VectorPaths.Add(new VLine(72.7, 90.9));
                    VectorPaths.Add(new VLine(81.8, 90.9));
                    VectorPaths.Add(new VClose());
                    break;
                case 8:
                    VectorPaths.Add(new VMove(100, 90.9));
                    VectorPaths.Add(new VLine(100, 100));
                    VectorPaths.Add(new VLine(90.9, 100));
                    VectorPaths.Add(new VLine(90.9, 90.9));
                    VectorPaths.Add(new VLine(100, 90.9));
                    VectorPaths.Add(new VClose());
                    break;
                // The only path with more than four corners: twelve vertices tracing a stepped
                // outline over x 54.5 to 100 and y 54.5 to 100. It leaves a notch open between x
                // 81.8 and 90.9, from the top down to y 63.6.
                case 9:
                    VectorPaths.Add(new VMove(100, 54.5));
                    VectorPaths.Add(new VLine(100, 81.8));
                    VectorPaths.Add(new VLine(72.7, 81.8));
                    VectorPaths.Add(new VLine(72.7, 72.7));
                    VectorPaths.Add(new VLine(63.6, 72.7));
                    VectorPaths.Add(new VLine(63.6, 100));
                    VectorPaths.Add(new VLine(54.5, 100));
                    VectorPaths.Add(new VLine(54.5, 54.5));
                    VectorPaths.Add(new VLine(81.8, 54.5));
                    VectorPaths.Add(new VLine(81.8, 63.6));
                    VectorPaths.Add(new VLine(90.9, 63.6));
                    VectorPaths.Add(new VLine(90.9, 54.5));
                    VectorPaths.Add(new VLine(100, 54.5));
                    VectorPaths.Add(new VClose());
                    break;
                // Largest square of the top-left set, 0 to 45.5 on both axes; case 11 repeats it
                // at x 54.5 to 100, leaving a 9-unit gap between them.
                case 10:
                    VectorPaths.Add(new VMove(45.5, 0));
                    VectorPaths.Add(new VLine(45.5, 45.5));
                    VectorPaths.Add(new VLine(0, 45.5));
                    VectorPaths.Add(new VLine(0, 0));
                    VectorPaths.Add(new VLine(45.5, 0));
                    VectorPaths.Add(new VClose());
                    break;
                case 11:
                    VectorPaths.Add(new VMove(100, 0));
                    VectorPaths.Add(new VLine(100, 45.5));
                    VectorPaths.Add(new VLine(54.5, 45.5));
                    VectorPaths.Add(new VLine(54.5, 0));
                    VectorPaths.Add(new VLine(100, 0));
                    VectorPaths.Add(new VClose());
                    break;
            }
            return VectorPaths;
        }

        /// <summary>
        /// Twelve, matching cases 0 through 11 in Vectors; adding or removing a case means changing
        /// this value too.
        /// </summary>
        public override int Count
        {
            get
            {
                return 12;
            }
        }
    }
}
