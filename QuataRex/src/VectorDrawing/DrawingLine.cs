/*
 * Models one segment from A to B that can bow into a quadratic curve set by the AdjustX and
 * AdjustY percentages. Constructors and Scale end with Refresh, which samples the curve through
 * ArtTools into a cached list of straight LineBounds pieces; AddToPath, Contains and Intersects
 * read only that list. The A, B and adjust setters do not refresh, so callers must call Refresh
 * after changing them. Each LineBounds keeps a band of four corners around its piece for hit
 * testing.
 */
using System;
using System.Collections.Generic;
using SolbeRia;

namespace QuataRex.VectorDrawing
{
	public class DrawingLine
	{
		#region Internal Fields
		private SolbeRia.Art.HCPointD MyA;
		private SolbeRia.Art.HCPointD MyB;
		private int MyAdjustY = 0;
		private int MyAdjustX = 0;
		/// <summary>
		/// Cached pieces in order from A to B; null until the first Refresh, and empty when A
		/// equals B on a straight line.
		/// </summary>
		private List<LineBounds> MyLines;
        #endregion

		#region Creation

		public DrawingLine()
		{
			
		}

		/// <summary>
		/// adjusty is preferred, and adjust is read only when adjusty is absent. Values go straight
		/// to the fields, so the -100..100 clamp of the properties is not applied, and a point
		/// missing a coordinate keeps its default value.
		/// </summary>
		public DrawingLine(SolbeRia.Xml.XmlNode N)
		{
			if (N["adjusty"] != null)
			{
				MyAdjustY = Convert.ToInt32(N["adjusty"].Value);
			}
			else if (N["adjust"] != null)
			{
				MyAdjustY = Convert.ToInt32(N["adjust"].Value);
			}
			if (N["adjustx"] != null)
			{
				MyAdjustX = Convert.ToInt32(N["adjustx"].Value);
			}
			if (N["x1"] != null && N["y1"] != null)
			{
				MyA = new SolbeRia.Art.HCPointD((float)Tools.ToDouble(N["x1"].Value), (float)Tools.ToDouble(N["y1"].Value));
			}
			if (N["x2"] != null && N["y2"] != null)
			{
				MyB = new SolbeRia.Art.HCPointD((float)Tools.ToDouble(N["x2"].Value), (float)Tools.ToDouble(N["y2"].Value));
			}
			Refresh();
		}

		public DrawingLine(SolbeRia.Art.HCPoint NewA, SolbeRia.Art.HCPoint NewB, int NewAdjustX, int NewAdjustY)
		{
			MyA = NewA.ToPointF();
			MyB = NewB.ToPointF();
			this.MyAdjustY = NewAdjustY;
			this.MyAdjustX = NewAdjustX;
			Refresh();
		}

		public DrawingLine(SolbeRia.Art.HCPointD NewA, SolbeRia.Art.HCPointD NewB, int NewAdjustX, int NewAdjustY)
		{
			MyA = NewA;
			MyB = NewB;
			this.MyAdjustY = NewAdjustY;
			this.MyAdjustX = NewAdjustX;
			Refresh();
		}

		public DrawingLine(SolbeRia.Art.HCPointD NewA, SolbeRia.Art.HCPointD Mid, SolbeRia.Art.HCPointD NewB)
		{
			MyA = NewA;
			MyB = NewB;
			SolbeRia.Art.HCPointD P = CalculateAdjustXY(NewA, NewB, Mid);
			this.MyAdjustX = (int)System.Math.Round(P.X);
			this.MyAdjustY = (int)System.Math.Round(P.Y);
			Refresh();
		}

		/// <summary>
		/// Expresses CP as percentages of AB's length l1: l3 is CP's distance along AB from A and
		/// l4 its sideways offset. ax measures l3 from AB's midpoint, so with l1 = 100 an l3 of 75
		/// gives 25, and ay is the sideways percentage scaled by 1.5.
		/// </summary>
		private SolbeRia.Art.HCPointD CalculateAdjustXY(SolbeRia.Art.HCPointD A, SolbeRia.Art.HCPointD B, SolbeRia.Art.HCPointD CP)
		{
			double l1 = System.Math.Sqrt((A.X-B.X)*(A.X-B.X) + (A.Y-B.Y)*(A.Y-B.Y));
			double l2 = System.Math.Sqrt((A.X-CP.X)*(A.X-CP.X) + (A.Y-CP.Y)*(A.Y-CP.Y));
			double lineAngle = Tools.GetAngleRad(A.X, A.Y, B.X, B.Y);
			double mouseAngle = Tools.GetAngleRad(A.X, A.Y, CP.X, CP.Y);
			double o2 = Tools.AngleDifference(lineAngle, mouseAngle);

			double l3 = l2 * System.Math.Cos(o2);
			double l4 = -l2 * System.Math.Sin(o2);
			double ax = 100 * ((l3 - (l1 / 2)) / l1);
			double ay = 100 * (-l4 / l1);
			ay *= 1.5;
			// 0/0 gives NaN, for example when A, B and CP are one point; a zero adjustment is
			// returned then.
			if (double.IsNaN(ax))
			{
				System.Console.WriteLine("b");
				return new SolbeRia.Art.HCPointD(0, 0);
			}
			else
				return new SolbeRia.Art.HCPointD(ax, ay);
		}

