/*
 * Implements a canvas-style 2D drawing context for scripts that draws onto a bitmap sized from the
 * sprite's bounds. Every drawing call first fetches the bitmap through GetImage, which runs
 * CreateImage via Invoke. It then creates a graphics object, applies ApplyMatrix, draws with the
 * cached brush, pen or font, and disposes the graphics. Path calls build MyCurrentPath and track
 * MyCurrentPoint, flattening curves into short line segments, and fill and stroke draw that path.
 * The style setters replace the cached brush, pen or font and dispose the old one.
 */
using System;
using System.Drawing;
using QuataRex.Scripting.Objects;
using SolbeRia;
using SolbeRia.Art;
using FontStyle = SolbeRia.Art.FontStyle;

namespace QuataRex.Scripting.CustomObjects
{
	public class Script2DContext : BaseControl, IDeclaredName, IDisposable
	{
		HCImage MyImage;
		Animation.Sprite MySprite;
		Animation.Canvas MyCanvas;

		HCPath MyCurrentPath;
		HCPointD MyCurrentPoint;

		/// <summary>
		/// The style strings are kept for the getters; the matching brush and pen are rebuilt only
		/// when the string actually changes.
		/// </summary>
		string MyFillStyle = "#000000";
		string MyStrokeStyle = "#000000";
		HCBrush MyFill = new HCBrush(HCColors.Black);
		HCPen MyStroke = new HCPen(HCColors.Black, 1);

		int MyLineWidth = 1;
		/// <summary>
		/// Accumulates scale, translate, rotate and transform calls across all later drawing, with
		/// no save or restore; setTransform replaces it outright.
		/// </summary>
		HCMatrix MyCurrentMatrix = new HCMatrix();

		string MyFont = "12px sans-serif";
		/// <summary>
		/// Must agree with the MyFont default string above: 12 pixel regular sans-serif.
		/// </summary>
		HCFont MyCurrentFont = new HCFont("sans-serif", 12, FontStyle.Regular, GraphicsUnit.Pixel);

		public Script2DContext(Animation.Canvas C, Animation.Sprite S)
		{
			MyCanvas = C;
			MySprite = S;
		}

