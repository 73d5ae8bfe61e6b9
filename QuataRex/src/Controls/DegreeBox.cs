/*
 * Shows an angle as a round dial with a pointer, and lets the user set it by dragging, by arrow,
 * Home and End keys, or through named shortcuts. Every input path writes through Value, which
 * stores the new Degrees, repaints and raises OnChanged only when the value differs. Dragging
 * turns the cursor position back into an angle with GetAng. GetAng uses the same centre and the
 * same screen-angle convention that OnRender uses to place the pointer: 0 points right, and angles
 * grow clockwise because Y grows downward. Pressed, MyOver and focus choose which button state the
 * dial is drawn in.
 */
using System;

namespace QuataRex.Controls
{
    public class DegreeBox : SolbeRia.HCControl, SolbeRia.IKeyControl
    {

        #region Events

        public event SolbeRia.VObject OnChanged;

        #endregion

        #region Property fields

        /// <summary>
        /// The value starts at 0 degrees, so a new dial's pointer points to the right.
        /// </summary>
        private CustomValues.Degrees MyValue = new CustomValues.Degrees(0);
        private bool MyPressed;
        private string MyId;
        /// <summary>
        /// Degrees-to-radians factor; GetAng divides by it to turn the radians from Math.Atan into
        /// degrees.
        /// </summary>
        private double Rad = Math.PI / 180;
        private bool MyOver;

        #endregion

        #region Constructor

        public DegreeBox()
        {
            this.Selectable = true;
            this.Cursor = SolbeRia.HCCursor.Hand;
        }

        #endregion

        #region Property handlers

        public CustomValues.Degrees Value
        {
            get
            {
                return MyValue;
            }
            set
            {
                // Only a real change, judged by the Degrees != operator, repaints and raises
                // OnChanged, so setting an equal value again fires no event.
                if (MyValue != value)
                {
                    MyValue = value;
                    Invalidate();
                    if (OnChanged != null)
                    {
                        OnChanged(this);
                    }
                }
            }
        }

        public string Id
        {
            get
            {
                return MyId;
            }
            set
            {
                MyId = value;
            }
        }

        #endregion

        #region Handlers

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

        public override void OnMouseDown(SolbeRia.HCMouseEvent e)
        {
            // Clicking also focuses the dial, so after release OnRender shows the focused state.
            this.Focus();
            Pressed = true;
            Invalidate();

        }

        public override void OnMouseMove(SolbeRia.HCMouseEvent e)
        {
            // Only drags update the value: Pressed is set by OnMouseDown and cleared by OnMouseUp.
            if (Pressed)
            {
                // Centre is computed from Height here, matching the square of side Height-1
                // that OnRender draws at the left.
                int CentX = (Height - 1) / 2;
                int CentY = (Height - 1) / 2;
                // Points closer to the centre than 30% of the radius leave the value unchanged;
                // this is where the drawn pointer starts, and very near the centre a tiny move
                // would swing the angle widely. For example, Height 41 gives a centre at 20 and a
                // dead zone of 6 pixels.
                if (Math.Sqrt((CentX - e.X) * (CentX - e.X) + (CentY - e.Y) * (CentY - e.Y)) > CentX * 0.3)
                {
                    double ang = GetAng(CentX, CentY, e.X, e.Y);
                    Value = new CustomValues.Degrees(SolbeRia.Tools.RoundDouble(ang));
                }
            }
        }

