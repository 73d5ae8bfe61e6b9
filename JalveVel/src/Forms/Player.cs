/*
 * A reusable dialog that plays a movie, with a control bar along the bottom. SetState swaps
 * between three views: normal playback, playback with the debug log shown, and an embedded page
 * viewer over the movie area, in which case the movie is frozen. Control-bar events call into the
 * MoviePlayer, and player events update the bar, so each side drives the other. Show creates a
 * single static instance, loads the movie through SetMovie, which also sizes the window, and opens
 * it modally.
 */
using System;
using System.Collections.Generic;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

namespace JalveVel.Forms {
	class Player : HCForm {
		MoviePlayer MyMovie;
		/// <summary>
		/// Only instance, created by Show and set back to null when it is disposed.
		/// </summary>
		static Player MyPlayer;
		MovieControl MyControls;
		/// <summary>
		/// Starts as Player, so the SetState(Player) call in SetMovie does nothing on a new form.
		/// </summary>
		PlayerState State = PlayerState.Player;
		PageViewer MyPage;
		Scene MyStartScene;

		/// <summary>
		/// Rendering is off while the controls are built. The movie sits inside MoviePlayerHolder,
		/// which sits inside DebugHolder, so the debug panel can share the movie's area.
		/// </summary>
		public Player() : base(true, false) {
			MyHolder = new MoviePlayerHolder();
			MyDebugH = new DebugHolder();
			Rendering = false;
			Icon = ImageManager.GetIconFromImage(Icons.Wait);
			CenterParent();
			Text = Lang.Get("Player");
			Controls.Add(MyDebugH);
			MyDebugH.Control = MyHolder;
			MyMovie = new MoviePlayer(MyHolder);
			MyHolder.Control = MyMovie;

			bool vis = SoftwareSettings.GetBoolean("ShowMovieControls", true);
			MyControls = new MovieControl();
			MyControls.ShowSeconds = true;
			Controls.Add(MyControls);
			MyControls.OnPause += new VEmpty(MyControls_OnPause);
			MyControls.OnRefresh += new VEmpty(MyControls_OnRefresh);
			MyControls.OnResume += new VEmpty(MyControls_OnResume);
			MyControls.OnRestart += new VEmpty(MyControls_OnRestart);
			MyControls.Visible = vis;
			MyControls.OnSelectFrame += new VDouble(MyControls_OnSelectFrame);
			MyControls.OnFullscreen += new VEmpty(MyControls_OnFullscreen);
			MyControls.OnScene += new VInt(MyControls_OnScene);
			MyControls.OnDebug += new VEmpty(MyControls_OnDebug);
			MyControls.OnClearCookies += new VEmpty(MyControls_OnClearCookies);

			MyMovie.OnPlayingChanged += new VBoolean(MyMovie_OnPlayingChanged);
			MyMovie.OnPositionChanged += new VIntInt(MyMovie_OnPositionChanged);
			MyMovie.OnAddDebug += new VString(MyMovie_OnAddDebug);
			MyMovie.OnOpenWebPage += new VStringStringDic(MyMovie_OnOpenWebPage);
			MyMovie.OnScroll += new VBooleanIntInt(MyMovie_OnScroll);
			Rendering = true;
		}
		MoviePlayerHolder MyHolder;
		DebugHolder MyDebugH;

		/// <summary>
		/// ScrollBy true means the values are an offset, and false means they are an absolute
		/// position.
		/// </summary>
		void MyMovie_OnScroll(bool ScrollBy, int Value2, int Value3) {
			if (ScrollBy) {
				MyHolder.ScrollBy(Value2, Value3);
			} else {
				MyHolder.ScrollTo(Value2, Value3);
			}
		}

		void MyControls_OnClearCookies() {
			if (MyMovie.Movie != null) {
				MyMovie.Movie.Cookies.DeleteAll();
			}
		}

		void MyControls_OnRefresh() {
			MyPage.Reload();
		}

		/// <summary>
		/// Switches to the page viewer first, because SetState creates it on first use. It then
		/// loads the address with its parameters and shows it in the control bar.
		/// </summary>
		private void MyMovie_OnOpenWebPage(string Value1, string Value2, Dictionary<string, string> Dic) {
			Rendering = false;
			SetState(PlayerState.PageViewer);
			MyPage.ForceUrl(Value1, Dic);
			MyPage.FrameName = Value2;
			MyControls.Address = Value1;
			Rendering = true;
		}

		void MyMovie_OnAddDebug(string Value1) {
			MyDebugH.Add(Value1);
		}

		void MyControls_OnDebug() {
			SetState(PlayerState.Debug);
		}

