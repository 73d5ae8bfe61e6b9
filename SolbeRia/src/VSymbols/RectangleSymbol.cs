using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolbeRia.Art.VSymbols
{
    public class RectangleSymbol : AVSymbol
    {
        #region Properties (3) 

        public override Symbols Name { get { return Symbols.Rectangle; } }

        public override SymbolCategories Category { get { return SymbolCategories.PrimitiveIcons; } }

        public override int Count { get { return 1; } }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> shapes = new List<IVElement>();
            // Any other index returns the empty list. The four points are the square's corners in
            // order, and the close element follows the last corner without repeating 0, 0.
            if (Index == 0)
            {
                shapes.Add(new VMove(0, 0));
                shapes.Add(new VLine(100, 0));
                shapes.Add(new VLine(100, 100));
                shapes.Add(new VLine(0, 100));
                shapes.Add(new VClose());
            }

            return shapes;
        }

        #endregion Methods 
    }
}
