/*
 * Shows one child control inside a clipping box and scrolls it by moving the child to negative
 * offsets. It adds a horizontal and a vertical ScrollPlus only when the child is larger than the
 * space left. Bar drags, the wheel, key shortcuts and dragging just past the visible edge all end
 * in a bar's Value, whose change handler moves the child. Resizing this control or the child
 * reruns OnResize, which sizes the box and the bars. Value changes the user makes on a bar are
 * passed on as OnUserChanged.
 */
using System.Collections.Generic;
using SolbeRia.Art;

namespace SolbeRia
{
	public class ScrollControl : HCControl, IKeyControl
	{
		public event VObject OnUserChanged;

		private ScrollPlus hScrollBar1;
		private ScrollPlus vScrollBar1;
		private HCControl Box;
		private HCControl MyControl;
		/// <summary>
		/// Which bars may appear; an axis left out here keeps a scroll maximum of 0 in OnResize, so
		/// it never scrolls.
		/// </summary>
		private ScrollControlBars MyBars = ScrollControlBars.Both;
		/// <summary>
		/// Kept so the same delegate can be removed from the child's SizeChanged in OnResize and
		/// RemoveControl.
		/// </summary>
		private VObject MyResizeHandler;
		private bool MyAutoCenter = false;
		private bool MyHasRulers;

		public HCControl Control {
			get {
				return MyControl;
			}
			// The old child is unhooked and removed before the new one is stored, because
			// RemoveControl and AddControl both act on MyControl.
			set {
				if (MyControl != null) {
					MyControl.MouseDrag -= new VObjectMouse(MyControl_MouseDrag);
					this.RemoveControl();
				}
				MyControl = value;
				if (MyControl != null) {
					MyControl.MouseDrag += new VObjectMouse(MyControl_MouseDrag);
					this.AddControl();
				}
			}
		}

		void MyControl_MouseDrag(object Value, HCMouseEvent e) {
			// Visible area in the child's own coordinates: the child sits at negative offsets, so
			// the view starts at (-Left, -Top) and is as large as the box.
			HCRectangle Bounds = new HCRectangle(-MyControl.Left, -MyControl.Top, Box.Width, Box.Height);
			if (e.X < Bounds.Left || e.Y < Bounds.Top || e.X > Bounds.Right || e.Y > Bounds.Bottom) {
				Rendering = false;
				// A drag up to 20 px past an edge scrolls toward it by half the distance, e.g. e.Y
				// 10 px below Bounds.Bottom adds 5 to VerticalValue; farther points do not scroll.
				if (e.Y < Bounds.Top && e.Y > Bounds.Top- 20) {
					VerticalValue -= (Bounds.Top - e.Y) / 2;
				}
				if (e.X < Bounds.Left && e.X > Bounds.Left - 20) {
					HorizontalValue -= (Bounds.Left - e.X) / 2;
				}
				if (e.Y > Bounds.Bottom && e.Y < Bounds.Bottom + 20) {
					VerticalValue += (e.Y - Bounds.Bottom) / 2;
				}
				if (e.X > Bounds.Right && e.X < Bounds.Right + 20) {
					HorizontalValue += (e.X - Bounds.Right) / 2;
				}
				Rendering = true;
			}
		}

		void vScrollBar1_OnUserChanged(object Value) {
			if (OnUserChanged != null) {
				OnUserChanged(this);
			}
		}

		void hScrollBar1_OnUserChanged(object Value) {
			if (OnUserChanged != null) {
				OnUserChanged(this);
			}
		}

		/// <summary>
		/// Workspace picks which box class holds the child, and the bar events are wired here so
		/// any later Value change moves the child.
		/// </summary>
		public ScrollControl(bool Workspace) {
			IsSolid = true;
			ClipBounds = true;
			hScrollBar1 = new ScrollPlus();
			vScrollBar1 = new ScrollPlus();
			hScrollBar1.OnValueChanged += hScrollBar1_ValueChanged;
			vScrollBar1.OnValueChanged += vScrollBar1_ValueChanged;
			hScrollBar1.OnUserChanged += hScrollBar1_OnUserChanged;
			vScrollBar1.OnUserChanged += vScrollBar1_OnUserChanged;

			if (Workspace) {
				Box = new ControlWorkNoSelect();
			} else {
				Box = new ControlNoSelect();
			}
			Box.ClipBounds = true;
			Controls.Add(hScrollBar1);
			Controls.Add(vScrollBar1);
			Controls.Add(Box);

			hScrollBar1.Minimum = 0;
			vScrollBar1.Minimum = 0;

			Box.MouseDown += Box_MouseDown;
			AllowWheel = true;
		}

