/*
 * A property row with a 115-pixel name label on the left and a square check box beside it. It
 * re-raises the check box's change as OnChanged, with the row as sender. It follows the global
 * language and interface-size events and detaches from both in Dispose.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class PropertyBoolean : HCControl, IPropertyInput
    {

        public event VObject OnChanged;

        private PropertyName MyName = new PropertyName();
        private HCCheckBox MyCheckBox = new HCCheckBox();

        public PropertyBoolean()
        {
            Controls.Add(MyName);
            Controls.Add(MyCheckBox);
            Height = ArtTools.PropertySmallHeight;
            MyCheckBox.OnChanged += new VObject(MyCheckBox_OnChanged);
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        public override void Dispose()
        {
            // Removing a freshly created delegate works because delegates to the same method on
            // the same instance compare equal.
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        void Art_OnInterfaceSizeChanged()
        {
            Height = ArtTools.PropertySmallHeight;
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
        /// A press anywhere on the row, including the label, gives the focus to the check box.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            MyCheckBox.Focus();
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

        void MyCheckBox_OnChanged(object Value)
        {
            if (OnChanged != null)
            {
                OnChanged(this);
            }
        }

        public bool Value
        {
            get { return MyCheckBox.Value; }
            set
            {
                if (MyCheckBox.Value != value)
                {
                    MyCheckBox.Value = value;
                }
            }
        }

        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // The check box is as wide as it is high and starts where the label ends.
            MyCheckBox.Bounds = new HCRectangle(115, 0, Height, Height);
        }

    }
}
