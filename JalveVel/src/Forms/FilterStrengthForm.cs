/*
 * Shows one reusable dialog with a single strength field for an image filter. Create builds the
 * form on first use, forgets it once it is disposed, and on each call passes the filter name,
 * starting strength and range to SetFilter, which retitles and refills the form. After OK the
 * caller reads NewStrength.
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
	/// Asks how strongly an image filter is applied. One form is shared; Create resets it for each
	/// filter.
	/// </summary>
	internal class FilterStrengthForm : HCForm
	{
		/// <summary>
		/// Shared instance; MyForm_Disposed sets it back to null so a later Create builds a fresh
		/// form.
		/// </summary>
		static FilterStrengthForm MyForm;
		PropertyPercent MyStrength = new PropertyPercent();

		public static FilterStrengthForm Create(ISceneHolder NewMovie, string NewFilter, int NewStrength, int NewMin, int NewMax)
		{
			if (MyForm == null)
			{
				MyForm = new FilterStrengthForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetFilter(NewFilter, NewStrength, NewMin, NewMax);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public FilterStrengthForm() : base(false, false)
		{
			Rendering = false;
			// Shows the strength as a plain number, although it is held as a Percent.
			MyStrength.IsPercent = false;
			MyStrength.Name = new LangText("~Strength");
			Controls.Add(MyStrength);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(new HCSize(320, ArtTools.PropertyMediumHeight + ArtTools.DialogGap * 2));
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>The filter name is the language key of the title and names the icon.</summary>
		void SetFilter(string NewFilter, int NewStrength, int NewMin, int NewMax)
		{
			Rendering = false;
			Text = Lang.Get(NewFilter);
			Icons FilterIcon;
			// A filter name that is not a member of Icons leaves the icon from the previous filter
			// in place.
			if (Enum.TryParse(NewFilter, out FilterIcon))
				Icon = ImageManager.GetIconFromImage(FilterIcon);
			MyStrength.Min = NewMin;
			MyStrength.Max = NewMax;
			// The range is replaced on every call, so each filter brings its own limits instead of
			// keeping those of the last one.
			MyStrength.Value = new Percent(NewStrength);
			CenterParent();
			Rendering = true;
		}

		/// <summary>Strength chosen, within the range given to Create.</summary>
		public int NewStrength
		{
			get { return MyStrength.Value; }
		}

		void Art_OnInterfaceSizeChanged()
		{
			// Same size as in the constructor: one row plus a DialogGap above and below,
			// recomputed when the interface metrics change.
			SetInnerSize(new HCSize(320, ArtTools.PropertyMediumHeight + ArtTools.DialogGap * 2));
		}

		protected override void Dispose(bool disposing)
		{
			// Unhooks from the static event so it no longer calls into this form or keeps it alive
			// after disposal.
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			MyStrength.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