		public bool HasRulers {
			get { return MyHasRulers; }
			set { MyHasRulers = value; }
		}

		/// <summary>
		/// Scrolls only vertically so that Bounds, in child coordinates, becomes visible: a
		/// rectangle reaching below the view is aligned to its bottom, one wholly above is aligned
		/// to its top. E.g. box height 300, value 0, top 400, height 20: 400 &gt; 280, so the value
		/// becomes 420 - 300 = 120.
		/// </summary>
		public void ShowBox(HCRectangle Bounds) {
			if (Bounds.Top - vScrollBar1.Value > Box.Height - Bounds.Height) {
				vScrollBar1.Value = Bounds.Bottom-Box.Height;
			} else if(Bounds.Bottom-vScrollBar1.Value<0) {
				vScrollBar1.Value = Bounds.Top;
			}
		}

		/// <summary>
		/// Focus is passed on to the child whenever one is set.
		/// </summary>
		protected override void OnGotFocus() {
			if (MyControl != null) {
				MyControl.Focus();
			}
		}

		public bool AutoCenter {
			get {
				return MyAutoCenter;
			}
			set {
				MyAutoCenter = value;
				// Centering uses the bar maxima from the current layout, so it only happens once a
				// child is set.
				if (value && MyControl!=null) {
					hScrollBar1.Value = hScrollBar1.Maximum / 2;
					vScrollBar1.Value = vScrollBar1.Maximum / 2;
				}
			}
		}				

		public ScrollControlBars Bars {
			get {
				return MyBars;
			}
			set {
				MyBars = value;
				if (MyControl != null) {
					OnResize();
				}
			}
		}

		/// <summary>
		/// Clicks on the empty box area focus the child and are then raised as this control's own
		/// mouse-down.
		/// </summary>
		void Box_MouseDown(object sender, HCMouseEvent e) {
			if (MyControl != null) {
				MyControl.Focus();
			}
			OnMouseDown(e);
		}		

		public override void OnRender(HCEvent e) {

			// Fills the bottom-right square where the two bars would meet, which neither bar
			// covers.
			e.Graphics.FillFlatRectangle(ArtColors.ControlBrush, this.Width - vScrollBar1.Width, this.Height - hScrollBar1.Height, vScrollBar1.Width, hScrollBar1.Height);
			base.OnRender(e);

		}

