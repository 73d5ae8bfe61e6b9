/*
 * Produces a brand symbol from two closed outlines at indices 0 and 1, each built into a new list
 * per call by a switch on Index. Any other index returns an empty list, Count reports 2, and
 * Category and Name are constants. Both outlines open and close on the same pair, and every pair
 * stays within 0 to 100.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class JsfiddleSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Jsfiddle;
            }
        }

        /// <summary>
        /// Only 0 and 1 have cases; 2 or a negative value leaves Result empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Result = new List<IVElement>();
            switch(Index)
            {
                // Opens and ends on (87.9, 46.9) and stretches over the full first-value range,
                // from (0, 64.3) to (100, 64.8). Its straight VLine steps all keep the second
                // value at 84.1, following the VCurve to (79.2, 84.1), so that stretch stays
                // level.
                case 0: // glyph-1
                    Result.Add(new VMove(87.9, 46.9));
                    Result.Add(new VCurve(96.7, 54, -.1, 14.8));
                    Result.Add(new VCurve(100, 64.8, -.3, 15.5));
                    Result.Add(new VCurve(94.2, 78.5, -.3, 20.9));
                    Result.Add(new VCurve(80.3, 84.2, -.2, 20.5));
                    Result.Add(new VCurve(79.8, 84.2, -15.3, 1.5));
                    Result.Add(new VCurve(79.2, 84.1, 21.5, -1.4));
                    Result.Add(new VLine(20.2, 84.1));
                    Result.Add(new VLine(20.2, 84.1));
                    Result.Add(new VLine(20.1, 84.1));
                    Result.Add(new VLine(19.8, 84.1));
                    Result.Add(new VCurve(5.8, 78, .9, 18.7));
                    Result.Add(new VCurve(0, 64.3, 0, 21));
                    Result.Add(new VCurve(2.7, 54.4, .5, 13.7));
                    Result.Add(new VCurve(9.9, 47.2, .3, 12.9));
                    Result.Add(new VCurve(9.3, 43.2, -1.3, 7.5));
                    Result.Add(new VCurve(13.3, 33.6, -.1, 20.9));
                    Result.Add(new VCurve(23, 29.7, -.4, 20.5));
                    Result.Add(new VCurve(31.4, 32.5, -.4, 16.7));
                    Result.Add(new VCurve(42.3, 20.4, -.6, 14.1));
                    Result.Add(new VCurve(58.2, 15.8, -.6, 14.6));
                    Result.Add(new VCurve(73.1, 19.8, .7, 13.3));
                    Result.Add(new VCurve(84, 30.4, .2, 13.2));
                    // The last three VCurves all hold the first value at 87.9, climbing through
                    // 45.1 and 46 back to the opening 46.9.
                    Result.Add(new VCurve(87.9, 45.1, -.5, 13.7));
                    Result.Add(new VCurve(87.9, 46, -16.7, .9));
                    Result.Add(new VCurve(87.9, 46.9, 16.7, -.9));
                    Result.Add(new VClose());
                    break;
                // Made only of VCurves after the VMove, with no VLine. Its pairs stay within 22.9
                // to 80 on the first value and 47.2 to 72.8 on the second, inside glyph-1's span
                // of 0 to 100 and 15.8 to 84.2.
                case 1: // glyph-2
                    Result.Add(new VMove(22.9, 59.9));
                    Result.Add(new VCurve(27, 69.3, 3.1, -23.1));
                    Result.Add(new VCurve(37.1, 72.8, -3.4, -18.2));
                    Result.Add(new VCurve(48.8, 67.9, -1.2, -20.1));
                    Result.Add(new VCurve(46.5, 65.2, -15.3, -.8));
                    Result.Add(new VCurve(44.4, 62.7, 22.3, .1));
                    Result.Add(new VCurve(37.4, 65.9, 5.6, 20.1));
                    Result.Add(new VCurve(32.8, 64.2, 2.1, 18.7));
                    Result.Add(new VCurve(30.9, 60, -1.7, 22.7));
                    Result.Add(new VCurve(32.8, 55.7, .9, 22.5));
                    Result.Add(new VCurve(37.3, 54.1, -.9, 18.9));
                    Result.Add(new VCurve(41.4, 55.1, -1, 12.2));
                    Result.Add(new VCurve(44.9, 57.8, -.8, 8.3));
                    Result.Add(new VCurve(48.1, 61.4, -2.7, 2.3));
                    Result.Add(new VCurve(51.5, 65.4, -1.2, -1.4));
                    Result.Add(new VCurve(55.2, 69.1, .9, -3.6));
                    Result.Add(new VCurve(60, 71.8, -3.4, -8.6));
                    Result.Add(new VCurve(65.9, 72.8, -1.9, -9));
                    // The two sides share second values: (75.9, 69.3) and (65.9, 72.8) here match
                    // (27, 69.3) and (37.1, 72.8) earlier, and (65.8, 47.2) matches (37.1, 47.2)
                    // further on.
                    Result.Add(new VCurve(75.9, 69.3, 2.7, -18.4));
                    Result.Add(new VCurve(80, 60, -2.4, -23));
                    Result.Add(new VCurve(75.9, 50.6, 2.9, -23.1));
                    Result.Add(new VCurve(65.8, 47.2, -3.2, -18.2));
                    Result.Add(new VCurve(54, 51.9, 1.1, -20.6));
                    Result.Add(new VCurve(55.4, 53.6, -2.8, .2));
                    Result.Add(new VCurve(57.1, 55.5, -5, 0));
                    Result.Add(new VCurve(58.5, 57.2, 15, .4));
                    Result.Add(new VCurve(65.5, 54.1, 5.5, 20));
                    Result.Add(new VCurve(70, 55.7, .1, 18));
                    Result.Add(new VCurve(71.9, 59.8, .5, 23.6));
                    Result.Add(new VCurve(70.1, 64.2, 3.5, 21.7));
                    Result.Add(new VCurve(65.5, 65.9, -3.4, 19.6));
                    Result.Add(new VCurve(61.5, 64.9, -1.1, 12.5));
                    Result.Add(new VCurve(58, 62.2, -1.3, 8));
                    Result.Add(new VCurve(54.8, 58.5, -2.8, 2.1));
                    Result.Add(new VCurve(51.4, 54.5, -1.1, -1.2));
                    Result.Add(new VCurve(47.6, 50.9, .8, -3.8));
                    Result.Add(new VCurve(42.9, 48.2, -2.8, -8.3));
                    Result.Add(new VCurve(37.1, 47.2, -1.5, -9.1));
                    Result.Add(new VCurve(27, 50.6, 2.8, -18));
                    Result.Add(new VCurve(22.9, 59.9, -2.3, -23.4));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 2 matches case labels 0 and 1, so no counted index returns an empty list.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }
    }
}
