/*
 * Edits a number in a property-grid row through a text box and an up-down button, keeping the last
 * accepted number in MyValue. Min and Max are public fields, 0 and Int32.MaxValue by default.
 * Reading Value parses the text and clamps it. While the text box has focus, only Max is applied
 * and a one-second HCSafeTimer is restarted; its tick runs on the UI thread, also applies Min and
 * rewrites the text. The button and the text box's OnUpDown event step MyValue by the given
 * amount, select the result and raise OnChanged.
 */
using System;
using SolbeRia.Art;
using SolbeRia;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class PropertyDouble : HCControl, IPropertyInput
    {
        public event VObject OnChanged;
        double MyValue;
        public int Min;
        public int Max = Int32.MaxValue;
        private HCSafeTimer MyTimer;

        PropertyName MyName = new PropertyName();
        HCTextBox MyTextBox = new HCTextBox();
        UpDownButton MyMore = new UpDownButton();

        public PropertyDouble() : base()
        {           
            this.Controls.Add(MyName);            
            this.Controls.Add(MyTextBox);
            this.Controls.Add(MyMore);
            // OnUpDown from the text box goes to the same step handler as the button, so both step
            // the value identically.
            MyTextBox.OnUpDown += new VObjectInt(MyTextBox_OnUpDown);
            MyMore.Click += new VObjectInt(MyMore_Click);
            MyTextBox.Text = "0";
            this.Height = ArtTools.PropertyMediumHeight;
            MyTextBox.Height = Height - 2;
            MyTextBox.TextChanged += new VObject(MyTextBox_TextChanged);
            MyTextBox.LostFocus += new VObject(MyTextBox_LostFocus);
            MyTextBox.GotFocus += new VObject(MyTextBox_GotFocus);            
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        void MyTextBox_OnUpDown(object Value1, int Value2)
        {
            MyMore_Click(Value1, Value2);
        }

        void MyTextBox_GotFocus(object Value)
        {
            // The button's ForceFocus follows the text box: set here and cleared in
            // MyTextBox_LostFocus.
            MyMore.ForceFocus = true;
        }

        void MyMore_Click(object Value1,int Value2) 
        {
            MyTextBox.Focus();
            // Stepping starts from the cached MyValue, not the current text. From 5 with a step of
            // -1 the box shows "4". At Min 0, a step of -1 clamps back to 0, the text stays "0"
            // and no event is raised.
            double Num = MyValue + Value2;
    
            if (Num > Max)            
                Num = Max;            
            else if (Num < Min)            
                Num = Min; 
            if (DoubleToString(Num, MyTextBox.Text) != MyTextBox.Text)
            {
                MyValue = Num;
                MyTextBox.Text = DoubleToString(Num, MyTextBox.Text);
                // The whole new text is selected, so the next keystroke replaces it.
                MyTextBox.SelectionStart = 0;
                MyTextBox.SelectionLength = MyTextBox.Text.Length;
                if (OnChanged != null)
                    OnChanged(this);
            }
        }

        public static string DoubleToString(double Value)
        {
            // double.ToString() uses the current culture and prints no trailing zeros, so 2.0
            // gives "2".
            return Value.ToString();
        }

        public static string DoubleToString(double Value, string TextValue)
        {
            string D = Value.ToString();
            // A trailing '.' typed by the user is kept when the number prints without one. For
            // text "3." and a value of 3, the result is "3." rather than "3".
            if (!string.IsNullOrEmpty(TextValue) && D.IndexOf('.') == -1 && TextValue.EndsWith("."))
                D += ".";
            return D;
        }

        void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertyMediumHeight;
            MyTextBox.Height = Height - 2;
        }

        protected override void OnEnabledChanged()
        {
            // Disabling the row also disables the text box.
            MyTextBox.Enabled = this.Enabled;
        }

        public LangText Help
        {
            get { return MyName.Help; }
            set { MyName.Help = value; }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            MyTextBox.Focus();
            
            base.OnMouseDown(e);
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

        /// <summary>
        /// The finalizer and Dispose both release a pending timer.
        /// </summary>
        ~PropertyDouble()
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
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        void MyTextBox_LostFocus(object sender)
        {
            MyMore.ForceFocus = false;
            double OldValue = MyValue;
            // Value is read after focus has left, so the text is clamped to Min and Max, and
            // rewritten if needed, before it is cached.
            MyValue = Value;
            if (OldValue != MyValue)
            {
                // OnChanged fires only when the parsed value is within Min to Max.
                if (OnChanged != null && MyValue >= Min && MyValue <= Max)
                    OnChanged(this);
            }
        }

        void MyTextBox_TextChanged(object sender)
        {
            // Each read of Value while focused restarts the one-second timer. OnChanged here fires
            // only for typing, not for text written while the box is unfocused.
            if (Value != MyValue)
            {
                MyValue = Value;
                if (OnChanged != null && MyTextBox.Focused && MyValue >= Min && MyValue <= Max)
                    OnChanged(this);
            }
        }
       

        public double Value
        {
            get
            {
                // Empty text yields the cached value, so clearing the box keeps the last accepted
                // number.
                if (string.IsNullOrEmpty(MyTextBox.Text))
                    return MyValue;
                
                double Num = Tools.ToDouble(MyTextBox.Text);
                if (!MyTextBox.Focused)
                {
                    if (Num > Max)
                        Num = Max;
                    else if (Num < Min)
                        Num = Min;
                }
                else
                {
                    // Only Max is enforced while typing, so an entry below Min is not rewritten
                    // under the cursor; the timer tick applies Min later.
                    if (Num > Max)
                        Num =  Max;
                    if (MyTimer != null)
                    {
                        MyTimer.Dispose();
                        MyTimer = null;
                    }
                    MyTimer = new HCSafeTimer(OnTick, 1000, 1000);                                                                             
                }

                // When unfocused and the clamped text differs, the getter rewrites the text itself
                // while preserving the selection.
                if (!MyTextBox.Focused && DoubleToString(Num, MyTextBox.Text) != MyTextBox.Text)
                {
                    int Start = MyTextBox.SelectionStart;
                    int Length = MyTextBox.SelectionLength;
                    
                    MyTextBox.Text = DoubleToString(Num,MyTextBox.Text); 
                    
                    MyTextBox.SelectionStart = Start;
                    MyTextBox.SelectionLength = Length;                        
                }
                

                return Num;
            }
            set
            {
                // Setting Value updates the cache and the text and raises no event.
                if (MyValue != value)
                {
                    MyValue = value;                    
                    MyTextBox.Text = DoubleToString(value,MyTextBox.Text);
                }
            }
        }

        /// <summary>
        /// Any exception while marshalling or running the tick disposes the timer, so it fires no
        /// further ticks.
        /// </summary>
        private void OnTick(object State)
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
            catch {
                if (MyTimer != null)
                {
                    MyTimer.Dispose();
                    MyTimer = null;
                }
            }
        }

        private void TSOnTick()
        {
            // Disposing the timer first makes it a one-off delay. IsDisposed stops work on a
            // control disposed before the tick ran.
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            if (IsDisposed)
                return;

            

            double Num = Tools.ToDouble(MyTextBox.Text);
            if (Num > Max)
                Num = Max;
            else if (Num < Min)
                Num = Min;

            // Only the text and its selection are rewritten here; MyValue is not updated and no
            // event is raised directly.
            if (DoubleToString(Num, MyTextBox.Text) != MyTextBox.Text)
            {

                int Start = MyTextBox.SelectionStart;
                int Length = MyTextBox.SelectionLength;

                MyTextBox.Text = DoubleToString(Num, MyTextBox.Text);

                MyTextBox.SelectionStart = Start;
                MyTextBox.SelectionLength = Length;
            }
            
        }

        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // For Width 300 and Height 24 (text box height 22), the text box sits at x 115, y 1
            // with width 164. The button sits at x 280, 20 wide and 22 high, ending at the right
            // edge.
            MyTextBox.Bounds = new HCRectangle(115, (Height - MyTextBox.Height) / 2, Width - 115 - Height + 3, MyTextBox.Height);
            MyMore.Bounds = new HCRectangle(Width - Height + 4, 1, Height - 4, Height - 2);
            
        }        
    }
}
