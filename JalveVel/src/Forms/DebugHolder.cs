using System;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Forms {
	/// <summary>
	/// Holds the player's movie area and, below it while ShowDebug is on, a read-only box with the
	/// debug lines the movie's scripts write.
	/// </summary>
	class DebugHolder : HCControl {
		HCControl MyControl;
		HCTextBox MyDebug = new HCTextBox();
		bool MyShowDebug = false;

		public DebugHolder() {
			IsSolid = true;
			ClipBounds = true;
			MyDebug.Multiline = true;
			MyDebug.ReadOnly = true;
			MyDebug.Visible = false;
			Controls.Add(MyDebug);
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
				if (MyControl != null) {
					Controls.Add(MyControl);
					OnResize();
				}
			}
		}

		/// <summary>
		/// Appends one line and moves the caret to the end, so the newest line is in view.
		/// </summary>
		public void Add(string Line) {
			if (MyDebug.Text.Length > 0) {
				MyDebug.Text = MyDebug.Text + "\n" + Line;
			} else {
				MyDebug.Text = Line;
			}
			MyDebug.SelectionStart = MyDebug.Text.Length;
		}

		public void Clear() {
			MyDebug.Text = "";
		}

		public void ShowDebug() {
			MyShowDebug = true;
			MyDebug.Visible = true;
			OnResize();
			Invalidate();
		}

		public void HideDebug() {
			MyShowDebug = false;
			MyDebug.Visible = false;
			OnResize();
			Invalidate();
		}

		/// <summary>
		/// The debug box takes the lower third of the area while shown.
		/// </summary>
		protected override void OnResize() {
			int MovieHeight = Height;
			if (MyShowDebug) {
				MovieHeight = Height - Height / 3;
				MyDebug.Bounds = new HCRectangle(0, MovieHeight, Width, Height - MovieHeight);
			}
			if (MyControl != null) {
				MyControl.Bounds = new HCRectangle(0, 0, Width, MovieHeight);
			}
			base.OnResize();
		}
	}
}
