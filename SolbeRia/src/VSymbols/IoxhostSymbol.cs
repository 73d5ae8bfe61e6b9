/*
 * Builds a brand symbol as three separate closed outlines, handed out one at a time by index.
 * Vectors creates a fresh list on every call and fills it from a switch on Index, so nothing
 * carries over between calls or between glyphs. Count reports how many indices yield outlines, and
 * Category and Name are constants. Each glyph opens with a VMove, returns to its opening pair,
 * ends with a VClose, and keeps the first two arguments of all its elements within 0 to 100.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Declares no fields; every overridden member either returns a constant or builds a new list
    /// from literal numbers.
    /// </summary>
    public class IoxhostSymbol : AVSymbol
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
                return Symbols.Ioxhost;
            }
        }

        /// <summary>
        /// Because Result is allocated on each call, a caller can change the returned list without
        /// affecting later calls. Valid indices are 0, 1 and 2; any other value, negatives
        /// included, matches no case and gets an empty list rather than an exception.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Result = new List<IVElement>();
            switch(Index)
            {
                // Its second values stay between 45.8 and 54.2, centred on 50, and its first
                // values span 28.8 to 71.4. The path starts and finishes on (71.4, 50), so moving
                // that end means changing both the VMove and the last VCurve.
                case 0: // glyph-1
	                Result.Add(new VMove(71.4, 50));
	                Result.Add(new VCurve(70.2, 53, -0.6, 20.4));
	                Result.Add(new VCurve(67.2, 54.2, -0.2, 21));
	                Result.Add(new VLine(33, 54.2));
	                Result.Add(new VCurve(30, 53, 0.2, 21));
	                Result.Add(new VCurve(28.8, 50, 0.6, 20.4));
	                Result.Add(new VCurve(30, 47, -0.6, 20.4));
	                Result.Add(new VCurve(33, 45.8, -0.2, 21));
	                Result.Add(new VLine(67.2, 45.8));
	                Result.Add(new VCurve(70.2, 47, 0.2, 21));
	                Result.Add(new VCurve(71.4, 50, 0.6, 20.4));
	                Result.Add(new VClose());
                    break;
                // Roughly point-symmetric about (50, 50): for example, (77.1, 33.3) pairs with
                // (22.9, 66.7), each sum being 100. Its VLine runs sit at second values 33.3,
                // 41.7, 58.3 and 66.7, the same levels glyph-3 uses.
                case 1: // glyph-2
                    Result.Add(new VMove(81.9, 50));
                    Result.Add(new VCurve(80.8, 41.7, -0.3, -6.7));
                    Result.Add(new VLine(32.8, 41.7));
                    Result.Add(new VCurve(29.8, 40.5, 0.5, 20.7));
                    Result.Add(new VCurve(28.6, 37.5, 0.3, 20.7));
                    Result.Add(new VCurve(29.8, 34.6, 0.5, 20.7));
                    Result.Add(new VCurve(32.8, 33.3, -0.5, 20.7));
                    Result.Add(new VLine(77.1, 33.3));
                    Result.Add(new VCurve(65.7, 22.3, -0.2, -12.8));
                    Result.Add(new VCurve(50, 18.2, -0.6, -13.3));
                    Result.Add(new VCurve(34.1, 22.4, 0.4, -13.5));
                    Result.Add(new VCurve(22.4, 34, 0.1, -13.2));
                    Result.Add(new VCurve(18.2, 50, -0.5, -13.5));
                    Result.Add(new VCurve(19.3, 58.3, -0.3, -6.7));
                    Result.Add(new VLine(67.2, 58.3));
                    Result.Add(new VCurve(70.2, 59.5, 0.5, 20.7));
                    Result.Add(new VCurve(71.4, 62.5, 0.3, 20.7));
                    Result.Add(new VCurve(70.2, 65.4, 0.5, 20.7));
                    Result.Add(new VCurve(67.2, 66.7, -0.5, 20.7));
                    Result.Add(new VLine(22.9, 66.7));
                    Result.Add(new VCurve(34.4, 77.7, -0.3, -12.8));
                    Result.Add(new VCurve(50, 81.8, -0.5, -13.2));
                    Result.Add(new VCurve(62.4, 79.3, 0.1, -10.2));
                    Result.Add(new VCurve(72.6, 72.5, 1.7, -9.8));
                    Result.Add(new VCurve(79.3, 62.4, -1.6, -9.5));
                    Result.Add(new VCurve(81.9, 50, -0.3, -10.3));
                    Result.Add(new VClose());
                    break;
                // Reaches both ends of the range, with 100 at the opening pair (100, 37.5) and 0
                // at (0, 62.5). It is also close to point-symmetric: (89.4, 41.7) and (10.6, 58.3)
                // sum to (100, 100).
                case 2: // glyph-3
                    Result.Add(new VMove(100, 37.5));
                    Result.Add(new VCurve(98.8, 40.5, -0.3, 20.7));
                    Result.Add(new VCurve(95.8, 41.7, -0.5, 20.7));
                    Result.Add(new VLine(89.4, 41.7));
                    Result.Add(new VCurve(90.2, 50, 0.5, 5));
                    Result.Add(new VCurve(87, 65.6, 0.2, 10.3));
                    Result.Add(new VCurve(78.5, 78.4, 1.6, 9.5));
                    Result.Add(new VCurve(65.6, 87, -1.6, 9.7));
                    Result.Add(new VCurve(50, 90.2, -0.2, 10.3));
                    Result.Add(new VCurve(28.1, 83.7, 0.4, 15));
                    Result.Add(new VCurve(13.4, 66.7, 0.4, 14.4));
                    Result.Add(new VLine(4.2, 66.7));
                    Result.Add(new VCurve(1.2, 65.4, 0.5, 20.7));
                    Result.Add(new VCurve(0, 62.5, -0.5, 20.7));
                    Result.Add(new VCurve(1.2, 59.5, -0.3, 20.7));
                    Result.Add(new VCurve(4.2, 58.3, -0.5, 20.7));
                    Result.Add(new VLine(10.6, 58.3));
                    Result.Add(new VCurve(9.8, 50, 0.5, 5));
                    Result.Add(new VCurve(13, 34.4, 0.2, 10.3));
                    Result.Add(new VCurve(21.6, 21.6, 1.6, 9.5));
                    Result.Add(new VCurve(34.4, 13, -1.6, 9.7));
                    Result.Add(new VCurve(50, 9.8, -0.3, 10.3));
                    Result.Add(new VCurve(71.9, 16.3, 0.3, 15));
                    Result.Add(new VCurve(86.6, 33.3, 0.4, 14.4));
                    Result.Add(new VLine(95.8, 33.3));
                    Result.Add(new VCurve(98.8, 34.6, 0.5, 20.7));
                    Result.Add(new VCurve(100, 37.5, -0.5, 20.7));
                    Result.Add(new VClose());
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 3 matches case labels 0 to 2. A case added or removed without changing this leaves an
        /// outline uncounted or a counted index returning an empty list.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }
    }
}
