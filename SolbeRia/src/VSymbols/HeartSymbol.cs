/*
 * Supplies the outline of the Heart symbol in the medical-icon category as one piece. Vectors
 * builds a new list on each call, and Count reports that single piece.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
public class HeartSymbol : AVSymbol
{

#region Properties
#region Category
public override SymbolCategories Category { get { return SymbolCategories.MedicalIcons; } }
#endregion

#region Name
public override Symbols Name { get { return Symbols.Heart; } }
#endregion
#endregion

/// <summary>
/// Index 0 returns the single closed path. Any other Index falls through the switch and returns an
/// empty list.
/// </summary>
public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
{
    List<IVElement> result = new List<IVElement>();
    switch (Index)
	{
	case 0: if (true)
    {
        // The path starts and ends at the bottom point (50, 92.9). Its elements match piece 1 of
        // HeartOSymbol, rotated to start here. Its upper run from (0, 33.3) to (100, 33.3) also
        // appears unchanged in piece 1 of HeartbeatSymbol, so edits here may need repeating there.
        result.Add(new VMove(50, 92.9));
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
        result.Add(new VCurve(87.2, 58.4, -11, 19.9));
        result.Add(new VLine(52.5, 91.9));
        result.Add(new VCurve(50, 92.9, -0.6, 20.7));
        result.Add(new VClose());
        break; }
	}

    return result;
}

#region Count
/// <summary>Count of the category icon image's pieces</summary>
public override int Count { get { return 1; } }
#endregion
}
}
