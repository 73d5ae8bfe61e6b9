/*
 * Defines six vector symbols. Each one derives from AVSymbol, reports a category and a Symbols
 * name, and builds its outline on request as lists of VMove, VLine, VCurve and VClose elements. A
 * caller asks for one path at a time through Vectors, passing an Index from 0 up to Count minus 1.
 * Every case starts with a single VMove and ends with a VClose, and an index with no case returns
 * an empty list. Each call allocates a new list and the classes hold no fields, so nothing is
 * shared between calls. All coordinates lie inside a 0 to 100 square.
 */
using System.Collections.Generic;

// Tree.
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// One closed path that outlines three stacked tiers over a trunk, with its only y = 0 point at
    /// (50, 0). The path is mirrored about x = 50: the right tip at 91.1 pairs with the left tip at
    /// 8.9 (100 − 91.1 = 8.9), and the trunk edges 61.7 and 38.3 pair the same way.
    /// </summary>
    public class TreeSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MapIcons; } }
        public override Symbols Name { get { return Symbols.Tree; } }

        /// <summary>
        /// Only Index 0 has a case, so any other index, including negative ones, yields an empty
        /// list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> El = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    
                    // The path starts at the right tip of the lowest tier and ends at this same
                    // point (91.1, 82.1) on the last curve before VClose.
                    El.Add(new VMove(91.1, 82.1));
                    El.Add(new VCurve(90, 84.7, -1, 20.7));
                    El.Add(new VCurve(87.5, 85.7, 1, 20.7));
                    // Steps in from the tier edge to the trunk at x 61.7, then runs down to the
                    // bottom edge at y 100. The trunk is 17.8 wide there (58.9 − 41.1).
                    El.Add(new VLine(61.7, 85.7));
                    El.Add(new VCurve(62.1, 90.6, -30.6, -0.2));
                    El.Add(new VCurve(62.3, 96.7, 15.1, 1.6));
                    El.Add(new VCurve(61.3, 99, -0.1, 21.1));
                    El.Add(new VCurve(58.9, 100, 0.1, 20.3));
                    El.Add(new VLine(41.1, 100));
                    El.Add(new VCurve(38.7, 99, -0.1, 20.3));
                    El.Add(new VCurve(37.7, 96.7, 0.1, 21.1));
                    El.Add(new VCurve(37.9, 90.6, -15.1, 1.6));
                    El.Add(new VCurve(38.3, 85.7, 30.6, -0.2));
                    // From here the left half retraces the right half's shape in mirror order,
                    // back out to the lowest tier's left tip at x 8.9.
                    El.Add(new VLine(12.5, 85.7));
                    El.Add(new VCurve(10, 84.7, -1, 20.7));
                    El.Add(new VCurve(8.9, 82.1, 1, 20.7));
                    El.Add(new VCurve(10, 79.6, -1, 20.7));
                    // The step between tiers at y 57.1 goes in to x 32.4 and back out to 19.6. The
                    // matching right-side step uses 67.6 and 80.4, each 100 minus its left value.
                    El.Add(new VLine(32.4, 57.1));
                    El.Add(new VLine(19.6, 57.1));
                    El.Add(new VCurve(17.1, 56.1, -1, 20.7));
                    El.Add(new VCurve(16.1, 53.6, 1, 20.7));
                    El.Add(new VCurve(17.1, 51.1, -1, 20.7));
                    // The upper step at y 28.6 repeats the same pattern with 39.6 and 28.6,
                    // mirrored on the right by 60.4 and 71.4.
                    El.Add(new VLine(39.6, 28.6));
                    El.Add(new VLine(28.6, 28.6));
                    El.Add(new VCurve(26.1, 27.5, -1, 20.7));
                    El.Add(new VCurve(25, 25, 1, 20.7));
                    El.Add(new VCurve(26.1, 22.5, -1, 20.7));
                    // The path rises to the apex at (50, 0) through (47.5, 1.1) and leaves it
                    // through (52.5, 1.1), rounding the top point.
                    El.Add(new VLine(47.5, 1.1));
                    El.Add(new VCurve(50, 0, 1, 20.7));
                    El.Add(new VCurve(52.5, 1.1, -1, 20.7));
                    El.Add(new VLine(73.9, 22.5));
                    El.Add(new VCurve(75, 25, 1, 20.7));
                    El.Add(new VCurve(73.9, 27.5, -1, 20.7));
                    El.Add(new VCurve(71.4, 28.6, 1, 20.7));
                    El.Add(new VLine(60.4, 28.6));
                    El.Add(new VLine(82.9, 51.1));
                    El.Add(new VCurve(83.9, 53.6, 1, 20.7));
                    El.Add(new VCurve(82.9, 56.1, -1, 20.7));
                    El.Add(new VCurve(80.4, 57.1, 1, 20.7));
                    El.Add(new VLine(67.6, 57.1));
                    El.Add(new VLine(90, 79.6));
                    El.Add(new VCurve(91.1, 82.1, 1, 20.7));
                    El.Add(new VClose());

                    break;
            }

            return El;
        }

        /// <summary>
        /// Equals the number of cases in Vectors. A case added without raising this value is not
        /// reached by indices 0 to Count − 1.
        /// </summary>
        public override int Count { get { return 1; } }
    }
}

