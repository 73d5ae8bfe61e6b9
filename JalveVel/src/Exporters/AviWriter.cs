using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Exporters
{
	/// <summary>
	/// Writes an AVI file: uncompressed 24-bit frames as they are added, then the mixed sound track
	/// (16-bit stereo PCM) and the index when the file is closed.
	/// </summary>
	internal class AviWriter
	{
		private BinaryWriter MyWriter;
		private AWriter MySound;
		private int MyWidth;
		private int MyHeight;
		private int MyFrameRate;
		private int MyFrames;
		private int MyFrameSize;
		private long MyMoviStart;
		private List<uint[]> MyIndex = new List<uint[]>();
		private bool MyError;

		/// <summary>
		/// Creates the file for FrameCount frames of Width x Height at FrameRate frames per second,
		/// with sound at SampleRate; on failure tells the user and sets Error.
		/// </summary>
		public AviWriter(HCForm NewParent, string Filename, int Width, int Height, int FrameCount, int FrameRate, uint SampleRate)
		{
			MyWidth = Width;
			MyHeight = Height;
			MyFrameRate = FrameRate;
			// Rows of a DIB are padded to a multiple of four bytes.
			MyFrameSize = ((Width * 3 + 3) & ~3) * Height;
			MySound = new AWriter(FrameCount, FrameRate, SampleRate);
			if (MySound.Error || Width <= 0 || Height <= 0)
			{
				MyError = true;
				MessageForm.Show(NewParent, Lang.Get("ErrorSaveAVI") + "\r\n\r\n" + Filename, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return;
			}
			try
			{
				MyWriter = new BinaryWriter(File.Create(Filename));
				WriteHeaders(FrameCount);
				MyMoviStart = MyWriter.BaseStream.Position - 4;
			}
			catch (Exception ex)
			{
				MyError = true;
				if (MyWriter != null) MyWriter.Close();
				MyWriter = null;
				MessageForm.Show(NewParent, Lang.Get("ErrorSaveAVI") + "\r\n\r\n" + Filename + "\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
			}
		}

		public bool Error { get { return MyError; } }

		private void Id(string FourCC)
		{
			MyWriter.Write(Encoding.ASCII.GetBytes(FourCC));
		}

		/// <summary>
		/// Writes everything before the frames, up to the 'movi' list's type; the sizes that depend
		/// on the data are written again by close.
		/// </summary>
		private void WriteHeaders(int Frames)
		{
			uint AudioBlock = 4;
			uint AudioBytes = MySound.SampleRate * AudioBlock;
			Id("RIFF"); MyWriter.Write((uint)0); Id("AVI ");
			Id("LIST"); MyWriter.Write((uint)(4 + 64 + 12 + 64 + 48 + 12 + 64 + 26)); Id("hdrl");
			Id("avih"); MyWriter.Write((uint)56);
			MyWriter.Write((uint)(1000000 / Math.Max(1, MyFrameRate)));
			MyWriter.Write((uint)(MyFrameSize * MyFrameRate + AudioBytes));
			MyWriter.Write((uint)0);
			MyWriter.Write((uint)0x10); // AVIF_HASINDEX
			MyWriter.Write((uint)Frames);
			MyWriter.Write((uint)0);
			MyWriter.Write((uint)2);
			MyWriter.Write((uint)MyFrameSize);
			MyWriter.Write((uint)MyWidth);
			MyWriter.Write((uint)MyHeight);
			for (int i = 0; i < 4; i++) MyWriter.Write((uint)0);
			// Video stream
			Id("LIST"); MyWriter.Write((uint)(4 + 64 + 48)); Id("strl");
			Id("strh"); MyWriter.Write((uint)56);
			Id("vids"); Id("DIB ");
			MyWriter.Write((uint)0); MyWriter.Write((ushort)0); MyWriter.Write((ushort)0); MyWriter.Write((uint)0);
			MyWriter.Write((uint)1); MyWriter.Write((uint)MyFrameRate); MyWriter.Write((uint)0); MyWriter.Write((uint)Frames);
			MyWriter.Write((uint)MyFrameSize); MyWriter.Write(-1); MyWriter.Write((uint)0);
			MyWriter.Write((short)0); MyWriter.Write((short)0); MyWriter.Write((short)MyWidth); MyWriter.Write((short)MyHeight);
			Id("strf"); MyWriter.Write((uint)40);
			MyWriter.Write((uint)40); MyWriter.Write(MyWidth); MyWriter.Write(MyHeight);
			MyWriter.Write((ushort)1); MyWriter.Write((ushort)24); MyWriter.Write((uint)0); MyWriter.Write((uint)MyFrameSize);
			MyWriter.Write(0); MyWriter.Write(0); MyWriter.Write((uint)0); MyWriter.Write((uint)0);
			// Sound stream: one block is one stereo 16-bit sample frame.
			Id("LIST"); MyWriter.Write((uint)(4 + 64 + 26)); Id("strl");
			Id("strh"); MyWriter.Write((uint)56);
			Id("auds"); MyWriter.Write((uint)0);
			MyWriter.Write((uint)0); MyWriter.Write((ushort)0); MyWriter.Write((ushort)0); MyWriter.Write((uint)0);
			MyWriter.Write(AudioBlock); MyWriter.Write(AudioBytes); MyWriter.Write((uint)0); MyWriter.Write((uint)MySound.Length);
			MyWriter.Write(AudioBytes); MyWriter.Write(-1); MyWriter.Write(AudioBlock);
			MyWriter.Write((short)0); MyWriter.Write((short)0); MyWriter.Write((short)0); MyWriter.Write((short)0);
			Id("strf"); MyWriter.Write((uint)18);
			MySound.WriteFormat(MyWriter);
			MyWriter.Write((ushort)0);
			Id("LIST"); MyWriter.Write((uint)0); Id("movi");
		}

		private void WriteChunk(string FourCC, byte[] Data, uint Flags)
		{
			MyIndex.Add(new uint[] { BitConverter.ToUInt32(Encoding.ASCII.GetBytes(FourCC), 0), Flags, (uint)(MyWriter.BaseStream.Position - MyMoviStart), (uint)Data.Length });
			Id(FourCC);
			MyWriter.Write((uint)Data.Length);
			MyWriter.Write(Data);
			if ((Data.Length & 1) == 1) MyWriter.Write((byte)0);
		}

		/// <summary>
		/// Appends a frame; the image is drawn over black where it is transparent.
		/// </summary>
		public void AddImage(HCImage Image)
		{
			if (MyError) return;
			int W = Math.Min(MyWidth, Image.Width);
			int H = Math.Min(MyHeight, Image.Height);
			byte[] Source = new byte[Image.BytesPerRow * Image.Height];
			IntPtr Ptr = Image.CreatePointerToData();
			try
			{
				Marshal.Copy(Ptr, Source, 0, Source.Length);
			}
			finally
			{
				Image.ReleasePointerToData();
			}
			int Row = (MyWidth * 3 + 3) & ~3;
			byte[] Frame = new byte[MyFrameSize];
			for (int y = 0; y < H; y++)
			{
				// DIB rows run from the bottom up.
				int S = y * Image.BytesPerRow;
				int D = (MyHeight - 1 - y) * Row;
				for (int x = 0; x < W; x++, S += 4, D += 3)
				{
					int A = Source[S + 3];
					Frame[D] = (byte)(Source[S] * A / 255);
					Frame[D + 1] = (byte)(Source[S + 1] * A / 255);
					Frame[D + 2] = (byte)(Source[S + 2] * A / 255);
				}
			}
			WriteChunk("00db", Frame, 0x10); // AVIIF_KEYFRAME
			MyFrames++;
		}

		/// <summary>
		/// Adds the whole sound at Time seconds.
		/// </summary>
		public void AddSound(double Time, WaveFile Wave)
		{
			MySound.AddSound(Time, Wave);
		}

		/// <summary>
		/// Adds the sound at Time seconds for Duration seconds, repeated when Loop is set.
		/// </summary>
		public void AddSound(double Time, double Duration, bool Loop, WaveFile Wave)
		{
			MySound.AddSound(Time, Duration, Loop, Wave);
		}

		/// <summary>
		/// Writes the sound track in one-second chunks and the index, fixes the sizes and counts in
		/// the headers and closes the file.
		/// </summary>
		public void close()
		{
			if (MyError || MyWriter == null) return;
			int Second = (int)MySound.SampleRate;
			for (int Start = 0; Start < MySound.Length; Start += Second)
			{
				WriteChunk("01wb", MySound.GetBytes(Start, Second), 0x10);
			}
			long MoviEnd = MyWriter.BaseStream.Position;
			Id("idx1");
			MyWriter.Write((uint)(MyIndex.Count * 16));
			foreach (uint[] Entry in MyIndex)
			{
				foreach (uint Value in Entry) MyWriter.Write(Value);
			}
			long End = MyWriter.BaseStream.Position;
			MyWriter.Seek(0, SeekOrigin.Begin);
			WriteHeaders(MyFrames);
			MyWriter.Seek(4, SeekOrigin.Begin);
			MyWriter.Write((uint)(End - 8));
			MyWriter.Seek((int)MyMoviStart - 4, SeekOrigin.Begin);
			MyWriter.Write((uint)(MoviEnd - MyMoviStart));
			MyWriter.Close();
			MyWriter = null;
		}
	}
}
