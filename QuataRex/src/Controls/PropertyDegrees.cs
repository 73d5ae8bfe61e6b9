/*
 * Edits an angle in a property-grid row through a text box and a dial, both kept in step with the
 * cached MyValue. Reading Value parses the text and clamps it to 0–360. While the text box has
 * focus, only the upper bound is applied and a one-second HCSafeTimer is restarted. The timer
 * callback runs on the UI thread, clamps fully, rewrites the text while keeping the selection,
 * moves the dial and raises OnChanged. Dial moves write the text and raise OnChanged, while text
 * edits raise it only while focused and in range.
 */
using System;
using SolbeRia.Art;
using SolbeRia;
using SolbeRia.Languages;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
    public class PropertyDegrees : HCControl, IPropertyInput
    {
        public event VObject OnChanged;
        double MyValue;
        private HCSafeTimer MyTimer;

        PropertyName MyName = new PropertyName();
        DegreeBox MyDial = new DegreeBox();
        HCTextBox MyTextBox = new HCTextBox();

        public PropertyDegrees()
            : base()
        {           
            this.Controls.Add(MyName);
            this.Controls.Add(MyTextBox);
            this.Controls.Add(MyDial);
            MyTextBox.Text = "0°";
            MyTextBox.TextChanged += new VObject(MyTextBox_TextChanged);
            MyTextBox.LostFocus += new VObject(MyTextBox_LostFocus);
            MyDial.OnChanged += new VObject(MySlider_OnChanged);
            this.Height = ArtTools.PropertyMediumHeight;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        /// <summary>
        /// Value is read here with the text box no longer focused, so it clamps to Min and Max and
        /// rewrites out-of-range text. A parsed 400 becomes 360 and is written back as "360°".
        /// </summary>
        private void MyTextBox_LostFocus(object sender)
        {
            double OldValue = MyValue;
            if ((double)Value != OldValue)
            {
                MyValue = (double)Value;
                MyDial.Value = new Degrees((double)Value);
                // OnChanged fires only when the value lies within Min to Max.
                if (OnChanged != null && MyValue >= Min && MyValue <= Max)
                    OnChanged(this);
            }
        }

        void MyTextBox_TextChanged(object sender)
        {
            // Each read of Value while typing restarts the one-second timer, so the clamp pass
            // waits until a second after the last text change.
            if ((double)Value != MyValue)
            {
                MyValue = (double)Value;
                MyDial.Value = new Degrees((double)Value);
                if (OnChanged != null && MyTextBox.Focused && MyValue >= Min && MyValue <= Max)
                    OnChanged(this);
            }
        }

        /// <summary>
        /// The finalizer and Dispose both release a pending timer.
        /// </summary>
        ~PropertyDegrees()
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
            catch
            {
                if (MyTimer != null)
                {
                    MyTimer.Dispose();
                    MyTimer = null;
                }
            }
        }

        private void TSOnTick()
        {
            // Disposing the timer at the start of the tick makes it act as a delay rather than a
            // repeating timer. IsDisposed stops work when the control was disposed before the tick
            // ran.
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

            // The text is rewritten only when clamping or formatting changes it. Saving
            // SelectionStart and SelectionLength keeps the caret where the user left it.
            if (DoubleToString(Num, MyTextBox.Text) != MyTextBox.Text)
            {

                int Start = MyTextBox.SelectionStart;
                int Length = MyTextBox.SelectionLength;

                MyTextBox.Text = DoubleToString(Num, MyTextBox.Text);

                MyTextBox.SelectionStart = Start;
                MyTextBox.SelectionLength = Length;

                MyDial.Value = new Degrees(Num);
                if (OnChanged != null)
                    OnChanged(this);
            }
        }  

        void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertyMediumHeight;
        }

        public LangText Help
        {
            get { return MyName.Help; }
            set { MyName.Help = value; }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            MyDial.Focus();            
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Min and Max are fixed at 0 and 360 here, whereas in PropertyDouble they are public
        /// fields.
        /// </summary>
        public int Min
        {
            get
            {
                return 0;
            }
        }

        public int Max
        {
            get
            {
                return 360;
            }
        }

        void MySlider_OnChanged(object Value)
        {                        
               
                // While the user is typing, the dial does not overwrite the text. Otherwise the
                // text takes the dial's string and OnChanged is raised here, because
                // MyTextBox_TextChanged raises it only while the text box is focused.
                if (!MyTextBox.Focused)
                {
                    MyTextBox.Text = MyDial.Value.ToString();
                    if (OnChanged != null)
                        OnChanged(this);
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



        public Degrees Value
        {
            get
            {
                // Empty text returns the cached MyValue, so clearing the box yields the last
                // accepted angle.
                if (string.IsNullOrEmpty(MyTextBox.Text))
                    return new Degrees(MyValue);
                           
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
                    // No lower clamp is applied while focused, so a negative entry stays in the
                    // box until the timer tick clamps it.
                    if (Num > Max)                    
                        Num = Max;                                                           
                    if (MyTimer != null)
                    {
                        MyTimer.Dispose();
                        MyTimer = null;
                    }
                    MyTimer = new HCSafeTimer(OnTick, 1000, 1000);                    
                }

                // Reading Value has side effects: when the text box is unfocused and the clamped
                // text differs, it rewrites the text and moves the dial.
                if (!MyTextBox.Focused && DoubleToString(Num, MyTextBox.Text) != MyTextBox.Text)
                {
                    int Start = MyTextBox.SelectionStart;
                    int Length = MyTextBox.SelectionLength;
                    
                    MyTextBox.Text = DoubleToString(Num,MyTextBox.Text);

                    MyTextBox.SelectionStart = Start;
                    MyTextBox.SelectionLength = Length;

                    MyDial.Value = new Degrees(Num);
                }

                return new Degrees(Num);
            }
            set
            {
                // Setting Value updates the cache, the dial and the text together and raises no
                // event. Setting the same value again does nothing.
                if (MyValue != (double)value)
                {
                    MyValue = (double)value;
                    MyDial.Value = value;                    
                    MyTextBox.Text = DoubleToString((double)value,MyTextBox.Text);
                }
            }
        }

        public static string DoubleToString(double Value)
        {
            // With a '.' separator, a whole number drops the ".00": 45 gives "45°", while 45.5
            // gives "45.50°".
            string D = string.Format("{0:0.00}", Value);
            if (D.EndsWith(".00"))                            
                 D = D.Substring(0, D.Length - 3);
                        

            return D + "°";
        }

        public static string DoubleToString(double Value, string TextValue)
        {
            string D = string.Format("{0:0.00}", Value);
            // When the formatted number has no '.' and the typed text ends with '.', a '.' is
            // added before "°" so the user's trailing point survives. In that case the ".00"
            // trimming is skipped.
            if (!string.IsNullOrEmpty(TextValue) && D.IndexOf('.') ==-1 && TextValue.EndsWith("."))
                        D += ".";
            else if (D.EndsWith(".00"))
                D = D.Substring(0, D.Length - 3);            

            return D + "°";
        }

        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);

            // For Width 300 and Height 30, Middle is 87. The text box spans x 115 to 202 at y 3
            // with height 24, and the dial starts at x 212 (Middle plus 10) as a 30-pixel square.
            int Middle = (Width - 115) / 2 - 5;
            MyTextBox.Bounds = new HCRectangle(115, (int)(Height * 0.1), Middle, (int)(Height * 0.8));
            Middle += (int)(Height * 0.35);
            MyDial.Bounds = new HCRectangle(115 + Middle, (Height - MyDial.Height) / 2, Height, Height);
        }
    }
}
