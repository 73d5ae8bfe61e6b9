/*
 * Provides a two-half spin button: the top half steps up and the bottom half steps down.
 * Mouse-move tracks which half is hovered. Mouse-down records the direction and raises Click once
 * with ±1, then starts a repeat timer. The timer callback is marshalled to the UI thread, and
 * after half a second of holding it raises Click with growing steps. Mouse-up disposes the timer
 * and clears the pressed flags.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System;

namespace QuataRex.Controls
{
    public class UpDownButton : HCControl
    {
        private bool MyPressedUp;
        private bool MyPressedDown;
        private string MyId;
        private bool MyOverUp;
        private bool MyOverDown;
        private bool MyForceFocus;
        private LangText MyHelp;
        private HCSafeTimer MyTimer;
        private DateTime MyStartClick;
        /// <summary>
        /// The sign of the step, +1 for up and -1 for down, which TSTick multiplies by the step
        /// size.
        /// </summary>
        int Dir = 1;

        /// <summary>
        /// Raised with the sender and the signed step amount.
        /// </summary>
        public event VObjectInt Click;

        public UpDownButton()
        {
            this.Selectable = false;
            this.Cursor = HCCursor.Default;
        }

        public override void OnMouseLeave()
        {
            // Clearing both flags stops either half drawing as Hot once the pointer leaves.
            MyOverUp = false;
            MyOverDown = false;
            this.Invalidate();
        }

        public bool ForceFocus
        {
            get
            {
                return this.MyForceFocus;
            }
            set
            {
                if (MyForceFocus != value)
                {
                    MyForceFocus = value;
                    Invalidate();
                }
            }
        }

        public LangText Help
        {
            get
            {
                return this.MyHelp;
            }
            set
            {
                if (value != MyHelp)
                {
                    MyHelp = value;

                    // A tooltip is created only for non-empty text; assigning empty text leaves
                    // any earlier Tip in place.
                    if (!MyHelp.IsEmpty)
                        this.Tip = new HCTooltip(MyHelp);
                }
            }
        }

        public string Id
        {
            get
            {
                return this.MyId;
            }
            set
            {
                MyId = value;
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

        public override void OnMouseMove(HCMouseEvent e)
        {
            Rendering = false;

            // The control is split at Height/2. For example, with Height 30, Y from 0 to 14 is the
            // up half. A repaint happens only when the hovered half changes.
            if (e.Y < Height / 2)
            {
                if (MyOverUp == false)
                {
                    MyOverUp = true;
                    MyOverDown = false;
                    this.Invalidate();
                }
            }
            else
            {
                if (MyOverDown == false)
                {
                    MyOverUp = false;
                    MyOverDown = true;
                    this.Invalidate();
                }
            }

            base.OnMouseMove(e);
            Rendering = true;
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            Rendering = false;
            if (e.Y < Height / 2)
            {
                PressedUp = true;
                Dir = 1;
            }
            else
            {
                PressedDown = true;
                Dir = -1;
            }
            this.Invalidate();

            // Any earlier timer is disposed so only one repeat timer runs at a time.
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            // The start time is taken before the first Click, so the TSTick delays count from the
            // press.
            MyStartClick = DateTime.Now;

            if (Click != null)
                Click(this, Dir);

            Rendering = true;
            // The timer starts last, with 150 as both of its timing arguments. Its callback OnTick
            // checks InvokeRequired before stepping.
            MyTimer = new HCSafeTimer(OnTick, 150, 150);
        }

        private void OnTick(object State)
        {
            if (InvokeRequired)
            {
                Invoke(new VEmpty(TSTick));
            }
            else
                TSTick();
        }

        private void TSTick()
        {
            if (Click != null)
            {
                // Step schedule: under 0.5 s nothing happens, so a short click gives exactly one
                // step. From 0.5 to 3 s the step is ±1, from 3 to 6 s ±5, from 6 to 10 s ±10, and
                // beyond that ±20. For example, holding the down half for 4 s raises Click(-5) on
                // each tick.
                double Seconds = (DateTime.Now - MyStartClick).TotalSeconds;

                if (Seconds >= 0.5)
                {
                    if (Seconds < 3)
                        Click(this, Dir);
                    else if (Seconds < 6)
                        Click(this, Dir * 5);
                    else if (Seconds < 10)
                        Click(this, Dir * 10);
                    else
                        Click(this, Dir * 20);
                }
            }
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            // Releasing the mouse stops the repeat. Both flags are cleared because either half
            // could have been pressed.
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }

            PressedUp = false;
            PressedDown = false;
            this.Invalidate();
        }

        private bool PressedUp
        {
            get
            {
                return this.MyPressedUp;
            }
            set
            {
                MyPressedUp = value;
            }
        }

        private bool PressedDown
        {
            get
            {
                return this.MyPressedDown;
            }
            set
            {
                MyPressedDown = value;
            }
        }

        public override void OnRender(HCEvent e)
        {
            HCRectangle Up = new HCRectangle(0, 0, Width, Height / 2);

            // The icon is half the height minus 4, placed 2 px into its half and centred
            // horizontally. For example, Height 30 gives an 11 px icon.
            int SymbolSize = Height / 2 - 4;
            HCRectangle IconUp = new HCRectangle((Width - SymbolSize) / 2, 2, SymbolSize, SymbolSize);

            // State priority is disabled, then pressed, then focused or ForceFocus, then hovered,
            // then normal. Focus styles both halves alike.
            if (Enabled == false)
                ArtTools.DrawButton(e.Graphics, Up, PushButtonState.Disabled);
            else if (PressedUp == true)
                ArtTools.DrawButton(e.Graphics, Up, PushButtonState.Pressed);
            else if (Focused == true || ForceFocus == true)
                ArtTools.DrawButton(e.Graphics, Up, PushButtonState.Focused);
            else if (MyOverUp == true)
                ArtTools.DrawButton(e.Graphics, Up, PushButtonState.Hot);
            else
                ArtTools.DrawButton(e.Graphics, Up, PushButtonState.Normal);

            // A Height below 10 gives no positive icon size, so the symbol is skipped.
            if (IconUp.Width > 0)
                SymbolHelper.Get(Symbols.AngleTop).Draw(e.Graphics, ArtColors.GetControlTextBrush(MyOverUp, Focused == true || ForceFocus == true, PressedUp, !Enabled), IconUp);

            //Down
            HCRectangle Down = new HCRectangle(0, Height / 2, Width, Height / 2);
            if (Enabled == false)
                ArtTools.DrawButton(e.Graphics, Down, PushButtonState.Disabled);
            else if (PressedDown == true)
                ArtTools.DrawButton(e.Graphics, Down, PushButtonState.Pressed);
            else if (Focused == true || ForceFocus == true)
                ArtTools.DrawButton(e.Graphics, Down, PushButtonState.Focused);
            else if (MyOverDown == true)
                ArtTools.DrawButton(e.Graphics, Down, PushButtonState.Hot);
            else
                ArtTools.DrawButton(e.Graphics, Down, PushButtonState.Normal);

            // The down icon has the same size and sits 2 px below the midline.
            HCRectangle IconDown = new HCRectangle((Width - SymbolSize) / 2, Height / 2 + 2, SymbolSize, SymbolSize);

            if (IconDown.Width > 0)
                SymbolHelper.Get(Symbols.AngleBottom).Draw(e.Graphics, ArtColors.GetControlTextBrush(MyOverDown, Focused == true || ForceFocus == true, PressedDown, !Enabled), IconDown);
        }
    }
}
