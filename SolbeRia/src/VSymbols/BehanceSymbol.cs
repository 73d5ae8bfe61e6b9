/*
 * Supplies the drawing data for one BrandIcons symbol in six parts, with coordinates on a 0 to 100
 * grid. Category and Name tag the symbol, Vectors builds a new element list for one part index,
 * and Count gives how many indexes produce elements. Each part begins with VMove and ends with
 * VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class BehanceSymbol : AVSymbol {

        public override SymbolCategories Category {
            get {
                return SymbolCategories.BrandIcons;
            }
        }

        public override Symbols Name {
            get {
                return Symbols.Behance;
            }
        }

        /// <summary>
        /// The switch has no default, so any Index other than 0 to 5 leaves the list empty and
        /// nothing here throws.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();
            switch (Index) {
                case 0:
                    // Part 0 is a rectangle from x 65.3 to 90.2 and y 22.8 to 28.9. It is drawn
                    // leftward from its right end and finished by a line back to (90.2, 22.8).
                    Elements.Add(new VMove(90.2, 22.8));
                    Elements.Add(new VLine(65.3, 22.8));
                    Elements.Add(new VLine(65.3, 28.9));
                    Elements.Add(new VLine(90.2, 28.9));
                    Elements.Add(new VLine(90.2, 22.8));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    // Part 1 (x 67.8–87.7, y 43.6–53.1) lies inside the bounds of part 2, which
                    // spans x 55.5–100 and y 34.4–81.3.
                    Elements.Add(new VMove(77.9, 43.6));
                    Elements.Add(new VCurve(70.8, 46.2, 4.6, -19.6));
                    Elements.Add(new VCurve(67.8, 53.1, -4.6, -19.6));
                    Elements.Add(new VLine(87.7, 53.1));
                    Elements.Add(new VCurve(77.9, 43.6, 3.3, -45.5));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Part 2 starts at (78.7, 72.2), swings right and down to (78.3, 81.3), round
                    // the left through (55.5, 58) and over the top at (78.3, 34.4), then crosses
                    // at y 60.8 back to its start.
                    Elements.Add(new VMove(78.7, 72.2));
                    Elements.Add(new VCurve(84.7, 70.6, -1.7, -12.7));
                    Elements.Add(new VCurve(88.4, 66.4, 4.5, -20.2));
                    Elements.Add(new VLine(99.2, 66.4));
                    Elements.Add(new VCurve(78.3, 81.3, -0.5, 36.3));
                    Elements.Add(new VCurve(61.7, 74.9, 4.6, 21.2));
                    Elements.Add(new VCurve(55.5, 58, -4.7, 19.9));
                    Elements.Add(new VCurve(61.9, 41.1, 2.7, 19.9));
                    Elements.Add(new VCurve(78.3, 34.4, -2.5, 21.4));
                    Elements.Add(new VCurve(90.1, 37.7, 3.1, 15));
                    Elements.Add(new VCurve(97.5, 46.4, 0.2, 14.3));
                    Elements.Add(new VCurve(100, 58.5, -3, 10.8));
                    Elements.Add(new VCurve(99.9, 60.8, -13.9, 1.5));
                    Elements.Add(new VLine(67.8, 60.8));
                    Elements.Add(new VCurve(70.6, 69.2, 8.2, -19.5));
                    Elements.Add(new VCurve(78.7, 72.2, -7.8, -21));
                    Elements.Add(new VClose());
                    break;
                case 3:
                    // Parts 3 and 4 (y 52.8–69.7 and y 29.2–43.5, both with left edges at x 13.5)
                    // lie inside the bounds of part 5, which spans x 0–51.5 and y 18.7–80.2.
                    Elements.Add(new VMove(13.5, 69.7));
                    Elements.Add(new VLine(28, 69.7));
                    Elements.Add(new VCurve(38, 61.6, 10.1, -49));
                    Elements.Add(new VCurve(28.3, 52.8, -5, -49.7));
                    Elements.Add(new VLine(13.5, 52.8));
                    Elements.Add(new VLine(13.5, 69.7));
                    Elements.Add(new VClose());
                    break;
                case 4:
                    Elements.Add(new VMove(13.5, 43.5));
                    Elements.Add(new VLine(27.2, 43.5));
                    Elements.Add(new VCurve(33.3, 41.7, 8.1, -17.2));
                    Elements.Add(new VCurve(35.5, 36.2, -8.4, -23.4));
                    Elements.Add(new VCurve(26.2, 29.2, -13.5, -48.1));
                    Elements.Add(new VLine(13.5, 29.2));
                    Elements.Add(new VLine(13.5, 43.5));
                    Elements.Add(new VClose());
                    break;
                case 5:
                    // Part 5 runs from (0, 18.7) along the top and curves down the right side to
                    // (29.8, 80.2). It then returns along the bottom to (0, 80.2) and up the left
                    // edge to its start.
                    Elements.Add(new VMove(0, 18.7));
                    Elements.Add(new VLine(29, 18.7));
                    Elements.Add(new VCurve(36.6, 19.3, 5.7, 5));
                    Elements.Add(new VCurve(42.7, 21.7, 0.8, 8));
                    Elements.Add(new VCurve(47.1, 26.4, -1.2, 15.1));
                    Elements.Add(new VCurve(48.7, 33.9, -6.7, 11.6));
                    Elements.Add(new VCurve(40.3, 46.7, -1.8, 31.5));
                    Elements.Add(new VCurve(48.7, 52.3, 4.4, 17.8));
                    Elements.Add(new VCurve(51.5, 62.3, -4.9, 15.6));
                    Elements.Add(new VCurve(50.3, 69, 3.2, 9.6));
                    Elements.Add(new VCurve(47.1, 74, 3, 10.1));
                    Elements.Add(new VCurve(42.3, 77.5, -2, 8.1));
                    Elements.Add(new VCurve(36.4, 79.5, -0.5, 6.8));
                    Elements.Add(new VCurve(29.8, 80.2, -1.8, 5));
                    Elements.Add(new VLine(0, 80.2));
                    Elements.Add(new VLine(0, 18.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Six, matching cases 0 to 5 in Vectors; the two must change together.
        /// </summary>
        public override int Count {
            get {
                return 6;
            }
        }

    }

}
