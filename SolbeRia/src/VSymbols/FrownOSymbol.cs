/*
 * Draws a frowning face from five closed paths: a downturned mouth, two eyes, and two concentric
 * circles of radius 41.7 and 50 around (50, 50). Vectors selects one path by index 0 to 4, and
 * Count reports five so callers can request each in turn. An index outside that range yields an
 * empty list. Every path is mirror-symmetric about x = 50, or paired with its mirror image.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class FrownOSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.PeopleIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.FrownO; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();
            switch (Index)
            {
                // Mouth band symmetric about x = 50, since its tips at x 73.8 and 26.2 sum to 100.
                // One edge runs from the right tip through (50, 62.5) to the left tip, and the
                // other returns through (50, 54.2), giving a band 8.3 thick at the centre.
                case 0:
                    ret.Add(new VMove(73.8, 71.7));
                    ret.Add(new VCurve(73.6, 74.8, -0.2, 20.6));
                    ret.Add(new VCurve(71.2, 76.9, 0.2, 20.8));
                    ret.Add(new VCurve(68, 76.6, -0.6, 20.4));
                    ret.Add(new VCurve(65.9, 74.2, -0.4, 21.4));
                    ret.Add(new VCurve(59.9, 65.7, 0, -16.4));
                    ret.Add(new VCurve(50, 62.5, -0.1, -16.4));
                    ret.Add(new VCurve(40.1, 65.7, 0.1, -16.4));
                    ret.Add(new VCurve(34.1, 74.2, 0, -16.4));
                    ret.Add(new VCurve(32.1, 76.6, 0.9, 21.1));
                    ret.Add(new VCurve(28.9, 76.9, 0.2, 20.6));
                    ret.Add(new VCurve(26.4, 74.8, 0.9, 21.1));
                    ret.Add(new VCurve(26.2, 71.7, 0.2, 20.6));
                    ret.Add(new VCurve(35.2, 59, 0.3, 16.6));
                    ret.Add(new VCurve(50, 54.2, -0.4, 16.4));
                    ret.Add(new VCurve(64.8, 59, 0.4, 16.4));
                    ret.Add(new VCurve(73.8, 71.7, -0.3, 16.6));
                    ret.Add(new VClose());
                    break;
                // Left eye: eight curves around the centre (33.3, 33.3) with radius about 8.4,
                // from 41.7 - 33.3. The right eye in case 2 is the same shape moved to centre
                // (66.7, 33.3), a shift of 33.4 along x.
                case 1:
                    ret.Add(new VMove(41.7, 33.3));
                    ret.Add(new VCurve(39.2, 39.2, 0, 20.7));
                    ret.Add(new VCurve(33.3, 41.7, 0, 20.7));
                    ret.Add(new VCurve(27.4, 39.2, 0, 20.7));
                    ret.Add(new VCurve(25, 33.3, 0, 20.7));
                    ret.Add(new VCurve(27.4, 27.4, 0, 20.7));
                    ret.Add(new VCurve(33.3, 25, 0, 20.7));
                    ret.Add(new VCurve(39.2, 27.4, 0, 20.7));
                    ret.Add(new VCurve(41.7, 33.3, 0, 20.7));
                    ret.Add(new VClose());
                    break;
                case 2:
                    ret.Add(new VMove(75, 33.3));
                    ret.Add(new VCurve(72.6, 39.2, 0, 20.7));
                    ret.Add(new VCurve(66.7, 41.7, 0, 20.7));
                    ret.Add(new VCurve(60.8, 39.2, 0, 20.7));
                    ret.Add(new VCurve(58.3, 33.3, 0, 20.7));
                    ret.Add(new VCurve(60.8, 27.4, 0, 20.7));
                    ret.Add(new VCurve(66.7, 25, 0, 20.7));
                    ret.Add(new VCurve(72.6, 27.4, 0, 20.7));
                    ret.Add(new VCurve(75, 33.3, 0, 20.7));
                    ret.Add(new VClose());
                    break;
                // Inner rim of radius 41.7 (91.7 - 50), traced from (91.7, 50) toward smaller y.
                // This is the opposite turn to the outer circle in case 4, which heads from (100,
                // 50) toward larger y.
                case 3:
                    ret.Add(new VMove(91.7, 50));
                    ret.Add(new VCurve(88.3, 33.8, 0.2, -10.3));
                    ret.Add(new VCurve(79.5, 20.5, 1.7, -9.6));
                    ret.Add(new VCurve(66.2, 11.7, -1.7, -9.6));
                    ret.Add(new VCurve(50, 8.3, -0.2, -10.3));
                    ret.Add(new VCurve(33.8, 11.7, 0.2, -10.3));
                    ret.Add(new VCurve(20.5, 20.5, 1.7, -9.6));
                    ret.Add(new VCurve(11.7, 33.8, -1.7, -9.6));
                    ret.Add(new VCurve(8.3, 50, -0.2, -10.3));
                    ret.Add(new VCurve(11.7, 66.2, 0.2, -10.3));
                    ret.Add(new VCurve(20.5, 79.5, 1.7, -9.6));
                    ret.Add(new VCurve(33.8, 88.3, -1.7, -9.6));
                    ret.Add(new VCurve(50, 91.7, -0.2, -10.3));
                    ret.Add(new VCurve(66.2, 88.3, 0.2, -10.3));
                    ret.Add(new VCurve(79.5, 79.5, 1.7, -9.6));
                    ret.Add(new VCurve(88.3, 66.2, -1.7, -9.6));
                    ret.Add(new VCurve(91.7, 50, -0.2, -10.3));
                    ret.Add(new VClose());
                    break;
                // Outer circle filling the whole 0 to 100 box with radius 50, drawn with twelve
                // curves against the sixteen of the inner rim.
                case 4:
                    ret.Add(new VMove(100, 50));
                    ret.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    ret.Add(new VCurve(75.1, 93.3, 0, 13.1));
                    ret.Add(new VCurve(50, 100, -0.6, 13.5));
                    ret.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    ret.Add(new VCurve(6.7, 75.1, 0, 13.1));
                    ret.Add(new VCurve(0, 50, -0.6, 13.5));
                    ret.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    ret.Add(new VCurve(24.9, 6.7, 0, 13.1));
                    ret.Add(new VCurve(50, 0, -0.6, 13.5));
                    ret.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    ret.Add(new VCurve(93.3, 24.9, 0, 13.1));
                    ret.Add(new VCurve(100, 50, -0.6, 13.5));
                    ret.Add(new VClose());
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Five, matching cases 0 to 4 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
