/*
 * Icon push button that raises Click either as a momentary button or, when Hold is set, as a
 * toggle whose latched state is HoldValue. The mouse and Return key handlers update the private
 * pressed flag and call Invalidate. OnRender picks the button face from the pressed, focused and
 * hover states, in that order, and draws the icon centred over it. The tooltip text follows
 * language changes through the global settings event.
 */
using System;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class MovieButton : HCControl
    {
        public event VObject Click;

        public MovieButton()
            : base()
        {
            Selectable = true;
            Cursor = HCCursor.Hand;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            IsSolid = true;
            ClipBounds = true;
        }

        private void CyratroSettings_OnLanguageChanged()
        {
            MyHelp.Refresh();
            Invalidate();
        }

        private LangText MyHelp;

        public LangText Help
        {
            get { return this.MyHelp; }
            set
            {
                if (value != this.MyHelp)
                {
                    this.MyHelp = value;
                    if (this.MyHelp.IsEmpty == false)
                    {
                        Tip = new HCTooltip(value);
                    }
                }
            }
        }

        private Boolean MyPressed;
        private IDrawable MyIcon = Drawable.None;

        public IDrawable Icon
        {
            get { return this.MyIcon; }
            set { this.MyIcon = value; }
        }

        private String MyId;

        public String Id
        {
            get { return this.MyId; }
            set { this.MyId = value; }
        }

        /// <summary>
        /// Hold switches the button to toggle mode; HoldValue is the latched on/off state in that
        /// mode.
        /// </summary>
        private Boolean MyHold;
        private Boolean MyHoldValue;

        public Boolean HoldValue
        {
            get { return this.MyHoldValue; }
            set
            {
                // Setting HoldValue from code moves the pressed look with it and repaints only on
                // a real change; it does not raise Click.
                if (this.MyHoldValue != value)
                {
                    this.MyHoldValue = value;
                    if (value)
                    {
                        this.MyPressed = true;
                    }
                    else
                    {
                        this.MyPressed = false;
                    }
                    Invalidate();
                }
            }
        }

        public Boolean Hold
        {
            get { return this.MyHold; }
            set { this.MyHold = value; }
        }
        Boolean MyOver;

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

        public override void OnMouseDown(HCMouseEvent e)
        {
            Focus();
            if (Hold==false)
            {
                Pressed = true;
            }
            else
            {
                // In toggle mode each press flips the latched value directly, bypassing the
                // HoldValue setter. Pressed is set when the value turns on and is cleared on
                // release when it turns off.
                MyHoldValue = !HoldValue;
                if (HoldValue)
                {
                    Pressed = true;
                }
                
            }
            Invalidate();
            // Toggle mode raises Click on press, so subscribers read the new HoldValue; momentary
            // mode waits for the release.
            if (Hold)
            {
                if (Click != null)
                {
                    Click(this);
                }
            }
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
            // A latched toggle keeps its pressed look after release; only a momentary button or a
            // toggle that was switched off is drawn released.
            if (Hold == false || HoldValue == false)
            {
                Pressed = false;
            }
            Invalidate();
            // A momentary Click fires only when the pointer is released inside the button, so
            // dragging off the button cancels it.
            if (new HCRectangle(0, 0, Width, Height).Contains(e.Location))
            {
                if (Hold == false)
                {
                    if (Click != null)
                    {
                        Click(this);
                    }
                }
            }
        }

        private Boolean Pressed
        {
            set
            {
                MyPressed = value;
            }
            get
            {
                return MyPressed;
            }
        }

        public override void OnKeyDown(HCKeyEvent e)
        {

            // Return acts as a momentary press in either mode: key down shows the button pressed,
            // and key up clears it and raises Click without flipping HoldValue.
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

        public override void OnRender(HCEvent e)
        {
            HCRectangle R = new HCRectangle(0, 0, Width, Height);
            HCRectangle I = new HCRectangle();
            Int32 Edge = 0;
            HCRectangle ButtonBounds = new HCRectangle(Edge, Edge, R.Width - Edge - Edge, R.Height - Edge - Edge);
            // The icon square is 65% of the height, rounded and centred. For example, a 40x40
            // button gives IconSize 26 at (7, 7), drawn at 25x25.
            Int32 IconSize = Tools.RoundDouble((Double)(ButtonBounds.Height * 0.65F));
            I = new HCRectangle(ButtonBounds.Left + (ButtonBounds.Width - IconSize) / 2,
                ButtonBounds.Top + (ButtonBounds.Height - IconSize) / 2,
                IconSize - 1, IconSize - 1);
            // The pressed face wins over focused, and focused over hovered. Otherwise the dialog
            // background is painted, leaving only the icon visible.
            if (Pressed)
            {
                ArtTools.DrawButton(e.Graphics, R, PushButtonState.Down);
            }
            else if (Focused)
            {
                ArtTools.DrawButton(e.Graphics, R, PushButtonState.Focus);
            }
            else if (MyOver)
            {
                ArtTools.DrawButton(e.Graphics, R, PushButtonState.Over);
            }
            else
            {
                ArtTools.Clear(e.Graphics, ArtColors.GetDialog(FindForm()), Controls);
            }

            // Very small buttons skip the icon, and a None icon is not drawn. The icon uses the
            // active style while the button is hovered, focused or pressed.
            if (I.Width > 3 && I.Height > 3)
            {
                if (Icon.IsNone == false)
                {
                    this.Icon.Draw(e.Graphics, I, ArtColors.DrawStyle(MyOver || Focused || Pressed));
                }
            }
        }
    }
}
