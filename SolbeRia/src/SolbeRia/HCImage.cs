/*
 * Wraps a System.Drawing.Bitmap as the library's image type and caches its width and height. It
 * offers pixel reads, native handles, raw pixel access, frame selection and saving. Most members
 * first check that a bitmap is present; if not, they return a neutral value (zero sizes, a
 * transparent color, IntPtr.Zero or null) or do nothing. Plain saves use GDI+ encoders. PNG output
 * with a bit count, ICO output and JPEG output with a quality are handed to PNGCompress,
 * IcoEncoder and JPEGCompress, which receive this object. CreatePointerToData and
 * ReleasePointerToData must run as a pair, since the bitmap stays locked between them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using ImageFormat = System.Drawing.Imaging.ImageFormat;

using SolbeRia.Art;
using SolbeRia.PNG;
using SolbeRia.ICON;
using SolbeRia.JPEG;

namespace SolbeRia {
    public class HCImage : IDisposable {
        private System.Drawing.Bitmap MyBitmap;
        /// <summary>
        /// Cached size, set by each constructor that gets a bitmap and refreshed by RotateFlip.
        /// </summary>
        private int MyWidth;
        private int MyHeight;
        /// <summary>
        /// Lock data from the last CreatePointerToData call; it is needed to unlock the bitmap.
        /// </summary>
        private BitmapData MyData;
        /// <summary>
        /// Starts at 0, the frame GDI+ shows first, so SetFrame(0) on a fresh image does nothing.
        /// </summary>
        private int MyCurrentFrame = 0;
        /// <summary>
        /// Locks the whole bitmap read-only in 32-bit ARGB layout, with GDI+ converting other pixel
        /// formats. It returns the address of the first row. The bitmap cannot be locked again or
        /// drawn on until ReleasePointerToData runs.
        /// </summary>
        public IntPtr CreatePointerToData() {
            if (MyBitmap == null) { return IntPtr.Zero; }
            MyData = MyBitmap.LockBits(new Rectangle(0, 0, MyWidth, MyHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);            
            return MyData.Scan0;
        }
        /// <summary>
        /// Does nothing before the first CreatePointerToData call, or once Dispose has cleared the
        /// bitmap.
        /// </summary>
        public void ReleasePointerToData() {
            if (MyData != null) {
                if (MyBitmap != null) {
                    MyBitmap.UnlockBits(MyData);
                }
            }
        }
        /// <summary>
        /// Copies the loaded bitmap and disposes the original, so the kept image no longer depends
        /// on the resource stream. The copy has 32-bit ARGB pixels and a single frame.
        /// </summary>
        public HCImage(Type NewType, string Location) {
            System.Drawing.Bitmap B = new System.Drawing.Bitmap(NewType, Location);
            MyBitmap = new Bitmap(B);
            B.Dispose();
            MyWidth = MyBitmap.Width;
            MyHeight = MyBitmap.Height;
        }
        /// <summary>
        /// Keeps the bitmap decoded straight from Source. GDI+ may read that stream again later, so
        /// it needs to stay open while this image is used.
        /// </summary>
        public HCImage(System.IO.Stream Source) {
            MyBitmap = new Bitmap(Source);
            MyWidth = MyBitmap.Width;
            MyHeight = MyBitmap.Height;
        }
        /// <summary>
        /// Uses the same copy-and-dispose step, which also drops the file lock GDI+ holds on a
        /// bitmap loaded from a path. A null or empty path leaves no bitmap, so Width and Height
        /// read 0.
        /// </summary>
        public HCImage(string Location) {
            if (!string.IsNullOrEmpty(Location) == true) {
                System.Drawing.Bitmap B = new System.Drawing.Bitmap(Location);
                MyBitmap = new Bitmap(B);
                B.Dispose();
                MyWidth = MyBitmap.Width;
                MyHeight = MyBitmap.Height;
            }
        }
        /// <summary>
        /// Takes the caller's bitmap without copying it, so Dispose here disposes that bitmap too.
        /// Null gives an empty image.
        /// </summary>
        public HCImage(System.Drawing.Bitmap NewBitmap) {
            MyBitmap = NewBitmap;
            if (MyBitmap != null) {
                MyWidth = MyBitmap.Width;
                MyHeight = MyBitmap.Height;
            }
        }
        public HCImage(int NewWidth, int NewHeight) {
            MyBitmap = new System.Drawing.Bitmap(NewWidth, NewHeight);
            if (MyBitmap != null) {
                MyWidth = MyBitmap.Width;
                MyHeight = MyBitmap.Height;
            }
        }
        public HCImage(int NewWidth, int NewHeight, System.Drawing.Imaging.PixelFormat Format) {
            MyBitmap = new System.Drawing.Bitmap(NewWidth, NewHeight, Format);
            if (MyBitmap != null) {
                MyWidth = MyBitmap.Width;
                MyHeight = MyBitmap.Height;
            }
        }
        /// <summary>
        /// The cached size is read again after the turn, because 90 and 270 degree turns swap width
        /// and height: a 40x20 image becomes 20x40.
        /// </summary>
        public void RotateFlip(RotateFlipType RF) {
            if (MyBitmap != null) {
                MyBitmap.RotateFlip((System.Drawing.RotateFlipType)RF);
                MyWidth = MyBitmap.Width;
                MyHeight = MyBitmap.Height;
            }
        }
        /// <summary>
        /// GetPixel throws for points outside 0..Width-1 and 0..Height-1.
        /// </summary>
        public HCColor GetColor(HCPoint P) {
            if (MyBitmap == null) {
                return HCColors.Transparent;
            } else {
                return new HCColor(MyBitmap.GetPixel(P.X, P.Y));
            }
        }
        /// <summary>
        /// Four bytes per pixel, matching the 32-bit ARGB rows from CreatePointerToData; a
        /// 10-pixel-wide image gives 40, and no bitmap gives 0.
        /// </summary>
        public int BytesPerRow { get { return Width * 4; } }
        public HCColor GetColor(int X, int Y) {
            if (MyBitmap == null) {
                return HCColors.Transparent;
            } else {
                return new HCColor(MyBitmap.GetPixel(X, Y));
            }
        }
        /// <summary>
        /// Each call creates a new native icon handle, which the caller frees with DestroyIcon.
        /// </summary>
        public IntPtr GetHicon() {
            if (MyBitmap == null) {
                return IntPtr.Zero;
            } else {
                return MyBitmap.GetHicon();
            }
        }
        /// <summary>
        /// Each call creates a new GDI bitmap handle, which the caller frees with DeleteObject.
        /// </summary>
        public IntPtr GetHbitmap() {
            if (MyBitmap == null) {
                return IntPtr.Zero;
            } else {
                return MyBitmap.GetHbitmap();
            }            
        }

        /// <summary>
        /// Returns 0 after Dispose, even though MyWidth still holds the old size.
        /// </summary>
        public int Width {
            get { 
                if (MyBitmap == null) { return 0; } 
                return MyWidth;
            }

        }

        public int Height {
            get {
                if (MyBitmap == null) { return 0; }
                return MyHeight;
            }
        }

        public Bitmap ToNative() { return MyBitmap; }

        public void Save(Stream Source, HCImageFormats Format) {
            if (MyBitmap != null) {
                // Any format without a case below keeps this PNG default.
                ImageFormat F = ImageFormat.Png;
                switch (Format) {
                    case HCImageFormats.Png: F = ImageFormat.Png; break;
                    case HCImageFormats.Gif: F = ImageFormat.Gif; break;
                    case HCImageFormats.Jpeg: F = ImageFormat.Jpeg; break;
                    case HCImageFormats.Bmp: F = ImageFormat.Bmp; break;
                }
                MyBitmap.Save(Source, F);
            }
        }

        public void Save(string Location, HCImageFormats Format) {
            if (MyBitmap != null) {
                ImageFormat F = ImageFormat.Png;
                switch (Format) {
                    case HCImageFormats.Png: F = ImageFormat.Png; break;
                    case HCImageFormats.Gif: F = ImageFormat.Gif; break;
                    case HCImageFormats.Jpeg: F = ImageFormat.Jpeg; break;
                    case HCImageFormats.Bmp: F = ImageFormat.Bmp; break;
                }
                // Format selection matches the stream overload; only the destination differs.
                MyBitmap.Save(Location, F);
            }
        }

        public void SavePNG(string Location, int NewBits) {
            SavePNG(Location, NewBits, false);
        }

        public void SavePNG(string Location, int NewBits, bool Safe) {
            if (MyBitmap != null) {
                PNGCompress.SaveImage(this, Location, NewBits, Safe);
            }
        }

        public string SavePNGToBase64(int NewBits) {
            return SavePNGToBase64(NewBits, false);
        }

        /// <summary>
        /// Returns null instead of a string when there is no bitmap.
        /// </summary>
        public string SavePNGToBase64(int NewBits, bool Safe) {
            if (MyBitmap != null) {
                return PNGCompress.SaveImageToBase64(this, NewBits, Safe);
            } else {
                return null;
            }
        }

        public void SaveICO(string Location) {
            if (MyBitmap != null) {
                IcoEncoder.Save(this, Location);
            }
        }

        /// <summary>
        /// Same as SavePNG with Safe set to true.
        /// </summary>
        public void SaveSafe(string Location, int NewBits) {
            if (MyBitmap != null) {
                PNGCompress.SaveImage(this, Location, NewBits, true);
            }
        }

        public void SaveJPEG(string Location, float Quality) {
            if (MyBitmap != null) {
                // Quality is scaled by 100 before JPEGCompress gets it, so 0.85 is passed as 85.
                JPEGCompress.Save(this, Location, Quality * 100);
            }
        }

        public string SaveJPEGToBase64(float Quality) {
            if (MyBitmap != null) {
                return JPEGCompress.SaveToBase64(this, Quality * 100);
            } else {
                return null;
            }
        }

        static private ImageCodecInfo GetEncoderInfo(string mimeType) {
	        ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
	        for (int j = 0; j < encoders.Length; ++j) {
	            if (encoders[j].MimeType == mimeType)
		            return encoders[j];
	        }
	        return null;
        }

        public void Save(string Location) {
            if (MyBitmap != null) {
                // Always writes PNG, whatever extension Location has.
                MyBitmap.Save(Location, ImageFormat.Png);
            }
        }

        public int FrameRate { get { return 12;  } }

        public int FrameCount {
            get {
                if (MyBitmap == null) { return 0; }
                // Counts frames along the bitmap's first frame dimension: an animated GIF gives
                // its frame count, a still image gives 1.
                FrameDimension F = new FrameDimension(MyBitmap.FrameDimensionsList[0]);
                return MyBitmap.GetFrameCount(F); 
            }
        }

        public void SetFrame(int Index) {
            if (MyBitmap != null) {
                if (Index != MyCurrentFrame) {
                    // The index is stored before SelectActiveFrame runs and any error from it is
                    // ignored, so MyCurrentFrame holds the last request even if the switch failed.
                    MyCurrentFrame = Index;
                    try {
                        FrameDimension F = new FrameDimension(MyBitmap.FrameDimensionsList[0]);
                        MyBitmap.SelectActiveFrame(F, Index);
                    } catch { }
                }
            }
        }

        public HCImage Duplicate() { 
            if (MyBitmap == null) { 
                return null; 
            }
            // The clone is wrapped in a new HCImage, which the caller must dispose separately.
            return new HCImage((Bitmap)MyBitmap.Clone()); 
        }

        /// <summary>
        /// Clearing the field makes every null check above treat the image as empty afterwards, and
        /// a second call does nothing.
        /// </summary>
        public void Dispose() {
            if (MyBitmap != null) {
                MyBitmap.Dispose();
                MyBitmap = null;
            }
        }
        public override string ToString() {
            // Reads the cached fields, so a disposed image still reports its last size here.
            return "HCImage (" + MyWidth + "," + MyHeight + ")";
        }
    }
}
