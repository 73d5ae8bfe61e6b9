/*
 * Wraps a TimeLineLabels control in a clipping container, with a vertical and a horizontal
 * ScrollPlus bar. The vertical bar moves the labels' Top and the horizontal bar moves their
 * TimeLineLeft. Adjust recomputes both bars' ranges from the labels' size, and it runs whenever
 * the labels or this control resize. Edit, drop and scroll events from the labels are passed on
 * through this control's own events. The navigation methods change the movie time held by
 * LocalChange and scroll the labels to show it.
 */
using QuataRex;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;

namespace JalveVel.Controls
{
    /// <summary>
    /// Handler type for events carrying a sprite, as used by OnEditSprite.
    /// </summary>
    delegate void VSprite(Sprite NewSprite);

    internal class TimelineScroll : HCControl
    {
        public event VSprite OnEditSprite;
        public event VEmpty OnEditFrame;
        public event VObjectObject OnDropLibraryItem;
        public event VInt OnScroll;

        private ScrollPlus MyHScroll = new ScrollPlus();
        private ScrollPlus MyVScroll = new ScrollPlus();
        private TimeLineLabels MyLabels = new TimeLineLabels();
        /// <summary>
        /// Clipping container; scrolling works by moving the labels inside it.
        /// </summary>
        private ControlNoSelect MyScrollLabels = new ControlNoSelect();

        /// <summary>
        /// Pixel width of the label column; the horizontal bar starts after it, and Adjust adds it
        /// to the horizontal range.
        /// </summary>
        private int LabelWidth = 225;

        public TimelineScroll()
        {
            IsSolid = true;
            Controls.Add(MyScrollLabels);

            // Used by the mouse wheel handler to scale horizontal steps.
            MyHScroll.SmallChange = 40;
            MyVScroll.OnValueChanged += new VObject(MyVScroll_ValueChanged);
            MyHScroll.OnValueChanged += new VObject(MyHScroll_ValueChanged);

            MyScrollLabels.Controls.Add(MyLabels);
            Controls.Add(MyVScroll);
            Controls.Add(MyHScroll);
            // Clips the labels, since they are offset past the container's edges when scrolled.
            MyScrollLabels.ClipBounds = true;

            MyLabels.SizeChanged += new VObject(MyLabels_SizeChanged);
            MyLabels.OnShow += new VControl(MyLabels_OnShow);
            MyLabels.OnScrollToTime += new VEmpty(MyLabels_OnScrollToTime);
            MyLabels.OnEditSprite += new VSprite(MyLabels_OnEditSprite);
            MyLabels.OnEditFrame += new VEmpty(MyLabels_OnEditFrame);
            MyLabels.OnDropLibraryItem += new VObjectObject(MyLabels_OnDropLibraryItem);
            MyLabels.MouseDrag += new VObjectMouse(MyLabels_MouseDrag);
            MyLabels.OnScroll += new VInt(MyLabels_OnScroll);
            MyLabels.OnScrollWidthChanged += new VEmpty(MyLabels_OnScrollWidthChanged);

            AllowWheel = true;
        }

        public int Zoom
        {
            get { return MyLabels.Zoom; }
            // Zooming changes horizontal positions, so the labels are re-scrolled to the current
            // time.
            set
            {
                MyLabels.Zoom = value;
                MyLabels_OnScrollToTime();
            }
        }

        /// <summary>
        /// OnResize recomputes bounds and then calls Adjust, so the new width reaches the
        /// horizontal range.
        /// </summary>
        void MyLabels_OnScrollWidthChanged()
        {
            OnResize();
        }

        /// <summary>
        /// Adds the delta straight to the bar, bypassing the HorizontalValue clamp.
        /// </summary>
        void MyLabels_OnScroll(int Value)
        {
            MyHScroll.Value += Value;
        }

        /// <summary>
        /// Auto-scrolls while dragging: b is the visible area in label coordinates. Only a pointer
        /// within 20 px above or below it scrolls, by half the distance; for example, 10 px above
        /// the top scrolls up 5. Horizontal overshoot does nothing.
        /// </summary>
        void MyLabels_MouseDrag(object Value, HCMouseEvent e)
        {
            HCRectangle b = new HCRectangle(-MyLabels.Left, -MyLabels.Top, MyScrollLabels.Width, MyScrollLabels.Height);

            if (e.X < b.Left || e.Y < b.Top || e.X > b.Right || e.Y > b.Bottom)
            {
                Rendering = false;

                if (e.Y < b.Top && e.Y > b.Top - 20)
                {
                    VerticalValue -= (b.Top - e.Y) / 2;
                }
                if (e.Y > b.Bottom && e.Y < b.Bottom + 20)
                {
                    VerticalValue += (e.Y - b.Bottom) / 2;
                }
                Rendering = true;
            }
        }

