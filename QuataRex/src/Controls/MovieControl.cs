/*
 * Implements a player control bar: a row of buttons, a seek bar, a read-only address box and a
 * volume slider, whose clicks are turned into argument-less or numeric events for the host. The
 * host pushes state back in through SetPosition, SetPlaying, ShowControls and SetScenes. IconPause
 * records whether the bar believes playback is running, so pause clicks alternate between OnPause
 * and OnResume. MySceneList lets menu ids be mapped back to scene numbers. ShowCookies, ShowCache
 * and ShowDebug are read only inside SetScenes, so they take effect at the next SetScenes call.
 * Layout is recomputed in OnResize from current visibility.
 */
using System;
using System.Drawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using QuataRex.Animation;

namespace QuataRex.Controls
{
	public class MovieControl : HCControl
	{
		public event VEmpty OnDebug;
		public event VEmpty OnClearCookies;
		public event VEmpty OnPause;
		public event VEmpty OnRefresh;
		public event VEmpty OnRestart;
		public event VEmpty OnResume;
		public event VEmpty OnFullscreen;
		/// <summary>
		/// Raised with the 1-based position in the scene list of the scene chosen from the popup
		/// menu.
		/// </summary>
		public event VInt OnScene;
		public event VEmpty OnVolumeChanged;
		/// <summary>
		/// Carries the value picked on the seek bar unchanged, in the same units as SetPosition.
		/// </summary>
		public event VDouble OnSelectFrame;

		MovieButton MyPause;
		MovieButton MyRefresh;
		MovieButton MyRestart;
		MovieButton MyAudio;
		MovieProgress MyProgress;
		MovieProgress MyAudioProgress;
		MovieButton MyFullscreen;
		MovieButton MyScenes;
		PopupMenu MyMenu;
		HCTextBox MyAddress;

		/// <summary>
		/// Kept at or below MyDuration by SetPosition.
		/// </summary>
		double MyPosition;
		/// <summary>
		/// Cached so the seek bar's Max is reassigned only when the duration actually changes.
		/// </summary>
		double MyDuration;

		/// <summary>
		/// These three flags only decide which extra items SetScenes appends to the popup menu.
		/// </summary>
		bool MyShowDebug = false;
		bool MyShowCache = false;
		bool MyShowCookies = false;
		bool MyShowScenes = false;
		/// <summary>
		/// Read by OnResize to decide whether the volume button and slider get space on the right.
		/// </summary>
		bool MyShowVolume = false;

		public MovieControl()
		{
			MyPause = new MovieButton();
			MyRefresh = new MovieButton();
			MyRestart = new MovieButton();
			MyAudio = new MovieButton();
			MyProgress = new MovieProgress();
			MyAudioProgress = new MovieProgress();
			MyFullscreen = new MovieButton();
			MyScenes = new MovieButton();
			MyMenu = new PopupMenu();
			MyAddress = new HCTextBox();


			IsSolid = true;
			ClipBounds = true;

			Controls.Add(MyRestart);
			MyRestart.Help = new SolbeRia.Languages.LangText("~Restart");
			MyRestart.Icon = new Drawable(Symbols.RotateCW);

			Controls.Add(MyPause);
			MyPause.Help = new SolbeRia.Languages.LangText("~Pause");
			MyPause.Icon = new Drawable(Symbols.Pause);
			MyPause.Click += this.MyPause_Click;

			Controls.Add(MyRefresh);
			MyRefresh.Help = new SolbeRia.Languages.LangText("~Refresh");
			MyRefresh.Icon = new Drawable(Symbols.Refresh);
			MyRefresh.Click += this.MyRefresh_Click;
			// Refresh gets the same bounds as Pause in OnResize, and each ShowControls state shows
			// at most one of the two.
			MyRefresh.Visible = false;

			MyRestart.Click += this.MyRestart_Click;

			Controls.Add(MyScenes);
			MyScenes.Visible = false;
			MyScenes.Help = new SolbeRia.Languages.LangText("~Edit");
			MyScenes.Icon = new Drawable(Symbols.DropDown);
			MyScenes.Click += this.MyScenes_Click;

			Controls.Add(MyProgress);
			MyProgress.ShowTime = true;
			MyProgress.OnSelect += this.MyProgress_OnSelect;

			Controls.Add(MyAddress);
			MyAddress.Visible = false;
			MyAddress.ReadOnly = true;

			Controls.Add(MyAudio);
			MyAudio.Help = new SolbeRia.Languages.LangText("~Volume");
			MyAudio.Icon = new Drawable(Symbols.SpeakerMute);
			MyAudio.Click += this.MyAudio_Click;
			MyAudio.Visible = false;

			Controls.Add(MyAudioProgress);
			MyAudioProgress.OnSelect += this.MyAudioProgress_OnSelect;
			MyAudioProgress.Visible = false;
			MyAudioProgress.ShowText = false;
			// The volume slider starts at full volume, 100.
			MyAudioProgress.Value = 100;

			Controls.Add(MyFullscreen);
			MyFullscreen.Help = new SolbeRia.Languages.LangText("~Fullscreen");
			MyFullscreen.Icon = new Drawable(Symbols.Fullscreen);
			MyFullscreen.Click += this.MyFullscreen_Click;
		}

