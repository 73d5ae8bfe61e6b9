using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using SolbeRia;

namespace QuataRex.Utilities
{
	/// <summary>
	/// Sound conversion and video export through the ffmpeg program; its path is the setting
	/// "FFMPEGPath" (default "ffmpeg", found on the PATH).
	/// </summary>
	public static class FFMPEG
	{
		/// <summary>
		/// The format of the program's own AVI writer, offered even without ffmpeg.
		/// </summary>
		private const string RawAVI = "RAW Audio Video Interleaved";

		/// <summary>
		/// Muxer names of ffmpeg offered for export, with the file extension each writes.
		/// </summary>
		private static readonly string[,] MyContainers = {
			{ "mp4", "mp4" }, { "webm", "webm" }, { "ogg", "ogv" }, { "matroska", "mkv" }, { "mov", "mov" },
			{ "avi", "avi" }, { "flv", "flv" }, { "asf", "wmv" }, { "3gp", "3gp" }, { "mpeg", "mpg" } };

		/// <summary>
		/// Format long name to extension, filled by GetAVFormatList.
		/// </summary>
		private static Dictionary<string, string> MyFormats;

		private static string Filename
		{
			get { return SoftwareSettings.GetString("FFMPEGPath", "ffmpeg"); }
		}

		private static string Quote(string Value)
		{
			return "\"" + (Value ?? "").Replace("\"", "\\\"") + "\"";
		}

		/// <summary>
		/// Runs ffmpeg and waits for it. On failure Error gets the reason (the end of ffmpeg's log).
		/// </summary>
		private static bool Run(string Arguments, ref string Error, out string Output)
		{
			Output = "";
			ProcessStartInfo Info = new ProcessStartInfo(Filename, "-nostdin -hide_banner " + Arguments);
			Info.UseShellExecute = false;
			Info.CreateNoWindow = true;
			Info.WindowStyle = ProcessWindowStyle.Hidden;
			Info.RedirectStandardOutput = true;
			Info.RedirectStandardError = true;
			try
			{
				using (Process P = new Process())
				{
					P.StartInfo = Info;
					P.Start();
					// The log goes to standard error; it is read on another thread so that neither
					// pipe fills up and blocks ffmpeg.
					System.Threading.Tasks.Task<string> Log = P.StandardError.ReadToEndAsync();
					Output = P.StandardOutput.ReadToEnd();
					P.WaitForExit();
					string Text = Log.Result;
					if (P.ExitCode != 0)
					{
						Error = Text.Length > 2000 ? Text.Substring(Text.Length - 2000) : Text;
						return false;
					}
					Output += Text;
					return true;
				}
			}
			catch (Exception e)
			{
				Error = Filename + ": " + e.Message;
				return false;
			}
		}

		private static bool Run(string Arguments, ref string Error)
		{
			string Output;
			return Run(Arguments, ref Error, out Output);
		}

		/// <summary>
		/// Converts a WAV file to an mp3 file.
		/// </summary>
		public static bool WavToMp3(string Wav, string MP3, ref string Error)
		{
			return Run("-y -i " + Quote(Wav) + " -codec:a libmp3lame -q:a 2 " + Quote(MP3), ref Error);
		}

		/// <summary>
		/// Converts an mp3 file to a 16-bit PCM WAV file.
		/// </summary>
		public static bool MP3ToWav(string MP3, string Wav, ref string Error)
		{
			return Run("-y -i " + Quote(MP3) + " -codec:a pcm_s16le " + Quote(Wav), ref Error);
		}

		/// <summary>
		/// Re-encodes an mp3 small for the web. Quality names the sample rate in kHz, e.g. "Hz16" or
		/// "Hz22.05"; Mono mixes down to one channel.
		/// </summary>
		public static bool CompressMP3(string MP3, string MP3Compress, bool Mono, ref string Error, string Quality)
		{
			string Rate = "";
			double KHz;
			if (Quality != null && Quality.StartsWith("Hz") && double.TryParse(Quality.Substring(2), NumberStyles.Float, CultureInfo.InvariantCulture, out KHz))
			{
				Rate = " -ar " + (int)Math.Round(KHz * 1000);
			}
			return Run("-y -i " + Quote(MP3) + " -codec:a libmp3lame -q:a 9" + Rate + (Mono ? " -ac 1" : "") + " " + Quote(MP3Compress), ref Error);
		}

		/// <summary>
		/// The export formats: the program's own AVI writer, then the video containers the installed
		/// ffmpeg can write, by their long names.
		/// </summary>
		public static string[] GetAVFormatList()
		{
			if (MyFormats == null)
			{
				Dictionary<string, string> Formats = new Dictionary<string, string>();
				Formats[RawAVI] = "avi";
				string Error = null;
				string Output;
				if (Run("-muxers", ref Error, out Output))
				{
					foreach (string Line in Output.Split('\n'))
					{
						// Lines look like " E mp4             MP4 (MPEG-4 Part 14)".
						string[] Parts = Line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
						if (Parts.Length < 3 || !Parts[0].Contains("E")) continue;
						for (int i = 0; i < MyContainers.GetLength(0); i++)
						{
							if (MyContainers[i, 0] == Parts[1]) Formats[Parts[2].Trim()] = MyContainers[i, 1];
						}
					}
				}
				MyFormats = Formats;
			}
			return new List<string>(MyFormats.Keys).ToArray();
		}

		/// <summary>
		/// The file extension of a format from GetAVFormatList; another name is taken as an
		/// ffmpeg muxer or extension itself.
		/// </summary>
		public static string GetExt(string Format)
		{
			GetAVFormatList();
			string Ext;
			if (MyFormats.TryGetValue(Format, out Ext)) return Ext;
			for (int i = 0; i < MyContainers.GetLength(0); i++)
			{
				if (MyContainers[i, 0] == Format.ToLowerInvariant()) return MyContainers[i, 1];
			}
			return Format.ToLowerInvariant();
		}

		/// <summary>
		/// Encodes the frames Folder/00000001.png, 00000002.png... with the sound Folder/Audio.wav
		/// (when there) into Output, whose extension picks the format. BitRate is in kbit/s.
		/// The frames and sound are deleted afterwards, so a later export cannot pick them up.
		/// </summary>
		public static bool CreateVideo(string Folder, int Width, int Height, int BitRate, int FrameRate, string Output, ref string Error, string ExtraArguments)
		{
			string Audio = Folder + "Audio.wav";
			string Arguments = "-y -framerate " + FrameRate + " -i " + Quote(Folder + "%08d.png");
			if (File.Exists(Audio)) Arguments += " -i " + Quote(Audio);
			Arguments += " -s " + Width + "x" + Height + " -b:v " + BitRate + "k -pix_fmt yuv420p";
			if (!string.IsNullOrEmpty(ExtraArguments)) Arguments += " " + ExtraArguments;
			bool Result = Run(Arguments + " " + Quote(Output), ref Error);
			try
			{
				foreach (string Frame in Directory.GetFiles(Folder, "????????.png")) File.Delete(Frame);
				if (File.Exists(Audio)) File.Delete(Audio);
			}
			catch (IOException)
			{
			}
			return Result;
		}
	}
}
