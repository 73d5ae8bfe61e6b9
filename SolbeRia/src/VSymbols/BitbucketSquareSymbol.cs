/*
 * Supplies the outline data for one brand-icon symbol as six closed paths, chosen by index. A
 * caller reads Count and calls Vectors with an index from 0 to Count-1. Each call builds a new
 * list from fixed coordinates, so calls and instances share no state. Category and Name return
 * constant SymbolCategories and Symbols values that tag the symbol. The coordinates stay within
 * about 0 to 100 on both axes, and path 5 spans that whole range.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// The class has no fields; every member returns either a constant or freshly built data.
    /// </summary>
    public class BitbucketSquareSymbol : AVSymbol
    {
        #region  --  public override properties  --

        public override SymbolCategories Category => SymbolCategories.BrandIcons;

        public override Symbols Name => Symbols.BitbucketSquare;

        #endregion  --  public override properties  --

        #region  --  public override methods  --

        /// <summary>
        /// Every case starts with a VMove and adds segments whose last end point returns to the
        /// VMove point. It then ends with a VClose, so each index yields one self-contained closed
        /// outline. An index outside 0–5, including a negative one, matches no case and returns an
        /// empty list instead of throwing.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // A fresh list on each call lets a caller change the result without affecting later
            // calls.
            var Elements = new List<IVElement>();
            switch (Index)
            {
                // Case 0 starts at (55.16524, 48.3279), and its sixth curve ends at that same
                // point, so the contour closes in six segments before the VClose.
                case 0:
                    Elements.Add(new VMove(55.16524f, 48.3279f));
                    Elements.Add(new VCurve(52.46992f, 44.00931f, -3.0127f, -29.1825f));
                    Elements.Add(new VCurve(47.53008f, 43.9f, 3.62368f, -29.1825f));
                    Elements.Add(new VCurve(44.83476f, 48.6721f, -3.56694f, -32.06637f));
                    Elements.Add(new VCurve(47.59152f, 53.30123f, 4.29048f, -32.80846f));
                    Elements.Add(new VCurve(52.90604f, 53.049f, -3.4f, -30.68507f));
                    Elements.Add(new VCurve(55.16524f, 48.3279f, 3.33334f, -31.6978f));
                    Elements.Add(new VClose());
                    break;
                // Case 1 uses eight curves whose end points span x 39.47–60.36 and y 38.9–59.14.
                // That box is wider on every side than case 0's box of x 44.83–55.17 and y
                // 43.9–53.3.
                case 1:
                    Elements.Add(new VMove(60.35873f, 47.33647f));
                    Elements.Add(new VCurve(58.1469f, 55.10291f, -1.74064f, 20.9932f));
                    Elements.Add(new VCurve(50.90763f, 59.1375f, 1.81122f, 21.33241f));
                    Elements.Add(new VCurve(43.16825f, 56.49309f, -1.72025f, 21.26849f));
                    Elements.Add(new VCurve(39.46599f, 49.24157f, 1.34272f, 21.53003f));
                    Elements.Add(new VCurve(41.17977f, 43.09687f, -1.48727f, 15.43236f));
                    Elements.Add(new VCurve(45.90239f, 38.9f, 1.43438f, 15.28605f));
                    Elements.Add(new VCurve(55.14552f, 39.60828f, -2.34541f, 25.31127f));
                    Elements.Add(new VCurve(60.35873f, 47.33647f, 1.8889f, 24.7541f));
                    Elements.Add(new VClose());
                    break;
                // Case 2 uses fourteen curves, with end points between y 18.15 and 25.56. Its
                // points at x 39.50223 and 60.49777 sit mirrored about x = 50, since their sum is
                // exactly 100.
                case 2:
                    Elements.Add(new VMove(71.61266f, 21.84216f));
                    Elements.Add(new VCurve(68.1f, 24.01182f, -5.64248f, 10.95646f));
                    Elements.Add(new VCurve(64.73228f, 25.09243f, 14.67208f, 4.99934f));
                    Elements.Add(new VCurve(60.49777f, 25.56322f, -19.1826f, 0.81249f));
                    Elements.Add(new VCurve(39.50223f, 25.56322f, -2.18357f, 6.22621f));
                    Elements.Add(new VCurve(35.40541f, 25.03474f, 19.71562f, 1.00003f));
                    Elements.Add(new VCurve(31.87001f, 23.89123f, -15.00008f, 3.97688f));
                    Elements.Add(new VCurve(28.38707f, 21.83676f, 5.4f, 10.06285f));
                    Elements.Add(new VCurve(30.71041f, 19.75701f, -3.1552f, 12.47886f));
                    Elements.Add(new VCurve(33.25846f, 18.79644f, 10.09098f, 6.74322f));
                    Elements.Add(new VCurve(36.36193f, 18.15412f, -13.71483f, 0.94477f));
                    Elements.Add(new VCurve(63.03605f, 18.15412f, -1.4f, 8.47933f));
                    Elements.Add(new VCurve(66.3461f, 18.67183f, 14.50753f, 0.97833f));
                    Elements.Add(new VCurve(69.07417f, 19.79902f, -10.63676f, 6.50385f));
                    Elements.Add(new VCurve(71.61266f, 21.84216f, 4.51202f, 11.93266f));
                    Elements.Add(new VClose());
                    break;
                // Case 3 mixes curves with two short VLine steps, from (26.21006, 65.53554)
                // through (25.42891, 65.88082) to (25.08387, 66.67149). These are the only
                // straight segments in cases 0–4.
                case 3:
                    Elements.Add(new VMove(74.32008f, 70.43973f));
                    Elements.Add(new VCurve(74.6602f, 68.68985f, -24.69033f, 5.30986f));
                    Elements.Add(new VCurve(74.88766f, 66.55716f, 12.02702f, -11.39205f));
                    Elements.Add(new VCurve(73.79409f, 65.46499f, -6.83693f, -30.7369f));
                    Elements.Add(new VCurve(50.00004f, 72.43034f, -1.5f, 15.02721f));
                    Elements.Add(new VCurve(26.21006f, 65.53554f, 1.44903f, 14.91826f));
                    Elements.Add(new VLine(25.42891f, 65.88082f));
                    Elements.Add(new VLine(25.08387f, 66.67149f));
                    Elements.Add(new VCurve(27.7f, 80.30556f, 23.04243f, -1.87898f));
                    Elements.Add(new VCurve(40.97881f, 87.43123f, -15.62568f, -21.52623f));
                    Elements.Add(new VCurve(68.90587f, 83.85942f, 6f, -17.67765f));
                    Elements.Add(new VCurve(72.13831f, 80.60239f, 2.30007f, -16.23621f));
                    Elements.Add(new VCurve(73.48708f, 74.99919f, -10.06701f, -7.09363f));
                    Elements.Add(new VCurve(74.32008f, 70.43973f, 24.16799f, 2.5f));
                    Elements.Add(new VClose());
                    break;
                // Case 4 is the largest inner contour: twenty curves whose end points span x
                // 16.87–82.81 and y 12.35–66.06.
                case 4:
                    Elements.Add(new VMove(82.80583f, 25.28773f));
                    Elements.Add(new VCurve(82.28686f, 20.36792f, 18.58879f, -19.31828f));
                    Elements.Add(new VCurve(72.15064f, 14.64343f, -13.81454f, -14.9f));
                    Elements.Add(new VCurve(40.54755f, 12.34803f, -4.9f, -9.6f));
                    Elements.Add(new VCurve(25.79987f, 15.3f, 7.1f, -6.3f));
                    Elements.Add(new VCurve(21.88539f, 16.87872f, 13.30687f, -1.4f));
                    Elements.Add(new VCurve(18.83992f, 19.11465f, -9.9f, -7.8f));
                    Elements.Add(new VCurve(16.86709f, 22.70275f, 4.1f, -17.7f));
                    Elements.Add(new VCurve(18.1591f, 31.61584f, -0.9f, -1f));
                    Elements.Add(new VCurve(20.14056f, 42.81211f, -9.1f, -0.5f));
                    Elements.Add(new VCurve(21.6197f, 51.67441f, 23.8f, 0.2f));
                    Elements.Add(new VCurve(21.9304f, 53.71214f, -33.8f, 0.59906f));
                    Elements.Add(new VCurve(22.43787f, 56.11439f, 21.70022f, -2.8f));
                    Elements.Add(new VCurve(23.19912f, 57.8159f, -14.93993f, -4.51609f));
                    Elements.Add(new VCurve(24.62593f, 59.56524f, 3.17655f, -9.57595f));
                    Elements.Add(new VCurve(43.0879f, 66.06064f, -8.28085f, -13.49157f));
                    Elements.Add(new VCurve(71.70647f, 62.01986f, 6.79448f, -14.52713f));
                    Elements.Add(new VCurve(74.25966f, 60.54711f, 9.74779f, -1.82055f));
                    Elements.Add(new VCurve(76.32715f, 58.6713f, -7.24012f, -7.73767f));
                    Elements.Add(new VCurve(77.63835f, 56.11445f, 3.63524f, -12.56716f));
                    Elements.Add(new VCurve(82.80583f, 25.28773f, 6.46681f, -0.60616f));
                    Elements.Add(new VClose());
                    break;
                // Case 5 traces the full 0–100 box with four straight VLine edges, each followed
                // by two curves at a corner. For example, after the edge reaches (100.00016,
                // 81.24988), the curves pass (94.48873, 94.4883) and end at (81.2, 100.00005). Its
                // final point (100.00015, 18.7) is 0.00001 away from the start before the VClose.
                case 5:
                    Elements.Add(new VMove(100.00016f, 18.7f));
                    Elements.Add(new VLine(100.00016f, 81.24988f));
                    Elements.Add(new VCurve(94.48873f, 94.4883f, -0.05191f, 20.72218f));
                    Elements.Add(new VCurve(81.2f, 100.00005f, 0.06395f, 20.72237f));
                    Elements.Add(new VLine(18.75f, 99.99993f));
                    Elements.Add(new VCurve(5.51185f, 94.48848f, -0.06445f, 20.72212f));
                    Elements.Add(new VCurve(0.00006f, 81.2f, 0.05182f, 20.72229f));
                    Elements.Add(new VLine(0.0001f, 18.74928f));
                    Elements.Add(new VCurve(5.51128f, 5.51175f, -0.05248f, 20.72208f));
                    Elements.Add(new VCurve(18.8f, 0.00009f, 0.06509f, 20.72196f));
                    Elements.Add(new VLine(81.2f, 0f));
                    Elements.Add(new VCurve(94.48874f, 5.51182f, -0.05178f, 20.72196f));
                    Elements.Add(new VCurve(100.00015f, 18.7f, 0.06405f, 20.7219f));
                    Elements.Add(new VClose());
                    break;
            }

            // Every index reaches this line; for an index with no case the list is still empty
            // here.
            return Elements;
        }

        /// <summary>
        /// This must equal the number of case labels (0–5) in Vectors. If a case is added or
        /// removed without changing it, an index below Count can yield an empty list, or a valid
        /// case can lie at or above Count.
        /// </summary>
        public override int Count => 6;

        #endregion  --  public override methods  --
    }
}