		protected override void OnResize() {
			if (MyControl == null) {
				hScrollBar1.Visible = false;
				vScrollBar1.Visible = false;
			} else {
				// The size handler is detached during layout so that a child resized here does not
				// re-enter OnResize; it is reattached at the end.
				MyControl.SizeChanged -= MyResizeHandler;
				int MaxX = 0;
				int MaxY = 0;
				int TestX = Width;
				int TestY = Height;
				bool XBar = false, YBar = false;

				double vPercentange = 0, hPercentage = 0;

				// Two passes: an IScrollControl child gets the free size through Refresh and may
				// change size, so the second pass recomputes the bars for its new size.
				for (int i = 0; i < 2; i++) {
					// Current position as a fraction of the old maximum, used with AutoCenter to
					// keep the same relative position after the maximum changes.
					vPercentange = (double)vScrollBar1.Value / (double)vScrollBar1.Maximum;
					hPercentage = (double)hScrollBar1.Value / (double)hScrollBar1.Maximum;
					TestX = Width;
					TestY = Height;
					XBar = false;
					YBar = false;
					// A vertical bar narrows the width, which may call for a horizontal bar, which
					// shortens the height and may then call for the vertical bar; hence the second
					// vertical test. E.g. a 200x100 area, a 210x95 child and 16 px bars: no
					// vertical bar at first, then a horizontal one leaves 84 in height, so the
					// vertical bar is added and 184 in width remains.
					if (Bars == ScrollControlBars.Both || Bars == ScrollControlBars.Vertical) {
						if (MyControl.Height > TestY) {
							TestX = TestX - Tools.VScrollWidth;
							YBar = true;
						}
					}
					if (Bars == ScrollControlBars.Both || Bars == ScrollControlBars.Horizontal) {
						if (MyControl.Width > TestX) {
							TestY = TestY - Tools.HScrollHeight;
							XBar = true;
						}
					}
					if (Bars == ScrollControlBars.Both || Bars == ScrollControlBars.Vertical) {
						if (!YBar && MyControl.Height > TestY) {
							TestX = TestX - Tools.VScrollWidth;
							YBar = true;
						}
					}
					if (TestX < 0) {
						TestX = 0;
					}
					if (TestY < 0) {
						TestY = 0;
					}
					MaxX = 0;
					MaxY = 0;
					// The scroll range is the part of the child that does not fit, the child size
					// minus the visible size, floored at 0.
					if (Bars == ScrollControlBars.Both || Bars == ScrollControlBars.Horizontal) {
						MaxX = MyControl.Width - TestX;
					}
					if (Bars == ScrollControlBars.Both || Bars == ScrollControlBars.Vertical) {
						MaxY = MyControl.Height - TestY;
					}
					if (MaxX < 0) { MaxX = 0; }
					if (MaxY < 0) { MaxY = 0; }
					if (MyControl is IScrollControl) {
						((IScrollControl)MyControl).Refresh(TestX, TestY);
					}
				}

				Box.Size = new HCSize(TestX, TestY);
				hScrollBar1.Visible = XBar;
				vScrollBar1.Visible = YBar;
				if (XBar) {
					hScrollBar1.Maximum = MaxX;
					hScrollBar1.Bounds = new HCRectangle(0, TestY, TestX, Tools.HScrollHeight);
					// A shrunk range clamps the value first; with AutoCenter it is then replaced
					// by the saved fraction of the new maximum, e.g. 0.5 of 300 gives 150.
					if (hScrollBar1.Value > MaxX) {
						hScrollBar1.Value = MaxX;
					}
					if (AutoCenter) {
						hScrollBar1.Value = (int)(hPercentage * hScrollBar1.Maximum);
					}
					MyControl.Left = -hScrollBar1.Value;
				} else {
					if (AutoCenter) {
						// Without a bar the child fits, and AutoCenter places it in the middle of
						// this control, e.g. width 400 and child 300 give Left 50.
						MyControl.Left = (Size.Width-MyControl.Width) / 2;
					} else {
						MyControl.Left = 0;
					}
				}
				if (YBar) {
					vScrollBar1.Maximum = MaxY;
					vScrollBar1.Bounds = new HCRectangle(TestX, 0, Tools.VScrollWidth, TestY);
					if (vScrollBar1.Value > MaxY) {
						vScrollBar1.Value = MaxY;
					}
					if (AutoCenter) {
						vScrollBar1.Value = (int)(vPercentange * vScrollBar1.Maximum);
					}
					MyControl.Top = -vScrollBar1.Value;
				} else {
					if (AutoCenter) {
						MyControl.Top = (Size.Height-MyControl.Height) / 2;
					} else {
						MyControl.Top = 0;
					}
				}
				MyControl.SizeChanged += MyResizeHandler;
			}
			
		}

		/// <summary>
		/// Puts the child in the box at the origin, listens for its size changes and lays out; with
		/// AutoCenter both bars then start at half their maximum.
		/// </summary>
		private void AddControl() {
			if (MyControl != null) {
				Box.Controls.Add(MyControl);
				MyControl.Location = new HCPoint(0, 0);

				MyResizeHandler = new VObject(MyControl_Resize);
				MyControl.SizeChanged += MyResizeHandler;
				OnResize();
				if (AutoCenter && MyControl!=null) {
					hScrollBar1.Value = hScrollBar1.Maximum / 2;
					vScrollBar1.Value = vScrollBar1.Maximum / 2;
				}
			}
		}

