/*
 * Builds the filled envelope from two element lists: a body (index 0) and a flap over it (index
 * 1). Together they span 0 to 100 by 10.7 to 89.3, the same bounds as the outer frame of
 * EnvelopeOSymbol. At the centre, a gap of 7.2 separates the flap's tip from the body's top edge.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EnvelopeSymbol : AVSymbol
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
                return Symbols.Envelope;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a new list on each call. Only indices 0 and 1 produce elements; any other index
        /// yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // The body starts and ends at (100.0, 36.0), and two VCurve steps bypass each
                    // lower corner. Its top edge runs from 36.0 at the sides to 67.9 at the
                    // centre.
                    result.Add(new VMove(100.0D, 36.0D));
                    result.Add(new VLine(100.0D, 80.4D));
                    result.Add(new VCurve(97.4D, 86.7D, -0.2D, 20.7D));
                    result.Add(new VCurve(91.1D, 89.3D, 0.2D, 20.7D));
                    result.Add(new VLine(8.9D, 89.3D));

                    result.Add(new VCurve(2.6D, 86.7D, -0.2D, 20.7D));
                    result.Add(new VCurve(0.0D, 80.4D, 0.2D, 20.7D));
                    result.Add(new VLine(0.0D, 36.0D));
                    result.Add(new VCurve(5.6D, 40.9D, -1.0D, -6.3D));
                    result.Add(new VCurve(33.4D, 60.2D, 22.3D, 0.7D));
                    result.Add(new VCurve(38.5D, 63.8D, 12.5D, -1.2D));
                    result.Add(new VCurve(43.8D, 66.5D, -10.1D, -4.6D));
                    result.Add(new VCurve(49.9D, 67.9D, 5.8D, -9.8D));
                    // VLine steps of 0.1 cross the centre between 50.1 and 49.9, joining the right
                    // and left curve runs. The sides mirror about 50, as 43.8 + 56.2 = 100.
                    result.Add(new VLine(50.0D, 67.9D));
                    result.Add(new VLine(50.1D, 67.9D));
                    result.Add(new VCurve(56.2D, 66.5D, -5.8D, -9.8D));
                    result.Add(new VCurve(61.5D, 63.8D, 10.1D, -4.6D));
                    result.Add(new VCurve(66.6D, 60.2D, -12.5D, -1.2D));
                    result.Add(new VCurve(94.4D, 40.9D, -15.4D, 0.7D));
                    result.Add(new VCurve(100.0D, 36.0D, 1.8D, -6.0D));
                    result.Add(new VClose());
                    break;
                case 1:
                    // The flap covers the full 0 to 100 width, with its top edge at 10.7 and its
                    // tip at (50.0, 60.7). The path ends by bypassing the top right corner from
                    // (91.1, 10.7) through (97.3, 13.3) back to the start.
                    result.Add(new VMove(100.0D, 19.6D));
                    result.Add(new VCurve(97.3D, 28.1D, -2.7D, 15.4D));
                    result.Add(new VCurve(90.5D, 34.9D, -0.6D, 9.2D));
                    result.Add(new VCurve(64.3D, 53.1D, 30.3D, 0.0D));
                    result.Add(new VCurve(62.0D, 54.8D, -26.7D, -0.3D));
                    result.Add(new VCurve(59.0D, 56.9D, 10.7D, 0.8D));
                    result.Add(new VCurve(56.1D, 58.7D, -7.7D, 1.5D));
                    result.Add(new VCurve(52.8D, 60.2D, 5.5D, 5.2D));
                    result.Add(new VCurve(50.1D, 60.7D, 5.4D, 8.0D));
                    result.Add(new VLine(50.0D, 60.7D));
                    result.Add(new VLine(49.9D, 60.7D));
                    result.Add(new VCurve(47.2D, 60.2D, -5.4D, 8.0D));
                    result.Add(new VCurve(43.9D, 58.7D, -5.5D, 5.2D));
                    result.Add(new VCurve(41.0D, 56.9D, 7.7D, 1.5D));
                    result.Add(new VCurve(38.0D, 54.8D, -10.7D, 0.8D));
                    result.Add(new VCurve(35.7D, 53.1D, 26.7D, -0.3D));
                    result.Add(new VCurve(21.0D, 42.9D, -15.2D, -0.2D));
                    result.Add(new VCurve(9.6D, 34.9D, 33.3D, 0.1D));
                    result.Add(new VCurve(3.1D, 28.5D, -5.2D, 8.3D));
                    result.Add(new VCurve(0.0D, 20.9D, 10.3D, 16.0D));
                    result.Add(new VCurve(2.3D, 13.6D, 4.5D, 17.4D));
                    result.Add(new VCurve(8.9D, 10.7D, -4.5D, 23.9D));
                    result.Add(new VLine(91.1D, 10.7D));
                    result.Add(new VCurve(97.3D, 13.3D, -0.8D, 20.6D));
                    result.Add(new VCurve(100.0D, 19.6D, 0.4D, 20.9D));
                    result.Add(new VClose());
                    break;
            }
            return result;
        }

        public override int Count
        {
            // Matches the two case labels in Vectors.
            get { return 2; }
        }
        #endregion
    }
}
