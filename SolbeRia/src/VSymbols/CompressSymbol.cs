/*
 * Builds the compress icon as two closed arrow-shaped vector paths on a 0 to 100 grid. Index 0
 * lies in the lower-left quarter and index 1 in the upper-right. Each point of index 1 is an index
 * 0 point turned 180 degrees about (50, 50), so the arrows mirror each other. Count of 2 matches
 * these cases, and any other index returns an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class CompressSymbol : AVSymbol
    {
        #region Member Variables


        #endregion

        #region Constructors


        #endregion

        #region Destructors


        #endregion

        #region Public Methods


        #endregion

        #region Public Properties
        /// <summary>
        /// Filed under DirectionalIcons.
        /// </summary>
        public override SymbolCategories Category  { get { return SymbolCategories.DirectionalIcons; } }

        /// <summary>
        /// Compress Symbol
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Compress;
            }
        }//property Name
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the vectors for this symbol and given Index.
        /// </summary>
        /// <param name="Index">Variant (No. 0 - No. 1)</param>
        /// <param name="Options">Symbol Options.</param>
        /// <returns>Vector Elements.</returns>
        public override List<SolbeRia.Art.IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<SolbeRia.Art.IVElement> retS = new List<IVElement>();
            switch (Index)
            {
                // Lower-left arrow. Its L-shaped head has edges along x = 50 from y 54.2 to 83.9
                // and along y = 50 from x 16.1 to 45.8. A shaft runs from the head toward the (0,
                // 100) corner.
                case 0:
                    retS.Add(new VMove(50.0, 54.2));
                    retS.Add(new VLine(50.0, 83.9));
                    retS.Add(new VCurve(48.7, 86.9, -1.0, 20.7));
                    retS.Add(new VCurve(45.8, 88.1, 1.0, 20.7));
                    retS.Add(new VCurve(42.8, 86.9, -1.0, 20.7));
                    retS.Add(new VLine(33.2, 77.4));
                    // Shaft edge out to the corner: from (33.2, 77.4) to (11.3, 99.3) both
                    // coordinates change by 21.9, so the shaft runs at 45 degrees.
                    retS.Add(new VLine(11.3, 99.3));
                    retS.Add(new VCurve(9.7, 100.0, 2.5, 20.7));
                    retS.Add(new VCurve(8.2, 99.3, -2.5, 20.7));
                    // Rounded end of the shaft near the (0, 100) corner, between (8.2, 99.3) and
                    // (0.7, 91.8).
                    retS.Add(new VLine(0.7, 91.8));
                    retS.Add(new VCurve(0.0, 90.3, 2.5, 20.7));
                    retS.Add(new VCurve(0.7, 88.7, -2.5, 20.7));
                    retS.Add(new VLine(22.6, 66.8));
                    retS.Add(new VLine(13.1, 57.2));
                    retS.Add(new VCurve(11.9, 54.2, 1.0, 20.7));
                    retS.Add(new VCurve(13.1, 51.3, -1.0, 20.7));
                    retS.Add(new VCurve(16.1, 50.0, 1.0, 20.7));
                    retS.Add(new VLine(45.8, 50.0));
                    retS.Add(new VCurve(48.7, 51.3, -1.0, 20.7));
                    retS.Add(new VCurve(50.0, 54.2, 1.0, 20.7));
                    retS.Add(new VClose());
                    break;
                // Upper-right arrow: each point is (100 - x, 100 - y) of an index 0 point, so
                // (88.7, 0.7) here pairs with (11.3, 99.3) there. The curves keep the same last
                // two arguments as their index 0 partners, but the path starts at (100.0, 9.7),
                // the partner of (0.0, 90.3).
                case 1:
                    retS.Add(new VMove(100.0, 9.7));
                    retS.Add(new VCurve(99.3, 11.3, -2.5, 20.7));
                    retS.Add(new VLine(77.4, 33.2));
                    retS.Add(new VLine(86.9, 42.8));
                    retS.Add(new VCurve(88.1, 45.8, 1.0, 20.7));
                    retS.Add(new VCurve(86.9, 48.7, -1.0, 20.7));
                    retS.Add(new VCurve(83.9, 50.0, 1.0, 20.7));
                    retS.Add(new VLine(54.2, 50.0));
                    retS.Add(new VCurve(51.3, 48.7, -1.0, 20.7));
                    retS.Add(new VCurve(50.0, 45.8, 1.0, 20.7));
                    retS.Add(new VLine(50.0, 16.1));
                    retS.Add(new VCurve(51.3, 13.1, -1.0, 20.7));
                    retS.Add(new VCurve(54.2, 11.9, 1.0, 20.7));
                    retS.Add(new VCurve(57.2, 13.1, -1.0, 20.7));
                    retS.Add(new VLine(66.8, 22.6));
                    // Mirrors the index 0 shaft edge: from (66.8, 22.6) to (88.7, 0.7), again 21.9
                    // in each direction.
                    retS.Add(new VLine(88.7, 0.7));
                    retS.Add(new VCurve(90.3, 0.0, 2.5, 20.7));
                    retS.Add(new VCurve(91.8, 0.7, -2.5, 20.7));
                    retS.Add(new VLine(99.3, 8.2));
                    retS.Add(new VCurve(100.0, 9.7, 2.5, 20.7));
                    retS.Add(new VClose());
                    break;

      }
            // Empty for any index other than 0 or 1.
            return retS;
        }//function Vectors

        #endregion

        #region Internal and Private Methods

        #endregion

        #region Internal and Private Properties

        /// <summary>
        /// Two variants, matching the two cases in Vectors.
        /// </summary>
        public override int Count { get { return 2; } }


        #endregion

        #region Event Handlers

        #endregion

        #region Public Enumerators

        #endregion

        #region Public Structures

        #endregion

        #region Protected Methods

        #endregion

        #region Protected Properties

        #endregion

    }//class CompressSymbol

}//namespace