		/// <summary>
		/// Acts as a mute toggle: any non-zero level, such as 40, drops to 0, while 0 jumps to 100,
		/// so the earlier level is not restored. The event fires before the icon changes, and
		/// handlers can read the new level through Volume.
		/// </summary>
		void MyAudio_Click(object Value)
		{
			if (MyAudioProgress.Value > 0)
			{
				MyAudioProgress.Value = 0;
			}
			else
			{
				MyAudioProgress.Value = 100;
			}

			if (OnVolumeChanged != null) OnVolumeChanged();

			if (MyAudioProgress.Value == 0)
			{
				MyAudio.Icon = new Drawable(Symbols.SpeakerMute);
			}
			else
			{
				MyAudio.Icon = new Drawable(Symbols.Speaker);
			}
		}

		/// <summary>
		/// Show the SECONDS in the progress bar
		/// </summary>
		public bool ShowSeconds { get { return MyProgress.ShowSeconds; } set { 
			MyProgress.ShowSeconds = value; } }

		public bool ShowCookies { get { return MyShowCookies; } set { MyShowCookies = value; } }

		public bool ShowDebug { get { return MyShowDebug; } set { MyShowDebug = value; } }

		public bool ShowCache { get { return MyShowCache; } set { MyShowCache = value; } }

		/// <summary>
		/// Show the TIME in the progress bar
		/// </summary>
		public bool ShowTime { get { return MyProgress.ShowTime; } set { MyProgress.ShowTime = value; } }

		/// <summary>
		/// Get or set the volume level, from 0 to 100
		/// </summary>
		public int Volume
		{
			// The slider holds a double, so a level of 49.6 is reported as 50.
			get { return (int)Math.Round(MyAudioProgress.Value); }
			set
			{
				MyAudioProgress.Value = value;
				if (MyAudioProgress.Value == 0)
				{
					MyAudio.Icon = new Drawable(Symbols.SpeakerMute);
				}
				else
				{
					MyAudio.Icon = new Drawable(Symbols.Speaker);
				}
			}
		}

		/// <summary>
		/// States not handled here leave visibility as it was. Bounds are not recomputed, so the
		/// layout reflects visibility as of the last OnResize.
		/// </summary>
		public void ShowControls(PlayerState State)
		{
			switch (State)
			{
				case PlayerState.Playing:
					MyPause.Visible = true;
					MyRefresh.Visible = false;
					MyRestart.Visible = true;
					MyProgress.Visible = true;
					MyAddress.Visible = false;
					MyScenes.Visible = true;
					break;

				case PlayerState.PlayingTimeline:
					MyPause.Visible = true;
					MyRefresh.Visible = false;
					MyRestart.Visible = true;
					MyProgress.Visible = true;
					MyAddress.Visible = false;
					MyScenes.Visible = false;
					break;

				case PlayerState.Debug:
					MyPause.Visible = true;
					MyRestart.Visible = true;
					MyProgress.Visible = false;
					MyAddress.Visible = false;
					MyScenes.Visible = true;
					MyRefresh.Visible = false;
					break;

				case PlayerState.WebPage:
					MyPause.Visible = false;
					MyRestart.Visible = true;
					MyProgress.Visible = false;
					MyAddress.Visible = true;
					MyScenes.Visible = false;
					MyRefresh.Visible = true;
					break;
			}
		}

		void MyScenes_Click(object Value)
		{
			// The popup menu is anchored at the centre of the scenes button.
			Controls.HostForm.ShowPopup(MyMenu, MyScenes, new HCPoint(MyScenes.Width / 2, MyScenes.Height / 2));
		}

		void MyFullscreen_Click(object Value)
		{
			if (OnFullscreen != null) OnFullscreen();
		}

		void MyProgress_OnSelect(double Value)
		{
			if (OnSelectFrame != null) OnSelectFrame(Value);
		}

