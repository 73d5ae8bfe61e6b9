/*
 * Supplies eight vector sequences for one symbol, the most of any class in this document. Count
 * reports 8, and Vectors builds the list for each index 0 to 7 from constants. Sequences 0 to 2
 * match those of the other classes here, and sequence 3 is a long run made mostly of VCurve steps.
 * Sequences 4 to 7 are short runs whose pairs all fall within the range of sequence 3. Every
 * sequence starts with VMove and ends with VClose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class FilePdfOSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FilePdfO; }
        }

        /// <summary>
        /// Makes a new list on each call; an Index outside 0 to 7 matches no case and returns an
        /// empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index)
            {
                case 0:

                    // Sequence 0 is the same as in the other classes of this document, so a change
                    // here alone makes this class's sequence 0 differ from theirs.
                    list.Add(new VMove(89.1, 21.2));

                    list.Add(new VCurve(91.7, 25.4, -7.0, 9.7));

                    list.Add(new VCurve(92.9, 30.4, 6.8, 9.8));

                    list.Add(new VLine(92.9, 94.6));

                    list.Add(new VCurve(91.3, 98.4, 0.3, 20.7));

                    list.Add(new VCurve(87.5, 100.0, -0.3, 20.7));

                    list.Add(new VLine(12.5, 100.0));

                    list.Add(new VCurve(8.7, 98.4, 0.3, 20.7));

                    list.Add(new VCurve(7.1, 94.6, -0.3, 20.7));

                    list.Add(new VLine(7.1, 5.4));

                    list.Add(new VCurve(8.7, 1.6, 0.3, 20.7));

                    list.Add(new VCurve(12.5, 0.0, -0.3, 20.7));

                    list.Add(new VLine(62.5, 0.0));

                    list.Add(new VCurve(67.4, 1.1, -6.8, 9.8));

                    list.Add(new VCurve(71.7, 3.8, 7.0, 9.7));

                    list.Add(new VClose());

                    break;

                case 1:
                    list.Add(new VMove(64.3, 7.6));

                    list.Add(new VLine(64.3, 28.6));

                    list.Add(new VLine(85.3, 28.6));

                    list.Add(new VCurve(84.0, 26.3, 15.1, -10.5));

                    list.Add(new VLine(66.6, 8.8));

                    list.Add(new VCurve(64.3, 7.6, -15.1, -10.5));

                    list.Add(new VClose());

                    break;

                case 2:
                    list.Add(new VMove(85.7, 92.9));

                    list.Add(new VLine(85.7, 35.7));

                    list.Add(new VLine(62.5, 35.7));

                    list.Add(new VCurve(58.7, 34.2, 0.3, 20.7));

                    list.Add(new VCurve(57.1, 30.4, -0.3, 20.7));

                    list.Add(new VLine(57.1, 7.1));

                    list.Add(new VLine(14.3, 7.1));

                    list.Add(new VLine(14.3, 92.9));

                    list.Add(new VLine(85.7, 92.9));

                    list.Add(new VClose());

                    break;

                case 3:
                    // Sequence 3 starts and finishes at (57.0, 59.8), reaching 21.5 to 78.2 in its
                    // first values and 28.6 to 85.7 in its second. Most steps are VCurve, with a
                    // few VLine steps where a pair barely moves, such as (46.1, 28.6) to (47.3,
                    // 28.6).
                    list.Add(new VMove(57.0, 59.8));

                    list.Add(new VCurve(61.7, 62.9, -8.5, -3.3));

                    list.Add(new VCurve(68.2, 62.5, 0.6, 3.0));

                    list.Add(new VCurve(78.1, 65.2, 27.1, 21.4));

                    list.Add(new VCurve(78.2, 68.1, -6.6, 29.1));

                    list.Add(new VCurve(78.2, 68.2, -10.0, 20.0));

                    list.Add(new VLine(78.1, 68.4));

                    list.Add(new VLine(78.1, 68.4));

                    list.Add(new VCurve(74.1, 70.5, -21.2, 38.1));

                    list.Add(new VCurve(67.7, 69.4, -9.5, 7.0));

                    list.Add(new VCurve(60.4, 66.5, -0.4, 4.8));

                    // In this sequence the third values swing from -32.0 to 33.1 and often change
                    // sign between neighbours. Copy them exactly when moving a nearby pair.
                    list.Add(new VCurve(38.6, 71.1, 5.2, -5.6));

                    list.Add(new VCurve(25.1, 85.7, 33.1, 18.3));

                    list.Add(new VCurve(23.5, 85.3, 0.4, 12.6));

                    list.Add(new VLine(22.2, 84.7));

                    list.Add(new VCurve(21.8, 84.4, -32.0, -1.6));

                    list.Add(new VCurve(21.5, 82.4, -18.5, 22.5));

                    list.Add(new VCurve(24.6, 77.3, -13.8, 12.3));

                    list.Add(new VCurve(32.0, 71.9, -8.2, 8.5));

                    list.Add(new VCurve(33.3, 72.2, -2.6, 51.5));

                    list.Add(new VCurve(33.4, 72.4, 10.0, 20.0));

                    list.Add(new VCurve(39.3, 61.4, -5.6, -2.3));

                    list.Add(new VCurve(45.1, 46.8, 3.7, -4.6));

                    list.Add(new VCurve(43.4, 37.9, 2.4, 5.0));

                    list.Add(new VCurve(43.8, 30.8, 10.4, 8.2));

                    list.Add(new VCurve(46.1, 28.6, 11.3, 36.9));

                    list.Add(new VLine(47.3, 28.6));

                    list.Add(new VLine(47.4, 28.6));

                    list.Add(new VCurve(49.3, 29.4, 5.5, 23.8));

                    list.Add(new VCurve(49.8, 33.2, -16.2, 22.0));

                    list.Add(new VCurve(49.6, 33.6, 20.0, 10.0));

                    list.Add(new VCurve(49.7, 34.1, -11.5, 7.7));

                    list.Add(new VLine(49.7, 35.8));

                    list.Add(new VCurve(48.9, 46.5, 13.8, 3.6));

                    list.Add(new VCurve(57.0, 59.8, 10.4, -13.9));

                    list.Add(new VClose());

                    break;

                case 4:
                    // Sequence 4 returns to its start (24.9, 82.7) after three VCurve steps. It
                    // stays within 24.9 to 32.5 and 73.9 to 82.7, inside sequence 3's range.
                    list.Add(new VMove(24.9, 82.7));

                    list.Add(new VCurve(32.5, 73.9, -25.0, -11.3));

                    list.Add(new VCurve(27.7, 78.6, 3.2, -5.3));

                    list.Add(new VCurve(24.9, 82.7, 13.9, -6.6));

                    list.Add(new VClose());

                    break;

                case 5:
                    // Sequence 5 is the narrowest: its first values are confined to 47.0 to 48.0,
                    // while its second values run 31.1 to 38.7. Several VCurve steps change a pair
                    // by only 0.1, as from (47.9, 33.3) to (47.9, 33.2).
                    list.Add(new VMove(47.1, 31.4));

                    list.Add(new VCurve(47.0, 38.7, -18.0, -10.9));

                    list.Add(new VCurve(47.4, 36.3, -34.1, 0.3));

                    list.Add(new VCurve(47.8, 33.9, -43.2, 1.1));

                    list.Add(new VCurve(48.0, 33.4, -5.0, 10.0));

                    list.Add(new VCurve(47.9, 33.3, 10.0, 20.0));

                    list.Add(new VCurve(47.9, 33.2, 10.0, -20.0));

                    list.Add(new VCurve(47.9, 33.1, -10.0, 20.0));

                    list.Add(new VCurve(47.2, 31.1, 4.9, -17.1));

                    list.Add(new VCurve(47.1, 31.2, -10.0, 20.0));

                    list.Add(new VLine(47.1, 31.4));

                    list.Add(new VClose());

                    break;

                case 6:
                    // Sequence 6 covers 40.2 to 56.0 and 52.6 to 68.2 and closes back on (40.2,
                    // 68.2).
                    list.Add(new VMove(40.2, 68.2));

                    list.Add(new VCurve(56.0, 63.7, -1.0, 5.0));

                    list.Add(new VCurve(55.3, 63.2, -36.3, 2.3));

                    list.Add(new VCurve(54.4, 62.4, 16.3, 2.9));

                    list.Add(new VCurve(47.3, 52.6, -4.5, 10.3));

                    list.Add(new VCurve(42.7, 63.6, -8.0, 4.0));

                    list.Add(new VCurve(40.2, 68.2, 17.3, 0.3));

                    list.Add(new VClose());

                    break;

                case 7:
                    // Sequence 7 is a thin run: its second values stay between 66.0 and 67.6 while
                    // its first values reach from 68.4 to 76.3.
                    list.Add(new VMove(76.2, 67.4));

                    list.Add(new VCurve(68.4, 66.0, -30.5, -13.8));

                    list.Add(new VCurve(75.3, 67.6, 13.2, -8.3));

                    list.Add(new VCurve(76.3, 67.5, 27.5, -4.3));

                    list.Add(new VCurve(76.2, 67.4, -26.9, -15.4));

                    list.Add(new VClose());

                    break;
            }

            return list;
        }

        /// <summary>
        /// Returns 8 to match cases 0 to 7. A new case in Vectors needs this value raised, or that
        /// case will sit past the reported count.
        /// </summary>
        public override int Count
        {
            get { return 8; }
        }

    }
}