// Trello.
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Three rounded rectangles: two inner panels of equal width (35.4) that both lie inside the
    /// full-size rounded square of case 2.
    /// </summary>
    public class TrelloSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        public override Symbols Name { get { return Symbols.Trello; } }
        
        /// <summary>
        /// Index 0 and 1 give the panels and index 2 gives the surrounding square; any other index
        /// gives an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> El = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    
                    // Left panel: x from 10.4 to 45.8 (width 35.4) and y from 10.4 to 81.2 (height
                    // 70.8), with each corner rounded by a pair of curves.
                    El.Add(new VMove(45.8, 79.2));
                    El.Add(new VLine(45.8, 12.5));
                    El.Add(new VCurve(45.2, 11, 2.8, -20.7));
                    El.Add(new VCurve(43.8, 10.4, -2.8, -20.7));
                    El.Add(new VLine(12.5, 10.4));
                    El.Add(new VCurve(11, 11, 2.8, -20.7));
                    El.Add(new VCurve(10.4, 12.5, -2.8, -20.7));
                    El.Add(new VLine(10.4, 79.2));
                    El.Add(new VCurve(11, 80.7, 2.8, -20.7));
                    El.Add(new VCurve(12.5, 81.2, -2.8, -20.7));
                    El.Add(new VLine(43.8, 81.2));
                    El.Add(new VCurve(45.2, 80.7, 2.8, -20.7));
                    El.Add(new VCurve(45.8, 79.2, -2.8, -20.7));
                    El.Add(new VClose());
                    
                    break;

                case 1:
                    
                    // Right panel: same width and top as case 0 but ending at y 56.2, so it is 25
                    // units shorter (81.2 − 56.2).
                    El.Add(new VMove(89.6, 54.2));
                    El.Add(new VLine(89.6, 12.5));
                    El.Add(new VCurve(89, 11, 2.8, -20.7));
                    El.Add(new VCurve(87.5, 10.4, -2.8, -20.7));
                    El.Add(new VLine(56.2, 10.4));
                    El.Add(new VCurve(54.8, 11, 2.8, -20.7));
                    El.Add(new VCurve(54.2, 12.5, -2.8, -20.7));
                    El.Add(new VLine(54.2, 54.2));
                    El.Add(new VCurve(54.8, 55.7, 2.8, -20.7));
                    El.Add(new VCurve(56.2, 56.2, -2.8, -20.7));
                    El.Add(new VLine(87.5, 56.2));
                    El.Add(new VCurve(89, 55.7, 2.8, -20.7));
                    El.Add(new VCurve(89.6, 54.2, -2.8, -20.7));
                    El.Add(new VClose());
                    
                    break;

                case 2:
                    
                    // Outer square spanning the full 0 to 100 range on both axes, with each
                    // straight edge stopping 4.2 short of a corner and two curves rounding that
                    // corner.
                    El.Add(new VMove(100, 4.2));
                    El.Add(new VLine(100, 95.8));
                    El.Add(new VCurve(98.8, 98.8, -1, 20.7));
                    El.Add(new VCurve(95.8, 100, 1, 20.7));
                    El.Add(new VLine(4.2, 100));
                    El.Add(new VCurve(1.2, 98.8, -1, 20.7));
                    El.Add(new VCurve(0, 95.8, 1, 20.7));
                    El.Add(new VLine(0, 4.2));
                    El.Add(new VCurve(1.2, 1.2, -1, 20.7));
                    El.Add(new VCurve(4.2, 0, 1, 20.7));
                    El.Add(new VLine(95.8, 0));
                    El.Add(new VCurve(98.8, 1.2, -1, 20.7));
                    El.Add(new VCurve(100, 4.2, 1, 20.7));
                    El.Add(new VClose());

                    break;

            }

            return El;
        }

        /// <summary>
        /// Matches the three cases above.
        /// </summary>
        public override int Count { get { return 3; } }
    }
}

