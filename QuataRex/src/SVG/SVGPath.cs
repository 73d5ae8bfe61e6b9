/*
 * Builds an ordered list of path elements, either from path data through ParseData and AddCommand
 * or from a basic shape's attributes through AddRect, AddEllipse or its points. GetFigures walks
 * that list and turns it into point lists, one per subpath, keeping the current point, the subpath
 * start and the last control point as it goes. Render feeds the figures into an HCPath and draws
 * it with the node's transform, fill and stroke. Convert turns them into a DrawingLayer that it
 * adds to DrawingData. Each call flattens the elements afresh with its own step count, so the
 * element list is the only geometry kept.
 */
using System;
using System.Collections.Generic;
using QuataRex.Animation;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// A path element, or a basic shape (rect, circle, ellipse, line, polyline, polygon) read as
	/// the path it stands for. Curves and arcs are flattened into short lines when drawn or
	/// converted.
	/// </summary>
	class SVGPath : ISVGObject
	{
		private ISVGObject MyParent;
		private SVGStyle MyStyle;
		private string MyId;
		private HCMatrix MyTransform;
		/// <summary>
		/// Elements keep their relative or absolute coordinates as read; only GetFigures resolves
		/// them against the current point.
		/// </summary>
		private List<ISVGElement> MyElements = new List<ISVGElement>();

		public SVGPath(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
		{
			Start(Node, NewParent, SS);
			// Without a d attribute the element list stays empty and GetFigures yields no figures.
			if (Node["d"] != null) ParseData(Node["d"].Value);
		}

		public SVGPath(string Shape, XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
		{
			Start(Node, NewParent, SS);
			// Shape names are matched exactly; an unknown name leaves the path empty. Missing
			// attributes read as 0, so a circle without r adds nothing, because AddEllipse rejects
			// a zero radius.
			switch (Shape)
			{
				case "rect":
					AddRect(Num(Node, "x"), Num(Node, "y"), Num(Node, "width"), Num(Node, "height"), Num(Node, "rx"), Num(Node, "ry"));
					break;
				case "circle":
					AddEllipse(Num(Node, "cx"), Num(Node, "cy"), Num(Node, "r"), Num(Node, "r"));
					break;
				case "ellipse":
					AddEllipse(Num(Node, "cx"), Num(Node, "cy"), Num(Node, "rx"), Num(Node, "ry"));
					break;
				case "line":
					// Shape-built elements use the numeric constructors, so they are absolute.
					MyElements.Add(new SVGMoveElement(Num(Node, "x1"), Num(Node, "y1")));
					MyElements.Add(new SVGLineElement(Num(Node, "x2"), Num(Node, "y2")));
					break;
				case "polyline":
				case "polygon":
					// Numbers are taken in pairs and an odd trailing number is dropped: "0,0 10,0
					// 10,10" gives a move and two lines.
					List<double> P = SVGStyleSheet.ParseNumbers(Node["points"] != null ? Node["points"].Value : "");
					for (int i = 0; i + 1 < P.Count; i += 2)
					{
						if (i == 0) MyElements.Add(new SVGMoveElement(P[i], P[i + 1]));
						else MyElements.Add(new SVGLineElement(P[i], P[i + 1]));
					}
					// A polygon is closed only when it has at least two points.
					if (Shape == "polygon" && P.Count >= 4) MyElements.Add(new SVGCloseElement());
					break;
			}
		}

		/// <summary>
		/// Shared setup for both constructors. The transform is stored to be applied at Render or
		/// Convert time; it is never applied to the element coordinates.
		/// </summary>
		private void Start(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
		{
			MyParent = NewParent;
			MyStyle = new SVGStyle(Node, this, SS);
			if (Node["id"] != null) MyId = Node["id"].Value;
			if (Node["transform"] != null) MyTransform = SVGStyleSheet.LoadTransform(Node["transform"].Value);
		}

		/// <summary>
		/// First number of the attribute, or 0 when the attribute is missing or holds no number.
		/// </summary>
		private static double Num(XmlNode Node, string Name)
		{
			if (Node[Name] == null) return 0;
			List<double> N = SVGStyleSheet.ParseNumbers(Node[Name].Value);
			return N.Count > 0 ? N[0] : 0;
		}

		private void AddRect(double X, double Y, double W, double H, double RX, double RY)
		{
			// A rectangle with no width or height adds no elements.
			if (W <= 0 || H <= 0) return;
			// A missing radius copies the other, then each is capped at half its side: W 10, H 4,
			// rx 3 gives RX 3 and RY 2.
			if (RX <= 0) RX = RY;
			if (RY <= 0) RY = RX;
			RX = Math.Min(RX, W / 2);
			RY = Math.Min(RY, H / 2);
			// Both radii are zero here, so the path is a plain four-corner outline.
			if (RX <= 0)
			{
				MyElements.Add(new SVGMoveElement(X, Y));
				MyElements.Add(new SVGLineElement(X + W, Y));
				MyElements.Add(new SVGLineElement(X + W, Y + H));
				MyElements.Add(new SVGLineElement(X, Y + H));
			}
			else
			{
				// Starts just past the top-left corner and goes clockwise; each corner is a
				// quarter arc with the sweep flag set.
				MyElements.Add(new SVGMoveElement(X + RX, Y));
				MyElements.Add(new SVGLineElement(X + W - RX, Y));
				MyElements.Add(new SVGArcElement(X + W, Y + RY, RX, RY, 0, false, true));
				MyElements.Add(new SVGLineElement(X + W, Y + H - RY));
				MyElements.Add(new SVGArcElement(X + W - RX, Y + H, RX, RY, 0, false, true));
				MyElements.Add(new SVGLineElement(X + RX, Y + H));
				MyElements.Add(new SVGArcElement(X, Y + H - RY, RX, RY, 0, false, true));
				MyElements.Add(new SVGLineElement(X, Y + RY));
				MyElements.Add(new SVGArcElement(X + RX, Y, RX, RY, 0, false, true));
			}
			// Both branches end in a close, so the figure is marked Closed.
			MyElements.Add(new SVGCloseElement());
		}

		/// <summary>
		/// Four quarter arcs, starting at the rightmost point and ending at each next axis point in
		/// turn; a zero radius adds nothing.
		/// </summary>
		private void AddEllipse(double CX, double CY, double RX, double RY)
		{
			if (RX <= 0 || RY <= 0) return;
			MyElements.Add(new SVGMoveElement(CX + RX, CY));
			MyElements.Add(new SVGArcElement(CX, CY + RY, RX, RY, 0, false, true));
			MyElements.Add(new SVGArcElement(CX - RX, CY, RX, RY, 0, false, true));
			MyElements.Add(new SVGArcElement(CX, CY - RY, RX, RY, 0, false, true));
			MyElements.Add(new SVGArcElement(CX + RX, CY, RX, RY, 0, false, true));
			MyElements.Add(new SVGCloseElement());
		}

		/// <summary>
		/// Splits path data into one element per command and argument group; numbers after a move
		/// are further lines, as SVG defines.
		/// </summary>
		private void ParseData(string Data)
		{
			int i = 0;
			while (i < Data.Length)
			{
				char Command = Data[i];
				// 'e' and 'E' are skipped as commands because they mark exponents inside numbers
				// such as 1e-3.
				if (!char.IsLetter(Command) || Command == 'e' || Command == 'E')
				{
					i++;
					continue;
				}
				int End = i + 1;
				while (End < Data.Length && (!char.IsLetter(Data[End]) || Data[End] == 'e' || Data[End] == 'E')) End++;
				List<string> Numbers = SVGStyleSheet.SplitNumbers(Data.Substring(i + 1, End - i - 1));
				AddCommand(Command, Numbers);
				i = End;
			}
		}

		private void AddCommand(char Command, List<string> Numbers)
		{
			int Size;
			// Size is how many numbers one element of the command takes; Z takes none, and unknown
			// letters are ignored.
			switch (char.ToUpper(Command))
			{
				case 'Z': MyElements.Add(new SVGCloseElement(new List<string> { Command.ToString() })); return;
				case 'H': case 'V': Size = 1; break;
				case 'M': case 'L': case 'T': Size = 2; break;
				case 'S': case 'Q': Size = 4; break;
				case 'C': Size = 6; break;
				case 'A': Size = 7; break;
				default: return;
			}
			// The command repeats for each full group, and an incomplete tail is dropped: "L 1 2 3
			// 4 5" gives two lines and loses the 5.
			for (int Start = 0; Start + Size <= Numbers.Count; Start += Size)
			{
				char C = Command;
				// Pairs after the first one of a move become lines, keeping the letter's case so
				// they stay relative or absolute.
				if (Start > 0 && char.ToUpper(Command) == 'M') C = char.IsLower(Command) ? 'l' : 'L';
				// The letter goes first so that the element constructors can read its case.
				List<string> Values = new List<string> { C.ToString() };
				Values.AddRange(Numbers.GetRange(Start, Size));
				switch (char.ToUpper(C))
				{
					case 'M': MyElements.Add(new SVGMoveElement(Values)); break;
					case 'L': MyElements.Add(new SVGLineElement(Values)); break;
					case 'H': MyElements.Add(new SVGHLineElement(Values)); break;
					case 'V': MyElements.Add(new SVGVLineElement(Values)); break;
					case 'C': MyElements.Add(new SVGCurveElement(Values, false)); break;
					case 'S': MyElements.Add(new SVGCurveElement(Values, true)); break;
					case 'Q': MyElements.Add(new SVGQCurveElement(Values, false)); break;
					case 'T': MyElements.Add(new SVGQCurveElement(Values, true)); break;
					case 'A': MyElements.Add(new SVGArcElement(Values)); break;
				}
			}
		}

		#region Geometry

		/// <summary>
		/// A flattened subpath: its points and whether it was closed with Z.
		/// </summary>
		private class Figure
		{
			/// <summary>
			/// The first point is where the subpath starts.
			/// </summary>
			public List<HCPointD> Points = new List<HCPointD>();
			public bool Closed;
		}

		/// <summary>
		/// The subpaths as point lists; Steps is the number of lines each curve or arc becomes.
		/// </summary>
		private List<Figure> GetFigures(int Steps)
		{
			List<Figure> Result = new List<Figure>();
			Figure Current = null;
			// The current point starts at the origin. StartPoint is where Z returns to, and
			// LastControl with LastType lets a shorthand curve reflect the previous control point.
			HCPointD P = new HCPointD(0, 0);
			HCPointD StartPoint = P;
			HCPointD LastControl = P;
			SVGElementTypes LastType = SVGElementTypes.Move;
			for (int e = 0; e < MyElements.Count; e++)
			{
				ISVGElement E = MyElements[e];
				// The offset for relative coordinates is the current point before this element.
				double OX = E.Relative ? P.X : 0, OY = E.Relative ? P.Y : 0;
				// A drawing command with no open figure, at the start or after Z, opens one at the
				// current point; after Z that point is the subpath start.
				if (E.Type != SVGElementTypes.Move && E.Type != SVGElementTypes.Close && Current == null)
				{
					Current = new Figure();
					Current.Points.Add(P);
					Result.Add(Current);
				}
				switch (E.Type)
				{
					case SVGElementTypes.Move:
						SVGMoveElement M = (SVGMoveElement)E;
						P = new HCPointD(OX + M.X, OY + M.Y);
						StartPoint = P;
						// Every move opens a new figure, even when the previous one got no lines,
						// so a figure can hold a single point.
						Current = new Figure();
						Current.Points.Add(P);
						Result.Add(Current);
						break;
					case SVGElementTypes.Line:
						SVGLineElement L = (SVGLineElement)E;
						P = new HCPointD(OX + L.X, OY + L.Y);
						Current.Points.Add(P);
						break;
					case SVGElementTypes.HLine:
						// H keeps the current Y, and V keeps the current X.
						P = new HCPointD(OX + ((SVGHLineElement)E).X, P.Y);
						Current.Points.Add(P);
						break;
					case SVGElementTypes.VLine:
						P = new HCPointD(P.X, OY + ((SVGVLineElement)E).Y);
						Current.Points.Add(P);
						break;
					case SVGElementTypes.Curve:
						SVGCurveElement C = (SVGCurveElement)E;
						HCPointD C1, C2, End;
						// The shorthand reflects the previous curve's second control point through
						// the current point: P (10,10) and LastControl (5,10) give C1 (15,10).
						// After a non-curve, C1 is P itself.
						if (C.IsShorthand)
						{
							// An element without enough points is skipped and leaves the current
							// point where it is.
							if (C.Count < 2) break;
							C1 = LastType == SVGElementTypes.Curve ? new HCPointD(2 * P.X - LastControl.X, 2 * P.Y - LastControl.Y) : P;
							C2 = new HCPointD(OX + C[0].X, OY + C[0].Y);
							End = new HCPointD(OX + C[1].X, OY + C[1].Y);
						}
						else
						{
							if (C.Count < 3) break;
							C1 = new HCPointD(OX + C[0].X, OY + C[0].Y);
							C2 = new HCPointD(OX + C[1].X, OY + C[1].Y);
							End = new HCPointD(OX + C[2].X, OY + C[2].Y);
						}
						// Samples the cubic Bézier at t = 1/Steps .. 1. t = 0 is left out because
						// P is already in the list, and the last sample is End.
						for (int s = 1; s <= Steps; s++)
						{
							double t = s / (double)Steps, u = 1 - t;
							Current.Points.Add(new HCPointD(u * u * u * P.X + 3 * u * u * t * C1.X + 3 * u * t * t * C2.X + t * t * t * End.X,
								u * u * u * P.Y + 3 * u * u * t * C1.Y + 3 * u * t * t * C2.Y + t * t * t * End.Y));
						}
						LastControl = C2;
						P = End;
						break;
					case SVGElementTypes.QCurve:
						SVGQCurveElement Q = (SVGQCurveElement)E;
						HCPointD QC, QEnd;
						if (Q.IsShorthand)
						{
							if (Q.Count < 1) break;
							// Same reflection rule as S, but against the previous quadratic
							// control point.
							QC = LastType == SVGElementTypes.QCurve ? new HCPointD(2 * P.X - LastControl.X, 2 * P.Y - LastControl.Y) : P;
							QEnd = new HCPointD(OX + Q[0].X, OY + Q[0].Y);
						}
						else
						{
							if (Q.Count < 2) break;
							QC = new HCPointD(OX + Q[0].X, OY + Q[0].Y);
							QEnd = new HCPointD(OX + Q[1].X, OY + Q[1].Y);
						}
						// Samples the quadratic Bézier in the same way as the cubic one.
						for (int s = 1; s <= Steps; s++)
						{
							double t = s / (double)Steps, u = 1 - t;
							Current.Points.Add(new HCPointD(u * u * P.X + 2 * u * t * QC.X + t * t * QEnd.X, u * u * P.Y + 2 * u * t * QC.Y + t * t * QEnd.Y));
						}
						LastControl = QC;
						P = QEnd;
						break;
					case SVGElementTypes.Arc:
						SVGArcElement A = (SVGArcElement)E;
						// One arc element may hold several arcs. Each is offset from the point the
						// previous arc ended at, so the offset is worked out again here rather
						// than taken from OX and OY.
						for (int a = 0; a < A.Count; a++)
						{
							HCPointD AEnd = new HCPointD((E.Relative ? P.X : 0) + A[a].X, (E.Relative ? P.Y : 0) + A[a].Y);
							AddArc(Current.Points, P, AEnd, A[a], Steps);
							P = AEnd;
						}
						break;
					case SVGElementTypes.Close:
						// Z marks the figure closed, returns to the subpath start and clears
						// Current, so a following drawing command starts a new figure there.
						if (Current != null) Current.Closed = true;
						P = StartPoint;
						Current = null;
						break;
				}
				LastType = E.Type;
			}
			return Result;
		}

		/// <summary>
		/// Adds points along an endpoint arc, using the centre form of SVG's implementation notes.
		/// Radii too small for the end points are scaled up; a zero radius gives a straight line.
		/// </summary>
		private static void AddArc(List<HCPointD> Points, HCPointD From, HCPointD To, ArcPart Arc, int Steps)
		{
			// Negative radii are taken as positive.
			double RX = Math.Abs(Arc.RX), RY = Math.Abs(Arc.RY);
			// Equal end points only repeat To, which Convert later drops as a zero-length line.
			if (RX == 0 || RY == 0 || (From.X == To.X && From.Y == To.Y))
			{
				Points.Add(To);
				return;
			}
			double Phi = Arc.Rotation * Math.PI / 180, CosP = Math.Cos(Phi), SinP = Math.Sin(Phi);
			// Half the chord, rotated by minus the arc's rotation, puts the end points into the
			// ellipse's own axes.
			double DX = (From.X - To.X) / 2, DY = (From.Y - To.Y) / 2;
			double X1 = CosP * DX + SinP * DY, Y1 = -SinP * DX + CosP * DY;
			// Lambda > 1 means the ellipse cannot reach both points, so both radii grow by
			// √Lambda. From (0,0) to (10,0) with radius 2: X1 is -5, Lambda is 6.25, the radii
			// become 5, and the centre lands on the midpoint (5,0).
			double Lambda = X1 * X1 / (RX * RX) + Y1 * Y1 / (RY * RY);
			if (Lambda > 1)
			{
				RX *= Math.Sqrt(Lambda);
				RY *= Math.Sqrt(Lambda);
			}
			double Num = RX * RX * RY * RY - RX * RX * Y1 * Y1 - RY * RY * X1 * X1;
			double Den = RX * RX * Y1 * Y1 + RY * RY * X1 * X1;
			// Max(0, …) keeps rounding after the scaling from producing the root of a tiny
			// negative number.
			double Co = Math.Sqrt(Math.Max(0, Num / Den));
			// The sign picks one of the two possible centres: equal large-arc and sweep flags take
			// the negative root.
			if (Arc.LargeArc == Arc.Sweep) Co = -Co;
			double CX1 = Co * RX * Y1 / RY, CY1 = -Co * RY * X1 / RX;
			// Rotates the centre back and moves it to the chord's midpoint.
			double CX = CosP * CX1 - SinP * CY1 + (From.X + To.X) / 2;
			double CY = SinP * CX1 + CosP * CY1 + (From.Y + To.Y) / 2;
			double Start = Math.Atan2((Y1 - CY1) / RY, (X1 - CX1) / RX);
			double Sweep = Math.Atan2((-Y1 - CY1) / RY, (-X1 - CX1) / RX) - Start;
			// A set sweep flag runs in the positive angle direction, so the sweep is shifted by a
			// full turn when its sign disagrees with the flag.
			if (Arc.Sweep && Sweep < 0) Sweep += 2 * Math.PI;
			else if (!Arc.Sweep && Sweep > 0) Sweep -= 2 * Math.PI;
			// Steps lines per quarter turn, at least two: 16 steps over a half turn gives 32. The
			// loop adds the inner points, and To is added exactly afterwards.
			int Count = Math.Max(2, (int)Math.Ceiling(Steps * Math.Abs(Sweep) / (Math.PI / 2)));
			for (int s = 1; s < Count; s++)
			{
				double T = Start + Sweep * s / Count;
				double PX = RX * Math.Cos(T), PY = RY * Math.Sin(T);
				Points.Add(new HCPointD(CosP * PX - SinP * PY + CX, SinP * PX + CosP * PY + CY));
			}
			Points.Add(To);
		}

		#endregion

		#region ISVGObject Members

		public string Id
		{
			get { return MyId; }
		}

		public SVGObjectTypes Type
		{
			get { return SVGObjectTypes.Path; }
		}

		public SVGStyle Style
		{
			get { return MyStyle; }
		}

		public ISVGObject Parent
		{
			get { return MyParent; }
		}

		public void Render(HCGraphics Canvas)
		{
			// An invisible style draws nothing at all.
			if (!MyStyle.Visible) return;
			List<Figure> Figures = GetFigures(16);
			HCPath Path = new HCPath();
			for (int f = 0; f < Figures.Count; f++)
			{
				Path.StartFigure();
				List<HCPointD> Pts = Figures[f].Points;
				for (int i = 1; i < Pts.Count; i++) Path.AddLine(Pts[i - 1].X, Pts[i - 1].Y, Pts[i].X, Pts[i].Y);
				// Filled figures are always closed so the fill has an enclosed area; unfilled open
				// figures stay open.
				if (MyStyle.HasFill || Figures[f].Closed) Path.CloseFigure();
			}
			// Saving and restoring the state keeps this path's transform from reaching whatever is
			// drawn next.
			Canvas.SaveState();
			if (MyTransform != null) Canvas.MultiplyTransform(MyTransform);
			if (MyStyle.HasFill)
			{
				// The bounds of the untransformed path size the gradient brush, which uses only
				// the first and last stop colours.
				HCRectangleD B = Path.GetBounds();
				HCBrush Brush;
				SVGGradient G = MyStyle.FillServer as SVGGradient;
				double Alpha = MyStyle.Opacity;
				if (G is SVGLinearGradient && B.Width > 0 && B.Height > 0)
				{
					Brush = new HCBrush(new HCRectangle((int)B.X, (int)B.Y, (int)Math.Ceiling(B.Width) + 1, (int)Math.Ceiling(B.Height) + 1), Fade(G.FirstColor, Alpha), Fade(G.LastColor, Alpha), (float)((SVGLinearGradient)G).Angle);
				}
				else if (G is SVGRadialGradient && B.Width > 0 && B.Height > 0)
				{
					SVGRadialGradient R = (SVGRadialGradient)G;
					// The focus is offset from the middle of the bounds: FocusX 25 places it 75%
					// of the way across.
					Brush = new HCBrush(B, new HCPointD(B.X + B.Width * (0.5 + R.FocusX / 100), B.Y + B.Height * (0.5 + R.FocusY / 100)), Fade(G.FirstColor, Alpha), Fade(G.LastColor, Alpha));
				}
				else if (G != null)
				{
					// A gradient on zero-width or zero-height bounds, such as a straight line,
					// becomes a solid fill in its first colour.
					Brush = new HCBrush(Fade(G.FirstColor, Alpha));
				}
				else
				{
					Brush = new HCBrush(MyStyle.FillColor);
				}
				Canvas.FillPath(Brush, Path);
				Brush.Dispose();
			}
			if (MyStyle.HasStroke)
			{
				// The stroke width is in path units; the canvas transform scales it.
				HCPen Pen = new HCPen(MyStyle.StrokeColor, MyStyle.StrokeWidth);
				Canvas.DrawPath(Pen, Path);
				Pen.Dispose();
			}
			Canvas.RestoreState();
		}

		private static HCColor Fade(HCColor Color, double Alpha)
		{
			// Scales the colour's alpha by Alpha and rounds: alpha 255 at 0.5 gives 128.
			return new HCColor((int)Math.Round(Color.A * Alpha), Color);
		}

		/// <summary>
		/// Adds one layer for this path: filled paths become a closed layer of shapes, unfilled ones
		/// a layer of open lines. Quality 1 to 100 sets how finely curves are kept.
		/// </summary>
		public void Convert(DrawingData Data, ConvertState State, int Quality)
		{
			if (!MyStyle.Visible) return;
			HCMatrix M = State.Transform;
			// Without its own transform the path uses the inherited matrix directly.
			if (MyTransform != null)
			{
				M = State.Transform.Duplicate();
				M.MultiplyBefore(MyTransform);
			}
			Quality = Math.Max(1, Math.Min(100, Quality));
			// Steps per curve come from the clamped Quality: 100 gives 12, and 10 gives 2 because
			// 10 / 8 is 1.
			List<Figure> Figures = GetFigures(Math.Max(2, Quality / 8));
			bool Filled = MyStyle.HasFill;
			DrawingLayer Layer = new DrawingLayer();
			Layer.IsClosed = Filled;
			for (int f = 0; f < Figures.Count; f++)
			{
				HCPointD[] Pts = Figures[f].Points.ToArray();
				// Single-point figures, such as a move with no lines, give no layer content.
				if (Pts.Length < 2) continue;
				// Points are moved into drawing coordinates in place before the lines are built.
				M.TransformPoints(Pts);
				List<DrawingLine> Lines = new List<DrawingLine>();
				for (int i = 1; i < Pts.Length; i++)
				{
					// Zero-length segments are dropped, for example the repeated point left by an
					// arc with equal end points.
					if (Pts[i].X != Pts[i - 1].X || Pts[i].Y != Pts[i - 1].Y) Lines.Add(new DrawingLine(Pts[i - 1], Pts[i], 0, 0));
				}
				if (Lines.Count == 0) continue;
				// An unfilled closed figure gets an explicit line back to its start unless it
				// already ends there.
				if (!Filled && Figures[f].Closed && (Pts[0].X != Pts[Pts.Length - 1].X || Pts[0].Y != Pts[Pts.Length - 1].Y))
				{
					Lines.Add(new DrawingLine(Pts[Pts.Length - 1], Pts[0], 0, 0));
				}
				if (Filled) Layer.Add(new DrawingShape(Lines));
				else Layer.Add(new DrawingLines(Lines));
			}
			if (Layer.Count == 0) return;
			Layer.LightClean(Quality);
			// Checked again after LightClean, so an empty layer is never added.
			if (Layer.Count == 0) return;
			if (Filled)
			{
				SVGGradient G = MyStyle.FillServer as SVGGradient;
				double Alpha = MyStyle.Opacity;
				if (G is SVGLinearGradient)
				{
					Layer.FillType = FillTypes.Gradient;
					Layer.Color = Fade(G.FirstColor, Alpha);
					Layer.GradientColor = Fade(G.LastColor, Alpha);
					// The layer's gradient angle is 90 degrees off the SVG angle: a left-to-right
					// gradient (0) is stored as -90.
					Layer.GradientAngle = new QuataRex.CustomValues.Degrees(((SVGLinearGradient)G).Angle - 90);
				}
				else if (G is SVGRadialGradient)
				{
					Layer.FillType = FillTypes.RadialGradient;
					Layer.Color = Fade(G.FirstColor, Alpha);
					Layer.GradientColor = Fade(G.LastColor, Alpha);
					Layer.GradientCenterX = new QuataRex.CustomValues.Easing(((SVGRadialGradient)G).FocusX);
					Layer.GradientCenterY = new QuataRex.CustomValues.Easing(((SVGRadialGradient)G).FocusY);
				}
				else
				{
					Layer.FillType = FillTypes.Color;
					Layer.Color = G != null ? Fade(G.FirstColor, Alpha) : MyStyle.FillColor;
				}
			}
			if (MyStyle.HasStroke)
			{
				HCPointD[] Unit = new HCPointD[] { new HCPointD(0, 0), new HCPointD(1, 0), new HCPointD(0, 1) };
				M.TransformPoints(Unit);
				// The square root of the transform's area scale gives the stroke scale: a uniform
				// scale of 2 maps the unit square to area 4, so a width of 3 becomes 6, and the
				// result is at least 1.
				double Factor = Math.Sqrt(Math.Abs((Unit[1].X - Unit[0].X) * (Unit[2].Y - Unit[0].Y) - (Unit[1].Y - Unit[0].Y) * (Unit[2].X - Unit[0].X)));
				Layer.BorderType = BorderTypes.Solid;
				Layer.BorderColor = MyStyle.StrokeColor;
				Layer.BorderWidth = Math.Max(1, (int)Math.Round(MyStyle.StrokeWidth * Factor));
			}
			else if (Filled)
			{
				// A fill without a stroke gets no border; an unfilled path without a stroke keeps
				// the layer's default border.
				Layer.BorderType = BorderTypes.None;
			}
			// The id names the layer only when no existing layer in Data has that name; otherwise
			// the name from FindName stays.
			Layer.Name = Data.FindName(Filled);
			if (!string.IsNullOrEmpty(MyId))
			{
				bool Used = false;
				for (int i = 0; i < Data.Count; i++) Used |= Data[i].Name == MyId;
				if (!Used) Layer.Name = MyId;
			}
			// Refresh runs before the layer is added to Data.
			Layer.Refresh();
			Data.Add(Layer);
		}

		#endregion
	}
}
