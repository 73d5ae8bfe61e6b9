/*
 * Supplies the Superscript symbol as two closed paths fetched by index through Vectors. Index 0 is
 * a large crossed outline, and index 1 is a smaller outline placed at larger x and mostly smaller
 * y. Vectors creates a new list on each call, Count tells callers how many indexes exist, and
 * Category and Name return fixed values. Each path begins with a VMove and ends with a VClose at
 * its starting point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class SuperscriptSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Superscript; }
        }

        /// <summary>
        /// An Index other than 0 or 1 matches no case, and the list comes back empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var bag = new List<IVElement>();
            switch (Index)
            {
                // Spans x 0 to 58.3 and y 36.6 to 95.4. It is roughly mirror-symmetric about x ≈
                // 29.5 (21.3 pairs with 37.9, and 8.4 with 51.2) but not exactly, so each side
                // must be edited on its own. The flat runs at y 84.4 to 95.4 and 36.6 to 47.6 form
                // the four ends of the cross.
                case 0:
                    bag.Add(new VMove(58.3, 84.4));
                    bag.Add(new VLine(58.3, 95.4));
                    bag.Add(new VLine(42.1, 95.4));
                    // The notches near x 29.5, at y 74.8 here and at y 55.7 further on, bound the
                    // region where the two arms cross. Moving either one changes the arms'
                    // thickness at the crossing.
                    bag.Add(new VLine(31.7, 78.9));
                    bag.Add(new VLine(30.2, 76.1));
                    bag.Add(new VCurve(29.4, 74.8, -0.7, 12.3));
                    bag.Add(new VLine(29.2, 74.8));
                    bag.Add(new VLine(28.6, 76.1));
                    bag.Add(new VCurve(27, 79, -5.9, 2.3));
                    bag.Add(new VLine(16.9, 95.4));
                    bag.Add(new VLine(0, 95.4));
                    bag.Add(new VLine(0, 84.4));
                    bag.Add(new VLine(8.4, 84.4));
                    bag.Add(new VLine(21.3, 65.4));
                    bag.Add(new VLine(9.2, 47.6));
                    bag.Add(new VLine(0.2, 47.6));
                    bag.Add(new VLine(0.2, 36.6));
                    bag.Add(new VLine(18.2, 36.6));
                    bag.Add(new VLine(27.3, 51.5));
                    bag.Add(new VCurve(28.8, 54.3, -40.7, -0.3));
                    bag.Add(new VCurve(29.6, 55.7, -0.7, 12.3));
                    bag.Add(new VLine(29.8, 55.7));
                    bag.Add(new VCurve(30.5, 54.3, -10.5, 6.4));
                    bag.Add(new VLine(32.1, 51.5));
                    bag.Add(new VLine(41.3, 36.6));
                    bag.Add(new VLine(58.1, 36.6));
                    bag.Add(new VLine(58.1, 47.6));
                    bag.Add(new VLine(49.9, 47.6));
                    bag.Add(new VLine(37.9, 65.1));
                    bag.Add(new VLine(51.2, 84.4));
                    bag.Add(new VLine(58.3, 84.4));
                    bag.Add(new VClose());
                    break;
                // Spans x about 65.9 to 100 and y 4.6 to 53.5. Its smallest x stays 7.6 clear of
                // case 0's largest (58.3), so the two paths stay apart even though their y ranges
                // share 36.6 to 53.5.
                case 1:
                    bag.Add(new VMove(100, 40));
                    bag.Add(new VLine(100, 53.5));
                    bag.Add(new VLine(66.4, 53.5));
                    bag.Add(new VLine(66.2, 51.7));
                    bag.Add(new VCurve(65.9, 48.7, 11.2, 3.4));
                    bag.Add(new VCurve(67.6, 41.1, 2.1, 11.6));
                    bag.Add(new VCurve(71.9, 35.4, 3.6, 10.2));
                    bag.Add(new VCurve(77.4, 31.2, -1.7, 2.5));
                    bag.Add(new VCurve(82.9, 27.6, 4.8, 1.9));
                    bag.Add(new VCurve(87.1, 24.1, 2.9, -8.6));
                    bag.Add(new VCurve(88.8, 19.9, 5.7, -18));
                    bag.Add(new VCurve(86.9, 15.8, -0.3, -23.5));
                    bag.Add(new VCurve(82.3, 14.2, -1.9, -18));
                    bag.Add(new VCurve(75.9, 16.7, -4.7, -18.2));
                    bag.Add(new VCurve(73.6, 19.2, -16.4, -5));
                    bag.Add(new VLine(66.7, 13.2));
                    bag.Add(new VCurve(70.8, 8.9, -1, 7.4));
                    bag.Add(new VCurve(83.1, 4.6, 0.1, 17.2));
                    bag.Add(new VCurve(94.8, 8.5, 5.6, 18.6));
                    bag.Add(new VCurve(99.2, 18.9, -2.8, 22.6));
                    bag.Add(new VCurve(97.6, 25.6, 1.5, 12.2));
                    bag.Add(new VCurve(93.6, 30.6, 2.7, 10.7));
                    bag.Add(new VCurve(88.2, 34.5, -2.5, 2.1));
                    bag.Add(new VCurve(82.9, 37.8, 4.7, 1.7));
                    bag.Add(new VCurve(78.6, 41.1, 1.8, -7.9));
                    bag.Add(new VCurve(76.6, 45.3, 5.7, -16.7));
                    // The closing run shapes the band along y 53.5. Between x 76.6 and 91.8 the
                    // band is 8.2 deep (45.3 to 53.5), and from 91.8 to 100 it is 13.5 deep (40 to
                    // 53.5). The final VLine lands on the VMove point (100, 40).
                    bag.Add(new VLine(91.8, 45.3));
                    bag.Add(new VLine(91.8, 40));
                    bag.Add(new VLine(100, 40));
                    bag.Add(new VClose());
                    break;
            }
            return bag;
        }

        /// <summary>
        /// Matches the two cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }

    }

}