		/// <summary>
		/// The Value argument is not used; the icon follows the slider's own Value after the event
		/// has fired.
		/// </summary>
		void MyAudioProgress_OnSelect(double Value)
		{
			if (OnVolumeChanged != null) OnVolumeChanged();

			if (MyAudioProgress.Value == 0)
			{
				MyAudio.Icon = new Drawable(Symbols.SpeakerMute);
			}
			else
			{
				MyAudio.Icon = new Drawable(Symbols.Speaker);
			}
		}

		public Double Duration { get { return MyDuration; } }

		void MyRestart_Click(Object Value)
		{
			if (OnRestart != null) OnRestart();
		}

		/// <summary>
		/// Set the movie position and duration
		/// </summary>
		/// <param name="NewPosition">New position</param>
		/// <param name="NewDuration">Duration</param>
		public void SetPosition(double NewPosition, double NewDuration)
		{
			// adjust position
			if (NewPosition > NewDuration) NewPosition = NewDuration;

			// Only the upper end is clamped: position 130 with duration 120 becomes 120.
			MyPosition = NewPosition;

			// only set duration if it has been changed
			if (MyDuration != NewDuration)
			{
				MyDuration = NewDuration;
				// Max is set before Value, so a new position can fall within a range that has just
				// grown.
				MyProgress.Max = MyDuration;
			}

			MyProgress.Value = MyPosition;

			// repaint it
			if (Visible)
			{
				// When the host form exists and the call comes from another thread, the repaint is
				// marshalled through Invoke.
				if (Controls.HostForm != null && InvokeRequired)
				{
					Invoke(new VEmpty(Invalidate));
				}
				else
				{
					Invalidate();
				}
			}
		}

		/// <summary>
		/// You must call this function to make sure the control knows if the movie is playing or paused!
		/// </summary>
		public void SetPlaying(bool IsPlaying)
		{
			// Keeps IconPause in step with the real player, so the next pause click raises the
			// matching event.
			if (IsPlaying)
			{
				MyPause.Icon = new Drawable(Symbols.Pause);
				IconPause = true;
			}
			else
			{
				MyPause.Icon = new Drawable(Symbols.Play);
				IconPause = false;
			}
		}

		bool IconPause = true;

		/// <summary>
		/// When IconPause is true, playback is assumed to be running, and a click raises OnPause
		/// and shows the Play icon. Otherwise it raises OnResume and shows the Pause icon.
		/// </summary>
		void MyPause_Click(Object Value)
		{
			if (IconPause)
			{
				IconPause = false;
				MyPause.Icon = new Drawable(Symbols.Play);
				if (OnPause != null) OnPause();
			}
			else
			{
				IconPause = true;
				MyPause.Icon = new Drawable(Symbols.Pause);
				if (OnResume != null) OnResume();
			}
		}

		void MyRefresh_Click(Object Value)
		{
			if (OnRefresh != null) OnRefresh();
		}

		/// <summary>
		/// Starts empty, so OnMenuPress has a list to search before SetScenes is first called.
		/// </summary>
		SceneList MySceneList = new SceneList();

		/// <summary>
		/// Determines whether the scenes button is shown or not
		/// </summary>
		public bool ShowScenes { get { return MyShowScenes; } set { 
			MyShowScenes = value;
			MyScenes.Visible = value;
		} }

		public bool ShowVolume { get { return MyShowVolume; } set { 
			MyShowVolume = value;
			MyAudio.Visible = value;
			MyAudioProgress.Visible = value;
		} }

		/// <summary>
		/// Rebuilds the popup menu from scratch: one bookmark item per scene, then ClearCookies,
		/// ClearCache and Debug as their flags allow. MyShowScenes is set to true whatever is
		/// passed.
		/// </summary>
		public void SetScenes(SceneList NewScenes)
		{
			MyShowScenes = true;

			MySceneList = NewScenes;
			MyMenu.Clear();

			if (NewScenes != null)

			for (int i = 0; i < NewScenes.Count; i++)
			{
				// The scene name serves as both label and menu id. OnMenuPress matches by name, so
				// duplicate names resolve to the first scene.
				MyMenu.AddItem(new SolbeRia.Menus.HCMenuItem(NewScenes[i].Name, NewScenes[i].Name, new Drawable(Icons.Bookmark), OnMenuPress));
			}

			if (ShowCookies)
			{
				MyMenu.AddItem(new SolbeRia.Menus.HCMenuItem("~ClearCookies", "ClearCookies", new Drawable(Icons.Magnify), OnMenuPress));
			}

			if (ShowCache)
			{
				MyMenu.AddItem(new SolbeRia.Menus.HCMenuItem("~ClearCache", "ClearCache", new Drawable(Icons.Magnify), OnMenuPress));
			}

			if (ShowDebug)
			{
				MyMenu.AddItem(new SolbeRia.Menus.HCMenuItem("~Debug", "Debug", new Drawable(Icons.World), OnMenuPress));
			}

			// The button shows only for debug or at least two scenes. A single scene hides it,
			// because there would be nothing to choose between.
			if (ShowDebug || (NewScenes != null && NewScenes.Count>1))
			{
				MyScenes.Visible = true;
			}
			else
			{
				MyScenes.Visible = false;
			}

			// The scenes button's visibility moves the seek bar's left edge, so the layout is
			// redone here.
			OnResize();
		}

