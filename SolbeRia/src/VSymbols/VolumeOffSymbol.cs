/*
 * Supplies a video-player symbol as one closed path. Vectors fills a new list for index 0 only,
 * and Count reports 1. The path is VolumeDownSymbol's index 0 shifted by 15.8 in x, with identical
 * y values and identical third and fourth arguments. For example, 65.8 becomes 81.6, 2.6 becomes
 * 18.4 and 29.4 becomes 45.2.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class VolumeOffSymbol : AVSymbol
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
                return Symbols.VolumeOff;
            }
        }

        /// <summary>
        /// Any index other than 0 yields an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> results = new List<IVElement>();
            if (Index == 0)
            {
                // Keeping the 15.8 shift consistent across every x value preserves the exact
                // outline. Editing one point without the others would distort it relative to
                // VolumeDownSymbol.
                results.Add(new VMove(81.6, 5.3));
                results.Add(new VLine(81.6, 94.7));
                results.Add(new VCurve(80, 98.4, -1, 20.7));
                results.Add(new VCurve(76.3, 100, 1, 20.7));
                results.Add(new VCurve(72.6, 98.4, -1, 20.7));
                results.Add(new VLine(45.2, 71.1));
                results.Add(new VLine(23.7, 71.1));
                results.Add(new VCurve(20, 69.5, -1, 20.7));
                results.Add(new VCurve(18.4, 65.8, 1, 20.7));
                results.Add(new VLine(18.4, 34.2));
                results.Add(new VCurve(20, 30.5, -1, 20.7));
                results.Add(new VCurve(23.7, 28.9, 1, 20.7));
                results.Add(new VLine(45.2, 28.9));
                results.Add(new VLine(72.6, 1.6));
                results.Add(new VCurve(76.3, 0, 1, 20.7));
                results.Add(new VCurve(80, 1.6, -1, 20.7));
                results.Add(new VCurve(81.6, 5.3, 1, 20.7));
                results.Add(new VClose());
            }
            return results;
        }

        /// <summary>
        /// Count is 1 because only index 0 produces elements.
        /// </summary>
        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
