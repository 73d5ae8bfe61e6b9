/*
 * Draws horizontal and vertical rulers along the top and left edges around a scrolling child
 * control, and forwards that child's scroll properties and user-change event. The host pushes
 * state in through MovePointer, MoveSelected, MoveScroll and MoveGuide; each call stores positions
 * and invalidates, and OnRender turns the stored values into ticks, numbers and coloured markers.
 * A press that then moves more than one pixel on both axes starts a GuideDrag drag-and-drop. The
 * "ShowRulers" setting, re-read whenever the global change event names it, decides whether rulers
 * are drawn and whether OnResize leaves room for them.
 */
using System;
using System.Drawing;
using SolbeRia;
using QuataRex.CustomValues;
using SolbeRia.Art;

namespace QuataRex.Controls
{
    public class RulerControl : HCControl
    {
        /// <summary>
        /// The scrolling child that hosts the content; OnResize places it inside the ruler margin
        /// or over the whole control.
        /// </summary>
        private ScrollControl MyScroll = new ScrollControl(true);

        /// <summary>
        /// Screen position of the document origin in this control's coordinates, set by MoveScroll
        /// after ScreenToPoint; it starts at the inner ruler corner.
        /// </summary>
        private int MyStartX;
        private int MyStartY;
        /// <summary>
        /// Pointer position in control coordinates; -1 means no pointer, and OnRender draws a
        /// pointer marker only past the ruler width.
        /// </summary>
        private int MyX = -1;
        private int MyY = -1;
        /// <summary>
        /// Zoom in percent, so 100 draws one document unit per pixel and 200 draws two.
        /// </summary>
        private int MyZoom = 100;
        private bool ShowRulers;
        /// <summary>
        /// Guide position in document units; -1 on an axis means no guide there, and MoveGuide
        /// always leaves one axis at -1.
        /// </summary>
        private double MyGuideX = -1;
        private double MyGuideY = -1;
        /// <summary>
        /// Selection in document units; a zero width skips its left and right markers, and a zero
        /// height skips its top and bottom markers.
        /// </summary>
        private HCRectangleD MySelectedBox = new HCRectangleD(0, 0, 0, 0);
        /// <summary>
        /// Set by a press and cleared on release or when a drag starts, so one press starts at most
        /// one drag.
        /// </summary>
        private bool Pressed;
        private bool MyShowGuide;
        private HCPoint GrabPoint;
        /// <summary>
        /// Red marks the pointer, green the guide and blue the selection edges.
        /// </summary>
        private HCPen RedPen = new HCPen(IconColors.Red, 2f);
        private HCPen GreenPen = new HCPen(IconColors.DarkGreen, 2f);
        private HCPen BluePen = new HCPen(IconColors.Blue, 2f);

        /// <summary>
        /// Raised with this control as the argument whenever the scrolling child reports a user
        /// change.
        /// </summary>
        public event VObject OnUserChanged;

        public RulerControl()
        {
            MyStartX = ArtTools.RulerWidth;
            MyStartY = ArtTools.RulerWidth;
            IsSolid = true;
            ClipBounds = true;
            // The handler is removed again in Dispose and in the finalizer.
            GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);
            // Read here and again whenever the global change event names "ShowRulers".
            ShowRulers = SoftwareSettings.GetBoolean("ShowRulers", false);

            Controls.Add(MyScroll);
            MyScroll.OnUserChanged += new VObject(MyScroll_OnUserChanged);
            MyScroll.HasRulers = true;
        }

        public override void Dispose()
        {
            // A newly built delegate removes the earlier subscription because delegates compare
            // equal by target and method.
            GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
            MyScroll.OnUserChanged -= new VObject(MyScroll_OnUserChanged);
            base.Dispose();
        }

        /// <summary>
        /// Relays the child's event so listeners receive this control, not the inner scroll
        /// control.
        /// </summary>
        private void MyScroll_OnUserChanged(object Value)
        {
            if (OnUserChanged != null)
                OnUserChanged(this);
        }

