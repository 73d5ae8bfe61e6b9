/*
 * Drives two JalveVel features through their own entry points. The HTML5 exporter's private media
 * steps, reached by reflection, write a movie's sound and GIF into a folder. The image editor's
 * line tool draws into a library image from simulated clicks. The Wav and Place helpers build the
 * library item and stage placement each test needs.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using JalveVel.Controls;
using JalveVel.Exporters;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using MouseButtons = SolbeRia.MouseButtons;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class NameTests
		{
		/// <summary>A 44-byte WAV header and a tenth of a second of 8 kHz 8-bit silence.</summary>
		static byte[] Wav()
			{
			var Data = new MemoryStream();
			var W = new BinaryWriter(Data);
			W.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
			// The RIFF size is 36 plus 800 data bytes: 8000 one-byte samples a second make 800
			// bytes in a tenth of a second.
			W.Write(36 + 800);
			W.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
			W.Write(16);
			W.Write((short)1);
			W.Write((short)1);
			// Sample rate and byte rate are both 8000 because each mono sample is one byte,
			// followed by block align 1 and 8 bits.
			W.Write(8000);
			W.Write(8000);
			W.Write((short)1);
			W.Write((short)8);
			W.Write(System.Text.Encoding.ASCII.GetBytes("data"));
			W.Write(800);
			for (var I = 0; I < 800; I++)
				W.Write((byte)128);
			return Data.ToArray();
			}

		/// <summary>
		/// Puts a sprite named after a library item on the layer, with one frame at time 0.
		/// </summary>
		static void Place(Layer Layer, string Name)
			{
			var Sprite = new Sprite(Layer);
			Sprite.ItemName = Name;
			Layer.AddSprite(Sprite);
			Sprite.AddFrame(new Frame(Sprite, 0));
			}

		[Fact]
		public void TheExportWritesTheSoundAndTheAnimatedGifOfTheStage()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			var Layer = Movie.CurrentScene.AddLayer();
			Movie.Library.AddSound("Beep", Wav(), null);
			var Gif = new MemoryStream();
			new System.Drawing.Bitmap(4, 4).Save(Gif, ImageFormat.Gif);
			Movie.Library.AddGIF("Spin", Gif.ToArray(), null);
			Place(Layer, "Beep");
			Place(Layer, "Spin");
			// The path ends with a separator because the asserts build file paths by plain
			// concatenation.
			var Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Folder);
			// The steps ToHtml5 runs after its program check: media of the stage, then the files.
			var Details = new HTMLExporterDetails(true, false, false, false, false);
			var Used = new Dictionary<string, bool>();
			var Scripts = new Dictionary<string, bool>();
			var Files = new List<string>();
			string Embedded = null;
			// Clear runs first, then SaveMedia and SaveMediaFiles share the same Used, Scripts and
			// Files collections. Each argument list must match the private method's parameters, or
			// the reflection call throws.
			ExporterStep("Clear");
			ExporterStep("SaveMedia", Movie, Folder, Used, Scripts, Files, Details);
			ExporterStep("SaveMediaFiles", null, Movie, Folder, Used, Scripts, Files, false, Details, Embedded);
			// The WAV added as Beep is written as an mp3 named Sound_Beep, while the GIF is copied
			// byte for byte as Spin.gif.
			Assert.Contains("Sound_Beep.mp3", Files);
			Assert.True(new FileInfo(Folder + "Sound_Beep.mp3").Length > 0);
			Assert.Equal(Gif.ToArray(), File.ReadAllBytes(Folder + "Spin.gif"));
			Directory.Delete(Folder, true);
			}

		[Fact]
		public void TheImageEditorsDrawLineDrawsBetweenTheClickedPoints()
			{
			var Movie = new Movie();
			// The image is 40 × 40 and all white, so any non-white pixel was drawn by the tool.
			var Image = FilledImage(Movie, "White", System.Drawing.Color.White, 40, 40);
			var Tab = new ImageTab();
			Tab.SetImage(Movie, Image);
			Tab.OnToolBarSelect(null, "ImageDrawLine");
			// The editor sits inside the tab's image panel.
			var Editor = Find<ImageEditor>(Tab.Controls);
			// Clicks at (5, 20) and (35, 20) mark the line's ends, and the double-click finishes
			// it.
			Editor.OnMouseDown(new HCMouseEvent(5, 20, MouseButtons.Left, 1, 0));
			Editor.OnMouseUp(new HCMouseEvent(5, 20, MouseButtons.Left, 1, 0));
			Editor.OnMouseDown(new HCMouseEvent(35, 20, MouseButtons.Left, 1, 0));
			Editor.OnMouseUp(new HCMouseEvent(35, 20, MouseButtons.Left, 1, 0));
			Editor.OnDoubleClick();
			// Pixel (20, 20) lies on the horizontal line between the clicks and must change; (20,
			// 5) lies off it and must stay white.
			Assert.NotEqual(System.Drawing.Color.White.ToArgb(), Image.Bitmap.ToNative().GetPixel(20, 20).ToArgb());
			Assert.Equal(System.Drawing.Color.White.ToArgb(), Image.Bitmap.ToNative().GetPixel(20, 5).ToArgb());
			}
		}
	}
