/*
 * Shows one reusable dialog with two integer fields for the pixel width and height of a converted
 * image. Create builds the form on first use and drops the static reference when it is disposed.
 * On every call it reloads both fields from the saved settings, falling back to 200 when nothing
 * is stored, and centres the form. The caller reads NewWidth and NewHeight after the dialog
 * returns. OnBaseClosing writes them back only when the result is OK.
 */
using System;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Asks for the pixel size a shape is drawn at when it is turned into an image; the size
	/// last accepted is offered again.
	/// </summary>
	internal class ConvertToImageForm : HCForm
	{
		/// <summary>
		/// Instance handed out by Create; MyForm_Disposed sets it back to null, so the next Create
		/// builds a new form instead of returning a disposed one.
		/// </summary>
		static ConvertToImageForm MyForm;
		PropertyInteger MyWidth = new PropertyInteger();
		PropertyInteger MyHeight = new PropertyInteger();

		public static ConvertToImageForm Create()
		{
			if (MyForm == null)
			{
				MyForm = new ConvertToImageForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			// Reloaded on each Create, so values typed into a dialog that was then cancelled are
			// not offered again.
			MyForm.MyWidth.Value = SoftwareSettings.GetInteger("ConvertToImageWidth", 200);
			MyForm.MyHeight.Value = SoftwareSettings.GetInteger("ConvertToImageHeight", 200);
			MyForm.CenterParent();
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public ConvertToImageForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("ConvertToImage");
			Icon = ImageManager.GetIconFromImage(Icons.Photo);
			MyWidth.Name = new LangText("~Width");
			MyHeight.Name = new LangText("~Height");
			MyWidth.Min = 1;
			MyHeight.Min = 1;
			MyWidth.Max = 10000;
			MyHeight.Max = 10000;
			Controls.Add(MyWidth);
			Controls.Add(MyHeight);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>Width of the image in pixels.</summary>
		public int NewWidth
		{
			get { return MyWidth.Value; }
		}

		/// <summary>Height of the image in pixels.</summary>
		public int NewHeight
		{
			get { return MyHeight.Value; }
		}

		/// <summary>An accepted size is remembered for the next conversion.</summary>
		public override void OnBaseClosing(HCCancelEvent e)
		{
			if (DialogResult == SolbeRia.DialogResult.OK)
			{
				SoftwareSettings.SetInteger("ConvertToImageWidth", MyWidth.Value);
				SoftwareSettings.SetInteger("ConvertToImageHeight", MyHeight.Value);
				SoftwareSettings.Save();
			}
			base.OnBaseClosing(e);
		}

		HCSize GetInnerSize()
		{
			// Fits two rows with one Gap between them and a DialogGap above and below, matching
			// the positions set in OnResize.
			return new HCSize(320, ArtTools.PropertyMediumHeight * 2 + ArtTools.Gap + ArtTools.DialogGap * 2);
		}

		void Art_OnInterfaceSizeChanged()
		{
			SetInnerSize(GetInnerSize());
		}

		protected override void Dispose(bool disposing)
		{
			// The event is reached through the type, so it is static; without this line it would
			// keep calling into a disposed form and keep it alive.
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			int W = R.Width - ArtTools.DialogGap * 2;
			// Both rows span the inner width less a DialogGap on each side; the second row starts
			// one row height plus a Gap below the first.
			MyWidth.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap, W, ArtTools.PropertyMediumHeight);
			MyHeight.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap + ArtTools.PropertyMediumHeight + ArtTools.Gap, W, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
