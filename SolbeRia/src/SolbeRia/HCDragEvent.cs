/*
 * Wraps a Windows Forms drag event so that callers can read its data formats, its payload and its
 * drop position, and can set the drop effect, without handling DragEventArgs directly.
 */
using System.Windows.Forms;

namespace SolbeRia {
    public class HCDragEvent {

        private DragEventArgs MyDrag;

        public HCDragEvent( DragEventArgs NewDrag ) {
            MyDrag = NewDrag;
        }

        public string[] GetFormats() {
            return MyDrag.Data.GetFormats();
        }

        public object GetData(string Format) {
            return MyDrag.Data.GetData(Format);
        }

        /// <summary>
        /// The effect is cast in both directions, so a value that is set is written straight
        /// through to the wrapped event.
        /// </summary>
        public DragDropEffects Effect {
            get { return (DragDropEffects) MyDrag.Effect; }
            set { MyDrag.Effect = (System.Windows.Forms.DragDropEffects) value; }
        }

        public int X {
            get { return MyDrag.X; }
        }

        public int Y {
            get { return MyDrag.Y; }
        }

    }
}
