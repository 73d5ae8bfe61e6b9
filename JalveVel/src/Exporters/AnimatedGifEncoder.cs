using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using SolbeRia.Art;

namespace SolbeRia.GIF
{
	/// <summary>
	/// Writes an animated GIF (GIF89a) frame by frame: each frame gets its own 256-colour palette
	/// made by median cut, and is LZW compressed.
	/// </summary>
	internal class AnimatedGifEncoder
	{
		private Stream MyStream;
		private int MyWidth;
		private int MyHeight;
		private int MyDelay;
		private int MyRepeat = -1;
		private bool MyTransparent;
		private HCColor MyTransparentColor;
		private bool MyFirstFrame = true;

		/// <summary>
		/// Starts writing to a new file.
		/// </summary>
		public void Start(string Filename)
		{
			MyStream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
			MyFirstFrame = true;
			WriteText("GIF89a");
		}

		/// <summary>
		/// The time each frame shows, in milliseconds (kept in hundredths of a second).
		/// </summary>
		public void SetDelay(int Milliseconds)
		{
			MyDelay = (int)Math.Round(Milliseconds / 10.0);
		}

		/// <summary>
		/// How often the animation repeats: 0 forever, -1 plays once.
		/// </summary>
		public void SetRepeat(int Count)
		{
			MyRepeat = Count;
		}

		/// <summary>
		/// Pixels of this colour, and pixels that are mostly transparent, are left transparent.
		/// </summary>
		public void SetTransparent(HCColor Color)
		{
			MyTransparent = true;
			MyTransparentColor = Color;
		}

		/// <summary>
		/// Adds a frame; the first frame sets the size of the animation.
		/// </summary>
		public void AddFrame(HCImage Image)
		{
			if (MyFirstFrame)
			{
				MyWidth = Image.Width;
				MyHeight = Image.Height;
				WriteShort(MyWidth);
				WriteShort(MyHeight);
				// No global colour table, 8 bits of colour resolution.
				MyStream.WriteByte(0x70);
				MyStream.WriteByte(0);
				MyStream.WriteByte(0);
				if (MyRepeat >= 0)
				{
					MyStream.Write(new byte[] { 0x21, 0xFF, 11 }, 0, 3);
					WriteText("NETSCAPE2.0");
					MyStream.Write(new byte[] { 3, 1 }, 0, 2);
					WriteShort(MyRepeat);
					MyStream.WriteByte(0);
				}
				MyFirstFrame = false;
			}
			int[] Pixels = GetPixels(Image);
			byte[] Palette;
			int TransparentIndex;
			byte[] Indexes = Quantize(Pixels, out Palette, out TransparentIndex);
			// Graphic control extension: transparent frames are cleared before the next one.
			MyStream.Write(new byte[] { 0x21, 0xF9, 4 }, 0, 3);
			MyStream.WriteByte((byte)(TransparentIndex >= 0 ? 0x09 : 0x00));
			WriteShort(MyDelay);
			MyStream.WriteByte((byte)Math.Max(0, TransparentIndex));
			MyStream.WriteByte(0);
			// Image descriptor with a local table of 256 colours.
			MyStream.WriteByte(0x2C);
			WriteShort(0);
			WriteShort(0);
			WriteShort(MyWidth);
			WriteShort(MyHeight);
			MyStream.WriteByte(0x87);
			MyStream.Write(Palette, 0, Palette.Length);
			WriteLZW(Indexes);
		}

		/// <summary>
		/// Ends the file and closes it.
		/// </summary>
		public void Finish()
		{
			if (MyStream == null) return;
			MyStream.WriteByte(0x3B);
			MyStream.Close();
			MyStream = null;
		}

		private void WriteText(string Text)
		{
			foreach (char C in Text) MyStream.WriteByte((byte)C);
		}

		private void WriteShort(int Value)
		{
			MyStream.WriteByte((byte)(Value & 0xFF));
			MyStream.WriteByte((byte)((Value >> 8) & 0xFF));
		}

		/// <summary>
		/// The image as 0xAARRGGBB values at the animation size; parts outside the image are transparent.
		/// </summary>
		private int[] GetPixels(HCImage Image)
		{
			int[] Source = new int[Image.Width * Image.Height];
			IntPtr Ptr = Image.CreatePointerToData();
			try
			{
				Marshal.Copy(Ptr, Source, 0, Source.Length);
			}
			finally
			{
				Image.ReleasePointerToData();
			}
			if (Image.Width == MyWidth && Image.Height == MyHeight) return Source;
			int[] Result = new int[MyWidth * MyHeight];
			for (int y = 0; y < Math.Min(MyHeight, Image.Height); y++)
			{
				Array.Copy(Source, y * Image.Width, Result, y * MyWidth, Math.Min(MyWidth, Image.Width));
			}
			return Result;
		}

