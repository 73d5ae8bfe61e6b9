/*
 * A scrollbar drawn as a rounded thumb over a flat track, horizontal when wider than tall and
 * vertical otherwise. Value is kept within Minimum..Maximum and raises OnValueChanged when it
 * changes, while OnUserChanged fires on mouse-up after a press. Mouse moves set the hover state (2
 * on the thumb, 0 on the track), and mouse-down turns it into the press state. The press then
 * decides between jumping to the click, dragging the thumb or stepping on timer ticks. Nothing is
 * drawn or tracked while Maximum is not above Minimum.
 */
using System;
using SolbeRia.Art;

namespace SolbeRia
{
	public class ScrollPlus : ControlNoSelect
	{
		public event VObject OnUserChanged;
		public event VObject OnValueChanged;
		private int MyValue;
		private int MyMinimum;
		private int MyMaximum = 100;
		private int MySmallChange = 5;
		/// <summary>
		/// MyOver and MyPress hold -1 for none, 0 for the track and 2 for the thumb; 1 and 3 are
		/// the press codes that step down and up on timer ticks.
		/// </summary>
		private int MyOver = -1;
		private int MyPress = -1;
		/// <summary>
		/// Pointer offset inside the thumb at grab time, used to re-anchor the grab point during a
		/// drag.
		/// </summary>
		private int MyDiffY = -1;
		private int MyDiffX = -1;
		private HCSafeTimer MyTimer;
		private HCPoint MyGrabPoint;

		public ScrollPlus() {
			IsSolid = true;
			ClipBounds = true;
		}

		public int SmallChange {
			get {
				return MySmallChange;
			}
			set {
				MySmallChange = value;
			}
		}

		public int Value {
			get {
				return MyValue;
			}
			set {
				// The clamp runs before the second check, so a request that clamps to the current
				// value raises no event.
				if (value != MyValue) {
					if (value < Minimum) {
						value = Minimum;
					}
					if (value > Maximum) {
						value = Maximum;
					}
					if (MyValue != value) {
						MyValue = value;
						Invalidate();
						if (OnValueChanged != null) {
							OnValueChanged(this);
						}
					}
				}
			}
		}

		public int Minimum {
			get {
				return MyMinimum;
			}
			set {
				MyMinimum = value;
			}
		}

