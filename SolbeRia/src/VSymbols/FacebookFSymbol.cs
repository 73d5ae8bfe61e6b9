/*
 * Supplies the FacebookF symbol in the BrandIcons category as a single element list. Vectors
 * builds it anew for Index 0 and returns an empty list for any other index, matching the Count of
 * one.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class FacebookFSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.BrandIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.FacebookF; }
        }

        /// <summary>
        /// Only Index 0 produces elements; the sequence is rebuilt from constants on each call.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                case 0: {
                        // The sequence begins at (76, 0.7), and its last VCurve comes back to (76,
                        // 0.7). Its first two arguments span x from 24 to 76 and y from 0 to 100.
                        Descriptors.Add(new VMove(76, 0.7));
		                Descriptors.Add(new VLine(76, 16.6));
		                Descriptors.Add(new VLine(66.5, 16.6));
		                Descriptors.Add(new VCurve(59.6, 18.7, 17.6, -21));
		                Descriptors.Add(new VCurve(57.8, 25.2, -11.9, -17.2));
		                Descriptors.Add(new VLine(57.8, 36.6));
		                Descriptors.Add(new VLine(75.4, 36.6));
		                Descriptors.Add(new VLine(73, 54.4));
		                Descriptors.Add(new VLine(57.8, 54.4));
		                // The vertical VLines at x = 57.8 and x = 39.4 run down to y = 100 and
		                // stand 18.4 apart.
		                Descriptors.Add(new VLine(57.8, 100));
		                Descriptors.Add(new VLine(39.4, 100));
		                Descriptors.Add(new VLine(39.4, 54.4));
		                Descriptors.Add(new VLine(24, 54.4));
		                Descriptors.Add(new VLine(24, 36.6));
		                Descriptors.Add(new VLine(39.4, 36.6));
		                Descriptors.Add(new VLine(39.4, 23.5));
		                Descriptors.Add(new VCurve(45.6, 6.2, 7.1, 20.6));
		                Descriptors.Add(new VCurve(62.3, 0, -4.9, 20.3));
                        Descriptors.Add(new VCurve(76, 0.7, 14.3, 3.4));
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