		/// <summary>
		/// Median cut over the colours at 5 bits a channel: the box with the most pixels is split
		/// at the median of its widest channel until there are 256 boxes (255 when a transparent
		/// index is needed); each box gives its mean colour.
		/// </summary>
		private byte[] Quantize(int[] Pixels, out byte[] Palette, out int TransparentIndex)
		{
			int TransparentKey = MyTransparentColor.R << 16 | MyTransparentColor.G << 8 | MyTransparentColor.B;
			bool[] Clear = new bool[Pixels.Length];
			int[] Count = new int[32768];
			bool AnyClear = false;
			for (int i = 0; i < Pixels.Length; i++)
			{
				int P = Pixels[i];
				if (MyTransparent && ((P >> 24 & 0xFF) < 128 || (P & 0xFFFFFF) == TransparentKey))
				{
					Clear[i] = AnyClear = true;
				}
				else
				{
					Count[Key(P)]++;
				}
			}
			List<int> Colours = new List<int>();
			for (int k = 0; k < Count.Length; k++)
			{
				if (Count[k] > 0) Colours.Add(k);
			}
			int MaxBoxes = AnyClear ? 255 : 256;
			List<List<int>> Boxes = new List<List<int>>();
			if (Colours.Count > 0) Boxes.Add(Colours);
			while (Boxes.Count < MaxBoxes)
			{
				int Best = -1;
				long BestPixels = 0;
				for (int b = 0; b < Boxes.Count; b++)
				{
					if (Boxes[b].Count < 2) continue;
					long Total = 0;
					foreach (int k in Boxes[b]) Total += Count[k];
					if (Total > BestPixels)
					{
						BestPixels = Total;
						Best = b;
					}
				}
				if (Best < 0) break;
				List<int> Box = Boxes[Best];
				int Shift = WidestChannel(Box);
				Box.Sort((a, c) => ((a >> Shift) & 31).CompareTo((c >> Shift) & 31));
				long Half = 0;
				int Cut = 1;
				for (int i = 0; i < Box.Count - 1; i++)
				{
					Half += Count[Box[i]];
					Cut = i + 1;
					if (Half * 2 >= BestPixels) break;
				}
				Boxes[Best] = Box.GetRange(0, Cut);
				Boxes.Add(Box.GetRange(Cut, Box.Count - Cut));
			}
			Palette = new byte[768];
			int[] Map = new int[32768];
			for (int b = 0; b < Boxes.Count; b++)
			{
				long R = 0, G = 0, B = 0, N = 0;
				foreach (int k in Boxes[b])
				{
					R += ((k >> 10) & 31) * Count[k];
					G += ((k >> 5) & 31) * Count[k];
					B += (k & 31) * Count[k];
					N += Count[k];
					Map[k] = b;
				}
				Palette[b * 3] = (byte)(R * 255 / (31 * N));
				Palette[b * 3 + 1] = (byte)(G * 255 / (31 * N));
				Palette[b * 3 + 2] = (byte)(B * 255 / (31 * N));
			}
			TransparentIndex = AnyClear ? Boxes.Count : -1;
			byte[] Indexes = new byte[Pixels.Length];
			for (int i = 0; i < Pixels.Length; i++)
			{
				Indexes[i] = (byte)(Clear[i] ? TransparentIndex : Map[Key(Pixels[i])]);
			}
			return Indexes;
		}

		private static int Key(int P)
		{
			return ((P >> 19) & 31) << 10 | ((P >> 11) & 31) << 5 | ((P >> 3) & 31);
		}

		/// <summary>
		/// The bit shift of the channel (red 10, green 5, blue 0) with the widest range in the box.
		/// </summary>
		private static int WidestChannel(List<int> Box)
		{
			int BestShift = 0, BestRange = -1;
			for (int Shift = 0; Shift <= 10; Shift += 5)
			{
				int Min = 31, Max = 0;
				foreach (int k in Box)
				{
					int V = (k >> Shift) & 31;
					if (V < Min) Min = V;
					if (V > Max) Max = V;
				}
				if (Max - Min > BestRange)
				{
					BestRange = Max - Min;
					BestShift = Shift;
				}
			}
			return BestShift;
		}

		/// <summary>
		/// Writes the indexes LZW compressed (8-bit minimum code size) in data sub-blocks.
		/// </summary>
		private void WriteLZW(byte[] Indexes)
		{
			const int ClearCode = 256, EndCode = 257;
			List<byte> Output = new List<byte>();
			int Bits = 0, BitCount = 0;
			int CodeSize = 9, Next = 258;
			Dictionary<int, int> Table = new Dictionary<int, int>();
			Action<int> Emit = Code =>
			{
				Bits |= Code << BitCount;
				BitCount += CodeSize;
				while (BitCount >= 8)
				{
					Output.Add((byte)(Bits & 0xFF));
					Bits >>= 8;
					BitCount -= 8;
				}
			};
			Emit(ClearCode);
			int Prefix = -1;
			foreach (byte Index in Indexes)
			{
				if (Prefix < 0)
				{
					Prefix = Index;
					continue;
				}
				int Entry = Prefix << 8 | Index;
				int Found;
				if (Table.TryGetValue(Entry, out Found))
				{
					Prefix = Found;
					continue;
				}
				Emit(Prefix);
				if (Next < 4096)
				{
					Table[Entry] = Next++;
					if (Next > (1 << CodeSize) && CodeSize < 12) CodeSize++;
				}
				else
				{
					Emit(ClearCode);
					Table.Clear();
					Next = 258;
					CodeSize = 9;
				}
				Prefix = Index;
			}
			if (Prefix >= 0) Emit(Prefix);
			Emit(EndCode);
			if (BitCount > 0) Output.Add((byte)(Bits & 0xFF));
			MyStream.WriteByte(8);
			for (int i = 0; i < Output.Count; i += 255)
			{
				int Length = Math.Min(255, Output.Count - i);
				MyStream.WriteByte((byte)Length);
				MyStream.Write(Output.GetRange(i, Length).ToArray(), 0, Length);
			}
			MyStream.WriteByte(0);
		}
	}
}
