/*
 * Supplies one closed outline for a text-editor symbol rather than a brand one. Vectors builds a
 * new list on each call from a switch holding only case 0, and Count returns 1 to match.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ItalicSymbol : AVSymbol
    {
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
                return Symbols.Italic;
            }
        }

        /// <summary>
        /// Only Index 0 produces elements; 1, -1 or any other value matches no case, and the method
        /// returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Result = new List<IVElement>();
            switch(Index)
            {
                // The path opens on (16.7, 99.9), and its last VCurve returns to that pair before
                // VClose. First values span 16.7 to 83.3, while second values cover the full 0 to
                // 100, touching 0 at the VLine to (37.2, 0) and 100 at the VCurve to (58.5, 100).
                case 0: // glyph-1
                    Result.Add(new VMove(16.7, 99.9));
                    Result.Add(new VLine(17.8, 94.3));
                    Result.Add(new VCurve(23.1, 92.9, -42.5, 0.5));
                    Result.Add(new VCurve(30.3, 90.5, 16.1, -4.7));
                    Result.Add(new VCurve(33, 83.9, -10.6, -11.7));
                    Result.Add(new VCurve(37, 65.1, -47.6, 0.2));
                    Result.Add(new VCurve(44.5, 29.7, 2, -0.3));
                    Result.Add(new VCurve(47.9, 10.4, 38.6, -2.3));
                    // One of four VLine elements in an otherwise curved path; the others end at
                    // (17.8, 94.3), (37.2, 0) and (51.8, 91.3).
                    Result.Add(new VLine(47.9, 8.8));
                    Result.Add(new VCurve(44.3, 7.6, -3.3, -8));
                    Result.Add(new VCurve(39.8, 7.1, -5.8, -2.8));
                    Result.Add(new VCurve(36, 6.7, 17, 2));
                    Result.Add(new VLine(37.2, 0));
                    Result.Add(new VCurve(45.1, 0.4, -22.5, -0.2));
                    Result.Add(new VCurve(54.8, 0.9, 8.2, -0.3));
                    Result.Add(new VCurve(62.6, 1, 1.9, -1));
                    Result.Add(new VCurve(69, 0.9, -1.3, -1.2));
                    Result.Add(new VCurve(76.9, 0.4, -8.3, -0.3));
                    Result.Add(new VCurve(83.3, 0, 21.6, -0.2));
                    Result.Add(new VCurve(82.1, 5.8, -6.9, 3.6));
                    Result.Add(new VCurve(75.5, 7.6, -20, 1.4));
                    Result.Add(new VCurve(68.4, 9.8, 15, -3));
                    Result.Add(new VCurve(67.5, 12.6, -4.1, -3.7));
                    Result.Add(new VCurve(66.9, 15.2, 9.1, -1.7));
                    Result.Add(new VCurve(66.4, 18.2, -13.6, -0.6));
                    Result.Add(new VCurve(66, 20.9, 19.1, 0));
                    Result.Add(new VCurve(60.3, 48.2, -14.9, 0.9));
                    Result.Add(new VCurve(55.3, 71.4, 26.4, -0.4));
                    Result.Add(new VCurve(54.4, 75.1, -34.5, 0));
                    Result.Add(new VCurve(53.1, 81, 4.5, -0.1));
                    Result.Add(new VCurve(52.1, 86.4, -0.6, -1.3));
                    Result.Add(new VCurve(51.7, 90.2, 24.4, -4.4));
                    Result.Add(new VLine(51.8, 91.3));
                    Result.Add(new VCurve(63.8, 93.4, -40.7, -0.6));
                    Result.Add(new VCurve(62.8, 99.8, -6.2, 4));
                    Result.Add(new VCurve(60.6, 99.9, -16.2, -1.6));
                    Result.Add(new VCurve(58.5, 100, 16.2, 1.6));
                    Result.Add(new VCurve(52.9, 99.3, -17.1, 3.8));
                    Result.Add(new VCurve(47.3, 98.7, 17.9, -3.7));
                    Result.Add(new VCurve(33.9, 98.6, 17, -0.3));
                    Result.Add(new VCurve(24.5, 99.2, -14.5, -2.2));
                    Result.Add(new VCurve(16.7, 99.9, 26.1, 0.5));
                    Result.Add(new VClose());
                    break;
            }
            // Reached for every Index; for unmatched ones, Result is still the empty list made at
            // the top.
            return Result;
        }

        /// <summary>
        /// Equals the single case label; raise it along with any new case so that the new outline
        /// is counted.
        /// </summary>
        public override int Count {
            get {
                return 1;
            }
        }
    }
}
