/*
 * Implements a horizontal or vertical scroll bar whose drawn thumb the user can hover, drag, or
 * jump by clicking the track. The orientation is chosen on every use by comparing Width with
 * Height. Mouse move works out which zone is under the pointer and stores it in MyOver. Mouse down
 * copies that zone into MyPress and decides what happens next: a repeat timer, a drag anchored at
 * MyGrabPoint, or a direct jump. Every change to the value goes through the Value setter, which
 * clamps it, repaints, and raises OnValueChanged. Painting places the thumb with the same offset
 * formula that hit testing and dragging use.
 */
using System;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	/// <summary>
	/// A scroll bar control that looks a little nicer.
	/// </summary>
	public class ScrollPlusControl : BaseControl
	{
		private int MyMinimum;
		private int MyMaximum = 100;
		private int MyValue;
		private int MySmallChange = 5;
		/// <summary>
		/// MyOver and MyPress use -1 for none. Mouse move sets MyOver to 2 over the thumb and 0
		/// elsewhere on the track. A press of 1 or 3 drives the repeat timer, stepping the value
		/// down or up.
		/// </summary>
		private int MyOver = -1;
		private int MyPress = -1;
		private HCSafeTimer MyTimer;
		private HCPoint MyGrabPoint;
		/// <summary>
		/// MyDiffX and MyDiffY record how far into the thumb the pointer was at press time.
		/// Dragging uses them to re-anchor the grab point after each value step.
		/// </summary>
		private int MyDiffY = -1;
		private int MyDiffX = -1;
		/// <summary>
		/// Occurs when the value changes.
		/// </summary>
		public event VObject OnValueChanged;

		/// <summary>
		/// The constructor
		/// </summary>
		public ScrollPlusControl()
		{
			// Double buffering in the paint message avoids flicker. ResizeRedraw is needed because
			// the thumb size and position depend on the control's size.
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// Gets or sets the small increment.
		/// </summary>
		/// <value>The small change.</value>
		public int SmallChange
		{
			get
			{
				return MySmallChange;
			}
			set
			{
				MySmallChange = value;
			}
		}

		/// <summary>
		/// The value to use for the scroll bar.
		/// </summary>
		/// <value>The value.</value>
		public int Value
		{
			get
			{
				return MyValue;
			}
			set
			{
				// The value is clamped to Minimum..Maximum first. It repaints and raises the event
				// only on a real change, so setting the same value again, or a clamped value equal
				// to the current one, is silent.
				if(value < this.Minimum)
					value = this.Minimum;
				if(value > this.Maximum)
					value = this.Maximum;
				if (this.MyValue != value)
				{
					this.MyValue = value;
					this.Invalidate();
					if (this.OnValueChanged != null)
						this.OnValueChanged(this);
				}
			}
		}

		/// <summary>
		/// The minimum value of the scroll bar.
		/// </summary>
		/// <value>The minimum.</value>
		public int Minimum
		{
			get
			{
				return MyMinimum;
			}
			set
			{
				MyMinimum = value;
			}
		}

		/// <summary>
		/// The maximum value of the scroll bar.
		/// </summary>
		/// <value>The maximum.</value>
		public int Maximum
		{
			get
			{
				return MyMaximum;
			}
			set
			{
				// Maximum feeds BarLength, so a new maximum resizes the thumb and needs a repaint.
				if (this.MyMaximum != value)
				{
					this.MyMaximum = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// The length of the bar portion of the control.
		/// </summary>
		/// <value>The length of the bar.</value>
		private int BarLength
		{
			get
			{
				// The thumb shrinks as Maximum grows but never drops below 20 pixels or exceeds
				// 90% of the length. For example, Width 200, Height 20 and Maximum 100 give
				// 200*200/300 = 133.3, so the result is 133.
				if (Width > Height)
					return (int)Math.Min((double)Width * 0.9, (double)Math.Max(20f, Width * ((float)Width / (float)(Width + this.Maximum))));
				return (int)Math.Min((double)Height * 0.9, (double)Math.Max(20f, Height * ((float)Height / (float)(Height + this.Maximum))));
			}
		}

		/// <summary>
		/// Called when [mouse leave].
		/// </summary>
		/// <param name="e">The <see cref="T:System.EventArgs"></see> instance containing the event data.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving the control clears hover and press and stops the timer, so auto-repeat
			// cannot keep running after the pointer has left.
			if(this.MyOver != -1 || this.MyPress != -1)
			{
				this.MyOver = -1;
				this.MyPress = -1;
				this.StopTimer();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Occurs when a mouse button is pressed.
		/// </summary>
		/// <param name="e">A HCMouseEvent that contains the event data.</param>
		protected override void OnBaseMouseDown(HCMouseEvent e)
		{
			// MyOver only leaves -1 through mouse move, which requires Maximum > Minimum. The
			// divisions by the range below therefore never see a zero range.
			if(this.MyOver > -1)
			{
				this.MyPress = this.MyOver;
				this.MyOver = -1;
				this.Invalidate();
				if(this.MyPress == 1 || this.MyPress == 3)
					this.StartTimer();
				if(this.MyPress == 2)
				{
					this.MyGrabPoint = new HCPoint(e.X, e.Y);
					if(Width > Height)
					{
						// This is the thumb's leading edge in pixels. For example, Value 50 of
						// 0..100 with Width 200 and BarLength 133 gives 1 + 0.5*64 = 33.
						int offset = 1 + Tools.RoundDouble((float)(this.Value - this.Minimum)/ (float)(this.Maximum- this.Minimum) * (Width -this.BarLength- 3));
						this.MyDiffX = e.X - offset;
					}
					else
					{
						int offset = 1 + Tools.RoundDouble((float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Height - this.BarLength - 3));
						this.MyDiffY = e.Y - offset;
					}
				}
				if(this.MyPress == 0)
				{
					// A track click centres the thumb on the pointer. With the numbers above, X
					// 100 gives (100-1-66)/64*100 = 51.6 before rounding.
					if(Width > Height)
						this.Value = this.Minimum + Tools.RoundDouble((this.Maximum - this.Minimum) * ((float)(e.X - 1 - this.BarLength / 2) / (float)(Width - this.BarLength - 3)));
					else
						this.Value = this.Minimum + Tools.RoundDouble((this.Maximum - this.Minimum) * ((float)(e.Y - 1 - this.BarLength / 2) / (float)(Height - this.BarLength - 3)));
				}
			}
		}

		private void StartTimer()
		{
			// Reuses a running timer, so repeated presses never stack timers.
			if(this.MyTimer == null)
				this.MyTimer = new HCSafeTimer(new VObject(this.OnTick), 1, 50);
		}

		private void StopTimer()
		{
			if(this.MyTimer != null)
			{
				this.MyTimer.Dispose();
				this.MyTimer = null;
			}
		}

		private void OnTick(object state)
		{
			// The timer callback may arrive off the UI thread, so the step is marshalled with
			// Invoke before it touches Value.
			if(this.InvokeRequired)
				Invoke(new VEmpty(this.TSTick));
			else
				this.TSTick();
		}

		private void TSTick()
		{
			// Each step goes through the Value setter, so repeating stops changing anything at
			// either end of the range.
			if(this.MyPress == 1)
				this.Value -= this.SmallChange;
			else
				if(this.MyPress == 3)
				this.Value += this.SmallChange;
		}

		/// <summary>
		/// Occurs when a mouse button is released.
		/// </summary>
		/// <param name="e">A HCMouseEvent that contains the event data.</param>
		protected override void OnBaseMouseUp(HCMouseEvent e)
		{
			if(this.MyPress > 0)
			{
				this.MyPress = - 1;
				this.StopTimer();
				// Re-running the move logic right away restores the hover zone and cursor for
				// where the button was released.
				this.OnBaseMouseMove(e);
			}
		}

		/// <summary>
		/// Called when [mouse move].
		/// </summary>
		/// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs"></see> instance containing the event data.</param>
		protected override void OnBaseMouseMove(HCMouseEvent e)
		{
			if (this.Maximum > this.Minimum)
			{
				if (this.MyPress > 0)
				{
					if (this.MyPress == 2)
					{
						if (Width > Height)
						{
							int offset = e.X- MyGrabPoint.X;
							// The pixel delta is converted to value units and truncated toward
							// zero, so moves smaller than one unit are ignored until they add up.
							offset = (int)((this.Maximum - this.Minimum) * (float)offset / (float)(Width - this.BarLength - 3));
							if (offset != 0)
							{
								int newValue = this.Value + offset;
								if (newValue < this.Minimum)
									newValue = this.Minimum;
								if (newValue > this.Maximum)
									newValue = this.Maximum;
								int pval= 1 + Tools.RoundDouble((float)(newValue - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Width - this.BarLength - 3));
								// The grab point is moved to the new thumb edge plus the original
								// grab offset. The next delta is then measured from where the
								// pointer would sit at the new value, which keeps the thumb under
								// the pointer.
								this.MyGrabPoint = new HCPoint(pval+MyDiffX, this.MyGrabPoint.Y);
								this.Value= newValue;
							}
						}
						else
						{
							int offset = e.Y - MyGrabPoint.Y;
							offset = (int)((this.Maximum - this.Minimum) * (float)offset / (float)(Height - this.BarLength - 3));
							if (offset != 0)
							{
								int newValue = this.Value + offset;
								if (newValue < this.Minimum)
									newValue = this.Minimum;
								if (newValue > this.Maximum)
									newValue = this.Maximum;
								int pval= 1 + Tools.RoundDouble((float)(newValue - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Height - this.BarLength - 3));
								this.MyGrabPoint = new HCPoint(this.MyGrabPoint.X, pval+MyDiffY);
								this.Value= newValue;
							}
						}
					}
				}
				else
				{
					// The previous zone is kept so a repaint is requested only when the hover
					// state changes.
					int over= this.MyOver;
					if (Width > Height)
					{
						if (new HCRectangle(1 + Tools.RoundDouble((float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Width - this.BarLength - 3)), 1, this.BarLength, Height - 3).Contains(e.X, e.Y))
							this.MyOver = 2;
						else
							this.MyOver = 0;
					}
					else if (new HCRectangle(1, 1 + Tools.RoundDouble((float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Height - this.BarLength - 3)), Width - 3, this.BarLength).Contains(e.X, e.Y))
						this.MyOver = 2;
					else
						this.MyOver = 0;
					if (MyOver > 0)
						Cursor = HCCursor.Hand;
					else
						Cursor = HCCursor.Default;
					if (over != MyOver)
						Invalidate();
				}
			}
		}

		protected override void OnBasePaint(HCEvent RE)
		{
			HCGraphics g= RE.Graphics;
			// The background is painted even when the range is empty. In that case no thumb is
			// drawn, which also avoids dividing by zero.
			g.FillFlatRectangle(ArtColors.ScrollBackBrush, new HCRectangle(0, 0, Width, Height));
			if (this.Maximum > this.Minimum)
			{
				HCRectangle rect;
				if(Width>Height)
				{
					rect= new HCRectangle(1 + Tools.RoundDouble((float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Width - this.BarLength - 3)), 1, this.BarLength, Height - 4);
				}
				else
				{
					rect= new HCRectangle(1, 1 + Tools.RoundDouble((float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum) * (Height - this.BarLength - 3)), Width - 4, this.BarLength);
				}
				// The thumb uses the highlight brush while hovered or being dragged.
				if (this.MyOver == 2 || MyPress == 2)
					ArtTools.FillRoundRectangle(g, ArtColors.CurrentGUI.GetBrush(100), rect, 0.5);
				else
					ArtTools.FillRoundRectangle(g, ArtColors.ScrollForeBrush, rect, 0.5);
			}
		}
	}
}
