/*
 * Defines one vector icon as data: a single closed outline built from move, curve and
 * straight-line elements, reported under the brand icons category. The AVSymbol overrides work as
 * a set. Count says how many paths exist, and Vectors(Index, Options) returns the elements of the
 * path at that index, so Count and the populated indexes in Vectors must agree. Here Count is 1
 * and only index 0 yields elements.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields; each member returns a constant or builds a new list, so an instance carries
    /// no state from one call to the next.
    /// </summary>
    public class QqSymbol : AVSymbol
    {
        /// <summary>
        /// Fixed category tag, the same for every index and every options value.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        /// Enum value tying this class to its Symbols entry; it does not vary per call.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Qq;
            }
        }

        /// <summary>
        /// Creates a new list and new element objects on every call, so a caller that edits the
        /// returned list or its elements does not change what later calls return.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> VectorPaths;
            VectorPaths = new List<IVElement>();

            // Any index other than 0, whether negative or past Count, skips this block and gets an
            // empty list back rather than an exception.
            if (Index == 0)
            {
                // The outline starts at (15.1, 45); the last curve in the block returns to this
                // same point before VClose.
                VectorPaths.Add(new VMove(15.1, 45));
                VectorPaths.Add(new VCurve(14.6, 42.1, -12, 9.5));
                VectorPaths.Add(new VCurve(15.2, 39.3, -11.1, 8.7));
                VectorPaths.Add(new VCurve(16.6, 36.8, 10.3, 7.7));
                VectorPaths.Add(new VCurve(17, 33.9, -9.6, 7.6));
                VectorPaths.Add(new VCurve(18.2, 31.5, 14.7, 14.1));
                VectorPaths.Add(new VCurve(23.4, 15.4, -6.3, 14));
                VectorPaths.Add(new VCurve(35.5, 3.7, 6.4, 14.4));
                VectorPaths.Add(new VCurve(53.6, 0, -4.8, 11.2));
                VectorPaths.Add(new VCurve(68.5, 3.1, -2, 9.9));
                VectorPaths.Add(new VCurve(73.5, 5.7, 2.1, 4.4));
                VectorPaths.Add(new VCurve(77.5, 8.9, 4.1, 4.6));
                VectorPaths.Add(new VCurve(80.5, 12.7, -2.6, 5.8));
                VectorPaths.Add(new VCurve(82.9, 16.8, 4.4, 2.9));
                VectorPaths.Add(new VCurve(84.7, 21.5, -7.2, 3.6));
                VectorPaths.Add(new VCurve(86.1, 26.5, 5.7, 1.4));
                VectorPaths.Add(new VCurve(87.3, 32, -9, 1));
                // One of five short straight joins in the outline; this one runs from (87.3, 32)
                // to (87.4, 32.3), a step of 0.1 by 0.3 units between two runs of curves.
                VectorPaths.Add(new VLine(87.4, 32.3));
                VectorPaths.Add(new VCurve(90.5, 40.6, 10.6, 14.4));
                VectorPaths.Add(new VCurve(90, 42.9, -16.7, 7.5));
                VectorPaths.Add(new VCurve(89.5, 45, 20.1, -7.1));
                VectorPaths.Add(new VCurve(89.5, 45.2, -25.9, -10.3));
                VectorPaths.Add(new VCurve(89.7, 45.5, -2.3, -3.4));
                VectorPaths.Add(new VCurve(89.8, 45.6, 28.5, 12.3));
                VectorPaths.Add(new VCurve(96.6, 57.6, 5.7, 4.6));
                VectorPaths.Add(new VCurve(99, 69.3, 0.4, 10.4));
                VectorPaths.Add(new VCurve(97.9, 74.8, -8.6, 8.1));
                VectorPaths.Add(new VCurve(94.8, 78, 18.4, 32.4));
                VectorPaths.Add(new VCurve(93.7, 77.6, -9.8, 15.5));
                VectorPaths.Add(new VCurve(92.7, 76.6, -0.4, 6.2));
                VectorPaths.Add(new VCurve(91.6, 75.2, -9.4, 3));
                VectorPaths.Add(new VCurve(90.7, 73.7, 11.8, 2.3));
                VectorPaths.Add(new VCurve(90, 72.2, -9.5, 0.1));
                VectorPaths.Add(new VCurve(89.5, 71.3, 38.6, 0.1));
                VectorPaths.Add(new VCurve(89.3, 71.2, -10, -20));
                VectorPaths.Add(new VLine(89, 71.4));
                VectorPaths.Add(new VCurve(81.6, 83.9, 12.7, 10.7));
                VectorPaths.Add(new VCurve(85.1, 86, -12, -8.7));
                VectorPaths.Add(new VCurve(88.9, 88.3, 6, 6.9));
                VectorPaths.Add(new VCurve(90.9, 92, -4.9, 17.7));
                VectorPaths.Add(new VCurve(90.7, 92.9, -23.5, -5.9));
                VectorPaths.Add(new VCurve(90.3, 93.9, 11.7, 12.9));
                VectorPaths.Add(new VCurve(73.4, 99.3, -21.4, 22.9));
                VectorPaths.Add(new VCurve(67.3, 98.8, -2.4, 3.9));
                VectorPaths.Add(new VCurve(61.8, 97.7, 8.1, 2.7));
                VectorPaths.Add(new VCurve(56, 96, -11.4, 0.6));
                VectorPaths.Add(new VCurve(54.7, 95.6, 15.7, -1.7));
                VectorPaths.Add(new VCurve(52.1, 95.3, -19, -5.7));
                VectorPaths.Add(new VCurve(49.9, 95.3, 29.9, 1.7));
                VectorPaths.Add(new VCurve(42.8, 98.9, -10.2, 15));
                VectorPaths.Add(new VCurve(33.4, 100, 2, 5.7));
                VectorPaths.Add(new VCurve(29.5, 99.9, 0.7, 1.1));
                VectorPaths.Add(new VCurve(24.3, 99.4, -13.6, 1.9));
                VectorPaths.Add(new VCurve(18.7, 98.3, 7.6, 4.3));
                VectorPaths.Add(new VCurve(14.5, 96, 1, 10));
                VectorPaths.Add(new VCurve(12.7, 92.5, 4, 23.3));
                VectorPaths.Add(new VCurve(13.3, 89.1, 15.4, 11));
                VectorPaths.Add(new VCurve(15.6, 86.4, -16.4, 7.8));
                VectorPaths.Add(new VCurve(17.8, 85.7, -23.9, -3.4));
                VectorPaths.Add(new VCurve(20.6, 85, 11.4, 7.3));
                VectorPaths.Add(new VCurve(21.4, 84.9, -22, -4));
                VectorPaths.Add(new VCurve(21.5, 84.7, 10, -20));
                VectorPaths.Add(new VLine(21.4, 84.5));
                VectorPaths.Add(new VCurve(15.3, 78.7, -22.2, 17));
                VectorPaths.Add(new VCurve(11.3, 69.9, 14.3, 8.4));
                VectorPaths.Add(new VLine(11, 69.8));
                VectorPaths.Add(new VCurve(10.3, 70.9, -41.2, -14.7));
                VectorPaths.Add(new VCurve(7.3, 75, -2.6, 10.5));
                VectorPaths.Add(new VCurve(3, 77.1, 5.1, 16.6));
                VectorPaths.Add(new VLine(2.9, 77.1));
                VectorPaths.Add(new VCurve(2.6, 76.9, -7.3, 32));
                VectorPaths.Add(new VCurve(2.3, 76.6, 12.9, -20.8));
                VectorPaths.Add(new VCurve(1, 71, 6.3, 10));
                // Ends at (15.1, 45), matching the opening VMove, so the outline is back at its
                // start when VClose marks it closed.
                VectorPaths.Add(new VCurve(15.1, 45, -4.3, 24.7));
                VectorPaths.Add(new VClose());
            }
            // For index 0 the list holds 75 elements: one VMove, 73 curve and line elements, and a
            // final VClose.
            return VectorPaths;
        }

        /// <summary>
        /// Must equal the number of indexes Vectors fills; it is 1 for the single index-0 path and
        /// would need raising if another path were added.
        /// </summary>
        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
