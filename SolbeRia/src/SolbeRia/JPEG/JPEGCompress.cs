/*
 * Encodes an image as JPEG, either into a file or into a base64 data URL, through one private
 * stream writer that clamps the quality and picks the system's JPEG encoder.
 */
using System;
using System.Drawing.Imaging;
using System.IO;

namespace SolbeRia.JPEG
{
	/// <summary>
	/// Saves images as JPEG at a quality from 0 to 100.
	/// </summary>
	public class JPEGCompress
	{
		public static void Save(HCImage Image, string Location, float Quality)
		{
			using (FileStream FS = HCIO.FileOpenWrite(Location))
			{
				Save(Image, FS, Quality);
			}
		}

		/// <summary>
		/// Returns a data URL, "data:image/jpeg;base64," followed by the encoded file.
		/// </summary>
		public static string SaveToBase64(HCImage Image, float Quality)
		{
			using (MemoryStream MS = new MemoryStream())
			{
				Save(Image, MS, Quality);
				return "data:image/jpeg;base64," + Convert.ToBase64String(MS.ToArray());
			}
		}

		private static void Save(HCImage Image, Stream Target, float Quality)
		{
			// Quality is rounded, then clamped to 0–100: 104.6 gives 100 and -3 gives 0.
			long Level = (long)Math.Max(0, Math.Min(100, Math.Round(Quality)));
			ImageCodecInfo Codec = null;
			ImageCodecInfo[] Encoders = ImageCodecInfo.GetImageEncoders();
			for (int i = 0; i < Encoders.Length; i++)
			{
				// The loop does not stop at a match, so if several encoders report image/jpeg, the
				// last one is used.
				if (Encoders[i].MimeType == "image/jpeg")
				{
					Codec = Encoders[i];
				}
			}
			// Without a JPEG encoder the image is saved with default JPEG settings, and Quality is
			// ignored.
			if (Codec == null)
			{
				Image.ToNative().Save(Target, ImageFormat.Jpeg);
				return;
			}
			using (EncoderParameters Parameters = new EncoderParameters(1))
			{
				Parameters.Param[0] = new EncoderParameter(Encoder.Quality, Level);
				Image.ToNative().Save(Target, Codec, Parameters);
			}
		}
	}
}
