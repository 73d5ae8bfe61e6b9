/*
 * One shared dialog with a single quality field, starting at 100 when the form is built. Create
 * does not refill the field, so the last quality chosen stays offered until the form is disposed.
 * A reused form is centred again by Create, while a new one is centred by its constructor. The
 * caller reads NewQuality after OK.
 */
using System;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Asks how closely imported or optimized curves keep to the original (1 to 100 percent);
	/// a lower quality gives fewer points and a smaller drawing.
	/// </summary>
	internal class ImportQualityForm : HCForm
	{
		/// <summary>
		/// Shared instance; reset to null on Disposed so a later Create builds a new form with
		/// quality 100 again.
		/// </summary>
		static ImportQualityForm MyForm;
		PropertyPercent MyQuality = new PropertyPercent();

		public static ImportQualityForm Create(ISceneHolder NewMovie)
		{
			if (MyForm == null)
			{
				MyForm = new ImportQualityForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			else
				MyForm.CenterParent();
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public ImportQualityForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("Quality");
			Icon = ImageManager.GetIconFromImage(Icons.Import);
			MyQuality.Name = new LangText("~Quality");
			MyQuality.Help = new LangText("~QualityHelp");
			MyQuality.Min = 1;
			MyQuality.Max = 100;
			// Set only here, never by Create, so a reused form keeps its earlier value.
			MyQuality.Value = new Percent(100);
			Controls.Add(MyQuality);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(new HCSize(320, ArtTools.PropertyMediumHeight + ArtTools.DialogGap * 2));
			CenterParent();
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>Quality chosen, 1 to 100.</summary>
		public int NewQuality
		{
			get { return MyQuality.Value; }
		}

		void Art_OnInterfaceSizeChanged()
		{
			// Recomputes the one-row size when the interface metrics change.
			SetInnerSize(new HCSize(320, ArtTools.PropertyMediumHeight + ArtTools.DialogGap * 2));
		}

		protected override void Dispose(bool disposing)
		{
			// Unhooks from the static event so a disposed form is not resized or kept alive.
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			MyQuality.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
