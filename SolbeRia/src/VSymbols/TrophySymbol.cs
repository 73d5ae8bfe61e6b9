/*
 * Supplies the trophy icon as three closed paths whose coordinates lie in a 0 to 100 box, and
 * Vectors builds the paths afresh on each call. Count tells callers how many path indices exist,
 * and Vectors returns the elements for one index from 0 to Count − 1. Paths 0 and 1 are left-right
 * mirrors of each other, and path 2 is the whole outline.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{ 
    public  class TrophySymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Trophy; }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change the returned list without
        /// affecting later results. An index outside 0–2 matches no case, so the method returns an
        /// empty list instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                // Left side piece, starting and ending at (27.5, 49.2). Every x here is 100 minus
                // an x in case 1, for example 7.7 pairs with 92.3, 23.1 with 76.9 and 13.4 with
                // 86.6.
                case 0:
                    Elements.Add(new VMove(27.5, 49.2));
                    Elements.Add(new VCurve(23.1, 26.9, -4.2, 10.8));
                    Elements.Add(new VLine(7.7, 26.9));
                    Elements.Add(new VLine(7.7, 32.7));
                    Elements.Add(new VCurve(13.4, 42.4, -14.1, -21.0));
                    Elements.Add(new VCurve(27.5, 49.2, -3.5, -13.3));
                    Elements.Add(new VClose());
                    break;
                // Mirror of case 0, visited in the opposite order. The first point of case 0
                // becomes the last point here, with x taken as 100 − x, so (7.7, 32.7) turns into
                // (92.3, 32.7). Edit both cases together to keep the two sides matching.
                case 1:
                    Elements.Add(new VMove(92.3, 32.7));
                    Elements.Add(new VLine(92.3, 26.9));
                    Elements.Add(new VLine(76.9, 26.9));
                    Elements.Add(new VCurve(72.5, 49.2, 4.2, 10.8));
                    Elements.Add(new VCurve(86.6, 42.4, 3.5, -13.3));
                    Elements.Add(new VCurve(92.3, 32.7, 14.1, -21.0));
                    Elements.Add(new VClose());
                    break;
                // Full outline as one closed path from (100.0, 25.0) back to the same point. Its
                // left half repeats the right half with x mapped to 100 − x, so 97.5 pairs with
                // 2.5 and 90.8 with 9.2. The points span the whole 0–100 width, and y runs from
                // 3.8 to 96.2.
                case 2:
                    Elements.Add(new VMove(100.0, 25.0));
                    Elements.Add(new VLine(100.0, 32.7));
                    Elements.Add(new VCurve(97.5, 41.3, -4.2, 13.3));
                    Elements.Add(new VCurve(90.8, 49.1, -2.4, 9.1));
                    Elements.Add(new VCurve(80.4, 55.0, -4.7, 8.0));
                    Elements.Add(new VCurve(67.4, 57.6, -0.8, 8.2));
                    Elements.Add(new VCurve(61.7, 63.3, 0.5, 6.3));
                    Elements.Add(new VCurve(58.6, 67.7, 5.7, -12.1));
                    Elements.Add(new VCurve(57.7, 73.1, -5.5, -9.0));
                    Elements.Add(new VCurve(59.5, 78.5, 3.3, -17.9));
                    Elements.Add(new VCurve(65.4, 80.8, -10.1, -22.8));
                    Elements.Add(new VCurve(73.4, 83.5, 0.3, 17.2));
                    Elements.Add(new VCurve(76.9, 90.4, 2.2, 24.4));
                    Elements.Add(new VLine(76.9, 94.2));
                    Elements.Add(new VCurve(76.4, 95.6, 2.8, 20.7));
                    Elements.Add(new VCurve(75.0, 96.2, -2.8, 20.7));
                    // Bottom edge, the widest straight run below the stem, joining the two
                    // mirrored halves at y 96.2.
                    Elements.Add(new VLine(25.0, 96.2));
                    Elements.Add(new VCurve(23.6, 95.6, 2.8, 20.7));
                    Elements.Add(new VCurve(23.1, 94.2, -2.8, 20.7));
                    Elements.Add(new VLine(23.1, 90.4));
                    Elements.Add(new VCurve(26.6, 83.5, -2.2, 24.4));
                    Elements.Add(new VCurve(34.6, 80.8, -0.3, 17.2));
                    Elements.Add(new VCurve(40.5, 78.5, 10.1, -22.8));
                    Elements.Add(new VCurve(42.3, 73.1, -3.3, -17.9));
                    Elements.Add(new VCurve(41.4, 67.7, 5.5, -9.0));
                    Elements.Add(new VCurve(38.3, 63.3, -5.7, -12.1));
                    Elements.Add(new VCurve(32.6, 57.6, -0.5, 6.3));
                    Elements.Add(new VCurve(19.6, 55.0, 0.8, 8.2));
                    Elements.Add(new VCurve(9.2, 49.1, 4.7, 8.0));
                    Elements.Add(new VCurve(2.5, 41.3, 2.4, 9.1));
                    Elements.Add(new VCurve(0.0, 32.7, 4.2, 13.3));
                    Elements.Add(new VLine(0.0, 25.0));
                    Elements.Add(new VCurve(1.7, 20.9, 0.3, 20.7));
                    Elements.Add(new VCurve(5.8, 19.2, -0.3, 20.7));
                    Elements.Add(new VLine(23.1, 19.2));
                    Elements.Add(new VLine(23.1, 13.5));
                    Elements.Add(new VCurve(25.9, 6.7, -0.2, 20.7));
                    Elements.Add(new VCurve(32.7, 3.8, 0.2, 20.7));
                    // Top edge at y 3.8, the smallest y in the icon, running from x 32.7 to 67.3
                    // between the two rounded upper corners.
                    Elements.Add(new VLine(67.3, 3.8));
                    Elements.Add(new VCurve(74.1, 6.7, -0.2, 20.7));
                    Elements.Add(new VCurve(76.9, 13.5, 0.2, 20.7));
                    Elements.Add(new VLine(76.9, 19.2));
                    Elements.Add(new VLine(94.2, 19.2));
                    Elements.Add(new VCurve(98.3, 20.9, 0.3, 20.7));
                    Elements.Add(new VCurve(100.0, 25.0, -0.3, 20.7));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// This value has to equal the number of cases in Vectors. If it is raised without adding a
        /// case, the new index returns an empty list. If it is lowered, a caller that stops at
        /// Count − 1 skips the outline in case 2.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
        
    }
}
