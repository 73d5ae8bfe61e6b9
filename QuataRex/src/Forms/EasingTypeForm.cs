using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Controls;
using QuataRex.CustomValues;

namespace QuataRex.Forms
{
	/// <summary>
	/// Picker that shows one curve button per easing type; a click chooses the type and closes the
	/// dialog with OK. Only one exists at a time; Create reuses it while it lives.
	/// </summary>
	public class EasingTypeForm : HCForm
	{
		const int Columns = 6;
		const int ButtonWidth = 110;
		const int ButtonHeight = 90;

		static EasingTypeForm MyForm;
		List<EasingTypeButton> MyButtons = new List<EasingTypeButton>();
		EasingTypes MyEasingType = EasingTypes.Linear;

		public static EasingTypeForm Create()
		{
			if (MyForm == null)
			{
				MyForm = new EasingTypeForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		/// <summary>
		/// Aliases of another value are listed once, and Custom, which has no fixed curve, not at all.
		/// </summary>
		public EasingTypeForm() : base(false, false)
		{
			Rendering = false;
			Text = Lang.Get("EasingType");
			Icon = ImageManager.GetIconFromImage(Icons.Timeline);

			List<EasingTypes> Done = new List<EasingTypes>();
			foreach (EasingTypes T in Enum.GetValues(typeof(EasingTypes)))
			{
				if (T == EasingTypes.Custom || Done.Contains(T)) continue;
				Done.Add(T);
				EasingTypeButton B = new EasingTypeButton(T);
				B.Click += Button_Click;
				MyButtons.Add(B);
				Controls.Add(B);
			}

			AddDefaultDialogButton(DialogButtonTypes.AutoCancel);
			SetInnerSize(GetInnerSize());
			CenterParent();
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		protected override void Dispose(bool disposing)
		{
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose(disposing);
		}

		HCSize GetInnerSize()
		{
			int Rows = (MyButtons.Count + Columns - 1) / Columns;
			return new HCSize(Columns * (ButtonWidth + ArtTools.Gap) + ArtTools.Gap, Rows * (ButtonHeight + ArtTools.Gap) + ArtTools.Gap + ArtTools.DialogButtonHeight);
		}

		void Art_OnInterfaceSizeChanged()
		{
			SetInnerSize(GetInnerSize());
		}

		/// <summary>
		/// Setting the type highlights its button.
		/// </summary>
		public EasingTypes EasingType
		{
			get { return MyEasingType; }
			set
			{
				MyEasingType = value;
				for (int i = 0; i < MyButtons.Count; i++) MyButtons[i].Highlight = MyButtons[i].EasingType == value;
			}
		}

		void Button_Click(object Value)
		{
			EasingType = ((EasingTypeButton)Value).EasingType;
			DialogResult = SolbeRia.DialogResult.OK;
			Close();
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			for (int i = 0; i < MyButtons.Count; i++)
			{
				int X = R.Left + ArtTools.Gap + (i % Columns) * (ButtonWidth + ArtTools.Gap);
				int Y = R.Top + ArtTools.Gap + (i / Columns) * (ButtonHeight + ArtTools.Gap);
				MyButtons[i].Bounds = new HCRectangle(X, Y, ButtonWidth, ButtonHeight);
			}
			base.OnResize(e);
			Rendering = true;
		}
	}
}
