using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// The About box: program name, version and the state of the licence (registered, trial days
	/// left or free version).
	/// </summary>
	internal class SpriteCache : HCForm
	{
		static SpriteCache MyForm;
		const int IconSize = 96;

		public static SpriteCache Create(bool IsAbout)
		{
			if (MyForm == null)
			{
				MyForm = new SpriteCache(IsAbout);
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

		/// <summary>Only the About box has a title and a button to close it.</summary>
		public SpriteCache(bool IsAbout) : base(false, false)
		{
			Rendering = false;
			Icon = ImageManager.GetIconFromImage(Icons.Info);
			if (IsAbout)
			{
				Text = Lang.Get("About");
				AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			}
			SetInnerSize(new HCSize(IconSize + ArtTools.DialogGap * 3 + 320, IconSize + ArtTools.DialogGap * 2));
			CenterParent();
			Rendering = true;
		}

		/// <summary>The licence line follows the checks in Keyboard at every paint.</summary>
		string LicenceText
		{
			get
			{
				if (Keyboard.F7 != null && Keyboard.F7.Length == 12)
					return Lang.Get("Registered");
				if (Keyboard.F5)
					return Lang.Get("Trial") + ": " + Math.Max(0, Keyboard.F15()) + " " + Lang.Get("DaysLeft");
				return Lang.Get("FreeVersion");
			}
		}

		protected override void OnRender(HCEvent e)
		{
			base.OnRender(e);
			HCRectangle R = InnerBounds;
			Version V = Tools.Version;
			string About = SoftwareSettings.FullSoftwareName + "\r\n" + Lang.Get("Version") + " " + V.Major + "." + V.Minor + "." + V.Build + (Tools.IsBeta ? " [Beta]" : "") + "\r\n\r\n" + LicenceText;
			IconHelper.Get(Icons.Animator).Draw(e.Graphics, new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + (R.Height - IconSize) / 2, IconSize, IconSize), ArtColors.DrawStyle());
			ArtTools.DrawTextInCenterLeft(e.Graphics, About, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(R.Left + IconSize + ArtTools.DialogGap * 2, R.Top, R.Width - IconSize - ArtTools.DialogGap * 3, R.Height));
		}
	}
}
