/*
 * Supplies the two closed outlines of a text-editor icon for text height on a 0–100 grid: a
 * vertical double-headed arrow at the right and a serifed letter shape filling the left. Callers
 * read Count and call Vectors for index 0 and 1. Each call returns a new list and never reads
 * Options, and other indices return an empty list. Outline 1 is a long hand-traced path, and
 * moving one of its points reshapes both segments meeting there.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TextHeightSymbol : AVSymbol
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
                return Symbols.TextHeight;
            }
        }

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // The arrow starts at the right end of the lower head's base, (97.2, 78.5). Its
                // tips are at (89.1, 92.5) and (89.1, 7.4), and its shaft runs between x 85.6 and
                // 92.7 from y 21.4 to 78.5.
                case 0:
                    list.Add(new VMove(97.2, 78.5));
                    list.Add(new VCurve(99.5, 79.5, 15.8, 29.0));
                    list.Add(new VCurve(98.9, 82.0, -15.5, 28.7));
                    // The lower head has straight sides running from its rounded barbs to the
                    // rounded tip near (89.1, 92.5).
                    list.Add(new VLine(91.9, 91.0));
                    list.Add(new VCurve(89.1, 92.5, 3.8, 24.5));
                    list.Add(new VCurve(86.4, 91.0, -3.8, 24.5));
                    list.Add(new VLine(79.4, 82.0));
                    list.Add(new VCurve(78.8, 79.5, 15.5, 28.7));
                    list.Add(new VCurve(81.1, 78.5, -15.8, 29.0));
                    // This is the left side of the shaft at x 85.6, from the lower head's base up
                    // to the upper head's base at y 21.4. The right side at x 92.7 mirrors it on
                    // the way back down.
                    list.Add(new VLine(85.6, 78.5));
                    list.Add(new VLine(85.6, 21.4));
                    list.Add(new VLine(81.1, 21.4));
                    list.Add(new VCurve(78.8, 20.4, 15.8, 29.0));
                    list.Add(new VCurve(79.4, 17.9, -15.5, 28.7));
                    // The upper head mirrors the lower one about y 50: its barbs sit at y
                    // 17.9–21.4 and its tip at (89.1, 7.4).
                    list.Add(new VLine(86.4, 8.9));
                    list.Add(new VCurve(89.1, 7.4, 3.8, 24.5));
                    list.Add(new VCurve(91.9, 8.9, -3.8, 24.5));
                    list.Add(new VLine(98.9, 17.9));
                    list.Add(new VCurve(99.5, 20.4, 15.5, 28.7));
                    list.Add(new VCurve(97.2, 21.4, -15.8, 29.0));
                    list.Add(new VLine(92.7, 21.4));
                    list.Add(new VLine(92.7, 78.5));
                    list.Add(new VLine(97.2, 78.5));
                    list.Add(new VClose());
                    break;
                // The letter outline starts at (4.5, 7.2) on the top edge and runs right along the
                // top bar, down its right end and back left under the bar. It then goes down the
                // stem's right side, out along the foot, left along the bottom, up the stem's left
                // side and under the bar to the left end.
                case 1:
                    list.Add(new VMove(4.5, 7.2));
                    // The top edge lies at y 8.7–9.0 between x 7.5 and 66.5, a little below the
                    // corner points at y 7.2 on either end.
                    list.Add(new VLine(7.5, 8.7));
                    list.Add(new VCurve(19.3, 9.0, -44.3, -2.2));
                    list.Add(new VCurve(26.6, 8.9, -16.7, -0.5));
                    list.Add(new VCurve(34.0, 8.8, 16.7, 0.5));
                    list.Add(new VCurve(40.0, 8.8, -16.5, 0.2));
                    list.Add(new VCurve(46.0, 8.8, 16.5, -0.2));
                    list.Add(new VLine(62.3, 8.8));
                    list.Add(new VCurve(63.5, 8.9, -21.4, 0.7));
                    list.Add(new VCurve(64.6, 8.9, 23.2, -2.4));
                    list.Add(new VCurve(65.5, 8.7, -16.2, -3.2));
                    list.Add(new VCurve(66.5, 8.2, 3.3, -13.1));
                    list.Add(new VCurve(67.3, 7.2, -8.8, -4.7));
                    // This is the right end of the top bar: a flat from (67.3, 7.2) to (71.2,
                    // 7.2). The end then drops to its lowest point near (67.2, 33.0) and curves
                    // back up to the bar's underside at y about 16.
                    list.Add(new VLine(69.6, 7.2));
                    list.Add(new VCurve(70.4, 7.2, -21.5, 1.0));
                    list.Add(new VCurve(71.2, 7.2, 21.5, -1.0));
                    list.Add(new VCurve(71.3, 25.9, -16.7, 0.4));
                    list.Add(new VCurve(71.0, 32.0, 23.2, 3.4));
                    list.Add(new VCurve(67.2, 33.0, 8.7, 5.1));
                    list.Add(new VCurve(64.2, 25.9, -13.8, 4.3));
                    list.Add(new VCurve(63.6, 23.2, -30.8, 1.9));
                    list.Add(new VCurve(62.8, 19.1, 3.1, 0.4));
                    list.Add(new VCurve(62.4, 17.1, 46.7, -2.1));
                    list.Add(new VCurve(61.7, 16.4, 7.3, -7.0));
                    list.Add(new VCurve(60.9, 16.1, -6.6, -12.2));
                    list.Add(new VCurve(60.1, 16.0, 22.6, 2.4));
                    list.Add(new VCurve(59.1, 15.9, -30.4, -5.0));
                    list.Add(new VCurve(58.2, 16.0, 37.9, 0.4));
                    list.Add(new VCurve(54.5, 15.9, -24.4, 0.2));
                    list.Add(new VCurve(50.4, 15.9, 16.4, -0.2));
                    // The underside of the bar ends at (42.8, 16.4), where the outline turns down
                    // into the stem.
                    list.Add(new VCurve(46.8, 16.0, -11.0, -1.2));
                    list.Add(new VCurve(42.8, 16.4, 4.8, -1.8));
                    // This is the right side of the stem, kept within x 42.4–42.6 from y 23.9 to
                    // 80.0. It then flares out into the foot, reaching (57.0, 91.1).
                    list.Add(new VCurve(42.4, 23.9, 9.7, -3.1));
                    list.Add(new VCurve(42.5, 45.5, -25.8, -0.1));
                    list.Add(new VCurve(42.6, 70.9, 14.6, 0.2));
                    list.Add(new VCurve(42.5, 74.9, -27.6, 0.8));
                    list.Add(new VCurve(42.5, 80.0, 10.7, -2.7));
                    list.Add(new VCurve(43.2, 83.8, 1.2, -5.6));
                    list.Add(new VCurve(50.1, 86.2, -15.9, -5.3));
                    list.Add(new VCurve(56.8, 88.3, 18.9, 3.6));
                    list.Add(new VCurve(57.0, 91.1, 30.2, 2.0));
                    list.Add(new VCurve(56.9, 92.7, -2.2, 4.9));
                    // This is the bottom of the foot, from x 55.0 back to 14.4 at y 91.7–92.7,
                    // followed by a short rise at x 14.3.
                    list.Add(new VLine(55.0, 92.7));
                    list.Add(new VCurve(42.8, 92.3, -15.2, 2.2));
                    list.Add(new VCurve(31.3, 91.7, 18.7, -1.5));
                    list.Add(new VCurve(22.9, 92.2, -17.0, -2.0));
                    list.Add(new VCurve(14.4, 92.7, 16.6, 2.0));
                    list.Add(new VCurve(14.3, 89.8, 48.1, 0.1));
                    list.Add(new VLine(14.3, 89.3));
                    // The foot's left flare runs in to the stem at (27.5, 83.8).
                    list.Add(new VCurve(17.7, 86.9, -10.8, 16.5));
                    list.Add(new VCurve(23.2, 85.3, -4.0, 2.7));
                    list.Add(new VCurve(27.5, 83.8, 17.0, -6.5));
                    // This is the left side of the stem, between x 28.1 and 28.6, climbing from y
                    // 83.8 to 16.4.
                    list.Add(new VCurve(28.6, 62.5, -38.8, -4.4));
                    list.Add(new VCurve(28.4, 45.6, -16.7, -0.3));
                    list.Add(new VCurve(28.2, 28.7, 16.7, 0.3));
                    list.Add(new VLine(28.2, 22.2));
                    list.Add(new VCurve(28.3, 21.3, -37.1, 0.4));
                    list.Add(new VCurve(28.3, 19.9, 4.0, -0.9));
                    list.Add(new VCurve(28.2, 18.5, -5.0, -1.8));
                    list.Add(new VCurve(28.1, 17.2, 7.9, -3.1));
                    list.Add(new VCurve(27.8, 16.4, 17.9, -10.0));
                    // The bar's underside runs left to the left end, which drops to about y 31
                    // near (3.1, 31.1) before turning up at (0.0, 28.6).
                    list.Add(new VCurve(18.8, 15.7, -42.7, -6.9));
                    list.Add(new VCurve(13.6, 16.4, -15.1, -4.5));
                    list.Add(new VCurve(9.1, 17.9, 22.2, -8.5));
                    list.Add(new VCurve(7.2, 21.9, -25.2, -14.6));
                    list.Add(new VCurve(5.5, 28.1, 3.2, 1.6));
                    list.Add(new VCurve(3.1, 31.1, 24.0, 28.0));
                    list.Add(new VCurve(0.0, 28.6, 18.9, 7.7));
                    // The left end climbs along x 0 to (0.0, 7.3), and VClose then joins it to the
                    // start point at (4.5, 7.2).
                    list.Add(new VLine(0.0, 7.3));
                    list.Add(new VClose());
                    break;
            }
            return list;
        }

        /// <summary>
        /// There are two outlines, one for each of cases 0 and 1 in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