		public bool ShowFullscreen { get { return MyFullscreen.Visible; } set { MyFullscreen.Visible = value; } }

		/// <summary>
		/// The fixed ids are tested first, so a scene named Debug, ClearCookies or ClearCache runs
		/// that action instead of raising OnScene. ClearCache is handled here through HCCache and
		/// raises no event.
		/// </summary>
		void OnMenuPress(object Sender, string MenuId)
		{
			if (MenuId == "Debug")
			{
				if (OnDebug != null) OnDebug();
				return;
			}
			if (MenuId == "ClearCookies")
			{
				if (OnClearCookies != null) OnClearCookies();
				return;
			}
			if (MenuId == "ClearCache")
			{
				HCCache.Clear();
				return;
			}
			if (OnScene != null)
			{
				for (int i = 0; i < MySceneList.Count; i++)
				{
					if (MySceneList[i].Name == MenuId)
					{
						// Scene indices are reported 1-based: the first list entry gives 1.
						OnScene(i + 1);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Example with Height 30 and Width 400: Lit 2 and Dim 27. Restart sits at x 2 and
		/// Pause/Refresh at 31; a visible scenes button sits at 60, so X becomes 89. Fullscreen
		/// makes Rit 56 and is placed at 352. Volume gives VD 88, the speaker at 256 and the slider
		/// at 283 with width 61, making Rit 144. The seek bar then gets x 89 and width 167.
		/// </summary>
		protected override void OnResize()
		{
			int Lit = 2;

			int Dim = Height - Lit - Lit + 1;

			int X = Lit;

			MyRestart.Bounds = new HCRectangle(X, Lit, Dim, Dim);

			X += Lit + Dim;

			MyPause.Bounds = new HCRectangle(X, Lit, Dim, Dim);
			MyRefresh.Bounds = new HCRectangle(X, Lit, Dim, Dim);

			X += Lit + Dim;

			if (MyScenes.Visible)
			{
				MyScenes.Bounds = new HCRectangle(X, Lit, Dim, Dim);
				X += Lit + Dim;
			}

			int Rit = Lit;

			if (MyFullscreen.Visible)
			{
				Rit += Dim + Dim;

				MyFullscreen.Bounds = new HCRectangle(Size.Width - Dim - Dim + 6, Lit, Dim, Dim);
			}

			if (MyShowVolume)
			{
				int VD = (int)(Width * 0.22);

				// The volume area never shrinks below two button widths.
				if (VD < Dim + Dim) VD = Dim + Dim;

				MyAudio.Bounds = new HCRectangle(Size.Width - Rit - VD, Lit + 1, Dim, Dim);

				MyAudioProgress.Bounds = new HCRectangle(Size.Width - Rit - VD + Dim, Lit + 1, VD - Dim, Dim);

				Rit += VD;
			}

			MyProgress.Bounds = new HCRectangle(X, Lit + 1, Width - X - Rit, Dim);
			// The address box is Lit narrower than the seek bar, leaving a gap before the
			// right-hand controls.
			MyAddress.Bounds = new HCRectangle(X, Lit, Width - Lit - X - Rit, Dim);
		}

		/// <summary>
		/// Used for web browser navigation
		/// </summary>
		public string Address { get { return MyAddress.Text; } set { MyAddress.Text = value; } }

		public override void OnRender(HCEvent e)
		{
			// The background is painted with the form's dialog colour before the base class draws
			// the children over it.
			ArtTools.Clear(e.Graphics, ArtColors.GetDialog(FindForm()), Controls);

			base.OnRender(e);
		}

		/// <summary>
		/// Assumes 12 frames per second: frame 750 gives 62 seconds and becomes "1:02", with
		/// seconds always shown as two digits.
		/// </summary>
		string ToTime(int Frame)
		{
			int Sec = (int)(Frame / 12.0);
			int Min = 0;

			if (Sec > 59)
			{
				Min = Sec / 60;
				Sec = Sec - (60 * Min);
			}
			return Min + ":" + String.Format("{0:00}", Sec);
		}
	}
}
