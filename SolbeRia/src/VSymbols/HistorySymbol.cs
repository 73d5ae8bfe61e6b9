/*
 * Supplies the History symbol in the time-icon category as two pieces, both requested through
 * Vectors by index. Piece 0 is an outline around the centre (50, 50) that leaves the circle at the
 * upper left, where it takes in a corner region reaching (0, 8.3). Piece 1 lies inside it. Every
 * call builds a new list, so calls share no state and need no order.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
public class HistorySymbol : AVSymbol
{

#region Properties
#region Category
public override SymbolCategories Category { get { return SymbolCategories.TimeIcons; } }
#endregion

#region Name
public override Symbols Name { get { return Symbols.History; } }
#endregion
#endregion

/// <summary>
/// Returns one piece per call as a fresh list running from a VMove to a VClose. An Index other than
/// 0 or 1 gives an empty list.
/// </summary>
public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
{
    List<IVElement> result = new List<IVElement>();
    switch (Index)
	{
	case 0: if (true)
    {
        // The outer arc passes through points at distance 50 from (50, 50), such as (100, 50),
        // (50, 100) and (50, 0). The inner arc passes through points at distance 33.3, such as
        // (83.3, 50), (50, 83.3) and (50, 16.7), so the band between them is 16.7 wide.
        result.Add(new VMove(100, 50));
        result.Add(new VCurve(96, 69.4, 0.2, 10.3));
        result.Add(new VCurve(85.4, 85.4, 1.5, 9.6));
        result.Add(new VCurve(69.4, 96, -1.5, 9.6));
        result.Add(new VCurve(50, 100, -0.2, 10.3));
        result.Add(new VCurve(28.7, 95.3, 0.1, 11.1));
        result.Add(new VCurve(11.5, 82, 0, 11.3));
        // Between (11.5, 82) and (23.7, 70.4) the path crosses from the outer arc to the inner
        // arc.
        result.Add(new VCurve(11.1, 80.5, -0.7, 16.9));
        result.Add(new VCurve(11.7, 79.2, 2.9, 19.5));
        result.Add(new VLine(20.6, 70.2));
        result.Add(new VCurve(22.2, 69.6, -3.1, 19.1));
        result.Add(new VCurve(23.7, 70.4, 8.2, 21.7));
        result.Add(new VCurve(35.4, 79.9, 0.4, -11.7));
        result.Add(new VCurve(50, 83.3, -0.2, -11.6));
        result.Add(new VCurve(62.9, 80.7, 0.3, -10.3));
        result.Add(new VCurve(73.6, 73.6, 1.4, -9.6));
        result.Add(new VCurve(80.7, 62.9, -1.4, -9.6));
        result.Add(new VCurve(83.3, 50, -0.3, -10.3));
        result.Add(new VCurve(80.7, 37.1, 0.3, -10.3));
        result.Add(new VCurve(73.6, 26.4, 1.4, -9.6));
        result.Add(new VCurve(62.9, 19.3, -1.4, -9.6));
        result.Add(new VCurve(50, 16.7, -0.3, -10.3));
        result.Add(new VCurve(37.8, 19, 0.3, -9.5));
        result.Add(new VCurve(27.3, 25.6, 0.1, -9.6));
        // After the inner arc ends at (27.3, 25.6), the path leaves the circle for a corner region
        // covering x 0 to 37.2 and y 4.5 to 41.7. It rejoins the outer arc at (15.6, 13.8).
        result.Add(new VLine(36.3, 34.6));
        result.Add(new VCurve(37.2, 39.1, 0.5, 34.7));
        result.Add(new VCurve(33.3, 41.7, 1.2, 33.1));
        result.Add(new VLine(4.2, 41.7));
        result.Add(new VCurve(1.2, 40.4, -1, 20.7));
        result.Add(new VCurve(0, 37.5, 1, 20.7));
        result.Add(new VLine(0, 8.3));
        result.Add(new VCurve(2.6, 4.5, -1.2, 33.1));
        result.Add(new VCurve(7.1, 5.4, -0.5, 34.7));
        result.Add(new VLine(15.6, 13.8));
        result.Add(new VCurve(31.5, 3.6, -0.2, 9.4));
        result.Add(new VCurve(50, 0, 0.2, 9.7));
        result.Add(new VCurve(69.4, 4, 0.2, 10.3));
        result.Add(new VCurve(85.4, 14.6, 1.5, 9.6));
        result.Add(new VCurve(96, 30.6, -1.5, 9.6));
        result.Add(new VCurve(100, 50, -0.2, 10.3));
        result.Add(new VClose());
        break; }
case 1: if (true)
    {
        // Piece 1 spans x 33.3 to 58.3 and y 29.2 to 62.5. Its farthest corner, (58.3, 29.2), is
        // about 22.4 from (50, 50), well inside the inner arc's 33.3.
        result.Add(new VMove(58.3, 31.2));
        result.Add(new VLine(58.3, 60.4));
        result.Add(new VCurve(57.7, 61.9, 2.8, 20.7));
        result.Add(new VCurve(56.2, 62.5, -2.8, 20.7));
        result.Add(new VLine(35.4, 62.5));
        result.Add(new VCurve(33.9, 61.9, 2.8, 20.7));
        result.Add(new VCurve(33.3, 60.4, -2.8, 20.7));
        result.Add(new VLine(33.3, 56.2));
        result.Add(new VCurve(33.9, 54.8, 2.8, 20.7));
        result.Add(new VCurve(35.4, 54.2, -2.8, 20.7));
        result.Add(new VLine(50, 54.2));
        result.Add(new VLine(50, 31.2));
        result.Add(new VCurve(50.6, 29.8, 2.8, 20.7));
        result.Add(new VCurve(52.1, 29.2, -2.8, 20.7));
        result.Add(new VLine(56.2, 29.2));
        result.Add(new VCurve(57.7, 29.8, 2.8, 20.7));
        result.Add(new VCurve(58.3, 31.2, -2.8, 20.7));
        result.Add(new VClose());
        break; }
	}

    // Count is 2 to match the two cases.
    return result;
}

#region Count
/// <summary>Count of the category icon image's pieces</summary>
public override int Count { get { return 2; } }
#endregion
}
}
