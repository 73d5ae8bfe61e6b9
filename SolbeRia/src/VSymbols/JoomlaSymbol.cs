/*
 * Describes a brand symbol as four closed outlines at indices 0 to 3, each built into a fresh list
 * on every call through a switch on Index; Count returns 4, and Category and Name are fixed. The
 * outlines come in near-mirrored pairs across 50 on the first value, with glyph-3 matching glyph-1
 * and glyph-4 matching glyph-2. Each mixes curved sections, straight VLine steps, and a run of
 * four VCurves whose fourth argument is near -20.7.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Declares no fields, so repeated calls with the same Index return lists holding the same
    /// values.
    /// </summary>
    public class JoomlaSymbol : AVSymbol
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
                return Symbols.Joomla;
            }
        }

        /// <summary>
        /// Index 0 through 3 selects a case; a negative index, or 4 and above, skips the switch and
        /// returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Result = new List<IVElement>();
            switch(Index)
            {
                // Among the four, this is the only glyph whose last element before VClose is a
                // VLine, ending at (59.8, 51.6) rather than returning to its opening pair (69.7,
                // 61.5).
                case 0: // glyph-1
	                Result.Add(new VMove(69.7, 61.5));
	                Result.Add(new VLine(59.2, 71.9));
	                Result.Add(new VLine(49.4, 81.8));
	                Result.Add(new VLine(47.5, 83.8));
	                Result.Add(new VCurve(37.6, 89.5, .5, 13.2));
	                Result.Add(new VCurve(26.4, 89.6, .6, 12.8));
	                Result.Add(new VCurve(21.7, 97.1, 0, 17.4));
	                Result.Add(new VCurve(13.3, 100, -.5, 17.6));
	                Result.Add(new VCurve(3.9, 96.1, -.1, 20.8));
	                Result.Add(new VCurve(0, 86.6, .1, 20.6));
	                Result.Add(new VCurve(2.9, 78.3, .2, 17.4));
	                Result.Add(new VCurve(10.3, 73.6, .3, 17.4));
	                Result.Add(new VCurve(10.4, 62.3, -.4, 13));
	                Result.Add(new VCurve(16.1, 52.4, -.6, 13.5));
	                // This VLine and the next each move about 9.8 and 9.9 on the two values, the
	                // same step size as (49.4, 81.8) to (59.2, 71.9) above.
	                Result.Add(new VLine(16.9, 51.6));
	                Result.Add(new VLine(26.7, 61.5));
	                Result.Add(new VLine(26, 62.2));
	                Result.Add(new VCurve(23.6, 68, .2, -20.7));
	                Result.Add(new VCurve(26, 73.9, -.6, -20.3));
	                Result.Add(new VCurve(31.8, 76.3, .2, -20.7));
	                Result.Add(new VCurve(37.6, 73.9, -.2, -20.7));
	                Result.Add(new VLine(39.5, 71.9));
	                Result.Add(new VLine(49.3, 62));
	                Result.Add(new VLine(59.8, 51.6));
	                Result.Add(new VClose());
                    break;
                // Opens and closes on (47.5, 17.1). It reaches 0 on the second value at (13.5, 0)
                // and comes within 0.1 of 0 on the first at (.1, 13.4).
                case 1: // glyph-2
	                Result.Add(new VMove(47.5, 17.1));
	                Result.Add(new VLine(48.2, 17.9));
	                Result.Add(new VLine(38.3, 27.8));
	                Result.Add(new VLine(37.6, 27));
	                Result.Add(new VCurve(31.8, 24.6, .2, -20.7));
	                Result.Add(new VCurve(26, 27, -.2, -20.7));
	                Result.Add(new VCurve(23.6, 32.8, -.1, -20.7));
	                Result.Add(new VCurve(26, 38.7, .1, -20.7));
	                Result.Add(new VLine(27.9, 40.6));
	                Result.Add(new VLine(37.8, 50.5));
	                // Each VLine in this run moves both values by about the same amount,
	                // alternating near 10.4 and 9.9; for example, (37.8, 50.5) to (48.2, 60.9)
	                // adds 10.4 to each.
	                Result.Add(new VLine(48.2, 60.9));
	                Result.Add(new VLine(38.3, 70.8));
	                Result.Add(new VLine(27.9, 60.4));
	                Result.Add(new VLine(18, 50.5));
	                Result.Add(new VLine(16.1, 48.5));
	                Result.Add(new VCurve(10.2, 38.1, .1, 14.4));
	                Result.Add(new VCurve(10.5, 26.4, 1.2, 13.7));
	                Result.Add(new VCurve(3.1, 21.8, -.1, 17.8));
	                Result.Add(new VCurve(.1, 13.4, -.5, 17.6));
	                Result.Add(new VCurve(4, 3.9, -.1, 20.6));
	                Result.Add(new VCurve(13.5, 0, .1, 20.8));
	                Result.Add(new VCurve(22.2, 3.2, .2, 18.4));
	                Result.Add(new VCurve(26.7, 11.2, .2, 18.4));
	                Result.Add(new VCurve(37.7, 11.4, -.7, 12.8));
	                Result.Add(new VCurve(47.5, 17.1, -.5, 13.2));
	                Result.Add(new VClose());
                    break;
                // Approximately glyph-1 mirrored across 50 on the first value: (100, 86.6), (96.1,
                // 96.1) and (86.7, 100) here match (0, 86.6), (3.9, 96.1) and (13.3, 100) there,
                // each pair of first values summing to 100. Keeping that symmetry means editing
                // both glyphs.
                case 2: // glyph-3
	                Result.Add(new VMove(100, 86.6));
	                Result.Add(new VCurve(96.1, 96.1, -.1, 20.6));
	                Result.Add(new VCurve(86.7, 100, .1, 20.8));
	                Result.Add(new VCurve(78.1, 96.9, 0, 18));
	                Result.Add(new VCurve(73.5, 89.3, .6, 17.9));
	                Result.Add(new VCurve(61.8, 89.6, -1.6, 14));
	                Result.Add(new VCurve(51.3, 83.8, 0, 14.2));
	                Result.Add(new VLine(50.6, 83));
	                Result.Add(new VLine(60.4, 73.1));
	                Result.Add(new VLine(61.2, 73.9));
	                Result.Add(new VCurve(67, 76.3, .2, -20.7));
	                Result.Add(new VCurve(72.8, 73.9, -.2, -20.7));
	                Result.Add(new VCurve(75.2, 68.1, .2, -20.7));
	                Result.Add(new VCurve(72.8, 62.3, -.2, -20.7));
	                Result.Add(new VLine(70.8, 60.4));
	                Result.Add(new VLine(60.9, 50.5));
	                Result.Add(new VLine(50.5, 40));
	                Result.Add(new VLine(60.4, 30.1));
	                Result.Add(new VLine(70.8, 40.6));
	                Result.Add(new VLine(80.7, 50.5));
	                Result.Add(new VLine(82.6, 52.4));
	                Result.Add(new VCurve(88.3, 62.2, .3, 13.3));
	                Result.Add(new VCurve(88.5, 73.4, .6, 13));
	                Result.Add(new VCurve(96.7, 77.8, .1, 18.4));
	                Result.Add(new VCurve(100, 86.6, -.2, 18.8));
	                Result.Add(new VClose());
                    break;
                // Likewise, this is approximately glyph-2 mirrored across 50: (99.9, 13.4), (96,
                // 3.9) and (86.5, 0) match glyph-2's (.1, 13.4), (4, 3.9) and (13.5, 0).
                case 3: // glyph-4
	                Result.Add(new VMove(99.9, 13.4));
	                Result.Add(new VCurve(96.5, 22.2, -.1, 18.9));
	                Result.Add(new VCurve(88.3, 26.7, .2, 18.4));
	                Result.Add(new VCurve(88.5, 38.2, -1.6, 13.9));
	                Result.Add(new VCurve(82.6, 48.5, -.1, 13.8));
	                Result.Add(new VLine(81.8, 49.3));
	                Result.Add(new VLine(72, 39.4));
	                Result.Add(new VLine(72.8, 38.6));
	                Result.Add(new VCurve(75.2, 32.8, .2, -20.7));
	                Result.Add(new VCurve(72.8, 27, -.2, -20.7));
	                Result.Add(new VCurve(67, 24.6, .2, -20.7));
	                Result.Add(new VCurve(61.2, 27, -.2, -20.7));
	                Result.Add(new VLine(59.2, 29));
	                Result.Add(new VLine(49.3, 38.9));
	                Result.Add(new VLine(38.9, 49.3));
	                Result.Add(new VLine(29, 39.4));
	                Result.Add(new VLine(39.5, 29));
	                Result.Add(new VLine(49.4, 19.1));
	                Result.Add(new VLine(51.3, 17.1));
	                Result.Add(new VCurve(61.7, 11.3, 0, 14));
	                Result.Add(new VCurve(73.2, 11.5, 1.4, 13.7));
	                Result.Add(new VCurve(77.7, 3.3, -.4, 18.2));
	                Result.Add(new VCurve(86.5, 0, -.4, 19));
	                Result.Add(new VCurve(96, 3.9, -.1, 20.8));
	                Result.Add(new VCurve(99.9, 13.4, .1, 20.6));
	                Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 4 matches case labels 0 to 3; keep the two in step so every outline is counted and no
        /// counted index returns an empty list.
        /// </summary>
        public override int Count {
            get {
                return 4;
            }
        }
    }
}
