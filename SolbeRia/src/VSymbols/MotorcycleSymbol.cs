/*
 * Describes the motorcycle transportation icon as three closed contours of move, line, curve and
 * close elements. A caller reads Count and then asks Vectors for each index from 0 to Count - 1,
 * receiving a newly built list each time; no state is kept between calls. Contour 0 is the main
 * outline, spanning x 0 to 99.5 and y 22.2 to 77.5. Contours 1 and 2 are near-circular shapes that
 * lie inside its left and right ends.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Type is not overridden here, so the value AVSymbol provides applies.
    /// </summary>
    public class MotorcycleSymbol: AVSymbol
    {
		#region Properties

		public override SymbolCategories Category
		{
			get { return SymbolCategories.TransportationIcons; }
		}

		public override Symbols Name
		{
			get { return Symbols.Motorcycle; }
		}

		#region Abstarct methods implementation

		/// <summary>
		/// Index picks a contour through the switch. Any value other than 0, 1 or 2 matches no
		/// case, and the method returns the empty list it started with.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> list = new List<IVElement>();

            switch (Index) {
                // The outline starts and ends at (99.5, 55.9). Its leftmost point (0, 58.2) and
                // the points (19.4, 38.8) and (19.4, 77.5) all lie about 19.4 from (19.4, 58.2),
                // which is also the centre of contour 1.
                case (0):
                    list.Add(new VMove(99.5, 55.9));
                    list.Add(new VCurve(98.5, 64.5, 0.6, 11.7));
                    list.Add(new VCurve(94.2, 71.6, 2.0, 10.7));
                    list.Add(new VCurve(87.4, 76.2, -1.8, 10.7));
                    list.Add(new VCurve(78.9, 77.5, -0.6, 11.5));
                    list.Add(new VCurve(66.8, 72.1, -0.5, 18.2));
                    list.Add(new VCurve(61, 60.2, 0.6, 18.4));
                    list.Add(new VCurve(62.2, 51.1, 1.1, 12.4));
                    list.Add(new VCurve(67.3, 43.8, 0.2, 11.7));
                    list.Add(new VLine(64.2, 39.1));
                    list.Add(new VCurve(57.7, 47.5, -0.3, -10.8));
                    list.Add(new VCurve(55.3, 58.1, -0.7, -11.4));
                    list.Add(new VCurve(54.5, 60.1, 0.1, 19.9));
                    list.Add(new VCurve(52.6, 60.9, -0.1, 21.5));
                    // The lines to (41.5, 60.9) and then (38.5, 60.9) share one y value, so
                    // together they form a single straight run.
                    list.Add(new VLine(41.5, 60.9));
                    list.Add(new VLine(38.5, 60.9));
                    list.Add(new VCurve(32.1, 72.8, -0.3, 18.6));
                    list.Add(new VCurve(19.4, 77.5, -0.1, 18.8));
                    list.Add(new VCurve(5.7, 71.9, -0.2, 20.7));
                    list.Add(new VCurve(0, 58.2, 0.2, 20.7));
                    list.Add(new VCurve(5.7, 44.5, -0.2, 20.7));
                    list.Add(new VCurve(19.4, 38.8, 0.2, 20.7));
                    list.Add(new VCurve(25.9, 40, -1.5, 8.6));
                    list.Add(new VLine(27, 38));
                    list.Add(new VCurve(13.8, 33.3, -2.6, -19));
                    list.Add(new VLine(11.1, 33.3));
                    list.Add(new VCurve(9.1, 32.4, -1.0, 20.7));
                    list.Add(new VCurve(8.3, 30.5, 1.0, 20.7));
                    list.Add(new VCurve(9.1, 28.6, -1.0, 20.7));
                    list.Add(new VCurve(11.1, 27.7, 1.0, 20.7));
                    list.Add(new VLine(16.6, 27.7));
                    list.Add(new VCurve(22.9, 28.3, 3.3, 5.0));
                    list.Add(new VCurve(27.9, 30.0, 5.3, 6.7));
                    list.Add(new VCurve(31.0, 31.7, 17.8, 2.5));
                    list.Add(new VCurve(33.2, 33.3, -8.0, 1.6));
                    // The path runs straight along y 33.3 from x 33.2 to 60.3, splitting that run
                    // at x 55.3.
                    list.Add(new VLine(55.3, 33.3));
                    list.Add(new VLine(60.3, 33.3));
                    list.Add(new VLine(56.6, 27.7));
                    list.Add(new VLine(47, 27.7));
                    list.Add(new VCurve(44.9, 26.8, 0.6, 23.2));
                    list.Add(new VCurve(44.3, 24.5, -1.0, 23.1));
                    list.Add(new VCurve(45.3, 22.8, -1.0, 19.1));
                    list.Add(new VCurve(47.2, 22.2, 0.2, 17.4));
                    list.Add(new VLine(58.1, 22.2));
                    list.Add(new VCurve(60.4, 23.4, -1.3, 25.7));
                    list.Add(new VLine(63.4, 28));
                    list.Add(new VLine(68.4, 23));
                    list.Add(new VCurve(70.3, 22.2, -0.1, 20.7));
                    list.Add(new VLine(74.7, 22.2));
                    list.Add(new VCurve(76.7, 23, -1.0, 20.7));
                    list.Add(new VCurve(77.5, 25, 1.0, 20.7));
                    list.Add(new VLine(77.5, 30.5));
                    list.Add(new VCurve(76.7, 32.4, -1.0, 20.7));
                    list.Add(new VCurve(74.7, 33.3, 1.0, 20.7));
                    list.Add(new VLine(67, 33.3));
                    list.Add(new VLine(71.9, 40.7));
                    list.Add(new VCurve(83.8, 39.1, -0.2, 16.4));
                    list.Add(new VCurve(94.4, 45, -0.5, 16.6));
                    list.Add(new VCurve(99.5, 55.9, 0.4, 16.4));
                    list.Add(new VClose());
                    break;
                // Contour 1 is centred near (19.4, 58.2). Its points (19.4, 72), (5.5, 58.2) and
                // (19.4, 44.3) lie about 13.8 to 13.9 from that centre, which keeps it inside the
                // outline's 19.4 radius around the same point. A straight cut runs from (19.4,
                // 60.9) to (23.3, 44.9).
                case (1):
                    list.Add(new VMove(19.4, 72));
                    list.Add(new VCurve(28.1, 68.9, 0.2, -17.9));
                    list.Add(new VCurve(32.9, 60.9, 0.2, -17.6));
                    list.Add(new VLine(19.4, 60.9));
                    list.Add(new VCurve(17, 59.6, -1.7, 27.2));
                    list.Add(new VCurve(16.9, 56.9, 1.2, 27.8));
                    list.Add(new VLine(23.3, 44.9));
                    list.Add(new VCurve(19.4, 44.3, 2.6, -6.8));
                    list.Add(new VCurve(9.6, 48.4, -0.2, -20.7));
                    list.Add(new VCurve(5.5, 58.2, 0.2, -20.7));
                    list.Add(new VCurve(9.6, 67.9, -0.2, -20.7));
                    list.Add(new VCurve(19.4, 72, 0.2, -20.7));
                    list.Add(new VClose());
                    break;
                // Contour 2 is built the same way on the right, centred near (80.2, 58.2), with
                // (80.2, 72) and (94.1, 58.2) about 13.8 to 13.9 away. Its centre therefore sits
                // 60.8 to the right of contour 1's.
                case (2):
                    list.Add(new VMove(80.2, 72));
                    list.Add(new VCurve(90, 67.9, -0.2, -20.7));
                    list.Add(new VCurve(94.1, 58.2, 0.2, -20.7));
                    list.Add(new VCurve(90, 48.4, -0.2, -20.7));
                    list.Add(new VCurve(80.2, 44.3, 0.2, -20.7));
                    list.Add(new VCurve(75, 45.4, -2.3, -9.5));
                    list.Add(new VLine(82.5, 56.6));
                    list.Add(new VCurve(83, 58.7, 1.1, 20.2));
                    list.Add(new VCurve(81.8, 60.5, 0.5, 21.6));
                    list.Add(new VCurve(80.2, 60.9, -3.4, 16.3));
                    list.Add(new VCurve(78, 59.7, 0.8, 27.8));
                    list.Add(new VLine(70.4, 48.4));
                    list.Add(new VCurve(66.4, 58.2, 0.7, -20.4));
                    list.Add(new VCurve(70.5, 67.9, -0.2, -20.7));
                    list.Add(new VCurve(80.2, 72, 0.2, -20.7));
                    list.Add(new VClose());
                    break;
            }

            return list;
        }

        /// <summary>
        /// Reports 3 to match cases 0 to 2 in Vectors, so the two must be changed together.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

		#endregion

		#endregion
	}

}
