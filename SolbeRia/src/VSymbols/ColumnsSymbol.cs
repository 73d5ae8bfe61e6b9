/*
 * Supplies a three-part vector outline in the text editor category: two rectangular panels and a
 * rounded outer frame that encloses both. Vectors builds a new list for index 0, 1 or 2 and an
 * empty list for any other index. Count reports 3.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ColumnsSymbol : AVSymbol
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
                return Symbols.Columns;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> R = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Part 0 covers x 7.7 to 46.2 and y 19.2 to 88.5. Only its corner at (7.7,
                    // 88.5) is rounded, by the two curves ending at (9.6, 88.5).
                    R.Add(new VMove(9.6, 88.5));
                    R.Add(new VLine(46.2, 88.5));
                    R.Add(new VLine(46.2, 19.2));
                    R.Add(new VLine(7.7, 19.2));
                    R.Add(new VLine(7.7, 86.5));
                    R.Add(new VCurve(8.3, 87.9, -1, -20.7));
                    R.Add(new VCurve(9.6, 88.5, 1, -20.7));
                    R.Add(new VClose());
                    break;
                case 1:
                    // Part 1 mirrors part 0 about x = 50, with 7.7 pairing with 92.3 and 46.2 with
                    // 53.8, and rounds the matching corner at (92.3, 88.5). The 7.6-unit gap from
                    // 46.2 to 53.8 separates the two panels.
                    R.Add(new VMove(92.3, 86.5));
                    R.Add(new VLine(92.3, 19.2));
                    R.Add(new VLine(53.8, 19.2));
                    R.Add(new VLine(53.8, 88.5));
                    R.Add(new VLine(90.4, 88.5));
                    R.Add(new VCurve(91.7, 87.9, -1, -20.7));
                    R.Add(new VCurve(92.3, 86.5, 1, -20.7));
                    R.Add(new VClose());
                    break;
                case 2:
                    // Part 2 is the frame, covering x 0 to 100 and y 3.8 to 96.2. Each corner is
                    // rounded over about 9.6 units in each direction, for example from (100, 86.5)
                    // to (90.4, 96.2).
                    R.Add(new VMove(100, 13.5));
                    R.Add(new VLine(100, 86.5));
                    R.Add(new VCurve(97.2, 93.3, -0.2, 20.7));
                    R.Add(new VCurve(90.4, 96.2, 0.2, 20.7));
                    R.Add(new VLine(9.6, 96.2));
                    R.Add(new VCurve(2.8, 93.3, -0.2, 20.7));
                    R.Add(new VCurve(0, 86.5, 0.2, 20.7));
                    R.Add(new VLine(0, 13.5));
                    R.Add(new VCurve(2.8, 6.7, -0.2, 20.7));
                    R.Add(new VCurve(9.6, 3.8, 0.2, 20.7));
                    R.Add(new VLine(90.4, 3.8));
                    R.Add(new VCurve(97.2, 6.7, -0.2, 20.7));
                    R.Add(new VCurve(100, 13.5, 0.2, 20.7));
                    R.Add(new VClose());
                    break;
            }

            return R;
        }

        /// <summary>
        /// Matches the three handled cases.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }
    }
}
