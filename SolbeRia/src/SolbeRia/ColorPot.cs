/*
 * A clickable, focusable color swatch that paints its current color on a background chosen by its
 * state, and raises Click when a mouse button or the Return key is released. Holding the mouse
 * down and moving past a small distance starts a drag that carries the color. When AllowDrop is
 * set, the swatch also accepts a dropped color. The mouse, key and drag handlers set the pressed,
 * hover and drop flags, and OnRender reads those flags to choose the fill and the outline. Setting
 * Color replaces the cached brush, so the painted color always follows the stored color.
 */
using SolbeRia.Languages;
using SolbeRia.Art;
using System.Windows.Forms;

namespace SolbeRia
{
    public class ColorPot : HCControl
    {
        private bool MyPressed = false;
        private bool MyOver = false;
        private bool MyShowDrop = false;

        HCColor MyColor = HCColors.Black;
        /// <summary>
        /// The brush starts as black to match MyColor, and the Color setter keeps the two in step
        /// from then on.
        /// </summary>
        HCBrush MyBrush = new HCBrush(new HCColor(0, 0, 0));
        public event VObject Click;
        private LangText MyHelp;
        /// <summary>
        /// This is recorded on mouse down, and OnMouseMove measures from it to decide when a drag
        /// begins.
        /// </summary>
        private HCPoint GrabPoint;
        
        public ColorPot()
            : base()
        {
            Selectable = true;
            Cursor = HCCursor.Hand;
            IsSolid = true;
        }

        public bool ShowDrop
        {
            get { return MyShowDrop; }
            set
            {
                // A repaint happens only when the value actually changes, so repeated drag-enter
                // events do not redraw.
                if (MyShowDrop != value)
                {
                    MyShowDrop = value;
                    Invalidate();
                }
            }
        }
        public HCColor Color
        {
            get { return MyColor; }
            set
            {
                MyColor = value;
                // The old brush is disposed before it is replaced, and a new brush is built even
                // when the same color is set again.
                MyBrush.Dispose();
                MyBrush = new HCBrush(value);
                Invalidate();
            }
        }

        public override void OnDragDrop(HCDragEvent drgevent)
        {
            // The drop outline is cleared first, whether or not the dropped data turns out to be a
            // color.
            ShowDrop = false;
            string[] Format = drgevent.GetFormats();
            // Only the data under the first reported format is examined, so a color offered only
            // under a later format is ignored.
            object Temp = drgevent.GetData(Format[0]);
            if (Temp is HCColor)
            {
                Color = (HCColor)Temp;
                // The tooltip is rebuilt from the new color, so hovering shows the value that was
                // dropped.
                Help = new LangText(Tools.FromColor(Color));
            }
            base.OnDragDrop(drgevent);
        }

        public override void OnDragLeave()
        {
            ShowDrop = false;
        }

        public override void OnDragEnter(HCDragEvent drgevent)
        {
            if (AllowDrop)
            {
                string[] Format = drgevent.GetFormats();
                if (drgevent.GetData(Format[0]) is HCColor)
                {
                    // The drop outline appears only for color data; any other drag leaves the
                    // swatch unchanged.
                    drgevent.Effect = DragDropEffects.Move;
                    ShowDrop = true;
                }
            }
        }

        public override void OnMouseMove(HCMouseEvent e)
        {
            if (Pressed)
            {
                // A drag starts only when the pointer has left the 2-pixel box on both axes. For
                // example, with a grab at (10,10), moving to (13,11) does nothing, but moving to
                // (13,13) starts the drag.
                if (e.X <GrabPoint.X- 2 || e.X > GrabPoint.X + 2)
                {
                    if (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2)
                    {
                        // Pressed is cleared before the blocking drag call, so the swatch repaints
                        // unpressed while the drag is in progress.
                        Pressed = false;
                        Invalidate();
                        DoDragDrop(Color, DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }
            }
        }

        protected override void OnGotFocus()
        {
            Invalidate();
        }

        protected override void OnLostFocus()
        {
            Invalidate();
        }

        public override void OnMouseEnter()
        {
            MyOver = true;
            Invalidate();
        }

        public override void OnMouseLeave()
        {
            MyOver = false;
            Invalidate();
        }

        public LangText Help
        {
            get { return MyHelp; }
            set
            {
                if (value != MyHelp)
                {
                    MyHelp = value;
                    // An empty text leaves the previous tooltip in place instead of removing it.
                    if (!MyHelp.IsEmpty)
                    {
                        Tip = new HCTooltip(value);
                    }
                }
            }
        }
        public override void OnKeyDown(HCKeyEvent e)
        {
            // The Return key mirrors the mouse: pressing it shows the pressed state and releasing
            // it raises Click.
            if (e.Key.IsReturn)
            {
                Pressed = true;
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = false;
                if (Click != null)
                {
                    Click(this);
                }
                Invalidate();
            }
            base.OnKeyUp(e);
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            // The swatch takes focus on press, so after release it paints with the focus
            // background.
            Focus();
            Pressed = true;
            GrabPoint = new HCPoint(e.X, e.Y);
            Invalidate();
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
            Pressed = false;
            Invalidate();
            // Click is raised on every mouse-up the control receives, after the pressed look has
            // been cleared.
            if (Click != null)
            {
                Click(this);
            }
        }

        /// <summary>
        /// The setter does not repaint, so every caller invalidates the control itself.
        /// </summary>
        private bool Pressed
        {
            get { return MyPressed; }
            set
            {
                MyPressed = value;
            }
        }
        public override void OnRender(HCEvent e)
        {
            HCRectangle OuterRectangle = new HCRectangle(0, 0, Width, Height);
            e.Graphics.Rough();
            // The background priority is pressed, then focused, then hovered, then the form's
            // dialog brush.
            if (Pressed)
            {
                e.Graphics.FillRectangle(ArtColors.HighlightBrush, OuterRectangle);
            }
            else if (Focused)
            {
                e.Graphics.FillRectangle(ArtColors.FocusBrush, OuterRectangle);
            }
            else if (MyOver)
            {
                e.Graphics.FillRectangle(ArtColors.OverBrush, OuterRectangle);
            }
            else
            {
                e.Graphics.FillRectangle(ArtColors.GetDialogBrush(FindForm()), OuterRectangle);
            }

            int Cut = 2;
            // The swatch is inset 2 pixels on every side. For example, a 30x20 control paints its
            // color at (2,2) with a size of 26x16.
            HCRectangle r = new HCRectangle(Cut, Cut, OuterRectangle.Width - Cut - Cut, OuterRectangle.Height - Cut - Cut);
            // A hatch is drawn underneath any color with alpha below 255, so the transparency
            // shows through the color fill.
            if (Color.A < 255)
            {
                HCBrush TB = new HCBrush(HatchStyle.LightDownwardDiagonal, HCColors.White, HCColors.Black);
                e.Graphics.FillRectangle(TB, r);
                TB.Dispose();
            }
            e.Graphics.FillRectangle(MyBrush, r);

            // A pure white color gets an outline so that the swatch keeps a visible edge.
            if (MyColor.R == 255 && MyColor.G == 255 && MyColor.B == 255)
            {
                e.Graphics.DrawRectangle(ArtColors.CurrentGUI.GetPen(128), r);
            }
            e.Graphics.Smooth();

            if (ShowDrop)
            {
                // The drop outline is inset 1 pixel from the control's edge and is drawn last so
                // it sits on top.
                e.Graphics.DrawRectangle(ArtTools.DropPen, new HCRectangle(1, 1, Width - 2, Height - 2));
            }
        }
    }
}
