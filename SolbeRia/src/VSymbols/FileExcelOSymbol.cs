/*
 * Supplies the vector elements for one symbol as separate numbered sequences. A caller reads Count
 * to learn how many sequences there are, then calls Vectors with each index from 0 up to Count
 * minus 1 and receives a fresh list for that index. Each sequence opens with a VMove, continues
 * with VLine and VCurve elements, and ends with a VClose. Category and Name are fixed values that
 * identify the symbol to the rest of the program. Sequences 0 to 2 are the same in every class of
 * this document, and sequence 3 is built only by this class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Derives from AVSymbol and overrides its members; it holds no fields, so every answer is
    /// computed from constants on each call.
    /// </summary>
    public class FileExcelOSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FileExcelO; }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change the result without affecting
        /// later calls. An Index with no matching case, such as 4 or -1, falls through the switch
        /// and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index)
            {
                case 0:

                    // Sequence 0 has the widest range in this class: first values 7.1 to 92.9 and
                    // second values 0.0 to 100.0. It finishes at (71.7, 3.8), not at its start
                    // (89.1, 21.2), and VClose follows with no VLine back.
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
                    // Sequence 1 stays within 64.3 to 85.3 and 7.6 to 28.6, and its last VCurve
                    // lands back on the starting pair (64.3, 7.6).
                    list.Add(new VMove(64.3, 7.6));

                    list.Add(new VLine(64.3, 28.6));

                    list.Add(new VLine(85.3, 28.6));

                    list.Add(new VCurve(84.0, 26.3, 15.1, -10.5));

                    list.Add(new VLine(66.6, 8.8));

                    list.Add(new VCurve(64.3, 7.6, -15.1, -10.5));

                    list.Add(new VClose());

                    break;

                case 2:
                    // Sequence 2 lies inside sequence 0's range: 14.3 to 85.7 against 7.1 to 92.9
                    // in the first value, and 7.1 to 92.9 against 0.0 to 100.0 in the second.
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
                    // Sequence 3 is close to mirror-symmetric about a first value near 50. Its
                    // outer ends 31.1 and 68.8 sum to 99.9, and its second values step between
                    // 42.9, 48.8, 79.8 and 85.7. A final VLine returns to the start (31.1, 79.8)
                    // before VClose.
                    list.Add(new VMove(31.1, 79.8));

                    list.Add(new VLine(31.1, 85.7));

                    list.Add(new VLine(46.8, 85.7));

                    list.Add(new VLine(46.8, 79.8));

                    list.Add(new VLine(42.6, 79.8));

                    list.Add(new VLine(48.3, 70.8));

                    // In this run of VCurve steps, neighbouring pairs are less than 1.0 apart, for
                    // example 48.9 to 49.3 to 49.5 in the first value. The third and fourth values
                    // change sign from step to step, so copy them exactly when moving a nearby
                    // pair.
                    list.Add(new VCurve(48.9, 69.9, -5.5, -3.4));

                    list.Add(new VCurve(49.3, 69.1, 19.5, 1.6));

                    list.Add(new VCurve(49.5, 68.9, 37.6, 14.2));

                    list.Add(new VLine(49.6, 68.9));

                    list.Add(new VCurve(49.9, 69.5, -14, -8.0));

                    list.Add(new VCurve(50.1, 69.9, 1.0, -3.9));

                    list.Add(new VCurve(50.5, 70.3, -7, -1.0));

                    list.Add(new VCurve(50.8, 70.8, 3.3, 0.4));

                    list.Add(new VLine(56.8, 79.8));

                    list.Add(new VLine(52.6, 79.8));

                    list.Add(new VLine(52.6, 85.7));

                    list.Add(new VLine(68.8, 85.7));

                    list.Add(new VLine(68.8, 79.8));

                    list.Add(new VLine(65.0, 79.8));

                    list.Add(new VLine(54.3, 64.6));

                    list.Add(new VLine(65.2, 48.8));

                    list.Add(new VLine(68.9, 48.8));

                    list.Add(new VLine(68.9, 42.9));

                    list.Add(new VLine(53.3, 42.9));

                    list.Add(new VLine(53.3, 48.8));

                    list.Add(new VLine(57.5, 48.8));

                    list.Add(new VLine(51.7, 57.7));

                    list.Add(new VCurve(51.2, 58.6, -8.2, 1.1));

                    list.Add(new VCurve(50.7, 59.4, 19.2, 1.7));

                    list.Add(new VLine(50.6, 59.5));

                    list.Add(new VLine(50.4, 59.5));

                    list.Add(new VCurve(50.2, 59.0, -14, -8.0));

                    list.Add(new VCurve(49.2, 57.7, -6.6, -6.0));

                    list.Add(new VLine(43.3, 48.8));

                    list.Add(new VLine(47.5, 48.8));

                    list.Add(new VLine(47.5, 42.9));

                    list.Add(new VLine(31.4, 42.9));

                    list.Add(new VLine(31.4, 48.8));

                    list.Add(new VLine(35.2, 48.8));

                    list.Add(new VLine(45.7, 64.0));

                    list.Add(new VLine(34.9, 79.8));

                    list.Add(new VLine(31.1, 79.8));

                    list.Add(new VClose());

                    break;
            }

            return list;
        }

        /// <summary>
        /// Returns 4, one more than the highest case in Vectors. Adding or removing a case requires
        /// changing this value to match, because indexes from Count upward return an empty list.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }

    }
}
