/*
 * Shows one shared dialog for the grid settings of a scene holder and writes back only the
 * settings the user changed. Create builds the form once and keeps it in the static MyForm, then
 * reloads the four fields from the given holder on each call through SetMovie. Disposing the form
 * clears MyForm, so the next Create builds a new one. On OK, OnDialogButton compares each field
 * with the holder and records an undo step before each assignment that differs.
 */
using System;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Edits the grid of a movie or timeline: shown, snapping, spacing and colour. OK applies the
	/// changes as undoable steps.
	/// </summary>
	internal class MovieGridForm : HCForm
	{
		/// <summary>
		/// The one instance shared by every Create call; it is null before the first call and again
		/// after the form is disposed.
		/// </summary>
		static MovieGridForm MyForm;
		ISceneHolder MyMovie;
		PropertyBoolean MyShowGrid = new PropertyBoolean();
		PropertyBoolean MySnapToGrid = new PropertyBoolean();
		PropertyInteger MyGridSize = new PropertyInteger();
		PropertyColor MyGridColor = new PropertyColor();

		public static MovieGridForm Create(ISceneHolder NewMovie)
		{
			if (MyForm == null)
			{
				MyForm = new MovieGridForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetMovie(NewMovie);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public MovieGridForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Grid");
			Icon = ImageManager.GetIconFromImage(Icons.Grid);
			MyShowGrid.Name = new LangText("~ShowGrid");
			MySnapToGrid.Name = new LangText("~SnapToGrid");
			MyGridSize.Name = new LangText("~GridSize");
			MyGridColor.Name = new LangText("~GridColor");
			// The grid size field accepts values from 2 to 1000.
			MyGridSize.Min = 2;
			MyGridSize.Max = 1000;
			MyGridColor.AllowAlpha = true;
			Controls.Add(MyShowGrid);
			Controls.Add(MySnapToGrid);
			Controls.Add(MyGridSize);
			Controls.Add(MyGridColor);
			AddDefaultDialogButton(DialogButtonTypes.OK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			// This is a static event, so Dispose removes the handler; otherwise the event would
			// keep a reference to the closed form.
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		void SetMovie(ISceneHolder NewMovie)
		{
			MyMovie = NewMovie;
			MyShowGrid.Value = NewMovie.ShowGrid;
			MySnapToGrid.Value = NewMovie.SnapToGrid;
			MyGridSize.Value = NewMovie.GridSize;
			MyGridColor.Value = NewMovie.GridColor;
			CenterParent();
		}

		/// <summary>Only the values that differ are recorded and set.</summary>
		public override void OnDialogButton(string Id)
		{
			if (Id != DialogButtonTypes.OK.ToString())
				return;
			// The holder has one undo history. Each ChangeProperty call comes before its
			// assignment, so the step is recorded while the property still holds the old value.
			UndoHistory Undo = LocalChange.Get(MyMovie).Undo;
			bool Changed = false;
			if (MyMovie.ShowGrid != MyShowGrid.Value)
			{
				Undo.ChangeProperty(MyMovie, "ShowGrid");
				MyMovie.ShowGrid = MyShowGrid.Value;
				Changed = true;
			}
			if (MyMovie.SnapToGrid != MySnapToGrid.Value)
			{
				Undo.ChangeProperty(MyMovie, "SnapToGrid");
				MyMovie.SnapToGrid = MySnapToGrid.Value;
				Changed = true;
			}
			if (MyMovie.GridSize != MyGridSize.Value)
			{
				Undo.ChangeProperty(MyMovie, "GridSize");
				MyMovie.GridSize = MyGridSize.Value;
				Changed = true;
			}
			if (MyMovie.GridColor != MyGridColor.Value)
			{
				Undo.ChangeProperty(MyMovie, "GridColor");
				MyMovie.GridColor = MyGridColor.Value;
				Changed = true;
			}
			// One Grid notification and the unsaved flag follow, however many of the four settings
			// changed. With none changed, the holder is left untouched but the dialog still closes
			// with OK.
			if (Changed)
			{
				LocalChange.Saved = false;
				GlobalChange.ChangeValue(MyMovie, "Grid");
			}
			DialogResult = SolbeRia.DialogResult.OK;
			Close();
		}

		HCSize GetInnerSize()
		{
			// The height holds four rows, three gaps and a DialogGap above and below, as OnResize
			// lays them out. With a row height of 24, Gap 4 and DialogGap 8, that is 96 + 12 + 16
			// = 124.
			return new HCSize(320, ArtTools.PropertyMediumHeight * 4 + ArtTools.Gap * 3 + ArtTools.DialogGap * 2);
		}

		void Art_OnInterfaceSizeChanged()
		{
			SetInnerSize(GetInnerSize());
		}

		protected override void Dispose(bool disposing)
		{
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			HCControl[] Rows = { MyShowGrid, MySnapToGrid, MyGridSize, MyGridColor };
			int Y = R.Top + ArtTools.DialogGap;
			for (int i = 0; i < Rows.Length; i++)
			{
				Rows[i].Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
				Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			}
			base.OnResize(e);
			Rendering = true;
		}
	}
}
