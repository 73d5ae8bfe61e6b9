/*
 * Edits an easing amount as a number that is kept in step across a text box and a slider, and
 * raises OnChanged when the user changes it. The Value getter does more than read: it parses the
 * text and clamps it to Min and Max. While the box has focus it clamps only the upper bound, and
 * each read restarts MyTimer. When the timer fires, OnTick moves to the UI thread and TSOnTick
 * applies both bounds, rewrites the text and notifies listeners. The slider and text handlers both
 * compare against MyValue, the last accepted number, so a change is reported only when the number
 * differs.
 */
using System;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    public class PropertyEasing : HCControl, IPropertyInput
    {
        /// <summary>
        /// Last accepted number. Value returns it while the text box is empty, and the handlers
        /// compare against it to detect a change.
        /// </summary>
        double MyValue;
        PropertyName MyName = new PropertyName();
        SlideDirPlus MySlider = new SlideDirPlus();
        /// <summary>
        /// One-shot timer that the Value getter recreates while the text box has focus. It is
        /// disposed by TSOnTick, by Dispose, by the finalizer and by OnTick when that fails.
        /// </summary>
        HCSafeTimer MyTimer;
        HCTextBox MyTextBox = new HCTextBox();

        public event VObject OnChanged;

        public PropertyEasing()
        {
            Controls.Add(MyName);
            Controls.Add(MyTextBox);
            Controls.Add(MySlider);

            MyTextBox.Text = "0";
            MyTextBox.TextChanged += MyTextBox_TextChanged;
            MyTextBox.LostFocus += MyTextBox_LostFocus;

            // Default range of -10 to 10; Min and Max read and write these same slider bounds.
            MySlider.Min = -10;
            MySlider.Max = 10;
            MySlider.OnChanged += MySlider_OnChanged;
            Height = ArtTools.PropertyMediumHeight;

            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
        }
        void MyTextBox_LostFocus(object sender)
        {
            double OldValue = MyValue;
            // Each read of Value parses the text again, and when the box is not focused the getter
            // also clamps to both bounds and may rewrite the text.
            if (Value != OldValue)
            {
                MyValue = Value;
                MySlider.Value = Value;
                // Out-of-range values update the slider but raise no OnChanged.
                if (OnChanged != null)
                {
                    if (MyValue >= Min && MyValue <= Max)
                    {
                        OnChanged(this);
                    }
                }
            }
        }

        void MyTextBox_TextChanged(object sender)
        {
            // Runs on every edit. Reading Value while the box is focused restarts the timer, so
            // the deferred clamp happens after the last keystroke. The Focused check keeps text
            // set in code (by the Value setter or the slider) from raising OnChanged here.
            if (Value != MyValue)
            {
                MyValue = Value;
                MySlider.Value = Value;
                if (OnChanged != null && MyTextBox.Focused)
                {
                    if (MyValue >= Min && MyValue <= Max)
                    {
                        OnChanged(this);
                    }
                }
            }
        }
        ~PropertyEasing()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
        }
        public override void Dispose()
        {
            // Detaches the handlers attached in the constructor before the base disposal, so those
            // events no longer reach this control.
            CyratroSettings.OnLanguageChanged -= CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            base.Dispose();
        }
        /// <summary>
        /// Timer callback, which may arrive off the UI thread; Invoke moves the work onto it. If
        /// anything throws, the timer is dropped so it cannot fire again.
        /// </summary>
        void OnTick(object State)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new VEmpty(TSOnTick));
                }
                else
                {
                    TSOnTick();
                }
            }
            catch
            {
                if (MyTimer != null)
                {
                    MyTimer.Dispose();
                    MyTimer = null;
                }
            }
        }
        void TSOnTick()
        {
            // Disposing first makes each timer fire once; the next edit creates a new one through
            // the Value getter.
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            // The timer can fire after the control has been disposed, so there is nothing left to
            // update.
            if (IsDisposed) { return; }
            double C = Tools.ToDouble(MyTextBox.Text);
            if (C > Max)
            {
                C = Max;
            }
            else if (C < Min)
            {
                C = Min;
            }
            // Rewrites only when clamping or formatting changes the text, and keeps the selection.
            // For example, with Max 10 and text "15", C becomes 10, the text becomes "10", the
            // slider moves to 10 and OnChanged fires.
            if (DoubleToString(C, MyTextBox.Text) != MyTextBox.Text)
            {
                int b = MyTextBox.SelectionStart;
                int s = MyTextBox.SelectionLength;
                MyTextBox.Text = DoubleToString(C, MyTextBox.Text);
                MyTextBox.SelectionStart = b;
                MyTextBox.SelectionLength = s;
                MySlider.Value = C;
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }
        void Art_OnInterfaceSizeChanged()
        {
            Height = ArtTools.PropertyMediumHeight;
        }
        public LangText Help
        {
            get { return MyName.Help; }
            set { MyName.Help = value; }
        }
        public override void OnMouseDown(HCMouseEvent e)
        {
            // Moving focus to the slider takes it from the text box, so MySlider_OnChanged will
            // write slider moves into the text.
            MySlider.Focus();
            base.OnMouseDown(e);
        }
        public int Min
        {
            get { return MySlider.Min; }
            set { MySlider.Min = value; }
        }
        public int Max
        {
            get { return MySlider.Max; }
            set { MySlider.Max = value; }
        }
        void MySlider_OnChanged(object Value)
        {
            // Slider changes that arrive while the user is typing are not written back over the
            // text. Setting Text here can run MyTextBox_TextChanged, and its focus check stops it
            // from raising OnChanged a second time.
            if (!MyTextBox.Focused)
            {
                MyTextBox.Text = MySlider.Value.ToString();
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }
        void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }
        public LangText Name
        {
            get { return MyName.Text; }
            set { MyName.Text = value; }
        }
        public Easing Value
        {
            get
            {
                // An empty box yields the last accepted number rather than parsing.
                if (string.IsNullOrEmpty(MyTextBox.Text))
                {
                    return new Easing(MyValue);
                }
                else
                {
                    double C = Tools.ToDouble(MyTextBox.Text);
                    if (!MyTextBox.Focused)
                    {
                        if (C > Max)
                        {
                            C = Max;
                        }
                        else if (C < Min)
                        {
                            C = Min;
                        }
                    }
                    else
                    {
                        // While the user is typing, the returned value is capped at Max, but a
                        // value below Min passes through. The text is left alone, and the timer is
                        // restarted so TSOnTick clamps both bounds after the pause.
                        if (C > Max)
                        {
                            C = Max;
                        }
                        if (MyTimer != null)
                        {
                            MyTimer.Dispose();
                            MyTimer = null;
                        }
                        MyTimer = new HCSafeTimer(OnTick, 1000, 1000);
                    }
                    // Only an unfocused box has its text rewritten and the slider synced here.
                    if (!MyTextBox.Focused)
                    {
                        if (DoubleToString(C, MyTextBox.Text) != MyTextBox.Text)
                        {
                            int b = MyTextBox.SelectionStart;
                            int s = MyTextBox.SelectionLength;
                            MyTextBox.Text = DoubleToString(C, MyTextBox.Text);
                            MyTextBox.SelectionStart = b;
                            MyTextBox.SelectionLength = s;
                            MySlider.Value = C;
                        }
                    }
                    return new Easing(C);
                }
            }
            set
            {
                // Updates the slider and text without raising OnChanged; TextChanged does not
                // raise it either, because of its focus check.
                if (MyValue != value)
                {
                    MyValue = value.Value;
                    MySlider.Value = value.Value;
                    MyTextBox.Text = DoubleToString(value.Value, MyTextBox.Text);
                }
            }
        }

        public static string DoubleToString(double Value)
        {
            return Value.ToString();
        }
        /// <summary>
        /// Keeps a trailing "." the user typed, so "3." is not reformatted to "3" by the getter or
        /// TSOnTick. Value 3 with text "3." gives "3" plus ".", which is "3.". Only '.' is checked.
        /// </summary>
        public static string DoubleToString(double Value, string TextValue)
        {
            string res = Value.ToString();
            if (!string.IsNullOrEmpty(TextValue))
            {
                if (res.IndexOf('.') == -1)
                {
                    if (TextValue.EndsWith("."))
                    {
                        res += ".";
                    }
                }
            }
            return res;
        }
        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // The label is 115 pixels wide and the text box is 1.75 times the height; for Height
            // 20, the box sits at x 115, y 2, size 35 by 16. The slider fills the rest after
            // ArtTools.Gap and is centred on its own height.
            int sw = (int)(Height * 1.75);
            MyTextBox.Bounds = new HCRectangle(115, (int)(Height * 0.1), sw, (int)(Height * 0.8));
            MySlider.Bounds = new HCRectangle(115 + sw + ArtTools.Gap, (Height - MySlider.Height) / 2, Width - 115 - sw - ArtTools.Gap, Height);
        }
    }
}
