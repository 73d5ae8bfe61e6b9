using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Forms
{
	/// <summary>
	/// Dialog that shows one help video in the YouTube player control. Only one exists at a time;
	/// Create reuses it while it lives.
	/// </summary>
	public class YouTubePlayer : HCForm
	{
		QuataRex.Controls.YouTubePlayer MyPlayer = new QuataRex.Controls.YouTubePlayer();
		static YouTubePlayer MyForm;

		/// <summary>
		/// Opens VideoId. The player control takes one video id, so the playlist (the ids that
		/// follow it) is not played.
		/// </summary>
		public static YouTubePlayer Create(string Title, string VideoId, string Playlist)
		{
			if (MyForm == null)
			{
				MyForm = new YouTubePlayer();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.Open(Title, VideoId);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public YouTubePlayer() : base(true, false)
		{
			Rendering = false;
			Icon = ImageManager.GetIconFromImage(Icons.YouTube);
			Controls.Add(MyPlayer);
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			SetInnerSize(new HCSize(640, 360 + ArtTools.DialogButtonHeight));
			CenterParent();
			Rendering = true;
		}

		void Open(string Title, string VideoId)
		{
			Text = string.IsNullOrEmpty(Title) ? Lang.Get("Video") : Title;
			MyPlayer.Stop();
			MyPlayer.Open(VideoId, false, true, true);
			MyPlayer.Play();
		}

		protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
		{
			MyPlayer.Stop();
			base.OnFormClosed(e);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle R = InnerBounds;
			MyPlayer.Bounds = new HCRectangle(R.Left, R.Top, R.Width, R.Height - ArtTools.DialogGap);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
