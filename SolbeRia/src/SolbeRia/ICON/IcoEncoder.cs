using System.Drawing;
using System.IO;

namespace SolbeRia.ICON
{
	/// <summary>
	/// Writes an image as a one-entry .ico file: a 32-bit BGRA bitmap plus the AND mask, which
	/// marks fully transparent pixels. Sides of 256 or more are stored as 0, as the format asks.
	/// </summary>
	public class IcoEncoder
	{
		public static void Save(HCImage Image, string Location)
		{
			Bitmap B = Image.ToNative();
			int W = B.Width;
			int H = B.Height;
			int MaskRow = ((W + 31) / 32) * 4;
			int DataSize = 40 + W * H * 4 + MaskRow * H;

			using (FileStream FS = HCIO.FileOpenWrite(Location))
			using (BinaryWriter Out = new BinaryWriter(FS))
			{
				Out.Write((short)0);
				Out.Write((short)1);
				Out.Write((short)1);
				Out.Write((byte)(W >= 256 ? 0 : W));
				Out.Write((byte)(H >= 256 ? 0 : H));
				Out.Write((byte)0);
				Out.Write((byte)0);
				Out.Write((short)1);
				Out.Write((short)32);
				Out.Write(DataSize);
				Out.Write(22);

				Out.Write(40);
				Out.Write(W);
				Out.Write(H * 2);
				Out.Write((short)1);
				Out.Write((short)32);
				Out.Write(0);
				Out.Write(W * H * 4 + MaskRow * H);
				Out.Write(0);
				Out.Write(0);
				Out.Write(0);
				Out.Write(0);

				byte[] Mask = new byte[MaskRow * H];
				// Both the pixels and the mask are stored bottom row first.
				for (int y = H - 1; y >= 0; y--)
				{
					int Row = (H - 1 - y) * MaskRow;
					for (int x = 0; x < W; x++)
					{
						Color C = B.GetPixel(x, y);
						Out.Write(C.B);
						Out.Write(C.G);
						Out.Write(C.R);
						Out.Write(C.A);
						if (C.A == 0)
						{
							Mask[Row + x / 8] |= (byte)(0x80 >> (x % 8));
						}
					}
				}
				Out.Write(Mask);
			}
		}
	}
}
