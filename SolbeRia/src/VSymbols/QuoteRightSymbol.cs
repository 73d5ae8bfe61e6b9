/*
 * Supplies the right quote symbol as two separate closed shapes, one per index. Count tells
 * callers that indices 0 and 1 are valid. Vectors builds a fresh list for the requested index on
 * each call, so calls and instances share no state. Options is accepted but never read, and the
 * first two numbers of every element stay within 0 to 100.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class QuoteRightSymbol : AVSymbol
    {
      
        #region Properties (3) 

        public override SymbolCategories Category { get { return SymbolCategories.TextIcons; } }

        /// <summary>
        /// This must match the two case labels in Vectors. A caller looping from 0 to Count - 1
        /// gets both shapes, and raising this without adding a case would give an empty list for
        /// the new index.
        /// </summary>
        public override int Count { get { return 2; } }

        public override Symbols Name { get { return Symbols.QuoteRight; } }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Because the list is new on every call, a caller can change the result without
            // affecting later calls.
            List<IVElement> shapes = new List<IVElement>();
            // There is no default branch, so any index other than 0 or 1, including a negative
            // one, falls through and returns the empty list.
            switch (Index)
            {
                case 0:
                    // The outline starts at 46.2, 19.2 and ends there, because the final curve
                    // repeats those two values before the close element. Every x in this shape
                    // stays between 0 and 46.2.
                    shapes.Add(new VMove(46.2, 19.2));
                    shapes.Add(new VLine(46.2, 61.5));
                    shapes.Add(new VCurve(43.7, 73.5, 0.3, 10.3));
                    shapes.Add(new VCurve(37.1, 83.3, 1.4, 9.6));
                    shapes.Add(new VCurve(27.3, 89.9, -1.4, 9.6));
                    shapes.Add(new VCurve(15.4, 92.3, -0.3, 10.3));
                    shapes.Add(new VLine(11.5, 92.3));
                    shapes.Add(new VCurve(8.8, 91.2, -1, 20.7));
                    shapes.Add(new VCurve(7.7, 88.5, 1, 20.7));
                    shapes.Add(new VLine(7.7, 80.8));
                    shapes.Add(new VCurve(8.8, 78.1, -1, 20.7));
                    shapes.Add(new VCurve(11.5, 76.9, 1, 20.7));
                    shapes.Add(new VLine(15.4, 76.9));
                    shapes.Add(new VCurve(26.3, 72.4, 0, -20.7));
                    shapes.Add(new VCurve(30.8, 61.5, 0, -20.7));
                    shapes.Add(new VLine(30.8, 59.6));
                    shapes.Add(new VCurve(29.1, 55.5, 0.3, -20.7));
                    shapes.Add(new VCurve(25, 53.8, -0.3, -20.7));
                    shapes.Add(new VLine(11.5, 53.8));
                    shapes.Add(new VCurve(3.4, 50.5, 0.3, 20.7));
                    shapes.Add(new VCurve(0, 42.3, -0.3, 20.7));
                    shapes.Add(new VLine(0, 19.2));
                    shapes.Add(new VCurve(3.4, 11.1, 0.3, 20.7));
                    shapes.Add(new VCurve(11.5, 7.7, -0.3, 20.7));
                    shapes.Add(new VLine(34.6, 7.7));
                    shapes.Add(new VCurve(42.8, 11.1, 0.3, 20.7));
                    shapes.Add(new VCurve(46.2, 19.2, -0.3, 20.7));
                    shapes.Add(new VClose());
                    break;
                case 1:
                    // This is the same sequence as case 0, with identical y values and trailing
                    // numbers, shifted right so x runs from 53.8 to 100. For example, 46.2 becomes
                    // 100, 0 becomes 53.8 and 25 becomes 78.8, a shift of about 53.8 to 53.9 after
                    // rounding.
                    shapes.Add(new VMove(100, 19.2));
                    shapes.Add(new VLine(100, 61.5));
                    shapes.Add(new VCurve(97.6, 73.5, 0.3, 10.3));
                    shapes.Add(new VCurve(91, 83.3, 1.4, 9.6));
                    shapes.Add(new VCurve(81.2, 89.9, -1.4, 9.6));
                    shapes.Add(new VCurve(69.2, 92.3, -0.3, 10.3));
                    shapes.Add(new VLine(65.4, 92.3));
                    shapes.Add(new VCurve(62.7, 91.2, -1, 20.7));
                    shapes.Add(new VCurve(61.5, 88.5, 1, 20.7));
                    shapes.Add(new VLine(61.5, 80.8));
                    shapes.Add(new VCurve(62.7, 78.1, -1, 20.7));
                    shapes.Add(new VCurve(65.4, 76.9, 1, 20.7));
                    shapes.Add(new VLine(69.2, 76.9));
                    shapes.Add(new VCurve(80.1, 72.4, 0, -20.7));
                    shapes.Add(new VCurve(84.6, 61.5, 0, -20.7));
                    shapes.Add(new VLine(84.6, 59.6));
                    shapes.Add(new VCurve(82.9, 55.5, 0.3, -20.7));
                    shapes.Add(new VCurve(78.8, 53.8, -0.3, -20.7));
                    shapes.Add(new VLine(65.4, 53.8));
                    shapes.Add(new VCurve(57.2, 50.5, 0.3, 20.7));
                    shapes.Add(new VCurve(53.8, 42.3, -0.3, 20.7));
                    shapes.Add(new VLine(53.8, 19.2));
                    shapes.Add(new VCurve(57.2, 11.1, 0.3, 20.7));
                    shapes.Add(new VCurve(65.4, 7.7, -0.3, 20.7));
                    shapes.Add(new VLine(88.5, 7.7));
                    shapes.Add(new VCurve(96.6, 11.1, 0.3, 20.7));
                    shapes.Add(new VCurve(100, 19.2, -0.3, 20.7));
                    shapes.Add(new VClose());
                    break;
            }

            return shapes;
        }

        #endregion Methods 
    }
}
