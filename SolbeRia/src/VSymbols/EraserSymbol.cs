/*
 * Draws the eraser from two element lists: a four-sided band (index 0) and the outer outline
 * around it (index 1). The band lies within the outline's bounds of 0.3 to 99.7 by 16.8 to 83.2.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EraserSymbol : AVSymbol
    {
        #region Properties
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.ArtIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Eraser;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a fresh list on each call. An index other than 0 or 1 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // The band's last VLine returns explicitly to the start (46.7, 76.6) before
                    // VClose. Its slanted sides nearly match the slope of the outline's long
                    // diagonals: 17.4 over -20.0 here is about -0.87, against -46.4 over 53.1 from
                    // (98.1, 27.8) to (51.7, 80.9).
                    result.Add(new VMove(46.7D, 76.6D));
                    result.Add(new VLine(64.1D, 56.6D));
                    result.Add(new VLine(24.3D, 56.6D));
                    result.Add(new VLine(6.8D, 76.6D));
                    result.Add(new VLine(46.7D, 76.6D));
                    result.Add(new VClose());
                    break;
                case 1:
                    result.Add(new VMove(99.2D, 20.7D));
                    result.Add(new VCurve(99.7D, 24.4D, -0.5D, 14.4D));
                    result.Add(new VCurve(98.1D, 27.8D, 0.3D, 15.0D));
                    result.Add(new VLine(51.7D, 80.9D));
                    result.Add(new VCurve(46.7D, 83.2D, 0.1D, 22.9D));
                    result.Add(new VLine(6.8D, 83.2D));
                    result.Add(new VCurve(3.2D, 82.1D, 0.3D, 14.8D));
                    result.Add(new VCurve(0.8D, 79.3D, 0.0D, 14.2D));
                    result.Add(new VCurve(0.3D, 75.6D, -0.5D, 14.4D));
                    result.Add(new VCurve(1.9D, 72.2D, 0.3D, 15.0D));
                    result.Add(new VLine(48.3D, 19.1D));
                    result.Add(new VCurve(53.3D, 16.8D, 0.1D, 22.9D));
                    result.Add(new VLine(93.2D, 16.8D));
                    result.Add(new VCurve(96.8D, 17.9D, 0.3D, 14.8D));
                    result.Add(new VCurve(99.2D, 20.7D, 0.0D, 14.2D));
                    result.Add(new VClose());
                    break;
            }
            return result;
        }

        public override int Count
        {
            // Equals the two case labels in Vectors.
            get { return 2; }
        }
        #endregion
    }
}
