/*
 * Describes an icon made of two closed paths of the same shape, side by side, under text icons.
 * Case 1 repeats case 0 shifted right by about 53.8 units, with identical last two arguments on
 * every VCurve, so a change to one mark's outline must be copied to the other. Count reports 2 to
 * match the two indexes Vectors fills.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Stateless; members return constants or a newly built list.
    /// </summary>
    public class QuoteLeftSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.QuoteLeft;
            }
        }

        /// <summary>
        /// Builds a new list on each call; indexes other than 0 and 1 give an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> VectorPaths;
            VectorPaths = new List<IVElement>();

            switch (Index)
            {
                // Left mark, bounded by x 0 to 46.2 and y 7.7 to 92.3: a squared lower block with
                // rounded corners, joined to a curved tail that rises to the top edge at y 7.7.
                case 0:
                    VectorPaths.Add(new VMove(46.2, 57.7));
                    VectorPaths.Add(new VLine(46.2, 80.8));
                    VectorPaths.Add(new VCurve(42.8, 88.9, 0.3, 20.7));
                    VectorPaths.Add(new VCurve(34.6, 92.3, -0.3, 20.7));
                    VectorPaths.Add(new VLine(11.5, 92.3));
                    VectorPaths.Add(new VCurve(3.4, 88.9, 0.3, 20.7));
                    VectorPaths.Add(new VCurve(0, 80.8, -0.3, 20.7));
                    // Long straight left side from y 80.8 up to 38.5, before the curves that sweep
                    // up toward the top.
                    VectorPaths.Add(new VLine(0, 38.5));
                    VectorPaths.Add(new VCurve(2.4, 26.5, 0.3, 10.3));
                    VectorPaths.Add(new VCurve(9, 16.7, 1.4, 9.6));
                    VectorPaths.Add(new VCurve(18.8, 10.1, -1.4, 9.6));
                    VectorPaths.Add(new VCurve(30.8, 7.7, -0.3, 10.3));
                    // Short top edge and tip: from here the outline steps to (38.5, 11.5), down to
                    // 19.2 and back to (30.8, 23.1), a tab 15.4 units tall (7.7 to 23.1).
                    VectorPaths.Add(new VLine(34.6, 7.7));
                    VectorPaths.Add(new VCurve(37.3, 8.8, -1, 20.7));
                    VectorPaths.Add(new VCurve(38.5, 11.5, 1, 20.7));
                    VectorPaths.Add(new VLine(38.5, 19.2));
                    VectorPaths.Add(new VCurve(37.3, 21.9, -1, 20.7));
                    VectorPaths.Add(new VCurve(34.6, 23.1, 1, 20.7));
                    VectorPaths.Add(new VLine(30.8, 23.1));
                    // Inner curve of the tail, turning from (30.8, 23.1) down to (15.4, 38.5)
                    // before meeting the block's top edge at y 46.2.
                    VectorPaths.Add(new VCurve(19.9, 27.6, 0, -20.7));
                    VectorPaths.Add(new VCurve(15.4, 38.5, 0, -20.7));
                    VectorPaths.Add(new VLine(15.4, 40.4));
                    VectorPaths.Add(new VCurve(17.1, 44.5, 0.3, -20.7));
                    VectorPaths.Add(new VCurve(21.2, 46.2, -0.3, -20.7));
                    VectorPaths.Add(new VLine(34.6, 46.2));
                    VectorPaths.Add(new VCurve(42.8, 49.5, 0.3, 20.7));
                    VectorPaths.Add(new VCurve(46.2, 57.7, -0.3, 20.7));
                    VectorPaths.Add(new VClose());
                    break;
                // Right mark: each point is case 0's moved right by about 53.8, for example 46.2
                // to 100 and 0 to 53.8. Every y value and the last two VCurve arguments are
                // unchanged.
                case 1:
                    VectorPaths.Add(new VMove(100, 57.7));
                    VectorPaths.Add(new VLine(100, 80.8));
                    VectorPaths.Add(new VCurve(96.6, 88.9, 0.3, 20.7));
                    VectorPaths.Add(new VCurve(88.5, 92.3, -0.3, 20.7));
                    VectorPaths.Add(new VLine(65.4, 92.3));
                    VectorPaths.Add(new VCurve(57.2, 88.9, 0.3, 20.7));
                    VectorPaths.Add(new VCurve(53.8, 80.8, -0.3, 20.7));
                    VectorPaths.Add(new VLine(53.8, 38.5));
                    VectorPaths.Add(new VCurve(56.3, 26.5, 0.3, 10.3));
                    VectorPaths.Add(new VCurve(62.9, 16.7, 1.4, 9.6));
                    VectorPaths.Add(new VCurve(72.7, 10.1, -1.4, 9.6));
                    VectorPaths.Add(new VCurve(84.6, 7.7, -0.3, 10.3));
                    VectorPaths.Add(new VLine(88.5, 7.7));
                    VectorPaths.Add(new VCurve(91.2, 8.8, -1, 20.7));
                    VectorPaths.Add(new VCurve(92.3, 11.5, 1, 20.7));
                    VectorPaths.Add(new VLine(92.3, 19.2));
                    VectorPaths.Add(new VCurve(91.2, 21.9, -1, 20.7));
                    VectorPaths.Add(new VCurve(88.5, 23.1, 1, 20.7));
                    VectorPaths.Add(new VLine(84.6, 23.1));
                    VectorPaths.Add(new VCurve(73.7, 27.6, 0, -20.7));
                    VectorPaths.Add(new VCurve(69.2, 38.5, 0, -20.7));
                    VectorPaths.Add(new VLine(69.2, 40.4));
                    VectorPaths.Add(new VCurve(70.9, 44.5, 0.3, -20.7));
                    VectorPaths.Add(new VCurve(75, 46.2, -0.3, -20.7));
                    VectorPaths.Add(new VLine(88.5, 46.2));
                    VectorPaths.Add(new VCurve(96.6, 49.5, 0.3, 20.7));
                    VectorPaths.Add(new VCurve(100, 57.7, -0.3, 20.7));
                    VectorPaths.Add(new VClose());
                    break;
            }
            return VectorPaths;
        }

        /// <summary>
        /// Two, one per mark; Vectors fills exactly these two cases.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
