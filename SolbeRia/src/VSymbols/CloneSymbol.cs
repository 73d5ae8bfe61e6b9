/*
 * Supplies one icon as three lists of drawing elements. Vectors builds a new list for the case
 * that matches Index, appends its fixed elements in order and returns it, without reading Options.
 * Count gives the number of filled indexes, and Category and Name are fixed lookup values. Each
 * case starts with a VMove and ends with a VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Clone.
    /// </summary>
    public class CloneSymbol : AVSymbol
    {
        public override SymbolCategories Category =>
            SymbolCategories.TextEditorIcons;


        public override Symbols Name =>
            Symbols.Clone;


        /// <summary>
        /// Any index other than 0, 1 or 2 yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();


            switch (Index)
            {
                // Case 0 is the inner square, x and y 28.6 to 92.9, listed before the outer square
                // of case 1 that contains it. The two edges are about 7.1 apart on every side
                // (28.6 − 21.4 = 7.2 and 100 − 92.9 = 7.1).
                case 0:
                    Result.Add(new VMove(92.9, 91.1));
                    Result.Add(new VLine(92.9, 30.4));
                    Result.Add(new VCurve(92.3, 29.1, -1, -20.7));
                    Result.Add(new VCurve(91.1, 28.6, 1, -20.7));
                    Result.Add(new VLine(30.4, 28.6));
                    Result.Add(new VCurve(29.1, 29.1, -1, -20.7));
                    Result.Add(new VCurve(28.6, 30.4, 1, -20.7));
                    Result.Add(new VLine(28.6, 91.1));
                    Result.Add(new VCurve(29.1, 92.3, -1, -20.7));
                    Result.Add(new VCurve(30.4, 92.9, 1, -20.7));
                    Result.Add(new VLine(91.1, 92.9));
                    Result.Add(new VCurve(92.3, 92.3, -1, -20.7));
                    Result.Add(new VCurve(92.9, 91.1, 1, -20.7));
                    Result.Add(new VClose());
                    break;

                // Case 1 is the outer square, x and y 21.4 to 100, whose straight sides stop about
                // 9 short of each corner (30.4 − 21.4 = 9) before the corner curves.
                case 1:
                    Result.Add(new VMove(100, 30.4));
                    Result.Add(new VLine(100, 91.1));
                    Result.Add(new VCurve(97.4, 97.4, -0.2, 20.7));
                    Result.Add(new VCurve(91.1, 100, 0.2, 20.7));
                    Result.Add(new VLine(30.4, 100));
                    Result.Add(new VCurve(24.1, 97.4, -0.2, 20.7));
                    Result.Add(new VCurve(21.4, 91.1, 0.2, 20.7));
                    Result.Add(new VLine(21.4, 30.4));
                    Result.Add(new VCurve(24.1, 24.1, -0.2, 20.7));
                    Result.Add(new VCurve(30.4, 21.4, 0.2, 20.7));
                    Result.Add(new VLine(91.1, 21.4));
                    Result.Add(new VCurve(97.4, 24.1, -0.2, 20.7));
                    Result.Add(new VCurve(100, 30.4, 0.2, 20.7));
                    Result.Add(new VClose());
                    break;

                // Case 2 is a band about 7.1 wide following the square from 0 to 78.6 on both
                // axes. It is open at the corner with larger x and y, ending at (78.6, 17.9) and
                // (17.9, 78.6). Those ends are 3.5 short of case 1's edges at 21.4, so case 2
                // keeps a gap from case 1 everywhere.
                case 2:
                    Result.Add(new VMove(78.6, 8.9));
                    Result.Add(new VLine(78.6, 17.9));
                    Result.Add(new VLine(71.4, 17.9));
                    Result.Add(new VLine(71.4, 8.9));
                    Result.Add(new VCurve(70.9, 7.7, -1, -20.7));
                    Result.Add(new VCurve(69.6, 7.1, 1, -20.7));
                    Result.Add(new VLine(8.9, 7.1));
                    Result.Add(new VCurve(7.7, 7.7, -1, -20.7));
                    Result.Add(new VCurve(7.1, 8.9, 1, -20.7));
                    Result.Add(new VLine(7.1, 69.6));
                    Result.Add(new VCurve(7.7, 70.9, -1, -20.7));
                    Result.Add(new VCurve(8.9, 71.4, 1, -20.7));
                    Result.Add(new VLine(17.9, 71.4));
                    Result.Add(new VLine(17.9, 78.6));
                    Result.Add(new VLine(8.9, 78.6));
                    Result.Add(new VCurve(2.6, 75.9, -0.2, 20.7));
                    Result.Add(new VCurve(0, 69.6, 0.2, 20.7));
                    Result.Add(new VLine(0, 8.9));
                    Result.Add(new VCurve(2.6, 2.6, -0.2, 20.7));
                    Result.Add(new VCurve(8.9, 0, 0.2, 20.7));
                    Result.Add(new VLine(69.6, 0));
                    Result.Add(new VCurve(75.9, 2.6, -0.2, 20.7));
                    Result.Add(new VCurve(78.6, 8.9, 0.2, 20.7));
                    Result.Add(new VClose());
                    break;
            }

            return Result;
        }


        /// <summary>
        /// This value is three, matching cases 0 to 2.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
    }
}
