/*
 * Holds the position, size, angle, opacity, skew and visibility of one sprite in a scene as plain
 * values that scripts can read and set. The values are taken from the sprite's state frame, or its
 * first keyframe, when created. Duplicate carries them over to another sprite.
 */
using QuataRex.Scripting.Objects;

namespace QuataRex.Animation
{
	/// <summary>
	/// The live place of a sprite that does not follow the timeline; scripts move it while the
	/// movie plays. It starts from the sprite's state frame.
	/// </summary>
	public class ItemState
	{
		private Sprite MySprite;
		private int MyScene;
		private double MyX;
		private double MyY;
		private double MyWidth = 100;
		private double MyHeight = 100;
		private double MyAngle;
		private double MyOpacity = 100;
		private double MySkewX;
		private double MySkewY;
		private double MyCAngle;
		private double MyCRadius;
		private bool MyVisible = true;

		public ItemState(Sprite NewSprite, int NewScene)
		{
			MySprite = NewSprite;
			MyScene = NewScene;
			Frame F = NewSprite.StateFrame;
			// Without a state frame, the first keyframe is used. With neither, the field defaults
			// stay: 100 wide and high, fully opaque, visible.
			if (F == null && NewSprite.Count > 0)
			{
				F = NewSprite[0];
			}
			if (F != null)
			{
				MyX = F.X;
				MyY = F.Y;
				// Zoom factors become percentages; a ZoomX of 1.5 gives a width of 150.
				MyWidth = 100 * F.ZoomX;
				MyHeight = 100 * F.ZoomY;
				MyAngle = F.Angle;
				// The cast drops any fraction, so an opacity of 62.7 starts as 62.
				MyOpacity = (int)F.Opacity;
				MySkewX = F.SkewX;
				MySkewY = F.SkewY;
				MyCAngle = F.CAngle;
				MyCRadius = F.CRadius;
				MyVisible = F.Visible;
			}
		}

		/// <summary>
		/// Keeps the scene index and all values but binds them to the given sprite.
		/// </summary>
		public ItemState(ItemState Copy, Sprite NewSprite)
		{
			MySprite = NewSprite;
			MyScene = Copy.Scene;
			MyX = Copy.X;
			MyY = Copy.Y;
			MyWidth = Copy.Width;
			MyHeight = Copy.Height;
			MyAngle = Copy.Angle;
			MyOpacity = Copy.Opacity;
			MySkewX = Copy.SkewX;
			MySkewY = Copy.SkewY;
			MyCAngle = Copy.CAngle;
			MyCRadius = Copy.CRadius;
			MyVisible = Copy.Visible;
		}

		public ItemState Duplicate(Sprite NewSprite)
		{
			return new ItemState(this, NewSprite);
		}

		public Sprite Sprite { get { return MySprite; } }

		/// <summary>
		/// Index of the scene the sprite is in.
		/// </summary>
		public int Scene { get { return MyScene; } }

		[Declared(Foreign = true)]
		public double X { get { return MyX; } set { MyX = value; } }

		[Declared(Foreign = true)]
		public double Y { get { return MyY; } set { MyY = value; } }

		[Declared(Foreign = true)]
		public double Width { get { return MyWidth; } set { MyWidth = value; } }

		[Declared(Foreign = true)]
		public double Height { get { return MyHeight; } set { MyHeight = value; } }

		[Declared(Foreign = true)]
		public double Angle { get { return MyAngle; } set { MyAngle = value; } }

		/// <summary>
		/// Percentage, 100 is solid.
		/// </summary>
		[Declared(Foreign = true)]
		public double Opacity { get { return MyOpacity; } set { MyOpacity = value; } }

		[Declared(Foreign = true)]
		public double SkewX { get { return MySkewX; } set { MySkewX = value; } }

		[Declared(Foreign = true)]
		public double SkewY { get { return MySkewY; } set { MySkewY = value; } }

		[Declared(Foreign = true)]
		public double CAngle { get { return MyCAngle; } set { MyCAngle = value; } }

		[Declared(Foreign = true)]
		public double CRadius { get { return MyCRadius; } set { MyCRadius = value; } }

		[Declared(Foreign = true)]
		public bool Visible { get { return MyVisible; } set { MyVisible = value; } }
	}
}
