/*
 * Holds an ordered chain of DrawingLine segments as an open drawing shape. The editing calls keep
 * the chain joined by also moving the neighbouring endpoint, and they call Refresh on each segment
 * they change. Move, ScalePoints, FlipV, FlipH and Rotate keep the last value set and apply only
 * the change from it to every point, working from the current bounds. SetProperty and GetProperty
 * expose per-segment values by name for undo.
 */
using System;
using System.Collections.Generic;
using SolbeRia;

namespace QuataRex.VectorDrawing
{
	public class DrawingLines : IDrawingShape, IUndoIndexedProperties
	{
		#region Intenal Fields

		private bool MyFlipV = false;
		private bool MyFlipH = false;
		private float MyRotate = 0;

		private List<DrawingLine> MyLines = new List<DrawingLine>();
		/// <summary>
		/// Last values set through Move and ScalePoints. Each setter applies only the difference
		/// from these, so setting Move from (0,0) to (5,-2) shifts every point by (5,-2), and
		/// setting (5,-2) again shifts nothing.
		/// </summary>
		private SolbeRia.Art.HCPoint MyMove = new SolbeRia.Art.HCPoint(0,0);
		private SolbeRia.Art.HCSize MyScale =new SolbeRia.Art.HCSize(0,0);
		#endregion

		#region Creation

		public DrawingLines()
		{
		}

		/// <summary>
		/// Keeps the given list itself, so later changes to it by the caller appear in this shape.
		/// </summary>
		public DrawingLines(List<DrawingLine> NewLines)
		{
			MyLines = NewLines;
		}

		public DrawingLines(SolbeRia.Xml.XmlNode N)
		{
			for (SolbeRia.Xml.XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "Line")
				{
					MyLines.Add(new DrawingLine(C));
				}
			}
		}

		#endregion

		#region IDrawingShape Members

		public bool IsClosed
		{
			get { return false; }
		}

		public void Close()
		{
			Tools.WriteLine("Close " + MyLines.Count);
		}

		#endregion

		#region Get Bounds

		/// <summary>
		/// Union of the segment boxes, or a default rectangle for an empty list. With R =
		/// (0,0,10,10) and a box from x -5 to 15 and y 2 to 5, the right edge adds 5 to the width,
		/// then the left edge adds 5 more and moves X to -5, giving (-5,0,20,10).
		/// </summary>
		public SolbeRia.Art.HCRectangleD GetBounds()
		{
			SolbeRia.Art.HCRectangleD R = new SolbeRia.Art.HCRectangleD();
			if (MyLines.Count > 0)
			{
				R = MyLines[0].GetBounds();
			}
			for (int i = 1; i < MyLines.Count; i++)
			{
				SolbeRia.Art.HCRectangleD b2 = MyLines[i].GetBounds();
				if (b2.Right > R.Right)
					R.Width += b2.Right - R.Right;
				if (b2.Bottom > R.Bottom)
					R.Height += b2.Bottom - R.Bottom;
				if (b2.Left < R.Left)
				{
					R.Width += R.Left - b2.Left;
					R.X = b2.Left;
				}
				if (b2.Top < R.Top)
				{
					R.Height += R.Top - b2.Top;
					R.Y = b2.Top;
				}
			}

			return R;
		}

		#endregion

		#region Scale

		public void Scale(double ScaleX, double ScaleY)
		{
			for (int i = 0; i < MyLines.Count; i++)
			{
				MyLines[i].Scale(ScaleX, ScaleY);
			}
		}
		#endregion

		#region Match

