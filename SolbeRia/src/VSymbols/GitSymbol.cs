using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// GitSymbol represents a scalable vector symbol that contains 6 IVElement objects.
    /// Initially design as an "SVG" component, this component is scalable to any size
    /// </summary>
    public class GitSymbol : AVSymbol
    {
        /// <summary>
        /// Every symbol in this class reports BrandIcons, so it is grouped with the other brand
        /// symbols rather than with general pictograms.
        /// </summary>
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        /// The name identifies this symbol among all symbols, so no other symbol should report
        /// Symbols.Git.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Git;
            }
        }

        /// <summary>
        /// Gets the vector information for all of the element parts of the GitSymbol symbol.
        /// This information is used to generate a symbol.
        /// </summary>
        /// <param name="Index">0-based index of the element part</param>
        /// <param name="Options">Options for the IVIconElement, contains things like <see cref="IconSizes"/> or scale information</param>
        /// <returns>A list of IVElements that represent a path when painted.
        /// Several IVElements joined represent a single path</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list is built on every call, so a caller may change the returned list without
            // affecting later calls.
            List<IVElement> L = new List<IVElement>();

            // Index must run from 0 to Count - 1; any other value matches no case and yields an
            // empty list, which paints nothing instead of throwing.
            switch (Index)
            {
                // Each part starts with a move, ends with a close, and returns to its starting
                // point, so it paints as one closed outline.
                case 0: L.Add(new VMove(33.2, 84.5)); L.Add(new VCurve(24, 78.9, -23.1, -44.3)); L.Add(new VCurve(15.2, 84.7, 19.8, -45.9)); L.Add(new VCurve(24.8, 90.3, -24.4, -43.7)); L.Add(new VCurve(33.2, 84.5, 17.4, -46.9)); L.Add(new VClose()); break;
                case 1: L.Add(new VMove(29.9, 42.4)); L.Add(new VCurve(28.2, 36.7, 5, -16.2)); L.Add(new VCurve(23.3, 34.4, -4.7, -25.2)); L.Add(new VCurve(16.4, 42.5, -7.8, -49.4)); L.Add(new VCurve(23.3, 50, 4.2, -49.8)); L.Add(new VCurve(29.9, 42.4, -7, -49.5)); L.Add(new VClose()); break;
                // This part has the most elements; its lines and curves must stay in this order,
                // because each one continues from where the previous one ended.
                case 2: L.Add(new VMove(44.9, 24.3)); L.Add(new VLine(44.9, 35.5)); L.Add(new VCurve(40.5, 36.8, -3.8, 2.3)); L.Add(new VCurve(41.4, 41.5, 2.9, 9)); L.Add(new VCurve(37.3, 53.5, 2.7, 17.8)); L.Add(new VCurve(26.3, 59.8, -2.5, 18.3)); L.Add(new VCurve(23, 61.3, 10.8, -14.1)); L.Add(new VCurve(21.9, 64.6, -10.4, -20.3)); L.Add(new VCurve(23.2, 67.4, 0.5, -22.1)); L.Add(new VCurve(26.4, 69.2, -5.3, -10.7)); L.Add(new VCurve(30.8, 70.5, -4.3, -1.8)); L.Add(new VCurve(35.6, 71.9, -0.7, 2.4)); L.Add(new VCurve(40, 74, 2, 5.7)); L.Add(new VCurve(43.2, 77.5, -3.1, 13)); L.Add(new VCurve(44.5, 83, -5, 12.6)); L.Add(new VCurve(24.2, 100, -8.8, 49.2)); L.Add(new VCurve(17, 99.3, 2.6, 5.1)); L.Add(new VCurve(10.5, 97, 0.1, 6.9)); L.Add(new VCurve(5.6, 92.4, -0.3, 14)); L.Add(new VCurve(3.8, 85.3, -4.5, 13.9)); L.Add(new VCurve(14, 72.8, -5.7, 35.9)); L.Add(new VLine(14, 72.5)); L.Add(new VCurve(10.2, 65.5, -2.6, 28)); L.Add(new VCurve(13.7, 57.9, 15.7, 30.2)); L.Add(new VLine(13.7, 57.6)); L.Add(new VCurve(7.1, 51.6, -7, 19)); L.Add(new VCurve(4.4, 42.4, 4.8, 13)); L.Add(new VCurve(9.7, 29.4, 1.4, 21.1)); L.Add(new VCurve(22.8, 24.3, -1.6, 20.3)); L.Add(new VCurve(32.8, 26.9, 0.4, 13.3)); L.Add(new VCurve(44.9, 24.3, -7, -9.3)); L.Add(new VClose()); break;
                case 3: L.Add(new VMove(62.7, 73.4)); L.Add(new VLine(50.3, 73.4)); L.Add(new VCurve(50.5, 66, -16.4, -2)); L.Add(new VLine(50.5, 32)); L.Add(new VCurve(50.3, 24.8, 23.4, -2.3)); L.Add(new VLine(62.7, 24.8)); L.Add(new VCurve(62.4, 31.8, -23.3, -2.4)); L.Add(new VLine(62.4, 66)); L.Add(new VCurve(62.7, 73.4, 16.4, -2)); L.Add(new VClose()); break;
                case 4: L.Add(new VMove(96.2, 61)); L.Add(new VLine(96.2, 72)); L.Add(new VCurve(86.5, 74.2, -6.4, 12.6)); L.Add(new VCurve(80.5, 73, 6, 10.5)); L.Add(new VCurve(76.6, 70.3, 6.1, 11.5)); L.Add(new VCurve(74.4, 65.9, -6.5, 10)); L.Add(new VCurve(73.4, 60.8, 3.2, 5.1)); L.Add(new VCurve(73.2, 55, -7.2, 2.2)); L.Add(new VLine(73.2, 35.4)); L.Add(new VLine(73.3, 35.4)); L.Add(new VLine(73.3, 35.2)); L.Add(new VCurve(72.2, 35.2, -13.3, 1.9)); L.Add(new VCurve(71.2, 35.1, 16.8, -1.8)); L.Add(new VCurve(67.9, 35.4, -14.8, -3.6)); L.Add(new VLine(67.9, 24.8)); L.Add(new VLine(73.3, 24.8)); L.Add(new VLine(73.3, 20.6)); L.Add(new VCurve(72.9, 15.6, 10.4, -4.1)); L.Add(new VLine(85.6, 15.6)); L.Add(new VCurve(85.3, 24.8, -25.1, -2.7)); L.Add(new VLine(94.8, 24.8)); L.Add(new VLine(94.8, 35.4)); L.Add(new VCurve(92.4, 35.3, -15.6, 1.6)); L.Add(new VCurve(90, 35.2, 17.1, -1.5)); L.Add(new VLine(85.3, 35.2)); L.Add(new VLine(85.3, 55.6)); L.Add(new VCurve(90.1, 62.9, 19.4, -46.1)); L.Add(new VCurve(96.2, 61, 1.3, -15.5)); L.Add(new VClose()); break;
                // The last part ends at 64.1, 8.2, the same point its move began at, so the close
                // adds no extra edge.
                case 5: L.Add(new VMove(64.1, 8.2)); L.Add(new VCurve(61.9, 13.9, -0.2, 19.1)); L.Add(new VCurve(56.5, 16.3, 0.7, 22.3)); L.Add(new VCurve(51.1, 13.9, -0.6, 21.9)); L.Add(new VCurve(48.8, 8.2, 0.5, 19.5)); L.Add(new VCurve(51, 2.5, -0.1, 19.2)); L.Add(new VCurve(56.5, 0, 0.1, 22.3)); L.Add(new VCurve(61.9, 2.5, -0.4, 22.9)); L.Add(new VCurve(64.1, 8.2, 0.4, 18.6)); L.Add(new VClose()); break;
            }

            // The list is returned even when it is empty, never null, so callers can enumerate it
            // without a check.
            return L;
        }

        /// <summary>
        /// Gets the number of IVElement objects in this Vector symbol.
        /// </summary>
        public override int Count
        {
            get
            {
                // This must match the number of cases above; raising it without adding a case
                // gives an empty part, and lowering it hides the last part.
                return 6;
            }
        }
    }
}
