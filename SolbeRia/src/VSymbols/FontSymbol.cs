/*
 * Describes a glyph for text editor icons as two closed paths: a small triangular outline and a
 * two-legged letter outline around it. Count reports two, and Vectors returns a new list holding
 * the path for index 0 or 1. Any other index gives an empty list. The triangle of index 0 sits
 * between the legs of index 1 and above its bar, so moving the bar or the legs can make the two
 * paths overlap.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class FontSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Font; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();
            switch (Index)
            {
                // Triangle with its apex at (43.6, 29.7) and its base near y 57, from x 33.4 to
                // 54.6. The base stays above the bar of index 1, which lies near y 64.
                case 0:
                    Result.Add(new VMove(43.6, 29.7));
                    Result.Add(new VLine(33.4, 56.8));
                    Result.Add(new VCurve(41.6, 56.9, -25.8, 0.4));
                    Result.Add(new VCurve(51.2, 57, 14.5, -0.4));
                    Result.Add(new VCurve(54.6, 56.9, -16.7, -1.2));
                    Result.Add(new VCurve(43.6, 29.7, 4.7, -3));
                    Result.Add(new VClose());
                    break;
                case 1:
                    // The letter outline starts at the bottom-left corner (0, 96.2) and goes up
                    // the left leg. The curves between x 0.1 and 14.4 shape the left foot before
                    // the straight stroke toward the apex.
                    Result.Add(new VMove(0, 96.2));
                    Result.Add(new VLine(0.1, 91.4));
                    Result.Add(new VCurve(3.5, 90.7, -8.2, 3.2));
                    Result.Add(new VCurve(6.9, 90, 7.7, -1));
                    Result.Add(new VCurve(9.9, 89.2, -2.6, -3.8));
                    Result.Add(new VCurve(12.6, 87.4, 0, -11.2));
                    Result.Add(new VCurve(14.4, 84.4, -5.2, -10.1));
                    Result.Add(new VLine(28.7, 47.4));
                    // The apex is a flat top at y 3.8 from x 45.5 to 53.2. After it, the right leg
                    // descends to the base near y 96.
                    Result.Add(new VLine(45.5, 3.8));
                    Result.Add(new VLine(50, 3.8));
                    Result.Add(new VLine(53.2, 3.8));
                    Result.Add(new VCurve(53.8, 5.1, 18, 2.5));
                    Result.Add(new VLine(66.2, 34));
                    Result.Add(new VCurve(72.5, 49.4, -19.6, 0.3));
                    Result.Add(new VCurve(79.4, 65.9, 15.2, -0.5));
                    Result.Add(new VCurve(82.9, 74.6, -26.1, 0.8));
                    Result.Add(new VCurve(87.2, 84.7, 14.7, -2.1));
                    Result.Add(new VCurve(89.3, 88.2, 23, -9.7));
                    Result.Add(new VCurve(94.6, 89.9, -25.5, -8.8));
                    Result.Add(new VCurve(99.6, 91.2, 31.5, 2.6));
                    Result.Add(new VCurve(100, 94.6, 17, 3.5));
                    Result.Add(new VCurve(100, 95.4, -19.3, 1.2));
                    Result.Add(new VCurve(99.9, 96.2, 19.3, -1.2));
                    // The bottom of the right foot runs leftward from x 99.9 to 53.4, then the
                    // path climbs the inner side of the right leg.
                    Result.Add(new VCurve(88.5, 95.7, -16.9, 1.4));
                    Result.Add(new VCurve(77, 95.2, 16.6, -1.4));
                    Result.Add(new VCurve(64.1, 95.6, -14.7, -1.1));
                    Result.Add(new VCurve(53.4, 96.1, 28.1, 0.4));
                    Result.Add(new VCurve(53.7, 91.4, 5, 2.8));
                    Result.Add(new VLine(61.5, 89.7));
                    Result.Add(new VCurve(62.3, 89.6, -42.3, -1.5));
                    Result.Add(new VCurve(63.2, 89.4, 24.1, -0.6));
                    Result.Add(new VCurve(64.1, 89.1, -22.9, -1.5));
                    Result.Add(new VCurve(65, 88.7, 17.4, -5.9));
                    Result.Add(new VCurve(65.7, 88.2, -10.3, -1.6));
                    Result.Add(new VCurve(66.2, 87.6, 6.2, -13.1));
                    Result.Add(new VCurve(66.3, 86.7, -5.4, -9.9));
                    Result.Add(new VCurve(64.5, 80.9, -35, -4.8));
                    Result.Add(new VCurve(60.2, 70.3, -5, -0.8));
                    Result.Add(new VCurve(57.6, 64.2, 47.1, 0.2));
                    // Inner bar: a straight line near y 64 from x 57.6 across to 30.6. It joins
                    // the inner sides of the two legs before the path drops to the left foot.
                    Result.Add(new VLine(30.6, 64.1));
                    Result.Add(new VCurve(26, 75.9, -19.8, -1.5));
                    Result.Add(new VCurve(23, 85.6, 36, -4.4));
                    Result.Add(new VCurve(23.8, 87.9, 1.5, -19.2));
                    Result.Add(new VCurve(26.4, 89.4, -10.3, -13.3));
                    Result.Add(new VCurve(29.3, 90.2, 11.2, -1.5));
                    Result.Add(new VCurve(32.8, 90.7, -16.2, -2.9));
                    Result.Add(new VCurve(35.2, 90.9, 42.8, -0.7));
                    Result.Add(new VCurve(35.3, 94.4, -17.2, 1.2));
                    Result.Add(new VCurve(35.2, 96, -16.8, 2.5));
                    Result.Add(new VCurve(24.7, 95.4, -16.9, 1.9));
                    Result.Add(new VCurve(14.2, 94.8, 16.9, -1.9));
                    Result.Add(new VCurve(12.6, 95.1, -20.5, -4.5));
                    Result.Add(new VCurve(11.3, 95.3, 36.5, 2.5));
                    // The last curve ends at the start point (0, 96.2), which closes the outline
                    // without a gap before VClose.
                    Result.Add(new VCurve(0, 96.2, -7.1, 4.3));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        public override int Count
        {
            get { return 2; }
        }

    }
}
