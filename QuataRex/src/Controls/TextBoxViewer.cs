/*
 * Shows read-only text in a control, either with a vertical scrollbar or with optional rotation,
 * depending on the constructor. Setting Content resets the scroll position, runs OnResize, then
 * repaints, and each step goes through Invoke when called off the UI thread. OnResize computes the
 * Box text area and measures the text with the same WebFont that OnRender uses. From that height
 * it sets the scrollbar range. OnRender reads Box, which only OnResize assigns, and draws the text
 * shifted up by the scroll value.
 */
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
    public class TextBoxViewer : HCControl
    {
        /// <summary>
        /// One font is used for both measuring and drawing, so wrapped line heights match between
        /// OnResize and OnRender.
        /// </summary>
        private WebFont MyFont = new WebFont("", FontBase.Normal);
        private string MyScriptId;
        private string MyText;
        private ScrollPlus MyScroll;
        /// <summary>
        /// Vertical zoom passed to both Measure and Render; it stays 1 whenever scaling is off,
        /// because the setter forces 1.
        /// </summary>
        private double MyZoomY = 1;
        private double MyOpacity = 100;
        /// <summary>
        /// Text area without the scrollbar column; it is the width used for wrapping and clipping
        /// and the height compared against the measured text.
        /// </summary>
        private HCRectangle Box;
        private double MyAngle = 0;
        private bool CanScroll;
        private bool CanScale = true;
        private bool AllowWrap = true;

        /// <summary>Create a text-box to view text.</summary>
        /// <param name="NewText">Initial text-value.</param>
        /// <param name="NewScroll">Show scrollbar when the text doesn't fit in the text-box.</param>
        /// <param name="NewScale">Allow font-size changes and resizing of the text.</param>
        /// <param name="NewWrap">Auto wrap text that doesn't fit, ignored with <paramref name="NewScroll"/>.</param>
        public TextBoxViewer(string NewText, bool NewScroll, bool NewScale, bool NewWrap)
        {
            CanScroll = NewScroll;
            CanScale = NewScale;
            AllowWrap = NewWrap;
            // Top alignment lets the scroll offset move the text up from the top of Box.
            MyFont.VerticalAlign = VAligns.Top;

            // With scrolling, a ScrollPlus child is added and its value changes trigger repaints;
            // without it, MyScroll stays null, which ResetScroll and OnResize check for.
            if (CanScroll)
            {
                MyScroll = new ScrollPlus();
                Controls.Add(MyScroll);
                MyScroll.OnValueChanged += MyScroll_OnValueChanged;
            }
            else
            {
                Enabled = false;
            }

            // Only the text is stored here; the scrollbar range comes from the next OnResize call.
            MyText = NewText;
        }

        public WebFont WebFont
        {
            get
            {
                return this.MyFont;
            }
            set
            {
                // In scroll mode, alignment is forced back to Top so that the scroll offset still
                // starts from the top. Both branches store a new WebFont built from value.
                if (value.VerticalAlign != VAligns.Top && CanScroll)
                {
                    MyFont = new WebFont(value);
                    MyFont.VerticalAlign = VAligns.Top;
                }
                else
                {
                    MyFont = new WebFont(value);
                }
            }
        }

        /// <summary>Scale and size all text.</summary>
        public int FontSize
        {
            get
            {
                // A return of 0 means the size cannot be changed.
                if (CanScale)
                {
                    return this.MyFont.FontSize;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Writes are ignored when scaling is off, and an equal value skips the repaint.
                if (CanScale && this.MyFont.FontSize != value)
                {
                    MyFont.FontSize = value;
                    this.Invalidate();
                }
            }
        }

        public double ZoomY
        {
            get
            {
                return this.MyZoomY;
            }
            set
            {
                // For example, assigning 1.5 with CanScale false stores 1.
                if (CanScale)
                {
                    MyZoomY = value;
                }
                else
                {
                    MyZoomY = 1;
                }
            }
        }

        public double Opacity
        {
            get
            {
                return this.MyOpacity;
            }
            set
            {
                MyOpacity = value;
            }
        }

        public double Angle
        {
            get
            {
                return this.MyAngle;
            }
            set
            {
                MyAngle = value;
            }
        }


        private void MyScroll_OnValueChanged(object Value)
        {
            // OnRender offsets the text by MyScroll.Value, so each scroll change needs a repaint.
            Invalidate();
        }

        private void ResetScroll()
        {
            // New content always starts at the top.
            if (MyScroll != null)
                MyScroll.Value = 0;
        }

        public string ScriptId
        {
            get
            {
                return this.MyScriptId;
            }
            set
            {
                MyScriptId = value;
            }
        }

        public string Content
        {
            get
            {
                return this.MyText;
            }
            set
            {
                // The order matters: the scroll value is reset before OnResize recomputes Maximum,
                // and the repaint comes last so it uses the new layout.
                if (MyText != value)
                {
                    MyText = value;

                    if (InvokeRequired)
                        Invoke(new VEmpty(ResetScroll));
                    else
                        ResetScroll();

                    if (InvokeRequired)
                        Invoke(new VEmpty(OnResize));
                    else
                        OnResize();

                    if (InvokeRequired)
                        Invoke(new VEmpty(Invalidate));
                    else
                        Invalidate();
                }
            }
        }

        protected override void OnResize()
        {
            // A zero or negative size skips the layout, so Box and the scrollbar keep their
            // previous values.
            if (Width > 0 && Height > 0)
            {
                // The scrollbar takes the rightmost column. For example, with Width 200 and
                // ScrollWidth 17, the bar starts at x=182 and Box is 182 wide.
                int ScrollWidth = Tools.VScrollWidth;

                if (CanScroll)
                {
                    if (MyScroll != null)
                        MyScroll.Bounds = new HCRectangle(Width - ScrollWidth - 1, 0, ScrollWidth, Height);
                    Box = new HCRectangle(0, 0, Width - ScrollWidth - 1, Height - 1);
                }
                else
                    Box = new HCRectangle(0, 0, Width - 1, Height - 1);

                HCGraphics Graphics = this.CreateGraphics();

                HCSizeD Area;
                // With wrapping, the text is measured against Box width so lines break as they
                // will when drawn. Without it, the large fixed width keeps each line unbroken.
                if (AllowWrap)
                    Area = MyFont.Measure(Graphics, MyText, new HCSize(Box.Width, 10000), ZoomY, false, false);
                else
                    Area = MyFont.Measure(Graphics, MyText, new HCSize(10000, 10000), ZoomY, false, false);

                Graphics.Dispose();

                if (MyScroll != null)
                {
                    // Maximum is the overflow in pixels. For example, a text height of 500 in a
                    // Box of height 199 gives Maximum 301. Text that fits hides the bar.
                    if (CanScroll && Area.Height > Box.Height)
                    {
                        MyScroll.Maximum = (int)Area.Height - Box.Height;
                        MyScroll.Visible = true;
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
            base.OnRender(e);

            if (Width > 0 && Height > 0)
            {
                e.Graphics.SaveState();
                // The clip keeps the text out of the scrollbar column.
                e.Graphics.ClipRectangle(new HCRectangle(0, 0, Box.Width, Height), GraphicsClipTypes.Intersect);

                // Opacity is a percentage with default 100, combined with the 255/100 factor and
                // ForeColor to make the brush colour.
                HCBrush ForeBrush = new HCBrush(new HCColor(SolbeRia.Tools.GetArgbPart(this.Opacity, 255.0 / 100), this.ForeColor));

                // In scroll mode the text rectangle moves up by the scroll value, and Angle is not
                // applied.
                if (CanScroll == true)
                    this.MyFont.Render(e.Graphics, MyText, ForeBrush, new HCRectangle(Box.Left, Box.Top - MyScroll.Value, Box.Width, Box.Height),
                        ZoomY, false, false, false, AllowWrap, null, 0, 0);
                else
                {
                    // Rotation is about the centre, inside a nested save/restore so the outer clip
                    // state survives.
                    if (MyAngle != 0)
                    {
                        e.Graphics.SaveState();
                        e.Graphics.RotateTransformAt((float)MyAngle, Width / 2, Height / 2);
                    }

                    this.MyFont.Render(e.Graphics, MyText, ForeBrush, new HCRectangle(0, 0, Width - 1, Height - 1),
                        ZoomY, false, false, false, AllowWrap, null, 0, 0);

                    if (MyAngle != 0)
                        e.Graphics.RestoreState();
                }

                ForeBrush.Dispose();
                e.Graphics.RestoreState();
            }
        }
    }
}
