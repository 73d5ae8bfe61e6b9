/*
 * Asks for the width, height and fill colour of a new image and exposes them through NewWidth,
 * NewHeight and NewColor, for the caller to read after the dialog closes. Create keeps one shared
 * instance in MyForm, which is rebuilt only after disposal. Each call resets the size to the given
 * holder's size. OnDialogButton handles only Import, closing with DialogResult.Picture.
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
	/// Asks for the size and fill colour of a new blank image. OK makes the image; Import closes
	/// with DialogResult.Picture so the caller imports a picture file instead.
	/// </summary>
	internal class NewImageForm : HCForm
	{
		static NewImageForm MyForm;
		PropertyInteger MyWidth = new PropertyInteger();
		PropertyInteger MyHeight = new PropertyInteger();
		PropertyColor MyColor = new PropertyColor();

		public static NewImageForm Create(ISceneHolder NewMovie)
		{
			if (MyForm == null)
			{
				MyForm = new NewImageForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetMovie(NewMovie);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public NewImageForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Image");
			Icon = ImageManager.GetIconFromImage(Icons.Photo);
			MyWidth.Name = new LangText("~Width");
			MyHeight.Name = new LangText("~Height");
			MyColor.Name = new LangText("~Color");
			MyColor.AllowAlpha = true;
			// White is set once, here. SetMovie does not reset it, so a reused form keeps the last
			// colour chosen.
			MyColor.Value = HCColors.White;
			// Each dimension ranges from 1 to 10000.
			MyWidth.Min = 1;
			MyHeight.Min = 1;
			MyWidth.Max = 10000;
			MyHeight.Max = 10000;
			Controls.Add(MyWidth);
			Controls.Add(MyHeight);
			Controls.Add(MyColor);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.Import);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			// Dispose removes this handler again, so the static event stops holding a reference to
			// the form.
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>A new image starts at the size of the movie.</summary>
		void SetMovie(ISceneHolder NewMovie)
		{
			// Math.Max keeps the start value at the field's minimum of 1, so a holder with a width
			// of 0 gives 1.
			MyWidth.Value = Math.Max(1, NewMovie.Width);
			MyHeight.Value = Math.Max(1, NewMovie.Height);
			CenterParent();
		}

		public override void OnDialogButton(string Id)
		{
			// Only Import is acted on here; the OK and Cancel buttons get no handling in this
			// method.
			if (Id == DialogButtonTypes.Import.ToString())
			{
				DialogResult = SolbeRia.DialogResult.Picture;
				Close();
			}
		}

		public int NewWidth
		{
			get { return MyWidth.Value; }
		}

		public int NewHeight
		{
			get { return MyHeight.Value; }
		}

		public HCColor NewColor
		{
			get { return MyColor.Value; }
		}

		HCSize GetInnerSize()
		{
			// The width is at least 320, or more if GetMinDialogButtonWidth returns more. The
			// height holds three rows, two gaps and a DialogGap above and below, matching
			// OnResize.
			return new HCSize(Math.Max(320, GetMinDialogButtonWidth()), ArtTools.PropertyMediumHeight * 3 + ArtTools.Gap * 2 + ArtTools.DialogGap * 2);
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
			int Y = R.Top + ArtTools.DialogGap;
			int W = R.Width - ArtTools.DialogGap * 2;
			MyWidth.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, W, ArtTools.PropertyMediumHeight);
			Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			MyHeight.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, W, ArtTools.PropertyMediumHeight);
			Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			MyColor.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, W, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
