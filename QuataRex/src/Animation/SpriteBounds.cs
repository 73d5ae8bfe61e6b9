namespace QuataRex.Animation
{
	/// <summary>
	/// The placement a sprite is drawn into: origin, parent angle and opacity, and the zooms of
	/// the stage it sits on.
	/// </summary>
	public class SpriteBounds
	{
		private int MyX;
		private int MyY;
		private double MyAngle;
		private double MyOpacity;
		private double MyZoomX;
		private double MyZoomY;
		private double MyFontZoom;
		private bool MyOnlyControlItems;

		/// <summary>
		/// Opacity is a percentage (100 is solid); OnlyControlItems asks for the live control pass only.
		/// </summary>
		public SpriteBounds(int NewX, int NewY, double NewAngle, double NewOpacity, double NewZoomX, double NewZoomY, double NewFontZoom, bool NewOnlyControlItems)
		{
			MyX = NewX;
			MyY = NewY;
			MyAngle = NewAngle;
			MyOpacity = NewOpacity;
			MyZoomX = NewZoomX;
			MyZoomY = NewZoomY;
			MyFontZoom = NewFontZoom;
			MyOnlyControlItems = NewOnlyControlItems;
		}

		public int X { get { return MyX; } set { MyX = value; } }

		public int Y { get { return MyY; } set { MyY = value; } }

		public double Angle { get { return MyAngle; } set { MyAngle = value; } }

		public double Opacity { get { return MyOpacity; } set { MyOpacity = value; } }

		public double ZoomX { get { return MyZoomX; } set { MyZoomX = value; } }

		public double ZoomY { get { return MyZoomY; } set { MyZoomY = value; } }

		public double FontZoom { get { return MyFontZoom; } set { MyFontZoom = value; } }

		public bool OnlyControlItems { get { return MyOnlyControlItems; } set { MyOnlyControlItems = value; } }
	}
}
