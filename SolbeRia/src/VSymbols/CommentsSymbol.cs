/*
 * Builds the filled double speech-box icon as two closed vector paths on a 0 to 100 grid. Index 0
 * is the left box and index 1 the piece to its lower right. Count of 2 matches these cases, and
 * any other index returns an empty list. Index 0 visits the same points as the outlined variant's
 * outer contour, and index 1 the same points as its right-hand piece, each starting at a different
 * point. There is no inner contour.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    /// <summary>
    /// A symbol with the shape of two speech boxes.
    /// </summary>
    public class CommentsSymbol : AVSymbol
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

        #endregion

        #region Public Properties
        /// <summary>
        /// Grouped with the other speech-box symbols under ChatIcons.
        /// </summary>
        public override SymbolCategories Category  { get { return SymbolCategories.ChatIcons; } }

        /// <summary>
        /// Comments Symbol
        /// </summary>
        public override Symbols Name
        {
            get
            {
                return Symbols.Comments;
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
            // Indices outside 0 and 1 match no case and leave the list empty.
            switch (Index)
            {
                // The left box starts at its rightmost point (78.6, 39.3), while the outlined
                // symbol starts at the top (39.3, 10.7). Since the points are otherwise visited in
                // the same cyclic order, the closed shape is the same.
                case 0:
                    retS.Add(new VMove(78.6, 39.3));
                    retS.Add(new VCurve(73.3, 53.6, -2.3, 17.4));
                    retS.Add(new VCurve(59.0, 64.0, -4.1, 12.7));
                    retS.Add(new VCurve(39.3, 67.8, -2.1, 10.1));
                    retS.Add(new VCurve(29.5, 66.9, -1.5, 4.4));
                    retS.Add(new VCurve(14.0, 74.1, -1.2, 9.2));
                    retS.Add(new VCurve(9.2, 75.0, -7.7, 2.6));
                    // Tail tip: the path steps from (9.2, 75.0) to (9.0, 75.0), then winds through
                    // short curves to the join at (14.8, 61.6).
                    retS.Add(new VLine(9.0, 75.0));
                    retS.Add(new VCurve(7.8, 74.5, -3.4, 18.2));
                    retS.Add(new VCurve(7.2, 73.4, -1.6, 18.8));
                    retS.Add(new VCurve(7.1, 73.0, -2.6, 8.1));
                    retS.Add(new VCurve(7.2, 72.6, 3.5, 4.1));
                    retS.Add(new VCurve(7.3, 72.3, -2.5, 7.5));
                    // 72.0000 is the same value as 72.0.
                    retS.Add(new VLine(7.4, 72.0000));
                    retS.Add(new VCurve(7.6, 71.7, -50, 0.0));
                    retS.Add(new VCurve(7.8, 71.4, 51.2, 11.0));
                    retS.Add(new VCurve(8.1, 71.1, -50.6, -10.5));
                    retS.Add(new VCurve(8.3, 70.9, 62.4, 11.0));
                    retS.Add(new VCurve(9.6, 69.5, -27.0, 1.1));
                    retS.Add(new VCurve(11.0, 67.9, 16.5, -2.4));
                    retS.Add(new VCurve(12.3, 66.2, -14.0, 0.3));
                    retS.Add(new VCurve(13.7, 64.1, 1.0, -4.5));
                    retS.Add(new VCurve(14.8, 61.6, -3.5, -2.2));
                    retS.Add(new VCurve(4.0, 51.8, 3.2, 11.4));
                    // (0.0, 39.3) is the leftmost point; from here the curves climb over the top
                    // to (39.3, 10.7) and return to the start.
                    retS.Add(new VCurve(0.0, 39.3, 1.7, 15.3));
                    retS.Add(new VCurve(5.2, 24.9, -2.3, 17.4));
                    retS.Add(new VCurve(19.6, 14.5, -4.1, 12.7));
                    retS.Add(new VCurve(39.3, 10.7, -2.1, 10.1));
                    retS.Add(new VCurve(59.0, 14.5, 2.1, 10.1));
                    retS.Add(new VCurve(73.3, 24.9, 4.1, 12.7));
                    retS.Add(new VCurve(78.6, 39.3, 2.3, 17.4));
                    retS.Add(new VClose());
                    break;
                // The right-hand piece starts at the right edge (100.0, 53.5). It follows the same
                // points as the outlined symbol's third path, which starts at (85.2, 75.9)
                // instead.
                case 1:
                    retS.Add(new VMove(100.0, 53.5));
                    retS.Add(new VCurve(96.0, 66.1, -1.4, 15.4));
                    retS.Add(new VCurve(85.2, 75.9, -3.3, 11.3));
                    retS.Add(new VCurve(86.3, 78.4, 3.5, -2.2));
                    retS.Add(new VCurve(87.7, 80.5, -1.0, -4.5));
                    retS.Add(new VCurve(89.0, 82.1, 14.0, 0.3));
                    retS.Add(new VCurve(90.4, 83.8, -16.5, -2.4));
                    retS.Add(new VCurve(91.7, 85.2, 27.0, 1.1));
                    retS.Add(new VCurve(91.9, 85.4, -26.6, 1.4));
                    retS.Add(new VCurve(92.2, 85.7, 18.5, -1.7));
                    retS.Add(new VCurve(92.4, 86.0, -17.1, 3.7));
                    retS.Add(new VCurve(92.6, 86.3, 15.9, 3.5));
                    retS.Add(new VLine(92.7, 86.6));
                    retS.Add(new VCurve(92.8, 86.9, -50, 0.0));
                    retS.Add(new VCurve(92.9, 87.3, 44.1, 23.5));
                    retS.Add(new VCurve(92.8, 87.6, -39.0, -21.4));
                    retS.Add(new VCurve(92.1, 88.9, 3.1, 17.8));
                    retS.Add(new VCurve(90.8, 89.3, 1.8, 19.9));
                    retS.Add(new VCurve(86.0, 88.4, 7.7, 2.6));
                    retS.Add(new VCurve(70.5, 81.2, 1.2, 9.2));
                    retS.Add(new VCurve(60.7, 82.1, 1.5, 4.4));
                    retS.Add(new VCurve(34.4, 74.7, 3.3, 14.9));
                    // From (39.3, 75.0) to (85.7, 39.3) this edge stays about 7 units outside the
                    // left box, for example y 75.0 against the box's 67.8 at x 39.3, so the two
                    // shapes do not touch.
                    retS.Add(new VCurve(39.3, 75.0, 16.0, -1.5));
                    retS.Add(new VCurve(56.5, 72.5, 1.0, -7.4));
                    retS.Add(new VCurve(71.3, 65.3, 2.0, -8.4));
                    retS.Add(new VCurve(82.0, 53.4, 3.2, -10.8));
                    retS.Add(new VCurve(85.7, 39.3, 0.7, -13.0));
                    retS.Add(new VCurve(84.4, 30.8, -0.5, -7.5));
                    retS.Add(new VCurve(95.8, 40.7, 3.1, 11.6));
                    retS.Add(new VCurve(100.0, 53.5, 1.7, 15.8));
                    // The preceding curve already returned to (100.0, 53.5), so the close ends the
                    // piece where it began.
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
        /// Two variants matching cases 0 and 1; keep in step with Vectors.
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

    }//class CommentsSymbol

}//namespace
