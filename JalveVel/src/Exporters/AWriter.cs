using System;
using System.IO;
using System.Text;
using QuataRex.Utilities;

namespace JalveVel.Exporters
{
	/// <summary>
	/// Mixes sounds placed at given times into one 16-bit stereo track as long as the exported
	/// frames, and saves it as a WAV file.
	/// </summary>
	internal class AWriter
	{
		private const int Channels = 2;
		private int[] MyMix;
		private uint MySampleRate;
		private bool MyError;

		/// <summary>
		/// The track lasts FrameCount frames at FrameRate frames per second, at SampleRate samples
		/// per second.
		/// </summary>
		public AWriter(int FrameCount, int FrameRate, uint SampleRate)
		{
			MySampleRate = SampleRate;
			if (FrameRate <= 0 || SampleRate == 0 || FrameCount < 0)
			{
				MyError = true;
				return;
			}
			try
			{
				long Samples = (long)Math.Ceiling((double)FrameCount * SampleRate / FrameRate);
				MyMix = new int[Samples * Channels];
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				MyError = true;
			}
		}

		/// <summary>
		/// True when the track could not be made; nothing else works then.
		/// </summary>
		public bool Error { get { return MyError; } }

		public uint SampleRate { get { return MySampleRate; } }

		/// <summary>
		/// The number of sample frames (one sample per channel) in the track.
		/// </summary>
		public int Length { get { return MyMix == null ? 0 : MyMix.Length / Channels; } }

		/// <summary>
		/// Adds the whole sound, starting Time seconds into the track.
		/// </summary>
		public void AddSound(double Time, WaveFile Wave)
		{
			AddSound(Time, -1, false, Wave);
		}

		/// <summary>
		/// Adds the sound at Time seconds for Duration seconds: repeated to fill the time when Loop
		/// is set, otherwise played once and cut off at Duration. A negative Duration plays it once
		/// whole.
		/// </summary>
		public void AddSound(double Time, double Duration, bool Loop, WaveFile Wave)
		{
			if (MyError || Wave == null || Time < 0) return;
			short[] Data = Wave.GetData();
			int WaveChannels = Wave.Format.Channels;
			if (Data == null || WaveChannels == 0 || Wave.Format.SamplesPerSec == 0) return;
			long WaveFrames = Data.Length / WaveChannels;
			if (WaveFrames == 0) return;
			// Source frames per output frame; the source is read at fractional positions and
			// blended linearly between neighbours.
			double Step = (double)Wave.Format.SamplesPerSec / MySampleRate;
			long Start = (long)Math.Round(Time * MySampleRate);
			long Count = (long)Math.Ceiling(WaveFrames / Step);
			if (Duration >= 0)
			{
				long Limit = (long)Math.Round(Duration * MySampleRate);
				Count = Loop ? Limit : Math.Min(Count, Limit);
			}
			long Total = Length;
			for (long i = 0; i < Count && Start + i < Total; i++)
			{
				double Pos = i * Step;
				if (Pos >= WaveFrames)
				{
					if (!Loop) break;
					Pos %= WaveFrames;
				}
				long P0 = (long)Pos;
				long P1 = P0 + 1 < WaveFrames ? P0 + 1 : (Loop ? 0 : P0);
				double F = Pos - P0;
				long Out = (Start + i) * Channels;
				for (int c = 0; c < Channels; c++)
				{
					// Mono plays on both sides; past two channels only the first two are used.
					int Ch = c < WaveChannels ? c : 0;
					double V = Data[P0 * WaveChannels + Ch] * (1 - F) + Data[P1 * WaveChannels + Ch] * F;
					MyMix[Out + c] += (int)Math.Round(V);
				}
			}
		}

		/// <summary>
		/// Gives Count sample frames from Start as 16-bit little-endian stereo bytes, clipped.
		/// </summary>
		public byte[] GetBytes(int Start, int Count)
		{
			Count = Math.Max(0, Math.Min(Count, Length - Start));
			byte[] Result = new byte[Count * Channels * 2];
			for (int i = 0; i < Count * Channels; i++)
			{
				int V = Math.Max(short.MinValue, Math.Min(short.MaxValue, MyMix[Start * Channels + i]));
				Result[i * 2] = (byte)(V & 0xFF);
				Result[i * 2 + 1] = (byte)((V >> 8) & 0xFF);
			}
			return Result;
		}

		/// <summary>
		/// Writes the WAVEFORMATEX of the track: PCM, 2 channels, 16 bits.
		/// </summary>
		public void WriteFormat(BinaryWriter W)
		{
			W.Write((ushort)1);
			W.Write((ushort)Channels);
			W.Write(MySampleRate);
			W.Write(MySampleRate * Channels * 2);
			W.Write((ushort)(Channels * 2));
			W.Write((ushort)16);
		}

		/// <summary>
		/// Saves the track as a WAV file.
		/// </summary>
		public void Save(string Filename)
		{
			if (MyError) return;
			byte[] Bytes = GetBytes(0, Length);
			using (BinaryWriter W = new BinaryWriter(File.Create(Filename)))
			{
				W.Write(Encoding.ASCII.GetBytes("RIFF"));
				W.Write((uint)(36 + Bytes.Length));
				W.Write(Encoding.ASCII.GetBytes("WAVE"));
				W.Write(Encoding.ASCII.GetBytes("fmt "));
				W.Write((uint)16);
				WriteFormat(W);
				W.Write(Encoding.ASCII.GetBytes("data"));
				W.Write((uint)Bytes.Length);
				W.Write(Bytes);
			}
		}
	}
}
