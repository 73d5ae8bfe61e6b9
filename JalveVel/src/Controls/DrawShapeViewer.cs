/*
 * An editing surface for a vector drawing. It paints the drawing's layers over a white canvas set
 * inside a grey border, with an optional faded trace image and grid beneath them. It turns mouse
 * input into edits according to the current tool. A gesture begins in OnMouseDown, updates in
 * OnMouseMove and ends in OnMouseUp, all sharing fields such as DrawingLine, Grabbed, OverS,
 * OverL, Over, Grab, GrabIndex and GrabPoint, which OnRender also reads to draw previews and
 * highlights. Pointer pixels are converted to drawing coordinates by FromZoom and optionally
 * snapped to the grid, and most edits first push an entry onto UndoHistory. SetDrawing has to run
 * before any mouse or paint handler, since they all dereference MyDrawing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolbeRia;
using QuataRex.VectorDrawing;
using SolbeRia.Art;
using QuataRex;
using SolbeRia.Menus;
using SolbeRia.Utilities;
using QuataRex.CustomValues;
using JalveVel.Forms;
using QuataRex.Animation;

namespace JalveVel.Controls
{
    class DrawShapeViewer : HCControl
    {
        /// <summary>
        /// The drawing being edited; its DrawingData is the ordered list of layers, painted first
        /// to last so the last layer is on top. It is null until SetDrawing.
        /// </summary>
        private Drawing MyDrawing;
        /// <summary>
        /// Supplies the canvas width and height used by Refresh and by the grid in OnRender, and is
        /// passed to the Optimize and resize dialogs.
        /// </summary>
        private ISceneHolder MyMovie;
        /// <summary>
        /// Layer that new shapes go into and whose vertices are drawn as markers; null makes
        /// GetLayer create a layer on first use.
        /// </summary>
        private DrawingLayer MyCurrentLayer;
        private HCPen SelectPen = new HCPen(ArtColors.Highlight, 3);
        /// <summary>
        /// Line under the pointer, taken from the index that Contains returned during hover; null
        /// when nothing is hit.
        /// </summary>
        private DrawingLine OverL;
        /// <summary>
        /// Shape under the pointer while hovering, or, in Draw and Polygon, the shape that receives
        /// new segments during a stroke.
        /// </summary>
        private IDrawingShape OverS;

        /// <summary>
        /// Used for the rubber-band line and the Shape-tool preview; the constructor makes it
        /// dashed.
        /// </summary>
        private HCPen DrawPen = new HCPen(ArtColors.Highlight, 3);
        /// <summary>
        /// Over is what the last hover found; Grab is what was pressed and stays set until mouse
        /// up; LineGrabs.None means nothing.
        /// </summary>
        private LineGrabs Grab, Over;
        /// <summary>
        /// Pointer-to-line distance at the last applied bend step of a Select line drag, so each
        /// move bends by the change since then.
        /// </summary>
        private double LastDist;
        /// <summary>
        /// GrabPoint is the anchor in drawing coordinates that drag deltas and new segments start
        /// from; CurrentPoint is the live end of the rubber-band line.
        /// </summary>
        private HCPoint GrabPoint, CurrentPoint;
        /// <summary>
        /// Zoom in percent; the Zoom property keeps it within 20 to 400.
        /// </summary>
        private int MyZoom = 100;
        /// <summary>
        /// Total margin in pixels around the canvas, half on each side, so drawing coordinate (0,0)
        /// sits at pixel (400,400) with the default.
        /// </summary>
        private int MyBorder = 800;
        /// <summary>
        /// Index of the hovered line within OverS as returned by Contains; -1 means no line.
        /// </summary>
        private int GrabIndex = -1;
        private DrawTools MyTool;
        /// <summary>
        /// True while a freehand or polygon stroke is in progress.
        /// </summary>
        private bool DrawingLine;
        /// <summary>
        /// True while the left button is held down with the Erase tool.
        /// </summary>
        private bool Erasing;
        private bool MyShowTrace = true;
        /// <summary>
        /// Image painted at reduced strength behind the drawing while ShowTracing is on.
        /// </summary>
        private HCImage MyTrace;
        /// <summary>
        /// Corners of the Shape-tool drag in drawing coordinates; OnMouseUp reorders them before
        /// building the shape.
        /// </summary>
        private HCPoint StartGrab, EndGrab;
        /// <summary>
        /// True while a Shape-tool drag is in progress; OnRender shows the preview only then.
        /// </summary>
        private bool Grabbed;
        /// <summary>
        /// The constructor fixes the item order, and ShowMenu hides items by their indexes 0 to 3.
        /// </summary>
        private PopupMenu MyMenu = new PopupMenu();
        /// <summary>
        /// OnMove reports the pointer's screen position, and (-1,-1) when the pointer leaves;
        /// OnMoveScroll reports the screen position of the canvas origin together with the zoom.
        /// </summary>
        public event VIntInt OnMove;
        public event VIntIntInt OnMoveScroll;
        /// <summary>
        /// OnRefreshLayers fires when a layer is added or reordered; OnSelectLayer fires when a
        /// double-click picks a different layer.
        /// </summary>
        public event VObject OnRefreshLayers;
        public event VObject OnSelectLayer;

        /// <summary>
        /// Symbol that the Shape tool builds; the constructor replaces this initial value with the
        /// one saved in settings.
        /// </summary>
        private Symbols MyCurrentShape = Symbols.Triangle;
        public Symbols CurrentShape { get { return MyCurrentShape; } }

        /// <summary>
        /// Target of the popup menu, captured when it opens so OnMenuPress acts on it even if the
        /// hover state changes in the meantime.
        /// </summary>
        private IDrawingShape MyMenuShape;
        private DrawingLayer MyMenuLayer;
        private UndoHistory MyUndoHistory;
        /// <summary>
        /// Set when a right-click in Polygon finishes the polygon, so the matching mouse up does
        /// not also open the menu.
        /// </summary>
        private bool SkipRightClick;
        public UndoHistory UndoHistory { get { return MyUndoHistory; } set { MyUndoHistory = value; } }
        /// <summary>
        /// Last pointer position in drawing coordinates, used by OnDoubleClick to find a layer
        /// under the pointer.
        /// </summary>
        private HCPoint LastPoint;

        /// <summary>
        /// Stores the menu target, then hides the ordering items that would do nothing for the
        /// layer's position. With three layers and the target at index 2, the front items are
        /// hidden and the back items shown. Reading GetLayer here can create a new layer when none
        /// is current.
        /// </summary>
        private void ShowMenu(IDrawingShape Shape, HCPoint P)
        {
            MyMenuShape = Shape;
            DrawingLayer C = GetLayer;
            MyMenuLayer = C;
            int L = 0;
            // Searches by reference; L stays 0 when the layer is not in the list.
            for (int t = 0; t < MyDrawing.DrawingData.Count; t++)
            {
                if (MyDrawing.DrawingData[t] == C)
                {
                    L = t; break;
                }
            }
            // Items 2 and 3 are MoveBackward and MoveToBack in constructor order; they show only
            // when the layer is not already at index 0.
            MyMenu[2].Visible = L > 0;
            MyMenu[3].Visible = L > 0;

            // Items 0 and 1 are MoveToFront and MoveForward; index Count-1 is the frontmost layer
            // because OnRender paints in list order.
            MyMenu[0].Visible = L < MyDrawing.DrawingData.Count - 1;
            MyMenu[1].Visible = L < MyDrawing.DrawingData.Count - 1;

            // P is still in control pixels, not drawing coordinates.
            this.Controls.HostForm.ShowPopup(MyMenu, this, P);
        }

        /// <summary>
        /// Runs the menu command named by the id string given to each item in the constructor.
        /// Layer commands reorder MyMenuLayer within DrawingData, and the others act on
        /// MyMenuShape. Each one records its undo entry before or right after changing the data.
        /// </summary>
        private void OnMenuPress(object Sender, string NewId)
        {
            int I = 0;
            for (int t = 0; t < MyDrawing.DrawingData.Count; t++)
            {
                if (MyDrawing.DrawingData[t] == MyMenuLayer)
                {
                    I = t; break;
                }
            }
            switch (NewId)
            {
                case "MoveToFront":
                    // Already frontmost: returns without a refresh or an undo entry.
                    if (I >= MyDrawing.DrawingData.Count - 1) return;
                    UndoHistory.MoveItem(MyDrawing.DrawingData, I, MyDrawing.DrawingData.Count - 1, MyMenuLayer);
                    MyDrawing.DrawingData.Remove(I);
                    MyDrawing.DrawingData.Add(MyDrawing.DrawingData.Count, MyMenuLayer);
                    MyDrawing.DrawingData.Refresh();
                    if (OnRefreshLayers != null) OnRefreshLayers(MyMenuLayer);
                    break;
                case "MoveForward":
                    if (I >= MyDrawing.DrawingData.Count - 1) return;
                    UndoHistory.MoveItem(MyDrawing.DrawingData, I, I + 1, MyMenuLayer);
                    MyDrawing.DrawingData.Remove(I);
                    MyDrawing.DrawingData.Add(I + 1, MyMenuLayer);
                    MyDrawing.DrawingData.Refresh();
                    if (OnRefreshLayers != null) OnRefreshLayers(MyMenuLayer);
                    break;
                case "MoveToBack":
                    if (I <= 0) return;
                    UndoHistory.MoveItem(MyDrawing.DrawingData, I, 0, MyMenuLayer);
                    MyDrawing.DrawingData.Remove(I);
                    MyDrawing.DrawingData.Add(0, MyMenuLayer);
                    MyDrawing.DrawingData.Refresh();
                    if (OnRefreshLayers != null) OnRefreshLayers(MyMenuLayer);
                    break;
                case "MoveBackward":
                    if (I <= 0) return;
                    // The mirror case: [a,b,c] with I=2 becomes [a,b], then c is inserted at 1,
                    // giving [a,c,b].
                    UndoHistory.MoveItem(MyDrawing.DrawingData, I, I - 1, MyMenuLayer);
                    MyDrawing.DrawingData.Remove(I);
                    MyDrawing.DrawingData.Add(I - 1, MyMenuLayer);
                    MyDrawing.DrawingData.Refresh();
                    if (OnRefreshLayers != null) OnRefreshLayers(MyMenuLayer);
                    break;

                case "FlipHorizontal":
                    // As with every property edit here, ChangeProperty is called while the
                    // property still holds its old value, and the toggle follows.
                    UndoHistory.ChangeProperty(MyMenuShape, "FlipH");
                    MyMenuShape.FlipH = !MyMenuShape.FlipH;
                    MyDrawing.DrawingData.Refresh();
                    Invalidate();
                    break;
                case "FlipVertical":
                    UndoHistory.ChangeProperty(MyMenuShape, "FlipV");
                    MyMenuShape.FlipV = !MyMenuShape.FlipV;
                    MyDrawing.DrawingData.Refresh();
                    Invalidate();
                    break;
                case "Duplicate":
                    // The copy's Move is set to (10,10) outright rather than added to its existing
                    // offset, and the copy goes at the end of the same layer.
                    IDrawingShape NewShape = MyMenuShape.Duplicate();
                    NewShape.Move = new HCPoint(10, 10);
                    MyMenuLayer.Add(NewShape);
                    // Undo is recorded after Add, using the index where the copy was appended.
                    UndoHistory.AddItem(MyMenuLayer, MyMenuLayer.Count - 1, NewShape);
                    MyDrawing.DrawingData.Refresh();
                    Invalidate();
                    break;
                case "Optimize":
                    ImportQualityForm Form = ImportQualityForm.Create(MyMovie);
                    // Closing the quality dialog with anything other than Ok leaves the shape
                    // untouched.
                    if (Form.ShowDialog(this.FindForm()) != DialogResult.Ok) return;
                    // Optimize records an undo entry only when the shape's line count changes.
                    Optimize(MyMenuShape, Form.NewQuality);
                    MyDrawing.DrawingData.Refresh();
                    Invalidate();
                    break;
                case "Delete":
                    int L = -1;
                    // Finds the shape by reference; if it is no longer in the layer, nothing is
                    // removed.
                    for (int t = 0; t < MyMenuLayer.Count; t++)
                    {
                        if (MyMenuLayer[t] == MyMenuShape)
                        {
                            L = t; break;
                        }
                    }
                    if (L > -1)
                    {
                        // The undo entry keeps the index the shape occupied so it can be
                        // reinserted in place.
                        UndoHistory.RemoveItem(MyMenuLayer, L, MyMenuShape);
                        MyMenuLayer.Remove(L);
                        MyDrawing.DrawingData.Refresh();
                        Invalidate();
                    }
                    break;
                case "RotateClockwise":
                    UndoHistory.ChangeProperty(MyMenuShape, "Rotate");
                    // Rotate accumulates in steps of 90 with no wrap here, so four clockwise
                    // presses take 0 to 360.
                    MyMenuShape.Rotate += 90;
                    MyDrawing.DrawingData.Refresh();
                    Invalidate();
                    break;
                case "RotateAnticlockwise":
                    UndoHistory.ChangeProperty(MyMenuShape, "Rotate");
                    MyMenuShape.Rotate -= 90;
                    MyDrawing.DrawingData.Refresh();
                    Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Switches to another drawing and clears all gesture, hover and grab state so nothing from
        /// the previous drawing carries over. The current layer becomes null, so the next edit goes
        /// through GetLayer's creation path. Refresh resizes the control to the new movie at the
        /// current zoom.
        /// </summary>
        public void SetDrawing(Drawing NewDrawing, ISceneHolder NewMovie, HCImage NewTrace)
        {
            MyMovie = NewMovie;
            MyDrawing = NewDrawing;
            MyTrace = NewTrace;
            DrawingLine = false;
            Erasing = false;
            MyCurrentLayer = null;
            Grabbed = false;
            OverL = null;
            OverS = null;
            LastDist = 0;
            Grab = LineGrabs.None;
            Over = LineGrabs.None;
            Refresh();
        }

        /// <summary>
        /// Menu order sets the indexes ShowMenu relies on: 0 MoveToFront, 1 MoveForward, 2
        /// MoveBackward, 3 MoveToBack. Each item's second argument is the id OnMenuPress switches
        /// on, so the two must match.
        /// </summary>
        public DrawShapeViewer()
        {
            IsSolid = true;
            Selectable = true;
            MyMenu.AddItem(new HCMenuItem("~MoveToFront", "MoveToFront", new Drawable(Symbols.DirectionUp31), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~MoveForward", "MoveForward", new Drawable(Symbols.DirectionRight31), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~MoveBackward", "MoveBackward", new Drawable(Symbols.DirectionLeft31), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~MoveToBack", "MoveToBack", new Drawable(Symbols.DirectionDown31), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate", new Drawable(Icons.TreeCopy), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Optimize", "Optimize", new Drawable(Icons.TreeProperties), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~FlipHorizontal", "FlipHorizontal", new Drawable(Icons.LinesAdjust), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~FlipVertical", "FlipVertical", new Drawable(Icons.LinesAdjustSymmetric), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~RotateClockwise", "RotateClockwise", new Drawable(Symbols.RotateRight), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~RotateAnticlockwise", "RotateAnticlockwise", new Drawable(Symbols.RotateLeft), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Delete", "Delete", new Drawable(Icons.RemoveFrom), OnMenuPress));
            DrawPen.DashStyle = BorderTypes.Dash;
            // Enum.Parse throws if the saved string is not a member name. The defaults are Draw
            // and Star, which override the Triangle initializer.
            DrawTools NewT = (DrawTools)Enum.Parse(typeof(DrawTools), SoftwareSettings.GetString("DrawTool", DrawTools.Draw.ToString()));
            MyCurrentShape = (Symbols)Enum.Parse(typeof(Symbols), SoftwareSettings.GetString("DrawShape", Symbols.Star.ToString()));

            // SetTool rather than the Tool setter, because no stroke can be in progress yet.
            SetTool(NewT);
            // Dispose removes both handlers again. Removing with fresh delegate instances works
            // because delegates for the same method and target compare equal.
            this.LocationChanged += new VObject(DrawShapeViewer_LocationChanged);
            GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);
        }

        public override void Dispose()
        {
            this.LocationChanged -= new VObject(DrawShapeViewer_LocationChanged);
            GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
            base.Dispose();
        }

        /// <summary>
        /// Repaints when the current layer reports a change, or when any DrawingData reports
        /// "Grid"; Value2 names the property that changed.
        /// </summary>
        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            if (Value1 == MyCurrentLayer)
            {
                Invalidate();
            }
            else if (Value1 is DrawingData)
            {
                switch (Value2)
                {
                    case "Grid":
                        Invalidate();
                        break;
                }
            }
        }

        public DrawingLayer CurrentLayer
        {
            get { return MyCurrentLayer; }
            // Also updates the Chosen flag on every layer through ChooseLayer, but does not
            // repaint; null clears Chosen on all layers.
            set
            {
                MyCurrentLayer = value;
                ChooseLayer(MyCurrentLayer);
            }
        }

        public bool ShowTracing
        {
            get { return MyShowTrace; }
            set
            {
                // Repaints only when the value actually changes.
                if (MyShowTrace != value)
                {
                    MyShowTrace = value;
                    Invalidate();
                }
            }
        }

        public override void OnMouseLeave()
        {
            // (-1,-1) tells listeners the pointer is no longer over the canvas.
            if (OnMove != null) OnMove(-1, -1);
        }

        public void UpdateRulers()
        {
            // Reuses the location handler so listeners can resynchronise their rulers on demand;
            // the argument is ignored.
            DrawShapeViewer_LocationChanged(null);
        }

        /// <summary>
        /// Reports the screen position of the canvas origin, pixel (MyBorder/2, MyBorder/2),
        /// together with the zoom, so rulers can line up with drawing coordinates.
        /// </summary>
        private void DrawShapeViewer_LocationChanged(object Value)
        {
            if (OnMoveScroll != null)
            {
                HCPoint P = new HCPoint(MyBorder / 2, MyBorder / 2);
                P = this.PointToScreen(P);
                OnMoveScroll(P.X, P.Y, this.Zoom);
            }
        }

        public DrawTools Tool
        {
            get { return MyTool; }
            set
            {
                // Abandons any unfinished stroke before the tool changes, so a half-drawn polygon
                // does not carry over into the new tool.
                StopDrawing();
                MyTool = value;
                switch (MyTool)
                {
                    // The drawing tools get the pen cursor; the others start with the default
                    // cursor, which hover code then changes.
                    case DrawTools.Draw:
                    case DrawTools.Polygon:
                    case DrawTools.Shape:
                        Cursor = HCCursor.Pen;
                        break;
                    default:
                        Cursor = HCCursor.Default;
                        break;
                }
            }
        }

        /// <summary>
        /// Persists the choice right away so the next control instance starts with it.
        /// </summary>
        public void SetShape(Symbols NewShape)
        {
            MyCurrentShape = NewShape;
            SoftwareSettings.SetString("DrawShape", NewShape.ToString());
            SoftwareSettings.Save();
        }

        /// <summary>
        /// Same cursor mapping as the Tool setter, without StopDrawing.
        /// </summary>
        private void SetTool(DrawTools NewTool)
        {
            MyTool = NewTool;
            switch (MyTool)
            {
                case DrawTools.Draw:
                case DrawTools.Polygon:
                case DrawTools.Shape:
                    Cursor = HCCursor.Pen;
                    break;
                default:
                    Cursor = HCCursor.Default;
                    break;
            }
        }

        public int Zoom
        {
            get { return MyZoom; }
            set
            {
                // Clamps the value, so 500 becomes 400 and 10 becomes 20; a value equal to the
                // current zoom does nothing.
                if (value < 20) value = 20;
                else if (value > 400) value = 400;
                if (MyZoom != value)
                {
                    MyZoom = value;
                    // Refresh resizes the control for the new scale before the repaint.
                    Refresh();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Runs DrawingData.Clean, optionally recording undo, and resets GrabIndex because line
        /// indexes may have shifted.
        /// </summary>
        private void Clean(bool AddToHistory)
        {
            DrawingData NewD = null; int Count = 0;
            if (AddToHistory)
            {
                // A full copy is taken before cleaning so the pre-clean state can be stored if the
                // clean changes anything.
                NewD = MyDrawing.DrawingData.Duplicate();
                Count = NewD.CountLines;
            }
            MyDrawing.DrawingData.Clean();

            // Undo is recorded only when the line count changed. The snapshot is swapped in as
            // DrawingData so ChangeProperty captures the old state, then the live data is put
            // back. Scale, Optimize, Insert and Erase use the same swap.
            if (AddToHistory && Count != MyDrawing.DrawingData.CountLines)
            {
                DrawingData OldD = MyDrawing.DrawingData;
                MyDrawing.DrawingData = NewD;
                UndoHistory.ChangeProperty(MyDrawing, "DrawingData");
                MyDrawing.DrawingData = OldD;
            }
            GrabIndex = -1;
        }

        /// <summary>
        /// Thins one shape with LightClean at the given quality. A full copy is made first, but it
        /// goes into undo only when the line count changed: 40 lines reduced to 25 records an
        /// entry, while 40 staying 40 drops the copy.
        /// </summary>
        private void Optimize(IDrawingShape NewShape, int Quality)
        {
            DrawingData NewD = null;
            NewD = MyDrawing.DrawingData.Duplicate();
            int Count = NewShape.Count;
            NewShape.LightClean(Quality);
            MyDrawing.DrawingData.Refresh();
            if (Count != NewShape.Count)
            {
                DrawingData OldD = MyDrawing.DrawingData;
                MyDrawing.DrawingData = NewD;
                UndoHistory.ChangeProperty(MyDrawing, "DrawingData");
                MyDrawing.DrawingData = OldD;
            }
            GrabIndex = -1;
        }

        /// <summary>
        /// Marks exactly the layer equal to L by reference as Chosen and clears the rest; a null or
        /// absent L clears them all.
        /// </summary>
        private void ChooseLayer(DrawingLayer L)
        {
            for (int t = 0; t < MyDrawing.DrawingData.Count; t++)
            {
                MyDrawing.DrawingData[t].Chosen = (MyDrawing.DrawingData[t] == L);
            }
        }

        /// <summary>
        /// Has side effects: when no layer is current it creates one, adds it to the drawing,
        /// records undo and raises OnRefreshLayers. Every read from a mouse handler can therefore
        /// change the drawing when MyCurrentLayer is null.
        /// </summary>
        private DrawingLayer GetLayer
        {
            get
            {
                if (MyCurrentLayer == null)
                {
                    DrawingLayer NewD = new DrawingLayer();
                    // Runs before the new layer is added, so the loop only clears Chosen on the
                    // existing layers.
                    ChooseLayer(NewD);
                    NewD.Refresh();
                    MyDrawing.DrawingData.Add(NewD);
                    MyCurrentLayer = NewD;
                    // The name is the localized word for "Shape" followed by "1".
                    NewD.Name = SolbeRia.Languages.Lang.Get("Shape") + "1";
                    // The undo entry uses the index where Add appended the layer.
                    UndoHistory.AddItem(MyDrawing.DrawingData, MyDrawing.DrawingData.Count - 1, NewD);
                    if (OnRefreshLayers != null) OnRefreshLayers(NewD);
                    return NewD;
                }
                return MyCurrentLayer;
            }
        }

        /// <summary>
        /// Records the whole current DrawingData through the snapshot swap, then scales the live
        /// data in place. For example, ScaleX 0.5 halves horizontal extents.
        /// </summary>
        public void Scale(double ScaleX, double ScaleY)
        {
            DrawingData DrawingDataCopy = MyDrawing.DrawingData.Duplicate();
            DrawingData OldD = MyDrawing.DrawingData;
            MyDrawing.DrawingData = DrawingDataCopy;
            UndoHistory.ChangeProperty(MyDrawing, "DrawingData");
            MyDrawing.DrawingData = OldD;
            OldD.Scale(ScaleX, ScaleY);
            Invalidate();
        }

        /// <summary>
        /// Asks for a new size of the drawing's bounds, as images are resized, and scales the
        /// drawing to it. An empty drawing has no size to change.
        /// </summary>
        public void ResizeDrawing()
        {
            HCRectangle Box = MyDrawing.DrawingData.GetBounds();
            if (Box.Width <= 0 || Box.Height <= 0) return;
            ResizeImageForm vForm = ResizeImageForm.Create(MyMovie, Box.Width, Box.Height);
            vForm.ShowDialog(Controls.HostForm);
            // Scales only when a dimension changed, using ratios computed in double. Bounds of
            // 200x100 resized to 300x100 call Scale(1.5, 1.0).
            if (vForm.NewImageWidth != Box.Width || vForm.NewImageHeight != Box.Height)
                Scale((double)vForm.NewImageWidth / Box.Width, (double)vForm.NewImageHeight / Box.Height);
        }

        /// <summary>
        /// Converts the press to drawing coordinates, snaps it when the grid asks for that, and
        /// starts the gesture for the current tool.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            // Taking focus means a later loss of focus ends any stroke through OnLostFocus.
            Focus();
            SkipRightClick = false;
            // At zoom 200, pixel (500,460) becomes drawing point (50,30).
            HCPoint NewP = FromZoom(new HCPoint(e.X, e.Y));
            if (MyDrawing.DrawingData.SnapToGrid) ToSnap(ref NewP);
            switch (MyTool)
            {
                case DrawTools.Shape:
                    // Start and end coincide, so the preview has zero size until the pointer
                    // moves.
                    EndGrab = NewP;
                    StartGrab = NewP;
                    Grabbed = true;
                    break;
                case DrawTools.Draw:
                    // A right press does not start a stroke, leaving the right release free to
                    // open the menu. No shape is created yet; OnMouseMove creates one once the
                    // pointer travels far enough.
                    if (e.Button != SolbeRia.MouseButtons.Right)
                    {
                        DrawingLine = true;
                        CurrentPoint = NewP;
                        GrabPoint = NewP;
                    }
                    break;
                case DrawTools.Polygon:
                    // A right click ends the polygon: the shape is closed, and SkipRightClick
                    // stops the matching release from also opening the menu.
                    if (e.Button == SolbeRia.MouseButtons.Right)
                    {
                        SkipRightClick = true;
                        DrawingLine = false;
                        if (OverS != null)
                        {
                            OverS.Close();
                            OverS = null;
                            Clean(false);
                            Invalidate();
                        }
                    }
                    else
                    {
                        // The first left click only sets the anchor. Each later click adds a
                        // segment from the previous vertex, and the second click creates the shape
                        // and its undo entry.
                        if (DrawingLine)
                        {
                            if (OverS == null)
                            {
                                OverS = GetNewShape();
                                DrawingLayer CurrentL = GetLayer;
                                CurrentL.Add(OverS);
                                UndoHistory.AddItem(CurrentL, CurrentL.Count - 1, OverS);
                            }
                            // Holding the Add key limits the segment to horizontal, vertical or 45
                            // degrees through EqualLine.
                            NewP = EqualLine(GrabPoint, NewP);
                            OverS.Add(GrabPoint, NewP);
                            GrabPoint = NewP;
                        }
                        else
                        {
                            DrawingLine = true;
                            GrabPoint = NewP;
                            CurrentPoint = NewP;
                        }
                        Invalidate();
                    }
                    break;
                case DrawTools.Move:
                case DrawTools.Rotate:
                case DrawTools.Scale:
                    if (e.Button != SolbeRia.MouseButtons.Right)
                    {
                        // A grab starts only on something the last hover found; GrabPoint anchors
                        // the drag deltas that follow.
                        if (Over != LineGrabs.None)
                        {
                            Grab = Over;
                            GrabPoint = NewP;
                            Invalidate();
                        }
                    }
                    break;
                case DrawTools.Erase:
                    if (e.Button != SolbeRia.MouseButtons.Right)
                    {
                        // Calls the move handler straight away so the press itself erases the line
                        // under the pointer.
                        Erasing = true;
                        OnMouseMove(e);
                    }
                    break;
                case DrawTools.Insert:
                    // Relies on the hover state from OnMouseMove: OverS and GrabIndex name the
                    // line that receives a new point.
                    if ((OverL != null) && (OverS != null) && (GrabIndex > -1))
                    {
                        DrawingData DrawingDataCopy = MyDrawing.DrawingData.Duplicate();
                        DrawingData OldD = MyDrawing.DrawingData;
                        MyDrawing.DrawingData = DrawingDataCopy;
                        UndoHistory.ChangeProperty(MyDrawing, "DrawingData");
                        MyDrawing.DrawingData = OldD;

                        OverS.AddPointToLine(GrabIndex);
                        Invalidate();
                    }
                    break;
                case DrawTools.Select:
                    if (OverL != null)
                    {
                        GrabPoint = NewP;
                        // Stores the starting pointer-to-line distance so later moves bend the
                        // line by the change. Grab copies Over, which decides between bending the
                        // line and dragging endpoint A or B.
                        LastDist = Tools.GetDistToLine(NewP.X, NewP.Y, OverL.A, OverL.B);
                        Grab = Over;
                        Invalidate();
                    }
                    break;
            }
        }

        /// <summary>
        /// A right release outside a polygon finish hit-tests the shapes of the current layer and
        /// opens the menu on the first hit, ending the event there. Otherwise the point is snapped
        /// and the gesture of the current tool is finished.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            HCPoint NewP = FromZoom(new HCPoint(e.X, e.Y));
            if (!SkipRightClick)
            {
                if (e.Button == SolbeRia.MouseButtons.Right)
                {

                    // Reading GetLayer can create an empty layer when none is current.
                    DrawingLayer DrawingLayer = GetLayer;
                    for (int t = 0; t < DrawingLayer.Count; t++)
                    {
                        // Contains returns the index of the hit line or -1. The true argument
                        // matches the Move, Rotate and Scale hover tests; Select, Erase and Insert
                        // pass false.
                        if (DrawingLayer[t].Contains(NewP.X, NewP.Y, true, out var X) > -1)
                        {
                            // Clears a pending Shape drag so its preview does not linger behind
                            // the menu.
                            Grabbed = false;
                            this.ShowMenu(DrawingLayer[t], new HCPoint(e.X, e.Y));
                            return;
                        }
                    }
                }
            }
            if (MyDrawing.DrawingData.SnapToGrid) ToSnap(ref NewP);
            switch (MyTool)
            {
                case DrawTools.Shape:
                    if (Grabbed)
                    {
                        // Holding the Add key forces a square box.
                        HCPoint EqNewP = EqualPoint(StartGrab, NewP);
                        EndGrab = EqNewP;
                        Grabbed = false;
                        // A drag with zero width or zero height creates nothing, but the preview
                        // is still repainted away.
                        if ((StartGrab.X != EndGrab.X) && (StartGrab.Y != EndGrab.Y))
                        {
                            int I = 0;
                            // Swaps coordinates so StartGrab is the top-left corner: a drag from
                            // (100,80) to (40,20) becomes (40,20) to (100,80).
                            if (EndGrab.X < StartGrab.X)
                            {
                                I = StartGrab.X; StartGrab.X = EndGrab.X; EndGrab.X = I;
                            }
                            if (EndGrab.Y < StartGrab.Y)
                            {
                                I = StartGrab.Y; StartGrab.Y = EndGrab.Y; EndGrab.Y = I;
                            }
                            int W = Math.Abs(EndGrab.X - StartGrab.X);
                            int H = Math.Abs(EndGrab.Y - StartGrab.Y);
                            // NewX equals StartGrab.X up to integer rounding: for 40 and 100, the
                            // centre 70 minus half of W=60 gives 40. For 40 and 101, W=61 and the
                            // centre 70 minus 30 also gives 40.
                            int NewX = (StartGrab.X + EndGrab.X) / 2;
                            int NewY = (StartGrab.Y + EndGrab.Y) / 2;
                            NewX -= W / 2;
                            NewY -= H / 2;
                            // Each figure of the symbol becomes its own shape in the current
                            // layer.
                            IVSymbol MyS = SymbolHelper.Get(MyCurrentShape);
                            IDrawingShape NewD = null;
                            DrawingLayer NewL = GetLayer;
                            for (int t = 0; t < MyS.Count; t++)
                            {
                                List<IVElement> V = MyS.Vectors(t, AVSymbol.BlankOptions);
                                NewD = GetNewShape();
                                // Both points start at (0,0), so a LineTo before any MoveTo would
                                // start there.
                                HCPointD OldP = new HCPointD(0, 0), NP;
                                HCPointD Star = new HCPointD(0, 0);
                                for (int t2 = 0; t2 < V.Count; t2++)
                                {
                                    IVElement El = V[t2];
                                    switch (El.Type)
                                    {
                                        case VElementTypes.MoveTo:
                                            VMove M = (VMove)El;
                                            // Symbol coordinates are percentages of the box:
                                            // M.X=50 with W=60 and NewX=40 gives x=70.
                                            NP = new HCPointD(NewX + W * .01 * M.X, NewY + H * .01 * M.Y);
                                            Star = NP; OldP = NP;
                                            break;
                                        case VElementTypes.LineTo:
                                            VLine L = (VLine)El;
                                            NP = new HCPointD(NewX + W * .01 * L.X, NewY + H * .01 * L.Y);
                                            // LineTo gives a straight line with zero adjust;
                                            // CurveTo passes its rounded AdjustX and AdjustY as
                                            // the new line's adjust values.
                                            NewD.Add(new DrawingLine(OldP, NP, 0, 0));
                                            OldP = NP;
                                            break;
                                        case VElementTypes.CurveTo:
                                            VCurve C = (VCurve)El;
                                            NP = new HCPointD(NewX + W * .01 * C.X, NewY + H * .01 * C.Y);
                                            NewD.Add(new DrawingLine(OldP, NP, (int)Math.Round(C.AdjustX), (int)Math.Round(C.AdjustY)));
                                            OldP = NP;
                                            break;
                                        case VElementTypes.EndFigure:
                                            // EndFigure closes the figure back to the point of its
                                            // last MoveTo.
                                            NewD.Add(new DrawingLine(OldP, Star, 0, 0));
                                            break;
                                    }
                                }
                                NewL.Add(NewD);
                                // Each created part gets its own undo entry.
                                UndoHistory.AddItem(NewL, NewL.Count - 1, NewD);
                            }
                            // The layer is refreshed once, after every part has been added.
                            NewL.Refresh();
                        }
                        Invalidate();
                    }
                    break;
                case DrawTools.Draw:
                    if (DrawingLine) //FINISH THE LINE
                    {
                        // Finishes the freehand stroke. If the pointer never moved far enough, no
                        // shape exists, and the click leaves nothing behind.
                        DrawingLine = false;
                        if (OverS != null)
                        {
                            // The shape is closed and the data cleaned without undo; OverS is
                            // cleared so the next stroke starts a new shape.
                            OverS.Close();
                            Clean(false);
                            OverS = null;
                            GetLayer.Refresh();
                            Invalidate();
                        }
                    }
                    break;
                case DrawTools.Polygon:
                    // A polygon carries on after each release until a right click or double-click
                    // ends it.
                    this.GetLayer.Refresh();
                    break;
                case DrawTools.Move:
                case DrawTools.Rotate:
                case DrawTools.Scale:
                    if (Grab != LineGrabs.None)
                    {
                        // Clearing OverS makes the next move run a fresh hover test.
                        Grab = LineGrabs.None;
                        OverS = null;
                        Invalidate();
                    }
                    break;
                case DrawTools.Erase:
                    // Ends erasing; GrabIndex is reset because removals changed line indexes.
                    Erasing = false;
                    GrabIndex = -1;
                    GetLayer.Refresh();
                    Invalidate();
                    break;
                case DrawTools.Select:
                    if (Grab != LineGrabs.None)
                    {
                        Grab = LineGrabs.None;
                        GetLayer.Refresh();
                        Invalidate();
                    }
                    break;
            }
            // Reached on every path except the one that opened the menu.
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Closed layers, and the case with no layer yet, get a DrawingShape; open layers get
        /// DrawingLines. Callers make the shape before reading GetLayer, so with no current layer a
        /// DrawingShape goes into the newly created layer.
        /// </summary>
        private IDrawingShape GetNewShape()
        {
            if ((MyCurrentLayer == null) || (MyCurrentLayer.IsClosed))
            {
                return new DrawingShape();
            }
            return new DrawingLines();
        }

        /// <summary>
        /// With the Add key held, makes the box square: the larger offset is copied to the other
        /// axis, keeping that axis's direction. From (0,0) to (30,-10): |30| &gt; |-10|, so dy
        /// becomes 30 and is negated to -30, giving (30,-30). A tie goes to the second branch.
        /// </summary>
        private HCPoint EqualPoint(HCPoint From, HCPoint To)
        {
            if (KeyboardInfo.IsAddPressed)
            {
                int diffx = To.X - From.X;
                int diffy = To.Y - From.Y;
                if (Math.Abs(diffx) > Math.Abs(diffy))
                {
                    diffy = diffx;
                    if ((To.Y < From.Y && diffy > 0) || (To.Y > From.Y && diffy < 0)) diffy = -diffy;
                }
                else
                {
                    diffx = diffy;
                    if ((To.X < From.X && diffx > 0) || (To.X > From.X && diffx < 0)) diffx = -diffx;
                }
                return new HCPoint(From.X + diffx, From.Y + diffy);
            }
            return To;
        }

        /// <summary>
        /// With the Add key held, limits the segment to horizontal, vertical or 45 degrees. If one
        /// axis is more than twice the other, the smaller one is zeroed; otherwise the segment goes
        /// diagonal. From (0,0), the point (50,20) becomes (50,0), since 50 &gt; 40, and (30,20)
        /// becomes (30,30).
        /// </summary>
        private HCPoint EqualLine(HCPoint From, HCPoint To)
        {
            if (KeyboardInfo.IsAddPressed)
            {
                int diffx = To.X - From.X;
                int diffy = To.Y - From.Y;
                if (Math.Abs(diffx) > Math.Abs(diffy))
                {
                    if (Math.Abs(diffx) > Math.Abs(diffy) * 2)
                    {
                        diffy = 0;
                    }
                    else
                    {
                        diffy = diffx;
                        if ((To.Y < From.Y && diffy > 0) || (To.Y > From.Y && diffy < 0)) diffy = -diffy;
                    }
                }
                else
                {
                    if (Math.Abs(diffy) > Math.Abs(diffx) * 2)
                    {
                        diffx = 0;
                    }
                    else
                    {
                        diffx = diffy;
                        if ((To.X < From.X && diffx > 0) || (To.X > From.X && diffx < 0)) diffx = -diffx;
                    }
                }
                return new HCPoint(From.X + diffx, From.Y + diffy);
            }
            return To;
        }

        /// <summary>
        /// Runs every pointer move, including the synthetic call from an Erase press. It either
        /// advances a drag or re-runs the hover test for the current tool, then reports the pointer
        /// position. Rendering is switched off for the duration; the catch logs the error rather
        /// than rethrowing, so Rendering is always switched back on.
        /// </summary>
        public override void OnMouseMove(HCMouseEvent e)
        {
            Rendering = false;
            // Progress marker included in the error log, showing how far the handler got.
            string Sii = "A";
            try
            {
                HCPoint NewP = FromZoom(new HCPoint(e.X, e.Y));
                LastPoint = NewP;
                // NewP is the raw point used for hit tests and rotation; NewP2 is the snapped copy
                // used for positions that get stored.
                HCPoint NewP2 = new HCPoint(NewP.X, NewP.Y);
                if (MyDrawing.DrawingData.SnapToGrid) ToSnap(ref NewP2);
                switch (MyTool)
                {
                    case DrawTools.Shape:
                        if (Grabbed)
                        {
                            HCPoint EqNewP = EqualPoint(StartGrab, NewP2);
                            EndGrab = EqNewP;
                            Invalidate();
                        }
                        break;
                    case DrawTools.Draw:
                        if (DrawingLine)
                        {
                            // The distance is measured from the raw pointer to the last accepted
                            // snapped point. Points closer than 3 units are dropped, or 0.75 of
                            // the grid when snapping, so with a grid of 20 the pointer must travel
                            // 15.
                            double Diff = Math.Sqrt((NewP.X - CurrentPoint.X) * (NewP.X - CurrentPoint.X) + (NewP.Y - CurrentPoint.Y) * (NewP.Y - CurrentPoint.Y));
                            if (MyDrawing.DrawingData.SnapToGrid)
                            {
                                if (Diff < MyDrawing.DrawingData.GridSize * .75f) break;
                            }
                            else if (Diff < 3) break;

                            // The first qualifying move creates the shape and its undo entry;
                            // later moves only append segments.
                            if (OverS == null)
                            {
                                OverS = GetNewShape();
                                DrawingLayer CurrentL = GetLayer;
                                CurrentL.Add(OverS);
                                UndoHistory.AddItem(CurrentL, CurrentL.Count - 1, OverS);
                            }
                            Sii = "F OverS=" + OverS;
                            if (OverS != null)
                            {
                                // GrabPoint and CurrentPoint advance together, so the rubber-band
                                // line has zero length during a freehand drag.
                                OverS.Add(GrabPoint, NewP2);
                                CurrentPoint = NewP2;
                                GrabPoint = CurrentPoint;
                                Invalidate();
                                Sii = "F2";
                            }
                        }
                        break;
                    case DrawTools.Polygon:
                        if (DrawingLine)
                        {
                            // Only the preview end moves; the polygon changes only when a click
                            // adds a vertex.
                            NewP2 = EqualLine(GrabPoint, NewP2);
                            CurrentPoint = NewP2;
                            Invalidate();
                        }
                        break;
                    case DrawTools.Erase:
                        // While erasing, the first shape in layer order with a hit loses that one
                        // line, so each move event removes at most one line. Each removal stores a
                        // full DrawingData copy in undo.
                        if (Erasing)
                        {
                            LineGrabs NewG = LineGrabs.None;
                            IDrawingShape NewS;
                            bool Found = false;
                            GrabIndex = -1;
                            for (int t = 0; t < this.GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP2.X, NewP2.Y, false, out NewG);
                                if (GrabIndex != -1)
                                {
                                    Found = true;
                                    DrawingData DrawingDataCopy = MyDrawing.DrawingData.Duplicate();
                                    DrawingData OldD = MyDrawing.DrawingData;
                                    MyDrawing.DrawingData = DrawingDataCopy;
                                    UndoHistory.ChangeProperty(MyDrawing, "DrawingData");
                                    MyDrawing.DrawingData = OldD;
                                    NewS.Remove(GrabIndex);
                                    break;
                                }
                            }
                            if (Found) Invalidate();
                        }
                        else
                        {
                            // Hover for Erase: remembers the hit shape and line, shows the delete
                            // cursor, and repaints only when the hovered line changes. Over is set
                            // to Line whatever part Contains reported.
                            LineGrabs TempOver = LineGrabs.None;
                            DrawingLine TempDrawingLines = OverL;
                            OverS = null;
                            IDrawingShape NewS;
                            bool Found = false;
                            for (int t = 0; t < this.GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP.X, NewP.Y, false, out TempOver);
                                if (GrabIndex != -1)
                                {
                                    OverS = NewS;
                                    OverL = NewS[GrabIndex];
                                    Over = LineGrabs.Line;
                                    Found = true;
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                OverL = null;
                                Over = LineGrabs.None;
                                Cursor = HCCursor.Default;
                            }
                            else
                            {
                                Cursor = HCCursor.Delete;
                            }
                            if (TempDrawingLines != OverL)
                            {
                                Invalidate();
                            }
                        }
                        break;
                    case DrawTools.Move:
                        if ((Grab != LineGrabs.None) && (OverS != null))
                        {
                            UndoHistory.ChangeProperty(OverS, "Move");
                            OverS.Move = new HCPoint(OverS.Move.X + NewP2.X - GrabPoint.X, OverS.Move.Y + NewP2.Y - GrabPoint.Y);
                            MyDrawing.DrawingData.Refresh();
                            GrabPoint = NewP2;
                            Invalidate();
                        }
                        else
                        {
                            // Hover for Move picks the first shape with a hit and shows the move
                            // cursor; it repaints only when the hovered part or shape changes.
                            LineGrabs O = Over;
                            IDrawingShape S = OverS;
                            LineGrabs NewG = LineGrabs.None;
                            IDrawingShape NewS;
                            bool Found = false;
                            for (int t = 0; t < GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP.X, NewP.Y, true, out NewG);
                                if (GrabIndex != -1)
                                {
                                    Cursor = HCCursor.SizeAll;
                                    Over = NewG;
                                    Found = true;
                                    OverS = NewS;
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                Cursor = HCCursor.Default;
                                OverL = null;
                                Over = LineGrabs.None;
                                OverS = null;
                            }
                            if ((O != Over) || (S != OverS))
                            {
                                Invalidate();
                            }
                        }
                        break;
                    case DrawTools.Scale:
                        if ((Grab != LineGrabs.None) && (OverS != null))
                        {
                            UndoHistory.ChangeProperty(OverS, "ScalePoints");
                            OverS.ScalePoints = new HCSize(OverS.ScalePoints.Width + NewP2.X - GrabPoint.X, OverS.ScalePoints.Height + NewP2.Y - GrabPoint.Y);
                            MyDrawing.DrawingData.Refresh();
                            GrabPoint = NewP2;
                            Invalidate();
                        }
                        else
                        {
                            LineGrabs O = Over;
                            IDrawingShape S = OverS;
                            LineGrabs NewG = LineGrabs.None;
                            IDrawingShape NewS;
                            bool Found = false;
                            for (int t = 0; t < GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP.X, NewP.Y, true, out NewG);
                                if (GrabIndex != -1)
                                {
                                    Cursor = HCCursor.NoDrop;
                                    Over = NewG;
                                    Found = true;
                                    OverS = NewS;
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                Cursor = HCCursor.Default;
                                OverL = null;
                                Over = LineGrabs.None;
                                OverS = null;
                            }
                            if ((O != Over) || (S != OverS))
                            {
                                Invalidate();
                            }
                        }
                        break;
                    case DrawTools.Rotate:
                        // Adds to Rotate the change in angle, around the shape's bounds centre,
                        // between the previous and current pointer positions. Raw points are used,
                        // so the rotation is not stepped by the grid.
                        if (Grab != LineGrabs.None)
                        {
                            if (OverS != null)
                            {
                                UndoHistory.ChangeProperty(OverS, "Rotate");
                                HCRectangleD Rec = OverS.GetBounds();
                                HCPointD CenterScreen = new HCPointD(Rec.Left + Rec.Width / 2, Rec.Top + Rec.Height / 2);
                                double Angle1 = Tools.GetAngle(CenterScreen.X, CenterScreen.Y, GrabPoint.X, GrabPoint.Y);
                                double Angle2 = Tools.GetAngle(CenterScreen.X, CenterScreen.Y, NewP.X, NewP.Y);
                                // The cursor is oriented at the pointer's angle plus 90.
                                this.Cursor = Tools.GetAngleCursor(Angle2 + 90);
                                OverS.Rotate += (float)(Angle2 - Angle1);
                                MyDrawing.DrawingData.Refresh();
                                GrabPoint = NewP;
                                Invalidate();
                            }
                        }
                        else
                        {
                            LineGrabs O = Over;
                            IDrawingShape S = OverS;
                            LineGrabs NewG = LineGrabs.None;
                            IDrawingShape NewS;
                            bool Found = false;
                            for (int t = 0; t < GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP.X, NewP.Y, true, out NewG);
                                if (GrabIndex != -1)
                                {
                                    // The hover cursor already shows the rotation direction for
                                    // the point under the pointer.
                                    HCRectangleD Rec = NewS.GetBounds();
                                    HCPointD CenterScreen = new HCPointD(Rec.Left + Rec.Width / 2, Rec.Top + Rec.Height / 2);
                                    double Angle = Tools.GetAngle(CenterScreen.X, CenterScreen.Y, NewP.X, NewP.Y);
                                    this.Cursor = Tools.GetAngleCursor(Angle + 90);
                                    Over = NewG;
                                    Found = true;
                                    OverS = NewS;
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                Cursor = HCCursor.Default;
                                OverL = null;
                                Over = LineGrabs.None;
                                OverS = null;
                            }
                            if ((O != Over) || (S != OverS))
                            {
                                Invalidate();
                            }
                        }
                        break;
                    case DrawTools.Select:
                        if (Grab == LineGrabs.Line)
                        {
                            if (GrabIndex != -1)
                            {
                                // Bends the line by the rounded change in distance since the last
                                // applied step. When that rounds to 0, LastDist is kept, so small
                                // moves add up until they produce a whole step.
                                double Dist = Tools.GetDistToLine(NewP.X, NewP.Y, OverL.A, OverL.B);
                                int Move = Tools.RoundDouble(Dist - LastDist);
                                if (Move != 0)
                                {
                                    UndoHistory.ChangeIndexProperty(OverS, GrabIndex, "Adjust");
                                    OverL.AdjustY += Move;
                                    OverL.Refresh();
                                    LastDist = Dist;
                                }
                                Invalidate();
                            }
                        }
                        else if (Grab == LineGrabs.A)
                        {
                            if (GrabIndex != -1)
                            {
                                UndoHistory.ChangeIndexProperty(OverS, GrabIndex, "A");
                                int diffx = NewP2.X - GrabPoint.X;
                                int diffy = NewP2.Y - GrabPoint.Y;
                                OverS.SetA(GrabIndex, new HCPointD(OverL.A.X + diffx, OverL.A.Y + diffy));
                                GrabPoint = NewP2;
                                Invalidate();
                            }
                        }
                        else if (Grab == LineGrabs.B)
                        {
                            if (GrabIndex != -1)
                            {
                                UndoHistory.ChangeIndexProperty(OverS, GrabIndex, "B");
                                int diffx = NewP2.X - GrabPoint.X;
                                int diffy = NewP2.Y - GrabPoint.Y;
                                OverS.SetB(GrabIndex, new HCPointD(OverL.B.X + diffx, OverL.B.Y + diffy));
                                GrabPoint = NewP2;
                                Invalidate();
                            }
                        }
                        else
                        {
                            // Hover for Select records the hit shape, the line and which part (A,
                            // B or the line itself) is under the pointer.
                            LineGrabs O = Over;
                            DrawingLine S = OverL;
                            IDrawingShape S2 = OverS;
                            LineGrabs NewG = LineGrabs.None;
                            IDrawingShape NewS;
                            bool Found = false;

                            for (int t = 0; t < GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP.X, NewP.Y, false, out NewG);
                                if (GrabIndex != -1)
                                {
                                    Cursor = HCCursor.Hand;
                                    OverL = NewS[GrabIndex];
                                    Over = NewG;
                                    Found = true;
                                    OverS = NewS;
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                Cursor = HCCursor.Default;
                                OverL = null;
                                Over = LineGrabs.None;
                                OverS = null;
                            }
                            if ((O != Over) || (S != OverL) || (S2 != OverS))
                            {
                                Invalidate();
                            }
                        }
                        break;
                    case DrawTools.Insert:
                        {
                            LineGrabs O = Over;
                            DrawingLine S = OverL;
                            IDrawingShape S2 = OverS;
                            LineGrabs NewG = LineGrabs.None;
                            IDrawingShape NewS;
                            bool Found = false;
                            for (int t = 0; t < GetLayer.Count; t++)
                            {
                                NewS = GetLayer[t];
                                GrabIndex = NewS.Contains(NewP.X, NewP.Y, false, out NewG);
                                if (GrabIndex != -1)
                                {
                                    if (NewG == LineGrabs.Line)
                                    {
                                        Cursor = HCCursor.Hand;
                                        OverL = NewS[GrabIndex];
                                        Over = NewG;
                                        Found = true;
                                        OverS = NewS;
                                    }
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                Cursor = HCCursor.Default;
                                OverL = null;
                                Over = LineGrabs.None;
                                OverS = null;
                            }
                            if ((O != Over) || (S != OverL) || (S2 != OverS))
                            {
                                Invalidate();
                            }
                            break;
                        }
                }

                Sii = "G";
                // Reports the pointer position. With snapping on, it is rounded in screen pixels
                // to the zoomed grid measured from the canvas origin: a grid of 10 at zoom 150
                // gives steps of 15 pixels starting at pixel 400.
                if (OnMove != null)
                {
                    Sii = "H";
                    int XX = e.X;
                    int YY = e.Y;
                    if (MyDrawing.DrawingData.SnapToGrid)
                    {
                        int II = MyBorder / 2;
                        XX -= II; YY -= II;
                        int Z = Tools.RoundDouble(MyDrawing.DrawingData.GridSize * (MyZoom * .01f));
                        XX = II + Z * Tools.RoundDouble(XX / (float)Z);
                        YY = II + Z * Tools.RoundDouble(YY / (float)Z);
                    }
                    HCPoint P = this.PointToScreen(new HCPoint(XX, YY));
                    OnMove(P.X, P.Y);
                }
            }
            catch (Exception err) { Tools.TrackError("DrawShapeViewer OnMouseMove " + Sii + " " + MyTool + " " + Grab + " " + OverS + " " + err.ToString()); }
            Rendering = true;
        }

        /// <summary>
        /// Replaces the whole DrawingData. No snapshot copy is needed because the old object is
        /// replaced, not changed, so ChangeProperty runs before the swap. The last, frontmost layer
        /// becomes current, or none when the data is empty.
        /// </summary>
        public void OpenData(DrawingData NewD)
        {
            UndoHistory.ChangeProperty(MyDrawing, "DrawingData");
            MyDrawing.DrawingData = NewD;
            if (MyDrawing.DrawingData.Count == 0)
            {
                MyCurrentLayer = null;
            }
            else
            {
                MyCurrentLayer = MyDrawing.DrawingData[MyDrawing.DrawingData.Count - 1];
                ChooseLayer(MyCurrentLayer);
            }
            Invalidate();
        }

        /// <summary>
        /// Subtracts the half border and divides by the zoom factor, truncating toward zero. Points
        /// in the border give negative coordinates, and -1.5 becomes -1.
        /// </summary>
        private HCPoint FromZoom(HCPoint P)
        {
            int I = MyBorder / 2;
            double Z = Zoom / 100d;
            return new HCPoint((int)((P.X - I) / Z), (int)((P.Y - I) / Z));
        }

        /// <summary>
        /// Abandons a stroke without closing its shape; segments already added stay in the layer.
        /// </summary>
        private void StopDrawing()
        {
            if (DrawingLine)
            {
                DrawingLine = false;
                OverS = null;
                GetLayer.Refresh();
                Invalidate();
            }
        }

        protected override void OnLostFocus()
        {
            StopDrawing();
        }

        /// <summary>
        /// During a stroke with a shape, a double-click closes and finishes it. Otherwise any
        /// stroke without a shape is dropped, and the layer found at the last pointer point becomes
        /// current, raising OnSelectLayer when it changed.
        /// </summary>
        public override bool OnDoubleClick()
        {
            if (DrawingLine && OverS != null)
            {
                if (OverS != null) OverS.Close();
                DrawingLine = false;
                OverS = null;
                GetLayer.Refresh();
                Invalidate();
            }
            else
            {
                if (DrawingLine)
                {
                    DrawingLine = false;
                    OverS = null;
                    GetLayer.Refresh();
                    Invalidate();
                }
                DrawingLayer L = MyDrawing.DrawingData.FindNewLayer(LastPoint.X, LastPoint.Y, CurrentLayer);
                if ((L != null) && (CurrentLayer != L))
                {
                    CurrentLayer = L;
                    if (OnSelectLayer != null) OnSelectLayer(CurrentLayer);
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a closed, fillable layer at the front and records undo at its appended index; the
        /// current layer is not changed.
        /// </summary>
        public DrawingLayer AddShapeLayer()
        {
            DrawingLayer Layer = new DrawingLayer();
            Layer.IsClosed = true;
            Layer.Name = MyDrawing.DrawingData.FindName(true);
            MyDrawing.DrawingData.Add(Layer);
            Layer.Refresh();
            UndoHistory.AddItem(MyDrawing.DrawingData, MyDrawing.DrawingData.Count - 1, Layer);
            return Layer;
        }

        /// <summary>
        /// Same as AddShapeLayer but for an open layer, which also gets a solid border.
        /// </summary>
        public DrawingLayer AddLinesLayer()
        {
            DrawingLayer Layer = new DrawingLayer();
            Layer.IsClosed = false;
            Layer.Name = MyDrawing.DrawingData.FindName(false);
            Layer.BorderType = BorderTypes.Solid;
            MyDrawing.DrawingData.Add(Layer);
            Layer.Refresh();
            UndoHistory.AddItem(MyDrawing.DrawingData, MyDrawing.DrawingData.Count - 1, Layer);
            return Layer;
        }

        /// <summary>
        /// Sizes the control to the movie scaled by zoom plus the border: 640x480 at 150 percent
        /// gives 1760x1520. Does nothing before SetDrawing supplies a movie.
        /// </summary>
        public override void Refresh()
        {
            if (MyMovie != null)
            {
                this.Size = new HCSize((MyMovie.Width) * Zoom / 100 + MyBorder, MyMovie.Height * Zoom / 100 + MyBorder);
                Invalidate();
            }
        }

        /// <summary>
        /// Rounds each coordinate to a multiple of GridSize using RoundDouble on the quotient.
        /// </summary>
        private void ToSnap(ref int NewX, ref int NewY)
        {
            int S = MyDrawing.DrawingData.GridSize;
            NewX = S * Tools.RoundDouble((double)NewX / S);
            NewY = S * Tools.RoundDouble((double)NewY / S);
        }

        private void ToSnap(ref HCPoint NewP)
        {
            // Copies into locals because the point's members cannot be passed by ref directly.
            int X = NewP.X, Y = NewP.Y;
            this.ToSnap(ref X, ref Y);
            NewP = new HCPoint(X, Y);
        }

        /// <summary>
        /// Paints back to front: workspace, white canvas, faded trace, grid, canvas shadow, each
        /// layer's fill and border in list order, then the current layer's markers and highlights,
        /// then the rubber-band line and the shape preview.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            e.Graphics.FillRectangle(ArtColors.AppWorkspaceBrush, new HCRectangle(0, 0, Width, Height));
            int I = MyBorder / 2;
            // R is the canvas in pixels, inset by half the border on each side.
            HCRectangle R = new HCRectangle(I, I, Width - MyBorder, Height - MyBorder);
            e.Graphics.FillRectangle(HCBrush.White, R);
            if ((MyTrace != null) && (ShowTracing))
            {
                ArtTools.DrawImageDisabled(e.Graphics, MyTrace, R, .25f);
            }
            double Z = Zoom / 100d;

            if (MyDrawing.DrawingData.ShowGrid)
            {
                // The spacing is at least 10 drawing units; every tenth line is darker. With
                // GridSize 20, the line at t=200 gives 200/20 = 10, and 10 % 10 = 0, so it is
                // dark.
                int MGridSize = Math.Max(10, MyDrawing.DrawingData.GridSize);
                HCPen GridPen = new HCPen(MyDrawing.DrawingData.GridColor);
                HCPen GridDarkPen = new HCPen(ArtTools.Adjust(MyDrawing.DrawingData.GridColor, -80));
                for (int t = 0; t <= MyMovie.Width; t += MGridSize)
                {
                    if (t / MGridSize % 10 == 0)
                    {
                        e.Graphics.DrawLine(GridDarkPen, I + (int)(t * Z), I, I + (int)(t * Z), R.Bottom);
                    }
                    else e.Graphics.DrawLine(GridPen, I + (int)(t * Z), I, I + (int)(t * Z), R.Bottom);
                }
                for (int t = 0; t <= MyMovie.Height; t += MGridSize)
                {
                    if (t / MGridSize % 10 == 0)
                    {
                        e.Graphics.DrawLine(GridDarkPen, I, I + (int)(t * Z), R.Right, I + (int)(t * Z));
                    }
                    else e.Graphics.DrawLine(GridPen, I, I + (int)(t * Z), R.Right, I + (int)(t * Z));
                }
                GridPen.Dispose();
                GridDarkPen.Dispose();
            }
            HCPath P = new HCPath();
            // Two 2-pixel strips along the bottom and right edges give the canvas a drop shadow.
            P.AddRectangle(new HCRectangle(R.Left + 2, R.Bottom, R.Width - 2, 2));
            P.AddRectangle(new HCRectangle(R.Right, R.Top + 2, 2, R.Height));
            e.Graphics.FillPath(ArtColors.ShadowBrush, P);

            DrawingLayer Layer;
            IDrawingShape Shape;
            DrawingLine Line;

            HCPath NewPath = null;
            HCPen Pn = null;
            for (int t2 = 0; t2 < this.MyDrawing.DrawingData.Count; t2++)
            {
                Layer = this.MyDrawing.DrawingData[t2];
                // All shapes of a layer go into one path, so the fill and border are drawn once
                // per layer.
                NewPath = new HCPath();

                for (int t = 0; t < Layer.Count; t++)
                {
                    Shape = Layer[t];

                    // The shape being drawn is left out so its unfinished outline is not filled or
                    // closed; the highlight pass shows it instead.
                    if (!DrawingLine || Shape != OverS)
                    {
                        // In open layers each shape starts a new figure so consecutive shapes are
                        // not joined; closed layers close each figure.
                        if (!Layer.IsClosed && t > 0) NewPath.StartFigure();

                        for (int t3 = 0; t3 < Shape.Count; t3++)
                        {
                            Line = Shape[t3];
                            Line.AddToPath(NewPath, new HCPointD(I, I), new HCSizeD(Z, Z));
                        }
                        if (Layer.IsClosed) NewPath.CloseFigure();
                    }
                }

                // Solid colour, a radial gradient over the path bounds, or otherwise a linear
                // gradient at GradientAngle plus 90; the bounds are widened by 1 so the brush
                // covers the whole path.
                if (Layer.IsClosed && Layer.FillType != FillTypes.None)
                {
                    HCBrush NewBrush = null;
                    if (Layer.FillType == FillTypes.Color)
                        NewBrush = new HCBrush(Layer.Color);
                    else if (Layer.FillType == FillTypes.GradientRadial)
                    {
                        HCRectangleD Bounds = NewPath.GetBounds();
                        NewBrush = ArtTools.CreateRadialGradient(new HCRectangle((int)Bounds.Left, (int)Bounds.Top, (int)Bounds.Width + 1, (int)Bounds.Height + 1), Layer.Color, Layer.GradientColor, Layer.GradientCenterX.Value, Layer.GradientCenterY.Value);
                    }
                    else
                    {
                        HCRectangleD Bounds = NewPath.GetBounds();
                        NewBrush = new HCBrush(new HCRectangle((int)Bounds.Left, (int)Bounds.Top, (int)Bounds.Width + 1, (int)Bounds.Height + 1), Layer.Color, Layer.GradientColor, 90f + (float)(double)Layer.GradientAngle);
                    }
                    if (NewBrush != null)
                    {
                        e.Graphics.FillPath(NewBrush, NewPath);
                        NewBrush.Dispose();
                    }
                }
                if ((Layer.BorderType != BorderTypes.None) && (Layer.BorderWidth > 0))
                {
                    // The border width scales with zoom: BorderWidth 2 at zoom 150 gives a 3-pixel
                    // pen.
                    Pn = new HCPen(Layer.BorderColor, Zoom * .01f * Layer.BorderWidth);
                    Pn.LineJoin = LineJoin.Round;
                    Pn.MiterLimit = 1;
                    Pn.DashStyle = Layer.BorderType;
                    e.Graphics.DrawPath(Pn, NewPath);
                    Pn.Dispose();
                }
            }
            // Overlay for the current layer only: a vertex marker at each line start, plus the end
            // of the last line in open layers, since closed figures end where they begin.
            if (CurrentLayer != null)
            {
                Layer = CurrentLayer;

                for (int t = 0; t < Layer.Count; t++)
                {
                    Shape = Layer[t];

                    for (int t3 = 0; t3 < Shape.Count; t3++)
                    {
                        Line = Shape[t3];

                        HCPen P1 = null;
                        HCPointD P2, P3;
                        P2 = new HCPointD(I + Z * Line.A.X, I + Z * Line.A.Y);
                        P3 = new HCPointD(I + Z * Line.B.X, I + Z * Line.B.Y);
                        // Whole shapes are highlighted under the Move and Rotate hover and while
                        // being drawn; otherwise only the hovered line, or a dot on its hovered
                        // endpoint.
                        if ((MyTool == DrawTools.Move || MyTool == DrawTools.Rotate) && Shape == OverS)
                            P1 = SelectPen;
                        else
                        if (DrawingLine && Shape == OverS)
                        {
                            P1 = SelectPen;
                        }
                        else if (Line == OverL)
                        {
                            switch (Over)
                            {
                                case LineGrabs.Line:
                                    P1 = SelectPen;
                                    break;
                                case LineGrabs.A:
                                    e.Graphics.FillEllipseD(ArtColors.HighlightBrush, new HCRectangleD(P2.X - 4, P2.Y - 4, 8, 8));
                                    break;
                                case LineGrabs.B:
                                    e.Graphics.FillEllipseD(ArtColors.HighlightBrush, new HCRectangleD(P3.X - 4, P3.Y - 4, 8, 8));
                                    break;
                            }
                        }
                        // The shape being drawn gets no vertex markers.
                        if ((!DrawingLine) || (OverS != Shape))
                        {
                            e.Graphics.FillEllipseD(HCBrush.Black, new HCRectangleD(P2.X - 2, P2.Y - 2, 4, 4));
                            e.Graphics.FillEllipseD(HCBrush.White, new HCRectangleD(P2.X - 1, P2.Y - 1, 2, 2));
                            if ((t3 == Shape.Count - 1) && (!Layer.IsClosed))
                            {
                                e.Graphics.FillEllipseD(HCBrush.Black, new HCRectangleD(P3.X - 2, P3.Y - 2, 4, 4));
                                e.Graphics.FillEllipseD(HCBrush.White, new HCRectangleD(P3.X - 1, P3.Y - 1, 2, 2));
                            }
                        }

                        if (P1 != null)
                        {
                            P = new HCPath();
                            Line.AddToPath(P, new HCPointD(I, I), new HCSizeD(Z, Z));
                            e.Graphics.DrawPath(P1, P);
                        }
                    }
                }
            }

            if (DrawingLine)
            {
                // The dashed rubber-band line runs from the last vertex to the live pointer.
                HCPointD P1 = new HCPointD(I + Z * GrabPoint.X, I + Z * GrabPoint.Y);
                HCPointD P2 = new HCPointD(I + Z * CurrentPoint.X, I + Z * CurrentPoint.Y);
                e.Graphics.DrawLineD(DrawPen, P1, P2);
            }

            if (Grabbed)
            {
                HCPointD A = new HCPointD(I + Z * StartGrab.X, I + Z * StartGrab.Y);
                HCPointD B = new HCPointD(I + Z * EndGrab.X, I + Z * EndGrab.Y);

                switch (MyTool)
                {
                    case DrawTools.Shape:
                        // (A.X + B.X - W) / 2 equals the smaller x of the two corners, and
                        // likewise for y, so the preview box is correct whichever way the drag
                        // went.
                        int H = (int)Math.Abs(Math.Round(B.Y - A.Y));
                        int W = (int)Math.Abs(Math.Round(B.X - A.X));
                        e.Graphics.DrawPath(DrawPen, SymbolHelper.Get(MyCurrentShape).GetPath(new HCRectangleD((A.X + B.X - W) * .5, (A.Y + B.Y - H) * .5, W, H), AVSymbol.BlankOptions));
                        break;
                }
            }
        }
    }
}
