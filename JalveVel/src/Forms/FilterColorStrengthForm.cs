/*
 * Shows one reusable dialog with a colour field and a strength field for a colouring filter.
 * Create builds the form on first use and forgets it once it is disposed. On each call Create
 * hands the filter name, starting colour, strength and range to SetFilter, which retitles, refills
 * and recentres the form. After the dialog closes with OK, the caller reads NewColor and
 * NewStrength.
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
	/// Asks for the colour and strength of a colouring filter such as Tint. One form is shared;
	/// Create resets it for each filter.
	/// </summary>
	internal class FilterColorStrengthForm : HCForm
	{
		/// <summary>
		/// Shared instance; reset to null by MyForm_Disposed so Create never returns a disposed
		/// form.
		/// </summary>
		static FilterColorStrengthForm MyForm;
		PropertyColor MyColor = new PropertyColor();
		PropertyPercent MyStrength = new PropertyPercent();

		public static FilterColorStrengthForm Create(ISceneHolder NewMovie, string NewFilter, HCColor NewColor, int NewStrength, int NewMin, int NewMax)
		{
			if (MyForm == null)
			{
				MyForm = new FilterColorStrengthForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetFilter(NewFilter, NewColor, NewStrength, NewMin, NewMax);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public FilterColorStrengthForm() : base(false, false)
		{
			Rendering = false;
			MyColor.Name = new LangText("~Color");
			// The strength is shown as a plain number, although it is held as a Percent.
			MyStrength.IsPercent = false;
			MyStrength.Name = new LangText("~Strength");
			Controls.Add(MyColor);
			Controls.Add(MyStrength);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			AddDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		/// <summary>The filter name is the language key of the title and names the icon.</summary>
		void SetFilter(string NewFilter, HCColor NewColor, int NewStrength, int NewMin, int NewMax)
		{
			// Drawing is switched off while the title, icon and both fields change together, and
			// switched back on at the end.
			Rendering = false;
			Text = Lang.Get(NewFilter);
			Icons FilterIcon;
			// The icon is replaced only when the filter name parses as a member of Icons.
			// Otherwise the icon set for an earlier filter stays on the shared form.
			if (Enum.TryParse(NewFilter, out FilterIcon))
				Icon = ImageManager.GetIconFromImage(FilterIcon);
			MyColor.Value = NewColor;
			MyStrength.Min = NewMin;
			MyStrength.Max = NewMax;
			MyStrength.Value = new Percent(NewStrength);
			CenterParent();
			Rendering = true;
		}

		/// <summary>Colour chosen.</summary>
		public HCColor NewColor
		{
			get { return MyColor.Value; }
		}

		/// <summary>Strength chosen, within the range given to Create.</summary>
		public int NewStrength
		{
			get { return MyStrength.Value; }
		}

		HCSize GetInnerSize()
		{
			// The height fits the colour and strength rows, one Gap between them and a DialogGap
			// above and below, as laid out in OnResize.
			return new HCSize(320, ArtTools.PropertyMediumHeight * 2 + ArtTools.Gap + ArtTools.DialogGap * 2);
		}

		void Art_OnInterfaceSizeChanged()
		{
			SetInnerSize(GetInnerSize());
		}

		protected override void Dispose(bool disposing)
		{
			// Removes the handler from the static event, which would otherwise keep resizing this
			// form after it is disposed.
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			int Y = R.Top + ArtTools.DialogGap;
			MyColor.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
			// Moves down past the colour row and the Gap under it to the top of the strength row.
			Y += ArtTools.PropertyMediumHeight + ArtTools.Gap;
			MyStrength.Bounds = new HCRectangle(R.Left + ArtTools.DialogGap, Y, R.Width - ArtTools.DialogGap * 2, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
