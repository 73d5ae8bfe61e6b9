/*
 * Supplies a brand icon's outline as four closed sub-paths on a 0 to 100 grid, one for each index
 * passed to Vectors. The Category and Name overrides file the symbol among brand icons, and Count
 * reports how many indices Vectors answers. Each path is a fixed list of VMove, VCurve and VClose
 * elements. Options is never read, so the result does not depend on ratio, corners or radius.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art.VSymbols
{
    public class SpotifySymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Spotify; }
        }

        /// <summary>
        /// Builds a new list on each call. Any Index outside 0 to 3 falls through the switch and
        /// yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();
            switch (Index)
            {
                // Lowest of three curved bands. It starts and ends at (73.4, 70.4) and spans
                // roughly x 21 to 73 and y 59 to 74. Each VCurve carries an end point followed by
                // two further values whose meaning VCurve defines.
                case 0:
                    L.Add(new VMove(73.4, 70.4));
                    L.Add(new VCurve(71.4, 67.1, -3.4, -27.4));
                    L.Add(new VCurve(42.3, 59.6, -3.3, -13.7));
                    L.Add(new VCurve(23.6, 61.8, -4.3, -5.4));
                    L.Add(new VCurve(20.9, 65.2, -0, -40.4));
                    L.Add(new VCurve(21.8, 67.5, 0.3, -19.7));
                    L.Add(new VCurve(24.1, 68.4, -3.1, -21.7));
                    L.Add(new VCurve(26.5, 67.9, -37.1, -2.8));
                    L.Add(new VCurve(42.3, 66.1, 4.9, 5));
                    L.Add(new VCurve(68.2, 72.9, 3.3, 13.8));
                    L.Add(new VCurve(70.3, 73.6, 11.8, -12.7));
                    L.Add(new VCurve(72.5, 72.7, -0.7, -20.2));
                    L.Add(new VCurve(73.4, 70.4, -2.3, -21.2));
                    L.Add(new VClose());
                    break;

                // Middle band, wider and higher than case 0. It runs between x 18.8 and 79.6 and y
                // 43 to 61, and closes at its starting point (79.6, 56.4).
                case 1:
                    L.Add(new VMove(79.6, 56.4));
                    L.Add(new VCurve(77.3, 52.5, -0.7, -28.3));
                    L.Add(new VCurve(41.7, 43.3, -3.2, -13.7));
                    L.Add(new VCurve(21.9, 46, -0.5, -6.9));
                    L.Add(new VCurve(18.8, 50.2, -1.0, -38.3));
                    L.Add(new VCurve(20.0, 53.0, 0.3, -20.7));
                    L.Add(new VCurve(22.7, 54.1, -0.3, -20.7));
                    L.Add(new VCurve(25.1, 53.6, -31.9, -3.9));
                    L.Add(new VCurve(41.5, 51.4, -0.5, 6.6));
                    L.Add(new VCurve(73.2, 59.5, 3.7, 13.6));
                    L.Add(new VCurve(75.7, 60.4, 17.0, -11.3));
                    L.Add(new VCurve(78.5, 59.2, 0.3, -20.7));
                    L.Add(new VCurve(79.6, 56.4, -0.3, -20.7));
                    L.Add(new VClose());
                    break;

                // Top and widest band, covering x 15.4 to 86.7 and y 26 to 45. It uses fifteen
                // curve steps, against twelve in each lower band.
                case 2:
                    L.Add(new VMove(86.7, 40.3));
                    L.Add(new VCurve(84, 35.7, 0.6, -28.9));
                    L.Add(new VCurve(65, 28.5, -4.1, -7.6));
                    L.Add(new VCurve(42.6, 26.1, -0.7, -5.5));
                    L.Add(new VCurve(18.9, 29.2, 5.1, -7.1));
                    L.Add(new VCurve(16.4, 30.8, -0.1, -14.9));
                    L.Add(new VCurve(15.4, 34, -6.1, -17.9));
                    L.Add(new VCurve(16.8, 37.4, 1.6, -20.3));
                    L.Add(new VCurve(20.1, 38.7, -1.6, -21.0));
                    L.Add(new VCurve(22.7, 38.2, -23.6, -5.3));
                    L.Add(new VCurve(42.7, 35.8, -5.9, 6.7));
                    L.Add(new VCurve(62.9, 38.0, 0.8, 5.6));
                    L.Add(new VCurve(79.4, 44.2, 6.5, 7.7));
                    L.Add(new VCurve(82.0, 45.0, 6.4, -13.1));
                    L.Add(new VCurve(85.3, 43.7, -.7, -20));
                    L.Add(new VCurve(86.7, 40.3, -1.3, -21.4));
                    L.Add(new VClose());
                    break;

                // Outer disc: twelve curves, 30 degrees apart, around (50, 50) with radius 50,
                // touching all four edges of the grid. For example, (93.3, 75.1) lies 43.3 right
                // of and 25.1 below the centre, which puts it 50 away.
                case 3:
                    L.Add(new VMove(100, 50));
                    L.Add(new VCurve(93.3, 75.1, .6, 13.5));
                    L.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    L.Add(new VCurve(50, 100, -.6, 13.5));
                    L.Add(new VCurve(24.9, 93.3, .6, 13.5));
                    L.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    L.Add(new VCurve(0, 50, -.6, 13.5));
                    L.Add(new VCurve(6.7, 24.9, .6, 13.5));
                    L.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    L.Add(new VCurve(50, 0, -.6, 13.5));
                    L.Add(new VCurve(75.1, 6.7, .6, 13.5));
                    L.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    L.Add(new VCurve(100.0, 50.0, -.6, 13.5));
                    L.Add(new VClose());
                    break;

            }
            return L;
        }

        /// <summary>
        /// Must match the number of cases in Vectors. A larger value without a matching case makes
        /// the extra index return an empty list.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }

    }
}
