using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
	/// <summary>
	/// A slide that sets negative and positive values.
	/// </summary>
	public class SlideDirPlus : HCControl, IKeyControl
	{
		private bool MyPressed;
		private string MyId;
		/// <summary>
		/// The default range runs from -100 to 100 around zero.
		/// </summary>
		private int MyMin= -100;
		private int MyMax= 100;
		private bool MyOver;
		private bool MyIsPercent;
		private double MyValue;
		public event VObject OnChanged;

		/// <summary>
		/// Constructor
		/// </summary>
		public SlideDirPlus()
		{
			this.Selectable= true;
			this.Cursor= HCCursor.Hand;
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
		public double Value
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
					if (this.OnChanged != null)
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
			int buttonsize= (int)(this.Height * 0.75);
			int padding= 0;
			// Maps the pointer so the knob centre lands under it: pixel x minus half a knob, over
			// the width less one knob. Example: width 100, height 20 gives knob 15; x 50 gives (50
			// - 7) / 85 = 0.506, so Min plus 0.506 times 200, about 1 with the defaults.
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
				// Rendering is turned off for the update and back on after, so the value change
				// and invalidate are painted once.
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
				// Steps go through the Value setter, so they clamp to Min and Max and fire
				// OnChanged only when the value really moves.
				this.Value -= 1;
				this.Invalidate();
				return true;
			}
			if (keyData.IsRight)
			{
				this.Value += 1;
				this.Invalidate();
				return true;
			}
			if (keyData.IsShiftLeft)
			{
				this.Value -= 5;
				this.Invalidate();
				return true;
			}
			if (keyData.IsShiftRight)
			{
				this.Value += 5;
				this.Invalidate();
				return true;
			}
			if (keyData.IsHome)
			{
				this.Value = this.Min;
				this.Invalidate();
				return true;
			}
			if (keyData.IsEnd)
			{
				this.Value = this.Max;
				this.Invalidate();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets wether this control allows specialized key controls. This is required for certain older controls.
		/// </summary>
		/// <value>The allowed key types.</value>
		public KeyControlTypes AllowedKeyTypes
		{
			get
			{
				// Both kinds of key handling are accepted: raw keys through ProcessCmdKey and
				// named shortcuts through RunShortcut.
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
					this.Value--;
					this.Invalidate();
					return true;
				case "MoveRight":
					this.Value++;
					this.Invalidate();
					return true;
				case "MoveFastLeft":
					this.Value-= 5;
					this.Invalidate();
					return true;
				case "MoveFastRight":
					this.Value+= 5;
					this.Invalidate();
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
			// Track thickness is about a third of the height, leaving a third above and below.
			int bgheight= (int)(base.Height * 0.33);
			HCRectangle slidebarrect= new HCRectangle(pad, bgheight, this.Width - 1 - pad, this.Height - 1 - bgheight - bgheight);
			int buttonsize= (int)(this.Height*0.75);
			double p= 0;
			double n= 0;
			if (this.Max > this.Min)
			{
				// p is where the value sits from 0 to 1 along the range; n is where zero sits.
				// Example: Min -100, Max 100 gives n = 0.5. Both stay 0 when the range is empty.
				p= ((float)this.MyValue - (float)this.Min) / ((float)this.Max - (float)this.Min);
				n= ((float)(- this.Min)) / ((float)this.Max - (float)this.Min);
			}
			int posp = buttonsize / 2 + Tools.RoundDouble((slidebarrect.Width - buttonsize) * p);
			int posn= buttonsize / 2 + Tools.RoundDouble((slidebarrect.Width - buttonsize) * n);
			HCRectangle knobrect= new HCRectangle(slidebarrect.Left + posp - buttonsize / 2, (this.Height - buttonsize) / 2, buttonsize, buttonsize);
			if (this.Enabled)
			{
				e.Graphics.FillFlatRectangle(ArtColors.ControlBrush, new HCRectangle(slidebarrect.Left + buttonsize / 2, slidebarrect.Top, slidebarrect.Width - buttonsize, slidebarrect.Height));
				// The fill runs between the zero mark and the knob: yellow when below zero, green
				// when above, and the zero line is drawn over it.
				if(Value < 0)
					e.Graphics.FillFlatRectangle(IconColors.YellowBrush, new HCRectangle(slidebarrect.Left + posp, slidebarrect.Top, posn - posp, slidebarrect.Height));
				else
					e.Graphics.FillFlatRectangle(IconColors.GreenBrush, new HCRectangle(slidebarrect.Left + posn, slidebarrect.Top, posp - posn, slidebarrect.Height));
				e.Graphics.DrawLine(ArtColors.ControlDarkPen, slidebarrect.Left + posn, slidebarrect.Top, slidebarrect.Left + posn, slidebarrect.Bottom);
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
