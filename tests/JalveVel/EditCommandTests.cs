using System.Windows.Forms;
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
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class EditCommandTests
		{
		[Fact]
		public void TheAngleRowShowsAStoredAngleAndWritesATypedOneToTheFrame()
			{
			var Frame = new Frame(new Sprite(new Movie().CurrentScene.AddLayer()), 0);
			Frame.Angle = new Degrees(30);
			var Editor = new PropertyEditor();
			Editor.SetObject(Frame, "Frame");
			var Row = Find<PropertyDegrees>(Editor.Controls);
			var Box = Find<HCTextBox>(Row.Controls);
			Assert.Equal("30°", Box.Text);
			Assert.Equal(30, (double)Row.Value);
			Box.Focus();
			Box.Text = "45.5°";
			Assert.Equal(45.5, (double)Frame.Angle);
			}

		[Fact]
		public void CopyAndPasteCommandsReachTheFocusedRowOfAStageItem()
			{
			SoftwareSettings.StartPage = StartPageTypes.NewMovie;
			var Form = new AnimatorForm(null);
			try
				{
				var Tab = Find<AnimatorTab>(Form.Controls);
				var Movie = (Movie)Tab.Movie;
				var Text = Movie.Library.AddText("Hi", out string Name);
				var Data = new DataObject(new NamedObject(Name, Text));
				Find<MovieEditor>(Tab.Controls).OnDragDrop(new HCDragEvent(new DragEventArgs(Data, 0, 100, 100, DragDropEffects.All, DragDropEffects.Move)));
				var Sprite = Movie.CurrentScene[0][0];
				Find<TimelineSprite>(Tab.Controls).Focus();
				Form.OnToolBarSelect(null, "Copy");
				// Pasted at the playhead, the copied keyframe lands on frame 10 of the same sprite.
				LocalChange.Get(Movie).Time = 10;
				Form.OnToolBarSelect(null, "Paste");
				Assert.Equal(1, Movie.CurrentScene[0].Count);
				Assert.Equal(2, Sprite.Count);
				Assert.Equal(10, Sprite[1].Time);
				}
			finally
				{
				Form.Dispose();
				SoftwareSettings.StartPage = StartPageTypes.StartPage;
				}
			}

		[Fact]
		public void TheDeleteKeyRemovesTheSelectedStageItemAndUndoBringsItBack()
			{
			SoftwareSettings.StartPage = StartPageTypes.NewMovie;
			var Form = new AnimatorForm(null);
			try
				{
				var Tab = Find<AnimatorTab>(Form.Controls);
				var Movie = (Movie)Tab.Movie;
				var Text = Movie.Library.AddText("Hi", out string Name);
				var Data = new DataObject(new NamedObject(Name, Text));
				var Editor = Find<MovieEditor>(Tab.Controls);
				Editor.OnDragDrop(new HCDragEvent(new DragEventArgs(Data, 0, 100, 100, DragDropEffects.All, DragDropEffects.Move)));
				var Sprite = Movie.CurrentScene[0][0];
				Editor.Focus();
				Assert.True(Form.ToolBar.RunShortcut(ShortcutKey.Delete));
				Assert.Equal(0, Sprite.Count);
				Form.OnToolBarSelect(null, "Undo");
				Assert.Equal(1, Sprite.Count);
				}
			finally
				{
				Form.Dispose();
				SoftwareSettings.StartPage = StartPageTypes.StartPage;
				}
			}
		}
	}
