// Stand-in for the sound output device, which is not on this machine: nothing is heard, but play state, volume and position are kept.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using SolbeRia.Languages;

namespace QuataRex.AudioVideo
{
	/// <summary>
	/// Plays one sound (mp3 or WAV). The position advances with the clock while playing and stops
	/// at the end of the sound, or starts over when looping.
	/// </summary>
	public class AudioPlayer : IDisposable
	{
		private static Stopwatch MyClock;

		private bool MyHasSound;
		private double MyDuration;
		private string MyError;
		private bool MyPlaying;
		private bool MyLoop;
		private double MyPosition;
		private double MyMark;
		private int MyVolume = 100;

		/// <summary>
		/// Starts the shared clock the players measure their positions by.
		/// </summary>
		public static void PreloadAudio()
		{
			if (MyClock == null) MyClock = Stopwatch.StartNew();
		}

		private static double Now
		{
			get
			{
				PreloadAudio();
				return MyClock.Elapsed.TotalSeconds;
			}
		}

		/// <summary>
		/// A player with no sound; it never plays.
		/// </summary>
		public AudioPlayer()
		{
		}

		/// <summary>
		/// A player for the bytes of an mp3 or WAV file.
		/// </summary>
		public AudioPlayer(byte[] Sound)
		{
			Load(Sound);
		}

		/// <summary>
		/// A player for an mp3 or WAV file.
		/// </summary>
		public AudioPlayer(string Filename)
		{
			try
			{
				Load(File.ReadAllBytes(Filename));
			}
			catch (Exception e)
			{
				MyError = Lang.Get("ErrorSound") + " " + e.Message;
			}
		}

		private void Load(byte[] Sound)
		{
			if (Sound == null || Sound.Length == 0)
			{
				MyError = Lang.Get("ErrorSound");
				return;
			}
			MyHasSound = true;
			MyDuration = Encoding.ASCII.GetString(Sound, 0, Math.Min(4, Sound.Length)) == "RIFF" ? WavDuration(Sound) : Mp3Duration(Sound);
		}

		/// <summary>
		/// The data chunk's size over the bytes per second of the format chunk.
		/// </summary>
		private static double WavDuration(byte[] B)
		{
			uint BytesPerSecond = 0;
			int P = 12;
			while (P + 8 <= B.Length)
			{
				string Id = Encoding.ASCII.GetString(B, P, 4);
				long Size = BitConverter.ToUInt32(B, P + 4);
				if (Id == "fmt " && P + 16 <= B.Length) BytesPerSecond = BitConverter.ToUInt32(B, P + 16);
				if (Id == "data" && BytesPerSecond > 0) return Math.Min(Size, B.Length - P - 8) / (double)BytesPerSecond;
				P += 8 + (int)Size + (int)(Size & 1);
			}
			return 0;
		}

		private static readonly int[] Mp3Rates1 = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
		private static readonly int[] Mp3Rates2 = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };
		private static readonly int[] Mp3Samples = { 44100, 48000, 32000 };

		/// <summary>
		/// Adds up the lengths of the MPEG layer III frames, after any ID3v2 tag.
		/// </summary>
		private static double Mp3Duration(byte[] B)
		{
			int P = 0;
			if (B.Length > 10 && B[0] == 'I' && B[1] == 'D' && B[2] == '3')
			{
				P = 10 + ((B[6] & 127) << 21 | (B[7] & 127) << 14 | (B[8] & 127) << 7 | (B[9] & 127));
			}
			double Seconds = 0;
			while (P + 4 <= B.Length)
			{
				// Sync bits, then version (3 = MPEG 1, 2 = MPEG 2, 0 = MPEG 2.5) and layer (1 = III).
				int Version = (B[P + 1] >> 3) & 3;
				int RateIndex = B[P + 2] >> 4;
				int SampleIndex = (B[P + 2] >> 2) & 3;
				if (B[P] != 0xFF || (B[P + 1] & 0xE0) != 0xE0 || Version == 1 || ((B[P + 1] >> 1) & 3) != 1 || RateIndex == 0 || RateIndex == 15 || SampleIndex == 3)
				{
					P++;
					continue;
				}
				int Rate = (Version == 3 ? Mp3Rates1 : Mp3Rates2)[RateIndex] * 1000;
				int SampleRate = Mp3Samples[SampleIndex] >> (Version == 3 ? 0 : Version == 2 ? 1 : 2);
				int Samples = Version == 3 ? 1152 : 576;
				Seconds += (double)Samples / SampleRate;
				P += Samples / 8 * Rate / SampleRate + ((B[P + 2] >> 1) & 1);
			}
			return Seconds;
		}

		public string Error
		{
			get { return MyError; }
		}

		public bool HasError
		{
			get { return MyError != null; }
		}

		/// <summary>
		/// Length in seconds; 0 when unknown.
		/// </summary>
		public double Duration
		{
			get { return MyDuration; }
		}

		/// <summary>
		/// 0 (silent) to 100.
		/// </summary>
		public int Volume
		{
			get { return MyVolume; }
			set { MyVolume = Math.Max(0, Math.Min(100, value)); }
		}

		/// <summary>
		/// Position in seconds.
		/// </summary>
		public double CurrentPosition
		{
			get
			{
				if (MyPlaying)
				{
					double P = MyPosition + Now - MyMark;
					if (MyDuration > 0 && P >= MyDuration)
					{
						if (MyLoop)
						{
							P %= MyDuration;
						}
						else
						{
							P = MyDuration;
							MyPlaying = false;
						}
					}
					MyPosition = P;
					MyMark = Now;
				}
				return MyPosition;
			}
			set
			{
				MyPosition = Math.Max(0, MyDuration > 0 ? Math.Min(value, MyDuration) : value);
				MyMark = Now;
			}
		}

		private void Start(bool Loop)
		{
			MyLoop = Loop;
			MyPosition = 0;
			MyMark = Now;
			MyPlaying = MyHasSound && !HasError;
		}

		/// <summary>
		/// Plays from the start, once.
		/// </summary>
		public void Play()
		{
			Start(false);
		}

		/// <summary>
		/// Plays from the start, over and over.
		/// </summary>
		public void PlayLoop()
		{
			Start(true);
		}

		public void Pause()
		{
			MyPosition = CurrentPosition;
			MyPlaying = false;
		}

		/// <summary>
		/// Plays on from where it was paused or moved to.
		/// </summary>
		public void Resume()
		{
			if (MyPlaying || !MyHasSound || HasError) return;
			if (MyDuration > 0 && MyPosition >= MyDuration && !MyLoop) return;
			MyMark = Now;
			MyPlaying = true;
		}

		public void Stop()
		{
			MyPlaying = false;
			MyPosition = 0;
		}

		public void Dispose()
		{
			Stop();
			MyHasSound = false;
		}
	}
}
