/*
 * Supplies a six-path symbol: a long diagonal band (index 1), a small four-sided piece lying
 * across it (index 0), and four star shapes (indices 2 to 5) around it. Only the band uses VCurve,
 * at its corners. The other five paths are built from VLine alone. Count reports 6, matching cases
 * 0 to 5 of Vectors.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
	public class MagicSymbol : AVSymbol
	{
		public override SymbolCategories Category {
            get {
                return SymbolCategories.MiscIcons;
            }
        }
        public override Symbols Name {
            get {
                return Symbols.Magic;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> D = new List<IVElement>();
            switch (Index) {
                // Four-sided piece whose corners satisfy x + y = 106.5 on one side and x + y =
                // 93.5 on the other. Both sides fall inside the band of case 1, whose long edges
                // lie at x + y = 82.4 and 117.6.
                case 0:
                    D.Add(new VMove(71, 35.5));
                    D.Add(new VLine(88.9, 17.6));
                    D.Add(new VLine(82.4, 11.1));
                    D.Add(new VLine(64.5, 29));
                    D.Add(new VClose());
                    break;
                // The band runs from near (0, 84.1) to near (98.4, 17.6). Both long edges have
                // slope -1, e.g. (1.1, 81.3) to (79.7, 2.7). The trailing pairs alternate between
                // (1.7, 20.7) and (-1.7, 20.7).
                case 1:
                    D.Add(new VMove(98.4, 17.6));
                    D.Add(new VCurve(97.3, 20.3, 1.7, 20.7));
                    D.Add(new VLine(18.7, 98.9));
                    D.Add(new VCurve(15.9, 100, -1.7, 20.7));
                    D.Add(new VCurve(13.2, 98.9, 1.7, 20.7));
                    D.Add(new VLine(1.1, 86.8));
                    D.Add(new VCurve(0, 84.1, -1.7, 20.7));
                    D.Add(new VCurve(1.1, 81.3, 1.7, 20.7));
                    D.Add(new VLine(79.7, 2.7));
                    D.Add(new VCurve(82.4, 1.6, -1.7, 20.7));
                    D.Add(new VCurve(85.2, 2.7, 1.7, 20.7));
                    D.Add(new VLine(97.3, 14.8));
                    D.Add(new VCurve(98.4, 17.6, -1.7, 20.7));
                    D.Add(new VClose());
                    break;
                // Star centred on (14, 7.8). Its four outer points lie 7.8 from the centre along
                // the axes (x 6.2 to 21.8, y 0 to 15.6), and its four inner points sit about 1.8
                // off each axis.
                case 2:
                    D.Add(new VMove(15.8, 6));
                    D.Add(new VLine(21.8, 7.8));
                    D.Add(new VLine(15.8, 9.7));
                    D.Add(new VLine(14, 15.6));
                    D.Add(new VLine(12.2, 9.7));
                    D.Add(new VLine(6.2, 7.8));
                    D.Add(new VLine(12.2, 6));
                    D.Add(new VLine(14, 0));
                    D.Add(new VClose());
                    break;
                // The largest star, centred near (33.5, 19.5). Its outer points reach about 15.6
                // from the centre, roughly twice the reach of the other three stars.
                case 3:
                    D.Add(new VMove(37.2, 15.9));
                    D.Add(new VLine(49.2, 19.5));
                    D.Add(new VLine(37.2, 23.2));
                    D.Add(new VLine(33.5, 35.2));
                    D.Add(new VLine(29.9, 23.2));
                    D.Add(new VLine(17.9, 19.5));
                    D.Add(new VLine(29.9, 15.9));
                    D.Add(new VLine(33.5, 3.9));
                    D.Add(new VClose());
                    break;
                // The case 2 star shifted by (+78.2, +39.1), so its rightmost point lands exactly
                // on x 100.
                case 4:
                    D.Add(new VMove(94, 45.1));
                    D.Add(new VLine(100, 46.9));
                    D.Add(new VLine(94, 48.7));
                    D.Add(new VLine(92.2, 54.7));
                    D.Add(new VLine(90.3, 48.7));
                    D.Add(new VLine(84.4, 46.9));
                    D.Add(new VLine(90.3, 45.1));
                    D.Add(new VLine(92.2, 39.1));
                    D.Add(new VClose());
                    break;
                // The case 2 star shifted by +39.1 in x only, centred on (53.1, 7.8).
                case 5:
                    D.Add(new VMove(54.9, 6));
                    D.Add(new VLine(60.9, 7.8));
                    D.Add(new VLine(54.9, 9.7));
                    D.Add(new VLine(53.1, 15.6));
                    D.Add(new VLine(51.3, 9.7));
                    D.Add(new VLine(45.3, 7.8));
                    D.Add(new VLine(51.3, 6));
                    D.Add(new VLine(53.1, 0));
                    D.Add(new VClose());
                    break;
                // Indices other than 0 to 5 return the empty list.
                default: return D;
            }
            return D;
        }
        public override int Count {
            get {
                return 6;
            }
        }
	}
}
