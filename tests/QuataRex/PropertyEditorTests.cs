/*
 * Checks the property editor, which builds rows of controls for an object's values. The tests
 * cover which rows it shows, whether a discarded row is freed, that showing an object adds no undo
 * step, and what a percent box and a choice report. Rows picks direct children of one type that
 * are shown or hidden, while Find searches deeper. SetObject builds the rows, and Reload rebuilds
 * them after the object changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Languages;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.QuataRex
	{
	public class PropertyEditorTests
		{
		static List<T> Rows<T>(PropertyEditor Editor, bool Shown) where T : HCControl
			{
			var Found = new List<T>();
			for (var I = 0; I < Editor.Controls.Count; I++)
				if (Editor.Controls[I] is T && Editor.Controls[I].Visible == Shown)
					Found.Add((T)Editor.Controls[I]);
			return Found;
			}

		[Fact]
		public void PanelShowsTheObjectsValuesAndHidesRowsWhoseRequirementIsOff()
			{
			var Loader = new Loader();
			Loader.LoaderImageSize = new Percent(40);
			var Editor = new PropertyEditor();
			Editor.SetObject(Loader, "Loader");
			// The image-size percent row holds 40 even though it is hidden for this loader.
			Assert.Contains(Rows<PropertyPercent>(Editor, false), P => (int)P.Value == 40);
			var ShownColors = Rows<PropertyColor>(Editor, true).Count;

			Loader.ShowLoaderBar = false;
			Editor.Reload();
			// Turning the loader bar off hides exactly three more colour rows.
			Assert.Equal(ShownColors - 3, Rows<PropertyColor>(Editor, true).Count);
			}

		/// <summary>
		/// Without inlining, no local of the test method holds the row, so once this returns only
		/// the WeakReference points at it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static WeakReference ShownCustomRow(PropertyEditor Editor)
			{
			Editor.SetObject(new Movie(), "Movie");
			return new WeakReference(Find<PropertyCustom>(Editor.Controls));
			}

		[Fact]
		public void ACustomRowTheEditorDiscardsIsFreed()
			{
			var Editor = new PropertyEditor();
			var Row = ShownCustomRow(Editor);
			Editor.SetObject(null, null);
			// Collecting, waiting for finalizers and collecting again also frees objects released
			// by finalizers.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			Assert.False(Row.IsAlive);
			}

		[Fact]
		public void ShowingAnObjectRecordsNoUndoStep()
			{
			var Undo = new UndoHistory();
			var Editor = new PropertyEditor();
			Editor.SetUndoHistory(Undo);
			Editor.SetObject(new Frame(new Sprite(new Movie().CurrentScene.AddLayer()), 0), "Frame");
			// RunUndo gives null when the history holds no step.
			Assert.Null(Undo.RunUndo());
			}

		[Fact]
		public void LeavingAPercentBoxTypedBelowMinReportsTheClampedValue()
			{
			var Box = new PropertyPercent();
			Box.Min = 10;
			Box.Value = new Percent(50);
			var Reported = -1;
			Box.OnChanged += Sender => Reported = (int)Box.Value;
			var Text = Find<HCTextBox>(Box.Controls);
			Text.Focus();
			// 5% is below Min 10. Blur commits the text, and the change event reports 10.
			Text.Text = "5%";
			Text.Blur();
			Box.Dispose();
			Assert.Equal(10, Reported);
			}

		[Fact]
		public void AShorterChoiceListDropsASelectionPastItsEnd()
			{
			var Choice = new PropertyChoice();
			Choice.Choice = new[] { new LangText("~A"), new LangText("~B"), new LangText("~C") };
			Choice.Value = "C";
			// The old selection C was the third entry, and the new list has only one, so the value
			// becomes null.
			Choice.Choice = new[] { new LangText("~A") };
			Assert.Null(Choice.Value);
			}
		}
	}
