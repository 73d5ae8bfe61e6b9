/*
 * Supplies the FacebookOfficial symbol in the BrandIcons category as one element list, rebuilt on
 * every Vectors call for Index 0; other indexes return an empty list. Its middle section, from
 * VLine(69, 100) to VLine(53.4, 100), is element for element the same as in FacebookSquareSymbol.
 * The two symbols differ only in their corner elements.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class FacebookOfficialSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.BrandIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.FacebookOfficial; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                case 0: {
                        // Starts at (94.5, 0). Each of the four corners is formed by two VCurves
                        // covering 5.5 on each axis, for example (94.5, 0) to (98.4, 1.6) to (100,
                        // 5.5).
                        Descriptors.Add(new VMove(94.5, 0));
                        Descriptors.Add(new VCurve(98.4, 1.6, -0.3, 20.7));
                        Descriptors.Add(new VCurve(100, 5.5, 0.3, 20.7));
                        Descriptors.Add(new VLine(100, 94.5));
 		                Descriptors.Add(new VCurve(98.4, 98.4, -0.3, 20.7));
                        Descriptors.Add(new VCurve(94.5, 100, 0.3, 20.7));
                        // Here the sequence leaves the y = 100 edge at x = 69, runs inside the
                        // box, and only returns to y = 100 at (53.4, 100).
                        Descriptors.Add(new VLine(69, 100));
                        Descriptors.Add(new VLine(69, 61.3));
	                    Descriptors.Add(new VLine(82, 61.3));
                        Descriptors.Add(new VLine(83.9, 46.2));
                        Descriptors.Add(new VLine(69, 46.2));
                        Descriptors.Add(new VLine(69, 36.5));
                        Descriptors.Add(new VCurve(70.5, 31.1, 11.8, 17.3));
                        Descriptors.Add(new VCurve(76.5, 29.2, -18, 20.8));
                        Descriptors.Add(new VLine(84.4, 29.2));
                        Descriptors.Add(new VLine(84.4, 15.7));
                        Descriptors.Add(new VCurve(72.9, 15.1, -14.4, -3.3));
                        Descriptors.Add(new VCurve(58.7, 20.3, 5.1, -20.3));
                        Descriptors.Add(new VCurve(53.4, 35, -7.2, -20.6));
                        Descriptors.Add(new VLine(53.4, 46.2));
                        Descriptors.Add(new VLine(40.4, 46.2));
                        Descriptors.Add(new VLine(40.4, 61.3));
                        Descriptors.Add(new VLine(53.4, 61.3));
                        Descriptors.Add(new VLine(53.4, 100));
                        Descriptors.Add(new VLine(5.5, 100));
                        Descriptors.Add(new VCurve(1.6, 98.4, -0.3, 20.7));
                        Descriptors.Add(new VCurve(0, 94.5, 0.3, 20.7));
                        Descriptors.Add(new VLine(0, 5.5));
                        Descriptors.Add(new VCurve(1.6, 1.6, -0.3, 20.7));
                        Descriptors.Add(new VCurve(5.5, 0, 0.3, 20.7));
                        // An explicit VLine returns to the VMove point (94.5, 0) before VClose.
                        Descriptors.Add(new VLine(94.5, 0));
                        Descriptors.Add(new VClose());
                        break;
                    }
            }
            return Descriptors;
        }

        /// <summary>
        /// One matches the single case 0 in Vectors.
        /// </summary>
        public override int Count {
            get { return 1; }
        }
        #endregion
    }
}