        /// <summary>
        /// Removes the same two handlers as Dispose but does not call base.Dispose.
        /// </summary>
        ~RulerControl()
        {
            GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
            MyScroll.OnUserChanged -= new VObject(MyScroll_OnUserChanged);
        }

        /// <summary>
        /// True while the last call was MoveGuide; OnRender then draws only the guide marker and
        /// none of the pointer or selection markers.
        /// </summary>
        private bool ShowGuide
        {
            get
            {
                return MyShowGuide;
            }
            set
            {
                if (MyShowGuide != value)
                {
                    MyShowGuide = value;
                }
            }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            Pressed = true;
            // Stored in control coordinates; OnMouseMove compares against it, and its X decides
            // the guide direction.
            GrabPoint = new HCPoint(e.X, e.Y);
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            Pressed = false;
        }

        public override void OnMouseMove(HCMouseEvent e)
        {
            if (Pressed)
            {
                // A drag starts only when X and Y have both moved more than one pixel, so moving
                // along a single axis never starts one.
                if (e.X < GrabPoint.X - 1 || e.X > GrabPoint.X + 1)
                {
                    if (e.Y < GrabPoint.Y - 1 || e.Y > GrabPoint.Y + 1)
                    {
                        Pressed = false;
                        Invalidate();
                        // A press inside the left ruler strip yields a vertical guide and anywhere
                        // else a horizontal one; Value keeps its default of zero here.
                        DoDragDrop(new GuideDrag(GrabPoint.X < ArtTools.RulerWidth), DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }
            }
        }

        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            // A null first argument together with the "ShowRulers" key is the only case handled;
            // every other change is ignored.
            if (Value1 == null && Value2 == "ShowRulers")
            {
                ShowRulers = SoftwareSettings.GetBoolean("ShowRulers", false);
                // Rendering is switched off while OnResize moves the child and switched back on
                // afterwards.
                Rendering = false;
                OnResize();
                Rendering = true;
            }
        }

        /// <summary>
        /// This property and those below forward to the scrolling child and keep no state here.
        /// </summary>
        public bool AutoCenter
        {
            get
            {
                return MyScroll.AutoCenter;
            }
            set
            {
                MyScroll.AutoCenter = value;
            }
        }

        public HCControl Control
        {
            get
            {
                return MyScroll.Control;
            }
            set
            {
                MyScroll.Control = value;
            }
        }

        public int HorizontalCenter
        {
            get
            {
                return MyScroll.HorizontalCenter;
            }
        }

        public int VerticalCenter
        {
            get
            {
                return MyScroll.VerticalCenter;
            }
        }

        public int HorizontalMax
        {
            get
            {
                return MyScroll.HorizontalMax;
            }
        }

        public int VerticalMax
        {
            get
            {
                return MyScroll.VerticalMax;
            }
        }

        public int VerticalValue
        {
            get
            {
                return MyScroll.VerticalValue;
            }
            set
            {
                MyScroll.VerticalValue = value;
            }
        }

        public int HorizontalValue
        {
            get
            {
                return MyScroll.HorizontalValue;
            }
            set
            {
                MyScroll.HorizontalValue = value;
            }
        }

        public void MovePointer(int NewX, int NewY)
        {
            // Real coordinates end guide mode, while (-1, -1) leaves it as it was.
            if (NewX != -1 || NewY != -1)
                ShowGuide = false;
            if (ShowRulers)
            {
                HCPoint Point = new HCPoint(NewX, NewY);
                // Converted into this control's coordinates so it can be compared with the ruler
                // width and with MyStartX.
                Point = ScreenToPoint(Point);
                if (MyX != Point.X || MyY != Point.Y)
                {
                    MyX = Point.X;
                    MyY = Point.Y;
                    // Repaints only when the converted position differs, so repeated calls with
                    // the same point cost nothing.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Ends guide mode, and repaints only when rulers are on and the box has changed.
        /// </summary>
        public void MoveSelected(HCRectangleD NewBox)
        {
            ShowGuide = false;
            if (ShowRulers && MySelectedBox != NewBox)
            {
                MySelectedBox = NewBox;
                Invalidate();
            }
        }

        /// <summary>
        /// Stores the converted origin and the zoom used by every tick and label, repainting only
        /// on a change.
        /// </summary>
        public void MoveScroll(int NewX, int NewY, int NewZoom)
        {
            ShowGuide = false;
            if (ShowRulers)
            {
                HCPoint Point = new HCPoint(NewX, NewY);
                Point = ScreenToPoint(Point);
                if (MyStartX != Point.X || MyStartY != Point.Y || MyZoom != NewZoom)
                {
                    MyStartX = Point.X;
                    MyStartY = Point.Y;
                    MyZoom = NewZoom;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The guide value is in document units; the other axis is set to -1 so exactly one guide
        /// marker is drawn.
        /// </summary>
        public void MoveGuide(Guide NewGuide)
        {
            ShowGuide = true;
            if (NewGuide.Vertical)
            {
                MyGuideX = NewGuide.Value;
                MyGuideY = -1;
            }
            else
            {
                MyGuideX = -1;
                MyGuideY = NewGuide.Value;
            }
            Invalidate();
        }

        /// <summary>
        /// Same handling as the Guide overload, used with the drag payload while a guide is being
        /// dragged.
        /// </summary>
        public void MoveGuide(GuideDrag NewGuide)
        {
            ShowGuide = true;
            if (NewGuide.Vertical)
            {
                MyGuideX = NewGuide.Value;
                MyGuideY = -1;
            }
            else
            {
                MyGuideX = -1;
                MyGuideY = NewGuide.Value;
            }
            Invalidate();

        }

        protected override void OnResize()
        {
            
            // The child is inset by one ruler width on the top and left only when rulers are on
            // and the control is at least that large on both axes; otherwise it covers the whole
            // control.
            if (ShowRulers && Width >= ArtTools.RulerWidth && Height >= ArtTools.RulerWidth)
                MyScroll.Bounds = new HCRectangle(ArtTools.RulerWidth, ArtTools.RulerWidth,
                    Width - ArtTools.RulerWidth, Height - ArtTools.RulerWidth);
            else
                MyScroll.Bounds = new HCRectangle(0, 0, Width, Height);
        }

        public override void OnRender(HCEvent e)
        {
            if (ShowRulers)
            {
                int Height2;
                int Width2;
                int A;
                int B;
                int ActualWidth;
                int ActualHeight;
                int C;
                int Zoom;
                HCRectangle Box;
                string S;

                e.Graphics.RoughDrawing();
                // Top strip to the right of the corner, then the left strip below it; the corner
                // square is filled last.
                e.Graphics.FillRectangle(ArtColors.ControlBrush, ArtTools.RulerWidth, 0, Width - ArtTools.RulerWidth, ArtTools.RulerWidth);
                e.Graphics.FillRectangle(ArtColors.ControlBrush, 0, ArtTools.RulerWidth, ArtTools.RulerWidth, Height - ArtTools.RulerWidth);

                HCPen Pen1 = ArtColors.CurrentGUI.GetPen(100);
                HCPen Pen2 = ArtColors.CurrentGUI.GetPen(160);
                // Borders between the rulers and the content area.
                e.Graphics.DrawLine(Pen1, ArtTools.RulerWidth - 1, 0, ArtTools.RulerWidth - 1, Height);
                e.Graphics.DrawLine(Pen1, 0, ArtTools.RulerWidth - 1, Width, ArtTools.RulerWidth - 1);
                // Document units per tick, rounded up to a multiple of 5: zoom 100 gives
                // 1000/100=10, so 10 units per tick, and zoom 300 gives 3, rounded up to 5.
                Zoom = 1000 / MyZoom;
                Zoom = 5 * (int)Math.Ceiling(Zoom / 5d);
                // Pixels between ticks: 10*100*0.01 = 10 at zoom 100, and 5*300*0.01 = 15 at zoom
                // 300.
                double scale = Zoom * MyZoom * 0.01;
                // Label placement within the ruler, taken as fractions of its width so it scales
                // with the ruler size.
                int NumberTop = (int)Math.Round(ArtTools.RulerWidth * 0.08);
                int NumberYTop = (int)(ArtTools.RulerWidth * 0.17);
                int SmallNumberYTop = (int)(ArtTools.RulerWidth * 0.25);
                int NumberYBottom = (int)(ArtTools.RulerWidth * 0.41);
                // Pixel offset of the first tick after the ruler edge. With the origin 37 px left
                // of that edge at scale 10, -37 % 10 is -7 because the remainder keeps the
                // dividend's sign, and the fix below turns it into 3.
                A = Tools.RoundDouble((MyStartX - ArtTools.RulerWidth) % scale);
                // Tick index of that first tick: -Floor(-3.7) = 4, so it is labelled 4*10 = 40
                // units, which is 40 px right of the origin at zoom 100.
                ActualWidth = -(int)Math.Floor((MyStartX - ArtTools.RulerWidth) / scale);
                // Number of tick spacings that fit across the visible ruler.
                Width2 = (int)((Width - ArtTools.RulerWidth) / scale);
                if (A < 0)
                    A += (int)(scale);

                // Same offset and index calculation for the vertical ruler, using MyStartY.
                B = Tools.RoundDouble((MyStartY - ArtTools.RulerWidth) % scale);
                ActualHeight = -(int)Math.Floor((MyStartY - ArtTools.RulerWidth) / scale);
                Height2 = (int)((Height - ArtTools.RulerWidth) / scale);
                if (B < 0)
                    B += (int)(scale);

                // Every fifth tick is a long tick with a number, and every tenth gets the larger
                // number.
                C = 5;
                e.Graphics.Smooth();

                int X;
                // Short ticks start at half the ruler depth and long ticks span it; the index is
                // shifted by ActualWidth so long ticks stay fixed to document positions while
                // scrolling.
                for (int I = 0; I < Width2; I++)
                {
                    X = ArtTools.RulerWidth + A + Tools.RoundDouble(scale * I);
                    if ((I + ActualWidth) % C == 0)
                        e.Graphics.DrawLine(Pen2, X, 0,
                            X, ArtTools.RulerWidth - 2);
                    else
                        e.Graphics.DrawLine(Pen2, X, ArtTools.RulerWidth / 2,
                            X, ArtTools.RulerWidth - 2);
                }
                int Y;
                for (int I = 0; I < Height2; I++)
                {
                    Y = ArtTools.RulerWidth + B + Tools.RoundDouble(scale * I);
                    if ((I + ActualHeight) % C == 0)
                        e.Graphics.DrawLine(Pen2, 0, Y,
                            ArtTools.RulerWidth - 2, Y);
                    else
                        e.Graphics.DrawLine(Pen2, ArtTools.RulerWidth / 2, Y,
                            ArtTools.RulerWidth - 2, Y);
                }
                // Numbers are drawn in a separate pass over the same tick positions; Math.Abs
                // shows positions left of the origin without a minus sign.
                for (int I = 0; I < Width2; I++)
                {
                    X = ArtTools.RulerWidth + A + Tools.RoundDouble(scale * I);
                    if ((I + ActualWidth) % C == 0)
                    {
                        if ((I + ActualWidth) % (2 * C) == 0)
                        {
                            // The large number starts higher up and uses 0.7 of the box height,
                            // while the smaller one below starts lower and uses 0.5.
                            Box = new HCRectangle(X - 20, NumberYTop, 40, ArtTools.RulerWidth - NumberYTop);
                            ArtTools.DrawTextInCenter(e.Graphics, "" + Math.Abs((I + ActualWidth) * Zoom), (double)(Box.Height * 0.7F), ArtColors.TextBrush, Box);
                        }
                        else
                        {
                            Box = new HCRectangle(X - 20, SmallNumberYTop, 40, ArtTools.RulerWidth - NumberYTop);
                            ArtTools.DrawTextInCenter(e.Graphics, "" + Math.Abs((I + ActualWidth) * Zoom), (double)(Box.Height * 0.5F), ArtColors.TextBrush, Box);
                        }
                    }
                }
                e.Graphics.SaveState();
                // Inside the rotated state the box is built with x = -Y, so each label lands
                // centred on screen row Y and reads along the left ruler.
                e.Graphics.RotateTransform(-90);
                for (int I = 0; I < Height2; I++)
                {
                    Y = ArtTools.RulerWidth + B + Tools.RoundDouble(scale * I);
                    if ((I + ActualHeight) % C == 0)
                    {
                        if ((I + ActualHeight) % (2 * C) == 0)
                        {
                            Box = new HCRectangle(-Y - 20, NumberYTop, 40, ArtTools.RulerWidth - NumberYTop);
                            ArtTools.DrawTextInCenter(e.Graphics, "" + Math.Abs((I + ActualHeight) * Zoom), (double)(Box.Height * 0.7F), ArtColors.TextBrush, Box);
                        }
                        else
                        {
                            Box = new HCRectangle(-Y - 20, SmallNumberYTop, 40, ArtTools.RulerWidth - NumberYTop);
                            ArtTools.DrawTextInCenter(e.Graphics, "" + Math.Abs((I + ActualHeight) * Zoom), (double)(Box.Height * 0.5F), ArtColors.TextBrush, Box);
                        }
                    }
                }
                e.Graphics.RestoreState();
                // Guide mode draws only the green guide marker; otherwise the selection edges and
                // then the pointer are drawn, so the pointer paints over selection labels where
                // they overlap.
                if (ShowGuide)
                {
                    if (MyGuideX > -1)
                    {
                        // Document-to-screen conversion: a guide at 50 units with zoom 200 and
                        // MyStartX 120 lands at 120 + 50*2 = 220.
                        int X1 = MyStartX + Tools.RoundDouble(MyGuideX * MyZoom * 0.01);
                        // A marker at or left of the ruler width would sit in the corner, so it is
                        // skipped.
                        if (X1 > ArtTools.RulerWidth)
                        {
                            e.Graphics.DrawLine(GreenPen, X1, 0, X1, ArtTools.RulerWidth);
                            Box = new HCRectangle(X1 - 15, NumberTop, 30, ArtTools.RulerWidth - NumberYBottom);
                            e.Graphics.FillRectangle(IconColors.DarkGreenBrush, Box);
                            // Converted back from the rounded pixel position, so the label shows
                            // the value as it is drawn.
                            S = Tools.ToMoney((X1 - MyStartX) / (MyZoom * 0.01));
                            // Three trailing characters are cut at zoom 100 or less and one above
                            // it, so more of the value is shown when zoomed in.
                            if (MyZoom <= 100)
                                S = S.Substring(0, S.Length - 3);
                            else
                                S = S.Substring(0, S.Length - 1);
                            ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                        }
                    }

                    if (MyGuideY > -1)
                    {
                        int Y1 = MyStartY + Tools.RoundDouble(MyGuideY * MyZoom * 0.01);
                        if (Y1 > ArtTools.RulerWidth)
                        {
                            e.Graphics.DrawLine(GreenPen, 0, Y1, ArtTools.RulerWidth, Y1);
                            Box = new HCRectangle(NumberTop, Y1 - 15, ArtTools.RulerWidth - NumberYBottom, 30);
                            e.Graphics.FillRectangle(IconColors.DarkGreenBrush, Box);
                            S = Tools.ToMoney((Y1 - MyStartY) / (MyZoom * 0.01));
                            if (MyZoom <= 100)
                                S = S.Substring(0, S.Length - 3);
                            else
                                S = S.Substring(0, S.Length - 1);
                            e.Graphics.SaveState();
                            e.Graphics.RotateTransform(-90);
                            // Swaps the box into rotated space so the vertical label is drawn
                            // along the left ruler centred on Y1.
                            Box = new HCRectangle(-Box.Top - Box.Height, -Box.Left + NumberYTop, Box.Height, Box.Width);
                            ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                            e.Graphics.RestoreState();
                        }
                    }
                }
                else
                {
                    if (MySelectedBox.Width != 0)
                    {
                        // Left edge of the selection; its label shows the stored box value
                        // directly, not one converted back from pixels.
                        int X1 = MyStartX + Tools.RoundDouble(MySelectedBox.X * MyZoom * 0.01);
                        if (X1 > ArtTools.RulerWidth)
                        {
                            e.Graphics.DrawLine(BluePen, X1, 0, X1, ArtTools.RulerWidth);
                            Box = new HCRectangle(X1 - 15, NumberTop, 30, ArtTools.RulerWidth - NumberYBottom);
                            e.Graphics.FillRectangle(IconColors.BlueBrush, Box);
                            S = Tools.ToMoney(MySelectedBox.X);
                            if (MyZoom <= 100)
                                S = S.Substring(0, S.Length - 3);
                            else
                                S = S.Substring(0, S.Length - 1);
                            ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                        }
                        // Right edge, drawn with the same rules as the left edge.
                        X1 = MyStartX + Tools.RoundDouble(MySelectedBox.Right * MyZoom * 0.01);
                        if (X1 > ArtTools.RulerWidth)
                        {
                            e.Graphics.DrawLine(BluePen, X1, 0, X1, ArtTools.RulerWidth);
                            Box = new HCRectangle(X1 - 15, NumberTop, 30, ArtTools.RulerWidth - NumberYBottom);
                            e.Graphics.FillRectangle(IconColors.BlueBrush, Box);
                            S = Tools.ToMoney(MySelectedBox.Right);
                            if (MyZoom <= 100)
                                S = S.Substring(0, S.Length - 3);
                            else
                                S = S.Substring(0, S.Length - 1);
                            ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                        }
                    }
                    if (MySelectedBox.Height != 0)
                    {
                        // Top and bottom edges follow the same pattern on the left ruler with
                        // rotated labels.
                        int Y1 = MyStartY + Tools.RoundDouble(MySelectedBox.Y * MyZoom * 0.01);
                        if (Y1 > ArtTools.RulerWidth)
                        {
                            e.Graphics.DrawLine(BluePen, 0, Y1, ArtTools.RulerWidth, Y1);
                            Box = new HCRectangle(NumberTop, Y1 - 15, ArtTools.RulerWidth - NumberYBottom, 30);
                            e.Graphics.FillRectangle(IconColors.BlueBrush, Box);
                            S = Tools.ToMoney(MySelectedBox.Y);
                            if (MyZoom <= 100)
                                S = S.Substring(0, S.Length - 3);
                            else
                                S = S.Substring(0, S.Length - 1);
                            e.Graphics.SaveState();
                            e.Graphics.RotateTransform(-90);
                            Box = new HCRectangle(-Box.Top - Box.Height, -Box.Left + NumberYTop, Box.Height, Box.Width);
                            ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                            e.Graphics.RestoreState();
                        }
                        Y1 = MyStartY + Tools.RoundDouble(MySelectedBox.Bottom * MyZoom * 0.01);
                        if (Y1 > ArtTools.RulerWidth)
                        {
                            e.Graphics.DrawLine(BluePen, 0, Y1, ArtTools.RulerWidth, Y1);
                            Box = new HCRectangle(NumberTop, Y1 - 15, ArtTools.RulerWidth - NumberYBottom, 30);
                            e.Graphics.FillRectangle(IconColors.BlueBrush, Box);
                            S = Tools.ToMoney(MySelectedBox.Bottom);
                            if (MyZoom <= 100)
                                S = S.Substring(0, S.Length - 3);
                            else
                                S = S.Substring(0, S.Length - 1);
                            e.Graphics.SaveState();
                            e.Graphics.RotateTransform(-90);
                            Box = new HCRectangle(-Box.Top - Box.Height, -Box.Left + NumberYTop, Box.Height, Box.Width);
                            ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                            e.Graphics.RestoreState();
                        }
                    }

                    // MyX stays -1 until MovePointer gets a point, so no pointer marker is drawn
                    // before then. With MyStartX 120, MyX 220 and zoom 200 the label is 100/2 = 50
                    // units.
                    if (MyX > ArtTools.RulerWidth)
                    {
                        e.Graphics.DrawLine(RedPen, MyX, 0, MyX, ArtTools.RulerWidth);
                        Box = new HCRectangle(MyX - 15, NumberTop, 30, ArtTools.RulerWidth - NumberYBottom);
                        e.Graphics.FillRectangle(IconColors.RedBrush, Box);
                        S = Tools.ToMoney((MyX - MyStartX) / (MyZoom * 0.01));
                        if (MyZoom <= 100)
                            S = S.Substring(0, S.Length - 3);
                        else
                            S = S.Substring(0, S.Length - 1);
                        ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                    }
                    if (MyY > ArtTools.RulerWidth)
                    {
                        e.Graphics.DrawLine(RedPen, 0, MyY, ArtTools.RulerWidth, MyY);
                        Box = new HCRectangle(NumberTop, MyY - 15, ArtTools.RulerWidth - NumberYBottom, 30);
                        e.Graphics.FillRectangle(IconColors.RedBrush, Box);
                        S = Tools.ToMoney((MyY - MyStartY) / (MyZoom * 0.01));
                        if (MyZoom <= 100)
                            S = S.Substring(0, S.Length - 3);
                        else
                            S = S.Substring(0, S.Length - 1);
                        e.Graphics.SaveState();
                        e.Graphics.RotateTransform(-90);
                        Box = new HCRectangle(-Box.Top - Box.Height, -Box.Left + NumberYTop, Box.Height, Box.Width);
                        ArtTools.DrawTextInCenter(e.Graphics, S, (double)(Box.Height * 0.8F), HCBrush.White, Box);
                        e.Graphics.RestoreState();
                    }
                }
                // Painted last so ticks, numbers and markers that spill into the top-left corner
                // are covered; the shadow brush goes over the control brush.
                e.Graphics.FillRectangle(ArtColors.ControlBrush, 0, 0, ArtTools.RulerWidth - 1, ArtTools.RulerWidth - 1);
                e.Graphics.FillRectangle(ArtColors.ShadowBrush, 0, 0, ArtTools.RulerWidth - 1, ArtTools.RulerWidth - 1);
            }
            // Always called, so the scrolling child is rendered whether or not rulers are shown.
            base.OnRender(e);
        }
    }

    /// <summary>
    /// A class that can be dragged to create a quick guide.
    /// </summary>
    public class GuideDrag
    {
        /// <summary>
        /// This stands for X or Y position in relation to the artwork.
        /// </summary> 
        public double Value;

        /// <summary>
        /// If true, then this is a vertical guide on the left side. If false
        /// it is a horizontal guide on the top side.
        /// </summary>
        public bool Vertical;

        /// <summary>
        /// Only the direction is set here; Value keeps its default of zero.
        /// </summary>
        public GuideDrag(bool NewVertical)
        {
            Vertical = NewVertical;
        }
    }
}
