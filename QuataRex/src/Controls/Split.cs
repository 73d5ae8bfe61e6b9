using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	/// <summary>
	/// A long, thin control used to split two areas.
	/// </summary>
	public class Split: HCControl
	{
		private bool Grabbed;
		private HCSafeTimer MyTimer;
		private HCPoint LastPoint;
		private bool MyBusy;
		public event VPoint OnMove;
		public event VEmpty OnComplete;

		/// <summary>
		/// Constructor
		/// </summary>
		public Split()
		{
			IsSolid = true;
		}

		/// <summary>
		/// Any exception thrown while handling a tick, including from Invoke, is swallowed so the
		/// timer keeps going.
		/// </summary>
		private void OnTick(object State)
		{
			try
			{
				if(InvokeRequired)
					Invoke(new VEmpty(this.TSOnTick));
				else
					TSOnTick();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Gets or sets the busy.
		/// </summary>
		/// <value>The busy.</value>
		public bool Busy
		{
			get
			{
				return MyBusy;
			}
			set
			{
				this.MyBusy = value;
			}
		}

		private void TSOnTick()
		{
			if (Grabbed)
			{
				// Guards against ticks overlapping while a move handler is still running.
				if (Busy) return;
				Busy = true;
				// Reads the screen pointer position instead of mouse events, so tracking goes on
				// even when the pointer runs ahead of the bar.
				int XMove = LastPoint.X - HCBaseForm.MousePosition.X;
				int YMove = LastPoint.Y - HCBaseForm.MousePosition.Y;
				base.Rendering= false;
				// A wide bar moves only up and down and a tall bar only sideways; the other axis
				// is ignored.
				if (Width > Height)
				{
					if(YMove != 0)
					{
						if(OnMove != null)
							OnMove(new HCPoint(0 , -YMove));
					}
				}
				else
				{
					if(XMove != 0)
					{
						if(OnMove != null)
							OnMove(new HCPoint(-XMove , 0));
					}
				}
				base.Rendering= true;
				// Stored every tick, so each OnMove carries only the change since the last tick.
				LastPoint = HCBaseForm.MousePosition;
				Busy = false;
			}
		}

		/// <summary>
		/// Occurs when the mouse is down over this control.
		/// </summary>
		/// <param name="e">A HCMouseEvent that contains the event data.</param>
		public override void OnMouseDown(HCMouseEvent e)
		{
			Grabbed = true;
			Invalidate(new HCRectangle(0, 0, Width, Height));
			LastPoint = HCBaseForm.MousePosition;
			if(MyTimer == null)
				MyTimer = new HCSafeTimer(new VObject(this.OnTick), 100, 100);
			base.OnMouseDown(e);
		}
		/// <summary>
		/// Occurs when the mouse is up over this control.
		/// </summary>
		/// <param name="e">A HCMouseEvent that contains the event data.</param>
		public override void OnMouseUp(HCMouseEvent e)
		{
			if(MyTimer != null)
			{
				MyTimer.Dispose();
				MyTimer = null;
			}
			Grabbed = false;
			Invalidate(new HCRectangle(0, 0, Width, Height));
			// Fires on every release once the timer is stopped, even if the bar never moved.
			if(OnComplete != null)
				OnComplete();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Called when this control is resized.
		/// </summary>
		protected override void OnResize()
		{
			// Cursor follows the bar's shape, so it is set again whenever the size changes.
			if(Width > Height)
				Cursor= HCCursor.SizeNS;
			else
				Cursor= HCCursor.SizeWE;
		}

		/// <summary>
		/// Render non cached aspects onto the buffer.
		/// </summary>
		/// <param name="e">A RenderEvent that contains the event data.</param>
		public override void OnRender(HCEvent e)
		{
			if(Grabbed)
				e.Graphics.FillFlatRectangle(ArtColors.HighlightBrush, new HCRectangle(0, 0, Width, Height));
			else
				e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(FindForm()), new HCRectangle(0, 0, Width, Height));
		}
	}
}
