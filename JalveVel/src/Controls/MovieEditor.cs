using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using SolbeRia.Utilities;
using QuataRex.Controls;
using QuataRex.Animation;
using QuataRex.CustomValues;
using QuataRex;

namespace JalveVel.Controls
{
    internal partial class MovieEditor: HCControl, IKeyControl
    {
        /// <summary>
        /// Raised from OnMenuPress with the menu id MoveForward, MoveBackward, MoveToFront or
        /// MoveToBack. The editor does not reorder sprites itself; the handler receives the id
        /// string and does the work.
        /// </summary>
        public event VString OnMoveSprite;
        /// <summary>
        /// Raised by OnDragDrop with the dropped item's name and the drop point in movie
        /// coordinates. After the handler returns, OnDragDrop reads the selected frame to set up a
        /// centre-move grab, so a handler that selects the new frame gives the next mouse action
        /// that frame.
        /// </summary>
        public event VStringIntInt OnDropSprite;
        /// <summary>
        /// Receives the mouse position in screen coordinates, grid-snapped when snapping is on. It
        /// receives (-1, -1) when the mouse leaves, while a guide is dragged, and while a resize or
        /// side grab changes a frame.
        /// </summary>
        public event VIntInt OnMove;
        /// <summary>
        /// Receives the movie origin (half the border in from the top-left) converted to screen
        /// coordinates, plus the zoom percent. It is raised from MovieEditor_Move when the control
        /// moves or UpdateRulers is called.
        /// </summary>
        public event VIntIntInt OnMoveScroll;
        /// <summary>
        /// Raised by a double click that lands on the already selected frame, by a double click on
        /// empty space, and by the Edit menu item.
        /// </summary>
        public event VEmpty OnEdit;
        /// <summary>
        /// Raised only by the EditMovie item, which appears in both the frame menu and the movie
        /// menu.
        /// </summary>
        public event VEmpty OnEditMovie;
        /// <summary>
        /// Raised by the Delete menu item and by the Delete shortcut in RunShortcut, which
        /// Backspace also reaches through OnKeyPress.
        /// </summary>
        public event VEmpty OnDelete;
        /// <summary>
        /// Raised by the Duplicate menu item and the Duplicate shortcut; the editor copies nothing
        /// itself.
        /// </summary>
        public event VEmpty OnDuplicate;
        /// <summary>
        /// Raised only by the Transform menu item.
        /// </summary>
        public event VEmpty OnTransform;

        /// <summary>
        /// Starts as an empty Movie so every member can run before Load is called;
        /// Load(ISceneHolder) replaces it. Each LocalChange.Get(MyMovie) call looks up the editing
        /// state (selection, time, undo) kept for whichever holder is current.
        /// </summary>
        private ISceneHolder MyMovie = new Movie();
        /// <summary>
        /// Total border in pixels, split evenly so the movie starts MyBorder / 2 in from each edge.
        /// Every pixel to movie conversion in this control subtracts that half first.
        /// </summary>
        private int MyBorder = 800;
        /// <summary>
        /// True while a selected frame is being dragged. It is set in OnMouseDown and cleared in
        /// OnMouseUp, and it is also passed to MyMovie.Render.
        /// </summary>
        private bool Grabbed = false;
        /// <summary>
        /// True while an existing guide is dragged with the mouse. OnMouseMove checks it before the
        /// other two modes.
        /// </summary>
        private bool GrabbedGuide = false;
        /// <summary>
        /// True while a rubber-band rectangle is being drawn from StartGrab to EndGrab. It is drawn
        /// in OnRender and resolved by GetSelection on release.
        /// </summary>
        private bool GrabbedSelection = false;
        /// <summary>
        /// The grab under the mouse from the last CheckMove: which sprite and which handle (move, a
        /// corner, an edge, angle, side or centre). OnDragDrop also sets it, and it is null when
        /// the mouse is over nothing.
        /// </summary>
        private GrabDetails CurrentOver;
        /// <summary>
        /// Context menu for the selected frame. OnMouseUp shows, hides and checks its items by
        /// index, so the order of AddItem calls in the constructor matters.
        /// </summary>
        private PopupMenu MyMenu = new PopupMenu();
        /// <summary>
        /// Context menu shown on right click when no frame is selected or the selected frame is a
        /// script frame.
        /// </summary>
        private PopupMenu MyMovieMenu = new PopupMenu();
        /// <summary>
        /// Control-pixel position of the drop preview: the centre of the outline rectangle, or the
        /// point the preview guide line passes through.
        /// </summary>
        private HCPoint MyDropPoint = new HCPoint(0, 0);
        /// <summary>
        /// Control-pixel point from which the next drag delta is measured. It is grid-snapped when
        /// snapping is on and is updated after each applied move, so deltas never add up twice.
        /// </summary>
        private HCPoint LastGrab;
        /// <summary>
        /// Where inside the frame the mouse grabbed, in movie units, relative to the frame's X and
        /// Y. ToGuideSnap scales it by zoom and removes it so guides test the frame position; drops
        /// set it to zero.
        /// </summary>
        private HCPoint LastOffset;
        /// <summary>
        /// Last raw mouse position seen by OnMouseMove. OnDoubleClick uses it to refresh the hover
        /// state, because a double click event carries no position.
        /// </summary>
        private HCPoint LastMove;
        /// <summary>
        /// Backing field of ShowDrop, read directly by OnRender.
        /// </summary>
        private bool MyShowDrop = false;
        /// <summary>
        /// Backing field of ShowDropGuide.
        /// </summary>
        private bool MyShowDropGuide = false;
        /// <summary>
        /// Orientation of the guide being dragged in from a ruler. It is read from GuideDrag in
        /// OnDragEnter and used to draw a vertical or a horizontal preview line.
        /// </summary>
        private bool MyDropGuideVertical = false;
        /// <summary>
        /// Guide under the mouse as found by CheckMove, or null. While GrabbedGuide is set it is
        /// the guide being moved, and OnMouseUp may remove it from the scene and reset it to null.
        /// </summary>
        private Guide CurrentGuideOver;
        /// <summary>
        /// Default size of the library item being dragged in, in movie units. It sizes the preview
        /// outline, the grid-edge correction in OnDragOver and the extents passed by ToGuide.
        /// </summary>
        private HCSize MyDropSize;
        /// <summary>
        /// Time of the last mouse press that selects or grabs. OnMouseMove ignores events for 0.2
        /// seconds after it, so the press of a double click does not also start moving a frame.
        /// </summary>
        private DateTime InitalSelect = DateTime.Now;
        /// <summary>
        /// Rubber-band start corner in control pixels. GetSelection may swap it with EndGrab so
        /// that it becomes the top-left.
        /// </summary>
        private HCPoint StartGrab;
        /// <summary>
        /// Rubber-band moving corner in control pixels, updated on every mouse move while
        /// GrabbedSelection is true.
        /// </summary>
        private HCPoint EndGrab;

        public MovieEditor()
        {
            // IsSolid, Selectable and AllowDrop set up the control so it can take focus, keys and
            // drag-and-drop events.
            IsSolid = true;
            Selectable = true;
            AllowDrop = true;
            // The editor starts with the document marked saved. GlobalChange_OnValueChanged clears
            // the flag on later changes.
            LocalChange.Saved = true;

            // Subscribes to global change events. Dispose removes these handlers again.
            GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);
            // Item notices carry only a name such as "MovieTime". GlobalChange_OnItemChanged
            // filters them by whether the holder is a movie or a timeline.
            GlobalChange.OnItemChanged += new VString(GlobalChange_OnItemChanged);

            //Movie Menu
            MyMovieMenu.AddItem(new HCMenuItem("~EditMovie", "EditMovie", new Drawable(Icons.MovieEdit), new VObjectString(OnMenuPress)));

