/*
 * Builds a building-shaped map icon as twenty separate closed outlines with coordinates between 0
 * and 100, one outline per Index passed to Vectors. Index 0 is the rounded body, indices 1 to 9
 * and 11 to 19 are 7.1-unit squares laid on a grid with a 14.3-unit pitch, and Index 10 is a wider
 * rectangle near the bottom. Each call builds a new list from literal coordinates, so calls share
 * no state and can come in any order. Count gives how many indices hold a shape, and any other
 * Index gets an empty list.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace  SolbeRia.Art.VSymbols 
{
    /// <summary>
    /// Every subpath is centred on x = 50: the body spans 10.7 to 89.3, the square columns 25 to
    /// 75, and the rectangle 39.3 to 60.7. Each of these pairs averages to 50, so a new shape must
    /// keep that symmetry to stay aligned.
    /// </summary>
    public class BuildingSymbol : AVSymbol
    {
        /// <summary>
        /// Fixed value; the instance holds no fields, so the category never changes at run time.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MapIcons; }
        }

        /// <summary>
        /// Fixed value, paired with the geometry returned by Vectors below.
        /// </summary>
        public override Symbols Name
        {
            get { return Symbols.Building; }
        }

        /// <summary>
        /// Builds the subpath for one Index by appending elements in tracing order: a VMove to the
        /// start point, then VLine and VCurve steps, then VClose. The order of the Add calls is the
        /// order the outline is drawn, so swapping two lines changes the shape. Each rounded corner
        /// takes two VCurve calls. The first ends at the 45-degree point of a circular arc and the
        /// second at the point where the next straight edge begins.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Created on every call. When Index matches no case it is returned still empty.
            List<IVElement> fRes = new List<IVElement>();

            // Each case fills the list and returns at once, so no case falls into the next.
            switch (Index)
            {

                // Body outline with x from 10.7 to 89.3, y from 0 to 100, and corner radius 3.6.
                // It runs along y = 0 toward larger x, down x = 89.3, back along y = 100 and up x
                // = 10.7. That is the opposite rotation to every other case here. If all the
                // subpaths are filled together as one path with the nonzero rule, that opposite
                // rotation is what makes the smaller shapes holes.
                case 0:
                    fRes.Add(new VMove(85.7, 0));
                    // First corner worked through: the arc runs from (85.7, 0) to (89.3, 3.6)
                    // around centre (85.7, 3.6). Its 45-degree point is 85.7 + 3.6 × 0.707 ≈ 88.2
                    // and 3.6 × (1 − 0.707) ≈ 1.1, which gives this point. The body's corner pairs
                    // always use −1 then 1 as the third argument with 20.7 as the fourth.
                    fRes.Add(new VCurve(88.2, 1.1, -1, 20.7));
                    fRes.Add(new VCurve(89.3, 3.6, 1, 20.7));
                    // Straight edge between the two right-hand corners; 3.6 + 92.8 = 96.4 leaves
                    // exactly the radius at each end.
                    fRes.Add(new VLine(89.3, 96.4));
                    fRes.Add(new VCurve(88.2, 98.9, -1, 20.7));
                    fRes.Add(new VCurve(85.7, 100, 1, 20.7));
                    // The y = 100 edge stops 3.6 short of x = 10.7 so the next corner pair can
                    // round it.
                    fRes.Add(new VLine(14.3, 100));
                    fRes.Add(new VCurve(11.8, 98.9, -1, 20.7));
                    fRes.Add(new VCurve(10.7, 96.4, 1, 20.7));
                    fRes.Add(new VLine(10.7, 3.6));
                    fRes.Add(new VCurve(11.8, 1.1, -1, 20.7));
                    fRes.Add(new VCurve(14.3, 0, 1, 20.7));
                    // This case returns explicitly to the start point (85.7, 0) before VClose, so
                    // the y = 0 edge is drawn as a VLine and not left to the close step.
                    fRes.Add(new VLine(85.7, 0));
                    fRes.Add(new VClose());
                return fRes;
                

                // Square of side 7.1 (39.3 to 46.4, 14.3 to 21.4) with corner radius 1.8, since
                // 39.3 + 1.8 = 41.1. Cases 2 to 4 are this square moved by 14.3 in y each time.
                // This column and the x = 53.6 column have no square at y 71.4 to 78.6. The case
                // 10 rectangle starts directly below that gap.
                case 1:
                    // Starts on the x = 39.3 edge and moves toward larger y, then along y = 21.4
                    // toward larger x. This is the rotation opposite to case 0.
                    fRes.Add(new VMove(39.3, 16.1));
                    fRes.Add(new VLine(39.3, 19.6));
                    // The corner from (39.3, 19.6) to (41.1, 21.4) has its centre at (41.1, 19.6).
                    // Its 45-degree point is 41.1 − 1.8 × 0.707 ≈ 39.8 and 19.6 + 1.8 × 0.707 ≈
                    // 20.9. Square corners use 2.8 then −2.8 as the third argument with −20.7 as
                    // the fourth, the reverse signs of the body's pairs.
                    fRes.Add(new VCurve(39.8, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(41.1, 21.4, -2.8, -20.7));
                    fRes.Add(new VLine(44.6, 21.4));
                    fRes.Add(new VCurve(45.9, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(46.4, 19.6, -2.8, -20.7));
                    fRes.Add(new VLine(46.4, 16.1));
                    fRes.Add(new VCurve(45.9, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(44.6, 14.3, -2.8, -20.7));
                    fRes.Add(new VLine(41.1, 14.3));
                    fRes.Add(new VCurve(39.8, 14.8, 2.8, -20.7));
                    // The last curve lands exactly on the VMove point, so this case has no closing
                    // VLine, unlike case 0.
                    fRes.Add(new VCurve(39.3, 16.1, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
               

                // Case 1 moved one pitch down: 16.1 + 14.3 = 30.4, giving y 28.6 to 35.7. The x
                // values are unchanged.
                case 2:
                    fRes.Add(new VMove(39.3, 30.4));
                    fRes.Add(new VLine(39.3, 33.9));
                    fRes.Add(new VCurve(39.8, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(41.1, 35.7, -2.8, -20.7));
                    fRes.Add(new VLine(44.6, 35.7));
                    fRes.Add(new VCurve(45.9, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(46.4, 33.9, -2.8, -20.7));
                    fRes.Add(new VLine(46.4, 30.4));
                    fRes.Add(new VCurve(45.9, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(44.6, 28.6, -2.8, -20.7));
                    fRes.Add(new VLine(41.1, 28.6));
                    fRes.Add(new VCurve(39.8, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(39.3, 30.4, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                

                // Another 14.3 step: y 42.9 to 50. The 43.4 in the corner curves keeps the
                // corner's 0.5 inset from 42.9.
                case 3:
                    fRes.Add(new VMove(39.3, 44.6));
                    fRes.Add(new VLine(39.3, 48.2));
                    fRes.Add(new VCurve(39.8, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(41.1, 50, -2.8, -20.7));
                    fRes.Add(new VLine(44.6, 50));
                    fRes.Add(new VCurve(45.9, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(46.4, 48.2, -2.8, -20.7));
                    fRes.Add(new VLine(46.4, 44.6));
                    fRes.Add(new VCurve(45.9, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(44.6, 42.9, -2.8, -20.7));
                    fRes.Add(new VLine(41.1, 42.9));
                    fRes.Add(new VCurve(39.8, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(39.3, 44.6, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                

                // Lowest square of the x = 39.3 column, y 57.1 to 64.3.
                case 4:
                    fRes.Add(new VMove(39.3, 58.9));
                    fRes.Add(new VLine(39.3, 62.5));
                    fRes.Add(new VCurve(39.8, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(41.1, 64.3, -2.8, -20.7));
                    fRes.Add(new VLine(44.6, 64.3));
                    fRes.Add(new VCurve(45.9, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(46.4, 62.5, -2.8, -20.7));
                    fRes.Add(new VLine(46.4, 58.9));
                    fRes.Add(new VCurve(45.9, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(44.6, 57.1, -2.8, -20.7));
                    fRes.Add(new VLine(41.1, 57.1));
                    fRes.Add(new VCurve(39.8, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(39.3, 58.9, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                

                // Column at x 25 to 32.1, one 14.3 pitch left of the 39.3 column. Cases 5 to 9
                // hold five squares, from y 71.4 to 78.6 up to 14.3 to 21.4. These squares start
                // on the x = 32.1 edge and move toward smaller y. This still gives the same
                // rotation as cases 1 to 4.
                case 5:
                    fRes.Add(new VMove(32.1, 76.8));
                    fRes.Add(new VLine(32.1, 73.2));
                    fRes.Add(new VCurve(31.6, 71.9, 2.8, -20.7));
                    fRes.Add(new VCurve(30.4, 71.4, -2.8, -20.7));
                    fRes.Add(new VLine(26.8, 71.4));
                    fRes.Add(new VCurve(25.5, 71.9, 2.8, -20.7));
                    fRes.Add(new VCurve(25, 73.2, -2.8, -20.7));
                    fRes.Add(new VLine(25, 76.8));
                    fRes.Add(new VCurve(25.5, 78.1, 2.8, -20.7));
                    fRes.Add(new VCurve(26.8, 78.6, -2.8, -20.7));
                    fRes.Add(new VLine(30.4, 78.6));
                    fRes.Add(new VCurve(31.6, 78.1, 2.8, -20.7));
                    fRes.Add(new VCurve(32.1, 76.8, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                

                // One pitch up from case 5: 76.8 − 14.3 = 62.5.
                case 6:
                    fRes.Add(new VMove(32.1, 62.5));
                    fRes.Add(new VLine(32.1, 58.9));
                    fRes.Add(new VCurve(31.6, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(30.4, 57.1, -2.8, -20.7));
                    fRes.Add(new VLine(26.8, 57.1));
                    fRes.Add(new VCurve(25.5, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(25, 58.9, -2.8, -20.7));
                    fRes.Add(new VLine(25, 62.5));
                    fRes.Add(new VCurve(25.5, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(26.8, 64.3, -2.8, -20.7));
                    fRes.Add(new VLine(30.4, 64.3));
                    fRes.Add(new VCurve(31.6, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(32.1, 62.5, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // 62.5 − 14.3 = 48.2, giving y 42.9 to 50.
                case 7:
                    fRes.Add(new VMove(32.1, 48.2));
                    fRes.Add(new VLine(32.1, 44.6));
                    fRes.Add(new VCurve(31.6, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(30.4, 42.9, -2.8, -20.7));
                    fRes.Add(new VLine(26.8, 42.9));
                    fRes.Add(new VCurve(25.5, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(25, 44.6, -2.8, -20.7));
                    fRes.Add(new VLine(25, 48.2));
                    fRes.Add(new VCurve(25.5, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(26.8, 50, -2.8, -20.7));
                    fRes.Add(new VLine(30.4, 50));
                    fRes.Add(new VCurve(31.6, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(32.1, 48.2, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // 48.2 − 14.3 = 33.9, giving y 28.6 to 35.7.
                case 8:
                    fRes.Add(new VMove(32.1, 33.9));
                    fRes.Add(new VLine(32.1, 30.4));
                    fRes.Add(new VCurve(31.6, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(30.4, 28.6, -2.8, -20.7));
                    fRes.Add(new VLine(26.8, 28.6));
                    fRes.Add(new VCurve(25.5, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(25, 30.4, -2.8, -20.7));
                    fRes.Add(new VLine(25, 33.9));
                    fRes.Add(new VCurve(25.5, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(26.8, 35.7, -2.8, -20.7));
                    fRes.Add(new VLine(30.4, 35.7));
                    fRes.Add(new VCurve(31.6, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(32.1, 33.9, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // Top square of the x = 25 column: 33.9 − 14.3 = 19.6, giving y 14.3 to 21.4.
                case 9:
                    fRes.Add(new VMove(32.1, 19.6));
                    fRes.Add(new VLine(32.1, 16.1));
                    fRes.Add(new VCurve(31.6, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(30.4, 14.3, -2.8, -20.7));
                    fRes.Add(new VLine(26.8, 14.3));
                    fRes.Add(new VCurve(25.5, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(25, 16.1, -2.8, -20.7));
                    fRes.Add(new VLine(25, 19.6));
                    fRes.Add(new VCurve(25.5, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(26.8, 21.4, -2.8, -20.7));
                    fRes.Add(new VLine(30.4, 21.4));
                    fRes.Add(new VCurve(31.6, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(32.1, 19.6, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    
                    
                // Rectangle with x from 39.3 to 60.7 (21.4 wide) and y from 78.6 to 92.9 (14.3
                // tall). It is centred on x = 50 like the body, because (39.3 + 60.7) / 2 = 50. It
                // keeps the squares' 1.8 corner radius, start edge and rotation, so only the
                // straight runs are longer.
                case 10:
                    fRes.Add(new VMove(60.7, 91.1));
                    fRes.Add(new VLine(60.7, 80.4));
                    fRes.Add(new VCurve(60.2, 79.1, 2.8, -20.7));
                    fRes.Add(new VCurve(58.9, 78.6, -2.8, -20.7));
                    // The y = 78.6 edge spans 58.9 − 41.1 = 17.8, which is the width minus two 1.8
                    // radii.
                    fRes.Add(new VLine(41.1, 78.6));
                    fRes.Add(new VCurve(39.8, 79.1, 2.8, -20.7));
                    fRes.Add(new VCurve(39.3, 80.4, -2.8, -20.7));
                    fRes.Add(new VLine(39.3, 91.1));
                    fRes.Add(new VCurve(39.8, 92.4, 2.8, -20.7));
                    fRes.Add(new VCurve(41.1, 92.9, -2.8, -20.7));
                    fRes.Add(new VLine(58.9, 92.9));
                    fRes.Add(new VCurve(60.2, 92.4, 2.8, -20.7));
                    fRes.Add(new VCurve(60.7, 91.1, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // Column at x 53.6 to 60.7, the mirror of the 39.3 column about x = 50, since 50 −
                // 46.4 = 53.6 − 50 = 3.6. Cases 11 to 14 hold four squares from y 57.1 up to 14.3.
                // They are traced like cases 5 to 9.
                case 11:
                    fRes.Add(new VMove(60.7, 62.5));
                    fRes.Add(new VLine(60.7, 58.9));
                    fRes.Add(new VCurve(60.2, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(58.9, 57.1, -2.8, -20.7));
                    fRes.Add(new VLine(55.4, 57.1));
                    fRes.Add(new VCurve(54.1, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(53.6, 58.9, -2.8, -20.7));
                    fRes.Add(new VLine(53.6, 62.5));
                    fRes.Add(new VCurve(54.1, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(55.4, 64.3, -2.8, -20.7));
                    fRes.Add(new VLine(58.9, 64.3));
                    fRes.Add(new VCurve(60.2, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(60.7, 62.5, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // One pitch up from case 11: 62.5 − 14.3 = 48.2.
                case 12:
                    fRes.Add(new VMove(60.7, 48.2));
                    fRes.Add(new VLine(60.7, 44.6));
                    fRes.Add(new VCurve(60.2, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(58.9, 42.9, -2.8, -20.7));
                    fRes.Add(new VLine(55.4, 42.9));
                    fRes.Add(new VCurve(54.1, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(53.6, 44.6, -2.8, -20.7));
                    fRes.Add(new VLine(53.6, 48.2));
                    fRes.Add(new VCurve(54.1, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(55.4, 50, -2.8, -20.7));
                    fRes.Add(new VLine(58.9, 50));
                    fRes.Add(new VCurve(60.2, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(60.7, 48.2, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // 48.2 − 14.3 = 33.9, giving y 28.6 to 35.7.
                case 13:
                    fRes.Add(new VMove(60.7, 33.9));
                    fRes.Add(new VLine(60.7, 30.4));
                    fRes.Add(new VCurve(60.2, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(58.9, 28.6, -2.8, -20.7));
                    fRes.Add(new VLine(55.4, 28.6));
                    fRes.Add(new VCurve(54.1, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(53.6, 30.4, -2.8, -20.7));
                    fRes.Add(new VLine(53.6, 33.9));
                    fRes.Add(new VCurve(54.1, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(55.4, 35.7, -2.8, -20.7));
                    fRes.Add(new VLine(58.9, 35.7));
                    fRes.Add(new VCurve(60.2, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(60.7, 33.9, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // Top square of the x = 53.6 column, y 14.3 to 21.4.
                case 14:
                    fRes.Add(new VMove(60.7, 19.6));
                    fRes.Add(new VLine(60.7, 16.1));
                    fRes.Add(new VCurve(60.2, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(58.9, 14.3, -2.8, -20.7));
                    fRes.Add(new VLine(55.4, 14.3));
                    fRes.Add(new VCurve(54.1, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(53.6, 16.1, -2.8, -20.7));
                    fRes.Add(new VLine(53.6, 19.6));
                    fRes.Add(new VCurve(54.1, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(55.4, 21.4, -2.8, -20.7));
                    fRes.Add(new VLine(58.9, 21.4));
                    fRes.Add(new VCurve(60.2, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(60.7, 19.6, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // Column at x 67.9 to 75, the mirror of the x = 25 column about x = 50, since 25 +
                // 75 = 100. Cases 15 to 19 hold five squares, from y 71.4 up to 14.3.
                case 15:
                    fRes.Add(new VMove(75, 76.8));
                    fRes.Add(new VLine(75, 73.2));
                    fRes.Add(new VCurve(74.5, 71.9, 2.8, -20.7));
                    fRes.Add(new VCurve(73.2, 71.4, -2.8, -20.7));
                    fRes.Add(new VLine(69.6, 71.4));
                    fRes.Add(new VCurve(68.4, 71.9, 2.8, -20.7));
                    fRes.Add(new VCurve(67.9, 73.2, -2.8, -20.7));
                    fRes.Add(new VLine(67.9, 76.8));
                    fRes.Add(new VCurve(68.4, 78.1, 2.8, -20.7));
                    fRes.Add(new VCurve(69.6, 78.6, -2.8, -20.7));
                    fRes.Add(new VLine(73.2, 78.6));
                    fRes.Add(new VCurve(74.5, 78.1, 2.8, -20.7));
                    fRes.Add(new VCurve(75, 76.8, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // One pitch up from case 15: 76.8 − 14.3 = 62.5.
                case 16:
                    fRes.Add(new VMove(75, 62.5));
                    fRes.Add(new VLine(75, 58.9));
                    fRes.Add(new VCurve(74.5, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(73.2, 57.1, -2.8, -20.7));
                    fRes.Add(new VLine(69.6, 57.1));
                    fRes.Add(new VCurve(68.4, 57.6, 2.8, -20.7));
                    fRes.Add(new VCurve(67.9, 58.9, -2.8, -20.7));
                    fRes.Add(new VLine(67.9, 62.5));
                    fRes.Add(new VCurve(68.4, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(69.6, 64.3, -2.8, -20.7));
                    fRes.Add(new VLine(73.2, 64.3));
                    fRes.Add(new VCurve(74.5, 63.8, 2.8, -20.7));
                    fRes.Add(new VCurve(75, 62.5, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // 62.5 − 14.3 = 48.2, giving y 42.9 to 50.
                case 17:
                    fRes.Add(new VMove(75, 48.2));
                    fRes.Add(new VLine(75, 44.6));
                    fRes.Add(new VCurve(74.5, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(73.2, 42.9, -2.8, -20.7));
                    fRes.Add(new VLine(69.6, 42.9));
                    fRes.Add(new VCurve(68.4, 43.4, 2.8, -20.7));
                    fRes.Add(new VCurve(67.9, 44.6, -2.8, -20.7));
                    fRes.Add(new VLine(67.9, 48.2));
                    fRes.Add(new VCurve(68.4, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(69.6, 50, -2.8, -20.7));
                    fRes.Add(new VLine(73.2, 50));
                    fRes.Add(new VCurve(74.5, 49.5, 2.8, -20.7));
                    fRes.Add(new VCurve(75, 48.2, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // 48.2 − 14.3 = 33.9, giving y 28.6 to 35.7.
                case 18:
                    fRes.Add(new VMove(75, 33.9));
                    fRes.Add(new VLine(75, 30.4));
                    fRes.Add(new VCurve(74.5, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(73.2, 28.6, -2.8, -20.7));
                    fRes.Add(new VLine(69.6, 28.6));
                    fRes.Add(new VCurve(68.4, 29.1, 2.8, -20.7));
                    fRes.Add(new VCurve(67.9, 30.4, -2.8, -20.7));
                    fRes.Add(new VLine(67.9, 33.9));
                    fRes.Add(new VCurve(68.4, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(69.6, 35.7, -2.8, -20.7));
                    fRes.Add(new VLine(73.2, 35.7));
                    fRes.Add(new VCurve(74.5, 35.2, 2.8, -20.7));
                    fRes.Add(new VCurve(75, 33.9, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
                
                    

                // Top square of the x = 67.9 column and the last index, matching Count − 1 = 19.
                case 19:
                    fRes.Add(new VMove(75, 19.6));
                    fRes.Add(new VLine(75, 16.1));
                    fRes.Add(new VCurve(74.5, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(73.2, 14.3, -2.8, -20.7));
                    fRes.Add(new VLine(69.6, 14.3));
                    fRes.Add(new VCurve(68.4, 14.8, 2.8, -20.7));
                    fRes.Add(new VCurve(67.9, 16.1, -2.8, -20.7));
                    fRes.Add(new VLine(67.9, 19.6));
                    fRes.Add(new VCurve(68.4, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(69.6, 21.4, -2.8, -20.7));
                    fRes.Add(new VLine(73.2, 21.4));
                    fRes.Add(new VCurve(74.5, 20.9, 2.8, -20.7));
                    fRes.Add(new VCurve(75, 19.6, -2.8, -20.7));
                    fRes.Add(new VClose());
                return fRes;
            }

            // Reached for any Index outside 0 to 19, including negative values, and returns the
            // empty list.
            return fRes;
        }

        /// <summary>
        /// Equals the number of case labels in Vectors, 0 to 19. A shape added as case 20 would
        /// need this raised to 21.
        /// </summary>
        public override int Count
        {
            get { return 20; }
        }
    }
}
