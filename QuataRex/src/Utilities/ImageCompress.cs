using System.IO;
using QuataRex.Animation;
using SolbeRia;

namespace QuataRex.Utilities
{
	/// <summary>
	/// Saves images for export as PNG or JPEG files or base64 data URLs, in the format an
	/// ImageExport choice asks for.
	/// </summary>
	public class ImageCompress
	{
		/// <summary>
		/// JPEG quality where the caller gives none.
		/// </summary>
		private const float DefaultQuality = 0.85f;

		private static bool IsJpeg(ImageExport Export)
		{
			return Export == ImageExport.ImageExportJPEG || Export == ImageExport.Jpg;
		}

		/// <summary>
		/// 8 for the palette formats, else 32.
		/// </summary>
		private static int Bits(ImageExport Export)
		{
			return Export == ImageExport.ImageExportPNG8 || Export == ImageExport.ImageExportSafePNG8 ? 8 : 32;
		}

		private static unsafe bool IsOpaque(HCImage Img)
		{
			byte* P = (byte*)Img.CreatePointerToData().ToPointer();
			try
			{
				int Count = Img.BytesPerRow * Img.Height;
				for (int i = 3; i < Count; i += 4)
				{
					if (P[i] != 255) return false;
				}
				return true;
			}
			finally
			{
				Img.ReleasePointerToData();
			}
		}

		/// <summary>
		/// Saves a 32-bit PNG.
		/// </summary>
		public static string SaveHCImage(HCImage Img, string Filename)
		{
			return SaveHCImage(Img, Filename, ImageExport.ImageExportPNG32, false);
		}

		/// <summary>
		/// Saves the image and returns the type written, "png" or "jpg". With AllowChange, the
		/// automatic choice may write an opaque image as JPEG when that is smaller; the file then
		/// gets the extension .jpg.
		/// </summary>
		public static string SaveHCImage(HCImage Img, string Filename, ImageExport Export, bool AllowChange)
		{
			if (IsJpeg(Export))
			{
				Img.SaveJPEG(Filename, DefaultQuality);
				return "jpg";
			}
			Img.SavePNG(Filename, Bits(Export), Export == ImageExport.ImageExportSafePNG8);
			string JpegName = Path.ChangeExtension(Filename, ".jpg");
			if (AllowChange && Export == ImageExport.ImageExportAuto && JpegName != Filename && IsOpaque(Img))
			{
				Img.SaveJPEG(JpegName, DefaultQuality);
				if (new FileInfo(JpegName).Length < new FileInfo(Filename).Length)
				{
					File.Delete(Filename);
					return "jpg";
				}
				File.Delete(JpegName);
			}
			return "png";
		}

		/// <summary>
		/// The image as a data URL; the automatic choice takes JPEG for an opaque image when that
		/// is shorter.
		/// </summary>
		public static string SaveBase64Image(HCImage Img, ImageExport Export)
		{
			if (IsJpeg(Export)) return Img.SaveJPEGToBase64(DefaultQuality);
			string Png = Img.SavePNGToBase64(Bits(Export), Export == ImageExport.ImageExportSafePNG8);
			if (Export == ImageExport.ImageExportAuto && IsOpaque(Img))
			{
				string Jpeg = Img.SaveJPEGToBase64(DefaultQuality);
				if (Jpeg.Length < Png.Length) return Jpeg;
			}
			return Png;
		}

		/// <summary>
		/// The image as a JPEG data URL; Quality runs from 0 to 1.
		/// </summary>
		public static string SaveBase64Jpeg(HCImage Img, float Quality)
		{
			return Img.SaveJPEGToBase64(Quality);
		}

		/// <summary>
		/// Saves a JPEG file; Quality runs from 0 to 1.
		/// </summary>
		public static void SaveJpeg(HCImage Img, string Filename, float Quality)
		{
			Img.SaveJPEG(Filename, Quality);
		}
	}
}
