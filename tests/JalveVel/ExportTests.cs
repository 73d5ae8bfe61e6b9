/*
 * Exports a small two-sprite movie to HTML, GIF, PNG frames, AVI and ffmpeg video, then checks the
 * results. The checks cover whether files exist, image sizes and frame counts. For AVI they also
 * read the raw RIFF header fields and the sound chunks. The tests that write files use a random
 * temp folder and delete it at the end. The AVI and video exports give 41 frames for the 21 time
 * steps where the GIF and PNG exports give 21.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using JalveVel.Exporters;
using JalveVel.Exporters.Settings;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class ExportTests
		{
		/// <summary>A 120x90 movie: a text and a square moving over frames 0, 10 and 20.</summary>
		static Movie SmallMovie()
			{
			var Movie = new Movie();
			Movie.Width = 120;
			Movie.Height = 90;
			Movie.AddScene(0, Movie.CurrentScene);
			var Layer = Movie.CurrentScene.AddLayer();
			Movie.Library.AddText("Hello", out string Text);
			Movie.Library.AddSymbol(Symbols.Square, out string Shape);
			foreach (var Name in new[] { Text, Shape })
				{
				var Sprite = new Sprite(Layer);
				Sprite.ItemName = Name;
				Layer.AddSprite(Sprite);
				for (var T = 0; T < 3; T++)
					{
					// Keys at frames 0, 10 and 20 move each sprite right from X 20 to 40, at Y 60.
					var F = new Frame(Sprite, T * 10);
					F.X = 20 + T * 10;
					F.Y = 60;
					Sprite.AddFrame(F);
					}
				}
			return Movie;
			}

		/// <summary>
		/// This is a random name under the temp folder, and the HTML test checks that it was never
		/// created.
		/// </summary>
		static string NewFolder() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		/// <summary>
		/// Reads the four-character RIFF chunk id at a byte offset.
		/// </summary>
		static string Id(byte[] Bytes, int At) => System.Text.Encoding.ASCII.GetString(Bytes, At, 4);

		[Fact]
		public void HtmlExportIsRefusedWhenTheProgramFilesTimesDiffer()
			{
			// The test host is not written beside SolbeRia.dll, so the program's file-time check refuses.
			var Folder = NewFolder();
			string Page = null;
			Assert.False(HTMLExporter.ToHtml5(null, SmallMovie(), "Walk", Folder, "{Name}_Media", "DynamicFrameRate", "ExportHTMLMedia", "ExportHTMLEmbed", false, false, false, false, ref Page));
			Assert.Null(Page);
			Assert.False(Directory.Exists(Folder));
			}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ImageCheckboxesAndOptionsHaveTheirPicturesWritten(bool Option)
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			string Name;
			// Both kinds of box are tested with the native style turned off, and each is expected
			// to get an unchecked and a checked picture.
			var Box = Option ? Movie.Library.AddInputOption(false, out Name) : Movie.Library.AddInputCheckbox(false, out Name);
			Box.UseNativeStyle = false;
			var Sprite = new Sprite(Movie.CurrentScene.AddLayer());
			Sprite.ItemName = Name;
			Sprite.Parent.AddSprite(Sprite);
			Sprite.AddFrame(new Frame(Sprite, 0));
			var Folder = NewFolder() + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Folder);
			var Details = new HTMLExporterDetails(true, false, false, false, false);
			var Files = new List<string>();
			// The exporter's steps run through ExporterStep in the order Clear, SaveMedia,
			// SaveMediaFiles. The pictures are expected as Checkbox_ and CheckboxChecked_ files
			// named after the library item.
			ExporterStep("Clear");
			ExporterStep("SaveMedia", Movie, Folder, new Dictionary<string, bool>(), new Dictionary<string, bool>(), Files, Details);
			ExporterStep("SaveMediaFiles", null, Movie, Folder, new Dictionary<string, bool>(), new Dictionary<string, bool>(), Files, false, Details, null);
			Assert.True(File.Exists(Folder + "Checkbox_" + Name + ".png"));
			Assert.True(File.Exists(Folder + "CheckboxChecked_" + Name + ".png"));
			Directory.Delete(Folder, true);
			}

		[Fact]
		public void GifFrameRowsStopAtTheMoviesFrameCount()
			{
			var Movie = SmallMovie();
			var Settings = new GIFExportSettings();
			Settings.SetMovie(Movie);
			var Editor = new PropertyEditor();
			Editor.SetObject(Settings, "GIF");
			var Rows = Enumerable.Range(0, Editor.Controls.Count).Select(I => Editor.Controls[I]).OfType<PropertyInteger>().ToList();
			// The GIF settings show two integer rows, and each row's maximum is the movie's frame
			// count.
			Assert.Equal(2, Rows.Count);
			Assert.All(Rows, Row => Assert.Equal(Movie.TotalFrames, Row.Max));
			}

		[Fact]
		public void GifHasOneFrameForEachTimeStep()
			{
			var Movie = SmallMovie();
			var Folder = NewFolder();
			string Out = null;
			// A scale of 50 halves 120 x 90 to the 60 x 45 size asserted below, and 21 frames
			// cover times 0 to 20.
			Assert.True(GIFExporter.ToGIF(null, Movie, "Walk", Folder, 50, true, false, HCColors.White, 0, Movie.TotalFrames, ref Out, false));
			using (var Gif = Image.FromFile(Path.Combine(Folder, "Walk.gif")))
				{
				Assert.Equal(21, Gif.GetFrameCount(FrameDimension.Time));
				Assert.Equal(new Size(60, 45), Gif.Size);
				}
			Directory.Delete(Folder, true);
			}

		[Fact]
		public void ImagesAreWrittenPerFrameAtTheMovieSize()
			{
			var Movie = SmallMovie();
			var Folder = NewFolder();
			string Out = null;
			Assert.True(ImageExporter.ToImage(null, Movie, "Walk", Folder, 0, Movie.TotalFrames, ref Out, false));
			Assert.Equal(21, Directory.GetFiles(Out, "Walk*.png").Length);
			using (var First = new Bitmap(Path.Combine(Out, "Walk0.png")))
				{
				Assert.Equal(new Size(120, 90), First.Size);
				// The square (centre 20,60, 100 wide) covers this point; the white back does not.
				Assert.NotEqual(Color.White.ToArgb(), First.GetPixel(10, 80).ToArgb());
				}
			Directory.Delete(Folder, true);
			}

		[Fact]
		public void AviHoldsTwoFramesPerTimeStepAt24FramesASecond()
			{
			var Movie = SmallMovie();
			var Folder = NewFolder();
			string Out = null;
			Assert.True(AVIExporter.ToAVI(null, Movie, "Walk", Folder, 24, 0, Movie.TotalFrames, ref Out, false));
			var Avi = File.ReadAllBytes(Out);
			// The avih chunk starts at offset 24, after the 12-byte RIFF header and the LIST
			// header with its hdrl type. Its data begins at 32, so the total frame count is the
			// fifth field at 48, and width and height sit at 64 and 68.
			Assert.Equal("avih", System.Text.Encoding.ASCII.GetString(Avi, 24, 4));
			// Time 0 to 20 in steps of 12/24: 41 frames of 120x90.
			Assert.Equal(41, System.BitConverter.ToInt32(Avi, 48));
			Assert.Equal(120, System.BitConverter.ToInt32(Avi, 64));
			Assert.Equal(90, System.BitConverter.ToInt32(Avi, 68));
			Directory.Delete(Folder, true);
			}

		/// <summary>Two scenes of 2 seconds at 12 frames a second; the second starts a 1 second tone at its frame 0.</summary>
		[Theory]
		[InlineData(0, 2)]
		[InlineData(24, 0)]
		public void AviSoundOfALaterSceneStartsWithThatScene(int StartFrame, int ToneSecond)
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			var Second = new Scene(Movie);
			Movie.AddScene(1, Second);
			var Wav = new MemoryStream();
			var W = new BinaryWriter(Wav);
			// This builds a mono 8-bit PCM WAV at 8000 samples a second with 8000 data bytes, so
			// exactly one second long. The samples form a square wave that switches between 228
			// and 28 every four samples.
			W.Write("RIFF".ToCharArray()); W.Write(36 + 8000); W.Write("WAVEfmt ".ToCharArray()); W.Write(16); W.Write((short)1); W.Write((short)1);
			W.Write(8000); W.Write(8000); W.Write((short)1); W.Write((short)8); W.Write("data".ToCharArray()); W.Write(8000);
			for (var I = 0; I < 8000; I++)
				W.Write((byte)(I % 8 < 4 ? 228 : 28));
			Movie.Library.AddSound("Tone", Wav.ToArray(), null);
			Movie.Library.AddSymbol(Symbols.Square, out string Shape);
			// The square fills the first scene and the tone sprite the second, each from frame 0
			// to 23. At 12 frames a second each scene lasts 2 seconds, so the second scene begins
			// 2 seconds in.
			foreach (var (S, Name) in new[] { (Movie.CurrentScene, Shape), (Second, "Tone") })
				{
				var Sprite = new Sprite(S.AddLayer());
				Sprite.ItemName = Name;
				Sprite.Parent.AddSprite(Sprite);
				Sprite.AddFrame(new Frame(Sprite, 0));
				Sprite.AddFrame(new Frame(Sprite, 23));
				}
			var Folder = NewFolder();
			string Out = null;
			// Starting at frame 0 puts the tone in the third one-second chunk, index 2. Starting
			// at frame 24 skips the first scene and puts the tone in chunk 0.
			Assert.True(AVIExporter.ToAVI(null, Movie, "Walk", Folder, 12, StartFrame, Movie.TotalFrames, ref Out, false));
			var Avi = File.ReadAllBytes(Out);
			// The movi list holds 00db frames, then the sound in 01wb chunks of one second each.
			var Loud = new System.Collections.Generic.List<bool>();
			// ASCII decoding gives one character per byte, so the string index of movi is also a
			// byte offset. Each step skips the 8-byte chunk header plus the chunk's size, until
			// the loop reaches idx1.
			for (var I = System.Text.Encoding.ASCII.GetString(Avi).IndexOf("movi") + 4; Id(Avi, I) != "idx1"; I += 8 + System.BitConverter.ToInt32(Avi, I + 4))
				if (Id(Avi, I) == "01wb")
					{
					var Peak = 0;
					// Samples are read as 16-bit values. A peak over 1000 marks a loud chunk, and
					// silent chunks stay below it.
					for (var J = I + 8; J + 1 < I + 8 + System.BitConverter.ToInt32(Avi, I + 4); J += 2)
						Peak = System.Math.Max(Peak, System.Math.Abs((int)System.BitConverter.ToInt16(Avi, J)));
					Loud.Add(Peak > 1000);
					}
			Assert.Equal(ToneSecond, Loud.IndexOf(true));
			Directory.Delete(Folder, true);
			}

		[Fact]
		public void VideoIsEncodedByFfmpeg()
			{
			var Movie = SmallMovie();
			var Folder = NewFolder();
			string Out = null;
			var Mp4 = FFMPEG.GetAVFormatList().First(F => F.StartsWith("MP4"));
			Assert.True(AVExporter.ToAV(null, Movie, "Walk", Folder, 24, 500, Mp4, 0, Movie.TotalFrames, ref Out, false));
			// ffprobe must be found on the path. It counts the decoded frames of the first video
			// stream and prints the width and frame count as one comma-separated line.
			var Probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -count_frames -select_streams v:0 -show_entries stream=nb_read_frames,width -of csv=p=0 \"" + Out + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			var Info = Probe.StandardOutput.ReadToEnd().Trim();
			Probe.WaitForExit();
			// The result is width 120 and 41 frames, the same frame count as the AVI export at 24
			// frames a second.
			Assert.Equal("120,41", Info);
			Directory.Delete(Folder, true);
			}
		}
	}
