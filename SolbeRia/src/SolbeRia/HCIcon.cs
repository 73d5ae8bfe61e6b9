/*
 * Wraps a System.Drawing.Icon and, when built from a native handle, also keeps an HCImage and an
 * Icons name beside it. The icon can come from an embedded resource, a stream, a file path or an
 * existing Icon. It is read back with GetIcon, written out with Save and released with Dispose.
 * The paired image is only stored and handed back, and Dispose leaves it untouched.
 */
using System;
using SolbeRia.Art;

namespace SolbeRia {
    public class HCIcon : IDisposable {
        private System.Drawing.Icon MyIcon;
        private HCImage MyImage;
        private Icons MyImageName;
        public HCIcon(Type NewType, string Location) {
            MyIcon = new System.Drawing.Icon(NewType, Location);
        }
        public HCIcon(System.IO.Stream Source) {
            MyIcon = new System.Drawing.Icon(Source);
        }
        /// <summary>
        /// A null or empty path leaves the icon null, so GetIcon returns null and Save writes
        /// nothing.
        /// </summary>
        public HCIcon(string Location) {
            if (!string.IsNullOrEmpty(Location) == true) { MyIcon = new System.Drawing.Icon(Location); }
        }
        /// <summary>
        /// Keeps the given icon itself rather than a copy, so disposing this wrapper also disposes
        /// the caller's icon.
        /// </summary>
        public HCIcon(System.Drawing.Icon NewIcon) {
            MyIcon = NewIcon;
        }
        /// <summary>
        /// Icon.FromHandle wraps H without taking ownership of it, so Dispose does not free the
        /// native handle.
        /// </summary>
        public HCIcon(IntPtr H, HCImage B) {
            MyIcon = System.Drawing.Icon.FromHandle(H);
            MyImage = B;
        }
        public HCIcon(IntPtr H, HCImage B, Icons NewImageName) {
            MyIcon = System.Drawing.Icon.FromHandle(H);
            MyImage = B;
            MyImageName = NewImageName;
        }
        public HCImage GetImage() {
            return MyImage;
        }
        public Icons ImageName {
            get { return MyImageName; }
            set { MyImageName = value; }
        }
        public System.Drawing.Icon GetIcon() {
            return MyIcon;
        }
        public void Save(string Filename) {
            if (MyIcon != null) {
                System.IO.FileStream F = HCIO.FileOpenWrite(Filename);
                MyIcon.Save(F);
                F.Close();
            }
        }
        /// <summary>
        /// Only the icon is released; the stored HCImage is not disposed here. A second call does
        /// nothing because the field is cleared.
        /// </summary>
        public void Dispose() {
            if (MyIcon != null) {
                MyIcon.Dispose();
                MyIcon = null;
            }
        }
    }
}
