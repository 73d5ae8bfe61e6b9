/*
 * Supplies the HandPointer symbol, in the HandIcons category, as lists of vector path elements.
 * Vectors builds a fresh list on each call and fills it according to Index. Indexes 0 and 1 each
 * give one path that opens with VMove, runs through VLine and VCurve steps and ends with VClose.
 * Any other index matches no case and returns an empty list. Count reports 2 to stay in step with
 * those two cases, and Type marks the symbol as Custom.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Every property here returns a constant, so the symbol's identity never depends on any state
    /// of the instance.
    /// </summary>
    public class HandPointerSymbol : AVSymbol
    {
        public override Symbols Name { get { return Symbols.HandPointer; } }

        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }

        public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }

        /// <summary>
        /// Index selects one sub-path. The switch has no default, so a negative index, or one of 2
        /// or more, gives back an empty list rather than throwing. The list is created new on every
        /// call, so a caller may change or keep it without affecting later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> el = new List<IVElement>();

            switch (Index)
            {
                // Case 0 is the wider outline: its points span x 16.4 to 83.6 and y 0.0 to 100.0.
                // The last curve comes back to the starting coordinates (77.9, 34.1) before
                // VClose.
                case 0:
                    el.Add(new VMove(77.9, 34.1));
                    el.Add(new VLine(72.8, 34.1));
                    el.Add(new VCurve(71.4, 34.3, -0.4, 0.1));
                    el.Add(new VLine(71.4, 32.5));
                    el.Add(new VCurve(65.3, 26.4, -0.5, -49.5));
                    el.Add(new VLine(60.2, 26.4));
                    el.Add(new VCurve(56.5, 27.7, 2.1, -21.8));
                    el.Add(new VCurve(52.7, 26.4, -0.8, -20.9));
                    el.Add(new VLine(47.6, 26.4));
                    el.Add(new VCurve(46.1, 26.6, -0.6, -6.9));
                    el.Add(new VLine(46.1, 6.1));
                    el.Add(new VCurve(40.0, 0.0, -0.5, -49.5));
                    el.Add(new VLine(34.9, 0.0));
                    el.Add(new VCurve(28.9, 6.1, -0.5, -49.5));
                    el.Add(new VLine(28.9, 15.3));
                    el.Add(new VCurve(28.9, 15.9, 0.0, 0.0));
                    el.Add(new VLine(28.9, 33.3));
                    el.Add(new VCurve(27.3, 32.0, 4.0, -0.2));
                    el.Add(new VLine(27.0, 31.7));
                    el.Add(new VCurve(26.7, 31.5, 9.1, -19.7));
                    el.Add(new VCurve(26.2, 31.2, 15.3, -8.9));
                    el.Add(new VLine(26.2, 31.2));
                    el.Add(new VLine(26.2, 31.2));
                    el.Add(new VCurve(19.4, 29.3, 12.4, -16.1));
                    el.Add(new VCurve(18.3, 29.3, 27.8, 0.0));
                    el.Add(new VCurve(16.4, 31.5, 0.1, -44.9));
                    el.Add(new VLine(16.4, 65.7));
                    el.Add(new VCurve(16.4, 66.1, 1.6, 0.0));
                    el.Add(new VLine(16.4, 66.4));
                    // This curve carries the path from x 16.4 across to x 83.5 while reaching y
                    // 100.0, the largest y value in either case.
                    el.Add(new VCurve(49.9, 100.0, 0.0, -49.7));
                    el.Add(new VCurve(83.5, 68.5, 0.1, -47.6));
                    el.Add(new VCurve(83.6, 67.9, -9.8, -3.6));
                    el.Add(new VLine(83.6, 50.0));
                    el.Add(new VCurve(83.6, 49.4, 0.0, 0.0));
                    el.Add(new VLine(83.6, 40.2));
                    el.Add(new VCurve(77.9, 34.1, -1.2, -54.0));
                    el.Add(new VClose());
                    break;
                // Case 1 stays inside the range of case 0: x 21.4 to 81.4 against 16.4 to 83.6,
                // and y 4.6 to 95.5 against 0.0 to 100.0. It closes back at (79.5, 49.7).
                case 1:
                    el.Add(new VMove(79.5, 49.7));
                    el.Add(new VCurve(79.5, 49.9, 0.0, 0.0));
                    el.Add(new VLine(79.5, 67.6));
                    el.Add(new VCurve(79.5, 67.9, 1.6, 0.0));
                    el.Add(new VCurve(50.4, 95.5, 0.0, 48.1));
                    el.Add(new VCurve(21.4, 66.5, 0.1, 49.7));
                    el.Add(new VLine(21.4, 66.1));
                    el.Add(new VLine(21.4, 65.9));
                    el.Add(new VLine(21.4, 33.9));
                    el.Add(new VCurve(24.3, 35.0, -4.4, 12.0));
                    el.Add(new VCurve(24.4, 35.1, -25.0, 45.0));
                    el.Add(new VLine(24.4, 35.1));
                    el.Add(new VLine(25.1, 35.6));
                    el.Add(new VCurve(29.2, 41.5, -8.2, 21.3));
                    el.Add(new VCurve(29.2, 41.7, -50.0, 0.0));
                    // A pattern appears four times along this path: a straight run to some y, two
                    // curves that go 2.2 further and come back, then a straight run to a smaller
                    // y. The turns sit at x 29.2 to 33.6 (y 58.5 to 60.7), 41.8 to 46.2, 54.3 to
                    // 58.7 and 66.8 to 71.1.
                    el.Add(new VLine(29.2, 58.5));
                    el.Add(new VCurve(31.4, 60.7, 0.0, -50.1));
                    el.Add(new VCurve(33.6, 58.5, 0.0, -50.1));
                    el.Add(new VLine(33.6, 41.8));
                    el.Add(new VCurve(33.6, 41.3, -11.6, 0.0));
                    el.Add(new VLine(33.6, 15.7));
                    el.Add(new VCurve(33.6, 15.5, 0.0, 0.0));
                    el.Add(new VLine(33.6, 15.4));
                    el.Add(new VLine(33.6, 6.2));
                    el.Add(new VCurve(35.2, 4.6, 0.2, 48.5));
                    el.Add(new VLine(40.3, 4.6));
                    el.Add(new VCurve(41.8, 6.2, 0.2, 48.5));
                    el.Add(new VLine(41.8, 31.2));
                    el.Add(new VLine(41.8, 32.7));
                    el.Add(new VLine(41.8, 50.6));
                    el.Add(new VCurve(44.0, 52.8, 0.0, -50.1));
                    el.Add(new VCurve(46.2, 50.6, 0.0, -50.1));
                    el.Add(new VLine(46.2, 32.6));
                    el.Add(new VCurve(47.8, 31.0, 0.2, 48.5));
                    el.Add(new VLine(52.8, 31.0));
                    el.Add(new VCurve(54.3, 32.3, -1.1, 43.1));
                    el.Add(new VLine(54.3, 50.5));
                    el.Add(new VCurve(56.5, 52.7, 0.0, -50.1));
                    el.Add(new VCurve(58.7, 50.5, 0.0, -50.1));
                    el.Add(new VLine(58.7, 32.9));
                    el.Add(new VCurve(58.7, 32.5, -11.6, 0.0));
                    el.Add(new VCurve(60.2, 30.9, 0.2, 48.5));
                    el.Add(new VLine(65.3, 30.9));
                    el.Add(new VCurve(66.8, 32.1, 0.0, 45.0));
                    el.Add(new VCurve(66.8, 32.3, 25.0, 0.0));
                    el.Add(new VLine(66.8, 53.0));
                    el.Add(new VCurve(68.9, 55.2, 0.0, -50.1));
                    el.Add(new VCurve(71.1, 53.0, 0.0, -50.1));
                    el.Add(new VLine(71.1, 40.0));
                    el.Add(new VLine(71.1, 39.8));
                    el.Add(new VCurve(72.6, 38.6, 0.0, 45.0));
                    el.Add(new VLine(77.7, 38.6));
                    el.Add(new VCurve(79.2, 40.2, 0.2, 48.5));
                    el.Add(new VLine(79.2, 49.4));
                    // The path steps out to x 81.4 and back to 79.5, staying at y 49.7, so it ends
                    // exactly on the point it started from.
                    el.Add(new VLine(81.4, 49.7));
                    el.Add(new VLine(79.5, 49.7));
                    el.Add(new VClose());
                    break;
            }

            // Because the list is returned even when no case matched, callers get an empty list,
            // never null, for an unknown index.
            return el;
        }

        /// <summary>
        /// This must equal the number of case labels in Vectors. Adding a path without raising it
        /// leaves that path unreachable by count, and raising it without a path leaves an index
        /// that returns nothing.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
