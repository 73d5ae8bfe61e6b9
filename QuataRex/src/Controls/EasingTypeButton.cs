/*
 * Draws a selectable button that previews an easing curve and shows the localized name of its
 * easing type. It raises Click on a mouse release inside the control or on a Return key release.
 * OnRender samples CustomValues.EasingFunctions.Calculate over T from 0 to 1 and joins the samples
 * with short line segments. Highlight makes the button look pressed without being pressed, and it
 * only affects drawing.
 */
using System;
using System.Linq;

namespace QuataRex.Controls
{
    public class EasingTypeButton : SolbeRia.HCControl
    {

        #region Events

        public event SolbeRia.VObject Click;

        #endregion

        #region Property fields

        private CustomValues.EasingTypes MyEasingType;
        private bool MyPressed;
        private bool MyOver;
        private bool MyHighlight;

        #endregion

        #region Constructor

        public EasingTypeButton(CustomValues.EasingTypes NewEasingType)
        {
            this.Selectable = true;
            this.Cursor = SolbeRia.HCCursor.Hand;
            this.MyEasingType = NewEasingType;
            IsSolid = true;
        }

        #endregion

        #region Property handlers

        public bool Highlight
        {
            get
            {
                return MyHighlight;
            }
            set
            {
                if (MyHighlight != value)
                {
                    MyHighlight = value;
                    Invalidate();
                }
            }
        }

        public CustomValues.EasingTypes EasingType
        {
            get
            {
                return MyEasingType;
            }
            // Setting EasingType does not invalidate, so the curve and label change only on the
            // next repaint triggered elsewhere.
            set
            {
                if (value != MyEasingType)
                {
                    MyEasingType = value;
                }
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
            Pressed = true;
            Invalidate();
        }

        public override void OnMouseUp(SolbeRia.HCMouseEvent e)
        {
            Pressed = false;
            Invalidate();
            // Only a release within 0..Width and 0..Height fires Click, so dragging off before
            // release cancels it.
            if (new SolbeRia.Art.HCRectangle(0, 0, Width, Height).Contains(e.Location) && Click != null)
            {
                Click(this);
            }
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

        public override void OnKeyDown(SolbeRia.HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = true;
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        public override void OnKeyUp(SolbeRia.HCKeyEvent e)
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
        }

        public override void OnRender(SolbeRia.HCEvent e)
        {
            SolbeRia.Art.HCRectangle R0 = new SolbeRia.Art.HCRectangle(0, 0, Width, Height);
            // A disabled button draws no background at all; when enabled, a highlighted button is
            // drawn exactly like a pressed one.
            if (Enabled)
            {
                if (Pressed || Highlight)
                {
                    SolbeRia.Art.ArtTools.DrawButton(e.Graphics, R0, SolbeRia.PushButtonState.Pressed);
                }
                else if (Focused)
                {
                    SolbeRia.Art.ArtTools.DrawButton(e.Graphics, R0, SolbeRia.PushButtonState.Focussed);
                }
                else if (MyOver)
                {
                    SolbeRia.Art.ArtTools.DrawButton(e.Graphics, R0, SolbeRia.PushButtonState.Over);
                }
                else
                {
                    e.Graphics.FillFlatRectangle(SolbeRia.Art.ArtColors.WindowBrush, R0);
                }
            }
            // R is the plot box: it is inset by Gap on every side and stops one Gap above the text
            // line at the bottom.
            SolbeRia.Art.HCRectangle R = new SolbeRia.Art.HCRectangle(SolbeRia.Art.ArtTools.Gap, SolbeRia.Art.ArtTools.Gap, Width - SolbeRia.Art.ArtTools.Gap - SolbeRia.Art.ArtTools.Gap, 
                Height - SolbeRia.Art.ArtTools.Gap - SolbeRia.Art.ArtTools.Gap - (int)SolbeRia.Art.ArtTools.TextHeight - SolbeRia.Art.ArtTools.Gap);
            // R3 is the middle 52% band, from 24% to 76% of R's height, where values 0 to 1 land;
            // the shaded strips above and below leave room for curves that overshoot. With
            // R.Height 100, a value of 1.2 is plotted 62 pixels above R3.Bottom, about 10 pixels
            // into the upper strip.
            SolbeRia.Art.HCRectangle R3 = new SolbeRia.Art.HCRectangle(R.Left, R.Top + (int)(R.Height * 0.24), R.Width, (int)(R.Height * 0.52));
            e.Graphics.FillRectangle(SolbeRia.Art.ArtColors.InputBrush, R);
            e.Graphics.FillRectangle(SolbeRia.Art.ArtColors.LightShadowBrush, R.Left, R.Top, R.Width, R3.Top - R.Top);
            e.Graphics.FillRectangle(SolbeRia.Art.ArtColors.LightShadowBrush, R.Left, R3.Bottom, R.Width, R.Bottom - R3.Bottom);
            e.Graphics.DrawRectangle(SolbeRia.Art.ArtColors.InputEdgePen, R);

            // Each segment joins the previous sample Val0 to the new one. T is built by adding
            // 0.01 again and again, so there are about 100 segments and the last T may land
            // slightly off 1.0.
            double DeltaT = 0.01;
            double Val0 = CustomValues.EasingFunctions.Calculate(this.EasingType, 0);
            double Val1 = 0;
            for(double T = DeltaT; T <= 1.0; T += DeltaT)
            {
                Val1 = CustomValues.EasingFunctions.Calculate(this.EasingType, T);
                // Time maps left to right across R3, and value maps upward from R3.Bottom because
                // screen Y grows downward.
                e.Graphics.DrawLineD(SolbeRia.Art.IconColors.RedPen, R3.Left + (float)((T - DeltaT) * R3.Width), R3.Bottom - (float)(Val0 * R3.Height),
                    R3.Left + (float)(T * R3.Width), R3.Bottom - (float)(Val1 * R3.Height));
                Val0 = Val1;
            }
            SolbeRia.Art.HCRectangle R2 = new SolbeRia.Art.HCRectangle(SolbeRia.Art.ArtTools.Gap, Height - SolbeRia.Art.ArtTools.Gap - (int)SolbeRia.Art.ArtTools.TextHeight, Width - SolbeRia.Art.ArtTools.Gap - SolbeRia.Art.ArtTools.Gap,
                (int)SolbeRia.Art.ArtTools.TextHeight + 1);
            // The enum name itself is the lookup key for the localized label.
            SolbeRia.Art.ArtTools.DrawTextInCenter(e.Graphics, SolbeRia.Languages.Lang.Get(this.EasingType.ToString()), SolbeRia.Art.ArtTools.TextHeight, SolbeRia.Art.ArtColors.GetTextBrush((MyOver || Focused), Pressed, !Enabled), R2);
        }

        #endregion

    }
}
