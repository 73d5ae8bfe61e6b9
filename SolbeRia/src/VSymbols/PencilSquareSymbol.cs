/*
 * Supplies the pencil-in-a-square icon of the ArtIcons category as five closed outlines selected
 * by index 0 to 4, matching Count. Case 4 is a rounded square spanning the full 0 to 100 range on
 * both axes, and the points of cases 0 to 3 lie inside it. Each Vectors call returns a newly built
 * list, which is empty for any index without a case.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class PencilSquareSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.ArtIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.PencilSquare; }
        }

        /// <summary>
        /// Returns the elements of one outline in order; the list is new on each call.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> vs = new List<IVElement>();
            switch (Index)
            {
                // Straight edges only. Its last point (22.9, 67.2) is not its start (26.3, 63.8),
                // and only the VClose follows the final VLine.
                case 0:
                    vs.Add(new VMove(26.3, 63.8));
                    vs.Add(new VLine(36.2, 73.7));
                    vs.Add(new VLine(32.8, 77.1));
                    vs.Add(new VLine(29.2, 77.1));
                    vs.Add(new VLine(29.2, 70.8));
                    vs.Add(new VLine(22.9, 70.8));
                    vs.Add(new VLine(22.9, 67.2));
                    vs.Add(new VClose());
                    break;

                // Every VCurve here ends with the pair 11.7 and 50.5, with the sign of the 11.7
                // alternating. The path starts and ends at (53.3, 38.4).
                case 1:
                    vs.Add(new VMove(53.3, 38.4));
                    vs.Add(new VCurve(53.1, 40.4, -11.7, 50.5));
                    vs.Add(new VLine(34.1, 59.3));
                    vs.Add(new VCurve(32.2, 59.5, 11.7, 50.5));
                    vs.Add(new VCurve(32.4, 57.6, -11.7, 50.5));
                    vs.Add(new VLine(51.3, 38.6));
                    vs.Add(new VCurve(53.3, 38.4, 11.7, 50.5));
                    vs.Add(new VClose());
                    break;

                // Only VLine steps, returning to the start (35.4, 83.3) before VClose.
                case 2:
                    vs.Add(new VMove(35.4, 83.3));
                    vs.Add(new VLine(70.8, 47.9));
                    vs.Add(new VLine(52.1, 29.2));
                    vs.Add(new VLine(16.7, 64.6));
                    vs.Add(new VLine(16.7, 83.3));
                    vs.Add(new VLine(35.4, 83.3));
                    vs.Add(new VClose());
                    break;

                // Ends at (56.2, 25) rather than back at its start (75, 43.7).
                case 3:
                    vs.Add(new VMove(75, 43.7));
                    vs.Add(new VLine(81, 37.8));
                    vs.Add(new VCurve(82.8, 33.3, -0.3, -20.7));
                    vs.Add(new VCurve(81, 28.9, 0.3, -20.7));
                    vs.Add(new VLine(71.1, 19));
                    vs.Add(new VCurve(66.7, 17.2, -0.3, -20.7));
                    vs.Add(new VCurve(62.2, 19, 0.3, -20.7));
                    vs.Add(new VLine(56.2, 25));
                    vs.Add(new VClose());
                    break;

                // Rounded square built from the same elements as case 1 of PhoneSquareSymbol.
                // Straight edges stop at 18.7 and 81.2 and are joined by curves through points
                // such as (94.5, 94.5).
                case 4:
                    vs.Add(new VMove(100, 18.7));
                    vs.Add(new VLine(100, 81.2));
                    vs.Add(new VCurve(94.5, 94.5, -0.1, 20.7));
                    vs.Add(new VCurve(81.2, 100, 0.1, 20.7));
                    vs.Add(new VLine(18.8, 100));
                    vs.Add(new VCurve(5.5, 94.5, -0.1, 20.7));
                    vs.Add(new VCurve(0, 81.2, 0.1, 20.7));
                    vs.Add(new VLine(0, 18.7));
                    vs.Add(new VCurve(5.5, 5.5, -0.1, 20.7));
                    vs.Add(new VCurve(18.8, 0, 0.1, 20.7));
                    vs.Add(new VLine(81.2, 0));
                    vs.Add(new VCurve(94.5, 5.5, -0.1, 20.7));
                    vs.Add(new VCurve(100, 18.7, 0.1, 20.7));
                    vs.Add(new VClose());
                    break;

                default:
                    break;
            }

            return vs;
        }

        /// <summary>
        /// Equals the five cases 0 to 4 in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
