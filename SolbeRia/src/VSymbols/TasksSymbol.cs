/*
 * Supplies six closed outlines for a tech-category task-list icon on a 0–100 grid: three
 * full-width rounded rows and three shorter bars, with one bar inside each row. Callers read Count
 * and call Vectors for each index from 0 to 5. Each call builds a new list and never reads
 * Options, and any other index gives an empty list. The bars take indices 0–2 and the rows take
 * 3–5, so one index never covers a bar and its row together.
 */
namespace SolbeRia.Art.VSymbols
{
    public class TasksSymbol : AVSymbol
    {
        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.TechIcons;
            }
        }

        public override Symbols Name
        {
            get
            {
                return Symbols.Tasks;
            }
        }

        public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            System.Collections.Generic.List<IVElement> list = new System.Collections.Generic.List<IVElement>();
            switch (Index)
            {
                // This is the bar for the lowest row: a plain rectangle from x 57.1 to 92.9 and y
                // 75.0 to 82.1. It lies inside row outline 3 (y 67.9–89.3), and its start point is
                // repeated before VClose.
                case 0:
                    list.Add(new VMove(57.1, 82.1));
                    list.Add(new VLine(92.9, 82.1));
                    list.Add(new VLine(92.9, 75.0));
                    list.Add(new VLine(57.1, 75.0));
                    list.Add(new VLine(57.1, 82.1));
                    list.Add(new VClose());
                    break;
                // This is the middle bar, x 35.7–92.9 and y 46.4–53.6, inside row outline 4 (y
                // 39.3–60.7). All three bars share the right edge at x 92.9 and differ only in
                // where they start on the left.
                case 1:
                    list.Add(new VMove(35.7, 53.6));
                    list.Add(new VLine(92.9, 53.6));
                    list.Add(new VLine(92.9, 46.4));
                    list.Add(new VLine(35.7, 46.4));
                    list.Add(new VLine(35.7, 53.6));
                    list.Add(new VClose());
                    break;
                // This is the top bar, x 71.4–92.9 and y 17.9–25.0, inside row outline 5 (y
                // 10.7–32.1).
                case 2:
                    list.Add(new VMove(71.4, 25.0));
                    list.Add(new VLine(92.9, 25.0));
                    list.Add(new VLine(92.9, 17.9));
                    list.Add(new VLine(71.4, 17.9));
                    list.Add(new VLine(71.4, 25.0));
                    list.Add(new VClose());
                    break;
                // Row outlines 3, 4 and 5 are the same rounded rectangle, spanning x 0–100 and
                // 21.4 units high. Each is about 28.6 higher than the last (start y 71.4, 42.9,
                // 14.3), so moving a row needs the same y shift on the bar inside it.
                case 3:
                    list.Add(new VMove(100.0, 71.4));
                    list.Add(new VLine(100.0, 85.7));
                    list.Add(new VCurve(98.9, 88.2, -1.0, 20.7));
                    list.Add(new VCurve(96.4, 89.3, 1.0, 20.7));
                    list.Add(new VLine(3.6, 89.3));
                    list.Add(new VCurve(1.1, 88.2, -1.0, 20.7));
                    list.Add(new VCurve(0.0, 85.7, 1.0, 20.7));
                    list.Add(new VLine(0.0, 71.4));
                    list.Add(new VCurve(1.1, 68.9, -1.0, 20.7));
                    list.Add(new VCurve(3.6, 67.9, 1.0, 20.7));
                    list.Add(new VLine(96.4, 67.9));
                    list.Add(new VCurve(98.9, 68.9, -1.0, 20.7));
                    list.Add(new VCurve(100.0, 71.4, 1.0, 20.7));
                    list.Add(new VClose());
                    break;
                case 4:
                    list.Add(new VMove(100.0, 42.9));
                    list.Add(new VLine(100.0, 57.1));
                    list.Add(new VCurve(98.9, 59.7, -1.0, 20.7));
                    list.Add(new VCurve(96.4, 60.7, 1.0, 20.7));
                    list.Add(new VLine(3.6, 60.7));
                    list.Add(new VCurve(1.1, 59.7, -1.0, 20.7));
                    list.Add(new VCurve(0.0, 57.1, 1.0, 20.7));
                    list.Add(new VLine(0.0, 42.9));
                    list.Add(new VCurve(1.1, 40.3, -1.0, 20.7));
                    list.Add(new VCurve(3.6, 39.3, 1.0, 20.7));
                    list.Add(new VLine(96.4, 39.3));
                    list.Add(new VCurve(98.9, 40.3, -1.0, 20.7));
                    list.Add(new VCurve(100.0, 42.9, 1.0, 20.7));
                    list.Add(new VClose());
                    break;
                case 5:
                    list.Add(new VMove(100.0, 14.3));
                    list.Add(new VLine(100.0, 28.6));
                    list.Add(new VCurve(98.9, 31.1, -1.0, 20.7));
                    list.Add(new VCurve(96.4, 32.1, 1.0, 20.7));
                    list.Add(new VLine(3.6, 32.1));
                    list.Add(new VCurve(1.1, 31.1, -1.0, 20.7));
                    list.Add(new VCurve(0.0, 28.6, 1.0, 20.7));
                    list.Add(new VLine(0.0, 14.3));
                    list.Add(new VCurve(1.1, 11.8, -1.0, 20.7));
                    list.Add(new VCurve(3.6, 10.7, 1.0, 20.7));
                    list.Add(new VLine(96.4, 10.7));
                    list.Add(new VCurve(98.9, 11.8, -1.0, 20.7));
                    list.Add(new VCurve(100.0, 14.3, 1.0, 20.7));
                    list.Add(new VClose());
                    break;
            }
            return list;
        }

        /// <summary>
        /// There are six outlines, one for each of cases 0–5 in Vectors: three bars and three rows.
        /// </summary>
        public override int Count
        {
            get
            {
                return 6;
            }
        }
    }
}
