/*
 * Exports an empty 160 × 120 movie as WebM through AVExporter.ToAV and checks the file with
 * ffprobe, so both ffmpeg and ffprobe must be installed. The chosen format is a shared setting, so
 * the test keeps the old value and writes it back after the export.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using JalveVel.Exporters;
using JalveVel.Exporters.Settings;
using QuataRex.Animation;
using SolbeRia;
using Xunit;

namespace Studio.Tests.JalveVel
	{
	public class VideoFormatTests
		{
		[Fact]
		public void WebMChosenInTheVideoSettingsIsWrittenAsWebMAtTheMoviesSize()
			{
			var Settings = new AVExportSettings();
			// ffmpeg is there, so the Video page shows the format and bit rate.
			Assert.True(Settings.Installed);
			var Old = Settings.AVFormat;
			Settings.AVFormat = Tools.AVFormatList.First(F => F.StartsWith("WebM"));
			var Movie = new Movie { Width = 160, Height = 120 };
			Movie.AddScene(0, Movie.CurrentScene);
			var Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string Out = null;
			Assert.True(AVExporter.ToAV(null, Movie, "Walk", Folder, Settings.FrameRate, Settings.BitRate, Settings.AVFormat, 0, Movie.TotalFrames, ref Out, false));
			Settings.AVFormat = Old;
			// ffprobe prints bare values, one per line: width, height, then the container's format
			// name, which gives the expected 160, 120 and matroska,webm.
			var Probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height:format=format_name -of default=nw=1:nk=1 \"" + Out + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			var Info = Probe.StandardOutput.ReadToEnd().Trim();
			Probe.WaitForExit();
			Assert.EndsWith(".webm", Out);
			Assert.Equal("160\n120\nmatroska,webm", Info);
			Directory.Delete(Folder, true);
			}
		}
	}
