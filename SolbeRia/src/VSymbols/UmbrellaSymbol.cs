/*
 * Supplies a three-path umbrella for the MiscIcons category. Index 0 is the handle: a shaft 7.6
 * wide, from x 46.2 to 53.8, ending in a hook down to y 98.1. Index 1 is the canopy, spanning x 0
 * to 100 with its top point at y 13.5 and a scalloped lower edge. Index 2 is a small tip above the
 * canopy. The handle starts at y 47.8, inside the canopy's band, while the tip ends at y 11.7,
 * short of the canopy top. Each call builds a new list, Count reports all three indices, and other
 * indices return an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class UmbrellaSymbol : AVSymbol
    {
        #region Vectors

        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }

        public override Symbols Name  { get { return Symbols.Umbrella; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            // Any Index outside 0 to 2 falls through and returns an empty list.
            switch (Index)
            {
                case 0:
                    // Handle outline: down the shaft's right side to y 82.7, round the outer hook
                    // through (38.5, 98.1) to (23.1, 82.7), over a rounded tip at (26.9, 78.8),
                    // then back along the inner hook through (38.5, 90.4) and up the shaft's left
                    // side. The outer hook is 30.7 wide (23.1 to 53.8) and the inner one 15.4 wide
                    // (30.8 to 46.2).
                    Elements.Add(new VMove(53.8, 47.8));
                    Elements.Add(new VLine(53.8, 82.7));
                    Elements.Add(new VCurve(49.3, 93.5, -1d, 20.7));
                    Elements.Add(new VCurve(38.5, 98.1, 1d, 20.7));
                    Elements.Add(new VCurve(27.6, 93.5, -1d, 20.7));
                    Elements.Add(new VCurve(23.1, 82.7, 1d, 20.7));
                    Elements.Add(new VCurve(24.2, 80d, -1d, 20.7));
                    Elements.Add(new VCurve(26.9, 78.8, 1d, 20.7));
                    Elements.Add(new VCurve(29.6, 80d, -1d, 20.7));
                    Elements.Add(new VCurve(30.8, 82.7, 1d, 20.7));
                    Elements.Add(new VCurve(33.1, 88d, -2.9, -20.7));
                    Elements.Add(new VCurve(38.5, 90.4, 2.9, -20.7));
                    Elements.Add(new VCurve(43.8, 88d, -2.9, -20.7));
                    Elements.Add(new VCurve(46.2, 82.7, 2.9, -20.7));
                    Elements.Add(new VLine(46.2, 47.8));
                    // The shaft top is a shallow curve through (50, 47.2) between the two sides.
                    Elements.Add(new VCurve(50d, 47.2, 3d, 8.1));
                    Elements.Add(new VCurve(53.8, 47.8, -3d, 8.1));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // The canopy is mirror-symmetric about x = 50: points pair as x and 100 - x at
                    // the same y, for example (85, 45.3) with (15, 45.3), (77.3, 47.5) with (22.7,
                    // 47.5), and (67.5, 57.5) with (32.5, 57.5). Keep both halves in step when
                    // editing.
                    Elements.Add(new VMove(100d, 49.5));
                    Elements.Add(new VCurve(99.4, 50.8, -1d, 20.7));
                    Elements.Add(new VCurve(98.1, 51.4, 1d, 20.7));
                    Elements.Add(new VCurve(96.7, 50.8, -9.8, 17.5));
                    Elements.Add(new VCurve(91.1, 46.6, 7.7, -6.7));
                    Elements.Add(new VCurve(85d, 45.3, -4.1, -12.2));
                    Elements.Add(new VCurve(77.3, 47.5, -1d, -14.2));
                    Elements.Add(new VCurve(71.1, 53.3, -1.2, -10d));
                    // The lower edge forms two scallop points at (67.5, 57.5) and (32.5, 57.5),
                    // with an arch between them that reaches (50, 45.3).
                    Elements.Add(new VCurve(70d, 55d, -13.1, -1.9));
                    Elements.Add(new VCurve(69.2, 56.4, 24.3, 1.1));
                    Elements.Add(new VCurve(67.5, 57.5, 5.6, 26.9));
                    Elements.Add(new VCurve(65.7, 56.4, -3.8, 27.1));
                    Elements.Add(new VCurve(64.9, 55d, -24.3, 1.1));
                    Elements.Add(new VCurve(63.8, 53.3, 13.1, -1.9));
                    Elements.Add(new VCurve(57.7, 47.5, 1.4, -9.9));
                    Elements.Add(new VCurve(50d, 45.3, 0.8, -14.3));
                    Elements.Add(new VCurve(42.3, 47.5, -0.8, -14.3));
                    Elements.Add(new VCurve(36.2, 53.3, -1.4, -9.9));
                    Elements.Add(new VCurve(35.1, 55d, -13.1, -1.9));
                    Elements.Add(new VCurve(34.3, 56.4, 24.3, 1.1));
                    Elements.Add(new VCurve(32.5, 57.5, 3.8, 27.1));
                    Elements.Add(new VCurve(30.8, 56.4, -5.6, 26.9));
                    Elements.Add(new VCurve(30d, 55d, -24.3, 1.1));
                    Elements.Add(new VCurve(28.9, 53.3, 13.1, -1.9));
                    Elements.Add(new VCurve(22.7, 47.5, 1.2, -10d));
                    Elements.Add(new VCurve(15d, 45.3, 1d, -14.2));
                    Elements.Add(new VCurve(8.9, 46.6, 4.1, -12.2));
                    Elements.Add(new VCurve(3.3, 50.8, -7.7, -6.7));
                    Elements.Add(new VCurve(1.9, 51.4, 9.8, 17.5));
                    Elements.Add(new VCurve(0.6, 50.8, -1d, 20.7));
                    Elements.Add(new VCurve(0d, 49.5, 1d, 20.7));
                    // The upper dome runs from (0.1, 49) over (50, 13.5) to (99.9, 49), then
                    // returns to the start at (100, 49.5).
                    Elements.Add(new VCurve(0.1, 49d, 20d, 10d));
                    Elements.Add(new VCurve(10.4, 29.8, 0.2, 13d));
                    Elements.Add(new VCurve(28.3, 17.5, 0.5, 11.2));
                    Elements.Add(new VCurve(50d, 13.5, -0.9, 9.6));
                    Elements.Add(new VCurve(66.5, 15.9, -0.1, 7.3));
                    Elements.Add(new VCurve(81.3, 22.7, 1.2, 7.3));
                    Elements.Add(new VCurve(93d, 33.9, -1.2, 9.1));
                    Elements.Add(new VCurve(99.9, 49d, -0.3, 10d));
                    Elements.Add(new VCurve(100d, 49.5, -20d, 10d));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Tip: a rounded cap reaching y 1.9 above a short stem with the same x range,
                    // 46.2 to 53.8, as the handle shaft; the stem's bottom edge passes through
                    // (50, 11.5).
                    Elements.Add(new VMove(53.8, 5.8));
                    Elements.Add(new VLine(53.8, 11.7));
                    Elements.Add(new VCurve(50d, 11.5, 15.7, -1.1));
                    Elements.Add(new VCurve(46.2, 11.7, -15.7, -1.1));
                    Elements.Add(new VLine(46.2, 5.8));
                    Elements.Add(new VCurve(47.3, 3.1, -1d, 20.7));
                    Elements.Add(new VCurve(50d, 1.9, 1d, 20.7));
                    Elements.Add(new VCurve(52.7, 3.1, -1d, 20.7));
                    Elements.Add(new VCurve(53.8, 5.8, 1d, 20.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Equals the three case labels in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
        #endregion Vectors
    }
}
