/*
 * Edits a folder path as a labelled property row made of a name label, a text box holding the path
 * and a button that opens a folder browser dialog. The text box is what Value reads. MyValue holds
 * the last path taken from it, so OnChanged fires only when the text differs from that path. Typed
 * text and dialog picks both go through MyTextBox_TextChanged. The Value setter updates MyValue
 * before the text, so setting Value in code is not reported.
 */
using System.IO;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    public class PropertyFolder : HCControl , IPropertyInput
    {
        /// <summary>
        /// Last path reported or set. It is compared with the text box to decide whether OnChanged
        /// is due.
        /// </summary>
        private string MyValue=string.Empty ;
        private HCButton MyMore = new HCButton();
        private PropertyName MyName = new PropertyName();
        private HCTextBox MyTextBox = new HCTextBox();
        public event VObject OnChanged;
        public PropertyFolder()
        {
            Controls.Add(MyName);
            Controls.Add(MyTextBox);
            Controls.Add(MyMore);
            MyMore.Icon = new Drawable(Symbols.FolderBrowser);
            MyMore.Arrangement = ButtonArrangements.IconCentered ;
            MyMore.Click+=MyMore_Click;
            Height = ArtTools.PropertyMediumHeight;
            MyTextBox.Height = Height-2;
            MyTextBox.TextChanged+=MyTextBox_TextChanged;
            CyratroSettings.OnLanguageChanged+=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged+=Art_OnInterfaceSizeChanged;
            Height=ArtTools.PropertyMediumHeight;
        }
        private void Art_OnInterfaceSizeChanged()
        {
            Height=ArtTools.PropertyMediumHeight;
            MyTextBox.Height=Height-2;
        }
        public LangText Help { get { return MyName.Help; } set { MyName.Help = value; } }
        public override void OnMouseDown(HCMouseEvent e)
        {
            // Mouse downs that the label forwards arrive here too, so clicking anywhere on the row
            // focuses the browse button.
            MyMore.Focus();
            base.OnMouseDown(e);
        }
        private void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }
        public LangText Name { get { return MyName.Text; } set { MyName.Text = value; } }
        private void MyMore_Click(object State)
        {
            System.Windows.Forms.FolderBrowserDialog F = new System.Windows.Forms.FolderBrowserDialog();
            try
            {
                // Checking for the folder and creating it can create it on disk before the dialog
                // opens. Any exception from these calls is swallowed, and the dialog then starts
                // in the documents folder.
                if (!Directory.Exists(MyValue))
                {
                    Directory.CreateDirectory(MyValue);
                }
                F.SelectedPath = MyValue;
            }
            catch
            {
                F.SelectedPath = SystemInformation.MyDocumentsFolder;
            }
            F.Description = Name;
            // Passing the host form as owner makes the dialog modal to the window that holds this
            // row.
            if (F.ShowDialog(Controls.HostForm) == System.Windows.Forms.DialogResult.OK)
            {
                MyTextBox.Text = F.SelectedPath;
                // Calling the handler directly makes sure the pick is reported. If the TextChanged
                // event already ran, MyValue already equals the text and this call does nothing.
                MyTextBox_TextChanged(null);
            }
        }
        private void MyTextBox_TextChanged(object sender)
        {
            if (Value != MyValue)
            {
                MyValue = Value;
                if (OnChanged != null)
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
                // A null value is stored as an empty string. MyValue is set before the text, so
                // the TextChanged handler finds the two equal and raises no OnChanged.
                if (MyValue != value)
                {
                    if (value == null)
                    {
                        value = "";
                    }
                    MyValue = value;
                    MyTextBox.Text = value.ToString();
                    Invalidate();
                }
            }
        }
        protected override void OnResize()
        {
            // The label gets a fixed 115 pixels and the button a square of Height-2 at the right
            // edge, with the text box between them. For Width 300 and Height 24, the text box
            // spans 115 to 277 (width 162) and the button runs from 278 to 300.
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            MyTextBox.Bounds = new HCRectangle(115, 1, Width - 115 + 3 - Height-2, Height - 2);
            MyMore.Bounds = new HCRectangle(Width - Height+2, 1, Height-2, Height - 2);
        }
    }
}
