/*
 * Supplies the outline of the HeartO symbol in the medical-icon category as two pieces, requested
 * one at a time by index through Vectors. Piece 1 is an outer outline, and piece 0 lies wholly
 * within its bounds. Each call builds a new list from constant coordinates, and nothing is shared
 * between calls.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HeartOSymbol : AVSymbol
    {

    #region Properties
    #region Category
    public override SymbolCategories Category { get { return SymbolCategories.MedicalIcons; } }
    #endregion

    #region Name
    public override Symbols Name { get { return Symbols.HeartO; } }
    #endregion
    #endregion

    /// <summary>
    /// Returns one piece as a list that opens with a VMove and closes with a VClose. An Index other
    /// than 0 or 1 matches no case and gives an empty list.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
        List<IVElement> result = new List<IVElement>();

        switch (Index)
        {
        // The inner outline covers x 7.1 to 92.9 and y 14.3 to 84.3, inside the outer piece's x 0
        // to 100 and y 7.1 to 92.9. Its left half mirrors its right half about x = 50: (92.9,
        // 33.3) pairs with (7.1, 33.3), and (82.4, 53.1) pairs with (17.6, 53.1).
        case 0: if (true)
        {
            result.Add(new VMove(92.9, 33.3));
            result.Add(new VCurve(91.7, 25.3, 5.4, -8.3));
            result.Add(new VCurve(88.6, 19.8, 7.3, -10.2));
            result.Add(new VCurve(84, 16.5, -1.9, -9.6));
            result.Add(new VCurve(78.8, 14.7, 3.3, -6.9));
            result.Add(new VCurve(73.3, 14.3, -2.7, -4.3));
            result.Add(new VCurve(67.1, 15.7, -5.9, -10));
            result.Add(new VCurve(60.9, 19.3, 0.7, -6.3));
            result.Add(new VCurve(56.1, 23.3, 6.4, -2.4));
            result.Add(new VCurve(52.7, 26.7, 7.2, -2.8));
            // On the centre line the path dips to (50, 28), between the two upper rises.
            result.Add(new VCurve(50, 28, -2.7, 23.6));
            result.Add(new VCurve(47.3, 26.7, 2.7, 23.6));
            result.Add(new VCurve(43.9, 23.3, -7.2, -2.8));
            result.Add(new VCurve(39.1, 19.3, -6.4, -2.4));
            result.Add(new VCurve(32.9, 15.7, -0.7, -6.3));
            result.Add(new VCurve(26.7, 14.3, 5.9, -10));
            result.Add(new VCurve(21.2, 14.7, 2.7, -4.3));
            result.Add(new VCurve(16, 16.5, -3.3, -6.9));
            result.Add(new VCurve(11.4, 19.8, 1.9, -9.6));
            result.Add(new VCurve(8.3, 25.3, -7.3, -10.2));
            result.Add(new VCurve(7.1, 33.3, -5.4, -8.3));
            result.Add(new VCurve(17.6, 53.1, -13, -19.5));
            // Two straight lines meet at the lowest point (50, 84.3) and carry the outline back up
            // to (82.4, 53.1).
            result.Add(new VLine(50, 84.3));
            result.Add(new VLine(82.4, 53.1));
            result.Add(new VCurve(92.9, 33.3, 13.1, -19.5));
            result.Add(new VClose());
            break;
        }

        case 1: if (true)
        {
            // The outer outline has the same elements in the same order as HeartSymbol's single
            // piece. It only starts at (100, 33.3) instead of (50, 92.9), so a change to one shape
            // should be copied to the other.
            result.Add(new VMove(100, 33.3));
            result.Add(new VCurve(87.2, 58.4, -11, 19.9));
            result.Add(new VLine(52.5, 91.9));
            result.Add(new VCurve(50, 92.9, -0.6, 20.7));
            result.Add(new VCurve(47.5, 91.9, 0.6, 20.7));
            result.Add(new VLine(12.7, 58.3));
            result.Add(new VCurve(11.2, 56.8, -16.3, 2.8));
            result.Add(new VCurve(8.1, 53.2, -20.8, 2));
            result.Add(new VCurve(4.3, 47.7, 1.1, 3.4));
            result.Add(new VCurve(1.3, 41, -6.3, 5.5));
            result.Add(new VCurve(0, 33.3, 2.8, 8));
            result.Add(new VCurve(7.1, 14.1, 6.3, 20.8));
            result.Add(new VCurve(26.7, 7.1, -6.7, 20));
            result.Add(new VCurve(33.7, 8.3, -2.4, 8.1));
            result.Add(new VCurve(40.4, 11.6, 0.6, 6.5));
            result.Add(new VCurve(45.8, 15.4, 6.5, 2.3));
            result.Add(new VCurve(50, 19.2, 0.2, 2.8));
            result.Add(new VCurve(54.2, 15.4, -0.2, 2.8));
            result.Add(new VCurve(59.6, 11.6, -6.5, 2.3));
            result.Add(new VCurve(66.3, 8.3, -0.6, 6.5));
            result.Add(new VCurve(73.3, 7.1, 2.4, 8.1));
            result.Add(new VCurve(92.9, 14.1, 6.7, 20));
            result.Add(new VCurve(100, 33.3, -6.3, 20.8));
            result.Add(new VClose());
            break;
        }
        }

        // Count is 2, matching cases 0 and 1.
        return result;
    }

    #region Count
    /// <summary>Count of the category icon image's pieces</summary>
    public override int Count { get { return 2; } }
    #endregion
}
}
