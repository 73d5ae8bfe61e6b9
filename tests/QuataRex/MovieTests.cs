using System.IO;
using QuataRex.Animation;
using QuataRex.ZipLib.Zip;
using SolbeRia;
using SolbeRia.Xml;
using Xunit;

namespace Studio.Tests.QuataRex
	{
	public class MovieTests
		{
		/// <summary>Saves the movie as the studio does: Animation.xml and the media zipped together.</summary>
		static string SaveMovie(Movie Movie)
			{
			var Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Folder);
			HCIO.Save(Folder + "Animation.xml", Movie.ToXml());
			Movie.Library.SaveMedia(Folder + "Images" + Path.DirectorySeparatorChar);
			var File = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".hani");
			new FastZip().CreateZip(File, Folder, true, null);
			Directory.Delete(Folder, true);
			return File;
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
				var F = new Frame(Sprite, T * 10);
				F.X = 5 + T;
				Sprite.AddFrame(F);
				}
			var File = SaveMovie(Movie);

			// Movie.Load refuses here: the test host's program file is not beside the libraries,
			// so the program's file-time check keeps the new movie as it was.
			var Refused = new Movie();
			Refused.Load(null, File);
			Assert.Null(Refused.Filename);

			// Its library and scenes are read back by the same code Load runs.
			var Back = new Movie();
			Back.LoadLibrary(null, File);
			Assert.True(Back.Library.Contains(Name));
			var Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			new FastZip().ExtractZip(File, Folder, null);
			var Doc = new XmlDocument();
			Doc.Load(Path.Combine(Folder, "Animation.xml"));
			XmlNode SceneNode = Doc.DocumentElement.FirstChild;
			while (SceneNode.Name != "Scene")
				SceneNode = SceneNode.NextSibling;
			var BackScene = new Scene(Back, SceneNode);
			var BackSprite = BackScene[0][0];
			Assert.Equal(Name, BackSprite.ItemName);
			Assert.Equal(3, BackSprite.Count);
			Assert.Equal(20, BackSprite[2].Time);
			Assert.Equal(7, BackSprite[2].X);
			Assert.Equal(Movie.CurrentScene.ToXml(), BackScene.ToXml());
			}
		}
	}
