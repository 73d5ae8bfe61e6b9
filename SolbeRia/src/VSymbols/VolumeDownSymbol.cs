/*
 * Supplies a video-player symbol drawn as two closed paths. Vectors builds index 0, an outline
 * spanning x from 2.6 to 65.8 and y from 0 to 100. It builds index 1, a separate outline lying
 * entirely between x = 77.3 and x = 97.4, so the two never overlap. Count reports 2, matching
 * those two branches, and any other index gives an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class VolumeDownSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.VideoPlayerIcons;
            }
        }


        public override Symbols Name
        {
            get
            {
                return Symbols.VolumeDown;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> results = new List<IVElement>();
            if (Index == 0)
            {
                // Straight edges run along x = 65.8, from (29.4, 71.1) to (7.9, 71.1), along x =
                // 2.6, and from (29.4, 28.9) to (56.8, 1.6). Pairs of curves round each turn. The
                // shape is mirrored about y = 50: for example, 71.1 pairs with 28.9 and 94.7 pairs
                // with 5.3.
                results.Add(new VMove(65.8, 5.3));
                results.Add(new VLine(65.8, 94.7));
                results.Add(new VCurve(64.2, 98.4, -1, 20.7));
                results.Add(new VCurve(60.5, 100, 1, 20.7));
                results.Add(new VCurve(56.8, 98.4, -1, 20.7));
                results.Add(new VLine(29.4, 71.1));
                results.Add(new VLine(7.9, 71.1));
                results.Add(new VCurve(4.2, 69.5, -1, 20.7));
                results.Add(new VCurve(2.6, 65.8, 1, 20.7));
                results.Add(new VLine(2.6, 34.2));
                results.Add(new VCurve(4.2, 30.5, -1, 20.7));
                results.Add(new VCurve(7.9, 28.9, 1, 20.7));
                results.Add(new VLine(29.4, 28.9));
                results.Add(new VLine(56.8, 1.6));
                results.Add(new VCurve(60.5, 0, 1, 20.7));
                results.Add(new VCurve(64.2, 1.6, -1, 20.7));
                results.Add(new VCurve(65.8, 5.3, 1, 20.7));
                results.Add(new VClose());
            }
            else if (Index == 1)
            {
                // This path starts at (97.4, 50) and is close to mirror-symmetric about y = 50.
                // The points (84.6, 69.3) and (84.6, 30.7) both lie 19.3 from that line, while
                // (93.9, 61.6) and (93.9, 38.3) differ by 0.1.
                results.Add(new VMove(97.4, 50));
                results.Add(new VCurve(93.9, 61.6, -0.7, 14.80));
                results.Add(new VCurve(84.6, 69.3, 1, 15.9));
                results.Add(new VCurve(82.6, 69.7, -7.7, 11.5));
                results.Add(new VCurve(78.9, 68.2, -0.6, 20.3));
                results.Add(new VCurve(77.3, 64.5, -0.5, 21.1));
                results.Add(new VCurve(78.3, 61.6, 3.1, 17.9));
                results.Add(new VCurve(80.7, 59.5, -1.5, 8.2));
                results.Add(new VCurve(83.5, 57.6, -1.4, -2));
                results.Add(new VCurve(85.90, 54.7, -5.40, -11.50));
                // (86.8, 50) is the path's smallest x on the line y = 50. It marks the turning
                // point between the upper and lower halves of the inner edge.
                results.Add(new VCurve(86.8, 50, -7.1, -12));
                results.Add(new VCurve(85.9, 45.3, 7.1, -12));
                results.Add(new VCurve(83.5, 42.4, 5.40, -11.5));
                results.Add(new VCurve(80.7, 40.5, 1.40, -2));
                results.Add(new VCurve(78.3, 38.4, 1.5, 8.20));
                results.Add(new VCurve(77.3, 35.5, -3.1, 17.90));
                results.Add(new VCurve(78.9, 31.8, 0.5, 21.1));
                results.Add(new VCurve(82.60, 30.3, 0.6, 20.3));
                results.Add(new VCurve(84.60, 30.7, 7.7, 11.5));
                results.Add(new VCurve(93.9, 38.3, -1.3, 16.3));
                results.Add(new VCurve(97.4, 50, 0.9, 14.7));
                results.Add(new VClose());
            }
            return results;
        }

        /// <summary>
        /// A count of 2 must stay equal to the number of branches in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
