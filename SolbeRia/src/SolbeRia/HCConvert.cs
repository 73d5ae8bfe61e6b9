/*
 * Translates the library's HCCursor values into Windows Forms Cursor objects. Most values map to a
 * stock cursor from Cursors. None maps to a cursor loaded once from an embedded resource, and any
 * value not listed falls back to the arrow.
 */
namespace SolbeRia {
    class HCConvert {
        /// <summary>
        /// Loaded through Cursor(Type, string) from the resource CursorNone.cur in this type's
        /// assembly and namespace, the first time the class is used. Every None request returns
        /// this same shared instance.
        /// </summary>
        static System.Windows.Forms.Cursor CursorNone = new System.Windows.Forms.Cursor(typeof(HCConvert), "CursorNone.cur");

        static public System.Windows.Forms.Cursor GetCursor(HCCursor value) {
            switch (value) {
                case HCCursor.Arrow: return System.Windows.Forms.Cursors.Arrow;
                case HCCursor.Cross: return System.Windows.Forms.Cursors.Cross;
                case HCCursor.Hand: return System.Windows.Forms.Cursors.Hand;
                case HCCursor.Help: return System.Windows.Forms.Cursors.Help;
                case HCCursor.HSplit: return System.Windows.Forms.Cursors.HSplit;
                case HCCursor.IBeam: return System.Windows.Forms.Cursors.IBeam;
                case HCCursor.SizeAll: return System.Windows.Forms.Cursors.SizeAll;
                case HCCursor.SizeNESW: return System.Windows.Forms.Cursors.SizeNESW;
                case HCCursor.SizeNS: return System.Windows.Forms.Cursors.SizeNS;
                case HCCursor.SizeNWSE: return System.Windows.Forms.Cursors.SizeNWSE;
                case HCCursor.SizeWE: return System.Windows.Forms.Cursors.SizeWE;
                case HCCursor.VSplit: return System.Windows.Forms.Cursors.VSplit;
                case HCCursor.WaitCursor: return System.Windows.Forms.Cursors.WaitCursor;
                case HCCursor.None: return CursorNone;
                // The delete cursor has no Windows Forms cursor of its own and takes the hand.
                case HCCursor.Delete: return System.Windows.Forms.Cursors.Hand;
                case HCCursor.NoDrop: return System.Windows.Forms.Cursors.No;
            }
            // Reached for any HCCursor value with no case above, including integers cast to the
            // enum outside its named values.
            return System.Windows.Forms.Cursors.Arrow;
        }
    }
}
