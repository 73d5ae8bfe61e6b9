/*
 * Supplies vector outlines for two brand icons in the same form as the other AVSymbol subclasses.
 * Each reports BrandIcons as its category, its own Symbols name and a path count, and Vectors
 * returns a new list for one path index. Both icons pair small closed loops with larger outlines
 * whose coordinate ranges hold them. Every path opens with VMove, ends on its starting point and
 * then VClose. Indices outside the handled cases reach an explicit default and return an empty
 * list.
 */
namespace SolbeRia.Art.VSymbols
{
	using System.Collections.Generic;

    /// <summary>
    /// Six paths: four small loops (0 to 3) and two larger outlines (4 and 5), each ending in a
    /// pointed tail drawn with two VLine steps.
    /// </summary>
    public class WechatSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name { get { return Symbols.Wechat; } }

        /// <summary>
        /// Builds a fresh list per call; cases 0 to 5 each add one closed path.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> elements = new List<IVElement>();
            switch (Index)
            {
                // Small loop spanning x 18.6 to 28.3 and y 24.3 to 33.2, inside the range of
                // outline 4; path 2 repeats its points moved 24.8 along x.
                case 0:
                    elements.Add(new VMove(28.3, 28.8));
                    elements.Add(new VCurve(27.1, 25.5, 4.3, -20.6));
                    elements.Add(new VCurve(23.9, 24.3, -4.3, -20.6));
                    elements.Add(new VCurve(20.2, 25.6, 0.9, -17.1));
                    elements.Add(new VCurve(18.6, 28.8, 1.3, -24.5));
                    elements.Add(new VCurve(20.2, 31.9, -2.1, -24.5));
                    elements.Add(new VCurve(23.9, 33.2, -0.9, -17.1));
                    elements.Add(new VCurve(27.1, 32, 4.6, -20.3));
                    elements.Add(new VCurve(28.3, 28.8, -4.6, -20.9));
                    elements.Add(new VClose());
                    break;

                // Small loop around (60.6, 53.5), inside the range of outline 5; path 3 repeats it
                // about 19.5 further along x.
                case 1:
                    elements.Add(new VMove(64.6, 53.5));
                    elements.Add(new VCurve(63.4, 51.1, -5.6, -22.7));
                    elements.Add(new VCurve(60.2, 50, -4.9, -18.4));
                    elements.Add(new VCurve(57.7, 51.1, -4.8, -20.5));
                    elements.Add(new VCurve(56.6, 53.5, 4.8, -20.5));
                    elements.Add(new VCurve(57.7, 56, -3.7, -20.6));
                    elements.Add(new VCurve(60.2, 57.1, 4.8, -20.5));
                    elements.Add(new VCurve(63.4, 56, 4.9, -18.4));
                    elements.Add(new VCurve(64.6, 53.5, 4.5, -22.7));
                    elements.Add(new VClose());
                    break;

                // Copy of path 0 shifted by 24.8 in x, e.g. 28.3 becomes 53.1 and 18.6 becomes
                // 43.4, with y values unchanged; a few trailing pairs differ slightly from path
                // 0's.
                case 2:
                    elements.Add(new VMove(53.1, 28.8));
                    elements.Add(new VCurve(51.9, 25.5, 4.6, -20.3));
                    elements.Add(new VCurve(48.7, 24.3, -4.6, -20.9));
                    elements.Add(new VCurve(45, 25.6, 0.9, -17.1));
                    elements.Add(new VCurve(43.4, 28.8, 1.3, -24.5));
                    elements.Add(new VCurve(45, 31.9, -2.1, -24.5));
                    elements.Add(new VCurve(48.7, 33.2, -0.9, -17.1));
                    elements.Add(new VCurve(51.9, 32, 4.9, -20.5));
                    elements.Add(new VCurve(53.1, 28.8, -4.9, -20.5));
                    elements.Add(new VClose());
                    break;

                // Copy of path 1 shifted about 19.5 in x (64.6 to 84.1, 56.6 to 76.1), with y
                // values unchanged.
                case 3:
                    elements.Add(new VMove(84.1, 53.5));
                    elements.Add(new VCurve(82.8, 51.1, -5.9, -22.9));
                    elements.Add(new VCurve(79.6, 50, -3.8, -18.2));
                    elements.Add(new VCurve(77.2, 51.1, -4.8, -20.5));
                    elements.Add(new VCurve(76.1, 53.5, 4.8, -20.5));
                    elements.Add(new VCurve(77.2, 56, -3.7, -20.6));
                    elements.Add(new VCurve(79.6, 57.1, 4.8, -20.5));
                    elements.Add(new VCurve(82.8, 56, 3.8, -18.2));
                    elements.Add(new VCurve(84.1, 53.5, 4.9, -23));
                    elements.Add(new VClose());
                    break;

                // Larger outline spanning x 0 to 71.1 and y 9.3 to 73.9; it starts on its right
                // side at (71.1, 34.1) and runs down and left to about (38, 69) before the tail.
                case 4:
                    elements.Add(new VMove(71.1, 34.1));
                    elements.Add(new VCurve(67.7, 33.9, -5.5, -3.2));
                    elements.Add(new VCurve(52.5, 37.7, 1.2, -12.7));
                    elements.Add(new VCurve(41.6, 47.9, 1.2, -13.3));
                    elements.Add(new VCurve(37.6, 61.9, -0.2, -14.2));
                    elements.Add(new VCurve(38.7, 69.3, 0.2, -7.6));
                    elements.Add(new VCurve(35.4, 69.5, 1.6, 2.1));
                    elements.Add(new VCurve(33, 69.4, 2, 1.6));
                    elements.Add(new VCurve(30.3, 69.1, -6.6, 2.4));
                    elements.Add(new VCurve(28.1, 68.8, 19.7, -0.3));
                    elements.Add(new VCurve(25.4, 68.2, -25.4, 1.1));
                    elements.Add(new VCurve(23, 67.7, 32, 0.2));
                    // Two straight steps form the tail: out to the tip at (10.6, 73.9) and back to
                    // (14.2, 63.3). Curves then sweep through (0, 39.4) and (35.4, 9.3) back to
                    // the start.
                    elements.Add(new VLine(10.6, 73.9));
                    elements.Add(new VLine(14.2, 63.3));
                    elements.Add(new VCurve(0, 39.4, 6.6, 25.7));
                    elements.Add(new VCurve(4.8, 24.2, -0.5, 15.5));
                    elements.Add(new VCurve(17.7, 13.3, -2, 13.1));
                    elements.Add(new VCurve(35.4, 9.3, -1.6, 11.6));
                    elements.Add(new VCurve(51.6, 12.5, 0.9, 10.1));
                    elements.Add(new VCurve(64.4, 21.4, 2, 11.1));
                    elements.Add(new VCurve(71.1, 34.1, 1.7, 13.4));
                    elements.Add(new VClose());
                    break;

                // Second outline spanning x 39.8 to 100 and y 35.8 to 90.7; its leftmost point
                // (39.8, 61.5) lies just right of outline 4's inward point near x 38, so the two
                // sit side by side.
                case 5:
                    elements.Add(new VMove(100, 61.5));
                    elements.Add(new VCurve(96.7, 72.4, -2.1, 14.7));
                    elements.Add(new VCurve(87.6, 81.9, -3.6, 9));
                    // Tail of this outline: the tip at (90.3, 90.7) is reached from (87.6, 81.9)
                    // and left toward (80.6, 85.4).
                    elements.Add(new VLine(90.3, 90.7));
                    elements.Add(new VLine(80.6, 85.4));
                    elements.Add(new VCurve(69.9, 87.2, 19.7, 5.1));
                    elements.Add(new VCurve(54.7, 83.8, 1.7, 11.7));
                    elements.Add(new VCurve(43.8, 74.4, 2.2, 13.2));
                    elements.Add(new VCurve(39.8, 61.5, 0.5, 15.3));
                    elements.Add(new VCurve(43.8, 48.6, -0.5, 15.3));
                    elements.Add(new VCurve(54.7, 39.3, -2.2, 13.2));
                    elements.Add(new VCurve(69.9, 35.8, -1.7, 11.7));
                    elements.Add(new VCurve(84.7, 39.3, 0.4, 11.7));
                    elements.Add(new VCurve(95.8, 48.7, 1.7, 12.7));
                    elements.Add(new VCurve(100, 61.5, 1.2, 15.8));
                    elements.Add(new VClose());
                    break;
                // Indices other than 0 to 5 land here and leave the list empty.
                default: break;
            }
            return elements;
        }

        /// <summary>
        /// Equals the six cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 6; }
        }
    }

    /// <summary>
    /// Seven paths: small loops 0 and 1 inside the range of outline 2, outline 3 around that, the
    /// main outline 4, and two thin bands 5 and 6 at its upper right.
    /// </summary>
    public class WeiboSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name { get { return Symbols.Weibo; } }

        /// <summary>
        /// Builds a fresh list per call; cases 0 to 6 each add one closed path.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> elements = new List<IVElement>();
            switch (Index)
            {
                // Loop spanning x 27.4 to 37.9 and y 65.2 to 74.5, inside the range of path 2.
                case 0:
                    elements.Add(new VMove(37.3, 71.9));
                    elements.Add(new VCurve(37.9, 68.1, 2.8, -22));
                    elements.Add(new VCurve(35.5, 65.3, -1.4, -23.8));
                    elements.Add(new VCurve(31.4, 65.2, -3.2, -18.5));
                    elements.Add(new VCurve(28.1, 67.8, 1.4, -17.7));
                    elements.Add(new VCurve(27.4, 71.6, 3.8, -21.9));
                    elements.Add(new VCurve(29.8, 74.4, -1.6, -23.4));
                    elements.Add(new VCurve(33.9, 74.5, -3.7, -19.9));
                    elements.Add(new VCurve(37.3, 71.9, 1.5, -17.5));
                    elements.Add(new VClose());
                    break;

                // Smaller loop spanning x 39 to 42.7 and y 62.7 to 66.2, just right of path 0.
                case 1:
                    elements.Add(new VMove(42.5, 65.2));
                    elements.Add(new VCurve(42.7, 63.7, 2.1, -23.3));
                    elements.Add(new VCurve(41.8, 62.7, 0.7, -23.6));
                    elements.Add(new VCurve(40.2, 62.7, -1.2, -18.4));
                    elements.Add(new VCurve(39, 63.7, 1.4, -18.6));
                    elements.Add(new VCurve(39.7, 66.2, 3.5, -53.2));
                    elements.Add(new VCurve(41.3, 66.2, -2, -18.1));
                    elements.Add(new VCurve(42.5, 65.2, 2.3, -18.9));
                    elements.Add(new VClose());
                    break;

                // Outline spanning x 22.9 to 52.2 and y 54 to 80.1, whose range holds paths 0 and
                // 1.
                case 2:
                    elements.Add(new VMove(52.2, 71.1));
                    elements.Add(new VCurve(43.4, 79.4, -2.8, 19.7));
                    elements.Add(new VCurve(31, 80.1, 1.4, 18.7));
                    elements.Add(new VCurve(22.9, 73.1, 3.2, 22.6));
                    elements.Add(new VCurve(23.2, 62.7, -1.5, 23.3));
                    elements.Add(new VCurve(31.6, 55, -2.6, 17.9));
                    elements.Add(new VCurve(43.3, 54, 1.2, 17.2));
                    elements.Add(new VCurve(52, 60.6, 3.4, 22));
                    elements.Add(new VCurve(52.2, 71.1, -2.2, 24.3));
                    elements.Add(new VClose());
                    break;

                // Outline spanning x 10 to 69.4 and y 45.7 to 84.7. Its second half repeats the
                // first, turned half a turn about roughly (39.7, 65.2): pairing (64.5, 52.8) with
                // (14.9, 77.5) gives sums of 79.4 and 130.3. The trailing pairs recur in the same
                // order.
                case 3:
                    elements.Add(new VMove(69.4, 62.3));
                    elements.Add(new VCurve(64.5, 52.8, -3.5, -19));
                    elements.Add(new VCurve(53, 46.8, -5.3, -12.1));
                    elements.Add(new VCurve(37.8, 45.7, -2.5, -9.1));
                    elements.Add(new VCurve(17.3, 53.5, 4.7, -14.7));
                    elements.Add(new VCurve(10, 68.1, 8, -26.3));
                    elements.Add(new VCurve(14.9, 77.5, -3.5, -19));
                    elements.Add(new VCurve(26.5, 83.5, -5.3, -12.1));
                    elements.Add(new VCurve(41.6, 84.7, -2.5, -9.1));
                    elements.Add(new VCurve(62.1, 76.9, 4.7, -14.7));
                    elements.Add(new VCurve(69.4, 62.3, 8, -26.3));
                    elements.Add(new VClose());
                    break;

                // Main outline spanning x 0 to 86.4 and y 23.3 to 90.6, starting and ending at
                // (86.4, 62.5).
                case 4:
                    elements.Add(new VMove(86.4, 62.5));
                    elements.Add(new VCurve(84.4, 70.2, -4.5, 12.1));
                    elements.Add(new VCurve(78.4, 77.8, -4.9, 8.9));
                    elements.Add(new VCurve(69.1, 84.3, -3, 6.1));
                    elements.Add(new VCurve(56.6, 88.9, -4.9, 6.5));
                    elements.Add(new VCurve(41.6, 90.6, -1.4, 5.9));
                    elements.Add(new VCurve(26.4, 88.7, 0.5, 6.2));
                    elements.Add(new VCurve(13.1, 83.6, 3.2, 6.6));
                    elements.Add(new VCurve(3.6, 75.2, 2.2, 11.3));
                    elements.Add(new VCurve(0, 64.2, 1.1, 15.9));
                    elements.Add(new VCurve(3.8, 50.6, -6.6, 12.3));
                    elements.Add(new VCurve(14.8, 36.4, -5.2, 7.3));
                    elements.Add(new VCurve(33.7, 23.3, 6.6, 10.3));
                    elements.Add(new VCurve(47.3, 23.7, 19.2, 29.1));
                    // Between (48.4, 35.3) and (50.8, 36.4), a few short curves and one VLine form
                    // a small notch before the long curve to (64.4, 33.2). A similar cluster
                    // between (72.8, 46.4) and (74.4, 48.9) follows.
                    elements.Add(new VCurve(48.4, 35.3, -16.7, 27.9));
                    elements.Add(new VCurve(48.3, 36.4, 20.8, -16.5));
                    elements.Add(new VCurve(48.9, 36.8, -1.7, -26.2));
                    elements.Add(new VCurve(49.7, 36.7, -2, -8.6));
                    elements.Add(new VCurve(50.4, 36.5, 4.8, -3.1));
                    elements.Add(new VLine(50.8, 36.4));
                    elements.Add(new VCurve(64.4, 33.2, 8.9, 9.9));
                    elements.Add(new VCurve(72.8, 36.5, 10.3, 24.1));
                    elements.Add(new VCurve(72.8, 46.4, -14.6, 25.3));
                    elements.Add(new VCurve(72.6, 47.5, 14, 4.4));
                    elements.Add(new VCurve(72.8, 48.2, -6.8, -35.6));
                    elements.Add(new VCurve(73.5, 48.6, 12.5, -6.7));
                    elements.Add(new VCurve(74.4, 48.9, -20.2, -1.2));
                    elements.Add(new VCurve(80.1, 51.5, 2.4, 6.4));
                    elements.Add(new VCurve(84.6, 56, -3.7, 11));
                    elements.Add(new VCurve(86.4, 62.5, -0.6, 14.8));
                    elements.Add(new VClose());
                    break;

                // Thin band spanning x 67.7 to 85.4 and y 24 to 42.6. Its outer edge runs from
                // (82.4, 28) to a rounded end near (80.9, 42.6), and its inner edge returns
                // through (77.5, 32.3) to a second rounded end near (68, 26).
                case 5:
                    elements.Add(new VMove(82.4, 28));
                    elements.Add(new VCurve(85.4, 34, 0.1, 13.5));
                    elements.Add(new VCurve(85, 40.5, 1.6, 13.5));
                    elements.Add(new VCurve(83.4, 42.3, 0.2, 20.1));
                    elements.Add(new VCurve(80.9, 42.6, 0.1, 20.2));
                    elements.Add(new VCurve(79, 40.9, 0.2, 20.1));
                    elements.Add(new VCurve(78.8, 38.5, 0.1, 20.2));
                    elements.Add(new VCurve(77.5, 32.3, 0.5, -28.9));
                    elements.Add(new VCurve(71.6, 30.4, 0.4, -28.4));
                    elements.Add(new VCurve(69.1, 30, -0.2, 20));
                    elements.Add(new VCurve(67.7, 27.9, 0.5, 22.7));
                    elements.Add(new VCurve(68.1, 25.4, 0.3, 20.3));
                    elements.Add(new VCurve(70.2, 24, -0.3, 21.1));
                    elements.Add(new VCurve(76.8, 24.3, -0.2, 13.2));
                    elements.Add(new VCurve(82.4, 28, -0.5, 13.8));
                    elements.Add(new VClose());
                    break;

                // Larger band of the same form lying further out, spanning x 64.4 to 98.6 and y
                // 10.9 to 47, with rounded ends near (93.1, 47) and (65, 12.5).
                case 6:
                    elements.Add(new VMove(92.4, 18.9));
                    elements.Add(new VCurve(98.6, 31.2, 0.1, 13.8));
                    elements.Add(new VCurve(97.8, 44.6, 1.6, 13.4));
                    elements.Add(new VCurve(96, 46.8, 0.3, 20.2));
                    elements.Add(new VCurve(93.1, 47, -0.3, 21.2));
                    elements.Add(new VCurve(90.9, 45.2, 0.3, 20.2));
                    elements.Add(new VCurve(90.6, 42.3, 0, 20.2));
                    elements.Add(new VCurve(91.2, 32.8, -1.5, -13.5));
                    elements.Add(new VCurve(86.7, 24, -0.1, -13.9));
                    elements.Add(new VCurve(78.5, 18.7, 0.8, -13.8));
                    elements.Add(new VCurve(69, 18.3, 0.3, -12.8));
                    elements.Add(new VCurve(66.1, 17.8, 0.1, 20.7));
                    elements.Add(new VCurve(64.4, 15.3, -0.1, 20.7));
                    elements.Add(new VCurve(65, 12.5, 0.5, 21));
                    elements.Add(new VCurve(67.4, 10.9, -0.5, 20.5));
                    elements.Add(new VCurve(80.9, 11.5, -0.2, 13));
                    elements.Add(new VCurve(92.4, 18.9, -0.8, 13.8));
                    elements.Add(new VClose());
                    break;
                // Indices other than 0 to 6 land here and leave the list empty.
                default: break;
            }
            return elements;
        }
        /// <summary>
        /// Equals the seven cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 7; }
        }
    }
}
