/*
 * Checks which key commands the movie editor allows with and without a selected stage item, and
 * how library items and enums are named.
 */
using JalveVel.Controls;
using QuataRex;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.SolbeRia
	{
	public class EnumNameTests
		{
		/// <summary>
		/// True only when every bit of Type is set in the allowed types, so a combined Type needs
		/// all of its parts.
		/// </summary>
		static bool Allows(IKeyControl Control, KeyControlTypes Type)
			{
			return (Control.AllowedKeyTypes & Type) == Type;
			}

		[Fact]
		public void ASelectedStageItemAllowsTheCommandsItRunsAndAnEmptySelectionNone()
			{
			var Tab = NewAnimation(out Movie Movie);
			var Editor = Find<MovieEditor>(Tab.Controls);
			DropText(Editor, Movie);
			LocalChange.Get(Movie).SelectedFrame = Movie.CurrentScene[0][0][0];
			foreach (var Command in new[] { KeyControlTypes.Move, KeyControlTypes.Resize, KeyControlTypes.Rotate, KeyControlTypes.Delete, KeyControlTypes.Duplicate })
				Assert.True(Allows(Editor, Command), Command.ToString());
			Assert.False(Allows(Editor, KeyControlTypes.Rename));
			LocalChange.Get(Movie).SelectedFrame = null;
			// With nothing selected, commands that act on an item are refused.
			Assert.False(Allows(Editor, KeyControlTypes.Move));
			Assert.False(Allows(Editor, KeyControlTypes.Duplicate));
			}

		[Fact]
		public void ALibraryItemAddedByTypeIsNamedAfterItsFirstTypeName()
			{
			var Library = new Movie().Library;
			// Names come from the first type name plus a count: a Button gives Button1 and a
			// BitmapItem gives Image1.
			Assert.Equal("Button1", Library.AddItem(new global::QuataRex.Animation.Button("Hi", false)));
			Assert.Equal("Image1", Library.AddItem(new BitmapItem(new HCImage(4, 4))));
			Assert.Equal("MobileApp", MovieTypes.MobileApp.ToString());
			Assert.Equal("Gradient", FillTypes.Gradient.ToString());
			}
		}
	}
