/*
 * Builds a single closed outline made mostly of long diagonal strokes joined by curved turns.
 * Vectors fills a new list only for index 0, and Count reports 1. Options is ignored.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PaperclipSymbol : AVSymbol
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
            get { return Symbols.Paperclip; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L1 = new List<IVElement>();
            // Any index other than 0 returns an empty list.
            if (Index == 0)
            {
                // The outline begins and ends at (95.8, 82): the last VCurve lands back on this
                // point before VClose.
                L1.Add(new VMove(95.8, 82));
                L1.Add(new VCurve(90.6, 94.8, 1.4, 20.7));
                L1.Add(new VCurve(77.8, 100, -1.4, 20.7));
                L1.Add(new VCurve(62.4, 93.5, -1.4, 20.7));
                // Every VLine in this path moves x and y by nearly equal amounts. Here (62.4,
                // 93.5) to (11.6, 42.7) is -50.8 on both axes, and (46.9, 7.4) to (86.5, 47.1) is
                // +39.6 and +39.7. Keep this equal step when editing so the straight strokes stay
                // parallel.
                L1.Add(new VLine(11.6, 42.7));
                L1.Add(new VCurve(4.2, 24.9, 1, 20.4));
                L1.Add(new VCurve(11.4, 7.3, 0.5, 20.6));
                L1.Add(new VCurve(29, 0, -0.5, 20.8));
                L1.Add(new VCurve(46.9, 7.4, -0.6, 20.5));
                L1.Add(new VLine(86.5, 47.1));
                L1.Add(new VCurve(87.1, 48.5, 4.8, 20.5));
                L1.Add(new VCurve(85.1, 51.5, -25.9, 15.8));
                L1.Add(new VCurve(82.1, 53.5, 25.9, 15.8));
                L1.Add(new VCurve(80.6, 52.9, -2.5, 20.7));
                L1.Add(new VLine(40.9, 13.2));
                L1.Add(new VCurve(29.1, 8.1, 2.3, -20.3));
                L1.Add(new VCurve(17.3, 13, 0.4, -21.1));
                L1.Add(new VCurve(12.6, 24.9, -0.4, -20.3));
                L1.Add(new VCurve(17.5, 36.7, -0.7, -20.7));
                L1.Add(new VLine(68.3, 87.6));
                L1.Add(new VCurve(77.8, 91.7, 2.4, -20.7));
                L1.Add(new VCurve(84.8, 88.9, 2.2, -20.7));
                L1.Add(new VCurve(87.5, 82, -2.2, -20.7));
                L1.Add(new VCurve(83.4, 72.5, -2.4, -20.7));
                L1.Add(new VLine(45.4, 34.5));
                L1.Add(new VCurve(41.4, 32.9, 1.1, -19.5));
                L1.Add(new VCurve(38.3, 34.2, 2.2, -20.7));
                L1.Add(new VCurve(37, 37.3, -2.2, -20.7));
                L1.Add(new VCurve(38.7, 41.2, -4, -19.5));
                // (38.7, 41.2) to (65.5, 68) is +26.8 on both axes. The inner strokes are shorter
                // than the outer ones, whose steps are about 50.8 and 39.7.
                L1.Add(new VLine(65.5, 68));
                L1.Add(new VCurve(66.2, 69.4, 4.8, 20.5));
                L1.Add(new VCurve(64.1, 72.5, -26.3, 15.6));
                L1.Add(new VCurve(61.1, 74.5, 26.3, 15.6));
                L1.Add(new VCurve(59.6, 73.9, -4.8, 20.5));
                L1.Add(new VLine(32.8, 47.1));
                L1.Add(new VCurve(28.7, 37.3, -0.1, 21.2));
                L1.Add(new VCurve(32.4, 28.2, 0.5, 20.7));
                L1.Add(new VCurve(41.5, 24.5, -0.5, 20.7));
                L1.Add(new VCurve(51.2, 28.6, 0.1, 21.2));
                L1.Add(new VLine(89.3, 66.6));
                L1.Add(new VCurve(95.8, 82, 0.6, 21));
                L1.Add(new VClose());
            }
            return L1;
        }

        /// <summary>
        /// Count is 1, matching the single branch in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 1; }
        }

    }
}
