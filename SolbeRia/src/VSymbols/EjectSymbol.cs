/*
 * Builds the eject icon from two element lists chosen by index: a peaked shape (index 0) and a
 * flat bar beneath it (index 1), both inside a 0 to 100 coordinate box. Count gives the number of
 * indices that produce elements.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class EjectSymbol : AVSymbol
    {
        #region Properties
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.VideoPlayerIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Eject;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Every call builds a new list. Index 0 or 1 selects a case, and any other value falls
        /// through the switch and returns an empty list. Count must equal the number of case labels
        /// here.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    // The shape mirrors about 50 on the first coordinate: 47.1 and 52.9, 1.2 and
                    // 98.8, and 2.5 and 97.5 each sum to 100, so the peak through (50.0, 8.5) sits
                    // at the centre.
                    result.Add(new VMove(1.2D, 55.6D));
                    result.Add(new VLine(47.1D, 9.7D));
                    result.Add(new VCurve(50.0D, 8.5D, 1.0D, 20.7D));
                    result.Add(new VCurve(52.9D, 9.7D, -1.0D, 20.7D));
                    result.Add(new VLine(98.8D, 55.6D));
                    result.Add(new VCurve(99.6D, 57.6D, 21.7D, 30.3D));
                    result.Add(new VCurve(97.5D, 58.5D, -19.7D, 28.3D));
                    result.Add(new VLine(2.5D, 58.5D));
                    result.Add(new VCurve(0.4D, 57.6D, 19.7D, 28.3D));
                    result.Add(new VCurve(1.2D, 55.6D, -21.7D, 30.3D));
                    result.Add(new VClose());
                    break;
                case 1:
                    // The bar spans 0.4 to 99.6 by 66.7 to 91.5 and never visits a corner point.
                    // For example, the corner (0.4, 91.5) is bypassed by going from (4.5, 91.5)
                    // through (1.6, 90.3) to (0.4, 87.4).
                    result.Add(new VMove(95.5D, 91.5D));
                    result.Add(new VLine(4.5D, 91.5D));
                    result.Add(new VCurve(1.6D, 90.3D, -1.0D, 20.7D));
                    result.Add(new VCurve(0.4D, 87.4D, 1.0D, 20.7D));
                    result.Add(new VLine(0.4D, 70.9D));
                    result.Add(new VCurve(1.6D, 68.0D, -1.0D, 20.7D));
                    result.Add(new VCurve(4.5D, 66.7D, 1.0D, 20.7D));
                    result.Add(new VLine(95.5D, 66.7D));
                    result.Add(new VCurve(98.4D, 68.0D, -1.0D, 20.7D));
                    result.Add(new VCurve(99.6D, 70.9D, 1.0D, 20.7D));
                    result.Add(new VLine(99.6D, 87.4D));
                    result.Add(new VCurve(98.4D, 90.3D, -1.0D, 20.7D));
                    result.Add(new VCurve(95.5D, 91.5D, 1.0D, 20.7D));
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
