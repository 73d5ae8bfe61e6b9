/*
 * Builds the vector outline of a tech icon as five rounded bars side by side, one closed sub-path
 * per index. Vectors returns a new list for the requested bar and an empty list for an index
 * outside 0–4, and Count reports that five exist.
 */
namespace SolbeRia.Art.VSymbols
{
    public class SignalSymbol
        : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.TechIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.Signal; }
        }

        /// <summary>
        /// Each case draws one bar in the same order. It starts on the right edge 1.8 below the
        /// top, goes straight down, rounds each corner with two VCurve segments, and returns to its
        /// start before VClose.
        /// </summary>
        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // First bar, x 0–14.3 and y 78.6–92.9, so 14.3 tall. All five bars share the
                // bottom edge at 92.9 and a 1.8 corner inset, as in 14.3 versus 12.5 and 92.9
                // versus 91.1.
                case 0:
                    elements.Add(new VMove(14.3, 80.4));
                    elements.Add(new VLine(14.3, 91.1));
                    elements.Add(new VCurve(13.8, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(12.5, 92.9, -2.8, 20.7));
                    elements.Add(new VLine(1.8, 92.9));
                    elements.Add(new VCurve(0.5, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(0.0, 91.1, -2.8, 20.7));
                    elements.Add(new VLine(0.0, 80.4));
                    elements.Add(new VCurve(0.5, 79.1, 2.8, 20.7));
                    elements.Add(new VCurve(1.8, 78.6, -2.8, 20.7));
                    elements.Add(new VLine(12.5, 78.6));
                    elements.Add(new VCurve(13.8, 79.1, 2.8, 20.7));
                    elements.Add(new VCurve(14.3, 80.4, -2.8, 20.7));
                    elements.Add(new VClose());
                    break;
                // Second bar, x 21.4–35.7, with its top at 71.4 (21.5 tall). Its left edge sits
                // 7.1 past the first bar's right edge.
                case 1:
                    elements.Add(new VMove(35.7, 73.2));
                    elements.Add(new VLine(35.7, 91.1));
                    elements.Add(new VCurve(35.2, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(33.9, 92.9, -2.8, 20.7));
                    elements.Add(new VLine(23.2, 92.9));
                    elements.Add(new VCurve(21.9, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(21.4, 91.1, -2.8, 20.7));
                    elements.Add(new VLine(21.4, 73.2));
                    elements.Add(new VCurve(21.9, 71.9, 2.8, 20.7));
                    elements.Add(new VCurve(23.2, 71.4, -2.8, 20.7));
                    elements.Add(new VLine(33.9, 71.4));
                    elements.Add(new VCurve(35.2, 71.9, 2.8, 20.7));
                    elements.Add(new VCurve(35.7, 73.2, -2.8, 20.7));
                    elements.Add(new VClose());
                    break;
                // Third bar, x 42.9–57.1, with its top at 57.1 (35.8 tall).
                case 2:
                    elements.Add(new VMove(57.1, 58.9));
                    elements.Add(new VLine(57.1, 91.1));
                    elements.Add(new VCurve(56.6, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(55.4, 92.9, -2.8, 20.7));
                    elements.Add(new VLine(44.6, 92.9));
                    elements.Add(new VCurve(43.4, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(42.9, 91.1, -2.8, 20.7));
                    elements.Add(new VLine(42.9, 58.9));
                    elements.Add(new VCurve(43.4, 57.6, 2.8, 20.7));
                    elements.Add(new VCurve(44.6, 57.1, -2.8, 20.7));
                    elements.Add(new VLine(55.4, 57.1));
                    elements.Add(new VCurve(56.6, 57.6, 2.8, 20.7));
                    elements.Add(new VCurve(57.1, 58.9, -2.8, 20.7));
                    elements.Add(new VClose());
                    break;
                // Fourth bar, x 64.3–78.6, with its top at 35.7 (57.2 tall).
                case 3:
                    elements.Add(new VMove(78.6, 37.5));
                    elements.Add(new VLine(78.6, 91.1));
                    elements.Add(new VCurve(78.1, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(76.8, 92.9, -2.8, 20.7));
                    elements.Add(new VLine(66.1, 92.9));
                    elements.Add(new VCurve(64.8, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(64.3, 91.1, -2.8, 20.7));
                    elements.Add(new VLine(64.3, 37.5));
                    elements.Add(new VCurve(64.8, 36.2, 2.8, 20.7));
                    elements.Add(new VCurve(66.1, 35.7, -2.8, 20.7));
                    elements.Add(new VLine(76.8, 35.7));
                    elements.Add(new VCurve(78.1, 36.2, 2.8, 20.7));
                    elements.Add(new VCurve(78.6, 37.5, -2.8, 20.7));
                    elements.Add(new VClose());
                    break;
                // Last and tallest bar, x 85.7–100 and y 7.1–92.9 (85.8 tall). It reaches the
                // right edge of the 0–100 range.
                case 4:
                    elements.Add(new VMove(100.0, 8.9));
                    elements.Add(new VLine(100.0, 91.1));
                    elements.Add(new VCurve(99.5, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(98.2, 92.9, -2.8, 20.7));
                    elements.Add(new VLine(87.5, 92.9));
                    elements.Add(new VCurve(86.2, 92.4, 2.8, 20.7));
                    elements.Add(new VCurve(85.7, 91.1, -2.8, 20.7));
                    elements.Add(new VLine(85.7, 8.9));
                    elements.Add(new VCurve(86.2, 7.6, 2.8, 20.7));
                    elements.Add(new VCurve(87.5, 7.1, -2.8, 20.7));
                    elements.Add(new VLine(98.2, 7.1));
                    elements.Add(new VCurve(99.5, 7.6, 2.8, 20.7));
                    elements.Add(new VCurve(100.0, 8.9, -2.8, 20.7));
                    elements.Add(new VClose());
                    break;
            }
            return elements;
        }

        /// <summary>
        /// Returns 5, matching cases 0–4 in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 5;
            }
        }
    }
}
