/*
 * Builds the vector outlines for six icons, one subclass of AVSymbol per icon, each reporting a
 * fixed category and symbol name. Vectors turns an index into a fresh list of drawing elements: a
 * VMove, then VLine and VCurve steps, then a VClose. Count gives how many indices have a case, so
 * indices 0 through Count-1 each yield exactly one path, and any other index yields an empty list.
 * Every VMove, VLine and first-two VCurve argument lies between 0 and 100, so all icons share one
 * square coordinate range.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Art.VSymbols;

namespace SolbeRia.Art.VSymbols
{

    /*
      Symbol    : ThumbsOUp
      Section   : HandIcons
    */
    public class ThumbsOUpSymbol : AVSymbol
    {
         public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }
         /// <summary>
         /// Category and Name are constants per class, so every instance of this class reports the
         /// same pair.
         /// </summary>
         public override Symbols Name { get { return Symbols.ThumbsOUp; } }
         
         /// <summary>
         /// Each case adds one closed path to P; an Index with no case skips every Add and returns
         /// the empty list rather than throwing. The case numbers must stay in step with Count,
         /// which reads 3 here for cases 0, 1 and 2.
         /// </summary>
         public override List<IVElement> Vectors( int Index, IVIconElementOptions Options )
         {
            // A new list and new elements are made on every call, so a caller may change the
            // returned list without affecting any later call.
            List<IVElement> P = new List<IVElement>();
            switch( Index )
            {
            // Small round path centred near 15.4,80.8: its extreme points 19.2,80.8, 15.4,76.9,
            // 11.5,80.8 and 15.4,84.6 lie about 3.8 units from that centre. It runs from the right
            // point over the top towards the left, the same way round as case 1 and the opposite
            // way from case 2.
            case 0:
                P.Add( new VMove( 19.2, 80.8) );
                P.Add( new VCurve( 18.1, 78.1, -1, -20.7) );
                P.Add( new VCurve( 15.4, 76.9, 1, -20.7) );
                P.Add( new VCurve( 12.7, 78.1, -1, -20.7) );
                P.Add( new VCurve( 11.5, 80.8, 1, -20.7) );
                P.Add( new VCurve( 12.7, 83.5, -1, -20.7) );
                P.Add( new VCurve( 15.4, 84.6, 1, -20.7) );
                P.Add( new VCurve( 18.1, 83.5, -1, -20.7) );
                P.Add( new VCurve( 19.2, 80.8, 1, -20.7) );
                P.Add( new VClose() );
                break;
            case 1:
                // Inner outline, x 26.9 to 88.5 and y 7.7 to 92.3, lying inside the bounds of case
                // 2. Traced top leftward, left side downward, bottom rightward and right side
                // upward, which is the reverse of case 2's direction.
                P.Add( new VMove( 88.5, 46.2) );
                P.Add( new VCurve( 86.1, 40.8, -2.1, -20.9) );
                P.Add( new VCurve( 80.8, 38.5, 2.7, -20.5) );
                // Straight top edge from 80.8 back to 59.6 along y 38.5 before the curves climb
                // towards the peak near 55.8,7.7.
                P.Add( new VLine( 59.6, 38.5) );
                P.Add( new VCurve( 62.5, 28.9, -16.7, 10) );
                P.Add( new VCurve( 65.4, 19.2, 16.3, -10.1) );
                P.Add( new VCurve( 63.5, 10.5, 14.4, -14.2) );
                P.Add( new VCurve( 55.8, 7.7, -16.1, -24.3) );
                P.Add( new VCurve( 53.5, 12.8, -13.1, -14.1) );
                P.Add( new VCurve( 51.7, 20.3, -3.4, 1.8) );
                P.Add( new VCurve( 48.1, 26.9, 4, 12.4) );
                P.Add( new VCurve( 43.4, 32.4, -23.3, -1.6) );
                P.Add( new VCurve( 42.1, 34.2, -33.1, -0.3) );
                P.Add( new VCurve( 40.2, 36.7, 10.7, 0.3) );
                P.Add( new VCurve( 38.1, 39.2, -12.9, 0.7) );
                P.Add( new VCurve( 35.7, 41.9, 7.9, 2.6) );
                P.Add( new VCurve( 33.4, 44, -2.1, 1.3) );
                P.Add( new VCurve( 31, 45.6, 6.1, 7.1) );
                P.Add( new VCurve( 28.8, 46.2, 7.7, 10.7) );
                // The two VLines form a vertical straight edge at x 26.9 from y 46.2 down to 84.6,
                // the leftmost side of this path.
                P.Add( new VLine( 26.9, 46.2) );
                P.Add( new VLine( 26.9, 84.6) );
                P.Add( new VLine( 28.8, 84.6) );
                P.Add( new VCurve( 30.7, 84.8, -9.1, 3.9) );
                P.Add( new VCurve( 32.7, 85.2, 5.7, 1.9) );
                P.Add( new VCurve( 35, 85.8, -12.3, 1.7) );
                P.Add( new VCurve( 37.1, 86.5, 17, 0.6) );
                P.Add( new VCurve( 39.2, 87.3, -17.6, 0.1) );
                P.Add( new VCurve( 41, 87.9, 32.5, 0.6) );
                P.Add( new VCurve( 61.5, 92.3, 13.4, -7.8) );
                // Straight bottom run from 61.5 to 68.8 along y 92.3, after which the curves step
                // up the right side back to the start point 88.5,46.2.
                P.Add( new VLine( 68.8, 92.3) );
                P.Add( new VCurve( 80.3, 82.3, 6.9, -49.5) );
                P.Add( new VCurve( 80, 78.9, -3.9, -4.1) );
                P.Add( new VCurve( 82.9, 75.8, -4.8, -16.3) );
                P.Add( new VCurve( 84, 71.3, 2.4, -11.3) );
                P.Add( new VCurve( 82.9, 67.2, 0.2, -13.1) );
                P.Add( new VCurve( 86.1, 60, 1.6, -21.5) );
                P.Add( new VCurve( 85.5, 56.7, -6.4, -7.9) );
                P.Add( new VCurve( 84, 53.8, 9, -10) );
                P.Add( new VCurve( 87.2, 51, -15.3, -28.6) );
                P.Add( new VCurve( 88.5, 46.2, 9.6, -10.7) );
                P.Add( new VClose() );
                break;
            case 2:
                // Outer outline spanning the full height, y 0 to 100, and x 3.8 to 96.2. It goes
                // from the right side downward, across the bottom leftward, up the left side and
                // back along the top.
                P.Add( new VMove( 96.2, 46.1) );
                P.Add( new VCurve( 93.2, 55.9, 0.1, 15.1) );
                P.Add( new VCurve( 93.7, 60, -1.3, 6.7) );
                P.Add( new VCurve( 91.5, 68.7, 0, 13.2) );
                P.Add( new VCurve( 91.6, 71.3, -0.9, 3.6) );
                P.Add( new VCurve( 88, 82, 1, 17.2) );
                P.Add( new VCurve( 82.9, 95.2, 4.9, 21.7) );
                P.Add( new VCurve( 69.3, 100, -5.2, 19.6) );
                // Two VLines along y 100 give a flat run from 69.3 through 67.1 to 61.5.
                P.Add( new VLine( 67.1, 100) );
                P.Add( new VLine( 61.5, 100) );
                P.Add( new VCurve( 50.2, 98.6, 0, 5.9) );
                P.Add( new VCurve( 37.1, 94.7, -7.6, 2.4) );
                P.Add( new VCurve( 28.8, 92.3, 35.3, -4.3) );
                // Straight run at y 92.3 from 28.8 to 11.5, then a rounded corner and the straight
                // left edge at x 3.8 from 84.6 to 46.2, which is the leftmost point of any path in
                // this class.
                P.Add( new VLine( 11.5, 92.3) );
                P.Add( new VCurve( 6.1, 90.1, 0, 20.7) );
                P.Add( new VCurve( 3.8, 84.6, 0, 20.7) );
                P.Add( new VLine( 3.8, 46.2) );
                P.Add( new VCurve( 6.1, 40.7, 0, 20.7) );
                P.Add( new VCurve( 11.5, 38.5, 0, 20.7) );
                // Straight edge along y 38.5 to x 28 before the curves climb to the top point
                // 55.8,0.
                P.Add( new VLine( 28, 38.5) );
                P.Add( new VCurve( 36.2, 29.1, -29.8, -5.4) );
                P.Add( new VCurve( 42.7, 21.5, 6.8, 2.2) );
                P.Add( new VCurve( 44.8, 16.3, -15.1, -13.6) );
                P.Add( new VCurve( 46.6, 8.7, -2.7, 2.3) );
                P.Add( new VCurve( 50.4, 2.2, 3.6, 13.2) );
                P.Add( new VCurve( 55.8, 0, 1.5, 19.9) );
                P.Add( new VCurve( 64.8, 2, 3.2, 11.4) );
                P.Add( new VCurve( 71, 8.1, -1.1, 16.8) );
                P.Add( new VCurve( 73.1, 19.2, -10.8, 11.4) );
                P.Add( new VCurve( 70.2, 30.8, -4.4, 11.4) );
                // Straight edge along y 30.8 from 70.2 to 80.8, after which two curves bring the
                // outline back to the start point 96.2,46.1.
                P.Add( new VLine( 80.8, 30.8) );
                P.Add( new VCurve( 91.6, 35.3, -1, 20.7) );
                P.Add( new VCurve( 96.2, 46.1, 1.2, 20.7) );
                P.Add( new VClose() );
                break;

            }
            return P;
         }
         
         /// <summary>
         /// 3 matches the case labels 0, 1 and 2 in Vectors.
         /// </summary>
         public override int Count { get { return 3; } }
    }


    /*
      Symbol    : ThumbsUp
      Section   : HandIcons
    */
    public class ThumbsUpSymbol : AVSymbol
    {
         public override SymbolCategories Category { get { return SymbolCategories.HandIcons; } }
         /// <summary>
         /// The category matches ThumbsOUpSymbol; only the returned Symbols value differs.
         /// </summary>
         public override Symbols Name { get { return Symbols.ThumbsUp; } }
         
         /// <summary>
         /// Same pattern as the class above: each known Index adds one closed path, and any other
         /// Index returns an empty list.
         /// </summary>
         public override List<IVElement> Vectors( int Index, IVIconElementOptions Options )
         {
            List<IVElement> P = new List<IVElement>();
            switch( Index )
            {
            // Ring centred on 12,78 with radius 4, from 16,78 through 12,74, 8,78 and 12,82. It
            // sits inside case 1's rectangle (x 0 to 26, y 42 to 90) and runs the opposite way
            // round from both case 1 and case 2.
            case 0:
                P.Add( new VMove( 16, 78) );
                P.Add( new VCurve( 14.8, 75.2, -1, -20.7) );
                P.Add( new VCurve( 12, 74, 1, -20.7) );
                P.Add( new VCurve( 9.2, 75.2, 0.5, -21.1) );
                P.Add( new VCurve( 8, 78, 0.6, -20.3) );
                P.Add( new VCurve( 9.2, 80.8, 0.9, -20.7) );
                P.Add( new VCurve( 12, 82, -0.9, -20.7) );
                P.Add( new VCurve( 14.8, 80.8, -0.6, -20.3) );
                P.Add( new VCurve( 16, 78, -0.5, -21.1) );
                P.Add( new VClose() );
                break;
            case 1:
                // Rectangle x 0 to 26, y 42 to 90, with each corner rounded over 4 units: the edge
                // at x 26 stops at y 86 and the curve ends at 22,90. It is traced in the same
                // direction as case 2.
                P.Add( new VMove( 26, 46) );
                P.Add( new VLine( 26, 86) );
                P.Add( new VCurve( 24.8, 88.8, -1, 20.7) );
                P.Add( new VCurve( 22, 90, 1, 20.7) );
                P.Add( new VLine( 4, 90) );
                P.Add( new VCurve( 1.2, 88.8, -1, 20.7) );
                P.Add( new VCurve( 0, 86, 1, 20.7) );
                P.Add( new VLine( 0, 46) );
                P.Add( new VCurve( 1.2, 43.2, -1, 20.7) );
                P.Add( new VCurve( 4, 42, 1, 20.7) );
                P.Add( new VLine( 22, 42) );
                P.Add( new VCurve( 24.8, 43.2, -1, 20.7) );
                P.Add( new VCurve( 26, 46, 1, 20.7) );
                P.Add( new VClose() );
                break;
            case 2:
                // Outer outline spanning x 30 to 100 and y 2 to 98. Its left edge at x 30 leaves a
                // 4-unit gap from the rectangle's right edge at x 26, so the two paths do not
                // touch.
                P.Add( new VMove( 100, 46) );
                P.Add( new VCurve( 96.6, 55.3, 0.8, 18.8) );
                P.Add( new VCurve( 97.5, 60.1, 9.5, 8) );
                P.Add( new VCurve( 94.8, 68.6, -0.1, 17.8) );
                P.Add( new VCurve( 94.8, 75.9, -2.1, 14.5) );
                P.Add( new VCurve( 91.4, 81.8, 2.5, 14.2) );
                P.Add( new VCurve( 88.4, 93.1, 6.4, 20.2) );
                P.Add( new VCurve( 76.1, 98, -8.7, 22.2) );
                // These three VLines all lie on y 98 and go leftward from 76.1 through 73.8 and
                // 69.1 to 68, so together they draw one straight run.
                P.Add( new VLine( 73.8, 98) );
                P.Add( new VLine( 69.1, 98) );
                P.Add( new VLine( 68, 98) );
                P.Add( new VCurve( 59, 97, -4.7, 4.9) );
                P.Add( new VCurve( 51.4, 95.2, 13.6, 2.4) );
                P.Add( new VCurve( 43.9, 92.8, -14.1, 0.6) );
                P.Add( new VCurve( 34, 90, 29.3, -5.1) );
                P.Add( new VCurve( 31.2, 88.8, -0.5, 19.2) );
                P.Add( new VCurve( 30, 86, 0.6, 21.1) );
                // Straight left edge at x 30 from y 86 up to 45.9, matching the flat side of case
                // 1 across the gap.
                P.Add( new VLine( 30, 45.9) );
                P.Add( new VCurve( 31.1, 43.2, -0.9, 20.3) );
                P.Add( new VCurve( 33.8, 41.9, 0.8, 18.8) );
                P.Add( new VCurve( 38.6, 38.3, -29, -13.7) );
                P.Add( new VCurve( 44.9, 30.7, -1.1, -2.2) );
                P.Add( new VCurve( 51.2, 23.2, 20.4, 2.5) );
                P.Add( new VCurve( 53.1, 20.2, -6.4, -9.4) );
                P.Add( new VCurve( 54.2, 17.2, 13.3, -4) );
                P.Add( new VCurve( 55.1, 13.4, -19.3, -0.6) );
                P.Add( new VCurve( 55.8, 9.6, 13.6, 1.6) );
                P.Add( new VCurve( 57.1, 6.3, -9.4, 4.6) );
                P.Add( new VCurve( 59.2, 3.2, 4, 8.8) );
                // The topmost point of this outline, at 62,2.
                P.Add( new VCurve( 62, 2, 1, 20.7) );
                P.Add( new VCurve( 67.2, 2.7, 4.9, 7) );
                P.Add( new VCurve( 70.9, 4.3, 7.6, 7.5) );
                P.Add( new VCurve( 73.4, 6.8, -1.6, 10.2) );
                P.Add( new VCurve( 74.9, 9.6, 8.5, 5.5) );
                P.Add( new VCurve( 75.7, 12.8, -8.8, 5.1) );
                P.Add( new VCurve( 76, 15.6, 17, 2.6) );
                P.Add( new VCurve( 76, 18, -11.5, 0.8) );
                P.Add( new VCurve( 75.4, 22.8, -0.8, 6.2) );
                P.Add( new VCurve( 74.2, 26.5, 12.1, 3.8) );
                P.Add( new VCurve( 72.5, 30, -11.6, 1.9) );
                P.Add( new VCurve( 71.9, 31.1, -17.5, 1.4) );
                P.Add( new VCurve( 71.2, 32.5, 6.4, -3.6) );
                P.Add( new VCurve( 70.7, 34, -7.5, -2.5) );
                // Straight edge along y 34 from 70.7 to 88, followed by two curves that bring the
                // outline back to the start point 100,46.
                P.Add( new VLine( 88, 34) );
                P.Add( new VCurve( 96.4, 37.6, -1, 20.7) );
                P.Add( new VCurve( 100, 46, 1, 20.7) );
                P.Add( new VClose() );
                break;

            }
            return P;
         }
         
         /// <summary>
         /// 3 matches the case labels 0, 1 and 2 in Vectors.
         /// </summary>
         public override int Count { get { return 3; } }
    }


    /*
      Symbol    : ThumbTack
      Section   : MapIcons
    */
    public class ThumbTackSymbol : AVSymbol
    {
         /// <summary>
         /// This symbol and TicketSymbol report MapIcons, unlike the hand and form-control symbols
         /// in the same namespace.
         /// </summary>
         public override SymbolCategories Category { get { return SymbolCategories.MapIcons; } }
         public override Symbols Name { get { return Symbols.ThumbTack; } }
         
         public override List<IVElement> Vectors( int Index, IVIconElementOptions Options )
         {
            List<IVElement> P = new List<IVElement>();
            switch( Index )
            {
            case 0:
                // Narrow slot, x 40.4 to 44.2, with vertical straight sides from y 17.3 to 44.2
                // and rounded ends at y 15.4 and 46.2. It lies inside case 1's body, x 30.8 to
                // 69.2, and runs the opposite way round from case 1.
                P.Add( new VMove( 44.2, 44.2) );
                P.Add( new VLine( 44.2, 17.3) );
                P.Add( new VCurve( 43.7, 15.9, 2.8, -20.7) );
                P.Add( new VCurve( 42.3, 15.4, -2.8, -20.7) );
                P.Add( new VCurve( 40.9, 15.9, 2.8, -20.7) );
                P.Add( new VCurve( 40.4, 17.3, -2.8, -20.7) );
                P.Add( new VLine( 40.4, 44.2) );
                P.Add( new VCurve( 40.9, 45.6, 2.8, -20.7) );
                P.Add( new VCurve( 42.3, 46.2, -2.8, -20.7) );
                P.Add( new VCurve( 43.7, 45.6, 2.8, -20.7) );
                P.Add( new VCurve( 44.2, 44.2, -2.8, -20.7) );
                P.Add( new VClose() );
                break;
            case 1:
                // Outline of the whole shape. A top bar spans x 23.1 to 76.9 and y 0 to 15.4, the
                // body runs straight at x 30.8 and 69.2 down to y 46.2, and it widens to x 15.4 to
                // 84.6 near y 65.4.
                P.Add( new VMove( 84.6, 65.4) );
                P.Add( new VCurve( 83.5, 68.1, -1, 20.7) );
                P.Add( new VCurve( 80.8, 69.2, 1, 20.7) );
                // Straight edge along y 69.2 from 80.8 in to 55, where the narrow point begins.
                P.Add( new VLine( 55, 69.2) );
                // The point narrows from 55 and 43.5 at y 69.2 to its tip near 50,100. The VLine
                // to 50,100 and the curve to 48.1,98.4 finish the tip before the straight edge
                // climbs back to y 69.2.
                P.Add( new VLine( 51.9, 98.3) );
                P.Add( new VCurve( 51.3, 99.5, 0.3, 16) );
                P.Add( new VCurve( 50.1, 100, 0.1, 20.7) );
                P.Add( new VLine( 50, 100) );
                P.Add( new VCurve( 48.1, 98.4, -0.7, 41.6) );
                P.Add( new VLine( 43.5, 69.2) );
                P.Add( new VLine( 19.2, 69.2) );
                P.Add( new VCurve( 16.5, 68.1, -1, 20.7) );
                P.Add( new VCurve( 15.4, 65.4, 1, 20.7) );
                P.Add( new VCurve( 20.1, 52.1, -0.7, 17.5) );
                P.Add( new VCurve( 30.8, 46.2, 7.4, 23.7) );
                // Straight vertical sides at x 30.8 and x 69.2 between y 15.4 and 46.2 form the
                // body between the bar and the wide part.
                P.Add( new VLine( 30.8, 15.4) );
                P.Add( new VCurve( 25.4, 13.1, -1, 20.7) );
                P.Add( new VCurve( 23.1, 7.7, 1, 20.7) );
                P.Add( new VCurve( 25.4, 2.3, -1, 20.7) );
                P.Add( new VCurve( 30.8, 0, 1, 20.7) );
                P.Add( new VLine( 69.2, 0) );
                P.Add( new VCurve( 74.6, 2.3, -1, 20.7) );
                P.Add( new VCurve( 76.9, 7.7, 1, 20.7) );
                P.Add( new VCurve( 74.6, 13.1, -1, 20.7) );
                P.Add( new VCurve( 69.2, 15.4, 1, 20.7) );
                P.Add( new VLine( 69.2, 46.2) );
                P.Add( new VCurve( 79.9, 52.1, -7.4, 23.7) );
                P.Add( new VCurve( 84.6, 65.4, 0.7, 17.5) );
                P.Add( new VClose() );
                break;

            }
            return P;
         }
         
         /// <summary>
         /// 2 matches the case labels 0 and 1 in Vectors.
         /// </summary>
         public override int Count { get { return 2; } }
    }


    /*
      Symbol    : Ticket
      Section   : MapIcons
    */
    public class TicketSymbol : AVSymbol
    {
         public override SymbolCategories Category { get { return SymbolCategories.MapIcons; } }
         public override Symbols Name { get { return Symbols.Ticket; } }
         
         public override List<IVElement> Vectors( int Index, IVIconElementOptions Options )
         {
            List<IVElement> P = new List<IVElement>();
            switch( Index )
            {
            case 0:
                // Square rotated by 45 degrees about roughly 50,50: opposite corners 57.6,23.6 and
                // 42.4,76.3 average to 50,49.95. It is the only path in this file whose last
                // listed point differs from its VMove point.
                P.Add( new VMove( 57.6, 23.6) );
                P.Add( new VLine( 76.3, 42.4) );
                P.Add( new VLine( 42.4, 76.3) );
                P.Add( new VLine( 23.6, 57.6) );
                P.Add( new VClose() );
                break;
            case 1:
                // Larger rotated outline around the case 0 square, with straight edges such as
                // 45,81.7 to 81.7,45 and rounded corners. It is traced bottom, right, top, left,
                // which is the reverse of cases 0 and 2.
                P.Add( new VMove( 45, 81.7) );
                P.Add( new VLine( 81.7, 45) );
                P.Add( new VCurve( 82.8, 42.4, 1, -20.7) );
                P.Add( new VCurve( 81.7, 39.7, -1, -20.7) );
                P.Add( new VLine( 60.2, 18.2) );
                P.Add( new VCurve( 57.6, 17.2, -1.7, -20.7) );
                P.Add( new VCurve( 54.9, 18.2, 1.7, -20.7) );
                P.Add( new VLine( 18.2, 54.9) );
                P.Add( new VCurve( 17.1, 57.6, 1, -20.7) );
                P.Add( new VCurve( 18.2, 60.2, -1, -20.7) );
                P.Add( new VLine( 39.7, 81.7) );
                P.Add( new VCurve( 42.4, 82.8, -1.7, -20.7) );
                P.Add( new VCurve( 45, 81.7, 1.7, -20.7) );
                P.Add( new VClose() );
                break;
            case 2:
                // Outer outline, x and y 0 to 100, with long straight edges on the diagonals and
                // two inward bites at opposite corners.
                P.Add( new VMove( 97.8, 43.9) );
                P.Add( new VLine( 44, 97.8) );
                P.Add( new VCurve( 38.6, 100, -0.6, 20.7) );
                P.Add( new VCurve( 33.2, 97.8, 0.6, 20.7) );
                // First bite: the curves from 25.8,90.3 through 29.1,82.3, 25.8,74.2 and 17.7,70.9
                // to 9.6,74.2 keep about 11.4 units from 17.7,82.3 (29.1 minus 17.7, and 82.3
                // minus 70.9).
                P.Add( new VLine( 25.8, 90.3) );
                P.Add( new VCurve( 29.1, 82.3, -0.3, -20.7) );
                P.Add( new VCurve( 25.8, 74.2, 0.3, -20.7) );
                P.Add( new VCurve( 17.7, 70.9, -0.3, -20.7) );
                P.Add( new VCurve( 9.6, 74.2, 0.3, -20.7) );
                P.Add( new VLine( 2.2, 66.7) );
                P.Add( new VCurve( 0, 61.3, -0.6, 20.7) );
                P.Add( new VCurve( 2.2, 56, 0.6, 20.7) );
                P.Add( new VLine( 56, 2.2) );
                P.Add( new VCurve( 61.4, 0, -0.6, 20.7) );
                P.Add( new VCurve( 66.8, 2.2, 0.6, 20.7) );
                // Second bite, centred on 82.3,17.7, mirrors the first through the centre 50,50:
                // 70.9,17.7 and 82.3,29.1 both lie 11.4 units from that centre.
                P.Add( new VLine( 74.2, 9.6) );
                P.Add( new VCurve( 70.9, 17.7, -0.3, -20.7) );
                P.Add( new VCurve( 74.2, 25.8, 0.3, -20.7) );
                P.Add( new VCurve( 82.3, 29.1, -0.3, -20.7) );
                P.Add( new VCurve( 90.3, 25.8, 0.3, -20.7) );
                P.Add( new VLine( 97.8, 33.2) );
                P.Add( new VCurve( 100, 38.5, -0.6, 20.7) );
                P.Add( new VCurve( 97.8, 43.9, 0.6, 20.7) );
                P.Add( new VClose() );
                break;

            }
            return P;
         }
         
         /// <summary>
         /// 3 matches the case labels 0, 1 and 2 in Vectors.
         /// </summary>
         public override int Count { get { return 3; } }
    }


    /*
      Symbol    : TimesCircleO
      Section   : FormControlIcons
    */
    public class TimesCircleOSymbol : AVSymbol
    {
         /// <summary>
         /// Category and Name follow the same fixed pattern as the symbols above.
         /// </summary>
         public override SymbolCategories Category { get { return SymbolCategories.FormControlIcons; } }
         public override Symbols Name { get { return Symbols.TimesCircleO; } }
         
         public override List<IVElement> Vectors( int Index, IVIconElementOptions Options )
         {
            List<IVElement> P = new List<IVElement>();
            switch( Index )
            {
            case 0:
                // X shape bounded by x and y 28 to 72, made of straight edges and small rounded
                // arm ends. Its inner corners at 50,62.5, 37.5,50, 50,37.5 and 62.5,50 sit 12.5
                // units from the centre. It runs the same way round as case 2.
                P.Add( new VMove( 71.4, 61.9) );
                P.Add( new VLine( 61.9, 71.4) );
                P.Add( new VCurve( 60.4, 72.1, 2.5, 20.7) );
                P.Add( new VCurve( 58.9, 71.4, -2.5, 20.7) );
                P.Add( new VLine( 50, 62.5) );
                P.Add( new VLine( 41.1, 71.4) );
                P.Add( new VCurve( 39.6, 72.1, 2.5, 20.7) );
                P.Add( new VCurve( 38.1, 71.4, -2.5, 20.7) );
                P.Add( new VLine( 28.6, 61.9) );
                P.Add( new VCurve( 27.9, 60.4, 2.5, 20.7) );
                P.Add( new VCurve( 28.6, 58.9, -2.5, 20.7) );
                P.Add( new VLine( 37.5, 50) );
                P.Add( new VLine( 28.6, 41.1) );
                P.Add( new VCurve( 27.9, 39.6, 2.5, 20.7) );
                P.Add( new VCurve( 28.6, 38.1, -2.5, 20.7) );
                P.Add( new VLine( 38.1, 28.6) );
                P.Add( new VCurve( 39.6, 27.9, 2.5, 20.7) );
                P.Add( new VCurve( 41.1, 28.6, -2.5, 20.7) );
                P.Add( new VLine( 50, 37.5) );
                P.Add( new VLine( 58.9, 28.6) );
                P.Add( new VCurve( 60.4, 27.9, 2.5, 20.7) );
                P.Add( new VCurve( 61.9, 28.6, -2.5, 20.7) );
                P.Add( new VLine( 71.4, 38.1) );
                P.Add( new VCurve( 72.1, 39.6, 2.5, 20.7) );
                P.Add( new VCurve( 71.4, 41.1, -2.5, 20.7) );
                P.Add( new VLine( 62.5, 50) );
                P.Add( new VLine( 71.4, 58.9) );
                P.Add( new VCurve( 72.1, 60.4, 2.5, 20.7) );
                P.Add( new VCurve( 71.4, 61.9, -2.5, 20.7) );
                P.Add( new VClose() );
                break;
            case 1:
                // Inner ring of radius about 35.4 about 50,50: 85.4 minus 50 and 50 minus 14.6
                // both give 35.4. Its twelve curves step 30 degrees each, for example 50 plus 35.4
                // times cos 30 gives 80.7. It runs from the right side upward, the reverse of case
                // 2.
                P.Add( new VMove( 85.4, 50) );
                P.Add( new VCurve( 80.7, 32.2, 0.6, -13.5) );
                P.Add( new VCurve( 67.8, 19.3, 0, -13.1) );
                P.Add( new VCurve( 50, 14.6, -0.6, -13.5) );
                P.Add( new VCurve( 32.2, 19.3, 0.6, -13.5) );
                P.Add( new VCurve( 19.3, 32.2, 0, -13.1) );
                P.Add( new VCurve( 14.6, 50, -0.6, -13.5) );
                P.Add( new VCurve( 19.3, 67.8, 0.6, -13.5) );
                P.Add( new VCurve( 32.2, 80.7, 0, -13.1) );
                P.Add( new VCurve( 50, 85.4, -0.6, -13.5) );
                P.Add( new VCurve( 67.8, 80.7, 0.6, -13.5) );
                P.Add( new VCurve( 80.7, 67.8, 0, -13.1) );
                P.Add( new VCurve( 85.4, 50, -0.6, -13.5) );
                P.Add( new VClose() );
                break;
            case 2:
                // Outer ring of radius 50 about 50,50, with twelve curves at 30-degree steps: 50
                // plus 50 times cos 30 gives 93.3, and 50 plus 50 times sin 30 gives 75.1.
                // Starting at 100,50, it goes down the right side first.
                P.Add( new VMove( 100, 50) );
                P.Add( new VCurve( 93.3, 75.1, 0.6, 13.5) );
                P.Add( new VCurve( 75.1, 93.3, 0, 13.1) );
                P.Add( new VCurve( 50, 100, -0.6, 13.5) );
                P.Add( new VCurve( 24.9, 93.3, 0.6, 13.5) );
                P.Add( new VCurve( 6.7, 75.1, 0, 13.1) );
                P.Add( new VCurve( 0, 50, -0.6, 13.5) );
                P.Add( new VCurve( 6.7, 24.9, 0.6, 13.5) );
                P.Add( new VCurve( 24.9, 6.7, 0, 13.1) );
                P.Add( new VCurve( 50, 0, -0.6, 13.5) );
                P.Add( new VCurve( 75.1, 6.7, 0.6, 13.5) );
                P.Add( new VCurve( 93.3, 24.9, 0, 13.1) );
                P.Add( new VCurve( 100, 50, -0.6, 13.5) );
                P.Add( new VClose() );
                break;

            }
            return P;
         }
         
         /// <summary>
         /// 3 matches the case labels 0, 1 and 2 in Vectors.
         /// </summary>
         public override int Count { get { return 3; } }
    }


    /*
      Symbol    : TimesCircle
      Section   : FormControlIcons
    */
    public class TimesCircleSymbol : AVSymbol
    {
         public override SymbolCategories Category { get { return SymbolCategories.FormControlIcons; } }
         /// <summary>
         /// Shares FormControlIcons with TimesCircleOSymbol and returns a different Symbols value.
         /// </summary>
         public override Symbols Name { get { return Symbols.TimesCircle; } }
         
         /// <summary>
         /// Only cases 0 and 1 exist here, so an Index of 2 or more returns an empty list.
         /// </summary>
         public override List<IVElement> Vectors( int Index, IVIconElementOptions Options )
         {
            List<IVElement> P = new List<IVElement>();
            switch( Index )
            {
            case 0:
                // X shape spanning x and y 25.2 to 74.8, with inner corners 11.8 units from the
                // centre, at 61.8,50, 50,38.2, 38.2,50 and 50,61.8. It runs the opposite way round
                // from case 1, unlike the X in TimesCircleOSymbol, which runs the same way as its
                // outer ring.
                P.Add( new VMove( 74.8, 64.7) );
                P.Add( new VCurve( 73.6, 61.8, -1, -20.7) );
                P.Add( new VLine( 61.8, 50) );
                P.Add( new VLine( 73.6, 38.2) );
                P.Add( new VCurve( 74.8, 35.3, 1, -20.7) );
                P.Add( new VCurve( 73.6, 32.3, 0.1, -20.7) );
                P.Add( new VLine( 67.7, 26.4) );
                P.Add( new VCurve( 64.7, 25.2, -0.1, -20.7) );
                P.Add( new VCurve( 61.8, 26.4, -1, -20.7) );
                P.Add( new VLine( 50, 38.2) );
                P.Add( new VLine( 38.2, 26.4) );
                P.Add( new VCurve( 35.3, 25.2, 1, -20.7) );
                P.Add( new VCurve( 32.3, 26.4, 0.1, -20.7) );
                P.Add( new VLine( 26.4, 32.3) );
                P.Add( new VCurve( 25.2, 35.3, -0.1, -20.7) );
                P.Add( new VCurve( 26.4, 38.2, -1, -20.7) );
                P.Add( new VLine( 38.2, 50) );
                P.Add( new VLine( 26.4, 61.8) );
                P.Add( new VCurve( 25.2, 64.7, 1, -20.7) );
                P.Add( new VCurve( 26.4, 67.7, 0.1, -20.7) );
                P.Add( new VLine( 32.3, 73.6) );
                P.Add( new VCurve( 35.3, 74.8, -0.1, -20.7) );
                P.Add( new VCurve( 38.2, 73.6, -1, -20.7) );
                P.Add( new VLine( 50, 61.8) );
                P.Add( new VLine( 61.8, 73.6) );
                P.Add( new VCurve( 64.7, 74.8, 1, -20.7) );
                P.Add( new VCurve( 67.7, 73.6, 0.1, -20.7) );
                P.Add( new VLine( 73.6, 67.7) );
                P.Add( new VCurve( 74.8, 64.7, -0.1, -20.7) );
                P.Add( new VClose() );
                break;
            case 1:
                // Point for point the same radius-50 ring as case 2 of TimesCircleOSymbol, so a
                // change to one leaves the two symbols with different outer circles unless both
                // are edited.
                P.Add( new VMove( 100, 50) );
                P.Add( new VCurve( 93.3, 75.1, 0.6, 13.5) );
                P.Add( new VCurve( 75.1, 93.3, 0, 13.1) );
                P.Add( new VCurve( 50, 100, -0.6, 13.5) );
                P.Add( new VCurve( 24.9, 93.3, 0.6, 13.5) );
                P.Add( new VCurve( 6.7, 75.1, 0, 13.1) );
                P.Add( new VCurve( 0, 50, -0.6, 13.5) );
                P.Add( new VCurve( 6.7, 24.9, 0.6, 13.5) );
                P.Add( new VCurve( 24.9, 6.7, 0, 13.1) );
                P.Add( new VCurve( 50, 0, -0.6, 13.5) );
                P.Add( new VCurve( 75.1, 6.7, 0.6, 13.5) );
                P.Add( new VCurve( 93.3, 24.9, 0, 13.1) );
                P.Add( new VCurve( 100, 50, -0.6, 13.5) );
                P.Add( new VClose() );
                break;

            }
            return P;
         }
         
         /// <summary>
         /// 2 matches the case labels 0 and 1 in Vectors.
         /// </summary>
         public override int Count { get { return 2; } }
    }
}
