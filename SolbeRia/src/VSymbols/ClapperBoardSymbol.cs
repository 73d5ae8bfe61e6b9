/*
 * Assembles a picture from nine separate closed paths on a 0–100 grid, chosen by a switch on
 * Index. The paths are a lower board, a triangle, an upper strip and six slanted bars. Count
 * returns 9, so indices 0 to 8 each yield a path and any other index yields an empty list. This is
 * the only symbol here that also overrides Type, returning VSymbolTypes.Custom.
 */
using System.Collections.Generic;


namespace SolbeRia.Art.VSymbols
{
    public class ClapperBoardSymbol : AVSymbol
    {
        #region AVSymbol Overrides

        public override Symbols Name
        {
            get
            {
                return Symbols.ClapperBoard;
            }
        }

        public override VSymbolTypes Type
        {
            get
            {
                return VSymbolTypes.Custom;
            }
        }
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.VideoPlayerIcons;
            }
        }
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> ret = new List<IVElement>();

            switch (Index)
            {
                // The lower board is a closed outline spanning x 0.7–99.3 and y 28.5–100, with a
                // curve at each of its four corners. The bars of parts 1, 2 and 4 and the triangle
                // of part 3 all lie inside it.
                case 0:
                    ret.Add(new VMove(95.1, 28.5));
                    ret.Add(new VLine(25.7, 28.5));
                    ret.Add(new VLine(25.5, 28.5));
                    ret.Add(new VLine(4.9, 28.5));
                    ret.Add(new VCurve(0.7, 32.7, 0, -49.7));
                    ret.Add(new VLine(0.7, 38.3));
                    ret.Add(new VLine(0.7, 95.8));
                    ret.Add(new VLine(0.7, 95.9));
                    ret.Add(new VLine(0.7, 95.9));
                    ret.Add(new VCurve(4.9, 100, 0, -49.4));
                    ret.Add(new VLine(95.1, 100));
                    ret.Add(new VCurve(99.3, 95.8, 0, -49.7));
                    ret.Add(new VLine(99.3, 32.6));
                    ret.Add(new VCurve(95.1, 28.5, 0, -49.7));
                    ret.Add(new VClose());
                    break;
                case 1:
                    // Parts 1, 2 and 4 are one parallelogram shifted along x. Their bases run x
                    // 9.2–23.8, 38.3–53 and 67.5–82.1 at y 49.3, and their tops sit 7.3 further
                    // right at y 33.3. Changing the slant means editing all three, plus parts 6–8.
                    ret.Add(new VMove(23.8, 49.3));
                    ret.Add(new VLine(9.2, 49.3));
                    ret.Add(new VLine(16.5, 33.3));
                    ret.Add(new VLine(31.1, 33.3));
                    ret.Add(new VLine(23.8, 49.3));
                    ret.Add(new VClose());
                    break;
                case 2:
                    ret.Add(new VMove(45.6, 33.3));
                    ret.Add(new VLine(60.3, 33.3));
                    ret.Add(new VLine(53, 49.3));
                    ret.Add(new VLine(38.3, 49.3));
                    ret.Add(new VLine(45.6, 33.3));
                    ret.Add(new VClose());
                    break;
                case 3:
                    // This triangle's flat side runs along x 41.9 from y 58.1 to 80.9. Its two
                    // slanted sides meet at a rounded tip near (64.8,69.5).
                    ret.Add(new VMove(63.3, 72.4));
                    ret.Add(new VLine(47.6, 83.8));
                    ret.Add(new VCurve(45.5, 84.5, 0.6, 19));
                    ret.Add(new VCurve(43.9, 84.1, -0.6, 14.2));
                    ret.Add(new VCurve(41.9, 80.9, 0, 33.8));
                    ret.Add(new VLine(41.9, 58.1));
                    ret.Add(new VCurve(43.9, 54.9, 0, 33.8));
                    ret.Add(new VCurve(47.6, 55.1, 0, 33.8));
                    ret.Add(new VLine(63.3, 66.6));
                    ret.Add(new VCurve(64.8, 69.5, 0, 28.8));
                    ret.Add(new VCurve(63.3, 72.4, 0, 28.8));
                    ret.Add(new VClose());
                    break;
                case 4:
                    ret.Add(new VMove(82.1, 49.3));
                    ret.Add(new VLine(67.5, 49.3));
                    ret.Add(new VLine(74.8, 33.3));
                    ret.Add(new VLine(89.5, 33.3));
                    ret.Add(new VLine(82.1, 49.3));
                    ret.Add(new VClose());
                    break;
                case 5:
                    // The upper strip is a separate rounded outline spanning x 0.7–98.9 and y
                    // 0–25.1. It leaves a gap of 3.4 above the board's top edge at y 28.5.
                    ret.Add(new VMove(4.7, 25.1));
                    ret.Add(new VLine(94.9, 25.1));
                    ret.Add(new VCurve(98.9, 20.4, -4.5, -49));
                    ret.Add(new VLine(98.9, 4.7));
                    ret.Add(new VCurve(94.9, 0, 4.5, -49));
                    ret.Add(new VLine(4.7, 0));
                    ret.Add(new VCurve(0.7, 4.7, -4.5, -49));
                    ret.Add(new VLine(0.7, 20.4));
                    ret.Add(new VCurve(4.7, 25.1, 4.5, -49));
                    ret.Add(new VClose());
                    break;
                case 6:
                    // Parts 6–8 repeat the parallelogram inside the upper strip between y 4.5 and
                    // 20.6. They reuse the x spans of parts 4, 2 and 1 in that order, with the
                    // same 7.3 offset between the long edges. Here the top edge is the shifted
                    // one: part 8 runs 16.5–31.1 at y 4.5 and 9.2–23.8 at y 20.6.
                    ret.Add(new VMove(74.8, 4.5));
                    ret.Add(new VLine(89.5, 4.5));
                    ret.Add(new VLine(82.1, 20.6));
                    ret.Add(new VLine(67.5, 20.6));
                    ret.Add(new VLine(74.8, 4.5));
                    ret.Add(new VClose());
                    break;
                case 7:
                    ret.Add(new VMove(45.6, 4.5));
                    ret.Add(new VLine(60.3, 4.5));
                    ret.Add(new VLine(53, 20.6));
                    ret.Add(new VLine(38.3, 20.6));
                    ret.Add(new VLine(45.6, 4.5));
                    ret.Add(new VClose());
                    break;
                case 8:
                    ret.Add(new VMove(16.5, 4.5));
                    ret.Add(new VLine(31.1, 4.5));
                    ret.Add(new VLine(23.8, 20.6));
                    ret.Add(new VLine(9.2, 20.6));
                    ret.Add(new VLine(16.5, 4.5));
                    ret.Add(new VClose());
                    break;
            }
            return ret;
        }

        public override int Count
        {
            get { return 9; }
        }
        #endregion AVSymbol Overrides
    }
}
