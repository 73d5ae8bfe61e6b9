/*
 * Supplies the WordPress brand glyph as six closed parts. Each call to Vectors builds a new list
 * for an index from 0 through Count - 1, and any other index returns an empty list. Parts 4 and 5
 * are two near-circular outlines centred on (50, 50). The first reaches 0 and 100 on each axis,
 * and the second reaches 2.3 and 97.7. Parts 0 to 3 are the pieces inside them. Every part starts
 * with a VMove and ends with a VClose.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
    public class WordpressSymbol : AVSymbol {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name { get { return Symbols.Wordpress; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index) {
                // Part 0 is the left piece. Its point (7.1, 50) is 42.9 from the centre. That is
                // the same reach as the top of part 1 at (50, 7.1), the bottom of part 2 at (50,
                // 92.9) and the right of part 3 at (92.9, 50). So all four inner pieces end on a
                // shared radius that keeps them inside part 5's radius of 47.7.
                case 0: {
                        Elements.Add(new VMove(7.1, 50));
                        Elements.Add(new VCurve(10.8, 32.5, -0.2, 10.7));
                        Elements.Add(new VLine(31.3, 88.6));
                        Elements.Add(new VCurve(13.7, 72.9, -0.4, 14.1));
                        Elements.Add(new VCurve(7.1, 50, -0.5, 14.6));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 1 is the largest piece. It starts at (79, 47.8) and cuts two V shapes whose
                // lowest points are near (71.4, 76) and (39.3, 76.3). It then returns along an
                // upper arc through (50, 7.1) and closes back at its start.
                case 1: {
                        Elements.Add(new VMove(79, 47.8));
                        Elements.Add(new VCurve(78.8, 50, -0.9, 3.2));
                        Elements.Add(new VCurve(78.3, 52.7, -11.2, 2.8));
                        Elements.Add(new VCurve(77.6, 55.2, 18, 0.7));
                        Elements.Add(new VCurve(76.6, 58.5, -26.3, 0.2));
                        Elements.Add(new VCurve(75.7, 61.7, 27.5, 0.1));
                        Elements.Add(new VLine(71.4, 76));
                        Elements.Add(new VLine(55.9, 29.9));
                        // These four curves and the four after (23.7, 29.9) use identical last
                        // arguments and x values exactly 32.2 apart. For example, 60.8 - 28.6 =
                        // 32.2 and 62.3 - 30.1 = 32.2. The two tabs are therefore copies, and
                        // editing one alone makes them differ.
                        Elements.Add(new VCurve(60.8, 29.5, 2.2, -1.3));
                        Elements.Add(new VCurve(62.3, 28.4, 2.1, -29.4));
                        Elements.Add(new VCurve(62.1, 26.7, 1.1, -26.7));
                        Elements.Add(new VCurve(60.5, 25.9, -3.1, -28.7));
                        Elements.Add(new VLine(49.1, 26.5));
                        Elements.Add(new VCurve(37.8, 25.9, -12.9, 1.3));
                        Elements.Add(new VCurve(36.7, 26.2, 4.1, -18.1));
                        Elements.Add(new VCurve(36, 27.1, 2.6, -16.4));
                        Elements.Add(new VCurve(36, 28.1, -0.4, -12.2));
                        Elements.Add(new VCurve(36.5, 29, -1.8, -17.2));
                        Elements.Add(new VCurve(37.6, 29.5, -4.5, -17.2));
                        Elements.Add(new VLine(42, 29.9));
                        Elements.Add(new VLine(48.7, 48.2));
                        Elements.Add(new VLine(39.3, 76.3));
                        Elements.Add(new VLine(23.7, 29.9));
                        Elements.Add(new VCurve(28.6, 29.5, 2.2, -1.3));
                        Elements.Add(new VCurve(30.1, 28.4, 2.1, -29.4));
                        Elements.Add(new VCurve(29.9, 26.7, 1.1, -26.7));
                        Elements.Add(new VCurve(28.3, 25.9, -3.1, -28.7));
                        Elements.Add(new VLine(16.9, 26.5));
                        Elements.Add(new VCurve(15.6, 26.5, -19.6, 0.7));
                        Elements.Add(new VCurve(14.2, 26.5, 11.6, -0.7));
                        Elements.Add(new VCurve(29.5, 12.3, -0.3, 12.4));
                        Elements.Add(new VCurve(50, 7.1, -0.6, 12.9));
                        Elements.Add(new VCurve(65.7, 10, 0.6, 9.6));
                        Elements.Add(new VCurve(79, 18.4, 0.2, 9.2));
                        Elements.Add(new VLine(78.4, 18.4));
                        // From (78.4, 18.4) the path comes down through a run of short curves
                        // whose last arguments swing between signs, ending at (79, 47.8), the
                        // point the part started from.
                        Elements.Add(new VCurve(73.3, 20.6, 0.1, -22));
                        Elements.Add(new VCurve(71.2, 25.9, -0.1, -19.4));
                        Elements.Add(new VCurve(71.3, 27.3, -0.3, -4.1));
                        Elements.Add(new VCurve(71.5, 28.5, 5.6, -1));
                        Elements.Add(new VCurve(72, 29.8, -10.5, -5.1));
                        Elements.Add(new VCurve(72.5, 30.9, 14.7, 0.9));
                        Elements.Add(new VCurve(73.2, 32.2, -18.5, -3.5));
                        Elements.Add(new VCurve(73.9, 33.4, 21.6, 0.3));
                        Elements.Add(new VCurve(74.7, 34.7, -25.2, -0.4));
                        Elements.Add(new VCurve(75.4, 36, 28.3, 0.1));
                        Elements.Add(new VCurve(79, 47.8, 4.5, 13.5));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 2 is the bottom piece. It is a wedge from (50.7, 53.7) down to the lower
                // arc near y 92.9.
                case 2: {
                        Elements.Add(new VMove(50.7, 53.7));
                        Elements.Add(new VLine(64, 89.8));
                        Elements.Add(new VCurve(64.2, 90.5, -1.4, -13));
                        Elements.Add(new VCurve(50, 92.9, 0.9, 8.5));
                        Elements.Add(new VCurve(37.9, 91.1, 0.5, 7.4));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 3 is the right-hand piece. It arcs from (87.6, 29.4) through (92.9, 50) to
                // (71.5, 87.1), then returns by a line to (84.7, 49.2).
                case 3: {
                        Elements.Add(new VMove(87.6, 29.4));
                        Elements.Add(new VCurve(92.9, 50, 0.4, 12.8));
                        Elements.Add(new VCurve(87.1, 71.5, 0.5, 13.6));
                        Elements.Add(new VCurve(71.5, 87.1, 0.3, 13));
                        Elements.Add(new VLine(84.7, 49.2));
                        Elements.Add(new VCurve(87.9, 33.8, 12.9, -7.9));
                        Elements.Add(new VCurve(87.6, 29.4, 2.9, -4));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 4 is the outer outline, made of 16 curves through points at 0 and 100 on
                // each axis. Starting at (50, 0), it passes (100, 50) before (50, 100), which is
                // the opposite direction to part 5.
                case 4: {
                        Elements.Add(new VMove(50, 0));
                        Elements.Add(new VCurve(69.4, 4, 0.2, 10.2));
                        Elements.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
                        Elements.Add(new VCurve(96, 30.6, -1.6, 9.6));
                        Elements.Add(new VCurve(100, 50, -0.2, 10.2));
                        Elements.Add(new VCurve(96, 69.4, 0.2, 10.2));
                        Elements.Add(new VCurve(85.4, 85.4, 1.6, 9.6));
                        Elements.Add(new VCurve(69.4, 96, -1.6, 9.6));
                        Elements.Add(new VCurve(50, 100, -0.2, 10.2));
                        Elements.Add(new VCurve(30.6, 96, 0.2, 10.2));
                        Elements.Add(new VCurve(14.6, 85.4, 1.6, 9.6));
                        Elements.Add(new VCurve(4, 69.4, -1.6, 9.6));
                        Elements.Add(new VCurve(0, 50, -0.2, 10.2));
                        Elements.Add(new VCurve(4, 30.6, 0.2, 10.2));
                        Elements.Add(new VCurve(14.6, 14.6, 1.6, 9.6));
                        Elements.Add(new VCurve(30.6, 4, -1.6, 9.6));
                        Elements.Add(new VCurve(50, 0, -0.2, 10.2));
                        Elements.Add(new VClose());
                        break;
                    }
                // Part 5 is the inner outline. It sits 2.3 inside part 4 on every side, with a
                // reach of 47.7 against 50. It starts at the bottom (50, 97.7) and passes (97.7,
                // 50) before (50, 2.3). Together with part 4 it leaves a band 2.3 wide between the
                // two outlines.
                case 5: {
                        Elements.Add(new VMove(50, 97.7));
                        Elements.Add(new VCurve(68.5, 93.9, 0.1, -10.3));
                        Elements.Add(new VCurve(83.7, 83.7, 1.6, -9.6));
                        Elements.Add(new VCurve(93.9, 68.5, -1.6, -9.6));
                        Elements.Add(new VCurve(97.7, 50, -0.1, -10.3));
                        Elements.Add(new VCurve(93.9, 31.5, 0.1, -10.3));
                        Elements.Add(new VCurve(83.7, 16.3, 1.6, -9.6));
                        Elements.Add(new VCurve(68.5, 6.1, -1.6, -9.6));
                        Elements.Add(new VCurve(50, 2.3, -0.1, -10.3));
                        Elements.Add(new VCurve(31.5, 6.1, 0.1, -10.3));
                        Elements.Add(new VCurve(16.3, 16.3, 1.6, -9.6));
                        Elements.Add(new VCurve(6.1, 31.5, -1.6, -9.6));
                        Elements.Add(new VCurve(2.3, 50, -0.1, -10.3));
                        Elements.Add(new VCurve(6.1, 68.5, 0.1, -10.3));
                        Elements.Add(new VCurve(16.3, 83.7, 1.6, -9.6));
                        Elements.Add(new VCurve(31.5, 93.9, -1.6, -9.6));
                        Elements.Add(new VCurve(50, 97.7, -0.1, -10.3));
                        Elements.Add(new VClose());
                        break;
                    }
            }

            return Elements;
        }

        /// <summary>
        /// Matches the six switch cases, 0 to 5.
        /// </summary>
        public override int Count { get { return 6; } }
    }
}
