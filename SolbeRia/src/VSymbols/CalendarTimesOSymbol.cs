/*
 * Supplies one icon as five numbered lists of drawing elements. Vectors builds a new list on each
 * call, appends the fixed elements of the case that matches Index in order, and returns the list;
 * it never reads Options. Count reports how many indexes have elements, and Category and Name are
 * fixed lookup values. Every case opens with a VMove and ends with a VClose, and the first two
 * arguments of every element lie between 0 and 100.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Calendar Times Outline.
    /// </summary>
    public class CalendarTimesOSymbol : AVSymbol
    {
        public override SymbolCategories Category =>
            SymbolCategories.TimeIcons;


        public override Symbols Name =>
            Symbols.CalendarTimesO;


        /// <summary>
        /// The switch has no default, so an index outside 0 to 4 matches no case and returns an
        /// empty list instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();


            switch (Index)
            {
                // Case 0 is a closed figure whose points mirror about x = 50 and y = 64.3 to
                // within 0.1. For example, 65.6 and 34.4 sum to 100, and 77.3 and 51.3 lie 13
                // either side of 64.3. Its four inner corners, (50, 69.3), (45, 64.3), (50, 59.2)
                // and (55.1, 64.3), sit about 5 units from that centre, and the whole figure lies
                // inside the rectangle of case 1.
                case 0:
                    Result.Add(new VMove(65.6, 77.3));
                    Result.Add(new VLine(63, 79.9));
                    Result.Add(new VCurve(61.8, 80.4, -0.6, 20.7));
                    Result.Add(new VCurve(60.5, 79.9, -1, 19.2));
                    Result.Add(new VLine(50, 69.3));
                    Result.Add(new VLine(39.5, 79.9));
                    Result.Add(new VCurve(38.2, 80.4, 1, 19.2));
                    Result.Add(new VCurve(37, 79.9, 0.6, 20.7));
                    Result.Add(new VLine(34.4, 77.3));
                    Result.Add(new VCurve(33.9, 76.1, -0.6, 20.7));
                    Result.Add(new VCurve(34.4, 74.8, -1, 19.2));
                    Result.Add(new VLine(45, 64.3));
                    Result.Add(new VLine(34.4, 53.8));
                    Result.Add(new VCurve(33.9, 52.5, 1, 19.2));
                    Result.Add(new VCurve(34.4, 51.3, 0.6, 20.7));
                    Result.Add(new VLine(37, 48.7));
                    Result.Add(new VCurve(38.2, 48.2, -0.6, 20.7));
                    Result.Add(new VCurve(39.5, 48.7, -1, 19.2));
                    Result.Add(new VLine(50, 59.2));
                    Result.Add(new VLine(60.5, 48.7));
                    Result.Add(new VCurve(61.8, 48.2, 1, 19.2));
                    Result.Add(new VCurve(63, 48.7, 0.6, 20.7));
                    Result.Add(new VLine(65.6, 51.3));
                    Result.Add(new VCurve(66.1, 52.5, -0.6, 20.7));
                    Result.Add(new VCurve(65.6, 53.8, -1, 19.2));
                    Result.Add(new VLine(55.1, 64.3));
                    Result.Add(new VLine(65.6, 74.8));
                    Result.Add(new VCurve(66.1, 76.1, 1, 19.2));
                    Result.Add(new VCurve(65.6, 77.3, 0.6, 20.7));
                    Result.Add(new VClose());
                    break;

                // Case 1 is the axis-aligned rectangle from (10.7, 35.7) to (89.3, 92.9), 78.6
                // wide and 57.2 tall. Its last VLine returns to the start point before the VClose.
                case 1:
                    Result.Add(new VMove(10.7, 92.9));
                    Result.Add(new VLine(89.3, 92.9));
                    Result.Add(new VLine(89.3, 35.7));
                    Result.Add(new VLine(10.7, 35.7));
                    Result.Add(new VLine(10.7, 92.9));
                    Result.Add(new VClose());
                    break;

                // Case 2 spans x 25 to 32.1 and y 7.1 to 26.8, with straight sides joined by pairs
                // of curves at each end. It falls within the first raised part of case 4, which
                // runs from x 17.9 to 39.3.
                case 2:
                    Result.Add(new VMove(32.1, 25));
                    Result.Add(new VLine(32.1, 8.9));
                    Result.Add(new VCurve(31.6, 7.6, 2.8, -20.7));
                    Result.Add(new VCurve(30.4, 7.1, -2.8, -20.7));
                    Result.Add(new VLine(26.8, 7.1));
                    Result.Add(new VCurve(25.5, 7.6, 2.8, -20.7));
                    Result.Add(new VCurve(25, 8.9, -2.8, -20.7));
                    Result.Add(new VLine(25, 25));
                    Result.Add(new VCurve(25.5, 26.3, 2.8, -20.7));
                    Result.Add(new VCurve(26.8, 26.8, -2.8, -20.7));
                    Result.Add(new VLine(30.4, 26.8));
                    Result.Add(new VCurve(31.6, 26.3, 2.8, -20.7));
                    Result.Add(new VCurve(32.1, 25, -2.8, -20.7));
                    Result.Add(new VClose());
                    break;

                // Case 3 repeats case 2 with the same y values and x shifted by about 42.9, so
                // 32.1 becomes 75 and 25 becomes 67.9. That places it within the second raised
                // part of case 4, which runs from x 60.7 to 82.1.
                case 3:
                    Result.Add(new VMove(75, 25));
                    Result.Add(new VLine(75, 8.9));
                    Result.Add(new VCurve(74.5, 7.6, 2.8, -20.7));
                    Result.Add(new VCurve(73.2, 7.1, -2.8, -20.7));
                    Result.Add(new VLine(69.6, 7.1));
                    Result.Add(new VCurve(68.4, 7.6, 2.8, -20.7));
                    Result.Add(new VCurve(67.9, 8.9, -2.8, -20.7));
                    Result.Add(new VLine(67.9, 25));
                    Result.Add(new VCurve(68.4, 26.3, 2.8, -20.7));
                    Result.Add(new VCurve(69.6, 26.8, -2.8, -20.7));
                    Result.Add(new VLine(73.2, 26.8));
                    Result.Add(new VCurve(74.5, 26.3, 2.8, -20.7));
                    Result.Add(new VCurve(75, 25, -2.8, -20.7));
                    Result.Add(new VClose());
                    break;

                // Case 4 is the outer boundary, spanning x 3.6 to 96.4 and y 0 to 100. Its two
                // raised parts reach y 0, while the edge between them stays at y 14.3. Every other
                // case lies within this extent, so resizing this case alone would let them cross
                // its edge.
                case 4:
                    Result.Add(new VMove(96.4, 21.4));
                    Result.Add(new VLine(96.4, 92.9));
                    Result.Add(new VCurve(94.3, 97.9, -1, 20.7));
                    Result.Add(new VCurve(89.3, 100, 1, 20.7));
                    Result.Add(new VLine(10.7, 100));
                    Result.Add(new VCurve(5.7, 97.9, -1, 20.7));
                    Result.Add(new VCurve(3.6, 92.9, 1, 20.7));
                    Result.Add(new VLine(3.6, 21.4));
                    Result.Add(new VCurve(5.7, 16.4, -1, 20.7));
                    Result.Add(new VCurve(10.7, 14.3, 1, 20.7));
                    Result.Add(new VLine(17.9, 14.3));
                    Result.Add(new VLine(17.9, 8.9));
                    Result.Add(new VCurve(20.5, 2.6, -0.2, 20.7));
                    Result.Add(new VCurve(26.8, 0, 0.2, 20.7));
                    Result.Add(new VLine(30.4, 0));
                    Result.Add(new VCurve(36.7, 2.6, -0.2, 20.7));
                    Result.Add(new VCurve(39.3, 8.9, 0.2, 20.7));
                    Result.Add(new VLine(39.3, 14.3));
                    Result.Add(new VLine(60.7, 14.3));
                    Result.Add(new VLine(60.7, 8.9));
                    Result.Add(new VCurve(63.3, 2.6, -0.2, 20.7));
                    Result.Add(new VCurve(69.6, 0, 0.2, 20.7));
                    Result.Add(new VLine(73.2, 0));
                    Result.Add(new VCurve(79.5, 2.6, -0.2, 20.7));
                    Result.Add(new VCurve(82.1, 8.9, 0.2, 20.7));
                    Result.Add(new VLine(82.1, 14.3));
                    Result.Add(new VLine(89.3, 14.3));
                    Result.Add(new VCurve(94.3, 16.4, -1, 20.7));
                    Result.Add(new VCurve(96.4, 21.4, 1, 20.7));
                    Result.Add(new VClose());
                    break;
            }

            return Result;
        }


        /// <summary>
        /// This value must equal the number of cases in Vectors, here 0 to 4; any index past the
        /// last case returns an empty list.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
