/*
 * Supplies the phone-in-a-square icon in the MapIcons category as two closed outlines. Index 0 is
 * a detailed curved shape of 55 elements, and index 1 is the rounded square that also frames
 * PencilSquareSymbol. Count returns 2 to match, and Vectors builds a fresh list on every call,
 * returning an empty list for any other index. The inner shape stays within 16.7 to 83.3 on both
 * axes, inside the frame's 0 to 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PhoneSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            // Constant category: this symbol is always listed under MapIcons.
            get { return SymbolCategories.MapIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.PhoneSquare; }
        }

        /// <summary>
        /// Returns the elements for Index in the order added; nothing is kept between calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vs = new List<IVElement>();
            switch (Index)
            {
                // Several points have a partner at (100 − y, 100 − x). For example, the start
                // (83.3, 69.3) pairs with (30.7, 16.7), (67.3, 59.1) pairs with (40.9, 32.7), and
                // (34, 66) maps onto itself. The single VLine at (71.5, 61.3) has its partner
                // (38.7, 28.5) as a VCurve, so element kinds are not mirrored.
                case 0:
                    vs.Add(new VMove(83.3, 69.3));
                    vs.Add(new VCurve(83.2, 68.3, 17.7, -8.5));
                    vs.Add(new VCurve(80.7, 66.4, -35.1, -9.3));
                    vs.Add(new VCurve(74.9, 63.2, -9.1, -1.4));
                    vs.Add(new VLine(71.5, 61.3));
                    vs.Add(new VCurve(70.2, 60.4, -24.7, 1.5));
                    vs.Add(new VCurve(68.6, 59.4, 8.8, -4.7));
                    vs.Add(new VCurve(67.3, 59.1, 4.9, -10.7));
                    vs.Add(new VCurve(64.2, 61.2, -24.1, -17.9));
                    vs.Add(new VCurve(60.5, 65.5, 0.2, -0.6));
                    vs.Add(new VCurve(57.6, 67.6, 26.7, 17.5));
                    vs.Add(new VCurve(56.5, 67.4, -9.4, 8.6));
                    vs.Add(new VCurve(55.5, 67, 10.2, 2.7));
                    vs.Add(new VCurve(54.4, 66.4, -15.6, 1.6));
                    vs.Add(new VCurve(53.5, 65.8, 28, 0.9));
                    vs.Add(new VCurve(42.4, 57.6, 2.9, 7));
                    vs.Add(new VCurve(34.2, 46.5, -2.9, 7));
                    vs.Add(new VCurve(33.6, 45.6, -28, 0.9));
                    vs.Add(new VCurve(33, 44.5, 15.6, 1.6));
                    vs.Add(new VCurve(32.6, 43.5, -10.2, 2.7));
                    vs.Add(new VCurve(32.4, 42.4, 9.4, 8.6));
                    vs.Add(new VCurve(33.7, 40.2, -21.8, 17.3));
                    vs.Add(new VCurve(36.6, 37.7, -1.2, 3.8));
                    vs.Add(new VCurve(39.6, 35.1, 0.6, -4.4));
                    vs.Add(new VCurve(40.9, 32.7, 18.8, -17.5));
                    vs.Add(new VCurve(40.6, 31.4, -4.9, -10.7));
                    vs.Add(new VCurve(39.6, 29.8, -8.8, -4.7));
                    vs.Add(new VCurve(38.7, 28.5, 24.7, 1.5));
                    vs.Add(new VCurve(37.8, 26.7, -29.2, -0.4));
                    vs.Add(new VCurve(36.1, 23.7, -0.9, -0.6));
                    vs.Add(new VCurve(34.4, 20.6, -1.4, 0.3));
                    vs.Add(new VCurve(32.8, 18, 8.7, -2.9));
                    vs.Add(new VCurve(31.7, 16.8, 30.1, -9.6));
                    vs.Add(new VCurve(30.7, 16.7, -17.7, -8.5));
                    vs.Add(new VCurve(24.1, 18.1, -4.6, -9.9));
                    vs.Add(new VCurve(18.9, 24.3, -13.1, -17.4));
                    vs.Add(new VCurve(16.7, 32.7, 9.1, -10.7));
                    vs.Add(new VCurve(16.8, 35, -3.2, -3.4));
                    vs.Add(new VCurve(17.2, 36.9, 8.8, -1.4));
                    vs.Add(new VCurve(17.7, 39.1, -12.8, -2.6));
                    vs.Add(new VCurve(18.4, 41, 19, -1.4));
                    vs.Add(new VCurve(19.2, 43.2, -22.6, 0.2));
                    vs.Add(new VCurve(19.9, 45.1, 30.2, 0.6));
                    vs.Add(new VCurve(34, 66, -6.2, -10.9));
                    vs.Add(new VCurve(54.9, 80.1, 6.2, -10.9));
                    vs.Add(new VCurve(56.8, 80.8, -30.2, 0.6));
                    vs.Add(new VCurve(59, 81.6, 22.6, 0.2));
                    vs.Add(new VCurve(60.9, 82.3, -19, -1.4));
                    vs.Add(new VCurve(63.1, 82.8, 12.8, -2.6));
                    vs.Add(new VCurve(65, 83.2, -8.8, -1.4));
                    vs.Add(new VCurve(67.3, 83.3, 3.2, -3.4));
                    vs.Add(new VCurve(75.7, 81.1, -9.1, -10.7));
                    vs.Add(new VCurve(81.9, 75.9, 13.1, -17.4));
                    vs.Add(new VCurve(83.3, 69.3, 4.6, -9.9));
                    vs.Add(new VClose());
                    break;

                // Same rounded square as PencilSquareSymbol case 4, spanning 0 to 100 on both
                // axes. It starts and ends at (100, 18.7).
                case 1:
                    vs.Add(new VMove(100, 18.7));
                    vs.Add(new VLine(100, 81.2));
                    vs.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    vs.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    vs.Add(new VLine(18.8, 100));
                    vs.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    vs.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    vs.Add(new VLine(0, 18.7));
                    vs.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    vs.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    vs.Add(new VLine(81.2, 0));
                    vs.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    vs.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    vs.Add(new VClose());
                    break;

                // Any Index other than 0 or 1 leaves vs empty.
                default:
                    break;
            }

            return vs;
        }

        /// <summary>
        /// Equals the two cases in Vectors; raise it if another outline is added.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
