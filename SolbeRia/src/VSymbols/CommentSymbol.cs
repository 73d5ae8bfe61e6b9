/*
 * Builds the filled speech-box icon as one closed vector path on a 0 to 100 grid. Vectors returns
 * that path for index 0 and an empty list for any other index, which matches a Count of 1. Unlike
 * the outlined speech box, there is no inner contour.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A symbol with the shape of a speech box.
    /// </summary>
    public class CommentSymbol:AVSymbol 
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
        /// Grouped with the other speech-box symbols under ChatIcons.
        /// </summary>
        public override SymbolCategories Category  { get { return SymbolCategories.ChatIcons; } }

        /// <summary>
        /// Comment Symbol
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Comment;
            }
        }//property Name
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the vectors for this symbol and given Index.
        /// </summary>
        /// <param name="Index">Variant (No. 0)</param>
        /// <param name="Options">Symbol Options.</param>
        /// <returns>Vector Elements.</returns>
        public override List<SolbeRia.Art.IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<SolbeRia.Art.IVElement> retS = new List<IVElement>();
            // Only case 0 exists, so every other index falls through to the empty list.
            switch (Index)
            {
                // Single contour starting at the rightmost point (100, 42.8). It passes the bottom
                // at (50, 78.5), swings into the tail near (7.2, 90.7), reaches the left edge at
                // (0.0, 42.8) and goes over the top at (50, 7.1) back to the start. Up to the left
                // edge its points track the outlined box's outer contour, sometimes 0.1 lower,
                // such as (50.0, 78.5) here against (50.0, 78.6) there.
                case 0:
                    retS.Add(new VMove(100.0, 42.8));
                    retS.Add(new VCurve(93.3, 60.7, -2.5, 17.7));
                    retS.Add(new VCurve(75.1, 73.7, -4.2, 12.5));
                    retS.Add(new VCurve(50.0, 78.5, -2.3, 9.9));
                    retS.Add(new VCurve(41.9, 78.1, -1.9, 2.7));
                    retS.Add(new VCurve(16.2, 91.6, -0.6, 12.1));
                    retS.Add(new VCurve(9.9, 92.8, -6.3, 3.8));
                    retS.Add(new VCurve(8.2, 92.3, -0.5, 21.2));
                    retS.Add(new VCurve(7.2, 90.7, -1.6, 17.3));
                    retS.Add(new VLine(7.2, 90.6));
                    retS.Add(new VCurve(7.2, 90.0, -15.7, 23.6));
                    retS.Add(new VCurve(7.3, 89.4, 31.7, -8.7));
                    retS.Add(new VCurve(7.5, 88.9, -34.8, 12.4));
                    retS.Add(new VLine(7.9, 88.4));
                    retS.Add(new VCurve(8.3, 87.9, -50, 0.0));
                    retS.Add(new VCurve(8.7, 87.4, 41.4, 3.4));
                    retS.Add(new VCurve(10.4, 85.5, -27.1, 0.3));
                    retS.Add(new VCurve(12.4, 83.3, 19.7, 0.1));
                    retS.Add(new VCurve(14.1, 81.1, -19.1, -2.3));
                    retS.Add(new VCurve(15.9, 78.3, 7.3, -3.7));
                    retS.Add(new VCurve(17.4, 75.0, -10.1, -2.1));
                    // (18.9, 70.8) is where the tail rejoins the oval; from here the curves round
                    // the left side down to (0.0, 42.8).
                    retS.Add(new VCurve(18.9, 70.8, -1.5, -3.2));
                    retS.Add(new VCurve(5.1, 58.5, 3.3, 11.4));
                    retS.Add(new VCurve(0.0, 42.8, 1.6, 15.6));
                    // The left-to-top side uses its own intermediate points, (4.0, 28.9), (14.6,
                    // 17.5) and (30.6, 9.9), instead of the outlined box's (6.7, 24.9) and (24.9,
                    // 11.9).
                    retS.Add(new VCurve(4.0, 28.9, -1.6, 13.8));
                    retS.Add(new VCurve(14.6, 17.5, -1.7, 10.4));
                    retS.Add(new VCurve(30.6, 9.9, -4.1, 8.2));
                    retS.Add(new VCurve(50.0, 7.1, -1.2, 7.4));
                    retS.Add(new VCurve(75.1, 11.9, 2.3, 9.9));
                    retS.Add(new VCurve(93.3, 24.9, 4.2, 12.5));
                    retS.Add(new VCurve(100.0, 42.8, 2.5, 17.7));
                    // The preceding curve already ends at the start point (100, 42.8), so closing
                    // seals the shape there.
                    retS.Add(new VClose());
                    break;
            }
            return retS;
        }//function Vectors

        #endregion

        #region Internal and Private Methods

        #endregion

        #region Internal and Private Properties

        /// <summary>
        /// One variant, matching the single case in Vectors.
        /// </summary>
        public override int Count { get { return 1; } }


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

    }//class CommentSymbol

}//namespace
