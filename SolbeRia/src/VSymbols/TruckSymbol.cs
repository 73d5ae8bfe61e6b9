/*
 * Supplies the truck icon as four closed paths in a 0 to 100 box, and Vectors builds one of them
 * on each call from an index between 0 and Count − 1. Paths 0 and 2 are the same small round shape
 * placed at two x offsets, and path 1 is a straight-edged piece with one slanted side. Path 3 is
 * the full outline, and its two round notches at y 75.9 share their centres with paths 0 and 2.
 * Any index outside 0–3 gives an empty list.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{ 
    public  class TruckSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TransportationIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Truck; }
        }

        /// <summary>
        /// Returns a newly created list each time. The matching case fills it, and an unmatched
        /// index leaves it empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                // Round shape centred at (25.9, 75.9): x runs from 18.5 to 33.3 and y from 68.5 to
                // 83.3, a radius of 7.4. The path closes by returning to its start point (33.3,
                // 75.9).
                case 0:
                    Elements.Add(new VMove(33.3, 75.9));
                    Elements.Add(new VCurve(31.1, 70.7, -1.0, -20.7));
                    Elements.Add(new VCurve(25.9, 68.5, 1.0, -20.7));
                    Elements.Add(new VCurve(20.7, 70.7, -1.0, -20.7));
                    Elements.Add(new VCurve(18.5, 75.9, 1.0, -20.7));
                    Elements.Add(new VCurve(20.7, 81.1, -1.0, -20.7));
                    Elements.Add(new VCurve(25.9, 83.3, 1.0, -20.7));
                    Elements.Add(new VCurve(31.1, 81.1, -1.0, -20.7));
                    Elements.Add(new VCurve(33.3, 75.9, 1.0, -20.7));
                    Elements.Add(new VClose());
                    break;
                // Piece bounded by x 11.1–33.3 and y 31.5–46.3. It has a slanted edge from (22.9,
                // 32.0) to (11.6, 43.3) and lies within the left part of the outline traced in
                // case 3.
                case 1:
                    Elements.Add(new VMove(11.1, 46.3));
                    Elements.Add(new VLine(33.3, 46.3));
                    Elements.Add(new VLine(33.3, 31.5));
                    Elements.Add(new VLine(24.2, 31.5));
                    Elements.Add(new VCurve(22.9, 32.0, 0.6, -20.7));
                    Elements.Add(new VLine(11.6, 43.3));
                    Elements.Add(new VCurve(11.1, 44.6, -0.6, -20.7));
                    Elements.Add(new VLine(11.1, 46.3));
                    Elements.Add(new VClose());
                    break;
                // Same shape as case 0 moved 51.9 to the right. Each x is the case 0 value plus
                // 51.9, so 33.3 becomes 85.2 and 25.9 becomes 77.8, while the y values and the
                // last two VCurve arguments stay identical.
                case 2:
                    Elements.Add(new VMove(85.2, 75.9));
                    Elements.Add(new VCurve(83.0, 70.7, -1.0, -20.7));
                    Elements.Add(new VCurve(77.8, 68.5, 1.0, -20.7));
                    Elements.Add(new VCurve(72.6, 70.7, -1.0, -20.7));
                    Elements.Add(new VCurve(70.4, 75.9, 1.0, -20.7));
                    Elements.Add(new VCurve(72.6, 81.1, -1.0, -20.7));
                    Elements.Add(new VCurve(77.8, 83.3, 1.0, -20.7));
                    Elements.Add(new VCurve(83.0, 81.1, -1.0, -20.7));
                    Elements.Add(new VCurve(85.2, 75.9, 1.0, -20.7));
                    Elements.Add(new VClose());
                    break;
                // Full outline, starting and ending at (100.0, 13.0). It runs along x 100 to y
                // 72.2, across the bottom to x 0, up the left side through the slanted edge, and
                // back along y 9.3.
                case 3:
                    Elements.Add(new VMove(100.0, 13.0));
                    Elements.Add(new VLine(100.0, 72.2));
                    Elements.Add(new VCurve(99.8, 73.8, 5.3, 8.4));
                    Elements.Add(new VCurve(99.0, 74.8, 0.9, 15.5));
                    Elements.Add(new VCurve(98.0, 75.5, 8.7, 1.5));
                    Elements.Add(new VCurve(96.7, 75.8, -17.4, 10.8));
                    Elements.Add(new VCurve(95.4, 76.0, 23.3, 0.1));
                    Elements.Add(new VCurve(93.9, 76.0, -26.5, 2.0));
                    Elements.Add(new VCurve(92.6, 75.9, 36.7, -0.3));
                    // Notch around case 2: it goes from x 92.6 to 63.0 through (77.8, 90.7), so it
                    // is centred at x 77.8 with radius 14.8, twice the 7.4 radius of case 2.
                    Elements.Add(new VCurve(88.3, 86.4, 0.0, 20.7));
                    Elements.Add(new VCurve(77.8, 90.7, 0.0, 20.7));
                    Elements.Add(new VCurve(67.3, 86.4, 0.0, 20.7));
                    Elements.Add(new VCurve(63.0, 75.9, 0.0, 20.7));
                    // Matching notch around case 0, from x 40.7 to 11.1 through (25.9, 90.7), with
                    // the same centre and radius 14.8. If either round shape is moved, its notch
                    // has to move with it.
                    Elements.Add(new VLine(40.7, 75.9));
                    Elements.Add(new VCurve(36.4, 86.4, 0.0, 20.7));
                    Elements.Add(new VCurve(25.9, 90.7, 0.0, 20.7));
                    Elements.Add(new VCurve(15.5, 86.4, 0.0, 20.7));
                    Elements.Add(new VCurve(11.1, 75.9, 0.0, 20.7));
                    Elements.Add(new VLine(7.4, 75.9));
                    // These small corner steps mirror the ones after (100.0, 72.2), with x mapped
                    // to 100 − x, so 93.9 pairs with 6.1 and 99.8 with 0.2. Their last two
                    // arguments appear in reverse order, with the third argument negated.
                    Elements.Add(new VCurve(6.1, 76.0, -36.7, -0.3));
                    Elements.Add(new VCurve(4.6, 76.0, 26.5, 2.0));
                    Elements.Add(new VCurve(3.3, 75.8, -23.3, 0.1));
                    Elements.Add(new VCurve(2.0, 75.5, 17.4, 10.8));
                    Elements.Add(new VCurve(1.0, 74.8, -8.7, 1.5));
                    Elements.Add(new VCurve(0.2, 73.8, -0.9, 15.5));
                    Elements.Add(new VCurve(0.0, 72.2, -5.3, 8.4));
                    Elements.Add(new VCurve(1.1, 69.6, -1.0, 20.7));
                    Elements.Add(new VCurve(3.7, 68.5, 1.0, 20.7));
                    Elements.Add(new VLine(3.7, 50.0));
                    Elements.Add(new VCurve(3.7, 48.0, -27.1, -0.3));
                    Elements.Add(new VCurve(3.7, 45.8, 21.1, 1.3));
                    Elements.Add(new VCurve(3.8, 43.8, -18.2, 0.9));
                    Elements.Add(new VCurve(4.2, 41.6, 12.5, 5.6));
                    Elements.Add(new VCurve(5.0, 39.9, -7.8, 4.6));
                    Elements.Add(new VCurve(6.3, 38.1, 1.5, 6.9));
                    Elements.Add(new VLine(17.8, 26.7));
                    Elements.Add(new VCurve(20.7, 24.8, -6.1, 9.8));
                    Elements.Add(new VCurve(24.1, 24.1, 6.0, 9.8));
                    Elements.Add(new VLine(33.3, 24.1));
                    Elements.Add(new VLine(33.3, 13.0));
                    Elements.Add(new VCurve(34.4, 10.4, -1.0, 20.7));
                    Elements.Add(new VCurve(37.0, 9.3, 1.0, 20.7));
                    Elements.Add(new VLine(96.3, 9.3));
                    Elements.Add(new VCurve(98.9, 10.4, -1.0, 20.7));
                    Elements.Add(new VCurve(100.0, 13.0, 1.0, 20.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Equals the four cases 0–3 in Vectors. It has to change whenever a case is added or
        /// removed.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
        
    }
}
