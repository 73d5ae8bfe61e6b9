/*
 * Checks the studio's media imports against files written to the temp folder. An SVG is read into
 * drawing data. A WAV is read for its waveform, turned into an mp3 by ffmpeg and stored in a movie
 * library. The clip-art, demo and update screens talk over HTTP to a local server process. The
 * third test changes the global Server and CheckForUpdates settings and puts them back, and it
 * kills the server in a finally block so the process ends even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalveVel.Controls;
using JalveVel.Exporters;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.Forms;
using QuataRex.Utilities;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class MediaTests
		{
		/// <summary>
		/// Builds a random path in the temp folder ending in Ext without creating anything; with an
		/// empty Ext the third test uses the path as a folder name.
		/// </summary>
		static string TempFile(string Ext)
			{
			return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + Ext);
			}

		[Fact]
		public void AnSVGFileIsImportedAsADrawingWithItsShapesColoursAndTransforms()
			{
			var File = TempFile(".svg");
			// The rect gets its blue only through the .c class rule, the red path sits in a group
			// translated by (10, 20), and the ellipse is filled from the gradient in defs, so one
			// file covers styles, transforms and url() fills.
			System.IO.File.WriteAllText(File, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"200\" height=\"200\"><style>.c{fill:#0000ff}</style>"
				+ "<defs><linearGradient id=\"g\"><stop offset=\"0\" stop-color=\"#ff0000\"/><stop offset=\"1\" stop-color=\"#00ff00\"/></linearGradient></defs>"
				+ "<g transform=\"translate(10,20)\"><path d=\"M0 0 h40 v30 C 30 40, 10 40, 0 30 z\" fill=\"#ff0000\"/><rect class=\"c\" x=\"50\" width=\"20\" height=\"10\"/></g>"
				+ "<ellipse cx=\"100\" cy=\"150\" rx=\"30\" ry=\"10\" fill=\"url(#g)\" stroke=\"#000000\" stroke-width=\"3\"/></svg>");
			// As AnimatorForm.Import does for an .svg file, at the quality its dialog gives.
			var Data = new DrawingData(File, 100);
			// AddDrawing must accept the parsed data and return a Drawing item; the remaining
			// asserts read Data itself.
			Assert.IsType<Drawing>(new Movie().Library.AddDrawing(Data, Path.GetFileNameWithoutExtension(File)));
			Assert.Equal(3, Data.Count);
			// Shapes come back in document order: path, rect, ellipse. For the ellipse, the
			// gradient's second stop, #00ff00, is read as its GradientColor.
			Assert.Equal(new[] { new HCColor(255, 0, 0), new HCColor(0, 0, 255), new HCColor(0, 255, 0) }, new[] { Data[0].Color, Data[1].Color, Data[2].GradientColor });
			Assert.Equal(FillTypes.Gradient, Data[2].FillType);
			Assert.Equal(3, Data[2].BorderWidth);
			// The path's curve runs from (40,30) to (0,30) with both controls at y 40 and peaks at
			// t = 0.5: 0.125·30 + 0.375·40 + 0.375·40 + 0.125·30 = 37.5, so its height is 37.5,
			// not 40, and the group shifts it to (10, 20). The rect lands at 50 + 10 = 60. The
			// ellipse spans 100 ± 30 by 150 ± 10, giving (70, 140, 60, 20), which leaves out its
			// 3-wide stroke.
			Assert.Equal(new[] { new HCRectangleD(10, 20, 40, 37.5), new HCRectangleD(60, 20, 20, 10), new HCRectangleD(70, 140, 60, 20) }, new[] { Data[0].Bounds, Data[1].Bounds, Data[2].Bounds });
			}

		[Fact]
		public void AWAVFileIsReadForItsWaveformAndImportedAsMP3()
			{
			// Half a second of a 440 Hz tone at half strength, then half a second of silence.
			var Wav = TempFile(".wav");
			// At 22050 samples a second of 16-bit mono, the file holds 22050 samples in 44100 data
			// bytes, one second in all.
			const int Rate = 22050;
			using (var W = new BinaryWriter(System.IO.File.Create(Wav)))
				{
				// The RIFF size is 36 plus the data bytes, followed by a 16-byte fmt chunk giving
				// format 1 (PCM) and one channel.
				W.Write("RIFF".ToCharArray()); W.Write(36 + Rate * 2); W.Write("WAVEfmt ".ToCharArray()); W.Write(16); W.Write((short)1); W.Write((short)1);
				// Sample rate, then byte rate 44100 (rate × 2 bytes), block align 2 and 16 bits,
				// then a data chunk of 44100 bytes.
				W.Write(Rate); W.Write(Rate * 2); W.Write((short)2); W.Write((short)16); W.Write("data".ToCharArray()); W.Write(Rate * 2);
				// Samples below Rate / 2 = 11025 carry a 440 Hz sine scaled by 16384, half the
				// 16-bit peak; the rest are zero.
				for (var I = 0; I < Rate; I++)
					W.Write((short)(I < Rate / 2 ? Math.Sin(I * 2 * Math.PI * 440 / Rate) * 16384 : 0));
				}
			double Seconds = 0;
			// GetDrawData fills Seconds through the ref parameter and returns the waveform as
			// integer points.
			var Points = new WaveFile(Wav).GetDrawData(ref Seconds);
			// 22050 samples at 22050 a second make exactly 1.
			Assert.Equal(1, Seconds);
			Assert.Equal(48, Points.Count);
			// Silence sits at 100, so the half-strength tone reaches 50 and 150, 50 either side.
			Assert.Equal(new[] { 50, 150 }, new[] { Points[0], Points[1] });
			// Points 24 to 47, the second half of the 48, cover the silent half second and stay
			// flat at 100.
			Assert.All(Points.GetRange(24, 24), P => Assert.Equal(100, P));

			// As AnimatorForm.Import does: the WAV becomes an mp3 whose bytes the library keeps.
			var MP3 = TempFile(".mp3");
			string Error = null;
			// WavToMp3 reports failure by returning false and filling Error, which becomes the
			// assert message.
			Assert.True(FFMPEG.WavToMp3(Wav, MP3, ref Error), Error);
			var Sound = new Movie().Library.AddSound("Tone", HCIO.LoadBytes(MP3), Wav);
			// The stored bytes start with an ID3 tag header, showing the library kept the mp3
			// rather than the WAV.
			Assert.Equal("ID3", System.Text.Encoding.ASCII.GetString((byte[])Sound.Value, 0, 3));
			// The timeline's waveform is read back from the mp3.
			HTMLExportItems.CollectWaveData(Sound);
			var Wave = HTMLExportItems.GetWaveData(Sound);
			// The waveform now comes from the encoded mp3, so the length is only held to 0.95 to
			// 1.1 seconds rather than exactly 1.
			Assert.InRange(Sound.Seconds, 0.95, 1.1);
			// An early point falls in the tone near the 50 seen in the WAV points, while point 40
			// lies in the silent part at 100.
			Assert.InRange(Wave[2], 40, 60);
			Assert.Equal(100, Wave[40]);
			Assert.Equal(600, Sound.GetImageData().Count);
			}

		[Fact]
		public void ClipArtDemosAndTheUpdateCheckAnswerFromTheStandInServer()
			{
			// The stand-in server, built beside the tests, serves a copy of its data with a newer version named.
			var Built = AppDomain.CurrentDomain.BaseDirectory.Replace("Studio.Tests", "Server").Replace(Path.Combine("tests", "bin"), Path.Combine("stubs", "Server", "bin"));
			// Built is derived from this test's own output folder by swapping project and folder
			// names; without a built solution the test stops here with that hint.
			Assert.True(File.Exists(Path.Combine(Built, "StubServer.exe")), "Build Studio.slnx first: no " + Built);
			var Data = TempFile("");
			// Copies every file under Built/data to the same relative path under the temp name,
			// creating each subfolder first; cutting Built.Length characters from each path leaves
			// the part to append to Data.
			foreach (var F in Directory.GetFiles(Path.Combine(Built, "data"), "*", SearchOption.AllDirectories))
				File.Copy(F, Directory.CreateDirectory(Path.GetDirectoryName(Data + F.Substring(Built.Length))).FullName + Path.DirectorySeparatorChar + Path.GetFileName(F));
			// The copies sit in a data folder under the temp name, and that folder is what the
			// server is given.
			Data = Path.Combine(Data, "data");
			// Names a version one minor step above the running one, Major.(Minor + 1).0, so 3.4
			// becomes 3.5.0, followed by a setup path; the update check then finds something
			// newer.
			File.WriteAllText(Path.Combine(Data, "update.txt"), Tools.Version.Major + "." + (Tools.Version.Minor + 1) + ".0\n/update/setup.exe\n");
			// Port 0 lets the system pick a free loopback port; the listener is stopped at once so
			// the server process can bind that port.
			var Listener = new TcpListener(IPAddress.Loopback, 0);
			Listener.Start();
			var Address = "http://127.0.0.1:" + ((IPEndPoint)Listener.LocalEndpoint).Port + "/";
			Listener.Stop();
			// The update check started by the class itself is kept off this server.
			var OldCheck = SoftwareSettings.GetString("CheckForUpdates");
			SoftwareSettings.SetString("CheckForUpdates", "Never");
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Update).TypeHandle);
			SoftwareSettings.SetString("CheckForUpdates", OldCheck);
			var OldServer = SoftwareSettings.GetString("Server");
			// From here until the finally block restores the old setting, every download in the
			// test goes to the local address.
			SoftwareSettings.SetString("Server", Address);
			var Server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Built, "StubServer.exe") + "\" " + Address + " \"" + Data + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			try
				{
				string List = null;
				// Polls up to 100 times with 100 ms sleeps, about 10 seconds, since the server
				// needs time to start; a null answer keeps the loop going.
				for (var I = 0; I < 100 && List == null; I++, Thread.Sleep(100))
					List = Tools.DownloadText(DemosTab.ListUrl);
				var Demos = DemosTab.ReadDemos(List);
				// The copied data lists two demos, and the first demo's reference must lead to a
				// URL that downloads some text.
				Assert.Equal(2, Demos.Count);
				Assert.False(string.IsNullOrEmpty(Tools.DownloadText(DemosTab.DemoUrl(new DemoButton(Demos[0]).Reference))));
				var ClipArt = new ClipArtTab() { Size = new HCSize(800, 600) };
				// Search returns the number of matches: two for star and one for tree. The single
				// tree tile is then found among the tab's controls.
				Assert.Equal(2, ClipArt.Search("star"));
				Assert.Equal(1, ClipArt.Search("tree"));
				var Tile = Find<ClipArtButton>(ClipArt.Controls);
				Assert.Equal("green tree", Tile.Title);
				Assert.EndsWith("/green-tree.svg", Tile.Url);
				ClipArt.Dispose();
				var Form = Update.Create(true);
				HCButton Download = null;
				// The Download button may not show at once, so the form's controls are polled for
				// about 10 seconds until a visible button with the ~Download text appears.
				for (var I = 0; I < 100 && Download == null; I++, Thread.Sleep(100))
					Download = Find<HCButton>(Form.Controls, B => B.Visible && B.Text.Value == "~Download");
				// The form is disposed before the assert, so it is freed even when no button was
				// found.
				Form.Dispose();
				Assert.NotNull(Download);
				}
			finally
				{
				SoftwareSettings.SetString("Server", OldServer);
				// WaitForExit after Kill makes sure the process has ended before the test returns.
				Server.Kill();
				Server.WaitForExit();
				}
			}
		}
	}
