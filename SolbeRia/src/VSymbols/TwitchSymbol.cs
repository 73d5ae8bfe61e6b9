/*
 * Supplies a BrandIcons symbol as four closed, straight-edged paths. Indices 0 and 1 are two bars,
 * 8.7 wide and 26.1 tall, at x 41.3 and x 65.2. Index 2 is an inner outline with a tab below it,
 * and both bars lie inside it. Index 3 is the outer outline, whose span of x 2.2 to 97.8 and y 0
 * to 100 encloses index 2.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class TwitchSymbol : AVSymbol
    {
        #region Vectors

        public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }

        public override Symbols Name  { get { return Symbols.Twitch; } }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();
            // Only 0 to 3 match; any other Index returns an empty list.
            switch (Index)
            {
                case 0:
                    // Each path in this switch re-adds its starting point with VLine before
                    // VClose, so its last explicit point equals its VMove point.
                    Elements.Add(new VMove(50d, 26.1));
                    Elements.Add(new VLine(50d, 52.2));
                    Elements.Add(new VLine(41.3, 52.2));
                    Elements.Add(new VLine(41.3, 26.1));
                    Elements.Add(new VLine(50d, 26.1));
                    Elements.Add(new VClose());
                    break;
                case 1:
                    Elements.Add(new VMove(73.9, 26.1));
                    Elements.Add(new VLine(73.9, 52.2));
                    Elements.Add(new VLine(65.2, 52.2));
                    Elements.Add(new VLine(65.2, 26.1));
                    Elements.Add(new VLine(73.9, 26.1));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // Inner outline: the lower right corner is cut diagonally from (73.9, 71.8) to
                    // (89.1, 56.5), and a tab between x 37 and x 50 hangs down to y 84.8.
                    Elements.Add(new VMove(73.9, 71.8));
                    Elements.Add(new VLine(89.1, 56.5));
                    Elements.Add(new VLine(89.1, 8.7));
                    Elements.Add(new VLine(17.4, 8.7));
                    Elements.Add(new VLine(17.4, 71.8));
                    Elements.Add(new VLine(37d, 71.8));
                    Elements.Add(new VLine(37d, 84.8));
                    Elements.Add(new VLine(50d, 71.8));
                    Elements.Add(new VLine(73.9, 71.8));
                    Elements.Add(new VClose());
                    break;
                case 3:
                    // The outer outline cuts its top left corner from (8.7, 0) to (2.2, 17.4) and
                    // has a tail down to y 100 between x 26.1 and x 39.1.
                    Elements.Add(new VMove(97.8, 0d));
                    Elements.Add(new VLine(97.8, 60.9));
                    Elements.Add(new VLine(71.8, 87d));
                    Elements.Add(new VLine(52.2, 87d));
                    Elements.Add(new VLine(39.1, 100d));
                    Elements.Add(new VLine(26.1, 100d));
                    Elements.Add(new VLine(26.1, 87d));
                    Elements.Add(new VLine(2.2, 87d));
                    Elements.Add(new VLine(2.2, 17.4));
                    Elements.Add(new VLine(8.7, 0d));
                    Elements.Add(new VLine(97.8, 0d));
                    Elements.Add(new VClose());
                    break;
            }
            return Elements;
        }

        /// <summary>
        /// Matches the four case labels.
        /// </summary>
        public override int Count
        {
            get { return 4; }
        }
        #endregion Vectors
    }
}