		#endregion

		#region Callable Functions

		/// <summary>
		/// Scales each piece by Zoom, then offsets it by Location: (10, 5) with Location (100, 200)
		/// and Zoom (2, 3) becomes (120, 215).
		/// </summary>
		public void AddToPath(SolbeRia.Art.HCPath GP, SolbeRia.Art.HCPointD Location, SolbeRia.Art.HCSizeD  Zoom)
		{
			if (MyLines != null)
			{
				for (int i = 0; i < MyLines.Count; i++)
				{
					GP.AddLine(Location.X + Zoom.Width * MyLines[i].A.X, Location.Y + Zoom.Height * MyLines[i].A.Y, Location.X + Zoom.Width * MyLines[i].B.X, Location.Y + Zoom.Height * MyLines[i].B.Y);
				}
			}
		}

		#region GetBounds

		/// <summary>
		/// For a curve the box is widened by the same interior samples Refresh uses, so it wraps
		/// the drawn polyline, not the control point.
		/// </summary>
		public SolbeRia.Art.HCRectangleD GetBounds()
		{
			double L = 0, T = 0, R = 0, Bt = 0;
			SolbeRia.Art.HCPointD BPt = new SolbeRia.Art.HCPointD(A.X, A.Y);
			L = BPt.X;
			T = BPt.Y;
			R = BPt.X;
			Bt = BPt.Y;
			if (MyB.X < L)
				L = MyB.X;
			if (MyB.Y < T)
				T = MyB.Y;
			if (MyB.X > R)
				R = MyB.X;
			if (MyB.Y > Bt)
				Bt = MyB.Y;
			// Curved bounds start from A and B and are widened by the samples at the interior steps.
			if (AdjustX != 0 || AdjustY != 0)
			{
				SolbeRia.Art.HCPointD C = SolbeRia.Art.ArtTools.GetCPoint(A, B, AdjustX, AdjustY);
				int Steps = SolbeRia.Art.ArtTools.GetCurveSteps(A, B);
				SolbeRia.Art.HCPointD Pt;
				double StepInc = 1.0 / Steps;
				for (int i = 1; i < Steps; i++)
				{
					Pt = SolbeRia.Art.ArtTools.GetQPoint(i * StepInc, A, C, B);
					if (Pt.X < L)
						L = Pt.X;
					if (Pt.Y < T)
						T = Pt.Y;
					if (Pt.X > R)
						R = Pt.X;
					if (Pt.Y > Bt)
						Bt = Pt.Y;
				}
			}
			else
			{
				if (MyA.X > MyB.X)
				{
					L = MyB.X;
					R = MyA.X;
				}
				else
				{
					L = MyA.X;
					R = MyB.X;
				}
				if (MyA.Y > MyB.Y)
				{
					T = MyB.Y;
					Bt = MyA.Y;
				}
				else
				{
					T = MyA.Y;
					Bt = MyB.Y;
				}
			}

			return new SolbeRia.Art.HCRectangleD(L, T, R - L, Bt - T);
		}

		#endregion

		#region Scale
		/// <summary>
		/// Scales about the origin and keeps the adjust percentages; the values pass through float.
		/// </summary>
		public void Scale(double ScaleX, double ScaleY)
		{
			MyA.X = (float)(MyA.X * ScaleX);
			MyA.Y = (float)(MyA.Y * ScaleY);
			MyB.X = (float)(MyB.X * ScaleX);
			MyB.Y = (float)(MyB.Y * ScaleY);
			Refresh();
		}

		#endregion

		#region Match