        void MyLabels_OnEditFrame()
        {
            if (OnEditFrame != null) OnEditFrame();
        }

        void MyLabels_OnDropLibraryItem(object Value1, object Value2)
        {
            if (OnDropLibraryItem != null) OnDropLibraryItem(Value1, Value2);
        }

        void MyLabels_OnEditSprite(Sprite NewSprite)
        {
            if (OnEditSprite != null) OnEditSprite(NewSprite);
        }

        /// <summary>
        /// Clamps to 0..Maximum, and forces 0 while the bar is hidden; for example, -5 becomes 0.
        /// </summary>
        private int VerticalValue
        {
            get { return MyVScroll.Value; }
            set
            {
                if (value < 0) value = 0;
                if (value > MyVScroll.Maximum) value = MyVScroll.Maximum;
                if (!MyVScroll.Visible) value = 0;
                MyVScroll.Value = value;
            }
        }

        private int HorizontalValue
        {
            get { return MyHScroll.Value; }
            set
            {
                if (value < 0) value = 0;
                if (value > MyHScroll.Maximum) value = MyHScroll.Maximum;
                if (!MyHScroll.Visible) value = 0;
                MyHScroll.Value = value;
            }
        }

        /// <summary>
        /// Positive deltas scroll toward the start. A horizontal delta of 120 moves 120/24*40 = 200
        /// px.
        /// </summary>
        public override void OnMouseWheel(HCMouseEvent e)
        {
            VerticalValue -= (int)(e.DeltaY / 12f * MyVScroll.SmallChange);
            HorizontalValue -= (int)(e.DeltaX / 24f * MyHScroll.SmallChange);
        }

        public void ScrollToTime()
        {
            MyLabels_OnScrollToTime();
        }

        /// <summary>
        /// Reads the current time from the movie's LocalChange entry.
        /// </summary>
        private void MyLabels_OnScrollToTime()
        {
            MyLabels.ScrollToTime(MyHScroll,LocalChange.Get(MyLabels.Movie).Time);
        }

        /// <summary>
        /// Brings a label control into view. If its top sits below the visible height less its own
        /// height, its bottom is aligned with the view's bottom. For example, with a view height of
        /// 100, top 150, height 20 and scroll 0, the value becomes 70. If it lies wholly above the
        /// view, its top is aligned instead. Values are set without clamping.
        /// </summary>
        private void MyLabels_OnShow(HCControl Value)
        {
            HCRectangle b = Value.Bounds;

            if (b.Top - MyVScroll.Value > MyScrollLabels.Height - b.Height)
            {
                MyVScroll.Value = b.Bottom - MyScrollLabels.Height;
                return;
            }
            if (b.Bottom-MyVScroll.Value<0)
            {
                MyVScroll.Value = b.Top;
            }
        }

        public void GoToStart()
        {
            MyHScroll.Value = 0;
            LocalChange.Get(MyLabels.Movie).Time = 0;
        }

        /// <summary>
        /// Moves to the current scene's LastTime and the far right of the scroll range.
        /// </summary>
        public void GoToEnd()
        {
            MyHScroll.Value = MyHScroll.Maximum;
            LocalChange.Get(MyLabels.Movie).Time = MyLabels.Movie.CurrentScene.LastTime;
        }

        /// <summary>
        /// Stops at CommonSettings.TimeLineMaxFrame; each step re-scrolls to keep the new time
        /// visible.
        /// </summary>
        public void GoForward()
        {
            if (LocalChange.Get(MyLabels.Movie).Time < CommonSettings.TimeLineMaxFrame)
            {
                LocalChange.Get(MyLabels.Movie).Time++;
                MyLabels.ScrollToTime(MyHScroll,LocalChange.Get(MyLabels.Movie).Time);
            }
        }

        /// <summary>
        /// Stops at 0.
        /// </summary>
        public void GoBackward()
        {
            if (LocalChange.Get(MyLabels.Movie).Time > 0)
            {
                LocalChange.Get(MyLabels.Movie).Time--;
                MyLabels.ScrollToTime(MyHScroll,LocalChange.Get(MyLabels.Movie).Time);
            }
        }

        /// <summary>
        /// Only scrolls; the movie time is unchanged.
        /// </summary>
        public void GoToBeginning()
        {
            MyHScroll.Value = 0;
        }

