/*
 * Supplies the medkit symbol as five closed outlines in the medical icon category, and the caller
 * picks one by index. Vectors builds a fresh list on each call and switches on Index. Each branch
 * appends one VMove, a run of VLine and VCurve steps and a VClose, so one index yields one closed
 * path. Count matches the five branches, 0 through 4. Coordinates in every branch stay between 0
 * and 100 on both axes.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MedkitSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.Medkit;
        public override SymbolCategories Category => SymbolCategories.MedicalIcons;
        public override int Count => 5;
        /// <summary>
        /// Index selects the sub-path. The list and its elements are created anew on every call, so
        /// a caller can change the result without affecting later calls.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Traces a cross whose arms span x 28.6 to 71.4 and y 35.7 to 78.6. Each arm
                    // is about 14.3 units wide (x 42.9 to 57.1, y 50.0 to 64.3), and paired VCurve
                    // steps round each outer corner. The last curve ends back at the start, 71.4,
                    // 62.5.
                    Elements.Add(new VMove(71.4, 62.5)); Elements.Add(new VLine(71.4, 51.8)); Elements.Add(new VCurve(70.9, 50.5, 2.8, -20.7)); Elements.Add(new VCurve(69.6, 50.0, -2.8, -20.7)); Elements.Add(new VLine(57.1, 50.0)); Elements.Add(new VLine(57.1, 37.5)); Elements.Add(new VCurve(56.6, 36.2, 2.8, -20.7)); Elements.Add(new VCurve(55.4, 35.7, -2.8, -20.7)); Elements.Add(new VLine(44.6, 35.7)); Elements.Add(new VCurve(43.4, 36.2, 2.8, -20.7)); Elements.Add(new VCurve(42.9, 37.5, -2.8, -20.7)); Elements.Add(new VLine(42.9, 50.0)); Elements.Add(new VLine(30.4, 50.0)); Elements.Add(new VCurve(29.1, 50.5, 2.8, -20.7)); Elements.Add(new VCurve(28.6, 51.8, -2.8, -20.7)); Elements.Add(new VLine(28.6, 62.5)); Elements.Add(new VCurve(29.1, 63.8, 2.8, -20.7)); Elements.Add(new VCurve(30.4, 64.3, -2.8, -20.7)); Elements.Add(new VLine(42.9, 64.3)); Elements.Add(new VLine(42.9, 76.8)); Elements.Add(new VCurve(43.4, 78.1, 2.8, -20.7)); Elements.Add(new VCurve(44.6, 78.6, -2.8, -20.7)); Elements.Add(new VLine(55.4, 78.6)); Elements.Add(new VCurve(56.6, 78.1, 2.8, -20.7)); Elements.Add(new VCurve(57.1, 76.8, -2.8, -20.7)); Elements.Add(new VLine(57.1, 64.3)); Elements.Add(new VLine(69.6, 64.3)); Elements.Add(new VCurve(70.9, 63.8, 2.8, -20.7)); Elements.Add(new VCurve(71.4, 62.5, -2.8, -20.7)); Elements.Add(new VClose());
                    break;
                case 1:
                    // A plain rectangle from x 35.7 to 64.3 and y 14.3 to 21.4. The last VLine
                    // repeats the start point before VClose.
                    Elements.Add(new VMove(35.7, 21.4)); Elements.Add(new VLine(64.3, 21.4)); Elements.Add(new VLine(64.3, 14.3)); Elements.Add(new VLine(35.7, 14.3)); Elements.Add(new VLine(35.7, 21.4)); Elements.Add(new VClose());
                    break;
                case 2:
                    // Left strip with a straight inner edge at x 14.3 running from y 21.4 to 92.9.
                    // Its outer corners are rounded and reach out to x 0.
                    Elements.Add(new VMove(14.3, 21.4)); Elements.Add(new VLine(14.3, 92.9)); Elements.Add(new VLine(12.5, 92.9)); Elements.Add(new VCurve(3.7, 89.2, -0.4, 20.7)); Elements.Add(new VCurve(0.0, 80.4, 0.4, 20.7)); Elements.Add(new VLine(0.0, 33.9)); Elements.Add(new VCurve(3.7, 25.1, -0.4, 20.7)); Elements.Add(new VCurve(12.5, 21.4, 0.4, 20.7)); Elements.Add(new VLine(14.3, 21.4)); Elements.Add(new VClose());
                    break;
                case 3:
                    // Central body from x 19.6 to 80.4 and y 21.4 to 92.9, with a raised top
                    // section from x 28.6 to 71.4 that rises to y 7.1. The rectangle from case 1
                    // lies inside this raised section, and the cross from case 0 lies inside the
                    // body.
                    Elements.Add(new VMove(80.4, 21.4)); Elements.Add(new VLine(80.4, 92.9)); Elements.Add(new VLine(19.6, 92.9)); Elements.Add(new VLine(19.6, 21.4)); Elements.Add(new VLine(28.6, 21.4)); Elements.Add(new VLine(28.6, 12.5)); Elements.Add(new VCurve(30.1, 8.7, 0.3, 20.7)); Elements.Add(new VCurve(33.9, 7.1, -0.3, 20.7)); Elements.Add(new VLine(66.1, 7.1)); Elements.Add(new VCurve(69.9, 8.7, 0.3, 20.7)); Elements.Add(new VCurve(71.4, 12.5, -0.3, 20.7)); Elements.Add(new VLine(71.4, 21.4)); Elements.Add(new VLine(80.4, 21.4)); Elements.Add(new VClose());
                    break;
                case 4:
                    // Mirrors case 2 about x 50: this strip spans x 85.7 to 100, just as case 2
                    // spans x 0 to 14.3.
                    Elements.Add(new VMove(100.0, 33.9)); Elements.Add(new VLine(100.0, 80.4)); Elements.Add(new VCurve(96.3, 89.2, -0.4, 20.7)); Elements.Add(new VCurve(87.5, 92.9, 0.4, 20.7)); Elements.Add(new VLine(85.7, 92.9)); Elements.Add(new VLine(85.7, 21.4)); Elements.Add(new VLine(87.5, 21.4)); Elements.Add(new VCurve(96.3, 25.1, -0.4, 20.7)); Elements.Add(new VCurve(100.0, 33.9, 0.4, 20.7)); Elements.Add(new VClose());
                    break;
            }
            
            
            // When Index is outside 0 to 4, no case matches and the empty list is returned.
            return Elements;
        }
    }
}
