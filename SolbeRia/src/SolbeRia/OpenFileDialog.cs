/*
 * Wraps a Windows Forms open-file dialog behind the library's own type. Each property passes
 * straight through to one dialog created with the object, so settings and chosen names persist
 * between shows. ShowDialog makes the given form the owner and casts the Windows Forms result's
 * numeric value to the library's DialogResult.
 */
namespace SolbeRia {
    public class OpenFileDialog {
        readonly private System.Windows.Forms.OpenFileDialog MyDialog = new System.Windows.Forms.OpenFileDialog();
        public string InitialDirectory {
            get { return MyDialog.InitialDirectory; }
            set { MyDialog.InitialDirectory = value;  }
        }
        public string DefaultExt {
            get { return MyDialog.DefaultExt; }
            set { MyDialog.DefaultExt = value;  }
        }
        public string FileName {
            get { return MyDialog.FileName; }
            set { MyDialog.FileName = value; }
        }
        public string[] FileNames { get { return MyDialog.FileNames; } }
        public bool Multiselect {
            get { return MyDialog.Multiselect; }
            set { MyDialog.Multiselect = value; }
        }
        public string Filter {
            get { return MyDialog.Filter; }
            set { MyDialog.Filter = value; }
        }
        public DialogResult ShowDialog(HCForm NewForm) { 
            return (DialogResult)(MyDialog.ShowDialog(NewForm)); 
        }
    }
}
