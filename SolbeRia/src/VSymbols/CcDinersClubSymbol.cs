/*
 * Supplies one icon as five numbered lists of drawing elements. Vectors builds a new list for the
 * requested index, appends that case's fixed elements in order and returns it, without reading
 * Options. Count tells how many indexes are filled, and Category and Name are fixed lookup values.
 * Every case starts with a VMove and ends with a VClose.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Cc Diners Club.
    /// </summary>
    public class CcDinersClubSymbol : AVSymbol
    {
        public override SymbolCategories Category =>
            SymbolCategories.PaymentIcons;


        public override Symbols Name =>
            Symbols.CcDinersClub;


        /// <summary>
        /// Indexes other than 0 to 4 fall through the switch and yield an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Result = new List<IVElement>();


            switch (Index)
            {
                // Cases 0 and 1 mirror each other about x = 43. Each has a straight edge, at x
                // 37.2 or 48.8 (both 5.8 from 43), running between y 34.9 and 65, and curves that
                // bulge out to x 26.9 or 59.1 at y 50.
                case 0:
                    Result.Add(new VMove(37.2, 65));
                    Result.Add(new VLine(37.2, 34.9));
                    Result.Add(new VCurve(29.8, 40.8, -0.4, -15.2));
                    Result.Add(new VCurve(26.9, 50, -0.4, -15.7));
                    Result.Add(new VCurve(29.8, 59.1, 0.4, -15.7));
                    Result.Add(new VCurve(37.2, 65, 0.5, -15.5));
                    Result.Add(new VClose());
                    break;

                case 1:
                    Result.Add(new VMove(59.1, 50));
                    Result.Add(new VCurve(56.2, 40.8, 0.4, -15.7));
                    Result.Add(new VCurve(48.8, 34.9, 0.4, -15.2));
                    Result.Add(new VLine(48.8, 65));
                    Result.Add(new VCurve(56.2, 59.1, -0.4, -15.2));
                    Result.Add(new VCurve(59.1, 50, -0.4, -15.7));
                    Result.Add(new VClose());
                    break;

                // Case 2 is a closed loop of 13 curves centred near (43, 50). It reaches 25.4
                // either side horizontally (17.6 to 68.4) and about 25.5 vertically (24.5 to
                // 75.4), and cases 0 and 1 sit inside it.
                case 2:
                    Result.Add(new VMove(68.4, 50));
                    Result.Add(new VCurve(65, 62.7, 0.5, 13.5));
                    Result.Add(new VCurve(55.8, 72, 0, 13.2));
                    Result.Add(new VCurve(43, 75.4, -0.5, 13.5));
                    Result.Add(new VCurve(33.1, 73.4, 0.2, 10.3));
                    Result.Add(new VCurve(25, 67.9, 1.6, 9.6));
                    Result.Add(new VCurve(19.6, 59.8, -1.6, 9.6));
                    Result.Add(new VCurve(17.6, 50, -0.2, 10.3));
                    Result.Add(new VCurve(21, 37.2, 0.5, 13.5));
                    Result.Add(new VCurve(30.3, 27.9, 0, 13.2));
                    Result.Add(new VCurve(43, 24.5, -0.5, 13.5));
                    Result.Add(new VCurve(55.8, 27.9, 0.5, 13.5));
                    Result.Add(new VCurve(65, 37.2, 0, 13.2));
                    Result.Add(new VCurve(68.4, 50, -0.5, 13.5));
                    Result.Add(new VClose());
                    break;

                // Case 3 spans x 14.9 to 85.1 and y 22.2 to 77.8, with straight runs from x 43 to
                // 56 along y 22.2 and along y 77.8. Because of these runs it reaches 42.1 past
                // case 2's centre on the larger-x side but only 28.1 on the other.
                case 3:
                    Result.Add(new VMove(85.1, 50.3));
                    Result.Add(new VCurve(82.7, 38.9, 0.9, -10.8));
                    Result.Add(new VCurve(76.3, 30, 2.1, -10.4));
                    Result.Add(new VCurve(67, 24.3, -1.4, -9));
                    Result.Add(new VCurve(56, 22.2, -0.1, -9.5));
                    Result.Add(new VLine(43, 22.2));
                    Result.Add(new VCurve(28.9, 25.7, 1.2, -12.8));
                    Result.Add(new VCurve(18.7, 35.7, -0.7, -13.8));
                    Result.Add(new VCurve(14.9, 50.3, -2, -13.6));
                    Result.Add(new VCurve(18.7, 64, 0.1, -13.7));
                    Result.Add(new VCurve(28.9, 74.1, -0.2, -13.2));
                    Result.Add(new VCurve(43, 77.8, -0.4, -13.3));
                    Result.Add(new VLine(56, 77.8));
                    Result.Add(new VCurve(66.9, 75.6, -0.7, -9.9));
                    Result.Add(new VCurve(76.3, 69.7, 1.5, -8.9));
                    Result.Add(new VCurve(82.7, 60.9, -1.1, -9.8));
                    Result.Add(new VCurve(85.1, 50.3, 0.5, -11.2));
                    Result.Add(new VClose());
                    break;

                // Case 4 is the outer rounded rectangle, spanning x 0 to 100 and y 16.7 to 83.3,
                // with corner points 5.6 in from each x end. Its element list is identical to case
                // 5 of CcJcbSymbol.
                case 4:
                    Result.Add(new VMove(100, 22.2));
                    Result.Add(new VLine(100, 77.8));
                    Result.Add(new VCurve(98.4, 81.7, -1, 20.7));
                    Result.Add(new VCurve(94.4, 83.3, 1, 20.7));
                    Result.Add(new VLine(5.6, 83.3));
                    Result.Add(new VCurve(1.6, 81.7, -1, 20.7));
                    Result.Add(new VCurve(0, 77.8, 1, 20.7));
                    Result.Add(new VLine(0, 22.2));
                    Result.Add(new VCurve(1.6, 18.3, -1, 20.7));
                    Result.Add(new VCurve(5.6, 16.7, 1, 20.7));
                    Result.Add(new VLine(94.4, 16.7));
                    Result.Add(new VCurve(98.4, 18.3, -1, 20.7));
                    Result.Add(new VCurve(100, 22.2, 1, 20.7));
                    Result.Add(new VClose());
                    break;
            }

            return Result;
        }


        /// <summary>
        /// This value must match the five cases in Vectors.
        /// </summary>
        public override int Count
        {
            get { return 5; }
        }
    }
}
