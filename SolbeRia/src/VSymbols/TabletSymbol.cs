/*
 * Supplies the Tablet symbol as three closed paths, each fetched through Vectors: a small ring at
 * index 0, an inner rounded rectangle at index 1 and the outer rounded body at index 2. Count
 * reports three indexes. Each path opens with a VMove and closes with a VClose at its start point.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TabletSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Tablet; }
        }

        /// <summary>
        /// An Index outside 0 to 2 matches no case and yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var bag = new List<IVElement>();
            switch (Index)
            {
                // A ring centred on (50, 90.9) with a radius of about 4.5. It spans y 86.4 to
                // 95.5, inside the 18.2-deep band between case 1's edge at y 81.8 and case 2's at
                // y 100.
                case 0:
                    bag.Add(new VMove(54.5, 90.9));
                    bag.Add(new VCurve(53.2, 87.7, -1, -20.7));
                    bag.Add(new VCurve(50, 86.4, 1, -20.7));
                    bag.Add(new VCurve(46.8, 87.7, -1, -20.7));
                    bag.Add(new VCurve(45.5, 90.9, 1, -20.7));
                    bag.Add(new VCurve(46.8, 94.1, -1, -20.7));
                    bag.Add(new VCurve(50, 95.5, 1, -20.7));
                    bag.Add(new VCurve(53.2, 94.1, -1, -20.7));
                    bag.Add(new VCurve(54.5, 90.9, 1, -20.7));
                    bag.Add(new VClose());
                    break;
                // Spans x 18.2 to 81.8 and y 9.1 to 81.8, inset 9.1 from the body on three sides,
                // with corners rounded over 2.3 (e.g. 79.5 to 81.8).
                case 1:
                    bag.Add(new VMove(81.8, 79.5));
                    bag.Add(new VLine(81.8, 11.4));
                    bag.Add(new VCurve(81.1, 9.8, -1, -20.7));
                    bag.Add(new VCurve(79.5, 9.1, 1, -20.7));
                    bag.Add(new VLine(20.5, 9.1));
                    bag.Add(new VCurve(18.9, 9.8, -1, -20.7));
                    bag.Add(new VCurve(18.2, 11.4, 1, -20.7));
                    bag.Add(new VLine(18.2, 79.5));
                    bag.Add(new VCurve(18.9, 81.1, -1, -20.7));
                    bag.Add(new VCurve(20.5, 81.8, 1, -20.7));
                    bag.Add(new VLine(79.5, 81.8));
                    bag.Add(new VCurve(81.1, 81.1, -1, -20.7));
                    bag.Add(new VCurve(81.8, 79.5, 1, -20.7));
                    bag.Add(new VClose());
                    break;
                // The outer body spans x 9.1 to 90.9 and y 0 to 100. Each corner spans 11.4 on
                // both axes (9.1 to 20.5 and 0 to 11.4), and the body contains both other paths.
                case 2:
                    bag.Add(new VMove(90.9, 11.4));
                    bag.Add(new VLine(90.9, 88.6));
                    bag.Add(new VCurve(87.6, 96.7, -0.2, 20.7));
                    bag.Add(new VCurve(79.5, 100, 0.2, 20.7));
                    bag.Add(new VLine(20.5, 100));
                    bag.Add(new VCurve(12.4, 96.7, -0.2, 20.7));
                    bag.Add(new VCurve(9.1, 88.6, 0.2, 20.7));
                    bag.Add(new VLine(9.1, 11.4));
                    bag.Add(new VCurve(12.4, 3.3, -0.2, 20.7));
                    bag.Add(new VCurve(20.5, 0, 0.2, 20.7));
                    bag.Add(new VLine(79.5, 0));
                    bag.Add(new VCurve(87.6, 3.3, -0.2, 20.7));
                    bag.Add(new VCurve(90.9, 11.4, 0.2, 20.7));
                    bag.Add(new VClose());
                    break;
            }
            return bag;
        }

        /// <summary>
        /// Matches the three cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

    }

}
