/*
 * Draws the LightbulbO tech icon as three closed contours chosen by index. Index 2 is the outer
 * bulb-and-base outline, spanning x 16.7–83.3 and y 0–100. Index 1 is a smaller bulb outline
 * inside it, spanning x 25–75 and y 8.3–64.6. Index 0 is a short curved stroke inside that. The
 * points of indices 1 and 2 mirror each other about x = 50, while index 0 lies only at x ≥ 47.9.
 * Count gives 3, and any index outside 0–2 yields an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LightbulbOSymbol : AVSymbol
    {
        /// <summary>
        /// Fixed category; all three contours are reported under TechIcons.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.TechIcons; } }
        public override Symbols Name { get { return Symbols.LightbulbO; } }

        /// <summary>
        /// Each call allocates a new list and fills it from one case. Index 2 yields 36 elements
        /// (one VMove, 34 VCurve, one VClose), and an unmatched index returns the list empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            switch (Index)
            {
                
                
                #region LightbulbOScr0
                // Curved stroke about 4.2 units wide. Its outer edge passes (50, 18.7) and its
                // inner edge (50, 22.9); at the other end it runs from (64.6, 29.2) to (60.4,
                // 29.2). Both ends are rounded. The four curves from (64.6, 29.2) to (60.4, 29.2)
                // visit points about 2.1 from (62.5, 29.2). The four curves from (50, 22.9) to
                // (50, 18.7) visit points about 2.1 from (50, 20.8). Changing the width means
                // moving those cap points as well.
                case 0:
                    //path id="LightbulbOScr0"

                    //M64.6 29.2
                    Vectors.Add(new VMove(64.6, 29.2));

                    //C64 30.6 -1 20.7
                    Vectors.Add(new VCurve(64, 30.6, -1, 20.7));

                    //C62.5 31.2 1 20.7
                    Vectors.Add(new VCurve(62.5, 31.2, 1, 20.7));

                    //C61 30.6 -1 20.7
                    Vectors.Add(new VCurve(61, 30.6, -1, 20.7));

                    //C60.4 29.2 1 20.7
                    Vectors.Add(new VCurve(60.4, 29.2, 1, 20.7));

                    //C56.9 24.5 -9 -31.2
                    Vectors.Add(new VCurve(56.9, 24.5, -9, -31.2));

                    //C50 22.9 3.5 -11
                    Vectors.Add(new VCurve(50, 22.9, 3.5, -11));

                    //C48.5 22.3 -1 20.7
                    Vectors.Add(new VCurve(48.5, 22.3, -1, 20.7));

                    //C47.9 20.8 1 20.7
                    Vectors.Add(new VCurve(47.9, 20.8, 1, 20.7));

                    //C48.5 19.4 -1 20.7
                    Vectors.Add(new VCurve(48.5, 19.4, -1, 20.7));

                    //C50 18.7 1 20.7
                    Vectors.Add(new VCurve(50, 18.7, 1, 20.7));

                    //C56.5 19.8 -1 7.9
                    Vectors.Add(new VCurve(56.5, 19.8, -1, 7.9));

                    //C62.1 23.3 -0.7 12.2
                    Vectors.Add(new VCurve(62.1, 23.3, -0.7, 12.2));

                    //C64.6 29.2 0.8 20.5
                    Vectors.Add(new VCurve(64.6, 29.2, 0.8, 20.5));
                    
                    //Z
                    Vectors.Add(new VClose());
                    
                    // Without the break, C# would reject running on into case 1.
                    break;
                #endregion
                
                
                #region LightbulbOGst0
                // Inner bulb outline, mirrored about x = 50 point for point: for example, (72.8,
                // 20.4) pairs with (27.2, 20.4). Its bottom is the one straight edge, the VLine
                // from (42.6, 64.6) to (57.4, 64.6), 14.8 wide. From (75, 29.2) it heads first
                // toward smaller y, opposite to case 2, which heads toward larger y from (83.3,
                // 29.2).
                case 1:
                    //path id="LightbulbOGst0"

                    //M75 29.2
                    Vectors.Add(new VMove(75, 29.2));

                    //C72.8 20.4 0.4 -13
                    Vectors.Add(new VCurve(72.8, 20.4, 0.4, -13));

                    //C66.9 13.8 1.1 -11.3
                    Vectors.Add(new VCurve(66.9, 13.8, 1.1, -11.3));

                    //C58.9 9.8 -1.1 -7.5
                    Vectors.Add(new VCurve(58.9, 9.8, -1.1, -7.5));

                    //C50 8.3 0.8 -8.1
                    Vectors.Add(new VCurve(50, 8.3, 0.8, -8.1));

                    //C41.1 9.8 -0.8 -8.1
                    Vectors.Add(new VCurve(41.1, 9.8, -0.8, -8.1));

                    //C33.1 13.8 1.1 -7.5
                    Vectors.Add(new VCurve(33.1, 13.8, 1.1, -7.5));

                    //C27.2 20.4 -1.1 -11.3
                    Vectors.Add(new VCurve(27.2, 20.4, -1.1, -11.3));

                    //C25 29.2 -0.4 -13
                    Vectors.Add(new VCurve(25, 29.2, -0.4, -13));

                    //C29.4 40.9 -0.9 -18.6
                    Vectors.Add(new VCurve(29.4, 40.9, -0.9, -18.6));

                    //C31.4 43 -16.9 -0.3
                    Vectors.Add(new VCurve(31.4, 43, -16.9, -0.3));

                    //C33.4 45.2 16.9 0.3
                    Vectors.Add(new VCurve(33.4, 45.2, 16.9, 0.3));

                    //C42.6 64.6 8.6 15.2
                    Vectors.Add(new VCurve(42.6, 64.6, 8.6, 15.2));

                    //L57.4 64.6
                    Vectors.Add(new VLine(57.4, 64.6));

                    //C66.6 45.2 -8.6 15.2
                    Vectors.Add(new VCurve(66.6, 45.2, -8.6, 15.2));

                    //C68.6 43 -16.9 0.3
                    Vectors.Add(new VCurve(68.6, 43, -16.9, 0.3));

                    //C70.6 40.9 16.9 -0.3
                    Vectors.Add(new VCurve(70.6, 40.9, 16.9, -0.3));

                    //C 75 29.2 0.9 -18.6
                    Vectors.Add(new VCurve(75, 29.2, 0.9, -18.6));
                    
                    //Z
                    Vectors.Add(new VClose());
                    
                    break;
                #endregion
                
                
                #region LightbulbOCrcl0
                // Outer outline, also mirrored about x = 50: for example, (76.6, 46.6) pairs with
                // (23.4, 46.6), and the lowest point is (50, 100). Down the right side of the
                // base, x steps 68.7, 67.1, 68.7 at y 70.8, 75, 79.2, so the base profile goes
                // out, in and out again. The left side repeats this at 31.3, 32.9, 31.3. Case 1's
                // bottom edge at y 64.6 sits just above this contour's neck at (65.7, 65.5).
                case 2:
                    //path id="LightbulbOCrcl0"

                    //M83.3 29.2
                    Vectors.Add(new VMove(83.3, 29.2));

                    //C76.6 46.6 0.4 19.4
                    Vectors.Add(new VCurve(76.6, 46.6, 0.4, 19.4));

                    //C71.8 52.3 8 -2
                    Vectors.Add(new VCurve(71.8, 52.3, 8, -2));

                    //C67.9 58.5 -7.5 -4.4
                    Vectors.Add(new VCurve(67.9, 58.5, -7.5, -4.4));

                    //C65.7 65.5 6.6 -10
                    Vectors.Add(new VCurve(65.7, 65.5, 6.6, -10));

                    //C68.7 70.8 0.4 28.4
                    Vectors.Add(new VCurve(68.7, 70.8, 0.4, 28.4));

                    //C67.1 75 0.2 19.6
                    Vectors.Add(new VCurve(67.1, 75, 0.2, 19.6));

                    //C68.7 79.2 -0.2 19.6
                    Vectors.Add(new VCurve(68.7, 79.2, -0.2, 19.6));

                    //C65.8 84.4 -0.9 27.3
                    Vectors.Add(new VCurve(65.8, 84.4, -0.9, 27.3));

                    //C66.7 87.5 2.6 13.1
                    Vectors.Add(new VCurve(66.7, 87.5, 2.6, 13.1));

                    //C64.6 92.1 4.1 24
                    Vectors.Add(new VCurve(64.6, 92.1, 4.1, 24));

                    //C59.6 93.7 -3.8 17.3
                    Vectors.Add(new VCurve(59.6, 93.7, -3.8, 17.3));

                    //C55.7 98.3 0.4 14.6
                    Vectors.Add(new VCurve(55.7, 98.3, 0.4, 14.6));

                    //C50 100 0.4 14.8
                    Vectors.Add(new VCurve(50, 100, 0.4, 14.8));

                    //C44.3 98.3 -0.4 14.8
                    Vectors.Add(new VCurve(44.3, 98.3, -0.4, 14.8));

                    //C40.4 93.7 -0.4 14.6
                    Vectors.Add(new VCurve(40.4, 93.7, -0.4, 14.6));

                    //C35.4 92.1 3.8 17.3
                    Vectors.Add(new VCurve(35.4, 92.1, 3.8, 17.3));

                    //C33.3 87.5 -4.1 24
                    Vectors.Add(new VCurve(33.3, 87.5, -4.1, 24));

                    //C34.2 84.4 -2.6 13.1
                    Vectors.Add(new VCurve(34.2, 84.4, -2.6, 13.1));

                    //C31.3 79.2 0.9 27.3
                    Vectors.Add(new VCurve(31.3, 79.2, 0.9, 27.3));

                    //C32.9 75 0.2 19.6
                    Vectors.Add(new VCurve(32.9, 75, 0.2, 19.6));

                    //C31.3 70.8 -0.2 19.6
                    Vectors.Add(new VCurve(31.3, 70.8, -0.2, 19.6));

                    //C34.3 65.5 -0.4 28.4
                    Vectors.Add(new VCurve(34.3, 65.5, -0.4, 28.4));

                    //C32.1 58.5 -6.6 -10
                    Vectors.Add(new VCurve(32.1, 58.5, -6.6, -10));

                    //C28.2 52.3 7.5 -4.4
                    Vectors.Add(new VCurve(28.2, 52.3, 7.5, -4.4));

                    //C23.4 46.6 -8 -2
                    Vectors.Add(new VCurve(23.4, 46.6, -8, -2));

                    //C16.7 29.2 -0.4 19.4
                    Vectors.Add(new VCurve(16.7, 29.2, -0.4, 19.4));

                    //C19.6 17.2 0.7 12.2
                    Vectors.Add(new VCurve(19.6, 17.2, 0.7, 12.2));

                    //C27.2 7.9 1.2 10.9
                    Vectors.Add(new VCurve(27.2, 7.9, 1.2, 10.9));

                    //C37.9 2.1 -1.4 8.1
                    Vectors.Add(new VCurve(37.9, 2.1, -1.4, 8.1));

                    //C50 0 0.6 8.6
                    Vectors.Add(new VCurve(50, 0, 0.6, 8.6));

                    //C62.1 2.1 -0.6 8.6
                    Vectors.Add(new VCurve(62.1, 2.1, -0.6, 8.6));

                    //C72.8 7.9 1.4 8.1
                    Vectors.Add(new VCurve(72.8, 7.9, 1.4, 8.1));

                    //C80.4 17.2 -1.2 10.9
                    Vectors.Add(new VCurve(80.4, 17.2, -1.2, 10.9));

                    //C83.3 29.2 -0.7 12.2
                    Vectors.Add(new VCurve(83.3, 29.2, -0.7, 12.2));
                    
                    //Z
                    Vectors.Add(new VClose());
                    
                    // Ends the outer outline, whose last curve returned to the VMove point (83.3,
                    // 29.2).
                    break;
                #endregion
            }
	        // Returned for every Index; unmatched indices give the empty list.
	        return Vectors;
        }

        /// <summary>
        /// Matches the three case labels, 0 through 2.
        /// </summary>
        public override int Count { get { return 3; } }
    }
    }
