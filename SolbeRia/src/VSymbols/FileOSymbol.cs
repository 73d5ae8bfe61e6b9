/*
 * Supplies three vector sequences for one symbol, the same three that open every other class in
 * this document. Vectors builds one list per index 0 to 2 from constants, and Count reports 3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class FileOSymbol : AVSymbol
    {

        /// <summary>
        /// Returns TextEditorIcons, unlike the other four classes in this document, which return
        /// FileTypeIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TextEditorIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FileO; }
        }

        /// <summary>
        /// Builds a fresh list on each call; any Index other than 0, 1 or 2 gives an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index)
            {
                case 0:

                    // The pairs in sequence 0 run 7.1 to 92.9 and 0.0 to 100.0, enclosing every
                    // pair of sequences 1 and 2.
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

                    // A VCurve with third value 0.3 is followed by one with -0.3, both with fourth
                    // value 20.7. The same pairing recurs through sequence 0.
                    list.Add(new VCurve(58.7, 34.2, 0.3, 20.7));

                    list.Add(new VCurve(57.1, 30.4, -0.3, 20.7));

                    list.Add(new VLine(57.1, 7.1));

                    list.Add(new VLine(14.3, 7.1));

                    list.Add(new VLine(14.3, 92.9));

                    list.Add(new VLine(85.7, 92.9));

                    list.Add(new VClose());

                    break;
            }

            return list;
        }

        public override int Count
        {
            // Returns 3, the number of cases in Vectors.
            get { return 3; }
        }

    }
}
