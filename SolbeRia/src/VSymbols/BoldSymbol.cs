/*
 * Describes a bold text letter as three closed outlines for the shared vector symbol base: Vectors
 * returns the outline chosen by Index and Count gives how many there are. The two counters come
 * first and the outer letter last. Each list is built afresh on every call, with no state carried
 * between calls. The counters lie within the outer letter's bounds, so whether they read as holes
 * depends on how the caller combines and fills the three paths.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Outline of the bold text letter as three closed paths: the outer letter last, with the lower
    /// and upper counters before it.
    /// </summary>
    public class BoldSymbol : AVSymbol
    {
        #region  --  public override properties  --

        /// <summary>
        /// Unlike the other three symbols, this one belongs to the text editor category.
        /// </summary>
        public override SymbolCategories Category => SymbolCategories.TextEditorIcons;

        public override Symbols Name => Symbols.Bold;

        #endregion  --  public override properties  --

        #region  --  public override methods  --

        /// <summary>
        /// Returns the elements of the path at Index, from 0 to 2; any other index gives an empty
        /// list. Options is not read here.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Allocated per call, so every caller gets its own list.
            var Elements = new List<IVElement>();
            // Indexes 0 and 1 give the counters and 2 gives the outer letter; any other value
            // leaves the list empty.
            switch (Index)
            {
                // Both counters run their end points bottom, right, top, left, the reverse of the
                // outer letter's left, top, right, bottom order; keep that order when editing so
                // their winding stays opposite to path 2.
                case 0:
                    // The lower counter spans from about y 49 to y 92, inside the outer letter,
                    // and shows as a hole only under a fill rule that cuts overlapping paths.
                    Elements.Add(new VMove(40.33683f, 90.69802f));
                    Elements.Add(new VCurve(49.36337f, 92.79441f, 5.21195f, -10.19075f));
                    Elements.Add(new VCurve(73.88658f, 70.98662f, 5.65752f, -49.6651f));
                    Elements.Add(new VCurve(71.1613f, 59.15672f, 10.23547f, -13.69019f));
                    Elements.Add(new VCurve(67.16125f, 54.39276f, 3.1238f, -7.60147f));
                    Elements.Add(new VCurve(62.8062f, 51.43536f, 5.42306f, -6.31401f));
                    Elements.Add(new VCurve(57.62934f, 49.79672f, -6.77208f, -7.10261f));
                    Elements.Add(new VCurve(52.06653f, 49.07803f, 6.93134f, -3.04796f));
                    Elements.Add(new VCurve(45.97491f, 48.96469f, -11.28253f, -1.33997f));
                    Elements.Add(new VCurve(39.38978f, 49.56821f, 21.60429f, -7.05427f));
                    // The counter's left side stays between x 39.2 and 39.5 from here down to y
                    // 86.4; with the stem's outer edge near x 18.7, the stem is about 20.5 units
                    // thick (39.2 minus 18.7).
                    Elements.Add(new VCurve(39.42578f, 60.04024f, -16.65944f, 0.11334f));
                    Elements.Add(new VCurve(39.3f, 70.23526f, 17.07127f, -0.06198f));
                    Elements.Add(new VCurve(39.2577f, 74.58827f, -38.22913f, 0.16543f));
                    Elements.Add(new VCurve(39.22024f, 80.92473f, 11.68528f, -0.72434f));
                    Elements.Add(new VCurve(39.47865f, 86.40851f, -5.81472f, -1.81942f));
                    Elements.Add(new VCurve(40.33683f, 90.69802f, 18.79042f, -6.38691f));
                    Elements.Add(new VClose());
                    break;
                // The upper counter's lowest point, y 42.58, and the lower counter's highest, y
                // 48.96, leave a middle bar about 6.4 units thick between the two.
                case 1:
                    // The upper counter spans from about y 6.7 to y 42.6, also inside the outer
                    // letter.
                    Elements.Add(new VMove(39.35553f, 42.10812f));
                    Elements.Add(new VCurve(46.47556f, 42.58379f, -11.20276f, -3.86517f));
                    Elements.Add(new VCurve(55.75624f, 41.66052f, 6.89699f, -5.23354f));
                    Elements.Add(new VCurve(63.01444f, 38.8f, 1.75515f, -9.06008f));
                    Elements.Add(new VCurve(67.79458f, 33.03907f, -2.26761f, -14.9649f));
                    // The upper counter reaches its right limit here, x 69.47 at y 23.81, while
                    // the outer letter reaches x 90.46 at y 24.03, so this bowl wall is about 21
                    // units thick.
                    Elements.Add(new VCurve(69.47307f, 23.81217f, -7.25675f, -10.29237f));
                    Elements.Add(new VCurve(67.62575f, 15.82061f, 4.13283f, -12.76901f));
                    Elements.Add(new VCurve(62.36165f, 10.40572f, 0.93466f, -13.58731f));
                    Elements.Add(new VCurve(55.42338f, 7.63271f, -0.68673f, -7.49043f));
                    Elements.Add(new VCurve(47.33299f, 6.69003f, -2.56925f, -5.90194f));
                    Elements.Add(new VCurve(38.85069f, 7.59814f, -11.88371f, -3.8479f));
                    Elements.Add(new VCurve(39.09365f, 17.41974f, -16.85125f, -0.9404f));
                    Elements.Add(new VCurve(39.40924f, 27.34151f, 16.54783f, 0.9384f));
                    Elements.Add(new VCurve(39.40569f, 32.46533f, -16.29808f, 0.15127f));
                    Elements.Add(new VCurve(39.34102f, 37.55803f, 17.06687f, -0.1571f));
                    Elements.Add(new VCurve(39.35553f, 42.10812f, 16.70396f, -0.96758f));
                    Elements.Add(new VClose());
                    break;
                case 2:
                    // The outer letter starts at the bottom left corner, with y just over 100, and
                    // runs up the left edge before the curves.
                    Elements.Add(new VMove(4.1954f, 100.00018f));
                    // This short run from y 100 up to 93.9, at x 4.2 to 4.3, is the lower left
                    // projection; the curves after it pull in to the stem's edge near x 18.7.
                    Elements.Add(new VLine(4.3403f, 93.92058f));
                    Elements.Add(new VCurve(9.76648f, 92.76544f, -32.05754f, 1.2934f));
                    Elements.Add(new VCurve(16.66734f, 91.05628f, 14.68834f, -5.21073f));
                    Elements.Add(new VCurve(17.46214f, 89.33361f, -3.46548f, -4.42781f));
                    Elements.Add(new VCurve(18.06595f, 87.14793f, -4.04577f, -4.8377f));
                    Elements.Add(new VCurve(18.53588f, 85.04637f, 6.85012f, 0.3611f));
                    Elements.Add(new VCurve(18.68063f, 82.58642f, -12.38424f, -3.72024f));
                    Elements.Add(new VCurve(18.73849f, 80.39968f, 19.1236f, -0.50421f));
                    // Two short lines hold the stem's edge near x 18.7 from y 80.4 to 76.1, and
                    // then a single long curve carries that edge up to y 9.4.
                    Elements.Add(new VLine(18.70924f, 78.07384f));
                    Elements.Add(new VLine(18.73199f, 76.11617f));
                    Elements.Add(new VCurve(17.33225f, 9.43634f, 45.8f, -2.12773f));
                    Elements.Add(new VCurve(15.80221f, 8.40384f, -20.57836f, -16.9718f));
                    Elements.Add(new VCurve(12.92631f, 7.70558f, -8.54316f, -4.33664f));
                    Elements.Add(new VCurve(9.69744f, 7.32365f, 3.68468f, -1.46466f));
                    Elements.Add(new VCurve(6.5458f, 6.97543f, -2.5f, -0.73307f));
                    Elements.Add(new VCurve(4.58155f, 6.78262f, 33.35727f, 1.70464f));
                    // A short line rises from y 6.8 to 1.4 near x 4.3, so the top left corner
                    // reaches out about as far as the bottom left one.
                    Elements.Add(new VLine(4.25401f, 1.38081f));
                    Elements.Add(new VCurve(26.37401f, 0.58396f, -21.21033f, -0.43064f));
                    // This point has y of -0.00039, a hair above the top edge, so clipping at
                    // exactly 0 can trim a sliver.
                    Elements.Add(new VCurve(50.7f, -0.00039f, 14.9f, 0.93914f));
                    Elements.Add(new VCurve(55.1584f, 0.0033f, -16.42752f, 0.17175f));
                    Elements.Add(new VCurve(59.55177f, 0.07311f, 17.40773f, -0.19664f));
                    Elements.Add(new VCurve(68.45387f, 0.92674f, 0.83728f, 4.76931f));
                    Elements.Add(new VCurve(76.8417f, 3.61939f, -0.2743f, 6.10704f));
                    Elements.Add(new VCurve(83.9f, 8.26537f, 2.3942f, 7.61383f));
                    Elements.Add(new VCurve(88.67996f, 15.08966f, -2.45155f, 10.36637f));
                    Elements.Add(new VCurve(90.45983f, 24.0336f, -2.4f, 10.67829f));
                    Elements.Add(new VCurve(89.36751f, 30.21621f, 2.90233f, 9.06106f));
                    Elements.Add(new VCurve(86.94065f, 34.94448f, 6.31092f, 7.64095f));
                    Elements.Add(new VCurve(82.72548f, 38.70787f, -8.64589f, 7.25547f));
                    Elements.Add(new VCurve(77.86126f, 41.63728f, 9.38079f, 3.06828f));
                    // At x 72.5 and y 44.18 the right side pulls in between the two bowls; this
                    // height falls inside the 42.58 to 48.96 gap between the counters.
                    Elements.Add(new VCurve(72.5017f, 44.18101f, -12.47401f, 1.2f));
                    Elements.Add(new VCurve(89.22086f, 52.92601f, 2.8f, 13.91216f));
                    // The right side is widest here, at x 95.77 and y 69.06, about 21.9 units
                    // outside the lower counter's rightmost x of 73.89.
                    Elements.Add(new VCurve(95.77006f, 69.0635f, -1.34213f, 21.16621f));
                    Elements.Add(new VCurve(93.61526f, 80.76351f, 3.66701f, 10.5f));
                    Elements.Add(new VCurve(87.52643f, 89.3f, 2.99239f, 11.11719f));
                    Elements.Add(new VCurve(78.45157f, 94.80939f, -2.79319f, 7.73854f));
                    Elements.Add(new VCurve(67.83029f, 98f, 0.44201f, 6.12309f));
                    // The bottom edge runs near y 98.5 to 99 here, about 6 units below the lower
                    // counter's lowest point of y 92.79.
                    Elements.Add(new VCurve(56.36975f, 98.94007f, -1.92345f, 4.09852f));
                    Elements.Add(new VCurve(47.83452f, 98.69745f, -16.66114f, 0.83349f));
                    Elements.Add(new VCurve(39.16749f, 98.54824f, 16.72513f, -0.83457f));
                    Elements.Add(new VCurve(19.15874f, 99.19538f, -15.47949f, -1.24386f));
                    // The final curve returns exactly to the start at (4.1954, 100.00018), a hair
                    // below the bottom edge, so the closing seam has no gap.
                    Elements.Add(new VCurve(4.1954f, 100.00018f, 36.98788f, 0.19763f));
                    Elements.Add(new VClose());
                    break;
            }

            // When Index matched no case, the list is returned still empty.
            return Elements;
        }

        /// <summary>
        /// Count must match the number of cases above.
        /// </summary>
        public override int Count => 3;

        #endregion  --  public override methods  --
    }
}
