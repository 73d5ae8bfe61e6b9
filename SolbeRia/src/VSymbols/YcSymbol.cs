/*
 * Supplies a two-group brand icon from hard-coded coordinates. Vectors builds one group per call
 * for indexes 0 to Count minus 1 and returns an empty list for any other index, while Category and
 * Name identify the symbol.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    #region YcSymbol
    /// <summary>
    /// Represents the Yc.
    /// </summary>
    public class YcSymbol : AVSymbol
    {
        #region Public Properties
        /// <summary>
        /// Symbol Category.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        /// Symbol Name
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Yc;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Return a list of vector elements for given index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Allocated per call, so returned lists and elements are never shared between callers.
            List<IVElement> l_Vectors = new List<IVElement>();
            switch (Index)
            {
                // These are the same coordinates as YCombinatorSquareSymbol's group 0, so a change
                // to this outline may need making in both classes. The path closes by returning to
                // (52.7, 57.0).
                case 0:
                    l_Vectors.Add(new VMove(52.7, 57.0));
                    l_Vectors.Add(new VLine(70, 24.5));
                    l_Vectors.Add(new VLine(62.7, 24.5));
                    l_Vectors.Add(new VLine(52.5, 44.9));
                    l_Vectors.Add(new VCurve(49.6, 50.8, 2.6, -0.9));
                    l_Vectors.Add(new VLine(46.9, 44.9));
                    l_Vectors.Add(new VLine(36.8, 24.5));
                    l_Vectors.Add(new VLine(29, 24.5));
                    l_Vectors.Add(new VLine(46.1, 56.6));
                    l_Vectors.Add(new VLine(46.1, 77.7));
                    l_Vectors.Add(new VLine(52.7, 77.7));
                    l_Vectors.Add(new VLine(52.7, 57.0));
                    l_Vectors.Add(new VClose());
                    break;

                // Group 1 is a sharp-cornered square over the full 0 to 100 extent, made of four
                // lines. The fourth VLine returns explicitly to the start (100, 0) before VClose.
                case 1:
                    l_Vectors.Add(new VMove(100, 0));
                    l_Vectors.Add(new VLine(100, 100));
                    l_Vectors.Add(new VLine(0, 100));
                    l_Vectors.Add(new VLine(0, 0));
                    l_Vectors.Add(new VLine(100, 0));
                    l_Vectors.Add(new VClose());
                    break;
            }
            return l_Vectors;
        }

        /// <summary>
        /// Number of vector groups in this symbol. Usually 1 but could be more. Zero based index.
        /// </summary>
        public override Int32 Count
        {
            get
            {
                // Two groups, indexes 0 and 1. Raising this without adding a case would make
                // Vectors return an empty list for the new index.
                return 2;
            }
        }
        #endregion
    }
    #endregion

}
