/*
 * Supplies the drawing data for one symbol, filed under the FoodIcons category with the Beer name.
 * Vectors builds a new list of path elements for one part index, and Count reports how many part
 * indexes Vectors fills. Every coordinate lies between 0 and 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class BeerSymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.FoodIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Beer;
            }
        }

        /// <summary>
        /// Each call makes a new list. An Index outside 0 to Count-1 matches no case and returns an
        /// empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index) {
                case 0:
                    // Part 0 is a closed shape spanning x 20–36 and y 30–54. Its final line
                    // returns to the start point (36, 54) before VClose.
                    Elements.Add(new VMove(36, 54));
                    Elements.Add(new VLine(36, 30));
                    Elements.Add(new VLine(20, 30));
                    Elements.Add(new VLine(20, 46));
                    Elements.Add(new VCurve(22.3, 51.7, 0, -20.7));
                    Elements.Add(new VCurve(28, 54, 0, -20.7));
                    Elements.Add(new VLine(36, 54));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Part 1 is the larger outline, spanning x 0–100 and y 6–94, and the bounds of
                    // part 0 lie inside it.
                    Elements.Add(new VMove(100, 82));
                    Elements.Add(new VLine(100, 94));
                    Elements.Add(new VLine(28, 94));
                    Elements.Add(new VLine(28, 82));
                    Elements.Add(new VLine(36, 70));
                    Elements.Add(new VLine(28, 70));
                    Elements.Add(new VCurve(11, 63, 0, 20.7));
                    Elements.Add(new VCurve(4, 46, 0, 20.7));
                    Elements.Add(new VLine(4, 26));
                    Elements.Add(new VLine(0, 22));
                    Elements.Add(new VLine(2, 14));
                    Elements.Add(new VLine(32, 14));
                    Elements.Add(new VLine(34, 6));
                    Elements.Add(new VLine(94, 6));
                    Elements.Add(new VLine(96, 18));
                    Elements.Add(new VLine(92, 20));
                    Elements.Add(new VLine(92, 70));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Must stay equal to the number of cases in Vectors; 2 covers indexes 0 and 1.
        /// </summary>
        public override int Count {
            get {
                return 2;
            }
        }

    }

}