		public bool Match(IDrawingShape NewShape)
		{
			if (NewShape.IsClosed != IsClosed)
			{
				return false;
			}
			if (MyLines.Count != NewShape.Count)
			{
				return false;
			}
			for (int i = 0; i < MyLines.Count; i++)
			{
				if (MyLines[i].Match(NewShape[i]) == false)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Duplicate

		public IDrawingShape Duplicate()
		{
			DrawingLines L = new DrawingLines();
			for (int i = 0; i < MyLines.Count; i++)
			{
				L.Add(MyLines[i].Duplicate());
			}
			return L;
		}

		#endregion

		#region Work With Segments

		#region Get Segments
		/// <summary>
		/// Returns the segment itself; changing its A or B through it neither refreshes it nor
		/// moves its neighbours.
		/// </summary>
		public DrawingLine this[int Index]
		{
			get { return MyLines[Index]; }
		}
		#endregion

		#region Add Segments

		public void Add(DrawingLine NewLine)
		{
			MyLines.Add(NewLine);
		}

		public void Add(SolbeRia.Art.HCPointD NewA, SolbeRia.Art.HCPointD NewB)
		{
			MyLines.Add(new DrawingLine(NewA, NewB, 0, 0));
		}

		public void Add(SolbeRia.Art.HCPoint NewA, SolbeRia.Art.HCPoint NewB)
		{
			MyLines.Add(new DrawingLine(NewA, NewB, 0, 0));
		}

		#endregion

		#region Remove Segments

		/// <summary>
		/// Removing a middle segment pulls the previous segment's B to the next one's A: from
		/// P0-P1, P1-P2, P2-P3, removing index 1 leaves P0-P2, P2-P3. The first or last segment is
		/// just dropped.
		/// </summary>
		public void Remove(int Index)
		{
			if (MyLines.Count > 0)
			{
				if (Index > 0 && Index < MyLines.Count - 1)	// Removing from the middle
				{
					MyLines[Index - 1].B = MyLines[Index + 1].A;
					MyLines[Index - 1].Refresh();
				}
			}
			MyLines.RemoveAt(Index);
		}

		#endregion

		#region Insert Points

		/// <summary>
		/// Splits a segment at its curve midpoint (t = 0.5). The second half is built first because
		/// it reads LineA's original B and adjust values. Both halves get half the adjust values,
		/// truncated toward zero, so 7 becomes 3. Out-of-range indexes are ignored.
		/// </summary>
		public void AddPointToLine(int Index)
		{
			if (MyLines.Count > 0 && Index > -1 && Index < MyLines.Count)
			{
				DrawingLine LineA = MyLines[Index];
				DrawingLine LineB = new DrawingLine(SolbeRia.Art.ArtTools.GetQPoint(0.5, LineA.A, SolbeRia.Art.ArtTools.GetCPoint(LineA.A, LineA.B, LineA.AdjustX, LineA.AdjustY), LineA.B), LineA.B, LineA.AdjustX / 2, LineA.AdjustY / 2);
				LineA.B = LineB.A;
				LineA.AdjustX = LineA.AdjustX / 2;
				LineA.AdjustY = LineA.AdjustY / 2;
				MyLines.Insert(Index + 1, LineB);
				LineA.Refresh();
			}
		}

		#endregion

		#region Count

		public int Count
		{
			get { return MyLines.Count; }
		}

		#endregion

		#region AB Functions

		/// <summary>
		/// Moves segment Index's A and the previous segment's B together so the joint stays shared;
		/// SetB does the same with the next segment.
		/// </summary>
		public void SetA(int Index, SolbeRia.Art.HCPointD NewPoint)
		{
			MyLines[Index].A = NewPoint;
			MyLines[Index].Refresh();
			if (Index > 0)
			{
				MyLines[Index - 1].B = NewPoint;
				MyLines[Index - 1].Refresh();
			}
		}

		public void SetB(int Index, SolbeRia.Art.HCPointD NewPoint)
		{
			MyLines[Index].B = NewPoint;
			MyLines[Index].Refresh();
			if (Index < MyLines.Count - 1)
			{
				MyLines[Index + 1].A = NewPoint;
				MyLines[Index + 1].Refresh();
			}
		}

		#endregion

		#endregion

		#region Selection Functions

		#region Move

		public SolbeRia.Art.HCPoint Move
		{ 
			get { return MyMove; }
			set
			{
				int MoveX = value.X - MyMove.X;
				int MoveY = value.Y - MyMove.Y;
				MyMove = value;
				for (int i = 0; i < MyLines.Count; i++)
				{
					MyLines[i].A = new SolbeRia.Art.HCPointD(MyLines[i].A.X + MoveX, MyLines[i].A.Y + MoveY);
					MyLines[i].B = new SolbeRia.Art.HCPointD(MyLines[i].B.X + MoveX, MyLines[i].B.Y + MoveY);
					MyLines[i].Refresh();
				}
			}
		}
		#endregion
		#region Scale Points
		public SolbeRia.Art.HCSize ScalePoints
		{ 
			get { return MyScale; }
			set 
			{
				int ScaleW = value.Width - MyScale.Width;
				int ScaleH = value.Height - MyScale.Height;
				SolbeRia.Art.HCRectangleD E = GetBounds();
				// The ratio is the new size over the old. For a width of 200 and ScaleW of 50,
				// XRatio is 1.25, measured from the left edge. A zero width or height keeps a
				// ratio of 1.
				double XRatio = E.Width != 0 ? (double)(E.Width + ScaleW) / (double)E.Width : 1;
				double YRatio = E.Height != 0 ? (double)(E.Height + ScaleH) / (double)E.Height : 1;
				// A ratio of zero or less would collapse or mirror the shape, so such a value is
				// ignored and MyScale keeps its old size.
				if (XRatio > 0 && YRatio > 0)
				{
					MyScale = value;
					for (int i = 0; i < MyLines.Count; i++)
					{
						MyLines[i].A = new SolbeRia.Art.HCPointD((double)E.Left + (double)(MyLines[i].A.X - (double)E.Left) * XRatio, (double)E.Top + (double)(MyLines[i].A.Y - (double)E.Top) * YRatio);
						MyLines[i].B = new SolbeRia.Art.HCPointD((double)E.Left + (double)(MyLines[i].B.X - (double)E.Left) * XRatio, (double)E.Top + (double)(MyLines[i].B.Y - (double)E.Top) * YRatio);
						MyLines[i].Refresh();
					}
				}
			}
		}

		#endregion
		#region Flip V
		public bool FlipV
		{
			get { return MyFlipV; }
			set
			{
				if (MyFlipV != value)
				{
					MyFlipV = value;

					// Mirrors each y about the middle of the current bounds, y' = Top + Bottom -
					// y: with top 10 and bottom 50, 20 becomes 40. This runs only when the value
					// changes, so each toggle flips once.
					SolbeRia.Art.HCRectangleD E = GetBounds();
					for (int i = 0; i < MyLines.Count; i++)
					{
						MyLines[i].A = new SolbeRia.Art.HCPointD(MyLines[i].A.X, E.Bottom - MyLines[i].A.Y + E.Top);
						MyLines[i].B = new SolbeRia.Art.HCPointD(MyLines[i].B.X, E.Bottom - MyLines[i].B.Y + E.Top);
						MyLines[i].Refresh();
					}
				}
			}
		}

		#endregion

		#region Flip H
		public bool FlipH
		{
			get { return MyFlipH; }
			set
			{
				if (MyFlipH != value)
				{
					MyFlipH = value;

					SolbeRia.Art.HCRectangleD E = GetBounds();
					for (int i = 0; i < MyLines.Count; i++)
					{
						MyLines[i].A = new SolbeRia.Art.HCPointD(E.Right - MyLines[i].A.X + E.Left, MyLines[i].A.Y);
						MyLines[i].B = new SolbeRia.Art.HCPointD(E.Right - MyLines[i].B.X + E.Left, MyLines[i].B.Y);
						MyLines[i].Refresh();
					}
				}
			}
		}
		#endregion
		#region Rotate

		public float Rotate
		{
			get { return MyRotate; }
			set
			{
				// Rotates only by the change from the previous value, about the centre of the
				// current bounds; both ends of each segment go through the same matrix.
				float RotAmount = value - MyRotate;
				MyRotate = value;
				SolbeRia.Art.HCMatrix M = new SolbeRia.Art.HCMatrix();
				SolbeRia.Art.HCRectangleD E = GetBounds();
				SolbeRia.Art.HCPointD Mid = new SolbeRia.Art.HCPointD(E.Left + (E.Width / 2), E.Top + (E.Height / 2));
				M.RotateAt(RotAmount, Mid);
				SolbeRia.Art.HCPointD[] Pts;
				for (int i = 0; i < MyLines.Count; i++)
				{
					Pts = new SolbeRia.Art.HCPointD[] { MyLines[i].A, MyLines[i].B };
					M.TransformPoints(Pts);
					MyLines[i].A = Pts[0];
					MyLines[i].B = Pts[1];
					MyLines[i].Refresh();
				}
			}
		}
		#endregion
		#region Clean
		public void Clean()
		{
			// Walks backwards so RemoveAt does not shift unvisited indexes, and stops before 0 so
			// the first segment is never removed. A segment whose ends lie within 3 units on each
			// axis is dropped, and the previous segment is stretched to its B.
			for (int i = MyLines.Count - 1; i > 0; i--)
			{
				if (MyLines[i].A.X > MyLines[i].B.X - 3 && MyLines[i].A.X < MyLines[i].B.X + 3 && MyLines[i].A.Y > MyLines[i].B.Y - 3 && MyLines[i].A.Y < MyLines[i].B.Y + 3)
				{
					MyLines[i - 1].B = MyLines[i].B;
					MyLines[i - 1].Refresh();
					MyLines.RemoveAt(i);
				}
			}
			for (int i = MyLines.Count - 1; i > 0; i--)
			{
				// Second pass: two consecutive segments with AdjustY between -3 and 3 whose
				// directions differ by under 0.15 radians are merged into the earlier one, which
				// keeps its own adjust values.
				if (MyLines[i].AdjustY < 4 && MyLines[i].AdjustY > -4 && MyLines[i - 1].AdjustY < 4 && MyLines[i - 1].AdjustY > -4)
				{
					double Angle = SolbeRia.Tools.GetAngleRad(MyLines[i].A.X, MyLines[i].A.Y, MyLines[i].B.X, MyLines[i].B.Y) + (System.Math.PI*2);
					double Angle2 = SolbeRia.Tools.GetAngleRad(MyLines[i - 1].A.X, MyLines[i - 1].A.Y, MyLines[i - 1].B.X, MyLines[i - 1].B.Y) + (System.Math.PI * 2);
					if (Angle > Angle2 - 0.15 && Angle < Angle2 + 0.15)
					{
						MyLines[i - 1].B = MyLines[i].B;
						MyLines[i - 1].Refresh();
						MyLines.RemoveAt(i);
					}
				}
			}
		}


		public void LightClean(int Quality)
		{
			// The tolerance grows as Quality falls: Quality 100 gives 0.05, 51 gives 2.5 and 1
			// gives 5. The same value bounds short segments and AdjustY, and, divided by 15, the
			// angle gap, so 2.5 allows about 0.17 radians. A Quality above 101 makes it negative,
			// and nothing merges.
			double Movement = 5 * ((double)(101 - Quality) / 100);
			for (int i = MyLines.Count - 1; i > 0; i--)
			{
				if (MyLines[i].A.X > MyLines[i].B.X - Movement && MyLines[i].A.X < MyLines[i].B.X + Movement && MyLines[i].A.Y > MyLines[i].B.Y - Movement && MyLines[i].A.Y < MyLines[i].B.Y + Movement)
				{
					MyLines[i - 1].B = MyLines[i].B;
					MyLines[i - 1].Refresh();
					MyLines.RemoveAt(i);
				}
			}
			for (int i = MyLines.Count - 1; i > 0; i--)
			{
				if (MyLines[i].AdjustY < Movement && MyLines[i].AdjustY > -Movement && MyLines[i - 1].AdjustY < Movement && MyLines[i - 1].AdjustY > -Movement)
				{
					double Angle = SolbeRia.Tools.GetAngleRad(MyLines[i].A.X, MyLines[i].A.Y, MyLines[i].B.X, MyLines[i].B.Y) + (System.Math.PI * 2);
					double Angle2 = SolbeRia.Tools.GetAngleRad(MyLines[i - 1].A.X, MyLines[i - 1].A.Y, MyLines[i - 1].B.X, MyLines[i - 1].B.Y) + (System.Math.PI * 2);
					if (Angle > Angle2 - Movement / 15 && Angle < Angle2 + Movement / 15)
					{
						MyLines[i - 1].B = MyLines[i].B;
						MyLines[i - 1].Refresh();
						MyLines.RemoveAt(i);
					}
				}
			}
		}

		#endregion

		#region Contains

		/// <summary>
		/// Returns the first segment hit, checking its A end, then its B end, then its body before
		/// moving to the next segment, and reports the kind of hit in Grab; it returns -1 and None
		/// when nothing is hit.
		/// </summary>
		public int Contains(int X, int Y, bool IncludeFills, out LineGrabs Grab)
		{
			Grab = LineGrabs.None;
			for (int i = 0; i < MyLines.Count; i++)
			{
				if (MyLines[i].AContains(X, Y))
				{
					Grab = LineGrabs.A;
					return i;
				}
				else if (MyLines[i].BContains(X, Y))
				{
					Grab = LineGrabs.B;
					return i;
				}
				else if (MyLines[i].Contains(X, Y))
				{
					Grab = LineGrabs.Line;
					return i;
				}
			}
			return -1;
		}

		#endregion
		#endregion

		#region Xml

		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();

			S.Append("\t\t\t<Lines>\r\n");
			for (int i = 0; i < MyLines.Count; i++)
			{
				S.Append(MyLines[i].ToXml());
			}
			S.Append("\t\t\t</Lines>\r\n");

			return S.ToString();
		}

		#endregion

		#region Simulate Indexed Properties

		/// <summary>
		/// Undo entry point: A and B go through SetA and SetB so the neighbours follow, and the
		/// adjust values pass through the clamping setters before Refresh. Unknown names and
		/// out-of-range indexes are ignored; a value of the wrong type throws on the cast.
		/// </summary>
		public void SetProperty(string Property, int Index, object NewItem)
		{
			if (Index >= 0 && Index < MyLines.Count)
			{
				switch (Property)
				{
					case "A":
						SetA(Index, (SolbeRia.Art.HCPointD)NewItem);
						break;
					case "B":
						SetB(Index, (SolbeRia.Art.HCPointD)NewItem);
						break;
					case "AdjustY":
						MyLines[Index].AdjustY = (int)NewItem;
						MyLines[Index].Refresh();
						break;
					case "AdjustX":
						MyLines[Index].AdjustX = (int)NewItem;
						MyLines[Index].Refresh();
						break;
				}
			}
		}

		public object GetProperty(string Property, int Index)
		{
			if (Index >= 0 && Index < MyLines.Count)
			{
				switch (Property)
				{
					case "A":
						return MyLines[Index].A;
					case "B":
						return MyLines[Index].B;
					case "AdjustY":
						return MyLines[Index].AdjustY;
					case "AdjustX":
						return MyLines[Index].AdjustX;
				}
			}
			return null;
		}

		#endregion

		#region AddToPath

		public void AddToPath(SolbeRia.Art.HCPath GP, SolbeRia.Art.HCPointD Location, SolbeRia.Art.HCSizeD Zoom)
		{
			for (int i = 0; i < MyLines.Count; i++)
			{
				MyLines[i].AddToPath(GP, Location, Zoom);
			}
		}

		#endregion
	}
}