		public bool Match(DrawingLine NewLine)
		{
			if (AdjustY != NewLine.AdjustY)
			{
				return false;
			}
			if (A != NewLine.A || B != NewLine.B)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region Duplicate
		public DrawingLine Duplicate()
		{
			return new DrawingLine(new SolbeRia.Art.HCPointD(MyA.X, MyA.Y), new SolbeRia.Art.HCPointD(MyB.X, MyB.Y), MyAdjustX, MyAdjustY);
		}
		#endregion

		#region Interactive Functions

		#region Properties

		/// <summary>
		/// Clamps to -100..100, so 150 becomes 100, and does not call Refresh.
		/// </summary>
		public int AdjustY
		{
			get { return MyAdjustY; }
			set
			{
				if (value < -100)
					value = -100;
				else if (value > 100)
					value = 100;
				MyAdjustY = value;
			}
		}

		public int AdjustX
		{
			get { return MyAdjustX; }
			set
			{
				if (value < -100)
					value = -100;
				else if (value > 100)
					value = 100;
				MyAdjustX = value;
			}
		}

		public SolbeRia.Art.HCPointD A
		{
			get { return MyA; }
			set { MyA = value; }
		}

		public SolbeRia.Art.HCPointD B
		{
			get { return MyB; }
			set { MyB = value; }
		}

		#endregion

		#region Hit Test

		/// <summary>
		/// An open square 4 units each side of A: for integer coordinates, this means up to 3 units
		/// off on each axis.
		/// </summary>
		public bool AContains(int X, int Y)
		{
			return X > (MyA.X - 4) && X < (MyA.X + 4) && Y > (MyA.Y - 4) && Y < (MyA.Y + 4);
		}

		public bool BContains(int X, int Y)
		{
			return X > (MyB.X - 4) && X < (MyB.X + 4) && Y > (MyB.Y - 4) && Y < (MyB.Y + 4);
		}

		public bool Contains(int X, int Y)
		{
			if (MyLines != null)
			{
				for (int i = 0; i < MyLines.Count; i++)
				{
					if (MyLines[i].Contains(X, Y))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Stops at the first piece crossed and writes that point to InterP, which is left
		/// unchanged otherwise; a zero-length A to B never matches.
		/// </summary>
		public bool Intersects(SolbeRia.Art.HCPoint A, SolbeRia.Art.HCPoint B, ref SolbeRia.Art.HCPointD InterP)
		{
			if (MyLines != null)
			{
				if (A != B)
				{
					for (int i = 0; i < MyLines.Count; i++)
					{
						if (MyLines[i].IntersectsLine(A, B, ref InterP))
						    return true;
					}
				}
			}
			return false;
		}
		#endregion
		#endregion
		#endregion

		#region Refresh Lines

		/// <summary>
		/// Curve pieces join the samples at t = i/Steps for i from 1 to Steps-1, skipping repeated
		/// points, and a last piece runs to B unless it would have zero length; a straight line
		/// gets only that last piece.
		/// </summary>
		public void Refresh()
		{
			SolbeRia.Art.HCPointD C = SolbeRia.Art.ArtTools.GetCPoint(A, B, AdjustX, AdjustY);
			int Steps = SolbeRia.Art.ArtTools.GetCurveSteps(A, B);
			SolbeRia.Art.HCPointD OldP = new SolbeRia.Art.HCPointD(A.X, A.Y);

			if (MyLines == null)
			{
				MyLines = new List<LineBounds>();
			}
			MyLines.Clear();
			if (AdjustX != 0 || AdjustY != 0)
			{
				SolbeRia.Art.HCPointD NewP;
				double StepInc = 1 / (double)Steps;
				for (int i = 1; i < Steps; i++)
				{
					NewP = SolbeRia.Art.ArtTools.GetQPoint(i * StepInc, A, C, B);
					if (OldP != NewP)
					{
						MyLines.Add(new LineBounds(OldP, NewP));
						OldP = NewP;
					}
				}
			}
			if (OldP != B)
			{
				MyLines.Add(new LineBounds(OldP, B));
			}
		}

		#endregion

		#region Xml

		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();

			if (AdjustY != 0 || AdjustX != 0)
			{
				S.Append("\t\t\t\t<Line x1=\"" + Tools.ToDoubleOrInt(A.X) + "\" y1=\"" + Tools.ToDoubleOrInt(A.Y) + "\" x2=\"" + Tools.ToDoubleOrInt(B.X) + "\" y2=\"" + Tools.ToDoubleOrInt(B.Y) + "\" adjusty=\"" + AdjustY + "\" adjustx=\"" + AdjustX + "\" />\r\n");
			}
			else
			{
				S.Append("\t\t\t\t<Line x1=\"" + Tools.ToDoubleOrInt(A.X) + "\" y1=\"" + Tools.ToDoubleOrInt(A.Y) + "\" x2=\"" + Tools.ToDoubleOrInt(B.X) + "\" y2=\"" + Tools.ToDoubleOrInt(B.Y) + "\" />\r\n");
			}
			return S.ToString();
		}
		#endregion
	}

	struct LineBounds
	{
		#region Public Methods

		public SolbeRia.Art.HCPointD A
		{
			get { return MyPointA; }
		}

		public SolbeRia.Art.HCPointD B
		{
			get { return MyPointB; }
		}

		#endregion

		#region Internal Methods

		#region Creation

		/// <summary>
		/// Offsets each end by Width along the perpendicular (piece angle plus a quarter turn): a
		/// piece from (0,0) to (10,0) at angle zero gets corners (0,4), (10,4), (10,-4), (0,-4).
		/// Equal points leave the corners at their array defaults, which Contains and
		/// IntersectsLine reject by comparing corners 0 and 2.
		/// </summary>
		public LineBounds(SolbeRia.Art.HCPointD PointA, SolbeRia.Art.HCPointD PointB)
		{
			MyPointA = PointA;
			MyPointB = PointB;
			Corners = new SolbeRia.Art.HCPointD[4];

			double Angle = SolbeRia.Tools.GetAngleRad(PointA.X, PointA.Y, PointB.X, PointB.Y);
			try
			{
				int Width = 4;
				float xc = (float)(Width * System.Math.Cos(Angle + 1.5707963267948966));
				float yc = (float)(Width * System.Math.Sin(Angle + 1.5707963267948966));
                if (PointA != PointB)
                {
                    Corners[0] = new SolbeRia.Art.HCPointD(PointA.X + xc, PointA.Y + yc);
                    Corners[1] = new SolbeRia.Art.HCPointD(PointB.X + xc, PointB.Y + yc);
                    Corners[2] = new SolbeRia.Art.HCPointD(PointB.X - xc, PointB.Y - yc);
                    Corners[3] = new SolbeRia.Art.HCPointD(PointA.X - xc, PointA.Y - yc);
                    
					return;
				}
			}
			catch (Exception Er)
			{
				Tools.TrackError("Temp LineBounds New " + Angle + " " + Er.Message);
			}
        }

		#endregion

		public bool Contains(int X, int Y)
		{
			if (Corners[0] == Corners[2])
			{
				return false;
			}
			// Cross products from (X, Y) to each pair of neighbouring corners; the point is inside
			// the convex band only when all four share a sign, so a point exactly on an edge
			// fails.
			double a = ((Corners[0].X - X) * (Corners[1].Y - Y) - (Corners[1].X - X) * (Corners[0].Y - Y));
			double b = ((Corners[1].X - X) * (Corners[2].Y - Y) - (Corners[2].X - X) * (Corners[1].Y - Y));
			double c = ((Corners[2].X - X) * (Corners[3].Y - Y) - (Corners[3].X - X) * (Corners[2].Y - Y));
			double d = ((Corners[3].X - X) * (Corners[0].Y - Y) - (Corners[0].X - X) * (Corners[3].Y - Y));
			try
			{
				return System.Math.Sign(a) == System.Math.Sign(b) && System.Math.Sign(b) == System.Math.Sign(c) && System.Math.Sign(c) == System.Math.Sign(d);
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Parametric test: t is the position along this piece and s the position along A to B, and
		/// both must lie in [0, 1). A (0,0), B (10,0) against a piece from (5,-5) to (5,5) gives n1
		/// = n2 = 50, d = 100, t = s = 0.5 and InterP (5, 0). Parallel lines make d zero, and the
		/// resulting ratios fail the range test.
		/// </summary>
		public bool IntersectsLine(SolbeRia.Art.HCPoint A, SolbeRia.Art.HCPoint B, ref SolbeRia.Art.HCPointD InterP)
		{
			if (Corners[0] == Corners[2])
			{
				return false;
			}
			double x1, x2, x3, x4, y1, y2, y3, y4;
			x1 = A.X;
			y1 = A.Y;
			x2 = B.X;
			y2 = B.Y;
			x3 = MyPointA.X;
			y3 = MyPointA.Y;
			x4 = MyPointB.X;
			y4 = MyPointB.Y;

			double dx1 = x2 - x1;
			double dx2 = x4 - x3;
			double dy1 = y2 - y1;
			double dy2 = y4 - y3;
			double n1 = -dy1 * (x1 - x3) + dx1 * (y1 - y3);
			double n2 = dx2 * (y1 - y3) - dy2 * (x1 - x3);
			double d = -dx2 * dy1 + dx1 * dy2;
			double t = n1 / d;
			double s = n2 / d;
			if (t >= 0 && t < 1.0 && s >= 0 && s < 1.0)
			{
				double ISx = x1 + s * dx1;
				double ISy = y1 + s * dy1;
				InterP = new SolbeRia.Art.HCPointD(ISx, ISy);
				return true;
			}
			return false;
		}
		#endregion

		#region Internal Variables

		private SolbeRia.Art.HCPointD[] Corners;

		private SolbeRia.Art.HCPointD MyPointA;
		private SolbeRia.Art.HCPointD MyPointB;

		#endregion
	}


}
