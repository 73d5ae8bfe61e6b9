/*
 * Draws the LifeBouy icon as six closed contours selected by index. Index 0 is an outer edge, with
 * points 50 units from (50, 50). Index 4 is an inner edge, 21.4 units from the centre. Indices 1,
 * 2, 3 and 5 are four bands between the two edges: top, left, bottom and right. Three of the bands
 * are reflections or half-turns of the top band, so editing one means editing the others to keep
 * the icon symmetric. Count reports 6, and indices outside 0–5 yield an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LifeBouySymbol : AVSymbol
    {
        
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.LifeBouy; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            switch (Index)
            {
                
                
                #region LifeBouyC
                // C0
                case 0:
                    // Sixteen curves visit points on a circle of radius 50 about (50, 50). For
                    // example, (85.4, 85.4) lies 35.4·√2 ≈ 50.1 from the centre. It closes on its
                    // start, (50, 0).
                    Vectors.Add(new VMove(50, 0));
                    Vectors.Add(new VCurve(69.4, 4, 0.2, 10.2));
                    Vectors.Add(new VCurve(85.4, 14.6, 1.6, 9.6));
                    Vectors.Add(new VCurve(96, 30.6, -1.6, 9.6));
                    Vectors.Add(new VCurve(100, 50, -0.2, 10.2));
                    Vectors.Add(new VCurve(96, 69.4, 0.2, 10.2));
                    Vectors.Add(new VCurve(85.4, 85.4, 1.6, 9.6));
                    Vectors.Add(new VCurve(69.4, 96, -1.6, 9.6));
                    Vectors.Add(new VCurve(50, 100, -0.2, 10.2));
                    Vectors.Add(new VCurve(30.6, 96, 0.2, 10.2));
                    Vectors.Add(new VCurve(14.6, 85.4, 1.6, 9.6));
                    Vectors.Add(new VCurve(4, 69.4, -1.6, 9.6));
                    Vectors.Add(new VCurve(0, 50, -0.2, 10.2));
                    Vectors.Add(new VCurve(4, 30.6, 0.2, 10.2));
                    Vectors.Add(new VCurve(14.6, 14.6, 1.6, 9.6));
                    Vectors.Add(new VCurve(30.6, 4, -1.6, 9.6));
                    Vectors.Add(new VCurve(50, 0, -0.2, 10.2));
                    Vectors.Add(new VClose());
                    break;
                // C1
                case 1:
                    // Top band lying between 28.6 units from the centre at (50, 21.4) and 42.9
                    // units at (50, 7.1). Its two straight sides run from (29.9, 12.2) to (40.7,
                    // 23) and from (59.3, 23) to (70.1, 12.2).
                    Vectors.Add(new VMove(50, 7.1));
                    Vectors.Add(new VCurve(29.9, 12.2, -0.4, -12.4));
                    Vectors.Add(new VLine(40.7, 23));
                    Vectors.Add(new VCurve(50, 21.4, 0.5, 8.3));
                    Vectors.Add(new VCurve(59.3, 23, -0.5, 8.3));
                    Vectors.Add(new VLine(70.1, 12.2));
                    Vectors.Add(new VCurve(50, 7.1, 0.4, -12.4));
                    Vectors.Add(new VClose());
                    break;
                // C2
                case 2:
                    // Left band: case 1's points with x and y swapped, so (29.9, 12.2) becomes
                    // (12.2, 29.9) and (40.7, 23) becomes (23, 40.7).
                    Vectors.Add(new VMove(12.2, 70.1));
                    Vectors.Add(new VLine(23, 59.3));
                    Vectors.Add(new VCurve(21.4, 50, 0.5, 8.3));
                    Vectors.Add(new VCurve(23, 40.7, -0.5, 8.3));
                    Vectors.Add(new VLine(12.2, 29.9));
                    Vectors.Add(new VCurve(7.1, 50, 0.4, -12.4));
                    Vectors.Add(new VCurve(12.2, 70.1, -0.4, -12.4));
                    Vectors.Add(new VClose());
                    break;
                // C3
                case 3:
                    // Bottom band: case 1 turned half a turn about (50, 50), with each (x, y)
                    // becoming (100 − x, 100 − y). For example, (40.7, 23) maps to (59.3, 77).
                    Vectors.Add(new VMove(50, 92.9));
                    Vectors.Add(new VCurve(70.1, 87.8, -0.4, -12.4));
                    Vectors.Add(new VLine(59.3, 77));
                    Vectors.Add(new VCurve(50, 78.6, 0.5, 8.3));
                    Vectors.Add(new VCurve(40.7, 77, -0.5, 8.3));
                    Vectors.Add(new VLine(29.9, 87.8));
                    Vectors.Add(new VCurve(50, 92.9, 0.4, -12.4));
                    Vectors.Add(new VClose());
                    break;
                // C4
                case 4:
                    // Inner edge: points 21.4 from (50, 50); for example, (65.2, 65.2) is ≈ 21.5
                    // away. It starts at the largest-y point and moves toward larger x. Case 0
                    // starts at the smallest-y point and also moves toward larger x, so the two
                    // circles run in opposite rotational senses.
                    Vectors.Add(new VMove(50, 71.4));
                    Vectors.Add(new VCurve(65.2, 65.2, 0, -20.7));
                    Vectors.Add(new VCurve(71.4, 50, 0, -20.7));
                    Vectors.Add(new VCurve(65.2, 34.8, 0, -20.7));
                    Vectors.Add(new VCurve(50, 28.6, 0, -20.7));
                    Vectors.Add(new VCurve(34.8, 34.8, 0, -20.7));
                    Vectors.Add(new VCurve(28.6, 50, 0, -20.7));
                    Vectors.Add(new VCurve(34.8, 65.2, 0, -20.7));
                    Vectors.Add(new VCurve(50, 71.4, 0, -20.7));
                    Vectors.Add(new VClose());
                    break;
                // C5
                case 5:
                    // Right band: case 2 turned half a turn about (50, 50), so (23, 59.3) becomes
                    // (77, 40.7) and (12.2, 70.1) becomes (87.8, 29.9).
                    Vectors.Add(new VMove(77, 59.3));
                    Vectors.Add(new VLine(87.8, 70.1));
                    Vectors.Add(new VCurve(92.9, 50, 0.4, -12.4));
                    Vectors.Add(new VCurve(87.8, 29.9, -0.4, -12.4));
                    Vectors.Add(new VLine(77, 40.7));
                    Vectors.Add(new VCurve(78.6, 50, 0.5, 8.3));
                    Vectors.Add(new VCurve(77, 59.3, -0.5, 8.3));
                    Vectors.Add(new VClose());
                    break;
                #endregion

            }
	        return Vectors;
        }

        /// <summary>
        /// Matches the six case labels, 0 through 5.
        /// </summary>
        public override int Count { get { return 6; } }
    }
    }
