/*
 * Supplies vector outlines for four brand symbols, one class per symbol, each deriving from
 * AVSymbol and reporting the BrandIcons category. Each class splits its drawing into numbered
 * parts. Vectors takes a part index and builds a new list that opens with a VMove, continues with
 * VLine and VCurve elements and ends with a VClose. Count reports how many indexes yield a part.
 * No state is kept between calls, so parts can be requested in any order and repeatedly. Count and
 * Vectors are tied only by Count matching the number of case labels. The first two arguments of
 * every element fall between 0 and 100.
 */
using System; 
using System.Collections.Generic; 
namespace SolbeRia.Art.VSymbols 
{ 
/// <summary>
/// Five parts: three closed loops for the inner letter shape (cases 0 to 2), a cross outline (case
/// 3) and a rounded frame covering the full 0 to 100 range (case 4).
/// </summary>
public class GooglePlusSquareSymbol : AVSymbol 
{ 
    public override SymbolCategories Category 
    { 
        get { return SymbolCategories.BrandIcons; } 
    } 
    public override SolbeRia.Art.Symbols Name 
    { 
        get { return SolbeRia.Art.Symbols.GooglePlusSquare; } 
    } 
    /// <summary>
    /// A fresh list and fresh elements are built on every call, so a caller may change the returned
    /// list without affecting later calls. Parts are independent: no case reads another case's
    /// points.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) 
    { 
        List<IVElement> vList = new List<IVElement>(); 
        // There is no default branch, so an Index outside 0 to 4, including a negative one, falls
        // through and returns an empty list rather than throwing.
        switch (Index) 
        { 
            case 0: 
                // In each loop the first two arguments of the final curve repeat the VMove point,
                // here (54, 71). The path therefore returns to its start before VClose.
                vList.Add(new VMove(54, 71)); 
                vList.Add(new VCurve(50.2, 78.3, 3.2, 27.7)); 
                vList.Add(new VCurve(41.1, 80.7, -4.3, 14.2)); 
                vList.Add(new VCurve(35.8, 80, 0.2, 5.9)); 
                vList.Add(new VCurve(30.9, 78.2, 0, 6.3)); 
                vList.Add(new VCurve(27.1, 74.7, 0.1, 13.1)); 
                vList.Add(new VCurve(25.7, 69.7, -2.3, 14.7)); 
                vList.Add(new VCurve(27.3, 64.5, 2.4, 16.4)); 
                vList.Add(new VCurve(31.6, 61.1, -1.2, 13.5)); 
                vList.Add(new VCurve(36.9, 59.5, 1.1, 5.7)); 
                vList.Add(new VCurve(42.4, 59, -0.5, 4.5)); 
                vList.Add(new VCurve(44.5, 59.1, 14.2, 4.1)); 
                vList.Add(new VCurve(46, 60.2, -42.2, 1.2)); 
                vList.Add(new VCurve(47.7, 61.4, 31.1, -0.4)); 
                vList.Add(new VCurve(49.2, 62.6, -29.1, 1.1)); 
                vList.Add(new VCurve(50.7, 64, 20.1, 3.8)); 
                vList.Add(new VCurve(52, 65.5, -16.3, 0.4)); 
                vList.Add(new VCurve(53.1, 67.2, 12.4, 7.3)); 
                vList.Add(new VCurve(53.7, 68.9, -7.6, 2.6)); 
                // Its first two arguments are the same point as the VMove, (54, 71), which closes
                // this loop.
                vList.Add(new VCurve(54, 71, 0.2, 7.1)); 
                vList.Add(new VClose()); 
                break; 
            // A smaller closed loop, eleven curves long, that returns to its start at (49.2,
            // 35.5). It sits above the case 0 loop: y spans roughly 19 to 44.5 here against 59 to
            // 80.7 there.
            case 1: 
                vList.Add(new VMove(49.2, 35.5)); 
                vList.Add(new VCurve(47, 42, 4.3, 18)); 
                vList.Add(new VCurve(41, 44.5, -4.1, 23.2)); 
                vList.Add(new VCurve(35, 41.8, -2.9, 21.5)); 
                vList.Add(new VCurve(31.2, 35.5, 0.7, 11.2)); 
                vList.Add(new VCurve(30.1, 28.6, 2.2, 7.9)); 
                vList.Add(new VCurve(32.2, 21.8, 3.6, 16.5)); 
                vList.Add(new VCurve(38.2, 19, -3.5, 25)); 
                vList.Add(new VCurve(44.2, 21.9, -4, 22.2)); 
                vList.Add(new VCurve(48, 28.5, 0.8, 10.9)); 
                vList.Add(new VCurve(49.2, 35.5, 3.6, 7.6)); 
                vList.Add(new VClose()); 
                break; 
            // The outer outline of the letter. It opens with two straight segments along the top,
            // from (56.1, 18.7) up to y 14.6 and across to x 44.5. It then curves down to about y
            // 84.4 and back up. It ends with a VLine to (56.1, 18.7) rather than a curve.
            case 2: 
                vList.Add(new VMove(56.1, 18.7)); 
                vList.Add(new VLine(61.8, 14.6)); 
                vList.Add(new VLine(44.5, 14.6)); 
                vList.Add(new VCurve(34, 16.7, 0.8, -10.1)); 
                vList.Add(new VCurve(25.7, 23, -0.4, -13)); 
                vList.Add(new VCurve(22.4, 33, -1.1, -17.2)); 
                vList.Add(new VCurve(26.6, 43.1, 1.3, -21.4)); 
                vList.Add(new VCurve(36.9, 47.1, -1.5, -20)); 
                vList.Add(new VCurve(39.7, 46.9, 0.9, -3.6)); 
                vList.Add(new VCurve(38.9, 50.4, 6.2, -10.5)); 
                vList.Add(new VCurve(41.5, 56.5, -10.4, -16.9)); 
                vList.Add(new VCurve(24.7, 60.6, 15.3, -11.3)); 
                vList.Add(new VCurve(19.8, 65.4, 1.4, -11.3)); 
                vList.Add(new VCurve(18, 71.5, 0.7, -14.8)); 
                vList.Add(new VCurve(19.2, 76.6, 2.5, -12.5)); 
                vList.Add(new VCurve(22.3, 80.3, 1.3, -11.3)); 
                vList.Add(new VCurve(26.8, 82.7, -3, -6.7)); 
                vList.Add(new VCurve(31.9, 84, 1.8, -5.3)); 
                vList.Add(new VCurve(36.8, 84.4, 0.6, -3.9)); 
                vList.Add(new VCurve(44.7, 83.4, -1, -6.3)); 
                vList.Add(new VCurve(52.1, 80.4, 0.5, -6.8)); 
                vList.Add(new VCurve(57.7, 75.1, -0.2, -12.3)); 
                vList.Add(new VCurve(59.8, 67.4, -1.5, -14.5)); 
                vList.Add(new VCurve(58.5, 61.6, 2.1, -11.7)); 
                vList.Add(new VCurve(55.3, 57.3, 3.8, -9.6)); 
                vList.Add(new VCurve(51.6, 54.2, 1.9, -2.3)); 
                vList.Add(new VCurve(48.4, 51.3, 4.6, 5.1)); 
                vList.Add(new VCurve(47.1, 48.4, 8.9, 18.5)); 
                vList.Add(new VCurve(48.1, 45.7, -4.3, 16.7)); 
                vList.Add(new VCurve(50.5, 43.1, -3.1, 5.3)); 
                vList.Add(new VCurve(53.4, 40.4, -2.3, -2.4)); 
                vList.Add(new VCurve(55.8, 36.5, -5.7, -9)); 
                vList.Add(new VCurve(56.8, 31.1, -3.9, -10.1)); 
                vList.Add(new VCurve(55.4, 24.6, 7.4, -13)); 
                vList.Add(new VCurve(50.7, 18.7, -11.3, -6.2)); 
                // This straight segment brings the path back to the VMove point, so VClose joins a
                // point to itself.
                vList.Add(new VLine(56.1, 18.7)); 
                vList.Add(new VClose()); 
                break; 
            // A cross traced as twelve corners using only VLine. The horizontal bar spans x 62.5
            // to 83.3 and y 43.7 to 47.9. The vertical bar spans x 70.8 to 75 and y 35.4 to 58.3.
            // Both bars are therefore 4.2 units thick.
            case 3: 
                vList.Add(new VMove(75, 47.9)); 
                vList.Add(new VLine(83.3, 47.9)); 
                vList.Add(new VLine(83.3, 43.7)); 
                vList.Add(new VLine(75, 43.7)); 
                vList.Add(new VLine(75, 35.4)); 
                vList.Add(new VLine(70.8, 35.4)); 
                vList.Add(new VLine(70.8, 43.7)); 
                vList.Add(new VLine(62.5, 43.7)); 
                vList.Add(new VLine(62.5, 47.9)); 
                vList.Add(new VLine(70.8, 47.9)); 
                vList.Add(new VLine(70.8, 58.3)); 
                vList.Add(new VLine(75, 58.3)); 
                vList.Add(new VLine(75, 47.9)); 
                vList.Add(new VClose()); 
                break; 
            // A rounded frame. Straight edges run along x = 0, x = 100, y = 0 and y = 100. Each
            // corner is made of two curves through a middle point such as (94.5, 94.5). Every
            // straight edge stops about 18.7 to 18.8 units short of the corner, which sets the
            // corner size.
            case 4: 
                vList.Add(new VMove(100, 18.7)); 
                vList.Add(new VLine(100, 81.2)); 
                // Every corner pair in this case repeats the same last two arguments, alternating
                // (-0.1, 20.7) and (0.1, 20.7). The four corners therefore differ only in their
                // points.
                vList.Add(new VCurve(94.5, 94.5, -0.1, 20.7)); 
                vList.Add(new VCurve(81.2, 100, 0.1, 20.7)); 
                vList.Add(new VLine(18.8, 100)); 
                vList.Add(new VCurve(5.5, 94.5, -0.1, 20.7)); 
                vList.Add(new VCurve(0, 81.2, 0.1, 20.7)); 
                vList.Add(new VLine(0, 18.7)); 
                vList.Add(new VCurve(5.5, 5.5, -0.1, 20.7)); 
                vList.Add(new VCurve(18.8, 0, 0.1, 20.7)); 
                vList.Add(new VLine(81.2, 0)); 
                vList.Add(new VCurve(94.5, 5.5, -0.1, 20.7)); 
                vList.Add(new VCurve(100, 18.7, 0.1, 20.7)); 
                vList.Add(new VClose()); 
                break; 
        } 
        return vList; 
    } 
    /// <summary>
    /// Must equal the number of case labels in Vectors, five here, numbered 0 to 4. A part added to
    /// the switch without raising Count is never reached by a loop bounded by Count. Lowering Count
    /// hides the frame in case 4.
    /// </summary>
    public override int Count { get { return 5; } } 
} 
/// <summary>
/// Four parts: the letter's outer outline (case 0), two inner loops (cases 1 and 2) and a cross
/// (case 3). Unlike GooglePlusSquareSymbol, it has no surrounding frame.
/// </summary>
public class GooglePlusSymbol : AVSymbol 
{ 
    public override SymbolCategories Category 
    { 
        get { return SymbolCategories.BrandIcons; } 
    } 
    public override SolbeRia.Art.Symbols Name 
    { 
        get { return SolbeRia.Art.Symbols.GooglePlus; } 
    } 
    /// <summary>
    /// As in the other classes, an Index with no case returns an empty list, and each call
    /// allocates new elements.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) 
    { 
        List<IVElement> vList = new List<IVElement>(); 
        switch (Index) 
        { 
            // The letter's outer outline, starting and ending at (44.7, 47.8). Its top edge has
            // straight runs: the path goes to (66.1, 0), drops to (57.8, 5.3) and steps left to
            // (49.9, 5.3). It then curves back down to the start.
            case 0: 
                vList.Add(new VMove(44.7, 47.8)); 
                vList.Add(new VCurve(46.6, 52.1, -7.7, -19.2)); 
                vList.Add(new VCurve(51.3, 56.2, -4.6, -4.7)); 
                vList.Add(new VCurve(56.7, 60.6, -1.6, 2.3)); 
                vList.Add(new VCurve(61.4, 66.8, -4.5, 9.6)); 
                vList.Add(new VCurve(63.3, 75.4, -2.3, 11.8)); 
                vList.Add(new VCurve(60.4, 85.8, -1.7, 13.4)); 
                vList.Add(new VCurve(47.7, 96.5, -1.7, 16.7)); 
                vList.Add(new VCurve(29.8, 100, -1.4, 9.9)); 
                vList.Add(new VCurve(15, 97.5, 2.1, 8.8)); 
                vList.Add(new VCurve(4.7, 89.2, 2.4, 17.9)); 
                vList.Add(new VCurve(2.5, 81.4, -0.2, 14.2)); 
                vList.Add(new VCurve(5.1, 72.4, -0.4, 14.7)); 
                vList.Add(new VCurve(12.3, 65.4, -1.6, 11.2)); 
                vList.Add(new VCurve(36.5, 59.4, -14.7, 11.6)); 
                vList.Add(new VCurve(33.7, 55, 9.9, 4.8)); 
                vList.Add(new VCurve(32.8, 50.6, -3.7, 11.4)); 
                vList.Add(new VCurve(34, 45.5, -10.1, 9.9)); 
                vList.Add(new VCurve(29.9, 45.7, 17.8, 1.9)); 
                vList.Add(new VCurve(14.9, 39.9, 1.6, 20)); 
                vList.Add(new VCurve(8.8, 25.2, -1.6, 21.4)); 
                vList.Add(new VCurve(11, 15.7, -0.9, 11.1)); 
                vList.Add(new VCurve(16.9, 7.8, 0.6, 10.8)); 
                vList.Add(new VCurve(27.9, 1.9, -2.2, 10.5)); 
                vList.Add(new VCurve(41, 0, -0.4, 7.4)); 
                // Three straight segments in a row form a notch along the top edge. This is the
                // only place in case 0 where VLine is used.
                vList.Add(new VLine(66.1, 0)); 
                vList.Add(new VLine(57.8, 5.3)); 
                vList.Add(new VLine(49.9, 5.3)); 
                vList.Add(new VCurve(56.7, 13.3, 5.1, 9.2)); 
                vList.Add(new VCurve(59, 22.9, -3.2, 12.6)); 
                vList.Add(new VCurve(57.5, 30.7, 3.7, 10.2)); 
                vList.Add(new VCurve(53.9, 36.3, 6, 9.2)); 
                vList.Add(new VCurve(49.8, 40.2, 2, 2.5)); 
                vList.Add(new VCurve(46.2, 43.9, 3.2, -5.4)); 
                vList.Add(new VCurve(44.7, 47.8, 4.7, -16.8)); 
                vList.Add(new VClose()); 
                break; 
            // An upper closed loop from (35.9, 42.1) back to the same point. Its y range of
            // roughly 4.9 to 42.1 lies inside the top half of the case 0 outline.
            case 1: 
                vList.Add(new VMove(35.9, 42.1)); 
                vList.Add(new VCurve(40.6, 41.1, -3.4, -9.9)); 
                vList.Add(new VCurve(44.6, 38.5, 3.7, -10.4)); 
                vList.Add(new VCurve(47.8, 28.9, -7.7, -19.2)); 
                vList.Add(new VCurve(46.8, 21.4, -4.4, -6.2)); 
                vList.Add(new VCurve(43.8, 13.6, -0.3, -5.5)); 
                vList.Add(new VCurve(38.8, 7.4, 1.1, -11.3)); 
                vList.Add(new VCurve(31.7, 4.9, 1.3, -17.1)); 
                vList.Add(new VCurve(26.8, 6.1, -1.8, -11.4)); 
                vList.Add(new VCurve(22.8, 9.3, 2.2, -12)); 
                vList.Add(new VCurve(20, 18.9, -8.1, -17.1)); 
                vList.Add(new VCurve(20.6, 24.7, -3.3, -4.8)); 
                vList.Add(new VCurve(22.5, 30.9, -1.6, -5.1)); 
                vList.Add(new VCurve(25.6, 36.5, 2.2, -6.1)); 
                vList.Add(new VCurve(30.1, 40.5, -0.2, -10.2)); 
                vList.Add(new VCurve(35.9, 42.1, -0.2, -13.5)); 
                vList.Add(new VClose()); 
                break; 
            case 2: 
                // A lower closed loop returning to (36.1, 94.5). Its points, such as (54.7, 80.5)
                // and (54.3, 77.5), reappear in GoogleSymbol case 0 shifted right by 15.8.
                // GoogleSymbol case 0 has (70.5, 80.5) and (70.1, 77.5), with the same y values.
                vList.Add(new VMove(36.1, 94.5)); 
                vList.Add(new VCurve(42.8, 93.7, 1.3, -6)); 
                vList.Add(new VCurve(48.7, 91.4, 1.3, -7.1)); 
                vList.Add(new VCurve(53.1, 87, -1, -13.4)); 
                vList.Add(new VCurve(54.7, 80.5, -3.5, -13.5)); 
                vList.Add(new VCurve(54.3, 77.5, 0, -7.1)); 
                vList.Add(new VCurve(53.5, 75, 6.2, -2.7)); 
                vList.Add(new VCurve(51.8, 72.5, -11.3, -7.1)); 
                vList.Add(new VCurve(50.1, 70.4, 16.7, -0.5)); 
                vList.Add(new VCurve(47.7, 68.3, -20.7, -3.7)); 
                vList.Add(new VCurve(45.6, 66.6, 28.6, -0.6)); 
                vList.Add(new VCurve(43.1, 64.8, -30.5, -0.3)); 
                vList.Add(new VCurve(40.9, 63.2, 42, -0.2)); 
                vList.Add(new VCurve(38, 63.1, -16.6, -2.8)); 
                vList.Add(new VCurve(31.7, 63.5, 0.3, -3.4)); 
                vList.Add(new VCurve(25.2, 65, -2.7, -4.5)); 
                vList.Add(new VCurve(19.4, 67.8, 3.9, -7)); 
                vList.Add(new VCurve(15.3, 72.3, -1.9, -11.5)); 
                vList.Add(new VCurve(13.6, 78.6, -2.5, -13.4)); 
                vList.Add(new VCurve(15.7, 86, 2.5, -14.9)); 
                vList.Add(new VCurve(21.2, 91, 0.1, -13)); 
                vList.Add(new VCurve(28.4, 93.7, -0.2, -6.4)); 
                vList.Add(new VCurve(36.1, 94.5, -0.3, -5.7)); 
                vList.Add(new VClose()); 
                break; 
            case 3: 
                // A cross traced by VLine only. The vertical bar spans x 78.4 to 84.7, which is
                // 6.3 wide, and y 28.8 to 61.5. The horizontal bar spans x 65.7 to 97.5 and y 41.9
                // to 48.4, which is 6.5 tall.
                vList.Add(new VMove(84.7, 41.9)); 
                vList.Add(new VLine(97.5, 41.9)); 
                vList.Add(new VLine(97.5, 48.4)); 
                vList.Add(new VLine(84.7, 48.4)); 
                vList.Add(new VLine(84.7, 61.5)); 
                vList.Add(new VLine(78.4, 61.5)); 
                vList.Add(new VLine(78.4, 48.4)); 
                vList.Add(new VLine(65.7, 48.4)); 
                vList.Add(new VLine(65.7, 41.9)); 
                vList.Add(new VLine(78.4, 41.9)); 
                vList.Add(new VLine(78.4, 28.8)); 
                vList.Add(new VLine(84.7, 28.8)); 
                vList.Add(new VLine(84.7, 41.9)); 
                vList.Add(new VClose()); 
                break; 
        } 
        return vList; 
    } 
    /// <summary>
    /// Four parts, cases 0 to 3. Keep it equal to the case count, as indexes beyond the last case
    /// return empty lists.
    /// </summary>
    public override int Count { get { return 4; } } 
} 
/// <summary>
/// Three parts that match GooglePlusSymbol's first three parts moved right by about 15.8 units,
/// with no cross. Most y values carry over. For example, GooglePlusSymbol case 0 starts at (44.7,
/// 47.8), while this class's case 2 starts at (60.5, 47.8). The order of parts differs: this
/// class's case 0 corresponds to GooglePlusSymbol case 2, and its case 2 to GooglePlusSymbol case
/// 0.
/// </summary>
public class GoogleSymbol : AVSymbol 
{ 
    public override SymbolCategories Category 
    { 
        get { return SymbolCategories.BrandIcons; } 
    } 
    public override SolbeRia.Art.Symbols Name 
    { 
        get { return SolbeRia.Art.Symbols.Google; } 
    } 
    /// <summary>
    /// Builds a new list per call. An Index outside 0 to 2 matches no case and yields an empty
    /// list.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) 
    { 
        List<IVElement> vList = new List<IVElement>(); 
        switch (Index) 
        { 
            case 0: 
                // A lower closed loop that starts and ends at (70.5, 80.5). Many of its last two
                // arguments, such as (0, -7.1) and (6.2, -2.7), equal those in GooglePlusSymbol
                // case 2. Editing one glyph without the other will make the two symbols drift
                // apart.
                vList.Add(new VMove(70.5, 80.5)); 
                vList.Add(new VCurve(70.1, 77.5, 0, -7.1)); 
                vList.Add(new VCurve(69.2, 75, 6.2, -2.7)); 
                vList.Add(new VCurve(67.6, 72.5, -11.3, -7.1)); 
                vList.Add(new VCurve(65.8, 70.4, 16.7, -0.5)); 
                vList.Add(new VCurve(63.5, 68.3, -20.7, -3.7)); 
                vList.Add(new VCurve(61.3, 66.6, 28.6, -0.6)); 
                vList.Add(new VCurve(58.8, 64.8, -30.5, -0.3)); 
                vList.Add(new VCurve(56.6, 63.2, 42, -0.2)); 
                vList.Add(new VCurve(53.7, 63.1, -17.2, -2.7)); 
                vList.Add(new VCurve(47.4, 63.5, 0.5, -3.4)); 
                vList.Add(new VCurve(41, 65, -2.9, -4.5)); 
                vList.Add(new VCurve(35.1, 67.8, 3.9, -7)); 
                vList.Add(new VCurve(31, 72.3, -1.9, -11.5)); 
                vList.Add(new VCurve(29.4, 78.6, -2.5, -13.4)); 
                vList.Add(new VCurve(30.8, 84.7, 2.1, -12)); 
                vList.Add(new VCurve(34.5, 89.3, 2.1, -11)); 
                vList.Add(new VCurve(39.7, 92.3, -2.9, -6.9)); 
                vList.Add(new VCurve(45.7, 94, 1.1, -5.7)); 
                vList.Add(new VCurve(51.8, 94.5, 0.1, -4.2)); 
                vList.Add(new VCurve(58.5, 93.7, 1.3, -6)); 
                vList.Add(new VCurve(64.5, 91.4, 1.3, -7.1)); 
                vList.Add(new VCurve(68.8, 87, -1, -13.4)); 
                vList.Add(new VCurve(70.5, 80.5, -3.5, -13.5)); 
                vList.Add(new VClose()); 
                break; 
            case 1: 
                // An upper closed loop from (63.5, 28.9) back to itself. It matches
                // GooglePlusSymbol case 1 shifted right, with points like (51.7, 42.1) versus
                // (35.9, 42.1) there.
                vList.Add(new VMove(63.5, 28.9)); 
                vList.Add(new VCurve(62.4, 21.4, -3.8, -6.3)); 
                vList.Add(new VCurve(59.6, 13.6, -0.4, -5.3)); 
                vList.Add(new VCurve(54.5, 7.4, 1.1, -11.5)); 
                vList.Add(new VCurve(47.5, 4.9, 1.3, -17.1)); 
                vList.Add(new VCurve(42.5, 6.1, -1.8, -11.4)); 
                vList.Add(new VCurve(38.5, 9.3, 1.8, -11.6)); 
                vList.Add(new VCurve(35.8, 18.9, -8.3, -16.8)); 
                vList.Add(new VCurve(36.4, 24.7, -3.3, -4.8)); 
                vList.Add(new VCurve(38.3, 30.9, -1.6, -5.1)); 
                vList.Add(new VCurve(41.4, 36.5, 2.2, -6.1)); 
                vList.Add(new VCurve(45.9, 40.5, -0.2, -10.2)); 
                vList.Add(new VCurve(51.7, 42.1, -0.2, -13.5)); 
                vList.Add(new VCurve(56.3, 41.1, -4.3, -9.7)); 
                vList.Add(new VCurve(60.3, 38.5, 4.5, -11)); 
                vList.Add(new VCurve(63.5, 28.9, -8.3, -19.4)); 
                vList.Add(new VClose()); 
                break; 
            case 2: 
                // The outer outline. It starts at the top edge at (56.7, 0) with three straight
                // segments to (81.8, 0), (73.6, 5.3) and (65.6, 5.3). Curves then run down to y
                // 100 and back, and the last curve returns to (56.7, 0).
                vList.Add(new VMove(56.7, 0)); 
                vList.Add(new VLine(81.8, 0)); 
                vList.Add(new VLine(73.6, 5.3)); 
                vList.Add(new VLine(65.6, 5.3)); 
                vList.Add(new VCurve(72.4, 13.3, 5.3, 9.4)); 
                vList.Add(new VCurve(74.7, 22.9, -3.2, 12.6)); 
                vList.Add(new VCurve(73.2, 30.7, 3.7, 10.2)); 
                vList.Add(new VCurve(69.7, 36.3, 5.8, 9.4)); 
                vList.Add(new VCurve(65.5, 40.2, 2.3, 2.1)); 
                vList.Add(new VCurve(61.9, 43.9, 3, -5.2)); 
                vList.Add(new VCurve(60.5, 47.8, 4.7, -16.8)); 
                vList.Add(new VCurve(62.4, 52.1, -7.7, -19.2)); 
                vList.Add(new VCurve(67, 56.2, -4.4, -4.6)); 
                vList.Add(new VCurve(72.4, 60.6, -1.9, 2)); 
                vList.Add(new VCurve(77.1, 66.8, -4.3, 9.7)); 
                vList.Add(new VCurve(79, 75.4, -2.3, 11.8)); 
                vList.Add(new VCurve(76.1, 85.8, -1.3, 13.8)); 
                vList.Add(new VCurve(63.5, 96.5, -1.7, 16.8)); 
                vList.Add(new VCurve(45.6, 100, -1.7, 10)); 
                vList.Add(new VCurve(30.7, 97.5, 2.1, 8.8)); 
                vList.Add(new VCurve(20.4, 89.2, 2.3, 17.6)); 
                vList.Add(new VCurve(18.2, 81.4, -1.1, 14)); 
                vList.Add(new VCurve(20.9, 72.4, -0.4, 14.7)); 
                vList.Add(new VCurve(28, 65.4, -1.6, 11.2)); 
                vList.Add(new VCurve(52.3, 59.4, -14.7, 11.6)); 
                vList.Add(new VCurve(49.4, 55, 9.2, 5.3)); 
                vList.Add(new VCurve(48.5, 50.6, -3.4, 11.3)); 
                vList.Add(new VCurve(49.8, 45.5, -5.6, 11)); 
                vList.Add(new VCurve(45.7, 45.7, 17.8, 1.9)); 
                vList.Add(new VCurve(30.7, 39.9, 1.6, 20)); 
                vList.Add(new VCurve(24.6, 25.2, -1.6, 21.4)); 
                vList.Add(new VCurve(26.7, 15.7, -0.9, 11.1)); 
                vList.Add(new VCurve(32.7, 7.8, 0.6, 10.8)); 
                vList.Add(new VCurve(43.6, 1.9, -2.5, 10.7)); 
                vList.Add(new VCurve(56.7, 0, -0.3, 7.4)); 
                vList.Add(new VClose()); 
                break; 
        } 
        return vList; 
    } 
    /// <summary>
    /// Three parts, cases 0 to 2, the fewest of the four classes in this file.
    /// </summary>
    public override int Count { get { return 3; } } 
} 
/// <summary>
/// Four closed curved shapes placed left to right with small overlaps in x. Case 0 covers x about
/// 3.6 to 35.5, case 1 about 32.1 to 59.6, case 2 about 57.3 to 71.4, and case 3 about 67.9 to
/// 97.1. No case uses VLine.
/// </summary>
public class GoogleWalletSymbol : AVSymbol 
{ 
    public override SymbolCategories Category 
    { 
        get { return SymbolCategories.BrandIcons; } 
    } 
    public override SolbeRia.Art.Symbols Name 
    { 
        get { return SolbeRia.Art.Symbols.GoogleWallet; } 
    } 
    /// <summary>
    /// A fresh list per call. An Index outside 0 to 3 returns an empty list.
    /// </summary>
    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) 
    { 
        List<IVElement> vList = new List<IVElement>(); 
        switch (Index) 
        { 
            case 0: 
                // The leftmost shape, fifteen curves starting and ending at (32.6, 35.3). Its
                // lowest point, (30.9, 69.5), comes four curves in.
                vList.Add(new VMove(32.6, 35.3)); 
                vList.Add(new VCurve(34.4, 42.7, 0.1, 2.8)); 
                vList.Add(new VCurve(35.5, 51.2, -5.5, 3.1)); 
                vList.Add(new VCurve(34.6, 60.8, -1, 7.5)); 
                vList.Add(new VCurve(30.9, 69.5, 1.4, 8.9)); 
                vList.Add(new VCurve(26.9, 60, -1.5, -7.3)); 
                vList.Add(new VCurve(21.1, 52.4, 5.6, -5.6)); 
                vList.Add(new VCurve(15.2, 47, 2.9, -3.2)); 
                vList.Add(new VCurve(10.5, 43.5, 15, -2.7)); 
                vList.Add(new VCurve(8.5, 42.4, 39.6, -3)); 
                vList.Add(new VCurve(3.6, 36.4, 0.8, 20.6)); 
                vList.Add(new VCurve(4.4, 28.7, -0.8, 20.8)); 
                vList.Add(new VCurve(10.5, 23.8, 0.4, 20.7)); 
                vList.Add(new VCurve(18.3, 24.6, -0.4, 20.7)); 
                vList.Add(new VCurve(32.6, 35.3, 4, 5.3)); 
                vList.Add(new VClose()); 
                break; 
            case 1: 
                // The second shape, twenty-one curves from (52.1, 18) back to the same point. It
                // reaches down to y 88.5, further than case 0.
                vList.Add(new VMove(52.1, 18)); 
                vList.Add(new VCurve(53.3, 20.8, 4.2, -0.3)); 
                vList.Add(new VCurve(55.5, 26.8, -28.5, 1.6)); 
                vList.Add(new VCurve(58.1, 35.9, 3.6, 2.8)); 
                vList.Add(new VCurve(59.6, 46.7, -10, 3)); 
                vList.Add(new VCurve(59.6, 59, 2.8, 4.9)); 
                vList.Add(new VCurve(56.8, 71.6, -4.9, 5.4)); 
                vList.Add(new VCurve(50.4, 84.1, 0.2, 7.4)); 
                vList.Add(new VCurve(42.1, 88.5, 0.4, 25.9)); 
                vList.Add(new VCurve(36.2, 86.6, 0.1, 15.8)); 
                vList.Add(new VCurve(32.1, 80, -0.2, 20.7)); 
                vList.Add(new VCurve(33.8, 72.4, -0.2, 20.4)); 
                vList.Add(new VCurve(38.6, 60.7, -1.9, -10.8)); 
                vList.Add(new VCurve(39.4, 48.7, 5.6, -6.9)); 
                vList.Add(new VCurve(37.5, 37.9, -1.2, -4.2)); 
                vList.Add(new VCurve(35.2, 30.2, 20.3, -2.7)); 
                vList.Add(new VCurve(33.8, 27, 20.7, -1.1)); 
                vList.Add(new VCurve(33.3, 19.3, 0, 20.7)); 
                vList.Add(new VCurve(38.5, 13.4, 0, 20.8)); 
                vList.Add(new VCurve(43, 12.4, -2, 11.8)); 
                vList.Add(new VCurve(48.3, 13.9, -0.8, 13.9)); 
                vList.Add(new VCurve(52.1, 18, -0.4, 14.5)); 
                vList.Add(new VClose()); 
                break; 
            case 2: 
                // The shortest part, seven curves. It starts and ends at (71.4, 58.2) and passes
                // through (57.3, 19.9) as its leftmost point.
                vList.Add(new VMove(71.4, 58.2)); 
                vList.Add(new VCurve(67.1, 76.9, 0, 6.1)); 
                vList.Add(new VCurve(63.3, 62.1, 1.6, -6.3)); 
                vList.Add(new VCurve(63, 40.4, -1.9, -7.6)); 
                vList.Add(new VCurve(57.3, 19.9, 0.4, -6)); 
                vList.Add(new VCurve(70.1, 32.6, -1.8, 5.6)); 
                vList.Add(new VCurve(71, 37.4, -3.3, 2.5)); 
                vList.Add(new VCurve(71.4, 58.2, 1.7, 6.4)); 
                vList.Add(new VClose()); 
                break; 
            case 3: 
                // The rightmost and tallest shape, twenty-four curves from (87.7, 5.8) back to
                // itself. It reaches both the top edge at (78.2, 0) and the bottom edge at (77.9,
                // 100).
                vList.Add(new VMove(87.7, 5.8)); 
                vList.Add(new VCurve(89.2, 8.7, -14.9, 1.5)); 
                vList.Add(new VCurve(91.8, 15.8, -21.7, 1.8)); 
                vList.Add(new VCurve(94.8, 26.5, -1.5, 2.5)); 
                vList.Add(new VCurve(96.8, 40.2, -8.6, 3.3)); 
                vList.Add(new VCurve(97.1, 56.3, 0.1, 3.7)); 
                vList.Add(new VCurve(94.3, 74.4, -5.9, 4.4)); 
                vList.Add(new VCurve(87.6, 93.8, -0.6, 5)); 
                vList.Add(new VCurve(83.6, 98.3, 0.5, 15)); 
                vList.Add(new VCurve(77.9, 100, 0.5, 14.3)); 
                vList.Add(new VCurve(73.4, 99, 0.3, 10.9)); 
                vList.Add(new VCurve(67.9, 93, 0.1, 20.7)); 
                vList.Add(new VCurve(68.1, 84.9, 0.1, 20.4)); 
                vList.Add(new VCurve(73.6, 69.4, 0.6, -4.8)); 
                vList.Add(new VCurve(75.8, 55, 5.6, -4.7)); 
                vList.Add(new VCurve(75.6, 42.2, 0.5, -3.4)); 
                vList.Add(new VCurve(74, 31.3, 7.9, -3.5)); 
                vList.Add(new VCurve(71.7, 23, 3.5, -2.2)); 
                vList.Add(new VCurve(69.7, 17.6, 19.9, -1.9)); 
                vList.Add(new VCurve(68.8, 15.6, 30.2, -2.9)); 
                vList.Add(new VCurve(68.1, 7.5, -0.3, 20.9)); 
                vList.Add(new VCurve(73.4, 1.2, 0.3, 20.6)); 
                vList.Add(new VCurve(78.2, 0, -1.2, 12.6)); 
                vList.Add(new VCurve(83.7, 1.5, -0.3, 13.8)); 
                vList.Add(new VCurve(87.7, 5.8, -0.8, 13.8)); 
                vList.Add(new VClose()); 
                break; 
        } 
        return vList; 
    } 
    /// <summary>
    /// Four parts, cases 0 to 3. It must stay equal to the number of case labels in Vectors.
    /// </summary>
    public override int Count { get { return 4; } } 
} 
} 
