/*
 * Supplies the vector outline of a brand icon as three closed paths, each requested by index 0 to
 * 2 through Vectors. Count reports that three exist so a caller can loop over them. Each path is a
 * list of move, line and curve elements ending in a close. Any index outside 0 to 2 falls through
 * the switch and yields an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class FoursquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.BrandIcons; }
        }

        public override Symbols Name { get { return Symbols.Foursquare; } }

        /// <summary>
        /// Builds a new list on every call, so a caller that edits one result does not change later
        /// ones. The first two numbers of each element are a point lying within 0 to 100 on both
        /// axes. The two further numbers on each VCurve can be large or negative and are passed
        /// through as written.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var ret = new List<IVElement>();

            switch (Index)
            {
                // Inner shape: its points stay within x 24.8 to 73.4 and y 11 to 80.3, inside the
                // span of path 1, and it starts and ends at (71.2, 26).
                case 0:
                    ret.Add(new VMove(71.2, 26d));
                    ret.Add(new VLine(73.4, 14.4));
                    ret.Add(new VCurve(72.9, 12, 2.1, -24.2));
                    ret.Add(new VCurve(70.8, 11, 1.5, -23.6));
                    ret.Add(new VLine(28.1, 11));
                    ret.Add(new VCurve(25.8, 12, 0, -22.1));
                    ret.Add(new VCurve(24.8, 14.2, 4, -19.3));
                    ret.Add(new VLine(24.8, 80.3));
                    ret.Add(new VCurve(25.2, 80.3, -31.1, -113.5));
                    ret.Add(new VLine(42.7, 59.2));
                    ret.Add(new VCurve(44.9, 57.2, 18, 8.5));
                    ret.Add(new VCurve(47.8, 56.7, -17.1, 10.5));
                    ret.Add(new VLine(62.1, 56.7));
                    ret.Add(new VCurve(64.4, 55.9, 1.5, -20.2));
                    ret.Add(new VCurve(65.4, 54.1, 8.4, -15.2));
                    ret.Add(new VCurve(67.7, 42.7, 17.9, 0.6));
                    ret.Add(new VCurve(67, 40.3, -4.2, -23.2));
                    ret.Add(new VCurve(64.8, 39.1, 4.7, -23.6));
                    ret.Add(new VLine(47.2, 39.1));
                    ret.Add(new VCurve(44.3, 38, 2.2, 20.7));
                    ret.Add(new VCurve(43.1, 35.1, -2.2, 20.7));
                    ret.Add(new VLine(43.1, 32.6));
                    ret.Add(new VCurve(44.3, 29.7, 2.6, 21.1));
                    ret.Add(new VCurve(47.2, 28.6, -2.6, 20.3));
                    ret.Add(new VLine(67.9, 28.6));
                    ret.Add(new VCurve(70, 27.8, -5.2, -17.3));
                    ret.Add(new VCurve(71.2, 26, 8.1, -18.2));
                    ret.Add(new VClose());
                    break;
                // Outer outline spanning x 13.9 to 84.8 and y 0 to 99.8; it begins and ends at
                // (84.8, 12.7), the same point where path 2 starts.
                case 1:
                    ret.Add(new VMove(84.8, 12.7));
                    ret.Add(new VCurve(81.6, 28.7, -22.6, -0.1));
                    ret.Add(new VCurve(77.4, 49.7, 5.3, 0));
                    ret.Add(new VCurve(75.3, 60.1, 40.1, 0.3));
                    ret.Add(new VCurve(74.8, 62.1, 17.6, 0.3));
                    ret.Add(new VCurve(74, 64, -19.4, 4));
                    ret.Add(new VCurve(72.5, 66, 8.9, 10.4));
                    ret.Add(new VCurve(70.2, 67.2, -11, 7.3));
                    ret.Add(new VCurve(66.7, 67.8, -5.3, 9.5));
                    ret.Add(new VLine(50.4, 67.8));
                    ret.Add(new VCurve(49.1, 68.4, -1, -22.3));
                    ret.Add(new VCurve(23.6, 98.1, -48.2, 0));
                    ret.Add(new VCurve(20.1, 99.8, -2.8, 19.7));
                    ret.Add(new VCurve(17.2, 99.5, 23.5, 15.6));
                    ret.Add(new VCurve(13.9, 93.6, -9, 33.1));
                    ret.Add(new VLine(13.9, 9));
                    ret.Add(new VCurve(16.1, 2.8, -2.8, 17.5));
                    ret.Add(new VCurve(23.3, 0, -9.1, 23.4));
                    ret.Add(new VLine(76.6, 0));
                    ret.Add(new VCurve(84.2, 3.2, 13.7, 26.6));
                    ret.Add(new VCurve(84.8, 12.7, -15.5, 18));
                    ret.Add(new VClose());
                    break;
                // Retraces the right edge of path 1 backward: it runs straight to (75.3, 60.1),
                // then curves through (77.4, 49.7) and (81.6, 28.7) back to (84.8, 12.7), the
                // points path 1 passes in the other order. Each curve's trailing pair is the
                // negated pair of the matching segment in path 1; for example, path 1's (-22.6,
                // -0.1) into (81.6, 28.7) returns here as (22.6, 0.1) into (84.8, 12.7).
                case 2:
                    ret.Add(new VMove(84.8, 12.7));
                    ret.Add(new VLine(75.3, 60.1));
                    ret.Add(new VCurve(77.4, 49.7, -40.1, -0.3));
                    ret.Add(new VCurve(81.6, 28.7, -5.3, 0));
                    ret.Add(new VCurve(84.8, 12.7, 22.6, 0.1));
                    ret.Add(new VClose());
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Must match the cases in Vectors; raising it without adding a case makes the new index
        /// return an empty list.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }
    }
}
