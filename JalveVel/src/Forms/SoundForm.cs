/*
 * Shows a sound's waveform and length, and plays it through an AudioPlayer built from the sound's
 * bytes. StopSound and the play click keep MyPlaying and the 50 ms timer in step, and ShowState
 * updates the button's text and icon after each change. While the sound plays, each tick repaints
 * so that OnRender can draw the position line. A tick also stops playback once the player reaches
 * the end. Closing the dialog stops the sound, and disposal releases the timer and the player.
 */
using System;
using QuataRex.Animation;
using QuataRex.AudioVideo;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Forms
{
	/// <summary>
	/// Shows the waveform of a sound with its length, and plays it with a moving position line.
	/// </summary>
	internal class SoundForm : HCForm
	{
		static SoundForm MyForm;
		SoundItem MySound;
		AudioPlayer MyPlayer;
		bool MyPlaying;
		HCButton MyPlay = new HCButton();
		/// <summary>
		/// This is a Windows Forms timer, so its Tick runs on the UI thread, the same thread as the
		/// painting code.
		/// </summary>
		System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();

		public static SoundForm Create(SoundItem NewSound)
		{
			if (MyForm == null)
			{
				MyForm = new SoundForm();
				MyForm.Disposed += MyForm_Disposed;
			}
			MyForm.SetSound(NewSound);
			return MyForm;
		}

		static void MyForm_Disposed(object sender, EventArgs e)
		{
			MyForm = null;
		}

		public SoundForm() : base(true, false)
		{
			Rendering = false;
			Text = Lang.Get("Sound");
			Icon = ImageManager.GetIconFromImage(Icons.Sound);
			MyPlay.Arrangement = ButtonArrangements.SymbolLeftText;
			MyPlay.Click += MyPlay_Click;
			Controls.Add(MyPlay);
			MyTimer.Interval = 50;
			MyTimer.Tick += MyTimer_Tick;
			AddDefaultDialogButton(DialogButtonTypes.AutoOK);
			// The waveform gets 200 pixels minus one DialogGap and one Gap of height (see
			// WaveBounds). With DialogGap 8 and Gap 4, that is 188.
			SetInnerSize(new HCSize(600, 200 + ArtTools.DialogButtonHeight + ArtTools.Gap));
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			Rendering = true;
		}

		void SetSound(SoundItem NewSound)
		{
			// Any current playback is stopped before the old player is disposed and replaced. On
			// the first call MyPlayer is still null, which StopSound allows for.
			StopSound();
			MySound = NewSound;
			if (MyPlayer != null)
				MyPlayer.Dispose();
			// The sound's Value is cast to a byte array, so a value of any other type throws here.
			MyPlayer = new AudioPlayer((byte[])NewSound.Value);
			ShowState();
			CenterParent();
			LoadMax(true);
		}

		void MyPlay_Click(object Value)
		{
			if (MyPlaying)
				StopSound();
			else
			{
				MyPlayer.Play();
				MyPlaying = true;
				MyTimer.Start();
				ShowState();
			}
		}

		void StopSound()
		{
			if (MyPlayer != null)
				MyPlayer.Stop();
			MyPlaying = false;
			MyTimer.Stop();
			ShowState();
		}

		void ShowState()
		{
			MyPlay.Text = new LangText(MyPlaying ? "~Stop" : "~Play");
			MyPlay.Icon = new Drawable(MyPlaying ? Symbols.Stop : Symbols.Play);
			AddInvalidate();
		}

		/// <summary>Playback ends by itself once the position reaches the end of the sound.</summary>
		void MyTimer_Tick(object sender, EventArgs e)
		{
			// While the player reports a Duration of 0, this check never ends playback; only Stop
			// or closing does.
			if (MyPlayer.Duration > 0 && MyPlayer.CurrentPosition >= MyPlayer.Duration)
				StopSound();
			AddInvalidate();
		}

		HCRectangle WaveBounds
		{
			get
			{
				HCRectangle R = InnerBounds;
				// The area leaves a DialogGap on the left, top and right. Below it are two Gaps
				// and a button height. OnResize puts the play button one Gap below this area, so
				// one Gap remains under the button.
				return new HCRectangle(R.Left + ArtTools.DialogGap, R.Top + ArtTools.DialogGap, R.Width - ArtTools.DialogGap * 2, R.Height - ArtTools.DialogGap - ArtTools.Gap * 2 - ArtTools.DialogButtonHeight);
			}
		}

		protected override void OnRender(HCEvent e)
		{
			base.OnRender(e);
			if (MySound == null)
				return;
			HCRectangle W = WaveBounds;
			e.Graphics.FillRectangle(ArtColors.InputBrush, W);
			MySound.Render(e.Graphics, W, PushButtonState.Normal, null);
			e.Graphics.DrawRectangle(ArtColors.InputEdgePen, W);
			// The player's Duration is used when it is above 0; otherwise the sound's own Seconds
			// is used.
			double Length = MyPlayer.Duration > 0 ? MyPlayer.Duration : MySound.Seconds;
			if (MyPlaying && Length > 0)
			{
				// The line sits at the position as a fraction of the length, capped at 1. In a
				// 560-pixel area, 1.5 of 3 seconds puts it 280 pixels in.
				int X = W.Left + (int)Math.Round(W.Width * Math.Min(1D, MyPlayer.CurrentPosition / Length));
				e.Graphics.DrawLine(ArtColors.TextPen, X, W.Top, X, W.Bottom);
			}
			HCRectangle R = InnerBounds;
			// The length text fills the row to the right of the play button.
			ArtTools.DrawTextInCenterLeft(e.Graphics, Tools.ToMoney(Length) + " " + Lang.Get("Seconds"), ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(MyPlay.Right + ArtTools.Gap, MyPlay.Top, R.Right - MyPlay.Right - ArtTools.Gap, MyPlay.Height));
		}

		public override void OnBaseClosing(HCCancelEvent e)
		{
			// Stops playback and the timer when the dialog closes.
			StopSound();
			base.OnBaseClosing(e);
		}

		void Art_OnInterfaceSizeChanged()
		{
			OnResize(null);
		}

		protected override void Dispose(bool disposing)
		{
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			MyTimer.Dispose();
			if (MyPlayer != null)
				MyPlayer.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			Rendering = false;
			HCRectangle W = WaveBounds;
			MyPlay.Bounds = new HCRectangle(W.Left, W.Bottom + ArtTools.Gap, ArtTools.DialogButtonWidth, ArtTools.DialogButtonHeight);
			base.OnResize(e);
			Rendering = true;
		}
	}
}
