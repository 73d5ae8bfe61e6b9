using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class RaSymbol : AVSymbol
    {
       
        #region Properties (3) 

        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        /// <summary>
        /// There is one shape, so index 0 is the only index that produces elements.
        /// </summary>
        public override int Count { get { return 1; } }

        public override Symbols Name { get { return Symbols.Ra; } }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // The list is created fresh on each call, so repeated calls return independent lists.
            List<IVElement> shapes = new List<IVElement>();
          
            // Any index other than 0 skips this block and returns an empty list rather than
            // throwing.
            if (Index == 0)
            {
                // The path begins at the left edge near mid-height, 1.1, 48.8. The last curve
                // before the close repeats these two values, so the outline ends where it began.
                shapes.Add(new VMove(1.1, 48.8));
                shapes.Add(new VCurve(7.6, 26.1, -0.1, 12.3));
                shapes.Add(new VCurve(24.6, 8.4, -2.1, 12));
                shapes.Add(new VLine(24.9, 8.4));
                shapes.Add(new VCurve(24.8, 8.5, -20, 10));
                shapes.Add(new VCurve(23.3, 10.4, -24.2, -2.3));
                shapes.Add(new VCurve(20.4, 14.7, -15, -2.4));
                shapes.Add(new VCurve(17, 20.8, -2.2, -3));
                shapes.Add(new VCurve(14.5, 28.4, -4.2, -5.6));
                shapes.Add(new VCurve(13.8, 36.8, 1.1, -6.2));
                shapes.Add(new VCurve(15.9, 45.6, -5.1, -9.5));
                shapes.Add(new VCurve(22, 54.2, -2.8, -9.5));
                shapes.Add(new VCurve(27.7, 58.1, 6.3, -10.7));
                shapes.Add(new VCurve(32.7, 58.7, 9.2, -14));
                shapes.Add(new VCurve(36.6, 57.4, 3.2, -6.5));
                shapes.Add(new VCurve(39.2, 55.6, 10, -8.5));
                shapes.Add(new VLine(40.1, 54.7));
                shapes.Add(new VCurve(43.1, 48.2, -1.1, -11.2));
                shapes.Add(new VCurve(43.4, 41.4, 3.9, -8.6));
                shapes.Add(new VCurve(42.3, 35.4, 2.6, -3.3));
                shapes.Add(new VCurve(40.8, 30.9, 11.4, -3.4));
                shapes.Add(new VLine(40, 29.3));
                shapes.Add(new VCurve(38.3, 26.5, -4.4, -7.9));
                shapes.Add(new VCurve(35.9, 24.2, 3.4, -6));
                shapes.Add(new VCurve(33.5, 22.6, 3, -2));
                shapes.Add(new VCurve(31.5, 21.5, 11.9, -3.5));
                shapes.Add(new VLine(30.8, 21.2));
                shapes.Add(new VLine(36.6, 14.8));
                shapes.Add(new VCurve(41, 17.7, -5.3, 8));
                shapes.Add(new VCurve(44.3, 21.1, 11.6, 4.4));
                shapes.Add(new VLine(45.3, 22.6));
                shapes.Add(new VCurve(44.3, 16.8, -5.2, -9));
                shapes.Add(new VCurve(42, 11.9, 10.7, -5.8));
                shapes.Add(new VLine(40.9, 10.2));
                // This is the top of the outline, the only place where y reaches 0, at x 49.9. It
                // sits between the line rising from 40.9, 10.2 and the line falling to 58.8, 10.1.
                shapes.Add(new VLine(49.9, 0));
                shapes.Add(new VLine(58.8, 10.1));
                shapes.Add(new VCurve(55.9, 15.8, -1.4, -7.3));
                shapes.Add(new VCurve(54.6, 20.9, 13.8, -5.7));
                shapes.Add(new VLine(54.4, 22.7));
                shapes.Add(new VCurve(57.8, 18.7, -5.4, 7.5));
                shapes.Add(new VCurve(61.6, 15.7, 11.9, 4.4));
                shapes.Add(new VLine(63.2, 14.8));
                // Points on the right nearly mirror those on the left around x = 50. For example,
                // 63.2, 14.8 here pairs with 36.6, 14.8, and 68.9, 21.2 pairs with 30.8, 21.2. An
                // edit to one side needs the matching edit on the other to keep that balance.
                shapes.Add(new VLine(68.9, 21.2));
                shapes.Add(new VCurve(64.2, 24, -4.3, -10.4));
                shapes.Add(new VCurve(60.8, 27.6, 11.3, -6.5));
                shapes.Add(new VLine(59.8, 29.2));
                shapes.Add(new VCurve(57.1, 36.7, -5.5, -7.2));
                shapes.Add(new VCurve(56.7, 46.2, -4.1, -8.1));
                shapes.Add(new VCurve(59.9, 54.9, 4.2, -13.4));
                shapes.Add(new VCurve(64.2, 58.3, 4.6, -15.4));
                shapes.Add(new VCurve(68.9, 58.6, 3.3, -14.8));
                shapes.Add(new VCurve(73.2, 57.1, 1.6, -4.8));
                shapes.Add(new VCurve(76.4, 55.2, 8.6, -5.4));
                shapes.Add(new VLine(77.6, 54.4));
                shapes.Add(new VCurve(83, 47.9, 2.7, -7.9));
                shapes.Add(new VCurve(85.7, 41.2, 4.4, -8.3));
                shapes.Add(new VCurve(86.2, 34.4, -0.6, -5.8));
                shapes.Add(new VCurve(85.2, 27.8, 1.6, -6.2));
                shapes.Add(new VCurve(83.1, 21.8, 1.2, -2.7));
                shapes.Add(new VCurve(80.6, 16.6, 3.6, -3.6));
                shapes.Add(new VCurve(78.1, 12.6, 6.7, -1.4));
                shapes.Add(new VCurve(76.2, 9.9, 12.6, -2.3));
                shapes.Add(new VLine(75.4, 9));
                shapes.Add(new VCurve(75.1, 8.3, 72.5, 41.7));
                shapes.Add(new VLine(75.6, 8.4));
                shapes.Add(new VCurve(79.1, 11, 13.7, 0.5));
                shapes.Add(new VCurve(82.6, 13.8, -14.6, 1.1));
                shapes.Add(new VCurve(86.1, 17, 9.5, 2.4));
                shapes.Add(new VCurve(89.4, 20.6, -10, 1.7));
                shapes.Add(new VCurve(92.5, 24.9, 5.1, 4.4));
                shapes.Add(new VCurve(95, 29.9, -6.9, 2.1));
                shapes.Add(new VCurve(97.2, 35.6, 1.1, 4.4));
                shapes.Add(new VCurve(98.5, 42.1, -5, 2.9));
                shapes.Add(new VCurve(99.1, 49.7, -2, 3.3));
                // From 99.1, 49.7, the largest x on the path, the curves run through the bottom
                // point 50.2, 100 and back up the left side to the starting point. This forms the
                // lower half of the outline.
                shapes.Add(new VCurve(93, 75.7, 2.7, 12.9));
                shapes.Add(new VCurve(75.6, 93.6, 0.3, 14.3));
                shapes.Add(new VCurve(50.2, 100, -2.6, 13.3));
                shapes.Add(new VCurve(30.6, 95.9, 0.5, 10.6));
                shapes.Add(new VCurve(14.8, 84.8, 1.6, 9.9));
                shapes.Add(new VCurve(4.5, 68.5, -1.6, 9.7));
                shapes.Add(new VCurve(1.1, 48.8, -0.4, 10.3));
                shapes.Add(new VClose());
            }

            return shapes;
        }

        #endregion Methods 
    }
}
