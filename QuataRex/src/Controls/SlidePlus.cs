using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
	/// <summary>
	/// A slide that sets positive values from a starting point.
	/// </summary>
	public class SlidePlus : HCControl, IKeyControl
	{
		private bool MyPressed;
		private string MyId;
		private bool MyOver;
		private int MyValue;
		private int MyMin;
		private bool MyIsPercent;
		private bool MyNotifyOnRelease;
		private int MyMax=100;
		/// <summary>
		/// Value at the start of a drag, compared on release so no event fires for a drag that ends
		/// where it began.
		/// </summary>
		private int MyStartChange= -1;
		public event VObject OnChanged;

		/// <summary>
		/// Construcotor
		/// </summary>
		public SlidePlus()
		{
			this.Selectable= true;
			this.Cursor= HCCursor.Hand;
		}

		/// <summary>
		/// True if the control should wait for release before firing the event, and graphically track independantly of the value while dragging.
		/// </summary>
		/// <value><c>true</c> if [notify on release]; otherwise, <c>false</c>.</value>
		public bool NotifyOnRelease
		{
			get
			{
				return this.MyNotifyOnRelease;
			}
			set
			{
				this.MyNotifyOnRelease= value;
			}
		}

		/// <summary>
		/// If the value is a percent beween 0 and 100.
		/// </summary>
		/// <value><c>true</c> if this instance is percent; otherwise, <c>false</c>.</value>
		public bool IsPercent
		{
			get
			{
				return this.MyIsPercent;
			}
			set
			{
				this.MyIsPercent= value;
			}
		}

		/// <summary>
		/// Gets or sets the min.
		/// </summary>
		/// <value>The min.</value>
		public int Min
		{
			get
			{
				return this.MyMin;
			}
			set
			{
				this.MyMin = value;
			}
		}

		/// <summary>
		/// Gets or sets the max.
		/// </summary>
		/// <value>The max.</value>
		public int Max
		{
			get
			{
				return this.MyMax;
			}
			set
			{
				this.MyMax = value;
			}
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public int Value
		{
			get
			{
				return this.MyValue;
			}
			set
			{
				if(value < this.Min)
					value= this.Min;
				if (value > this.Max)
					value = this.Max;
				if (this.MyValue != value)
				{
					this.MyValue = value;
					this.Invalidate();
					// With NotifyOnRelease on, value changes are silent here; mouse up and key
					// presses raise OnChanged instead.
					if (this.OnChanged != null && this.NotifyOnRelease == false)
						this.OnChanged(this);
				}
			}
		}

		/// <summary>
		/// The ID of the control.
		/// </summary>
		/// <value>The id.</value>
		public string Id
		{
			get
			{
				return this.MyId;
			}
			set
			{
				this.MyId= value;
			}
		}

		/// <summary>
		/// Called when the control is given focus.
		/// </summary>
		protected override void OnGotFocus()
		{
			this.Invalidate();
		}

		/// <summary>
		/// Called when the control looses focus.
		/// </summary>
		protected override void OnLostFocus()
		{
			this.Invalidate();
		}

		/// <summary>
		/// Called when [mouse enter].
		/// </summary>
		public override void OnMouseEnter()
		{
			this.MyOver= true;
			this.Invalidate();
		}

		/// <summary>
		/// Called when [mouse leave].
		/// </summary>
		public override void OnMouseLeave()
		{
			this.MyOver= false;
			this.Invalidate();
		}

		/// <summary>
		/// Called when [mouse down].
		/// </summary>
		/// <param name="e">The e.</param>
		public override void OnMouseDown(HCMouseEvent e)
		{
			// Taken before the click moves the value, so release compares against the value from
			// before the press.
			this.MyStartChange= this.Value;
			int buttonsize= (int)(this.Height * 0.75);
			int padding= 0;
			// Pointer mapped so the knob centre lands under it. Example: height 20 gives knob 15;
			// width 100 and x 50 give (50 - 7) / 85 = 0.506, so 51 on a 0 to 100 range.
			this.Value= Min + Tools.RoundDouble((Max-Min) * ((float)(e.X - padding - buttonsize / 2) / (float)(this.Width - buttonsize - padding)));
			this.Pressed = true;
			this.Focus();
			this.Invalidate();
		}

		/// <summary>
		/// Called when [mouse move].
		/// </summary>
		/// <param name="e">The e.</param>
		public override void OnMouseMove(HCMouseEvent e)
		{
			if(this.Pressed)
			{
				// Rendering is turned off for the update and back on after, so the change is
				// painted once.
				this.Rendering= false;
				int buttonsize= (int)(this.Height * 0.75);
				int padding= 0;
				this.Value= Min + Tools.RoundDouble((Max-Min) * ((float)(e.X - padding - buttonsize / 2) / (float)(this.Width - buttonsize - padding)));
				this.Invalidate();
				this.Rendering= true;
			}
		}

		/// <summary>
		/// Called when [mouse up].
		/// </summary>
		/// <param name="e">The e.</param>
		public override void OnMouseUp(HCMouseEvent e)
		{
			this.Pressed = false;
			this.Invalidate();
			// Only in release mode does mouse up raise the event, and only if the value ended up
			// different.
			if(this.NotifyOnRelease && this.MyStartChange != this.Value)
			{
				if (this.OnChanged != null)
					this.OnChanged(this);
			}
		}

		/// <summary>
		/// Gets or sets wether this control allows specialized key controls. This is required for certain older controls.
		/// </summary>
		/// <value>The allowed key types.</value>
		public KeyControlTypes AllowedKeyTypes
		{
			get
			{
				return KeyControlTypes.Both;
			}
		}

		/// <summary>
		/// Runs the shortcut.
		/// </summary>
		/// <param name="NewId">The new id.</param>
		/// <returns></returns>
		public bool RunShortcut(string NewId)
		{
			switch (NewId)
			{
				case "MoveLeft":
					// Shortcuts rely on the Value setter for clamping; in release mode they
					// raise the event themselves.
					this.Value--;
					this.Invalidate();
					if (this.NotifyOnRelease && this.OnChanged != null) this.OnChanged(this);
					return true;
				case "MoveRight":
					this.Value++;
					this.Invalidate();
					if (this.NotifyOnRelease && this.OnChanged != null) this.OnChanged(this);
					return true;
				case "MoveFastLeft":
					this.Value-= 5;
					this.Invalidate();
					if (this.NotifyOnRelease && this.OnChanged != null) this.OnChanged(this);
					return true;
				case "MoveFastRight":
					this.Value+= 5;
					this.Invalidate();
					if (this.NotifyOnRelease && this.OnChanged != null) this.OnChanged(this);
					return true;
			}
			return false;
		}

		/// <summary>
		/// Processes the CMD key.
		/// </summary>
		/// <param name="keyData">The key data.</param>
		/// <returns></returns>
		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			if (keyData.IsLeft)
			{
				this.Value-=1;
				this.Invalidate();
				// In release mode a key is a whole change by itself, so the event fires at once;
				// this happens even when the value was already at its limit and did not move.
				if(this.NotifyOnRelease)
				{
					if (this.OnChanged != null)
						this.OnChanged(this);
				}
				return true;
			}
			if (keyData.IsRight)
			{
				this.Value+=1;
				this.Invalidate();
				if(this.NotifyOnRelease)
				{
					if (this.OnChanged != null)
						this.OnChanged(this);
				}
				return true;
			}
			if (keyData.IsShiftLeft)
			{	
				this.Value-=5;
				this.Invalidate();
				if(this.NotifyOnRelease)
				{
					if (this.OnChanged != null)
						this.OnChanged(this);
				}
				return true;
			}
			if (keyData.IsShiftRight)
			{
				this.Value+=5;
				this.Invalidate();
				if(this.NotifyOnRelease)
				{
					if (this.OnChanged != null)
						this.OnChanged(this);
				}
				return true;
			}
			if (keyData.IsHome)
			{
				this.Value = this.Min;
				this.Invalidate();
				if(this.NotifyOnRelease)
				{
					if (this.OnChanged != null)
						this.OnChanged(this);
				}
				return true;
			}
			if (keyData.IsEnd)
			{
				this.Value = this.Max;
				this.Invalidate();
				if(this.NotifyOnRelease)
				{
					if (this.OnChanged != null)
						this.OnChanged(this);
				}
				return true;
			}
			return false;
		}

		private bool Pressed
		{
			get
			{
				return this.MyPressed;
			}
			set
			{
				this.MyPressed = value;
			}
		}

		/// <summary>
		/// Render non cached aspects onto the buffer.
		/// </summary>
		/// <param name="e">The event data.</param>
		public override void OnRender(HCEvent e)
		{
			int pad= 0;
			int bgheight= (int)(base.Height * 0.33);
			HCRectangle slidebarrect= new HCRectangle(pad, bgheight, this.Width - 1 - pad, this.Height - 1 - bgheight - bgheight);
			int buttonsize= (int)(this.Height*0.75);
			double pos= 0;
			if (this.Max > this.Min)
				pos= ((float)this.MyValue - (float)this.Min) / ((float)this.Max - (float)this.Min);
			int posx= buttonsize / 2 + Tools.RoundDouble((slidebarrect.Width - buttonsize) * pos);
			HCRectangle knobrect= new HCRectangle(slidebarrect.Left + posx - buttonsize / 2, (this.Height - buttonsize) / 2, buttonsize, buttonsize);
			if (this.Enabled)
			{
				e.Graphics.FillFlatRectangle(ArtColors.ControlBrush, new HCRectangle(slidebarrect.Left + buttonsize / 2, slidebarrect.Top, slidebarrect.Width - buttonsize, slidebarrect.Height));
				// Green fill runs from the start of the track to the knob centre.
				e.Graphics.FillFlatRectangle(IconColors.GreenBrush, new HCRectangle(slidebarrect.Left + buttonsize / 2, slidebarrect.Top, posx - buttonsize / 2, slidebarrect.Height));
				if (this.MyOver)
					e.Graphics.DrawRectangle(ArtColors.InputOverEdgePen, new HCRectangle(slidebarrect.Left + buttonsize / 2, slidebarrect.Top, slidebarrect.Width - buttonsize, slidebarrect.Height));
				if (this.Pressed)
					ArtTools.DrawCircleButton(e.Graphics, knobrect, PushButtonState.Down);
				else if (this.Focused)
					ArtTools.DrawCircleButton(e.Graphics, knobrect, PushButtonState.Selected);
				else if (this.MyOver)
					ArtTools.DrawCircleButton(e.Graphics, knobrect, PushButtonState.Enter);
				else
					ArtTools.DrawCircleButton(e.Graphics, knobrect, PushButtonState.Up);
			}
		}

    }
}
