/*
 * Edits a bounded integer as a property row with a label, a text box and an up/down button.
 * MyValue keeps the last number taken from the text box. Value parses the text and clamps it to
 * Min..Max, and when the box is unfocused it also rewrites the text in its formatted form. While
 * the box is focused only Max is applied at once, and each read restarts a timer whose tick clamps
 * and reformats the text on the UI thread. Steps from the button, or from the text box's up/down
 * event, are added to MyValue, clamped and reported through OnChanged.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    public class PropertyInteger : HCControl , IPropertyInput
    {
        private int MyValue;
        /// <summary>
        /// Bounds used when parsing, stepping and on the timer tick. Min defaults to 0 and Max to
        /// int.MaxValue, so a negative entry becomes 0 unless Min is lowered.
        /// </summary>
        public int Min=0;
        public int Max=int .MaxValue;
        /// <summary>
        /// Width of the label column, read in OnResize to place the text box and the button.
        /// </summary>
        public int NameWidth = 115;
        /// <summary>
        /// When set, ValueToString adds a trailing percent sign to displayed values.
        /// </summary>
        private bool MyIsPercent;
        private PropertyName MyName = new PropertyName();
        private HCTextBox MyTextBox = new HCTextBox();
        /// <summary>
        /// Delay timer created by the Value getter while the box is focused. Each such read
        /// replaces it, and the tick, Dispose or the finalizer disposes it.
        /// </summary>
        private HCSafeTimer MyTimer;
        public event VObject OnChanged;
        private UpDownButton MyMore = new UpDownButton();
        public PropertyInteger()
        {
            Controls.Add(MyName);
            Controls.Add(MyTextBox);
            Controls.Add(MyMore);
            MyTextBox.OnUpDown +=MyTextBox_OnUpDown;
            MyMore.Click +=MyMore_Click;
            MyTextBox.Text="0";
            Height = ArtTools.PropertyMediumHeight;
            MyTextBox.Height =Height-2;
            MyTextBox.TextChanged+=MyTextBox_TextChanged;
            MyTextBox.LostFocus+=MyTextBox_LostFocus;
            MyTextBox.GotFocus+=MyTextBox_GotFocus;
            CyratroSettings.OnLanguageChanged+=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged+=Art_OnInterfaceSizeChanged;
        }
        public bool IsPercent { get { return MyIsPercent; } set { MyIsPercent = value; } }
        /// <summary>
        /// Up/down events from the text box use the button's stepping logic; Value2 is the amount
        /// added to MyValue.
        /// </summary>
        private void MyTextBox_OnUpDown(object Value1, int Value2)
        {
            MyMore_Click(Value1, Value2);
        }
        private void MyTextBox_GotFocus(object Value)
        {
           // Keeps the up/down button shown as focused while the text box has focus; LostFocus
           // clears the flag.
           MyMore.ForceFocus=true ;
        }
        private void MyMore_Click(object Value1, int Value2)
        {
            // Focusing the box first means any Value read set off by the text change below takes
            // the focused path. The step is clamped: with MyValue 98, Max 100 and a step of 5, V
            // is 103 and becomes 100.
            MyTextBox.Focus();
            int V = MyValue + Value2;
            if (V > Max)
            {
                V = Max;
            }
            else if (V < Min)
            {
                V = Min;
            }
            // Nothing happens when the clamped value already matches the text, for example when
            // stepping up at Max. MyValue is set before the text, so the TextChanged handler
            // compares against the new number.
            if (ValueToString(V) != MyTextBox.Text)
            {
                MyValue = V;
                MyTextBox.Text = ValueToString(V);
                // The whole new text is selected, so the next keystroke replaces it.
                MyTextBox.SelectionStart = 0;
                MyTextBox.SelectionLength = MyTextBox.Text.Length;
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }
        /// <summary>
        /// Formats a number for display; with IsPercent set, 42 becomes "42%".
        /// </summary>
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
        private void Art_OnInterfaceSizeChanged()
        {
            Height=ArtTools.PropertyMediumHeight;
            MyTextBox.Height=Height-2;
        }
        protected override void OnEnabledChanged() { MyTextBox.Enabled=Enabled; }
        public LangText Help { get { return MyName.Help; } set { MyName.Help = value; } }
        public override void OnMouseDown(HCMouseEvent e)
        {
            // Clicks on the row, including those the label forwards, put the caret in the text
            // box.
            MyTextBox.Focus();
            base.OnMouseDown(e);
        }
        private void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }
        public LangText Name { get { return MyName.Text; } set { MyName.Text = value; } }
        /// <summary>
        /// The finalizer releases a pending timer if Dispose was never called.
        /// </summary>
        ~PropertyInteger()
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
        private void MyTextBox_LostFocus(object sender)
        {
            MyMore.ForceFocus=false ;
            // When the box is unfocused, reading Value clamps to Min..Max and rewrites the text if
            // its formatted form differs.
            int OldValue = MyValue;
            if (Value != OldValue)
            {
                MyValue = Value;
                // Only reports when in range; a value outside Min..Max is kept but
                // not announced.
                if (OnChanged != null && MyValue >= Min && MyValue <= Max)
                {
                    OnChanged(this);
                }
            }
        }
        private void MyTextBox_TextChanged(object sender)
        {
            // Only edits made while the box is focused and within range are reported. Text changes
            // made while the box is unfocused update MyValue without raising OnChanged.
            if (Value != MyValue)
            {
                MyValue = Value;
                if (OnChanged != null && MyTextBox.Focused && MyValue >= Min && MyValue <= Max)
                {
                    OnChanged(this);
                }
            }
        }
        public int Value
        {
            get
            {
                // An empty box returns the last value without parsing, so clearing the text
                // doesn't change the value.
                if (string.IsNullOrEmpty(MyTextBox.Text))
                {
                    return MyValue;
                }
                int Result = MyTextBox.Text.ToInt();
                // Unfocused, the number is clamped in both directions: with Min 10, the text 5
                // gives 10.
                if (!MyTextBox.Focused )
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
                    // Focused, only Max applies at once, so partial input below Min stays while
                    // typing, such as 5 on the way to 50 with Min 10. TextChanged reads Value on
                    // every edit and each read recreates the timer, so the tick comes only after
                    // edits stop.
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
                // The text is reformatted only when the box is unfocused and the clamped number's
                // form differs, as when 250 is cut to a Max of 200.
                if (!MyTextBox.Focused  && ValueToString(Result) != MyTextBox.Text)
                {
                    if (MyTextBox.Text == "")
                    {
                        MyTextBox.Text =ValueToString(Result);
                        MyTextBox.SelectAll();
                    }
                    else
                    {
                        // Save current Cursor and selection. This make changing more comfortable
                        int Value1 = MyTextBox.SelectionStart;
                        int Value2 = MyTextBox.SelectionLength;
                        MyTextBox.Text = ValueToString(Result);
                        MyTextBox.SelectionStart = Value1;
                        MyTextBox.SelectionLength = Value2;
                    }
                }
                return Result;
            }
            set
            {
                // Nothing is clamped here. Because TextChanged reports only while the box is
                // focused, setting Value while it is unfocused raises no OnChanged.
                if (MyValue != value)
                {
                    MyValue = value;
                    MyTextBox.Text = ValueToString(value);
                }
            }
        }
        private void OnTick(object State)
        {
            try
            {
                // Temporary values are maybe changed.
                // The current value in Textbox is difference to actual value.
                if (InvokeRequired )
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
                if (MyTimer!=null)
                {
                    MyTimer.Dispose();
                    MyTimer=null;
                }
            }
        }
        private void TSOnTick()
        {
            // Disposing the timer first makes each tick a single correction.
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            if (IsDisposed )
            {
                return;
            }
            // Clamps in both directions like the unfocused path. Updating MyValue is left to the
            // TextChanged handler that the text rewrite triggers.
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
            }
        }
        protected override void OnResize()
        {
            // The label takes NameWidth, and the text box is 1.75 times the height wide and
            // centred vertically. The up/down button follows the text box. With Height 24 the box
            // is 42 wide and the button starts at NameWidth + 42.
            MyName.Bounds = new HCRectangle(0, 0, NameWidth, Height);
            int W = (int)(Height * 1.75);
            MyTextBox.Bounds = new HCRectangle(NameWidth, (Height-MyTextBox.Height)/2, W, MyTextBox.Height );
            MyMore.Bounds = new HCRectangle(NameWidth + W, 1, Height - 4, Height-2);
        }
    }
}
