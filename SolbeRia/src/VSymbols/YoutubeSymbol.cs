/*
 * Supplies the Youtube brand symbol as eleven closed outlines, with end points between 0 and 100.
 * Vectors(Index) builds the outline for one index from a switch, and Count reports 11 so that
 * indexes 0 through 10 are valid. Every outline opens with VMove, then chains VLine and VCurve
 * steps whose first two numbers are the next end point, and ends with VClose. Category and Name
 * return fixed values that place it among the brand icons.
 */
namespace SolbeRia.Art.VSymbols
{
    using System.Collections.Generic;

    public class YoutubeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.Youtube; }
        }

        /// <summary>
        /// A new list and new elements are made on every call, so a caller may change the result
        /// without affecting later calls. An index with no case, such as -1 or 11, matches nothing
        /// in the switch and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var V = new List<IVElement>();

            switch (Index)
            {
                // The last curve ends at 61.3,69.4, the VMove point, so the outline closes where
                // it began. Its end points lie in x 56.6 to 61.3 and y 65.7 to 84.9, inside the
                // range of case 4.
                case 0:
                    V.Add(new VMove(61.3, 69.4));
                    V.Add(new VLine(61.3, 81.2));
                    V.Add(new VCurve(59.2, 84.9, 24.7, 43.5));
                    V.Add(new VCurve(56.6, 83.7, -8.7, 20.2));
                    V.Add(new VLine(56.6, 66.9));
                    V.Add(new VCurve(59.2, 65.7, 8.7, 20.2));
                    V.Add(new VCurve(61.3, 69.4, -24.7, 43.5));
                    V.Add(new VClose());
                    break;

                // End points span x 75.2 to 80.2 and y 65.7 to 72, inside the range of case 5 (x
                // 70.2 to 85.2, y 61.2 to 89.5).
                case 1:
                    V.Add(new VMove(80.2, 69.5));
                    V.Add(new VLine(80.2, 72));
                    V.Add(new VLine(75.2, 72));
                    V.Add(new VLine(75.2, 69.5));
                    V.Add(new VCurve(77.7, 65.7, 19.5, 46));
                    V.Add(new VCurve(80.2, 69.5, -19.5, 46));
                    V.Add(new VClose());
                    break;

                // Uses only straight lines. A bar runs from x 14.8 to 32.3 between y 52.1 and
                // 57.3, and a stem from x 20.7 to 26.3 runs down to y 89.1. The final VLine
                // returns to the start, 26.3,57.3.
                case 2:
                    V.Add(new VMove(26.3, 57.3));
                    V.Add(new VLine(32.3, 57.3));
                    V.Add(new VLine(32.3, 52.1));
                    V.Add(new VLine(14.8, 52.1));
                    V.Add(new VLine(14.8, 57.3));
                    V.Add(new VLine(20.7, 57.3));
                    V.Add(new VLine(20.7, 89.1));
                    V.Add(new VLine(26.3, 89.1));
                    V.Add(new VLine(26.3, 57.3));
                    V.Add(new VClose());
                    break;

                // Mixes lines and curves, with end points spanning x 33 to 47.3 and y 61.5 to
                // 89.5. The straight edge at x 42.4 runs from y 61.5 to 89.1, broken by the curve
                // section.
                case 3:
                    V.Add(new VMove(42.4, 89.1));
                    V.Add(new VLine(47.3, 89.1));
                    V.Add(new VLine(47.3, 61.5));
                    V.Add(new VLine(42.4, 61.5));
                    V.Add(new VLine(42.4, 82.6));
                    V.Add(new VCurve(39.2, 84.9, 19.3, 22.6));
                    V.Add(new VCurve(38, 83.8, -7.1, 42.9));
                    V.Add(new VCurve(37.9, 81.8, -41.4, 2.6));
                    V.Add(new VLine(37.9, 61.5));
                    V.Add(new VLine(33, 61.5));
                    V.Add(new VLine(33, 83.3));
                    V.Add(new VCurve(33.4, 87.4, 16.3, -7.3));
                    V.Add(new VCurve(36.7, 89.5, -6.4, -36));
                    V.Add(new VCurve(42.4, 86, -15.3, -20.7));
                    V.Add(new VLine(42.4, 89.1));
                    V.Add(new VClose());
                    break;

                // End points span x 51.7 to 66.3 and y 52.1 to 89.5. The straight left edge at x
                // 51.7 runs from y 52.1 to 89.1, and this range encloses the one in case 0.
                case 4:
                    V.Add(new VMove(66.3, 80.8));
                    V.Add(new VLine(66.3, 69.8));
                    V.Add(new VCurve(65.8, 64.3, 23.1, -6.6));
                    V.Add(new VCurve(61.8, 61.2, 3.1, -37));
                    V.Add(new VCurve(56.6, 64.2, -9.8, -23.3));
                    V.Add(new VLine(56.6, 52.1));
                    V.Add(new VLine(51.7, 52.1));
                    V.Add(new VLine(51.7, 89.1));
                    V.Add(new VLine(56.6, 89.1));
                    V.Add(new VLine(56.6, 86.4));
                    V.Add(new VCurve(61.8, 89.5, 11.8, -22.6));
                    V.Add(new VCurve(65.8, 86.4, -2.5, -36.8));
                    V.Add(new VCurve(66.3, 80.8, -22.4, -6.5));
                    V.Add(new VClose());
                    break;

                // The longest mixed outline, with end points spanning x 70.2 to 85.2 and y 61.2 to
                // 89.5. That range encloses case 1's x 75.2 to 80.2 and y 65.7 to 72.
                case 5:
                    V.Add(new VMove(85.2, 80.2));
                    V.Add(new VLine(85.2, 79.5));
                    V.Add(new VLine(80.1, 79.5));
                    V.Add(new VCurve(80, 82.9, 33.5, 2.7));
                    V.Add(new VCurve(77.7, 84.9, 4.4, 41));
                    V.Add(new VCurve(75.2, 81.1, -19.2, 46.2));
                    V.Add(new VLine(75.2, 76.2));
                    V.Add(new VLine(85.2, 76.2));
                    V.Add(new VLine(85.2, 70.5));
                    V.Add(new VCurve(83.6, 64, 14.6, -15));
                    V.Add(new VCurve(77.7, 61.2, -1.3, -24.7));
                    V.Add(new VCurve(71.8, 64, 1.8, -24.7));
                    V.Add(new VCurve(70.2, 70.5, -14.4, -15.5));
                    V.Add(new VLine(70.2, 80.1));
                    V.Add(new VCurve(71.8, 86.6, 14.1, -16));
                    V.Add(new VCurve(77.8, 89.5, -2.2, -24.7));
                    V.Add(new VCurve(83.9, 86.5, 3.7, -26.4));
                    V.Add(new VCurve(85, 83.5, 4.7, -12.1));
                    V.Add(new VCurve(85.2, 80.2, -34.4, -2.9));
                    V.Add(new VClose());
                    break;

                // End points span x 46.4 to 51.2 and y 13.7 to 33.2, inside case 9's range of x
                // 41.4 to 56.3 and y 9.2 to 37.8. Its curves come in pairs whose third values
                // differ only in sign, for example 22 then -22.
                case 6:
                    V.Add(new VMove(51.2, 29.3));
                    V.Add(new VLine(51.2, 17.6));
                    V.Add(new VCurve(48.8, 13.7, 22, -44.9));
                    V.Add(new VCurve(46.4, 17.6, -22, -44.9));
                    V.Add(new VLine(46.4, 29.3));
                    V.Add(new VCurve(48.8, 33.2, 22.6, -44.6));
                    V.Add(new VCurve(51.2, 29.3, -22.6, -44.6));
                    V.Add(new VClose());
                    break;

                // Built only from curves, this outline has the widest end points of any case: x
                // 8.6 to 91.4 and y 42.4 to 100. The points mirror each other about x 50 to within
                // 0.1, for example 8.6 and 91.4, 10.1 and 89.9, 19.1 and 81.
                case 7:
                    V.Add(new VMove(91.4, 71.2));
                    V.Add(new VCurve(89.9, 90.7, 16.5, 4.9));
                    V.Add(new VCurve(86.7, 96.3, 0.5, 15.5));
                    V.Add(new VCurve(81, 98.8, 0.5, 16.4));
                    V.Add(new VCurve(50, 100, -16.8, 2.5));
                    V.Add(new VCurve(19, 98.8, 16.8, 2.5));
                    V.Add(new VCurve(13.3, 96.3, -0.7, 16.3));
                    V.Add(new VCurve(10.1, 90.7, -0.3, 16.1));
                    V.Add(new VCurve(8.6, 71.2, -17.6, 5));
                    V.Add(new VCurve(10.1, 51.7, 16.5, 4.9));
                    V.Add(new VCurve(13.3, 46.1, 0.5, 15.5));
                    V.Add(new VCurve(19.1, 43.5, 0, 16));
                    V.Add(new VCurve(50, 42.4, -16.9, 2.4));
                    V.Add(new VCurve(81, 43.5, 16.8, 2.4));
                    V.Add(new VCurve(86.7, 46.1, -0.7, 15.8));
                    V.Add(new VCurve(89.9, 51.7, -0.3, 16.1));
                    V.Add(new VCurve(91.4, 71.2, -17.6, 5));
                    V.Add(new VClose());
                    break;

                // Starts at y 0, the only case that reaches the top edge; its top edge at y 0
                // leaves a gap between x 27.9 and 35.7. The stem from x 29 to 34.6 runs from y
                // 22.3 down to 37.4. The final VLine ends at 31.9,14.7 before VClose.
                case 8:
                    V.Add(new VMove(35.7, 0));
                    V.Add(new VLine(41.4, 0));
                    V.Add(new VLine(34.6, 22.3));
                    V.Add(new VLine(34.6, 37.4));
                    V.Add(new VLine(29, 37.4));
                    V.Add(new VLine(29, 22.3));
                    V.Add(new VCurve(25.6, 10.4, -16, -3.2));
                    V.Add(new VCurve(22, 0, 5.3, 0.6));
                    V.Add(new VLine(27.9, 0));
                    V.Add(new VLine(31.9, 14.7));
                    V.Add(new VClose());
                    break;

                // End points span x 41.4 to 56.3 and y 9.2 to 37.8, enclosing the range of case 6.
                // The top and bottom curves meet at x 48.8.
                case 9:
                    V.Add(new VMove(56.3, 18.6));
                    V.Add(new VLine(56.3, 28.3));
                    V.Add(new VCurve(54.7, 34.9, 15, 15.4));
                    V.Add(new VCurve(48.8, 37.8, -2.9, 25.4));
                    V.Add(new VCurve(43, 34.9, 1.6, 25.1));
                    V.Add(new VCurve(41.4, 28.3, -14.2, 15.2));
                    V.Add(new VLine(41.4, 18.6));
                    V.Add(new VCurve(43, 12.1, 14.7, 15.5));
                    V.Add(new VCurve(48.8, 9.2, -1.6, 25.1));
                    V.Add(new VCurve(54.7, 12.1, 2.9, 25.4));
                    V.Add(new VCurve(56.3, 18.6, -14.7, 15.5));
                    V.Add(new VClose());
                    break;

                // End points span x 60.4 to 75 and y 9.5 to 37.8. The last VLine returns to
                // 75,9.5, the VMove point, before VClose.
                case 10:
                    V.Add(new VMove(75, 9.5));
                    V.Add(new VLine(75, 37.4));
                    V.Add(new VLine(69.9, 37.4));
                    V.Add(new VLine(69.9, 34.3));
                    V.Add(new VCurve(64.2, 37.8, 14.4, 21.4));
                    V.Add(new VCurve(60.9, 35.7, 6, 35.1));
                    V.Add(new VCurve(60.4, 31.5, -17.2, 7.2));
                    V.Add(new VLine(60.4, 9.5));
                    V.Add(new VLine(65.5, 9.5));
                    V.Add(new VLine(65.5, 30));
                    V.Add(new VCurve(65.6, 32, 44.2, -2.7));
                    V.Add(new VCurve(66.7, 33.2, 9.1, -42.8));
                    V.Add(new VCurve(69.9, 30.8, -19.8, -22.8));
                    V.Add(new VLine(69.9, 9.5));
                    V.Add(new VLine(75, 9.5));
                    V.Add(new VClose());
                    break;
            }
            return V;
        }

        /// <summary>
        /// Count is a literal, not derived from the switch, so it must match the cases 0 to 10 by
        /// hand. If a case is added it is never requested; if one is removed, callers get an empty
        /// list for that index.
        /// </summary>
        public override int Count { get { return 11; } }
    }
}