        public override bool ProcessCmdKey(SolbeRia.Menus.ShortcutKey keyData)
        {
            // Shift steps move by 0.1 and cut to one decimal toward zero: 45.37 - 0.1 = 45.27,
            // times 10 = 452.7, cast to int gives 452, so the value becomes 45.2, not 45.27.
            if (keyData.IsShiftLeft || keyData.IsShiftUp)
            {
                Value = new CustomValues.Degrees(0.1 * (int)(10 * (Value.Value - 0.1)));
                // The explicit Invalidate repaints even when the setter saw no change and skipped
                // its own repaint.
                Invalidate();
                return true;
            }
            else if (keyData.IsShiftRight || keyData.IsShiftDown)
            {
                Value = new CustomValues.Degrees(0.1 * (int)(10 * (Value.Value + 0.1)));
                Invalidate();
                return true;
            }
            else if (keyData.IsLeft || keyData.IsUp)
            {
                // Plain arrows step by a whole degree; Left and Up decrease, Right and Down
                // increase, the same mapping RunShortcut uses for its Move names.
                Value = new CustomValues.Degrees(SolbeRia.Tools.RoundDouble(Value.Value - 1));
                Invalidate();
                return true;
            }
            else if (keyData.IsRight || keyData.IsDown)
            {
                Value = new CustomValues.Degrees(SolbeRia.Tools.RoundDouble(Value.Value + 1));
                Invalidate();
                return true;
            }
            else if (keyData.IsHome)
            {
                // Home and End jump straight to 0 and 180 degrees.
                Value = new CustomValues.Degrees(0);
                Invalidate();
                return true;
            }
            else if (keyData.IsEnd)
            {
                Value = new CustomValues.Degrees(180);
                Invalidate();
                return true;
            }
            else
            {
                // Any other key is left unhandled by the dial.
                return false;
            }
        }
        /// <summary>
        /// Returns the screen angle of point B seen from centre A, in degrees within [0, 360).
        /// Math.Atan of |dy|/|dx| gives a 0–90 reference angle, and B's quadrant relative to A
        /// decides how it is unfolded. Example: A=(20,20), B=(30,10) gives atan(10/10) = 45; B lies
        /// right of and above A, so the result is 360 - 45 = 315, the up-right direction OnRender
        /// draws for 315.
        /// </summary>
        private double GetAng(double AX, double AY, double BX, double BY)
        {
            double ang;
            double DeltaX = Math.Abs(AX - BX);
            // A vertical line would divide by zero, so it is answered directly: B above A gives
            // 270, and B below or level gives 90.
            if (DeltaX == 0)
            {
                if (AY > BY)
                {
                    return 270;
                }
                else
                {
                    return 90;
                }
            }
            ang = Math.Atan(Math.Abs(AY - BY) / DeltaX);
            ang = Math.Abs(ang);
            ang = ang / Rad;
            // Boundary points go to the first branch that matches: B directly right of A gives 0,
            // and directly left gives 180.
            if ((BX >= AX) && (BY >= AY))
            {
                ang = 0 + ang;
            }
            else if ((BX <= AX) && (BY <= AY))
            {
                ang = 180 + ang;
            }
            else if ((BX >= AX) && (BY <= AY))
            {
                ang = 360 - ang;
            }
            else
            {
                ang = 180 - ang;
            }
            return ang;
        }

        public override void OnMouseUp(SolbeRia.HCMouseEvent e)
        {
            Pressed = false;
            Invalidate();
        }

        private bool Pressed
        {
            get
            {
                return MyPressed;
            }
            set
            {
                MyPressed = value;
            }
        }

