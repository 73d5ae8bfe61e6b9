/*
 * Builds the vector outline of a payment icon as three closed sub-paths: two equal closed curves
 * and one larger outline above them. Vectors returns a fresh list for one sub-path index and an
 * empty list for any other index, and Count gives the number of sub-paths.
 */
namespace SolbeRia.Art.VSymbols
{
    public class ShoppingCartSymbol
        : AVSymbol
    {
        public override SymbolCategories Category
        {
            get { return SymbolCategories.PaymentIcons; }
        }

        public override Symbols Name
        {
            get { return Symbols.ShoppingCart; }
        }

        /// <summary>
        /// Each case adds a VMove, lines or curves, and a VClose. Indexes outside 0–2 match no case
        /// and return an empty list.
        /// </summary>
        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var elements = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // Closed curve of eight VCurve segments whose first two values pass through points
                // 7.7 from (30.8, 84.6). It spans x 23.1–38.5 and ends back on its start.
                case 0:
                    elements.Add(new VMove(38.5, 84.6));
                    elements.Add(new VCurve(36.2, 90.0, -1.0, 20.7));
                    elements.Add(new VCurve(30.8, 92.3, 1.0, 20.7));
                    elements.Add(new VCurve(25.4, 90.0, -1.0, 20.7));
                    elements.Add(new VCurve(23.1, 84.6, 1.0, 20.7));
                    elements.Add(new VCurve(25.4, 79.2, -1.0, 20.7));
                    elements.Add(new VCurve(30.8, 76.9, 1.0, 20.7));
                    elements.Add(new VCurve(36.2, 79.2, -1.0, 20.7));
                    elements.Add(new VCurve(38.5, 84.6, 1.0, 20.7));
                    elements.Add(new VClose());
                    break;
                // Copy of case 0 moved 53.8 to the right (38.5 to 92.3), centred on (84.6, 84.6),
                // with identical remaining VCurve values.
                case 1:
                    elements.Add(new VMove(92.3, 84.6));
                    elements.Add(new VCurve(90.0, 90.0, -1.0, 20.7));
                    elements.Add(new VCurve(84.6, 92.3, 1.0, 20.7));
                    elements.Add(new VCurve(79.2, 90.0, -1.0, 20.7));
                    elements.Add(new VCurve(76.9, 84.6, 1.0, 20.7));
                    elements.Add(new VCurve(79.2, 79.2, -1.0, 20.7));
                    elements.Add(new VCurve(84.6, 76.9, 1.0, 20.7));
                    elements.Add(new VCurve(90.0, 79.2, -1.0, 20.7));
                    elements.Add(new VCurve(92.3, 84.6, 1.0, 20.7));
                    elements.Add(new VClose());
                    break;
                // One outline spanning the full width (x 0–100) and y 7.7–76.9. It starts and ends
                // at (100, 19.2) and alternates straight runs with rounded corners.
                case 2:
                    elements.Add(new VMove(100.0, 19.2));
                    elements.Add(new VLine(100.0, 50.0));
                    elements.Add(new VCurve(99.0, 52.6, -0.9, 19.1));
                    elements.Add(new VCurve(96.6, 53.8, 0.7, 18.8));
                    elements.Add(new VLine(33.8, 61.2));
                    elements.Add(new VCurve(34.6, 65.4, 36.2, 2.6));
                    elements.Add(new VCurve(33.2, 69.2, -28.1, 8.2));
                    elements.Add(new VLine(88.5, 69.2));
                    elements.Add(new VCurve(91.2, 70.4, -1.0, 20.7));
                    elements.Add(new VCurve(92.3, 73.1, 1.0, 20.7));
                    elements.Add(new VCurve(91.2, 75.8, -1.0, 20.7));
                    elements.Add(new VCurve(88.5, 76.9, 1.0, 20.7));
                    elements.Add(new VLine(26.9, 76.9));
                    elements.Add(new VCurve(24.2, 75.8, -1.0, 20.7));
                    elements.Add(new VCurve(23.1, 73.1, 1.0, 20.7));
                    elements.Add(new VCurve(23.6, 71.2, -17.2, 8.3));
                    elements.Add(new VCurve(24.5, 69.0, 5.8, 2.6));
                    elements.Add(new VCurve(25.8, 66.6, -11.6, 0.6));
                    elements.Add(new VCurve(26.7, 64.8, 33.9, -1.7));
                    // Straight run back to (16.1, 15.4), then to x 3.8. The next four curves round
                    // the short end between y 7.7 and 15.4 at the x = 0 edge.
                    elements.Add(new VLine(16.1, 15.4));
                    elements.Add(new VLine(3.8, 15.4));
                    elements.Add(new VCurve(1.1, 14.2, -1.0, 20.7));
                    elements.Add(new VCurve(0.0, 11.5, 1.0, 20.7));
                    elements.Add(new VCurve(1.1, 8.8, -1.0, 20.7));
                    elements.Add(new VCurve(3.8, 7.7, 1.0, 20.7));
                    elements.Add(new VLine(19.2, 7.7));
                    elements.Add(new VCurve(20.9, 8.1, 3.4, 12.2));
                    elements.Add(new VCurve(22.1, 9.0, 5.5, 10.8));
                    elements.Add(new VCurve(22.9, 10.5, -9.5, 7.1));
                    elements.Add(new VCurve(23.4, 12.0, 10.9, 4.3));
                    elements.Add(new VCurve(23.7, 13.8, -14.4, 0.1));
                    elements.Add(new VCurve(24.0, 15.4, 23.2, 0.8));
                    elements.Add(new VLine(96.2, 15.4));
                    elements.Add(new VCurve(98.9, 16.5, -1.0, 20.7));
                    elements.Add(new VCurve(100.0, 19.2, 1.0, 20.7));
                    elements.Add(new VClose());
                    break;
            }
            return elements;
        }

        /// <summary>
        /// Returns 3, matching cases 0–2 in Vectors.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }
    }
}
