/*
 * Draws a cloud with a downward arrow as two closed paths on a 0–100 grid, chosen by a switch on
 * Index. Part 0 is the arrow and part 1 the cloud outline. Count returns 2, and any other index
 * yields an empty list. The cloud's points nearly match CloudSymbol's single path, differing by
 * 0.1 in two places, and several curve arguments differ.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class CloudDownloadSymbol : AVSymbol
    {
        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TechIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.CloudDownload;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The arrow runs from its head's right corner (66.7,55) in to the shaft at x
                    // 53.3, along the shaft to y 33.3, and across to x 40. It then goes back to y
                    // 53.3, out to the head's left corner near x 26.7, down to the rounded tip
                    // around (46.7,75), and back to the start.
                    ret.Add(new VMove(66.7, 55));
                    ret.Add(new VCurve(66.2, 53.8, 2.8, -20.7));
                    ret.Add(new VCurve(65, 53.3, -2.8, -20.7));
                    ret.Add(new VLine(53.3, 53.3));
                    ret.Add(new VLine(53.3, 35));
                    ret.Add(new VCurve(52.8, 33.8, -1, -20.7));
                    ret.Add(new VCurve(51.7, 33.3, 1, -20.7));
                    ret.Add(new VLine(41.7, 33.3));
                    ret.Add(new VCurve(40.5, 33.8, -1, -20.7));
                    ret.Add(new VCurve(40, 35, 1, -20.7));
                    ret.Add(new VLine(40, 53.3));
                    ret.Add(new VLine(28.3, 53.3));
                    ret.Add(new VCurve(27.2, 53.8, -1, -20.7));
                    ret.Add(new VCurve(26.7, 55, 1, -20.7));
                    ret.Add(new VCurve(27.1, 56.2, 2.8, -20.7));
                    ret.Add(new VLine(45.5, 74.5));
                    ret.Add(new VCurve(46.7, 75, -2.8, -20.7));
                    ret.Add(new VCurve(47.9, 74.5, 2.8, -20.7));
                    ret.Add(new VLine(66.1, 56.2));
                    ret.Add(new VCurve(66.7, 55, 7.4, -17.8));
                    ret.Add(new VClose());
                    break;
                case 1:
                    // The cloud spans x 0–100 and y 13.3–86.7, with a flat base from (80,86.7) to
                    // (23.3,86.7). The arrow of part 0 (x 26.7–66.7, y 33.3–75) lies within those
                    // bounds.
                    ret.Add(new VMove(100, 66.7));
                    ret.Add(new VCurve(94.1, 80.8, 0, 20.7));
                    ret.Add(new VCurve(80, 86.7, 0, 20.7));
                    ret.Add(new VLine(23.3, 86.7));
                    ret.Add(new VCurve(6.8, 79.8, -0.2, 20.7));
                    ret.Add(new VCurve(0, 63.3, 0.2, 20.7));
                    ret.Add(new VCurve(3.6, 50.8, -0.1, 14.6));
                    ret.Add(new VCurve(13.4, 42.2, 0, 14.6));
                    ret.Add(new VCurve(13.3, 40, 19.8, 1.4));
                    ret.Add(new VCurve(21.1, 21.1, 0, 20.7));
                    ret.Add(new VCurve(40, 13.3, 0, 20.7));
                    ret.Add(new VCurve(54.9, 17.9, 0, 15.2));
                    ret.Add(new VCurve(64.7, 29.9, 0.1, 15.2));
                    ret.Add(new VCurve(73.3, 26.7, -0.2, 18.8));
                    ret.Add(new VCurve(82.8, 30.6, 0, 20.7));
                    ret.Add(new VCurve(86.7, 40, 0, 20.7));
                    ret.Add(new VCurve(84.5, 47.2, 0.6, 15));
                    ret.Add(new VCurve(95.7, 54.2, 0, 17.2));
                    ret.Add(new VCurve(100, 66.7, 0, 17.5));
                    ret.Add(new VClose());
                    break;
            }
            return ret;
        }
        public override int Count
        {
            get { return 2; }
        }

        #endregion AVSymbol Overrides
    }
}
