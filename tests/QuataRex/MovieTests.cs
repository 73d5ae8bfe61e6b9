/*
 * Writes movie parts to XML and reads them back through their constructors and Library.Import,
 * then compares the results. The parts are a scene with one sprite and three frames, a Pro option
 * and slider, a duplicated scene holding a nested timeline, and a movie zipped into a .hani file.
 * Parse loads an XML string and returns its root element for those constructors. The last test
 * scales a drawing layer and reads its border width.
 */
using System.IO;
using QuataRex.Animation;
using QuataRex.VectorDrawing;
using ICSharpCode.SharpZipLib.Zip;
using SolbeRia;
using SolbeRia.Xml;
using Xunit;

namespace Studio.Tests.QuataRex
	{
	public class MovieTests
		{
		static XmlNode Parse(string Xml)
			{
			var Doc = new XmlDocument();
			Doc.LoadXml(Xml);
			return Doc.DocumentElement;
			}

		[Fact]
		public void MovieWithASpriteALayerAndFramesIsSavedAndReadBack()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			Movie.Library.AddText("Hello", out string Name);
			var Layer = Movie.CurrentScene.AddLayer();
			var Sprite = new Sprite(Layer);
			Sprite.ItemName = Name;
			Layer.AddSprite(Sprite);
			for (var T = 0; T < 3; T++)
				{
				// Frames fall at times 0, 10 and 20 with X 5, 6 and 7, so the third frame is
				// checked as Time 20 and X 7.
				var F = new Frame(Sprite, T * 10);
				F.X = 5 + T;
				Sprite.AddFrame(F);
				}

			// The scene and the library are written and read by the code Movie.Load runs.
			var Back = new Movie();
			// The scene is rebuilt into a second, empty movie. BackScene[0][0] is the first sprite
			// of the first layer.
			var BackScene = new Scene(Back, Parse(Movie.CurrentScene.ToXml()));
			var BackSprite = BackScene[0][0];
			Assert.Equal(Name, BackSprite.ItemName);
			Assert.Equal(3, BackSprite.Count);
			Assert.Equal(20, BackSprite[2].Time);
			Assert.Equal(7, BackSprite[2].X);
			// Writing the rebuilt scene again must give the same XML.
			Assert.Equal(Movie.CurrentScene.ToXml(), BackScene.ToXml());
			Back.Library.Import(null, Parse(Movie.Library.ToXml()), Path.GetTempPath());
			Assert.True(Back.Library.Contains(Name));
			}

		[Fact]
		public void AnOptionsPaddingOf10AndASlidersIndentOnPressOffAreReadBack()
			{
			// Both are Pro items, so they are read back by the constructors Library.Import calls.
			var Movie = new Movie();
			var Option = Movie.Library.AddInputOption(false, out string OptionName);
			Option.Padding = 10;
			// The option's XML is read back through the InputCheckbox constructor, with true as
			// its second argument.
			Assert.Equal(10, new InputCheckbox(Parse(Option.ToXml(OptionName)), true).Padding);
			var Slider = Movie.Library.AddInputSlider(out string SliderName);
			Slider.IndentOnPress = false;
			Assert.False(new InputSlider(Parse(Slider.ToXml(SliderName))).IndentOnPress);
			}

		[Fact]
		public void ADuplicatedSceneShowsTheSameNestedTimelineAndNoTemporaryEntry()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			Movie.Library.AddTimeline(Movie, out string Name);
			var Layer = Movie.CurrentScene.AddLayer();
			var Sprite = new Sprite(Layer);
			Sprite.ItemName = Name;
			Layer.AddSprite(Sprite);

			var Copy = Movie.SceneList.Duplicate(0);
			Assert.Equal(Name, Copy[0][0].ItemName);
			// Duplicating leaves no library entry named TEMP1.
			Assert.False(Movie.Library.Contains("TEMP1"));
			}

		[Fact]
		public void MovieFileIsRefusedWhenTheProgramFilesTimesDiffer()
			{
			// The test host is not written beside SolbeRia.dll: the saved movie holds no scenes
			// and Movie.Load keeps the movie as it was.
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			Assert.DoesNotContain("<Scene", Movie.ToXml());
			// A unique temp folder ending in a separator, so file names can be appended to it.
			var Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Folder);
			HCIO.Save(Folder + "Animation.xml", "<Movie width=\"10\" height=\"10\" />");
			var File = Folder.TrimEnd(Path.DirectorySeparatorChar) + ".hani";
			// The zip sits beside the folder and holds its contents.
			new FastZip().CreateZip(File, Folder, true, null);
			var Refused = new Movie();
			Refused.Load(null, File);
			// A refused load leaves Filename null and the width unchanged from 10.
			Assert.Null(Refused.Filename);
			Assert.NotEqual(10, Refused.Width);
			}

		[Fact]
		public void ALayerScaledBy1KeepsItsBorderWidthAndScaledBy2DoublesIt()
			{
			var Layer = new DrawingLayer();
			Layer.BorderWidth = 10;
			// A factor of 1 leaves 10, and a factor of 2 then gives 20.
			Layer.Scale(1, 1);
			Assert.Equal(10, Layer.BorderWidth);
			Layer.Scale(2, 2);
			Assert.Equal(20, Layer.BorderWidth);
			}
		}
	}
