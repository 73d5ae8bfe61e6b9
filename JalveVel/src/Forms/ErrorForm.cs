using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Reports an error the program did not expect. After it closes, OnError lets the main form
	/// offer to save the movie.
	/// </summary>
	internal class ErrorForm : HCForm
	{
		/// <summary>Raised after an error has been reported.</summary>
		public static event VEmpty OnError;

		static bool MyShowing;
		string MyText;
		const int TextWidth = 420;
		const int IconSize = 64;

		public ErrorForm(Exception NewError) : base(false, false)
		{
			Rendering = false;
			Text = SoftwareSettings.FullSoftwareName;
			Icon = ImageManager.GetIconFromImage(Icons.Error);
			MyText = Lang.Get("ErrorUnexpected", NewError.Message);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			HCGraphics G = CreateGraphics();
			HCSizeD Measure = G.MeasureString(MyText, ArtTools.GetFont(ArtTools.TextHeight), TextWidth, ArtTools.SFormat);
			G.Dispose();
			SetInnerSize(new HCSize(IconSize + ArtTools.DialogGap * 3 + TextWidth, ArtTools.DialogGap * 2 + (int)Math.Max(IconSize, Measure.Height)));
			CenterParent();
			Rendering = true;
		}

		/// <summary>
		/// Records the error, shows it, then raises OnError. An error while one is on screen is only
		/// recorded.
		/// </summary>
		public static void ShowError(Exception NewError)
		{
			Tools.TrackError("Unhandled " + NewError);
			if (MyShowing)
				return;
			MyShowing = true;
			try
			{
				using (ErrorForm Form = new ErrorForm(NewError))
					Form.ShowDialog();
				if (OnError != null)
					OnError();
			}
			finally
			{
				MyShowing = false;
			}
		}

		protected override void OnRender(HCEvent e)
		{
			base.OnRender(e);
			HCRectangle R = InnerBounds;
			IconHelper.Get(Icons.Error).Draw(e.Graphics, new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + (R.Height - IconSize) / 2, IconSize, IconSize), ArtColors.DrawStyle());
			ArtTools.DrawTextInCenterLeft(e.Graphics, MyText, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(R.Left + IconSize + ArtTools.DialogGap * 2, R.Top, TextWidth, R.Height));
		}
	}
}
