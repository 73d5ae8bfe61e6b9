/*
 * Builds the outlined envelope from three element lists: a rounded outer frame (index 2), a lower
 * body whose top edge dips toward the centre (index 0), and a flap above the body that ends in a
 * point (index 1). Both inner shapes stay within the frame's bounds of 0 to 100 by 10.7 to 89.3,
 * and each list ends with a VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EnvelopeOSymbol : AVSymbol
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
                return Symbols.EnvelopeO;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new list on every call. An index other than 0, 1 or 2 matches no case and
        /// returns the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // The body spans 7.1 to 92.9 on the first coordinate, and its top edge runs
                    // from 37.5 at the sides to 67.9 at the centre. The sides mirror about 50; for
                    // example, 34.8 and 65.2, and 39.4 and 60.6, each sum to 100.
                    result.Add(new VMove(92.9D, 80.4D));
                    result.Add(new VLine(92.9D, 37.5D));
                    result.Add(new VCurve(89.0D, 41.2D, 0.3D, 4.1D));
                    result.Add(new VCurve(65.2D, 60.0D, 12.2D, -1.0D));
                    result.Add(new VCurve(60.6D, 63.8D, 12.5D, 1.3D));
                    result.Add(new VCurve(55.8D, 66.5D, -10.0D, 5.3D));
                    result.Add(new VCurve(50.1D, 67.9D, 5.7D, 10.6D));
                    // Two VLine steps of 0.1 each carry the edge from 50.1 through 50.0 to 49.9,
                    // joining the two mirrored curve runs at the centre.
                    result.Add(new VLine(50.0D, 67.9D));
                    result.Add(new VLine(49.9D, 67.9D));
                    result.Add(new VCurve(44.2D, 66.5D, -5.7D, 10.6D));
                    result.Add(new VCurve(39.4D, 63.8D, 10.0D, 5.3D));
                    result.Add(new VCurve(34.8D, 60.0D, -12.5D, 1.3D));
                    result.Add(new VCurve(11.0D, 41.2D, -12.2D, -1.0D));
                    result.Add(new VCurve(7.1D, 37.5D, -0.3D, 4.1D));
                    result.Add(new VLine(7.1D, 80.4D));
                    result.Add(new VCurve(7.7D, 81.6D, -1.0D, -20.7D));
                    result.Add(new VCurve(8.9D, 82.1D, 1.0D, -20.7D));
                    result.Add(new VLine(91.1D, 82.1D));
                    result.Add(new VCurve(92.3D, 81.6D, -1.0D, -20.7D));
                    result.Add(new VCurve(92.9D, 80.4D, 1.0D, -20.7D));
                    result.Add(new VClose());
                    break;
                case 1:
                    // The flap spans 17.9 to 60.7 on the second coordinate. Its tip at (50.0,
                    // 60.7) stops 7.2 short of the body's 67.9, which leaves a gap between the two
                    // shapes at the centre.
                    result.Add(new VMove(92.9D, 21.7D));
                    result.Add(new VLine(92.9D, 21.1D));
                    result.Add(new VLine(92.9D, 20.3D));
                    result.Add(new VCurve(92.8D, 19.6D, -50.0D, 0.0D));
                    result.Add(new VCurve(92.7D, 18.9D, 49.2D, -19.8D));
                    result.Add(new VCurve(92.4D, 18.4D, -41.7D, 22.7D));
                    result.Add(new VCurve(91.9D, 18.0D, 21.6D, -45.9D));
                    result.Add(new VCurve(91.1D, 17.9D, -10.9D, 21.3D));
                    result.Add(new VLine(8.9D, 17.9D));
                    result.Add(new VCurve(7.7D, 18.4D, -1.0D, -20.7D));
                    result.Add(new VCurve(7.1D, 19.6D, 1.0D, -20.7D));
                    result.Add(new VCurve(15.3D, 35.5D, -3.3D, -24.1D));
                    result.Add(new VCurve(37.7D, 53.2D, -1.9D, 0.1D));
                    result.Add(new VCurve(39.7D, 54.8D, -32.9D, 0.1D));
                    result.Add(new VCurve(42.2D, 56.9D, 14.0D, -1.1D));
                    result.Add(new VCurve(44.7D, 58.7D, -10.8D, -1.4D));
                    result.Add(new VCurve(47.5D, 60.2D, 7.4D, -5.4D));
                    result.Add(new VCurve(49.9D, 60.7D, 5.4D, -9.3D));
                    result.Add(new VLine(50.0D, 60.7D));
                    result.Add(new VLine(50.1D, 60.7D));
                    result.Add(new VCurve(52.5D, 60.2D, -5.4D, -9.3D));
                    result.Add(new VCurve(55.3D, 58.7D, -7.4D, -5.4D));
                    result.Add(new VCurve(57.8D, 56.9D, 10.8D, -1.4D));
                    result.Add(new VCurve(60.3D, 54.8D, -14.0D, -1.1D));
                    result.Add(new VCurve(62.3D, 53.2D, 32.9D, 0.1D));
                    result.Add(new VCurve(84.7D, 35.5D, 1.9D, 0.1D));
                    result.Add(new VCurve(90.3D, 29.0D, -5.7D, -8.2D));
                    result.Add(new VCurve(92.9D, 21.7D, 10.1D, -14.1D));
                    result.Add(new VClose());
                    break;
                case 2:
                    // The frame runs 0 to 100 by 10.7 to 89.3, and each corner is bypassed by two
                    // VCurve steps, as from (100.0, 80.4) through (97.4, 86.7) to (91.1, 89.3).
                    result.Add(new VMove(100.0D, 19.6D));
                    result.Add(new VLine(100.0D, 80.4D));
                    result.Add(new VCurve(97.4D, 86.7D, -0.2D, 20.7D));
                    result.Add(new VCurve(91.1D, 89.3D, 0.2D, 20.7D));
                    result.Add(new VLine(8.9D, 89.3D));
                    result.Add(new VCurve(2.6D, 86.7D, -0.2D, 20.7D));
                    result.Add(new VCurve(0.0D, 80.4D, 0.2D, 20.7D));
                    result.Add(new VLine(0.0D, 19.6D));
                    result.Add(new VCurve(2.6D, 13.3D, -0.2D, 20.7D));
                    result.Add(new VCurve(8.9D, 10.7D, 0.2D, 20.7D));
                    result.Add(new VLine(91.1D, 10.7D));
                    result.Add(new VCurve(97.4D, 13.3D, -0.2D, 20.7D));
                    result.Add(new VCurve(100.0D, 19.6D, 0.2D, 20.7D));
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
