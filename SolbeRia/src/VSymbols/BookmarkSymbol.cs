/*
 * Builds a one-part bookmark icon: a tall rounded outline with a V notch cut into its lower edge.
 * Each call traces it as one closed path of lines and curves into a new list. Only index 0 yields
 * the path, as Count states, and any other index returns an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields, and Category, Name and Count are constants.
    /// </summary>
    public class BookmarkSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Bookmark; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var RefElms = new List<IVElement>();
            switch (Index)
            {
                // The outline spans x 7.7–92.3 and y 0.0–100.0. Its sides mirror each other about
                // x = 50; for example, 92.3 and 7.7 sum to 100, as do 84.6 and 15.4. The notch
                // edges run from (79.1, 97.8) and (20.9, 97.8), each 29.1 from the centre line,
                // and meet at (50.0, 69.8).
                case 0:
                    //Bookmark
                    RefElms.Add(new VMove(84.6, 0.0));
                    RefElms.Add(new VCurve(87.5, 0.6, .2, 10.3));
                    RefElms.Add(new VCurve(91.0, 3.3, 1.1, 15.1));
                    RefElms.Add(new VCurve(92.3, 7.4, .1, 15.7));
                    RefElms.Add(new VLine(92.3, 92.6));
                    RefElms.Add(new VCurve(91.0, 96.7, -0.1, 15.7));
                    RefElms.Add(new VCurve(87.5, 99.4, -1.1, 15.1));
                    RefElms.Add(new VCurve(84.6, 99.9, -5.0, 10.0));
                    RefElms.Add(new VCurve(79.1, 97.8, 0.3, 19.4));
                    RefElms.Add(new VLine(50.0, 69.8));
                    RefElms.Add(new VLine(20.9, 97.8));
                    RefElms.Add(new VCurve(15.4, 100.0, 1.1, 19.4));
                    RefElms.Add(new VCurve(12.5, 99.4, .2, 10.3));
                    RefElms.Add(new VCurve(9.0, 96.7, 1.1, 15.1));
                    RefElms.Add(new VCurve(7.7, 92.6, .1, 15.7));
                    RefElms.Add(new VLine(7.7, 7.4));
                    RefElms.Add(new VCurve(9.0, 3.3, -0.1, 15.7));
                    RefElms.Add(new VCurve(12.5, 0.6, -1.1, 15.1));
                    RefElms.Add(new VCurve(15.4, 0.0, -.2, 10.3));
                    RefElms.Add(new VLine(84.6, 0.0));
                    RefElms.Add(new VClose());
                    break;
            }
            return RefElms;
        }

        /// <summary>
        /// Equals the single case label, 0.
        /// </summary>
        public override int Count { get { return 1; } }
    }
}