		#region Properties
		[Declared(Foreign=true)]
		public string fillStyle
		{
			get { return MyFillStyle; }
			set
			{
				if (MyFillStyle != value)
				{
					MyFillStyle = value;
					MyFill.Dispose();
					MyFill = new HCBrush(Tools.ToWebColor(value, HCColors.Black));
				}
			}
		}
		[Declared(Foreign = true)]
		public string strokeStyle
		{
			get { return MyStrokeStyle; }
			set
			{
				if (MyStrokeStyle != value)
				{
					MyStrokeStyle = value;
					MyStroke.Dispose();
					// The new pen takes the current MyLineWidth, so a width set earlier carries
					// over to the new colour.
					MyStroke = new HCPen(Tools.ToWebColor(value, HCColors.Black), MyLineWidth);
				}
			}
		}
		[Declared(Foreign = true)]
		public string font
		{
			get { return MyFont; }
			set
			{

				/*

				[ <'font-style'> || <'font-variant'> || <'font-weight'> ]? <'font-size'> [ / <'line-height'> ]? <'font-family'> 
				(See <number>)px sans-serif
			

				italic, 	Defines a font that is labeled 'italic' in the font family
				oblique, 	Defines a font that is labeled 'oblique' in the font family
				normal 		Defines a normal character in the font family
				bold, 		Defines a heavier version of a font named 'normal' or 'italic' in the font family
				bolder, 	Defines a heavier version of a font named 'bold' in the font family
				lighter, 	Defines a lighter version of a font named 'normal' or 'italic' in the font family
				small-caps 	Defines a font that is labeled 'small-caps' in the font family

				12px 			(12 pixels. Anti-aliasing will then blur many thin vertical lines in a way that horizontal lines arent blurred)
				bold 12px 		(bold 12 pixels)
				italic bold 12px 	(italic bold 12 pixels)
				36pt Times 		(36 points, Times or another serif font depending on your browser)
				Other examples: 	bold 16px Frutiger, bold italic 36pt Times, bold italic 36pt serif


				caption 	The font used for captioned controls (e.g., buttons, drop-downs, etc.).
				icon 		The font used to label icons.
				menu 		The font used in menus (e.g., dropdown menus and menu lists).
				message-box 	The font used in dialog boxes.
				small-caption 	The font used for labeling small controls.
				status-bar 	The font used in window status bars.

			

				*/

				MyFont = value;


				// The old font is disposed before parsing, and every path below assigns a new one,
				// including the early return for system font keywords.
				MyCurrentFont.Dispose();
				// Null becomes empty so Split works; the single empty token is then eaten as the
				// size, and the family falls back to sans-serif.
				if (String.IsNullOrEmpty(value))
					value = "";

				// Tokens are read left to right with i as a shared cursor; each helper advances i
				// only when it consumes a token, so optional parts can be skipped in order.
				// Splitting on single spaces means repeated spaces produce empty tokens.
				string[] P = value.Split(' ');
				int i = 0;

				//Its the short form
				{
					// System keywords only match as the first token; small-caption gives an 8
					// pixel font and the other keywords 12 pixels, all regular sans-serif.
					string help = FindFontValue(P, new string[] { "caption", "icon", "menu", "message-box", "small-caption", "status-bar" }, ref i);
					if (help != null)
					{
						if (help == "small-caption")
							MyCurrentFont = new HCFont("sans-serif", 8, FontStyle.Regular, GraphicsUnit.Pixel);
						else
							MyCurrentFont = new HCFont("sans-serif", 12, FontStyle.Regular, GraphicsUnit.Pixel);
						return;
					}
				}



				//Font style should be "normal", "italic", "oblique". Default is normal.
				FontStyle FS = FontStyle.Regular;

				{
					// Example "italic bold 12px Arial": italic matches at 0 and sets i to 1, the
					// variant check matches nothing, bold matches at 1 and sets i to 2, the size
					// is read from "12px" and the family is Arial. A leading "normal" is consumed
					// here, not by the variant or weight checks.
					string help = FindFontValue(P, new string[] { "normal", "italic", "oblique" }, ref i);
					if (help == "italic" || help == "oblique")
						FS = FontStyle.Italic;
				}


				//Font variant. Ignored. Is a string "normal" or "small-caps".
				FindFontValue(P, new string[] { "normal", "small-caps" }, ref i);

				//Font Weight
				{
					// Weights 400 and above map to bold, so "400" renders bold while "normal" does
					// not; lighter and 100 to 300 stay regular.
					string help = FindFontValue(P, new string[] { "normal", "bold", "bolder", "lighter", "100", "200", "300", "400", "500", "600", "700", "800", "900" }, ref i);
					if (help == "bold" || help == "bolder" || help == "400" || help == "500" || help == "600" || help == "700" || help == "800" || help == "900")
						FS |= FontStyle.Bold;
				}

				//Font size
				
					GraphicsUnit GU = GraphicsUnit.Pixel;
					// The family takes only one token, so "36pt Times New Roman" gives family
					// "Times" and the remaining words are ignored.
					double Size = FindFontSize(P, ref i);

				//Font family
					string family = FindFontFamily(P, ref i);

					MyCurrentFont = new HCFont(family, Size, FS, GU);
			}
		}

		/// <summary>
		/// Compares the lowercased token at Index with each option. On a match it advances Index
		/// and returns the lowercased token. Otherwise it returns null and leaves Index unchanged,
		/// also when Index is past the end.
		/// </summary>
		string FindFontValue(string[] NewFont, string[] Options, ref int Index)
		{
			if (Index >= NewFont.Length) return null;

			string S = Tools.StringToLower(NewFont[Index]);
			
			for (int i = 0; i < Options.Length; i++)
				if (S == Options[i])
				{
					Index++;
					return S;
				}

			return null;
		}

