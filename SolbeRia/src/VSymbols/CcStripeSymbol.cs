/*
 * Supplies the outline of the CcStripe symbol in the PaymentIcons category as ten parts, built the
 * same way as in CcPaypalSymbol. Vectors takes an index from 0 to Count - 1 and returns a new list
 * of elements for that part, with no state kept between calls. Each part opens with a VMove and
 * ends with a VClose, and the element just before the VClose repeats the VMove's two numbers.
 * Index 9 is the same outer frame as index 10 of the PayPal symbol, and the other parts' leading
 * pairs fall within it.
 */
namespace SolbeRia.Art.VSymbols {
    using System.Collections.Generic;
    /// <summary>
    /// Stateless like CcPaypalSymbol, so the result for a given index is the same on every call.
    /// </summary>
    public class CcStripeSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.PaymentIcons; } }
        public override Symbols Name { get { return Symbols.CcStripe; } }
        /// <summary>
        /// Fills a new list from the case matching Index; an Index outside 0 to 9 adds nothing, so
        /// an empty list comes back.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Result = new List<IVElement>();
            // Labels after each case skip Element 6 and Element 11, so the case value, not the
            // label, is the index.
            switch (Index) {
                // Has a VLine running from (64.4, 56.0) to (64.4, 46.3) with the first value held
                // at 64.4, the same value the VLines of case 6 use.
                case 0: // Element 1
                    Result.Add(new VMove(69.3, 50.3));
                    Result.Add(new VCurve(68.4, 54.9, 12.6, 12.4));
                    Result.Add(new VCurve(66.1, 56.4, 6.3, 29.4));
                    Result.Add(new VCurve(64.4, 56.0, 3.5, 11.7));
                    Result.Add(new VLine(64.4, 46.3));
                    Result.Add(new VCurve(66.8, 45.0, 11.5, 20.2));
                    Result.Add(new VCurve(69.3, 50.3, -32.1, 38.4));
                    Result.Add(new VClose());
                    break;
                // The smallest part, at five elements: one VLine and two VCurves between VMove and
                // VClose.
                case 1: // Element 2
                    Result.Add(new VMove(88.3, 48.7));
                    Result.Add(new VLine(83.6, 48.7));
                    Result.Add(new VCurve(86.0, 44.5, 28.0, 38.5));
                    Result.Add(new VCurve(88.3, 48.7, -28.0, 39.9));
                    Result.Add(new VClose());
                    break;
                // Starts and ends at (20.7, 54.6), with two VLines at (19.7, 41.4) and (5.6, 59.5)
                // splitting its VCurve runs.
                case 2: // Element 3
                    Result.Add(new VMove(20.7, 54.6));
                    Result.Add(new VCurve(19.2, 50.6, 7.1, -20.6));
                    Result.Add(new VCurve(14.8, 48.1, -11.5, -10.3));
                    Result.Add(new VCurve(12.6, 47.1, 16.6, 5.7));
                    Result.Add(new VCurve(11.9, 46.0, 10.3, 25.4));
                    Result.Add(new VCurve(13.5, 44.9, -18.1, 46.6));
                    Result.Add(new VCurve(18.9, 46.3, -6.3, 11.6));
                    Result.Add(new VLine(19.7, 41.4));
                    Result.Add(new VCurve(13.2, 40.1, -2.6, -11.3));
                    Result.Add(new VCurve(7.9, 41.7, 7.1, -17.7));
                    Result.Add(new VCurve(5.8, 46.4, -3.8, -23.7));
                    Result.Add(new VCurve(7.2, 50.4, 6.8, -20.4));
                    Result.Add(new VCurve(11.5, 52.8, -11.3, -10.7));
                    Result.Add(new VCurve(13.9, 53.9, 18.6, 6.4));
                    Result.Add(new VCurve(14.6, 55.1, 5.8, 24.9));
                    Result.Add(new VCurve(12.5, 56.5, -20.6, 45.6));
                    Result.Add(new VCurve(9.5, 55.9, -9.9, 7.2));
                    Result.Add(new VCurve(6.3, 54.6, 4.5, 5.7));
                    Result.Add(new VLine(5.6, 59.5));
                    Result.Add(new VCurve(12.8, 61.3, -3.9, -13.2));
                    Result.Add(new VCurve(18.4, 59.7, 8.0, -16.6));
                    Result.Add(new VCurve(20.7, 54.6, -4.6, -23.8));
                    Result.Add(new VClose());
                    break;
                // Mostly VLines: nine in a row from (34.3, 40.5) to (23.7, 54.8), then three
                // VCurves, then VLines back to the start (33.5, 45.3).
                case 3: // Element 4
                    Result.Add(new VMove(33.5, 45.3));
                    Result.Add(new VLine(34.3, 40.5));
                    Result.Add(new VLine(30.1, 40.5));
                    Result.Add(new VLine(30.1, 34.6));
                    Result.Add(new VLine(24.5, 35.5));
                    Result.Add(new VLine(23.7, 40.5));
                    Result.Add(new VLine(21.7, 40.8));
                    Result.Add(new VLine(21.0, 45.3));
                    Result.Add(new VLine(23.7, 45.3));
                    Result.Add(new VLine(23.7, 54.8));
                    Result.Add(new VCurve(25.6, 60.0, 11.7, -22.6));
                    Result.Add(new VCurve(30.4, 61.3, -11.3, -16.6));
                    Result.Add(new VCurve(33.9, 60.8, -10.3, -5.5));
                    Result.Add(new VLine(33.9, 55.7));
                    Result.Add(new VCurve(31.9, 56.0, 23.4, 4.2));
                    Result.Add(new VCurve(30.1, 53.8, -8.6, 49.2));
                    Result.Add(new VLine(30.1, 45.3));
                    Result.Add(new VLine(33.5, 45.3));
                    Result.Add(new VClose());
                    break;
                // Five VLines trace three sides between first values 36.0 and 47.2, and VCurves
                // finish the rest back to (47.2, 46.4).
                case 4: // Element 5
                    Result.Add(new VMove(47.2, 46.4));
                    Result.Add(new VLine(47.2, 40.3));
                    Result.Add(new VCurve(46.0, 40.2, 4.1, -4.9));
                    Result.Add(new VCurve(43.6, 40.9, 3.2, -15.3));
                    Result.Add(new VCurve(42.1, 42.9, -3.0, -16.8));
                    Result.Add(new VLine(41.7, 40.5));
                    Result.Add(new VLine(36.0, 40.5));
                    Result.Add(new VLine(36.0, 60.9));
                    Result.Add(new VLine(42.5, 60.9));
                    Result.Add(new VLine(42.5, 47.6));
                    Result.Add(new VCurve(46.1, 46.3, -9.8, 22.6));
                    Result.Add(new VCurve(47.2, 46.4, 11.2, 4.7));
                    Result.Add(new VClose());
                    break;
                // Made only of VLines through four corners, with first values 48.8 and 55.3 and
                // second values 40.5 and 60.9. The last VLine repeats the VMove pair before the
                // VClose.
                case 5: // Element 7
                    Result.Add(new VMove(48.8, 60.9));
                    Result.Add(new VLine(55.3, 60.9));
                    Result.Add(new VLine(55.3, 40.5));
                    Result.Add(new VLine(48.8, 40.5));
                    Result.Add(new VLine(48.8, 60.9));
                    Result.Add(new VClose());
                    break;
                // Its second values reach 68.4 at (57.9, 68.4), the largest of any part except the
                // frame.
                case 6: // Element 8
                    Result.Add(new VMove(75.8, 50.1));
                    Result.Add(new VCurve(73.8, 42.3, 14.1, -16.1));
                    Result.Add(new VCurve(69.0, 40.1, -2.5, -24.6));
                    Result.Add(new VCurve(63.9, 42.5, -5.5, -21.3));
                    Result.Add(new VLine(63.6, 40.5));
                    Result.Add(new VLine(57.9, 40.5));
                    Result.Add(new VLine(57.9, 68.4));
                    Result.Add(new VLine(64.4, 67.4));
                    Result.Add(new VLine(64.4, 60.8));
                    Result.Add(new VCurve(67.3, 61.3, 4.1, -7.4));
                    Result.Add(new VCurve(73.1, 58.9, 2.7, -22.0));
                    Result.Add(new VCurve(75.8, 50.1, -12.2, -18.8));
                    Result.Add(new VClose());
                    break;
                // Eight VCurves whose leading pairs run from 48.6 to 55.5 in the first value and
                // 31.6 to 38.5 in the second, around (52.0, 35.0). That first-value span nearly
                // matches case 5's 48.8 to 55.3.
                case 7: // Element 9
                    Result.Add(new VMove(55.5, 35.0));
                    Result.Add(new VCurve(54.5, 32.6, 0.4, -20.7));
                    Result.Add(new VCurve(52.0, 31.6, -0.4, -20.7));
                    Result.Add(new VCurve(49.6, 32.6, 0.4, -20.7));
                    Result.Add(new VCurve(48.6, 35.0, -0.4, -20.7));
                    Result.Add(new VCurve(49.6, 37.4, 0.1, -20.4));
                    Result.Add(new VCurve(52.0, 38.5, -0.1, -21.0));
                    Result.Add(new VCurve(54.5, 37.4, 0.1, -21.0));
                    Result.Add(new VCurve(55.5, 35.0, -0.1, -20.4));
                    Result.Add(new VClose());
                    break;
                // Includes a VLine at (94.4, 52.7) whose first value equals the VMove's 94.4, the
                // largest first value of any part except the frame.
                case 8: // Element 10
                    Result.Add(new VMove(94.4, 50.5));
                    Result.Add(new VCurve(92.4, 42.8, 9.8, -16.3));
                    Result.Add(new VCurve(86.1, 40.1, -4.5, -24.2));
                    Result.Add(new VCurve(79.5, 42.9, 3.3, -23.2));
                    Result.Add(new VCurve(77.1, 50.7, -7.8, -17.8));
                    Result.Add(new VCurve(79.9, 58.9, 11.2, -20.5));
                    Result.Add(new VCurve(86.8, 61.3, -9.0, -20.1));
                    Result.Add(new VCurve(93.8, 59.5, 9.4, -14.9));
                    Result.Add(new VLine(93.1, 55.1));
                    Result.Add(new VCurve(87.5, 56.4, -2.4, 12.7));
                    Result.Add(new VCurve(84.8, 55.6, 12.6, 18.9));
                    Result.Add(new VCurve(83.6, 52.7, -13.1, 19.2));
                    Result.Add(new VLine(94.4, 52.7));
                    Result.Add(new VCurve(94.4, 50.5, -23.0, -2.8));
                    Result.Add(new VClose());
                    break;
                // Identical to case 10 of CcPaypalSymbol, element for element, so a change to the
                // frame in one class must be copied to the other to keep them alike.
                case 9: // Element 12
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
            // Returns an empty list when no case matched.
            return Result;
        }
        /// <summary>
        /// Must equal the number of case labels in Vectors, here 0 to 9; a larger value would make
        /// some index below Count return an empty list.
        /// </summary>
        public override int Count { get { return 10; } }
    }
}
