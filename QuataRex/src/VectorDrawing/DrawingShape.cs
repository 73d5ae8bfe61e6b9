/*
 * Models an editable closed outline as an ordered list of lines. Each line's B point is expected
 * to equal the next line's A point, and the last line joins back to the first. SetA, SetB, Remove
 * and AddPointToLine keep that chain joined when they change points. Move, ScalePoints, Rotate and
 * the flips each store a running value and apply only the difference from the previous value
 * straight to the line points. Clean and LightClean merge tiny or nearly straight segments.
 * Contains hit-tests points, edges and the fill, and the indexed property methods let the undo
 * buffer replay single-point edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.VectorDrawing
{
    public class DrawingShape : IDrawingShape, IUndoIndexedProperties
    {
        private List<DrawingLine> MyLines = new List<DrawingLine>();
        private float MyRotate = 0;
        private HCPoint MyMove = new HCPoint(0, 0);
        private HCSize MyScale = new HCSize(0, 0);
        private bool MyFlipV = false;
        private bool MyFlipH = false;

        public DrawingShape() { }
        /// <summary>
        /// Stores the passed list itself rather than a copy, so changes made through either
        /// reference are shared; Close then joins the ends.
        /// </summary>
        public DrawingShape(List<DrawingLine> NewLines)
        {
            MyLines = NewLines;
            Close();
        }
        /// <summary>
        /// Only children named exactly "Line" are read. Close is not called, so the loaded lines
        /// are taken as already joined.
        /// </summary>
        public DrawingShape(XmlNode N)
        {
            for (XmlNode cN = N.FirstChild; cN != null; cN = cN.NextSibling)
            {
                if (cN.Name == "Line")
                    MyLines.Add(new DrawingLine(cN));
            }
        }

        /// <summary>
        /// Every shape reports closed, whatever its lines are.
        /// </summary>
        public bool IsClosed 
        {
            get { return true; }
        }
        /// <summary>
        /// The gap test is strict on both axes. With last B at (10,10) and first A at (13,7), both
        /// gaps are 3, so B snaps to A. At (14,10) the x gap is 4, and a new straight line is added
        /// instead.
        /// </summary>
        public void Close()
        {
            if (MyLines.Count > 0)
            {
                HCPointD s = MyLines[MyLines.Count - 1].B;
                HCPointD e = MyLines[0].A;
                if (s.X < e.X + 4 && s.X > e.X - 4 && s.Y < e.Y + 4 && s.Y > e.Y - 4)
                {
                    MyLines[MyLines.Count - 1].B = e;
                    MyLines[MyLines.Count - 1].Refresh();
                }
                else
                {
                    DrawingLine newCLine = new DrawingLine(s, e, 0, 0);
                    MyLines.Add(newCLine);
                }
            }
        }
        /// <summary>
        /// Starts from the first line's box and grows it to cover each later box. An empty shape
        /// returns a default HCRectangleD. For example, a box from 0 to 10 meeting a line box from
        /// -5 to 5 has its width grown by 5 to 15, with X moved to -5.
        /// </summary>
        public HCRectangleD GetBounds()
        {
            HCRectangleD Rt = new HCRectangleD();
            if (MyLines.Count > 0)
                Rt = MyLines[0].GetBounds();
            for (int i = 1; i < MyLines.Count; i++)
            {
                HCRectangleD R2 = MyLines[i].GetBounds();
                if (R2.Right > Rt.Right)
                    Rt.Width += R2.Right - Rt.Right;
                if (R2.Bottom > Rt.Bottom)
                    Rt.Height += R2.Bottom - Rt.Bottom;
                if (R2.Left < Rt.Left)
                {
                    Rt.Width += Rt.Left - R2.Left;
                    Rt.X = R2.Left;
                }
                if (R2.Top < Rt.Top)
                {
                    Rt.Height += Rt.Top - R2.Top;
                    Rt.Y = R2.Top;
                }
            }
            return Rt;
        }
        public void Scale(double ScaleX, double ScaleY)
        {
            for (int i = 0; i < MyLines.Count; i++)
                MyLines[i].Scale(ScaleX, ScaleY);
        }
        /// <summary>
        /// Lines are compared pairwise at the same index. The same outline that starts at a
        /// different line therefore does not match.
        /// </summary>
        public bool Match(IDrawingShape NewShape)
        {
            if (NewShape.IsClosed != IsClosed)
                return false;
            if (MyLines.Count != NewShape.Count)
                return false;
            for (int i = 0; i < MyLines.Count; i++)
            {
                if (!MyLines[i].Match(NewShape[i]))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Only the lines are copied; the copy starts with zero Move, Scale and Rotate and with
        /// both flips off.
        /// </summary>
        public IDrawingShape Duplicate()
        {
            DrawingShape RetVal = new DrawingShape();
            for (int i = 0; i < MyLines.Count; i++)
                RetVal.Add(MyLines[i].Duplicate());
            return RetVal;
        }

        public DrawingLine this[int Index]
        {
            get { return MyLines[Index]; }
        }
        public void Add(DrawingLine NewLine)
        {
            MyLines.Add(NewLine);
        }
        public void Add(HCPointD NewA, HCPointD NewB)
        {
            MyLines.Add(new DrawingLine(NewA, NewB, 0, 0));
        }
        public void Add(HCPoint NewA, HCPoint NewB)
        {
            MyLines.Add(new DrawingLine(NewA, NewB, 0, 0));
        }

        #region Path Modification Routines
        /// <summary>
        /// Delete a point from the path
        /// </summary>
        public void Remove(int Index)
        {
            if (MyLines.Count > 2)
            {
                if (Index > 0 && Index < MyLines.Count - 1)
                {
                    MyLines[Index - 1].B = MyLines[Index + 1].A;
                    MyLines[Index - 1].Refresh();
                }
                else if (Index == 0)
                {
                    MyLines[MyLines.Count - 1].B = MyLines[1].A;
                    MyLines[MyLines.Count - 1].Refresh();
                }
                else if (Index == MyLines.Count - 1)
                {
                    MyLines[Index - 1].B = MyLines[0].A;
                    MyLines[Index - 1].Refresh();
                }
            }
            // The removal runs in every case, so an index outside the list makes List.RemoveAt
            // throw.
            MyLines.RemoveAt(Index);
        }
        /// <summary>
        /// Adds a new point to a circular list of lines
        /// </summary>
        public void AddPointToLine(int Index)
        {
            // An out-of-range index or an empty shape makes this a no-op.
            if (MyLines.Count > 0 && Index > -1 && Index < MyLines.Count)
            {
                DrawingLine OldLine = MyLines[Index];
                // NewLine is built before OldLine changes because it needs the old B point and the
                // old adjust values. Its start is the point ArtTools.GetQPoint returns for 0.5,
                // computed from A, the GetCPoint result and B.
                DrawingLine NewLine = new DrawingLine(ArtTools.GetQPoint(0.5, OldLine.A, ArtTools.GetCPoint(OldLine.A, OldLine.B, OldLine.AdjustX, OldLine.AdjustY), OldLine.B), OldLine.B, OldLine.AdjustX / 2, OldLine.AdjustY / 2);

                // Both halves get half of the original adjust values, and OldLine now ends where
                // NewLine starts, which keeps the chain joined.
                OldLine.B = NewLine.A;
                OldLine.AdjustX /= 2;
                OldLine.AdjustY /= 2;

                MyLines.Insert(Index + 1, NewLine);
                OldLine.Refresh();
            }
        }
        #endregion

        #region VectorObject.DrawingShape Members

        public int Count
        {
            get { return MyLines.Count; }
        }

        /// <summary>
        /// Setting a line's A also moves the B of the line before it. For index 0 that is the last
        /// line, so the shared corner stays joined.
        /// </summary>
        public void SetA(int Index, HCPointD NewPoint)
        {
            MyLines[Index].A = NewPoint;
            MyLines[Index].Refresh();
            if (Index > 0)
            {
                MyLines[Index - 1].B = NewPoint;
                MyLines[Index - 1].Refresh();
            }
            else
            {
                MyLines[MyLines.Count - 1].B = NewPoint;
                MyLines[MyLines.Count - 1].Refresh();
            }
        }

        public void SetB(int Index, HCPointD NewPoint)
        {
            MyLines[Index].B = NewPoint;
            MyLines[Index].Refresh();
            if (Index < MyLines.Count - 1)
            {
                MyLines[Index + 1].A = NewPoint;
                MyLines[Index + 1].Refresh();
            }
            else
            {
                MyLines[0].A = NewPoint;
                MyLines[0].Refresh();
            }
        }

        /// <summary>
        /// Setting Move to (5,-2) from (0,0) shifts every point by 5 and -2. Setting the same value
        /// again shifts by zero.
        /// </summary>
        public HCPoint Move 
        {
            get { return MyMove; }
            set 
            {
                // Take the difference to be used in translate
                int tX = value.X - MyMove.X;
                int tY = value.Y - MyMove.Y;

                // Save the new Move
                MyMove = value;

                // Move the Shape to its new Location
                for (int i = 0; i < MyLines.Count; i++)
                {
                    MyLines[i].A = new HCPointD(MyLines[i].A.X + tX, MyLines[i].A.Y + tY);
                    MyLines[i].B = new HCPointD(MyLines[i].B.X + tX, MyLines[i].B.Y + tY);
                    MyLines[i].Refresh();
                }
            }
        }

        /// <summary>
        /// The size is treated as a delta over the current bounds. With a box 100 wide, going from
        /// width 0 to 50 gives fX = 150/100 = 1.5, measured from the top-left corner. A zero-width
        /// or zero-height box keeps a factor of 1.
        /// </summary>
        public HCSize ScalePoints
        {
            get { return MyScale; }
            set 
            { 
                // Take the difference to be used in scale
                int sX = value.Width - MyScale.Width;
                int sY = value.Height - MyScale.Height;

                // Find the bounds of the Shapes Points
                HCRectangleD Box = GetBounds();

                // Calculate the scale factor
                double fX = Box.Width != 0 ? (Box.Width + sX) / Box.Width : 1;
                double fY = Box.Height != 0 ? (Box.Height + sY) / Box.Height : 1;

                // A factor of zero or less would collapse or mirror the shape, so the change is
                // refused and MyScale keeps its old value. For example, a width of 100 with sX =
                // -100 gives fX = 0.
                if (fX > 0 && fY > 0)
                {
                    // Save the Changes
                    MyScale = value;

                    // Scale the Shape from its top left corner
                    for (int i = 0; i < MyLines.Count; i++)
                    {
                        // Coordinates are measured from Box.Left and Box.Top, so the top-left
                        // corner of the bounds stays where it is.
                        MyLines[i].A = new HCPointD(Box.Left + (MyLines[i].A.X - Box.Left)*fX, 
                            Box.Top + (MyLines[i].A.Y -Box.Top) * fY);
                        MyLines[i].B = new HCPointD(Box.Left + (MyLines[i].B.X - Box.Left) * fX,
                            Box.Top + (MyLines[i].B.Y - Box.Top) * fY);
                        MyLines[i].Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// Only the change in angle is applied, about the centre of the bounds measured at the time
        /// of the change. The angle units are whatever HCMatrix.RotateAt expects.
        /// </summary>
        public float Rotate
        {
            get { return MyRotate; }
            set 
            { 
                // Calculate the difference
                float A = value - MyRotate;

                // Save the new Rotation
                MyRotate = value;

                // Calculate the transform around the center
                HCMatrix t = new HCMatrix();
                HCRectangleD R = GetBounds();
                HCPointD C = new HCPointD(R.Left + R.Width / 2, R.Top + R.Height / 2);

                t.RotateAt(A, C);

                for (int i = 0; i < MyLines.Count; i++)
                {
                    HCPointD[] p = new HCPointD[] { MyLines[i].A, MyLines[i].B };
                    t.TransformPoints(p);
                    MyLines[i].A = p[0];
                    MyLines[i].B = p[1];
                    MyLines[i].Refresh();
                }
            }
        }

        /// <summary>
        /// Mirrors each y within the bounds as Top + Bottom - y. With Top 10 and Bottom 30, y 12
        /// becomes 28. Points change only when the flag actually toggles, so two flips restore the
        /// shape.
        /// </summary>
        public bool FlipV
        {
            get { return MyFlipV; }
            set 
            { 
                // Set the new flip
                if (MyFlipV != value)
                {
                    MyFlipV = value;

                    // Find the bounds
                    HCRectangleD O = GetBounds();

                    for (int i = 0; i < MyLines.Count; i++)
                    {
                        MyLines[i].A = new HCPointD(MyLines[i].A.X, O.Bottom - MyLines[i].A.Y + O.Top);
                        MyLines[i].B = new HCPointD(MyLines[i].B.X, O.Bottom - MyLines[i].B.Y + O.Top);
                        MyLines[i].Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Same as FlipV on the x axis, giving Left + Right - x.
        /// </summary>
        public bool FlipH
        {
            get { return MyFlipH; }
            set 
            {
                // Set the new flip
                if (MyFlipH != value)
                {
                    MyFlipH = value;

                    // Find the bounds
                    HCRectangleD O = GetBounds();

                    for (int i = 0; i < MyLines.Count; i++)
                    {
                        MyLines[i].A = new HCPointD(O.Right - MyLines[i].A.X + O.Left, MyLines[i].A.Y);
                        MyLines[i].B = new HCPointD(O.Right - MyLines[i].B.X + O.Left, MyLines[i].B.Y);
                        MyLines[i].Refresh();
                    }
                }
            }
        }

        public void Clean()
        {
            #region Remove Extra Lines
            for (int i = MyLines.Count - 1; i > 0; i--)
            {
                // A line whose ends lie within 3 units on both axes, strictly, counts as a
                // degenerate line and is folded into the line before it.
                if ((MyLines[i].A.X > MyLines[i].B.X - 3 && MyLines[i].A.X < MyLines[i].B.X + 3) &&
                    (MyLines[i].A.Y > MyLines[i].B.Y - 3 && MyLines[i].A.Y < MyLines[i].B.Y + 3))
                {
                    MyLines[i - 1].B = MyLines[i].B;
                    MyLines[i - 1].Refresh();
                    MyLines.RemoveAt(i);
                }
            }
            #endregion
            #region Merge curve with line when the curves is almost straight!
            for (int i = MyLines.Count - 1; i > 0; i--)
            {
                // Only AdjustY is checked here. Two neighbouring lines are merged when both are
                // within 4 of straight and their directions differ by less than 0.15 rad. The
                // merged line keeps the previous line's adjust values.
                if (MyLines[i].AdjustY < 4 && MyLines[i].AdjustY > -4 &&
                    MyLines[i - 1].AdjustY < 4 && MyLines[i - 1].AdjustY > -4)
                {
                    // Calculate the angle of each Line
                    double A1 = Tools.GetAngleRad(MyLines[i].A.X, MyLines[i].A.Y, MyLines[i].B.X, MyLines[i].B.Y) + Math.PI * 2;
                    double A2 = Tools.GetAngleRad(MyLines[i - 1].A.X, MyLines[i - 1].A.Y, MyLines[i - 1].B.X, MyLines[i - 1].B.Y) + Math.PI * 2;
                    if (A1 > A2 - 0.15 && A1 < A2 + 0.15)
                    {
                        MyLines[i - 1].B = MyLines[i].B;
                        MyLines[i - 1].Refresh();
                        MyLines.RemoveAt(i);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// The same two passes as Clean, with a tolerance taken from Quality. Quality 1 gives M =
        /// 5, Quality 50 gives M = 2.55 and Quality 100 gives M = 0.05. At 101 or above M is zero
        /// or negative, no open range can hold, and nothing changes.
        /// </summary>
        public void LightClean(int Quality)
        {
            double M = (5 * ((101 - Quality) / 100.0));
            #region Remove Extra Lines
            for (int i = MyLines.Count - 1; i > 0; i--)
            {
                if ((MyLines[i].A.X > MyLines[i].B.X - M && MyLines[i].A.X < MyLines[i].B.X + M) &&
                    (MyLines[i].A.Y > MyLines[i].B.Y - M && MyLines[i].A.Y < MyLines[i].B.Y + M))
                {
                    MyLines[i - 1].B = MyLines[i].B;
                    MyLines[i - 1].Refresh();
                    MyLines.RemoveAt(i);
                }
            }
            #endregion
            #region Merge curve with line when the curves is almost straight!
            for (int i = MyLines.Count - 1; i > 0; i--)
            {
                if (MyLines[i].AdjustY < M && MyLines[i].AdjustY > -M &&
                    MyLines[i - 1].AdjustY < M && MyLines[i - 1].AdjustY > -M)
                {
                    // Calculate the angle of each Line
                    double A1 = Tools.GetAngleRad(MyLines[i].A.X, MyLines[i].A.Y, MyLines[i].B.X, MyLines[i].B.Y) + Math.PI * 2;
                    double A2 = Tools.GetAngleRad(MyLines[i - 1].A.X, MyLines[i - 1].A.Y, MyLines[i - 1].B.X, MyLines[i - 1].B.Y) + Math.PI * 2;
                    // The angle tolerance scales with M: 5/15 is about 0.33 rad at Quality 1, and
                    // about 0.0033 rad at Quality 100.
                    if (A1 > A2 - (M / 15 )&& A1 < A2 + (M / 15))
                    {
                        MyLines[i - 1].B = MyLines[i].B;
                        MyLines[i - 1].Refresh();
                        MyLines.RemoveAt(i);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Returns the index of the first line hit, or -1 when nothing is hit. Points outside the
        /// bounds return at once.
        /// </summary>
        public int Contains(int X, int Y, bool IncludeFills, out LineGrabs Grab)
        {
            Grab = LineGrabs.None;
            HCRectangleD R = GetBounds();
            if (MyLines.Count > 0 && X >= R.X && Y >= R.Y && X <= R.Right && Y <= R.Bottom)
            {
                // Within each line the A handle is tested before the B handle and the line body,
                // and earlier lines win over later ones.
                for (int i = 0; i < MyLines.Count; i++)
                {
                    if (MyLines[i].AContains(X, Y))
                    {
                        Grab = LineGrabs.A;
                        return i;
                    }
                    if (MyLines[i].BContains(X, Y))
                    {
                        Grab = LineGrabs.B;
                        return i;
                    }
                    if (MyLines[i].Contains(X, Y))
                    {
                        Grab = LineGrabs.Line;
                        return i;
                    }
                }

                if (IncludeFills)
                {
                    // Created a horizontal line that extrudes slightly to the left and right
                    // Go through all the lines and see how many intersections are found.
                    // if its odd, it is within the polygon.
                    HCPoint A = new HCPoint((int)R.Left - 1, Y);
                    HCPoint B = new HCPoint((int)R.Right + 1, Y);
                    HCPointD H = new HCPointD();
                    List<double> points = new List<double>();
                    for (int i = 0; i < MyLines.Count; i++)
                    {
                        if (MyLines[i].Intersects(A, B, ref H))
                        {
                            if (H.X < X)
                                points.Add(H.X);
                        }
                    }

                    if (points.Count % 2 == 1)
                    {
                        Grab = LineGrabs.Fill;
                        // A fill hit is not tied to a line, so index 0 comes back with Grab set to
                        // Fill.
                        return 0;
                    }
                }
            }
            return -1;
        }

        #endregion


        #region XmlPersist.ToXml Members

        /// <summary>
        /// Only the lines are written; Move, Scale, Rotate and the flips are not saved, and the
        /// XmlNode constructor reads back only the Line children.
        /// </summary>
        public string ToXml()
        {
            HCStringBuilder RetXml = new HCStringBuilder();

            // Add the Top part
            RetXml.Append("\t\t\t<Shape>\r\n");

            // Now Add in the parts
            for (int i = 0; i < MyLines.Count; i++)
                RetXml.Append(MyLines[i].ToXml());

            // Append the Bottom part
            RetXml.Append("\t\t\t</Shape>\r\n");

            return RetXml.ToString();
        }
        #endregion

        #region IUndoIndexedProperties Members

        /// <summary>
        /// SetProperty is used by the Undo Buffer
        /// to change the property without using Index
        /// </summary>
        /// <param name="Property">Property Name Minus Index</param>
        /// <param name="Index">Index in the shapes</param>
        /// <param name="NewItem">New Value, value must match correct type</param>
        public void SetProperty(string Property, int Index, object NewItem)
        {
            // A and B go through SetA and SetB so the neighbouring lines follow. The adjust values
            // are set directly and then refreshed. The cast needs a boxed int, and unknown
            // property names are ignored.
            if (Index < MyLines.Count)
            {
                switch (Property)
                {
                    case "A":
                        {
                            SetA(Index, (HCPointD)NewItem);
                            break;
                        }
                    case "B":
                        {
                            SetB(Index, (HCPointD)NewItem);
                            break;
                        }
                    case "AdjustY":
                        {
                            MyLines[Index].AdjustY = (int)NewItem;
                            MyLines[Index].Refresh();
                            break;
                        }
                    case "AdjustX":
                        {
                            MyLines[Index].AdjustX = (int)NewItem;
                            MyLines[Index].Refresh();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Gives the undo buffer the current value to store before an edit; it returns null for an
        /// unknown name or an index out of range.
        /// </summary>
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

        #region IRenderable Members

        /// <summary>
        /// Each line appends its own segment in list order, so the order of the outline in the path
        /// follows the list.
        /// </summary>
        public void AddToPath(HCPath GP, HCPointD Location, HCSizeD Zoom)
        {
            for (int i = 0; i < MyLines.Count; i++)
            {
                MyLines[i].AddToPath(GP, Location, Zoom);
            }
        }

        #endregion
    }
}
