/*
 * Draws an empty battery as two closed paths in a 0 to 100 box, chosen by Index. Index 0 is the
 * outer edge: a body from x 0 to 94.4 and y 22.2 to 77.8 with rounded corners, plus a stub
 * reaching out to x 100 between y 36.1 and 63.9. Index 1 traces the matching inner edge. Options
 * is not read, any other Index returns an empty list, and Count returns 2 to match.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class Battery0Symbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TechIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Battery0;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Symbol = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Outer
                    Symbol.Add(new VMove(94.4, 36.1));
                    Symbol.Add(new VCurve(98.4, 37.7, 0.0, 20.7));
                    Symbol.Add(new VCurve(100.0, 41.7, 0.0, 20.7));
                    Symbol.Add(new VLine(100.0, 58.3));
                    Symbol.Add(new VCurve(98.4, 62.3, 0.0, 20.7));
                    Symbol.Add(new VCurve(94.4, 63.9, 0.0, 20.7));
                    Symbol.Add(new VLine(94.4, 70.8));
                    // Each body corner is two curve steps whose end points split the corner: for
                    // example, 94.4 to 92.4 to 87.5 in x and 70.8 to 75.7 to 77.8 in y.
                    Symbol.Add(new VCurve(92.4, 75.7, -0.2, 20.7));
                    Symbol.Add(new VCurve(87.5, 77.8, 0.2, 20.7));
                    Symbol.Add(new VLine(6.9, 77.8));
                    Symbol.Add(new VCurve(2.0, 75.7, -0.2, 20.7));
                    Symbol.Add(new VCurve(0.0, 70.8, 0.2, 20.7));
                    Symbol.Add(new VLine(0.0, 29.2));
                    Symbol.Add(new VCurve(2.0, 24.3, -0.2, 20.7));
                    Symbol.Add(new VCurve(6.9, 22.2, 0.2, 20.7));
                    Symbol.Add(new VLine(87.5, 22.2));
                    Symbol.Add(new VCurve(92.4, 24.3, -0.2, 20.7));
                    Symbol.Add(new VCurve(94.4, 29.2, 0.2, 20.7));
                    Symbol.Add(new VLine(94.4, 36.1));
                    Symbol.Add(new VClose());
                    break;

                case 1:
                    // Bars
                    Symbol.Add(new VMove(94.4, 58.3));
                    Symbol.Add(new VLine(94.4, 41.7));
                    Symbol.Add(new VLine(88.9, 41.7));
                    Symbol.Add(new VLine(88.9, 29.2));
                    // These curve steps reuse one pair of last arguments, with the sign flipped
                    // between the two halves of each corner, in every corner.
                    Symbol.Add(new VCurve(88.5, 28.2, 2.8, -20.7));
                    Symbol.Add(new VCurve(87.5, 27.8, -2.8, -20.7));
                    Symbol.Add(new VLine(6.9, 27.8));
                    Symbol.Add(new VCurve(5.9, 28.2, 2.8, -20.7));
                    Symbol.Add(new VCurve(5.6, 29.2, -2.8, -20.7));
                    Symbol.Add(new VLine(5.6, 70.8));
                    Symbol.Add(new VCurve(5.9, 71.8, 2.8, -20.7));
                    Symbol.Add(new VCurve(6.9, 72.2, -2.8, -20.7));
                    Symbol.Add(new VLine(87.5, 72.2));
                    Symbol.Add(new VCurve(88.5, 71.8, 2.8, -20.7));
                    Symbol.Add(new VCurve(88.9, 70.8, -2.8, -20.7));
                    Symbol.Add(new VLine(88.9, 58.3));
                    Symbol.Add(new VLine(94.4, 58.3));
                    Symbol.Add(new VClose());
                    break;
            }

            // Reached with an empty list for any Index other than 0 or 1.
            return Symbol;
        }

        /// <summary>
        /// Two, one for each case.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