		public int Maximum {
			get {
				return MyMaximum;
			}
			set {
				if (MyMaximum != value) {
					MyMaximum = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Thumb length scales with the visible share of the range, length × length / (length +
		/// Maximum), at least 20 px and at most 90% of the bar; e.g. Height 200 and Maximum 100
		/// give 200 × 200/300 ≈ 133.
		/// </summary>
		private int BarLength {
			get {
				if (Width > Height) {
					return (int)Math.Min(Width * 0.9, Math.Max(20, Width * (((float)Width / (float)(Width + Maximum)))));
				} else {
					return (int)Math.Min(Height*0.9, Math.Max(20, Height * (((float)Height / (float)(Height + Maximum)))));
				}
			}
		}

		/// <summary>
		/// Leaving clears hover and press and stops any step timer, so stepping does not continue
		/// outside the bar.
		/// </summary>
		public override void OnMouseLeave() {
			if (MyOver != -1 || MyPress != -1) {
				MyOver = -1;
				MyPress = -1;
				this.StopTimer();
				Invalidate();
			}
		}

		public override void OnMouseDown(HCMouseEvent e) {
			Rendering = false;
			if (MyOver > -1) {
				MyPress = MyOver;
				MyOver = -1;
				Invalidate();
				if (MyPress == 1 || MyPress == 3) {
					StartTimer();
				}
				if (MyPress == 2) {
					MyGrabPoint = new HCPoint(e.X, e.Y);
					if (Width > Height) {
						// The thumb starts at 1 + fraction × (length - thumb - 3); with Height
						// 200, Maximum 100 and Value 50 that is 1 + 0.5 × 64 = 33.
						int BarPos = 1 + Tools.RoundDouble((((float)(Value - Minimum) / (float)(Maximum - Minimum)) * (Width - BarLength - 3)));
						MyDiffX = e.X - BarPos;
					} else {
						int BarPos = 1 + Tools.RoundDouble((((float)(Value - Minimum) / (float)(Maximum - Minimum)) * (Height - BarLength - 3)));
						MyDiffY = e.Y - BarPos;
					}
				}
				if (MyPress == 0) {
					if (Width > Height) {
						// A track press centres the thumb on the pointer, e.g. y 99 with thumb 133
						// and travel 64 gives (99 - 1 - 66)/64 = 0.5, so Value 50; the setter
						// clamps clicks near the ends.
						Value = Minimum + Tools.RoundDouble((Maximum - Minimum) * (((float)(e.X - 1 - (BarLength / 2))) / (Width - BarLength - 3.0f)));
					} else {
						Value = Minimum + Tools.RoundDouble((Maximum - Minimum) * (((float)(e.Y - 1 - (BarLength / 2))) / (Height - BarLength - 3.0f)));
					}
				}
			}
			Rendering = true;
		}

		private void StartTimer() {
			if (MyTimer == null) {
				// Repeated calls keep the existing timer until StopTimer disposes it.
				MyTimer = new HCSafeTimer(OnTick, 1, 50);
			}
		}

		private void StopTimer() {
			if (MyTimer != null) {
				MyTimer.Dispose();
				MyTimer = null;
			}
		}

		private void OnTick(object state) {
			// The timer callback may run off the UI thread, so the step is marshalled with Invoke
			// when required.
			if (InvokeRequired) {
				Invoke(new VEmpty(TSTick));
			} else {
				TSTick();
			}
		}

		private void TSTick() {
			if (MyPress == 1) {
				Value = Value - SmallChange;
			}
			if (MyPress == 3) {
				Value = Value + SmallChange;
			}
		}

		/// <summary>
		/// After a press, the hover state is recomputed from the release point and the user change
		/// is reported; a release with no press only reaches the base handler.
		/// </summary>
		public override void OnMouseUp(HCMouseEvent e) {
			if (MyPress > -1) {
				MyPress = -1;
				StopTimer();
				OnMouseMove(e);
				if (OnUserChanged != null) {
					OnUserChanged(this);
				}
			}
			base.OnMouseUp(e);
		}

		public override void OnMouseMove(HCMouseEvent e) {
			Rendering = false;
			if (Maximum > Minimum) {
				// Only the thumb drag moves here; a track press (0) and no press fall to hover
				// tracking.
				if (MyPress > 0) {
					if (MyPress == 2) {
						if (Width > Height) {
							int ScrollNow = e.X - MyGrabPoint.X;
							// Pixels moved since the grab point become value units, e.g. travel 64
							// and Maximum 100 turn a 10 px move into (int)(100 × 10/64) = 15;
							// smaller moves add up until they reach a whole unit.
							ScrollNow = (int)((Maximum - Minimum) * (((float)(ScrollNow)) / (Width - BarLength - 3.0f)));
							if (ScrollNow != 0) {
								int newv = Value + ScrollNow;
								if (newv < Minimum) { newv = Minimum; }
								if (newv > Maximum) { newv = Maximum; }
								int BarPos = 1 + Tools.RoundDouble((((float)(newv - Minimum) / (float)(Maximum - Minimum)) * (Width - BarLength - 3)));
								// The grab point is reset to the pointer's spot on the thumb's new
								// position, so rounding does not let thumb and pointer drift
								// apart.
								MyGrabPoint = new HCPoint(BarPos + MyDiffX, MyGrabPoint.Y);
								Value = newv;
							}
						} else {
							int ScrollNow = e.Y - MyGrabPoint.Y;
							ScrollNow = (int)((Maximum - Minimum) * (((float)(ScrollNow)) / (Height - BarLength - 3.0f)));
							if (ScrollNow != 0) {
								int newv = Value + ScrollNow;
								if (newv < Minimum) { newv = Minimum; }
								if (newv > Maximum) { newv = Maximum; }
								int BarPos = 1 + Tools.RoundDouble((((float)(newv - Minimum) / (float)(Maximum - Minimum)) * (Height - BarLength - 3)));
								MyGrabPoint = new HCPoint(MyGrabPoint.X, BarPos + MyDiffY);
								Value = newv;
							}
						}
					}
				} else {
					int old = MyOver;

					if (Width > Height) {
						HCRectangle RecPress = new HCRectangle(1 + Tools.RoundDouble(((float)(Value - Minimum) / (float)(Maximum - Minimum)) * (Width - BarLength - 3)), 1, BarLength, Height - 3);
						if (RecPress.Contains(e.X, e.Y)) {
							MyOver = 2;
						} else {
							MyOver = 0;
						}
					} else {
						HCRectangle RecPress = new HCRectangle(1, 1 + Tools.RoundDouble(((float)(Value - Minimum) / (float)(Maximum - Minimum)) * (Height - BarLength - 3)), Width - 3, BarLength);
						if (RecPress.Contains(e.X, e.Y)) {
							MyOver = 2;
						} else {
							MyOver = 0;
						}
					}
					// The cursor is a hand only over the thumb, and a repaint happens only when
					// the hover target changes.
					if (MyOver > 0) {
						Cursor = HCCursor.Hand;
					} else {
						Cursor = HCCursor.Arrow;
					}
					if (old != MyOver) {
						Invalidate();
					}
				}
			}
			Rendering = true;
		}

		public override void OnRender(HCEvent e) {
			if (Maximum > Minimum) {
				e.Graphics.FillFlatRectangle(ArtColors.ScrollBackBrush, new HCRectangle(0, 0, Width, Height));
				HCRectangle RecPress;
				if (Width > Height) {
					RecPress = new HCRectangle(1 + Tools.RoundDouble(((float)(Value - Minimum) / (float)(Maximum - Minimum)) * (Width - BarLength - 3)), 1, BarLength, Height - 4);
				} else {
					RecPress = new HCRectangle(1, 1 + Tools.RoundDouble(((float)(Value - Minimum) / (float)(Maximum - Minimum)) * (Height - BarLength - 3)), Width - 4, BarLength);
				}
				// The thumb is highlighted while hovered or dragged.
				if (MyOver == 2 || MyPress == 2) {					
					ArtTools.FillRoundRectangle(e.Graphics, ArtColors.CurrentGUI.GetBrush(100), RecPress, 0.5);
				} else {
					ArtTools.FillRoundRectangle(e.Graphics, ArtColors.ScrollForeBrush, RecPress, 0.5);
				}
			}
		}

	}
}
