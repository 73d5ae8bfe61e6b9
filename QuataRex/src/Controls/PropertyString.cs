/*
 * Shows one editable text property as a row, with a 115-pixel caption on the left and a clearable
 * text box filling the rest. Typing fires the box's TextChanged handler, which compares the live
 * text with the last stored copy and raises OnChanged only when they differ. The Value setter
 * updates that stored copy before writing the box, so text loaded from code does not raise
 * OnChanged. The constructor subscribes to static language and interface-size events that only
 * Dispose detaches, so each row must be disposed when it is removed.
 */
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    /// <summary>
    /// Row for a text value; Value always reads the live box text.
    /// </summary>
    public class PropertyString : HCControl, IPropertyInput
    {
        public event VObject OnChanged;

        /// <summary>
        /// Last text either accepted by the Value setter or recorded by TextChanged; it starts
        /// empty, so the first comparison is never made against null.
        /// </summary>
        private string MyValue = "";

        private PropertyName MyName = new PropertyName();
        private HCTextBox MyTextBox = new HCTextBox();

        private string MyOwnerName;
        private string MyPositionId;

        public PropertyString()
        {

            this.Controls.Add(MyName);
            this.Controls.Add(MyTextBox);

            this.Height = ArtTools.PropertyMediumHeight;
            
            MyTextBox.AllowClear = true;
            // The box is two pixels shorter than the row, and OnResize places it one pixel down,
            // so it sits centred.
            MyTextBox.Height = this.Height - 2;
            MyTextBox.TextChanged += new VObject(MyTextBox_TextChanged);

            
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        public override void Dispose()
        {
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        public string OwnerName
        {
            get
            {
                return MyOwnerName;
            }
            set
            {
                MyOwnerName = value;
            }
        }

        public string PositionId
        {
            get
            {
                return MyPositionId;
            }
            set
            {
                MyPositionId = value;
            }
        }

        public bool Password
        {
            get
            {
                return MyTextBox.Password;
            }
            set
            {
                MyTextBox.Password = value;
            }
        }

        /// <summary>
        /// Restores the single-line row height for the new interface size, with the box again two
        /// pixels shorter.
        /// </summary>
        private void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertyMediumHeight;
            MyTextBox.Height = this.Height - 2;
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

        /// <summary>
        /// A press anywhere in the row, including on the caption, moves focus to the box.
        /// </summary>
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

        bool MyMultiLine = false;

        public bool MultiLine
        {
            get
            {
                return MyMultiLine;
            }
            set
            {
                MyMultiLine = value;

                // Multiline hides the caption and lets the box fill the whole row.
                if (value)
                {
                    // Heights are fixed here: a 60-pixel row with a 58-pixel box when multiline,
                    // and 28 with 26 otherwise.
                    this.Height = 60;
                    MyTextBox.Multiline = true;
                    MyTextBox.Height = this.Height - 2;
                }
                else
                {
                    this.Height = 28;
                    MyTextBox.Multiline = false;
                    MyTextBox.Height = 26;
                }
                MyName.Visible = !value;

                // Lays the box out at once, because OnResize is also what chooses between full-row
                // and captioned bounds.
                OnResize();
            }

        }

        private void MyTextBox_TextChanged(object sender)
        {
            // Value returns the live box text, and string != compares contents, so typing back the
            // same text raises nothing.
            if (Value != MyValue)
            {
                MyValue = Value;

                if (OnChanged != null )
                {
                    OnChanged(this);
                }

            }
        }

        public string Value
        {
            get
            {
                return MyTextBox.Text;
            }
            set
            {
                // Null is stored as an empty string, so the next TextChanged compares against ""
                // rather than null.
                if (MyValue != value)
                {
                    if (value == null)
                    {
                        value = "";
                    }
                    MyValue = value;
                    MyTextBox.Text = value.ToString();
                    // Only a disabled row is repainted here.
                    if (!Enabled )
                    {
                        Invalidate();
                    }
                }
            }
        }

        protected override void OnEnabledChanged()
        {
            MyTextBox.Enabled = Enabled;
        }

        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, this.Height);
            if ( MultiLine )
            {
                // The multiline box covers the whole row inside a one-pixel border, so a 300 by 60
                // row gives a 298 by 58 box.
                MyTextBox.Bounds = new HCRectangle(1, 1 , Width - 2, Height - 2);
                return;
            }
            // The single-line box starts right of the caption, inset one pixel, so a 300 by 28 row
            // gives a 184 by 26 box at (115, 1).
            MyTextBox.Bounds = new HCRectangle(115, 1 , Width - 115 - 1, Height - 2);
        }
    }
}
