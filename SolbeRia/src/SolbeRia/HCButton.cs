/*
 * A push or toggle button drawn through the HCControl framework. Mouse and Return-key handlers
 * update the private Pressed flag and, in toggle mode, HoldValue, then raise Click. OnRender reads
 * those flags together with the hover and focus state and the Arrangement. It lays out rectangles
 * for text, icon and sub-text, then draws the frame, the content and, while Total is above 0, a
 * progress bar. Progress and Total can be set from another thread because their repaint is sent
 * through Invoke. Dispose must be called to detach the button from the static language-change
 * event.
 */
using System;
using SolbeRia.Languages;
using SolbeRia.Art;

namespace SolbeRia
{
    /// <summary>
    /// A push button, or a toggle when Hold is set, that can draw an icon, text, sub-text and a
    /// progress bar while Total is above 0.
    /// </summary>
    public class HCButton : HCControl
    {
        /// <summary>
        /// Starts as Drawable.None, and OnRender skips the icon while IsNone is true, so a button
        /// with no icon set simply draws none.
        /// </summary>
        IDrawable MyIcon = Drawable.None;

        private string MyTextValue;

        /// <summary>
        /// This is the drawn pressed state. Mouse and key handlers set it, and OnRender uses it to
        /// pick the frame state and the text and progress brush.
        /// </summary>
        private bool MyPressed = false;
        /// <summary>
        /// With the default Text arrangement, OnRender builds no icon rectangle, so no icon is
        /// drawn even when Icon is set.
        /// </summary>
        private ButtonArrangements MyArrangement = ButtonArrangements.Text;
        private string MySubText;
        private string MyId;
        /// <summary>
        /// MyHold selects toggle mode, and MyHoldValue holds whether the toggle is currently on.
        /// </summary>
        private bool MyHold = false;
        private bool MyHoldValue = false;

        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave. It selects the hover frame and the
        /// highlighted text, icon and bar styles.
        /// </summary>
        private bool MyOver = false;
        private LangText MyText;
        private LangText MyHelp;
        /// <summary>
        /// The progress bar exists only while MyTotal is above 0, and MyProgress is drawn as a
        /// fraction of it.
        /// </summary>
        private int MyProgress = 0;
        private int MyTotal = 0;

        /// <summary>
        /// Raised with the button as its argument. A toggle raises it on mouse down, a normal
        /// button on mouse up, and both raise it on Return key up.
        /// </summary>
        public event VObject Click;

        public HCButton()
            : base()
        {
            // Selectable lets HCControlList.SelectAnyControl give this button focus directly.
            Selectable = true;
            Cursor = HCCursor.Hand;
            // The button subscribes to a static event, so it stays referenced by CyratroSettings
            // until Dispose unsubscribes it.
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
        }

        public override void Dispose()
        {
            // A new delegate for the same method and target compares equal to the one added in the
            // constructor, so this removes that subscription.
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            base.Dispose();
        }

        public int Progress
        {
            get { return MyProgress; }
            set
            {
                // Setting an unchanged value returns at once, which skips the repaint and the
                // message pumping below.
                if (MyProgress != value)
                {
                    MyProgress = value;
                    // Rendering is turned off as many times as it takes to read false, and N
                    // counts those steps. It is then turned back on the same number of times, so
                    // an outer Rendering state is restored.
                    int N = 0;
                    while (Rendering)
                    {
                        N++;
                        Rendering = false;
                    }
                    // The setter may run on a worker thread, so Invalidate is marshalled onto the
                    // control's thread when needed.
                    if (InvokeRequired)
                    {
                        Invoke(new VEmpty(Invalidate));
                    }
                    else
                    {
                        Invalidate();
                    }
                    // Pumps messages so the progress bar repaints even when the UI thread is busy
                    // exporting.
                    SystemInformation.DoEvents();
                    for (int i = 0; i < N; i++)
                    {
                        Rendering = true;
                    }
                }
            }
        }

