/*
 * Supplies the vector outline of one icon as two closed paths. Each path is built from VMove,
 * VLine, VCurve and VClose elements, and its points lie between 0 and 100 on both axes. A caller
 * reads Count for the number of paths and then calls Vectors with each index from 0 to Count - 1.
 * Every call builds a new list of new elements, so changing a returned list does not affect later
 * calls. Category and Name return constants, so every instance reports the same identity.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TextWidthSymbol : AVSymbol
    {
        /// <summary>
        /// Constant value; TextWidthSymbol, ThLargeSymbol and ThListSymbol all report
        /// TextEditorIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TextEditorIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.TextWidth;
            }
        }

        /// <summary>
        /// Index selects the path: 0 is the large outline and 1 is the shape along the y 77 to 100
        /// band. Any other value, negative ones included, matches no case and returns an empty list
        /// instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Built fresh on every call; nothing is cached or shared between calls or instances.
            List<IVElement> Vectors = new List<IVElement>();

            switch (Index)
            {
                // Outline spanning x 3.8 to 96.2 and y 0 to 77.1. A band along y 0 narrows into a
                // vertical part between about x 42 and 57.5, which ends in a wider foot from x
                // 26.9 to 73.1 near y 77.
                case 0:
                    // Starts at (8.6, 0.1) and runs along the y 0 edge toward x 96. The final
                    // VLine returns to x 3.8 at y 0.1, and VClose joins that point back to this
                    // start.
                    Vectors.Add(new VMove(8.6, 0.1));
                    Vectors.Add(new VLine(11.9, 1.7));
                    Vectors.Add(new VCurve(24.6, 2d, -44.3, -2.2));
                    Vectors.Add(new VCurve(32.5, 1.9, -16.7, -0.5));
                    Vectors.Add(new VCurve(40.5, 1.7, 16.7, 0.5));
                    Vectors.Add(new VCurve(55.3, 1.7, -21.6, -0.1));
                    Vectors.Add(new VCurve(73.7, 1.7, 8d, 0.2));
                    Vectors.Add(new VCurve(88.5, 1.9, 1.8, 0.7));
                    Vectors.Add(new VCurve(91.9, 0.1, -5.7, -26.3));
                    // (94.4, 0) is the furthest corner along the band. The following curves run
                    // down the x 96 side to about y 27.9, then turn back inward to y 9.5.
                    Vectors.Add(new VLine(94.4, 0d));
                    Vectors.Add(new VCurve(95.3, 0d, -21.5, 1d));
                    Vectors.Add(new VCurve(96.1, 0.1, 21.5, -1d));
                    Vectors.Add(new VCurve(96.2, 20.3, -16.7, 0.4));
                    Vectors.Add(new VCurve(95.9, 26.9, 23.2, 3.4));
                    Vectors.Add(new VCurve(91.8, 27.9, 8.7, 5.1));
                    Vectors.Add(new VCurve(88.6, 20.2, -13.8, 4.3));
                    Vectors.Add(new VCurve(87.9, 17.4, -30.6, 1.8));
                    Vectors.Add(new VCurve(87d, 12.9, 2.4, 0.2));
                    Vectors.Add(new VCurve(86.6, 10.8, 47.3, 0.5));
                    Vectors.Add(new VCurve(85d, 9.6, -2.6, -14.8));
                    Vectors.Add(new VCurve(81d, 9.5, -42.3, -2.8));
                    Vectors.Add(new VCurve(75.4, 9.5, -17.7, 0.3));
                    Vectors.Add(new VCurve(69.2, 9.4, 11.2, -0.4));
                    Vectors.Add(new VCurve(63.5, 9.5, -7.5, -0.9));
                    Vectors.Add(new VCurve(57.8, 9.9, 6.1, -2d));
                    // From (57.3, 18.1) the path follows the right side of the vertical part,
                    // staying between x 57.3 and 57.5 until about y 63. It then flares out toward
                    // the foot.
                    Vectors.Add(new VCurve(57.3, 18.1, 9.7, -3.1));
                    Vectors.Add(new VLine(57.3, 27.3));
                    Vectors.Add(new VLine(57.3, 24.1));
                    Vectors.Add(new VCurve(57.4, 33.4, -14.3, -0.2));
                    Vectors.Add(new VCurve(57.5, 44.3, 5d, 0.1));
                    Vectors.Add(new VCurve(57.5, 53.5, 2.9, 0.2));
                    Vectors.Add(new VCurve(57.4, 57.8, -27.6, 0.8));
                    Vectors.Add(new VCurve(57.4, 63.3, 10.7, -2.7));
                    Vectors.Add(new VCurve(58.1, 67.4, 1.2, -5.6));
                    Vectors.Add(new VCurve(65.6, 70d, -15.9, -5.3));
                    Vectors.Add(new VCurve(72.8, 72.2, 18.9, 3.6));
                    Vectors.Add(new VCurve(73.1, 75.3, 30.2, 2d));
                    Vectors.Add(new VCurve(72.9, 77d, -2.2, 4.9));
                    // (70.9, 77.1) to (27.1, 77.1) is the bottom of the foot. After it, the path
                    // climbs the left side of the vertical part near x 42 back to about y 10.
                    Vectors.Add(new VLine(70.9, 77.1));
                    Vectors.Add(new VCurve(57.8, 76.6, -15.2, 2.2));
                    Vectors.Add(new VCurve(45.3, 76d, 18.7, -1.5));
                    Vectors.Add(new VCurve(36.2, 76.5, -17d, -2d));
                    Vectors.Add(new VCurve(27.1, 77.1, 16.6, 2d));
                    Vectors.Add(new VCurve(26.9, 73.9, 48.1, 0.1));
                    Vectors.Add(new VLine(26.9, 73.4));
                    Vectors.Add(new VCurve(30.6, 70.8, -10.8, 16.5));
                    Vectors.Add(new VCurve(36.5, 69.1, -4d, 2.7));
                    Vectors.Add(new VCurve(41.2, 67.4, 17d, -6.5));
                    Vectors.Add(new VCurve(41.9, 63d, -27.5, -6d));
                    Vectors.Add(new VCurve(42.3, 54.2, -10.1, -1.4));
                    Vectors.Add(new VCurve(42.4, 44.9, 6.5, -0.4));
                    Vectors.Add(new VCurve(42.3, 35.6, -6d, -0.1));
                    Vectors.Add(new VCurve(42.3, 30.3, 46.6, 0d));
                    Vectors.Add(new VCurve(42.1, 29d, -17.9, -3.7));
                    Vectors.Add(new VCurve(42d, 27.6, 14.9, 3.9));
                    Vectors.Add(new VCurve(42d, 25d, -34.1, 0.2));
                    Vectors.Add(new VCurve(42.1, 20.6, 0.7, 0d));
                    Vectors.Add(new VCurve(42.1, 16d, -2.9, -0.7));
                    Vectors.Add(new VCurve(41.9, 11.9, 9.9, -1.9));
                    Vectors.Add(new VCurve(41.5, 10d, 32.6, -9d));
                    // Back near y 9.3, the path runs outward to x 13.6. It then goes out to the
                    // band's left end, reaching y 25.8 and (3.8, 23.2), before the straight VLine
                    // takes it back to y 0.1.
                    Vectors.Add(new VCurve(31.8, 9.3, -42.7, -6.9));
                    Vectors.Add(new VCurve(21.9, 10.1, -25d, -2.1));
                    Vectors.Add(new VCurve(13.6, 11.6, 37.4, -5.7));
                    Vectors.Add(new VCurve(11.6, 15.9, -26d, -15.2));
                    Vectors.Add(new VCurve(9.7, 22.6, 2.9, 1.5));
                    Vectors.Add(new VCurve(7.1, 25.8, 24.3, 27.9));
                    Vectors.Add(new VCurve(3.8, 23.2, 18.9, 7.7));
                    Vectors.Add(new VLine(3.8, 0.1));
                    // Ends this path; the break jumps straight to the return.
                    Vectors.Add(new VClose());
                    break;

                // A shaft between y 84.8 and 92.5 runs from x 19.2 to 80.8. Each side ends in a
                // point, at x 4.1 and x 95.9, and both points sit on y 88.6.
                case 1:
                    // The right half of this path mirrors the left about x 50: each x here pairs
                    // with 100 minus it further down, e.g. 82.6 with 17.4 and 95.9 with 4.1. An
                    // edit to one side needs the matching edit on the other to keep the shape
                    // symmetric.
                    Vectors.Add(new VMove(82.6, 77.2));
                    Vectors.Add(new VCurve(85.2, 78.4, -26.5, 10.9));
                    Vectors.Add(new VCurve(88.6, 80.9, 0.4, 2.5));
                    Vectors.Add(new VCurve(92.2, 83.9, -4.3, 0.6));
                    Vectors.Add(new VCurve(94.4, 85.7, 39.3, -0.5));
                    Vectors.Add(new VCurve(95.9, 88.6, 5.4, 23.7));
                    Vectors.Add(new VCurve(94.4, 91.6, -5.4, 23.7));
                    Vectors.Add(new VCurve(92.2, 93.4, -39.3, -0.5));
                    Vectors.Add(new VCurve(88.6, 96.3, 4.3, 0.6));
                    Vectors.Add(new VCurve(85.2, 98.8, -0.4, 2.5));
                    Vectors.Add(new VCurve(82.6, 100d, 26.5, 10.9));
                    Vectors.Add(new VCurve(81.4, 99.4, 0.2, 25.7));
                    Vectors.Add(new VCurve(80.8, 97.7, -9d, 11.9));
                    Vectors.Add(new VCurve(80.6, 95.6, 4d, 3.4));
                    Vectors.Add(new VCurve(80.7, 93.6, -3.1, 2.1));
                    Vectors.Add(new VCurve(80.8, 92.5, 39.8, -0.8));
                    // Straight run along y 92.5 across the whole shaft, from x 80.8 to 19.2. The
                    // matching run on y 84.8 comes back the other way.
                    Vectors.Add(new VLine(19.2, 92.5));
                    Vectors.Add(new VCurve(19.3, 93.6, -39.8, -0.8));
                    Vectors.Add(new VCurve(19.4, 95.6, 3.1, 2.1));
                    Vectors.Add(new VCurve(19.2, 97.7, -4d, 3.4));
                    Vectors.Add(new VCurve(18.6, 99.4, 9d, 11.9));
                    Vectors.Add(new VCurve(17.4, 100d, -0.2, 25.7));
                    Vectors.Add(new VCurve(14.8, 98.8, -26.5, 10.9));
                    Vectors.Add(new VCurve(11.4, 96.3, 0.4, 2.5));
                    Vectors.Add(new VCurve(7.8, 93.4, -4.3, 0.6));
                    Vectors.Add(new VCurve(5.6, 91.6, 39.3, -0.5));
                    Vectors.Add(new VCurve(4.1, 88.6, 5.4, 23.7));
                    Vectors.Add(new VCurve(5.6, 85.7, -5.4, 23.7));
                    Vectors.Add(new VCurve(7.8, 83.9, -39.3, -0.5));
                    Vectors.Add(new VCurve(11.4, 80.9, 4.3, 0.6));
                    Vectors.Add(new VCurve(14.8, 78.4, -0.4, 2.5));
                    Vectors.Add(new VCurve(17.4, 77.2, 26.5, 10.9));
                    Vectors.Add(new VCurve(18.6, 77.9, 0.2, 25.7));
                    Vectors.Add(new VCurve(19.2, 79.6, -9d, 11.9));
                    Vectors.Add(new VCurve(19.4, 81.6, 4d, 3.4));
                    Vectors.Add(new VCurve(19.3, 83.6, -3.1, 2.1));
                    Vectors.Add(new VCurve(19.2, 84.8, 39.8, -0.8));
                    Vectors.Add(new VLine(80.8, 84.8));
                    Vectors.Add(new VCurve(80.7, 83.6, -39.8, -0.8));
                    Vectors.Add(new VCurve(80.6, 81.6, 3.1, 2.1));
                    Vectors.Add(new VCurve(80.8, 79.6, -4d, 3.4));
                    Vectors.Add(new VCurve(81.4, 77.9, 9d, 11.9));
                    // Ends exactly on the VMove point (82.6, 77.2), so the closing step has zero
                    // length.
                    Vectors.Add(new VCurve(82.6, 77.2, -0.2, 25.7));
                    Vectors.Add(new VClose());
                    break;
            }

            // For an index with no case, this is still the empty list created above.
            return Vectors;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors (0 and 1). Raising it without adding a case
        /// would give empty paths for the new indexes.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
