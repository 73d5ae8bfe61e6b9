/*
 * Shows the images of an ImageGrid as a grid of equal cells, laid out row by row or column by
 * column, and reports which cell was clicked. OnResize runs the same layout from a zero origin
 * only to find how far the content reaches and to set the scroll bar's range. OnRender draws the
 * fill and the border; DrawGridImage then places each cell, offset by the scroll value, and
 * records its on-screen rectangle in MyBoxes. The mouse handlers hit-test against those recorded
 * rectangles, so hover and click follow the last render. In the Horizontal and Vertical
 * arrangements the bar is never a child, but its value still offsets drawing through ScrollX and
 * ScrollY.
 */
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
    public class ImageGridViewer : HCControl
    {
        private string MyScriptId;
        ScrollPlus MyScroll = new ScrollPlus();
        private Animation.ImageGrid MyImageGrid;
        Animation.Library MyLibrary;
        /// <summary>
        /// Carries the index of the clicked image in the grid's ImageList.
        /// </summary>
        public event VObjectInt OnClick;
        public ImageGridViewer(Animation.ImageGrid NewImageGrid, Animation.Library NewLibrary)
        {
            MyLibrary = NewLibrary;
            MyImageGrid = NewImageGrid;
            // The bar becomes a child only for the two scroll arrangements. Any value change
            // repaints, so DrawGridImage applies the new offset.
            if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.HorizontalScroll) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll))
            {
                Controls.Add(MyScroll);
                MyScroll.OnValueChanged += new VObject(MyScroll_OnValueChanged);
            }
        }
        public Animation.ImageGrid Grid
        {
            get { return MyImageGrid; }
        }
        public CustomValues.ImageList ImageList
        {
            get
            {
                return MyImageGrid.ImageList;
            }
        }
        double MyZoomY = 1;
        public double ZoomY
        {
            get { return MyZoomY; }
            // Only grids with ScaleImageSize accept a zoom; others are pinned to 1, so cell size,
            // spacing, padding and border width stay unscaled. The check runs at assignment, so
            // changing ScaleImageSize later does not alter a zoom that is already stored.
            set {
                if (MyImageGrid.ScaleImageSize)
                {
                    MyZoomY = value;
                }
                else
                {
                    MyZoomY = 1;
                }
            }
        }
        double MyOpacity = 100;
        public double Opacity
        {
            get { return MyOpacity; }
            set { MyOpacity = value; }
        }
        private void MyScroll_OnValueChanged(object Value)
        {
            Invalidate();
        }

        public string ScriptId
        {
            get { return MyScriptId; }
            set { MyScriptId = value; }
        }

        /// <summary>
        /// Holds the on-screen rectangle of each image, rebuilt by DrawGridImage with the scroll
        /// offset applied; index i matches ImageList item i. While it is null, the mouse handlers
        /// treat the pointer as over nothing.
        /// </summary>
        HCRectangle[] MyBoxes;

        int MyCurrentOver = -1;
        public override void OnMouseMove(HCMouseEvent e)
        {
            if (MyBoxes != null)
            {
                // Scans in list order and stops at the first rectangle that holds the point.
                for (int i = 0; i < MyBoxes.Length; i++)
                {
                    if (MyBoxes[i].Contains(e.X, e.Y))
                    {
                        CurrentOver = i;
                        return;
                    }
                }
            }
            CurrentOver = -1;
        }
        int MyCurrentPress = -1;
        public override void OnMouseDown(HCMouseEvent e)
        {
            // The press is tied to the image under the pointer at button down, or -1 if there is
            // none.
            CurrentPress = MyCurrentOver;
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
            // A click fires only when the button is released over the same image that was pressed.
            // Pressing one cell and releasing on another, or on empty space, gives no click, and
            // the press is cleared either way.
            if ((CurrentPress == CurrentOver) && (CurrentPress > -1) && (OnClick != null))
            {
                OnClick(this, CurrentPress);
            }
            CurrentPress = -1;
        }
        public override void OnMouseLeave()
        {
            // Leaving clears only the hover index; the pressed index stays until the button is
            // released.
            CurrentOver = -1;
        }
        private int CurrentOver
        {
            get
            {
                return MyCurrentOver;
            }
            set
            {
                // Acts only on a real change, so moving within one cell does not repaint. Without
                // UseMouseOver no hover border is drawn, so the repaint is skipped, yet the hand
                // cursor still shows over any cell.
                if (MyCurrentOver != value)
                {
                    MyCurrentOver = value;
                    if (MyImageGrid.UseMouseOver)
                    {
                        Invalidate();
                    }
                    if (MyCurrentOver == -1)
                    {
                        Cursor = HCCursor.Normal;
                    }
                    else
                    {
                        Cursor = HCCursor.Hand;
                    }

                }
            }
        }
        private int CurrentPress
        {
            get
            {
                return MyCurrentPress;
            }
            set
            {
                if (MyCurrentPress != value)
                {
                    MyCurrentPress = value;
                    // Repaints because DrawGridImage draws a press border around the pressed
                    // image.
                    Invalidate();
                }
            }
        }

        public int ScrollX
        {
            get
            {
                // Only the horizontal arrangements scroll along X; in the others the getter gives
                // 0 and the setter does nothing, so the one bar serves whichever axis the
                // arrangement uses.
                if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Horizontal) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.HorizontalScroll))
                {
                    return MyScroll.Value;
                }
                return 0;
            }
            set
            {
                if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Horizontal) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.HorizontalScroll))
                {
                    MyScroll.Value = value;
                }
            }
        }
        public int ScrollY
        {
            get
            {
                if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Vertical) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll))
                {
                    return MyScroll.Value;
                }
                return 0;
            }
            set
            {
                if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Vertical) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll))
                {
                    MyScroll.Value = value;
                }
            }
        }
        protected override void OnResize()
        {
            // A zero-sized control is skipped, which leaves the scroll range from the previous
            // size.
            if ((Width > 0) && (Height > 0))
            {
                HCRectangle Box = new HCRectangle(0, 0, Width, Height);
                int BorderWidth = 0;
                if (MyImageGrid.BorderType != BorderTypes.None)
                {
                    // Half the scaled border width; BorderWidth 4 at zoom 1.5 gives Round(3.0) =
                    // 3.
                    BorderWidth = (int)System.Math.Round(ZoomY * MyImageGrid.BorderWidth * 0.5);
                    Box = new HCRectangle(Box.Left + BorderWidth, Box.Top + BorderWidth, Box.Width - BorderWidth - BorderWidth, Box.Height - BorderWidth - BorderWidth);
                }
                // The border inset is applied a second time to mirror OnRender, which shrinks its
                // inset again after drawing the border, so both reach the same image area.
                if (MyImageGrid.BorderType != BorderTypes.None)
                {
                    Box = new HCRectangle(Box.Left + BorderWidth, Box.Top + BorderWidth, Box.Width - BorderWidth - BorderWidth, Box.Height - BorderWidth - BorderWidth);
                }
                int Padding = (int)System.Math.Round(MyImageGrid.Padding * ZoomY);
                // One pixel plus the scaled padding comes off the left and top, while width and
                // height lose one pixel plus twice the padding, the same arithmetic DrawGridImage
                // uses.
                Box = new HCRectangle(Box.Left + 1 + Padding, Box.Top + 1 + Padding, Box.Width - 1 - Padding - Padding, Box.Height - 1 - Padding - Padding);
                CustomValues.ImageList List = MyImageGrid.ImageList;
                int MaxW = 0;
                int MaxH = 0;
                if (List.Count > 0)
                {
                    // Starts at 0,0 because only the extent, MaxW and MaxH, is needed here, not
                    // the on-screen position.
                    int PX = 0;
                    int PY = 0;
                    int W = (int)System.Math.Round(MyImageGrid.ImageWidth * ZoomY);
                    int H = (int)System.Math.Round(MyImageGrid.ImageHeight * ZoomY);
                    int S = (int)System.Math.Round(MyImageGrid.ImageSpacing * ZoomY);
                    int LayoutWidth = Box.Width;
                    if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll)
                    {
                        LayoutWidth = Box.Width - Tools.VScrollWidth;
                    }
                    for (int i = 0; i < List.Count; i++)
                    {
                        HCRectangle Recto = new HCRectangle(PX, PY, W, H);
                        if (Recto.Right > MaxW)
                        {
                            MaxW = Recto.Right;
                        }
                        if (Recto.Bottom > MaxH)
                        {
                            MaxH = Recto.Bottom;
                        }
                        // Vertical arrangements fill rows left to right and wrap once the next
                        // start passes LayoutWidth - W. With LayoutWidth 100, W 30 and S 5, cells
                        // start at 0, 35 and 70; PX then becomes 105 > 70, so a new row begins,
                        // three cells per row. The other arrangements fill columns top to bottom
                        // and wrap on Box.Height in the same way.
                        if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Vertical) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll))
                        {
                            PX = PX + W + S;
                            if (PX > (LayoutWidth - W))
                            {
                                PX = 0;
                                PY = PY + H + S;
                            }
                        }
                        else
                        {
                            PY = PY + H + S;
                            if (PY > (Box.Height - H))
                            {
                                PY = 0;
                                PX = PX + W + S;
                            }
                        }
                    }
                }
                if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll)
                {
                    int VWidth = Tools.VScrollWidth;
                    MyScroll.Bounds = new HCRectangle(Box.Right - VWidth, Box.Top, VWidth, Box.Height);
                    // The range is the overflow: content 500 high in a 300-high box gives Maximum
                    // 200. When everything fits, the bar hides with range 0.
                    if (MaxH > Box.Height)
                    {
                        MyScroll.Maximum = MaxH - Box.Height;
                        MyScroll.Visible = true;
                    }
                    else
                    {
                        MyScroll.Maximum = 0;
                        MyScroll.Visible = false;
                    }
                }
                else if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.HorizontalScroll)
                {
                    int VHeight = Tools.HScrollHeight;
                    MyScroll.Bounds = new HCRectangle(Box.Left, Box.Bottom - VHeight, Box.Width, VHeight);
                    if (MaxW > Box.Width)
                    {
                        MyScroll.Maximum = MaxW - Box.Width;
                        MyScroll.Visible = true;
                    }
                    else
                    {
                        MyScroll.Maximum = 0;
                        MyScroll.Visible = false;
                    }
                }
                // Non-scroll arrangements never show the bar, but they still get the overflow as
                // Maximum, which gives ScrollY or ScrollX the same range.
                if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Vertical)
                {
                    if (MaxH > Box.Height)
                    {
                        MyScroll.Maximum = MaxH - Box.Height;
                        MyScroll.Visible = false;
                    }
                    else
                    {
                        MyScroll.Maximum = 0;
                        MyScroll.Visible = false;
                    }
                }
                else if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Horizontal)
                {
                    if (MaxW > Box.Width)
                    {
                        MyScroll.Maximum = MaxW - Box.Width;
                        MyScroll.Visible = false;
                    }
                    else
                    {
                        MyScroll.Maximum = 0;
                        MyScroll.Visible = false;
                    }
                }
            }
        }
        public override void OnRender(HCEvent e)
        {
            if ((Width > 0) && (Height > 0))
            {
                // The saved state is restored at the end, so the clip set here ends with this
                // method.
                e.Graphics.SaveState();
                HCRectangle Box = new HCRectangle(0, 0, Width, Height);
                e.Graphics.ClipRectangle(Box, GraphicsClipTypes.Intersection);
                HCRectangle Inset = Box;
                int BorderWidth = 0;
                if (MyImageGrid.BorderType != BorderTypes.None)
                {
                    BorderWidth = (int)System.Math.Round(ZoomY * MyImageGrid.BorderWidth * 0.5);
                    Inset = new HCRectangle(Inset.Left + BorderWidth, Inset.Top + BorderWidth, Inset.Width - BorderWidth - BorderWidth, Inset.Height - BorderWidth - BorderWidth);
                }
                // Traces the top edge, then the bottom edge from right to left; closing the figure
                // joins the ends into the inset rectangle that both the fill and the border use.
                HCPath OverlayPath = new HCPath();
                OverlayPath.AddLine(Inset.Left, Inset.Top, Inset.Right, Inset.Top);
                OverlayPath.AddLine(Inset.Right, Inset.Bottom, Inset.Left, Inset.Bottom);
                OverlayPath.CloseAllFigures();
                if (MyImageGrid.FillType != Animation.BasicFillTypes.None)
                {
                    HCBrush FillBrush = null;
                    if (MyImageGrid.FillType == Animation.BasicFillTypes.Solid)
                    {
                        FillBrush = new HCBrush(MyImageGrid.Color);
                    }
                    e.Graphics.FillPath(FillBrush, OverlayPath);
                    // FillBrush is always set here: Solid is the only fill type besides None.
                    FillBrush.Dispose();
                }
                if (MyImageGrid.BorderType != BorderTypes.None)
                {
                    // The pen has the full scaled border width, while the path sits half a width
                    // inside the control's edge.
                    HCPen BorderPen = new HCPen(MyImageGrid.BorderColor, (float)ZoomY * MyImageGrid.BorderWidth);
                    BorderPen.DashStyle = MyImageGrid.BorderType;
                    e.Graphics.DrawPath(BorderPen, OverlayPath);
                    BorderPen.Dispose();
                    // Shrinks by half the border width again, so the image area starts inside the
                    // drawn border, the same as in OnResize.
                    Inset = new HCRectangle(Inset.Left + BorderWidth, Inset.Top + BorderWidth, Inset.Width - BorderWidth - BorderWidth, Inset.Height - BorderWidth - BorderWidth);
                }
                // With an empty list DrawGridImage is not called, so MyBoxes is not rebuilt on
                // this render.
                if (MyImageGrid.ImageList.Count > 0)
                {
                    DrawGridImage(e.Graphics, Inset);
                }
                e.Graphics.RestoreState();
            }
            base.OnRender(e);
        }
        /// <summary>
        /// Lays out the cells as OnResize does, but from the padded box origin and shifted back by
        /// the scroll value. It stores every cell rectangle in MyBoxes and draws only the cells
        /// that overlap the visible area.
        /// </summary>
        private void DrawGridImage(HCGraphics Canvas, HCRectangle Box)
        {
            int Padding = (int)System.Math.Round(MyImageGrid.Padding * ZoomY);
            HCRectangle OriginalBox = Box;
            Box = new HCRectangle(Box.Left + 1 + Padding, Box.Top + 1 + Padding, Box.Width - 1 - Padding - Padding, Box.Height - 1 - Padding - Padding);
            if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll)
            {
                int VWidth = Tools.VScrollWidth;
                // Space for the scroll bar is taken off the image area here, matching the layout
                // width used by OnResize.
                Box = new HCRectangle(Box.Left, Box.Top, Box.Width - VWidth, Box.Height);
            }
            else if (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.HorizontalScroll)
            {
                // The horizontal bar's height comes off the bottom of the image area.
                int VHeight = Tools.HScrollHeight;
                Box = new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height - VHeight);
            }
            // Negative sizes from a small control or a large padding are clamped to zero, so the
            // clip and the wrap tests work on an empty area.
            if (Box.Width < 0)
            {
                Box.Width = 0;
            }
            if (Box.Height < 0)
            {
                Box.Height = 0;
            }
            CustomValues.ImageList List = MyImageGrid.ImageList;
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersection);
            // Rebuilt on each call at the current list size, so its indexes line up with
            // ImageList.
            MyBoxes = new HCRectangle[List.Count];
            if (List.Count > 0)
            {
                int PX = Box.Left;
                int PY = Box.Top;
                // Scrolling moves the start up or left by the bar's value; with Value 40 in a
                // vertical grid, the first row starts 40 pixels above Box.Top.
                if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Vertical) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll))
                {
                    PY = PY - MyScroll.Value;
                }
                else if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Horizontal) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.HorizontalScroll))
                {
                    PX = PX - MyScroll.Value;
                }
                int W = (int)System.Math.Round(MyImageGrid.ImageWidth * ZoomY);
                int H = (int)System.Math.Round(MyImageGrid.ImageHeight * ZoomY);
                int S = (int)System.Math.Round(MyImageGrid.ImageSpacing * ZoomY);
                HCRectangle Recto;
                for (int i = 0; i < List.Count; i++)
                {
                    Recto = new HCRectangle(PX, PY, W, H);
                    MyBoxes[i] = Recto;
                    // Off-screen cells still get a rectangle in MyBoxes but are not drawn.
                    if (Recto.IntersectsWith(Box))
                    {
                        HCImage ImageToDraw = Animation.Sprite.GetImage(MyImageGrid, MyLibrary, i);
                        Canvas.SaveState();
                        Canvas.ClipRectangle(OriginalBox, GraphicsClipTypes.Intersection);
                        Animation.Sprite.DrawImage(Canvas, ImageToDraw, Recto, MyImageGrid.ImageScale, 1);
                        Canvas.RestoreState();
                        // A press takes priority: while any image is pressed, no hover border is
                        // drawn. Either border needs the grid's BorderType to be something other
                        // than None.
                        if (MyCurrentPress > -1)
                        {
                            if ((i == MyCurrentPress) && (MyImageGrid.BorderType != BorderTypes.None))
                            {
                                HCPen Pen = new HCPen(MyImageGrid.BorderImagePressColor, (float)ZoomY * MyImageGrid.BorderImageWidth);
                                Pen.DashStyle = MyImageGrid.BorderImagePressType;
                                Canvas.DrawRectangle(Pen, Recto);
                                Pen.Dispose();
                            }
                        }
                        else if ((MyCurrentOver > -1) && MyImageGrid.UseMouseOver)
                        {
                            if ((i == MyCurrentOver) && (MyImageGrid.BorderType != BorderTypes.None))
                            {
                                HCPen Pen = new HCPen(MyImageGrid.BorderImageOverColor, (float)ZoomY * MyImageGrid.BorderImageWidth);
                                Pen.DashStyle = MyImageGrid.BorderImageOverType;
                                Canvas.DrawRectangle(Pen, Recto);
                                Pen.Dispose();
                            }
                        }
                    }
                    // Wrapping tests against Box.Right - W or Box.Bottom - H, and PX or PY returns
                    // to the box's left or top edge rather than to 0.
                    if ((MyImageGrid.ArrangeType == Animation.GridArrangeTypes.Vertical) || (MyImageGrid.ArrangeType == Animation.GridArrangeTypes.VerticalScroll))
                    {
                        PX = PX + W + S;
                        if (PX > (Box.Right - W))
                        {
                            PX = Box.Left;
                            PY = PY + H + S;
                        }
                    }
                    else
                    {
                        PY = PY + H + S;
                        if (PY > (Box.Bottom - H))
                        {
                            PY = Box.Top;
                            PX = PX + W + S;
                        }
                    }
                }
            }
            Canvas.RestoreState();
        }
    }
}