        public int Total
        {
            get { return MyTotal; }
            set
            {
                // A change of Total can switch the progress bar on or off, and switching it also
                // shifts the content up or back down in OnRender.
                if (MyTotal != value)
                {
                    MyTotal = value;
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
        }

        public override bool OnDoubleClick()
        {
            // A double click takes no action of its own here and only reports true to the caller.
            return true;
        }

        public IDrawable Icon
        {
            get { return MyIcon; }
            set { MyIcon = value; }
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

        private void CyratroSettings_OnLanguageChanged()
        {
            // The LangText is refreshed for the new language before the repaint, so OnRender reads
            // the translated string.
            MyText.Refresh();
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
                    // A tooltip is created only for non-empty help. Setting empty help leaves any
                    // earlier Tip in place.
                    if (!MyHelp.IsEmpty)
                    {
                        Tip = new HCTooltip(MyHelp);
                    }
                }
            }
        }
        public LangText Text
        {
            get { return MyText; }
            set
            {
                // MyTextValue is only ever compared here and never assigned.
                if ((string)value != MyTextValue)
                {
                    MyText = value;
                }
            }
        }

        public string Id
        {
            get { return MyId; }
            set { MyId = value; }
        }

        public bool HoldValue
        {
            get { return MyHoldValue; }
            set
            {
                MyHoldValue = value;
                // Turning the toggle off also releases the drawn press, while turning it on does
                // not press it. No repaint is requested here.
                if (!value)
                {
                    MyPressed = false;
                }
            }
        }

        /// <summary>
        /// Indicates if the button press is a toggle
        /// </summary>
        public bool Hold
        {
            get { return MyHold; }
            set
            {
                MyHold = value;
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

        public override void OnKeyDown(HCKeyEvent e)
        {
            // Return only presses the button on key down, and the Click comes on key up. All other
            // keys go to the base handling.
            if (e.Key.IsReturn)
            {
                Pressed = true;
                Invalidate();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                if (!Hold)
                {
                    Pressed = false;
                }
                else
                {
                    // In toggle mode, Return flips HoldValue and the button stays drawn as pressed while it is on.
                    MyHoldValue = !HoldValue;
                    Pressed = MyHoldValue;
                }
                if (Click != null)
                {
                    Click(this);
                }
                Invalidate();
            }
        }


        public string SubText
        {
            get { return MySubText; }
            set
            {
                MySubText = value;
            }
        }
        /// <summary>
        /// How Symbols, Text and Sub text are arranged 
        /// </summary>
        public ButtonArrangements Arrangement
        {
            get { return MyArrangement; }
            set
            {
                MyArrangement = value;
            }
        }
        /// <summary>
        /// A toggle fires Click on press. A normal button fires it on release, and only when the
        /// pointer is still over the button.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            // A normal button is pressed on down. A toggle flips HoldValue and is pressed only if
            // that turns it on. When turning off, Pressed stays set until OnMouseUp clears it,
            // because HoldValue is then false.
            if (!Hold)
            {
                Pressed = true;
            }
            else
            {
                MyHoldValue = !HoldValue;
                if (HoldValue)
                {
                    Pressed = true;
                }
            }
            // Focusing on click means the focus frame follows the mouse as well as the keyboard.
            Focus();
            Invalidate();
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
            // A toggle that is switched on stays drawn as pressed.
            if (!Hold || !HoldValue)
            {
                Pressed = false;
            }
            Invalidate();
            // The hit test uses the control's own coordinates from (0,0), so releasing the mouse
            // outside the button cancels a normal button's Click.
            if (new HCRectangle(0, 0, Width, Height).Contains(e.Location))
            {
                if (!Hold)
                {
                    if (Click != null)
                    {
                        Click(this);
                    }
                }
            }
        }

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
            HCRectangle BufferRectangle;
			// Rectangles left at default have zero size. The icon and sub-text draws check Width,
			// so an arrangement that does not set them draws nothing there.
			BufferRectangle = default(HCRectangle);
            HCRectangle RectangleIcon;
			RectangleIcon = default(HCRectangle);
            HCRectangle RectangleSub;
			RectangleSub = default(HCRectangle);

            int IconSize = 0;

            int Cut = 2;
            // The inner box also gives up 2 extra pixels on the right and bottom edges.
            HCRectangle InnerRectangle = new HCRectangle(Cut, Cut, OuterRectangle.Width - Cut - Cut-2, OuterRectangle.Height - Cut - Cut - 2);
            if (Arrangement != ButtonArrangements.Symbol)
            {
                // Beside text, the icon takes 80% of the smaller of 40% of the width or the full
                // height. For example, on a 96x24 inner box that is min(38.4, 24) times 0.8, which
                // gives 19.
                IconSize = (int)(Math.Min((double)InnerRectangle.Width * 0.4, InnerRectangle.Height) * 0.8);
            }
            else
            {
                // For Symbol alone, the icon is the smaller of the full width or 80% of the
                // height. On a 96x24 inner box that is min(96, 19.2), which gives 19.
                IconSize = (int)Math.Min((double)InnerRectangle.Width, InnerRectangle.Height * 0.8);
            }
            switch (Arrangement)
            {
                case ButtonArrangements.Text:
                    // The text uses the middle 80% of the inner height. With an inner height of 20
                    // it starts 2 pixels down and is 16 pixels high.
                    BufferRectangle = new HCRectangle(InnerRectangle.Left, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.1f), InnerRectangle.Width, Tools.RoundDouble(InnerRectangle.Height * 0.8f));
                    break;
                case ButtonArrangements.SymbolLeftText:
                    // The icon sits Cut pixels in from the left and is centred vertically. The
                    // text box starts 2 pixels after IconSize and is 4 pixels narrower by that
                    // amount.
                    RectangleIcon = new HCRectangle(InnerRectangle.Left + Cut, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.5f) - IconSize / 2, IconSize, IconSize);
                    BufferRectangle = new HCRectangle(InnerRectangle.Left + IconSize + 2, InnerRectangle.Top, InnerRectangle.Width - IconSize - 4, InnerRectangle.Height);
                    break;
                case ButtonArrangements.Symbol:
                    RectangleIcon = new HCRectangle(InnerRectangle.Left + Tools.RoundDouble(InnerRectangle.Width * 0.5) - IconSize / 2, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.5f) - IconSize / 2, IconSize, IconSize);
                    break;
                case ButtonArrangements.SubText:
                    // The main text takes the band from 5% to 65% of the inner height, and the
                    // sub-text takes the band from 65% to 95%.
                    BufferRectangle = new HCRectangle(InnerRectangle.Left, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.05f), InnerRectangle.Width, Tools.RoundDouble(InnerRectangle.Height * 0.6f));
                    RectangleSub = new HCRectangle(InnerRectangle.Left, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.65f), InnerRectangle.Width, Tools.RoundDouble(InnerRectangle.Height * 0.3f));
                    break;
                case ButtonArrangements.SubTextTopLeft:
                    BufferRectangle = new HCRectangle(InnerRectangle.Left, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.35f), InnerRectangle.Width, Tools.RoundDouble(InnerRectangle.Height * 0.6f));
                    // The sub-text goes in a square near the top-left whose side is 30% of the
                    // inner height. The icon frames it 1 pixel larger on every side, and the main
                    // text sits lower, from 35% down.
                    RectangleSub = new HCRectangle(InnerRectangle.Left + Tools.RoundDouble(InnerRectangle.Width * 0.05f), InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.05f), Tools.RoundDouble(InnerRectangle.Height * 0.3f), Tools.RoundDouble(InnerRectangle.Height * 0.3f));
                    RectangleIcon = new HCRectangle(RectangleSub.Left - 1, RectangleSub.Top - 1, RectangleSub.Width + 2, RectangleSub.Height + 2);
                    break;
                case ButtonArrangements.SymbolBottom:
                    BufferRectangle = new HCRectangle(InnerRectangle.Left, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.05f), InnerRectangle.Width, Tools.RoundDouble(InnerRectangle.Height * 0.25f));
                    // IconSize is recalculated here as 65% of the inner height. The icon is
                    // centred horizontally below a text strip that covers the top 5% to 30%.
                    IconSize = Tools.RoundDouble(InnerRectangle.Height * 0.65f);
                    RectangleIcon = new HCRectangle(InnerRectangle.Left + (InnerRectangle.Width - IconSize) / 2, InnerRectangle.Top + Tools.RoundDouble(InnerRectangle.Height * 0.3f), IconSize, IconSize);
                    break;
            }

            // The frame state is chosen in priority order: disabled, then pressed, then focused,
            // then hover, then normal.
            if (!Enabled)
            {
                ArtTools.DrawButton(e.Graphics, OuterRectangle, PushButtonState.Disabled);
            }
            else if (Pressed)
            {
                ArtTools.DrawButton(e.Graphics, OuterRectangle, PushButtonState.Pressed);
            }
            else if (Focused)
            {
                ArtTools.DrawButton(e.Graphics, OuterRectangle, PushButtonState.ControlFocus);
            }
            else if (MyOver)
            {
                ArtTools.DrawButton(e.Graphics, OuterRectangle, PushButtonState.ControlOver);
            }
            else
            {
                ArtTools.DrawButton(e.Graphics, OuterRectangle, PushButtonState.Normal);
            }

            // Everything moves up 2 pixels to make room for the 3-pixel progress bar along the
            // bottom edge.
            if (Total > 0)
            {
                BufferRectangle.Y -= 2;
                RectangleIcon.Y -= 2;
                RectangleSub.Y -= 2;
            }
            if (!string.IsNullOrEmpty((string)Text))
            {
                ArtTools.DrawBoldTextInCenter(e.Graphics, (string)Text, ArtTools.TextHeight, ArtColors.GetControlTextBrush(MyOver,Focused,Pressed,!Enabled), BufferRectangle);
            }
            if ((RectangleIcon.Width > 0) && (!Icon.IsNone))
            {
                // The icon is inset by 10% on each side and drawn at 80% size. A 19x19 rectangle
                // gives an offset of 1 and a size of 15, because the casts truncate 1.9 and 15.2.
                Icon.Draw(e.Graphics, new HCRectangle(RectangleIcon.Left + (int)(RectangleIcon.Width * 0.1f), RectangleIcon.Top + (int)(RectangleIcon.Height * 0.1f), (int)(RectangleIcon.Width * 0.8f), (int)(RectangleIcon.Height * 0.8f)), ArtColors.DrawStyle(Focused || Pressed || MyOver));
            }
            if ((!string.IsNullOrEmpty(SubText)) && (RectangleSub.Width > 0) && (RectangleSub.Height > 0))
            {
                // The sub-text is drawn at three quarters of the normal text height, using the
                // same state-dependent brush as the main text.
                ArtTools.DrawBoldTextInCenter(e.Graphics, SubText, ArtTools.TextHeight * 0.75, ArtColors.GetControlTextBrush(MyOver, Focused, Pressed, !Enabled), RectangleSub);
            }
            if (Total > 0)
            {
                // The bar is 3 pixels high, starts 5 pixels above the bottom edge and is inset 2
                // pixels from each side. The whole track is filled dark before the progress part
                // is drawn.
                HCRectangle ProgressRect = new HCRectangle(2, Height - 5, Width - 4, 3);
                e.Graphics.FillFlatRectangle(ArtColors.DarkShadowBrush, ProgressRect);
                // Ratio is Progress divided by Total. For example, 30 of 120 gives 0.25, which
                // fills a quarter of the bar.
                double Ratio = ((float)Progress / (float)Total);
                // At zero progress only the empty track shows. Total is above 0 here, so the
                // division above cannot be by zero.
                if (Progress > 0)
                {
                    HCRectangle ProgressR = new HCRectangle(ProgressRect.X, ProgressRect.Y, (int)Math.Round(ProgressRect.Width * Ratio), ProgressRect.Height);
                    e.Graphics.FillFlatRectangle(ArtColors.GetControlTextBrush(MyOver, Focused, Pressed, !Enabled), ProgressR);
                }
            }
        }
    }
}
