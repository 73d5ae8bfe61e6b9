/*
 * Supplies a radio-style symbol as three closed circles around (50,50), with radii of about 16.7,
 * 35.4 and 50. Callers fetch each circle by index through Vectors, with Count giving three. Circle
 * 1 is traced in the opposite rotational direction from circles 0 and 2.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DotCircleOSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override SymbolCategories Category
        {
            get { return SymbolCategories.FormControlIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.DotCircleO; }
        }

        /// <summary>
        /// Options is unused. Indexes outside 0–2 fall through the switch and return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            #region Code

            switch (Index)
            {
                // Draws the small inner circle, radius 16.7, from eight points 45° apart. For
                // example, (61.8,61.8) is 11.8 units along each axis from the center, and 11.8×√2
                // ≈ 16.7.
                case 0:
                    list.Add(new VMove(66.7, 50));
                    list.Add(new VCurve(61.8, 61.8, 0, 20.7));
                    list.Add(new VCurve(50, 66.7, 0, 20.7));
                    list.Add(new VCurve(38.2, 61.8, 0, 20.7));
                    list.Add(new VCurve(33.3, 50, 0, 20.7));
                    list.Add(new VCurve(38.2, 38.2, 0, 20.7));
                    list.Add(new VCurve(50, 33.3, 0, 20.7));
                    list.Add(new VCurve(61.8, 38.2, 0, 20.7));
                    list.Add(new VCurve(66.7, 50, 0, 20.7));
                    list.Add(new VClose());
                    break;


                // Draws a circle of radius 35.4 from twelve points 30° apart. The point
                // (80.7,67.8) is 30.7 right of the center, since 35.4×cos30° ≈ 30.7. It runs top,
                // left, bottom, right, which is the reverse of the order in cases 0 and 2.
                case 1:
                    list.Add(new VMove(50, 14.6));
                    list.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
                    list.Add(new VCurve(19.3, 32.2, 0, -13.1));
                    list.Add(new VCurve(14.6, 50, -0.6, -13.5));
                    list.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
                    list.Add(new VCurve(32.2, 80.7, 0, -13.1));
                    list.Add(new VCurve(50, 85.4, -0.6, -13.5));
                    list.Add(new VCurve(67.8, 80.7, 0.6, -13.5));
                    list.Add(new VCurve(80.7, 67.8, 0, -13.1));
                    list.Add(new VCurve(85.4, 50, -0.6, -13.5));
                    list.Add(new VCurve(80.7, 32.2, 0.6, -13.5));
                    list.Add(new VCurve(67.8, 19.3, 0, -13.1));
                    list.Add(new VCurve(50, 14.6, -0.6, -13.5));
                    list.Add(new VClose());
                    break;


                // Draws the outer circle, radius 50, which touches all four edges of the 0–100
                // box. Its twelve points sit 30° apart, e.g. 50×cos30° ≈ 43.3 gives x 93.3. It
                // runs right, bottom, left, top.
                case 2:
                    list.Add(new VMove(100, 50));
                    list.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    list.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    list.Add(new VCurve(50, 100, -0.6, 13.5));
                    list.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    list.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    list.Add(new VCurve(0, 50, -0.6, 13.5));
                    list.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    list.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    list.Add(new VCurve(50, 0, -0.6, 13.5));
                    list.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    list.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    list.Add(new VCurve(100, 50, -0.6, 13.5));
                    list.Add(new VClose());
                    break;
            }

            #endregion

            return list;
        }


        /// <summary>
        /// Three indexes, one per circle.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

        #endregion
    }
}
