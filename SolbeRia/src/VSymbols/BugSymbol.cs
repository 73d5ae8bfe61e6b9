/*
 * Builds a bug icon from two closed paths. Index 0 is the body outline, with three pairs of
 * projections and a narrow slot down its middle. Index 1 is the dome-shaped head. Vectors fills a
 * fresh list for the requested index, and Count reports the two indices that yield a path. Any
 * other index returns an empty list. The two paths do not touch: the head's base is at y 21 and
 * the body's top edge is at y 29.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields, and Category, Name and Count are constants.
    /// </summary>
    public class BugSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Bug; } }

        /// <summary>
        /// The result depends only on Index; an unmatched index leaves the new list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Elms = new List<IVElement>();
            switch (Index)
            {
                // One closed path starting and ending at (100, 57). Its upper part mirrors about x
                // = 50; for example, 82 and 18, 96 and 4, and 76.4 and 23.6 each sum to 100. The
                // straight lines at x 54 and x 46, between y 93 and y 37, cut a slot 8 wide into
                // the middle of the body.
                case 0:
                    Elms.Add(new VMove(100, 57));
                    Elms.Add(new VCurve(98.8, 59.8, -1, 20.7));
                    Elms.Add(new VCurve(96, 61, 1, 20.7));
                    Elms.Add(new VLine(82, 61));
                    Elms.Add(new VCurve(77.8, 79.1, 6, 12.9));
                    Elms.Add(new VLine(90.8, 92.2));
                    Elms.Add(new VCurve(92, 95, 1, 20.7));
                    Elms.Add(new VCurve(90.8, 97.8, -1, 20.7));
                    Elms.Add(new VCurve(88, 99, -0.9, 21.5));
                    Elms.Add(new VCurve(85.2, 97.8, 0.9, 21.5));
                    Elms.Add(new VLine(72.8, 85.5));
                    Elms.Add(new VCurve(71.9, 86.3, -14.5, 2.5));
                    Elms.Add(new VCurve(69.3, 88.1, -24.8, 2));
                    Elms.Add(new VCurve(65.2, 90.4, 0.9, 3));
                    Elms.Add(new VCurve(60.1, 92.2, -8.1, 4.7));
                    Elms.Add(new VCurve(54, 93, 1.4, 6.5));
                    Elms.Add(new VLine(54, 37));
                    Elms.Add(new VLine(46, 37));
                    Elms.Add(new VLine(46, 93));
                    Elms.Add(new VCurve(39.7, 92.2, -0.6, 6.6));
                    Elms.Add(new VCurve(34.2, 90.1, 5.9, 5.7));
                    Elms.Add(new VCurve(30.1, 87.7, 3.9, 2.3));
                    Elms.Add(new VCurve(27.4, 85.6, 15, 3.7));
                    Elms.Add(new VLine(26.4, 84.8));
                    Elms.Add(new VLine(15, 97.7));
                    Elms.Add(new VCurve(12, 99, 1, 21.4));
                    Elms.Add(new VCurve(9.3, 98, -1, 18.2));
                    Elms.Add(new VCurve(8, 95.2, -0.4, 19.9));
                    Elms.Add(new VCurve(9, 92.3, 0.3, 20));
                    Elms.Add(new VLine(21.6, 78.1));
                    Elms.Add(new VCurve(18, 61, -5.9, 11.8));
                    Elms.Add(new VLine(4, 61));
                    Elms.Add(new VCurve(1.2, 59.8, -1, 20.7));
                    Elms.Add(new VCurve(0, 57, 1, 20.7));
                    Elms.Add(new VCurve(1.2, 54.2, -1, 20.7));
                    Elms.Add(new VCurve(4, 53, 1, 20.7));
                    Elms.Add(new VLine(18, 53));
                    Elms.Add(new VLine(18, 34.6));
                    Elms.Add(new VLine(7.2, 23.8));
                    Elms.Add(new VCurve(6, 21, 1, 20.7));
                    Elms.Add(new VCurve(7.2, 18.2, -1, 20.7));
                    Elms.Add(new VCurve(10, 17, 1, 20.7));
                    Elms.Add(new VCurve(12.8, 18.2, -1, 20.7));
                    Elms.Add(new VLine(23.6, 29));
                    Elms.Add(new VLine(76.4, 29));
                    Elms.Add(new VLine(87.2, 18.2));
                    Elms.Add(new VCurve(90, 17, 1, 20.7));
                    Elms.Add(new VCurve(92.8, 18.2, -1, 20.7));
                    Elms.Add(new VCurve(94, 21, 1, 20.7));
                    Elms.Add(new VCurve(92.8, 23.8, -1, 20.7));
                    Elms.Add(new VLine(82, 34.6));
                    Elms.Add(new VLine(82, 53));
                    Elms.Add(new VLine(96, 53));
                    Elms.Add(new VCurve(98.8, 54.2, -1, 20.7));
                    Elms.Add(new VCurve(100, 57, 1, 20.7));
                    Elms.Add(new VClose());
                    break;
                // A dome spanning x 30–70, centred on x 50, with its flat base at y 21 and its
                // peak at (50, 1). The base stops 8 short of the body's top edge (29 − 21).
                case 1:
                    Elms.Add(new VMove(70, 21));
                    Elms.Add(new VLine(30, 21));
                    Elms.Add(new VCurve(35.8, 6.8, 0.2, 20.7));
                    Elms.Add(new VCurve(50, 1, -0.2, 20.7));
                    Elms.Add(new VCurve(64.2, 6.8, 0.2, 20.7));
                    Elms.Add(new VCurve(70, 21, -0.2, 20.7));
                    Elms.Add(new VClose());
                    break;
            }
            return Elms;
        }

        /// <summary>
        /// Equals the two case labels, 0 and 1.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}
