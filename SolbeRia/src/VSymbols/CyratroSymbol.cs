/*
 * Supplies the outline data for the Cyratro symbol in the brand-icon category as three pieces,
 * each requested separately by index. A caller asks Vectors for one piece at a time, and Count
 * reports how many indexes yield a piece. Each call builds a fresh list of new elements from
 * constant numbers. Calls share no state, so pieces can be requested in any order and a caller may
 * change a returned list without affecting later calls.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CyratroSymbol : AVSymbol
    {

        #region Properties
        #region Name
        public override Symbols Name { get { return Symbols.Cyratro; } }
        #endregion

        #region Category
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        #endregion
        #endregion
        /// <summary>
        /// Returns the elements of one piece, and each non-empty list starts with a VMove and ends
        /// with a VClose. Every x and y pair given to VMove, VLine and VCurve here lies between 0
        /// and 100, so all pieces share one coordinate frame. An Index other than 0, 1 or 2 matches
        /// no case and returns an empty list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> result = new List<IVElement>();
            switch (Index)
            {
            // Piece 0 is the large outline. It spans x 0 to 100 and y 12.3 to 79.9, and pieces 1
            // and 2 both fall inside that range.
            case 0: if (true)
                {
                    result.Add(new VMove(17.6, 79.9)); result.Add(new VLine(0, 79.9));
                    result.Add(new VLine(0, 38.7)); result.Add(new VCurve(5.2, 26.2, 0, 20.7));
                    result.Add(new VCurve(17.6, 21.1, 0, 20.7)); result.Add(new VLine(29.4, 21.1));
                    result.Add(new VCurve(32, 14.8, 0, 20.7)); result.Add(new VCurve(38.2, 12.3, 0, 20.7));
                    result.Add(new VCurve(44.5, 14.8, 0, 20.7)); result.Add(new VCurve(47, 21.1, 0, 20.7));
                    result.Add(new VLine(82.3, 21.1)); result.Add(new VCurve(94.8, 26.2, 0, 20.7));
                    result.Add(new VCurve(100, 38.7, 0, 20.7)); result.Add(new VLine(100, 47.5));
                    result.Add(new VCurve(94.8, 60, 0, 20.7)); result.Add(new VCurve(82.3, 65.2, 0, 20.7));
                    result.Add(new VLine(82.3, 65.2)); result.Add(new VLine(82.3, 56.3));
                    result.Add(new VCurve(81, 53.2, 0, -20.7)); result.Add(new VCurve(77.9, 51.9, 0, -20.7));
                    result.Add(new VCurve(74.8, 53.2, 0, -20.7)); result.Add(new VCurve(73.5, 56.3, 0, -20.7));
                    result.Add(new VLine(73.5, 65.2)); result.Add(new VLine(64.7, 65.2));
                    result.Add(new VCurve(54.3, 69.5, 0, -20.7)); result.Add(new VCurve(50, 79.9, 0, -20.7));
                    result.Add(new VLine(35.3, 79.9)); result.Add(new VCurve(32.7, 73.6, 0, -20.7));
                    result.Add(new VCurve(26.5, 71.1, 0, -20.7)); result.Add(new VCurve(20.2, 73.6, 0, -20.7));
                    result.Add(new VCurve(17.6, 79.9, 0, -20.7)); result.Add(new VClose());
                    break;
                }
            // Piece 1 spans x 40.4 to 58.1 and y 29.9 to 47.5 around the point (49.2, 38.7).
            case 1: if (true)
                {
                    result.Add(new VMove(58.1, 38.7)); result.Add(new VCurve(55.5, 44.9, 0, 20.7));
                    result.Add(new VCurve(49.2, 47.5, 0, 20.7)); result.Add(new VCurve(43, 44.9, 0, 20.7));
                    result.Add(new VCurve(40.4, 38.7, 0, 20.7)); result.Add(new VCurve(43, 32.5, 0, 20.7));
                    result.Add(new VCurve(49.2, 29.9, 0, 20.7)); result.Add(new VCurve(55.5, 32.5, 0, 20.7));
                    result.Add(new VCurve(58.1, 38.7, 0, 20.7)); result.Add(new VClose());
                    break;
                }
            // Piece 2 spans x 47 to 55.9 and y 34.3 to 43.1, so it lies within piece 1's range but
            // is returned from its own index.
            case 2: if (true)
                {
                    result.Add(new VMove(55.9, 38.7)); result.Add(new VCurve(54.6, 41.8, 0, 20.7));
                    result.Add(new VCurve(51.5, 43.1, 0, 20.7)); result.Add(new VCurve(48.3, 41.8, 0, 20.7));
                    result.Add(new VCurve(47, 38.7, 0, 20.7)); result.Add(new VCurve(48.3, 35.6, 0, 20.7));
                    result.Add(new VCurve(51.5, 34.3, 0, 20.7)); result.Add(new VCurve(54.6, 35.6, 0, 20.7));
                    result.Add(new VCurve(55.9, 38.7, 0, 20.7)); result.Add(new VClose());
                    break;
                }
            }

            // Keep the number of cases equal to Count (3). Otherwise a caller walking indexes 0 to
            // Count - 1 would get an empty piece or miss one.
            return result;
        }

        #region Count
        /// <summary>Count of the category icon image's pieces</summary>
        public override int Count { get { return 3; } }
        #endregion
    }
}
