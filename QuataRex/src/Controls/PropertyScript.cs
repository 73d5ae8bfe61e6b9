/*
 * Edits a text-like property of another object through a multiline text box next to a 115-pixel
 * name label, writing every edit into that object by reflection. The Value setter picks a parse
 * type from the runtime type of the incoming value (Script, CSS, HTMLSource, XMLSource or plain
 * text) and loads its text. Each later text change or loss of focus wraps the text in the matching
 * type. The result is assigned to the property on Owner whose name is Name without its first
 * character. The side button raises OnEdit so a handler can open a larger editor for the same
 * owner and property.
 */
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class PropertyScript : HCControl, IPropertyInput
    {
        public event VObjectStringStringParse OnEdit;

        public PropertyScript()
        {
            MyName = new PropertyName();
            MyMore = new HCButton();
            MyTextBox = new HCTextBox();

            this.Controls.Add(MyName);
            this.Controls.Add(MyTextBox);
            this.Controls.Add(MyMore);


            MyTextBox.Multiline = true;


            MyMore.Icon = new Drawable( Symbols.Flat_Disk );
            MyMore.Arrangement = ButtonArrangements.Icon;

            MyMore.Click += new VObject(MyMore_Click);

            this.Height = 40;

            MyTextBox.LostFocus += new VObject(MyTextBox_LostFocus);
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

        /// <summary>
        /// Every keystroke takes the same write-back path as leaving the box, so the owner's
        /// property follows the text as it is typed.
        /// </summary>
        void MyTextBox_TextChanged(object Value)
        {
            MyTextBox_LostFocus(Value);
        }

        /// <summary>
        /// The property is looked up on the runtime type of Owner by the label text minus its first
        /// character. Owner must therefore be set, and the name must match a public property,
        /// before any edit. The wrapper created follows ParseType, and a parse type outside the
        /// five handled ones writes nothing.
        /// </summary>
        private void MyTextBox_LostFocus(object Value)
        {
            System.Reflection.PropertyInfo MyProperty = MyOwner.GetType().GetProperty(this.Name.Value.Substring(1));

            if (MyTextBox.ParseType == TextBoxParseTypes.Script)
            {
                MyProperty.SetValue(MyOwner, new Script(MyTextBox.Text));
                return;
            }

            if (MyTextBox.ParseType == TextBoxParseTypes.CSS)
            {
                MyProperty.SetValue(MyOwner, new CSS(MyTextBox.Text));
                return;
            }

            if (MyTextBox.ParseType == TextBoxParseTypes.HTMLSource)
            {
                MyProperty.SetValue(MyOwner, new HTMLSource(MyTextBox.Text));
                return;
            }
            if (MyTextBox.ParseType == TextBoxParseTypes.XMLSource)
            {
                MyProperty.SetValue(MyOwner, new XMLSource(MyTextBox.Text));
                return;
            }

            if (MyTextBox.ParseType == TextBoxParseTypes.Plain)
            {
                MyProperty.SetValue(MyOwner, MyTextBox.Text);
                return;
            }

          
        }

        /// <summary>
        /// With value true the control uses a fixed 40-pixel height and shows the side button. With
        /// false it uses the medium property height and hides the button. OnResize is called
        /// directly so the text box is laid out again for the new button visibility.
        /// </summary>
        public bool Multiline
        {
            get
            {
                return MyTextBox.Multiline;
            }
            set
            {
                MyTextBox.Multiline = true;
                if (value)
                {
                    this.Height = 40;
                    MyTextBox.Height = this.Height - 2;
                    MyMore.Visible = true;
                }
                else
                {
                    this.Height = ArtTools.PropertyMediumHeight;
                    MyTextBox.Height = this.Height - 2;
                    MyMore.Visible = false;
                    
                }
                OnResize();
            }
        }

        public string[] Variables
        {
            get
            {
                return MyVariables;
            }
            set
            {
                MyVariables = value;
            }
        }

        public object Owner
        {
            get
            {
                return MyOwner;
            }
            set
            {
                MyOwner = value;
            }
        }

        /// <summary>
        /// Only lays out the children again; the height is left as Multiline set it.
        /// </summary>
        private void Art_OnInterfaceSizeChanged()
        {
            OnResize();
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
        /// A click on the control moves focus to the side button before the base mouse handling
        /// runs.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            MyMore.Focus();
            base.OnMouseDown(e);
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

        /// <summary>
        /// Passes the owner, its name, the property name (label without its first character) and
        /// the current parse type. A handler can then edit the same property that the text box
        /// writes to.
        /// </summary>
        private void MyMore_Click(object Value)
        {
            if (OnEdit != null)
            {
                OnEdit(Owner, OwnerName, Name.Value.Substring(1), MyTextBox.ParseType);
            }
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

        public object Value
        {
            get
            {
                return new Script(MyTextBox.Text);
            }
            set
            {
                // A null value is compared as an empty string and shown as one.
                string MyValue = "";
                if (value != null)
                {
                    MyValue = value.ToString();
                }

                // The box is reloaded when its text is empty or differs. The parse type is reset
                // from the runtime type of the value each time, so later write-backs create the
                // same wrapper type.
                if (MyTextBox.Text == "" || MyTextBox.Text != MyValue)
                {

                    if (value is Script)
                    {
                        MyTextBox.ParseType = TextBoxParseTypes.Script;
                    }
                    else if (value is CSS)
                    {
                        MyTextBox.ParseType = TextBoxParseTypes.CSS;
                    }
                    else if (value is HTMLSource)
                    {
                        MyTextBox.ParseType = TextBoxParseTypes.HTMLSource;
                    }
                    else if (value is XMLSource)
                    {
                        MyTextBox.ParseType = TextBoxParseTypes.XMLSource;
                    }
                    else
                    {
                        MyTextBox.ParseType = TextBoxParseTypes.Plain;
                    }

                    // The TextChanged handler is detached while the text is filled in, so loading
                    // a value does not immediately write it back to the owner. It is attached
                    // again afterwards, and LostFocus stays attached throughout.
                    MyTextBox.TextChanged -= new VObject(MyTextBox_TextChanged);
                    if (value == null)
                    {
                        MyTextBox.Text = "";
                    }
                    else
                    {
                        MyTextBox.Text = value.ToString();
                    }
                    MyTextBox.TextChanged += new VObject(MyTextBox_TextChanged);
                }
            }
        }

        /// <summary>
        /// The button is a square of medium height minus 3, pinned to the top-right corner. For
        /// Width 300 and medium height 25, the button is 22 wide at x 278. The text box then spans
        /// 300 - 115 + 3 - 22 - 4 = 162 pixels from x 115. Without the button, the box fills
        /// everything to the right of the label.
        /// </summary>
        protected override void OnResize()
        {
            int MyButtonSize = ArtTools.PropertyMediumHeight - 3;

            MyName.Bounds = new HCRectangle(0, 0,115, this.Height);
            if (MyMore.Visible)
            {
                MyTextBox.Bounds = new HCRectangle(115, 0, this.Width - 115 + 3 - MyButtonSize - 4, this.Height);
                MyMore.Bounds = new HCRectangle(this.Width - MyButtonSize, 0, MyButtonSize, MyButtonSize);
            }
            else
            {
                MyTextBox.Bounds = new HCRectangle(115, 0, this.Width - 115, this.Height);
            }
        }
 
        /// <summary>
        /// Owner and OwnerName are handed out through OnEdit. Owner is also the target of the
        /// reflection write.
        /// </summary>
        private HCButton MyMore;
        private HCTextBox MyTextBox;
        private string MyOwnerName;
        private string[] MyVariables;
        private object MyOwner;
        private PropertyName MyName;

        private string MyPositionId;
    }
}
