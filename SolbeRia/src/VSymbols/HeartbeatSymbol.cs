/*
 * Supplies the Heartbeat symbol in the medical-icon category as two pieces that split the outline
 * of HeartSymbol along a zigzag gap. Vectors returns one piece per index as a new list, and Count
 * reports both pieces. No state is shared between calls.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
public class HeartbeatSymbol : AVSymbol
{

#region Properties
#region Category
public override SymbolCategories Category { get { return SymbolCategories.MedicalIcons; } }
#endregion

#region Name
public override Symbols Name { get { return Symbols.Heartbeat; } }
#endregion
#endregion

/// <summary>
/// Index 0 gives the lower piece and index 1 the upper piece. Any other value gives an empty list.
/// </summary>
public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
{
    List<IVElement> result = new List<IVElement>();
    switch (Index)
	{
	case 0: if (true)
    {
        // The lower piece's upper edge runs along y = 57.1 at both sides and zigzags between them
        // through (39.5, 38.8), (50.1, 76) and (65.1, 48.9). Its lower edge reuses HeartSymbol's
        // elements from (87.2, 58.4) through (50, 92.9) to (12.7, 58.3).
        result.Add(new VMove(71.4, 57.1));
        result.Add(new VLine(88.4, 57.1));
        result.Add(new VCurve(87.9, 57.7, 3.7, 3.6));
        result.Add(new VCurve(87.4, 58.1, 7.4, 2.2));
        result.Add(new VLine(87.2, 58.4));
        result.Add(new VLine(52.5, 91.9));
        result.Add(new VCurve(50, 92.9, -0.6, 20.7));
        result.Add(new VCurve(47.5, 91.9, 0.6, 20.7));
        result.Add(new VLine(12.7, 58.3));
        result.Add(new VCurve(11.6, 57.1, -32.8, 6.9));
        result.Add(new VLine(32.1, 57.1));
        result.Add(new VCurve(34.3, 56.4, -0.1, -17));
        result.Add(new VCurve(35.6, 54.5, 0.7, -17.7));
        result.Add(new VLine(39.5, 38.8));
        result.Add(new VLine(50.1, 76));
        result.Add(new VCurve(51.4, 77.8, -0.7, -16.2));
        result.Add(new VCurve(53.6, 78.6, -0.8, -16.9));
        result.Add(new VCurve(55.7, 77.8, -0.5, -16.9));
        result.Add(new VCurve(57, 76, 0.7, -16.2));
        result.Add(new VLine(65.1, 48.9));
        result.Add(new VLine(68.2, 55.2));
        result.Add(new VCurve(71.4, 57.1, 0.3, -30.5));
        result.Add(new VClose());
        break; }
case 1: if (true)
    {
        // The upper piece's lower edge runs along y = 50 and zigzags through (60.9, 38.3), (53.7,
        // 62.3) and (42.7, 24). On the straight stretches it stays 7.1 above the lower piece's
        // edge at y = 57.1. From (0, 33.3) onward it repeats HeartSymbol's upper run exactly.
        result.Add(new VMove(100, 33.3));
        result.Add(new VCurve(94.3, 50, -6.8, 14.8));
        result.Add(new VLine(73.7, 50));
        result.Add(new VLine(67.5, 37.7));
        result.Add(new VCurve(66, 36.2, -1.9, -15.8));
        result.Add(new VCurve(64, 35.7, 1.5, -16.1));
        result.Add(new VCurve(60.9, 38.3, 2.4, -34.1));
        result.Add(new VLine(53.7, 62.3));
        result.Add(new VLine(42.7, 24));
        result.Add(new VCurve(41.4, 22.2, -1.2, -16.6));
        result.Add(new VCurve(39.2, 21.4, -0.3, -16.5));
        result.Add(new VCurve(37.1, 22.2, 0.4, -17.4));
        result.Add(new VCurve(35.8, 24.1, 0.2, -17.3));
        result.Add(new VLine(29.4, 50));
        result.Add(new VLine(5.7, 50));
        result.Add(new VCurve(0, 33.3, 6.8, 14.8));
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
        break; }
	}

    // Keep Count at 2 to match the two cases.
    return result;
}

#region Count
/// <summary>Count of the category icon image's pieces</summary>
public override int Count { get { return 2; } }
#endregion
}
}
