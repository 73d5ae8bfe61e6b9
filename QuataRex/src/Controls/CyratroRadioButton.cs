/*
 * Draws a clickable round indicator with a bold title beside it and optional feature lines below.
 * Mouse-down or Return sets Checked only when it is unchecked, and then raises Click. The control
 * itself never sets Checked back to false, so only outside code can clear it. MeasureHeight and
 * OnRender use the same layout numbers: a 30-pixel header row, a 44-pixel text indent, a 6-pixel
 * gap between feature lines and a font capped by TextHeight. This lets a parent size the control
 * before it is painted.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System.Collections.Generic;

namespace QuataRex.Controls
{
    public class CyratroRadioButton : HCControl
    {
        private LangText MyText;
        /// <summary>
        /// Backing value of Checked; the control's own input handlers only ever turn it on.
        /// </summary>
        private bool MyPressed;
        /// <summary>
        /// Set by mouse enter and leave; picks the hover edge pen when the control is not focused.
        /// </summary>
        private bool MyOver;

        /// <summary>
        /// Raised only when user input changes the button from unchecked to checked, not when
        /// Checked is assigned in code.
        /// </summary>
        public event VObject Click;

        /// <summary>Create a new radio button.</summary>
        public CyratroRadioButton()
        {
            this.Selectable = true;
            Cursor = HCCursor.Hand;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        /// <summary>Reload the texts.</summary>
        private void CyratroSettings_OnLanguageChanged()
        {
            // The title is refreshed in place, while each feature is replaced by a new LangText
            // built from its stored Value.
            MyText.Refresh();
            for (int i = 0; i < MyFeatures.Count; i++)
                MyFeatures[i] = new LangText(MyFeatures[i].Value);
        }

        private List<LangText> MyFeatures = new List<LangText>();

        /// <summary>Add an extra text to the control.</summary>
        public void AddFeature(LangText NewFeature)
        {
            MyFeatures.Add(NewFeature);
        }

        /// <summary>The radio title.</summary>
        public LangText Text
        {
            get
            {
                return MyText;
            }
            set
            {
                MyText = value;
            }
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

        protected override void OnGotFocus()
        {
            Invalidate();
        }
        protected override void OnLostFocus()
        {
            Invalidate();
        }

        public override void OnKeyDown(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                if (!Checked)
                {
                    // Inside this branch the toggle always yields true, so Return on a checked
                    // button does nothing and raises no Click.
                    Checked = !Checked;
                    if (Click != null)
                    {
                        Click(this);
                    }
                }
            }
            else
            {
                // Keys other than Return fall through to the base handling.
                base.OnKeyDown(e);
            }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            if (!Checked)
            {
                Checked = !Checked;
                if (Click != null)
                {
                    Click(this);
                }
            }
            // Focus is taken on every press, even when already checked, so the focus edge pen is
            // drawn afterwards.
            Focus();
        }

        /// <summary>Is the radio selected.</summary>
        public bool Checked
        {
            get
            {
                return MyPressed;
            }
            set
            {
                // Assigning the current value is ignored, which avoids a needless repaint.
                if (MyPressed != value)
                {
                    MyPressed = value;
                    Invalidate();
                  
                }
            }
        }

        /// <summary>Height of control for with.</summary>
        public int MeasureHeight(HCGraphics Canvas, int Width)
        {
            // Mirrors the feature layout in OnRender. With no features the height is just the
            // 30-pixel header row. Otherwise, two features measuring 18 and 36 pixels give 30 +
            // (18+6) + (36+6) = 96.
            if (MyFeatures.Count > 0)
            {
                // The 44 matches OnRender's text indent of Height + 12 + 2 when Height is 30, so
                // lines wrap at the same width in both places.
                Width -= 44;
                int Height = 30;
                int FeatHeight = 0;
                for (int i = 0; i < MyFeatures.Count; i++)
                {
                    FeatHeight = (int)Canvas.MeasureString(MyFeatures[i].ToString(), ArtTools.GetFont(TextHeight), Width, ArtTools.SFormat).Height;
                    Height += FeatHeight + 6; 
                }
                return Height;
            }
            else
            {
                return 30;
            }
        }
        
        double TextHeight
        {
            get
            {
                // Caps the font at 16. A global text height of 20 gives 16, and 12 stays 12.
                if (ArtTools.TextHeight > 16) return 16;
                return ArtTools.TextHeight;
            }
        }
        public override void  OnRender(HCEvent e)
        {
            int Height = 30;
            // The indicator square is 30 pixels but shrinks to a shorter control. A height of 20
            // gives RadioRect (1,1,18,18).
            if (Height > this.Height) Height = this.Height;
            HCRectangle RadioRect = new HCRectangle(1, 1, Height - 2, Height - 2);

            // A disabled button paints only a flat circle and skips the edge, dot, title and
            // features.
            if (!Enabled)
            {
                e.Graphics.FillEllipse(ArtColors.ShadowBrush, RadioRect);
                return;
            }

            e.Graphics.FillEllipse(ArtColors.InputBrush, RadioRect);

            ArtTools.FillEllipseCutout(e.Graphics, ArtColors.ShadowBrush, RadioRect, ArtTools.ShadowOffset, ArtTools.ShadowOffset);
            // Focus outranks hover when choosing the edge pen.
            if (Focused)
            {
                e.Graphics.DrawEllipse(ArtColors.InputFocusEdgePen, RadioRect);
            }
            else if (MyOver)
            {
                e.Graphics.DrawEllipse(ArtColors.InputOverEdgePen, RadioRect);
            }
            else
            {
                e.Graphics.DrawEllipse(ArtColors.InputEdgePen, RadioRect);
            }

            if (Checked)
            {
                // The inset is 20% of the square. With Height 30, CheckPos is 6, so the dot sits
                // at (7,7) with size 16. Its shadow is drawn first, shifted by ShadowOffset.
                int CheckPos = (int)(Height * 0.2);
                e.Graphics.FillEllipse(ArtColors.ShadowBrush, RadioRect.Left + CheckPos + ArtTools.ShadowOffset, RadioRect.Top + CheckPos + ArtTools.ShadowOffset, RadioRect.Width - CheckPos - CheckPos, RadioRect.Height - CheckPos - CheckPos);
                e.Graphics.FillEllipse(ArtColors.InputTextBrush, RadioRect.Left + CheckPos, RadioRect.Top + CheckPos, RadioRect.Width - CheckPos - CheckPos, RadioRect.Height - CheckPos - CheckPos);
            }

            if (!string.IsNullOrEmpty(MyText.Value))
            {
                // The title sits in the header row starting 8 pixels right of the indicator, at x
                // = 38 for a 30-pixel square.
                ArtTools.DrawBoldTextInCenterLeft(e.Graphics, MyText.ToString(), TextHeight, ArtColors.TextBrush, new HCRectangle(Height + 8, 0, Width - Height - 8, Height));
            }
            if (MyFeatures.Count > 0)
            {
                int TextHeight2 = 0;
                // Feature lines start at a fixed y of 30 and an x of Height + 14. Each is drawn
                // into a 60-pixel-tall box, and the next one starts after the measured height plus
                // the same 6-pixel gap that MeasureHeight uses.
                int TextPosition = 30;
                int Extra = 2;
                for (int i = 0; i < MyFeatures.Count; i++)
                {
                    TextHeight2 = (int)e.Graphics.MeasureString(MyFeatures[i].ToString(), ArtTools.GetFont(TextHeight), Width - Height - 12 - Extra, ArtTools.SFormat).Height;
                    ArtTools.DrawTextLeft(e.Graphics, MyFeatures[i].ToString(), TextHeight, ArtColors.TextBrush, new HCRectangle(Height + 12 + Extra, TextPosition, Width - Height - 12 - Extra, 60));
                    TextPosition += TextHeight2 + 6;
                }
            }
        }
    }
}
