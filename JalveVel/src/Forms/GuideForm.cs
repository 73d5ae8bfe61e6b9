/*
 * Dialog for a movie's guide settings, with a small tool for adding single guides. Each Create
 * copies the holder's show, lock, snap and colour values into the fields through SetMovie. The Add
 * button works at once on the current scene. The OK button goes through Apply, which writes back
 * only the settings that differ, then closes. Cancel closes without touching the holder's
 * settings, though guides already added stay.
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
	/// Edits the guides of a movie or timeline: shown, locked, snapping and colour, applied on OK.
	/// Add puts a new guide at the given position into the current scene at once.
	/// </summary>
	internal class GuideForm : HCForm
	{
		static GuideForm MyForm;
		/// <summary>
		/// Holder last passed to Create; Add and Apply both work on it.
		/// </summary>
		ISceneHolder MyMovie;
		PropertyBoolean MyShowGuide = new PropertyBoolean();
		PropertyBoolean MyLockGuide = new PropertyBoolean();
		PropertyBoolean MySnapToGuide = new PropertyBoolean();
		PropertyColor MyGuideColor = new PropertyColor();
		PropertyChoice MyDirection = new PropertyChoice();
		PropertyInteger MyPosition = new PropertyInteger();

		public static GuideForm Create(ISceneHolder NewMovie)
		{
			if (MyForm == null)
			{
				MyForm = new GuideForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetMovie(NewMovie);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public GuideForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Guides");
			Icon = ImageManager.GetIconFromImage(Icons.Guides);
			MyShowGuide.Name = new LangText("~ShowGuides");
			MyLockGuide.Name = new LangText("~LockGuides");
			MySnapToGuide.Name = new LangText("~SnapToGuides");
			MyGuideColor.Name = new LangText("~GuideColor");
			MyGuideColor.AllowAlpha = true;
			MyDirection.Name = new LangText("~NewGuide");
			MyDirection.Choice = new LangText[] { new LangText("~Horizontal"), new LangText("~Vertical") };
			// Value holds the untranslated key, which OnDialogButton compares with "Vertical"; any
			// other value adds a horizontal guide.
			MyDirection.Value = "Horizontal";
			MyPosition.Name = new LangText("~Position");
			MyPosition.Min = -10000;
			MyPosition.Max = 10000;
			Controls.Add(MyShowGuide);
			Controls.Add(MyLockGuide);
			Controls.Add(MySnapToGuide);
			Controls.Add(MyGuideColor);
			Controls.Add(MyDirection);
			Controls.Add(MyPosition);
			// A plain OK, unlike the Auto buttons, so pressing it reaches OnDialogButton, which
			// runs Apply before closing.
			AddDefaultDialogButton(DialogButtonTypes.OK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			AddDialogButton(DialogButtonTypes.Add);
			SetInnerSize(GetInnerSize());
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		void SetMovie(ISceneHolder NewMovie)
		{
			MyMovie = NewMovie;
			MyShowGuide.Value = NewMovie.ShowGuide;
			MyLockGuide.Value = NewMovie.LockGuide;
			MySnapToGuide.Value = NewMovie.SnapToGuide;
			MyGuideColor.Value = NewMovie.GuideColor;
			CenterParent();
		}

		public override void OnDialogButton(string Id)
		{
			if (Id == DialogButtonTypes.Add.ToString())
			{
				// With no current scene, Add does nothing and leaves the saved state alone.
				if (MyMovie.CurrentScene != null)
				{
					MyMovie.CurrentScene.AddGuide(MyDirection.Value == "Vertical", MyPosition.Value);
					// Only the field is ticked here. The holder's ShowGuide changes only if OK is
					// pressed afterwards.
					if (!MyMovie.ShowGuide)
						MyShowGuide.Value = true;
					LocalChange.Saved = false;
				}
			}
			else if (Id == DialogButtonTypes.OK.ToString())
			{
				Apply();
				DialogResult = SolbeRia.DialogResult.OK;
				Close();
			}
		}

		/// <summary>Only the values that differ are recorded and set.</summary>
		void Apply()
		{
			// Each ChangeProperty call comes before its assignment, so it runs while the property
			// still holds its old value.
			UndoHistory Undo = LocalChange.Get(MyMovie).Undo;
			bool Changed = false;
			if (MyMovie.ShowGuide != MyShowGuide.Value)
			{
				Undo.ChangeProperty(MyMovie, "ShowGuide");
				MyMovie.ShowGuide = MyShowGuide.Value;
				Changed = true;
			}
			if (MyMovie.LockGuide != MyLockGuide.Value)
			{
				Undo.ChangeProperty(MyMovie, "LockGuide");
				MyMovie.LockGuide = MyLockGuide.Value;
				Changed = true;
			}
			if (MyMovie.SnapToGuide != MySnapToGuide.Value)
			{
				Undo.ChangeProperty(MyMovie, "SnapToGuide");
				MyMovie.SnapToGuide = MySnapToGuide.Value;
				Changed = true;
			}
			if (MyMovie.GuideColor != MyGuideColor.Value)
			{
				Undo.ChangeProperty(MyMovie, "GuideColor");
				MyMovie.GuideColor = MyGuideColor.Value;
				Changed = true;
			}
			// Marking the document unsaved and sending the "Guides" notice happen once for all
			// changes, and not at all when every field matches.
			if (Changed)
			{
				LocalChange.Saved = false;
				GlobalChange.ChangeValue(MyMovie, "Guides");
			}
		}

		HCSize GetInnerSize()
		{
			// Never narrower than GetMinDialogButtonWidth allows. The height counts six rows and
			// six Gaps, five between rows plus the extra one OnResize puts before the new-guide
			// rows.
			return new HCSize(Math.Max(340, GetMinDialogButtonWidth()), ArtTools.PropertyMediumHeight * 6 + ArtTools.Gap * 6 + ArtTools.DialogGap * 2);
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

		/// <summary>The new-guide rows sit below the settings after an extra gap.</summary>
		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			HCControl[] Rows = { MyShowGuide, MyLockGuide, MySnapToGuide, MyGuideColor, MyDirection, MyPosition };
			int Y = R.Top + ArtTools.DialogGap;
			for (int i = 0; i < Rows.Length; i++)
			{
				// Example with row height 24, Gap 4 and DialogGap 8: rows start at 8, 36, 64 and
				// 92, then 124 after the extra gap, and 152. The last row ends at 176, and 176 + 8
				// = 184 = 6×24 + 6×4 + 2×8.
				if (Rows[i] == MyDirection)
					Y += ArtTools.Gap;
				Rows[i].Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
				Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			}
			base.OnResize(e);
			Rendering = true;
		}
	}
}