        public override void OnRender(SolbeRia.HCEvent e)
        {
            // The dial is a square of side Height-1 at the left edge, so its size follows the
            // height only; any extra width is left for the marker drawn at the end.
            SolbeRia.Art.HCRectangle R = new SolbeRia.Art.HCRectangle(0, 0, Height - 1, Height - 1);
            double CentX = (R.Width - 1) / 2.0;
            double CentY = (R.Height - 1) / 2.0;
            double radius = CentX;
            // Disabled overrides every other state; otherwise pressed beats focused, and focused
            // beats hover.
            if (Enabled)
            {
                if (Pressed)
                {
                    SolbeRia.Art.ArtTools.DrawCircleButton(e.Graphics, R, SolbeRia.PushButtonState.Pressed);
                }
                else if (Focused)
                {
                    SolbeRia.Art.ArtTools.DrawCircleButton(e.Graphics, R, SolbeRia.PushButtonState.Focussed);
                }
                else if (MyOver)
                {
                    SolbeRia.Art.ArtTools.DrawCircleButton(e.Graphics, R, SolbeRia.PushButtonState.Over);
                }
                else
                {
                    SolbeRia.Art.ArtTools.DrawCircleButton(e.Graphics, R, SolbeRia.PushButtonState.Normal);
                }
            }
            else
            {
                SolbeRia.Art.ArtTools.DrawCircleButton(e.Graphics, R, SolbeRia.PushButtonState.Disabled);
            }
            double ang;
            float X1, Y1, X2, Y2;
            double DA = Math.PI / 4;
            SolbeRia.Art.HCPen Ptr;
            // Eight ticks, one every 45 degrees (PI/4), each running from 75% to 95% of the
            // radius.
            for (int i = 0; i < 8; i++)
            {
                ang = DA * i;
                X1 = (float)(CentX + (radius * 0.95) * Math.Cos(ang));
                Y1 = (float)(CentY + (radius * 0.95) * Math.Sin(ang));
                X2 = (float)(CentX + (radius * 0.75) * Math.Cos(ang));
                Y2 = (float)(CentY + (radius * 0.75) * Math.Sin(ang));
                e.Graphics.DrawLineD(SolbeRia.Art.ArtColors.CurrentGUI.GetAdjustPen(0), X1, Y1, X2, Y2);
            }
            // The pointer pen is made for each paint with width 2 and disposed right after its one
            // use; its colour follows hover or focus, pressed and disabled state.
            Ptr = new SolbeRia.Art.HCPen(SolbeRia.Art.ArtColors.GetText(MyOver || Focused, Pressed, !Enabled), 2);
            // The pointer runs from 30% of the radius out to the rim, at the value converted to
            // radians.
            ang = Math.PI * MyValue.Value / 180;
            X1 = (float)(CentX + radius * Math.Cos(ang));
            Y1 = (float)(CentY + radius * Math.Sin(ang));
            X2 = (float)(CentX + (radius * 0.3) * Math.Cos(ang));
            Y2 = (float)(CentY + (radius * 0.3) * Math.Sin(ang));
            e.Graphics.DrawLineD(Ptr, X1, Y1, X2, Y2);
            Ptr.Dispose();
            // With spare width beyond the dial, a red dot fills the strip to its right; its
            // diameter X0 is the width left after R.Right, minus 2, and it is centred vertically
            // on the dial.
            if (Width > Height)
            {
                int X0 = Width - R.Right - 2;
                e.Graphics.FillEllipse(SolbeRia.Art.IconColors.RedBrush, R.Right + 1, R.Top + R.Height / 2 - X0 / 2, X0, X0);
            }
        }

        #endregion

        #region IKeyControl Members

        public SolbeRia.KeyControlTypes AllowedKeyTypes
        {
            get { return SolbeRia.KeyControlTypes.BaseClasses; }
        }

        /// <summary>
        /// Named shortcuts mirror ProcessCmdKey: the Move names step by 1 degree, the MoveFast
        /// names step by 0.1 and cut to one decimal, and unknown names return false.
        /// </summary>
        public bool RunShortcut(string NewId)
        {
            switch (NewId)
            {
                case "MoveLeft":
                case "MoveUp":
                    Value = new CustomValues.Degrees(SolbeRia.Tools.RoundDouble(Value.Value - 1));
                    Invalidate();
                    return true;
                case "MoveRight":
                case "MoveDown":
                    Value = new CustomValues.Degrees(SolbeRia.Tools.RoundDouble(Value.Value + 1));
                    Invalidate();
                    return true;
                case "MoveFastLeft":
                case "MoveFastUp":
                    Value = new CustomValues.Degrees(0.1 * (int)(10 * (Value.Value - 0.1)));
                    Invalidate();
                    return true;
                case "MoveFastRight":
                case "MoveFastDown":
                    Value = new CustomValues.Degrees(0.1 * (int)(10 * (Value.Value + 0.1)));
                    Invalidate();
                    return true;
                default:
                    return false;
            }
        }

        #endregion

    }
}
