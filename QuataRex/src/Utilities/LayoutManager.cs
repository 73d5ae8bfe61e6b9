using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuataRex.Utilities
{
    /// <summary>
    /// This class simple determines the layout, and gives the messages to the children to arrange.  In a dialog it does not try to arrange
    /// the controls to efficiently use space, but the controls may if they know how to, or they may not.
    /// </summary>
    public class LayoutManager
    {
        /// <summary>
        /// Create a gap
        /// </summary>
        /// <returns></returns>
        public PropertyGap CreateGap()
        {
            PropertyGap OutGap = new PropertyGap();
            // Gaps take part in layout in the order they are created, among the other inputs.
            MyInputs.Add(OutGap);
            return OutGap;
        }
        #region private variables
        private bool MyIsDialog;
        private List<HCControl> MyInputs = new List<HCControl>();
        #endregion
        #region constructor
        /// <summary>
        /// Creates a new instance of a layout manager
        /// </summary>
        /// <param name="NewIsDialog"></param>
        public LayoutManager(bool NewIsDialog)
        {
            MyIsDialog = NewIsDialog;
        }

        #endregion

        /// <summary>
        /// Adds a new control to automatically include all its visible methods of arrangement and height requirements
        /// </summary>
        /// <param name="NewInput">The control to include</param>
        public void AddInput(HCControl NewInput)
        {
            // Controls are laid out in the order they are added, and only the visible ones take up
            // space.
            MyInputs.Add(NewInput);
        }

        /// <summary>
        /// Adds up the heights of the visible children controls, stacked in a single column with a gap between each.
        /// </summary>
        /// <param name="Width">Not used.</param>
        /// <returns>An integer representing the height of all the visible children controls.</returns>
        public int GetHeight(int Width)
        {
            // The controls are stacked in a single column, so this differs from GetFormHeight
            // whenever several columns fit.
            int Height = 0;
            for (int iInput = 0; iInput < MyInputs.Count; iInput++)
            {
                if (MyInputs[iInput].Visible)
                {
                    // A gap goes only between visible controls, never before the first one.
                    if (Height > 0)
                    {
                        Height += Gap;
                    }
                    Height += MyInputs[iInput].Height;
                }
            }
            return Height;

        }

        /// <summary>
        /// This was developed for the views because it gives the same answer that everyone needs to know.  It is crude, and involves assumptions
        /// about the minimum size of a form... but it works.
        /// </summary>
        /// <param name="Width"></param>
        /// <returns></returns>
        public int GetFormHeight(int Width)
        {
            // This mirrors Arrange step for step, starting from 0,0. The two must be kept in step,
            // or the reported height will not match the arranged layout.
            int ActualWidth = Width;
            // The column width is capped at 400, but ActualWidth is kept so that extra columns can
            // still use the full width.
            if (Width > 400) { Width = 400; }
            int X = 0;
            int Y = 0;
            int W = Width - Gap - Gap;
            List<int> YCoord = new List<int>();
            List<int> XCoord = new List<int>();
            YCoord.Add(Y);
            XCoord.Add(X);
            int MyY = 0;
            int ChoiceIndex = 0;
            int MyMax = 0;
            for (int iInput = 0; iInput < MyInputs.Count; iInput++)
            {
                if (MyInputs[iInput].Visible)
                {
                    if (MyInputs[iInput] is PropertyGap)
                    {
                        // A gap always starts in column 0, moved down to the bottom of the tallest
                        // column so that it clears everything above it.
                        MyY = -1;
                        ChoiceIndex = 0;
                        MyMax = 0;
                        for (int iMC = 0; iMC < YCoord.Count; iMC++)
                        {
                            if (YCoord[iMC] > MyMax) { MyMax = YCoord[iMC]; }
                        }
                        YCoord[0] = MyMax;
                    }
                    else
                    {
                        MyY = -1;
                        ChoiceIndex = -1;
                        // One extra pass past the last column decides whether a new column should
                        // be opened to the right.
                        for (int iC = 0; iC <= XCoord.Count; iC++)
                        {
                            if (iC == XCoord.Count)
                            {
                                // A new column opens only when even the shortest column already
                                // holds a control (MyY > Y) and another column of width W fits.
                                // With Width 1000 and Gap 10, W is 380: the second column fits
                                // since 0+380+10+380 = 770 < 1000 and starts at X 390, but a third
                                // would need 1160 and does not.
                                if (MyY > Y && XCoord[iC - 1] + W + Gap + W < ActualWidth)
                                {
                                    YCoord.Add(Y);
                                    XCoord.Add(XCoord[iC - 1] + W + Gap);
                                    MyY = Y;
                                    ChoiceIndex = iC;
                                }
                            }
                            else if (ChoiceIndex == -1 || YCoord[iC] < MyY)
                            {
                                MyY = YCoord[iC];
                                ChoiceIndex = iC;
                            }
                        }
                    }
                    // The spacing gap is added only when the column already holds something, so
                    // the first control in a column sits right at the top.
                    if (YCoord[ChoiceIndex] > Y) { YCoord[ChoiceIndex] += Gap; }
                    if (MyInputs[iInput] is PropertyGap)
                    {
                        YCoord[ChoiceIndex] += MyInputs[iInput].Height;
                        // After a gap, every column restarts at its bottom edge, which lines the
                        // columns up again.
                        for (int iYC = 0; iYC < YCoord.Count; iYC++)
                        {
                            YCoord[iYC] = YCoord[ChoiceIndex];
                        }
                    }
                    else
                    {
                        YCoord[ChoiceIndex] += MyInputs[iInput].Height;
                    }
                }
            }
            MyMax = 0;
            for (int iM = 0; iM < YCoord.Count; iM++)
            {
                if (YCoord[iM] > MyMax) { MyMax = YCoord[iM]; }
            }
            // Adds a margin of one Gap above and one below. With no visible controls this gives
            // just 2 * Gap.
            return MyMax + (Gap + Gap);
        }

        /// <summary>
        /// Determines the working gap size based on the value of IsDialog
        /// </summary>
        private int Gap
        {
            get
            {
                // Dialogs use their own spacing, and every measurement here depends on it.
                if (MyIsDialog) { return ArtTools.DialogGap; }
                return ArtTools.Gap;
            }
        }

        /// <summary>
        /// Arranges the inner portions of the Bounds
        /// </summary>
        /// <param name="InnerBounds"></param>
        public void Arrange(HCRectangle InnerBounds)
        {
            // The origin is moved in by one Gap on each axis before arranging.
            Arrange(InnerBounds.X + Gap, InnerBounds.Y + Gap, InnerBounds.Width - Gap);
        }

        /// <summary>
        /// Arranges the controls with the specified control bounds.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Width"></param>
        public void Arrange(int X, int Y, int Width)
        {
            int ActualWidth = Width;
            if (Width > 400) { Width = 400; }
            int W = Width - Gap - Gap;
            List<int> YCoord = new List<int>();
            List<int> XCoord = new List<int>();
            YCoord.Add(Y);
            XCoord.Add(X);
            int MyY = 0;
            int ChoiceIndex = 0;
            int MyMax = 0;
            for (int iInput = 0; iInput < MyInputs.Count; iInput++)
            {
                if (MyInputs[iInput].Visible)
                {
                    if (MyInputs[iInput] is PropertyGap)
                    {
                        MyY = -1;
                        ChoiceIndex = 0;
                        MyMax = 0;
                        for (int iMC = 0; iMC < YCoord.Count; iMC++)
                        {
                            if (YCoord[iMC] > MyMax) { MyMax = YCoord[iMC]; }
                        }
                        YCoord[0] = MyMax;
                    }
                    else
                    {
                        MyY = -1;
                        ChoiceIndex = -1;
                        for (int iC = 0; iC <= XCoord.Count; iC++)
                        {
                            if (iC == XCoord.Count)
                            {
                                if (MyY > Y && XCoord[iC - 1] + W + Gap + W < ActualWidth)
                                {
                                    YCoord.Add(Y);
                                    XCoord.Add(XCoord[iC - 1] + W + Gap);
                                    MyY = Y;
                                    ChoiceIndex = iC;
                                }
                            }
                            else if (ChoiceIndex == -1 || YCoord[iC] < MyY)
                            {
                                MyY = YCoord[iC];
                                ChoiceIndex = iC;
                            }
                        }
                    }
                    if (YCoord[ChoiceIndex] > Y) { YCoord[ChoiceIndex] += Gap; }
                    if (MyInputs[iInput] is PropertyGap)
                    {
                        // Gaps span the full ActualWidth, not one column's width W.
                        MyInputs[iInput].Bounds = new HCRectangle(XCoord[ChoiceIndex], YCoord[ChoiceIndex], ActualWidth, MyInputs[iInput].Height);
                        YCoord[ChoiceIndex] += MyInputs[iInput].Height;
                        for (int iYC = 0; iYC < YCoord.Count; iYC++)
                        {
                            YCoord[iYC] = YCoord[ChoiceIndex];
                        }
                    }
                    else
                    {
                        // Normal controls get the column width W, which is the capped width less a
                        // Gap on each side.
                        MyInputs[iInput].Bounds = new HCRectangle(XCoord[ChoiceIndex], YCoord[ChoiceIndex], W, MyInputs[iInput].Height);
                        YCoord[ChoiceIndex] += MyInputs[iInput].Height;
                    }
                }
            }
        }
    }
}
