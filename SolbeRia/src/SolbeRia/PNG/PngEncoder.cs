/*
 * Turns an array of pixels into a complete PNG file held in memory. pngEncode writes the
 * signature, IHDR, then PLTE and an optional tRNS for indexed images, then a single IDAT holding
 * every row deflated in one piece, and IEND. GetRows builds the filtered scanlines, Compress
 * deflates them, and WriteChunk frames each chunk. The constructor sets all fields and nothing
 * changes them later.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip.Compression;
using SolbeRia.Art;

namespace SolbeRia.PNG
{
	/// <summary>
	/// Writes a PNG file. With 8 bits the pixels are indexes into the palette (colour type 3, with
	/// a tRNS chunk when an entry is not opaque); otherwise they are packed ARGB ints (colour type
	/// 6).
	/// </summary>
	internal class PngEncoder
	{
		private int[] MyPixels;
		private int MyWidth;
		private int MyHeight;
		private int MyBits;
		private HCColor[] MyPalette;

		public PngEncoder(int[] NewPixels, int NewWidth, int NewHeight, int NewBits)
			: this(NewPixels, NewWidth, NewHeight, NewBits, null) { }

		public PngEncoder(int[] NewPixels, int NewWidth, int NewHeight, int NewBits, HCColor[] NewPalette)
		{
			MyPixels = NewPixels;
			MyWidth = NewWidth;
			MyHeight = NewHeight;
			MyBits = NewBits;
			MyPalette = NewPalette;
		}

		/// <summary>
		/// Eight bits without a palette falls through to the ARGB path.
		/// </summary>
		private bool Indexed { get { return MyBits == 8 && MyPalette != null; } }

		public byte[] pngEncode()
		{
			MemoryStream Out = new MemoryStream();
			Out.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);

			byte[] Header = new byte[13];
			SetInt(Header, 0, MyWidth);
			SetInt(Header, 4, MyHeight);
			// Bit depth 8 with colour type 3 or 6; the compression, filter and interlace bytes
			// stay zero.
			Header[8] = 8;
			Header[9] = (byte)(Indexed ? 3 : 6);
			WriteChunk(Out, "IHDR", Header);

			if (Indexed)
			{
				WritePalette(Out);
			}
			WriteChunk(Out, "IDAT", Compress(GetRows()));
			WriteChunk(Out, "IEND", new byte[0]);
			return Out.ToArray();
		}

		/// <summary>
		/// Only the entries up to the highest index in use are written.
		/// </summary>
		private void WritePalette(MemoryStream Out)
		{
			// Starting at 1 always writes at least one entry. For example, if the highest pixel
			// index is 4, Count becomes 5, capped at the palette length.
			int Count = 1;
			for (int i = 0; i < MyPixels.Length; i++)
			{
				if (MyPixels[i] + 1 > Count)
				{
					Count = MyPixels[i] + 1;
				}
			}
			if (Count > MyPalette.Length)
			{
				Count = MyPalette.Length;
			}
			byte[] Colors = new byte[Count * 3];
			byte[] Alpha = new byte[Count];
			int AlphaCount = 0;
			for (int i = 0; i < Count; i++)
			{
				HCColor C = MyPalette[i];
				Colors[i * 3] = (byte)C.R;
				Colors[i * 3 + 1] = (byte)C.G;
				Colors[i * 3 + 2] = (byte)C.B;
				Alpha[i] = (byte)C.A;
				if (Alpha[i] != 255)
				{
					// tRNS stops at the last entry that is not opaque. For example, if only
					// entries 0 and 2 are translucent, three alpha bytes are written, and PNG
					// treats the missing entries as opaque.
					AlphaCount = i + 1;
				}
			}
			WriteChunk(Out, "PLTE", Colors);
			if (AlphaCount > 0)
			{
				byte[] Trns = new byte[AlphaCount];
				System.Array.Copy(Alpha, Trns, AlphaCount);
				WriteChunk(Out, "tRNS", Trns);
			}
		}

		/// <summary>
		/// Index rows use no filter; RGBA rows use the Sub filter, each byte minus the same channel
		/// of the pixel to its left.
		/// </summary>
		private byte[] GetRows()
		{
			int BytesPerPixel = Indexed ? 1 : 4;
			int RowLength = MyWidth * BytesPerPixel + 1;
			byte[] Rows = new byte[RowLength * MyHeight];
			int Pos = 0;
			for (int y = 0; y < MyHeight; y++)
			{
				int Start = Pos;
				// Filter type 0 is None and 1 is Sub.
				Rows[Pos++] = (byte)(Indexed ? 0 : 1);
				for (int x = 0; x < MyWidth; x++)
				{
					int P = MyPixels[y * MyWidth + x];
					if (Indexed)
					{
						Rows[Pos++] = (byte)P;
					}
					else
					{
						// Packed ARGB is written in PNG's R, G, B, A order.
						Rows[Pos++] = (byte)(P >> 16);
						Rows[Pos++] = (byte)(P >> 8);
						Rows[Pos++] = (byte)P;
						Rows[Pos++] = (byte)(P >> 24);
					}
				}
				if (!Indexed)
				{
					// Going right to left means each byte is reduced by its left neighbour's
					// unfiltered value. Stopping above 4 leaves the first pixel (bytes 1 to 4)
					// raw. For example, width 2 gives RowLength 9, and i runs from 8 down to 5.
					for (int i = RowLength - 1; i > 4; i--)
					{
						Rows[Start + i] = (byte)(Rows[Start + i] - Rows[Start + i - 4]);
					}
				}
			}
			return Rows;
		}

		private static byte[] Compress(byte[] Data)
		{
			Deflater D = new Deflater(Deflater.BEST_COMPRESSION);
			D.SetInput(Data);
			// Finish must come before the loop, or IsFinished never turns true. Deflater writes
			// the zlib wrapper that IDAT requires.
			D.Finish();
			MemoryStream Out = new MemoryStream();
			byte[] Buffer = new byte[65536];
			while (!D.IsFinished)
			{
				int Count = D.Deflate(Buffer);
				Out.Write(Buffer, 0, Count);
			}
			return Out.ToArray();
		}

		private static void WriteChunk(MemoryStream Out, string Type, byte[] Data)
		{
			byte[] Head = new byte[8];
			SetInt(Head, 0, Data.Length);
			for (int i = 0; i < 4; i++)
			{
				Head[4 + i] = (byte)Type[i];
			}
			Crc32 Crc = new Crc32();
			// The CRC covers the type and the data but not the length.
			Crc.Update(new System.ArraySegment<byte>(Head, 4, 4));
			Crc.Update(Data);
			byte[] Tail = new byte[4];
			// All PNG integers are big-endian.
			SetInt(Tail, 0, (int)Crc.Value);
			Out.Write(Head, 0, 8);
			Out.Write(Data, 0, Data.Length);
			Out.Write(Tail, 0, 4);
		}

		private static void SetInt(byte[] Target, int Offset, int Value)
		{
			Target[Offset] = (byte)(Value >> 24);
			Target[Offset + 1] = (byte)(Value >> 16);
			Target[Offset + 2] = (byte)(Value >> 8);
			Target[Offset + 3] = (byte)Value;
		}
	}
}
