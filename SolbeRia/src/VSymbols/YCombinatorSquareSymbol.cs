/*
 * Supplies a two-group brand icon as fixed paths in a 0 to 100 coordinate space. Category and Name
 * identify the symbol, Count tells callers how many group indexes exist, and Vectors builds the
 * elements of one group per call. Callers are expected to ask for indexes 0 through Count minus 1,
 * and each call allocates a fresh list and fresh elements, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    #region YCombinatorSquareSymbol
    /// <summary>
    /// Represents the YCombinatorSquare.
    /// </summary>
    public class YCombinatorSquareSymbol : AVSymbol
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
                return Symbols.YCombinatorSquare;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Return a list of vector elements for given index.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller may change the returned list without
            // affecting later results. An index with no matching case leaves it empty; for
            // example, Vectors(2, ...) returns zero elements.
            List<IVElement> l_Vectors = new List<IVElement>();
            switch (Index)
            {
                // Group 0 is a closed outline within x 29 to 70 and y 24.5 to 77.7. Its final
                // VLine repeats the VMove point (52.7, 57.0) before VClose, and its coordinates
                // match YcSymbol's group 0 exactly, so an edit here may need repeating there.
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

                // Group 1 runs around the full 0 to 100 extent and encloses group 0. It is built
                // from straight edges joined by a pair of curves at each corner, starting and
                // ending at (100, 18.7).
                case 1:
                    l_Vectors.Add(new VMove(100, 18.7));
                    l_Vectors.Add(new VLine(100, 81.2));
                    l_Vectors.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    l_Vectors.Add(new VLine(18.8, 100));
                    l_Vectors.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    l_Vectors.Add(new VLine(0, 18.7));
                    l_Vectors.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    l_Vectors.Add(new VLine(81.2, 0));
                    l_Vectors.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    l_Vectors.Add(new VCurve(100, 18.7, 0.1, 20.7));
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
                // Must equal the number of switch cases: 2 covers cases 0 and 1.
                return 2;
            }
        }
        #endregion
    }
    #endregion

}
