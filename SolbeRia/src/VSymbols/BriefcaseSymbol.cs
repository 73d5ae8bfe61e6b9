/*
 * Builds a briefcase icon from four closed paths chosen by index: the handle, the lower box, the
 * lock and the upper body. Vectors fills a new list from one switch case on each call. The
 * coordinates fit the pieces together: the lock sits inside a notch in the box's top edge, and the
 * handle sits inside the body's raised top. Count reports the four indices that yield a path.
 */
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Holds no fields, and its overrides return constants.
    /// </summary>
    public class BriefcaseSymbol : AVSymbol
    {
        public override SymbolCategories Category { get { return SymbolCategories.MiscIcons; } }
        public override Symbols Name { get { return Symbols.Briefcase; } }

        /// <summary>
        /// An Index outside 00–03 matches no case, so the method returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var Elms = new List<IVElement>();
            switch (Index)
            {
                // A rectangle 28.6 wide (x 35.7–64.3) and 7.1 tall (y 14.3–21.4). Its edge at y
                // 21.4 lines up with the shoulders of case 03, and it lies within that case's
                // raised tab (x 28.6–71.4, y 7.1–21.4).
                case 00:
                    //Briefcase Handle
                    Elms.Add(new VMove(35.7, 21.4));
                    Elms.Add(new VLine(64.3, 21.4));
                    Elms.Add(new VLine(64.3, 14.3));
                    Elms.Add(new VLine(35.7, 14.3));
                    Elms.Add(new VLine(35.7, 21.4));
                    Elms.Add(new VClose());
                    break;
                // The top edge is at y 57.1, leaving a 5.3 gap from the bottom of case 03 at y
                // 51.8. The U-shaped notch from x 37.5 to 62.5, reaching to y 69.6, surrounds the
                // lock of case 02.
                case 01:
                    //Briefcase Open Box
                    Elms.Add(new VMove(100.0, 57.1));
                    Elms.Add(new VLine(100.0, 83.9));
                    Elms.Add(new VCurve(97.4, 90.2, -0.2, 20.7));
                    Elms.Add(new VCurve(91.1, 92.9, 0.2, 20.7));
                    Elms.Add(new VLine(8.9, 92.9));
                    Elms.Add(new VCurve(2.6, 90.2, -0.2, 20.7));
                    Elms.Add(new VCurve(0.0, 83.9, 0.2, 20.7));
                    Elms.Add(new VLine(0.0, 57.1));
                    Elms.Add(new VLine(37.5, 57.1));
                    Elms.Add(new VLine(37.5, 66.1));
                    Elms.Add(new VCurve(38.6, 68.6, -1.0, -20.7));
                    Elms.Add(new VCurve(41.1, 69.6, 1.0, -20.7));
                    Elms.Add(new VLine(58.9, 69.6));
                    Elms.Add(new VCurve(61.4, 68.6, -1.0, -20.7));
                    Elms.Add(new VCurve(62.5, 66.1, 1.0, -20.7));
                    Elms.Add(new VLine(62.5, 57.1));
                    Elms.Add(new VLine(100.0, 57.1));
                    Elms.Add(new VClose());
                    break;
                // Centred on x 50, since 42.9 + 57.1 = 100, and spanning y 57.1–64.3. It therefore
                // fits inside the notch of case 01 with 5.4 to spare on each side (42.9 − 37.5).
                case 02:
                    //Briefcase Lock
                    Elms.Add(new VMove(57.1, 57.1));
                    Elms.Add(new VLine(57.1, 64.3));
                    Elms.Add(new VLine(42.9, 64.3));
                    Elms.Add(new VLine(42.9, 57.1));
                    Elms.Add(new VLine(57.1, 57.1));
                    Elms.Add(new VClose());
                    break;
                // The shoulders at y 21.4 step out to a tab running from y 12.5 to 7.1 between x
                // 28.6 and 71.4. The bottom edge at y 51.8 spans the full width, from 0 to 100.
                case 03:
                    //Briefcase Body 
                    Elms.Add(new VMove(100.0, 30.4));
                    Elms.Add(new VLine(100.0, 51.8));
                    Elms.Add(new VLine(0.0, 51.8));
                    Elms.Add(new VLine(0.0, 30.4));
                    Elms.Add(new VCurve(2.6, 24.1, -0.2, 20.7));
                    Elms.Add(new VCurve(8.9, 21.4, 0.2, 20.7));
                    Elms.Add(new VLine(28.6, 21.4));
                    Elms.Add(new VLine(28.6, 12.5));
                    Elms.Add(new VCurve(30.1, 8.7, 0.3, 20.7));
                    Elms.Add(new VCurve(33.9, 7.1, -0.3, 20.7));
                    Elms.Add(new VLine(66.1, 7.1));
                    Elms.Add(new VCurve(69.9, 8.7, 0.3, 20.7));
                    Elms.Add(new VCurve(71.4, 12.5, -0.3, 20.7));
                    Elms.Add(new VLine(71.4, 21.4));
                    Elms.Add(new VLine(91.1, 21.4));
                    Elms.Add(new VCurve(97.4, 24.1, -0.2, 20.7));
                    Elms.Add(new VCurve(100.0, 30.4, 0.2, 20.7));
                    Elms.Add(new VClose());
                    break;
            }
            return Elms;
        }
        /// <summary>
        /// Equals the four case labels, 00 to 03.
        /// </summary>
        public override int Count { get { return 4; } }
    }
}
