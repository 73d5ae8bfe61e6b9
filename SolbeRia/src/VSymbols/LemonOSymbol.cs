/*
 * Supplies the LemonO food icon as two closed contours, selected by index. Count gives the number
 * of indices for which Vectors returns elements. Each call builds a fresh list that starts with a
 * VMove, continues with VCurve elements and ends with a VClose. Index 1 is the outer outline,
 * whose listed points reach all four edges of the 0–100 square. Index 0 is a smaller contour lying
 * inside it, and the gap between the two sets the thickness of the shape.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class LemonOSymbol : AVSymbol
    {
        /// <summary>
        /// Fixed category value; it does not vary with Index, so both contours are reported under
        /// FoodIcons.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.FoodIcons; } }
        /// <summary>
        /// Fixed enum value identifying this symbol; every index returned by Vectors belongs to the
        /// same LemonO entry.
        /// </summary>
        public override Symbols Name { get { return Symbols.LemonO; } }

        /// <summary>
        /// Builds the element list for one contour. Index 0 yields 36 elements (one VMove, 34
        /// VCurve, one VClose) and index 1 yields 37 (one VMove, 35 VCurve, one VClose). Any other
        /// index, including a negative one, matches no case and returns an empty list rather than
        /// throwing. Every call allocates a new list and new elements, so a caller may change the
        /// result without affecting later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Vectors = new List<IVElement>();
            // Each case ends in break, so the list for index 0 never picks up index 1's elements;
            // C# also rejects falling from one non-empty case into the next.
            switch (Index)
            {
                
                
                #region LemonOR
                // Inner contour. The first two arguments of every element here stay between 8.3
                // and 91.6. The last VCurve ends at (91.6, 45.4), the same point the VMove starts
                // from, so the shape meets itself before VClose. From the start it heads first
                // toward smaller y (45.4 to 38.1), the opposite sense to case 1, which heads first
                // toward larger y (45.3 to 66.6).
                case 0:

                    //path id="LemonOR"

                    // M91.6 45.4
                    Vectors.Add(new VMove (91.6, 45.4));

                    // C 91.2,38.1 -11.4,-2.4
                    Vectors.Add(new VCurve (91.2, 38.1, -11.4, -2.4));
                    
                    // C90,31.8 20.9,-6
                    Vectors.Add(new VCurve (90, 31.8, 20.9, -6));
                    
                    // C 88.9,28.9 18.5,0.8
                    Vectors.Add(new VCurve (88.9, 28.9, 18.5, 0.8));
                    
                    // C 88.3,26.5 -10.7,4
                    Vectors.Add(new VCurve (88.3, 26.5, -10.7, 4));
                    
                    // C88.1,23.4 -3.2,4.4
                    Vectors.Add(new VCurve (88.1, 23.4, -3.2, 4.4));
                    
                    // C 88.4,18.9 -16.6,2.4
                    Vectors.Add(new VCurve (88.4, 18.9, -16.6, 2.4));
                    
                    // C88.7,14.5 17.6,-2.4
                    Vectors.Add(new VCurve (88.7, 14.5, 17.6, -2.4));
                    
                    //C 88.1,10.9 15.1,-11.8
                    Vectors.Add(new VCurve (88.1, 10.9, 15.1, -11.8));

                    //C 87.2,10.9 -18.8,-5.3
                    Vectors.Add(new VCurve (87.2, 10.9, -18.8, -5.3));
                    
                    //C 83.4,11.2 -17.4,-2.5
                    Vectors.Add(new VCurve (83.4, 11.2, -17.4, -2.5));
                    
                    //C 79.6,11.5 16.3,2.6  
                    Vectors.Add(new VCurve (79.6, 11.5, 16.3, 2.6));
                    
                    //C 68.1,9.9 -16.5,4.6  
                    Vectors.Add(new VCurve (68.1, 9.9, -16.5, 4.6));
                    
                    //C 56.7,8.3 16.9,-4.5  
                    Vectors.Add(new VCurve (56.7, 8.3, 16.9, -4.5));
                    
                    //C 50.6,9.1 -5.2,-5.5  
                    Vectors.Add(new VCurve (50.6, 9.1, -5.2, -5.5));
                    
                    //C 45.1,10.6 9.8,-3    
                    Vectors.Add(new VCurve (45.1, 10.6, 9.8, -3));
                    
                    //C 39.2,12.8 -12.8,-0.7
                    Vectors.Add(new VCurve (39.2, 12.8, -12.8, -0.7));
                    
                    //C 26.1,19.5 14.6,-6.2 
                    Vectors.Add(new VCurve (26.1, 19.5, 14.6, -6.2));
                    
                    //C 15.7,31.9 -2.5,-10.7
                    Vectors.Add(new VCurve (15.7, 31.9, -2.5, -10.7));
                    
                    //C10,47.2 2.1,-7.5     
                    Vectors.Add(new VCurve (10, 47.2, 2.1, -7.5));
                    
                    //C 8.4,63.4 -1.4,-5.1  
                    Vectors.Add(new VCurve (8.4, 63.4, -1.4, -5.1));
                    
                    //C 9.2,71.2 -17,-3.4   
                    Vectors.Add(new VCurve (9.2, 71.2, -17, -3.4));
                    
                    //C 10,79.1 16.5,3.5    
                    Vectors.Add(new VCurve (10, 79.1, 16.5, 3.5));
                    
                    //C9.3,83.4 -16.3,5.6   
                    Vectors.Add(new VCurve (9.3, 83.4, -16.3, 5.6));
                    
                    //C8.6,87.7 17.3,-5.5   
                    Vectors.Add(new VCurve (8.6, 87.7, 17.3, -5.5));
                    
                    //C9.3,90.1 4.4,-17.9   
                    Vectors.Add(new VCurve (9.3, 90.1, 4.4, -17.9));
                    
                    //C 11.6,91 -4.7,-23.3  
                    Vectors.Add(new VCurve (11.6, 91, -4.7, -23.3));
                    
                    //C16.3,90.3 -17.6,-4.9 
                    Vectors.Add(new VCurve (16.3, 90.3, -17.6, -4.9));
                    
                    //C21.1,89.6 16.7,5     
                    Vectors.Add(new VCurve (21.1, 89.6, 16.7, 5));
                    
                    //C 32.1,90.6 -16.7,3   
                    Vectors.Add(new VCurve (32.1, 90.6, -16.7, 3));
                    
                    //C 43.1,91.6 16.7,-3   
                    Vectors.Add(new VCurve (43.1, 91.6, 16.7, -3));
                    
                    //C 61.6,89.3 12.7,-8   
                    Vectors.Add(new VCurve (61.6, 89.3, 12.7, -8));
                    
                    //C 77,79.3 -2.7,-11.5  
                    Vectors.Add(new VCurve (77, 79.3, -2.7, -11.5));
                    
                    //C 87.8,63.3 0.2,-9.5  
                    Vectors.Add(new VCurve (87.8, 63.3, 0.2, -9.5));
                    
                    //C 91.6,45.4 2.4,-10.3 
                    Vectors.Add(new VCurve (91.6, 45.4, 2.4, -10.3));

                    //Z
                    Vectors.Add(new VClose());

                    break;
                #endregion

                #region LemonOO
                // Outer outline. Its listed points reach each edge of the square: x = 100 at the
                // start (100, 45.3), y = 0 at (56.7, 0), y = 100 at (43.1, 100) and x = 0 at (0,
                // 63.5). Many points sit about 8.3–8.8 units outward from an inner-contour point
                // that shares the other coordinate. For example, inner (56.7, 8.3) pairs with
                // outer (56.7, 0), and inner (32.1, 90.6) with outer (32.1, 99.1). Moving one
                // contour without the other changes that gap. The final VCurve returns to (100,
                // 45.3), the VMove point.
                case 1:
                    //path id="LemonOO"

                    //M100,45.3
                    Vectors.Add(new VMove(100, 45.3));

                    //C95.4,66.6 -1.8,10.3
                    Vectors.Add(new VCurve(95.4, 66.6, -1.8, 10.3));

                    //C82.6,85.4 -0.1,9.6
                    Vectors.Add(new VCurve(82.6, 85.4, -0.1, 9.6));

                    //C64.4,97.1 2.1,11.2
                    Vectors.Add(new VCurve(64.4, 97.1, 2.1, 11.2));

                    //C43.1,100 -10.9,8.2
                    Vectors.Add(new VCurve(43.1, 100, -10.9, 8.2));

                    //C32.1,99.1 -16.7,2.8
                    Vectors.Add(new VCurve(32.1, 99.1, -16.7, 2.8));

                    //C21.1,98.1 17.1,-2.8
                    Vectors.Add(new VCurve(21.1, 98.1, 17.1, -2.8));

                    //C16.3,99.1 -18.2,-6.4
                    Vectors.Add(new VCurve(16.3, 99.1, -18.2, -6.4));

                    //C11.6,100 17.3,6.5
                    Vectors.Add(new VCurve(11.6, 100, 17.3, 6.5));

                    //C 3.5,96.4 -0.8,22.1
                    Vectors.Add(new VCurve(3.5, 96.4, -0.8, 22.1));

                    //C0.2,88 0.8,19.3
                    Vectors.Add(new VCurve(0.2, 88, 0.8, 19.3));

                    //C0.9,83.6 -15.6,5.6
                    Vectors.Add(new VCurve(0.9, 83.6, -15.6, 5.6));

                    //C1.7,79.2 16.6,-5.5
                    Vectors.Add(new VCurve(1.7, 79.2, 16.6, -5.5));

                    //C0.8,71.4 -17.2,-3.4
                    Vectors.Add(new VCurve(0.8, 71.4, -17.2, -3.4));

                    //C0,63.5 16.6,3.4
                    Vectors.Add(new VCurve(0, 63.5, 16.6, 3.4));

                    //C1.2,49.3 0.7,4.2
                    Vectors.Add(new VCurve(1.2, 49.3, 0.7, 4.2));

                    //C4.8,35.7 -0.3,4.3
                    Vectors.Add(new VCurve(4.8, 35.7, -0.3, 4.3));

                    //C11.3,23 -0.5,6.9
                    Vectors.Add(new VCurve(11.3, 23, -0.5, 6.9));

                    //C21.1,12.9 0.8,7.8
                    Vectors.Add(new VCurve(21.1, 12.9, 0.8, 7.8));

                    //C36.2,5.1 -13.1,6.3
                    Vectors.Add(new VCurve(36.2, 5.1, -13.1, 6.3));

                    //C56.7,0 13.6,9
                    Vectors.Add(new VCurve(56.7, 0, 13.6, 9));

                    //C68.2,1.6 -16.4,4.6
                    Vectors.Add(new VCurve(68.2, 1.6, -16.4, 4.6));

                    //C79.5,3.1 17.2,-4.5
                    Vectors.Add(new VCurve(79.5, 3.1, 17.2, -4.5));

                    //C83.2,2.8 -16.9,-2.9
                    Vectors.Add(new VCurve(83.2, 2.8, -16.9, -2.9));

                    //C86.9,2.5 15.8,3
                    Vectors.Add(new VCurve(86.9, 2.5, 15.8, 3));

                    //C94.6,5.8 8,24.8
                    Vectors.Add(new VCurve(94.6, 5.8, 8, 24.8));

                    //C97,14.5 -8.1,16
                    Vectors.Add(new VCurve(97, 14.5, -8.1, 16));

                    //C96.7,18.9 -16.4,2.5
                    Vectors.Add(new VCurve(96.7, 18.9, -16.4, 2.5));

                    //C96.4,23.4 16.4,-2.5
                    Vectors.Add(new VCurve(96.4, 23.4, 16.4, -2.5));

                    //C 96.5,24.6 3.9,-2.9
                    Vectors.Add(new VCurve(96.5, 24.6, 3.9, -2.9));

                    //C96.6,25.7 -0.5,-2.9
                    Vectors.Add(new VCurve(96.6, 25.7, -0.5, -2.9));

                    //C 96.9,26.6 11.9,-3.5
                    Vectors.Add(new VCurve(96.9, 26.6, 11.9, -3.5));

                    //C 97.3,27.6 -18.8,-0.2
                    Vectors.Add(new VCurve(97.3, 27.6, -18.8, -0.2));

                    //C97.8,28.7 15.3,1.5
                    Vectors.Add(new VCurve(97.8, 28.7, 15.3, 1.5));

                    //C 99.4,36.4 -15,6.1
                    Vectors.Add(new VCurve(99.4, 36.4, -15.0, 6.1));

                    //C100,45.3 7.7,2.8
                    Vectors.Add(new VCurve(100, 45.3, 7.7, 2.8));

                    //Z
                    Vectors.Add(new VClose());

                    break;

                #endregion
            }
	        // Reached for every Index; an index with no case reaches here with the list still
	        // empty.
	        return Vectors;
        }

        /// <summary>
        /// Equals the number of case labels (0 and 1). Adding a case without raising this, or
        /// raising it without adding a case, puts the two out of step.
        /// </summary>
        public override int Count { get { return 2; } }
    }
    }