            //Frame Menus
            MyMenu.AddItem(new HCMenuItem("~Edit", "Edit", new Drawable(Icons.SpriteEdit), new VObjectString(OnMenuPress)));
            // Every item routes to OnMenuPress, which switches on the second argument (the id).
            // Positions matter: Edit is item 0 and EditMovie item 1, so MoveToFront through
            // MoveToBack are 2 to 5, Visible is 9 and Transition is 10, the indices OnMouseUp
            // relies on.
            MyMenu.AddItem(new HCMenuItem("~EditMovie", "EditMovie", new Drawable(Icons.MovieEdit), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~MoveToFront", "MoveToFront", new Drawable(Symbols.ArrowUpDouble), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~MoveForward", "MoveForward", new Drawable(Symbols.ArrowUp), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.OemplusKey)));
            MyMenu.AddItem(new HCMenuItem("~MoveBackward", "MoveBackward", new Drawable(Symbols.ArrowDown), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.OemMinusKey)));
            MyMenu.AddItem(new HCMenuItem("~MoveToBack", "MoveToBack", new Drawable(Symbols.ArrowDownDouble), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate", new Drawable(Icons.Copy), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.D)));
            MyMenu.AddItem(new HCMenuItem("~FlipHorizontal", "FlipHorizontal", new Drawable(Icons.FlipH), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~FlipVertical", "FlipVertical", new Drawable(Icons.FlipV), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~Visible", "Visible", new Drawable(Icons.Hidden), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~Transition", "Transition", new Drawable(Icons.Transition), new VObjectString(OnMenuPress)));
            MyMenu.AddItem(new HCMenuItem("~Transform", "Transform", new Drawable(Icons.Move), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.T)));
            MyMenu.AddItem(new HCMenuItem("~Reset", "Reset", new Drawable(Icons.Refresh), new VObjectString(OnMenuPress)));
            // Delete has two shortcuts, Ctrl with Delete and Ctrl with Backspace. Plain Backspace
            // is turned into the Delete shortcut by OnKeyPress.
            MyMenu.AddItem(new HCMenuItem("~DeleteFrame", "Delete", new Drawable(Icons.Delete), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.Delete), new ShortcutKey(Keys.Control, Keys.Back)));

            // Each move of the control, for example when its parent scrolls, resends the origin to
            // the rulers through MovieEditor_Move.
            LocationChanged += new VObject(MovieEditor_Move);
        }

        /// <summary>
        /// Unhooks the three handlers added in the constructor so the static GlobalChange events no
        /// longer reach a disposed control.
        /// </summary>
        public override void Dispose()
        {
            // Removing fresh delegates works because delegates compare equal by target and method.
            GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
            GlobalChange.OnItemChanged -= new VString(GlobalChange_OnItemChanged);
            LocationChanged -= new VObject(MovieEditor_Move);
            // The base dispose runs last, after every handler is gone, so no notice can arrive
            // mid-dispose through these subscriptions.
            base.Dispose();
        }

        /// <summary>
        /// Pushes the current origin and zoom to the rulers on demand, for example after a zoom
        /// change that did not move the control.
        /// </summary>
        public void UpdateRulers()
        {
            MovieEditor_Move(null);
        }

        /// <summary>
        /// The sender argument is not used, so UpdateRulers can pass null.
        /// </summary>
        private void MovieEditor_Move(object sender)
        {
            // Without a listener there is no screen conversion and nothing is sent.
            if (OnMoveScroll != null)
            {
                // The movie origin sits half the border in from the control's top-left. Example:
                // border 800 gives (400, 400), and that point is sent in screen coordinates so the
                // rulers line up.
                HCPoint P = new HCPoint(MyBorder / 2, MyBorder / 2);
                P = PointToScreen(P);
                OnMoveScroll(P.X, P.Y, Zoom);
            }
        }

        /// <summary>
        /// Handles keys reaching this control directly; menu shortcuts such as Ctrl with Delete are
        /// attached in the constructor.
        /// </summary>
        public override void OnKeyPress(HCKeyEvent e)
        {
            // Backspace acts as delete for the selection.
            if (e.Key.Contains(Keys.Back))
            {
                RunShortcut("Delete");
            }
            // The base handler still runs after Backspace, so any key handling of the base class
            // also sees the key.
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Read-only total border width. Listeners use it to line rulers and scroll positions up
        /// with the movie origin.
        /// </summary>
        public int Border
        {
            get
            {
                return MyBorder;
            }
        }

        /// <summary>
        /// The setter repaints only on a real change, so OnDragLeave can clear the flag without an
        /// extra redraw when nothing was shown.
        /// </summary>
        private bool ShowDrop
        {
            get
            {
                return MyShowDrop;
            }
            set
            {
                if (MyShowDrop != value)
                {
                    MyShowDrop = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Same repaint-on-change pattern as ShowDrop, for the guide preview line.
        /// </summary>
        private bool ShowDropGuide
        {
            get
            {
                return MyShowDropGuide;
            }
            set
            {
                if (MyShowDropGuide != value)
                {
                    MyShowDropGuide = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Only the first data format of the drag is looked at. A NamedObject wrapping a library
        /// item gives a sprite outline; a GuideDrag gives a guide line when guides are shown and
        /// unlocked. Any other data leaves the drag effect unset here.
        /// </summary>
        public override void OnDragEnter(HCDragEvent drgevent)
        {
            string[] strFormats = drgevent.GetFormats();
            object o1 = drgevent.GetData(strFormats[0]);
            object Item = null;
            if (o1 is NamedObject)
            {
                Item = ((NamedObject)o1).Object;
            }
            //Guides
            else if (!MyMovie.LockGuide && MyMovie.ShowGuide && o1 is GuideDrag)
            {
                // The guide preview is placed at the mouse in control pixels; OnDragOver moves it
                // from then on.
                ShowDropGuide = true;
                drgevent.Effect = DragDropEffects.Copy;
                MyDropGuideVertical = ((GuideDrag)o1).Vertical;
                MyDropPoint = ScreenToPoint(new HCPoint(drgevent.X, drgevent.Y));
                Invalidate();
            }
            //Sprites
            if (Item is ILibraryItem)
            {
                // Item is only non-null when the data was a NamedObject, so a guide drag never
                // reaches this branch.
                ILibraryItem Di = (ILibraryItem)Item;
                // Only item types outside this list show a drop outline. Other types get no copy
                // effect here.
                if (Di.Type != QuataRex.Animation.LibraryItemTypes.Scene && Di.Type != QuataRex.Animation.LibraryItemTypes.ExportAssets && Di.Type != QuataRex.Animation.LibraryItemTypes.ExportScene && Di.Type != QuataRex.Animation.LibraryItemTypes.Dynamic && Di.Type != QuataRex.Animation.LibraryItemTypes.Stage)
                {
                    ShowDrop = true;
                    drgevent.Effect = DragDropEffects.Copy;
                    MyDropSize = Di.DefaultSize;
                    MyDropPoint = ScreenToPoint(new HCPoint(drgevent.X, drgevent.Y));
                    // The outline drop is centred on the mouse, so no grab offset is applied while
                    // guide-snapping the preview.
                    LastOffset = new HCPoint(0, 0);
                    Invalidate();
                }
            }
            // The base handler runs for every drag enter, whether or not a preview was turned on.
            base.OnDragEnter(drgevent);
        }

        /// <summary>
        /// Hides both previews; each setter repaints only if its preview was showing.
        /// </summary>
        public override void OnDragLeave()
        {
            ShowDrop = false;
            ShowDropGuide = false;
        }

        /// <summary>
        /// (-1, -1) is the shared value for "no position", also sent during resizes and guide
        /// drags.
        /// </summary>
        public override void OnMouseLeave()
        {
            if (OnMove != null)
            {
                OnMove(-1, -1);
            }
        }

        /// <summary>
        /// For each drag step, turns the mouse into a control point, snaps it to the grid and then
        /// to guides if enabled, and moves the preview. A guide coming from a ruler gets its value
        /// updated live; otherwise the position goes to OnMove.
        /// </summary>
        public override void OnDragOver(HCDragEvent drgevent)
        {
            // drgevent.X and Y are screen coordinates; ScreenToPoint makes them relative to this
            // control.
            HCPoint P = new HCPoint(drgevent.X, drgevent.Y);
            P = ScreenToPoint(P);
            if (MyMovie.SnapToGrid)
            {
                ToSnap(ref P);
                if (MyMovie.SnapToGrid)
                {
                    // Adds back the remainder of half the item's size over the grid. This makes
                    // the item's edges, not its centre, line up with the grid. Example: width 50,
                    // grid 10: 25 % 10 = 5, so at zoom 100 the point moves 5 px.
                    int SizeX = MyDropSize.Width / 2 % MyMovie.GridSize;
                    int SizeY = MyDropSize.Height / 2 % MyMovie.GridSize;
                    P.X += (int)Math.Round((SizeX) * (double)(Zoom * 0.01));
                    P.Y += (int)Math.Round((SizeY) * (double)(Zoom * 0.01));
                }
            }
            // Guide snapping runs after grid snapping, so a guide within tolerance wins over the
            // grid position.
            if (MyMovie.SnapToGuide)
            {
                ToGuide(ref P);
            }
            // Both previews share MyDropPoint, so the snapped point moves whichever preview is
            // showing.
            if (ShowDrop || ShowDropGuide)
            {
                MyDropPoint = P;
                Invalidate();
            }

            //Move
            if (OnMove != null)
            {
                // P keeps the snapped position here, so OnMove reports where the item would land,
                // converted back to screen coordinates.
                P = PointToScreen(P);
                if (ShowDropGuide)
                {
                    // The drag data is read again to reach the GuideDrag object whose Value is
                    // changed live.
                    string[] strFormats = drgevent.GetFormats();
                    object o1 = drgevent.GetData(strFormats[0]);
                    if (o1 is GuideDrag)
                    {
                        GuideDrag Gd = (GuideDrag)o1;
                        //Working out correct position
                        HCPoint P1 = new HCPoint(drgevent.X, drgevent.Y);
                        P1 = ScreenToPoint(P1);

                        // The live value uses the raw mouse position, not the snapped P, so the
                        // guide does not jump between grid steps while coming from the ruler.
                        if (Gd.Vertical)
                        {
                            // The guide is being dragged from a ruler. Its value is updated live
                            // in movie units: (pixel - half border) * 100 / zoom. Example: P1.X =
                            // 600 at zoom 200 gives 100.
                            Gd.Value = (P1.X - MyBorder / 2) * (100d / Zoom);
                        }
                        else
                        {
                            Gd.Value = (P1.Y - MyBorder / 2) * (100d / Zoom);
                        }
                        // Notifies listeners, for example the rulers, that the dragged guide
                        // moved.
                        GlobalChange.ChangeValue(o1, "Value");
                    }
                }
                else
                {
                    OnMove(P.X, P.Y);
                }
            }
        }

        /// <summary>
        /// Ends a drag: hides the previews, focuses the editor, then either adds a guide to the
        /// current scene or reports a library item through OnDropSprite. Timeline drops into a
        /// timeline are first checked for loops. Any exception is logged with the Where marker
        /// rather than passed on.
        /// </summary>
        public override void OnDragDrop(HCDragEvent drgevent)
        {
            // Where records how far the drop got, so the error log can show the failing step.
            string Where = "A";
            // Drawing stays off while the drop changes the scene and is turned back on at the end
            // of the try block.
            Rendering = false;
            try
            {
                ShowDrop = false;
                ShowDropGuide = false;
                // Focus is taken first, so keyboard shortcuts reach the editor right after the
                // drop.
                Focus();
                string[] strFormats = drgevent.GetFormats();
                object o1 = drgevent.GetData(strFormats[0]);
                object Item = null;
                if (o1 is NamedObject)
                {
                    Item = ((NamedObject)o1).Object;
                }
                //Guides
                else if (!MyMovie.LockGuide && MyMovie.ShowGuide && o1 is GuideDrag)
                {
                    // A guide is added in movie units from the drop point, not from the live value
                    // the guide drag used in OnDragOver.
                    GuideDrag Gd = (GuideDrag)o1;
                    //Working out correct position
                    HCPoint P1 = new HCPoint(drgevent.X, drgevent.Y);
                    P1 = ScreenToPoint(P1);
                    // Maps a control pixel to a movie coordinate, taken as a proportion of the
                    // drawn area rather than through Zoom. Example: movie width 640, control width
                    // 1440, border 800, P1.X = 720: 640 * (320 / 640) = 320.
                    int PX = Tools.RoundDouble(MyMovie.Width * ((P1.X - MyBorder / 2) / (double)(Size.Width - MyBorder)));
                    int PY = Tools.RoundDouble(MyMovie.Height * ((P1.Y - MyBorder / 2) / (double)(Size.Height - MyBorder)));

                    if (Gd.Vertical)
                    {
                        MyMovie.CurrentScene.AddGuide(true, PX);
                    }
                    else
                    {
                        MyMovie.CurrentScene.AddGuide(false, PY);
                    }
                }
                //Sprites
                if (Item is ILibraryItem && OnDropSprite != null)
                {
                    ILibraryItem Di = (ILibraryItem)Item;
                    bool Proceed = true;
                    // Only timeline items dropped into a timeline holder need the loop check; all
                    // other item types go straight to Proceed.
                    if (Di.Type == QuataRex.Animation.LibraryItemTypes.Timeline)
                    {
                        if (MyMovie.ChangeName == QuataRex.Animation.ISceneNames.Timeline)
                        {
                            // Dropping a timeline into a timeline is refused when it would make
                            // the timelines contain each other without end. A message is shown
                            // instead.
                            if (!TimelineLoopChecker.AllowAddTimeline(((TimelineData)MyMovie).ParentMovie, (Timeline)Di, (TimelineData)MyMovie))
                            {
                                MessageForm.Show(this, SolbeRia.Languages.Lang.Get("ErrorTimelineInfinite", new object[] { ((NamedObject)o1).Name }), SolbeRia.Languages.Lang.Get("Timeline"), Icons.TimeLine, MessageBoxButtons.Ok);
                                Proceed = false;
                            }
                        }
                    }
                    if (Proceed)
                    {
                        // The same pixel-to-movie mapping as the guide branch is used, so the
                        // sprite lands under the mouse whatever the zoom.
                        HCPoint P = new HCPoint(drgevent.X, drgevent.Y);
                        P = ScreenToPoint(P);
                        int PX = Tools.RoundDouble(MyMovie.Width * ((P.X - MyBorder / 2) / (double)(Size.Width - MyBorder)));
                        int PY = Tools.RoundDouble(MyMovie.Height * ((P.Y - MyBorder / 2) / (double)(Size.Height - MyBorder)));
                        // The item's name, not the item object, is sent, and the drop point is in
                        // movie units.
                        OnDropSprite(((NamedObject)o1).Name, PX, PY);
                        //Set inital point
                        SystemInformation.DoEvents();
                        // The marker now carries the drag event and the holder as text, so a
                        // failure in the selection step is logged with both.
                        Where = "J " + drgevent + " " + MyMovie;
                        // No selection after the drop leaves nothing to grab, so CurrentOver is
                        // cleared.
                        if (LocalChange.Get(MyMovie) == null || LocalChange.Get(MyMovie).SelectedFrame == null)
                        {
                            CurrentOver = null;
                        }
                        else
                        {
                            // The grab is set to a centre move on the newly selected sprite. The
                            // next mouse action then starts from it rather than a stale grab.
                            CurrentOver = new GrabDetails(LocalChange.Get(MyMovie).SelectedFrame.Parent, P, GrabType.CenterMove);
                        }
                    }
                }
                Rendering = true;
            }
            catch (Exception Ex_123)
            {
                // Only the log entry records the failure. The base drop handler below still runs,
                // but Rendering stays off if the exception came before it was turned back on.
                Tools.TrackError("On Drag Drop " + Ex_123.ToString() + " " + Where);
            }
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Reacts to named notices. Movie notices only affect a movie holder and timeline notices
        /// only a timeline holder, so a movie editor and a timeline editor open together ignore
        /// each other's selection and time changes.
        /// </summary>
        private void GlobalChange_OnItemChanged(string Value1)
        {
            // Unknown names fall to the default case and do nothing.
            switch (Value1)
            {
                default:
                    break;
                case "MovieSelectedFrame":
                    if (MyMovie != null && MyMovie.ChangeName == ISceneNames.Movie)
                    {
                        Invalidate();
                    }
                    break;
                case "TimelineSelectedFrame":
                    if (MyMovie != null && MyMovie.ChangeName == ISceneNames.Timeline)
                    {
                        Invalidate();
                    }
                    break;
                case "MovieTime":
                    if (MyMovie != null && MyMovie.ChangeName == ISceneNames.Movie)
                    {
                        // The scene is moved to the new time before the repaint, so frames are
                        // drawn at that time rather than at the old one.
                        MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                        Invalidate();
                    }
                    break;
                case "TimelineTime":
                    if (MyMovie != null && MyMovie.ChangeName == ISceneNames.Timeline)
                    {
                        MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                        Invalidate();
                    }
                    break;
            }
        }
        /// <summary>
        /// Dispatches on what changed. Library items, layers and frames repaint; the holder itself
        /// or any Scene calls Refresh, which also resizes for a new size or zoom; a Sprite re-seeks
        /// the time when items are added or removed. Afterwards the saved flag is cleared for most
        /// notices.
        /// </summary>
        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            // Library items and layers change how things are drawn but not the control size, so a
            // repaint is enough.
            if (Value1 is ILibraryItem || Value1 is Layer)
            {
                Invalidate();
            }
            else if (Value1 is ITimelineFrame)
            {
                //Moving back the frame if delete
                if (Value2 == "Time" && LocalChange.Get(MyMovie).SelectedFrame != null && !LocalChange.Get(MyMovie).SelectedFrame.Visible && LocalChange.Get(MyMovie).Time != LocalChange.Get(MyMovie).SelectedFrame.Time)
                {
                    // A Time change on a frame, while the selected frame is hidden and no longer
                    // sits at the current time, clears the selection.
                    LocalChange.Get(MyMovie).SelectedFrame = null;
                }

                Invalidate();
            }
            else if (Value1 == MyMovie)
            {
                // The reference comparison is to this holder only; changes to another holder fall
                // through to the checks below.
                Refresh();
            }
            else if (Value1 is Scene)
            {
                // Any Scene triggers a full Refresh, not only the current one.
                Refresh();
            }
            else if (Value1 is Sprite)
            {
                switch (Value2)
                {
                    default:
                        break;
                    case "AddItem":
                    case "RemoveItem":
                        // Adding or removing a sprite item re-seeks the current time so the shown
                        // frames match the new set.
                        MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                        Invalidate();
                        break;
                    case "ItemName":
                    case "CenterOfRotation":
                        Invalidate();
                        break;
                }
            }
            // Any change marks the document unsaved, except null-sender notices whose names start
            // with "Check" or end with "Interface".
            if (Value1 != null || (!Value2.StartsWith("Check") && !Value2.EndsWith("Interface")))
            {
                // The flag is shared through LocalChange and is never set back to true in this
                // control.
                LocalChange.Saved = false;
            }
        }

        /// <summary>
        /// All the keyboard edit methods follow one pattern: do nothing without a selected frame,
        /// collect every selected frame, record undo for the properties about to change, then
        /// change them with drawing turned off. Here the angle drops by Distance degrees.
        /// </summary>
        public void TurnLeft(int Distance)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                // The true argument is passed by every caller in this control; the array holds
                // each selected frame, not only the primary one.
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                // Undo is recorded before the loop, so one undo step restores all frames at once.
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Angle");
                for (int i = 0; i < Frames.Length; i++)
                {
                    ITimelineFrame Frame = Frames[i];
                    Frame.Angle -= Distance;
                }
                Rendering = true;
            }
        }
        public void TurnRight(int Distance)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Angle");
                for (int i = 0; i < Frames.Length; i++)
                {
                    ITimelineFrame Frame = Frames[i];
                    Frame.Angle += Distance;
                }
                Rendering = true;
            }
        }
        /// <summary>
        /// Changes scale in steps of 0.01 per unit. Undo records both ZoomX and ZoomY even when
        /// only one of them changes, so an undo restores both.
        /// </summary>
        public void MoveSize(int X, int Y)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "ZoomX", "ZoomY");
                for (int i = 0; i < Frames.Length; i++)
                {
                    if (X != 0)
                    {
                        // Keyboard sizing steps are in hundredths of scale. Example: X = 1 adds
                        // 0.01 to ZoomX.
                        Frames[i].ZoomX += X / 100d;
                    }
                    if (Y != 0)
                    {
                        Frames[i].ZoomY += Y / 100d;
                    }
                }
                Rendering = true;
            }
        }
        /// <summary>
        /// Negating ZoomX mirrors each frame around its own position. Example: ZoomX 1.2 becomes
        /// -1.2, and a second flip gives 1.2 again.
        /// </summary>
        public void FlipH()
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "ZoomX");
                for (int i = 0; i < Frames.Length; i++)
                {
                    Frames[i].ZoomX = -Frames[i].ZoomX;
                }
                Rendering = true;
            }
        }
        /// <summary>
        /// Same as FlipH on the vertical scale; calling it twice restores the frames.
        /// </summary>
        public void FlipV()
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "ZoomY");
                for (int i = 0; i < Frames.Length; i++)
                {
                    Frames[i].ZoomY = -Frames[i].ZoomY;
                }
                Rendering = true;
            }
        }
        /// <summary>
        /// Records two undo entries per call, first scale and then angle with opacity, so undoing a
        /// reset fully takes two steps.
        /// </summary>
        public void Reset()
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "ZoomX", "ZoomY");
                HCSize Z;
                for (int i = 0; i < Frames.Length; i++)
                {
                    // Reset restores each frame's scale to its library item's default size as a
                    // scale factor. Example: default width 100 gives ZoomX 1.0. It then clears the
                    // angle and sets opacity to full, recorded as a second undo entry.
                    Z = MyMovie.Library[Frames[i].Parent.ItemName].DefaultSize;
                    Frames[i].ZoomX = Z.Width * 0.01;
                    Frames[i].ZoomY = Z.Height * 0.01;
                }
                // The second undo entry is taken after the scale is already changed, so it only
                // records angle and opacity.
                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "Angle", "Opacity");
                for (int i = 0; i < Frames.Length; i++)
                {
                    // Angle and opacity are typed values; 0 degrees and 100 percent are the
                    // defaults set here.
                    Frames[i].Angle = new Degrees(0);
                    Frames[i].Opacity = new Percent(100);
                }
                Rendering = true;
            }
        }

        /// <summary>
        /// Distance is in movie units. RunShortcut passes 1, 5 or the grid size.
        /// </summary>
        public void MoveLeft(int Distance)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "X");
                for (int i = 0; i < Frames.Length; i++)
                {
                    ITimelineFrame Frame = Frames[i];
                    Frame.X -= Distance;
                }
                Rendering = true;
            }
        }
        public void MoveRight(int Distance)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "X");
                for (int i = 0; i < Frames.Length; i++)
                {
                    ITimelineFrame Frame = Frames[i];
                    Frame.X += Distance;
                }
                Rendering = true;
            }
        }
        /// <summary>
        /// Y grows downward here, so moving up subtracts.
        /// </summary>
        public void MoveUp(int Distance)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Y");
                for (int i = 0; i < Frames.Length; i++)
                {
                    ITimelineFrame Frame = Frames[i];
                    Frame.Y -= Distance;
                }
                Rendering = true;
            }
        }
        public void MoveDown(int Distance)
        {
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                Rendering = false;
                ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Y");
                for (int i = 0; i < Frames.Length; i++)
                {
                    ITimelineFrame Frame = Frames[i];
                    Frame.Y += Distance;
                }
                Rendering = true;
            }
        }

        /// <summary>
        /// Adds a layer to the current scene only, not to other scenes of the holder.
        /// </summary>
        public Layer AddLayer()
        {
            return MyMovie.CurrentScene.AddLayer();
        }
        /// <summary>
        /// Keeps or picks the selected frame for a sprite. A state sprite (UseTimeline false) has a
        /// single StateFrame, which is selected directly. A timeline sprite keeps the selection if
        /// it is one of its frames; otherwise a locked or hidden sprite or layer clears the
        /// selection, and the frame active at the current time is chosen.
        /// </summary>
        public ITimelineFrame SelectNextFrame(Sprite NewSprite)
        {
            if (!NewSprite.UseTimeline)
            {
                if (NewSprite.StateFrame == LocalChange.Get(MyMovie).SelectedFrame)
                {
                    return LocalChange.Get(MyMovie).SelectedFrame;
                }
                else
                {
                    LocalChange.Get(MyMovie).SelectedFrame = NewSprite.StateFrame;
                    return LocalChange.Get(MyMovie).SelectedFrame;
                }
            }
            // The current selection is kept whenever it already belongs to this sprite, even if
            // the sprite is locked.
            for (int i = 0; i < NewSprite.Count; i++)
            {
                if (NewSprite[i] == LocalChange.Get(MyMovie).SelectedFrame)
                {
                    return LocalChange.Get(MyMovie).SelectedFrame;
                }
            }
            // A locked or hidden sprite, or one whose layer is locked or hidden, clears the
            // selection instead of choosing a frame.
            if (NewSprite == null || NewSprite.Lock || NewSprite.Hidden || (NewSprite.Parent != null && NewSprite.Parent.Lock) || (NewSprite.Parent != null && NewSprite.Parent.Hidden))
            {
                LocalChange.Get(MyMovie).SelectedFrame = null;
                return null;
            }

            // Picks the last frame, by index order, whose time is before the current time. If
            // there is none, it picks the first frame.
            Frame NoFrame = null;
            for (int i = 0; i < NewSprite.Count; i++)
            {
                // Example: frames at times 0, 10 and 20 with current time 15: index 0 is taken
                // because NoFrame is null, index 1 because 10 < 15, index 2 is skipped, so the
                // frame at 10 wins. The order of indices decides, not the largest time.
                if (NoFrame == null || NewSprite[i].Time < LocalChange.Get(MyMovie).Time)
                {
                    NoFrame = NewSprite[i];
                }
            }
            // With no frames at all NoFrame stays null, so the selection is cleared.
            LocalChange.Get(MyMovie).SelectedFrame = NoFrame;

            return NoFrame;
        }

        /// <summary>
        /// Keeps the selection only if it belongs to some sprite in this layer; otherwise it clears
        /// it. It never selects a new frame. A state sprite is compared through its StateFrame.
        /// </summary>
        public ITimelineFrame SelectNextFrame(Layer NewLayer)
        {
            for (int j = 0; j < NewLayer.Count; j++)
            {
                for (int i = 0; i < NewLayer[j].Count; i++)
                {
                    Sprite NewSprite = NewLayer[j];
                    if (NewSprite.UseTimeline)
                    {
                        if (NewSprite[i] == LocalChange.Get(MyMovie).SelectedFrame)
                        {
                            return LocalChange.Get(MyMovie).SelectedFrame;
                        }
                    }
                    else
                    {
                        if (NewSprite.StateFrame == LocalChange.Get(MyMovie).SelectedFrame)
                        {
                            return LocalChange.Get(MyMovie).SelectedFrame;
                        }
                    }
                }
            }

            LocalChange.Get(MyMovie).SelectedFrame = null;
            return null;
        }
        /// <summary>
        /// Same keep-or-clear rule for script frames: the selection survives only if it is one of
        /// these scripts.
        /// </summary>
        public ITimelineFrame SelectNextFrame(FrameScripts NewScripts)
        {
            for (int i = 0; i < NewScripts.Count; i++)
            {
                if (NewScripts[i] == LocalChange.Get(MyMovie).SelectedFrame)
                {
                    return LocalChange.Get(MyMovie).SelectedFrame;
                }
            }
            LocalChange.Get(MyMovie).SelectedFrame = null;
            return null;
        }

        /// <summary>
        /// Exposes the holder so other parts of the program can reach the scene being edited.
        /// </summary>
        public ISceneHolder Movie
        {
            get
            {
                return MyMovie;
            }
        }

        /// <summary>
        /// The control is resized after clearing, since the holder's size may have changed.
        /// </summary>
        public void Clear()
        {
            MyMovie.Clear();
            Refresh();
        }

        /// <summary>
        /// Zoom is a percent, so dividing by 100 gives pixels; the division is done in integers and
        /// drops any fraction.
        /// </summary>
        public override void Refresh()
        {
            // The control is sized to the zoomed movie plus the border. Example: 640x480 at zoom
            // 50 gives 320 + 800 by 240 + 800 = 1120x1040.
            Size = new HCSize(MyMovie.Width * Zoom / 100 + MyBorder, MyMovie.Height * Zoom / 100 + MyBorder);
            Invalidate();
        }

        /// <summary>
        /// Swapping the holder also swaps which editing state LocalChange.Get returns, so selection
        /// and time follow the new holder.
        /// </summary>
        public void Load(ISceneHolder NewMovie)
        {
            MyMovie = NewMovie;
            Refresh();
        }
        /// <summary>
        /// Loads into the current holder, passing this control to the holder's Load, and then
        /// resizes to the loaded size.
        /// </summary>
        public void Load(string NewFilename)
        {
            MyMovie.Load(this, NewFilename);
            Refresh();
        }
        /// <summary>
        /// Loads a library file into the current holder, then refreshes the size and drawing.
        /// </summary>
        public void LoadLibrary(string NewFilename)
        {
            MyMovie.LoadLibrary(this, NewFilename);
            Refresh();
        }

        /// <summary>
        /// Zoom is stored on the holder, so each holder keeps its own zoom. It is a percent: 100
        /// draws one pixel per movie unit, 200 two.
        /// </summary>
        public int Zoom
        {
            get
            {
                return MyMovie.Zoom;
            }
            set
            {
                if (MyMovie.Zoom != value)
                {
                    MyMovie.Zoom = value;
                    // Drawing is held off while the size changes, so no frame is drawn at the old
                    // size with the new zoom.
                    Rendering = false;
                    Refresh();
                    Rendering = true;
                }
            }
        }
        /// <summary>
        /// Angle in degrees from A to B in the range 0 to 360, measured with screen y pointing
        /// down. Example: A(0, 0), B(-10, 10): atan(10 / 10) = 45, and B is left of and below A, so
        /// the result is 135.
        /// </summary>
        private double GetAng(double AX, double AY, double BX, double BY)
        {
            // Nudging AX when the points share an x value keeps the atan argument finite. A
            // vertical drag then reads as about 90 or 270.
            if (AX == BX)
            {
                AX += 0.1f;
            }
            // Atan of the absolute ratio gives an angle from 0 to 90; the branches below move it
            // into the right quadrant.
            double A = (double)Math.Atan(Math.Abs(AY - BY) / Math.Abs(AX - BX));
            A = Math.Abs(A);
            A *= 180d / Math.PI;

            // B below and left of A gives 180 - A, above and left gives 180 + A, above and right
            // gives 360 - A. Below and right keeps A. "Below" means a larger Y value.
            if (BY >= AY && BX < AX)
            {
                A = 180 - A;
            }
            else if (BY < AY && BX < AX)
            {
                A = 180 + A;
            }
            else if (BY < AY && BX >= AX)
            {
                A = 360 - A;
            }
            return A;
        }
        /// <summary>
        /// Works in control pixels, so the grid step is zoomed before rounding.
        /// </summary>
        private void ToSnap(ref int NewX, ref int NewY)
        {
            // Snapping works relative to the movie origin, which sits half the border in from the
            // control edge. The grid step is scaled by zoom. Example: border 800, grid 10, zoom
            // 150: step 15 px, and X = 437 gives 400 + 15 * round(37 / 15) = 430.
            int Border = MyBorder / 2;
            NewX = NewX - Border;
            NewY = NewY - Border;
            // The grid step in pixels is rounded, so at fractional zooms the snapped positions can
            // drift slightly from exact movie grid lines.
            int GridSize = Tools.RoundDouble(MyMovie.GridSize * Zoom * 0.01);
            NewX = Border + GridSize * Tools.RoundDouble(NewX / (double)GridSize);
            NewY = Border + GridSize * Tools.RoundDouble(NewY / (double)GridSize);
        }
        /// <summary>
        /// Wraps the integer version for a point, since the point's X and Y are copied out and then
        /// written back as a new point.
        /// </summary>
        private void ToSnap(ref HCPoint NewP)
        {
            int X = NewP.X;
            int Y = NewP.Y;
            ToSnap(ref X, ref Y);
            NewP = new HCPoint(X, Y);
        }
        /// <summary>
        /// Snaps a drop point to guides as if it were a frame at angle 0, passing the drop size in
        /// place of the scale values. LastOffset is zero for drops, so the drop point itself is
        /// tested.
        /// </summary>
        private void ToGuide(ref HCPoint NewP)
        {
            int X = NewP.X;
            int Y = NewP.Y;
            ToGuideSnap(ref X, ref Y, (X - (MyBorder / 2)) * (100 / (double)Zoom), (X - (MyBorder / 2)) * (100 / (double)Zoom), MyDropSize.Width * (1 / (double)Zoom), MyDropSize.Height * (1 / (double)Zoom), 0);
            NewP = new HCPoint(X, Y);
        }

        /// <summary>
        /// Uses the frame's own position, scale and rotation as the reference for edge snapping.
        /// </summary>
        private void ToGuideSnap(ref int NewMouseX, ref int NewMouseY, Frame F)
        {
            ToGuideSnap(ref NewMouseX, ref NewMouseY, F.X, F.Y, F.ZoomX, F.ZoomY, F.Angle);
        }

        /// <summary>
        /// Snaps the mouse to scene guides within S pixels. It tests the frame's reference point
        /// and, for rotations that are multiples of 90 degrees, both of its edges along that axis.
        /// </summary>
        private void ToGuideSnap(ref int NewMouseX, ref int NewMouseY, double FX, double FY, double FW, double FH, double FA)
        {
            // Tolerance of 8 control pixels; it does not scale with zoom, so in movie units it
            // shrinks as zoom grows.
            int S = 8;
            //Left and right
            Guide G;
            double CheckX = 0;
            // Zoom / 100 turns movie units into pixels; it scales LastOffset below.
            double GlobalZoom = Zoom / 100f;

            double Width = 0;

            int Ang = 0;
            // LastOffset is the grab point relative to the frame position, in movie units.
            // Removing it makes the test use the frame position, not the mouse; it is added back
            // at the end.
            int XDiff = Tools.RoundDouble(LastOffset.X * GlobalZoom);
            int YDiff = Tools.RoundDouble(LastOffset.Y * GlobalZoom);
            NewMouseX -= XDiff;
            NewMouseY -= YDiff;
            // Guides are tested in order and each one may change the position, so a later guide
            // within tolerance overrides an earlier snap.
            for (int i = 0; i < MyMovie.CurrentScene.GuideCount; i++)
            {
                G = MyMovie.CurrentScene.GetGuide(i);
                if (G.Vertical)
                {
                    // Guide values are in movie units. This converts one to control pixels.
                    // Example: value 100 at zoom 200 with border 800 gives 400 + 200 = 600.
                    CheckX = (MyBorder / 2) + ((Zoom / 100f) * G.Value);
                    // The reference point is tested first; edges are only tried when the point
                    // itself is not within tolerance.
                    if (NewMouseX > CheckX - S && NewMouseX < CheckX + S)
                    {
                        NewMouseX = Tools.RoundDouble(CheckX);
                    }
                    else
                    {
                        // The rotation is rounded to whole degrees, so a frame at 89.6 degrees
                        // counts as 90 and gets edge snapping.
                        Ang = Tools.RoundDouble(FA);

                        // Edge snapping is tried only at right angles. At 90 and 270 degrees the
                        // frame's height lies along x, so the two extents swap.
                        if (Ang % 90 == 0)
                        {
                            switch (Ang)
                            {
                                case 0:
                                case 180:
                                case 360:
                                    // For a frame, FW and FH are scale values where 1.0 means 100
                                    // movie units, so Zoom / 2 * scale is half the extent in
                                    // pixels. Example: ZoomX 1.5 at zoom 200 gives 150 px.
                                    Width = (Zoom / 2d) * Math.Abs(FW);
                                    break;
                                default:
                                    Width = (Zoom / 2d) * Math.Abs(FH);
                                    break;
                            }

                            // If an edge, half the extent from the reference point, falls within
                            // tolerance, the reference point is shifted so that edge lands exactly
                            // on the guide.
                            if (NewMouseX - (Width) > CheckX - S && NewMouseX - (Width) < CheckX + S)
                            {
                                // Example: guide at 600, half extent 50, position 655: the left
                                // edge at 605 is within 8, so the position becomes 650 and the
                                // left edge sits on the guide.
                                NewMouseX = Tools.RoundDouble(CheckX + Width);
                            }
                            else if (NewMouseX + (Width) > CheckX - S && NewMouseX + (Width) < CheckX + S)
                            {
                                // The other edge: the right edge near the guide puts the position
                                // one half extent left of it.
                                NewMouseX = Tools.RoundDouble(CheckX - Width);
                            }
                        }
                    }
                }
                else
                {
                    // CheckX is reused for the y position of a horizontal guide.
                    CheckX = (MyBorder / 2) + ((Zoom / 100f) * G.Value);
                    // The same test for horizontal guides, on the y axis.
                    if (NewMouseY > CheckX - S && NewMouseY < CheckX + S)
                    {
                        NewMouseY = Tools.RoundDouble(CheckX);
                    }
                    else
                    {
                        Ang = Tools.RoundDouble(FA);
                        if (Ang % 90 == 0)
                        {
                            switch (Ang)
                            {
                                case 0:
                                case 180:
                                case 360:
                                    Width = (Zoom / 2d) * Math.Abs(FH);
                                    break;
                                default:
                                    Width = (Zoom / 2d) * Math.Abs(FW);
                                    break;
                            }

                            if (NewMouseY - (Width) > CheckX - S && NewMouseY - (Width) < CheckX + S)
                            {
                                NewMouseY = Tools.RoundDouble(CheckX + Width);
                            }
                            else if (NewMouseY + (Width) > CheckX - S && NewMouseY + (Width) < CheckX + S)
                            {
                                NewMouseY = Tools.RoundDouble(CheckX - Width);
                            }
                        }
                    }
                }
            }
            // The grab offset is added back, so the caller gets a mouse position that keeps the
            // original grab point under the cursor.
            NewMouseX += XDiff;
            NewMouseY += YDiff;
        }

        /// <summary>
        /// Applies whichever drag mode OnMouseDown started: moves a guide, grows the rubber band,
        /// or changes the selected frames by grab type. With no mode active it updates the hover
        /// state. It then reports the position or (-1, -1) to OnMove.
        /// </summary>
        public override void OnMouseMove(HCMouseEvent e)
        {
            //As the double click seems to count also
            //Only seems to happen if on his mouse and
            //sometimes when the app first starts.
            if ((DateTime.Now - InitalSelect).TotalSeconds < 0.2)
            {
                return;
            }
            // Where gathers letters naming the branches taken, so the logged message shows how far
            // the move got.
            string Where = "";
            try
            {
                // Kept for OnDoubleClick, which has no position of its own.
                LastMove = new HCPoint(e.X, e.Y);
                bool ForceChange = false;
                Where = "1";
                // A guide drag is ignored once guides become locked, even if GrabbedGuide is still
                // set.
                if (MyMovie != null && !MyMovie.LockGuide && GrabbedGuide)
                {
                    Where += "A";
                    //Size
                    int XDiff = LastGrab.X - e.X;
                    int YDiff = LastGrab.Y - e.Y;

                    if (CurrentGuideOver.Vertical)
                    {
                        // The delta is converted to movie units before subtracting. Example: the
                        // mouse moves 10 px right at zoom 200, so XDiff is -10 and the value rises
                        // by 5.
                        CurrentGuideOver.Value -= XDiff * (100 / (double)Zoom);
                    }
                    else
                    {
                        CurrentGuideOver.Value -= YDiff * (100 / (double)Zoom);
                    }
                    //Positioning
                    LastGrab = new HCPoint(e.X, e.Y);

                    // Setting ForceChange makes OnMove receive (-1, -1) while a guide moves.
                    ForceChange = true;
                    Invalidate();
                }
                else if (GrabbedSelection)
                {
                    Where += "B";
                    //Size
                    EndGrab = new HCPoint(e.X, e.Y);
                    Invalidate();
                }
                else if (Grabbed)
                {
                    Where += "C";
                    //Size
                    ITimelineFrame Frame = LocalChange.Get(MyMovie).SelectedFrame;
                    int X = e.X;
                    int Y = e.Y;
                    double CF = 0;
                    double MidDiff = 0;
                    double RealDiff = 0;
                    Where += "_Ca_(" + CurrentOver + "," + Frame + "," + MyMovie.CurrentScene + ")";
                    // Angle grabs skip grid snapping so rotation stays smooth.
                    if (MyMovie.SnapToGrid && CurrentOver.Type != GrabType.Angle)
                    {
                        ToSnap(ref X, ref Y);
                        if (CurrentOver.Type == GrabType.Move && Frame != null && Frame.Angle == 0)
                        {
                            // Only unrotated frames get this correction, since an axis-aligned
                            // top-left only exists at angle 0.
                            CenterBound FCB = Frame.CenterBounds;
                            double MiddleX = FCB.CenterX - FCB.Width * 0.5f;
                            double MiddleY = FCB.CenterY - FCB.Height * 0.5f;

                            // MidDiff and RealDiff are how far the frame's top-left sits from the
                            // nearest grid line. Example: grid 10, top-left x 43: 10 * round(4.3)
                            // - 43 = -3.
                            MidDiff = MyMovie.GridSize * Math.Round(MiddleX / (double)MyMovie.GridSize) - MiddleX;
                            RealDiff = MyMovie.GridSize * Math.Round(MiddleY / (double)MyMovie.GridSize) - MiddleY;
                        }
                    }
                    // Guide snapping needs guides, a move grab and a sprite with a current frame;
                    // resizes and rotations are not guide-snapped.
                    if (MyMovie.SnapToGuide && MyMovie.CurrentScene.GuideCount > 0 && CurrentOver.Type == GrabType.Move && CurrentOver.Sprite != null && CurrentOver.Sprite.CurrentFrame != null)
                    {
                        ToGuideSnap(ref X, ref Y, CurrentOver.Sprite.CurrentFrame);
                    }
                    // When snapping leaves the position unchanged, no undo entry is made and
                    // nothing moves.
                    if (X != LastGrab.X || Y != LastGrab.Y)
                    {
                        Where += "D";
                        // Pixel delta since the last event, plus any grid correction for the
                        // frame's top-left, turned into movie units below. Example: a 20 px drag
                        // at zoom 200 gives 20 * (100 / 200) = 10 units.
                        double S1 = ((X - LastGrab.X) + MidDiff);
                        double S2 = ((Y - LastGrab.Y) + RealDiff);

                        S1 *= (100d / Zoom);
                        S2 *= (100d / Zoom);

                        // Angle grabs take the direction from the sprite's rotation centre to the
                        // mouse; every other grab takes the direction of this drag step.
                        double Ang = 0;
                        if (CurrentOver.Type == GrabType.Angle)
                        {
                            Ang = GetAng(CurrentOver.Sprite.CenterGrab.X, CurrentOver.Sprite.CenterGrab.Y, X, Y);
                        }
                        else
                        {
                            Ang = GetAng(LastGrab.X, LastGrab.Y, X, Y);
                        }
                        // Without a current frame the angle stays in screen terms, unrotated.
                        if (CurrentOver.Sprite.CurrentFrame != null)
                        {
                            Ang -= CurrentOver.Sprite.CurrentFrame.ActualAngle;
                        }
                        // Ang is the drag direction relative to the frame's own rotation, in
                        // radians. C1 and C2 then split the drag length along the frame's local x
                        // and y axes. Example: frame angle 0, drag (+10, 0) at zoom 100 gives C1 =
                        // 10, C2 = 0; the same drag with the frame at 90 degrees gives C1 ≈ 0, C2
                        // ≈ -10.
                        Ang *= (2 * Math.PI / 360);

                        // The drag length in movie units; C1 and C2 split it along the frame's
                        // axes.
                        double Leng = Math.Sqrt((S1 * S1) + (S2 * S2));
                        double C1 = Leng * Math.Cos(Ang);
                        double C2 = Leng * Math.Sin(Ang);

                        // Resize and side grabs send (-1, -1) to OnMove instead of a position, the
                        // same value sent when the mouse leaves. Move, centre-move and angle grabs
                        // still report the position.
                        ForceChange = (CurrentOver.Type != GrabType.CenterMove && CurrentOver.Type != GrabType.Angle && CurrentOver.Type != GrabType.None);
                        // Every case below changes each selected frame, so a multi-selection
                        // moves, scales or rotates together.
                        ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                        // Turns movie units into scale steps: 10 units of drag at scale 1.0
                        // changes the scale by 0.1.
                        const double SizeDiff = 0.01d;
                        double MX = 0;
                        double MY = 0;
                        // Drawing stays off until all frames are changed, so no half-updated
                        // selection is drawn.
                        Rendering = false;
                        Where += "E " + CurrentOver.Type + " ";
                        switch (CurrentOver.Type)
                        {
                            case GrabType.Move:
                                // The undo entry is recorded before the values change, once for
                                // every mouse move that changes the position.
                                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "X", "Y");
                                for (int i = 0; i < Frames.Length; i++)
                                {
                                    Frames[i].X += S1;
                                    Frames[i].Y += S2;
                                }
                                break;
                            // Rotation uses C2, the drag length times the sine of the mouse
                            // direction relative to the frame's angle. Example: C2 = 3 turns each
                            // frame by 6 degrees.
                            case GrabType.Angle:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Angle");
                                for (int i = 0; i < Frames.Length; i++)
                                {
                                    ITimelineFrame Frame1 = Frames[i];
                                    Frame1.Angle += C2 * 2;
                                }
                                // The cursor follows the primary frame's new angle, turned 90
                                // degrees to point along the rotation.
                                Cursor = Tools.GetAngleCursor(Frame.ActualAngle + 90);
                                break;
                            // Corner and edge grabs edit CenterBounds, the frame's centre and
                            // size. Each resize moves the centre by half the size change along the
                            // rotated axes, so the opposite corner or edge stays put.
                            case GrabType.TopLeft:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // With the add modifier held, corner resizes keep the
                                        // aspect ratio. CF is the uniform scale for this step, and
                                        // MX and MY are the size changes it gives. Example: C1 +
                                        // C2 = 20, zooms 1.0: CF = 1 + 10 * 0.01 / 1 = 1.1, so a
                                        // width of 110 changes by 110 / 1.1 - 110 = -10.
                                        CF = (1 + (C1 + C2) / 2 * SizeDiff / ((Frames[i].ZoomX + Frames[i].ZoomY) / 2));
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MX = FCB.Width / CF - FCB.Width;
                                        MY = FCB.Height / CF - FCB.Height;

                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        // The centre moves by half the size change along the
                                        // frame's rotated axes. This keeps the opposite corner in
                                        // place while the grabbed corner moves.
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX - (MX) * cosR * 0.5f - (MY) * cosR2 * 0.5f, FCB.CenterY - (MX) * sinR * 0.5f - (MY) * sinR2 * 0.5f, FCB.Width + MX, FCB.Height + MY);
                                    }
                                }
                                else
                                {
                                    // Without the modifier, width shrinks by C1 and height by C2.
                                    // Example at angle 0: C1 = 10 gives width 90 from 100 and
                                    // moves the centre 5 right, so the right edge stays where it
                                    // was.
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + (C1) * cosR * 0.5f + (C2) * cosR2 * 0.5f, FCB.CenterY + (C1) * sinR * 0.5f + (C2) * sinR2 * 0.5f, FCB.Width - C1, FCB.Height - C2);
                                    }
                                }
                                break;
                            // The top edge follows C2 along the frame's vertical axis; width only
                            // changes when the aspect-ratio modifier is held.
                            case GrabType.Top:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // Edge resize with the add modifier: height follows the
                                        // drag, and width is scaled by the same factor to keep
                                        // proportions.
                                        CF = (1 + (-C2) * SizeDiff / Frames[i].ZoomY);
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MX = FCB.Width / CF - FCB.Width;
                                        // +270 degrees points along the frame's local "up". Half
                                        // of C2 is applied to the centre so the bottom edge stays
                                        // fixed.
                                        double AR = Math.PI * ((Frames[i].ActualAngle + 270) / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX - C2 * cosR * 0.5f, FCB.CenterY - C2 * sinR * 0.5f, FCB.Width - MX, FCB.Height - C2);
                                    }
                                }
                                else
                                {
                                    // Example at angle 0: +270 gives cos 0 and sin -1, so C2 = -10
                                    // (dragging up) moves the centre 5 up and raises the height by
                                    // 10, leaving the bottom edge fixed.
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * ((Frames[i].ActualAngle + 270) / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX - C2 * cosR * 0.5f, FCB.CenterY - C2 * sinR * 0.5f, FCB.Width, FCB.Height - C2);
                                    }
                                }
                                break;
                            // Top-right: width grows with C1 and height with -C2, and the centre
                            // follows half of each, keeping the bottom-left corner still.
                            case GrabType.TopRight:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CF = (1 + (-C1 + C2) / 2 * SizeDiff / ((Frames[i].ZoomX + Frames[i].ZoomY) / 2));
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MX = FCB.Width / CF - FCB.Width;
                                        MY = FCB.Height / CF - FCB.Height;

                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + MX * cosR * 0.5f - MY * cosR2 * 0.5f, FCB.CenterY + MX * sinR * 0.5f - MY * sinR2 * 0.5f, FCB.Width + MX, FCB.Height + MY);
                                    }
                                }
                                else
                                {
                                    // Example at angle 0: C1 = 10, C2 = -10 gives 10 more width
                                    // and height with the centre moved 5 right and 5 up.
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C1 * cosR * 0.5f + C2 * cosR2 * 0.5f, FCB.CenterY + C1 * sinR * 0.5f + C2 * sinR2 * 0.5f, FCB.Width + C1, FCB.Height - C2);
                                    }
                                }
                                break;
                            // Right edge: width grows by C1 and the centre moves half of it along
                            // the frame's x axis; the modifier also scales the height.
                            case GrabType.Right:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // Example: C1 = 10 with ZoomX 1.0 gives CF = 0.9; a height
                                        // of 90 then changes by 90 / 0.9 - 90 = 10, so height
                                        // grows with width.
                                        CF = (1 + (-C1) * SizeDiff / Frames[i].ZoomX);
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MY = FCB.Height / CF - FCB.Height;

                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C1 * cosR * 0.5f, FCB.CenterY + C1 * sinR * 0.5f, FCB.Width + C1, FCB.Height + MY);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C1 * cosR * 0.5f, FCB.CenterY + C1 * sinR * 0.5f, FCB.Width + C1, FCB.Height);
                                    }
                                }
                                break;
                            // Bottom-right: both sizes follow the drag, and the centre moves half
                            // of each so the top-left corner stays put.
                            case GrabType.BottomRight:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // Example: C1 + C2 = 20 with zooms 1.0 gives CF = 1 - 0.1
                                        // = 0.9; a width of 90 changes by 90 / 0.9 - 90 = 10.
                                        CF = (1 + (-C1 - C2) / 2 * SizeDiff / ((Frames[i].ZoomX + Frames[i].ZoomY) / 2));
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MX = FCB.Width / CF - FCB.Width;
                                        MY = FCB.Height / CF - FCB.Height;

                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + MX * cosR * 0.5f + MY * cosR2 * 0.5f, FCB.CenterY + MX * sinR * 0.5f + MY * sinR2 * 0.5f, FCB.Width + MX, FCB.Height + MY);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C1 * cosR * 0.5f + C2 * cosR2 * 0.5f, FCB.CenterY + C1 * sinR * 0.5f + C2 * sinR2 * 0.5f, FCB.Width + C1, FCB.Height + C2);
                                    }
                                }
                                break;
                            // Bottom edge: height follows C2 and the centre moves half of it down
                            // the frame's local axis.
                            case GrabType.Bottom:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // Dragging down gives a positive C2, so CF falls below 1
                                        // and MX is positive: the width grows with the height.
                                        CF = (1 + (-C2) * SizeDiff / Frames[i].ZoomY);
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MX = FCB.Width / CF - FCB.Width;
                                        // +90 degrees points along the frame's local "down", so
                                        // the top edge stays fixed while the bottom follows.
                                        double AR = Math.PI * ((Frames[i].ActualAngle + 90) / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C2 * cosR * 0.5f, FCB.CenterY + C2 * sinR * 0.5f, FCB.Width + MX, FCB.Height + C2);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * ((Frames[i].ActualAngle + 90) / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C2 * cosR * 0.5f, FCB.CenterY + C2 * sinR * 0.5f, FCB.Width, FCB.Height + C2);
                                    }
                                }
                                break;
                            // Bottom-left: width follows -C1 and height C2, keeping the top-right
                            // corner in place.
                            case GrabType.BottomLeft:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // The scale factor mixes C1 - C2, so a drag down and to
                                        // the left makes CF smaller than 1 and enlarges the frame.
                                        CF = (1 + (C1 - C2) / 2 * SizeDiff / ((Frames[i].ZoomX + Frames[i].ZoomY) / 2));
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MX = FCB.Width / CF - FCB.Width;
                                        MY = FCB.Height / CF - FCB.Height;

                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX - MX * cosR * 0.5f + MY * cosR2 * 0.5f, FCB.CenterY - MX * sinR * 0.5f + MY * sinR2 * 0.5f, FCB.Width + MX, FCB.Height + MY);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * (Frames[i].ActualAngle / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        AR += 0.5f * Math.PI;
                                        double cosR2 = Math.Cos(AR);
                                        double sinR2 = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX + C1 * cosR * 0.5f + C2 * cosR2 * 0.5f, FCB.CenterY + C1 * sinR * 0.5f + C2 * sinR2 * 0.5f, FCB.Width - C1, FCB.Height + C2);
                                    }
                                }
                                break;
                            // Left edge: the width shrinks by C1, so dragging left (C1 negative)
                            // widens the frame while the right edge stays.
                            case GrabType.Left:
                                LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "CenterBounds");
                                if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed)
                                {
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        // Dragging left gives CF above 1 and a negative MY, and
                                        // subtracting it grows the height in step with the width.
                                        CF = (1 + (-C1) * SizeDiff / Frames[i].ZoomX);
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        MY = FCB.Height / CF - FCB.Height;
                                        // +180 degrees points along the frame's local "left", so
                                        // the right edge stays fixed.
                                        double AR = Math.PI * ((Frames[i].ActualAngle + 180) / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX - C1 * cosR * 0.5f, FCB.CenterY - C1 * sinR * 0.5f, FCB.Width - C1, FCB.Height - MY);
                                    }
                                }
                                else
                                {
                                    // Example at angle 0: +180 gives cos -1, so C1 = -10 moves the
                                    // centre 5 left and adds 10 to the width.
                                    for (int i = 0; i < Frames.Length; i++)
                                    {
                                        CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                        double AR = Math.PI * ((Frames[i].ActualAngle + 180) / 180);
                                        double cosR = Math.Cos(AR);
                                        double sinR = Math.Sin(AR);
                                        Frames[i].CenterBounds = new CenterBound(FCB.CenterX - C1 * cosR * 0.5f, FCB.CenterY - C1 * sinR * 0.5f, FCB.Width - C1, FCB.Height);
                                    }
                                }
                                break;
                            case GrabType.SideTop:
                                {
                                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "CenterBounds", "Angle");
                                double X1 = 0;
                                double Y1 = 0;
                                double X2 = 0;
                                double Y2 = 0;
                                double H = 0;
                                for (int i = 0; i < Frames.Length; i++)
                                {
                                    // Side grabs treat the frame as a bar between its two width
                                    // ends. One end follows the drag (S1, S2 in movie units) and
                                    // the other stays fixed. Width becomes the new end-to-end
                                    // distance, and the angle is taken from the line between the
                                    // ends.
                                    double Ang1 = Frames[i].Angle * (2 * Math.PI / 360);
                                    CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                    X1 = FCB.CenterX - FCB.Width * 0.5f * Math.Cos(Ang1) + S1;
                                    Y1 = FCB.CenterY - FCB.Width * 0.5f * Math.Sin(Ang1) + S2;

                                    X2 = FCB.CenterX + FCB.Width * 0.5f * Math.Cos(Ang1);
                                    Y2 = FCB.CenterY + FCB.Width * 0.5f * Math.Sin(Ang1);

                                    // H is the new distance between the two ends. Example: ends at
                                    // (0, 0) and (30, 40) give a width of 50.
                                    H = Math.Sqrt((X1 - X2) * (X1 - X2) + (Y1 - Y2) * (Y1 - Y2));

                                    Frames[i].CenterBounds = new CenterBound((X1 + X2) * 0.5f, (Y1 + Y2) * 0.5f, H, FCB.Height);
                                    // The new angle comes from the line between the ends, so
                                    // dragging one end both stretches and turns the frame around
                                    // the other end.
                                    Frames[i].Angle = new Degrees(Tools.GetAngle(X1, Y1, X2, Y2));

                                }
                            }
                                break;
                            case GrabType.SideBottom:
                                {
                                // Undo records both CenterBounds and Angle, since a side grab
                                // changes both.
                                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "CenterBounds", "Angle");
                                double X1 = 0;
                                double Y1 = 0;
                                double X2 = 0;
                                double Y2 = 0;
                                double H = 0;
                                for (int i = 0; i < Frames.Length; i++)
                                {
                                    double Ang1 = Frames[i].Angle * (2 * Math.PI / 360);
                                    CenterBound FCB = (CenterBound)Frames[i].CenterBounds;
                                    X1 = FCB.CenterX - FCB.Width * 0.5f * Math.Cos(Ang1);
                                    Y1 = FCB.CenterY - FCB.Width * 0.5f * Math.Sin(Ang1);

                                    // Mirror of SideTop: here the far end moves and the near end
                                    // stays.
                                    X2 = FCB.CenterX + FCB.Width * 0.5f * Math.Cos(Ang1) + S1;
                                    Y2 = FCB.CenterY + FCB.Width * 0.5f * Math.Sin(Ang1) + S2;

                                    H = Math.Sqrt((X1 - X2) * (X1 - X2) + (Y1 - Y2) * (Y1 - Y2));

                                    Frames[i].CenterBounds = new CenterBound((X1 + X2) * 0.5f, (Y1 + Y2) * 0.5f, H, FCB.Height);
                                    Frames[i].Angle = new Degrees(Tools.GetAngle(X1, Y1, X2, Y2));

                                }
                            }
                                break;
                            case GrabType.CenterMove:
                                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties((object[])Frames, "CAngle", "CRadius");
                                for (int i = 0; i < Frames.Length; i++)
                                {
                                    // CenterMove edits the centre of rotation, stored in polar
                                    // form (CAngle, CRadius). It converts to x/y, adds the local
                                    // drag C1/C2, then converts back. Example: radius 10 at 0
                                    // degrees plus C2 = 10 gives (10, 10), so radius ≈ 14.14 at 45
                                    // degrees.
                                    double A2 = (2 * Math.PI / 360) * Frames[i].CAngle;

                                    double X1 = Frames[i].CRadius * Math.Cos(A2);
                                    double Y1 = Frames[i].CRadius * Math.Sin(A2);

                                    double X2 = X1 + C1;
                                    double Y2 = Y1 + C2;
                                    double L = Math.Sqrt(X2 * X2 + Y2 * Y2);
                                    double A = 0;

                                    // When X2 is exactly 0, A stays 0, so a point straight above
                                    // or below the centre is stored at angle 0 with its length as
                                    // the radius.
                                    if (X2 > 0)
                                    {
                                        A = Math.Atan(Y2 / (double)X2);
                                    }
                                    else if (X2 < 0)
                                    {
                                        // Covers the left half. Example: X2 = -10, Y2 = 10 gives
                                        // pi - atan(1) = 135 degrees.
                                        A = Math.PI - Math.Atan(Y2 / -(double)X2);
                                    }

                                    // The radius is the new length from the centre, so dragging
                                    // straight outward only grows the radius.
                                    Frames[i].CRadius = L;
                                    Frames[i].CAngle = new Degrees(A * 180 / Math.PI);
                                }
                                break;
                        }
                        Rendering = true;
                        // LastGrab keeps the snapped position, so the next delta is measured from
                        // where the item really moved, not from the raw mouse.
                        LastGrab = new HCPoint(X, Y);
                    }
                }
                else
                {
                    // No drag is active, so this only updates the hover state and the cursor.
                    Where += "G";
                    CheckMove(CurrentOver, e.X, e.Y);
                }
                // Reported once per move event, after any edit above.
                if (OnMove != null)
                {
                    Where += "F";
                    if (ForceChange)
                    {
                        OnMove(-1, -1);
                    }
                    else
                    {
                        HCPoint P = new HCPoint(e.X, e.Y);
                        // The reported position is grid-snapped like a drag would be, so the
                        // status shows where an item would land.
                        if (MyMovie.SnapToGrid)
                        {
                            ToSnap(ref P);
                        }
                        P = PointToScreen(P);
                        OnMove(P.X, P.Y);
                    }
                }
            }
            catch (Exception Ex_123)
            {
                // Only the exception message is logged, together with the branch trail.
                Tools.TrackError("Temp Editor Move " + Where + " " + Ex_123.Message);
            }
        }

        /// <summary>
        /// Returns the first guide within 2 movie units of the point, so the pick width in pixels
        /// grows with zoom. It returns null when guides are locked or there are none.
        /// </summary>
        private Guide MouseOverGuide(int X, int Y)
        {
            if (!MyMovie.LockGuide && MyMovie.CurrentScene != null && MyMovie.CurrentScene.GuideCount > 0)
            {
                // Movie units from control pixels. Example: X = 600 at zoom 200 gives 100.
                double PX = (X - (MyBorder / 2)) * (100 / (double)Zoom);
                double PY = (Y - (MyBorder / 2)) * (100 / (double)Zoom);
                Guide G = null;
                for (int i = 0; i < MyMovie.CurrentScene.GuideCount; i++)
                {
                    G = MyMovie.CurrentScene.GetGuide(i);
                    // The first guide in index order within range wins.
                    if (G.Vertical)
                    {
                        if (PX > G.Value - 2 && PX < G.Value + 2)
                        {
                            return G;
                        }
                    }
                    else
                    {
                        if (PY > G.Value - 2 && PY < G.Value + 2)
                        {
                            return G;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sets the hover state. A guide under the mouse takes priority over sprites. Otherwise the
        /// grab type found by the movie picks the cursor.
        /// </summary>
        private void CheckMove(GrabDetails CurrentGrab, int X, int Y)
        {
            // Guides are only picked up while unlocked; once one is found, frames are not checked
            // at all.
            if (!MyMovie.LockGuide)
            {
                CurrentGuideOver = MouseOverGuide(X, Y);
                if (CurrentGuideOver != null)
                {
                    if (CurrentGuideOver.Vertical)
                    {
                        Cursor = HCCursor.GuideVHTravel;
                    }
                    else
                    {
                        Cursor = HCCursor.GuideVWTravel;
                    }
                    return;
                }
            }

            ITimelineFrame Frame = LocalChange.Get(MyMovie).SelectedFrame;
            // The holder works out which sprite and handle lie under the point, given the selected
            // frame and library.
            GrabDetails NewGrab = MyMovie.OnMouseMove(true, Frame, MyMovie.Library, X, Y);
            // CurrentOver is only replaced when the holder returns a different grab.
            if (NewGrab != CurrentOver)
            {
                CurrentOver = NewGrab;
                if (NewGrab != null)
                {
                    //So can drag selected size frame and not change to sprite.
                    if (Frame == null || Frame.Parent != NewGrab.Sprite)
                    {
                        // Handles only belong to the selected frame, so a grab on any other sprite
                        // is turned into a plain move.
                        NewGrab.Type = GrabType.Move;
                    }

                    // The resize cursors below read Frame.ActualAngle; handle types other than
                    // Move only reach this switch when the grab is on the selected frame.
                    switch (NewGrab.Type)
                    {
                        case GrabType.Move:
                            //If selected show move cursor not grab
                            if (Frame != null && Frame.Parent == NewGrab.Sprite)
                            {
                                Cursor = HCCursor.Move;
                            }
                            else
                            {
                                Cursor = HCCursor.Grab;
                            }
                            break;
                        case GrabType.TopLeft:
                        case GrabType.BottomRight:
                            // Resize cursors follow the frame's rotation: 45 degrees for one
                            // diagonal, 135 for the other, and 90 for top and bottom.
                            Cursor = Tools.GetAngleCursor(Frame.ActualAngle + 45);
                            break;
                        case GrabType.Top:
                        case GrabType.Bottom:
                            Cursor = Tools.GetAngleCursor(Frame.ActualAngle + 90);
                            break;
                        case GrabType.TopRight:
                        case GrabType.BottomLeft:
                            Cursor = Tools.GetAngleCursor(Frame.ActualAngle + 135);
                            break;
                        case GrabType.Right:
                        case GrabType.Left:
                            // Left and right handles point along the frame's own x axis.
                            Cursor = Tools.GetAngleCursor(Frame.ActualAngle);
                            break;
                        case GrabType.Angle:
                            // Rotation shows a cursor across the frame, like top and bottom.
                            Cursor = Tools.GetAngleCursor(Frame.ActualAngle + 90);
                            break;
                        case GrabType.SideTop:
                        case GrabType.SideBottom:
                            Cursor = HCCursor.Grab;
                            break;
                        case GrabType.CenterMove:
                            // Dragging this handle moves the centre of rotation, not the frame.
                            Cursor = HCCursor.AngleToggle;
                            break;
                    }
                }
                else
                {
                    Cursor = HCCursor.Hand;
                }
            }
            else
            {
                Cursor = HCCursor.Hand;
            }
        }

        /// <summary>
        /// Picks the mode for this press, in order: drag a guide under the mouse, remove a frame
        /// from the selection with the remove modifier, drag the already selected frame, otherwise
        /// select the frame under the mouse or start a rubber band.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            Focus();

            // CurrentGuideOver comes from the last CheckMove, so the guide under the mouse wins
            // over frames.
            if (!MyMovie.LockGuide && CurrentGuideOver != null)
            {
                LastGrab = new HCPoint(e.X, e.Y);
                GrabbedGuide = true;
                // Listeners are told at the start of a guide drag, before the value changes.
                GlobalChange.ChangeValue(CurrentGuideOver, "Value");
            }
            else if ((CurrentOver != null) && (CurrentOver.Sprite != null) && SolbeRia.Utilities.KeyboardInfo.IsRemovePressed)
            {
                //Remove from selection
                Rendering = false;
                // The remove modifier only deselects; no drag starts.
                LocalChange.Get(MyMovie).DeselectFrame(CurrentOver.Sprite.CurrentFrame);
                Rendering = true;
            }
            else if (CurrentOver != null && CurrentOver.Sprite != null && CurrentOver.Sprite.CurrentFrame == LocalChange.Get(MyMovie).SelectedFrame)
            {
                // Pressing the primary selected frame keeps the whole selection, so a
                // multi-selection drags together.
                Rendering = false;
                InitalSelect = DateTime.Now;
                int X = e.X;
                int Y = e.Y;
                if (CurrentOver.Sprite.CurrentFrame != null)
                {
                    double X1 = (X - (MyBorder / 2)) * (100 / (double)Zoom);
                    double Y1 = (Y - (MyBorder / 2)) * (100 / (double)Zoom);
                    // Stores where inside the frame the mouse grabbed, in movie units. Guide
                    // snapping uses it to test the frame position rather than the cursor.
                    LastOffset = new HCPoint(Tools.RoundDouble(X1 - CurrentOver.Sprite.CurrentFrame.X), Tools.RoundDouble(Y1 - CurrentOver.Sprite.CurrentFrame.Y));
                }
                else
                {
                    LastOffset = new HCPoint(0, 0);
                }
                // The grab start is snapped the same way as later moves, so the first delta is
                // measured between grid points.
                if (MyMovie.SnapToGrid && CurrentOver.Type != GrabType.Angle)
                {
                    ToSnap(ref X, ref Y);
                }
                LastGrab = new HCPoint(X, Y);
                Grabbed = true;
                Invalidate();
                Rendering = true;
            }
            else
            {
                // The double-click guard is set here too, so a double click that selects does not
                // also begin moving.
                Rendering = false;
                //This stops it from selecting when you double click.
                InitalSelect = DateTime.Now;

                // A sprite under the mouse with a real handle selects; anything else counts as
                // empty space.
                if (CurrentOver != null && CurrentOver.Sprite != null && CurrentOver.Type != GrabType.None)
                {
                    if (LocalChange.Get(MyMovie).SelectedFrame != CurrentOver.Sprite.CurrentFrame)
                    {
                        // With the add modifier, or when the frame is already in a
                        // multi-selection, the frame is added to the selection. Otherwise it
                        // replaces the selection.
                        if (SolbeRia.Utilities.KeyboardInfo.IsAddPressed || LocalChange.Get(MyMovie).HasSelectedFrame(CurrentOver.Sprite.CurrentFrame))
                        {
                            LocalChange.Get(MyMovie).SelectFrame(CurrentOver.Sprite.CurrentFrame);
                        }
                        else
                        {
                            LocalChange.Get(MyMovie).SelectedFrame = CurrentOver.Sprite.CurrentFrame;
                        }
                    }
                    // A drag starts only if the clicked frame ended up as the primary selected
                    // frame.
                    if (CurrentOver.Sprite.CurrentFrame == LocalChange.Get(MyMovie).SelectedFrame)
                    {

                        int X = e.X;
                        int Y = e.Y;
                        if (CurrentOver.Sprite.CurrentFrame != null)
                        {
                            double X1 = (X - (MyBorder / 2)) * (100 / (double)Zoom);
                            double Y1 = (Y - (MyBorder / 2)) * (100 / (double)Zoom);
                            LastOffset = new HCPoint(Tools.RoundDouble(X1 - CurrentOver.Sprite.CurrentFrame.X), Tools.RoundDouble(Y1 - CurrentOver.Sprite.CurrentFrame.Y));
                        }
                        else
                        {
                            LastOffset = new HCPoint(0, 0);
                        }
                        if (MyMovie.SnapToGrid && CurrentOver.Type != GrabType.Angle)
                        {
                            ToSnap(ref X, ref Y);
                        }
                        LastGrab = new HCPoint(X, Y);
                        Grabbed = true;
                    }
                }
                else
                {
                    bool Add = SolbeRia.Utilities.KeyboardInfo.IsAddPressed;
                    // Remove applies only when add is not also held, so add wins when both
                    // modifiers are pressed.
                    bool Remove = !Add && SolbeRia.Utilities.KeyboardInfo.IsRemovePressed;
                    bool Selected = false;
                    // The selection is only cleared when no modifier is held.
                    if (!Add && !Remove && LocalChange.Get(MyMovie).SelectedFrame != null)
                    {
                        Selected = true;
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                    }
                    // Clicking empty space starts a rubber-band selection from this point. Without
                    // a modifier, the current selection is cleared first.
                    EndGrab = new HCPoint(e.X, e.Y);
                    StartGrab = new HCPoint(EndGrab.X, EndGrab.Y);
                    GrabbedSelection = true;
                    // A repaint is only needed when a selection was cleared.
                    if (Selected)
                    {
                        Invalidate();
                    }
                }
                Rendering = true;
            }
            // The base handler runs after the mode is set.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Ends whichever mode is active, then on a right click opens a context menu. Drawing is
        /// held off until the end.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            // Held off until after the base handler, so ending a guide drag or a selection draws
            // once.
            Rendering = false;
            if (GrabbedGuide)
            {
                GrabbedGuide = false;
                if (Parent != null)
                {
                    // The visible part of the parent, in this control's coordinates. A guide
                    // released outside it is removed from the scene.
                    HCRectangle VirtualBounds = new HCRectangle(-Left, -Top, Parent.Bounds.Width, Parent.Bounds.Height);
                    // The guide's position in control pixels. Example: value 100 at zoom 200 with
                    // border 800 gives 600.
                    double G = (MyBorder / 2) + CurrentGuideOver.Value * (Zoom / 100d);
                    if (CurrentGuideOver.Vertical)
                    {
                        // A guide dropped outside the visible area of the parent is removed, so
                        // dragging a guide back off the canvas deletes it.
                        if (G < VirtualBounds.Left || G > VirtualBounds.Right)
                        {
                            MyMovie.CurrentScene.RemoveGuide(CurrentGuideOver);
                            CurrentGuideOver = null;
                        }
                    }
                    else
                    {
                        if (G < VirtualBounds.Top || G > VirtualBounds.Bottom)
                        {
                            MyMovie.CurrentScene.RemoveGuide(CurrentGuideOver);
                            CurrentGuideOver = null;
                        }
                    }
                }
            }
            else if (GrabbedSelection)
            {
                GrabbedSelection = false;
                EndGrab = new HCPoint(e.X, e.Y);
                // GetSelection reads the modifiers at release time, not at press time.
                GetSelection();
                Invalidate();
            }
            // Cleared separately, since a guide or selection release never sets Grabbed.
            if (Grabbed)
            {
                Grabbed = false;
                Invalidate();
            }
            // The menu belongs to the selected frame, not to whatever is under the mouse. With a
            // selected frame that is not a script and whose item is missing from the library, no
            // menu is shown.
            if (e.Button == MouseButtons.Right)
            {
                if (LocalChange.Get(MyMovie).SelectedFrame != null && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
                {
                    // The library lookup by item name decides whether the frame menu can open.
                    if (MyMovie.Library[LocalChange.Get(MyMovie).SelectedFrame.Parent.ItemName] != null)
                    {
                        Sprite S = LocalChange.Get(MyMovie).SelectedFrame.Parent;
                        Layer L = S.Parent;
                        int Index = -1;
                        // Index is the sprite's position in its layer; index 0 counts as the
                        // front.
                        for (int i = 0; i < L.Count; i++)
                        {
                            if (S == L[i])
                            {
                                Index = i;
                                break;
                            }
                        }
                        // These indices follow the AddItem order in the constructor: 2
                        // MoveToFront, 3 MoveForward, 4 MoveBackward, 5 MoveToBack, 9 Visible, 10
                        // Transition. Reordering the menu items changes which ones these lines
                        // affect.
                        MyMenu[2].Visible = Index != 0;
                        MyMenu[3].Visible = Index > 1;
                        MyMenu[4].Visible = Index < L.Count - 2;
                        MyMenu[5].Visible = !(Index == L.Count - 1);
                        // Check marks show the primary frame's Visible and Transition flags, which
                        // the menu actions then flip for all selected frames.
                        MyMenu[9].Checked = LocalChange.Get(MyMovie).SelectedFrame.Visible;
                        MyMenu[10].Checked = LocalChange.Get(MyMovie).SelectedFrame.Transition;
                        // The menu opens at the click point in this control's coordinates.
                        Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(e.X, e.Y));
                    }
                }
                else
                {
                    // Right-clicking with nothing selected offers only EditMovie.
                    Controls.HostForm.ShowPopup(MyMovieMenu, this, new HCPoint(e.X, e.Y));
                }
            }
            base.OnMouseUp(e);
            // Drawing resumes after the base handler, covering every path above.
            Rendering = true;
        }
        /// <summary>
        /// Adds or removes every frame inside the rubber band and returns true if any matched.
        /// Remove applies only when remove is held without add.
        /// </summary>
        private bool GetSelection()
        {
            bool Found = false;
            // A rectangle with zero width or height selects nothing. Otherwise the corners are
            // swapped so the rectangle is built from the top-left whichever way it was dragged.
            if (StartGrab.X != EndGrab.X && StartGrab.Y != EndGrab.Y)
            {
                // Add wins when both modifiers are held, matching OnMouseDown.
                bool Remove = !SolbeRia.Utilities.KeyboardInfo.IsAddPressed && SolbeRia.Utilities.KeyboardInfo.IsRemovePressed;
                if (StartGrab.X > EndGrab.X)
                {
                    int Temp = StartGrab.X;
                    StartGrab.X = EndGrab.X;
                    EndGrab.X = Temp;
                }
                if (StartGrab.Y > EndGrab.Y)
                {
                    int Temp = StartGrab.Y;
                    StartGrab.Y = EndGrab.Y;
                    EndGrab.Y = Temp;
                }
                // Built in control pixels; IsFrameInSelection tests the sprite against it.
                HCRectangle Check = new HCRectangle(StartGrab.X, StartGrab.Y, EndGrab.X - StartGrab.X, EndGrab.Y - StartGrab.Y);
                for (int i = 0; i < MyMovie.CurrentScene.LayerCount; i++)
                {
                    Layer L = MyMovie.CurrentScene[i];
                    // Locked layers are skipped entirely, including their unlocked sprites.
                    if (!L.Lock)
                    {
                        for (int j = 0; j < L.Count; j++)
                        {
                            Sprite S = L[j];
                            // Locked layers, locked sprites and hidden sprites are skipped, so
                            // rubber-band selection never picks them.
                            if (!S.Lock && !S.Hidden)
                            {
                                // IsFrameInSelection returns the sprite's frame inside the
                                // rectangle, or null.
                                Frame F = S.IsFrameInSelection(Check);
                                if (F != null)
                                {
                                    if (Remove)
                                    {
                                        LocalChange.Get(MyMovie).DeselectFrame(F);
                                    }
                                    else
                                    {
                                        LocalChange.Get(MyMovie).SelectFrame(F);
                                    }
                                    Found = true;
                                }
                            }
                        }
                    }
                }
            }
            return Found;
        }
        #region IControl Events
        /// <summary>
        /// Opens the editor for a double click. Hover is checked again from the last move, since
        /// the press of the double click may have changed the selection.
        /// </summary>
        public override bool OnDoubleClick()
        {
            // The null argument is fine, since CheckMove works from the position alone.
            CheckMove(null, LastMove.X, LastMove.Y);

            // The second click of a double click opens the editor only when it lands on the frame
            // that was already selected. A double click on empty space clears the selection and
            // opens the editor.
            ITimelineFrame LastOver = LocalChange.Get(MyMovie).SelectedFrame;
            // A double click on a sprite selects it if needed, but only opens the editor when the
            // same frame was already selected.
            if (CurrentOver != null && CurrentOver.Type != GrabType.None && CurrentOver.Sprite != null)
            {
                if (LastOver != CurrentOver.Sprite.CurrentFrame)
                {
                    LocalChange.Get(MyMovie).SelectedFrame = CurrentOver.Sprite.CurrentFrame;
                }
                ITimelineFrame NextOver = LocalChange.Get(MyMovie).SelectedFrame;
                // The editor also opens only when the frame's item is found in the library.
                if (LastOver == NextOver && NextOver != null && NextOver.Parent != null && MyMovie.Library[NextOver.Parent.ItemName] != null)
                {
                    if (OnEdit != null)
                    {
                        OnEdit();
                    }
                }
            }
            else
            {
                // Clearing the selection first means OnEdit opens with no frame selected.
                LocalChange.Get(MyMovie).SelectedFrame = null;
                if (OnEdit != null)
                {
                    OnEdit();
                }
            }
            // Always reports the double click as handled.
            return true;
        }

        /// <summary>
        /// Handles both popup menus. Visible and Transition are applied here with undo; the rest
        /// either call the edit methods above or raise events for the host.
        /// </summary>
        private void OnMenuPress(object Sender, string NewId)
        {
            switch (NewId)
            {
                // Flipping Visible for all selected frames uses the primary frame's value, so
                // mixed selections all end up the same.
                case "Visible":
                    if (LocalChange.Get(MyMovie).SelectedFrame != null)
                    {
                        ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                        // The new visibility is the opposite of the primary selected frame's
                        // value, applied to every selected frame.
                        bool Visible = LocalChange.Get(MyMovie).SelectedFrame.Visible;
                        LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Visible");
                        for (int i = 0; i < Frames.Length; i++)
                        {
                            Frames[i].Visible = !Visible;
                        }
                        // Refresh both resizes and repaints.
                        Refresh();
                    }
                    break;
                // Same rule as Visible: the primary frame's flag is inverted and applied to all
                // selected frames.
                case "Transition":
                    if (LocalChange.Get(MyMovie).SelectedFrame != null)
                    {
                        ITimelineFrame[] Frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                        bool Transition = LocalChange.Get(MyMovie).SelectedFrame.Transition;
                        LocalChange.Get(MyMovie).Undo.ChangeProperty((object[])Frames, "Transition");
                        for (int i = 0; i < Frames.Length; i++)
                        {
                            Frames[i].Transition = !Transition;
                        }
                        Refresh();
                    }
                    break;
                // These ids only raise events; the host does the work.
                case "Transform":
                    if (OnTransform != null)
                    {
                        OnTransform();
                    }
                    break;
                case "Duplicate":
                    if (OnDuplicate != null)
                    {
                        OnDuplicate();
                    }
                    break;
                case "Delete":
                    if (OnDelete != null)
                    {
                        OnDelete();
                    }
                    break;
                case "Edit":
                    if (OnEdit != null)
                    {
                        OnEdit();
                    }
                    break;
                case "EditMovie":
                    if (OnEditMovie != null)
                    {
                        OnEditMovie();
                    }
                    break;
                // The four reorder ids share one event and are told apart by NewId.
                case "MoveForward":
                case "MoveBackward":
                case "MoveToFront":
                case "MoveToBack":
                    if (OnMoveSprite != null)
                    {
                        // The same id string comes back to the listener.
                        OnMoveSprite(NewId);
                    }
                    break;
                // Flip and Reset run directly and work only with a selection.
                case "FlipHorizontal":
                    FlipH();
                    break;
                case "FlipVertical":
                    FlipV();
                    break;
                // Reset records two undo entries, see Reset.
                case "Reset":
                    Reset();
                    break;
            }
        }

        #endregion

        #region IControl Members
        /// <summary>
        /// Paints the workspace around the movie, the movie at the current time, then the drop
        /// preview or guide line, and the rubber band on top.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            // The movie is drawn inside the border. The workspace colour fills the control only
            // when the repaint area reaches outside the movie.
            HCRectangle Bounds = new HCRectangle(MyBorder / 2, MyBorder / 2, Size.Width - MyBorder, Size.Height - MyBorder);
            //Outsides
            if (!Bounds.Contains(e.Clip))
            {
                e.Graphics.FillFlatRectangle(ArtColors.AppWorkspaceBrush, new HCRectangle(0, 0, Width, Height));
            }

            // The current time from the editing state and Grabbed are passed to the holder's
            // Render; the movie is drawn into Bounds.
            MyMovie.Render(e.Graphics, Bounds, LocalChange.Get(MyMovie).Time, null, Grabbed, false, true, true, null);

            if (MyShowDrop)
            {
                // The preview is the item's default size zoomed and centred on the point. Example:
                // 100 by 50 at zoom 200 draws a 200 by 100 box starting 100 left and 50 up.
                float Z = Zoom / 100f;
                e.Graphics.DrawRectangle(ArtTools.DropPen, new HCRectangle(MyDropPoint.X - (int)(Z * MyDropSize.Width * 0.5f), MyDropPoint.Y - (int)(Z * MyDropSize.Height * 0.5f), (int)(Z * MyDropSize.Width), (int)(Z * MyDropSize.Height)));
            }
            else if (ShowDropGuide)
            {
                if (MyDropGuideVertical)
                {
                    // The preview guide spans the whole control, border included.
                    e.Graphics.DrawLine(IconColors.DarkGreenPen, MyDropPoint.X, 0, MyDropPoint.X, Height);
                }
                else
                {
                    e.Graphics.DrawLine(IconColors.DarkGreenPen, 0, MyDropPoint.Y, Width, MyDropPoint.Y);
                }
            }
            // Drawn last, over the movie, from StartGrab to EndGrab in control pixels.
            if (GrabbedSelection)
            {
                // Each edge is drawn twice, with a backing pen and then the main pen, so the
                // rubber band stays visible on any background.
                e.Graphics.DrawLine(ArtColors.GrabBackPen, StartGrab.X, StartGrab.Y, EndGrab.X, StartGrab.Y);
                e.Graphics.DrawLine(ArtColors.GrabPen, StartGrab.X, StartGrab.Y, EndGrab.X, StartGrab.Y);

                e.Graphics.DrawLine(ArtColors.GrabBackPen, StartGrab.X, StartGrab.Y, StartGrab.X, EndGrab.Y);
                e.Graphics.DrawLine(ArtColors.GrabPen, StartGrab.X, StartGrab.Y, StartGrab.X, EndGrab.Y);

                e.Graphics.DrawLine(ArtColors.GrabBackPen, EndGrab.X, StartGrab.Y, EndGrab.X, EndGrab.Y);
                e.Graphics.DrawLine(ArtColors.GrabPen, EndGrab.X, StartGrab.Y, EndGrab.X, EndGrab.Y);

                e.Graphics.DrawLine(ArtColors.GrabBackPen, StartGrab.X, EndGrab.Y, EndGrab.X, EndGrab.Y);
                e.Graphics.DrawLine(ArtColors.GrabPen, StartGrab.X, EndGrab.Y, EndGrab.X, EndGrab.Y);

            }
        }
        #endregion

        /// <summary>
        /// Returns true only for duplicate and the move keys. Sizing, rotation and delete run but
        /// still return false. Nothing runs without a selected frame.
        /// </summary>
        public bool RunShortcut(string NewId)
        {
            // Every shortcut needs a selected frame; without one, nothing runs and false comes
            // back.
            if (LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                switch (NewId)
                {
                    case "Duplicate":
                        if (OnDuplicate != null)
                        {
                            OnDuplicate();
                        }
                        return true;
                    case "MoveLeft":
                        // With grid snapping on, arrows move one grid step, and the fast variants
                        // move a single unit for fine adjustment. Without snapping, arrows move 1
                        // unit and fast moves 5.
                        if (MyMovie.SnapToGrid)
                        {
                            MoveLeft(MyMovie.GridSize);
                        }
                        else
                        {
                            MoveLeft(1);
                        }
                        return true;
                    case "MoveRight":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveRight(MyMovie.GridSize);
                        }
                        else
                        {
                            MoveRight(1);
                        }
                        return true;
                    case "MoveUp":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveUp(MyMovie.GridSize);
                        }
                        else
                        {
                            MoveUp(1);
                        }
                        return true;
                    case "MoveDown":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveDown(MyMovie.GridSize);
                        }
                        else
                        {
                            MoveDown(1);
                        }
                        return true;
                    case "MoveFastLeft":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveLeft(1);
                        }
                        else
                        {
                            MoveLeft(5);
                        }
                        return true;
                    case "MoveFastRight":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveRight(1);
                        }
                        else
                        {
                            MoveRight(5);
                        }
                        return true;
                    case "MoveFastUp":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveUp(1);
                        }
                        else
                        {
                            MoveUp(5);
                        }
                        return true;
                    case "MoveFastDown":
                        if (MyMovie.SnapToGrid)
                        {
                            MoveDown(1);
                        }
                        else
                        {
                            MoveDown(5);
                        }
                        return true;
                    // Sizing steps are 0.01 of scale per key press, through MoveSize.
                    case "IncreaseWidth":
                        MoveSize(1, 0);
                        break;
                    case "DecreaseWidth":
                        MoveSize(-1, 0);
                        break;
                    case "IncreaseHeight":
                        MoveSize(0, 1);
                        break;
                    case "DecreaseHeight":
                        MoveSize(0, -1);
                        break;
                    // One degree per press.
                    case "RotateClockwise":
                        TurnRight(1);
                        break;
                    case "RotateAnticlockwise":
                        TurnLeft(1);
                        break;
                    // Delete returns false even though it ran.
                    case "Delete":
                        if (OnDelete != null)
                        {
                            OnDelete();
                        }
                        break;
                }
            }
            // Reached by all shortcuts that use break and by unknown ids.
            return false;
        }
        /// <summary>
        /// Tells the host which key groups this control takes, based on whether a frame is
        /// selected.
        /// </summary>
        public KeyControlTypes AllowedKeyTypes
        {
            get
            {
                // With a frame selected, the editor accepts most keys for its shortcuts. Otherwise
                // it defers to a key-aware parent, or accepts letters only.
                if (LocalChange.Get(MyMovie).SelectedFrame != null)
                {
                    return KeyControlTypes.Letter | KeyControlTypes.Math | KeyControlTypes.Symbol | KeyControlTypes.Punctuation;
                }
                else
                {
                    // A parent that also handles keys decides for the editor when nothing is
                    // selected.
                    if (Parent != null && Parent is IKeyControl)
                    {
                        return ((IKeyControl)Parent).AllowedKeyTypes;
                    }
                    else
                    {
                        return KeyControlTypes.Letter;
                    }
                }
            }
        }
    }
}
