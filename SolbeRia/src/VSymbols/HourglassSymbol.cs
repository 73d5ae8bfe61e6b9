/*
 * Supplies three closed outlines for a time icon. Vectors selects one by index, and Count reports
 * three. Indices 0 and 2 are matching bars at the two ends of the 0 to 100 range on the second
 * coordinate, and index 1 is the body between them. Each call returns a new list, and any other
 * index returns an empty one.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HourglassSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TimeIcons; }
        }
        public override Symbols Name
        {
            get { return Symbols.Hourglass; }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> V = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    {
                        // Index 0 is a bar spanning 7.1 to 92.9 by 89.3 to 100, with its corners
                        // rounded by curve pairs.
                        V.Add(new VMove(91.1, 89.3));
                        V.Add(new VCurve(92.4, 89.8, 2.8, 20.7));
                        V.Add(new VCurve(92.9, 91.1, -2.8, 20.7));
                        V.Add(new VLine(92.9, 98.2));
                        V.Add(new VCurve(92.4, 99.5, 2.8, 20.7));
                        V.Add(new VCurve(91.1, 100, -2.8, 20.7));
                        V.Add(new VLine(8.9, 100));
                        V.Add(new VCurve(7.6, 99.5, 2.8, 20.7));
                        V.Add(new VCurve(7.1, 98.2, -2.8, 20.7));
                        V.Add(new VLine(7.1, 91.1));
                        V.Add(new VCurve(7.6, 89.8, 2.8, 20.7));
                        V.Add(new VCurve(8.9, 89.3, -2.8, 20.7));
                        V.Add(new VLine(91.1, 89.3));
                        V.Add(new VClose());
                        break;
                    }
                case 1:
                    {
                        // Index 1 is symmetric about 50 on both coordinates: each point (x, y) has
                        // partners at (100 - x, y) and (x, 100 - y), for example (14.4, 85.7),
                        // (85.6, 85.7) and (14.4, 14.3). Its ends at 14.3 and 85.7 leave a gap of
                        // 3.6 to each bar (14.3 - 10.7 and 89.3 - 85.7).
                        V.Add(new VMove(14.4, 85.7));
                        V.Add(new VCurve(15.3, 79.7, 0.7, 4.8));
                        V.Add(new VCurve(17, 74.4, 3.7, 3.3));
                        V.Add(new VCurve(19.5, 69.6, -3.3, 5.2));
                        V.Add(new VCurve(22.5, 65.3, 6.7, 1.7));
                        V.Add(new VCurve(26.1, 61.5, -7.7, 4));
                        V.Add(new VCurve(29.8, 58.1, 11.5, 0.9));
                        V.Add(new VCurve(33.7, 55.1, -11.6, 2));
                        V.Add(new VCurve(37.4, 52.4, 17.4, 0.7));
                        // The two sides come closest at 50, where the outline passes through 41.1
                        // and 58.9, leaving a waist 17.8 wide. Moving this point without its
                        // mirror at 58.9 breaks the symmetry.
                        V.Add(new VCurve(41.1, 50, -15.8, 0.5));
                        V.Add(new VCurve(37.4, 47.6, 15.8, 0.5));
                        V.Add(new VCurve(33.7, 44.9, -17.4, 0.7));
                        V.Add(new VCurve(29.8, 41.9, 11.6, 2));
                        V.Add(new VCurve(26.1, 38.5, -11.5, 0.9));
                        V.Add(new VCurve(22.5, 34.7, 7.7, 4));
                        V.Add(new VCurve(19.5, 30.4, -6.7, 1.7));
                        V.Add(new VCurve(17, 25.6, 3.3, 5.2));
                        V.Add(new VCurve(15.3, 20.3, -3.7, 3.3));
                        V.Add(new VCurve(14.4, 14.3, -0.7, 4.8));
                        // This straight edge at 14.3 joins the end of the left side (14.4) to the
                        // start of the right side (85.6).
                        V.Add(new VLine(85.6, 14.3));
                        V.Add(new VCurve(84.7, 20.3, 0.7, 4.8));
                        V.Add(new VCurve(83, 25.6, 3.7, 3.3));
                        V.Add(new VCurve(80.5, 30.4, -3.3, 5.2));
                        V.Add(new VCurve(77.5, 34.7, 6.7, 1.7));
                        V.Add(new VCurve(73.9, 38.5, -7.7, 4));
                        V.Add(new VCurve(70.2, 41.9, 11.5, 0.9));
                        V.Add(new VCurve(66.3, 44.9, -11.6, 2));
                        V.Add(new VCurve(62.6, 47.6, 17.4, 0.7));
                        V.Add(new VCurve(58.9, 50, -15.8, 0.5));
                        V.Add(new VCurve(62.6, 52.4, 15.8, 0.5));
                        V.Add(new VCurve(66.3, 55.1, -17.4, 0.7));
                        V.Add(new VCurve(70.2, 58.1, 11.6, 2));
                        V.Add(new VCurve(73.9, 61.5, -11.5, 0.9));
                        V.Add(new VCurve(77.5, 65.3, 7.7, 4));
                        V.Add(new VCurve(80.5, 69.6, -6.7, 1.7));
                        V.Add(new VCurve(83, 74.4, 3.3, 5.2));
                        V.Add(new VCurve(84.7, 79.7, -3.7, 3.3));
                        V.Add(new VCurve(85.6, 85.7, -0.7, 4.8));
                        // The closing line at 85.7 mirrors the edge at 14.3 and returns to the
                        // start point (14.4, 85.7).
                        V.Add(new VLine(14.4, 85.7));
                        V.Add(new VClose());
                        break;
                    }
                case 2:
                    {
                        // Index 2 is the bar spanning 7.1 to 92.9 by 0 to 10.7. It uses the same
                        // steps as index 0, with every second coordinate lower by 89.3; for
                        // example, 10.2 here matches 99.5 there.
                        V.Add(new VMove(91.1, 0));
                        V.Add(new VCurve(92.4, 0.5, 2.8, 20.7));
                        V.Add(new VCurve(92.9, 1.8, -2.8, 20.7));
                        V.Add(new VLine(92.9, 8.9));
                        V.Add(new VCurve(92.4, 10.2, 2.8, 20.7));
                        V.Add(new VCurve(91.1, 10.7, -2.8, 20.7));
                        V.Add(new VLine(8.9, 10.7));
                        V.Add(new VCurve(7.6, 10.2, 2.8, 20.7));
                        V.Add(new VCurve(7.1, 8.9, -2.8, 20.7));
                        V.Add(new VLine(7.1, 1.8));
                        V.Add(new VCurve(7.6, 0.5, 2.8, 20.7));
                        V.Add(new VCurve(8.9, 0, -2.8, 20.7));
                        V.Add(new VLine(91.1, 0));
                        V.Add(new VClose());
                        break;
                    }
            }
            return V;
        }

        /// <summary>
        /// Equals the three cases in Vectors; change both together when adding or removing a path.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

    }
}