        public void IncreaseTime()
        {
            TimeLine.IncreaseTime(MyHScroll);
        }

        public void DecreaseTime()
        {
            TimeLine.DecreaseTime(MyHScroll);
        }

        /// <summary>
        /// Rendering is off while the labels move, then OnScroll reports the new offset.
        /// </summary>
        private void MyHScroll_ValueChanged(object sender)
        {
            Rendering = false;
            MyLabels.TimeLineLeft = -MyHScroll.Value;
            Invalidate();
            if (OnScroll != null) OnScroll(MyHScroll.Value);
            Rendering = true;
        }

        private void MyVScroll_ValueChanged(object sender)
        {
            Rendering = false;
            MyLabels.Top = -MyVScroll.Value;
            Invalidate();
            Rendering = true;
        }

        private void MyLabels_SizeChanged(object sender)
        {
            Adjust();
        }

        /// <summary>
        /// Sizes both bars to the overflow. For example, labels 500 high in a control 300 high,
        /// with a 16 px bar, give a vertical maximum of 216. The horizontal overflow adds the label
        /// column and, if shown, the vertical bar's width. When nothing overflows, the horizontal
        /// bar is disabled rather than hidden. Values are clamped to the new maxima and the offsets
        /// reapplied.
        /// </summary>
        private void Adjust()
        {
            bool v = MyVScroll.Visible;

            int i = MyLabels.Height - base.Height + Tools.HScrollHeight;

            if (i > 0)
            {
                MyVScroll.Visible = true;
                MyVScroll.Maximum = i;
            }
            else
            {
                MyVScroll.Visible = false;
                MyVScroll.Maximum = 0;
            }

            if (MyVScroll.Value > MyVScroll.Maximum) MyVScroll.Value = MyVScroll.Maximum;
            MyLabels.Top = -MyVScroll.Value;

            int g = 0;
            if (MyVScroll.Visible)
                g = Tools.VScrollWidth;
            int j = MyLabels.TimeLineWidth - base.Width + LabelWidth + g;


            if (j > 0)
            {
                MyHScroll.Enabled = true;
                MyHScroll.Maximum = j;
            }
            else
            {
                MyHScroll.Enabled = false;
                MyHScroll.Maximum = 0;
            }

            if (MyHScroll.Value > MyHScroll.Maximum) MyHScroll.Value = MyHScroll.Maximum;
            MyLabels.TimeLineLeft = -MyHScroll.Value;

            // A change in the vertical bar's visibility changes the layout width, so bounds are
            // redone; the nested Adjust then sees no change and stops.
            if (v != MyVScroll.Visible)
            {
                OnResize();
            }
        }

        public TimeLineLabels TimeLine
        {
            get { return MyLabels; }
        }

        /// <summary>
        /// Resets vertical scroll to the top before the labels select the layer.
        /// </summary>
        public void SelectLayer(Layer L,bool Rename)
        {
            MyVScroll.Value = 0;
            MyLabels.SelectLayer(L, Rename);
        }

        /// <summary>
        /// The labels area leaves out the bottom strip of HScrollHeight and, when the vertical bar
        /// is visible, its width. The vertical bar's bounds are set even when it is hidden.
        /// </summary>
        protected override void OnResize()
        {
            if (MyVScroll.Visible)
            {
                MyScrollLabels.Bounds = new HCRectangle(0, 0, base.Width - Tools.VScrollWidth, base.Height - Tools.HScrollHeight);
                MyHScroll.Bounds = new HCRectangle(LabelWidth, base.Height - Tools.HScrollHeight, base.Width - LabelWidth - Tools.VScrollWidth, Tools.HScrollHeight);
            }
            else
            {
                MyScrollLabels.Bounds = new HCRectangle(0, 0, base.Width, base.Height - Tools.HScrollHeight);
                MyHScroll.Bounds = new HCRectangle(LabelWidth, base.Height - Tools.HScrollHeight, base.Width - LabelWidth, Tools.HScrollHeight);
            }

            MyVScroll.Bounds = new HCRectangle(base.Width - Tools.VScrollWidth, 0, Tools.VScrollWidth, base.Height - Tools.HScrollHeight);
            Adjust();
        }

        public override void OnRender(HCEvent e)
        {
            // Fills the whole bottom strip, including the part under the label column left of the
            // horizontal bar, before the children draw.
            e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(220), 0, base.Height - Tools.HScrollHeight, base.Width, Tools.HScrollHeight);

            base.OnRender(e);
        }
    }
}
