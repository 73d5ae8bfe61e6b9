/*
 * Builds a two-part bookmark icon, returning one closed path per index in a new list. Index 0 is a
 * notched rectangle made only of straight lines. Index 1 is a rounded, notched outline that
 * matches BookmarkSymbol's single path point for point, and index 0 lies inside it. Count reports
 * the two indices, and any other index returns an empty list.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no state, and its three overrides return constants.
    /// </summary>
    public class BookmarkOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.BookmarkO; } }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var RefElms = new List<IVElement>();
            switch (Index)
            {
                // The rectangle spans x 16.2–83.8 and y 8.5–90.5. A V is cut into its lower edge,
                // rising from both bottom corners to the apex (50.0, 58.1) through (44.1, 63.7)
                // and (55.9, 63.7), each 5.9 from x = 50.
                case 0:
                    RefElms.Add(new VMove(83.8 , 8.5 ));
                    RefElms.Add(new VLine(16.2 , 8.5 ));
                    RefElms.Add(new VLine(16.2 , 90.5 ));
                    RefElms.Add(new VLine(44.1 , 63.7 ));
                    RefElms.Add(new VLine(50.0 , 58.1 ));
                    RefElms.Add(new VLine(55.9 , 63.7 ));
                    RefElms.Add(new VLine(83.8 , 90.5 ));
                    RefElms.Add(new VLine(83.8 , 8.5 ));
                    RefElms.Add(new VClose());
                    break;
                // The outer outline spans x 7.7–92.3 and y 0.0–100.0, with its own notch apex at
                // (50.0, 69.8). Index 0 sits 8.5 inside it on each side (16.2 − 7.7 and 92.3 −
                // 83.8), and its apex is 11.7 beyond this one (69.8 − 58.1).
                case 1:
                    RefElms.Add(new VMove(84.6 , 0.0 ));
                    RefElms.Add(new VCurve(87.5 , 0.6 , .2, 10.3));
                    RefElms.Add(new VCurve(91.0 , 3.3 , 1.1, 15.1));
                    RefElms.Add(new VCurve(92.3 , 7.4 , .1, 15.7));
                    RefElms.Add(new VLine(92.3 , 92.6 ));
                    RefElms.Add(new VCurve(91.0 , 96.7 , -0.1, 15.7));
                    RefElms.Add(new VCurve(87.5 , 99.4 , -1.1, 15.1));
                    RefElms.Add(new VCurve(84.6 , 99.9 , -5.0, 10.0));
                    RefElms.Add(new VCurve(79.1 , 97.8 , 0.3, 19.4));
                    RefElms.Add(new VLine(50.0 , 69.8 ));
                    RefElms.Add(new VLine(20.9 , 97.8 ));
                    RefElms.Add(new VCurve(15.4 , 100.0 , 1.1, 19.4));
                    RefElms.Add(new VCurve(12.5 , 99.4 , .2, 10.3));
                    RefElms.Add(new VCurve(9.0 , 96.7 , 1.1, 15.1));
                    RefElms.Add(new VCurve(7.7 , 92.6 , .1, 15.7));
                    RefElms.Add(new VLine(7.7 , 7.4 ));
                    RefElms.Add(new VCurve(9.0 , 3.3 , -0.1, 15.7));
                    RefElms.Add(new VCurve(12.5 , 0.6 , -1.1, 15.1));
                    RefElms.Add(new VCurve(15.4 , 0.0 , -.2, 10.3));
                    RefElms.Add(new VLine(84.6 , 0.0 ));
                    RefElms.Add(new VClose());
                    break;
            }
            return RefElms;
        }

        /// <summary>
        /// Equals the two case labels, 0 and 1.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
