/*
 * Edits a ScriptId in a text box placed after a 115-pixel name label and a square status icon.
 * Each text change parses the text. When the parsed id differs and the box has focus, OnChanged
 * decides whether the id is acceptable, and its answer sets OK, which selects the ok or cancel
 * icon. While the box has focus, rewriting the text to the parsed id's own string form is
 * deferred. Reading Value restarts a timer whose tick runs on the control's thread and rewrites
 * the text. Dispose and the finalizer both release that timer.
 */
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class PropertyScriptId : HCControl, IPropertyInput
    {
        public event BoolObject OnChanged;

        private ScriptId MyValue = new ScriptId("");

        private PropertyName MyName = new PropertyName();
        private HCTextBox MyTextBox = new HCTextBox();

        /// <summary>
        /// Holds the last answer from OnChanged and starts as true. The setter repaints only when
        /// the flag flips.
        /// </summary>
        bool MyOK = true;

        public PropertyScriptId()
        {

            this.Controls.Add(MyName);
            this.Controls.Add(MyTextBox);

            this.Height = ArtTools.PropertyMediumHeight;

            MyTextBox.AllowClear = true;
            MyTextBox.Height = this.Height - 2;
            MyTextBox.TextChanged += new VObject(MyTextBox_TextChanged);

  
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        public bool OK
        {
            get
            {
                return MyOK;
            }
            set
            {
                if (MyOK != value)
                {
                    MyOK = value;
                    Invalidate();
                }
            }
            
        }

        private void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertyMediumHeight;
            MyTextBox.Height = this.Height - 2;
        }

        ~PropertyScriptId()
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

        public bool ReadOnly
        {
            get
            {
                return MyTextBox.ReadOnly;
            }
            set
            {
                MyTextBox.ReadOnly = value;
            }
        }

        public LangText Help
        {
            get
            {
                return MyName.Help;
            }
            set
            {
                MyName.Help = value;
            }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            MyTextBox.Focus();
            base.OnMouseDown(e);
        }

        private void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }

        public LangText Name
        {
            get
            {
                return MyName.Text;
            }
            set
            {
                MyName.Text = value;
            }
        }

        /// <summary>
        /// OnChanged runs only while the box has focus, so ids loaded through the Value setter
        /// leave OK unchanged.
        /// </summary>
        private void MyTextBox_TextChanged(object sender)
        {
            if (Value != MyValue)
            {
                MyValue = Value;

                if (OnChanged != null && MyTextBox.Focused )
                {
                    OK = OnChanged(this);
                   
                }
                
            }
        }

        /// <summary>
        /// Reading has side effects. While the box is focused, any pending timer is discarded and a
        /// new one is started, so the rewrite waits until reads stop. Without focus, the text is
        /// replaced at once by Result.ToString(), keeping caret and selection.
        /// </summary>
        public ScriptId Value
        {
            get
            {
                ScriptId Result = ScriptId.Parse(MyTextBox.Text);

                if (MyTextBox.Focused)
                {
                    if (MyTimer != null)
                    {
                        MyTimer.Dispose();
                        MyTimer = null;
                    }
                    MyTimer = new HCSafeTimer(OnTick, 1000, 1000);
                }
                else 
                {
                    if (Result.ToString() != MyTextBox.Text)
                    {
                        int MyStart = MyTextBox.SelectionStart;
                        int MyLength = MyTextBox.SelectionLength;
                        MyTextBox.Text = Result.ToString();
                        MyTextBox.SelectionStart = MyStart;
                        MyTextBox.SelectionLength = MyLength;
                    }
                }

                return Result;
            }
            // Stores the id before filling the box, so the TextChanged check compares against it.
            // Nothing is repainted and OK is not updated here.
            set
            {
                if (MyValue != value)
                {
                    MyValue = value;
                    MyTextBox.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// The timer callback may arrive off the control's thread, so the work is passed through
        /// Invoke when required. Any exception only releases the timer.
        /// </summary>
        void OnTick(object State)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new VEmpty(TSOnTick));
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

        /// <summary>
        /// The timer is disposed first, so each started timer leads to one pass. A disposed control
        /// returns before touching the text box. The rewrite keeps caret and selection the same way
        /// the Value getter does.
        /// </summary>
        void TSOnTick()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }

            if (IsDisposed)
            {
                return;
            }

            ScriptId Result = ScriptId.Parse(MyTextBox.Text);

            if (Result.ToString() != MyTextBox.Text)
            {
                int MyStart = MyTextBox.SelectionStart;
                int MyLength = MyTextBox.SelectionLength;
                MyTextBox.Text = Result.ToString();
                MyTextBox.SelectionStart = MyStart;
                MyTextBox.SelectionLength = MyLength;
            }
        }

        protected override void OnEnabledChanged()
        {
            MyTextBox.Enabled = Enabled;
        }

        /// <summary>
        /// A Height-wide square between the label and the box is left free for the status icon
        /// drawn by OnRender. The box is inset one pixel at top and bottom.
        /// </summary>
        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, this.Height);
            MyTextBox.Bounds = new HCRectangle(115 + this.Height, 1, this.Width - 115- this.Height, this.Height -2);
        }

        /// <summary>
        /// The icon is painted after the base rendering, into the square at x 115.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            base.OnRender(e);

            if (OK)
            {
                IconHelper.Get(SolbeRia.Art.Icons.Ok).Draw(e.Graphics, new HCRectangle(115, 0, this.Height, this.Height), ArtColors.DrawStyle());
            }
            else
            {
                IconHelper.Get(SolbeRia.Art.Icons.Cancel).Draw(e.Graphics, new HCRectangle(115, 0, this.Height, this.Height), ArtColors.DrawStyle());
            }
        }

        HCSafeTimer MyTimer;
    }
}
