/*
 * Builds a bullhorn symbol from two closed subpaths with coordinates between 0 and 100. Index 0 is
 * the full outer outline and Index 1 is a smaller region inside it, traced with the opposite
 * rotation. Each call to Vectors builds a new list from literal coordinates, and any Index other
 * than 0 or 1 gets an empty list.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace  SolbeRia.Art.VSymbols 
{
    public class BullhornSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Bullhorn; }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> fRes = new List<IVElement>();

            switch (Index)
            {

                // Outer outline starting at (92.9, 35.4). The first four curves make a bulge of
                // radius about 7.1 that reaches x = 100 at y = 42.6. Its 45-degree points sit at
                // 92.9 + 7.1 × 0.707 ≈ 97.9. The curves after (85.7, 78.3) carry irregular
                // argument pairs that follow no repeated pattern, so each one has to be edited on
                // its own.
                case 0:
                    fRes.Add(new VMove(92.9, 35.4));
                    fRes.Add(new VCurve(97.9, 37.5, 0, 20.7));
                    fRes.Add(new VCurve(100, 42.6, 0, 20.7));
                    fRes.Add(new VCurve(97.9, 47.6, 0, 20.7));
                    fRes.Add(new VCurve(92.9, 49.7, 0, 20.7));
                    fRes.Add(new VLine(92.9, 71.1));
                    fRes.Add(new VCurve(90.7, 76.2, -1, 20.7));
                    fRes.Add(new VCurve(85.7, 78.3, 1, 20.7));
                    fRes.Add(new VCurve(40.4, 57.1, 8.5, -15.3));
                    fRes.Add(new VCurve(35.3, 60.8, 1.7, -16.6));
                    fRes.Add(new VCurve(33.6, 66.4, 2, -16.8));
                    fRes.Add(new VCurve(35.8, 71.5, -0.5, -19.2));
                    fRes.Add(new VCurve(34.5, 75.2, 4.4, -11.4));
                    fRes.Add(new VCurve(34.9, 78.4, 4.9, -10.9));
                    fRes.Add(new VCurve(36.7, 81.5, -8.9, -8.7));
                    fRes.Add(new VCurve(39.4, 84.3, 5.2, -4));
                    fRes.Add(new VCurve(42.9, 87.1, -10.8, -1.2));
                    fRes.Add(new VCurve(36.6, 91.7, -8.3, 21));
                    fRes.Add(new VCurve(27.2, 92.4, -0.3, 11.4));
                    fRes.Add(new VCurve(19.9, 89.3, 9, 14.6));
                    fRes.Add(new VCurve(18.2, 84.4, -24, -0.8));
                    fRes.Add(new VCurve(16.4, 79.1, 18.5, 0.6));
                    fRes.Add(new VCurve(15.2, 74.2, -15.8, 1.8));
                    fRes.Add(new VCurve(14.3, 68.5, 9.1, 4.6));
                    fRes.Add(new VCurve(14.5, 63, -7.5, 3));
                    fRes.Add(new VCurve(15.7, 56.9, 0, 5.4));
                    // Straight run along y = 56.9 into a block spanning x 0 to 35.7 and y 28.3 to
                    // 56.9. Its corners have radius about 8.9, since 8.9 × (1 − 0.707) ≈ 2.6.
                    fRes.Add(new VLine(8.9, 56.9));
                    fRes.Add(new VCurve(2.6, 54.2, -0.2, 20.7));
                    fRes.Add(new VCurve(0, 47.9, 0.2, 20.7));
                    fRes.Add(new VLine(0, 37.2));
                    fRes.Add(new VCurve(2.6, 30.9, -0.2, 20.7));
                    fRes.Add(new VCurve(8.9, 28.3, 0.2, 20.7));
                    fRes.Add(new VLine(35.7, 28.3));
                    fRes.Add(new VCurve(85.7, 6.9, -9, -17.6));
                    fRes.Add(new VCurve(90.7, 9, -1, 20.7));
                    fRes.Add(new VCurve(92.9, 14, 1, 20.7));
                    // Returns to the start point explicitly before VClose.
                    fRes.Add(new VLine(92.9, 35.4));
                    fRes.Add(new VClose());
                    return fRes;

                // Inner region between x = 42.9 and 85.7. It runs along x = 85.7 toward smaller y,
                // while case 0 runs along its x = 92.9 side toward larger y.
                case 1:
                    fRes.Add(new VMove(85.7, 69.1));
                    fRes.Add(new VLine(85.7, 15.9));
                    fRes.Add(new VCurve(42.9, 35, 7.4, 13.7));
                    fRes.Add(new VLine(42.9, 50.1));
                    fRes.Add(new VCurve(85.7, 69.1, -7, 13.6));
                    fRes.Add(new VClose());

                    return fRes;
            }

            return fRes;
        }

        /// <summary>
        /// Matches the two case labels, 0 and 1, in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 2; }
        }
    }
}
