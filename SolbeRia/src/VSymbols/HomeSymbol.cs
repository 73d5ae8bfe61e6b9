/*
 * Supplies the Home symbol in the map-icon category as two pieces, fetched one at a time through
 * Vectors. Each call builds a new list from constant coordinates, and Count reports the number of
 * pieces. Calls need no order and share no state.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
public class HomeSymbol : AVSymbol
{

#region Properties
#region Category
public override SymbolCategories Category { get { return SymbolCategories.MapIcons; } }
#endregion

#region Name
public override Symbols Name { get { return Symbols.Home; } }
#endregion
#endregion

/// <summary>
/// Returns a VMove-to-VClose list for index 0 or 1 and an empty list for any other Index.
/// </summary>
public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
{
    List<IVElement> result = new List<IVElement>();
    switch (Index)
	{
	case 0: if (true)
    {
        // The lower piece is symmetric about x = 50 (85.7 pairs with 14.3, and 57.9 with 42.1) and
        // rises to a point at (50, 26.3). Its bottom edge at y 89.7 is broken by an opening from x
        // 42.1 to 57.9 that reaches up to y 66.
        result.Add(new VMove(85.7, 56));
        result.Add(new VLine(85.7, 85.8));
        result.Add(new VCurve(84.5, 88.6, -1, 20.7));
        result.Add(new VCurve(81.7, 89.7, 1, 20.7));
        result.Add(new VLine(57.9, 89.7));
        result.Add(new VLine(57.9, 66));
        result.Add(new VLine(42.1, 66));
        result.Add(new VLine(42.1, 89.7));
        result.Add(new VLine(18.3, 89.7));
        result.Add(new VCurve(15.5, 88.6, -1, 20.7));
        result.Add(new VCurve(14.3, 85.8, 1, 20.7));
        result.Add(new VLine(14.3, 56));
        result.Add(new VCurve(14.3, 55.9, -17.6, 5.4));
        result.Add(new VCurve(14.4, 55.7, 17.6, -5.4));
        result.Add(new VLine(50, 26.3));
        result.Add(new VLine(85.6, 55.7));
        result.Add(new VCurve(85.7, 56, -14.9, 10.8));
        result.Add(new VClose());
        break; }
case 1: if (true)
    {
        // The upper piece peaks at (50, 10.3), above the lower piece's point at (50, 26.3). It is
        // not symmetric because of the raised section spanning x 69.8 to 85.7 and y 10.4 to 37.7.
        result.Add(new VMove(99.5, 51.8));
        result.Add(new VLine(95.7, 56.4));
        result.Add(new VCurve(94.4, 57, -2.5, 18));
        result.Add(new VLine(94.2, 57));
        result.Add(new VCurve(92.9, 56.6, 5.7, 18.6));
        result.Add(new VLine(50, 20.8));
        result.Add(new VLine(7.1, 56.6));
        result.Add(new VCurve(5.6, 57, 5, 17.3));
        result.Add(new VCurve(4.3, 56.4, 2.5, 18));
        result.Add(new VLine(0.5, 51.8));
        result.Add(new VCurve(0.1, 50.3, -1.6, 19.6));
        result.Add(new VCurve(0.7, 49, 1.7, 21.8));
        result.Add(new VLine(45.3, 11.9));
        result.Add(new VCurve(50, 10.3, -1.8, 17.7));
        result.Add(new VCurve(54.7, 11.9, 1.8, 17.7));
        result.Add(new VLine(69.8, 24.5));
        result.Add(new VLine(69.8, 12.4));
        result.Add(new VCurve(70.4, 11, 2.8, 20.7));
        result.Add(new VCurve(71.8, 10.4, -2.8, 20.7));
        result.Add(new VLine(83.7, 10.4));
        result.Add(new VCurve(85.1, 11, 2.8, 20.7));
        result.Add(new VCurve(85.7, 12.4, -2.8, 20.7));
        result.Add(new VLine(85.7, 37.7));
        result.Add(new VLine(99.3, 49));
        result.Add(new VCurve(99.9, 50.3, -1.7, 21.8));
        result.Add(new VCurve(99.5, 51.8, 1.6, 19.6));
        result.Add(new VClose());
        break; }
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
