using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// GittipSymbol represents a scalable vector symbol that contains 2 IVElement objects.
    /// Initially design as an "SVG" component, this component is scalable to any size
    /// </summary>
    public class GittipSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.BrandIcons;
            }
        }

        /// <summary>
        /// The name identifies this symbol among all symbols, so no other symbol should report
        /// Symbols.Gittip.
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Gittip;
            }
        }

        /// <summary>
        /// Gets the vector information for all of the element parts of the GittipSymbol symbol.
        /// This information is used to generate a symbol.
        /// </summary>
        /// <param name="Index">0-based index of the element part</param>
        /// <param name="Options">Options for the IVIconElement, contains things like <see cref="IconSizes"/> or scale information</param>
        /// <returns>A list of IVElements that represent a path when painted.
        /// Several IVElements joined represent a single path</returns>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> L = new List<IVElement>();

            // Only indexes 0 and 1 produce elements; any other index returns an empty list.
            switch (Index)
            {
                // Part 0 starts at its lowest point, 50.3, 76.4, and the close joins the last
                // curve back to that point.
                case 0: L.Add(new VMove(50.3, 76.4)); L.Add(new VLine(73.1, 45.6)); L.Add(new VCurve(74.7, 41.8, -8.6, -9.9)); L.Add(new VCurve(74.3, 36.3, -7.4, -13)); L.Add(new VCurve(70.3, 31.1, -3.3, -18)); L.Add(new VCurve(64.9, 29.5, 2.8, -15.1)); L.Add(new VCurve(60.1, 30.6, 5.5, -12.5)); L.Add(new VCurve(56.6, 33.5, -1.4, -8.9)); L.Add(new VCurve(50.3, 36.1, -3.3, 22.2)); L.Add(new VCurve(44.1, 33.5, 2.8, 22.2)); L.Add(new VCurve(40.6, 30.6, 1.4, -8.9)); L.Add(new VCurve(35.8, 29.5, -5.5, -12.5)); L.Add(new VCurve(30.3, 31.1, -3.3, -14.8)); L.Add(new VCurve(26.4, 36.3, 2.8, -17.8)); L.Add(new VCurve(26, 41.8, 7.4, -13)); L.Add(new VCurve(27.6, 45.6, 8.6, -9.9)); L.Add(new VClose()); break;
                // Part 1 starts and ends at 100, 50 and passes through 50, 100, 0, 50 and 50, 0,
                // so it spans the full 0 to 100 range on both axes.
                case 1: L.Add(new VMove(100, 50)); L.Add(new VCurve(93.3, 75.1, 0.6, 13.5)); L.Add(new VCurve(75.1, 93.3, 0, 13.1)); L.Add(new VCurve(50, 100, -0.6, 13.5)); L.Add(new VCurve(24.9, 93.3, 0.6, 13.5)); L.Add(new VCurve(6.7, 75.1, 0, 13.1)); L.Add(new VCurve(0, 50, -0.6, 13.5)); L.Add(new VCurve(6.7, 24.9, 0.6, 13.5)); L.Add(new VCurve(24.9, 6.7, 0, 13.1)); L.Add(new VCurve(50, 0, -0.6, 13.5)); L.Add(new VCurve(75.1, 6.7, 0.6, 13.5)); L.Add(new VCurve(93.3, 24.9, 0, 13.1)); L.Add(new VCurve(100, 50, -0.6, 13.5)); L.Add(new VClose()); break;
            }

            return L;
        }

        /// <summary>
        /// Gets the number of IVElement objects in this Vector symbol.
        /// </summary>
        public override int Count
        {
            get
            {
                // This must stay equal to the two cases in Vectors, so that every index below
                // Count yields a part.
                return 2;
            }
        }
    }
}