		/// <summary>
		/// Does nothing when the state is unchanged. Rendering is switched off during the swap and
		/// turned back on after a redraw is requested.
		/// </summary>
		private void SetState(PlayerState NewState) {
			System.Console.WriteLine("New State " + NewState);
			if (State != NewState) {
				State = NewState;
				Rendering = false;
				switch (NewState) {
					case PlayerState.Player:
						MyDebugH.HideDebug();
						MyDebugH.Visible = true;
						MyControls.ShowControls(NewState);
						// Keeps clearing Freeze until it reads false, since the page-viewer state
						// sets it.
						while (MyMovie.Freeze) {
							MyMovie.Freeze = false;
						}
						if (MyPage != null) {
							MyPage.Visible = false;
							// Hidden pages are loaded with a blank address.
							MyPage.ForceUrl("about:blank");
						}
						break;

					case PlayerState.Debug:
						MyDebugH.ShowDebug();
						MyDebugH.Visible = true;
						HideControls();
						if (MyPage != null) {
							MyPage.Visible = false;
							MyPage.ForceUrl("about:blank");
						}
						MyControls.ShowControls(NewState);
						while (MyMovie.Freeze) {
							MyMovie.Freeze = false;
						}
						// Calls the layout code directly so the bounds are applied while in this
						// state.
						OnResize(null);
						SystemInformation.DoEvents();
						break;

					case PlayerState.PageViewer:
						MyDebugH.Visible = false;
						// The page viewer is created the first time it is needed, with the same
						// bounds as the movie area through OnResize.
						if (MyPage == null) {
							MyPage = new PageViewer(null);
							MyPage.ShowScrollbars = true;
							Controls.Add(MyPage);
							OnResize(null);
						}
						MyPage.Visible = true;
						if (MyMovie.Freeze == false) {
							MyMovie.Freeze = true;
						}
						HideControls();
						MyControls.ShowControls(NewState);
						SystemInformation.DoEvents();
						break;

				}
				AddInvalidate();
				Rendering = true;
			}
		}

		private void HideControls() {
			MyMovie.HideControls();
		}

		/// <summary>
		/// Returns to playback before changing scene, so leaving the page or debug view is part of
		/// choosing a scene.
		/// </summary>
		private void MyControls_OnScene(int Index) {
			SetState(PlayerState.Player);
			MyMovie.SetScene(Index);
		}

		void MyControls_OnFullscreen() {
			Rendering = false;
			Fullscreen = !Fullscreen;
			Rendering = true;
		}

		/// <summary>
		/// Escape leaves full screen only when the window is already full screen. F11 toggles it
		/// either way.
		/// </summary>
		protected override bool OnBaseCmdKeyPressed(ShortcutKey keyData) {
			if ((keyData.IsEscape) && (Fullscreen)) {
				MyControls_OnFullscreen();
				return true;
			} else if (keyData.IsF11) {
				MyControls_OnFullscreen();
				return true;
			} else {
				return base.OnBaseCmdKeyPressed(keyData);
			}
		}

		/// <summary>
		/// Jumps to the chosen frame and keeps the current playing or paused state.
		/// </summary>
		private void MyControls_OnSelectFrame(double Value) {
			if (MyMovie.IsPlaying) {
				MyMovie.GotoAndPlay(Value);
			} else {
				MyMovie.GotoAndStop(Value);
			}
		}

		private void MyMovie_OnPositionChanged(int Value1, int Value2) {
			MyControls.SetPosition(Value1, Value2);
		}

		private void MyMovie_OnPlayingChanged(bool Value) {
			MyControls.SetPlaying(Value);
		}

		/// <summary>
		/// From another view the first press only returns to playback. A press while already in
		/// playback replays from frame 0 of the scene recorded by SetMovie.
		/// </summary>
		private void MyControls_OnRestart() {
			if (State != PlayerState.Player) {
				SetState(PlayerState.Player);
			} else {
				MyMovie.Movie.MoveToScene(MyStartScene);
				MyMovie.GotoAndPlay(0);
			}
		}

		private void MyControls_OnResume() {
			MyMovie.Resume();
		}

		private void MyControls_OnPause() {
			MyMovie.Pause();
		}

		public ISceneHolder GetMovie() {
			return MyMovie.Movie;
		}

