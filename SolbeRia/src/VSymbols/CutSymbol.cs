/*
 * Defines the Cut symbol as seven separately indexed closed outlines, and each request for a piece
 * fills a new list of vector elements. A caller asks Vectors for one piece at a time by index,
 * from 0 up to Count minus 1. Each case starts with a VMove, adds VLine and VCurve steps, and ends
 * with VClose. Category and Name are constant overrides that file the symbol under the text editor
 * group as the Cut entry. All coordinates in the file lie between 0 and 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields. Every value it reports comes from constants in the overrides below, so
    /// instances carry no state between calls.
    /// </summary>
    public class CutSymbol: AVSymbol
    {
        #region Properties

        /// <summary>
        /// Fixed category, returning the same enum value on every read.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons; } }
        /// <summary>
        /// Identifies this class as the Cut entry of the Symbols enum.
        /// </summary>
        public override Symbols Name { get { return Symbols.Cut; } }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a new list on each call, so a caller can change the result without affecting
        /// later calls. Index picks one piece through the switch. Any value with no matching case,
        /// such as 7 or -1, skips every Add and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Declare Elements
            List<IVElement> Elements = new List<IVElement>();

            // Handle Case
            switch (Index)
            {
                // Small closed loop that starts and ends at (53.7, 46.5). Its eight curve end
                // points span x 50.2 to 57.3 and y 46.5 to 53.5, so it sits near (53.7, 50).
                case 0:
                    Elements.Add(new VMove(53.7, 46.5));
                    Elements.Add(new VCurve(56.2, 47.5, -1, 20.7));
                    Elements.Add(new VCurve(57.3, 50, 1, 20.7));
                    Elements.Add(new VCurve(56.2, 52.5, -1, 20.7));
                    Elements.Add(new VCurve(53.7, 53.5, 1, 20.7));
                    Elements.Add(new VCurve(51.2, 52.5, -1, 20.7));
                    Elements.Add(new VCurve(50.2, 50, 1, 20.7));
                    Elements.Add(new VCurve(51.2, 47.5, -1, 20.7));
                    Elements.Add(new VCurve(53.7, 46.5, 1, 20.7));
                    Elements.Add(new VClose());
                    break;

                // Largest piece: 44 elements, counting the move and the close, starting from
                // (70.4, 50). Many of its points pair across y = 50, for instance (98.4, 72) with
                // (98.4, 28) and (87.5, 81.5) with (87.5, 18.5).
                case 1:
                    Elements.Add(new VMove(70.4, 50));
                    Elements.Add(new VLine(98.4, 72));
                    Elements.Add(new VCurve(99.8, 75.2, -1.6, 28.4));
                    Elements.Add(new VCurve(97.9, 78, 1.2, 25.4));
                    Elements.Add(new VLine(90.8, 81.5));
                    Elements.Add(new VCurve(89.2, 81.9, -2.1, 12.6));
                    Elements.Add(new VCurve(87.5, 81.5, 1.4, 13.3));
                    Elements.Add(new VLine(49.3, 60));
                    Elements.Add(new VLine(43.2, 63.7));
                    Elements.Add(new VCurve(42.5, 64, 18.6, 4.7));
                    Elements.Add(new VCurve(43, 69.3, 1.5, 9.1));
                    Elements.Add(new VCurve(39.9, 77.5, -2.8, 13.2));
                    Elements.Add(new VCurve(32.6, 84.3, -3.6, 10));
                    Elements.Add(new VCurve(17.3, 89, 2.1, 14.5));
                    Elements.Add(new VCurve(5, 84.7, 4.5, 19.2));
                    Elements.Add(new VCurve(0.6, 73.2, -0.1, 24.4));
                    Elements.Add(new VCurve(3.7, 65.1, -3.3, 13));
                    Elements.Add(new VCurve(11, 58.2, -3.2, 9.9));
                    Elements.Add(new VCurve(26.4, 53.5, 1.9, 14.5));
                    Elements.Add(new VCurve(34.7, 55.3, 2.7, 10.8));
                    Elements.Add(new VCurve(36, 54, 0, 9.1));
                    Elements.Add(new VLine(42.7, 50));
                    Elements.Add(new VLine(36, 46));
                    Elements.Add(new VCurve(34.7, 44.7, 0, 9.1));
                    Elements.Add(new VCurve(26.4, 46.5, -2.7, 10.8));
                    Elements.Add(new VCurve(11, 41.8, -1.9, 14.5));
                    Elements.Add(new VCurve(3.7, 34.9, 3.2, 9.9));
                    Elements.Add(new VCurve(0.6, 26.8, 3.3, 13));
                    Elements.Add(new VCurve(1.5, 20.5, 0.7, 11.4));
                    Elements.Add(new VCurve(5, 15.4, -0.1, 12));
                    Elements.Add(new VCurve(17.3, 11, -4.8, 19.5));
                    Elements.Add(new VCurve(32.6, 15.7, -2.1, 14.5));
                    Elements.Add(new VCurve(39.9, 22.5, 3.3, 10.3));
                    Elements.Add(new VCurve(43, 30.7, 2.9, 13.1));
                    Elements.Add(new VCurve(42.5, 36, -1.5, 9.1));
                    Elements.Add(new VCurve(43.2, 36.3, -18.6, 4.7));
                    Elements.Add(new VLine(49.3, 40));
                    Elements.Add(new VLine(87.5, 18.5));
                    Elements.Add(new VCurve(89.2, 18.1, -1.4, 13.3));
                    Elements.Add(new VCurve(90.8, 18.5, 2.1, 12.6));
                    Elements.Add(new VLine(97.9, 22));
                    Elements.Add(new VCurve(99.8, 24.8, -1.2, 25.4));
                    Elements.Add(new VCurve(98.4, 28, 1.6, 28.4));
                    Elements.Add(new VClose());
                    break;

                // Upper loop in the left half, spanning x 9.9 to 33.8 and y 19.9 to 37.6. Its last
                // curve returns to the start (32.6, 35.6) before VClose.
                case 2:
                    Elements.Add(new VMove(32.6, 35.6));
                    Elements.Add(new VCurve(33.8, 29.6, -4.5, -33.8));
                    Elements.Add(new VCurve(27.9, 23.1, -8.4, -16.3));
                    Elements.Add(new VCurve(17.3, 19.9, 2.4, -14.6));
                    Elements.Add(new VCurve(11, 21.9, 9.5, -18.9));
                    Elements.Add(new VCurve(9.9, 27.8, -4.5, -33.8));
                    Elements.Add(new VCurve(15.7, 34.3, -8.4, -16.3));
                    Elements.Add(new VCurve(26.4, 37.6, 2.4, -14.6));
                    Elements.Add(new VCurve(32.6, 35.6, 9.5, -18.9));
                    Elements.Add(new VClose());
                    break;

                // Lower counterpart of case 2, with its end points reflected across y = 50. For
                // example, (33.8, 29.6) in case 2 becomes (33.8, 70.4) here, since 100 - 29.6 =
                // 70.4.
                case 3:
                    Elements.Add(new VMove(27.9, 76.9));
                    Elements.Add(new VCurve(33.8, 70.4, 8.4, -16.3));
                    Elements.Add(new VCurve(32.6, 64.4, 4.5, -33.8));
                    Elements.Add(new VCurve(26.4, 62.4, -9.5, -18.9));
                    Elements.Add(new VCurve(15.7, 65.7, -2.4, -14.6));
                    Elements.Add(new VCurve(9.9, 72.2, 8.4, -16.3));
                    Elements.Add(new VCurve(11, 78.1, 4.5, -33.8));
                    Elements.Add(new VCurve(17.3, 80.1, -9.5, -18.9));
                    Elements.Add(new VCurve(27.9, 76.9, -2.4, -14.6));
                    Elements.Add(new VClose());
                    break;

                // Small piece between y 39.4 and 46.1 and roughly x 38 to 46. It is made mostly of
                // short lines, with four curves near its end.
                case 4:
                    Elements.Add(new VMove(37.8, 42.9));
                    Elements.Add(new VLine(43.1, 46.1));
                    Elements.Add(new VLine(43.1, 45.5));
                    Elements.Add(new VCurve(44.9, 42.4, -2.3, 28.1));
                    Elements.Add(new VLine(45.7, 42));
                    Elements.Add(new VLine(41.3, 39.4));
                    Elements.Add(new VLine(39.9, 40.8));
                    Elements.Add(new VCurve(39.3, 41.4, -21.5, -1.4));
                    Elements.Add(new VCurve(38.7, 42.1, 12.5, 4.2));
                    Elements.Add(new VCurve(38.4, 42.3, 3.1, 3.5));
                    Elements.Add(new VCurve(38.3, 42.4, 13.9, -3.3));
                    Elements.Add(new VClose());
                    break;

                // Piece running from (50.2, 55.3) out to x 96.3 at y 25.2 and back through (46.6,
                // 45.5). It covers y 21.6 to 60.6 and shares the x 37.8 to 46.6 region with case
                // 4.
                case 5:
                    Elements.Add(new VMove(50.2, 55.3));
                    Elements.Add(new VLine(55.5, 57.1));
                    Elements.Add(new VLine(96.3, 25.2));
                    Elements.Add(new VLine(89.2, 21.6));
                    Elements.Add(new VLine(46.6, 45.5));
                    Elements.Add(new VLine(46.6, 51.8));
                    Elements.Add(new VLine(37.8, 57.1));
                    Elements.Add(new VLine(38.3, 57.5));
                    Elements.Add(new VCurve(38.7, 57.9, -19.4, -2.4));
                    Elements.Add(new VCurve(39.3, 58.5, -15.3, 1.5));
                    Elements.Add(new VCurve(39.9, 59.2, 15.3, -1.5));
                    Elements.Add(new VLine(41.3, 60.6));
                    Elements.Add(new VClose());
                    break;

                // Shortest piece: a move, three lines and one curve ending at (57, 60.2), then
                // VClose. It covers x 57 to 96.3 and y 52.2 to 78.4.
                case 6:
                    Elements.Add(new VMove(89.2, 78.4));
                    Elements.Add(new VLine(96.3, 74.8));
                    Elements.Add(new VLine(67.5, 52.2));
                    Elements.Add(new VLine(57.7, 59.9));
                    Elements.Add(new VCurve(57, 60.2, -28.4, 11.5));
                    Elements.Add(new VClose());
                    break;
            }

            // Return Elements
            return Elements;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, which is 7 here for cases 0 through 6. That
        /// way each index below Count yields a non-empty list.
        /// </summary>
        public override int Count { get { return 7; } }

        #endregion
    }
}
