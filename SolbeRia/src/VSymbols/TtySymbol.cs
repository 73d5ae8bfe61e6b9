/*
 * Describes a teletype phone icon as twelve closed outlines inside a box from 0 to 100 on x and
 * from 10.7 to 89.3 on y. Two constant overrides report the icon's category and symbol name.
 * Vectors builds a fresh element list for one outline per call, chosen by index, so drawing the
 * whole icon takes one call for each index from 0 to Count minus one. Each outline is a move, then
 * lines and curves, then a close. The outlines never overlap: the handset arc sits at the smallest
 * y values, the two cradle blocks below it, and then two rows of keys with 7.1 gaps between them.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{ 
    /// <summary>
    /// Teletype phone icon drawn as twelve closed outlines: nine keys, two handset cradle blocks
    /// and the handset arc.
    /// </summary>
    public  class TtySymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            // Returns the same constant on every call, so every instance is grouped under
            // TechIcons.
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            // Constant for every instance, tying this class to the Tty member of Symbols.
            get { return Symbols.Tty; }
        }

        /// <summary>
        /// Index selects one outline from 0 to 11. Any other value gives an empty list, and Options
        /// is not read.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is created on each call, so a caller that edits the returned list does
            // not affect later calls. For an index outside 0 to 11, this list comes back empty.
            List<IVElement> Elements = new List<IVElement>();

            // Case numbers do not follow position on the icon. Bottom-row keys are 0, 2, 5 and 7,
            // middle-row keys are 1, 3, 6, 8 and 10, the cradle blocks are 4 and 11, and the arc
            // is 9. Renumbering a case changes which shape an index returns.
            switch (Index)
            {
                // The key path runs along the right edge toward larger y, across y 89.3, back
                // along the left edge, and across y 75.0, ending where it began.
                case 0:
                    // Each key is a 14.3 square with rounded corners, for example from x 10.7 to
                    // 25.0 and from y 75.0 to 89.3. Keys sit in columns 21.4 apart.
                    Elements.Add(new VMove(25.0, 76.8));
                    // Each corner is rounded by two VCurve steps through a midpoint, here from
                    // (25.0, 87.5) via (24.5, 88.8) to (23.2, 89.3), trimming 1.8 from each side.
                    // Every key corner uses the same last-argument pairs 2.8, 20.7 and -2.8, 20.7,
                    // so all key corners match.
                    Elements.Add(new VLine(25.0, 87.5));
                    Elements.Add(new VCurve(24.5, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(23.2, 89.3, -2.8, 20.7));
                    Elements.Add(new VLine(12.5, 89.3));
                    Elements.Add(new VCurve(11.2, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(10.7, 87.5, -2.8, 20.7));
                    Elements.Add(new VLine(10.7, 76.8));
                    Elements.Add(new VCurve(11.2, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(12.5, 75.0, -2.8, 20.7));
                    Elements.Add(new VLine(23.2, 75.0));
                    Elements.Add(new VCurve(24.5, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(25.0, 76.8, -2.8, 20.7));
                    // The last curve returns to the starting point (25.0, 76.8) before the outline
                    // is closed.
                    Elements.Add(new VClose());
                    break;
                // The middle row holds five keys at x 0, 21.4, 42.9, 64.3 and 85.7. The bottom row
                // holds four, at 10.7, 32.1, 53.6 and 75.0, so only the middle row spans the full
                // width from 0 to 100.
                case 1:
                    // Middle key row, spanning y 53.6 to 67.9. Its columns are offset half a pitch
                    // from the bottom row, starting at x = 0.
                    Elements.Add(new VMove(14.3, 55.4));
                    Elements.Add(new VLine(14.3, 66.1));
                    Elements.Add(new VCurve(13.8, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(12.5, 67.9, -2.8, 20.7));
                    Elements.Add(new VLine(1.8, 67.9));
                    Elements.Add(new VCurve(0.5, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(0.0, 66.1, -2.8, 20.7));
                    Elements.Add(new VLine(0.0, 55.4));
                    Elements.Add(new VCurve(0.5, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(1.8, 53.6, -2.8, 20.7));
                    Elements.Add(new VLine(12.5, 53.6));
                    Elements.Add(new VCurve(13.8, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(14.3, 55.4, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                // Second bottom key, shifted one pitch right of outline 0: 10.7 + 21.4 = 32.1 on
                // the left and 25.0 + 21.4 = 46.4 on the right. Moving a key means shifting all
                // thirteen points by the same amount.
                case 2:
                    Elements.Add(new VMove(46.4, 76.8));
                    Elements.Add(new VLine(46.4, 87.5));
                    Elements.Add(new VCurve(45.9, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(44.6, 89.3, -2.8, 20.7));
                    Elements.Add(new VLine(33.9, 89.3));
                    Elements.Add(new VCurve(32.6, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(32.1, 87.5, -2.8, 20.7));
                    Elements.Add(new VLine(32.1, 76.8));
                    Elements.Add(new VCurve(32.6, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(33.9, 75.0, -2.8, 20.7));
                    Elements.Add(new VLine(44.6, 75.0));
                    Elements.Add(new VCurve(45.9, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(46.4, 76.8, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                // Its centre at 28.55 lies midway between the centres of bottom keys 0 and 2, at
                // 17.85 and 39.25, which gives the staggered layout.
                case 3:
                    Elements.Add(new VMove(35.7, 55.4));
                    Elements.Add(new VLine(35.7, 66.1));
                    Elements.Add(new VCurve(35.2, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(33.9, 67.9, -2.8, 20.7));
                    Elements.Add(new VLine(23.2, 67.9));
                    Elements.Add(new VCurve(21.9, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(21.4, 66.1, -2.8, 20.7));
                    Elements.Add(new VLine(21.4, 55.4));
                    Elements.Add(new VCurve(21.9, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(23.2, 53.6, -2.8, 20.7));
                    Elements.Add(new VLine(33.9, 53.6));
                    Elements.Add(new VCurve(35.2, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(35.7, 55.4, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                case 4:
                    // Left cradle block, spanning x 0 to 28.7 and y 35.6 to 46.4. It mirrors
                    // outline 11 across x = 50.
                    Elements.Add(new VMove(3.7, 46.4));
                    Elements.Add(new VCurve(1.1, 45.4, 0.1, 20.7));
                    Elements.Add(new VCurve(0.0, 42.8, -0.1, 20.7));
                    Elements.Add(new VLine(0.0, 35.6));
                    // Only the lower corners are rounded, and the top edge at y 35.6 is straight.
                    // Its x range of 0 to 28.7 matches the left foot of the arc in outline 9,
                    // whose base is at y 33.3, 2.3 above this edge.
                    Elements.Add(new VLine(28.7, 35.6));
                    Elements.Add(new VLine(28.7, 42.8));
                    Elements.Add(new VCurve(27.6, 45.4, 0.1, 20.7));
                    Elements.Add(new VCurve(25.1, 46.4, -0.1, 20.7));
                    Elements.Add(new VLine(3.7, 46.4));
                    Elements.Add(new VClose());
                    break;
                // Third bottom key, from x 53.6 to 67.9 and two pitches right of outline 0.
                case 5:
                    Elements.Add(new VMove(67.9, 76.8));
                    Elements.Add(new VLine(67.9, 87.5));
                    Elements.Add(new VCurve(67.4, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(66.1, 89.3, -2.8, 20.7));
                    Elements.Add(new VLine(55.4, 89.3));
                    Elements.Add(new VCurve(54.1, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(53.6, 87.5, -2.8, 20.7));
                    Elements.Add(new VLine(53.6, 76.8));
                    Elements.Add(new VCurve(54.1, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(55.4, 75.0, -2.8, 20.7));
                    Elements.Add(new VLine(66.1, 75.0));
                    Elements.Add(new VCurve(67.4, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(67.9, 76.8, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                // Third middle key, from x 42.9 to 57.1, centred on x = 50, the line that the arc
                // and the two cradle blocks are laid out around.
                case 6:
                    Elements.Add(new VMove(57.1, 55.4));
                    Elements.Add(new VLine(57.1, 66.1));
                    Elements.Add(new VCurve(56.6, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(55.4, 67.9, -2.8, 20.7));
                    Elements.Add(new VLine(44.6, 67.9));
                    Elements.Add(new VCurve(43.4, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(42.9, 66.1, -2.8, 20.7));
                    Elements.Add(new VLine(42.9, 55.4));
                    Elements.Add(new VCurve(43.4, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(44.6, 53.6, -2.8, 20.7));
                    Elements.Add(new VLine(55.4, 53.6));
                    Elements.Add(new VCurve(56.6, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(57.1, 55.4, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                // Last bottom key, from x 75.0 to 89.3. It leaves a 10.7 margin on the right,
                // matching the margin to the left of outline 0.
                case 7:
                    Elements.Add(new VMove(89.3, 76.8));
                    Elements.Add(new VLine(89.3, 87.5));
                    Elements.Add(new VCurve(88.8, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(87.5, 89.3, -2.8, 20.7));
                    Elements.Add(new VLine(76.8, 89.3));
                    Elements.Add(new VCurve(75.5, 88.8, 2.8, 20.7));
                    Elements.Add(new VCurve(75.0, 87.5, -2.8, 20.7));
                    Elements.Add(new VLine(75.0, 76.8));
                    Elements.Add(new VCurve(75.5, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(76.8, 75.0, -2.8, 20.7));
                    Elements.Add(new VLine(87.5, 75.0));
                    Elements.Add(new VCurve(88.8, 75.5, 2.8, 20.7));
                    Elements.Add(new VCurve(89.3, 76.8, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                // Fourth middle key, from x 64.3 to 78.6, one pitch right of outline 6.
                case 8:
                    Elements.Add(new VMove(78.6, 55.4));
                    Elements.Add(new VLine(78.6, 66.1));
                    Elements.Add(new VCurve(78.1, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(76.8, 67.9, -2.8, 20.7));
                    Elements.Add(new VLine(66.1, 67.9));
                    Elements.Add(new VCurve(64.8, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(64.3, 66.1, -2.8, 20.7));
                    Elements.Add(new VLine(64.3, 55.4));
                    Elements.Add(new VCurve(64.8, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(66.1, 53.6, -2.8, 20.7));
                    Elements.Add(new VLine(76.8, 53.6));
                    Elements.Add(new VCurve(78.1, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(78.6, 55.4, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                case 9:
                    // Handset arc. Its peak sits at (50.0, 10.7) and its inner dip at (50.0,
                    // 27.1). Both ends rest on y = 33.3 to meet the top of the cradle blocks at
                    // 35.6.
                    Elements.Add(new VMove(100.0, 32.6));
                    // The base runs along y 33.3 across the right foot from 100 to 71.3. The inner
                    // edge then rises to 32.8 and curves through (50.0, 27.1) to the left foot at
                    // 28.7, so the arc is 16.4 thick at its centre (27.1 minus 10.7).
                    Elements.Add(new VLine(100.0, 33.3));
                    Elements.Add(new VLine(71.3, 33.3));
                    Elements.Add(new VLine(71.3, 32.8));
                    Elements.Add(new VCurve(50.0, 27.1, -43.2, -25.4));
                    Elements.Add(new VCurve(28.7, 32.8, 43.4, -24.7));
                    Elements.Add(new VLine(28.7, 33.3));
                    Elements.Add(new VLine(0.0, 33.3));
                    Elements.Add(new VLine(0.0, 32.6));
                    // From (0.0, 32.6), seven curves climb the outer edge to the peak and seven
                    // descend to the start point (100.0, 32.6). Their x values mirror across x =
                    // 50: for example, 12.2 and 87.8 both sit at y 18.2.
                    Elements.Add(new VCurve(0.5, 30.2, -12.0, 7.5));
                    Elements.Add(new VCurve(2.4, 26.6, -12.8, 6.5));
                    Elements.Add(new VCurve(6.0, 22.4, -4.6, 5.6));
                    Elements.Add(new VCurve(12.2, 18.2, -9.6, 6.1));
                    Elements.Add(new VCurve(21.1, 14.4, -4.0, 4.6));
                    Elements.Add(new VCurve(33.6, 11.7, -9.1, 4.3));
                    Elements.Add(new VCurve(50.0, 10.7, -4.0, 3.4));
                    Elements.Add(new VCurve(66.4, 11.7, 4.1, 3.4));
                    Elements.Add(new VCurve(78.9, 14.4, 8.9, 4.2));
                    Elements.Add(new VCurve(87.8, 18.2, 4.1, 4.7));
                    Elements.Add(new VCurve(94.0, 22.4, 9.6, 6.1));
                    Elements.Add(new VCurve(97.6, 26.6, 4.6, 5.6));
                    Elements.Add(new VCurve(99.5, 30.2, 12.8, 6.5));
                    Elements.Add(new VCurve(100.0, 32.6, 12.0, 7.5));
                    Elements.Add(new VClose());
                    break;
                case 10:
                    // Rightmost key of the middle row, from x 85.7 to 100. It is the last of the
                    // four keys in that row.
                    Elements.Add(new VMove(100.0, 55.4));
                    // It sits one pitch right of outline 8 (64.3 + 21.4 = 85.7), making it the
                    // fifth middle-row key, and its right edge lies on the icon's border at 100.
                    Elements.Add(new VLine(100.0, 66.1));
                    Elements.Add(new VCurve(99.5, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(98.2, 67.9, -2.8, 20.7));
                    Elements.Add(new VLine(87.5, 67.9));
                    Elements.Add(new VCurve(86.2, 67.4, 2.8, 20.7));
                    Elements.Add(new VCurve(85.7, 66.1, -2.8, 20.7));
                    Elements.Add(new VLine(85.7, 55.4));
                    Elements.Add(new VCurve(86.2, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(87.5, 53.6, -2.8, 20.7));
                    Elements.Add(new VLine(98.2, 53.6));
                    Elements.Add(new VCurve(99.5, 54.1, 2.8, 20.7));
                    Elements.Add(new VCurve(100.0, 55.4, -2.8, 20.7));
                    Elements.Add(new VClose());
                    break;
                case 11:
                    // Right cradle block, from x 71.3 to 100. It should stay mirrored with outline
                    // 4.
                    Elements.Add(new VMove(100.0, 35.6));
                    // This path starts at the top-right corner rather than a lower corner as in
                    // outline 4, so its points come in a different order even though the shapes
                    // correspond.
                    Elements.Add(new VLine(100.0, 42.8));
                    Elements.Add(new VCurve(98.9, 45.4, 0.1, 20.7));
                    Elements.Add(new VCurve(96.4, 46.4, -0.1, 20.7));
                    // 74.9 is 100 minus 25.1, the matching lower-edge point in outline 4.
                    Elements.Add(new VLine(74.9, 46.4));
                    Elements.Add(new VCurve(72.4, 45.4, 0.1, 20.7));
                    Elements.Add(new VCurve(71.3, 42.8, -0.1, 20.7));
                    Elements.Add(new VLine(71.3, 35.6));
                    Elements.Add(new VLine(100.0, 35.6));
                    Elements.Add(new VClose());
                    break;
            }
            // Returns the list filled by the matched case, or the empty list when no case matched.
            return Elements;
        }

        /// <summary>
        /// Must equal the number of cases in Vectors, which is 12 here. Adding or removing an
        /// outline means updating both.
        /// </summary>
        public override int Count
        {
            // Because 12 is not a case in Vectors, an index equal to Count yields an empty list.
            get { return 12; }
        }
        
    }
}
