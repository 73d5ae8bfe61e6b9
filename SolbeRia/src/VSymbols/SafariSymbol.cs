/*
 * Supplies the outline data for one icon as five closed paths, one per index 0 to 4, which matches
 * the Count of 5. A caller asks Vectors for each index in turn. Every call builds a fresh list
 * from constant values, so calls and instances share no state. Each path opens with a VMove and
 * continues with VLine and VCurve elements whose first two values all lie between 0 and 100. It
 * returns to its starting point and ends with VClose. An index outside 0 to 4 matches no case and
 * yields an empty list rather than an error.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>Represents Safari symbol.</summary>
    public class SafariSymbol : AVSymbol
    {
        /// <summary>
        /// Returns symbol category.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        /// <summary>
        /// Returns symbol name.
        /// </summary>
        public override Symbols Name { get { return Symbols.Safari; } }

        /// <summary>
        /// Returns the vector elements for the specified VElement. Often, it returns more than one element in cases such as with the checkbox.
        /// </summary>
        /// <param name="Index">Specifies element index.</param>
        /// <param name="Options">Specifies the VIcon options.</param>
        /// <returns>Returns collection of IVElement objects.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller can change the returned list without
            // affecting later calls.
            List<IVElement> e = new List<IVElement>();
            // Only indexes 0 to 4 have cases. Because there is no default, any other value,
            // negative or 5 and above, skips the switch and the empty list above is returned. Keep
            // the case labels in step with Count when paths are added or removed.
            switch (Index)
            {
                // Small closed path of eight curves whose points stay within x 46.1 to 53.0 and y
                // 46.6 to 53.4, close to (50, 50). The last curve ends on the VMove point (53.0,
                // 49.8), so the path is already back at its start before VClose.
                case 0:
                    e.Add(new VMove(53.0D, 49.8D));
                    e.Add(new VCurve(52.0D, 52.3D, 0.9D, 18.7D));
                    e.Add(new VCurve(49.7D, 53.4D, 0.2D, 22.8D));
                    e.Add(new VCurve(47.2D, 52.5D, 0.9D, 18.7D));
                    e.Add(new VCurve(46.1D, 50.2D, 0.2D, 22.8D));
                    e.Add(new VCurve(47.1D, 47.7D, 0.6D, 19.1D));
                    e.Add(new VCurve(49.4D, 46.6D, 0.6D, 22.4D));
                    e.Add(new VCurve(51.9D, 47.5D, -0.2D, 18.7D));
                    e.Add(new VCurve(53.0D, 49.8D, 0.2D, 22.8D));
                    e.Add(new VClose());
                    break;
                // Path that starts and ends at (53.8, 53.1). It runs by a line out to (73.3,
                // 20.6), curves back to (45.6, 46.8), runs by a second line to the opposite side
                // at (26.1, 79.1) and curves back to the start, so it reaches across the middle of
                // the 0 to 100 area in two directions.
                case 1:
                    e.Add(new VMove(53.8D, 53.1D));
                    e.Add(new VLine(73.3D, 20.6D));
                    e.Add(new VCurve(69.6D, 24.1D, -36.9D, -0.3D));
                    e.Add(new VCurve(62.6D, 30.6D, -3.3D, 0.1D));
                    e.Add(new VCurve(54.9D, 37.7D, -1.0D, -0.1D));
                    e.Add(new VCurve(48.4D, 43.9D, 9.1D, -0.3D));
                    e.Add(new VCurve(45.6D, 46.8D, 41.1D, -2.9D));
                    e.Add(new VLine(26.1D, 79.1D));
                    e.Add(new VCurve(29.9D, 75.7D, -39.2D, 0.4D));
                    e.Add(new VCurve(36.9D, 69.2D, -2.6D, -0.2D));
                    e.Add(new VCurve(44.5D, 62.1D, -1.5D, -0.1D));
                    e.Add(new VCurve(51.0D, 55.9D, 9.4D, -0.4D));
                    e.Add(new VCurve(53.8D, 53.1D, 42.0D, -2.0D));
                    e.Add(new VClose());
                    break;
                // Longest path, starting and ending at (89.9, 50.0) and staying within 10.1 to
                // 89.9 on both axes. Four times it turns inward by a VLine, three VCurves and a
                // VLine back out, once near each side.
                case 2:
                    e.Add(new VMove(89.9D, 50.0D));
                    e.Add(new VCurve(84.1D, 70.7D, 0.2D, 14.1D));
                    e.Add(new VCurve(83.1D, 70.1D, -32.2D, -0.2D));
                    e.Add(new VCurve(81.7D, 69.2D, 3.3D, -0.8D));
                    e.Add(new VCurve(80.7D, 68.7D, 29.9D, -9.1D));
                    e.Add(new VCurve(80.0D, 69.5D, 0.0D, -50.0D));
                    e.Add(new VCurve(83.3D, 71.9D, -41.9D, -10.9D));
                    e.Add(new VCurve(73.0D, 82.6D, -0.3D, 9.3D));
                    e.Add(new VCurve(59.5D, 88.7D, 0.1D, 9.6D));
                    // Inward turn on the high-y side: the line goes in to (58.6, 85.0), three
                    // curves move to (57.3, 85.3), and the line to (58.1, 89.1) comes back out.
                    // The same pattern repeats below near (15, 58), (42, 15) and (85.7, 41.5).
                    e.Add(new VLine(58.6D, 85.0D));
                    e.Add(new VCurve(57.8D, 84.4D, -14.6D, -43.1D));
                    e.Add(new VCurve(57.4D, 84.7D, -7.6D, -29.2D));
                    e.Add(new VCurve(57.3D, 85.3D, 11.8D, -18.6D));
                    e.Add(new VLine(58.1D, 89.1D));
                    e.Add(new VCurve(50.0D, 89.9D, -0.2D, 5.2D));
                    e.Add(new VCurve(29.2D, 84.0D, -0.5D, 14.0D));
                    e.Add(new VCurve(30.0D, 82.9D, -40.8D, 0.9D));
                    e.Add(new VCurve(31.2D, 81.0D, 5.4D, -0.3D));
                    e.Add(new VCurve(31.7D, 80.0D, 33.2D, -8.4D));
                    e.Add(new VCurve(31.0D, 79.2D, 0.0D, -50.0D));
                    e.Add(new VCurve(30.0D, 80.1D, -29.6D, -17.4D));
                    e.Add(new VCurve(28.8D, 82.0D, -5.9D, -3.1D));
                    e.Add(new VCurve(28.0D, 83.3D, 36.5D, 0.8D));
                    e.Add(new VCurve(17.3D, 72.8D, -0.3D, 9.4D));
                    e.Add(new VCurve(11.2D, 59.2D, 0.4D, 9.7D));
                    e.Add(new VLine(15.0D, 58.3D));
                    e.Add(new VCurve(15.6D, 57.5D, -5.4D, -36.9D));
                    e.Add(new VCurve(15.3D, 57.0D, -7.6D, -29.2D));
                    e.Add(new VCurve(14.7D, 56.9D, 5.8D, -17.9D));
                    e.Add(new VLine(10.9D, 57.8D));
                    e.Add(new VCurve(10.1D, 50.0D, 2.3D, 4.8D));
                    e.Add(new VCurve(16.2D, 28.9D, 0.2D, 14.4D));
                    e.Add(new VCurve(17.2D, 29.5D, -39.9D, 1.1D));
                    e.Add(new VCurve(18.9D, 30.6D, 5.8D, -1.3D));
                    e.Add(new VCurve(19.9D, 31.0D, 31.1D, -8.6D));
                    e.Add(new VCurve(20.6D, 30.4D, 4.0D, -49.8D));
                    e.Add(new VCurve(19.9D, 29.5D, -26.5D, -18.9D));
                    e.Add(new VCurve(18.1D, 28.3D, -9.8D, -2.6D));
                    e.Add(new VLine(17.0D, 27.6D));
                    e.Add(new VCurve(27.5D, 17.1D, 0.0D, 9.3D));
                    e.Add(new VCurve(41.1D, 11.1D, 0.1D, 9.6D));
                    e.Add(new VLine(42.0D, 14.8D));
                    e.Add(new VCurve(42.8D, 15.4D, -10.0D, -40.0D));
                    e.Add(new VCurve(43.2D, 15.1D, -7.6D, -29.2D));
                    e.Add(new VCurve(43.4D, 14.5D, 5.8D, -17.9D));
                    e.Add(new VLine(42.5D, 10.8D));
                    e.Add(new VCurve(50.0D, 10.1D, 3.4D, 4.5D));
                    e.Add(new VCurve(71.1D, 16.2D, -0.3D, 14.3D));
                    e.Add(new VCurve(69.0D, 19.8D, 39.8D, -6.1D));
                    e.Add(new VCurve(69.6D, 20.5D, 4.0D, -49.8D));
                    e.Add(new VCurve(72.3D, 17.0D, -41.8D, -11.0D));
                    e.Add(new VCurve(82.8D, 27.3D, -0.2D, 9.4D));
                    e.Add(new VCurve(88.8D, 40.8D, 0.2D, 9.3D));
                    e.Add(new VLine(85.7D, 41.5D));
                    e.Add(new VCurve(85.1D, 42.4D, -12.9D, -39.3D));
                    e.Add(new VCurve(85.4D, 42.8D, -7.6D, -29.2D));
                    e.Add(new VCurve(85.9D, 42.9D, 11.8D, -18.6D));
                    e.Add(new VLine(89.1D, 42.2D));
                    e.Add(new VCurve(89.9D, 50.0D, 1.9D, 4.8D));
                    e.Add(new VClose());
                    break;
                // Closed path through 16 points spaced around (50, 50) at a distance of about
                // 44.6. For example, (91.1, 32.6) lies 41.1 and 17.4 from the centre, and the
                // square root of 41.1 squared plus 17.4 squared is about 44.6. It visits its
                // points in the opposite order from case 4 and lies inside that path.
                case 3:
                    e.Add(new VMove(94.6D, 50.0D));
                    e.Add(new VCurve(91.1D, 32.6D, 0.3D, -10.3D));
                    e.Add(new VCurve(81.6D, 18.4D, 1.6D, -9.6D));
                    e.Add(new VCurve(67.4D, 8.9D, -1.6D, -9.6D));
                    e.Add(new VCurve(50.0D, 5.4D, -0.3D, -10.3D));
                    e.Add(new VCurve(32.6D, 8.9D, 0.3D, -10.3D));
                    e.Add(new VCurve(18.4D, 18.4D, 1.6D, -9.6D));
                    e.Add(new VCurve(8.9D, 32.6D, -1.6D, -9.6D));
                    e.Add(new VCurve(5.4D, 50.0D, -0.3D, -10.3D));
                    e.Add(new VCurve(8.9D, 67.4D, 0.3D, -10.3D));
                    e.Add(new VCurve(18.4D, 81.6D, 1.6D, -9.6D));
                    e.Add(new VCurve(32.6D, 91.1D, -1.6D, -9.6D));
                    e.Add(new VCurve(50.0D, 94.6D, -0.3D, -10.3D));
                    e.Add(new VCurve(67.4D, 91.1D, 0.3D, -10.3D));
                    e.Add(new VCurve(81.6D, 81.6D, 1.6D, -9.6D));
                    e.Add(new VCurve(91.1D, 67.4D, -1.6D, -9.6D));
                    e.Add(new VCurve(94.6D, 50.0D, -0.3D, -10.3D));
                    e.Add(new VClose());
                    break;
                // Outermost path, through 16 points around (50, 50) at a distance of about 50,
                // touching 0 and 100 on both axes. For example, (96.0, 69.4) is 46.0 and 19.4 from
                // the centre, giving about 49.9. Changing these values moves the outer edge of the
                // whole icon.
                case 4:
                    e.Add(new VMove(100.0D, 50.0D));
                    e.Add(new VCurve(96.0D, 69.4D, 0.2D, 10.2D));
                    e.Add(new VCurve(85.4D, 85.4D, 1.6D, 9.6D));
                    e.Add(new VCurve(69.4D, 96.0D, -1.6D, 9.6D));
                    e.Add(new VCurve(50.0D, 100.0D, -0.2D, 10.2D));
                    e.Add(new VCurve(30.6D, 96.0D, 0.2D, 10.2D));
                    e.Add(new VCurve(14.6D, 85.4D, 1.6D, 9.6D));
                    e.Add(new VCurve(4.0D, 69.4D, -1.6D, 9.6D));
                    e.Add(new VCurve(0.0D, 50.0D, -0.2D, 10.2D));
                    e.Add(new VCurve(4.0D, 30.6D, 0.2D, 10.2D));
                    e.Add(new VCurve(14.6D, 14.6D, 1.6D, 9.6D));
                    e.Add(new VCurve(30.6D, 4.0D, -1.6D, 9.6D));
                    e.Add(new VCurve(50.0D, 0.0D, -0.2D, 10.2D));
                    e.Add(new VCurve(69.4D, 4.0D, 0.2D, 10.2D));
                    e.Add(new VCurve(85.4D, 14.6D, 1.6D, 9.6D));
                    e.Add(new VCurve(96.0D, 30.6D, -1.6D, 9.6D));
                    e.Add(new VCurve(100.0D, 50.0D, -0.2D, 10.2D));
                    e.Add(new VClose());
                    break;

            }
            // Reached both after a matched index and when no index matched; in the second
            // situation the list is empty.
            return e;
        }
        /// <summary>
        /// Returns number of elements in the vector object of the AVSymbol. Usually corresponds to how many times the Vectors(Index) method is to be called to get all the vector elements.
        /// </summary>
        public override int Count { get { return 5; } }
    }
}
