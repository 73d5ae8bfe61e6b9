/*
 * Applies a relative move, a percentage scale and a rotation to the selected non-script frames of
 * a scene holder. Create keeps one shared instance in MyForm until disposal, and every call resets
 * the fields to no change through SetMovie. OK runs Apply and then closes with DialogResult.OK.
 * Apply collects the frames, records an undo step before each kind of change, and adds or
 * multiplies the entered values into every frame. Only the groups whose values differ from the
 * neutral ones are applied.
 */
using System;
using System.Collections.Generic;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Moves, scales and rotates the selected frames of a movie or timeline by the amounts given;
	/// OK applies them as undoable steps. Script frames are left alone.
	/// </summary>
	internal class TransformForm : HCForm
	{
		static TransformForm MyForm;
		ISceneHolder MyMovie;
		PropertyInteger MyMoveX = new PropertyInteger();
		PropertyInteger MyMoveY = new PropertyInteger();
		PropertyInteger MyScaleX = new PropertyInteger();
		PropertyInteger MyScaleY = new PropertyInteger();
		PropertyInteger MyRotate = new PropertyInteger();

		public static TransformForm Create(ISceneHolder NewMovie)
		{
			if (MyForm == null)
			{
				MyForm = new TransformForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetMovie(NewMovie);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public TransformForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Transform");
			Icon = ImageManager.GetIconFromImage(Icons.SizeAll);
			MyMoveX.Name = new LangText("~MoveX");
			MyMoveY.Name = new LangText("~MoveY");
			MyScaleX.Name = new LangText("~ScaleWidth");
			MyScaleY.Name = new LangText("~ScaleHeight");
			MyRotate.Name = new LangText("~Rotate");
			// Moves range from -100000 to 100000, scales from 1 to 10000 percent, and rotation
			// from -360 to 360.
			MyMoveX.Min = -100000;
			MyMoveY.Min = -100000;
			MyMoveX.Max = 100000;
			MyMoveY.Max = 100000;
			MyScaleX.Min = 1;
			MyScaleY.Min = 1;
			MyScaleX.Max = 10000;
			MyScaleY.Max = 10000;
			MyRotate.Min = -360;
			MyRotate.Max = 360;
			Controls.Add(MyMoveX);
			Controls.Add(MyMoveY);
			Controls.Add(MyScaleX);
			Controls.Add(MyScaleY);
			Controls.Add(MyRotate);
			AddDefaultDialogButton(DialogButtonTypes.OK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>Every opening starts from no change.</summary>
		void SetMovie(ISceneHolder NewMovie)
		{
			MyMovie = NewMovie;
			MyMoveX.Value = 0;
			MyMoveY.Value = 0;
			// 100 is the neutral scale, because Apply multiplies each zoom by the value divided by
			// 100.
			MyScaleX.Value = 100;
			MyScaleY.Value = 100;
			MyRotate.Value = 0;
			CenterParent();
		}

		public override void OnDialogButton(string Id)
		{
			if (Id != DialogButtonTypes.OK.ToString())
				return;
			Apply();
			// The result is OK even when Apply found no frames or nothing to change.
			DialogResult = SolbeRia.DialogResult.OK;
			Close();
		}

		/// <summary>Each kind of change is one undo step covering all the frames.</summary>
		void Apply()
		{
			LocalChange Local = LocalChange.Get(MyMovie);
			List<object> Frames = new List<object>();
			// Script frames are skipped. If only script frames are selected, Apply returns before
			// any undo step is recorded or the unsaved flag is set.
			foreach (ITimelineFrame F in Local.GetSelectedFrames(true))
				if (!F.IsScript)
					Frames.Add(F);
			if (Frames.Count == 0)
				return;
			object[] Targets = Frames.ToArray();
			bool Changed = false;
			if (MyMoveX.Value != 0 || MyMoveY.Value != 0)
			{
				// X and Y are recorded together even when only one axis moves. The moves are
				// added, so a frame at X 10 with Move X 5 ends at 15.
				Local.Undo.ChangeTwoProperties(Targets, "X", "Y");
				foreach (ITimelineFrame F in Targets)
				{
					F.X += MyMoveX.Value;
					F.Y += MyMoveY.Value;
				}
				Changed = true;
			}
			if (MyScaleX.Value != 100 || MyScaleY.Value != 100)
			{
				Local.Undo.ChangeTwoProperties(Targets, "ZoomX", "ZoomY");
				foreach (ITimelineFrame F in Targets)
				{
					// Scaling multiplies the current zoom: a ZoomX of 1.5 at 200 percent becomes
					// 3.0, and 50 percent halves it.
					F.ZoomX = F.ZoomX * MyScaleX.Value / 100D;
					F.ZoomY = F.ZoomY * MyScaleY.Value / 100D;
				}
				Changed = true;
			}
			if (MyRotate.Value != 0)
			{
				Local.Undo.ChangeProperty(Targets, "Angle");
				// The rotate value is added to each frame's Angle; this code does no wrapping to a
				// range.
				foreach (ITimelineFrame F in Targets)
					F.Angle = F.Angle + MyRotate.Value;
				Changed = true;
			}
			// The unsaved flag is set only if at least one of the three groups ran.
			if (Changed)
				LocalChange.Saved = false;
		}

		HCSize GetInnerSize()
		{
			// The height is five rows, five gaps and a DialogGap above and below. With a row
			// height of 24, Gap 4 and DialogGap 8, that is 120 + 20 + 16 = 156.
			return new HCSize(320, ArtTools.PropertyMediumHeight * 5 + ArtTools.Gap * 5 + ArtTools.DialogGap * 2);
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

		/// <summary>Move, scale and rotate rows are grouped with an extra gap between groups.</summary>
		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			HCControl[] Rows = { MyMoveX, MyMoveY, MyScaleX, MyScaleY, MyRotate };
			int Y = R.Top + ArtTools.DialogGap;
			for (int i = 0; i < Rows.Length; i++)
			{
				// Rows are matched by reference, so the extra gaps stay before the first scale row
				// and the rotate row even if the array is reordered.
				if (Rows[i] == MyScaleX || Rows[i] == MyRotate)
					Y += ArtTools.Gap;
				Rows[i].Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
				Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			}
			base.OnResize(e);
			Rendering = true;
		}
	}
}
