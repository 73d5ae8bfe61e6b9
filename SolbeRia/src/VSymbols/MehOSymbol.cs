/*
 * Supplies a people-category symbol as five closed paths, chosen by index. They are a round-ended
 * horizontal bar, two small circles side by side above it, and two large circles centred on 50,
 * 50. Vectors switches on Index and fills a fresh list with a VMove, VLine and VCurve steps, and a
 * VClose for the chosen part. Count is 5, matching cases 0 through 4.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MehOSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.MehO;
        public override SymbolCategories Category => SymbolCategories.PeopleIcons;
        public override int Count => 5;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Horizontal bar with straight edges at y 58.3 and 66.7 between x 29.2 and
                    // 70.8. Two curves close each end, reaching x 25 and x 75 around the centre
                    // line y 62.5.
                    Elements.Add(new VMove(75.0, 62.5)); Elements.Add(new VCurve(73.8, 65.4, -1.0, 20.7)); Elements.Add(new VCurve(70.8, 66.7, 1.0, 20.7)); Elements.Add(new VLine(29.2, 66.7)); Elements.Add(new VCurve(26.2, 65.4, -1.0, 20.7)); Elements.Add(new VCurve(25.0, 62.5, 1.0, 20.7)); Elements.Add(new VCurve(26.2, 59.6, -1.0, 20.7)); Elements.Add(new VCurve(29.2, 58.3, 1.0, 20.7)); Elements.Add(new VLine(70.8, 58.3)); Elements.Add(new VCurve(73.8, 59.6, -1.0, 20.7)); Elements.Add(new VCurve(75.0, 62.5, 1.0, 20.7)); Elements.Add(new VClose());
                    break;
                case 1:
                    // A circle of radius about 8.3 centred at 33.3, 33.3. It is built from eight
                    // VCurve steps through points such as 41.7, 33.3 and 33.3, 25.0, ending back
                    // at the start.
                    Elements.Add(new VMove(41.7, 33.3)); Elements.Add(new VCurve(39.2, 39.2, 0.0, 20.7)); Elements.Add(new VCurve(33.3, 41.7, 0.0, 20.7)); Elements.Add(new VCurve(27.4, 39.2, 0.0, 20.7)); Elements.Add(new VCurve(25.0, 33.3, 0.0, 20.7)); Elements.Add(new VCurve(27.4, 27.4, 0.0, 20.7)); Elements.Add(new VCurve(33.3, 25.0, 0.0, 20.7)); Elements.Add(new VCurve(39.2, 27.4, 0.0, 20.7)); Elements.Add(new VCurve(41.7, 33.3, 0.0, 20.7)); Elements.Add(new VClose());
                    break;
                case 2:
                    // The case 1 circle shifted right by 33.4 to centre 66.7, 33.3, so the two
                    // small circles sit symmetrically about x 50.
                    Elements.Add(new VMove(75.0, 33.3)); Elements.Add(new VCurve(72.6, 39.2, 0.0, 20.7)); Elements.Add(new VCurve(66.7, 41.7, 0.0, 20.7)); Elements.Add(new VCurve(60.8, 39.2, 0.0, 20.7)); Elements.Add(new VCurve(58.3, 33.3, 0.0, 20.7)); Elements.Add(new VCurve(60.8, 27.4, 0.0, 20.7)); Elements.Add(new VCurve(66.7, 25.0, 0.0, 20.7)); Elements.Add(new VCurve(72.6, 27.4, 0.0, 20.7)); Elements.Add(new VCurve(75.0, 33.3, 0.0, 20.7)); Elements.Add(new VClose());
                    break;
                case 3:
                    // Inner circle of radius 41.7 about 50, 50, spanning x 8.3 to 91.7, traced
                    // with sixteen VCurve steps. From 91.7, 50 it passes y 33.8 first, which is
                    // the opposite direction to case 4, whose first step goes to y 75.1.
                    Elements.Add(new VMove(91.7, 50.0)); Elements.Add(new VCurve(88.3, 33.8, 0.2, -10.3)); Elements.Add(new VCurve(79.5, 20.5, 1.7, -9.6)); Elements.Add(new VCurve(66.2, 11.7, -1.7, -9.6)); Elements.Add(new VCurve(50.0, 8.3, -0.2, -10.3)); Elements.Add(new VCurve(33.8, 11.7, 0.2, -10.3)); Elements.Add(new VCurve(20.5, 20.5, 1.7, -9.6)); Elements.Add(new VCurve(11.7, 33.8, -1.7, -9.6)); Elements.Add(new VCurve(8.3, 50.0, -0.2, -10.3)); Elements.Add(new VCurve(11.7, 66.2, 0.2, -10.3)); Elements.Add(new VCurve(20.5, 79.5, 1.7, -9.6)); Elements.Add(new VCurve(33.8, 88.3, -1.7, -9.6)); Elements.Add(new VCurve(50.0, 91.7, -0.2, -10.3)); Elements.Add(new VCurve(66.2, 88.3, 0.2, -10.3)); Elements.Add(new VCurve(79.5, 79.5, 1.7, -9.6)); Elements.Add(new VCurve(88.3, 66.2, -1.7, -9.6)); Elements.Add(new VCurve(91.7, 50.0, -0.2, -10.3)); Elements.Add(new VClose());
                    break;
                case 4:
                    // Outer circle filling the whole 0 to 100 box about 50, 50, made of twelve
                    // VCurve steps.
                    Elements.Add(new VMove(100.0, 50.0)); Elements.Add(new VCurve(93.3, 75.1, 0.6, 13.5)); Elements.Add(new VCurve(75.1, 93.3, 0.0, 13.1)); Elements.Add(new VCurve(50.0, 100.0, -0.6, 13.5)); Elements.Add(new VCurve(24.9, 93.3, 0.6, 13.5)); Elements.Add(new VCurve(6.7, 75.1, 0.0, 13.1)); Elements.Add(new VCurve(0.0, 50.0, -0.6, 13.5)); Elements.Add(new VCurve(6.7, 24.9, 0.6, 13.5)); Elements.Add(new VCurve(24.9, 6.7, 0.0, 13.1)); Elements.Add(new VCurve(50.0, 0.0, -0.6, 13.5)); Elements.Add(new VCurve(75.1, 6.7, 0.6, 13.5)); Elements.Add(new VCurve(93.3, 24.9, 0.0, 13.1)); Elements.Add(new VCurve(100.0, 50.0, -0.6, 13.5)); Elements.Add(new VClose());
                    break;
            }
            
            // When Index is outside 0 to 4, no branch runs and the list comes back empty.
            return Elements;
        }
    }
}
