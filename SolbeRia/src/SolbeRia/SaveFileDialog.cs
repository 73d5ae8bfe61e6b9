/*
 * Exposes part of the Windows Forms save dialog under the program's own class, forwarding each
 * property to one private dialog that is created with the object, so settings made before
 * ShowDialog carry into it and FileName can be read back afterwards.
 */
using System.Windows.Forms;

namespace SolbeRia {
    public class SaveFileDialog {

        /// <summary>
        /// The form is passed as the dialog's owner, and the result is cast to the DialogResult
        /// type this class exposes.
        /// </summary>
        public DialogResult ShowDialog(HCForm NewForm) {
            return (DialogResult) MyDialog.ShowDialog(NewForm);
        }

        private System.Windows.Forms.SaveFileDialog MyDialog = new System.Windows.Forms.SaveFileDialog();

        public string DefaultExt {
            get { return MyDialog.DefaultExt; }
            set { MyDialog.DefaultExt = value; }
        }

        public string FileName {
            get { return MyDialog.FileName; }
            set { MyDialog.FileName = value; }
        }

        public string InitialDirectory {
            get { return MyDialog.InitialDirectory; }
            set { MyDialog.InitialDirectory = value; }
        }

        public string Filter {
            get { return MyDialog.Filter; }
            set { MyDialog.Filter = value; }
        }

        /// <summary>
        /// Windows Forms counts filters from one, so with Filter "Text|*.txt|All|*.*" an index of 2
        /// selects All.
        /// </summary>
        public int FilterIndex {
            get { return MyDialog.FilterIndex; }
            set { MyDialog.FilterIndex = value; }
        }

    }

}
