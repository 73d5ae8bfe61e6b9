using System;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	/// <summary>
	/// Seek bar of the movie controls: a bar filled up to Value out of Max, with the position as
	/// text. Pressing or dragging on it moves Value and raises OnSelect.
	/// </summary>
	public class MovieProgress : HCControl
	{
		private double MyValue;
		private double MyMax = 100;
		private bool MyShowText = true;
		private bool MyShowTime;
		private bool MyShowSeconds;
		private double MyFramesPerSecond = 12;
		private bool MyPressed;
		private bool MyOver;

		/// <summary>The user picked a position.</summary>
		public event VDouble OnSelect;

		public MovieProgress()
		{
			Cursor = HCCursor.Hand;
		}

		public double Max
		{
			get { return MyMax; }
			set
			{
				MyMax = Math.Max(0, value);
				if (MyValue > MyMax) MyValue = MyMax;
				Invalidate();
			}
		}

		/// <summary>Position from 0 to Max.</summary>
		public double Value
		{
			get { return MyValue; }
			set
			{
				value = Math.Max(0, Math.Min(MyMax, value));
				if (MyValue != value)
				{
					MyValue = value;
					Invalidate();
				}
			}
		}

		/// <summary>Draw the position as text on the bar.</summary>
		public bool ShowText
		{
			get { return MyShowText; }
			set { MyShowText = value; Invalidate(); }
		}

		/// <summary>Show the position together with the length ("12 / 120").</summary>
		public bool ShowTime
		{
			get { return MyShowTime; }
			set { MyShowTime = value; Invalidate(); }
		}

		/// <summary>Show the position in seconds rather than frames.</summary>
		public bool ShowSeconds
		{
			get { return MyShowSeconds; }
			set { MyShowSeconds = value; Invalidate(); }
		}

		/// <summary>Frames in a second, for ShowSeconds.</summary>
		public double FramesPerSecond
		{
			get { return MyFramesPerSecond; }
			set { if (value > 0) MyFramesPerSecond = value; Invalidate(); }
		}

		private string Format(double Frames)
		{
			if (MyShowSeconds) return (Frames / MyFramesPerSecond).ToString("0.0") + "s";
			return ((int)Math.Round(Frames)).ToString();
		}

		/// <summary>The text drawn on the bar.</summary>
		public string DisplayText
		{
			get
			{
				if (MyShowTime) return Format(MyValue) + " / " + Format(MyMax);
				if (MyShowSeconds) return Format(MyValue);
				if (MyMax > 0) return ((int)Math.Round(MyValue / MyMax * 100)).ToString() + "%";
				return "";
			}
		}

		private void Pick(int X)
		{
			if (Width <= 0) return;
			Value = MyMax * Math.Max(0, Math.Min(Width, X)) / Width;
			if (OnSelect != null) OnSelect(MyValue);
		}

		public override void OnMouseDown(HCMouseEvent e)
		{
			MyPressed = true;
			Pick(e.X);
		}

		public override void OnMouseDrag(HCMouseEvent e)
		{
			if (MyPressed) Pick(e.X);
			base.OnMouseDrag(e);
		}

		public override void OnMouseUp(HCMouseEvent e)
		{
			MyPressed = false;
			Invalidate();
		}

		public override void OnMouseEnter()
		{
			MyOver = true;
			Invalidate();
		}

		public override void OnMouseLeave()
		{
			MyOver = false;
			Invalidate();
		}

		public override void OnRender(HCEvent e)
		{
			HCRectangle Box = new HCRectangle(0, 0, Width - 1, Height - 1);
			e.Graphics.FillFlatRectangle(ArtColors.ControlBrush, Box);
			int Filled = MyMax > 0 ? (int)Math.Round(Box.Width * MyValue / MyMax) : 0;
			e.Graphics.FillFlatRectangle(MyOver || MyPressed ? ArtColors.CurrentGUI.OverBrush : IconColors.BlueBrush, new HCRectangle(0, 0, Filled, Box.Height));
			e.Graphics.DrawRectangle(ArtColors.BorderPen, Box);
			if (MyShowText) ArtTools.DrawTextInCenter(e.Graphics, DisplayText, ArtTools.TextHeight * 0.9, ArtColors.TextBrush, Box);
			base.OnRender(e);
		}
	}
}
