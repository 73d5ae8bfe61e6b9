/*
 * Drives editing commands through the studio's own controls and checks what lands in the movie: an
 * angle typed into the property editor, and copy, paste, delete and undo reached through the main
 * form's toolbar and shortcut keys. The two stage tests share WithATextOnTheStage, which opens a
 * form on a new movie with one dropped text and then sets the start-page setting back.
 */
using JalveVel;
using JalveVel.Controls;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class EditCommandTests
		{
		[Fact]
		public void TheAngleRowShowsAStoredAngleAndWritesATypedOneToTheFrame()
			{
			// The frame sits on a sprite in a fresh layer but is never added to it; the property
			// editor only needs the frame object.
			var Frame = new Frame(new Sprite(new Movie().CurrentScene.AddLayer()), 0);
			Frame.Angle = new Degrees(30);
			var Editor = new PropertyEditor();
			Editor.SetObject(Frame, "Frame");
			var Row = Find<PropertyDegrees>(Editor.Controls);
			var Box = Find<HCTextBox>(Row.Controls);
			Assert.Equal("30°", Box.Text);
			Assert.Equal(30, (double)Row.Value);
			// The box is focused before its text changes, as when typing; the text with its degree
			// sign reaches the frame as 45.5.
			Box.Focus();
			Box.Text = "45.5°";
			Assert.Equal(45.5, (double)Frame.Angle);
			}

		/// <summary>Opens the studio on a new movie, drops a text on its stage and gives the form, tab and the text's sprite to Act.</summary>
		static void WithATextOnTheStage(System.Action<AnimatorForm, AnimatorTab, Sprite> Act)
			{
			// The start page setting makes the form open straight onto a new movie; the finally
			// block restores it so later tests see the normal start page.
			SoftwareSettings.StartPage = StartPageTypes.NewMovie;
			var Form = new AnimatorForm(null);
			try
				{
				var Tab = Find<AnimatorTab>(Form.Controls);
				var Movie = (Movie)Tab.Movie;
				DropText(Find<MovieEditor>(Tab.Controls), Movie);
				Act(Form, Tab, Movie.CurrentScene[0][0]);
				}
			finally
				{
				Form.Dispose();
				SoftwareSettings.StartPage = StartPageTypes.StartPage;
				}
			}

		[Fact]
		public void CopyAndPasteCommandsReachTheFocusedRowOfAStageItem()
			{
			WithATextOnTheStage((Form, Tab, Sprite) =>
				{
				// With the timeline row focused, Copy and Paste act on that row's keyframe rather
				// than on the stage.
				Find<TimelineSprite>(Tab.Controls).Focus();
				Form.OnToolBarSelect(null, "Copy");
				// Pasted at the playhead, the copied keyframe lands on frame 10 of the same sprite.
				LocalChange.Get(Tab.Movie).Time = 10;
				Form.OnToolBarSelect(null, "Paste");
				// The layer still holds one sprite, now with two keyframes: the paste added a
				// frame to the same sprite, not a new sprite.
				Assert.Equal(1, Sprite.Parent.Count);
				Assert.Equal(2, Sprite.Count);
				Assert.Equal(10, Sprite[1].Time);
				});
			}

		[Fact]
		public void TheDeleteKeyRemovesTheSelectedStageItemAndUndoBringsItBack()
			{
			WithATextOnTheStage((Form, Tab, Sprite) =>
				{
				Find<MovieEditor>(Tab.Controls).Focus();
				// With the stage editor focused, Delete acts on the selected stage item;
				// RunShortcut must report the key as handled.
				Assert.True(Form.ToolBar.RunShortcut(ShortcutKey.Delete));
				Assert.Equal(0, Sprite.Count);
				Form.OnToolBarSelect(null, "Undo");
				Assert.Equal(1, Sprite.Count);
				});
			}
		}
	}
