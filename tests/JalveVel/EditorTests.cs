/*
 * Exercises the studio's editors end to end by building movies in code, sending mouse events and
 * toolbar commands to the real controls, and checking the model and its undo stack. It covers the
 * tabs opened by New and Help, a template with a dropped library item, timeline keyframes, library
 * renames, the drawing, image and script tabs, the player, search and scene renames. Tests that
 * create a form dispose of it in a finally block. The player test reads the progress in a timer
 * tick that closes the player form, and checks it once Player.Show has returned.
 */
using System.IO;
using System.Windows.Forms;
using JalveVel;
using JalveVel.Controls;
using JalveVel.Forms;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.DocHelp;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using MouseButtons = SolbeRia.MouseButtons;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class EditorTests
		{
		[Fact]
		public void NewAndHelpCommandsOpenTheirTabs()
			{
			// Set explicitly so the form opens on the start page whatever an earlier test left in
			// the setting.
			SoftwareSettings.StartPage = StartPageTypes.StartPage;
			var Form = new AnimatorForm(null);
			try
				{
				var Tabs = Find<HCTab>(Form.Controls);
				Form.OnToolBarSelect(null, "New");
				// Each command switches the tab control's current page, so CurrentControl shows
				// which tab was opened.
				Assert.IsType<NewTab>(Tabs.CurrentControl);
				Form.OnToolBarSelect(null, "Help");
				Assert.IsType<HelpTab>(Tabs.CurrentControl);
				}
			finally
				{
				Form.Dispose();
				}
			}

		[Fact]
		public void ATemplateStartsAMovieWhereADroppedLibraryItemBecomesASpriteOnTheSelectedLayer()
			{
			var Tab = NewAnimation(out Movie Movie);
			Assert.Equal(MovieTypes.AnimationOrVideo, Movie.MovieType);
			Assert.Equal(640, Movie.Width);
			Assert.Equal(1, Movie.CurrentScene.LayerCount);
			// A null from RunUndo right after the template is made means the undo stack is still
			// empty.
			Assert.Null(LocalChange.Get(Movie).Undo.RunUndo());
			Tab.OnToolBarSelect(null, "AddLayer");
			Assert.Equal(2, Movie.CurrentScene.LayerCount);
			Assert.NotEqual(Movie.CurrentScene[0].Name, Movie.CurrentScene[1].Name);
			var Name = DropText(Find<MovieEditor>(Tab.Controls), Movie);
			// The text goes to layer 0, not to the newly added layer 1, so layer 0 is the selected
			// layer here.
			Assert.Equal(0, Movie.CurrentScene[1].Count);
			var Sprite = Movie.CurrentScene[0][0];
			Assert.Equal(Name, Sprite.ItemName);
			Assert.Equal(1, Sprite.Count);
			Assert.True(Sprite[0].Visible);
			}

		[Fact]
		public void AKeyframeDoubleClickedBetweenTwoFramesIsInterpolatedAndUndone()
			{
			var Movie = new Movie();
			var Sprite = new Sprite(Movie.CurrentScene.AddLayer());
			Sprite.Parent.AddSprite(Sprite);
			var First = new Frame(Sprite, 0);
			// Transition on the first keyframe interpolates the frames up to frame 20, so X runs
			// from 0 at frame 0 to 100 at frame 20.
			First.Transition = true;
			Sprite.AddFrame(First);
			var Last = new Frame(Sprite, 20);
			Last.X = 100;
			Sprite.AddFrame(Last);
			var Timeline = new TimeLine();
			Timeline.Size = new HCSize(600, 200);
			Timeline.Movie = Movie;
			Timeline.Refresh();
			// Frame 10 of the sprite's row, under the script row and the layer header.
			var At = Mouse(20 + 10 * Timeline.FrameWidth, (Movie.CurrentScene.Scripts != null ? ArtTools.TimelineItemHeight : 0) + ArtTools.TimelineSmallItemHeight + ArtTools.TimelineItemHeight / 2);
			// The move comes before the press so the timeline tracks the hover position that the
			// click then uses.
			Timeline.OnMouseMove(At);
			Timeline.OnMouseDown(At);
			Timeline.OnMouseUp(At);
			// The double click on frame 10 inserts a keyframe between the two: the count goes from
			// 2 to 3, and the new one at index 1 gets X = 0 + (100 - 0) * 10 / 20 = 50.
			Timeline.OnDoubleClick();
			Assert.Equal(3, Sprite.Count);
			Assert.Equal(10, Sprite[1].Time);
			Assert.Equal(50, Sprite[1].X);
			// Undo takes the inserted keyframe out again, and redo puts it back at frame 10.
			LocalChange.Get(Movie).Undo.RunUndo();
			Assert.Equal(2, Sprite.Count);
			LocalChange.Get(Movie).Undo.RunRedo();
			Assert.Equal(10, Sprite[1].Time);
			}

		[Fact]
		public void InAnAnimationAClickOnTheLastItemsTimelineRowSelectsThatItemsFrame()
			{
			var Tab = NewAnimation(out Movie Movie);
			var Editor = Find<MovieEditor>(Tab.Controls);
			DropText(Editor, Movie);
			Tab.OnToolBarSelect(null, "AddLayer");
			DropText(Editor, Movie);
			Tab.OnToolBarSelect(null, "AddLayer");
			DropText(Editor, Movie);
			// The bottom row of the name column is the first text's, in the bottom layer.
			var Last = Movie.CurrentScene[2][0];
			// The predicate picks the timeline row that belongs to that sprite among all the rows.
			var Row = Find<TimelineSprite>(Tab.Controls, S => S.Sprite == Last);
			var Timeline = Find<TimeLine>(Tab.Controls);
			// X 20 lands in the name column; Y is the vertical middle of the row.
			var At = Mouse(20, Row.Top + Row.Height / 2);
			Timeline.OnMouseDown(At);
			Timeline.OnMouseUp(At);
			// The selected frame must be the very object of the sprite's first keyframe, not an
			// equal copy.
			Assert.Same(Last[0], LocalChange.Get(Movie).SelectedFrame);
			}

		[Fact]
		public void TheLibraryRenamesWithoutBadCharactersUndoesTheRenameAndDeletes()
			{
			var Movie = new Movie();
			var Text = Movie.Library.AddText("Hi", out string Name);
			var Viewer = new LibraryViewer(false);
			Viewer.Library = Movie.Library;
			// Answering false for every item lets the later Delete remove the text.
			Viewer.OnInUse += Item => false;
			var Row = Viewer.FindObject(Text);
			Viewer.RunMenuId(Row, "Rename");
			// The slash and the colon are dropped from the typed name, leaving "Greeting" as both
			// the row's text and the library key.
			Find<HCTextBox>(Row.Controls).Text = "Gre/et:ing";
			Row.EndRename();
			Assert.Equal("Greeting", Row.Text.Value);
			Assert.Same(Text, Movie.Library["Greeting"]);
			// Undo brings back the name AddText gave, under which the same text object is found
			// again.
			LocalChange.Get(Movie).Undo.RunUndo();
			Assert.Same(Text, Movie.Library[Name]);
			// Refresh rebuilds the rows after the undo, so FindObject returns a row for the text
			// before Delete is run on it.
			Viewer.Refresh();
			Viewer.RunMenuId(Viewer.FindObject(Text), "Delete");
			Assert.False(Movie.Library.Contains(Name));
			}

		[Fact]
		public void APolygonDrawnInTheDrawingTabIsSavedAsSVGAndUndone()
			{
			var Movie = new Movie();
			var Data = new DrawingData(Movie);
			var Layer = new DrawingLayer();
			Layer.Name = "Shape1";
			Data.Add(Layer);
			var Tab = new DrawingTab();
			Tab.Size = new HCSize(900, 600);
			Tab.SetDrawing(Movie.Library.AddDrawing(Data, "Drawing1"), Movie);
			Tab.OnToolBarSelect(null, "DrawLine");
			var Viewer = Find<DrawShapeViewer>(Tab.Controls);
			// Each left press adds one corner: three presses give a triangle at (100,100),
			// (200,100) and (200,200).
			foreach (var P in new[] { Mouse(100, 100), Mouse(200, 100), Mouse(200, 200) })
				{
				Viewer.OnMouseMove(P);
				Viewer.OnMouseDown(P);
				}
			// The right click ends the shape, leaving one path in the layer.
			Viewer.OnMouseDown(Mouse(200, 200, MouseButtons.Right));
			Viewer.OnMouseUp(Mouse(200, 200, MouseButtons.Right));
			Assert.Equal(1, Layer.Count);
			var File = Path.GetTempFileName();
			Data.SaveSVG(File);
			// The saved path is relative to the first point: (100,100) becomes 0,0, (200,100)
			// becomes L100,0, (200,200) becomes V100, and the path closes back to 0,0.
			Assert.Contains("<path id=\"Shape1\" d=\" M0,0 L100,0 V100 L0,0 Z\"", System.IO.File.ReadAllText(File));
			Tab.OnToolBarSelect(null, "Undo");
			Assert.Equal(0, Layer.Count);
			}

		[Fact]
		public void AFilterInTheImageTabChangesPixelsAndUndoRestoresThem()
			{
			var Movie = new Movie();
			var Image = FilledImage(Movie, "Red", System.Drawing.Color.Red, 20, 20);
			var Tab = new ImageTab();
			Tab.SetImage(Movie, Image);
			Tab.OnToolBarSelect(null, "Negative");
			// Negative inverts each channel, so red (255,0,0) becomes cyan (0,255,255).
			Assert.Equal(System.Drawing.Color.Cyan.ToArgb(), Image.Bitmap.ToNative().GetPixel(5, 5).ToArgb());
			Tab.OnToolBarSelect(null, "Undo");
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), Image.Bitmap.ToNative().GetPixel(5, 5).ToArgb());
			}

		[Fact]
		public void TheScriptEditorWritesItsTextIntoTheEventAndFollowsTheAllowTabPreference()
			{
			var Movie = new Movie();
			var Editor = new ScriptTab();
			Editor.SetEvent(Movie, "Movie", "General");
			var Box = Find<HCTextBox>(Editor.Controls);
			Box.Text = "var a = 1;";
			// The assertion after Clear shows the typed text is stored in Movie.General.
			Editor.Clear();
			Assert.Equal("var a = 1;", (string)Movie.General);

			// The current preference is read first so the last line can switch it back for later
			// tests.
			var AllowTab = SoftwareSettings.GetBoolean("AllowTab", true);
			var Preferences = new PreferencesTab();
			var Switch = Find<PropertyBoolean>(Preferences.Controls, P => P.Name.Value == "~AllowTab");
			Switch.Value = !AllowTab;
			Assert.Equal(!AllowTab, SoftwareSettings.GetBoolean("AllowTab", true));
			// The script box that is already open follows the changed preference at once.
			Assert.Equal(!AllowTab, Box.AllowTab);
			Switch.Value = AllowTab;
			}

		[Fact]
		public void ThePlayerAdvancesFramesWhileItPlays()
			{
			var Movie = new Movie();
			// The current scene is added to the scene list so the player has a scene to play, and
			// AutoPlay starts it.
			Movie.AddScene(0, Movie.CurrentScene);
			Movie.AutoPlay = true;
			var Sprite = new Sprite(Movie.CurrentScene.AddLayer());
			Sprite.Parent.AddSprite(Sprite);
			Sprite.AddFrame(new Frame(Sprite, 0));
			// Keyframes at 0 and 100 give a hundred-frame run, so 1.5 seconds into playing the
			// progress should lie between 1 and 100.
			Sprite.AddFrame(new Frame(Sprite, 100));
			double Position = -1;
			// Position stays -1 when no Player form is open at the tick, which fails the range
			// check.
			var Timer = new Timer { Interval = 1500 };
			Timer.Tick += (S, E) =>
				{
				Timer.Stop();
				foreach (Form Open in Application.OpenForms)
					if (Open is Player)
						{
						Position = Find<MovieProgress>(((Player)Open).Controls).Value;
						Open.Close();
						break;
						}
				};
			Timer.Start();
			Player.Show(new HCForm(true, true), Movie, 0, 0);
			Assert.InRange(Position, 1, 100);
			}

		[Fact]
		public void ASearchWithAnEmptyQueryRunsWithoutAnErrorInAMovieWithNamedItems()
			{
			var Tab = NewAnimation(out Movie Movie);
			DropText(Find<MovieEditor>(Tab.Controls), Movie);
			// Record.Exception returns null when the call throws nothing.
			Assert.Null(Record.Exception(() => new SearchTab().Start(Movie, "")));
			}

		[Fact]
		public void TwoScenesRenamedToOneNameBeforeSavingKeepDifferentNames()
			{
			var Movie = new Movie();
			Movie.AddScene(0, new Scene(Movie) { Name = "A" });
			Movie.AddScene(1, new Scene(Movie) { Name = "B" });
			// The form works on the movie's scene list; the renames are held as temporary names
			// until ApplyTempNames.
			var Form = SceneListForm.Create(Movie, Movie.SceneList);
			try
				{
				var Viewer = Find<SceneListViewer>(Form.Controls);
				foreach (var Scene in new[] { Form.SceneList[0], Form.SceneList[1] })
					{
					var Row = Viewer.FindObject(Scene);
					Row.StartRename();
					Find<HCTextBox>(Row.Controls).Text = "Intro";
					Row.EndRename();
					}
				// Both rows were renamed "Intro"; on applying, the first scene takes it and the
				// second keeps "B", so no two scenes end up with one name.
				Form.SceneList.ApplyTempNames();
				Assert.Equal("Intro", Form.SceneList[0].Name);
				Assert.Equal("B", Form.SceneList[1].Name);
				}
			finally
				{
				Form.Dispose();
				}
			}
		}
	}
