/*
 * Describes a bullseye icon as five concentric circular outlines on a 100 by 100 grid centred at
 * (50, 50), one per Vectors index from 0 to 4, placed in the miscellaneous icons category. Each
 * outline is a VMove to the rightmost point of its circle, a run of VCurve points around the
 * circle back to that start, and a VClose. Count reports how many indices Vectors answers.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class BullseyeSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.MiscIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Bullseye; }
        }

        /// <summary>
        /// Builds a new list on each call. Index picks one ring, and the radius grows by about 8.3
        /// per step: 16.7, 25, 33.3, 41.7, 50. An index outside 0 to 4 matches no case and returns
        /// the list empty instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var v = new List<IVElement>();
            
            switch (Index)
		    {
                    // Radius 16.7, with points 45 degrees apart; for example 61.8 is 50 + 16.7 ×
                    // 0.707 ≈ 50 + 11.8. Its y values rise first after the start.
                    case 0:
                    v.Add(new VMove(66.7, 50));
                    v.Add(new VCurve(61.8, 61.8, 0, 20.7));
                    v.Add(new VCurve(50, 66.7, 0, 20.7));
                    v.Add(new VCurve(38.2, 61.8, 0, 20.7));
                    v.Add(new VCurve(33.3, 50, 0, 20.7));
                    v.Add(new VCurve(38.2, 38.2, 0, 20.7));
                    v.Add(new VCurve(50, 33.3, 0, 20.7));
                    v.Add(new VCurve(61.8, 38.2, 0, 20.7));
                    v.Add(new VCurve(66.7, 50, 0, 20.7));
                    v.Add(new VClose());
                    break;

                    // Radius 25. Its points run the other way, with y falling first from (75, 50)
                    // to (67.7, 32.3), and its fourth VCurve argument is negated. The rings
                    // alternate like this: 0, 2 and 4 go one way, and 1 and 3 go the other.
                    case 1:
                    v.Add(new VMove(75, 50));
                    v.Add(new VCurve(67.7, 32.3, 0, -20.7));
                    v.Add(new VCurve(50, 25, 0, -20.7));
                    v.Add(new VCurve(32.3, 32.3, 0, -20.7));
                    v.Add(new VCurve(25, 50, 0, -20.7));
                    v.Add(new VCurve(32.3, 67.7, 0, -20.7));
                    v.Add(new VCurve(50, 75, 0, -20.7));
                    v.Add(new VCurve(67.7, 67.7, 0, -20.7));
                    v.Add(new VCurve(75, 50, 0, -20.7));
                    v.Add(new VClose());
                    break;

                    case 2:
                    v.Add(new VMove(83.3, 50));
                    v.Add(new VCurve(73.6, 73.6, 0, 20.7));
                    v.Add(new VCurve(50, 83.3, 0, 20.7));
                    v.Add(new VCurve(26.4, 73.6, 0, 20.7));
                    v.Add(new VCurve(16.7, 50, 0, 20.7));
                    v.Add(new VCurve(26.4, 26.4, 0, 20.7));
                    v.Add(new VCurve(50, 16.7, 0, 20.7));
                    v.Add(new VCurve(73.6, 26.4, 0, 20.7));
                    v.Add(new VCurve(83.3, 50, 0, 20.7));
                    v.Add(new VClose());
                    break;
                    // Radius 41.7 uses sixteen points 22.5 degrees apart instead of eight. Its
                    // last two VCurve arguments cycle through a pattern of four pairs instead of
                    // staying constant.
                    case 3:
                    v.Add(new VMove(91.7, 50));
                    v.Add(new VCurve(88.3, 33.8, 0.2, -10.3));
                    v.Add(new VCurve(79.5, 20.5, 1.7, -9.6));
                    v.Add(new VCurve(66.2, 11.7, -1.7, -9.6));
                    v.Add(new VCurve(50, 8.3, -0.2, -10.3));
                    v.Add(new VCurve(33.8, 11.7, 0.2, -10.3));
                    v.Add(new VCurve(20.5, 20.5, 1.7, -9.6));
                    v.Add(new VCurve(11.7, 33.8, -1.7, -9.6));
                    v.Add(new VCurve(8.3, 50, -0.2, -10.3));
                    v.Add(new VCurve(11.7, 66.2, 0.2, -10.3));
                    v.Add(new VCurve(20.5, 79.5, 1.7, -9.6));
                    v.Add(new VCurve(33.8, 88.3, -1.7, -9.6));
                    v.Add(new VCurve(50, 91.7, -0.2, -10.3));
                    v.Add(new VCurve(66.2, 88.3, 0.2, -10.3));
                    v.Add(new VCurve(79.5, 79.5, 1.7, -9.6));
                    v.Add(new VCurve(88.3, 66.2, -1.7, -9.6));
                    v.Add(new VCurve(91.7, 50, -0.2, -10.3));
                    v.Add(new VClose());
                    break;

                    // Radius 50 touches all four grid edges at (100, 50), (50, 100), (0, 50) and
                    // (50, 0), using twelve points 30 degrees apart; for example 93.3 ≈ 50 + 50 ×
                    // cos 30°.
                    case 4:
                    v.Add(new VMove(100, 50));
                    v.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    v.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    v.Add(new VCurve(50, 100, -0.6, 13.5));
                    v.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    v.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    v.Add(new VCurve(0, 50, -0.6, 13.5));
                    v.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    v.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    v.Add(new VCurve(50, 0, -0.6, 13.5));
                    v.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    v.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    v.Add(new VCurve(100, 50, -0.6, 13.5));
                    v.Add(new VClose());
                    break;
            }
            return v;
        }


        /// <summary>
        /// Equals the number of case labels in Vectors. If this is raised without a new case, the
        /// extra indices return empty lists.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