// Trash.
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Five paths: three identical vertical slots (cases 0 to 2), a small trapezoid (case 3) and
    /// the outline of the can with lid and handle (case 4).
    /// </summary>
    public class TrashSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Trash; } }

        /// <summary>
        /// Cases 0 to 4 each return one closed path; other indices return an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> El = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    
                    // First slot: x from 29.2 to 37.5 (width 8.3) and y from 33.3 to 83.3, with
                    // rounded ends.
                    El.Add(new VMove(37.5, 81.2));
                    El.Add(new VLine(37.5, 35.4));
                    El.Add(new VCurve(36.9, 33.9, 2.8, -20.7));
                    El.Add(new VCurve(35.4, 33.3, -2.8, -20.7));
                    El.Add(new VLine(31.3, 33.3));
                    El.Add(new VCurve(29.8, 33.9, 2.8, -20.7));
                    El.Add(new VCurve(29.2, 35.4, -2.8, -20.7));
                    El.Add(new VLine(29.2, 81.2));
                    El.Add(new VCurve(29.8, 82.7, 2.8, -20.7));
                    El.Add(new VCurve(31.3, 83.3, -2.8, -20.7));
                    El.Add(new VLine(35.4, 83.3));
                    El.Add(new VCurve(36.9, 82.7, 2.8, -20.7));
                    El.Add(new VCurve(37.5, 81.2, -2.8, -20.7));
                    El.Add(new VClose());
                    
                    break;

                case 1:

                    // Same slot moved right by about 16.7 (37.5 to 54.2), so the three slots are
                    // evenly spaced.
                    El.Add(new VMove(54.2, 81.2));
                    El.Add(new VLine(54.2, 35.4));
                    El.Add(new VCurve(53.6, 33.9, 2.8, -20.7));
                    El.Add(new VCurve(52.1, 33.3, -2.8, -20.7));
                    El.Add(new VLine(47.9, 33.3));
                    El.Add(new VCurve(46.4, 33.9, 2.8, -20.7));
                    El.Add(new VCurve(45.8, 35.4, -2.8, -20.7));
                    El.Add(new VLine(45.8, 81.2));
                    El.Add(new VCurve(46.4, 82.7, 2.8, -20.7));
                    El.Add(new VCurve(47.9, 83.3, -2.8, -20.7));
                    El.Add(new VLine(52.1, 83.3));
                    El.Add(new VCurve(53.6, 82.7, 2.8, -20.7));
                    El.Add(new VCurve(54.2, 81.2, -2.8, -20.7));
                    El.Add(new VClose());
                    
                    break;

                case 2:
                    
                    // Third slot, shifted again by the same step (54.2 to 70.8).
                    El.Add(new VMove(70.8, 81.2));
                    El.Add(new VLine(70.8, 35.4));
                    El.Add(new VCurve(70.2, 33.9, 2.8, -20.7));
                    El.Add(new VCurve(68.7, 33.3, -2.8, -20.7));
                    El.Add(new VLine(64.6, 33.3));
                    El.Add(new VCurve(63.1, 33.9, 2.8, -20.7));
                    El.Add(new VCurve(62.5, 35.4, -2.8, -20.7));
                    El.Add(new VLine(62.5, 81.2));
                    El.Add(new VCurve(63.1, 82.7, 2.8, -20.7));
                    El.Add(new VCurve(64.6, 83.3, -2.8, -20.7));
                    El.Add(new VLine(68.7, 83.3));
                    El.Add(new VCurve(70.2, 82.7, 2.8, -20.7));
                    El.Add(new VCurve(70.8, 81.2, -2.8, -20.7));
                    El.Add(new VClose());
                    
                    break;

                case 3:
                    
                    // Trapezoid between y 8.3 and 16.7, narrowing from 35.4–64.6 at the lower y to
                    // about 39.7–60.4. It sits within the area that case 4 encloses above its lid
                    // line at y 16.7.
                    El.Add(new VMove(35.4, 16.7));
                    El.Add(new VLine(64.6, 16.7));
                    El.Add(new VLine(61.5, 9));
                    El.Add(new VCurve(60.4, 8.3, 3.2, -18.5));
                    El.Add(new VLine(39.7, 8.3));
                    El.Add(new VCurve(38.6, 9, -3.2, -18.5));
                    El.Add(new VClose());
                    
                    break;

                case 4:
                    
                    // Outer outline. The lid band runs from x 4.2 to 95.8 between y 16.7 and 25,
                    // and the body then narrows to x 12.5–87.5 and runs down to y 100.
                    El.Add(new VMove(95.8, 18.7));
                    El.Add(new VLine(95.8, 22.9));
                    El.Add(new VCurve(95.2, 24.4, 2.8, 20.7));
                    El.Add(new VCurve(93.7, 25, -2.8, 20.7));
                    El.Add(new VLine(87.5, 25));
                    El.Add(new VLine(87.5, 86.7));
                    // Two curves round the body's lower right corner from (87.5, 86.7) to the
                    // bottom edge at (77.1, 100). The left corner mirrors this through (15.6,
                    // 96.2).
                    El.Add(new VCurve(84.4, 96.1, 2.2, 17.1));
                    El.Add(new VCurve(77.1, 100, 4.6, 24.3));
                    El.Add(new VLine(22.9, 100));
                    El.Add(new VCurve(15.6, 96.2, -3.9, 23.8));
                    El.Add(new VCurve(12.5, 87, -2.8, 17.5));
                    El.Add(new VLine(12.5, 25));
                    El.Add(new VLine(6.3, 25));
                    El.Add(new VCurve(4.8, 24.4, 2.8, 20.7));
                    El.Add(new VCurve(4.2, 22.9, -2.8, 20.7));
                    El.Add(new VLine(4.2, 18.7));
                    El.Add(new VCurve(4.8, 17.3, 2.8, 20.7));
                    El.Add(new VCurve(6.3, 16.7, -2.8, 20.7));
                    // The handle rises from the lid at x 26.4 and 73.6 to a flat top at y 0
                    // between x 39.6 and 60.4.
                    El.Add(new VLine(26.4, 16.7));
                    El.Add(new VLine(30.9, 5.8));
                    El.Add(new VCurve(34.4, 1.7, -4.4, 15.3));
                    El.Add(new VCurve(39.6, 0, 4.3, 15));
                    El.Add(new VLine(60.4, 0));
                    El.Add(new VCurve(65.6, 1.7, -4.3, 15));
                    El.Add(new VCurve(69.1, 5.8, 4.4, 15.3));
                    El.Add(new VLine(73.6, 16.7));
                    El.Add(new VLine(93.7, 16.7));
                    El.Add(new VCurve(95.2, 17.3, 2.8, 20.7));
                    El.Add(new VCurve(95.8, 18.7, -2.8, 20.7));
                    El.Add(new VClose());
                    
                    break;

            }

            return El;
        }

        /// <summary>
        /// Matches the five cases above.
        /// </summary>
        public override int Count { get { return 5; } }
    }
}

