/*
 * Defines vector outlines for a retro camera, a camera, six carets and a cart with a down arrow,
 * each as an AVSymbol subclass that reports its category, its Symbols value and how many separate
 * shapes it has. A caller asks Vectors for one shape at a time by Index. For each handled index
 * the call builds a new list that starts with a VMove, continues with VLine and VCurve steps and
 * ends with a VClose; an Index outside the handled cases yields an empty list. Count in each class
 * equals the number of handled indices, so the two must change together. No state is kept between
 * calls, and the first two arguments of each element are a point on a grid whose shown points all
 * lie between 0 and 100.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Seven shapes on one grid: an outer rounded frame, a band across its upper part, a small
    /// rectangle, two circles on the centre 50,53.7, a base strip and a small arc inside the
    /// circles.
    /// </summary>
    public class CameraRetroSymbol : AVSymbol
    {
        /// <summary>
        /// Both camera classes report TechIcons, the six carets report DirectionalIcons and the
        /// cart reports PaymentIcons.
        /// </summary>
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.CameraRetro; }
        }

        /// <summary>
        /// Index selects one of the seven shapes. Any value other than 0 to 6, including a negative
        /// one, matches no case and returns the empty list, so the Count of 7 marks the usable
        /// range.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Elements are appended in path order, so each step continues from the point the
            // previous one reached; reordering the Add calls changes the outline.
            var v = new List<IVElement>();
            switch (Index)
            {
                // Small closed arc to the upper left of the circles' centre: it starts and ends at
                // 51.8,46.4 and reaches out as far as 41.1,53.6.
                case 0:
                    v.Add(new VMove(51.8, 46.4));
                    v.Add(new VCurve(51.3, 45.1, 2.8, -20.7));
                    v.Add(new VCurve(50.0, 44.6, -2.8, -20.7));
                    v.Add(new VCurve(43.7, 47.3, -0.2, -20.7));
                    v.Add(new VCurve(41.1, 53.6, 0.2, -20.7));
                    v.Add(new VCurve(41.6, 54.9, 2.8, -20.7));
                    v.Add(new VCurve(42.9, 55.4, -2.8, -20.7));
                    v.Add(new VCurve(44.1, 54.9, 2.8, -20.7));
                    v.Add(new VCurve(44.6, 53.6, -2.8, -20.7));
                    v.Add(new VCurve(46.2, 49.8, 0.3, 20.7));
                    v.Add(new VCurve(50.0, 48.2, -0.3, 20.7));
                    v.Add(new VCurve(51.3, 47.7, 2.8, -20.7));
                    v.Add(new VCurve(51.8, 46.4, -2.8, -20.7));
                    // VClose ends the outline after the last curve has already come back to the
                    // start point 51.8,46.4.
                    v.Add(new VClose());
                    break;
                // Inner circle around 50,53.7 with radius 14.3: the right point 64.3 minus the
                // centre's 50.0 gives 14.3, and the bottom point 68.0 minus 53.7 gives the same.
                case 1:
                    v.Add(new VMove(64.3, 53.7));
                    v.Add(new VCurve(60.1, 63.8, 0.0, 20.7));
                    v.Add(new VCurve(50.0, 68.0, 0.0, 20.7));
                    v.Add(new VCurve(39.9, 63.8, 0.0, 20.7));
                    v.Add(new VCurve(35.7, 53.7, 0.0, 20.7));
                    v.Add(new VCurve(39.9, 43.6, 0.0, 20.7));
                    v.Add(new VCurve(50.0, 39.4, 0.0, 20.7));
                    v.Add(new VCurve(60.1, 43.6, 0.0, 20.7));
                    v.Add(new VCurve(64.3, 53.7, 0.0, 20.7));
                    v.Add(new VClose());
                    break;
                // Base strip 85.8 wide and 7.1 high, from x 7.1 to 92.9 and y 78.6 to 85.7; the
                // last VLine returns to the start before VClose.
                case 2:
                    v.Add(new VMove(7.1, 85.7));
                    v.Add(new VLine(92.9, 85.7));
                    v.Add(new VLine(92.9, 78.6));
                    v.Add(new VLine(7.1, 78.6));
                    v.Add(new VLine(7.1, 85.7));
                    v.Add(new VClose());
                    break;
                // Outer circle on the same centre with radius 21.4 (71.4 minus 50.0). From the
                // right point it goes first to the smaller y of 38.5, while case 1 goes first to
                // the larger y of 63.8, so the two circles are traced in opposite directions.
                case 3:
                    v.Add(new VMove(71.4, 53.7));
                    v.Add(new VCurve(65.2, 38.5, 0.0, -20.7));
                    v.Add(new VCurve(50.0, 32.3, 0.0, -20.7));
                    v.Add(new VCurve(34.8, 38.5, 0.0, -20.7));
                    v.Add(new VCurve(28.6, 53.7, 0.0, -20.7));
                    v.Add(new VCurve(34.8, 68.8, 0.0, -20.7));
                    v.Add(new VCurve(50.0, 75.1, 0.0, -20.7));
                    v.Add(new VCurve(65.2, 68.8, 0.0, -20.7));
                    v.Add(new VCurve(71.4, 53.7, 0.0, -20.7));
                    v.Add(new VClose());
                    break;
                // Small rectangle from x 14.3 to 35.7 and y 10.7 to 17.9, which overlaps the band
                // of case 5.
                case 4:
                    v.Add(new VMove(14.3, 17.9));
                    v.Add(new VLine(35.7, 17.9));
                    v.Add(new VLine(35.7, 10.7));
                    v.Add(new VLine(14.3, 10.7));
                    v.Add(new VLine(14.3, 17.9));
                    v.Add(new VClose());
                    break;
                // Band whose lower edge is at y 28.6 across the full frame width. Its upper edge
                // steps between x 43.1 and 46.7, so it lies at 14.3 on the right and at 21.4 on
                // the left.
                case 5:
                    v.Add(new VMove(7.1, 28.6));
                    v.Add(new VLine(92.9, 28.6));
                    v.Add(new VLine(92.9, 22.0));
                    v.Add(new VLine(92.9, 14.3));
                    v.Add(new VLine(46.7, 14.3));
                    v.Add(new VLine(43.1, 21.4));
                    v.Add(new VLine(7.1, 21.4));
                    v.Add(new VLine(7.1, 28.6));
                    v.Add(new VClose());
                    break;
                // Outer frame over the full width 0 to 100 and from y 7.1 to 92.9. Each straight
                // edge stops 7.1 short of a corner and a pair of VCurve steps rounds the corner,
                // for example 100,85.7 to 97.9,90.8 to 92.9,92.9.
                case 6:
                    v.Add(new VMove(100.0, 14.3));
                    v.Add(new VLine(100.0, 85.7));
                    v.Add(new VCurve(97.9, 90.8, 0.0, 20.7));
                    v.Add(new VCurve(92.9, 92.9, 0.0, 20.7));
                    v.Add(new VLine(7.1, 92.9));
                    v.Add(new VCurve(2.1, 90.8, 0.0, 20.7));
                    v.Add(new VCurve(0.0, 85.7, 0.0, 20.7));
                    v.Add(new VLine(0.0, 14.3));
                    v.Add(new VCurve(2.1, 9.2, 0.0, 20.7));
                    v.Add(new VCurve(7.1, 7.1, 0.0, 20.7));
                    v.Add(new VLine(92.9, 7.1));
                    v.Add(new VCurve(97.9, 9.2, 0.0, 20.7));
                    v.Add(new VCurve(100.0, 14.3, 0.0, 20.7));
                    v.Add(new VClose());
                    break;
            }

            // The list is created inside this call, so changing the returned list has no effect on
            // later calls.
            return v;
        }

        /// <summary>
        /// Must equal the number of handled cases in Vectors, here 0 to 6. Adding or removing a
        /// case without changing it leaves a shape unreached or an index that yields an empty list.
        /// </summary>
        public override int Count
        {
            get { return 7; }
        }
    }

    /// <summary>
    /// Three shapes: a body with a raised part on top and two circles that share the centre
    /// 50,56.7.
    /// </summary>
    public class CameraSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Camera; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            switch (Index)
            {
                // Inner circle of radius 15: from 50,41.7 to 50,71.7 is 30, half of which is 15,
                // and the side points 35.0 and 65.0 agree.
                case 0:
                    v.Add(new VMove(50.0, 41.7));
                    v.Add(new VCurve(60.6, 46.1, -0.1, 20.7));
                    v.Add(new VCurve(65.0, 56.7, 0.1, 20.7));
                    v.Add(new VCurve(60.6, 67.3, -0.1, 20.7));
                    v.Add(new VCurve(50.0, 71.7, 0.1, 20.7));
                    v.Add(new VCurve(39.4, 67.3, -0.1, 20.7));
                    v.Add(new VCurve(35.0, 56.7, 0.1, 20.7));
                    v.Add(new VCurve(39.4, 46.1, -0.1, 20.7));
                    v.Add(new VCurve(50.0, 41.7, 0.1, 20.7));
                    v.Add(new VClose());
                    break;
                // Body outline: a rounded rectangle from x 0 to 100 and y 20.0 to 93.3. Between x
                // 25.0 and 75.0 its top edge rises to y 6.7, with sloped sides from 25.0 to 27.7
                // and from 72.3 to 75.0.
                case 1:
                    v.Add(new VMove(86.7, 20.0));
                    v.Add(new VCurve(96.1, 23.9, 0.0, 20.7));
                    v.Add(new VCurve(100.0, 33.3, 0.0, 20.7));
                    v.Add(new VLine(100.0, 80.0));
                    v.Add(new VCurve(96.1, 89.4, 0.0, 20.7));
                    v.Add(new VCurve(86.7, 93.3, 0.0, 20.7));
                    v.Add(new VLine(13.3, 93.3));
                    v.Add(new VCurve(3.9, 89.4, 0.0, 20.7));
                    v.Add(new VCurve(0.0, 80, 0.0, 20.7));
                    v.Add(new VLine(0.0, 33.3));
                    v.Add(new VCurve(3.9, 23.9, 0.0, 20.7));
                    v.Add(new VCurve(13.3, 20.0, 0.0, 20.7));
                    v.Add(new VLine(25.0, 20.0));
                    v.Add(new VLine(27.7, 12.9));
                    v.Add(new VCurve(31.3, 8.5, -4.4, 15.0));
                    v.Add(new VCurve(36.7, 6.7, 4.2, 15.7));
                    v.Add(new VLine(63.3, 6.7));
                    v.Add(new VCurve(68.7, 8.5, -4.2, 15.7));
                    v.Add(new VCurve(72.3, 12.9, 4.4, 15.0));
                    v.Add(new VLine(75.0, 20.0));
                    // The outline ends with a VLine back to the start 86.7,20.0, not with a curve.
                    v.Add(new VLine(86.7, 20.0));
                    v.Add(new VClose());
                    break;
                // Outer circle of radius 23.3 (73.3 minus 50.0) on the same centre. It runs from
                // the bottom point through the right to the top, while case 0 runs from the top
                // through the right to the bottom, so the two go round in opposite directions.
                case 2:
                    v.Add(new VMove(50.0, 80.0));
                    v.Add(new VCurve(66.5, 73.2, -0.2, -20.7));
                    v.Add(new VCurve(73.3, 56.7, 0.2, -20.7));
                    v.Add(new VCurve(66.5, 40.2, -0.2, -20.7));
                    v.Add(new VCurve(50.0, 33.3, 0.2, -20.7));
                    v.Add(new VCurve(33.5, 40.2, -0.2, -20.7));
                    v.Add(new VCurve(26.7, 56.7, 0.2, -20.7));
                    v.Add(new VCurve(33.5, 73.2, -0.2, -20.7));
                    v.Add(new VCurve(50.0, 80.0, 0.2, -20.7));
                    v.Add(new VClose());
                    break;
            }

            return v;
        }

        public override int Count
        {
            // 3 matches cases 0 to 2.
            get { return 3; }
        }
    }

    /// <summary>
    /// A downward caret above a flat bar that spans y 75.0 to 89.3.
    /// </summary>
    public class CaretBottomSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get { return Symbols.CaretBottom; }
        }

        /// <summary>
        /// Only this class in the file overrides Type, returning VSymbolTypes.Custom; the other
        /// classes keep AVSymbol's value.
        /// </summary>
        public override VSymbolTypes Type
        {
            get { return VSymbolTypes.Custom; }
        }

        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        /// <summary>
        /// All six caret classes return 15; the camera and cart classes do not override this and
        /// keep AVSymbol's value.
        /// </summary>
        public override int SuggestedBorder
        {
            get { return 15; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            switch (Index)
            {
                // Caret with its base at y 18.9 and a rounded tip near 50,75.1. Both values are
                // 3.0 less than CaretDown's 21.9 and 78.1.
                case 0:
                    v.Add(new VMove(100.0, 23.1));
                    v.Add(new VCurve(98.1, 29.5, -1, 20.7));
                    v.Add(new VLine(54.4, 73.3));
                    v.Add(new VCurve(50.0, 75.1, 1, 20.7));
                    v.Add(new VCurve(45.6, 73.3, -1, 20.7));
                    v.Add(new VLine(1.9, 29.5));
                    v.Add(new VCurve(0.0, 25.1, 1, 20.7));
                    v.Add(new VCurve(1.9, 20.7, -1, 20.7));
                    v.Add(new VCurve(6.3, 18.9, 1, 20.7));
                    v.Add(new VLine(93.8, 18.9));
                    v.Add(new VCurve(98.1, 20.7, -1, 20.7));
                    v.Add(new VCurve(100, 25.1, 1, 20.7));
                    v.Add(new VClose());
                    break;
                // Bar from x 0 to 100 and y 75.0 to 89.3 with corners rounded over about 2.5
                // units, for example 100,85.7 to 98.9,88.2 to 96.4,89.3.
                case 1:
                    v.Add(new VMove(100.0, 78.6));
                    v.Add(new VLine(100.0, 85.7));
                    v.Add(new VCurve(98.9, 88.2, -1, 20.7));
                    v.Add(new VCurve(96.4, 89.3, 1, 20.7));
                    v.Add(new VLine(3.6, 89.3));
                    v.Add(new VCurve(1.1, 88.2, -1, 20.7));
                    v.Add(new VCurve(0.0, 85.7, 1, 20.7));
                    v.Add(new VLine(0.0, 78.6));
                    v.Add(new VCurve(1.1, 76.1, -1, 20.7));
                    v.Add(new VCurve(3.6, 75.0, 1, 20.7));
                    v.Add(new VLine(96.4, 75.0));
                    v.Add(new VCurve(98.9, 76.1, -1, 20.7));
                    v.Add(new VCurve(100, 78.6, 1, 20.7));
                    v.Add(new VClose());
                    break;
            }

            return v;
        }

        public override int Count
        {
            // 2 matches cases 0 and 1.
            get { return 2; }
        }
    }

    /// <summary>
    /// A single downward caret, with no bar.
    /// </summary>
    public class CaretDownSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.CaretDown; }
        }

        public override int SuggestedBorder
        {
            get { return 15; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            // Index 0 is tested with an if rather than a switch; any other Index skips the block
            // and returns the empty list.
            if (Index == 0)
            {
                // Base edge at y 21.9 from x 6.3 to 93.8, with sides slanting in to a rounded tip
                // near 50,78.1. CaretUp is this shape mirrored in y, since 21.9 plus 78.1 is 100:
                // its tip is at 21.9 and its base at 78.1.
                v.Add(new VMove(100.0, 28.1));
                v.Add(new VCurve(98.1, 32.5, -1, 20.7));
                v.Add(new VLine(54.4, 76.3));
                v.Add(new VCurve(50.0, 78.1, 1, 20.7));
                v.Add(new VCurve(45.6, 76.3, -1, 20.7));
                v.Add(new VLine(1.9, 32.5));
                v.Add(new VCurve(0.0, 28.1, 1, 20.7));
                v.Add(new VCurve(1.9, 23.7, -1, 20.7));
                v.Add(new VCurve(6.3, 21.9, 1, 20.7));
                v.Add(new VLine(93.8, 21.9));
                v.Add(new VCurve(98.1, 23.7, -1, 20.7));
                v.Add(new VCurve(100, 28.1, 1, 20.7));
                v.Add(new VClose());
            }

            return v;
        }

        public override int Count
        {
            // 1 matches the single handled Index.
            get { return 1; }
        }
    }

    /// <summary>
    /// The caret turned to point along x, with its base at x 78.1 and its tip near 21.9,50.0.
    /// CaretRight has the mirror layout, with base at 21.9 and tip near 78.1.
    /// </summary>
    public class CaretLeftSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.CaretLeft; }
        }

        public override int SuggestedBorder
        {
            get { return 15; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            if (Index == 0)
            {
                // Starts at the upper end of the base edge, 78.1,6.3, and runs along it to 93.8
                // before turning toward the tip.
                v.Add(new VMove(78.1, 6.3));
                v.Add(new VLine(78.1, 93.8));
                v.Add(new VCurve(76.3, 98.1, -1, 20.7));
                v.Add(new VCurve(71.9, 100.0, 1, 20.7));
                v.Add(new VCurve(67.5, 98.1, -1, 20.7));
                v.Add(new VLine(23.7, 54.4));
                v.Add(new VCurve(21.9, 50.0, 1, 20.7));
                v.Add(new VCurve(23.7, 45.6, -1, 20.7));
                v.Add(new VLine(67.5, 1.9));
                v.Add(new VCurve(71.9, 0.0, 1, 20.7));
                v.Add(new VCurve(76.3, 1.9, -1, 20.7));
                v.Add(new VCurve(78.1, 6.3, 1, 20.7));
                v.Add(new VClose());
            }
            return v;
        }

        public override int Count
        {
            // 1 matches the single handled Index.
            get { return 1; }
        }
    }

    public class CaretRightSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.CaretRight; }
        }

        public override int SuggestedBorder
        {
            get { return 15; }
        }

        /// <summary>
        /// As in CaretLeft, only Index 0 gives a shape and every other value returns the empty
        /// list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            if (Index == 0)
            {
                // Unlike the other carets, the path starts at the tip 78.1,50.0. It runs to the
                // corner near 28.1,100.0, along the base at x 21.9 and back to the tip.
                v.Add(new VMove(78.1, 50.0));
                v.Add(new VCurve(76.3, 54.4, -1, 20.7));
                v.Add(new VLine(32.5, 98.1));
                v.Add(new VCurve(28.1, 100.0, 1, 20.7));
                v.Add(new VCurve(23.7, 98.1, -1, 20.7));
                v.Add(new VCurve(21.9, 93.8, 1, 20.7));
                v.Add(new VLine(21.9, 6.3));
                v.Add(new VCurve(23.7, 1.9, -1, 20.7));
                v.Add(new VCurve(28.1, 0.0, 1, 20.7));
                v.Add(new VCurve(32.5, 1.9, -1, 20.7));
                v.Add(new VLine(76.3, 45.6));
                v.Add(new VCurve(78.1, 50.0, 1, 20.7));
                v.Add(new VClose());
            }

            return v;
        }

        public override int Count
        {
            // 1 matches the single handled Index.
            get { return 1; }
        }
    }

    /// <summary>
    /// An upward caret below a flat bar, the mirror of CaretBottom in y: that bar's 75.0 to 89.3
    /// becomes 10.7 to 25.0 here, and its tip at 75.1 becomes 24.9.
    /// </summary>
    public class CaretTopSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get { return Symbols.CaretTop; }
        }

        public override int SuggestedBorder
        {
            get { return 15; }
        }

        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            switch (Index)
            {
                // Caret with its base at y 81.1 and its tip near 50,24.9. Both values are 3.0
                // beyond CaretUp's 78.1 and 21.9.
                case 0:
                    v.Add(new VMove(100.0, 74.9));
                    v.Add(new VCurve(98.1, 79.3, -1, 20.7));
                    v.Add(new VCurve(93.8, 81.1, 1, 20.7));
                    v.Add(new VLine(6.3, 81.1));
                    v.Add(new VCurve(1.9, 79.3, -1, 20.7));
                    v.Add(new VCurve(0.0, 74.9, 1, 20.7));
                    v.Add(new VCurve(1.9, 70.5, -1, 20.7));
                    v.Add(new VLine(45.6, 26.7));
                    v.Add(new VCurve(50, 24.9, 1, 20.7));
                    v.Add(new VCurve(54.4, 26.7, -1, 20.7));
                    v.Add(new VLine(98.1, 70.5));
                    v.Add(new VCurve(100, 74.9, 1, 20.7));
                    v.Add(new VClose());
                    break;
                // Bar from x 0 to 100 and y 10.7 to 25.0, traced with the same corner rounding as
                // the bar in CaretBottom.
                case 1:
                    v.Add(new VMove(100.0, 14.3));
                    v.Add(new VLine(100.0, 21.4));
                    v.Add(new VCurve(98.9, 23.9, -1, 20.7));
                    v.Add(new VCurve(96.4, 25.0, 1, 20.7));
                    v.Add(new VLine(3.6, 25.0));
                    v.Add(new VCurve(1.1, 23.9, -1, 20.7));
                    v.Add(new VCurve(0.0, 21.4, 1, 20.7));
                    v.Add(new VLine(0.0, 14.3));
                    v.Add(new VCurve(1.1, 11.8, -1, 20.7));
                    v.Add(new VCurve(3.6, 10.7, 1, 20.7));
                    v.Add(new VLine(96.4, 10.7));
                    v.Add(new VCurve(98.9, 11.8, -1, 20.7));
                    v.Add(new VCurve(100, 14.3, 1, 20.7));
                    v.Add(new VClose());
                    break;
            }

            return v;
        }

        public override int Count
        {
            // 2 matches cases 0 and 1.
            get { return 2; }
        }
    }

    /// <summary>
    /// A single upward caret, with no bar.
    /// </summary>
    public class CaretUpSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.DirectionalIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.CaretUp; }
        }

        public override int SuggestedBorder
        {
            get { return 15; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            // Any Index other than 0 returns the empty list.
            if (Index == 0)
            {
                v.Add(new VMove(100.0, 71.9));
                v.Add(new VCurve(98.1, 76.3, -1, 20.7));
                v.Add(new VCurve(93.8, 78.1, 1, 20.7));
                v.Add(new VLine(6.3, 78.1));
                v.Add(new VCurve(1.9, 76.3, -1, 20.7));
                v.Add(new VCurve(0.0, 71.9, 1, 20.7));
                v.Add(new VCurve(1.9, 67.5, -1, 20.7));
                v.Add(new VLine(45.6, 23.7));
                v.Add(new VCurve(50, 21.9, 1, 20.7));
                v.Add(new VCurve(54.4, 23.7, -1, 20.7));
                v.Add(new VLine(98.1, 67.5));
                v.Add(new VCurve(100, 71.9, 1, 20.7));
                v.Add(new VClose());
            }

            return v;
        }

        public override int Count
        {
            // 1 matches the single handled Index.
            get { return 1; }
        }
    }

    /// <summary>
    /// Four shapes: a downward arrow, two wheels and the cart outline. The arrow lies between y
    /// 19.2 and 53.8, inside the cart outline's span from 15.4 to 61.2.
    /// </summary>
    public class CartArrowDownSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.PaymentIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.CartArrowDown; }
        }

        /// <summary>
        /// Index 0 to 3 selects the arrow, the left wheel, the right wheel or the cart outline;
        /// other values return the empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            switch (Index)
            {
                // Arrow with a shaft from x 53.8 to 61.5 whose rounded end is centred on
                // 57.7,23.1. Its two slanted arms meet at the tip near 57.7,53.8.
                case 0:
                    v.Add(new VMove(76.9, 34.6));
                    v.Add(new VCurve(75.8, 31.9, -1, -20.7));
                    v.Add(new VCurve(73.1, 30.8, 1, -20.7));
                    v.Add(new VCurve(70.4, 31.9, -1, -20.7));
                    v.Add(new VLine(61.5, 40.7));
                    v.Add(new VLine(61.5, 23.1));
                    v.Add(new VCurve(60.4, 20.4, -1, -20.7));
                    v.Add(new VCurve(57.7, 19.2, 1, -20.7));
                    v.Add(new VCurve(55.0, 20.4, -1, -20.7));
                    v.Add(new VCurve(53.8, 23.1, 1, -20.7));
                    v.Add(new VLine(53.8, 40.7));
                    v.Add(new VLine(45.0, 31.9));
                    v.Add(new VCurve(42.3, 30.8, 1, -20.7));
                    v.Add(new VCurve(39.6, 31.9, -1, -20.7));
                    v.Add(new VCurve(38.5, 34.6, 1, -20.7));
                    v.Add(new VCurve(39.6, 37.3, -1, -20.7));
                    v.Add(new VLine(55.0, 52.7));
                    v.Add(new VCurve(57.7, 53.8, 1, -20.7));
                    v.Add(new VCurve(60.4, 52.7, -1, -20.7));
                    v.Add(new VLine(75.8, 37.3));
                    v.Add(new VCurve(76.9, 34.6, 1, -20.7));
                    v.Add(new VClose());
                    break;
                // Left wheel: a circle centred at 30.8,84.6 with radius 7.7 (38.5 minus 30.8).
                case 1:
                    v.Add(new VMove(38.5, 84.6));
                    v.Add(new VCurve(36.2, 90.1, 0, 20.7));
                    v.Add(new VCurve(30.8, 92.3, 0, 20.7));
                    v.Add(new VCurve(25.3, 90.1, 0, 20.7));
                    v.Add(new VCurve(23.1, 84.6, 0, 20.7));
                    v.Add(new VCurve(25.3, 79.2, 0, 20.7));
                    v.Add(new VCurve(30.8, 76.9, 0, 20.7));
                    v.Add(new VCurve(36.2, 79.2, 0, 20.7));
                    v.Add(new VCurve(38.5, 84.6, 0, 20.7));
                    v.Add(new VClose());
                    break;
                // Right wheel: the same radius of 7.7, centred at 84.6,84.6.
                case 2:
                    v.Add(new VMove(92.3, 84.6));
                    v.Add(new VCurve(90.1, 90.1, 0, 20.7));
                    v.Add(new VCurve(84.6, 92.3, 0, 20.7));
                    v.Add(new VCurve(79.2, 90.1, 0, 20.7));
                    v.Add(new VCurve(76.9, 84.6, 0, 20.7));
                    v.Add(new VCurve(79.2, 79.2, 0, 20.7));
                    v.Add(new VCurve(84.6, 76.9, 0, 20.7));
                    v.Add(new VCurve(90.1, 79.2, 0, 20.7));
                    v.Add(new VCurve(92.3, 84.6, 0, 20.7));
                    v.Add(new VClose());
                    break;
                // Cart outline, starting at 100,19.2. It runs down the right side, along a slanted
                // lower edge to 33.8,61.2, then curves down to a rail at y 69.2 to 76.9 that
                // reaches x 92.3. It comes back left and up through 26.7,64.8 to 16.1,15.4, then
                // round a short bar at y 7.7 to 15.4 that starts at x 0.0, and finally along the
                // top at y 15.4 back to the start.
                case 3:
                    v.Add(new VMove(100.0, 19.2));
                    v.Add(new VLine(100, 50));
                    v.Add(new VCurve(99, 52.6, -0.5, 18.6));
                    v.Add(new VCurve(96.6, 53.8, -0.8, 19.3));
                    v.Add(new VLine(33.8, 61.2));
                    v.Add(new VCurve(34.1, 62.5, -17.9, -2.1));
                    v.Add(new VCurve(34.5, 64.1, 4.9, 0.8));
                    v.Add(new VCurve(34.6, 65.4, 5.1, 5.1));
                    v.Add(new VCurve(33.2, 69.2, -28.1, 8.2));
                    v.Add(new VLine(88.5, 69.2));
                    v.Add(new VCurve(91.2, 70.4, -1, 20.7));
                    v.Add(new VCurve(92.3, 73.1, 1, 20.7));
                    v.Add(new VCurve(91.2, 75.8, -1, 20.7));
                    v.Add(new VCurve(88.5, 76.9, 1, 20.7));
                    v.Add(new VLine(26.9, 76.9));
                    v.Add(new VCurve(24.2, 75.8, -1, 20.7));
                    v.Add(new VCurve(23.1, 73.1, 1, 20.7));
                    v.Add(new VCurve(23.7, 70.7, -17.1, 9.2));
                    v.Add(new VCurve(25.5, 67.1, -8.2, 2.2));
                    v.Add(new VCurve(26.7, 64.8, 39.6, -0.3));
                    // Long straight edge from the rail's left end up to the top level of 15.4, at
                    // x 16.1.
                    v.Add(new VLine(16.1, 15.4));
                    v.Add(new VLine(3.8, 15.4));
                    v.Add(new VCurve(1.1, 14.2, -1, 20.7));
                    v.Add(new VCurve(0.0, 11.5, 1, 20.7));
                    v.Add(new VCurve(1.1, 8.8, -1, 20.7));
                    v.Add(new VCurve(3.8, 7.7, 1, 20.7));
                    v.Add(new VLine(19.2, 7.7));
                    v.Add(new VCurve(20.9, 8.1, 3.4, 12.2));
                    v.Add(new VCurve(22.1, 9.0, 4.8, 10.0));
                    v.Add(new VCurve(22.9, 10.5, -8.7, 8.7));
                    v.Add(new VCurve(23.4, 12.1, 9.6, 3.9));
                    v.Add(new VCurve(23.7, 13.9, -12.7, -0.2));
                    v.Add(new VCurve(24.0, 15.4, 22.7, 0.9));
                    v.Add(new VLine(96.2, 15.4));
                    v.Add(new VCurve(98.9, 16.5, -1, 20.7));
                    v.Add(new VCurve(100, 19.2, 1, 20.7));
                    v.Add(new VClose());
                    break;
            }
            return v;
        }

        public override int Count
        {
            // 4 matches cases 0 to 3.
            get { return 4; }
        }
    }
}
