/*
 * Supplies the two closed outlines of a misc-category tag icon as path elements on a 0–100 grid. A
 * caller reads Count and then calls Vectors once for each index from 0 to Count - 1. Each call
 * builds a new list and never reads Options. Any index other than 0 or 1 falls through the switch
 * and returns an empty list.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TagSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.MiscIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Tag;
            }
        }

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // Outline 0 is the hole near the top-left corner. It is eight curve points set
                // about 8.5 from (21.1, 21.1), such as (29.6, 21.1) and (21.1, 12.7), and it
                // closes back at (29.6, 21.1).
                case 0:
                    list.Add(new VMove(29.6, 21.1));
                    list.Add(new VCurve(27.1, 15.1, 0.0, -20.7));
                    list.Add(new VCurve(21.1, 12.7, 0.0, -20.7));
                    list.Add(new VCurve(15.1, 15.1, 0.0, -20.7));
                    list.Add(new VCurve(12.7, 21.1, 0.0, -20.7));
                    list.Add(new VCurve(15.1, 27.1, 0.0, -20.7));
                    list.Add(new VCurve(21.1, 29.6, 0.0, -20.7));
                    list.Add(new VCurve(27.1, 27.1, 0.0, -20.7));
                    list.Add(new VCurve(29.6, 21.1, 0.0, -20.7));
                    list.Add(new VClose());
                    break;
                // Outline 1 is the tag body, which fills x and y from 0 to 100. Its corners are
                // rounded near (100, 59.1), (59.1, 100) and the origin, and the hole from outline
                // 0 lies inside it.
                case 1:
                    list.Add(new VMove(100.0, 59.1));
                    list.Add(new VCurve(97.6, 65.1, 0.4, 20.7));
                    list.Add(new VLine(65.1, 97.6));
                    list.Add(new VCurve(59.1, 100.0, 1.0, 19.9));
                    list.Add(new VCurve(53.2, 97.6, 0.4, 20.7));
                    list.Add(new VLine(6.0, 50.3));
                    list.Add(new VCurve(1.7, 43.6, -6.9, 10.1));
                    list.Add(new VCurve(0.0, 35.9, 6.9, 9.8));
                    list.Add(new VLine(0.0, 8.4));
                    list.Add(new VCurve(2.5, 2.5, -1.0, 20.7));
                    list.Add(new VCurve(8.4, 0.0, 1.0, 20.7));
                    list.Add(new VLine(35.9, 0.0));
                    list.Add(new VCurve(43.6, 1.7, -6.9, 9.8));
                    list.Add(new VCurve(50.4, 6.0, 6.6, 9.8));
                    list.Add(new VLine(97.6, 53.1));
                    list.Add(new VCurve(100.0, 59.1, 1.0, 19.9));
                    list.Add(new VClose());
                    break;
            }
            return list;
        }

        /// <summary>
        /// This must match the number of cases in Vectors, here 2. Otherwise callers skip an
        /// outline or ask for an index that returns an empty list.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }
    }
}
