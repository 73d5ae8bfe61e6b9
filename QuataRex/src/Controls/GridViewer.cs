/*
 * A container that lays out its added controls as equal square tiles in rows that wrap to the
 * parent's width, and sets its own height to fit them. Add, RemoveAt and Clear keep an ordered
 * list in step with the child control collection, and that list's order is the layout order.
 * Refresh recomputes the layout from the parent's size and also runs when the interface size
 * changes. An Error or Info message is drawn over the content, with Error taking precedence.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
    public class GridViewer : HCControl, IScrollControl
    {
        #region Variables

        #region Internal

        /// <summary>
        /// Layout order of the tiles; it holds the same controls that Add puts into Controls.
        /// </summary>
        private List<HCControl> MyList = new List<HCControl>();

        #endregion

        #region External

        private GridSizes MyGridSize;
        private string MyError;
        private string MyInfo;

        #endregion

        #endregion

        #region Init

        public GridViewer()
        {
            // Setup:
            Selectable = false;
            IsSolid = true;

            // Add events:
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);

        }
        #endregion

        #region External

        public string Error
        {
            get { return MyError; }
            set
            {
                // The control repaints only on a real change. Invoke moves the repaint onto the
                // control's thread when the value is set from another thread, and any exception
                // from repainting is swallowed.
                if (MyError != value)
                {
                    MyError = value;
                    try
                    {
                        if (InvokeRequired)
                        {
                            Invoke(new VEmpty(Invalidate));
                        }
                        else
                        {
                            Invalidate();
                        }
                    }
                    catch { }
                }
            }
        }

        public string Info
        {
            get { return MyInfo; }
            set
            {
                if (MyInfo != value)
                {
                    MyInfo = value;
                    try
                    {
                        // Unlike Error, Info repaints only while the control has a parent.
                        if (Parent != null)
                        {
                            if (InvokeRequired)
                            {
                                Invoke(new VEmpty(Invalidate));
                            }
                            else
                            {
                                Invalidate();
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        public GridSizes GridSize
        {
            get { return MyGridSize; }
            set { MyGridSize = value; }
        }

        #endregion

        #region Events

        private void Art_OnInterfaceSizeChanged()
        {
            Refresh();
        }

        #endregion

        #region Items

        public void Add(HCControl NewControl)
        {
            MyList.Add(NewControl);
            Controls.Add(NewControl);
        }

        public void RemoveAt(int Index)
        {
            // An out-of-range Index throws from the list before anything is removed from either
            // collection.
            HCControl rm = MyList[Index];
            MyList.RemoveAt(Index);
            Controls.Remove(rm);
        }

        public HCControl this[int Index]
        {
            get { return MyList[Index]; }
        }

        public int Count
        {
            get { return MyList.Count; }
        }

        public void Clear()
        {
            Controls.Clear();
            MyList.Clear();
        }

        #endregion

        #region Resize

        public override void Refresh()
        {
            // Layout is skipped until there is a parent wider than two gaps.
            if (Parent != null && Parent.Width > ArtTools.Gap * 2)
            {
                Refresh(Parent.Width, Parent.Height);
            }
        }

        public void Refresh(int NewParentWidth, int NewParentHeight)
        {
            int gap = ArtTools.Gap;
            if (Parent != null && NewParentWidth > gap + gap)
            {
                int _Width = NewParentWidth - gap - gap;
                // The row width never drops below 200, even when the parent is narrower.
                if (_Width < 200)
                {
                    _Width = 200;
                }

                // Disable rendering
                Rendering = false;

                // Refresh sizes:
                int w = ArtTools.ToolButtonL;
                // Tile side is ToolButtonL, scaled by 4.5 for Demo or 3.25 for EasingType, with
                // the fraction truncated.
                if (MyGridSize == GridSizes.Demo)
                {
                    w = (int)(w * 4.5);
                }
                else if (MyGridSize == GridSizes.EasingType)
                {
                    w = (int)(w * 3.25);
                }

                int x = gap;
                int y = gap;
                for (int n = 0; n < MyList.Count; n++)
                {
                    // The x > gap test keeps at least one tile per row even if it is wider than
                    // the row. With _Width 200, gap 5 and w 40, tiles go at x 5, 50, 95 and 140;
                    // the next x, 185, exceeds 155, so it wraps and each row holds 4 tiles.
                    if (x > gap && x > _Width - gap - w)
                    {
                        x = gap;
                        y += gap + w;
                    }
                    MyList[n].Bounds = new HCRectangle(x, y, w, w);
                    x += gap + w;
                }

                // Set size:
                Size = new HCSize(_Width, y + w + gap);

                // Enable rendering
                Rendering = true;
            }
        }

        #endregion

        #region Render

        public override void OnRender(HCEvent e)
        {
            e.Graphics.FillFlatRectangle(
                ArtColors.WindowBrush,
                new HCRectangle(0, 0, Width, Height)
            );

            base.OnRender(e);

            // Drawn after base.OnRender, so the message paints over whatever the base draws.
            if (!string.IsNullOrEmpty(MyError))
            {
                ArtTools.DrawError(e.Graphics, MyError, 0, 0, Width);
            }
            else if (!string.IsNullOrEmpty(MyInfo))
            {
                ArtTools.DrawInfo(e.Graphics, MyInfo, Width);
            }
        }


        #endregion
    }

}