		/// <summary>
		/// Past the end it returns 12 without consuming anything. Otherwise the token is always
		/// consumed, even when it is not a size: in "bold Arial", Arial is read as the size and the
		/// family then falls back to sans-serif. Non-positive results become 12, and a token ending
		/// in "pt" is multiplied by 1.2, so if 10 is read from "10pt" the size becomes 12 pixels.
		/// </summary>
		double FindFontSize(string[] NewFont, ref int Index)
		{
			if (Index >= NewFont.Length) return 12;

			string s = Tools.StringToLower(NewFont[Index]);

			double result = Tools.ToDouble(s);

			if (result <= 0)
				result = 12;

			if (s.EndsWith("pt"))
				result *= 1.2;

				Index++; //Eat the value.

			return result;
		}

		/// <summary>
		/// Returns the token with its case kept and consumes it; past the end it gives sans-serif.
		/// </summary>
		string FindFontFamily(string[] NewFont, ref int Index)
		{
			if (Index >= NewFont.Length) return "sans-serif";

			string R = NewFont[Index];

			Index++; //Eat the value

			return R;
		}

		[Declared(Foreign = true)]
		public int lineWidth
		{
			get { return MyLineWidth; }
			set
			{
				if (MyLineWidth != value)
				{
					MyLineWidth = value;

					MyStroke.Dispose();
					// Rebuilds the pen from the stored stroke style string so the colour is kept
					// at the new width.
					MyStroke = new HCPen(Tools.ToWebColor(MyStrokeStyle, HCColors.Black), MyLineWidth);
				}
			}
		}
		#endregion


		/// <summary>
		/// The optional max width is accepted only as an int or a double; null or any other type
		/// gives 0, and the text is drawn at (X, Y) without bounds. A positive width lays the text
		/// out in a rectangle at the rounded X and Y, with the rounded width and a height of
		/// 100000.
		/// </summary>
		[Declared(Foreign=true, Flexible=true)]
		public void fillText(string Text, double X, double Y, object NewMaxWidth)
		{
			HCImage I = GetImage();
			if (I != null)
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);

				double MaxWidth = 0;
				if (NewMaxWidth != null)
				{
					if (NewMaxWidth is int)
						MaxWidth = (int)NewMaxWidth;
					else if (NewMaxWidth is double)
						MaxWidth = (double)NewMaxWidth;
				}

				if (MaxWidth > 0)
					G.DrawString(Text, MyCurrentFont, MyFill, new HCRectangle((int)Math.Round(X), (int)Math.Round(Y), (int)Math.Round(MaxWidth), 100000), ArtTools.SFormat);
				else
					G.DrawString(Text, MyCurrentFont, MyFill, X, Y, ArtTools.SFormat);


