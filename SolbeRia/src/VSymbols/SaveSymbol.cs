/*
 * Supplies the outline data for one icon as four closed paths, indexes 0 to 3, matching the Count
 * of 4. Each call to Vectors builds a new list from constant values, so calls share no state and
 * may come in any order. Every path begins with a VMove, ends on that same point and finishes with
 * VClose. Indexes outside 0 to 3 give an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>Represents Save symbol.</summary>
    public class SaveSymbol : AVSymbol
    {
        /// <summary>
        /// Returns symbol category.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.TextEditorIcons; } }
        /// <summary>
        /// Returns symbol name.
        /// </summary>
        public override Symbols Name { get { return Symbols.Save; } }

        /// <summary>
        /// Returns the vector elements for the specified VElement. Often, it returns more than one element in cases such as with the checkbox.
        /// </summary>
        /// <param name="Index">Specifies element index.</param>
        /// <param name="Options">Specifies the VIcon options.</param>
        /// <returns>Returns collection of IVElement objects.</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Returned unchanged, and therefore empty, when Index has no matching case.
            List<IVElement> e = new List<IVElement>();
            // There is no default branch: negative indexes and indexes of 4 or more fall through
            // to the return below.
            switch (Index)
            {
                // Rectangle made only of lines, from (25.0, 66.7) to (75.0, 91.7). It lies inside
                // the opening that the index 1 path leaves between x 16.7 and 83.3 for y from 58.3
                // to 91.7.
                case 0:
                    e.Add(new VMove(25.0D, 91.7D));
                    e.Add(new VLine(75.0D, 91.7D));
                    e.Add(new VLine(75.0D, 66.7D));
                    e.Add(new VLine(25.0D, 66.7D));
                    e.Add(new VLine(25.0D, 91.7D));
                    e.Add(new VClose());
                    break;
                // Single path that runs along x 91.7 and x 8.3 at the sides and cuts a corner from
                // (89.7, 28.6) to (71.4, 10.3). It makes a notch reaching y 41.7 between x 16.7
                // and 66.7, and a second opening between x 16.7 and 83.3 for y from 58.3 to 91.7.
                case 1:
                    e.Add(new VMove(83.3D, 91.7D));
                    e.Add(new VLine(91.7D, 91.7D));
                    e.Add(new VLine(91.7D, 33.3D));
                    e.Add(new VCurve(91.0D, 30.8D, -15.9D, -8.8D));
                    e.Add(new VCurve(89.7D, 28.6D, 15.7D, -9.1D));
                    e.Add(new VLine(71.4D, 10.3D));
                    e.Add(new VCurve(69.2D, 9.0D, -15.3D, -9.0D));
                    e.Add(new VCurve(66.7D, 8.3D, 13.9D, -9.3D));
                    e.Add(new VLine(66.7D, 35.4D));
                    e.Add(new VCurve(64.8D, 39.8D, 0.3D, 20.7D));
                    e.Add(new VCurve(60.4D, 41.7D, -0.3D, 20.7D));
                    e.Add(new VLine(22.9D, 41.7D));
                    e.Add(new VCurve(18.5D, 39.8D, 0.3D, 20.7D));
                    e.Add(new VCurve(16.7D, 35.4D, -0.3D, 20.7D));
                    e.Add(new VLine(16.7D, 8.3D));
                    e.Add(new VLine(8.3D, 8.3D));
                    e.Add(new VLine(8.3D, 91.7D));
                    e.Add(new VLine(16.7D, 91.7D));
                    e.Add(new VLine(16.7D, 64.6D));
                    e.Add(new VCurve(18.5D, 60.2D, 0.3D, 20.7D));
                    e.Add(new VCurve(22.9D, 58.3D, -0.3D, 20.7D));
                    e.Add(new VLine(77.1D, 58.3D));
                    e.Add(new VCurve(81.5D, 60.2D, 0.3D, 20.7D));
                    e.Add(new VCurve(83.3D, 64.6D, -0.3D, 20.7D));
                    e.Add(new VLine(83.3D, 91.7D));
                    e.Add(new VClose());
                    break;
                // Rounded rectangle spanning x 41.7 to 58.3 and y 8.3 to 33.3, which fits inside
                // the notch of the index 1 path.
                case 2:
                    e.Add(new VMove(58.3D, 31.2D));
                    e.Add(new VLine(58.3D, 10.4D));
                    e.Add(new VCurve(57.7D, 9.0D, -1.0D, -20.7D));
                    e.Add(new VCurve(56.2D, 8.3D, 1.0D, -20.7D));
                    e.Add(new VLine(43.8D, 8.3D));
                    e.Add(new VCurve(42.3D, 9.0D, -1.0D, -20.7D));
                    e.Add(new VCurve(41.7D, 10.4D, 1.0D, -20.7D));
                    e.Add(new VLine(41.7D, 31.2D));
                    e.Add(new VCurve(42.3D, 32.7D, -1.0D, -20.7D));
                    e.Add(new VCurve(43.8D, 33.3D, 1.0D, -20.7D));
                    e.Add(new VLine(56.2D, 33.3D));
                    e.Add(new VCurve(57.7D, 32.7D, -1.0D, -20.7D));
                    e.Add(new VCurve(58.3D, 31.2D, 1.0D, -20.7D));
                    e.Add(new VClose());
                    break;
                // Outermost path, spanning 0 to 100 on both axes with rounded corners. The corner
                // near (100, 0) is instead cut by the line from (77.3, 4.4) to (95.6, 22.7). That
                // line changes x and y by 18.3 each, the same slant as the cut corner in index 1,
                // from (71.4, 10.3) to (89.7, 28.6).
                case 3:
                    e.Add(new VMove(100.0D, 33.3D));
                    e.Add(new VLine(100.0D, 93.7D));
                    e.Add(new VCurve(98.2D, 98.2D, 0.3D, 20.7D));
                    e.Add(new VCurve(93.7D, 100.0D, -0.3D, 20.7D));
                    e.Add(new VLine(6.3D, 100.0D));
                    e.Add(new VCurve(1.8D, 98.2D, 0.3D, 20.7D));
                    e.Add(new VCurve(0.0D, 93.7D, -0.3D, 20.7D));
                    e.Add(new VLine(0.0D, 6.2D));
                    e.Add(new VCurve(1.8D, 1.8D, 0.3D, 20.7D));
                    e.Add(new VCurve(6.3D, 0.0D, -0.3D, 20.7D));
                    e.Add(new VLine(66.7D, 0.0D));
                    e.Add(new VCurve(72.4D, 1.3D, -6.8D, 9.8D));
                    e.Add(new VCurve(77.3D, 4.4D, 7.0D, 9.7D));
                    e.Add(new VLine(95.6D, 22.7D));
                    e.Add(new VCurve(98.7D, 27.6D, -7.0D, 9.7D));
                    e.Add(new VCurve(100.0D, 33.3D, 6.8D, 9.8D));
                    e.Add(new VClose());
                    break;

            }
            return e;
        }
        /// <summary>
        /// Returns number of elements in the vector object of the AVSymbol. Usually corresponds to how many times the Vectors(Index) method is to be called to get all the vector elements.
        /// </summary>
        public override int Count { get { return 4; } }
    }
}
