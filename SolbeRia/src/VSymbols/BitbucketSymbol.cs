/*
 * Describes the plain Bitbucket mark as five closed outlines for the shared vector symbol base:
 * Vectors builds the element list for the one outline chosen by Index, and Count gives how many
 * indexes are valid. Paths 0 and 1 are two nested outlines near the centre, path 2 is a flat band
 * near the top, path 3 is a band near the bottom edge and path 4 is the large body. No state is
 * kept between calls, so outlines can be requested in any order.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Outline of the plain Bitbucket brand mark as five closed paths in a 100 by 100 space, with
    /// no surrounding frame.
    /// </summary>
    public class BitbucketSymbol : AVSymbol
    {
        #region  --  public override properties  --

        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        /// <summary>
        /// Symbols.Bitbucket keeps this frameless mark apart from BitbucketSquareSymbol, whose Name
        /// is Symbols.BitbucketSquare.
        /// </summary>
        public override Symbols Name => Symbols.Bitbucket;

        #endregion  --  public override properties  --

        #region  --  public override methods  --

        /// <summary>
        /// Returns the elements of the path at Index, from 0 to 4; any other index gives an empty
        /// list. Options is not read here.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Nothing is cached here, so a caller that edits or keeps a returned list cannot
            // change what a later call returns.
            var Elements = new List<IVElement>();
            // Only the literal indexes 0 to 4 match a case; negative numbers and anything from 5
            // up skip the switch and leave the list empty.
            switch (Index)
            {
                // Path 0 is the smaller of two nested outlines: its end points span x 43.6 to 56.7
                // and y 42.2 to 54.9, inside path 1's span of x 36.5 to 63.4 and y 36.5 to 62.4.
                case 0:
                    // Every path begins with VMove and its final curve ends at that same point
                    // before VClose.
                    Elements.Add(new VMove(56.66778f, 48.54498f));
                    Elements.Add(new VCurve(53.64816f, 54.64135f, -3.27926f, 31.31532f));
                    Elements.Add(new VCurve(46.89371f, 54.90157f, 4.13815f, 31.23489f));
                    Elements.Add(new VCurve(43.71543f, 51.36684f, -0.71939f, 21.74713f));
                    Elements.Add(new VCurve(43.55717f, 46.52961f, 0.1387f, 17.38816f));
                    Elements.Add(new VCurve(46.84717f, 43.02115f, 1.16959f, 21.82716f));
                    Elements.Add(new VCurve(51.10054f, 42.24331f, 2.28362f, 16.15896f));
                    Elements.Add(new VCurve(54.98826f, 44.40418f, -2.37799f, 16.99567f));
                    Elements.Add(new VCurve(56.66778f, 48.54498f, 1.72004f, 19.69881f));
                    Elements.Add(new VClose());
                    break;
                // Path 1's end points go round right, top, left, bottom, the reverse of path 0's
                // right, bottom, left, top, so by their end points the two outlines wind in
                // opposite directions; keep that order when editing either one.
                case 1:
                    Elements.Add(new VMove(63.38198f, 47.22239f));
                    Elements.Add(new VCurve(56.45044f, 37.30668f, -1.75185f, -24.69116f));
                    Elements.Add(new VCurve(44.70134f, 36.54002f, 1.87039f, -25.54939f));
                    Elements.Add(new VCurve(38.63242f, 41.89699f, -0.94283f, -15.40923f));
                    Elements.Add(new VCurve(36.51283f, 49.74247f, 0.76918f, -15.40883f));
                    Elements.Add(new VCurve(41.16998f, 58.97494f, -1.99719f, -21.42469f));
                    Elements.Add(new VCurve(51.18863f, 62.40152f, 1.57806f, -21.23469f));
                    Elements.Add(new VCurve(60.41994f, 57.25019f, -1.92126f, -21.32812f));
                    Elements.Add(new VCurve(63.38198f, 47.22239f, 1.51415f, -20.99757f));
                    Elements.Add(new VClose());
                    break;
                // Path 2 is a flat band: its upper edge sits near y 9.7 between x 32.5 and 66.6,
                // its lower edge at y 19.25 between x 36.5 and 63.5, and its ends reach x 22.1 and
                // 77.8 near y 14.5, so it is centred close to x 50 (22.1 plus 77.8 is about 99.9).
                case 2:
                    Elements.Add(new VMove(77.75947f, 14.47878f));
                    Elements.Add(new VCurve(74.387f, 11.82995f, -4.612f, -12.24561f));
                    Elements.Add(new VCurve(70.91145f, 10.54298f, 14.28528f, -5.80267f));
                    Elements.Add(new VCurve(66.59645f, 9.65974f, -18.88047f, -0.90549f));
                    Elements.Add(new VCurve(32.46439f, 9.75278f, 1.4128f, -8.4876f));
                    Elements.Add(new VCurve(28.52034f, 10.61945f, 14.93354f, -1.2f));
                    Elements.Add(new VCurve(25.15333f, 11.87919f, -10.8f, -6.6f));
                    Elements.Add(new VCurve(22.12389f, 14.53674f, 3.63616f, -12.13579f));
                    Elements.Add(new VCurve(26.68533f, 17.16075f, -4.73766f, -9.67988f));
                    Elements.Add(new VCurve(31.17211f, 18.60113f, 13.99459f, -4.71283f));
                    Elements.Add(new VCurve(36.46702f, 19.25317f, -18.3686f, -0.96879f));
                    // This curve starts and ends at the same y of 19.25317, so the band's lower
                    // edge begins and ends level across x 36.5 to 63.5.
                    Elements.Add(new VCurve(63.46929f, 19.25317f, 0.86246f, -6.4f));
                    Elements.Add(new VCurve(68.89341f, 18.55747f, 20.31007f, -0.46132f));
                    Elements.Add(new VCurve(73.26006f, 17.3f, -14.93915f, -4.90048f));
                    Elements.Add(new VCurve(77.75947f, 14.47878f, 4.76699f, -10.56978f));
                    Elements.Add(new VClose());
                    break;
                // Path 3 is the lower band, from about y 70.6 down to 99.9; its point at y
                // 99.92248 is the lowest in the mark, so the mark nearly reaches the bottom of the
                // 100 by 100 space.
                case 3:
                    Elements.Add(new VMove(81.19296f, 76.92311f));
                    Elements.Add(new VCurve(80.30493f, 81.61674f, -15.27191f, -3.4468f));
                    Elements.Add(new VCurve(79.45492f, 86.64451f, 9.88354f, 1.11529f));
                    Elements.Add(new VCurve(77.66772f, 90.94035f, -5.68063f, 8.68496f));
                    Elements.Add(new VCurve(74.15549f, 94.3129f, 0.90512f, 13.29089f));
                    Elements.Add(new VCurve(62.7666f, 98.55341f, -1.87403f, 7.23939f));
                    Elements.Add(new VCurve(50.56124f, 99.92248f, 1.88007f, 6.03026f));
                    Elements.Add(new VCurve(38.36737f, 98.83808f, -1.5254f, 3.72889f));
                    Elements.Add(new VCurve(33.46988f, 97.66618f, 5.91258f, 2.45447f));
                    Elements.Add(new VCurve(28.87928f, 96.10818f, -4.64265f, 2.85295f));
                    Elements.Add(new VCurve(24.50152f, 93.529f, 1.65015f, 7.51197f));
                    Elements.Add(new VCurve(21.39222f, 89.71274f, 0.80359f, 9.09331f));
                    Elements.Add(new VCurve(17.89941f, 72.11489f, -16.68187f, 2.10102f));
                    // Two straight segments span a small corner between the curve ending here and
                    // the next curve.
                    Elements.Add(new VLine(18.34065f, 71.18164f));
                    Elements.Add(new VLine(19.36746f, 70.6359f));
                    // From here the upper edge of the band dips from y 70.6 at x 19.4 to 79.5 at x
                    // 49.9 and rises again to 70.6 at x 80.6, so the band is thinnest at its
                    // centre.
                    Elements.Add(new VCurve(49.93036f, 79.49257f, -1.55123f, -15.05747f));
                    Elements.Add(new VCurve(80.55967f, 70.5626f, 1.48983f, -14.97988f));
                    Elements.Add(new VCurve(82.0349f, 71.96098f, 8.07776f, 30.65016f));
                    Elements.Add(new VCurve(81.7377f, 74.71142f, -13.38332f, 10.69167f));
                    Elements.Add(new VCurve(81.19296f, 76.92311f, 26.80614f, -5.00447f));
                    Elements.Add(new VClose());
                    break;
                // The end points of paths 0, 1 and 2 all fall within path 4's range of x 7.5 to
                // 92.5 and y 2.2 to 71.5, while path 3 overlaps that range only between y 70.6 and
                // 71.5.
                case 4:
                    // The outer body path touches points from about 7.5 to 92.5 across, so this
                    // mark leaves some margin on the left and right.
                    Elements.Add(new VMove(92.17116f, 18.93237f));
                    Elements.Add(new VCurve(85.52775f, 58.52236f, -24.60309f, 0.30333f));
                    Elements.Add(new VCurve(83.76022f, 61.94105f, -2.99349f, 13.71497f));
                    Elements.Add(new VCurve(81.16683f, 64.32402f, 7.23069f, 7.16257f));
                    Elements.Add(new VCurve(77.93413f, 66.1326f, -9.20638f, 2.46898f));
                    Elements.Add(new VCurve(41.06211f, 71.49076f, -6.59387f, 14.40236f));
                    Elements.Add(new VCurve(17.31887f, 63.12499f, 8.13206f, 13.70947f));
                    Elements.Add(new VCurve(15.79692f, 61.51874f, 1.84693f, 6.8f));
                    Elements.Add(new VCurve(14.84127f, 59.35719f, -4.70408f, 7.97999f));
                    Elements.Add(new VCurve(14.20918f, 57.33107f, 11.12622f, 3.01884f));
                    Elements.Add(new VCurve(13.94096f, 54.89855f, -15.73311f, 1.07735f));
                    Elements.Add(new VCurve(13.46956f, 52.78824f, 24.02165f, -1.56377f));
                    Elements.Add(new VCurve(11.94001f, 43.838f, -16.6f, 0.07882f));
                    Elements.Add(new VCurve(10.17891f, 33.99512f, 11.90683f, 0.063f));
                    Elements.Add(new VCurve(8.84756f, 25.11178f, -8.24598f, 0.52489f));
                    Elements.Add(new VCurve(7.5f, 15.56394f, 4.45606f, 0.63561f));
                    Elements.Add(new VCurve(8.49517f, 12.55513f, -0.62366f, 11.59258f));
                    Elements.Add(new VCurve(10.38439f, 10.40434f, 4.17722f, 6.9413f));
                    Elements.Add(new VCurve(13.15811f, 8.58775f, -8.54646f, 5.5778f));
                    Elements.Add(new VCurve(15.91152f, 7.16057f, 12.00575f, 2.32055f));
                    Elements.Add(new VCurve(18.80516f, 6.14507f, -12.13934f, 0.96804f));
                    // This is the highest point of the whole mark, y 2.2 at x 37.74; no other path
                    // rises above it, so a thin margin is left at the top.
                    Elements.Add(new VCurve(37.73802f, 2.2f, -8.78783f, 6.27677f));
                    Elements.Add(new VCurve(78.48136f, 5.33659f, 5.40798f, 9.63081f));
                    Elements.Add(new VCurve(91.53456f, 12.59777f, 13.7081f, 14.7623f));
                    Elements.Add(new VCurve(92.46911f, 15.74576f, -5.25882f, 16.87134f));
                    Elements.Add(new VCurve(92.17116f, 18.93237f, 6.67799f, 6.67799f));
                    Elements.Add(new VClose());
                    break;
            }

            // Reached on every route through the method; the switch has no default and nothing
            // throws, so an unknown index yields an empty list rather than null.
            return Elements;
        }

        /// <summary>
        /// Count must track the number of cases; change both together when adding or removing a
        /// path.
        /// </summary>
        public override int Count => 5;

        #endregion  --  public override methods  --
    }
}
