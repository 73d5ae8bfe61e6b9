/*
 * Supplies five vector sequences for one symbol: Count reports 5, and Vectors builds a fresh list
 * for each index 0 to 4 from constants. The first three sequences repeat those of the other
 * classes in this document. Sequence 3 is built only from VLine steps, and sequence 4 only from
 * VCurve steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class FilePhotoOSymbol : AVSymbol
    {

        public override SymbolCategories Category
        {
            get { return SymbolCategories.FileTypeIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FilePhotoO; }
        }

        /// <summary>
        /// Index values outside 0 to 4 skip every case and yield an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index)
            {
                case 0:

                    // This sequence is shared with every class here. Its VCurve third values come
                    // in pairs: 0.3 then -0.3 in the middle, and -7.0 then 6.8 or -6.8 then 7.0 at
                    // its two ends.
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
                    // Sequence 3 has six VLine steps after its VMove and does not return to (78.6,
                    // 67.9); its last pair (60.7, 50.0) is followed only by VClose. Its pairs lie
                    // within 21.4 to 78.6 and 50.0 to 85.7.
                    list.Add(new VMove(78.6, 67.9));

                    list.Add(new VLine(78.6, 85.7));

                    list.Add(new VLine(21.4, 85.7));

                    list.Add(new VLine(21.4, 75.0));

                    list.Add(new VLine(32.1, 64.3));

                    list.Add(new VLine(39.3, 71.4));

                    list.Add(new VLine(60.7, 50.0));

                    list.Add(new VClose());

                    break;

                case 4:
                    // Sequence 4 visits eight pairs around (32.1, 46.4). Each pair is 10.7 or 10.8
                    // away along one value, or about 7.6 along both: for example, 57.1 - 46.4 =
                    // 10.7, 42.9 - 32.1 = 10.8 and 39.7 - 32.1 = 7.6. The sequence ends back at
                    // (32.1, 57.1).
                    list.Add(new VMove(32.1, 57.1));

                    list.Add(new VCurve(24.6, 54.0, 0.3, 20.7));

                    list.Add(new VCurve(21.4, 46.4, -0.3, 20.7));

                    list.Add(new VCurve(24.6, 38.8, 0.3, 20.7));

                    list.Add(new VCurve(32.1, 35.7, -0.3, 20.7));

                    list.Add(new VCurve(39.7, 38.8, 0.3, 20.7));

                    list.Add(new VCurve(42.9, 46.4, -0.3, 20.7));

                    list.Add(new VCurve(39.7, 54.0, 0.3, 20.7));

                    list.Add(new VCurve(32.1, 57.1, -0.3, 20.7));

                    list.Add(new VClose());

                    break;
            }

            return list;
        }

        /// <summary>
        /// Returns 5 to match cases 0 to 4 of Vectors.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }

    }
}
