/*
 * Plays small movies in the studio's player and drives their input items, then checks what the
 * scripts saw; it also sets sprite options and script ids through the frame panel. Place puts a
 * library item on layer 0 under a script id. Played opens the player and, from a timer tick, hands
 * its MoviePlayer to a callback before closing it, and Click sends a move, press and release at
 * one point. Each played movie needs its scene in the scene list and AutoPlay set, as the setups
 * do.
 */
using System.Windows.Forms;
using JalveVel.Controls;
using JalveVel.Forms;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using MouseButtons = SolbeRia.MouseButtons;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class InputTests
		{
		/// <summary>Puts a library item on the stage at its default size, centred on X, Y, under a script id.</summary>
		static void Place(Movie Movie, string Name, string ScriptId, double X, double Y)
			{
			var Sprite = new Sprite(Movie.CurrentScene[0]);
			Sprite.ItemName = Name;
			Sprite.ScriptId = ScriptId;
			var Frame = new Frame(Sprite, 0);
			Frame.X = X;
			Frame.Y = Y;
			// The default size over 100 is the zoom: a default width of 200 gives ZoomX 2.
			Frame.ZoomX = Movie.Library[Name].DefaultSize.Width / 100.0;
			Frame.ZoomY = Movie.Library[Name].DefaultSize.Height / 100.0;
			Frame.Visible = true;
			Sprite.AddFrame(Frame);
			Sprite.Parent.AddSprite(Sprite);
			}

		/// <summary>Plays the movie in the studio's player and, once it runs, gives its MoviePlayer to Act before closing it.</summary>
		static T Played<T>(Movie Movie, System.Func<MoviePlayer, T> Act)
			{
			// Seen keeps default(T) if the tick finds no Player form, so the caller's assertion
			// fails on it.
			T Seen = default(T);
			var Timer = new Timer { Interval = 1500 };
			Timer.Tick += (S, E) =>
				{
				Timer.Stop();
				foreach (Form Open in Application.OpenForms)
					if (Open is Player)
						{
						Seen = Act(Find<MoviePlayer>(((Player)Open).Controls));
						Open.Close();
						break;
						}
				};
			Timer.Start();
			// Seen is returned after Show, so the caller gets what the tick stored.
			Player.Show(new HCForm(true, true), Movie, 0, 0);
			return Seen;
			}

		static void Click(MoviePlayer Player, int X, int Y)
			{
			var At = Mouse(X, Y);
			// The move comes first so the player knows where the pointer is before the press.
			Player.OnMouseMove(At);
			Player.OnMouseDown(At);
			Player.OnMouseUp(At);
			}

		[Fact]
		public void TheButtonScriptCopiesTheTypedTickedChosenAndSlidValuesIntoTheTextBox()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			Movie.AutoPlay = true;
			Movie.CurrentScene.AddLayer();
			string Name;
			Movie.Library.AddInputText("", out Name);
			Place(Movie, Name, "Who", 150, 40);
			var Out = Movie.Library.AddTextBox("", out Name);
			Place(Movie, Name, "Out", 150, 110);
			Movie.Library.AddInputCheckbox(false, out Name);
			Place(Movie, Name, "Tick", 300, 40);
			var Select = Movie.Library.AddInputSelect(out Name);
			Select.OptionList.Value.Add(new OptionListItem("Red", "r"));
			Select.OptionList.Value.Add(new OptionListItem("Blue", "b"));
			Place(Movie, Name, "Pick", 150, 180);
			Movie.Library.AddInputSlider(out Name);
			Place(Movie, Name, "Level", 150, 250);
			var Button = Movie.Library.AddButton("Go", out Name);
			// The script joins the four inputs with single spaces and writes the result into the
			// text box with script id Out.
			Button.OnClick = new Script("TextBoxSet('Out', InputGet('Who') + ' ' + InputGetChecked('Tick') + ' ' + InputGet('Pick') + ' ' + SliderGet('Level'));");
			Place(Movie, Name, "Go", 350, 250);
			var Shown = Played(Movie, Player =>
				{
				Find<InputTextViewer>(Player.Controls).Content = "Ann";
				var Tick = Find<InputCheckboxViewer>(Player.Controls);
				// Enter, move to the centre and release with the left button: this ticks the box,
				// read as true by the script.
				Tick.OnMouseEnter();
				Tick.OnMouseMove(new HCMouseEvent(Tick.Width / 2, Tick.Height / 2, MouseButtons.None, 0, 0));
				Tick.OnMouseUp(new HCMouseEvent(Tick.Width / 2, Tick.Height / 2, MouseButtons.Left, 0, 0));
				// The select takes the option's value "b", not its text "Blue", and the script
				// reads back "b".
				Find<InputSelectViewer>(Player.Controls).Content = "b";
				// The slider is centred on 150, 250; a click there gives its middle value, read
				// back as 50.
				Click(Player, 150, 250);
				Click(Player, 350, 250);
				return Out.GetContent("Out");
				});
			Assert.Equal("Ann true b 50", Shown);
			}

		[Fact]
		public void ANameTypedOverAnAddedOptionBecomesItsTextInTheEditedList()
			{
			var Form = OptionListForm.Create(new Movie().Library, new OptionList());
			try
				{
				// Add puts a new option at index 0 of FinalList, the list the form edits.
				Form.OnDialogButton("Add");
				var Row = Find<OptionListViewer>(Form.Controls).FindObject(Form.FinalList[0]);
				Find<HCTextBox>(Row.Controls).Text = "Red";
				// EndRename writes the typed name into the option's OptionText as well as into the
				// row's label.
				Row.EndRename();
				Assert.Equal("Red", Form.FinalList[0].OptionText);
				Assert.Equal("Red", Row.Text.Value);
				}
			finally
				{
				Form.Dispose();
				}
			}

		[Fact]
		public void AnItemTakenOffTheTimelineInItsFramePanelIsMovedByAScriptThroughItsScriptId()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			Movie.AutoPlay = true;
			Movie.CurrentScene.AddLayer();
			string Name;
			Movie.Library.AddTextBox("", out Name);
			Place(Movie, Name, "Hi", 150, 110);
			var Button = Movie.Library.AddButton("Go", out Name);
			Button.OnClick = new Script("Hi.X = 50;");
			Place(Movie, Name, "Go", 350, 250);
			var Hi = Movie.CurrentScene[0][0];
			var Panel = new PropertyEditor();
			Panel.SetObject(Hi[0], "0", Movie.Library);
			// Switching UseTimeline off through the panel row must write through to the sprite
			// itself.
			Find<PropertyBoolean>(Panel.Controls, Row => Row.Name.Value == "~UseTimeline").Value = false;
			Assert.False(Hi.UseTimeline);
			var Moved = Played(Movie, Player =>
				{
				Click(Player, 350, 250);
				// Read from the player's movie, whose sprite state the button's script changed.
				return ((Movie)Player.Movie).CurrentScene[0][0].State.X;
				});
			// 50 is the X the button script sets through the script id Hi.
			Assert.Equal(50, Moved);
			}

		[Fact]
		public void TheFramePanelGivesTheSpriteAScriptIdThatNoOtherSpriteHolds()
			{
			var Movie = new Movie();
			Movie.AddScene(0, Movie.CurrentScene);
			Movie.CurrentScene.AddLayer();
			string Name;
			Movie.Library.AddInputText("", out Name);
			Place(Movie, Name, "Who", 150, 40);
			// A second sprite of the same item with no script id.
			Place(Movie, Name, null, 150, 110);
			var Frame = Movie.CurrentScene[0][1][0];
			var Panel = new PropertyEditor();
			Panel.SetObject(Frame, "0", Movie.Library);
			Assert.NotNull(Find<PropertyScriptId>(Panel.Controls));
			// "Who" is already held by the first sprite, so the second sprite's id stays null;
			// "Pick" is free and is taken.
			Frame.ScriptId = "Who";
			Assert.Null(Movie.CurrentScene[0][1].ScriptId);
			Frame.ScriptId = "Pick";
			Assert.Equal("Pick", Movie.CurrentScene[0][1].ScriptId);
			}
		}
	}
