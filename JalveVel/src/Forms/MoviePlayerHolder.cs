using System;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Forms {
	/// <summary>
	/// Viewport around the player's movie control. In the document scale modes the movie is laid
	/// out wider or taller than the viewport and scrolled by ScrollBy/ScrollTo; otherwise it fills it.
	/// </summary>
	class MoviePlayerHolder : HCControl {
		HCControl MyControl;
		MovieScale MyScale = MovieScale.ShowAll;
		int MyScrollX = 0;
		int MyScrollY = 0;

		public MoviePlayerHolder() {
			IsSolid = true;
			ClipBounds = true;
		}

		public HCControl Control {
			get {
				return MyControl;
			}
			set {
				if (MyControl != null) {
					Controls.Remove(MyControl);
				}
				MyControl = value;
				MyScrollX = 0;
				MyScrollY = 0;
				if (MyControl != null) {
					Controls.Add(MyControl);
					OnResize();
				}
			}
		}

		public MovieScale Scale {
			get {
				return MyScale;
			}
			set {
				MyScale = value;
				MyScrollX = 0;
				MyScrollY = 0;
				OnResize();
			}
		}

		public void ScrollBy(int X, int Y) {
			ScrollTo(MyScrollX + X, MyScrollY + Y);
		}

		public void ScrollTo(int X, int Y) {
			MyScrollX = X;
			MyScrollY = Y;
			OnResize();
			Invalidate();
		}

		/// <summary>
		/// Size of the laid-out movie: the document modes keep the movie's aspect ratio along the
		/// scrolling axis, so a 400x1200 movie in a 400x300 viewport is 400x1200 tall.
		/// </summary>
		HCSize GetContentSize() {
			int W = Width;
			int H = Height;
			MoviePlayer Player = MyControl as MoviePlayer;
			if (Player != null && Player.Movie != null && Player.Movie.Width > 0 && Player.Movie.Height > 0) {
				if (MyScale == MovieScale.VerticalDocument) {
					H = Math.Max(Height, (int)Math.Round(Player.Movie.Height * (Width / (double)Player.Movie.Width)));
				} else if (MyScale == MovieScale.HorizontalDocument) {
					W = Math.Max(Width, (int)Math.Round(Player.Movie.Width * (Height / (double)Player.Movie.Height)));
				}
			}
			return new HCSize(W, H);
		}

		protected override void OnResize() {
			if (MyControl != null) {
				HCSize Content = GetContentSize();
				MyScrollX = Math.Max(0, Math.Min(MyScrollX, Content.Width - Width));
				MyScrollY = Math.Max(0, Math.Min(MyScrollY, Content.Height - Height));
				MyControl.Bounds = new HCRectangle(-MyScrollX, -MyScrollY, Content.Width, Content.Height);
			}
			base.OnResize();
		}
	}
}
