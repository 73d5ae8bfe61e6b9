/*
 * Describes the HandScissorsO symbol, in the HandIcons category, as five vector paths. Vectors
 * creates a new list per call and, for Index 0 to 4, fills it with one path. Each path starts with
 * VMove, continues with VLine and VCurve steps, returns to its starting coordinates and ends with
 * VClose. Any other Index leaves the list empty. Count returns 5 to match those cases. Cases 1 to
 * 4 each keep their points within the x and y range spanned by case 0.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// This class does not override Type, so whatever AVSymbol provides for it applies here.
    /// </summary>
    public class HandScissorsOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }
        public override Symbols Name { get { return Symbols.HandScissorsO; } }

        /// <summary>
        /// Each call builds its elements from scratch with nothing cached, so the returned list
        /// belongs to the caller.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> el = new List<IVElement>();

            switch (Index)
            {
                // Case 0 is the largest path, spanning x 0.0 to 100.0 and y 7.1 to 92.9. Its last
                // curve ends at the starting point (59.9, 92.9).
                case 0:
                    el.Add(new VMove(59.9, 92.9));
                    el.Add(new VLine(50.0, 92.9));
                    el.Add(new VCurve(37.4, 85.0, 1.9, 32.4));
                    el.Add(new VCurve(36.1, 79.3, 0.6, 11.1));
                    el.Add(new VLine(36.1, 79.0));
                    el.Add(new VCurve(30.6, 74.1, 0.0, 14.4));
                    el.Add(new VCurve(28.6, 67.0, 0.0, 14.3));
                    el.Add(new VCurve(28.9, 64.3, 28.3, 8.2));
                    el.Add(new VLine(14.3, 64.3));
                    // These four curves run from (14.3, 64.3) through (0.0, 50.0) to (14.3, 35.7),
                    // and their points mirror about y 50. For example, 60.1 and 39.9 are each 10.1
                    // away from it.
                    el.Add(new VCurve(4.2, 60.1, 0.0, 20.7));
                    el.Add(new VCurve(0.0, 50.0, 0.0, 20.7));
                    el.Add(new VCurve(4.2, 39.9, 0.0, 20.7));
                    el.Add(new VCurve(14.3, 35.7, 0.0, 20.7));
                    el.Add(new VLine(20.6, 35.7));
                    el.Add(new VLine(18.1, 34.8));
                    el.Add(new VCurve(11.5, 29.5, -0.2, 15.5));
                    el.Add(new VCurve(8.9, 21.4, -0.1, 15.7));
                    el.Add(new VCurve(13.1, 11.3, 0.0, 20.7));
                    el.Add(new VCurve(23.2, 7.1, 0.0, 20.7));
                    el.Add(new VCurve(28.3, 8.1, -1.2, 9.1));
                    // From (28.3, 8.1) the path goes straight to (63.3, 21.4), then level to
                    // (85.7, 21.4), before curving out to x 100.0, the largest x of the path.
                    el.Add(new VLine(63.3, 21.4));
                    el.Add(new VLine(85.7, 21.4));
                    el.Add(new VCurve(95.8, 25.6, 0.0, 20.7));
                    el.Add(new VCurve(100.0, 35.7, 0.0, 20.7));
                    el.Add(new VLine(100.0, 73.0));
                    el.Add(new VCurve(97.0, 81.8, 0.0, 17.1));
                    el.Add(new VCurve(89.2, 86.8, -0.2, 17.4));
                    el.Add(new VLine(70.3, 91.6));
                    el.Add(new VCurve(59.9, 92.9, 0.2, 6.2));
                    el.Add(new VClose());
                    break;
                // Case 1 is small, covering x 35.7 to 63.4 and y 53.2 to 73.2, and it ends with a
                // straight line back to (57.1, 53.2).
                case 1:
                    el.Add(new VMove(57.1, 53.2));
                    el.Add(new VLine(48.5, 57.1));
                    el.Add(new VLine(39.4, 61.3));
                    el.Add(new VCurve(36.7, 63.6, 0.2, -14.2));
                    el.Add(new VCurve(35.7, 67.0, -0.1, -14.9));
                    el.Add(new VCurve(37.6, 71.4, -0.4, -20.7));
                    el.Add(new VCurve(42.0, 73.2, 0.4, -20.7));
                    el.Add(new VCurve(44.5, 72.7, 4.0, -11.7));
                    el.Add(new VLine(63.4, 64.1));
                    el.Add(new VCurve(58.9, 61.3, -0.5, 18.3));
                    el.Add(new VCurve(57.1, 56.2, 0.5, 17.3));
                    el.Add(new VLine(57.1, 53.2));
                    el.Add(new VClose());
                    break;
                // Case 2 covers x 43.2 to 75.0 and y 64.3 to 85.7. It shares x 43.2 to 63.4 and y
                // 64.3 to 73.2 with the range of case 1.
                case 2:
                    el.Add(new VMove(75.0, 70.5));
                    el.Add(new VCurve(73.2, 66.1, -0.4, -20.7));
                    el.Add(new VCurve(68.7, 64.3, 0.4, -20.7));
                    el.Add(new VCurve(66.2, 64.8, 4.0, -11.7));
                    el.Add(new VLine(50.0, 72.2));
                    el.Add(new VCurve(47.9, 73.2, 25.8, 0.3));
                    el.Add(new VCurve(46.2, 74.1, -21.9, -2.5));
                    el.Add(new VCurve(44.6, 75.4, 16.1, -8.6));
                    el.Add(new VCurve(43.7, 77.0, -10.6, -5.8));
                    el.Add(new VCurve(43.2, 79.3, -2.3, -10.3));
                    el.Add(new VCurve(45.0, 83.9, 3.1, -20.4));
                    el.Add(new VCurve(49.6, 85.7, -3.2, -20.9));
                    el.Add(new VCurve(51.7, 85.2, -0.2, -11.8));
                    el.Add(new VLine(71.3, 76.2));
                    el.Add(new VCurve(74.0, 73.9, 0.2, -14.2));
                    el.Add(new VCurve(75.0, 70.5, -0.1, -14.9));
                    el.Add(new VClose());
                    break;
                // Case 3 spans x 7.1 to 65.9 and y 14.3 to 57.1. Its points (14.3, 42.9) and
                // (14.3, 57.1) sit 7.1 either side of y 50, where case 0 uses 14.3.
                case 3:
                    el.Add(new VMove(62.1, 28.6));
                    el.Add(new VLine(25.8, 14.7));
                    el.Add(new VCurve(23.2, 14.3, 3.6, -8.1));
                    el.Add(new VCurve(18.2, 16.4, 0.0, -20.7));
                    el.Add(new VCurve(16.1, 21.4, 0.0, -20.7));
                    el.Add(new VCurve(17.3, 25.5, 0.0, -15.4));
                    el.Add(new VCurve(20.6, 28.1, 0.3, -15.8));
                    el.Add(new VLine(50.0, 39.3));
                    el.Add(new VLine(50.0, 42.9));
                    el.Add(new VLine(14.3, 42.9));
                    el.Add(new VCurve(9.2, 44.9, 0.0, -20.7));
                    el.Add(new VCurve(7.1, 50.0, 0.0, -20.7));
                    el.Add(new VCurve(9.2, 55.1, 0.0, -20.7));
                    el.Add(new VCurve(14.3, 57.1, 0.0, -20.7));
                    el.Add(new VLine(44.1, 57.1));
                    el.Add(new VLine(57.1, 51.2));
                    el.Add(new VLine(57.1, 40.2));
                    el.Add(new VCurve(59.7, 34.3, 0.0, 21.7));
                    el.Add(new VLine(65.9, 28.6));
                    el.Add(new VLine(62.1, 28.6));
                    el.Add(new VClose());
                    break;
                // Case 4 spans x 54.8 to 92.9 and y 28.6 to 85.7, the right-hand part of the range
                // of case 0.
                case 4:
                    el.Add(new VMove(59.9, 85.7));
                    el.Add(new VCurve(68.5, 84.7, 2.1, -6.4));
                    el.Add(new VLine(87.4, 79.9));
                    el.Add(new VCurve(91.4, 77.4, 0.4, -17.0));
                    el.Add(new VCurve(92.9, 73.0, -0.1, -17.2));
                    el.Add(new VLine(92.9, 35.7));
                    el.Add(new VCurve(90.8, 30.7, 0.0, -20.7));
                    el.Add(new VCurve(85.7, 28.6, 0.0, -20.7));
                    el.Add(new VLine(68.5, 28.6));
                    el.Add(new VLine(60.9, 35.6));
                    el.Add(new VCurve(58.9, 40.2, -0.1, -22.0));
                    el.Add(new VLine(58.9, 56.7));
                    el.Add(new VCurve(60.8, 61.0, 0.5, -21.6));
                    el.Add(new VCurve(65.2, 62.7, -0.5, -19.8));
                    el.Add(new VCurve(69.6, 60.8, -1.3, -21.6));
                    el.Add(new VCurve(71.4, 56.2, 1.3, -19.8));
                    // The steps from (71.4, 56.2) to (71.4, 44.6), across to (73.2, 44.6) and back
                    // to y 56.2 form a notch 1.8 units wide.
                    el.Add(new VLine(71.4, 44.6));
                    el.Add(new VLine(73.2, 44.6));
                    el.Add(new VLine(73.2, 56.2));
                    el.Add(new VCurve(70.0, 62.6, -0.9, 24.6));
                    el.Add(new VCurve(74.9, 65.3, -0.3, 18.6));
                    el.Add(new VCurve(76.8, 70.5, 0.1, 18.4));
                    el.Add(new VCurve(75.5, 74.9, -0.5, 14.6));
                    el.Add(new VCurve(72.1, 77.8, 0.7, 15.0));
                    el.Add(new VLine(54.8, 85.7));
                    el.Add(new VLine(59.9, 85.7));
                    el.Add(new VClose());
                    break;
            }

            // An Index outside 0 to 4 reaches this return with the list still empty.
            return el;
        }

        /// <summary>
        /// This is kept equal to the five case labels in Vectors, and the two must change together.
        /// </summary>
        public override int Count { get { return 5; } }
    }
}