// Triangle-O.
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Hollow triangle built from two paths: the full outer triangle and a smaller inner triangle
    /// that shares the vertical center line x = 50.
    /// </summary>
    public class TriangleOSymbol : AVSymbol
    {
        public override Symbols Name { get { return Symbols.TriangleO; } }
        /// <summary>
        /// Only the two triangle classes here override Type, and both return Custom.
        /// </summary>
        public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }
        public override SymbolCategories Category { get { return SymbolCategories.PrimitiveIcons; } }
        
        /// <summary>
        /// Index 0 gives the outer triangle and 1 the inner one; other indices give an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> El = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    
                    // Same three corners as the single path of TriangleSymbol.
                    El.Add(new VMove(0, 100));
                    El.Add(new VLine(50, 0));
                    El.Add(new VLine(100, 100));
                    El.Add(new VClose());

                    break;

                case 1:
                    
                    // The inner triangle fits inside the outer one. At y 86 the outer edges sit at
                    // x 7 and 93 (50 ± 86 / 2), while the inner corners are at 24 and 76; its apex
                    // (50, 30) lies below the outer apex (50, 0).
                    El.Add(new VMove(24, 86));
                    El.Add(new VLine(50, 30));
                    El.Add(new VLine(76, 86));
                    El.Add(new VClose());

                    break;

            }

            return El;
        }

        /// <summary>
        /// Matches the two cases above.
        /// </summary>
        public override int Count { get { return 2; } }
    }
}

