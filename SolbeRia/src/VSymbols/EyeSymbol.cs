/*
 * Supplies the Eye symbol as three element lists in the ArtIcons category. Vectors creates a fresh
 * list per call, fills it for the requested index and returns it. Count tells callers to request
 * indexes 0, 1 and 2. Each list runs from a VMove through VCurve elements only, back to its
 * starting point, and ends with VClose.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    public class EyeSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.ArtIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.Eye; }
        }

        /// <summary>
        /// Indexes other than 0, 1 and 2 fall through the switch and yield an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                // Case 0 is symmetric about x = 50 in its first two arguments: (71.6, 30.3) pairs
                // with (28.4, 30.3), (75, 42.9) pairs with (25, 42.9), and the ends (92.9, 50) and
                // (7.1, 50) each sit 42.9 from 50.
                case 0: {
                        Descriptors.Add(new VMove(92.9, 50));
                        Descriptors.Add(new VCurve(71.6, 30.3, 2.3, -13.4));
                        Descriptors.Add(new VCurve(75, 42.9, -0.1, 13.6));
                        Descriptors.Add(new VCurve(67.7, 60.5, -0.2, 20.7));
                        Descriptors.Add(new VCurve(50, 67.9, 0.2, 20.7));
                        Descriptors.Add(new VCurve(32.3, 60.5, -0.2, 20.7));
                        Descriptors.Add(new VCurve(25, 42.9, 0.2, 20.7));
                        Descriptors.Add(new VCurve(28.4, 30.3, 0.1, 13.6));
                        Descriptors.Add(new VCurve(7.1, 50, -2.3, -13.4));
                        Descriptors.Add(new VCurve(25.8, 68.2, 1.1, -11.5));
                        Descriptors.Add(new VCurve(50, 75, 0.1, -14));
                        Descriptors.Add(new VCurve(74.2, 68.2, -0.1, -14));
                        Descriptors.Add(new VCurve(92.9, 50, -1.1, -11.5));
                        Descriptors.Add(new VClose());
                        break;
                    }
                // Case 1 repeats EyeSlashSymbol's case 1 exactly: a VMove at (52.7, 28.6) followed
                // by twelve VCurves that come back to it.
                case 1: {
                        Descriptors.Add(new VMove(52.7, 28.6));
                        Descriptors.Add(new VCurve(51.9, 26.7, 0.3, -20.7));
                        Descriptors.Add(new VCurve(50, 25.9, -0.3, -20.7));
                        Descriptors.Add(new VCurve(38, 30.9, -0.4, -20.7));
                        Descriptors.Add(new VCurve(33, 42.9, 0.4, -20.7));
                        Descriptors.Add(new VCurve(33.8, 44.8, 0.3, -20.7));
                        Descriptors.Add(new VCurve(35.7, 45.5, -0.3, -20.7));
                        Descriptors.Add(new VCurve(37.6, 44.8, 0.3, -20.7));
                        Descriptors.Add(new VCurve(38.4, 42.9, -0.3, -20.7));
                        Descriptors.Add(new VCurve(41.8, 34.7, -0.1, 20.7));
                        Descriptors.Add(new VCurve(50, 31.2, 0.1, 20.7));
                        Descriptors.Add(new VCurve(51.9, 30.5, 0.3, -20.7));
                        Descriptors.Add(new VCurve(52.7, 28.6, -0.3, -20.7));
                        Descriptors.Add(new VClose());
                        break;
                    }
                // Case 2 spans the full width, with x from 0 to 100, and y from 17.9 to 82.1.
                // Those y limits each sit 32.1 from y = 50, so the sequence is balanced about that
                // line.
                case 2: {
		                Descriptors.Add(new VMove(100, 50));
		                Descriptors.Add(new VCurve(98.9, 53.9, -4.5, 13.2));
		                Descriptors.Add(new VCurve(77.9, 74.4, -0.5, 12.6));
		                Descriptors.Add(new VCurve(50, 82.1, 1.1, 13.6));
		                Descriptors.Add(new VCurve(22.1, 74.4, -1.1, 13.6));
		                Descriptors.Add(new VCurve(1.1, 53.9, 0.6, 12.5));
		                Descriptors.Add(new VCurve(0, 50, 4.5, 13.2));
		                Descriptors.Add(new VCurve(1.1, 46.1, -4.5, 13.2));
		                Descriptors.Add(new VCurve(22.1, 25.6, -0.6, 12.5));
		                // (50, 17.9) here and (50, 82.1) above give case 2 its smallest and
		                // largest y, and each is reached halfway between the x = 0 and x = 100
		                // points.
		                Descriptors.Add(new VCurve(50, 17.9, 1.1, 13.6));
		                Descriptors.Add(new VCurve(77.9, 25.6, -1.1, 13.6));
		                Descriptors.Add(new VCurve(98.9, 46.1, 0.6, 12.5));
		                Descriptors.Add(new VCurve(100, 50, 4.5, 13.2));
		                Descriptors.Add(new VClose());
                        break;
                    }
            }
            // The list is returned as filled by the matching case, and it is empty when no case
            // matched.
            return Descriptors;
        }

        /// <summary>
        /// Three matches case labels 0 to 2 and must change along with them.
        /// </summary>
        public override int Count {
            get { return 3; }
        }
        #endregion
    }
}
