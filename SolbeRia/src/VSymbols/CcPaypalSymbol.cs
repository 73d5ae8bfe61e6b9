/*
 * Supplies the outline of the CcPaypal symbol in the PaymentIcons category as eleven parts, each
 * requested separately. A caller passes an index from 0 to Count - 1 to Vectors and gets a new
 * list of elements for that part alone. Nothing is cached or shared between calls, so the calls
 * can come in any order. Every part starts with a VMove and ends with a VClose, and the element
 * just before the VClose repeats the VMove's two numbers. Index 10 is the outer frame, with first
 * values from 0 to 100 and second values from 16.7 to 83.3, and the leading number pairs of all
 * other parts fall within those ranges.
 */
namespace SolbeRia.Art.VSymbols {
    using System.Collections.Generic;
    /// <summary>
    /// Holds no fields or state, so one instance can serve any number of Vectors calls, and every
    /// value comes from literals in the overrides below.
    /// </summary>
    public class CcPaypalSymbol : AVSymbol {
        /// <summary>
        /// Returns the same category as CcStripeSymbol, so both symbols land in the same
        /// PaymentIcons group wherever symbols are grouped by Category.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.PaymentIcons; } }
        /// <summary>
        /// Ties this class to the CcPaypal entry of the Symbols enumeration; the value must stay
        /// unique to this class if lookups go by Name.
        /// </summary>
        public override Symbols Name { get { return Symbols.CcPaypal; } }
        /// <summary>
        /// Builds the part for Index by filling a new list from the matching case; an Index outside
        /// 0 to 10, negative ones included, matches no case and returns the empty list rather than
        /// throwing. Because each call makes a new list, a caller may change the result without
        /// affecting later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Result = new List<IVElement>();
            // The numbers in the case comments are labels, not indices: case 10 is labelled
            // Element 12, so dispatch goes only by the case value.
            switch (Index) {
                // Has the same sequence of element kinds as case 2, with nearly the same trailing
                // numbers, and its first values sit about 48.4 lower: 14.0 + 48.4 = 62.4 in the
                // VMove, though 13.3 maps to 61.8, so the shift is not exact and each case must be
                // edited on its own.
                case 0: // Element 1
                    // This starting pair, (14.0, 47.9), comes back as the leading pair of the
                    // final VCurve, so the part ends where it began.
                    Result.Add(new VMove(14.0, 47.9));
                    Result.Add(new VLine(13.3, 47.9));
                    Result.Add(new VCurve(12.5, 47.1, 2.7, 49.9));
                    Result.Add(new VCurve(13.3, 43.4, -18.6, 7.0));
                    Result.Add(new VCurve(14.0, 42.6, 10.7, 21.1));
                    Result.Add(new VCurve(15.2, 42.4, -12.7, 10.1));
                    Result.Add(new VCurve(18.5, 44.5, 21.2, 45.3));
                    Result.Add(new VCurve(17.2, 47.1, 4.6, 28.0));
                    Result.Add(new VCurve(14.0, 47.9, -5.6, 13.8));
                    // Ends the part; every case adds exactly one VClose, and it is always the last
                    // element in the list.
                    Result.Add(new VClose());
                    break;
                // A short part of five elements with one VLine in the middle; case 3 repeats its
                // pattern further along, for example 28.8 becoming 77.3.
                case 1: // Element 2
                    Result.Add(new VMove(28.8, 54.9));
                    Result.Add(new VCurve(26.8, 53.6, 22.4, 44.7));
                    Result.Add(new VCurve(32.1, 50.9, -29.7, 40.2));
                    Result.Add(new VLine(32.2, 51.0));
                    Result.Add(new VCurve(28.8, 54.9, 8.2, 46.6));
                    Result.Add(new VClose());
                    break;
                // Mirrors case 0 as described there, with the same nine-element layout of VMove,
                // VLine, six VCurves and VClose.
                case 2: // Element 3
                    Result.Add(new VMove(62.4, 48.0));
                    Result.Add(new VLine(61.8, 48.0));
                    Result.Add(new VCurve(60.9, 47.1, 0.0, 50.0));
                    Result.Add(new VCurve(61.8, 43.4, -18.6, 7.0));
                    Result.Add(new VCurve(62.4, 42.6, 12.6, 21.4));
                    Result.Add(new VCurve(63.6, 42.4, -15.4, 9.2));
                    Result.Add(new VCurve(67.0, 44.6, 21.2, 45.3));
                    Result.Add(new VCurve(65.6, 47.2, 4.6, 28.0));
                    Result.Add(new VCurve(62.4, 48.0, -5.6, 13.8));
                    Result.Add(new VClose());
                    break;
                // Matches case 1 element for element; 32.2 in that case becomes 80.7 here, a
                // difference of 48.5.
                case 3: // Element 4
                    Result.Add(new VMove(77.3, 54.9));
                    Result.Add(new VCurve(75.2, 53.6, 21.1, 45.4));
                    Result.Add(new VCurve(80.6, 50.9, -29.7, 40.2));
                    Result.Add(new VLine(80.7, 51.0));
                    Result.Add(new VCurve(77.3, 54.9, 8.7, 46.5));
                    Result.Add(new VClose());
                    break;
                // Pairs with case 7, whose leading values run about 48.4 higher: the VMove (16.2,
                // 39.0) corresponds to (64.6, 39.1) there, and the second value differs by 0.1.
                case 4: // Element 5
                    Result.Add(new VMove(16.2, 39.0));
                    Result.Add(new VLine(10.6, 39.0));
                    Result.Add(new VCurve(10.0, 39.1, 1.3, -14.1));
                    Result.Add(new VCurve(9.6, 39.5, 16.3, -11.5));
                    Result.Add(new VCurve(9.3, 40.0, -21.9, -0.2));
                    Result.Add(new VCurve(7.4, 48.3, -46.2, -0.7));
                    Result.Add(new VCurve(5.6, 56.6, 45.5, -1.0));
                    Result.Add(new VCurve(5.8, 57.1, -3.1, -20.6));
                    Result.Add(new VCurve(6.4, 57.4, -0.8, -20.7));
                    // A VLine, like the one two lines down, joins two VCurve runs; the pair (9.1,
                    // 57.4) keeps the same second value as the VCurve before it.
                    Result.Add(new VLine(9.1, 57.4));
                    Result.Add(new VCurve(10.5, 55.9, -13.8, -38.4));
                    Result.Add(new VLine(11.1, 52.9));
                    Result.Add(new VCurve(12.5, 51.4, -50.0, 0.0));
                    Result.Add(new VCurve(16.3, 51.1, 3.3, -4.6));
                    Result.Add(new VCurve(19.8, 50.0, -1.4, -5.5));
                    Result.Add(new VCurve(22.6, 47.7, 0.6, -15.0));
                    Result.Add(new VCurve(23.6, 44.1, -3.8, -15.0));
                    Result.Add(new VCurve(23.0, 41.4, 5.9, -13.3));
                    Result.Add(new VCurve(21.2, 39.8, 0.0, -16.5));
                    Result.Add(new VCurve(18.9, 39.1, 1.4, -6.6));
                    // Closes the loop back to (16.2, 39.0), the VMove pair of this case, after
                    // twenty elements.
                    Result.Add(new VCurve(16.2, 39.0, -6.2, -3.6));
                    Result.Add(new VClose());
                    break;
                // The longest part in the symbol, at forty-three elements; case 8 follows the same
                // shape, starting at (79.6, 43.1) against (31.2, 43.1) here.
                case 5: // Element 6
                    Result.Add(new VMove(31.2, 43.1));
                    Result.Add(new VCurve(28.0, 43.4, 1.0, -4.1));
                    Result.Add(new VCurve(27.6, 43.4, -26.8, -2.7));
                    Result.Add(new VCurve(27.2, 43.5, 22.1, -0.9));
                    Result.Add(new VLine(26.9, 43.6));
                    Result.Add(new VCurve(26.6, 43.7, -50.0, 0.0));
                    Result.Add(new VCurve(26.3, 43.8, 56.8, -18.5));
                    Result.Add(new VCurve(26.0, 44.0, -54.3, 18.0));
                    Result.Add(new VCurve(25.8, 44.2, 55.0, -45.0));
                    Result.Add(new VCurve(25.6, 44.5, -46.0, 38.3));
                    Result.Add(new VCurve(25.4, 44.9, 25.3, -44.3));
                    Result.Add(new VCurve(25.0, 46.6, 25.7, -5.6));
                    Result.Add(new VCurve(25.4, 47.0, 5.2, -49.7));
                    Result.Add(new VCurve(26.4, 46.8, -27.9, -5.1));
                    Result.Add(new VCurve(27.2, 46.5, 34.5, -0.4));
                    Result.Add(new VCurve(29.7, 46.2, 2.6, 6.5));
                    Result.Add(new VCurve(32.9, 47.7, 30.9, 39.3));
                    Result.Add(new VCurve(32.5, 48.4, 2.0, 37.2));
                    Result.Add(new VCurve(31.7, 48.5, -5.0, 3.6));
                    Result.Add(new VCurve(30.8, 48.5, -3.4, 1.4));
                    Result.Add(new VCurve(30.0, 48.6, 15.5, -2.8));
                    Result.Add(new VCurve(27.2, 49.0, 8.5, -2.9));
                    Result.Add(new VCurve(24.8, 49.9, -4.8, -5.0));
                    Result.Add(new VCurve(22.8, 51.6, 2.7, -15.5));
                    Result.Add(new VCurve(22.1, 54.3, -5.8, -13.8));
                    Result.Add(new VCurve(23.3, 56.9, 3.6, -23.4));
                    Result.Add(new VCurve(26.0, 57.8, -3.4, -17.9));
                    Result.Add(new VCurve(28.0, 57.5, 1.7, -7.4));
                    Result.Add(new VCurve(29.4, 57.0, 13.1, -5.2));
                    Result.Add(new VCurve(31.1, 55.9, -20.7, -1.0));
                    Result.Add(new VCurve(31.0, 56.6, -1.3, -10.3));
                    Result.Add(new VCurve(31.2, 57.2, 0.8, -20.7));
                    Result.Add(new VCurve(31.8, 57.4, 3.1, -20.6));
                    // Of the three VLines in this case, this one and the one at (37.3, 48.0) break
                    // up the long VCurve runs.
                    Result.Add(new VLine(34.2, 57.4));
                    Result.Add(new VCurve(34.5, 57.3, -32.9, 5.7));
                    Result.Add(new VCurve(34.8, 57.1, 28.5, -3.3));
                    Result.Add(new VCurve(35.0, 57.0, -20.5, -0.7));
                    Result.Add(new VCurve(35.3, 56.7, 6.6, -12.2));
                    Result.Add(new VCurve(35.4, 56.4, -10.5, -6.4));
                    Result.Add(new VLine(37.3, 48.0));
                    Result.Add(new VCurve(37.5, 46.7, -5.7, -7.4));
                    // Returns to the starting pair (31.2, 43.1) before the VClose, as every case
                    // does.
                    Result.Add(new VCurve(31.2, 43.1, -26.2, -42.6));
                    Result.Add(new VClose());
                    break;
                // Has no counterpart among the other cases, and its second values reach 64.0, the
                // largest of any part except the frame.
                case 6: // Element 7
                    Result.Add(new VMove(54.1, 43.4));
                    Result.Add(new VLine(50.9, 43.4));
                    Result.Add(new VCurve(49.2, 44.4, -8.1, -24.7));
                    Result.Add(new VCurve(47.9, 46.6, -35.5, -1.4));
                    Result.Add(new VCurve(45.9, 50.1, 3.7, 0.6));
                    Result.Add(new VCurve(44.8, 51.8, 43.4, 5.9));
                    Result.Add(new VLine(44.6, 51.6));
                    Result.Add(new VCurve(43.4, 44.4, -4.8, -7.4));
                    Result.Add(new VCurve(43.3, 44.0, 4.4, -10.7));
                    Result.Add(new VCurve(43.0, 43.7, -1.8, -6.1));
                    Result.Add(new VCurve(42.7, 43.5, 6.1, -3.0));
                    Result.Add(new VCurve(42.3, 43.4, -11.2, -9.8));
                    Result.Add(new VCurve(42.0, 43.3, 14.8, -0.3));
                    Result.Add(new VCurve(41.6, 43.3, -18.2, -1.9));
                    Result.Add(new VCurve(41.2, 43.3, 22.3, -1.5));
                    // Two VLines in a row keep the second value at 43.3 while the first value
                    // falls from 41.2 to 40.7 and then to 40.4.
                    Result.Add(new VLine(40.7, 43.3));
                    Result.Add(new VLine(40.4, 43.3));
                    Result.Add(new VCurve(38.7, 44.2, 26.6, -42.3));
                    Result.Add(new VLine(38.8, 44.4));
                    Result.Add(new VCurve(39.8, 51.0, -15.3, -2.4));
                    Result.Add(new VCurve(40.9, 57.2, 18.9, 1.9));
                    Result.Add(new VCurve(41.0, 58.2, 16.9, 2.8));
                    Result.Add(new VCurve(39.7, 60.9, -25.2, 12.3));
                    Result.Add(new VCurve(38.4, 63.4, 28.5, -11.2));
                    Result.Add(new VCurve(40.1, 64.0, -40.4, -29.4));
                    Result.Add(new VCurve(43.4, 62.9, 22.4, -23.8));
                    // The longest VLine step in this part, from the (43.4, 62.9) reached by the
                    // previous VCurve up to (54.0, 44.9).
                    Result.Add(new VLine(54.0, 44.9));
                    Result.Add(new VCurve(54.5, 43.7, 29.9, -7.7));
                    Result.Add(new VCurve(54.1, 43.4, 5.9, -49.7));
                    Result.Add(new VClose());
                    break;
                // Matches case 4 shifted by about 48.4 in its leading values, but with extra
                // VLines such as the three consecutive ones at second value 57.5.
                case 7: // Element 8
                    Result.Add(new VMove(64.6, 39.1));
                    Result.Add(new VLine(59.0, 39.1));
                    Result.Add(new VCurve(57.8, 40.1, -11.9, -30.2));
                    Result.Add(new VCurve(55.8, 48.4, -42.9, -1.4));
                    Result.Add(new VCurve(54.0, 56.6, 44.0, -1.3));
                    Result.Add(new VCurve(55.9, 57.5, -32.2, -38.2));
                    Result.Add(new VLine(56.2, 57.5));
                    Result.Add(new VLine(56.6, 57.5));
                    Result.Add(new VLine(57.0, 57.5));
                    Result.Add(new VCurve(57.4, 57.5, -50.0, 0.0));
                    Result.Add(new VCurve(57.7, 57.4, 58.5, -13.8));
                    Result.Add(new VCurve(58.1, 57.2, -56.8, 14.2));
                    Result.Add(new VCurve(58.4, 57.1, 63.2, -47.6));
                    Result.Add(new VCurve(58.6, 56.8, -52.3, 47.9));
                    Result.Add(new VCurve(58.8, 56.4, 18.0, -76.0));
                    Result.Add(new VLine(59.7, 52.5));
                    Result.Add(new VCurve(60.1, 51.7, -2.2, 17.8));
                    Result.Add(new VCurve(61.0, 51.4, 0.0, 17.9));
                    Result.Add(new VCurve(64.8, 51.1, 3.4, -4.3));
                    Result.Add(new VCurve(68.3, 50.1, -1.5, -6.1));
                    Result.Add(new VCurve(71.0, 47.8, 1.0, -14.6));
                    Result.Add(new VCurve(72.0, 44.1, -4.1, -15.1));
                    Result.Add(new VCurve(71.4, 41.5, 5.9, -13.3));
                    Result.Add(new VCurve(69.6, 39.9, 0.0, -16.5));
                    Result.Add(new VCurve(67.3, 39.2, 1.4, -6.6));
                    Result.Add(new VCurve(64.6, 39.1, -6.2, -3.6));
                    Result.Add(new VClose());
                    break;
                // Follows case 5 with fewer elements, thirty-three against forty-three, so the two
                // are not element-for-element copies.
                case 8: // Element 9
                    Result.Add(new VMove(79.6, 43.1));
                    Result.Add(new VCurve(76.4, 43.4, -15.1, -2.8));
                    Result.Add(new VCurve(74.3, 44.1, 25.0, -12.5));
                    Result.Add(new VCurve(73.9, 44.9, -2.5, -9.3));
                    Result.Add(new VCurve(73.5, 46.6, 13.1, -7.6));
                    Result.Add(new VCurve(73.9, 47.0, 11.0, -48.8));
                    Result.Add(new VCurve(75.7, 46.5, -47.8, -0.7));
                    Result.Add(new VCurve(78.2, 46.2, 2.6, 6.5));
                    Result.Add(new VCurve(81.4, 47.7, 30.9, 39.3));
                    Result.Add(new VCurve(80.9, 48.4, 6.8, 40.5));
                    Result.Add(new VCurve(78.5, 48.7, -42.9, 0.9));
                    Result.Add(new VCurve(75.7, 49.1, 8.5, -2.9));
                    Result.Add(new VCurve(73.2, 49.9, -4.8, -5.0));
                    Result.Add(new VCurve(71.2, 51.6, 2.7, -15.5));
                    Result.Add(new VCurve(70.6, 54.3, -5.8, -13.8));
                    Result.Add(new VCurve(71.7, 56.9, 2.8, -23.5));
                    Result.Add(new VCurve(74.5, 57.8, -3.4, -17.9));
                    Result.Add(new VCurve(76.4, 57.6, 2.4, -7.0));
                    Result.Add(new VCurve(77.9, 57.0, 9.8, -5.2));
                    Result.Add(new VCurve(79.6, 55.9, -17.2, -2.3));
                    Result.Add(new VCurve(79.4, 56.6, 44.0, -1.1));
                    Result.Add(new VCurve(79.5, 57.0, 5.7, -13.1));
                    Result.Add(new VCurve(79.8, 57.2, -5.5, -16.2));
                    Result.Add(new VCurve(80.1, 57.4, 6.4, -0.3));
                    Result.Add(new VCurve(80.6, 57.5, -15.2, -7.7));
                    Result.Add(new VCurve(81.0, 57.5, 23.8, -1.4));
                    Result.Add(new VLine(81.4, 57.5));
                    Result.Add(new VLine(81.8, 57.5));
                    Result.Add(new VCurve(83.9, 56.4, 18.8, -35.8));
                    Result.Add(new VLine(85.8, 48.0));
                    Result.Add(new VCurve(85.9, 46.7, -1.1, -4.9));
                    Result.Add(new VCurve(79.6, 43.1, -26.2, -42.6));
                    Result.Add(new VClose());
                    break;
                // A small part whose leading values stay between 86.4 and 94.4, next to the
                // right-hand side of the frame in case 10.
                case 9: // Element 10
                    Result.Add(new VMove(93.6, 39.2));
                    Result.Add(new VLine(91.2, 39.2));
                    Result.Add(new VCurve(89.8, 40.9, -19.3, -37.2));
                    Result.Add(new VCurve(88.2, 48.2, -23.6, -0.2));
                    Result.Add(new VCurve(86.4, 56.4, 14.6, 0.5));
                    Result.Add(new VLine(86.4, 56.6));
                    Result.Add(new VCurve(87.1, 57.4, -0.3, -44.1));
                    Result.Add(new VLine(87.1, 57.4));
                    Result.Add(new VLine(89.6, 57.4));
                    Result.Add(new VCurve(90.4, 57.1, -1.9, -16.9));
                    Result.Add(new VCurve(90.8, 56.4, 1.4, -18.8));
                    Result.Add(new VLine(94.4, 40.2));
                    Result.Add(new VLine(94.4, 40.2));
                    Result.Add(new VLine(94.4, 40.0));
                    Result.Add(new VCurve(94.2, 39.4, -3.1, -20.6));
                    Result.Add(new VCurve(93.6, 39.2, -0.8, -20.7));
                    Result.Add(new VClose());
                    break;
                // The frame is symmetric about 50 on both values: 5.6 pairs with 94.4, 1.6 with
                // 98.4, 16.7 with 83.3 and 18.3 with 81.7. The same thirteen elements make up case
                // 9 of CcStripeSymbol.
                case 10: // Element 12
                    Result.Add(new VMove(100.0, 22.2));
                    Result.Add(new VLine(100.0, 77.8));
                    Result.Add(new VCurve(98.4, 81.7, -1.0, 20.7));
                    Result.Add(new VCurve(94.4, 83.3, 1.0, 20.7));
                    Result.Add(new VLine(5.6, 83.3));
                    Result.Add(new VCurve(1.6, 81.7, -1.0, 20.7));
                    Result.Add(new VCurve(0.0, 77.8, 1.0, 20.7));
                    Result.Add(new VLine(0.0, 22.2));
                    Result.Add(new VCurve(1.6, 18.3, -1.0, 20.7));
                    Result.Add(new VCurve(5.6, 16.7, 1.0, 20.7));
                    Result.Add(new VLine(94.4, 16.7));
                    Result.Add(new VCurve(98.4, 18.3, -1.0, 20.7));
                    Result.Add(new VCurve(100.0, 22.2, 1.0, 20.7));
                    Result.Add(new VClose());
                    break;
            }
            // For an Index that matched no case, this returns the list still empty.
            return Result;
        }
        /// <summary>
        /// Must equal the number of case labels in Vectors, here 0 to 10, so that every index below
        /// Count gives a non-empty part; adding or removing a case needs this value changed to
        /// match.
        /// </summary>
        public override int Count { get { return 11; } }
    }
}
