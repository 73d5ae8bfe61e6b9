/*
 * Edits a percentage as a property row with a label, a text box and a slider, and keeps the two in
 * step. Text edits move the slider through Value. Slider moves rewrite the text only when the box
 * isn't focused. Both paths end in OnChanged. Min and Max are stored on the slider. The focused
 * text box uses delayed clamping: each read restarts a timer whose tick corrects the text, moves
 * the slider and reports. Value is exposed as a Percent and converted to and from the int kept in
 * MyValue.
 */
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    public class PropertyPercent :HCControl ,IPropertyInput
    {
        private PropertyName MyName = new PropertyName();
        private SlidePlus  MySlider=new SlidePlus();
        private HCTextBox MyTextBox = new HCTextBox();
        private HCSafeTimer MyTimer;
        /// <summary>
        /// Last value taken from the text box or set in code; compared with Value to detect
        /// changes.
        /// </summary>
        private int MyValue;
        public event VObject OnChanged;
        public PropertyPercent()
        {
            Controls.Add(MyName);
            Controls.Add(MyTextBox);
            Controls.Add(MySlider );
            MySlider.IsPercent=true;
            // The starting text matches MyValue 0 with the slider in percent mode.
            MyTextBox.Text="0%";
            MyTextBox.TextChanged  +=MyTextBox_TextChanged ;
            MyTextBox.LostFocus+=MyTextBox_LostFocus ;
            MySlider.OnChanged+=MySlider_OnChanged;
            Height = ArtTools.PropertyMediumHeight;
            CyratroSettings.OnLanguageChanged+=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged+=Art_OnInterfaceSizeChanged;
        }
        /// <summary>
        /// Passed straight to the slider, which decides when it reports its changes.
        /// </summary>
        public bool NotifyOnRelease { get { return MySlider.NotifyOnRelease ; } set { MySlider.NotifyOnRelease =value ;}}
        public bool IsPercent
        {
            get
            {
                return MySlider.IsPercent;
            }
            set
            {
                // Switching the mode reformats the current value; for example, 40 becomes "40%".
                if (MySlider.IsPercent != value)
                {
                    MySlider.IsPercent = value;
                    MyTextBox.Text = ValueToString(MyValue);
                }
            }
        }
        private void MyTextBox_LostFocus(object sender)
        {
            // With the box unfocused, reading Value clamps and reformats the text before the
            // comparison.
            int OldValue = MyValue;
            if (Value != OldValue)
            {
                MyValue = Value;
                MySlider.Value=Value;
                // Only reports while in range; the slider is still updated either way.
                if (OnChanged != null && MyValue >= Min && MyValue <= Max)
                {
                    OnChanged(this);
                }
            }
        }
        private void MyTextBox_TextChanged(object sender)
        {
            // Every text change moves the slider. OnChanged fires only while the box is focused
            // and the value is in range. The slider's handler does nothing while the box is
            // focused, so the same edit is not reported twice.
            if (Value != MyValue)
            {
                MyValue = Value;
                MySlider.Value=Value;
                if (OnChanged != null && MyTextBox.Focused && MyValue >= Min && MyValue <= Max)
                {
                    OnChanged(this);
                }
            }
        }
        ~PropertyPercent()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
        }
        public override void Dispose()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            // Removing the static event subscriptions stops the shared events from calling into
            // this control after disposal.
            CyratroSettings.OnLanguageChanged-=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged-=Art_OnInterfaceSizeChanged;
            base.Dispose();
        }
        private void OnTick(object State)
        {
            try
            {
                // Temporary values are maybe changed.
                // The current value in Textbox is difference to actual value.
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
                if (MyTimer!=null )
                {
                    MyTimer.Dispose();
                    MyTimer=null;
                }
            }
        }
        private void TSOnTick()
        {
            // Disposing the timer first makes each tick a single correction. Unlike in the integer
            // row, a correction here also moves the slider and raises OnChanged directly.
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            if (IsDisposed)
            {
                return;
            }
            int Result = MyTextBox.Text.ToInt();
            if (Result > Max)
            {
                Result = Max;
            }
            else if (Result < Min)
            {
                Result = Min;
            }
            if (ValueToString(Result) != MyTextBox.Text)
            {
                // Save current Cursor and selection. This make changing more comfortable
                int Value1 = MyTextBox.SelectionStart;
                int Value2 = MyTextBox.SelectionLength;
                MyTextBox.Text = ValueToString(Result);
                MyTextBox.SelectionStart = Value1;
                MyTextBox.SelectionLength = Value2;
                MySlider.Value=Result;
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }
        private void Art_OnInterfaceSizeChanged()
        {
            Height=ArtTools.PropertyMediumHeight;
        }
        public LangText Help { get { return MyName.Help; } set { MyName.Help = value; } }
        public override void OnMouseDown(HCMouseEvent e)
        {
            MySlider.Focus();
            base.OnMouseDown(e);
        }
        /// <summary>
        /// The bounds live on the slider, so text clamping and the slider share one range.
        /// </summary>
        public int Min { get { return MySlider.Min; } set { MySlider.Min = value; } }
        public int Max { get { return MySlider.Max; } set { MySlider.Max = value; } }
        private void MySlider_OnChanged( object Value)
        {
            // A slider move overwrites the text only while the user isn't typing in the box. The
            // text is written as a plain number.
            if (!MyTextBox.Focused )
            {
                MyTextBox.Text=MySlider.Value.ToString ();
                if (OnChanged!=null )
                {
                    OnChanged (this);
                }
            }
        }
        private void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }
        public LangText Name { get { return MyName.Text; } set { MyName.Text = value; } }
        public Percent Value
        {
            get
            {
                if (string.IsNullOrEmpty(MyTextBox.Text))
                {
                    return new Percent(MyValue);
                }
                int Result = MyTextBox.Text.ToInt();
                // Unfocused reads clamp in both directions. Focused reads cap only at Max and
                // restart the correction timer, so a value below Min stays until the tick.
                if (!MyTextBox.Focused)
                {
                    if (Result > Max)
                    {
                        Result = Max;
                    }
                    else if (Result < Min)
                    {
                        Result = Min;
                    }
                }
                else
                {
                    if (Result > Max)
                    {
                        Result = Max;
                    }
                    if (MyTimer != null)
                    {
                        MyTimer.Dispose();
                        MyTimer = null;
                    }
                    MyTimer = new HCSafeTimer(OnTick, 1000, 1000);
                }
                // When the unfocused text is reformatted, the slider follows the clamped result.
                if (!MyTextBox.Focused && ValueToString(Result) != MyTextBox.Text)
                {
                    // Save current Cursor and selection. This make changing more comfortable
                    int Value1 = MyTextBox.SelectionStart;
                    int Value2 = MyTextBox.SelectionLength;
                    MyTextBox.Text = ValueToString(Result);
                    MyTextBox.SelectionStart = Value1;
                    MyTextBox.SelectionLength = Value2;
                    MySlider.Value=Result;
                }
                return new Percent(Result);
            }
            set
            {
                // A set in code moves both the slider and the text. TextChanged doesn't report
                // while the box is unfocused, so no OnChanged results then.
                if (MyValue != value)
                {
                    MyValue = value;
                    MySlider.Value=value.Value ;
                    MyTextBox.Text = ValueToString(value);
                }
            }
        }
        private string ValueToString(int NewValue)
        {
            if (IsPercent)
            {
                return NewValue + "%";
            }
            else
            {
                return NewValue.ToString();
            }
        }
        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // With Height 24 the text box is 42 wide, placed at y 2 with height 19. The slider
            // fills the width left after the gap.
            int W = (int)(Height * 1.75);
            MyTextBox.Bounds = new HCRectangle(115, (int)(Height * 0.1), W, (int)(Height * 0.8));
            MySlider.Bounds = new HCRectangle(115 + W + ArtTools.Gap, (Height- MySlider.Height)/2, Width - 115 - W- ArtTools.Gap, Height);
        }
    }
}
