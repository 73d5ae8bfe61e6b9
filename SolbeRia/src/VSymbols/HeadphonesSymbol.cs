/*
 * Supplies the outline of the Headphones symbol in the tech-icon category as a single piece.
 * Vectors builds a fresh element list on every call from constant coordinates. Count reports that
 * only index 0 yields elements, so callers share no state with this class and need no call order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class HeadphonesSymbol : AVSymbol
    {

    #region Properties
    #region Category
    public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
    #endregion

    #region Name
    public override Symbols Name { get { return Symbols.Headphones; } }
    #endregion
    #endregion

    /// <summary>
    /// Builds the one piece as a list that starts with a VMove and ends with a VClose, with every x
    /// and y pair between 0 and 100.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
    {
        List<IVElement> result = new List<IVElement>();
        // An if takes the place of the switch used by the other symbols. Any Index other than 0,
        // whether negative or larger, skips the block, and the method returns an empty list.
        if (Index == 0)
        {
            // The outline is mirror-symmetric about x = 50: each x on the right has a partner at
            // 100 - x with the same y. For example, the start (100, 53.2) matches (0, 53.2), and
            // the right-hand vertical edges at 61.5 and 69.2 match the left-hand ones at 38.5 and
            // 30.8. Edit both halves together so the shape stays even.
            result.Add(new VMove(100, 53.2));
            result.Add(new VCurve(96.4, 72.1, 1, 9.7));
            result.Add(new VLine(95.2, 75.1));
            result.Add(new VLine(84.1, 77));
            result.Add(new VCurve(78.6, 85.2, -0.3, 16.8));
            result.Add(new VCurve(69.2, 88.5, -0.3, 17.2));
            result.Add(new VLine(69.2, 90.4));
            result.Add(new VCurve(68.7, 91.8, 2.8, 20.7));
            result.Add(new VCurve(67.3, 92.3, -2.8, 20.7));
            result.Add(new VLine(63.5, 92.3));
            result.Add(new VCurve(62.1, 91.8, 2.8, 20.7));
            result.Add(new VCurve(61.5, 90.4, -2.8, 20.7));
            result.Add(new VLine(61.5, 55.8));
            result.Add(new VCurve(62.1, 54.4, 2.8, 20.7));
            result.Add(new VCurve(63.5, 53.8, -2.8, 20.7));
            result.Add(new VLine(67.3, 53.8));
            result.Add(new VCurve(68.7, 54.4, 2.8, 20.7));
            result.Add(new VCurve(69.2, 55.8, -2.8, 20.7));
            result.Add(new VLine(69.2, 57.7));
            result.Add(new VCurve(77, 59.8, 0.8, 13.9));
            result.Add(new VCurve(82.6, 65.6, 0, 13.1));
            result.Add(new VLine(86.7, 64.8));
            // From here the path runs right to left along the inner arch, reaching its highest
            // point at (50, 19.2), and then descends the left side.
            result.Add(new VCurve(88.5, 53.2, 0.3, -7.5));
            result.Add(new VCurve(83.2, 36.5, -1.8, -15.2));
            result.Add(new VCurve(69, 23.9, -1.6, -12.6));
            result.Add(new VCurve(50, 19.2, 0.1, -12.3));
            result.Add(new VCurve(31, 23.9, -0.1, -12.3));
            result.Add(new VCurve(16.8, 36.5, 1.6, -12.6));
            result.Add(new VCurve(11.5, 53.2, 1.8, -15.2));
            result.Add(new VCurve(13.3, 64.8, -0.3, -7.5));
            result.Add(new VLine(17.4, 65.6));
            result.Add(new VCurve(23, 59.8, 0, 13.1));
            result.Add(new VCurve(30.8, 57.7, -0.8, 13.9));
            result.Add(new VLine(30.8, 55.8));
            result.Add(new VCurve(31.3, 54.4, 2.8, 20.7));
            result.Add(new VCurve(32.7, 53.8, -2.8, 20.7));
            result.Add(new VLine(36.5, 53.8));
            result.Add(new VCurve(37.9, 54.4, 2.8, 20.7));
            result.Add(new VCurve(38.5, 55.8, -2.8, 20.7));
            result.Add(new VLine(38.5, 90.4));
            result.Add(new VCurve(37.9, 91.8, 2.8, 20.7));
            result.Add(new VCurve(36.5, 92.3, -2.8, 20.7));
            result.Add(new VLine(32.7, 92.3));
            result.Add(new VCurve(31.3, 91.8, 2.8, 20.7));
            result.Add(new VCurve(30.8, 90.4, -2.8, 20.7));
            result.Add(new VLine(30.8, 88.5));
            result.Add(new VCurve(21.4, 85.2, 0.3, 17.2));
            result.Add(new VCurve(15.9, 77, 0.3, 16.8));
            result.Add(new VLine(4.8, 75.1));
            result.Add(new VLine(3.6, 72.1));
            // The path comes back left to right over the outer arch, which tops out at (50, 7.7),
            // so at x = 50 the two arches are 11.5 apart. It ends where it began, at (100, 53.2).
            result.Add(new VCurve(0, 53.2, -1, 9.7));
            result.Add(new VCurve(4, 35.8, -0.7, 11.3));
            result.Add(new VCurve(14.8, 21.2, 0.6, 9.7));
            result.Add(new VCurve(30.8, 11.4, -2.2, 9.2));
            result.Add(new VCurve(50, 7.7, -0.1, 9.5));
            result.Add(new VCurve(69.2, 11.4, 0.1, 9.5));
            result.Add(new VCurve(85.2, 21.2, 2.2, 9.2));
            result.Add(new VCurve(96, 35.8, -0.6, 9.7));
            result.Add(new VCurve(100, 53.2, 0.7, 11.3));
            result.Add(new VClose());
        }

        // Count must stay 1 to match the single handled index.
        return result;
    }

    #region Count
    /// <summary>Count of the category icon image's pieces</summary>
    public override int Count { get { return 1; } }
    #endregion
}
}
