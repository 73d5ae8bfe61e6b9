/*
 * Builds the compass icon from four closed vector paths on a 0 to 100 grid, chosen by index in
 * Vectors. Indices 0 and 1 are straight-edged shapes near the centre. Indices 2 and 3 are circles
 * centred on (50, 50), each drawn as twelve curves through points 30 degrees apart. Count of 4
 * matches the four cases, and any other index returns an empty list.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// Compass Symbol
    /// </summary>
    public class CompassSymbol:AVSymbol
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
        /// Filed under MapIcons rather than the chat group.
        /// </summary>
        public override SymbolCategories Category  { get { return SymbolCategories.MapIcons; } }

        /// <summary>
        /// Compass Symbol
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Compass;
            }
        }//property Name
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the vectors for this symbol and given Index.
        /// </summary>
        /// <param name="Index">Variant (No. 0 - No. 3)</param>
        /// <param name="Options">Symbol Options.</param>
        /// <returns>Vector Elements.</returns>
        public override List<SolbeRia.Art.IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<SolbeRia.Art.IVElement> retS = new List<IVElement>();
            switch (Index)
            {
                // Triangle with corners (41.7, 62.5), (58.3, 54.2) and (41.7, 45.8), lying inside
                // the index 1 shape.
                case 0:
                    retS.Add(new VMove(41.7, 62.5));
                    retS.Add(new VLine(58.3, 54.2));
                    retS.Add(new VLine(41.7, 45.8));
                    // Ends the path on its start point before VClose, whereas case 1 leaves its
                    // last edge to VClose.
                    retS.Add(new VLine(41.7, 62.5));
                    retS.Add(new VClose());
                    break;

                // Its vertical edges run from (66.7, 24.0) to (66.7, 59.3) and from (33.3, 76.0)
                // to (33.3, 40.7). Both are 35.3 long, so the shape is a parallelogram, and the
                // last slanted edge is left to VClose.
                case 1:
                    retS.Add(new VMove(66.7, 24.0));
                    retS.Add(new VLine(66.7, 59.3));
                    retS.Add(new VLine(33.3, 76.0));
                    retS.Add(new VLine(33.3, 40.7));
                    retS.Add(new VClose());
                    break;

                // Circle of radius 35.4, since 85.4 - 50 = 35.4. At 30 degrees the x is 50 + 35.4
                // × cos 30° ≈ 80.7. It is traced right, top, left, bottom.
                case 2:
                    retS.Add(new VMove(85.4, 50.0));
                    retS.Add(new VCurve(80.7, 32.2, 0.6, -13.5));
                    retS.Add(new VCurve(67.8, 19.3, 0.0, -13.1));
                    retS.Add(new VCurve(50.0, 14.6, -0.6, -13.5));
                    retS.Add(new VCurve(32.2, 19.3, 0.6, -13.5));
                    retS.Add(new VCurve(19.3, 32.2, 0.0, -13.1));
                    retS.Add(new VCurve(14.6, 50.0, -0.6, -13.5));
                    retS.Add(new VCurve(19.3, 67.8, 0.6, -13.5));
                    retS.Add(new VCurve(32.2, 80.7, 0.0, -13.1));
                    retS.Add(new VCurve(50.0, 85.4, -0.6, -13.5));
                    retS.Add(new VCurve(67.8, 80.7, 0.6, -13.5));
                    retS.Add(new VCurve(80.7, 67.8, 0.0, -13.1));
                    retS.Add(new VCurve(85.4, 50.0, -0.6, -13.5));
                    retS.Add(new VClose());
                    break;

                // Circle of radius 50 filling the grid, traced right, bottom, left, top, opposite
                // to index 2. For example, (93.3, 75.1) matches 50 + 50 × cos 30° ≈ 93.3 across.
                case 3:
                    retS.Add(new VMove(100.0, 50.0));
                    retS.Add(new VCurve(93.3, 75.1, 0.6, 13.5));
                    retS.Add(new VCurve(75.1, 93.3, 0.0, 13.1));
                    retS.Add(new VCurve(50.0, 100.0, -0.6, 13.5));
                    retS.Add(new VCurve(24.9, 93.3, 0.6, 13.5));
                    retS.Add(new VCurve(6.7, 75.1, 0.0, 13.1));
                    retS.Add(new VCurve(0.0, 50.0, -0.6, 13.5));
                    retS.Add(new VCurve(6.7, 24.9, 0.6, 13.5));
                    retS.Add(new VCurve(24.9, 6.7, 0.0, 13.1));
                    retS.Add(new VCurve(50.0, 0.0, -0.6, 13.5));
                    retS.Add(new VCurve(75.1, 6.7, 0.6, 13.5));
                    retS.Add(new VCurve(93.3, 24.9, 0.0, 13.1));
                    retS.Add(new VCurve(100.0, 50.0, -0.6, 13.5));
                    retS.Add(new VClose());
                    break;

      }
            // Empty for any index outside 0 to 3.
            return retS;
        }//function Vectors

        #endregion

        #region Internal and Private Methods

        #endregion

        #region Internal and Private Properties

        /// <summary>
        /// Four variants, one for each case in Vectors.
        /// </summary>
        public override int Count { get { return 4; } }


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

    }//class CompassSymbol

}//namespace
