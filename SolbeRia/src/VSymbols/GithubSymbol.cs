/*
 * Supplies one icon as a single closed outline: a nearly round border with an inner figure cut in
 * at the bottom between x 34.2 and 65.8. Vectors returns that outline for Index 0 and an empty
 * list for any other index, and Count reports 1 to match. Nothing is stored between calls.
 */
using System;
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
    public class GithubSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
        public override Symbols Name { get { return Symbols.Github; } }
        /// <summary>
        /// Only Index 0 produces elements. Any other value, negatives included, skips the if and
        /// returns the new empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> s = new List<IVElement>();
            if (Index == 0)
            {
                // (100,51.1), (50,1.1) and (0,51.1) are each 50 from (50,51.1), so the border
                // follows a circle of radius about 50. Its bottom would fall at y 101.1, outside
                // the 100 square, but the figure replaces that stretch.
                s.Add(new VMove(100, 51.1));
                s.Add(new VCurve(90.5, 80.5, 0.3, 16.3));
                // The outline leaves the round border at (65.8,98.6) and turns in to the figure;
                // the matching return is at (34.2,98.6), so the cut sits evenly about x 50.
                s.Add(new VCurve(65.8, 98.6, 0.4, 16));
                s.Add(new VCurve(63.2, 98.1, 14.1, 24));
                s.Add(new VCurve(62.4, 96.2, -1.1, 21.3));
                // From here to (37.6,86.8), the figure repeats GithubSquareSymbol's case 7 points
                // with y larger by 1.1, so a shape change usually belongs in both places.
                s.Add(new VLine(62.4, 82.4));
                s.Add(new VCurve(59, 73.2, 10.2, -22.1));
                s.Add(new VCurve(65.7, 72, 4.9, -3.8));
                s.Add(new VCurve(71.8, 69.5, -4.2, -6.2));
                s.Add(new VCurve(77.1, 65.1, 2.1, -9.5));
                s.Add(new VCurve(80.6, 58.3, -7.6, -9.5));
                s.Add(new VCurve(81.9, 48.5, -5.4, -7.6));
                s.Add(new VCurve(76.8, 35.1, 1.2, -19.6));
                s.Add(new VCurve(76.2, 21.8, -6.2, -19.9));
                s.Add(new VCurve(71, 22.5, -17.5, -15.5));
                s.Add(new VCurve(65, 25.4, 5.3, -4.7));
                s.Add(new VLine(62.5, 27));
                s.Add(new VCurve(50, 25.3, -0.6, -6.9));
                s.Add(new VCurve(37.5, 27, 0.6, -6.9));
                s.Add(new VCurve(34.7, 25.2, -11.5, -1.4));
                s.Add(new VCurve(29.3, 22.7, -16.5, -3.7));
                s.Add(new VCurve(23.7, 21.8, 18.7, -15.4));
                s.Add(new VCurve(23.2, 35.1, 6.1, -19.6));
                s.Add(new VCurve(18.1, 48.5, -1.2, -19.6));
                s.Add(new VCurve(19.4, 58.3, 5.6, -7.6));
                s.Add(new VCurve(22.9, 65.1, 7.3, -9.1));
                s.Add(new VCurve(28.1, 69.5, -2.1, -9.8));
                s.Add(new VCurve(34.2, 72, 4.2, -6.2));
                s.Add(new VCurve(40.9, 73.2, -4.9, -3.8));
                // The left side stops mirroring the right here and loops out to (13.3,71.6) and
                // back before rejoining at x 37.6.
                s.Add(new VCurve(37.7, 79.9, -6.4, -18.1));
                s.Add(new VCurve(34.8, 80.9, -1.3, 6));
                s.Add(new VCurve(31.1, 81.2, -7.5, 5));
                s.Add(new VCurve(26.8, 79.8, -4.5, 14.9));
                s.Add(new VCurve(23.2, 75.7, -4.9, 12));
                s.Add(new VCurve(20, 72.3, 1.1, -11.2));
                s.Add(new VCurve(16.8, 70.8, 14.1, -9.3));
                s.Add(new VLine(15.5, 70.6));
                s.Add(new VCurve(13.6, 70.9, 20.7, -11));
                s.Add(new VCurve(13.3, 71.6, 8.3, -44.2));
                s.Add(new VCurve(13.9, 72.5, -4.9, -7.6));
                s.Add(new VCurve(14.7, 73.3, 1.8, -6.1));
                s.Add(new VLine(15.2, 73.6));
                s.Add(new VCurve(18, 76.1, -9.9, 12));
                s.Add(new VCurve(20.1, 79.4, 8.6, 6));
                s.Add(new VLine(20.7, 80.9));
                s.Add(new VCurve(23.6, 84.9, 0.9, -15.3));
                s.Add(new VCurve(27.9, 86.9, 1.6, -12));
                s.Add(new VCurve(32.5, 87.3, 2.2, -4.1));
                s.Add(new VCurve(36.1, 87.1, 10.1, -4.7));
                s.Add(new VLine(37.6, 86.8));
                s.Add(new VCurve(37.6, 92.6, -7.3, -0.2));
                s.Add(new VCurve(37.6, 96.2, 44.4, 0.1));
                s.Add(new VCurve(36.8, 98.1, 0.5, 21.9));
                s.Add(new VCurve(34.2, 98.6, -13.4, 23.6));
                // Back on the round border, which runs through (0,51.1), (50,1.1) and (93.3,26) to
                // close at the start point.
                s.Add(new VCurve(9.5, 80.5, -0.4, 16));
                s.Add(new VCurve(0, 51.1, -0.3, 16.3));
                s.Add(new VCurve(6.7, 26, 0.6, 13.5));
                s.Add(new VCurve(24.9, 7.8, 0, 13.1));
                s.Add(new VCurve(50, 1.1, -0.6, 13.5));
                s.Add(new VCurve(75.1, 7.8, 0.6, 13.5));
                s.Add(new VCurve(93.3, 26, 0, 13.1));
                s.Add(new VCurve(100, 51.1, -0.6, 13.5));
                s.Add(new VClose());
            }
            return s;
        }
        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }

}