		/// <summary>
		/// Undoes the box membership and size subscription from AddControl; the bars keep their
		/// values.
		/// </summary>
		private void RemoveControl() {
			if (MyControl != null) {
				Box.Controls.Remove(MyControl);
				MyControl.SizeChanged -= MyResizeHandler;
			}
		}

		public override void OnMouseWheel(HCMouseEvent e) {			
		    // A wheel delta is taken as DeltaY/12 small changes, e.g. 120 with SmallChange 5 moves
		    // 50 px up; the value setters clamp the result.
		    VerticalValue -= (int)((e.DeltaY / 12.0f) * vScrollBar1.SmallChange);
			HorizontalValue -= (int)((e.DeltaX / 12.0f) * hScrollBar1.SmallChange);
		}

		/// <summary>
		/// Bar value changes move the child to minus the value and repaint.
		/// </summary>
		void hScrollBar1_ValueChanged(object sender) {
			Rendering = false;
			if (MyControl.Left != hScrollBar1.Value) {
				MyControl.Left = -hScrollBar1.Value;
				Invalidate();
			}
			Rendering = true;
		}

		void vScrollBar1_ValueChanged(object sender) {
			Rendering = false;
			if (MyControl.Top != vScrollBar1.Value) {
				MyControl.Top = -vScrollBar1.Value;
				Invalidate();
			}
			Rendering = true;
		}

		void MyControl_Resize(object sender) {
			OnResize();
		}

		/// <summary>
		/// Content coordinate at the middle of the visible box, e.g. Left -100 and box width 200
		/// give 200.
		/// </summary>
		public int HorizontalCenter {
			get {
				return -MyControl.Left + Box.Width / 2;
			}
		}

		public int VerticalCenter {
			get {
				return -MyControl.Top + Box.Height / 2;
			}
		}

		public int HorizontalMax {
			get {
				return hScrollBar1.Maximum;
			}
		}

		public int VerticalMax {
			get {
				return vScrollBar1.Maximum;
			}
		}


		public int HorizontalValue {
			get {
				return hScrollBar1.Value;
			}
			// Clamps to 0..Maximum and forces 0 while the bar is hidden, which OnResize does when
			// the child fits or Bars leaves out this axis.
			set {
				if (value < 0) { value = 0; }
				if (value > hScrollBar1.Maximum) { value = hScrollBar1.Maximum; }
				if (!hScrollBar1.Visible) { value = 0; }
				hScrollBar1.Value = value;
			}
		}

		public int VerticalValue {
			get {
				return vScrollBar1.Value;
			}
			set {
				if (value < 0) { value = 0; }
				if (value > vScrollBar1.Maximum) { value = vScrollBar1.Maximum; }
				if (!vScrollBar1.Visible) { value = 0; }
				vScrollBar1.Value = value;
			}
		}


		#region IKeyControl Members

		/// <summary>
		/// Movement ids step by 5, 25 or 200 pixels through the clamping setters and return true;
		/// any other id returns false.
		/// </summary>
		public bool RunShortcut(string NewId) {
			switch (NewId) {
				case "MoveLeft":
					HorizontalValue -= 5;
					return true;
				case "MoveRight":
					HorizontalValue += 5;
					return true;
				case "MoveUp":
					VerticalValue -= 5;
					return true;
				case "MoveDown":
					VerticalValue += 5;
					return true;
				case "MoveFastLeft":
					HorizontalValue -= 25;
					return true;
				case "MoveFastRight":
					HorizontalValue += 25;
					return true;
				case "MoveFastUp":
					VerticalValue -= 25;
					return true;
				case "MoveFastDown":
					VerticalValue += 25;
					return true;
				case "PageUp":
					VerticalValue -= 200;
					return true;
				case "PageDown":
					VerticalValue += 200;
					return true;
			}
			return false;
		}

		public KeyControlTypes AllowedKeyTypes {
			get { return KeyControlTypes.Move; }
		}

		#endregion

	}
}