				G.Dispose();
			}
		}

        [Declared(Foreign = true)]
		public void fillRect(double X, double Y, double Width, double Height)
		{
			HCImage I = GetImage();
			if (I != null)
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);

				// A temporary path is filled, so MyCurrentPath and MyCurrentPoint are left
				// untouched.
				HCPath SHAPE = new HCPath();
				SHAPE.AddRectangle(X, Y, Width, Height);

				FillShape(G, SHAPE);
				G.Dispose();
			}
		}

        [Declared(Foreign = true)]
		public void strokeRect(double X, double Y, double Width, double Height)
		{
			HCImage I = GetImage();
			if (I != null)
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);

				HCPath SHAPE = new HCPath();
				SHAPE.AddRectangle(X, Y, Width, Height);

				StrokeShape(G, SHAPE);
				G.Dispose();
			}
		}

        [Declared(Foreign = true)]
		public void clearRect(double X, double Y, double Width, double Height)
		{
			HCImage I = GetImage();
			if (I != null)
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);

				// The rectangle is rounded to whole numbers before the transform applies. Replace
				// makes it the only clip region, so the clear below affects just that area.
				G.ClipRectangle(new HCRectangle((int)Math.Round(X), (int)Math.Round(Y), (int)Math.Round(Width), (int)Math.Round(Height)), GraphicsClipTypes.Replace);
				G.Delete();
				// The cleared area is filled with the canvas colour.
				G.Clear(MyCanvas.Color);

				G.Dispose();
			}
		}



		void FillShape(HCGraphics G, HCPath Path)
		{
			G.FillPath(MyFill, Path);
		}
		void StrokeShape(HCGraphics G, HCPath Path)
		{
			G.DrawPath(MyStroke, Path);
		}


		[Declared(Foreign = true)]
		public void beginPath()
		{
			// Discards any earlier path; MyCurrentPoint is kept, so lineTo continues from the last
			// point.
			MyCurrentPath = new HCPath();
		}

        [Declared(Foreign = true)]
		public void closePath()
		{
			if (MyCurrentPath != null)
				MyCurrentPath.CloseAllFigures();
		}

        [Declared(Foreign = true)]
		public void moveTo(double X, double Y)
		{
			// Only moves the pen position and adds nothing to the path; the next segment starts
			// from here.
			MyCurrentPoint = new HCPointD(X, Y);
		}

        [Declared(Foreign = true)]
		public void lineTo(double X, double Y)
		{
			// lineTo and the curve and arc calls create a path on their own when beginPath was
			// never called.
			if (MyCurrentPath == null)
				beginPath();

			MyCurrentPath.AddLine(MyCurrentPoint.X, MyCurrentPoint.Y, X, Y);
			MyCurrentPoint = new HCPointD(X, Y);
		}

		[Declared(Foreign = true)]
		public void bezierCurveTo(double cp1x, double cp1y, double cp2x, double cp2y, double x, double y)
		{
			if (MyCurrentPath == null)
				beginPath();

			HCPointD P0 = new HCPointD(MyCurrentPoint.X, MyCurrentPoint.Y);
			HCPointD P1 = new HCPointD(cp1x, cp1y);
			HCPointD P2 = new HCPointD(cp2x, cp2y);
			HCPointD P3 = new HCPointD(x, y);

			// Dist returns the largest distance between any two of the four points. 20 divided by
			// it is clamped to the range 0.01 to 0.5 and then pulled toward 0.01 by quality 75.
			// Example: a spread of 200 gives a guess of 0.1 and a step of 0.055, so about 19
			// segments. Coincident points divide by zero, giving infinity, which clamps to 0.5.
			double Amount = GetDirAmount(0.01, 0.5, 20.0 / Dist(P0, P1, P2, P3), 75);
			HCPointD POINT = new HCPointD();

			// The first pass at t = 0 adds a zero-length segment at the start point.
			for (double t = 0.0; t < 1.0; t += Amount)
			{
				POINT.X = (1.0 - t) * (1.0 - t) * (1.0 - t) * P0.X + 3.0 * (1.0 - t) * (1.0 - t) * t * P1.X + 3.0 * (1.0 - t) * t * t * P2.X + t * t * t * P3.X;
				POINT.Y = (1.0 - t) * (1.0 - t) * (1.0 - t) * P0.Y + 3.0 * (1.0 - t) * (1.0 - t) * t * P1.Y + 3.0 * (1.0 - t) * t * t * P2.Y + t * t * t * P3.Y;
				MyCurrentPath.AddLine(MyCurrentPoint.X, MyCurrentPoint.Y, POINT.X, POINT.Y);
				MyCurrentPoint = new HCPointD(POINT.X, POINT.Y);
			}
			{
				// A final step at exactly t = 1 lands on the end point, which the accumulated t in
				// the loop stops short of.
				double t = 1.0;

				POINT.X = (1.0 - t) * (1.0 - t) * (1.0 - t) * P0.X + 3.0 * (1.0 - t) * (1.0 - t) * t * P1.X + 3.0 * (1.0 - t) * t * t * P2.X + t * t * t * P3.X;
				POINT.Y = (1.0 - t) * (1.0 - t) * (1.0 - t) * P0.Y + 3.0 * (1.0 - t) * (1.0 - t) * t * P1.Y + 3.0 * (1.0 - t) * t * t * P2.Y + t * t * t * P3.Y;
				MyCurrentPath.AddLine(MyCurrentPoint.X, MyCurrentPoint.Y, POINT.X, POINT.Y);
				MyCurrentPoint = new HCPointD(POINT.X, POINT.Y);
			}

		}


		[Declared(Foreign = true)]
		public void quadraticCurveTo(double cpx, double cpy, double x, double y)
		{
			if (MyCurrentPath == null)
				beginPath();

			HCPointD P0 = new HCPointD(MyCurrentPoint.X, MyCurrentPoint.Y);
			HCPointD P1 = new HCPointD(cpx, cpy);
			HCPointD P2 = new HCPointD(x, y);

			// Same step rule as the cubic curve; the points here are cast to float, so they lose
			// double precision.
			double Amount = GetDirAmount(0.01, 0.5, 20 / Dist(P0, P1, P2), 75);
			HCPointD POINT = new HCPointD();

			for (double t = 0; t < 1.0; t += Amount)
			{
				POINT.X = (float)((1.0 - t) * (1.0 - t) * P0.X + 2.0 * (1.0 - t) * t * P1.X + t * t * P2.X);
				POINT.Y = (float)((1.0 - t) * (1.0 - t) * P0.Y + 2.0 * (1.0 - t) * t * P1.Y + t * t * P2.Y); 
				MyCurrentPath.AddLine(MyCurrentPoint.X, MyCurrentPoint.Y, POINT.X, POINT.Y);
				MyCurrentPoint = new HCPointD(POINT.X, POINT.Y);
			}
			{
				double t = 1.0;

				POINT.X = (float)((1.0 - t) * (1.0 - t) * P0.X + 2.0 * (1.0 - t) * t * P1.X + t * t * P2.X); 
				POINT.Y = (float)((1.0 - t) * (1.0 - t) * P0.Y + 2.0 * (1.0 - t) * t * P1.Y + t * t * P2.Y); 
				MyCurrentPath.AddLine(MyCurrentPoint.X, MyCurrentPoint.Y, POINT.X, POINT.Y);
				MyCurrentPoint = new HCPointD(POINT.X, POINT.Y);
			}
		}


		[Declared(Foreign = true, Flexible = true)]
		public void arc(double x, double y, double r, double sAngle, double eAngle, object counterclockwise)
		{
			if (MyCurrentPath == null)
				beginPath();

			// The sweep is eAngle - sAngle. Clockwise, a negative sweep gets 2π added;
			// counterclockwise, a positive sweep has 2π subtracted. Example: 0 to π/2
			// counterclockwise gives -3π/2, the long way round. The direction is read only when a
			// bool is passed.
			double Angle = eAngle - sAngle;

			bool b = false;
			if (counterclockwise != null)
			{
				if (counterclockwise is bool)
					b = (bool)counterclockwise;
			}

			if (b)
			{
				if (eAngle > sAngle)
				{
					Angle = Angle - (2 * Math.PI);
				}
			}
			else
			{
				if (eAngle < sAngle)
				{
					Angle = Angle + (2 * Math.PI);
				}
			}

			// The circle's bounding box has its top-left corner at (x - r, y - r) and width and
			// height 2r; the angles are converted to degrees.
			MyCurrentPath.AddArc(x - r, y - r, r + r, r + r, RadiansToDegrees(sAngle), RadiansToDegrees(Angle));

			// The current position is where the arc ends.
			MyCurrentPoint = new HCPointD(x + r * Math.Cos(sAngle + Angle), y + r * Math.Sin(sAngle + Angle));
		}


		[Declared(Foreign = true)]
		public void arcTo(double x2, double y2, double x3, double y3, double r)
		{
			if (MyCurrentPath == null)
				beginPath();

			// The arc runs from the current point to (x3, y3) around a centre at distance r from
			// both; (x2, y2) only chooses between the two possible centres. Example: from (0,0) to
			// (10,0) with r = 5, the chord is 10, the square root term is 0, and both centres are
			// (5,0).
			double x0 = MyCurrentPoint.X;
			double y0 = MyCurrentPoint.Y;

			double rr = r * r;

			// The chord between the start point and the end point of the arc.
			double chord = Math.Sqrt((x3 - x0) * (x3 - x0) + (y3 - y0) * (y3 - y0));
			// Despite its name this holds the square of half the chord. If r is less than half the
			// chord, rr - halfChord is negative and Math.Sqrt gives NaN.
			double halfChord = (chord / 2) * (chord / 2);
			double mx = (x0 + x3) / 2;
			double my = (y0 + y3) / 2;

			// The two possible centers for the arc.
			double xc1 = mx + Math.Sqrt(rr - halfChord) * (y0 - y3) / chord;
			double yc1 = my + Math.Sqrt(rr - halfChord) * (x3 - x0) / chord;
			double xc2 = mx - Math.Sqrt(rr - halfChord) * (y0 - y3) / chord;
			double yc2 = my - Math.Sqrt(rr - halfChord) * (x3 - x0) / chord;

			// Use the second center only when the middle point lies further
			// away from it than the radius.
			double d2 = Dist(xc2, yc2, x2, y2);

			double xc = xc1;
			double yc = yc1;

			bool marker = false;

			if (d2 > r)
			{
				xc = xc2;
				yc = yc2;
				marker = true;
			}

			// The angles between the center and the start and end points.
			double an1 = Tools.GetAngle(xc, yc, x0, y0);
			double an2 = Tools.GetAngle(xc, yc, x3, y3);

			// The angle the arc swings through.
			double VAngle = an2 - an1;

			// The GetAngle results are passed to AddArc together with ±360, so they are in
			// degrees. The second centre gives a negative sweep, the first a positive one.
			if (marker)
			{			// counterclockwise
				if (an2 > an1)
					VAngle -= 360;
			}
			else
			{				// clockwise
				if (an2 < an1)
					VAngle += 360;
			}

			MyCurrentPath.AddArc(xc - r, yc - r, r + r, r + r, an1, VAngle);

			// The current position is where the arc ends.
			MyCurrentPoint = new HCPointD(x3, y3);
		}


		[Declared(Foreign = true)]
		public bool isPointInPath(int X, int Y)
		{
			if (MyCurrentPath == null)
				return false;

			// Tests the raw path coordinates; the matrix and the image scale are applied only when
			// drawing.
			return MyCurrentPath.PointInPath(X, Y);
		}



		void DrawDot(int X, int Y)
		{
			HCImage I = GetImage();
			if (I != null)
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);

				G.FillEllipse(HCBrush.DarkerGray, X - 2, Y - 2, 4, 4);
				G.Dispose();
			}
		}

		#region Helper Functions
		/// <summary>
		/// Converts radians to degrees: π gives 180.
		/// </summary>
		double RadiansToDegrees(double Rad)
		{
			return (Rad / (2.0 * Math.PI)) * 360.0;
		}
		/// <summary>
		/// Returns the largest distance between any two of the given points by checking every pair;
		/// fewer than two points give 0.
		/// </summary>
		double Dist(params HCPointD[] A)
		{
			double Value = 0, new_value = 0;

			int i, j;
			for (i = 0; i < A.Length - 1; i++)
				for (j = 1; j < A.Length; j++)
				{
					if (i != j)
					{
						new_value = Math.Sqrt((A[i].X - A[j].X) * (A[i].X - A[j].X) + (A[i].Y - A[j].Y) * (A[i].Y - A[j].Y));
						if (new_value > Value)
							Value = new_value;
					}
				}

			return Value;
		}
		double Dist(double X1, double Y1, double X2, double Y2){
			return Math.Sqrt((X1 - X2) * (X1 - X2) + (Y1 - Y2) * (Y1 - Y2));
		}

		/// <summary>
		/// Clamps Guess to the range HQ to LQ. Quality above 50 pulls it toward HQ, meaning smaller
		/// steps and more segments, reaching HQ at 100. Otherwise it moves toward LQ by Quality/50.
		/// Example: Guess 0.1 at quality 75 gives 0.1 - 0.09 × 0.5 = 0.055.
		/// </summary>
		double GetDirAmount(double HQ, double LQ, double Guess, double Quality)
		{
			if (Guess < HQ)
				Guess = HQ;
			if (Guess > LQ)
				Guess = LQ;


			if (Quality > 50)
				return Guess - (Guess - HQ) * ((Quality - 50.0) / 50.0);
			return Guess + (LQ - Guess) * ((Quality) / 50.0);
		}

		void ApplyMatrix(HCGraphics G)
		{
			HCSize Size = MySprite.GetBounds().Size;
			// Scales from the script's coordinate space to the real bitmap. Example: a 400×300
			// context on a 2000×1500 image scales by 5. This reads MyImage, so it must run only
			// after GetImage has returned non-null.
			G.ScaleTransform((float)MyImage.Width / (float)MyCanvas.ContextWidth, (float)MyImage.Height / (float)MyCanvas.ContextHeight);
			G.MultiplyTransform(MyCurrentMatrix);
		}
		#endregion


        [Declared(Foreign = true)]
		public void fill()
		{
			// The path is kept after filling, so it can also be stroked.
			HCImage I = GetImage();
			if ((I != null) && (MyCurrentPath != null))
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);
				FillShape(G, MyCurrentPath);
				G.Dispose();
			}
		}

        [Declared(Foreign = true)]
		public void stroke()
		{

			HCImage I = GetImage();

			if ((I != null) && (MyCurrentPath != null))
			{
				HCGraphics G = HCGraphics.FromImage(I);
				ApplyMatrix(G);
				StrokeShape(G, MyCurrentPath);
				G.Dispose();
			}
		}


        [Declared(Foreign = true)]
		public void scale(double Width, double Height)
		{
			MyCurrentMatrix.Scale(Width, Height);
		}
        [Declared(Foreign = true)]
		public void translate(double X, double Y)
		{
			MyCurrentMatrix.Translate(X, Y);
		}
        [Declared(Foreign = true)]
		public void rotate (double Angle)
		{
			MyCurrentMatrix.Rotate(Angle);
		}
        [Declared(Foreign = true)]
		public void transform(double A, double B, double C, double D, double E, double F)
		{
			MyCurrentMatrix.Multiply(new HCMatrix(A, B, C, D, E, F));
		}
        [Declared(Foreign = true)]
		public void setTransform(double A, double B, double C, double D, double E, double F)
		{
			// Replaces the accumulated matrix instead of multiplying onto it like transform.
			MyCurrentMatrix = new HCMatrix(A,B,C,D,E,F);
		}


		#region IDeclaredName Members

		public string Name
		{
			get { return "2DContext"; }
		}

		#endregion

		public void CreateImage()
		{
			// A zero width or height releases the bitmap, so GetImage returns null and every
			// drawing call does nothing. Negative sizes are made positive.
			HCSize Size = MySprite.GetBounds().Size;

			if ((Size.Width == 0) || (Size.Height == 0))
			{
				if (MyImage != null)
				{
					MyImage.Dispose();
					MyImage = null;
				}
				return;
			}

			if (Size.Width < 0) Size.Width = -Size.Width;
			if (Size.Height < 0) Size.Height = -Size.Height;

			// The longer side is capped at 2000 pixels while keeping the aspect ratio. Example:
			// 4000×1000 becomes 2000×500.
			if (Size.Width > 2000)
			{
				Size.Height = (int)Math.Round(Size.Height * (2000.0f / (float)Size.Width));
				Size.Width = 2000;
			}
			if (Size.Height > 2000)
			{
				Size.Width = (int)Math.Round(Size.Width * (2000.0f / (float)Size.Height));
				Size.Height = 2000;
			}


			if (MyImage == null)
				MyImage = new HCImage(Size.Width, Size.Height);
			else if ((Size.Width < (MyImage.Width - 20)) || (Size.Width > (MyImage.Width + 20)) || (Size.Height < (MyImage.Height - 20)) || (Size.Height > (MyImage.Height + 20)))
			{
				HCImage NewImage = new HCImage(Size.Width, Size.Height);
				HCGraphics G = HCGraphics.FromImage(NewImage);
				G.DrawImage(MyImage, 0, 0, NewImage.Width, NewImage.Height);
				G.Dispose();
				
				MyImage.Dispose();
				MyImage = NewImage;
			}
		}

		public HCImage GetImage()
		{
			// Runs CreateImage through the base control's Invoke on every call, so each drawing
			// call picks up sprite size changes before it draws.
			Invoke(new VEmpty(CreateImage));
			return MyImage;
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the bitmap before the base control's own disposal.
			if (MyImage != null)
			{
				MyImage.Dispose();
				MyImage = null;
			}

			base.Dispose(disposing);
		}

		#region IDisposable Members

		void IDisposable.Dispose()
		{
			Dispose();
		}

		#endregion
	}
}
