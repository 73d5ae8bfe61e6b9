/*
 * Supplies the EyeSlash symbol as five separate element lists in the ArtIcons category. Vectors
 * builds a new List<IVElement> on every call and fills it only for the index passed in, so a
 * caller walks indexes 0 through Count - 1 and requests each list in turn. Every list opens with a
 * VMove, continues with VLine and VCurve elements and ends with VClose. The first two arguments of
 * every element lie between 0 and 100. The class keeps no state between calls, so the order of
 * requests does not change any result.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace SolbeRia.Art.VSymbols {
    /// <summary>
    /// The class holds no fields; each override returns a constant or a freshly built list.
    /// </summary>
    public class EyeSlashSymbol : AVSymbol {
        #region elements
        public override SymbolCategories Category {
            get { return SymbolCategories.ArtIcons; }
        }

        public override SolbeRia.Art.Symbols Name {
            get { return Symbols.EyeSlash; }
        }

        /// <summary>
        /// Index picks one of the five sequences. Any index other than 0 to 4 matches no case, and
        /// the method returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            var Descriptors = new List<IVElement>();
            switch(Index) {
                case 0: {
                        // Case 0 starts and ends at (31, 70.9): the final VCurve repeats the
                        // VMove's first two arguments just before VClose.
                        Descriptors.Add(new VMove(31, 70.9));
                        Descriptors.Add(new VLine(35.3, 63.1));
                        Descriptors.Add(new VCurve(27.7, 54.2, -0.1, 12));
                        Descriptors.Add(new VCurve(25, 42.9, 0.2, 12));
                        Descriptors.Add(new VCurve(28.4, 30.3, 0.1, 13.6));
                        // The sequence reaches its smallest x, 7.1, here before turning back
                        // toward the start.
                        Descriptors.Add(new VCurve(7.1, 50, -2.3, -13.4));
                        Descriptors.Add(new VCurve(31, 70.9, 2, -14.7));
                        Descriptors.Add(new VClose());
                        break;
                    }
                // Case 1 is element for element the same as case 1 of EyeSymbol: thirteen elements
                // from VMove(52.7, 28.6) back to (52.7, 28.6). Editing one copy leaves the two
                // symbols no longer matching.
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
                // Case 2 is the longest sequence, with 24 elements between VMove(72.9, 17.9) and
                // VClose. Its first two arguments reach x = 0 at (0, 50), and its final VCurve
                // returns to (72.9, 17.9).
                case 2: {
                        Descriptors.Add(new VMove(72.9, 17.9));
                        Descriptors.Add(new VCurve(72.9, 18.4, 26.8, 8.5));
                        Descriptors.Add(new VCurve(55.3, 50, -16.8, -0.1));
                        Descriptors.Add(new VCurve(37.7, 81.6, 16.6, 0.1));
                        // This VLine and the one to (63.1, 13.4) are the only straight steps in
                        // case 2; everything else is a VCurve.
                        Descriptors.Add(new VLine(34.9, 86.6));
                        Descriptors.Add(new VCurve(33.4, 87.5, 1.5, 27.7));
                        Descriptors.Add(new VCurve(25.9, 83.6, -43, 3.7));
                        Descriptors.Add(new VCurve(25, 82, 1.5, 27.7));
                        Descriptors.Add(new VCurve(27.5, 77.2, -39, 5.6));
                        Descriptors.Add(new VCurve(12.8, 67.5, -0.8, 7.7));
                        Descriptors.Add(new VCurve(1.1, 53.9, -0.2, 6.8));
                        Descriptors.Add(new VCurve(0, 50, -0.8, 14.7));
                        Descriptors.Add(new VCurve(1.1, 46.1, 0.8, 14.7));
                        Descriptors.Add(new VCurve(22.3, 25.4, 1.5, 11.5));
                        Descriptors.Add(new VCurve(50, 17.9, -0.4, 13.8));
                        Descriptors.Add(new VCurve(60, 18.8, -1, 4.6));
                        Descriptors.Add(new VLine(63.1, 13.4));
                        Descriptors.Add(new VCurve(64.6, 12.5, 1.5, 27.7));
                        Descriptors.Add(new VCurve(65.6, 12.8, -25, 8.3));
                        Descriptors.Add(new VCurve(67.4, 13.7, -8.7, 1.3));
                        Descriptors.Add(new VCurve(69.2, 14.7, 3.8, 1.4));
                        Descriptors.Add(new VCurve(71, 15.8, -2.1, -0.4));
                        Descriptors.Add(new VCurve(72, 16.4, 34.1, 0.9));
                        Descriptors.Add(new VCurve(72.9, 17.9, 3.4, 27.6));
                        Descriptors.Add(new VClose());
                        break;
                    }
                // Case 3 is the shortest sequence, with four elements after VMove(75, 42.9): two
                // VCurves, one VLine to (74.6, 38.2), and a closing VCurve back to the start.
                case 3: {
                        Descriptors.Add(new VMove(75, 42.9));
                        Descriptors.Add(new VCurve(70.6, 57, 0, 15.6));
                        Descriptors.Add(new VCurve(58.9, 66.2, 0, 15.5));
                        Descriptors.Add(new VLine(74.6, 38.2));
                        Descriptors.Add(new VCurve(75, 42.9, 4, 4.4));
                        Descriptors.Add(new VClose());
                        break;
                    }
                // Case 4 starts at (100, 50), the same point EyeSymbol's case 2 starts from. It
                // comes back there through (98.9, 53.9) at the start and (98.9, 46.1) near the
                // end.
                case 4: {
                        Descriptors.Add(new VMove(100, 50));
                        Descriptors.Add(new VCurve(98.9, 53.9, -3.2, 13.6));
                        Descriptors.Add(new VCurve(92.8, 61.9, -8.9, 4));
                        Descriptors.Add(new VCurve(73.4, 76.8, 1.1, 10.3));
                        Descriptors.Add(new VCurve(50, 82.1, -0.3, 11.4));
                        // This VLine and the one to (80.6, 27.3) are the only straight steps in
                        // case 4.
                        Descriptors.Add(new VLine(54.1, 74.8));
                        Descriptors.Add(new VCurve(76, 67.1, -0.4, -12.7));
                        Descriptors.Add(new VCurve(92.9, 50, -0.9, -10.6));
                        Descriptors.Add(new VCurve(77.1, 33.6, 1.3, -10));
                        Descriptors.Add(new VLine(80.6, 27.3));
                        Descriptors.Add(new VCurve(90.8, 35.9, -2.2, 5));
                        Descriptors.Add(new VCurve(98.9, 46.1, 3, 5.9));
                        Descriptors.Add(new VCurve(100, 50, 3.2, 13.6));
                        Descriptors.Add(new VClose());
                        break;
                    }
            }
            // When no case matched, Descriptors is still the empty list created above, never null.
            return Descriptors;
        }

        /// <summary>
        /// Five matches case labels 0 to 4 in Vectors, so adding or removing a case means changing
        /// this number with it.
        /// </summary>
        public override int Count {
            get { return 5; }
        }
        #endregion
    }
}
