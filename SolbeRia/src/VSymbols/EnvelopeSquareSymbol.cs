/*
 * Builds the squared envelope from three element lists: a rounded square filling the 0 to 100 box
 * (index 0), an envelope body inside it (index 1) and a flap above the body (index 2). The body
 * and flap both span 16.7 to 83.3 on the first coordinate. Together they run from 25.0 to 75.0 on
 * the second, which centres them in the square.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EnvelopeSquareSymbol : AVSymbol
    {
        #region Properties
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.MailIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.EnvelopeSquare;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each call returns a new list. Indices other than 0, 1 and 2 match no case and give an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // The path opens at (81.2, 0.0), the end of the top edge rather than its
                    // start. After the last corner curve reaches (18.8, 0.0), the final VLine
                    // therefore draws that top edge back to the start before VClose. Corners are
                    // bypassed through points such as (94.5, 5.5).
                    result.Add(new VMove(81.2D, 0.0D));
                    result.Add(new VCurve(94.5D, 5.5D, -0.1D, 20.7D));
                    result.Add(new VCurve(100.0D, 18.7D, 0.1D, 20.7D));
                    result.Add(new VLine(100.0D, 81.2D));
                    result.Add(new VCurve(94.5D, 94.5D, -0.1D, 20.7D));
                    result.Add(new VCurve(81.2D, 100.0D, 0.1D, 20.7D));
                    result.Add(new VLine(18.8D, 100.0D));
                    result.Add(new VCurve(5.5D, 94.5D, -0.1D, 20.7D));
                    result.Add(new VCurve(0.0D, 81.2D, 0.1D, 20.7D));
                    result.Add(new VLine(0.0D, 18.7D));
                    result.Add(new VCurve(5.5D, 5.5D, -0.1D, 20.7D));
                    result.Add(new VCurve(18.8D, 0.0D, 0.1D, 20.7D));
                    result.Add(new VLine(81.2D, 0.0D));
                    result.Add(new VClose());
                    break;
                case 1:
                    // The body's top edge runs from 40.4 at the sides to 60.4 at the centre point
                    // (50.0, 60.4), and its bottom edge lies at 75.0. The sides mirror about 50,
                    // as 39.3 + 60.7 = 100 and 16.7 + 83.3 = 100.
                    result.Add(new VMove(83.3D, 68.7D));
                    result.Add(new VLine(83.3D, 40.4D));
                    result.Add(new VCurve(79.2D, 43.9D, 4.9D, 7.5D));
                    result.Add(new VCurve(70.5D, 49.5D, -24.3D, 0.1D));
                    result.Add(new VCurve(60.7D, 55.9D, 14.6D, -0.6D));
                    result.Add(new VCurve(50.0D, 60.4D, 15.8D, 14.4D));
                    result.Add(new VLine(50.0D, 60.4D));
                    result.Add(new VLine(50.0D, 60.4D));
                    result.Add(new VCurve(39.3D, 55.9D, -15.8D, 14.4D));
                    result.Add(new VCurve(30.1D, 49.9D, -16.9D, -1.0D));
                    result.Add(new VCurve(20.8D, 43.9D, 16.5D, 0.7D));
                    result.Add(new VCurve(18.7D, 42.1D, -16.3D, 3.3D));
                    result.Add(new VCurve(16.7D, 40.4D, 18.9D, -1.3D));
                    result.Add(new VLine(16.7D, 68.7D));
                    result.Add(new VCurve(18.5D, 73.2D, 0.3D, -20.7D));
                    result.Add(new VCurve(22.9D, 75.0D, -0.3D, -20.7D));
                    result.Add(new VLine(77.1D, 75.0D));
                    result.Add(new VCurve(81.5D, 73.2D, 0.3D, -20.7D));
                    result.Add(new VCurve(83.3D, 68.7D, -0.3D, -20.7D));
                    result.Add(new VClose());
                    break;
                case 2:
                    // The flap starts along 25.0 and comes to a point at (50.0, 56.2), which is
                    // 4.2 short of the body's 60.4 at the centre.
                    result.Add(new VMove(83.3D, 31.4D));
                    result.Add(new VCurve(81.5D, 26.9D, 0.7D, -19.9D));
                    result.Add(new VCurve(77.1D, 25.0D, -0.8D, -21.5D));
                    result.Add(new VLine(22.9D, 25.0D));
                    result.Add(new VCurve(18.5D, 26.8D, 0.3D, -20.7D));
                    result.Add(new VCurve(16.7D, 31.2D, -0.3D, -20.7D));
                    result.Add(new VCurve(18.7D, 36.2D, -8.3D, -16.6D));
                    result.Add(new VCurve(23.0D, 40.4D, 2.8D, -8.0D));
                    result.Add(new VCurve(32.0D, 46.2D, -15.3D, -0.8D));
                    result.Add(new VCurve(40.4D, 51.6D, 19.5D, 0.5D));
                    result.Add(new VCurve(41.5D, 52.4D, -32.4D, 0.1D));
                    result.Add(new VCurve(42.9D, 53.3D, 17.0D, -0.5D));
                    result.Add(new VCurve(44.3D, 54.1D, -16.3D, -0.6D));
                    result.Add(new VCurve(45.8D, 55.0D, 10.9D, -2.5D));
                    result.Add(new VCurve(47.2D, 55.6D, -5.3D, -1.2D));
                    result.Add(new VCurve(48.7D, 56.1D, 4.7D, -4.0D));
                    // These VCurve steps meet at 50.0, approaching from 48.7 and 51.3, so the
                    // flap's tip is a single point. The other envelope outlines instead join their
                    // tips through short VLine steps.
                    result.Add(new VCurve(50.0D, 56.2D, 1.9D, -5.9D));
                    result.Add(new VCurve(51.3D, 56.1D, -1.9D, -5.9D));
                    result.Add(new VCurve(52.8D, 55.6D, -4.7D, -4.0D));
                    result.Add(new VCurve(54.2D, 55.0D, 5.3D, -1.2D));
                    result.Add(new VCurve(55.7D, 54.1D, -10.9D, -2.5D));
                    result.Add(new VCurve(57.1D, 53.3D, 16.3D, -0.6D));
                    result.Add(new VCurve(58.5D, 52.4D, -17.0D, -0.5D));
                    result.Add(new VCurve(59.6D, 51.6D, 32.4D, 0.1D));
                    result.Add(new VLine(77.0D, 40.3D));
                    result.Add(new VCurve(81.3D, 36.2D, -4.8D, -7.9D));
                    result.Add(new VCurve(83.3D, 31.4D, 10.9D, -16.7D));
                    result.Add(new VClose());
                    break;
            }
            return result;
        }

        public override int Count
        {
            // Equals the three case labels in Vectors.
            get { return 3; }
        }
        #endregion
    }
}