// Triangle.
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Single solid triangle with its base along y 100 from x 0 to 100 and its apex at (50, 0).
    /// </summary>
    public class TriangleSymbol : AVSymbol
    {
        public override Symbols Name { get { return Symbols.Triangle; } }
        public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }
        public override SymbolCategories Category { get { return SymbolCategories.PrimitiveIcons; } }
        
        /// <summary>
        /// Only Index 0 has a case; any other index returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> El = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    
                    El.Add(new VMove(0, 100));
                    El.Add(new VLine(50, 0));
                    El.Add(new VLine(100, 100));
                    El.Add(new VClose());

                    break;

            }

            return El;
        }

        /// <summary>
        /// Matches the single case above.
        /// </summary>
        public override int Count { get { return 1; } }
    }
}

// Tripadvisor.
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Ten paths. Eight are near-circular rings around two centers, roughly (24.8, 54.4) on the
    /// left and (74.9, 54.3) on the right. The remaining two are the shape between the largest
    /// rings (case 7) and the full-width outline (case 9).
    /// </summary>
    public class TripadvisorSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        public override Symbols Name { get { return Symbols.Tripadvisor; } }
        
        /// <summary>
        /// Even cases 0 to 4 and case 6 are centered on the left; odd cases 1 to 5 and case 8 are
        /// centered on the right. Other indices give an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> El = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    
                    // Smallest left ring, built from eight curves. Its horizontal extent is 20.1
                    // to 28.3, a diameter of 8.2.
                    El.Add(new VMove(28.3, 54.4));
                    El.Add(new VCurve(27.1, 57.3, 0.1, 20.7));
                    El.Add(new VCurve(24.2, 58.5, 0.7, 20.7));
                    El.Add(new VCurve(21.3, 57.3, 0.1, 20.7));
                    El.Add(new VCurve(20.1, 54.4, -0.1, 20.7));
                    El.Add(new VCurve(21.3, 51.5, -0.7, 20.7));
                    El.Add(new VCurve(24.2, 50.3, -0.1, 20.7));
                    El.Add(new VCurve(27.1, 51.5, -0.7, 20.7));
                    El.Add(new VCurve(28.3, 54.4, 0.7, 20.7));
                    El.Add(new VClose());

                    break;

                case 1:
                    
                    // Right counterpart of case 0 centered near (74.3, 54.3), with a diameter of
                    // 8.1 (78.3 − 70.2).
                    El.Add(new VMove(78.3, 54.3));
                    El.Add(new VCurve(77.1, 57.2, 0.1, 20.7));
                    El.Add(new VCurve(74.3, 58.4, -0.1, 20.7));
                    El.Add(new VCurve(71.4, 57.2, 0.1, 20.7));
                    El.Add(new VCurve(70.2, 54.3, -0.1, 20.7));
                    El.Add(new VCurve(71.4, 51.5, 0.3, 21));
                    El.Add(new VCurve(74.3, 50.3, -0.3, 20.4));
                    El.Add(new VCurve(77.1, 51.5, 0.3, 20.4));
                    El.Add(new VCurve(78.3, 54.3, -0.3, 21));
                    El.Add(new VClose());

                    break;

                case 2:
                    
                    // Second left ring, diameter 16.8 (33.2 − 16.4).
                    El.Add(new VMove(33.2, 54.4));
                    El.Add(new VCurve(30.8, 48.5, -0.5, -20.6));
                    El.Add(new VCurve(24.8, 46, 0.1, -20.8));
                    El.Add(new VCurve(18.9, 48.5, 0, -20.7));
                    El.Add(new VCurve(16.4, 54.4, 0, -20.7));
                    El.Add(new VCurve(18.9, 60.3, 0, -20.7));
                    El.Add(new VCurve(24.8, 62.8, 0, -20.7));
                    El.Add(new VCurve(30.8, 60.3, 0, -20.7));
                    El.Add(new VCurve(33.2, 54.4, 0, -20.7));
                    El.Add(new VClose());

                    break;

                case 3:
                    
                    // Second right ring, diameter 16.7 (83.2 − 66.5).
                    El.Add(new VMove(83.2, 54.3));
                    El.Add(new VCurve(80.8, 48.4, 0, -20.7));
                    El.Add(new VCurve(74.9, 46, 0, -20.7));
                    El.Add(new VCurve(69, 48.4, -0.5, -20.6));
                    El.Add(new VCurve(66.5, 54.3, 0.1, -20.8));
                    El.Add(new VCurve(68.9, 60.3, 0, -20.7));
                    El.Add(new VCurve(74.9, 62.7, 0, -20.7));
                    El.Add(new VCurve(80.8, 60.3, 0, -20.7));
                    El.Add(new VCurve(83.2, 54.3, 0, -20.7));
                    El.Add(new VClose());

                    break;

                case 4:
                    
                    // Third left ring, diameter 24.2 (36.9 − 12.7).
                    El.Add(new VMove(36.9, 54.4));
                    El.Add(new VCurve(33.4, 63, 0.2, 20.7));
                    El.Add(new VCurve(24.8, 66.5, 0.1, 20.7));
                    El.Add(new VCurve(16.3, 62.9, 0.1, 20.8));
                    El.Add(new VCurve(12.7, 54.4, 0.2, 20.6));
                    El.Add(new VCurve(16.3, 45.9, -0.2, 20.8));
                    El.Add(new VCurve(24.8, 42.3, 0.2, 20.6));
                    El.Add(new VCurve(33.4, 45.9, -0.1, 20.7));
                    El.Add(new VCurve(36.9, 54.4, 0.1, 20.7));
                    El.Add(new VClose());

                    break;

                case 5:
                    
                    // Third right ring, diameter 24.2 (87 − 62.8).
                    El.Add(new VMove(87, 54.3));
                    El.Add(new VCurve(83.4, 62.9, -0.1, 20.7));
                    El.Add(new VCurve(74.9, 66.4, -0.2, 20.7));
                    El.Add(new VCurve(66.3, 62.9, -0.1, 20.7));
                    El.Add(new VCurve(62.8, 54.3, 0.1, 20.7));
                    El.Add(new VCurve(66.3, 45.8, -0.1, 20.7));
                    El.Add(new VCurve(74.9, 42.3, 0.1, 20.7));
                    El.Add(new VCurve(83.4, 45.8, 0.2, 20.7));
                    El.Add(new VCurve(87, 54.3, 0.1, 20.7));
                    El.Add(new VClose());

                    break;

                case 6:
                    
                    // Largest left ring: diameter 40 (45.1 − 5.1), centered at (25.1, 54.5).
                    El.Add(new VMove(45.1, 54.5));
                    El.Add(new VCurve(39.3, 40.3, -0.1, -20.7));
                    El.Add(new VCurve(25.1, 34.4, 0.1, -20.7));
                    El.Add(new VCurve(15.1, 37.1, 0.5, -13.5));
                    El.Add(new VCurve(7.8, 44.4, -0.1, -13.1));
                    El.Add(new VCurve(5.1, 54.5, -0.4, -13.5));
                    El.Add(new VCurve(7.8, 64.5, 0.4, -13.5));
                    El.Add(new VCurve(15.1, 71.8, 0.1, -13.1));
                    El.Add(new VCurve(25.1, 74.5, -0.5, -13.5));
                    El.Add(new VCurve(39.3, 68.6, -0.1, -20.7));
                    El.Add(new VCurve(45.1, 54.5, 0.1, -20.7));
                    El.Add(new VClose());

                    break;

                case 7:
                    
                    // Shape between the two largest rings. Its top is at (50, 24.8), its outer
                    // tips are at x 25.1 and 74.1 on y 29.6, and it narrows down to the point (50,
                    // 54.5) where the two ring edges meet.
                    El.Add(new VMove(74.1, 29.6));
                    El.Add(new VCurve(50, 24.8, -2.2, -10.4));
                    El.Add(new VCurve(25.1, 29.6, 3.7, -10.3));
                    El.Add(new VCurve(34.8, 31.5, 0.4, 10.3));
                    El.Add(new VCurve(42.7, 36.8, 1.6, 9.7));
                    El.Add(new VCurve(48, 44.8, -1.6, 9.5));
                    El.Add(new VCurve(50, 54.5, -0.4, 10.3));
                    El.Add(new VCurve(51.9, 44.9, 0.4, 10));
                    El.Add(new VCurve(57, 37.1, 1.6, 9.6));
                    El.Add(new VCurve(64.7, 31.8, -1.6, 9.3));
                    El.Add(new VCurve(74.1, 29.6, -0.2, 10.2));
                    El.Add(new VClose());

                    break;

                case 8:
                    
                    // Largest right ring: diameter 40 (94.9 − 54.9), centered at (74.9, 54.5).
                    El.Add(new VMove(94.9, 54.5));
                    El.Add(new VCurve(89.1, 40.3, 0, -20.7));
                    El.Add(new VCurve(74.9, 34.4, 0, -20.8));
                    El.Add(new VCurve(60.7, 40.3, -0.1, -20.7));
                    El.Add(new VCurve(54.9, 54.5, 0.1, -20.7));
                    El.Add(new VCurve(60.7, 68.6, -0.1, -20.7));
                    El.Add(new VCurve(74.9, 74.5, 0.1, -20.7));
                    El.Add(new VCurve(89.1, 68.6, 0, -20.8));
                    El.Add(new VCurve(94.9, 54.5, 0, -20.7));
                    El.Add(new VClose());

                    break;

                case 9:
                    
                    // Outer outline spanning x 0 to 100 and y 20.7 to 79.3. It has straight runs
                    // along y 29.9 from 83.4 to 100 and from 0 to 15.8, and a notch that reaches
                    // (50, 78) between the two lower lobes.
                    El.Add(new VMove(83.4, 29.9));
                    El.Add(new VLine(100, 29.9));
                    El.Add(new VCurve(96.7, 34.9, -1.2, -6.5));
                    El.Add(new VCurve(95, 39.8, 7.9, -6.9));
                    El.Add(new VCurve(99.8, 54.5, 0.1, 16.3));
                    El.Add(new VCurve(96.4, 67, 0.6, 13.5));
                    El.Add(new VCurve(87.4, 76, 0, 13.2));
                    El.Add(new VCurve(74.9, 79.3, -0.4, 13.4));
                    El.Add(new VCurve(64.1, 76.9, 0.8, 11.4));
                    El.Add(new VCurve(55.6, 70.2, 0.3, 11.2));
                    El.Add(new VCurve(50, 78, -17, -2.4));
                    El.Add(new VCurve(47.7, 74.4, -25.1, -2.8));
                    El.Add(new VCurve(44.4, 70.1, 10.2, -2.4));
                    El.Add(new VCurve(35.9, 76.9, -0.4, 11.2));
                    El.Add(new VCurve(25.1, 79.3, -0.7, 11.5));
                    El.Add(new VCurve(12.6, 76, 0.4, 13.4));
                    El.Add(new VCurve(3.6, 67, 0, 13.2));
                    El.Add(new VCurve(0.2, 54.5, -0.6, 13.5));
                    El.Add(new VCurve(5, 39.8, -0.1, 16.3));
                    El.Add(new VCurve(3.3, 34.9, -7.9, -6.9));
                    El.Add(new VCurve(0, 29.9, 1.2, -6.5));
                    El.Add(new VLine(15.8, 29.9));
                    El.Add(new VCurve(31.3, 23.1, -4.5, 8.1));
                    El.Add(new VCurve(50, 20.7, -1.4, 6.7));
                    El.Add(new VCurve(68.3, 23.1, 2.3, 7));
                    El.Add(new VCurve(83.4, 29.9, 3.1, 7.8));
                    El.Add(new VClose());

                    break;

            }

            return El;
        }

        /// <summary>
        /// Matches the ten cases above.
        /// </summary>
        public override int Count { get { return 10; } }
    }
}
