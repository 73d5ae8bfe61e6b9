/*
 * Five sort icons (amount descending, down, numeric ascending, numeric descending, up) are each
 * defined as a fixed set of closed vector outlines. Each class reports its category, its enum name
 * and how many sub-paths it has through Count, and Vectors(Index, Options) builds sub-path number
 * Index from scratch. A caller is expected to loop Index from 0 to Count − 1 and join the results.
 * Each sub-path starts with VMove and ends with VClose, and its last segment returns to the
 * starting point. The first two numbers of every element lie in a 0–100 box.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
   //*********************************************************
   //   SortAmountDesc
   //*********************************************************

    public class SortAmountDescSymbol : AVSymbol
    { 
        /// <summary>
        /// Every class here returns SortIcons, so all five symbols are grouped under the same
        /// category.
        /// </summary>
        public override SymbolCategories Category { get { return SymbolCategories.SortIcons; } }

        /// <summary>
        /// Name and Category are constants per class and never depend on Index or Options.
        /// </summary>
        public override Symbols Name { get { return Symbols.SortAmountDesc; } }
        
        /// <summary>
        /// Returns the elements of one closed sub-path, chosen by Index. Cases 0, 2, 3 and 4 are
        /// horizontal bars and case 1 is an arrow; each case is independent of the others.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller can change the returned list without
            // affecting later calls.
            var lst = new List<IVElement>();


        // There is no default branch, so an Index outside 0–4 returns an empty list rather than
        // throwing.
        switch (Index)
        {
        // This is the shortest bar. It spans 49.3–67.1 on the first coordinate and 85.7–100 on the
        // second.
        case 0:
        {
        // The outline starts on the right edge at 87.5 and runs the edge to 98.2. Each rounded
        // corner is then two VCurve steps whose last two arguments differ only in sign, and the
        // final curve lands back on (67.1, 87.5).
        lst.Add(new VMove(67.1,87.5));
        lst.Add(new VLine(67.1,98.2));
        lst.Add(new VCurve(66.6,99.5,2.8,20.7));
        lst.Add(new VCurve(65.3,100,-2.8,20.7));
        lst.Add(new VLine(51.1,100));
        lst.Add(new VCurve(49.8,99.5,2.8,20.7));
        lst.Add(new VCurve(49.3,98.2,-2.8,20.7));
        lst.Add(new VLine(49.3,87.5));
        lst.Add(new VCurve(49.8,86.2,2.8,20.7));
        lst.Add(new VCurve(51.1,85.7,-2.8,20.7));
        lst.Add(new VLine(65.3,85.7));
        lst.Add(new VCurve(66.6,86.2,2.8,20.7));
        lst.Add(new VCurve(67.1,87.5,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        // The arrow has a shaft from 13.6 to 27.8 wide that runs from 0 to 78.6 on the second
        // coordinate. It then widens to a head from about 1.2 to 40.3, which narrows to the tip at
        // (20.7, 100).
        case 1:
        {
        lst.Add(new VMove(40.3,80.4));
        lst.Add(new VCurve(39.8,81.7,-7.4,17.8));
        lst.Add(new VLine(22.0,99.5));
        lst.Add(new VCurve(20.7,100,1.0,19.2));
        lst.Add(new VCurve(19.4,99.5,-4.8,17.7));
        lst.Add(new VLine(1.6,81.6));
        lst.Add(new VCurve(1.2,79.7,2.2,32.4));
        lst.Add(new VCurve(2.8,78.6,-0.8,33.8));
        lst.Add(new VLine(13.6,78.6));
        lst.Add(new VLine(13.6,1.8));
        lst.Add(new VCurve(14.1,0.5,2.8,20.7));
        lst.Add(new VCurve(15.3,0,-2.8,20.7));
        lst.Add(new VLine(26.1,0));
        lst.Add(new VCurve(27.3,0.5,2.8,20.7));
        lst.Add(new VCurve(27.8,1.8,-2.8,20.7));
        lst.Add(new VLine(27.8,78.6));
        lst.Add(new VLine(38.6,78.6));
        lst.Add(new VCurve(39.8,79.1,2.8,20.7));
        lst.Add(new VCurve(40.3,80.4,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        // This bar spans 49.3–77.8 and 57.1–71.4, so it is 28.5 wide, one step longer than case 0.
        case 2:
        {
        lst.Add(new VMove(77.8,58.9));
        lst.Add(new VLine(77.8,69.6));
        lst.Add(new VCurve(77.3,70.9,2.8,20.7));
        lst.Add(new VCurve(76.1,71.4,-2.8,20.7));
        lst.Add(new VLine(51.1,71.4));
        lst.Add(new VCurve(49.8,70.9,2.8,20.7));
        lst.Add(new VCurve(49.3,69.6,-2.8,20.7));
        lst.Add(new VLine(49.3,58.9));
        lst.Add(new VCurve(49.8,57.6,2.8,20.7));
        lst.Add(new VCurve(51.1,57.1,-2.8,20.7));
        lst.Add(new VLine(76.1,57.1));
        lst.Add(new VCurve(77.3,57.6,2.8,20.7));
        lst.Add(new VCurve(77.8,58.9,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        // This bar spans 49.3–88.6 and 28.6–42.9, so it is 39.3 wide.
        case 3:
        {
        lst.Add(new VMove(88.6,30.4));
        lst.Add(new VLine(88.6,41.1));
        lst.Add(new VCurve(88.1,42.4,2.8,20.7));
        lst.Add(new VCurve(86.8,42.9,-2.8,20.7));
        lst.Add(new VLine(51.1,42.9));
        lst.Add(new VCurve(49.8,42.4,2.8,20.7));
        lst.Add(new VCurve(49.3,41.1,-2.8,20.7));
        lst.Add(new VLine(49.3,30.4));
        lst.Add(new VCurve(49.8,29.1,2.8,20.7));
        lst.Add(new VCurve(51.1,28.6,-2.8,20.7));
        lst.Add(new VLine(86.8,28.6));
        lst.Add(new VCurve(88.1,29.1,2.8,20.7));
        lst.Add(new VCurve(88.6,30.4,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        // This is the longest bar, spanning 49.3–99.3 and 0–14.3, so it is 50.0 wide. All four
        // bars share the left edge 49.3 and a depth of about 14.3, and they sit about 28.6 apart.
        // Their widths of 17.8, 28.5, 39.3 and 50.0 grow by about 10.7 each step as the second
        // coordinate falls.
        case 4:
        {
        lst.Add(new VMove(99.3,1.8));
        lst.Add(new VLine(99.3,12.5));
        lst.Add(new VCurve(98.8,13.8,2.8,20.7));
        lst.Add(new VCurve(97.5,14.3,-2.8,20.7));
        lst.Add(new VLine(51.1,14.3));
        lst.Add(new VCurve(49.8,13.8,2.8,20.7));
        lst.Add(new VCurve(49.3,12.5,-2.8,20.7));
        lst.Add(new VLine(49.3,1.8));
        lst.Add(new VCurve(49.8,0.5,2.8,20.7));
        lst.Add(new VCurve(51.1,0,-2.8,20.7));
        lst.Add(new VLine(97.5,0));
        lst.Add(new VCurve(98.8,0.5,2.8,20.7));
        lst.Add(new VCurve(99.3,1.8,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        }
        // A shape that has no matching case comes back here as an empty list.
        return lst;
    }

        /// <summary>
        /// The count of 5 must equal the number of switch cases. A larger value would make callers
        /// request indexes that yield empty lists, and a smaller one would drop bars.
        /// </summary>
        public override int Count { get { return 5; } }
    }

   //*********************************************************
   //   SortDown
   //*********************************************************

    public class SortDownSymbol : AVSymbol
    { 
        public override SymbolCategories Category { get { return SymbolCategories.SortIcons; } }

        public override Symbols Name { get { return Symbols.SortDown; } }
        
        /// <summary>
        /// This symbol has a single sub-path, so only Index 0 produces elements.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var lst = new List<IVElement>();


        // Any other Index, including negative ones, returns an empty list.
        if (Index == 0)
        {
        // The flat edge runs from 6.3 to 93.8 at 21.9, and the rounded sides meet at the tip (50,
        // 78.1). SortUpSymbol uses the same outline mirrored as second coordinate → 100 − value,
        // so 28.1 becomes 71.9 and 78.1 becomes 21.9.
        lst.Add(new VMove(100.0,28.1));
        lst.Add(new VCurve(98.1,32.5,-1.0,20.7));
        lst.Add(new VLine(54.4,76.3));
        lst.Add(new VCurve(50.0,78.1,1.0,20.7));
        lst.Add(new VCurve(45.6,76.3,-1.0,20.7));
        lst.Add(new VLine(1.9,32.5));
        lst.Add(new VCurve(0,28.1,1.0,20.7));
        lst.Add(new VCurve(1.9,23.7,-1.0,20.7));
        lst.Add(new VCurve(6.3,21.9,1.0,20.7));
        lst.Add(new VLine(93.8,21.9));
        lst.Add(new VCurve(98.1,23.7,-1.0,20.7));
        lst.Add(new VCurve(100.0,28.1,1.0,20.7));
        lst.Add(new VClose());
        }
        return lst;
    }

        /// <summary>
        /// This must stay 1 to match the single Index == 0 branch.
        /// </summary>
        public override int Count { get { return 1; } }
    }

   //*********************************************************
   //   SortNumericAsc
   //*********************************************************

    public class SortNumericAscSymbol : AVSymbol
    { 
        public override SymbolCategories Category { get { return SymbolCategories.SortIcons; } }

        public override Symbols Name { get { return Symbols.SortNumericAsc; } }
        
        /// <summary>
        /// Returns one of four sub-paths. Case 1 is the arrow, case 2 is a curved glyph spanning
        /// 57.1–100 on the second coordinate, case 0 is a smaller outline inside it, and case 3 is
        /// a straight-edged glyph spanning 0–42.9.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var lst = new List<IVElement>();


        switch (Index)
        {
        // This outline spans 68.4–82.9 and 63.8–78.6, which lies entirely within the outline of
        // case 2. It is still emitted as its own sub-path.
        case 0:
        {
        lst.Add(new VMove(82.9,73.3));
        lst.Add(new VCurve(80.5,66.8,-2.5,-18.0));
        lst.Add(new VCurve(74.7,63.8,4.7,-23.3));
        lst.Add(new VCurve(70.1,65.9,2.3,-23.3));
        lst.Add(new VCurve(68.4,71.1,-4.7,-18.0));
        lst.Add(new VCurve(70.4,76.5,2.3,-20.1));
        lst.Add(new VCurve(76.2,78.6,-7.5,-20.9));
        lst.Add(new VCurve(81.0,77.1,3.4,-17.0));
        lst.Add(new VCurve(82.9,73.3,2.3,-24.5));
        lst.Add(new VClose());
        break;
        }
        // This is the arrow from SortAmountDescSymbol moved 8.5 along the first coordinate (40.3 →
        // 48.9, shaft 13.6 → 22.1), with the same tip height of 100. It is identical to case 1 of
        // SortNumericDescSymbol.
        case 1:
        {
        lst.Add(new VMove(48.9,80.4));
        lst.Add(new VCurve(48.3,81.7,-7.4,17.8));
        lst.Add(new VLine(30.5,99.5));
        lst.Add(new VCurve(29.2,100,1.0,19.2));
        lst.Add(new VCurve(28.0,99.5,-4.8,17.7));
        lst.Add(new VLine(10.1,81.6));
        lst.Add(new VCurve(9.7,79.7,2.2,32.4));
        lst.Add(new VCurve(11.4,78.6,-0.8,33.8));
        lst.Add(new VLine(22.1,78.6));
        lst.Add(new VLine(22.1,1.8));
        lst.Add(new VCurve(22.6,0.5,2.8,20.7));
        lst.Add(new VCurve(23.9,0,-2.8,20.7));
        lst.Add(new VLine(34.6,0));
        lst.Add(new VCurve(35.9,0.5,2.8,20.7));
        lst.Add(new VCurve(36.4,1.8,-2.8,20.7));
        lst.Add(new VLine(36.4,78.6));
        lst.Add(new VLine(47.1,78.6));
        lst.Add(new VCurve(48.4,79.1,2.8,20.7));
        lst.Add(new VCurve(48.9,80.4,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        // The outer curved glyph is built almost entirely from VCurve steps, with two short VLine
        // segments. Its extremes are 60.6–90.7 and 57.1–100.
        case 2:
        {
        lst.Add(new VMove(90.7,76.5));
        lst.Add(new VCurve(90.0,83.3,0.5,5.4));
        lst.Add(new VCurve(87.7,89.6,-0.2,6.5));
        lst.Add(new VCurve(83.9,95.0,1.7,7.5));
        lst.Add(new VCurve(78.4,98.6,-2.6,10.1));
        lst.Add(new VCurve(71.3,100,-2.2,10.0));
        lst.Add(new VCurve(65.3,99.1,6.2,8.3));
        lst.Add(new VCurve(62.9,98.3,6.7,1.2));
        lst.Add(new VLine(65.1,92.0));
        lst.Add(new VCurve(66.9,92.6,0.1,-4.8));
        lst.Add(new VCurve(71.0,93.3,0.8,-8.5));
        lst.Add(new VCurve(78.5,90.0,2.5,-22.8));
        lst.Add(new VCurve(82.3,81.9,-3.6,-13.5));
        lst.Add(new VLine(82.1,81.9));
        lst.Add(new VCurve(78.7,84.0,-8.4,12.4));
        lst.Add(new VCurve(74.0,84.8,-0.7,8.4));
        lst.Add(new VCurve(64.3,80.8,2.3,21.6));
        lst.Add(new VCurve(60.6,71.1,-0.9,19.8));
        lst.Add(new VCurve(64.6,61.2,0.7,20.5));
        lst.Add(new VCurve(74.7,57.1,-1.8,20.9));
        lst.Add(new VCurve(86.2,62.4,-0.5,22.8));
        lst.Add(new VCurve(90.7,76.5,-6.6,18.4));
        lst.Add(new VClose());
        break;
        }
        // This glyph is mostly straight segments. Its base runs from 62.9 to 89.1 between 36.5 and
        // 42.9, and a stem at 72.2–79.9 rises to 0.
        case 3:
        {
        lst.Add(new VMove(89.1,36.5));
        lst.Add(new VLine(89.1,42.9));
        lst.Add(new VLine(62.9,42.9));
        lst.Add(new VLine(62.9,36.5));
        lst.Add(new VLine(72.2,36.5));
        lst.Add(new VLine(72.2,12.4));
        lst.Add(new VCurve(72.2,11.3,-13.2,1.0));
        lst.Add(new VCurve(72.3,10.4,20.6,-0.9));
        lst.Add(new VLine(72.3,9.5));
        lst.Add(new VLine(72.2,9.5));
        lst.Add(new VLine(71.8,10.2));
        lst.Add(new VCurve(70.3,11.9,-12.7,5.5));
        lst.Add(new VLine(66.9,15.1));
        lst.Add(new VLine(62.3,10.3));
        lst.Add(new VLine(73.0,0));
        lst.Add(new VLine(79.9,0));
        lst.Add(new VLine(79.9,36.5));
        lst.Add(new VLine(89.1,36.5));
        lst.Add(new VClose());
        break;
        }
        }
        return lst;
    }

        /// <summary>
        /// The count of 4 must match cases 0–3. Any Index beyond that returns an empty list.
        /// </summary>
        public override int Count { get { return 4; } }
    }

   //*********************************************************
   //   SortNumericDesc
   //*********************************************************

    public class SortNumericDescSymbol : AVSymbol
    { 
        public override SymbolCategories Category { get { return SymbolCategories.SortIcons; } }

        public override Symbols Name { get { return Symbols.SortNumericDesc; } }
        
        /// <summary>
        /// Uses the same four shapes as SortNumericAscSymbol, but the two glyphs trade places on
        /// the second coordinate, each moved by about 57.1. The arrow is unchanged.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var lst = new List<IVElement>();


        switch (Index)
        {
        // This is case 0 of SortNumericAscSymbol moved by about −57.1 on the second coordinate
        // (73.3 → 16.1, 78.6 → 21.4). It still lies inside the curved glyph, which is now case 3.
        case 0:
        {
        lst.Add(new VMove(82.9,16.1));
        lst.Add(new VCurve(80.5,9.7,-2.5,-18.0));
        lst.Add(new VCurve(74.7,6.7,4.7,-23.3));
        lst.Add(new VCurve(70.1,8.8,2.3,-23.3));
        lst.Add(new VCurve(68.4,14.0,-4.7,-18.0));
        lst.Add(new VCurve(70.4,19.3,2.3,-20.1));
        lst.Add(new VCurve(76.2,21.4,-7.5,-20.9));
        lst.Add(new VCurve(81.0,19.9,3.4,-17.0));
        lst.Add(new VCurve(82.9,16.1,2.3,-24.5));
        lst.Add(new VClose());
        break;
        }
        // This arrow is identical, point for point, to case 1 of SortNumericAscSymbol.
        case 1:
        {
        lst.Add(new VMove(48.9,80.4));
        lst.Add(new VCurve(48.3,81.7,-7.4,17.8));
        lst.Add(new VLine(30.5,99.5));
        lst.Add(new VCurve(29.2,100,1.0,19.2));
        lst.Add(new VCurve(28.0,99.5,-4.8,17.7));
        lst.Add(new VLine(10.1,81.6));
        lst.Add(new VCurve(9.7,79.7,2.2,32.4));
        lst.Add(new VCurve(11.4,78.6,-0.8,33.8));
        lst.Add(new VLine(22.1,78.6));
        lst.Add(new VLine(22.1,1.8));
        lst.Add(new VCurve(22.6,0.5,2.8,20.7));
        lst.Add(new VCurve(23.9,0,-2.8,20.7));
        lst.Add(new VLine(34.6,0));
        lst.Add(new VCurve(35.9,0.5,2.8,20.7));
        lst.Add(new VCurve(36.4,1.8,-2.8,20.7));
        lst.Add(new VLine(36.4,78.6));
        lst.Add(new VLine(47.1,78.6));
        lst.Add(new VCurve(48.4,79.1,2.8,20.7));
        lst.Add(new VCurve(48.9,80.4,-2.8,20.7));
        lst.Add(new VClose());
        break;
        }
        // This is case 3 of SortNumericAscSymbol moved by +57.1 (36.5 → 93.6, 42.9 → 100.0), so
        // the straight-edged glyph now sits in the 57.1–100 band.
        case 2:
        {
        lst.Add(new VMove(89.1,93.6));
        lst.Add(new VLine(89.1,100.0));
        lst.Add(new VLine(62.9,100.0));
        lst.Add(new VLine(62.9,93.6));
        lst.Add(new VLine(72.2,93.6));
        lst.Add(new VLine(72.2,69.5));
        lst.Add(new VCurve(72.2,68.5,-13.2,1.0));
        lst.Add(new VCurve(72.3,67.5,20.6,-0.9));
        lst.Add(new VLine(72.3,66.6));
        lst.Add(new VLine(72.2,66.6));
        lst.Add(new VLine(71.8,67.3));
        lst.Add(new VCurve(70.3,69.0,-12.7,5.5));
        lst.Add(new VLine(66.9,72.3));
        lst.Add(new VLine(62.3,67.5));
        lst.Add(new VLine(73.0,57.1));
        lst.Add(new VLine(79.9,57.1));
        lst.Add(new VLine(79.9,93.6));
        lst.Add(new VLine(89.1,93.6));
        lst.Add(new VClose());
        break;
        }
        // This is case 2 of SortNumericAscSymbol moved by −57.1 (76.5 → 19.4, 100 → 42.9). The
        // index order differs between the two classes: the outline that contains case 0 is index 3
        // here but index 2 in the ascending symbol.
        case 3:
        {
        lst.Add(new VMove(90.7,19.4));
        lst.Add(new VCurve(90.0,26.1,0.5,5.4));
        lst.Add(new VCurve(87.7,32.5,-0.2,6.5));
        lst.Add(new VCurve(83.9,37.8,1.7,7.5));
        lst.Add(new VCurve(78.4,41.5,-2.6,10.1));
        lst.Add(new VCurve(71.3,42.9,-2.2,10.0));
        lst.Add(new VCurve(65.3,42.0,6.2,8.3));
        lst.Add(new VCurve(62.9,41.1,6.7,1.2));
        lst.Add(new VLine(65.1,34.8));
        lst.Add(new VCurve(66.9,35.4,0.1,-4.8));
        lst.Add(new VCurve(71.0,36.2,0.8,-8.5));
        lst.Add(new VCurve(78.5,32.9,2.5,-22.8));
        lst.Add(new VCurve(82.3,24.8,-3.6,-13.5));
        lst.Add(new VLine(82.1,24.8));
        lst.Add(new VCurve(78.7,26.8,-8.4,12.4));
        lst.Add(new VCurve(74.0,27.6,-0.7,8.4));
        lst.Add(new VCurve(64.3,23.6,2.3,21.6));
        lst.Add(new VCurve(60.6,14.0,-0.9,19.8));
        lst.Add(new VCurve(64.6,4.1,0.7,20.5));
        lst.Add(new VCurve(74.7,0,-1.8,20.9));
        lst.Add(new VCurve(86.2,5.3,-0.5,22.8));
        lst.Add(new VCurve(90.7,19.4,-6.6,18.4));
        lst.Add(new VClose());
        break;
        }
        }
        return lst;
    }

        /// <summary>
        /// The count of 4 matches the four cases, as in the ascending symbol.
        /// </summary>
        public override int Count { get { return 4; } }
    }

   //*********************************************************
   //   SortUp
   //*********************************************************

    public class SortUpSymbol : AVSymbol
    { 
        public override SymbolCategories Category { get { return SymbolCategories.SortIcons; } }

        public override Symbols Name { get { return Symbols.SortUp; } }
        
        /// <summary>
        /// Only Index 0 yields elements, and every other Index gives an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var lst = new List<IVElement>();


        if (Index == 0)
        {
        // This is the SortDownSymbol outline mirrored on the second coordinate. The flat edge is
        // now at 78.1 from 6.3 to 93.8, and the tip is at (50, 21.9).
        lst.Add(new VMove(100.0,71.9));
        lst.Add(new VCurve(98.1,76.3,-1.0,20.7));
        lst.Add(new VCurve(93.8,78.1,1.0,20.7));
        lst.Add(new VLine(6.3,78.1));
        lst.Add(new VCurve(1.9,76.3,-1.0,20.7));
        lst.Add(new VCurve(0,71.9,1.0,20.7));
        lst.Add(new VCurve(1.9,67.5,-1.0,20.7));
        lst.Add(new VLine(45.6,23.7));
        lst.Add(new VCurve(50.0,21.9,1.0,20.7));
        lst.Add(new VCurve(54.4,23.7,-1.0,20.7));
        lst.Add(new VLine(98.1,67.5));
        lst.Add(new VCurve(100.0,71.9,1.0,20.7));
        lst.Add(new VClose());
        }
        return lst;
    }

        /// <summary>
        /// This must stay 1 to match the single Index == 0 branch.
        /// </summary>
        public override int Count { get { return 1; } }
    }

}
