/*
 * Supplies the SunO symbol as two closed paths. Index 0 is a round ring of sixteen VCurve
 * segments, and index 1 is a spiked outline that encloses it. Vectors builds a new list for the
 * requested index, Count reports how many indexes exist, and Category and Name return fixed
 * values. Both paths start with a VMove and end with a VClose back at their first point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SunOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.SunO; }
        }

        /// <summary>
        /// Any Index other than 0 or 1 falls through the switch and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var bag = new List<IVElement>();
            switch (Index)
            {
                // Ring points sit about 32.2 from (50, 50), at (82.2, 50), (50, 17.8) and (17.8,
                // 50), with (50, 82.1) a tenth closer. The path walks the full turn and ends on
                // its start point.
                case 0:
                    bag.Add(new VMove(82.2, 50));
                    bag.Add(new VCurve(79.6, 37.5, 0.3, -10.2));
                    bag.Add(new VCurve(72.8, 27.2, 1.4, -9.7));
                    bag.Add(new VCurve(62.5, 20.4, -1.4, -9.7));
                    bag.Add(new VCurve(50, 17.8, -0.3, -10.2));
                    bag.Add(new VCurve(37.5, 20.4, 0.3, -10.2));
                    bag.Add(new VCurve(27.2, 27.2, 1.4, -9.7));
                    bag.Add(new VCurve(20.4, 37.5, -1.4, -9.7));
                    bag.Add(new VCurve(17.8, 50, -0.3, -10.2));
                    bag.Add(new VCurve(20.4, 62.5, 0.3, -10.2));
                    bag.Add(new VCurve(27.2, 72.7, 1.4, -9.7));
                    bag.Add(new VCurve(37.5, 79.6, -1.4, -9.7));
                    bag.Add(new VCurve(50, 82.1, -0.3, -10.2));
                    bag.Add(new VCurve(62.5, 79.6, 0.3, -10.2));
                    bag.Add(new VCurve(72.8, 72.7, 1.4, -9.7));
                    bag.Add(new VCurve(79.6, 62.5, -1.4, -9.7));
                    bag.Add(new VCurve(82.2, 50, -0.3, -10.2));
                    bag.Add(new VClose());
                    break;
                // Ten rounded tips alternate with ten inner corners, starting at the tip (97.6,
                // 65.4). Inner corners such as (12.7, 50), (19.8, 28) and (38.5, 14.5) lie about
                // 37.3 from the centre. That is roughly 5 beyond the ring of case 0, so the ring
                // sits wholly inside this outline.
                case 1:
                    // The outline is symmetric under both x → 100 − x and y → 100 − y. For
                    // example, (80.2, 71.9) pairs with (19.8, 71.9) and with (80.2, 28). An edit
                    // to one tip needs matching edits in the other three quadrants.
                    bag.Add(new VMove(97.6, 65.4));
                    bag.Add(new VCurve(96.5, 66.6, -2.5, 27.5));
                    bag.Add(new VLine(80.2, 71.9));
                    bag.Add(new VLine(80.2, 89));
                    bag.Add(new VCurve(79.4, 90.5, -0.8, 24.6));
                    bag.Add(new VCurve(77.8, 90.7, 5.4, 26.8));
                    bag.Add(new VLine(61.5, 85.4));
                    bag.Add(new VLine(51.5, 99.3));
                    // This tip at (50, 100) is the path's largest y. Like every tip, it is a pair
                    // of VCurve calls meeting at the extreme point, here between (51.5, 99.3) and
                    // (48.5, 99.3).
                    bag.Add(new VCurve(50, 100, 0.8, 24.6));
                    bag.Add(new VCurve(48.5, 99.3, -0.8, 24.6));
                    bag.Add(new VLine(38.5, 85.4));
                    bag.Add(new VLine(22.2, 90.7));
                    bag.Add(new VCurve(20.6, 90.5, -5.4, 26.8));
                    bag.Add(new VCurve(19.8, 89, 0.8, 24.6));
                    bag.Add(new VLine(19.8, 71.9));
                    bag.Add(new VLine(3.5, 66.6));
                    bag.Add(new VCurve(2.4, 65.4, 2.5, 27.5));
                    bag.Add(new VCurve(2.7, 63.8, 5.2, 24.9));
                    bag.Add(new VLine(12.7, 50));
                    bag.Add(new VLine(2.7, 36.1));
                    bag.Add(new VCurve(2.4, 34.5, -1.8, 24.4));
                    bag.Add(new VCurve(3.5, 33.4, -2.5, 27.5));
                    bag.Add(new VLine(19.8, 28));
                    bag.Add(new VLine(19.8, 10.9));
                    bag.Add(new VCurve(20.6, 9.5, -0.8, 24.6));
                    bag.Add(new VCurve(22.2, 9.3, 5.4, 26.8));
                    bag.Add(new VLine(38.5, 14.5));
                    bag.Add(new VLine(48.5, 0.7));
                    bag.Add(new VCurve(50, 0, -3.9, 24.9));
                    bag.Add(new VCurve(51.5, 0.7, 3.9, 24.9));
                    bag.Add(new VLine(61.5, 14.5));
                    bag.Add(new VLine(77.8, 9.3));
                    bag.Add(new VCurve(79.4, 9.5, -5.4, 26.8));
                    bag.Add(new VCurve(80.2, 10.9, 0.8, 24.6));
                    bag.Add(new VLine(80.2, 28));
                    bag.Add(new VLine(96.5, 33.4));
                    bag.Add(new VCurve(97.6, 34.5, 2.5, 27.5));
                    bag.Add(new VCurve(97.3, 36.1, 1.8, 24.4));
                    bag.Add(new VLine(87.3, 50));
                    bag.Add(new VLine(97.3, 63.8));
                    bag.Add(new VCurve(97.6, 65.4, -5.2, 24.9));
                    bag.Add(new VClose());
            break;              
            }
            return bag;
        }

        /// <summary>
        /// Matches the two cases in Vectors; indexes 0 and 1 both give non-empty lists.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

    }

}
