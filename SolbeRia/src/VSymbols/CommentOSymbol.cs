/*
 * Builds the outlined speech-box icon as two closed vector paths on a 0 to 100 grid, chosen by
 * index in Vectors. Index 0 traces an inner contour and index 1 the outer contour around it, and
 * they run in opposite directions. Index 0 goes top, left, bottom, right, while index 1 goes
 * right, bottom, left, top. Count reports 2 to match the two cases, and any other index yields an
 * empty list. Each call builds new element objects.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A symbol with the shape of an outlined speech box.
    /// </summary>
    public class CommentOSymbol:AVSymbol 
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
        /// Files this symbol with the other speech-box symbols here, which all return ChatIcons.
        /// </summary>
        public override SymbolCategories Category  { get { return SymbolCategories.ChatIcons; } }

        /// <summary>
        /// Comment Symbol
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.CommentO;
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
            // A fresh list is built on each call, so a caller that changes the result does not
            // affect later calls.
            List<SolbeRia.Art.IVElement> retS = new List<IVElement>();
            // There is no default branch, so an index other than 0 or 1, including a negative one,
            // skips every case and returns the empty list.
            switch (Index)
            {
                // Inner contour spanning x 7.1 to 92.9 and y 14.3 to 71.4, inside the index 1
                // contour, which spans 0 to 100 and 7.1 to 92.9. The first two arguments of each
                // element are the point reached, and the path starts and ends at (50, 14.3).
                case 0:
                    retS.Add(new VMove(50.0, 14.3));
                    retS.Add(new VCurve(28.7, 18.2, 1.8, -9.4));
                    retS.Add(new VCurve(13.0, 28.6, 5.0, -11.9));
                    retS.Add(new VCurve(7.1, 42.9, 4.0, -18.9));
                    retS.Add(new VCurve(11.1, 54.8, -2.8, -15.8));
                    retS.Add(new VCurve(22.4, 64.6, -4.9, -11.1));
                    // These lines and the curves around them form the tail notch. The path leaves
                    // the oval at (27.2, 67.4), dips to (21.8, 82.3) below the oval's lowest point
                    // of 71.4, and rejoins it at (42.7, 71.0).
                    retS.Add(new VLine(27.2, 67.4));
                    retS.Add(new VLine(25.7, 72.7));
                    retS.Add(new VCurve(21.8, 82.3, 0.3, 6.5));
                    retS.Add(new VCurve(37.2, 72.8, 0.1, -8.3));
                    retS.Add(new VLine(39.6, 70.6));
                    retS.Add(new VLine(42.7, 71.0));
                    retS.Add(new VCurve(50.0, 71.4, 3.3, -2.9));
                    retS.Add(new VCurve(71.3, 67.6, 1.8, -9.4));
                    retS.Add(new VCurve(87.0, 57.1, 5.0, -11.9));
                    retS.Add(new VCurve(92.9, 42.9, 4.0, -18.9));
                    retS.Add(new VCurve(87.0, 28.6, -4.0, -18.9));
                    retS.Add(new VCurve(71.3, 18.2, -5.0, -11.9));
                    retS.Add(new VCurve(50.0, 14.3, -1.8, -9.4));
                    retS.Add(new VClose());
                    break;
                // Outer contour starting at the rightmost point (100, 42.9). It runs along the
                // bottom to the tail, whose tip lies near (7.2, 90.7), then goes round the left
                // and top back to the start.
                case 1:
                    retS.Add(new VMove(100.0, 42.9));
                    retS.Add(new VCurve(93.3, 60.8, -2.5, 17.7));
                    retS.Add(new VCurve(75.1, 73.8, -4.2, 12.5));
                    retS.Add(new VCurve(50.0, 78.6, -2.3, 9.9));
                    retS.Add(new VCurve(41.9, 78.1, -1.9, 2.7));
                    retS.Add(new VCurve(16.2, 91.6, -0.6, 12.1));
                    retS.Add(new VCurve(9.9, 92.9, -6.3, 3.8));
                    retS.Add(new VLine(9.6, 92.9));
                    retS.Add(new VCurve(8.1, 92.3, -1.7, 18.8));
                    retS.Add(new VCurve(7.2, 90.7, -2.5, 16.0));
                    retS.Add(new VLine(7.2, 90.7));
                    // The literal 7.2000000000000002 parses to the same double as 7.2, so this
                    // point is (7.2, 90.0).
                    retS.Add(new VCurve(7.2000000000000002, 90.0, -15.7, 23.6));
                    retS.Add(new VCurve(7.3, 89.5, 31.7, -8.7));
                    retS.Add(new VCurve(7.5, 88.9, -34.8, 12.4));
                    retS.Add(new VLine(7.9, 88.4));
                    retS.Add(new VCurve(8.3, 87.9, -50, 0.0));
                    retS.Add(new VCurve(8.7, 87.4, 41.4, 3.4));
                    retS.Add(new VCurve(10.4, 85.5, -27.1, 0.3));
                    retS.Add(new VCurve(12.4, 83.4, 19.7, 0.1));
                    retS.Add(new VCurve(14.1, 81.2, -19.1, -2.3));
                    retS.Add(new VCurve(15.9, 78.3, 7.3, -3.7));
                    retS.Add(new VCurve(17.4, 75.1, -10.1, -2.1));
                    retS.Add(new VCurve(18.9, 70.8, -1.5, -3.2));
                    retS.Add(new VCurve(5.1, 58.5, 3.3, 11.4));
                    retS.Add(new VCurve(0.0, 42.9, 1.6, 15.6));
                    retS.Add(new VCurve(6.7, 24.9, -2.5, 17.7));
                    retS.Add(new VCurve(24.9, 11.9, -4.2, 12.5));
                    retS.Add(new VCurve(50.0, 7.1, -2.3, 9.9));
                    retS.Add(new VCurve(75.1, 11.9, 2.3, 9.9));
                    retS.Add(new VCurve(93.3, 24.9, 4.2, 12.5));
                    retS.Add(new VCurve(100.0, 42.9, 2.5, 17.7));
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
        /// Must equal the number of cases in Vectors; raising it without adding a case would make
        /// the new index return an empty list.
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

    }//class CommentOSymbol

}//namespace
