/*
 * Runs a single shared dialog that asks for a new pixel size and can keep the starting
 * proportions. Create reuses the live instance, resets it through SetSize to the given size and
 * returns it. While the lock is on, editing one side recomputes the other from the starting size.
 * NewImageWidth and NewImageHeight give the edited values only after OK, and the starting size
 * otherwise.
 */
using System;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Asks for a new pixel size of an image, optionally keeping its proportions. Unless OK is
	/// pressed the size reads back unchanged.
	/// </summary>
	internal class ResizeImageForm : HCForm
	{
		/// <summary>
		/// The shared instance. MyForm_Disposed clears it, so the next Create builds a new form.
		/// </summary>
		static ResizeImageForm MyForm;
		PropertyInteger MyWidth = new PropertyInteger();
		PropertyInteger MyHeight = new PropertyInteger();
		PropertyBoolean MyKeepRatio = new PropertyBoolean();
		/// <summary>
		/// The starting size. It is the base of the ratio and the answer whenever the dialog is not
		/// accepted.
		/// </summary>
		int MyOldWidth;
		int MyOldHeight;

		public static ResizeImageForm Create(ISceneHolder NewMovie, HCImage NewImage)
		{
			return Create(NewMovie, NewImage.Width, NewImage.Height);
		}

		/// <summary>Asks for a new size of anything of the given size, such as a drawing's bounds.</summary>
		public static ResizeImageForm Create(ISceneHolder NewMovie, int Width, int Height)
		{
			if (MyForm == null)
			{
				MyForm = new ResizeImageForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetSize(NewMovie, Width, Height);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public ResizeImageForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Resize");
			Icon = ImageManager.GetIconFromImage(Icons.Resize);
			MyWidth.Name = new LangText("~Width");
			MyHeight.Name = new LangText("~Height");
			MyKeepRatio.Name = new LangText("~LockRatio");
			// Both fields take limits of 1 to 10000.
			MyWidth.Min = 1;
			MyHeight.Min = 1;
			MyWidth.Max = 10000;
			MyHeight.Max = 10000;
			Controls.Add(MyWidth);
			Controls.Add(MyHeight);
			Controls.Add(MyKeepRatio);
			MyWidth.OnChanged += MyWidth_OnChanged;
			MyHeight.OnChanged += MyHeight_OnChanged;
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>Starts from the given size; the ratio lock follows the movie's.</summary>
		void SetSize(ISceneHolder NewMovie, int Width, int Height)
		{
			MyOldWidth = Width;
			MyOldHeight = Height;
			MyWidth.Value = MyOldWidth;
			MyHeight.Value = MyOldHeight;
			// With no movie, the lock keeps whatever value an earlier use of the shared form left.
			if (NewMovie != null)
				MyKeepRatio.Value = NewMovie.LockRatio;
			CenterParent();
		}

		void MyWidth_OnChanged(object Value)
		{
			// The ratio comes from the starting size, not the current height. For example, 200x100
			// with width set to 300 gives height round(300*100/200) = 150. Width 1 gives
			// round(0.5) = 0, which Math.Max lifts to 1. The zero guard skips the division for an
			// empty starting size.
			if (MyKeepRatio.Value && MyOldWidth > 0)
				MyHeight.Value = Math.Max(1, (int)Math.Round(MyWidth.Value * (double)MyOldHeight / MyOldWidth));
		}

		void MyHeight_OnChanged(object Value)
		{
			if (MyKeepRatio.Value && MyOldHeight > 0)
				MyWidth.Value = Math.Max(1, (int)Math.Round(MyHeight.Value * (double)MyOldWidth / MyOldHeight));
		}

		/// <summary>New width, or the old one when the dialog was not accepted.</summary>
		public int NewImageWidth
		{
			// Any result other than OK, such as Cancel or closing the window, gives back the old
			// width.
			get { return DialogResult == SolbeRia.DialogResult.OK ? MyWidth.Value : MyOldWidth; }
		}

		/// <summary>New height, or the old one when the dialog was not accepted.</summary>
		public int NewImageHeight
		{
			get { return DialogResult == SolbeRia.DialogResult.OK ? MyHeight.Value : MyOldHeight; }
		}

		HCSize GetInnerSize()
		{
			// The height covers three property rows, two gaps between them, and a DialogGap above
			// and below, matching the layout in OnResize.
			return new HCSize(320, ArtTools.PropertyMediumHeight * 3 + ArtTools.Gap * 2 + ArtTools.DialogGap * 2);
		}

		void Art_OnInterfaceSizeChanged()
		{
			SetInnerSize(GetInnerSize());
		}

		protected override void Dispose(bool disposing)
		{
			// The interface-size event is static, so leaving the handler attached would keep
			// calling this disposed form.
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			int Y = R.Top + ArtTools.DialogGap;
			int W = R.Width - ArtTools.DialogGap * 2;
			MyWidth.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, W, ArtTools.PropertyMediumHeight);
			Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			MyHeight.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, W, ArtTools.PropertyMediumHeight);
			Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			MyKeepRatio.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, W, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
