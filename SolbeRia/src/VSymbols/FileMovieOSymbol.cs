/*
 * Provides the vector elements for one symbol as five numbered sequences, each a list that opens
 * with VMove and ends with VClose. Count tells a caller how many indexes Vectors answers, and
 * Vectors builds the list for one index from constants only. Sequences 0 to 2 repeat those of the
 * other classes in this document, while 3 and 4 are specific to this class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class FileMovieOSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FileMovieO; }
        }

        /// <summary>
        /// Returns a new list on each call; an Index outside 0 to 4 returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index)
            {
                case 0:

                    // Sequence 0 is identical in all five classes here, so editing it in one class
                    // alone makes that class's sequence 0 differ from the others.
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
                    // Sequence 3 spans 21.4 to 57.1 and 42.9 to 78.6, both 35.7 wide. Between each
                    // pair of VLine steps come two VCurve steps, for example (57.1, 71.4) to
                    // (55.0, 76.5) to (50.0, 78.6).
                    list.Add(new VMove(50.0, 42.9));

                    // Every VCurve in this sequence alternates -1.0 and 1.0 as its third value and
                    // keeps 20.7 as its fourth.
                    list.Add(new VCurve(55.0, 45.0, -1.0, 20.7));

                    list.Add(new VCurve(57.1, 50.0, 1.0, 20.7));

                    list.Add(new VLine(57.1, 71.4));

                    list.Add(new VCurve(55.0, 76.5, -1.0, 20.7));

                    list.Add(new VCurve(50.0, 78.6, 1.0, 20.7));

                    list.Add(new VLine(28.6, 78.6));

                    list.Add(new VCurve(23.5, 76.5, -1.0, 20.7));

                    list.Add(new VCurve(21.4, 71.4, 1.0, 20.7));

                    list.Add(new VLine(21.4, 50.0));

                    list.Add(new VCurve(23.5, 45.0, -1.0, 20.7));

                    list.Add(new VCurve(28.6, 42.9, 1.0, 20.7));

                    list.Add(new VLine(50.0, 42.9));

                    list.Add(new VClose());

                    break;

                case 4:
                    // Sequence 4's first values run from 60.7 to 78.6, never reaching back to 57.1
                    // where sequence 3 ends. Its second values, 42.9 to 78.6, match sequence 3's
                    // range exactly.
                    list.Add(new VMove(77.5, 43.0));

                    list.Add(new VCurve(78.6, 44.6, -0.8, 33.8));

                    list.Add(new VLine(78.6, 76.8));

                    list.Add(new VCurve(77.5, 78.5, 0.8, 33.8));

                    list.Add(new VCurve(76.8, 78.6, 17.6, 5.4));

                    list.Add(new VCurve(75.5, 78.1, 2.8, 20.7));

                    // The runs from (75.5, 78.1) to (60.7, 63.2) and from (60.7, 58.2) to (75.5,
                    // 43.4) each change by about 14.8 in both values, so they mirror each other
                    // about a second value near 60.7.
                    list.Add(new VLine(60.7, 63.2));

                    list.Add(new VLine(60.7, 58.2));

                    list.Add(new VLine(75.5, 43.4));

                    list.Add(new VCurve(76.8, 42.9, -2.8, 20.7));

                    list.Add(new VCurve(77.5, 43.0, -17.6, 5.4));

                    list.Add(new VClose());

                    break;
            }

            return list;
        }

        /// <summary>
        /// Returns 5 to match cases 0 to 4 of Vectors; keep the two in step when adding or removing
        /// a sequence.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }

    }
}
