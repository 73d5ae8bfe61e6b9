/*
 * Builds one closed outline as a single index. It has two upright stems of equal width and a
 * rounded bowl on the left that joins them at the top. Vectors returns the path for index 0 and an
 * empty list for any other index. Count reports 1, and Options is not read.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ParagraphSymbol : AVSymbol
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
            get { return Symbols.Paragraph; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L1 = new List<IVElement>();
            if (Index == 0)
            {
                // The path starts at (90.8, 4) and ends there through the last VCurve before
                // VClose.
                L1.Add(new VMove(90.8, 4));
                L1.Add(new VLine(90.8, 8.7));
                L1.Add(new VCurve(89.6, 12.7, -6.5, 13.2));
                L1.Add(new VCurve(86.8, 14.8, 14, 27.1));
                L1.Add(new VCurve(83.3, 14.8, 42.6, -1.7));
                L1.Add(new VCurve(81.2, 16.9, 1.3, -30.9));
                L1.Add(new VCurve(81.1, 21, -32.6, -3.9));
                // The right stem runs at x 81.1 and its inner edge at x 66.1, so it is 15 units
                // wide. The left stem, from x 41.8 to x 56.8, is also 15 wide. Keep both widths
                // matched when editing.
                L1.Add(new VLine(81.1, 96));
                L1.Add(new VCurve(79.9, 98.8, -0.5, 20.7));
                L1.Add(new VCurve(77.1, 100, 0.5, 20.7));
                L1.Add(new VLine(70.1, 100));
                L1.Add(new VCurve(67.3, 98.8, -0.5, 20.7));
                L1.Add(new VCurve(66.1, 96, 0.5, 20.7));
                L1.Add(new VLine(66.1, 16.7));
                // The horizontal step at y 16.7 runs from x 66.1 to x 56.8, leaving a 9.3-unit gap
                // between the two stems.
                L1.Add(new VLine(56.8, 16.7));
                L1.Add(new VLine(56.8, 96));
                L1.Add(new VCurve(55.6, 98.8, -0.1, 20.3));
                L1.Add(new VCurve(52.8, 100, -1, 21.1));
                L1.Add(new VLine(45.8, 100));
                L1.Add(new VCurve(42.9, 98.8, 1, 21.1));
                L1.Add(new VCurve(41.8, 96, 0.1, 20.3));
                L1.Add(new VLine(41.8, 63.7));
                // From (41.8, 63.7) the curves sweep out to x 9.2 and back to (55.7, 0), forming
                // the bowl before the top edge runs to x 86.8.
                L1.Add(new VCurve(25.8, 59.9, 7.8, 9));
                L1.Add(new VCurve(13.3, 48.2, 0.2, 16.6));
                L1.Add(new VCurve(9.2, 31.4, -1.7, 12.8));
                L1.Add(new VCurve(14.9, 12.8, 3, 16.3));
                L1.Add(new VCurve(28.5, 2.4, 3.9, 15.5));
                L1.Add(new VCurve(55.7, 0, -22.8, 6.5));
                L1.Add(new VLine(86.8, 0));
                L1.Add(new VCurve(89.6, 1.2, -0.5, 20.7));
                L1.Add(new VCurve(90.8, 4, 0.5, 20.7));
                L1.Add(new VClose());
            }
            return L1;
        }

        /// <summary>
        /// Count of 1 matches the one index Vectors fills.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }

    }
}
