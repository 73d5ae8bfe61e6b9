using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuataRex.Utilities
{
	/// <summary>
	/// Reads a WAV file: its format, its samples as 16-bit values (channels interleaved) and
	/// waveform outlines for drawing.
	/// </summary>
	public class WaveFile
	{
		/// <summary>
		/// The format chunk of a WAV file.
		/// </summary>
		public class WaveFormat
		{
			public ushort FormatTag;
			public ushort Channels;
			public uint SamplesPerSec;
			public ushort BitsPerSample;
		}

		/// <summary>
		/// Points per second of sound that GetDrawData gives.
		/// </summary>
		private const int PointsPerSecond = 48;

		private WaveFormat MyFormat = new WaveFormat();
		private short[] MyData;

		/// <summary>
		/// Reads the whole file; throws when it is not a PCM or float WAV file.
		/// </summary>
		public WaveFile(string Filename)
		{
			using (BinaryReader R = new BinaryReader(File.OpenRead(Filename)))
			{
				if (ReadId(R) != "RIFF") throw new InvalidDataException(Filename + " is not a WAV file.");
				R.ReadUInt32();
				if (ReadId(R) != "WAVE") throw new InvalidDataException(Filename + " is not a WAV file.");
				long Length = R.BaseStream.Length;
				while (R.BaseStream.Position + 8 <= Length)
				{
					string Id = ReadId(R);
					long Size = R.ReadUInt32();
					long Next = R.BaseStream.Position + Size + (Size & 1);
					if (Id == "fmt ")
					{
						MyFormat.FormatTag = R.ReadUInt16();
						MyFormat.Channels = R.ReadUInt16();
						MyFormat.SamplesPerSec = R.ReadUInt32();
						R.ReadUInt32();
						R.ReadUInt16();
						MyFormat.BitsPerSample = R.ReadUInt16();
						// WAVE_FORMAT_EXTENSIBLE keeps the real format tag at the start of its sub-format.
						if (MyFormat.FormatTag == 0xFFFE && Size >= 26)
						{
							R.ReadBytes(8);
							MyFormat.FormatTag = R.ReadUInt16();
						}
					}
					else if (Id == "data")
					{
						// A file still being written may give a size past its end.
						Size = Math.Min(Size, Length - R.BaseStream.Position);
						MyData = ToSamples(R.ReadBytes((int)Size));
					}
					R.BaseStream.Position = Next;
				}
			}
			if (MyData == null || MyFormat.Channels == 0 || MyFormat.SamplesPerSec == 0)
			{
				throw new InvalidDataException(Filename + " has no readable sound.");
			}
		}

		private static string ReadId(BinaryReader R)
		{
			return Encoding.ASCII.GetString(R.ReadBytes(4));
		}

		/// <summary>
		/// Turns the data chunk into 16-bit samples: 8, 16, 24 and 32-bit PCM, 32 and 64-bit float.
		/// </summary>
		private short[] ToSamples(byte[] Bytes)
		{
			int Width = MyFormat.BitsPerSample / 8;
			bool Float = MyFormat.FormatTag == 3;
			if (MyFormat.FormatTag != 1 && !Float) throw new InvalidDataException("WAV format " + MyFormat.FormatTag + " is not supported.");
			if (Width < 1 || Width > 8) throw new InvalidDataException("WAV sample size " + MyFormat.BitsPerSample + " is not supported.");
			short[] Result = new short[Bytes.Length / Width];
			for (int i = 0; i < Result.Length; i++)
			{
				int P = i * Width;
				if (Float)
				{
					double V = Width == 8 ? BitConverter.ToDouble(Bytes, P) : BitConverter.ToSingle(Bytes, P);
					Result[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(V * 32767)));
				}
				else if (Width == 1)
				{
					Result[i] = (short)((Bytes[P] - 128) << 8);
				}
				else
				{
					// Little-endian: the top two bytes hold the 16 most significant bits.
					Result[i] = (short)(Bytes[P + Width - 2] | (Bytes[P + Width - 1] << 8));
				}
			}
			return Result;
		}

		public WaveFormat Format
		{
			get { return MyFormat; }
		}

		/// <summary>
		/// The samples, channels interleaved.
		/// </summary>
		public short[] GetData()
		{
			return MyData;
		}

		/// <summary>
		/// The length of the sound in seconds.
		/// </summary>
		private double Seconds
		{
			get { return (double)MyData.Length / (MyFormat.SamplesPerSec * MyFormat.Channels); }
		}

		/// <summary>
		/// The waveform at 48 points per second; Seconds is set to the length of the sound.
		/// </summary>
		public List<int> GetDrawData(ref double Seconds)
		{
			Seconds = this.Seconds;
			return GetDrawData((int)Math.Max(2, Math.Ceiling(Seconds * PointsPerSecond)));
		}

		/// <summary>
		/// The waveform in 600 points; Length is set to the length of the sound in seconds.
		/// </summary>
		public List<int> GetDrawData600(ref double Length)
		{
			Length = Seconds;
			return GetDrawData(600);
		}

		/// <summary>
		/// Splits the sound into Count parts and gives for each the peak on a 0 to 200 scale, 100
		/// being silence and 0 the top; parts alternate between the highest and the lowest sample,
		/// so the line zigzags through the sound's outline.
		/// </summary>
		private List<int> GetDrawData(int Count)
		{
			List<int> Result = new List<int>(Count);
			int Frames = MyData.Length / MyFormat.Channels;
			for (int i = 0; i < Count; i++)
			{
				int Start = (int)((long)i * Frames / Count) * MyFormat.Channels;
				int End = (int)((long)(i + 1) * Frames / Count) * MyFormat.Channels;
				int Peak = 0;
				for (int s = Start; s < End; s++)
				{
					if (i % 2 == 0 ? MyData[s] > Peak : MyData[s] < Peak) Peak = MyData[s];
				}
				Result.Add(100 - (int)Math.Round(Peak * 100.0 / 32768));
			}
			return Result;
		}
	}
}
