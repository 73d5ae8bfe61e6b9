/*
 * Builds a clock face from three closed paths on a 0–100 grid, chosen by a switch on Index. Part 0
 * is the pair of hands, part 1 an inner circle and part 2 an outer circle. Parts 1 and 2 share the
 * centre (50,50) and are walked in opposite directions. Count returns 3, and any other index
 * yields an empty list.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class ClockOSymbol : AVSymbol
    {
        #region AVSymbol Overrides

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TimeIcons;
            }
        }
        public override Symbols Name
        {
            get
            {
                return Symbols.ClockO;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // The hands form one L-shaped outline. An upright bar spans x 50–58.3 from y
                    // 25 to 58.3, and a crossbar spans y 50–58.3 reaching to x 33.3. Each end and
                    // the outer corner are rounded by a pair of curves.
                    ret.Add(new VMove(58.3, 27.1));
                    ret.Add(new VLine(58.3, 56.2));
                    ret.Add(new VCurve(57.7, 57.7, 2.8, 20.7));
                    ret.Add(new VCurve(56.2, 58.3, -2.8, 20.7));
                    ret.Add(new VLine(35.4, 58.3));
                    ret.Add(new VCurve(33.9, 57.7, 2.8, 20.7));
                    ret.Add(new VCurve(33.3, 56.2, -2.8, 20.7));
                    ret.Add(new VLine(33.3, 52.1));
                    ret.Add(new VCurve(33.9, 50.6, 2.8, 20.7));
                    ret.Add(new VCurve(35.4, 50, -2.8, 20.7));
                    ret.Add(new VLine(50, 50));
                    ret.Add(new VLine(50, 27.1));
                    ret.Add(new VCurve(50.6, 25.6, 2.8, 20.7));
                    ret.Add(new VCurve(52.1, 25, -2.8, 20.7));
                    ret.Add(new VLine(56.2, 25));
                    ret.Add(new VCurve(57.7, 25.6, 2.8, 20.7));
                    ret.Add(new VCurve(58.3, 27.1, -2.8, 20.7));
                    ret.Add(new VClose());
                    break;
                case 1:
                    // The inner circle has radius 35.4, with twelve curves through points every 30
                    // around the centre; for example, (50,14.6) lies 35.4 from (50,50). It leaves
                    // (85.4,50) towards smaller y, the reverse of part 2.
                    ret.Add(new VMove(85.4, 50));
                    ret.Add(new VCurve(80.7, 32.2, 0.6, -13.5));
                    ret.Add(new VCurve(67.8, 19.3, 0, -13.1));
                    ret.Add(new VCurve(50, 14.6, -0.6, -13.5));
                    ret.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
                    ret.Add(new VCurve(19.3, 32.2, 0, -13.1));
                    ret.Add(new VCurve(14.6, 50, -0.6, -13.5));
                    ret.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
                    ret.Add(new VCurve(32.2, 80.7, 0, -13.1));
                    ret.Add(new VCurve(50, 85.4, -0.6, -13.5));
                    ret.Add(new VCurve(67.8, 80.7, 0.6, -13.5));
                    ret.Add(new VCurve(80.7, 67.8, 0, -13.1));
                    ret.Add(new VCurve(85.4, 50, -0.6, -13.5));
                    ret.Add(new VClose());
                    break;
                case 2:
                    // The outer circle has radius 50 and touches all four edges of the grid. It
                    // uses part 1's twelve-point layout scaled from 35.4 to 50; for example, 93.3
                    // = 50 + 43.3, where 43.3 is 50 times the cosine of 30.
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
        public override int Count
        {
            get { return 3; }
        }

        #endregion AVSymbol Overrides
    }
}
