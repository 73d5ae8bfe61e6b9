// Stand-in for the native MP4 video player (no video decoder on this machine): keeps the address
// and play state, moves the position by the clock while playing, and draws the preview image (or
// a dark box) with a play sign.
using System.Diagnostics;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	public class VideoViewer : HCControl
	{
		private string MyUrl;
		private bool MyLoop;
		private bool MyAutoPlay;
		private bool MyShowControls;
		private bool MyWanted;
		private bool MyPlaying;
		private double MyPosition;
		private double MyDuration;
		private int MyVolume = 100;
		private Stopwatch MyClock = new Stopwatch();

		public event VObjectString OnError;
		public event VObject OnEnding;

		public string ScriptId;
		public Video VideoItem;
		public Sprite Sprite;
		public HCImage PreviewImage;
		public BackImageScale PreviewImageScale = BackImageScale.Center;

		public VideoViewer()
		{
			IsSolid = true;
		}

		public string Url
		{
			get { return MyUrl; }
		}

		public bool IsPlaying
		{
			get { return MyPlaying; }
		}

		/// <summary>Opens a video; AutoPlay makes it start when it is first shown.</summary>
		public void Open(string NewUrl, bool NewLoop, bool NewAutoPlay, bool NewShowControls)
		{
			Close();
			MyUrl = NewUrl;
			MyLoop = NewLoop;
			MyAutoPlay = NewAutoPlay;
			MyShowControls = NewShowControls;
			MyWanted = NewAutoPlay;
			if (string.IsNullOrEmpty(NewUrl) && OnError != null) OnError(this, "No video address");
			Invalidate();
		}

		public void Close()
		{
			Pause();
			MyUrl = null;
			MyWanted = false;
			MyPosition = 0;
			MyDuration = 0;
			Invalidate();
		}

		/// <summary>The viewer is on screen: it plays when playing is wanted.</summary>
		public void Play()
		{
			if (MyWanted && !MyPlaying && !string.IsNullOrEmpty(MyUrl))
			{
				MyPlaying = true;
				MyClock.Restart();
				Invalidate();
			}
		}

		public void Resume()
		{
			MyWanted = true;
			Play();
		}

		public void Stop()
		{
			MyWanted = false;
			Pause();
		}

		private void Pause()
		{
			if (MyPlaying)
			{
				MyPosition = Position;
				MyPlaying = false;
				MyClock.Reset();
				Invalidate();
			}
		}

		/// <summary>Length in seconds; 0 while unknown.</summary>
		public double Duration
		{
			get { return MyDuration; }
		}

		/// <summary>Position in seconds.</summary>
		public double Position
		{
			get
			{
				double P = MyPosition + (MyPlaying ? MyClock.Elapsed.TotalSeconds : 0);
				if (MyDuration > 0 && P > MyDuration) P = MyDuration;
				return P;
			}
			set
			{
				MyPosition = value < 0 ? 0 : value;
				if (MyPlaying) MyClock.Restart();
				Invalidate();
			}
		}

		public int Volume
		{
			get { return MyVolume; }
			set { MyVolume = value < 0 ? 0 : (value > 100 ? 100 : value); }
		}

		/// <summary>Checks the play position each frame: at the end it loops or stops and raises OnEnding.</summary>
		public void UpdateDownload()
		{
			if (MyPlaying && MyDuration > 0 && Position >= MyDuration)
			{
				if (MyLoop)
				{
					Position = 0;
				}
				else
				{
					Pause();
					MyWanted = false;
				}
				if (OnEnding != null) OnEnding(this);
			}
		}

		public override void OnMouseUp(HCMouseEvent e)
		{
			if (MyPlaying) Stop();
			else Resume();
		}

		public override void OnRender(HCEvent e)
		{
			HCRectangle Box = new HCRectangle(0, 0, Width, Height);
			e.Graphics.FillFlatRectangle(HCBrush.Black, Box);
			if (PreviewImage != null) ArtTools.DrawBackImageScale(e.Graphics, PreviewImage, Box, Width, Height, Box, PreviewImageScale, false);
			if (!MyPlaying) ArtTools.DrawVideoPlay(e.Graphics, Box, PreviewImage == null);
			if (MyShowControls && MyDuration > 0)
			{
				int BarHeight = 4;
				int Done = (int)(Width * Position / MyDuration);
				e.Graphics.FillFlatRectangle(IconColors.BlueBrush, new HCRectangle(0, Height - BarHeight, Done, BarHeight));
			}
			base.OnRender(e);
		}
	}
}
