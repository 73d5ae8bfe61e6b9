/*
 * Supplies thirteen closed outlines for one map icon. Vectors selects an outline by index, and
 * Count reports how many indices exist. Indices 0 to 9 are identical small rounded squares placed
 * on a grid, index 10 is a large shape notched on two opposite sides, index 11 is an H, and index
 * 12 is the outline that encloses all of them. Every path begins with VMove, returns to its own
 * start point and ends with VClose, and each call builds a new list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// No case refers to another, so any one path can be edited or moved on its own, as long as
    /// Count stays in step with the cases.
    /// </summary>
    public class HospitalOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MapIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.HospitalO; }
        }
        /// <summary>
        /// Returns the elements of one path in drawing order: a VMove, then lines and pairs of
        /// curves, then VClose. Indices outside 0 to 12 match no case and return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> V = new List<IVElement>();
            switch (Index)
            {
                // Indices 0 to 9 share one template: a square 7.1 on each side with all four
                // corners rounded by curve pairs, shifted to a grid cell. Columns start at 25,
                // 39.3, 53.6 and 67.9 on the first coordinate, 14.3 apart. Rows start at 42.9,
                // 57.1 and 71.4 on the second coordinate. Index 0 is column 1 of the third row,
                // spanning 25 to 32.1 by 71.4 to 78.6.
                case 0:
                    {
                        V.Add(new VMove(32.1, 73.2));
                        V.Add(new VLine(32.1, 76.8));
                        V.Add(new VCurve(31.6, 78, -1, 20.7));
                        V.Add(new VCurve(30.4, 78.6, 1, 20.7));
                        V.Add(new VLine(26.8, 78.6));
                        V.Add(new VCurve(25.5, 78, -1, 20.7));
                        V.Add(new VCurve(25, 76.8, 1, 20.7));
                        V.Add(new VLine(25, 73.2));
                        V.Add(new VCurve(25.5, 72, -1, 20.7));
                        V.Add(new VCurve(26.8, 71.4, 1, 20.7));
                        V.Add(new VLine(30.4, 71.4));
                        V.Add(new VCurve(31.6, 72, -1, 20.7));
                        V.Add(new VCurve(32.1, 73.2, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 1 is column 1 of the second row, spanning 25 to 32.1 by 57.1 to 64.3.
                case 1:
                    {
                        V.Add(new VMove(32.1, 58.9));
                        V.Add(new VLine(32.1, 62.5));
                        V.Add(new VCurve(31.6, 63.8, -1, 20.7));
                        V.Add(new VCurve(30.4, 64.3, 1, 20.7));
                        V.Add(new VLine(26.8, 64.3));
                        V.Add(new VCurve(25.5, 63.8, -1, 20.7));
                        V.Add(new VCurve(25, 62.5, 1, 20.7));
                        V.Add(new VLine(25, 58.9));
                        V.Add(new VCurve(25.5, 57.7, -1, 20.7));
                        V.Add(new VCurve(26.8, 57.1, 1, 20.7));
                        V.Add(new VLine(30.4, 57.1));
                        V.Add(new VCurve(31.6, 57.7, -1, 20.7));
                        V.Add(new VCurve(32.1, 58.9, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 2 is column 2 of the second row: the index 1 square shifted by 14.3 on the
                // first coordinate (25 + 14.3 = 39.3).
                case 2:
                    {
                        V.Add(new VMove(46.4, 58.9));
                        V.Add(new VLine(46.4, 62.5));
                        V.Add(new VCurve(45.9, 63.8, -1, 20.7));
                        V.Add(new VCurve(44.6, 64.3, 1, 20.7));
                        V.Add(new VLine(41.1, 64.3));
                        V.Add(new VCurve(39.8, 63.8, -1, 20.7));
                        V.Add(new VCurve(39.3, 62.5, 1, 20.7));
                        V.Add(new VLine(39.3, 58.9));
                        V.Add(new VCurve(39.8, 57.7, -1, 20.7));
                        V.Add(new VCurve(41.1, 57.1, 1, 20.7));
                        V.Add(new VLine(44.6, 57.1));
                        V.Add(new VCurve(45.9, 57.7, -1, 20.7));
                        V.Add(new VCurve(46.4, 58.9, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 3 is column 1 of the first row, spanning 25 to 32.1 by 42.9 to 50.
                case 3:
                    {
                        V.Add(new VMove(32.1, 44.6));
                        V.Add(new VLine(32.1, 48.2));
                        V.Add(new VCurve(31.6, 49.5, -1, 20.7));
                        V.Add(new VCurve(30.4, 50, 1, 20.7));
                        V.Add(new VLine(26.8, 50));
                        V.Add(new VCurve(25.5, 49.5, -1, 20.7));
                        V.Add(new VCurve(25, 48.2, 1, 20.7));
                        V.Add(new VLine(25, 44.6));
                        V.Add(new VCurve(25.5, 43.4, -1, 20.7));
                        V.Add(new VCurve(26.8, 42.9, 1, 20.7));
                        V.Add(new VLine(30.4, 42.9));
                        V.Add(new VCurve(31.6, 43.4, -1, 20.7));
                        V.Add(new VCurve(32.1, 44.6, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 4 is column 4 of the third row. That row holds only columns 1 and 4,
                // because its middle (39.3 to 60.7) falls in the cutout of index 10.
                case 4:
                    {
                        V.Add(new VMove(75, 73.2));
                        V.Add(new VLine(75, 76.8));
                        V.Add(new VCurve(74.5, 78, -1, 20.7));
                        V.Add(new VCurve(73.2, 78.6, 1, 20.7));
                        V.Add(new VLine(69.6, 78.6));
                        V.Add(new VCurve(68.4, 78, -1, 20.7));
                        V.Add(new VCurve(67.9, 76.8, 1, 20.7));
                        V.Add(new VLine(67.9, 73.2));
                        V.Add(new VCurve(68.4, 72, -1, 20.7));
                        V.Add(new VCurve(69.6, 71.4, 1, 20.7));
                        V.Add(new VLine(73.2, 71.4));
                        V.Add(new VCurve(74.5, 72, -1, 20.7));
                        V.Add(new VCurve(75, 73.2, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 5 is column 3 of the second row, spanning 53.6 to 60.7 by 57.1 to 64.3.
                case 5:
                    {
                        V.Add(new VMove(60.7, 58.9));
                        V.Add(new VLine(60.7, 62.5));
                        V.Add(new VCurve(60.2, 63.8, -1, 20.7));
                        V.Add(new VCurve(58.9, 64.3, 1, 20.7));
                        V.Add(new VLine(55.4, 64.3));
                        V.Add(new VCurve(54.1, 63.8, -1, 20.7));
                        V.Add(new VCurve(53.6, 62.5, 1, 20.7));
                        V.Add(new VLine(53.6, 58.9));
                        V.Add(new VCurve(54.1, 57.7, -1, 20.7));
                        V.Add(new VCurve(55.4, 57.1, 1, 20.7));
                        V.Add(new VLine(58.9, 57.1));
                        V.Add(new VCurve(60.2, 57.7, -1, 20.7));
                        V.Add(new VCurve(60.7, 58.9, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 6 is column 2 of the first row. Indices are not ordered by position, so to
                // find a given square, match its coordinates rather than counting cases.
                case 6:
                    {
                        V.Add(new VMove(46.4, 44.6));
                        V.Add(new VLine(46.4, 48.2));
                        V.Add(new VCurve(45.9, 49.5, -1, 20.7));
                        V.Add(new VCurve(44.6, 50, 1, 20.7));
                        V.Add(new VLine(41.1, 50));
                        V.Add(new VCurve(39.8, 49.5, -1, 20.7));
                        V.Add(new VCurve(39.3, 48.2, 1, 20.7));
                        V.Add(new VLine(39.3, 44.6));
                        V.Add(new VCurve(39.8, 43.4, -1, 20.7));
                        V.Add(new VCurve(41.1, 42.9, 1, 20.7));
                        V.Add(new VLine(44.6, 42.9));
                        V.Add(new VCurve(45.9, 43.4, -1, 20.7));
                        V.Add(new VCurve(46.4, 44.6, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 7 is column 4 of the second row, spanning 67.9 to 75 by 57.1 to 64.3.
                case 7:
                    {
                        V.Add(new VMove(75, 58.9));
                        V.Add(new VLine(75, 62.5));
                        V.Add(new VCurve(74.5, 63.8, -1, 20.7));
                        V.Add(new VCurve(73.2, 64.3, 1, 20.7));
                        V.Add(new VLine(69.6, 64.3));
                        V.Add(new VCurve(68.4, 63.8, -1, 20.7));
                        V.Add(new VCurve(67.9, 62.5, 1, 20.7));
                        V.Add(new VLine(67.9, 58.9));
                        V.Add(new VCurve(68.4, 57.7, -1, 20.7));
                        V.Add(new VCurve(69.6, 57.1, 1, 20.7));
                        V.Add(new VLine(73.2, 57.1));
                        V.Add(new VCurve(74.5, 57.7, -1, 20.7));
                        V.Add(new VCurve(75, 58.9, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 8 is column 3 of the first row, spanning 53.6 to 60.7 by 42.9 to 50.
                case 8:
                    {
                        V.Add(new VMove(60.7, 44.6));
                        V.Add(new VLine(60.7, 48.2));
                        V.Add(new VCurve(60.2, 49.5, -1, 20.7));
                        V.Add(new VCurve(58.9, 50, 1, 20.7));
                        V.Add(new VLine(55.4, 50));
                        V.Add(new VCurve(54.1, 49.5, -1, 20.7));
                        V.Add(new VCurve(53.6, 48.2, 1, 20.7));
                        V.Add(new VLine(53.6, 44.6));
                        V.Add(new VCurve(54.1, 43.4, -1, 20.7));
                        V.Add(new VCurve(55.4, 42.9, 1, 20.7));
                        V.Add(new VLine(58.9, 42.9));
                        V.Add(new VCurve(60.2, 43.4, -1, 20.7));
                        V.Add(new VCurve(60.7, 44.6, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 9 is column 4 of the first row, which it completes together with indices
                // 3, 6 and 8.
                case 9:
                    {
                        V.Add(new VMove(75, 44.6));
                        V.Add(new VLine(75, 48.2));
                        V.Add(new VCurve(74.5, 49.5, -1, 20.7));
                        V.Add(new VCurve(73.2, 50, 1, 20.7));
                        V.Add(new VLine(69.6, 50));
                        V.Add(new VCurve(68.4, 49.5, -1, 20.7));
                        V.Add(new VCurve(67.9, 48.2, 1, 20.7));
                        V.Add(new VLine(67.9, 44.6));
                        V.Add(new VCurve(68.4, 43.4, -1, 20.7));
                        V.Add(new VCurve(69.6, 42.9, 1, 20.7));
                        V.Add(new VLine(73.2, 42.9));
                        V.Add(new VCurve(74.5, 43.4, -1, 20.7));
                        V.Add(new VCurve(75, 44.6, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 10 spans 17.9 to 82.1 by 28.6 to 92.9. On its 28.6 side it has a notch
                // between 32.1 and 67.9 that reaches 35.7, with rounded inner corners. On its 92.9
                // side, a rectangle from 39.3 to 60.7 is cut back to 78.6. All ten grid squares
                // fall inside this shape, and the cut's 78.6 edge lines up with the far edge of
                // the third grid row.
                case 10:
                    {
                        V.Add(new VMove(60.7, 92.9));
                        V.Add(new VLine(82.1, 92.9));
                        V.Add(new VLine(82.1, 28.6));
                        V.Add(new VLine(67.9, 28.6));
                        V.Add(new VLine(67.9, 30.4));
                        V.Add(new VCurve(66.3, 34.2, 0.3, 20.7));
                        V.Add(new VCurve(62.5, 35.7, -0.3, 20.7));
                        V.Add(new VLine(37.5, 35.7));
                        V.Add(new VCurve(33.7, 34.2, 0.3, 20.7));
                        V.Add(new VCurve(32.1, 30.4, -0.3, 20.7));
                        V.Add(new VLine(32.1, 28.6));
                        V.Add(new VLine(17.9, 28.6));
                        V.Add(new VLine(17.9, 92.9));
                        // Here the outline turns into the cutout. It leaves the 92.9 edge at 39.3,
                        // runs to 80.4, rounds two corners at 78.6, and comes back to 92.9 at
                        // 60.7, where the path began.
                        V.Add(new VLine(39.3, 92.9));
                        V.Add(new VLine(39.3, 80.4));
                        V.Add(new VCurve(39.8, 79.1, -1, 20.7));
                        V.Add(new VCurve(41.1, 78.6, 1, 20.7));
                        V.Add(new VLine(58.9, 78.6));
                        V.Add(new VCurve(60.2, 79.1, -1, 20.7));
                        V.Add(new VCurve(60.7, 80.4, 1, 20.7));
                        V.Add(new VLine(60.7, 92.9));
                        V.Add(new VClose());
                        break;
                    }
                // Index 11 is an H spanning 39.3 to 60.7 by 7.1 to 28.6. Its uprights are 7.1 wide
                // with rounded ends and are joined by a bar from 14.3 to 21.4. Its 28.6 edge meets
                // the 28.6 edge of index 10, and it sits inside the raised middle section of index
                // 12.
                case 11:
                    {
                        V.Add(new VMove(60.7, 26.8));
                        V.Add(new VLine(60.7, 8.9));
                        V.Add(new VCurve(60.2, 7.7, -1, -20.7));
                        V.Add(new VCurve(58.9, 7.1, 1, -20.7));
                        V.Add(new VLine(55.4, 7.1));
                        V.Add(new VCurve(54.1, 7.7, -1, -20.7));
                        V.Add(new VCurve(53.6, 8.9, 1, -20.7));
                        V.Add(new VLine(53.6, 14.3));
                        V.Add(new VLine(46.4, 14.3));
                        V.Add(new VLine(46.4, 8.9));
                        V.Add(new VCurve(45.9, 7.7, -1, -20.7));
                        V.Add(new VCurve(44.6, 7.1, 1, -20.7));
                        V.Add(new VLine(41.1, 7.1));
                        V.Add(new VCurve(39.8, 7.7, -1, -20.7));
                        V.Add(new VCurve(39.3, 8.9, 1, -20.7));
                        V.Add(new VLine(39.3, 26.8));
                        V.Add(new VCurve(39.8, 28, -1, -20.7));
                        V.Add(new VCurve(41.1, 28.6, 1, -20.7));
                        V.Add(new VLine(44.6, 28.6));
                        V.Add(new VCurve(45.9, 28, -1, -20.7));
                        V.Add(new VCurve(46.4, 26.8, 1, -20.7));
                        V.Add(new VLine(46.4, 21.4));
                        V.Add(new VLine(53.6, 21.4));
                        V.Add(new VLine(53.6, 26.8));
                        V.Add(new VCurve(54.1, 28, -1, -20.7));
                        V.Add(new VCurve(55.4, 28.6, 1, -20.7));
                        V.Add(new VLine(58.9, 28.6));
                        V.Add(new VCurve(60.2, 28, -1, -20.7));
                        V.Add(new VCurve(60.7, 26.8, 1, -20.7));
                        V.Add(new VClose());
                        break;
                    }
                // Index 12 is the enclosing outline: a body from 10.7 to 89.3 by 21.4 to 100 with
                // rounded corners, plus a middle section from 32.1 to 67.9 that extends to 0. It
                // surrounds every other path here; for example, index 10 sits 7.2 in from each of
                // its sides (17.9 - 10.7).
                case 12:
                    {
                        V.Add(new VMove(89.3, 25));
                        V.Add(new VLine(89.3, 96.4));
                        V.Add(new VCurve(88.2, 98.9, -1, 20.7));
                        V.Add(new VCurve(85.7, 100, 1, 20.7));
                        V.Add(new VLine(14.3, 100));
                        V.Add(new VCurve(11.8, 98.9, -1, 20.7));
                        V.Add(new VCurve(10.7, 96.4, 1, 20.7));
                        V.Add(new VLine(10.7, 25));
                        V.Add(new VCurve(11.8, 22.5, -1, 20.7));
                        V.Add(new VCurve(14.3, 21.4, 1, 20.7));
                        // The body steps up to the raised section at 32.1 and again at 67.9. These
                        // are the same first-coordinate values as the notch walls in index 10, so
                        // moving one without the other breaks that alignment.
                        V.Add(new VLine(32.1, 21.4));
                        V.Add(new VLine(32.1, 5.4));
                        V.Add(new VCurve(33.7, 1.6, 0.3, 20.7));
                        V.Add(new VCurve(37.5, 0, -0.3, 20.7));
                        V.Add(new VLine(62.5, 0));
                        V.Add(new VCurve(66.3, 1.6, 0.3, 20.7));
                        V.Add(new VCurve(67.9, 5.4, -0.3, 20.7));
                        V.Add(new VLine(67.9, 21.4));
                        V.Add(new VLine(85.7, 21.4));
                        V.Add(new VCurve(88.2, 22.5, -1, 20.7));
                        V.Add(new VCurve(89.3, 25, 1, 20.7));
                        V.Add(new VClose());
                        break;
                    }
            }
            return V;
        }

        /// <summary>
        /// Equals the thirteen cases in Vectors; change both together, or indices will return empty
        /// lists or go unused.
        /// </summary>
        public override int Count
        {
            get { return 13; }
        }

    }
}
