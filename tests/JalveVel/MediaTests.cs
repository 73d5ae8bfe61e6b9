using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalveVel.Controls;
using JalveVel.Exporters;
using QuataRex.Animation;
using QuataRex.Forms;
using QuataRex.Utilities;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using Xunit;

namespace Studio.Tests.JalveVel
	{
	public class MediaTests
		{
		static string TempFile(string Ext)
			{
			return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + Ext);
			}

		[Fact]
		public void AnSVGFileIsImportedAsADrawingWithItsShapesColoursAndTransforms()
			{
			var File = TempFile(".svg");
			System.IO.File.WriteAllText(File, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"200\" height=\"200\"><style>.c{fill:#0000ff}</style>"
				+ "<defs><linearGradient id=\"g\"><stop offset=\"0\" stop-color=\"#ff0000\"/><stop offset=\"1\" stop-color=\"#00ff00\"/></linearGradient></defs>"
				+ "<g transform=\"translate(10,20)\"><path d=\"M0 0 h40 v30 C 30 40, 10 40, 0 30 z\" fill=\"#ff0000\"/><rect class=\"c\" x=\"50\" width=\"20\" height=\"10\"/></g>"
				+ "<ellipse cx=\"100\" cy=\"150\" rx=\"30\" ry=\"10\" fill=\"url(#g)\" stroke=\"#000000\" stroke-width=\"3\"/></svg>");
			// As AnimatorForm.Import does for an .svg file, at the quality its dialog gives.
			var Movie = new Movie();
			var Name = Path.GetFileNameWithoutExtension(File);
			var Data = new DrawingData(File, 100);
			Movie.Library.AddDrawing(Data, Name);
			Assert.IsType<Drawing>(Movie.Library[Name]);
			Assert.Equal(3, Data.Count);
			Assert.Equal(new HCColor(255, 0, 0), Data[0].Color);
			Assert.Equal(new HCColor(0, 0, 255), Data[1].Color);
			Assert.Equal(FillTypes.Gradient, Data[2].FillType);
			Assert.Equal(new HCColor(0, 255, 0), Data[2].GradientColor);
			Assert.Equal(3, Data[2].BorderWidth);
			Assert.Equal(new HCRectangleD(10, 20, 40, 37.5), Data[0].Bounds);
			Assert.Equal(new HCRectangleD(60, 20, 20, 10), Data[1].Bounds);
			Assert.Equal(new HCRectangleD(70, 140, 60, 20), Data[2].Bounds);
			}

		[Fact]
		public void AWAVFileIsReadForItsWaveformAndImportedAsMP3()
			{
			// Half a second of a 440 Hz tone at half strength, then half a second of silence.
			var Wav = TempFile(".wav");
			const int Rate = 22050;
			using (var W = new BinaryWriter(System.IO.File.Create(Wav)))
				{
				W.Write("RIFF".ToCharArray()); W.Write(36 + Rate * 2); W.Write("WAVEfmt ".ToCharArray());
				W.Write(16); W.Write((short)1); W.Write((short)1); W.Write(Rate); W.Write(Rate * 2); W.Write((short)2); W.Write((short)16);
				W.Write("data".ToCharArray()); W.Write(Rate * 2);
				for (var I = 0; I < Rate; I++)
					W.Write((short)(I < Rate / 2 ? Math.Sin(I * 2 * Math.PI * 440 / Rate) * 16384 : 0));
				}
			double Seconds = 0;
			var Points = new WaveFile(Wav).GetDrawData(ref Seconds);
			Assert.Equal(1, Seconds);
			Assert.Equal(48, Points.Count);
			Assert.Equal(new[] { 50, 150 }, new[] { Points[0], Points[1] });
			Assert.All(Points.GetRange(24, 24), P => Assert.Equal(100, P));

			// As AnimatorForm.Import does: the WAV becomes an mp3 whose bytes the library keeps.
			var MP3 = TempFile(".mp3");
			string Error = null;
			Assert.True(FFMPEG.WavToMp3(Wav, MP3, ref Error), Error);
			var Sound = new Movie().Library.AddSound("Tone", HCIO.LoadBytes(MP3), Wav);
			var Bytes = (byte[])Sound.Value;
			Assert.True(Bytes[0] == 'I' && Bytes[1] == 'D' && Bytes[2] == '3' || Bytes[0] == 0xFF);
			// The timeline's waveform is read back from the mp3.
			HTMLExportItems.CollectWaveData(Sound);
			var Wave = HTMLExportItems.GetWaveData(Sound);
			Assert.InRange(Sound.Seconds, 0.95, 1.1);
			Assert.InRange(Wave[2], 40, 60);
			Assert.Equal(100, Wave[40]);
			Assert.Equal(600, Sound.GetImageData().Count);
			}
		}
	}
