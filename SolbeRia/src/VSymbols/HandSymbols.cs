/*
 * Four hand icons are defined here as vector outlines. Each is a subclass of AVSymbol that reports
 * the shared HandIcons category, its own Symbols value and a Count of outline pieces.
 * Vectors(Index, Options) builds a new list of path elements for one piece: a VMove to the start
 * point, a run of VLine and VCurve segments, then a VClose. Each class's switch has one case per
 * index from 0 to Count - 1, so Count and the case labels must change together. Coordinates sit on
 * a 0 to 100 grid, and in each class one piece traces the widest outline while the other pieces
 * lie inside it.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    //--------------------------------------------------------------------------------------
    public class HandGrabOSymbol : AVSymbol
    {
        /// <summary>
        /// All four classes here return HandIcons, which is how they are grouped under one
        /// category.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }

        public override Symbols Name { get { return Symbols.HandGrabO; } }

        /// <summary>
        /// Returns the path for one piece of the icon. An index with no matching case, such as 2 or
        /// -1, falls through the switch without adding anything, so the method returns an empty
        /// list rather than throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is made on every call, so a caller that edits the result does not change
            // what later calls return.
            var Out = new List<IVElement>();

            switch (Index)
            {
                // Piece 0 is the inner outline of the closed fist. Its points range from x 8.3 to
                // 91.7 and y 12.5 to 87.5, which lies inside piece 1's span of x 0 to 100 and y
                // 4.2 to 95.8. The path starts at (50, 12.5) and works anticlockwise around the
                // hand.
                case 0:
                    // The first two numbers of each VCurve are the point the segment ends on. The
                    // last curve in this case ends on (50, 12.5), the same point the VMove started
                    // from, so the segment VClose adds has zero length.
                    Out.Add(new VMove(50, 12.5)); Out.Add(new VCurve(44.1, 14.9, 0, -20.7));
                    Out.Add(new VCurve(41.7, 20.8, 0, -20.7));
                    // The outline drops to y 29.2, steps 2.1 left (41.7 to 39.6) and rises again.
                    // The same 2.1 step at y 29.2 recurs from 77.1 to 75 and from 60.4 to 58.3,
                    // separating neighbouring knuckle bumps.
                    Out.Add(new VLine(41.7, 29.2)); Out.Add(new VLine(39.6, 29.2));
                    Out.Add(new VLine(39.6, 23.1)); Out.Add(new VCurve(37.5, 17.8, 1, -20));
                    Out.Add(new VCurve(32.3, 15.6, -1, -21.4)); Out.Add(new VCurve(27.1, 17.8, -0.4, -20.7));
                    Out.Add(new VCurve(25, 22.9, 0.4, -20.7)); Out.Add(new VLine(25, 50.8));
                    Out.Add(new VLine(22.9, 48.9)); Out.Add(new VLine(22.9, 37.7));
                    Out.Add(new VCurve(20.8, 32.4, 1, -20)); Out.Add(new VCurve(15.6, 30.2, -1, -21.4));
                    Out.Add(new VCurve(10.5, 32.4, -0.4, -20.7)); Out.Add(new VCurve(8.3, 37.5, 0.4, -20.7));
                    Out.Add(new VLine(8.3, 52.1)); 
                    Out.Add(new VCurve(10.6, 57.4, -1.5, -20.7)); 
                    Out.Add(new VLine(30.8, 76.7));
                    Out.Add(new VCurve(33.3, 83.3, -3.9, 20.6)); Out.Add(new VCurve(34.6, 86.3, -1, -20.7));
                    // The bottom edge runs straight along y 87.5 from x 37.5 to 79.2, a length of
                    // 41.7. This is the lowest y in piece 0.
                    Out.Add(new VCurve(37.5, 87.5, 1, -20.7)); Out.Add(new VLine(79.2, 87.5));
                    Out.Add(new VCurve(82.1, 86.3, -1, -20.7)); Out.Add(new VCurve(83.3, 83.3, 1, -20.7));
                    Out.Add(new VLine(83.3, 81.7)); Out.Add(new VCurve(84, 76.7, 2.4, 6.8));
                    Out.Add(new VLine(91, 48.3)); Out.Add(new VCurve(91.7, 43.3, -2.4, -6.8));
                    Out.Add(new VLine(91.7, 27.3)); Out.Add(new VCurve(89.6, 22, 1, -20));
                    Out.Add(new VCurve(84.4, 19.8, -1, -21.4)); Out.Add(new VCurve(79.2, 21.9, -0.4, -20.7));
                    Out.Add(new VCurve(77.1, 27.1, 0.4, -20.7)); Out.Add(new VLine(77.1, 29.2));
                    Out.Add(new VLine(75, 29.2)); 
                    Out.Add(new VLine(75, 21));
                    Out.Add(new VCurve(73.4, 16.3, -0.7, -17)); Out.Add(new VCurve(69.2, 13.7, 0.8, -18.6)); 
                    Out.Add(new VCurve(67.7, 13.5, 11.2, -3.4));
                    Out.Add(new VCurve(62.6, 15.7, -0.4, -20.7));
                    Out.Add(new VCurve(60.4, 20.8, 0.4, -20.7));
                    Out.Add(new VLine(60.4, 29.2));
                    Out.Add(new VLine(58.3, 29.2));
                    Out.Add(new VLine(58.3, 21.2)); Out.Add(new VCurve(56.2, 15.4, 0.3, -18.3));
                    Out.Add(new VCurve(50.8, 12.6, 0.1, -20.3)); Out.Add(new VCurve(50, 12.5, -11.2, -4.7));
                    // Every piece in this file ends with VClose after returning to or near its
                    // start, so each case describes one closed shape.
                    Out.Add(new VClose());
                    break;
                // Piece 1 is the outer edge. It reaches x 0 along a vertical run from y 52.1 to
                // 37.5, and x 100 along a vertical run from y 27.3 to 43.3, so it spans the full
                // grid width.
                case 1:
                    // M 50,4.2
                    Out.Add(new VMove(50, 4.2));
                    Out.Add(new VCurve(59.7, 7.4, 0.7, 17));
                    Out.Add(new VCurve(67.7, 5.2, 0.2, 13.8)); Out.Add(new VCurve(74.9, 7, 0.2, 12.2));
                    Out.Add(new VCurve(80.5, 11.9, -0.5, 12.4)); Out.Add(new VCurve(84.4, 11.5, -3.5, 6.3));
                    Out.Add(new VCurve(95.4, 16.1, 0, 21));
                    Out.Add(new VCurve(100, 27.3, 0, 20.4)); Out.Add(new VLine(100, 43.3)); 
                    Out.Add(new VCurve(99.2, 50.3, -3.5, 5.6));
                    Out.Add(new VLine(92.1, 78.7)); Out.Add(new VCurve(91.7, 83.3, -15.7, -5.6)); 
                    Out.Add(new VCurve(88, 92.2, 0.3, 20.7));
                    // This bottom edge along y 95.8 covers the same x range, 37.5 to 79.2, as
                    // piece 0's bottom edge at y 87.5. The gap between the two outlines is 8.3
                    // here (95.8 - 87.5) and also 8.3 at the top (12.5 - 4.2).
                    Out.Add(new VCurve(79.2, 95.8, -0.3, 20.7)); Out.Add(new VLine(37.5, 95.8));
                    Out.Add(new VCurve(28.5, 92, 1.6, 21.9)); Out.Add(new VCurve(25, 82.7, -1.5, 19.5));
                    Out.Add(new VLine(4.9, 63.5)); Out.Add(new VCurve(0, 52.1, 1, 21.3));
                    Out.Add(new VLine(0, 37.5)); Out.Add(new VCurve(4.6, 26.5, -0.2, 20.7));
                    Out.Add(new VCurve(15.6, 21.9, 0.2, 20.7)); Out.Add(new VCurve(16.7, 21.9, 18.5, 4.3));
                    Out.Add(new VCurve(21.6, 11.5, 0, 19.8)); Out.Add(new VCurve(32.3, 7.3, 0, 19.7));
                    Out.Add(new VCurve(38.7, 8.7, 0.7, 10.9)); Out.Add(new VCurve(50, 4.2, -0.7, 20.1));
                    Out.Add(new VClose());
                    break;
            }
            return Out;
        }

        /// <summary>
        /// The switch answers only indexes 0 and 1, so a Count of 2 keeps a loop from 0 to Count -
        /// 1 inside the defined cases.
        /// </summary>
        public override int Count { get { return 2; } }
    }


    //--------------------------------------------------------------------------------------
    public class HandLizardOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }

        public override Symbols Name { get { return Symbols.HandLizardO; } }

        /// <summary>
        /// Works the same way as the grab icon's Vectors: one case per piece, and an unknown index
        /// gives an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Out = new List<IVElement>();

            switch (Index)
            {
                // Piece 0 is the outer edge, spanning x 0 to 100 and y 6.3 to 93.8. It starts at
                // (56.2, 6.3) and finishes with a straight VLine back to that exact point before
                // VClose.
                case 0:
                    // M 56.2,6.3
                    Out.Add(new VMove(56.2, 6.3));
                    Out.Add(new VCurve(61.9, 7.6, -0.3, 12));
                    Out.Add(new VCurve(66.3, 11.4, 0.4, 11.9));
                    Out.Add(new VLine(94.2, 49.5));
                    Out.Add(new VCurve(100, 67, -0.3, 16.5)); Out.Add(new VLine(100, 84.4));
                    Out.Add(new VCurve(97.3, 91, 0.3, 20.7)); Out.Add(new VCurve(90.6, 93.8, -0.3, 20.7));
                    Out.Add(new VLine(71.9, 93.8));
                    Out.Add(new VCurve(65.2, 91, 0.3, 20.7));
                    Out.Add(new VCurve(62.5, 84.4, -0.3, 20.7)); Out.Add(new VLine(62.5, 75.7)); 
                    // A horizontal run along y 68.8 from x 48.5 to 21.9, 26.6 long, forms the
                    // underside of the hand before the path curves up the left end.
                    Out.Add(new VLine(48.5, 68.8)); Out.Add(new VLine(21.9, 68.8));
                    Out.Add(new VCurve(15.2, 66, 0.3, 20.7)); Out.Add(new VCurve(12.5, 59.4, -0.3, 20.7)); 
                    Out.Add(new VLine(12.5, 57.8)); 
                    Out.Add(new VCurve(16.6, 47.9, -0.1, 20.7)); Out.Add(new VCurve(26.6, 43.8, 0.1, 20.7));
                    // The path steps from (47.1, 43.8) up to (49.1, 37.5) and then runs left along
                    // y 37.5 to x 15.6. This jog is the notch between the two stacked bands on the
                    // left of the shape.
                    Out.Add(new VLine(47.1, 43.8)); Out.Add(new VLine(49.1, 37.5)); 
                    Out.Add(new VLine(15.6, 37.5)); 
                    Out.Add(new VCurve(7.2, 34.2, 0.1, 19.5)); Out.Add(new VCurve(3.2, 26.1, 0.1, 19.6)); 
                    Out.Add(new VCurve(0, 17.2, -0.2, 17.9)); 
                    Out.Add(new VLine(0, 15.6)); Out.Add(new VCurve(2.7, 9, 0.3, 20.7));
                    Out.Add(new VCurve(9.4, 6.3, -0.3, 20.7)); Out.Add(new VLine(56.2, 6.3));
                    Out.Add(new VClose());
                    break;
                // Piece 1 is the inner outline, spanning x 6.3 to 93.8 and y 12.5 to 87.5. That
                // places it 6.2 or 6.3 inside piece 0 on every side: 6.3 - 0, 100 - 93.8, 12.5 -
                // 6.3 and 93.8 - 87.5. It is traced starting from the lower right at (93.8, 84.4).
                case 1:
                    // M 93.8,84.4
                    Out.Add(new VMove(93.8, 84.4)); 
                    Out.Add(new VLine(93.8, 67)); Out.Add(new VCurve(89.2, 53.2, -0.1, -16.3));
                    Out.Add(new VLine(61.2, 15)); Out.Add(new VCurve(56.2, 12.5, 0.5, -25));
                    Out.Add(new VLine(9.4, 12.5));
                    Out.Add(new VCurve(7.2, 13.4, -1, -20.7)); Out.Add(new VCurve(6.3, 15.6, 1, -20.7));
                    Out.Add(new VCurve(6.3, 18, 14.6, -2)); Out.Add(new VCurve(6.8, 20, -8.2, -6.1));
                    Out.Add(new VCurve(8, 22.1, -1.9, -9.3)); Out.Add(new VCurve(9.7, 19.7, 0.7, 16));
                    // The path runs right to x 53.1 along y 18.8, drops 1.5 to y 20.3, and returns
                    // left to x 12.5. This leaves a thin slit 1.5 tall inside the outline.
                    Out.Add(new VCurve(12.5, 18.8, 0.7, 16.6)); Out.Add(new VLine(53.1, 18.8));
                    Out.Add(new VLine(53.1, 20.3)); Out.Add(new VLine(12.5, 20.3));
                    Out.Add(new VCurve(10.3, 21.2, -1, -20.7)); Out.Add(new VCurve(9.4, 23.4, 1, -20.7));
                    Out.Add(new VCurve(9.5, 26.3, 25.7, -3.9)); Out.Add(new VCurve(11.7, 29.8, -0.9, -18.6));
                    Out.Add(new VCurve(15.6, 31.3, 0.8, -17.6));
                    Out.Add(new VLine(46.9, 31.3)); Out.Add(new VLine(51.3, 31.3));
                    Out.Add(new VCurve(54.6, 32.6, 0.3, 20.7)); Out.Add(new VCurve(56, 35.9, -0.3, 20.7));
                    // The diagonal from (55.8, 37.4) down to (52.6, 46.8) mirrors piece 0's step
                    // from (49.1, 37.5) to (47.1, 43.8), offset to keep the outline's inner width.
                    Out.Add(new VCurve(55.8, 37.4, -1.4, 8.1)); Out.Add(new VLine(52.6, 46.8));
                    Out.Add(new VCurve(50.9, 49.1, -0.4, 15.5)); Out.Add(new VCurve(48.2, 50, 0.1, 16.5));
                    Out.Add(new VLine(26.6, 50));
                    Out.Add(new VCurve(21, 52.3, -0.2, -20.7)); Out.Add(new VCurve(18.8, 57.8, 0.2, -20.7));
                    Out.Add(new VLine(18.8, 59.4)); 
                    Out.Add(new VCurve(19.7, 61.6, -1, -20.7)); Out.Add(new VCurve(21.9, 62.5, 1, -20.7));
                    Out.Add(new VLine(49.3, 62.5)); Out.Add(new VCurve(50.7, 62.8, 2.1, 12.6)); 
                    Out.Add(new VLine(66.2, 70.6)); 
                    Out.Add(new VCurve(68, 72.3, 0.1, 13.1)); Out.Add(new VCurve(68.8, 74.8, 0.2, 14.4));
                    // The bottom edge here runs from x 71.9 to 90.6 along y 87.5. This matches
                    // piece 0's bottom edge over the same x range at y 93.8, 6.3 lower.
                    Out.Add(new VLine(68.8, 84.4)); Out.Add(new VCurve(69.7, 86.6, -1, -20.7));
                    Out.Add(new VCurve(71.9, 87.5, 1, -20.7)); Out.Add(new VLine(90.6, 87.5));
                    Out.Add(new VCurve(92.8, 86.6, -1, -20.7)); Out.Add(new VCurve(93.8, 84.4, 1, -20.7));
                    Out.Add(new VClose());
                    break;
            }
            return Out;
        }

        /// <summary>
        /// The switch has only cases 0 and 1, which is why Count is 2.
        /// </summary>
        public override int Count { get { return 2; } }
    }


    //--------------------------------------------------------------------------------------
    public class HandPeaceOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }

        public override Symbols Name { get { return Symbols.HandPeaceO; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Out = new List<IVElement>();

            switch (Index)
            {
                // Piece 0 is the outer edge, spanning x 7.1 to 92.9 and y 0 to 100. It touches y 0
                // only at the fingertip point (50, 0), and touches y 100 along the bottom edge
                // from x 73 to 35.7.
                case 0:
                    // M 79,36.1
                    Out.Add(new VMove(79, 36.1));
                    Out.Add(new VCurve(85, 37.4, 3.6, 11.5)); 
                     Out.Add(new VCurve(92.9, 50, -1.9, 32.4)); Out.Add(new VLine(92.9, 59.9)); 
                     Out.Add(new VCurve(91.6, 70.3, -0.2, 6.2));
                     Out.Add(new VLine(86.8, 89.2));
                     Out.Add(new VCurve(81.8, 97, 0.2, 17.4));
                     Out.Add(new VCurve(73, 100, 0, 17.1));             
                    Out.Add(new VLine(35.7, 100)); Out.Add(new VCurve(25.6, 95.8, 0, 20.7));
                     Out.Add(new VCurve(21.4, 85.7, 0, 20.7)); Out.Add(new VLine(21.4, 63.3));
                     Out.Add(new VLine(8.1, 28.3)); Out.Add(new VCurve(7.1, 23.2, 1.2, 9.1));
                     Out.Add(new VCurve(11.3, 13.1, 0, 20.7)); Out.Add(new VCurve(21.4, 8.9, 0, 20.7));
                     Out.Add(new VCurve(29.5, 11.5, 0.1, 15.7)); Out.Add(new VCurve(34.8, 18.1, 0.2, 15.5));
                     // The path rises along x 35.7 from y 20.6 to 14.3 before curving over the
                     // fingertip at (50, 0) and down to (64.3, 14.3). This makes that finger 28.6
                     // wide.
                     Out.Add(new VLine(35.7, 20.6)); Out.Add(new VLine(35.7, 14.3)); 
                     Out.Add(new VCurve(39.9, 4.2, 0, 20.7)); Out.Add(new VCurve(50, 0, 0, 20.7));
                     Out.Add(new VCurve(60.1, 4.2, 0, 20.7)); Out.Add(new VCurve(64.3, 14.3, 0, 20.7));
                     Out.Add(new VLine(64.3, 28.9));
                     Out.Add(new VCurve(67, 28.6, 6.7, 4.5));            
                     Out.Add(new VCurve(74.1, 30.6, 0, 14.3)); Out.Add(new VCurve(79, 36.1, 0, 14.4));
                     Out.Add(new VClose());
                     break;
                // Pieces 1 to 4 are separate closed shapes inside piece 0. Piece 1 spans x 53.2 to
                // 73.2 and y 35.7 to 63.4.
                case 1:
                    Out.Add(new VMove(67, 35.7));
                    Out.Add(new VCurve(63.6, 36.7, 0.1, -14.9)); Out.Add(new VCurve(61.3, 39.4, -0.2, -14.2));
                    // The short run along y 57.1 from x 53.2 to 56.2 is at the same height as
                    // piece 3's edge from x 40.2 to 51.2. This leaves a 2 wide gap between the two
                    // pieces, from 51.2 to 53.2.
                    Out.Add(new VLine(57.1, 48.5)); Out.Add(new VLine(53.2, 57.1)); Out.Add(new VLine(56.2, 57.1));
                     Out.Add(new VCurve(61.3, 58.9, -0.5, 17.3)); 
                     Out.Add(new VCurve(64.1, 63.4, 0.5, 18.3)); Out.Add(new VLine(72.7, 44.5)); 
                     Out.Add(new VCurve(73.2, 42, -4, -11.7));Out.Add(new VCurve(71.4, 37.6, -0.4, -20.7));
                     Out.Add(new VCurve(67, 35.7, 0.4, -20.7));
                     Out.Add(new VClose());
                     break;
                // Piece 2 lies to the lower right of piece 1, spanning x 64.3 to 85.7 and y 43.2
                // to 75. It starts and ends at (79.3, 43.2).
                case 2:
                     Out.Add(new VMove(79.3, 43.2));
                     Out.Add(new VCurve(77, 43.7, 2.3, -10.3)); Out.Add(new VCurve(75.4, 44.6, 10.6, -5.8));
                     Out.Add(new VCurve(74.1, 46.2, -16.1, -8.6));
                    Out.Add(new VCurve(73.2, 47.9, 21.9, -2.5)); 
                    Out.Add(new VCurve(72.2, 50, -25.8, 0.3));
                    Out.Add(new VLine(64.8, 66.2)); 
                    Out.Add(new VCurve(64.3, 68.7, -4, -11.7)); Out.Add(new VCurve(66.1, 73.2, -0.4, -20.7));
                    Out.Add(new VCurve(70.5, 75, 0.4, -20.7)); 
                    Out.Add(new VCurve(73.9, 74, 0.1, -14.9));
                    Out.Add(new VCurve(76.2, 71.3, -0.2, -14.2));
                    Out.Add(new VLine(85.2, 51.7));
                    Out.Add(new VCurve(85.7, 49.6, 0.2, -11.8));
                    Out.Add(new VCurve(83.9, 45, 3.2, -20.9)); Out.Add(new VCurve(79.3, 43.2, -3.1, -20.4));
                    Out.Add(new VClose());
                    break;
                // Piece 3 spans x 14.3 to 57.1 and y 7.1 to 65.9, and covers the two raised
                // fingers.
                case 3:
                     // M 14.3,23.2
                     Out.Add(new VMove(14.3, 23.2));
                     Out.Add(new VCurve(14.7, 25.8, -3.6, -8.1));
                     Out.Add(new VLine(28.6, 62.1)); Out.Add(new VLine(28.6, 65.9)); 
                     Out.Add(new VLine(34.3, 59.7)); Out.Add(new VCurve(40.2, 57.1, 0, 21.7)); 
                     // The right finger here runs from x 42.9 to 57.1 with its tip at y 7.1. That
                     // is 7.1 inside piece 0's matching finger, which runs from 35.7 to 64.3 with
                     // its tip at y 0.
                     Out.Add(new VLine(51.2, 57.1)); Out.Add(new VLine(57.1, 44.1)); Out.Add(new VLine(57.1, 14.3));
                     Out.Add(new VCurve(55.1, 9.2, 0, -20.7)); Out.Add(new VCurve(50, 7.1, 0, -20.7));
                     Out.Add(new VCurve(44.9, 9.2, 0, -20.7)); Out.Add(new VCurve(42.9, 14.3, 0, -20.7));
                     Out.Add(new VLine(42.9, 50));
                     Out.Add(new VLine(39.3, 50)); Out.Add(new VLine(28.1, 20.6));
                     Out.Add(new VCurve(25.5, 17.3, -0.3, -15.8)); Out.Add(new VCurve(21.4, 16.1, 0, -15.4));
                     Out.Add(new VCurve(16.4, 18.2, 0, -20.7));
                     Out.Add(new VCurve(14.3, 23.2, 0, -20.7));
                     Out.Add(new VClose());
                     break;
                // Piece 4 fills the lower part, spanning x 28.6 to 85.7 and y 54.8 to 92.9. It
                // starts at the bottom right corner (73, 92.9).
                case 4:
                     Out.Add(new VMove(73, 92.9));
                     Out.Add(new VCurve(77.4, 91.4, 0.1, -17.2)); Out.Add(new VCurve(79.9, 87.4, -0.4, -17));
                     Out.Add(new VLine(84.7, 68.5));
                     Out.Add(new VCurve(85.7, 59.9, -2.1, -6.4)); Out.Add(new VLine(85.7, 54.8));
                     Out.Add(new VLine(77.8, 72.1));
                     Out.Add(new VCurve(74.9, 75.5, -0.7, 15)); Out.Add(new VCurve(70.5, 76.8, 0.5, 14.6));
                     Out.Add(new VCurve(65.3, 74.9, -0.1, 18.4)); Out.Add(new VCurve(62.6, 70, 0.3, 18.6));
                     // The path runs left along y 73.2 to x 44.6, goes up 1.8 to y 71.4 and
                     // returns right to x 56.2. This forms a 1.8 tall slit.
                     Out.Add(new VCurve(56.2, 73.2, 0.9, 24.6)); Out.Add(new VLine(44.6, 73.2));
                     Out.Add(new VLine(44.6, 71.4)); Out.Add(new VLine(56.2, 71.4));
                     Out.Add(new VCurve(60.8, 69.6, -1.3, -19.8)); Out.Add(new VCurve(62.7, 65.2, 1.3, -21.6));
                     Out.Add(new VCurve(61, 60.8, 0.5, -19.8)); Out.Add(new VCurve(56.7, 58.9, -0.5, -21.6));
                     Out.Add(new VLine(40.2, 58.9)); Out.Add(new VCurve(35.6, 60.9, 0.1, -22));
                     Out.Add(new VLine(28.6, 68.5)); Out.Add(new VLine(28.6, 85.7));
                     Out.Add(new VCurve(30.7, 90.8, 0, -20.7)); Out.Add(new VCurve(35.7, 92.9, 0, -20.7));
                     // The bottom edge along y 92.9 from x 35.7 to 73 sits 7.1 above piece 0's
                     // bottom edge at y 100 over exactly the same x range.
                     Out.Add(new VLine(73, 92.9));Out.Add(new VClose());
                     break;
            }
            return Out;
        }

        /// <summary>
        /// Cases 0 through 4 give five pieces, so Count is 5.
        /// </summary>
        public override int Count { get { return 5; } }
    }

    //--------------------------------------------------------------------------------------
    public class HandPointerOSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }

        public override Symbols Name { get { return Symbols.HandPointerO; } }

        /// <summary>
        /// Same shape as the other Vectors methods. Pieces 2 to 4 here are plain rectangles built
        /// only from VLine.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Out = new List<IVElement>();

            switch (Index)
            {
                // Piece 0 is the inner outline, spanning x 10.7 to 89.3 and y 7.1 to 92.9. The
                // raised finger runs from x 32.1 to 46.4, with its rounded tip at (39.3, 7.1).
                case 0:
                    Out.Add(new VMove(39.3, 7.1)); Out.Add(new VCurve(34.2, 9.2, 0, -20.7));
                    Out.Add(new VCurve(32.1, 14.3, 0, -20.7)); Out.Add(new VLine(32.1, 42.9));
                    Out.Add(new VLine(32.1, 64.3)); Out.Add(new VLine(23.7, 53));
                    Out.Add(new VCurve(17.7, 50, 0.8, -24.8));
                    Out.Add(new VCurve(12.8, 52.1, -0.6, -21.1));
                    Out.Add(new VCurve(10.7, 57.1, 0.6, -20.3)); Out.Add(new VCurve(12.2, 61.4, 0.1, -16.9));
                    Out.Add(new VLine(33.6, 90)); Out.Add(new VCurve(39.3, 92.9, -0.2, -25.1));
                    Out.Add(new VLine(79.4, 92.9));
                    Out.Add(new VCurve(81.6, 92.1, -0.1, -17)); Out.Add(new VCurve(82.8, 90.2, 0.7, -17.7));
                    Out.Add(new VLine(87.9, 69.6)); Out.Add(new VCurve(89.3, 58.8, 0.2, -6.2));
                    Out.Add(new VLine(89.3, 46.7));
                    Out.Add(new VCurve(87.7, 42.7, 0, -19.7));
                    Out.Add(new VCurve(83.9, 41.1, 0.8, -21.7)); Out.Add(new VCurve(80.1, 42.6, 0.3, -20.7));
                    // The outline drops to y 46.4 and steps 1.8 left (78.6 to 76.8). The same 1.8
                    // step at y 46.4 recurs from 64.3 to 62.5 and from 48.2 to 46.4, separating
                    // the folded knuckles.
                    Out.Add(new VCurve(78.6, 46.4, -0.3, -20.7)); Out.Add(new VLine(76.8, 46.4));
                    Out.Add(new VLine(76.8, 43)); Out.Add(new VCurve(75, 38.5, 1, -20));
                    Out.Add(new VCurve(70.5, 36.6, -1, -21.4)); Out.Add(new VCurve(66.1, 38.4, -0.4, -20.7));
                    Out.Add(new VCurve(64.3, 42.9, 0.4, -20.7)); Out.Add(new VLine(64.3, 46.4));
                    Out.Add(new VLine(62.5, 46.4)); Out.Add(new VLine(62.5, 41.4));
                    Out.Add(new VCurve(60.4, 36.1, 0.5, -19.8)); Out.Add(new VCurve(55.4, 33.9, 0.1, -21.7));
                    Out.Add(new VCurve(50.3, 36, 0, -20.7)); Out.Add(new VCurve(48.2, 41.1, 0, -20.7));
                    Out.Add(new VLine(48.2, 46.4)); Out.Add(new VLine(46.4, 46.4)); 
                    Out.Add(new VLine(46.4, 14.6));
                    Out.Add(new VCurve(44.4, 9.3, 0.5, -19.8)); Out.Add(new VCurve(39.3, 7.1, 0.1, -21.7));
                    Out.Add(new VClose());
                 break;
                // Piece 1 is the outer edge, spanning x 3.6 to 96.4 and y 0 to 100. Its finger
                // runs from x 25 to 53.6 with its tip at (39.3, 0), which is 7.1 outside piece 0's
                // finger on each side and at the top.
                case 1:
                    Out.Add(new VMove(39.3, 0));
                    Out.Add(new VCurve(49.4, 4.3, -0.1, 21.3)); Out.Add(new VCurve(53.6, 14.6, 0.1, 20.1));
                    Out.Add(new VLine(53.6, 26.9));
                    Out.Add(new VCurve(55.4, 26.8, 18.9, 1.9)); 
                    Out.Add(new VCurve(65,30.6, -0.6, 19.7));
                    Out.Add(new VCurve(70.5, 29.5, -0.3, 10.7));
                    Out.Add(new VCurve(80.8, 34.3, 0.2, 23.7));
                    Out.Add(new VCurve(83.9, 33.9, -1, 6.4));
                    Out.Add(new VCurve(92.8, 37.7, 0.1, 21.3));
                    Out.Add(new VCurve(96.4, 46.7, -0.1, 20.2));
                    Out.Add(new VLine(96.4, 58.8));
                    Out.Add(new VCurve(94.9, 71.4, 0.8, 6.3));
                    Out.Add(new VLine(89.7, 91.9)); 
                     Out.Add(new VCurve(85.9, 97.7, 0, 17.2));
                     Out.Add(new VCurve(79.4, 100, 0, 17.2)); Out.Add(new VLine(39.3, 100));
                     Out.Add(new VCurve(32.9, 98.5, -0.5, 11.9)); Out.Add(new VCurve(27.8, 94.3, 0.8, 11.4));
                     Out.Add(new VLine(6.4, 65.7)); Out.Add(new VCurve(3.6, 57.1, -0.3, 16.7));
                     Out.Add(new VCurve(7.7, 47.1, -0.3, 20.5)); Out.Add(new VCurve(17.7, 42.9, 0.3, 20.9));
                     // The vertical VLine from (25, 44.8) up to (25, 14.3) is the left side of the
                     // raised finger. It matches piece 0's finger side at x 32.1, 7.1 further in.
                     Out.Add(new VCurve(25, 44.8, 0.9, 13.7)); Out.Add(new VLine(25, 14.3));
                     Out.Add(new VCurve(29.2, 4.2, 0, 20.7)); Out.Add(new VCurve(39.3, 0, 0, 20.7));
                     Out.Add(new VClose());
                     break;
                // Pieces 2 to 4 are thin rectangles of the same size: 1.8 wide (46.4 - 44.6) and
                // 21.5 tall (78.6 - 57.1). The final VLine returns to the start corner before
                // VClose, as in the path comment's last h1.8 step.
                case 2:
                    // M 46.4 78.6 v -21.5 h -1.8 v 21.5 h1.8  z
                    Out.Add(new VMove(46.4, 78.6)); Out.Add(new VLine(46.4, 57.1));
                    Out.Add(new VLine(44.6, 57.1)); Out.Add(new VLine(44.6, 78.6)); 
                    Out.Add(new VLine(46.4, 78.6));
                    Out.Add(new VClose());
                    break;
                // This is the same rectangle moved right by 14.3 (60.7 - 46.4). Piece 4 moves
                // another 14.3 to x 75, so the three bars are evenly spaced across the palm.
                case 3:
                    // M 60.7 78.6 v -21.5 h -1.8 v 21.5 h1.8  z
                    Out.Add(new VMove(60.7, 78.6)); Out.Add(new VLine(60.7, 57.1));
                    Out.Add(new VLine(58.9, 57.1)); Out.Add(new VLine(58.9, 78.6)); 
                    Out.Add(new VLine(60.7, 78.6)); 
                    Out.Add(new VClose());
                    break;
                    case 4:
                        // M75 78.6 v -21.5 h -1.8 v 21.5 h1.8  z
                    Out.Add(new VMove(75, 78.6)); Out.Add(new VLine(75, 57.1));
                    Out.Add(new VLine(73.2, 57.1)); Out.Add(new VLine(73.2, 78.6)); 
                    Out.Add(new VLine(75, 78.6)); 
                    Out.Add(new VClose());
                    break;
            }
            return Out;
        }

        /// <summary>
        /// Two outlines plus three bars make the five cases, 0 through 4, that Count reports.
        /// </summary>
        public override int Count { get { return 5; } }
    }
}