		/// <summary>
		/// Moves the movie to StartTime in the given scene, remembers that scene for restart, and
		/// fills the control bar. It then picks a window size from the movie's scale mode, adding
		/// the control-bar height when the controls are shown.
		/// </summary>
		public void SetMovie(ISceneHolder NewMovie, int StartTime, int SceneIndex) {
			MyDebugH.Clear();
			MyMovie.Movie = NewMovie;
			MyMovie.Movie.MoveToTime(StartTime, MyMovie.Movie[SceneIndex]);
			MyMovie.CurrentSceneIndex = SceneIndex;
			MyStartScene = MyMovie.Movie.CurrentScene;
			SetState(PlayerState.Player);
			HCSize NewSize = new HCSize(600, 400);
			MyControls.ShowDebug = true;
			MyControls.ShowCookies = true;
			MyControls.ShowCache = true;
			MyControls.SetScenes(MyMovie.Movie.SceneList);
			if (!SoftwareSettings.GetBoolean("ShowMovieControls", true)) {
				MyControls.Visible = false;
				switch (MyMovie.Movie.Scale) {
					case MovieScale.ShowAllVUndo:
						// Uses a 4:3 window from the movie's height, for example a height of 480
						// gives a width of 640.
						NewSize = new HCSize((int)(MyMovie.Movie.Height / 0.75), MyMovie.Movie.Height);
						break;
					case MovieScale.NoBorderVUndo:
						NewSize = new HCSize(MyMovie.Movie.Width, (int)(MyMovie.Movie.Width * 0.75));
						break;
					default:
						NewSize = new HCSize(MyMovie.Movie.Width, MyMovie.Movie.Height);
						break;
				}
			} else {
				MyControls.Visible = true;
				switch (MyMovie.Movie.Scale) {
					case MovieScale.ShowAllVUndo:
						NewSize = new HCSize((int)(MyMovie.Movie.Height / 0.75), MyMovie.Movie.Height + ArtTools.PanelTitleHeight);
						break;
					case MovieScale.NoBorderVUndo:
						NewSize = new HCSize(MyMovie.Movie.Width, (int)(MyMovie.Movie.Width * 0.75) + ArtTools.PanelTitleHeight);
						break;
					default:
						NewSize = new HCSize(MyMovie.Movie.Width, MyMovie.Movie.Height + ArtTools.PanelTitleHeight);
						break;
				}
			}
			float Factor = 1;
			HCRectangle WorkingArea = SystemInformation.GetWorkingArea(MyPlayer);
			// Shrinks the window to fit the working area with margins of 25 wide and 50 high,
			// keeping the proportions. For example, 1600x900 with a working area 825 wide gives a
			// factor of 0.5 and a size of 800x450. Height is checked after width, so both limits
			// hold.
			if (NewSize.Width > WorkingArea.Width - 25) {
				Factor = (WorkingArea.Width - 25) / (float)NewSize.Width;
				NewSize = new HCSize((int)(NewSize.Width * Factor), (int)(NewSize.Height * Factor));
			}
			if (NewSize.Height > WorkingArea.Height - 50) {
				Factor = (WorkingArea.Height - 50) / (float)NewSize.Height;
				NewSize = new HCSize((int)(NewSize.Width * Factor), (int)(NewSize.Height * Factor));
			}
			SetInnerSize(new HCSize(NewSize.Width, NewSize.Height));
			MyHolder.Scale = MyMovie.Movie.Scale;
		}

		protected override void OnShown(EventArgs e) {
			MyMovie.Start();
			base.OnShown(e);
		}

		/// <summary>
		/// Preloads audio only for movies whose library has audio. The single form is reused and
		/// shown modally.
		/// </summary>
		public static void Show(HCForm Parent, ISceneHolder NewMovie, int StartTime, int SceneIndex) {
			if (NewMovie.Library.HasAudio) {
				QuataRex.AudioVideo.AudioPlayer.PreloadAudio();
			}
			if (MyPlayer == null) {
				MyPlayer = new Player();
				MyPlayer.Disposed += MyPlayer_Disposed;
			}
			MyPlayer.SetMovie(NewMovie, StartTime, SceneIndex);
			MyPlayer.ShowDialog(Parent);
		}

		static void MyPlayer_Disposed(object sender, EventArgs e) {
			MyPlayer = null;
		}

		/// <summary>
		/// Stops the playback loop, clears the control items and temporary library data, and saves
		/// the cookies before the form closes.
		/// </summary>
		public override void OnBaseClosing(HCCancelEvent e) {
			MyMovie.StopLoop();
			MyMovie.ClearControlItems();
			MyMovie.Movie.Library.ClearTemp();
			MyMovie.Movie.Cookies.Save();
			base.OnBaseClosing(e);
		}

		/// <summary>
		/// Passes the first key of each press and release to the movie's key handlers.
		/// </summary>
		protected override void OnBaseKeyDown(HCKeyEvent e) {
			MyMovie.RunOnKeyPress((int)e.Key.GetFirstKey());
			base.OnBaseKeyDown(e);
		}

		protected override void OnBaseKeyUp(HCKeyEvent e) {
			MyMovie.RunOnKeyRelease((int)e.Key.GetFirstKey());
			base.OnBaseKeyUp(e);
		}

		/// <summary>
		/// When the controls are shown, they take a strip of PanelTitleHeight at the bottom and the
		/// movie gets the rest. The page viewer always covers exactly the movie area.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			Rendering = false;
			if (!SoftwareSettings.GetBoolean("ShowMovieControls", true)) {
				MyDebugH.Bounds = InnerBounds;
			} else {
				MyDebugH.Bounds = new HCRectangle(InnerBounds.Left, InnerBounds.Top, InnerBounds.Width, InnerBounds.Height - ArtTools.PanelTitleHeight);
				MyControls.Bounds = new HCRectangle(InnerBounds.Left, InnerBounds.Bottom - ArtTools.PanelTitleHeight, InnerBounds.Width, ArtTools.PanelTitleHeight);
			}
			if (MyPage != null) {
				MyPage.Bounds = MyDebugH.Bounds;
			}
			base.OnResize(e);
			Rendering = true;
		}
	}
}
