/*
 * Supplies the outline data for one brand-icon symbol as three closed paths, chosen by index from
 * 0 to Count-1. Each call to Vectors builds a new list from fixed coordinates, so calls share no
 * state. Path 0 is a large outline that mixes curves with straight runs reaching y = 0 and y ≈
 * 100. Paths 1 and 2 are smaller contours whose left edges are vertical lines near x = 41.59.
 * Category and Name are constant tags.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class BitcoinSymbol : AVSymbol
    {
        #region  --  public override properties  --

        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        public override Symbols Name => Symbols.Bitcoin;

        #endregion  --  public override properties  --

        #region  --  public override methods  --

        /// <summary>
        /// Every case begins with a VMove and ends with a VClose, and its last segment ends exactly
        /// on the VMove point. For example, case 0 starts and finishes at (80.33041, 30.82687). An
        /// index outside 0–2 matches no case and returns an empty list.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A new list per call means the returned elements belong to the caller alone.
            var Elements = new List<IVElement>();
            switch (Index)
            {
                // Case 0 is the longest path, with forty-one segments after the VMove. Its
                // straight runs form four vertical stems at x 32.10946, 41.38915, 48.70887 and
                // 58.02321. For example, from (58.02321, 84.69675) a VLine reaches y 99.99988 and
                // crosses to x 48.70887, giving a stem 9.31434 wide.
                case 0:
                    Elements.Add(new VMove(80.33041f, 30.82687f));
                    Elements.Add(new VCurve(72.38196f, 46.30384f, 3.29952f, 33.99827f));
                    Elements.Add(new VCurve(82.99175f, 52.48856f, 6.64382f, 17.30166f));
                    Elements.Add(new VCurve(85.71548f, 65.34308f, -10.99855f, 18.92457f));
                    Elements.Add(new VCurve(83.70907f, 72.75139f, 4.59832f, 8.56302f));
                    Elements.Add(new VCurve(79.78198f, 78.15767f, 3.42703f, 9.98155f));
                    Elements.Add(new VCurve(73.9602f, 81.66083f, -4.55924f, 8.66438f));
                    Elements.Add(new VCurve(66.70183f, 83.77987f, -0.69301f, 5.43317f));
                    Elements.Add(new VCurve(58.02321f, 84.69675f, -5.98001f, 2.95034f));
                    Elements.Add(new VLine(58.02321f, 99.99988f));
                    Elements.Add(new VLine(48.70887f, 99.99988f));
                    Elements.Add(new VLine(48.70887f, 84.8732f));
                    Elements.Add(new VCurve(41.38915f, 84.87989f, 15.6f, 0.46165f));
                    Elements.Add(new VLine(41.38915f, 99.99989f));
                    Elements.Add(new VLine(32.10946f, 99.99989f));
                    Elements.Add(new VLine(32.10946f, 84.709f));
                    Elements.Add(new VCurve(28.92034f, 84.59502f, -16.66321f, 0.26179f));
                    Elements.Add(new VCurve(25.60322f, 84.57922f, 15.51689f, -0.25739f));
                    // This side ends with a slanted line from (13.63572, 84.57988) to (15.36929,
                    // 73.57673). The opposite end later runs vertically at x = 13.6, from y
                    // 24.99748 to 15.09115.
                    Elements.Add(new VLine(13.63572f, 84.57988f));
                    Elements.Add(new VLine(15.36929f, 73.57673f));
                    Elements.Add(new VLine(22.05415f, 73.57673f));
                    Elements.Add(new VCurve(25.60322f, 70.59686f, -1.40205f, -42.73995f));
                    Elements.Add(new VLine(25.60322f, 46.4f));
                    Elements.Add(new VLine(26.48854f, 46.4f));
                    Elements.Add(new VCurve(25.60322f, 46.3f, -12.27804f, -3.90171f));
                    Elements.Add(new VLine(25.60322f, 29.09548f));
                    Elements.Add(new VCurve(20.20632f, 24.99758f, -3.87344f, -41.15135f));
                    Elements.Add(new VLine(13.6f, 24.99748f));
                    Elements.Add(new VLine(13.6f, 15.09115f));
                    Elements.Add(new VLine(26.26763f, 15.1586f));
                    Elements.Add(new VCurve(32.10946f, 15.14105f, 16.04344f, -0.66507f));
                    // The stems at this end reach y = 0 with the same x positions, so each pair
                    // spans the full 0 to about 100 range.
                    Elements.Add(new VLine(32.10946f, 0f));
                    Elements.Add(new VLine(41.38915f, 0f));
                    Elements.Add(new VLine(41.38915f, 14.80982f));
                    Elements.Add(new VCurve(48.70887f, 14.70143f, 17.19624f, 0.48536f));
                    Elements.Add(new VLine(48.70887f, 0f));
                    Elements.Add(new VLine(58.02321f, 0f));
                    Elements.Add(new VLine(58.02321f, 15.09405f));
                    Elements.Add(new VCurve(66.40601f, 16.50816f, 5.76358f, 4.0232f));
                    Elements.Add(new VCurve(73.16076f, 19.17657f, 1.25521f, 6.74473f));
                    Elements.Add(new VCurve(78.0651f, 23.94412f, 1.08284f, 12.61988f));
                    Elements.Add(new VCurve(80.33041f, 30.82687f, -3.77089f, 11.9f));
                    Elements.Add(new VClose());
                    break;
                // Case 1 has one straight VLine at x = 41.58763, from y 53.41053 to 73.65817, and
                // curves everywhere else. Its end points stay within y 53.19–73.73 and x
                // 41.59–67.44.
                case 1:
                    Elements.Add(new VMove(67.43779f, 63.54763f));
                    Elements.Add(new VCurve(66.5f, 59.74107f, 3.2547f, -12.46301f));
                    Elements.Add(new VCurve(64.33705f, 56.91149f, 2.87956f, -9.92936f));
                    Elements.Add(new VCurve(60.83064f, 55.06015f, -7.16679f, -8.56252f));
                    Elements.Add(new VCurve(56.87804f, 53.9886f, 5.17269f, -3.50377f));
                    Elements.Add(new VCurve(52.37913f, 53.43776f, -9.1297f, -3.1379f));
                    Elements.Add(new VCurve(48.32525f, 53.18807f, 13.80061f, -1.62908f));
                    Elements.Add(new VCurve(44.42113f, 53.3f, -11.22023f, -0.57f));
                    Elements.Add(new VCurve(41.58763f, 53.41053f, 33.18555f, 0.44836f));
                    Elements.Add(new VLine(41.58763f, 73.65817f));
                    Elements.Add(new VCurve(43.78024f, 73.73317f, -28.36921f, 0.29217f));
                    Elements.Add(new VCurve(46.6666f, 73.65932f, 10.35996f, -0.44265f));
                    Elements.Add(new VCurve(49.79762f, 73.6f, -14.16711f, -0.97933f));
                    Elements.Add(new VCurve(53.41433f, 73.4102f, 7.97514f, -1.39797f));
                    Elements.Add(new VCurve(56.84029f, 72.87176f, -7.26863f, -2.04628f));
                    Elements.Add(new VCurve(60.07488f, 72.05222f, 7.55858f, -3.6653f));
                    Elements.Add(new VCurve(62.97335f, 70.8286f, -3.28265f, -3.7933f));
                    Elements.Add(new VCurve(65.36086f, 69.02799f, 5.23092f, -8.99967f));
                    Elements.Add(new VCurve(66.81295f, 66.63161f, -2.41643f, -8.29367f));
                    Elements.Add(new VCurve(67.43779f, 63.54763f, -3.08392f, -9.881f));
                    Elements.Add(new VClose());
                    break;
                // Case 2 follows the same pattern as case 1 over y 25.60–44.14. Its straight edge
                // at x = 41.5864 lies 0.00123 left of case 1's.
                case 2:
                    Elements.Add(new VMove(63.09019f, 34.86914f));
                    Elements.Add(new VCurve(62.38538f, 31.37858f, 3.87001f, -11.49372f));
                    Elements.Add(new VCurve(60.52313f, 28.93939f, 3.9f, -9.3741f));
                    Elements.Add(new VCurve(57.65285f, 27.15127f, -7.099f, -9.34909f));
                    Elements.Add(new VCurve(54.35979f, 26.22514f, 5.82232f, -4.21652f));
                    Elements.Add(new VCurve(50.69645f, 25.70953f, -8.98655f, -2.79145f));
                    Elements.Add(new VCurve(47.2058f, 25.64253f, 12.98185f, -2.48286f));
                    Elements.Add(new VCurve(43.87783f, 25.60027f, -10.2011f, 0.16198f));
                    Elements.Add(new VCurve(41.5864f, 25.66793f, 32.26396f, 0.15942f));
                    Elements.Add(new VLine(41.5864f, 44.13434f));
                    Elements.Add(new VCurve(43.59152f, 44.1236f, -35.51774f, 0.2f));
                    Elements.Add(new VCurve(46.4476f, 44.13954f, 13.35261f, -1.11109f));
                    Elements.Add(new VCurve(49.44329f, 43.96326f, -16.0349f, -0.39363f));
                    Elements.Add(new VCurve(52.7f, 43.71222f, 9.73846f, -3.15853f));
                    Elements.Add(new VCurve(55.82419f, 42.99091f, -7.64876f, -1.28533f));
                    Elements.Add(new VCurve(58.73991f, 41.92713f, 7.90293f, -7.69367f));
                    Elements.Add(new VCurve(61.02643f, 40.31081f, -1.73374f, -4.21299f));
                    Elements.Add(new VCurve(62.58787f, 37.95159f, -0.95203f, -12.40222f));
                    Elements.Add(new VCurve(63.09019f, 34.86914f, -3.17026f, -9.42123f));
                    Elements.Add(new VClose());
                    break;
            }

            // For an index with no case, the list is still empty here.
            return Elements;
        }

        /// <summary>
        /// This must match the three case labels (0–2) in Vectors. Changing one without the other
        /// leaves an index that yields an empty list, or a path that Count does not reach.
        /// </summary>
        public override int Count => 3;

        #endregion  --  public override methods  --
    }
}
