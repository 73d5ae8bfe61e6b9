/*
 * Hosts the timeline editing tab: a panel manager holds four edit panels for the layer timeline,
 * the library, the movie canvas and the property editor, and the constructor wires their events to
 * handlers here. SetTimeline loads one timeline into all these views. After that, toolbar ids,
 * shortcuts, library actions and static GlobalChange notifications funnel into OnToolBarSelect,
 * AddToTimeline and SetPropertyObject. Per-movie state such as the current time, the selected
 * layer and the selected frame is read and written through LocalChange.Get on the loaded movie.
 * Most edits switch Rendering off, broadcast a change, select the result, mark the document
 * unsaved and then switch Rendering back on.
 */
namespace JalveVel.Forms
{
    using QuataRex.Controls;
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;
    using SolbeRia.Menus;
    using System;
    using System.Collections.Generic;
    using QuataRex;
    using QuataRex.Animation;
    using QuataRex.CustomValues;
    using QuataRex.VectorDrawing;
    using JalveVel.Controls;
    using QuataRex.Utilities;
    using Math = System.Math;

    /// <summary>
    /// Derives from MultiTabControl and uses its Search, CustomEdit, CustomChoice, ScriptEdit,
    /// Import and Rendering members. It overrides the toolbar, shortcut, library-selection and
    /// property hooks so that the host form can drive it.
    /// </summary>
    internal class TimelineTab : MultiTabControl
    {
        /// <summary>
        /// Static, so every TimelineTab shares one popup instance and its OnSelect list.
        /// MyShapesPopup_OnSelect therefore checks Visible, so that only the shown tab adds a
        /// shape. Dispose removes this instance's handler so the popup stops calling a closed tab.
        /// </summary>
        private static ShapesPopup MyShapesPopup = new ShapesPopup();
        private PanelManager MyPanelManager = new PanelManager("Timeline");
        private EditPanel MyPanelTimeLine = new EditPanel();
        private EditPanel MyPanelLibrary = new EditPanel();
        private EditPanel MyPanelProperties = new EditPanel();
        private EditPanel MyPanelMovie = new EditPanel();
        private RulerControl MyScrollMovie = new RulerControl();
        private TimelineScroll MyScrollTimeLine = new TimelineScroll();
        private PropertyTitle MyPropertyTitle = new PropertyTitle();
        private ScrollControl MyScrollProperties = new ScrollControl(false);
        private ScrollControl MyScrollLibrary = new ScrollControl(false);
        private MovieEditor MyMovie = new MovieEditor();
        private PopupMenu SortMenu = new PopupMenu();
        private PropertyEditor MyProperties = new PropertyEditor();
        private LibraryViewer MyLibrary = new LibraryViewer(false);
        /// <summary>
        /// MyTimeline and MyParentMovie stay null until SetTimeline runs. Handlers such as
        /// MyLibrary_OnInUse, AddToTimeline and the import methods dereference them, so those paths
        /// expect a timeline to be loaded first.
        /// </summary>
        private Timeline MyTimeline;
        private PanelZoom ZoomLabel;
        private Movie MyParentMovie;
        /// <summary>
        /// Last horizontal timeline scroll offset reported by MyScrollTimeLine_OnScroll. It is kept
        /// so the TimelineTime notification can redraw the panel header at the same offset.
        /// </summary>
        private int TimelineScrollOffsetX = 0;
        /// <summary>
        /// Remembered property-editor scroll positions, keyed by the edited object's ToString().
        /// Objects whose ToString() results are equal share one entry, and entries are never
        /// removed here.
        /// </summary>
        private Dictionary<string, HCPoint> MyPropertyScrollPositions = new Dictionary<string, HCPoint>();

        /// <summary>
        /// Loads a timeline into every view of the tab, and NewTimeline is dereferenced, so it must
        /// be non-null. Passing the timeline that is already loaded does nothing, which keeps
        /// scroll, time and property state intact. The undo history goes to the property editor
        /// first. Then the movie editor loads the timeline data, the timeline control is pointed at
        /// the same movie, and the property panel and library switch to the new timeline and movie.
        /// </summary>
        public void SetTimeline(Timeline NewTimeline, Movie NewMovie)
        {
            if (NewTimeline != MyTimeline)
            {
                // Undo
                MyProperties.SetUndoHistory(LocalChange.Get(NewTimeline.TimelineData).Undo);
                MyTimeline = NewTimeline;
                MyParentMovie = NewMovie;
                MyMovie.Load(NewTimeline.TimelineData);
                ZoomLabel.Text = new LangText(MyMovie.Movie.Zoom + "%");
                MyScrollTimeLine.TimeLine.Movie = MyMovie.Movie;
                MyScrollTimeLine.TimeLine.Refresh();
                SetPropertyObject(NewTimeline, NewMovie.Library.GetName(NewTimeline));
                MyLibrary.Library = NewMovie.Library;
                // Broadcast so that GlobalChange_OnItemChanged refreshes the library viewer with
                // the library that was just assigned.
                GlobalChange.ChangeItem("Library");
                // Timeline
                MyTimeline.TimelineData.MoveToTime(MyTimeline.TimelineData.LastFrame);
                MyScrollTimeLine.ScrollToTime();
                // Converts the movie's stored ZoomX and ZoomY percentages into scroll positions,
                // the inverse of MyScrollMovie_OnUserChanged. For example, ZoomX 50 with
                // HorizontalMax 1000 gives a scroll value of 500.
                MyScrollMovie.HorizontalValue = (int)Math.Round((MyMovie.Movie.ZoomX / 100) * MyScrollMovie.HorizontalMax);
                MyScrollMovie.VerticalValue = (int)Math.Round((MyMovie.Movie.ZoomY / 100) * MyScrollMovie.VerticalMax);
            }
        }

        /// <summary>
        /// Logs the query, switches the host form to the Search tab with the query, and then
        /// returns whatever the base search reports.
        /// </summary>
        public override int Search(string Query)
        {
            System.Console.WriteLine("Search Timeline " + Query);
            Controls.HostForm.ShowTab("Search", Query);
            return base.Search(Query);
        }

        /// <summary>
        /// Stores the scroll position as a percentage of the scroll range so that SetTimeline can
        /// restore it later. HorizontalValue 250 of HorizontalMax 1000 stores ZoomX 25. Both values
        /// are cast to double, so the fraction is not truncated to zero by integer division.
        /// </summary>
        private void MyScrollMovie_OnUserChanged(object Value)
        {
            MyMovie.Movie.ZoomX = 100 * ((double)MyScrollMovie.HorizontalValue / (double)MyScrollMovie.HorizontalMax);
            MyMovie.Movie.ZoomY = 100 * ((double)MyScrollMovie.VerticalValue / (double)MyScrollMovie.VerticalMax);
        }

        public ISceneHolder Movie
        {
            get { return MyMovie.Movie; }
        }

        /// <summary>
        /// Builds the layout and wires every event. Dispose removes the same handlers, so any
        /// subscription added here needs a matching removal there.
        /// </summary>
        public TimelineTab()
        {
            // The panel manager is the tab's only direct child, and OnResize keeps it the same
            // size as the tab.
            Controls.Add(MyPanelManager);
            // The panel manager receives the four panels in this order: timeline, library, movie,
            // properties.
            MyPanelManager.SetControls(MyPanelTimeLine, MyPanelLibrary, MyPanelMovie, MyPanelProperties);

            // Timeline panel
            MyPanelTimeLine.Control = MyScrollTimeLine;
            MyPanelTimeLine.Text = new LangText("~Timeline");
            MyPanelTimeLine.AddButton("AddLayer", "~LayerHelp", new Drawable(Icons.Layer));
            MyPanelTimeLine.OnSelect += new VString(MyPanelSelect);
            MyPanelTimeLine.OnTime += new VObjectInt(MyPanelTimeLine_OnTime);
            // Draws the timeline header at scroll offset 0 and time 0, before any timeline has
            // been loaded.
            MyPanelTimeLine.ShowTimeline(0, 0, MyMovie.Movie.Speed);

            // Movie panel
            MyPanelMovie.Control = MyScrollMovie;
            MyPanelMovie.AddRepeatButton("ZoomPlus", "~ZoomPlusHelp", new Drawable(Icons.Plus));
            // AddZoom returns the label that SetTimeline and every movie zoom case in
            // OnToolBarSelect rewrite as the zoom percentage.
            ZoomLabel = MyPanelMovie.AddZoom(true, false);
            ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
            MyPanelMovie.AddRepeatButton("ZoomMinus", "~ZoomMinusHelp", new Drawable(Icons.Minus));
            // Both the movie panel and the property panel route button ids through
            // MyPanelMovie_OnSelect to OnToolBarSelect, so their ids share that method's switch.
            MyPanelMovie.OnSelect += new VString(MyPanelMovie_OnSelect);
            MyPanelProperties.OnSelect += new VString(MyPanelMovie_OnSelect);

            // Add Properties panel   
            MyPanelProperties.Control = MyScrollProperties;
            MyPanelProperties.TitleControl = MyPropertyTitle;
            MyPanelProperties.Text = new LangText("~Properties");
            MyPanelProperties.AddButton("EditMovie", "~EditMovie", new Drawable(Icons.Movie));
            MyPanelProperties.AddSpacer();
            MyPanelProperties.AddButton("EditTimeline", "~EditTimeline", new Drawable(Icons.TimelineShape));

            // Add Library panel   
            MyPanelLibrary.Control = MyScrollLibrary;
            MyPanelLibrary.Text = new LangText("~Library");
            MyPanelLibrary.AddButton("AddFolder", "~Folder", "~FolderHelp", new Drawable(Icons.Layer));
            MyPanelLibrary.AddButton("Import", "~Import", "~ImportHelp", new Drawable(Icons.Open));
            // The menu item ids double as toolbar ids. Choosing one calls OnToolBarSelect with
            // SortAlphabetically, SortType or SortNone, which saves the choice and re-sorts the
            // library.
            SortMenu.AddItem(new HCMenuItem("~SortAlphabetically", "SortAlphabetically", Drawable.None, new VObjectString(OnToolBarSelect)));
            SortMenu.AddItem(new HCMenuItem("~SortType", "SortType", Drawable.None, new VObjectString(OnToolBarSelect)));
            SortMenu.AddItem(new HCMenuItem("~SortNone", "SortNone", Drawable.None, new VObjectString(OnToolBarSelect)));
            MyPanelLibrary.AddMenu("Sort", "~SortHelp", new Drawable(Icons.Preferences), SortMenu);
            // Ticks the sort item that matches the saved setting before the menu is first shown.
            UpdateSort();
            MyPanelLibrary.OnSelect += new VString(MyPanelSelect);

            // Add movie editor work space
            MyMovie.OnMove += new VIntInt(MyMovie_OnMove);
            MyMovie.OnMoveScroll += new VIntIntInt(MyMovie_OnMoveScroll);
            MyScrollLibrary.Bars = ScrollControlBars.Vertical;
            MyScrollLibrary.Control = MyLibrary;
            // Library viewer events connect adding sprites, editing, property display, deletion,
            // in-use checks and scroll-to-item to the handlers below.
            MyLibrary.OnAddSprite += MyLibrary_OnAddSprite;
            // Library property requests go straight to SetPropertyObject, whose object-and-string
            // parameters match the event.
            MyLibrary.OnEditProperties += SetPropertyObject;
            MyLibrary.OnEdit += MyLibrary_OnEdit;
            MyLibrary.OnDelete += MyLibrary_OnDelete;
            MyLibrary.OnInUse += MyLibrary_OnInUse;
            MyScrollMovie.AutoCenter = true;
            MyScrollMovie.Control = MyMovie;
            MyScrollMovie.OnUserChanged += MyScrollMovie_OnUserChanged;

            // Properties
            MyScrollProperties.Bars = ScrollControlBars.Horizontal | ScrollControlBars.Vertical;
            MyScrollProperties.Control = MyProperties;
            MyProperties.OnSetScroll += MyProperties_OnSetScroll;
            MyProperties.OnGetScroll += MyProperties_OnGetScroll;

            // TimeLine Scroll
            MyScrollTimeLine.OnEditSprite += MyScrollTimeLine_OnEditSprite;
            MyScrollTimeLine.OnEditFrame += MyScrollTimeLine_OnEditFrame;
            MyScrollTimeLine.OnDropLibraryItem += MyScrollTimeLine_OnDropLibraryItem;
            MyScrollTimeLine.TimeLine.Refresh();
            MyScrollTimeLine.OnScroll += MyScrollTimeLine_OnScroll;

            // Properties Editor
            MyProperties.OnCustomChoice += MyProperties_OnCustomChoice;
            MyProperties.OnCustomEdit += MyProperties_OnCustomEdit;
            MyProperties.OnScriptEdit += MyProperties_OnScriptEdit;
            MyLibrary.OnShow += MyLibrary_OnShow;

            // GlobalChange
            GlobalChange.OnItemChanged += GlobalChange_OnItemChanged;
            GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
            MyMovie.OnDelete += MyMovie_OnDelete;
            MyMovie.OnDuplicate += MyMovie_OnDuplicate;
            MyMovie.OnTransform += MyMovie_OnTransform;
            MyMovie.OnEdit += MyMovie_OnEdit;
            MyMovie.OnEditMovie += MyMovie_OnEditMovie;
            MyMovie.OnMoveSprite += MyMovie_OnMoveSprite;
            MyMovie.OnDropSprite += MyMovie_OnDropSprite;
            // Syncs the timeline panel's frame width with the scroll control's zoom. The timeline
            // zoom cases in OnToolBarSelect keep the two values equal afterwards.
            MyPanelTimeLine.FrameZoom = MyScrollTimeLine.Zoom;
            // Shapes popup
            MyShapesPopup.OnSelect += MyShapesPopup_OnSelect;

            // Records that the tab was opened, under the platform code followed by Timeline.
            Tools.Track(Tools.PlatformCode + "Timeline");
        }

        /// <summary>
        /// Removes each handler added in the constructor before base disposal. A newly built
        /// delegate with the same target and method compares equal to the original, so -= with a
        /// fresh instance removes the original subscription. This matters most for the static
        /// GlobalChange events and the static shapes popup, which would otherwise keep this tab
        /// reachable and keep calling it.
        /// </summary>
        public override void Dispose()
        {
            this.MyPanelTimeLine.OnSelect -= new VString(this.MyPanelSelect);
            this.MyPanelTimeLine.OnTime -= new VObjectInt(this.MyPanelTimeLine_OnTime);
            this.MyPanelMovie.OnSelect -= new VString(this.MyPanelMovie_OnSelect);
            this.MyPanelProperties.OnSelect -= new VString(this.MyPanelMovie_OnSelect);
            this.MyPanelLibrary.OnSelect -= new VString(this.MyPanelSelect);
            this.MyMovie.OnMove -= new VIntInt(this.MyMovie_OnMove);
            this.MyMovie.OnMoveScroll -= new VIntIntInt(this.MyMovie_OnMoveScroll);
            this.MyLibrary.OnAddSprite -= new VObjectString(this.MyLibrary_OnAddSprite);
            this.MyLibrary.OnEditProperties -= new VObjectString(this.SetPropertyObject);
            this.MyLibrary.OnEdit -= new VObjectString(this.MyLibrary_OnEdit);
            this.MyLibrary.OnDelete -= new VObject(this.MyLibrary_OnDelete);
            this.MyLibrary.OnInUse -= new BoolObject(this.MyLibrary_OnInUse);
            this.MyScrollMovie.OnUserChanged -= new VObject(this.MyScrollMovie_OnUserChanged);
            this.MyProperties.OnSetScroll -= new VEmpty(this.MyProperties_OnSetScroll);
            this.MyProperties.OnGetScroll -= new VEmpty(this.MyProperties_OnGetScroll);
            this.MyScrollTimeLine.OnEditSprite -= new VSprite(this.MyScrollTimeLine_OnEditSprite);
            this.MyScrollTimeLine.OnEditFrame -= new VEmpty(this.MyScrollTimeLine_OnEditFrame);
            this.MyScrollTimeLine.OnDropLibraryItem -= new VObjectObject(this.MyScrollTimeLine_OnDropLibraryItem);
            this.MyScrollTimeLine.OnScroll -= new VInt(this.MyScrollTimeLine_OnScroll);
            this.MyProperties.OnCustomChoice -= new StringArrayString(this.MyProperties_OnCustomChoice);
            this.MyProperties.OnCustomEdit -= new ObjectObject(this.MyProperties_OnCustomEdit);
            this.MyProperties.OnScriptEdit -= new VObjectStringStringParse(this.MyProperties_OnScriptEdit);
            this.MyLibrary.OnShow -= new VNestItem(this.MyLibrary_OnShow);
            GlobalChange.OnItemChanged -= new VString(this.GlobalChange_OnItemChanged);
            GlobalChange.OnValueChanged -= new VObjectString(this.GlobalChange_OnValueChanged);
            this.MyMovie.OnDelete -= new VEmpty(this.MyMovie_OnDelete);
            this.MyMovie.OnDuplicate -= new VEmpty(this.MyMovie_OnDuplicate);
            this.MyMovie.OnTransform -= new VEmpty(this.MyMovie_OnTransform);
            this.MyMovie.OnEdit -= new VEmpty(this.MyMovie_OnEdit);
            this.MyMovie.OnEditMovie -= new VEmpty(this.MyMovie_OnEditMovie);
            this.MyMovie.OnMoveSprite -= new VString(this.MyMovie_OnMoveSprite);
            this.MyMovie.OnDropSprite -= new VStringIntInt(this.MyMovie_OnDropSprite);
            MyShapesPopup.OnSelect -= new VObjectString(this.MyShapesPopup_OnSelect);

            base.Dispose();
        }

        /// <summary>
        /// Adds the shape chosen in the shared popup. Value2 is parsed as a Symbols member name, so
        /// an unknown name makes Enum.Parse throw. With Rendering off, the shape goes into the
        /// library's current folder, the library is refreshed, the shape is selected with the
        /// rename flag, the document is marked unsaved, and the shape opens in the property panel.
        /// </summary>
        private void MyShapesPopup_OnSelect(object Value1, string Value2)
        {
            if (Visible)
            {
                Console.WriteLine("Add Shape " + Value2);
                string Id = null;
                Shape NewShape = MyMovie.Movie.Library.AddSymbol((Symbols)System.Enum.Parse(typeof(Symbols), Value2), out Id);
                NewShape.Folder = MyLibrary.CurrentFolderName;
                // Done
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                MyLibrary.Select(NewShape, true);
                LocalChange.Saved = false;
                SetPropertyObject(NewShape, Id);
                Rendering = true;
            }
        }

        /// <summary>
        /// Library edit requests are passed to the base CustomEdit; the name argument is not used.
        /// </summary>
        private void MyLibrary_OnEdit(object Value1, string Value2)
        {
            base.CustomEdit(Value1);
        }

        public override void SelectLibrary(object NewObject, bool Rename)
        {
            MyLibrary.Select(NewObject, Rename);
        }

        /// <summary>
        /// Lets code outside the tab show an object and its id in this tab's property panel.
        /// </summary>
        public override void SetProperty(object NewObject, string NewName)
        {
            SetPropertyObject(NewObject, NewName);
        }

        private void MyProperties_OnScriptEdit(object NewOwner, string NewOwnerName, string NewEvent, TextBoxParseTypes ParseType)
        {
            ScriptEdit(NewOwner, NewOwnerName, NewEvent, ParseType);
        }

        /// <summary>
        /// Sets the movie's current time from the panel header, then scrolls the timeline so that
        /// time is in view.
        /// </summary>
        private void MyPanelTimeLine_OnTime(object Value1, int Value2)
        {
            LocalChange.Get(MyMovie.Movie).Time = Value2;
            MyScrollTimeLine.ScrollToTime();
        }

        /// <summary>
        /// Stores the scroll offset and redraws the header at the current time, so the time marks
        /// follow the scrolled frames.
        /// </summary>
        private void MyScrollTimeLine_OnScroll(int Value)
        {
            TimelineScrollOffsetX = Value;
            MyPanelTimeLine.ShowTimeline(TimelineScrollOffsetX, LocalChange.Get(MyMovie.Movie).Time, MyMovie.Movie.Speed);
        }

        /// <summary>
        /// Reads the saved library sort id, defaulting to SortNone, and checks only the menu item
        /// whose Id matches it. If the setting holds an id that no item has, every item stays
        /// unchecked.
        /// </summary>
        private void UpdateSort()
        {
            string User = SoftwareSettings.GetString("LibarySort", "SortNone");
            for (int X = 0; X < SortMenu.Count; X++)
            {
                SortMenu[X].Checked = SortMenu[X].Id == User;
            }
        }

        #region Event Handling

        /// <summary>
        /// Shows the loaded timeline itself in the property panel, with its library id as the title
        /// id.
        /// </summary>
        private void MyMovie_OnEditMovie()
        {
            SetPropertyObject(MyTimeline, MyMovie.Movie.Library.FindId(MyTimeline));
        }

        /// <summary>
        /// A library item dropped on the timeline control is resolved to its name in the parent
        /// movie's library and added like a library add. Value1 is passed through, so when it is a
        /// Sprite the new sprite goes directly after it.
        /// </summary>
        private void MyScrollTimeLine_OnDropLibraryItem(object Value1, object Value2)
        {
            string Name = MyParentMovie.Library.GetName((ILibraryItem)Value2);
            MyLibrary_OnAddSprite(Value1, Name);
        }

        /// <summary>
        /// Answers the library viewer's in-use query by asking the parent movie about the item.
        /// Value must be an ILibraryItem, or the cast throws.
        /// </summary>
        private bool MyLibrary_OnInUse(object Value)
        {
            ILibraryItem Item = (ILibraryItem)Value;
            return MyParentMovie.InUse(Item, false);
        }

        /// <summary>
        /// Restores the scroll position saved for the object that the property editor now shows. A
        /// null object, or an object with no saved entry, starts at 0,0. It pairs with
        /// MyProperties_OnSetScroll, which saves under the same ToString() key.
        /// </summary>
        private void MyProperties_OnGetScroll()
        {
            if (MyProperties.GetObject() == null)
            {
                MyScrollProperties.HorizontalValue = 0;
                MyScrollProperties.VerticalValue = 0;
            }
            else
            {
                string Key = MyProperties.GetObject().ToString();
                if (MyPropertyScrollPositions.ContainsKey(Key))
                {
                    HCPoint P = MyPropertyScrollPositions[Key];
                    MyScrollProperties.HorizontalValue = P.X;
                    MyScrollProperties.VerticalValue = P.Y;
                }
                else
                {
                    MyScrollProperties.HorizontalValue = 0;
                    MyScrollProperties.VerticalValue = 0;
                }
            }
        }

        /// <summary>
        /// Saves the current scroll offsets for the object being shown, adding the key on first use
        /// and overwriting it later. Nothing is saved while the editor holds no object.
        /// </summary>
        private void MyProperties_OnSetScroll()
        {
            if (MyProperties.GetObject() != null)
            {
                string Key = MyProperties.GetObject().ToString();
                HCPoint P = new HCPoint(MyScrollProperties.HorizontalValue, MyScrollProperties.VerticalValue);
                if (!MyPropertyScrollPositions.ContainsKey(Key))
                {
                    MyPropertyScrollPositions.Add(Key, P);
                }
                else
                {
                    MyPropertyScrollPositions[Key] = P;
                }
            }
        }

        /// <summary>
        /// Shows the library item that a sprite was made from, looked up by the sprite's ItemName.
        /// If the library no longer has that name, the panel falls back to the loaded timeline.
        /// </summary>
        private void MyScrollTimeLine_OnEditSprite(Sprite NewSprite)
        {
            // Find original sprite in library
            ILibraryItem Item = MyParentMovie.Library[NewSprite.ItemName];
            if (Item != null)
            {
                SetPropertyObject(Item, NewSprite.ItemName);
            }
            else
            {
                SetPropertyObject(MyTimeline, MyMovie.Movie.Library.FindId(MyTimeline));
            }
        }

        /// <summary>
        /// With no selected frame the timeline is shown. Otherwise the selected frame is shown,
        /// with its time as the title id.
        /// </summary>
        private void MyScrollTimeLine_OnEditFrame()
        {
            if (LocalChange.Get(MyMovie.Movie).SelectedFrame == null)
            {
                SetPropertyObject(MyTimeline, MyMovie.Movie.Library.FindId(MyTimeline));
            }
            else
            {
                SetPropertyObject(LocalChange.Get(MyMovie.Movie).SelectedFrame, LocalChange.Get(MyMovie.Movie).SelectedFrame.Time.ToString());
            }
        }

        /// <summary>
        /// Forwards scroll movement from the movie editor to the ruler control that hosts it.
        /// </summary>
        private void MyMovie_OnMoveScroll(int Value1, int Value2, int Value3)
        {
            MyScrollMovie.MoveScroll(Value1, Value2, Value3);
        }

        /// <summary>
        /// Forwards pointer movement on the canvas to the ruler so its markers follow the pointer.
        /// </summary>
        private void MyMovie_OnMove(int Value1, int Value2)
        {
            MyScrollMovie.MovePointer(Value1, Value2);
        }

        private void MyPanelMovie_OnSelect(string Value1)
        {
            OnToolBarSelect(null, Value1);
        }

        /// <summary>
        /// A sprite dropped onto the canvas is added at the drop coordinates with no sprite to
        /// follow, so it is inserted at index 0 of the layer.
        /// </summary>
        private void MyMovie_OnDropSprite(string Value1, int Value2, int Value3)
        {
            AddToTimeline(Value1, Value2, Value3, null);
        }

        /// <summary>
        /// Scrolls the library so the given item's bounds are visible.
        /// </summary>
        private void MyLibrary_OnShow(NestItem Item)
        {
            MyScrollLibrary.ShowBox(Item.Bounds);
        }

        /// <summary>
        /// Timeline and library panel buttons route here; OnToolBarSelect handles the id with no
        /// source object.
        /// </summary>
        private void MyPanelSelect(string Value1)
        {
            OnToolBarSelect(null, Value1);
        }

        private object MyProperties_OnCustomEdit(object Value)
        {
            return base.CustomEdit(Value);
        }

        private string[] MyProperties_OnCustomChoice(string Value1)
        {
            return base.CustomChoice(Value1);
        }

        /// <summary>
        /// Chooses what the property panel shows when the canvas asks to edit. With no selected
        /// frame it shows the parent timeline of the loaded data. Otherwise, the first request
        /// shows the library item behind the frame's sprite. A second request, while that item is
        /// already shown, switches to the frame itself, titled with its time. If the sprite's item
        /// is not in the library, nothing changes.
        /// </summary>
        private void MyMovie_OnEdit()
        {
            if (LocalChange.Get(MyMovie.Movie).SelectedFrame == null)
            {
                SetPropertyObject(((TimelineData)MyMovie.Movie).ParentTimeline, null);
                return;
            }
            ILibraryItem Item = MyParentMovie.Library[LocalChange.Get(MyMovie.Movie).SelectedFrame.Parent.ItemName];
            if (Item != null)
            {
                if (MyProperties.GetObject() != Item)
                {
                    SetPropertyObject(Item, LocalChange.Get(MyMovie.Movie).SelectedFrame.Parent.ItemName);
                }
                else
                {
                    SetPropertyObject(LocalChange.Get(MyMovie.Movie).SelectedFrame, LocalChange.Get(MyMovie.Movie).SelectedFrame.Time.ToString());
                }
            }
        }

        /// <summary>
        /// Canvas reorder requests are carried out by the timeline control, which holds the sprite
        /// order within layers.
        /// </summary>
        private void MyMovie_OnMoveSprite(string Value1)
        {
            MyScrollTimeLine.TimeLine.MoveSprite(Value1);
        }

        private void MyMovie_OnDelete()
        {
            MyScrollTimeLine.TimeLine.DeleteFrame();
        }

        private void MyMovie_OnTransform()
        {
            Transform();
        }

        private void MyMovie_OnDuplicate()
        {
            MyScrollTimeLine.TimeLine.Duplicate();
        }

        #endregion

        #region Property Editor

        /// <summary>
        /// Central way to change what the property panel and its title show; most handlers in this
        /// class end here. Rendering is off during the update and back on at the end. The editor
        /// reloads only when the object differs from the one it holds, so a repeat call with the
        /// same object only refreshes the title and keeps the editor's state. Script editing is
        /// disabled when the loaded movie is an animation.
        /// </summary>
        private void SetPropertyObject(object Value1, string NewId)
        {
            Rendering = false;
            MyProperties.AllowScript = !Movie.IsAnimation;
            if (MyProperties.GetObject() != Value1)
            {
                MyProperties.SetObject(Value1, NewId, MyMovie.Movie.Library);
            }
            // A null object clears the title's name, id and icon.
            if (Value1 == null)
            {
                MyPropertyTitle.Name = new LangText();
                MyPropertyTitle.Id = null;
                MyPropertyTitle.Icon = Drawable.None;
            }
            else
            {
                MyPropertyTitle.Id = NewId;
                // Objects that implement IEditableObject supply their own icon and name. Any other
                // type is titled by a language key made of a tilde and its type name, so a Frame
                // gives ~Frame, and it gets no icon.
                if (Value1 is IEditableObject)
                {
                    MyPropertyTitle.Icon = ((IEditableObject)Value1).GetEditorImage();
                    MyPropertyTitle.Name = ((IEditableObject)Value1).GetEditorName();
                }
                else
                {
                    MyPropertyTitle.Name = new LangText("~" + Value1.GetType().Name);
                    MyPropertyTitle.Icon = Drawable.None;
                }
            }
            MyPropertyTitle.Invalidate();
            Rendering = true;
        }

        /// <summary>
        /// When the deleted library item is the one in the property panel, the panel falls back to
        /// the loaded timeline and no longer shows the removed item.
        /// </summary>
        private void MyLibrary_OnDelete(object Value)
        {
            if (MyProperties.GetObject() == Value)
            {
                SetPropertyObject(MyTimeline, MyMovie.Movie.Library.FindId(MyTimeline));
            }
        }

        #endregion

        #region GlobalChange

        /// <summary>
        /// Reacts to value changes broadcast through GlobalChange. A change to the currently
        /// selected frame moves the selection rectangle. Guide and GuideDrag values move the
        /// matching guide on the ruler. Any other value is ignored.
        /// </summary>
        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            if (Value1 != null && Value1 == LocalChange.Get(MyMovie.Movie).SelectedFrame)
            {
                ITimelineFrame Frame = LocalChange.Get(MyMovie.Movie).SelectedFrame;
                // Hidden frames and script frames get an empty rectangle. Otherwise the rectangle
                // is centred on the frame's X,Y and is 100 units times its zoom: X 300 with ZoomX
                // 2 gives left 200 and width 200.
                if (Frame == null || Frame.Hidden || Frame.IsScript)
                {
                    MyScrollMovie.MoveSelected(new HCRectangleD(0, 0, 0, 0));
                }
                else
                {
                    MyScrollMovie.MoveSelected(new HCRectangleD((float)(Frame.X - (Frame.ZoomX * 50)), (float)(Frame.Y - (Frame.ZoomY * 50)),
                    (float)(Frame.ZoomX * 100), (float)(Frame.ZoomY * 100)));
                }
                // If the panel already shows this frame, setting it again keeps the editor and
                // refreshes the title from the changed frame.
                if (MyProperties.GetObject() == Value1)
                {
                    SetPropertyObject(Value1, ((ITimelineFrame)Value1).Time.ToString());
                }
            }
            else if (Value1 is Guide)
            {
                Guide G = (Guide)Value1;
                MyScrollMovie.MoveGuide(G);
            }
            else if (Value1 is GuideDrag)
            {
                GuideDrag G = (GuideDrag)Value1;
                MyScrollMovie.MoveGuide(G);
            }
        }

        /// <summary>
        /// Handles named broadcasts. Library refreshes the viewer. TimelineTime copies the current
        /// time into the loaded timeline's LastFrame, which SetTimeline later restores, and redraws
        /// the header at the remembered scroll offset. TimelineSelectedFrame shows the frame, or
        /// the timeline when there is no frame or it is hidden, and moves the selection rectangle
        /// with the same centre-and-size rule as GlobalChange_OnValueChanged. Saved and unknown
        /// names do nothing.
        /// </summary>
        private void GlobalChange_OnItemChanged(string Value1)
        {
            switch (Value1)
            {
                case "Library":
                    MyLibrary.Refresh();
                    break;
                case "TimelineTime":
                    MyTimeline.TimelineData.LastFrame = LocalChange.Get(MyMovie.Movie).Time;
                    MyPanelTimeLine.ShowTimeline(TimelineScrollOffsetX, LocalChange.Get(MyMovie.Movie).Time, MyMovie.Movie.Speed);
                    break;
                case "TimelineSelectedFrame":
                    ITimelineFrame Frame = LocalChange.Get(MyMovie.Movie).SelectedFrame;
                    if (Frame == null || Frame.Hidden)
                    {
                        SetPropertyObject(MyTimeline, MyMovie.Movie.Library.FindId(MyTimeline));
                        MyScrollMovie.MoveSelected(new HCRectangleD(0, 0, 0, 0));
                    }
                    else
                    {
                        SetPropertyObject(Frame, Frame.Time.ToString());
                        MyScrollMovie.MoveSelected(new HCRectangleD((float)(Frame.X - (Frame.ZoomX * 50)), (float)(Frame.Y - (Frame.ZoomY * 50)),
                        (float)(Frame.ZoomX * 100), (float)(Frame.ZoomY * 100)));
                    }
                    break;
                case "Saved":
                    break;
            }
        }

        /// <summary>
        /// Places a new sprite at the centre of the visible canvas, in movie units: the ruler's
        /// centre minus half the editor border, scaled by 100 divided by the zoom. With centre 400,
        /// border 100 and zoom 200, that gives (400 - 50) * 0.5 = 175. A Sprite in Value1 is passed
        /// on as the sprite to insert after.
        /// </summary>
        private void MyLibrary_OnAddSprite(object Value1, string Value2)
        {
            int X = (int)((MyScrollMovie.HorizontalCenter - MyMovie.Border / 2) * (100f / MyMovie.Zoom));
            int Y = (int)((MyScrollMovie.VerticalCenter - MyMovie.Border / 2) * (100f / MyMovie.Zoom));
            if (Value1 is Sprite)
            {
                AddToTimeline(Value2, X, Y, (Sprite)Value1);
            }
            else
            {
                AddToTimeline(Value2, X, Y, null);
            }
        }

        #endregion

        #region Add Library Items to Timeline

        /// <summary>
        /// Creates a sprite for the named library item, with one visible frame at the current time,
        /// and inserts it into a usable layer. It records the insertion for undo and selects the
        /// new frame. Names that are not in the library are ignored. Errors are caught and reported
        /// with the step marker, and Rendering is switched back on afterwards.
        /// </summary>
        private void AddToTimeline(string NewName, int X, int Y, Sprite Before)
        {
            // Where holds the last step reached, and it is appended to the error report so that a
            // failure can be placed between markers A and E.
            string Where = "A";
            Rendering = false;
            try
            {
                ILibraryItem Old = MyParentMovie.Library[NewName];
                if (Old != null)
                {
                    Where = "B";
                    if (Old.Type == LibraryItemTypes.Timeline)
                    {
                        Where = "C";
                        // Timeline items are checked against the parent movie and the current
                        // timeline data before being nested. A refused timeline shows the
                        // ErrorTimelineInfinite message, and nothing is added.
                        if (!TimelineLoopChecker.AllowAddTimeline(((TimelineData)MyMovie.Movie).ParentMovie, ((Timeline)Old), (TimelineData)MyMovie.Movie))
                        {
                            Where = "D";
                            // Rendering is restored here because this return skips the Rendering =
                            // true at the end of the method.
                            Rendering = true;
                            MessageForm.Show(this, Lang.Get("ErrorTimelineInfinite", NewName), Lang.Get("Timeline"), Icons.Timeline, MessageBoxButtons.Close);
                            return;
                        }
                    }
                    Where = "E";
                    Scene Scene = MyMovie.Movie.CurrentScene;
                    // Get current layer
                    Layer MyLayer = LocalChange.Get(MyMovie.Movie).SelectedLayer;
                    // If nothing selected make sure selected layer is not locked
                    if (MyLayer == null || MyLayer.Lock)
                    {
                        // A missing or locked selected layer is replaced. The loop does not break,
                        // so each unlocked layer overwrites the previous one, and the unlocked
                        // layer with the highest index ends up selected.
                        MyLayer = null;
                        for (int L = 0; L < Scene.LayerCount; L++)
                        {
                            if (!Scene[L].Lock)
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedLayer = Scene[L];
                                MyLayer = LocalChange.Get(MyMovie.Movie).SelectedLayer;
                            }
                        }
                        // When every layer is locked or the scene has no layers, a new layer is
                        // added, the frame selection is cleared, and the scene's layer at index 0
                        // becomes selected.
                        if (MyLayer == null)
                        {
                            MyMovie.AddLayer();
                            LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                            LocalChange.Get(MyMovie.Movie).SelectedLayer = Scene[0];
                            MyLayer = LocalChange.Get(MyMovie.Movie).SelectedLayer;
                        }
                    }
                    // Make sprite
                    Sprite MySprite = new Sprite(MyLayer);
                    MySprite.ItemName = NewName;
                    Frame MyFrame = new Frame(MySprite);
                    // The frame starts at the movie's current time at the given X,Y, which the
                    // selection rectangle elsewhere treats as the frame's centre.
                    MyFrame.Time = LocalChange.Get(MyMovie.Movie).Time;
                    MyFrame.X = X;
                    MyFrame.Y = Y;
                    MyFrame.Visible = true;
                    // Scale item, size - fit to 100 pixel movies
                    double Size = 100;
                    // Size is the base that zoom is measured against. With snapping on, it becomes
                    // a multiple of GridSize, so grids of 20 or 25 keep it at 100.
                    if (MyMovie.Movie.SnapToGrid)
                    {
                        Size = MyMovie.Movie.GridSize * Tools.RoundDouble(Size / MyMovie.Movie.GridSize);
                    }
                    int HO = 0;
                    int VO = 0;
                    // Zoom makes the sprite appear at the item's default size: with Size 100, a
                    // 200x50 item gives ZoomX 2 and ZoomY 0.5. HO and VO are half the size modulo
                    // the grid, computed as integers, and offset a snapped centre. Without an item
                    // the size is 100, so a grid of 30 gives 50 % 30 = 20.
                    if (Old != null)
                    {
                        MyFrame.ZoomX = Old.DefaultSize.Width / Size;
                        MyFrame.ZoomY = Old.DefaultSize.Height / Size;
                        HO = (Old.DefaultSize.Width / 2) % MyMovie.Movie.GridSize;
                        VO = (Old.DefaultSize.Height / 2) % MyMovie.Movie.GridSize;
                    }
                    else
                    {
                        MyFrame.ZoomX = 100 / Size;
                        MyFrame.ZoomY = 100 / Size;
                        HO = (100 / 2) % MyMovie.Movie.GridSize;
                        VO = (100 / 2) % MyMovie.Movie.GridSize;
                    }
                    // Set number
                    if (MyMovie.Movie.SnapToGrid)
                    {
                        // Snapping rounds the centre to a grid multiple, then adds the half-size
                        // offset so that the left and top edges land on grid lines. With grid 30,
                        // width 200 and X 180: X stays 180, adding 100 % 30 = 10 gives 190, and
                        // 190 minus half the width (100) is 90, a grid line.
                        MyFrame.X = MyMovie.Movie.GridSize * Tools.RoundDouble(MyFrame.X / MyMovie.Movie.GridSize);
                        MyFrame.Y = MyMovie.Movie.GridSize * Tools.RoundDouble(MyFrame.Y / MyMovie.Movie.GridSize);
                        MyFrame.X += HO;
                        MyFrame.Y += VO;
                    }
                    MySprite.AddFrame(MyFrame);
                    // Find where to insert the sprite
                    int InsertIndex = 0;
                    // The sprite goes to index 0 unless Before is found in the layer, in which
                    // case it goes directly after Before. A Before that is not in this layer also
                    // leaves index 0.
                    if (Before != null)
                    {
                        for (int S = 0; S < MyLayer.Count; S++)
                        {
                            if (MyLayer[S] == Before)
                            {
                                InsertIndex = S + 1;
                                break;
                            }
                        }
                    }
                    MyLayer.AddSprite(InsertIndex, MySprite);
                    // Sort runs after insertion. The undo item records the layer, index and sprite
                    // so the insertion can be reversed.
                    MySprite.Sort();
                    // Undo
                    LocalChange.Get(MyMovie.Movie).Undo.AddItem(MyLayer, InsertIndex, MySprite);
                    // Selecting the new frame and then focusing the editor lets keyboard shortcuts
                    // act on the new sprite straight away.
                    LocalChange.Get(MyMovie.Movie).SelectedFrame = MyFrame;
                    LocalChange.Saved = false;
                    MyMovie.Focus();  // Used for keyboard editing frames
                }
            }
            catch (Exception ex)
            {
                // The exception and step marker are tracked and not rethrown, so execution
                // continues to the Rendering reset below.
                Tools.TrackError("TEMP Add To Timeline " + ex.ToString() + " " + Where);
            }
            Rendering = true;
        }

        #endregion

        #region Short Cuts

        /// <summary>
        /// Arrow keys and Shift with comma or period are forwarded to the movie editor as move and
        /// rotate commands. The method still returns false for them, because the chain below does
        /// not match those keys. The second chain handles timeline length, image paste and sprite
        /// order, and returns true when it acts.
        /// </summary>
        public override bool RunShortcut(ShortcutKey keyData)
        {
            if (keyData == ShortcutKey.Left)
            {
                MyMovie.RunShortcut("MoveLeft");
            }
            else if (keyData == ShortcutKey.Right)
            {
                MyMovie.RunShortcut("MoveRight");
            }
            else if (keyData == ShortcutKey.Up)
            {
                MyMovie.RunShortcut("MoveUp");
            }
            else if (keyData == ShortcutKey.Down)
            {
                MyMovie.RunShortcut("MoveDown");
            }
            else if (keyData == ShortcutKey.ShiftComma)
            {
                MyMovie.RunShortcut("RotateAnticlockwise");
            }
            else if (keyData == ShortcutKey.ShiftPeriod)
            {
                MyMovie.RunShortcut("RotateClockwise");
            }

            // Add time line
            if (keyData == ShortcutKey.ControlRight)
            {
                // Ctrl+Right and Ctrl+Left lengthen or shorten the timeline through the scroll
                // control, and report the key as handled.
                MyScrollTimeLine.IncreaseTime();
                return true;
            }
            else if (keyData == ShortcutKey.ControlLeft)
            {
                MyScrollTimeLine.DecreaseTime();
                return true;
            }
            // Paste as Image
            else if (keyData == ShortcutKey.ControlV)
            {
                // Paste
                if (HCClipboard.ContainsImage())
                {
                    // A clipboard image goes into the library, the viewer is refreshed, and the
                    // new image is selected for renaming. The picture is disposed after AddImage.
                    // Any exception is swallowed and the key still counts as handled. Without an
                    // image on the clipboard, the key falls through to return false.
                    try
                    {
                        HCImage NewPicture = HCClipboard.GetImage();
                        BitmapItem NewImage = MyMovie.Movie.Library.AddImage(NewPicture, null);
                        NewPicture.Dispose();
                        GlobalChange.ChangeItem("Library");
                        MyLibrary.Select(NewImage, true);
                        return true;
                    }
                    catch { }
                    return true;
                }
            }
            // Sprite order
            else if (keyData == ShortcutKey.ControlPlus)
            {
                // Ctrl+Plus and Ctrl+Minus move the selected sprite forward or backward in order.
                // They are consumed only while a frame is selected.
                if (LocalChange.Get(MyMovie.Movie).SelectedFrame != null)
                {
                    MyScrollTimeLine.TimeLine.MoveSprite("Move Forward");
                    return true;
                }
            }
            else if (keyData == ShortcutKey.ControlMinus)
            {
                if (LocalChange.Get(MyMovie.Movie).SelectedFrame != null)
                {
                    MyScrollTimeLine.TimeLine.MoveSprite("Move Backward");
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// The library folder the viewer has open; new items created in this tab are placed in it.
        /// </summary>
        public override string CurrentFolderName
        {
            get { return MyLibrary.CurrentFolderName; }
        }

        /// <summary>
        /// Single dispatcher for ids from the panels, the sort menu and other callers; unknown ids
        /// do nothing. Any exception is caught and tracked together with the id, so a failing
        /// action does not propagate to the caller.
        /// </summary>
        public override void OnToolBarSelect(object Value1, string NewId)
        {
            try
            {
                switch (NewId)
                {
                    // Movie
                    case "EditMovie":
                        // EditMovie switches the host form to the Movie tab.
                        Parent.Controls.HostForm.ShowTab("Movie", null);
                        break;
                    // Shapes
                    case "Shapes":
                        ShowShapes();
                        break;
                    // Import
                    case "Import":
                        Import();
                        break;
                    // Undo/Redo
                    case "Undo":
                        // Undo returns the object it affected, and an array is reduced to its
                        // first element. A Movie or frame is shown in the property panel with no
                        // id. A frame becomes selected only when it is neither locked nor hidden.
                        // For a layer, sprite or FrameScripts result, the movie editor picks the
                        // next frame to select. The editor is refreshed and the tab invalidated
                        // before Rendering comes back on.
                        Rendering = false;
                        object O = LocalChange.Get(MyMovie.Movie).Undo.RunUndo();
                        if (O is object[] && ((object[])O).Length > 0) O = ((object[])O)[0];
                        if (O is Movie || O is ITimelineFrame)
                        {
                            SetPropertyObject(O, null);
                            if (O is ITimelineFrame)
                            {
                                if (!((ITimelineFrame)O).Locked && !((ITimelineFrame)O).Hidden)
                                {
                                    LocalChange.Get(MyMovie.Movie).SelectedFrame = (ITimelineFrame)O;
                                }
                                else
                                {
                                    LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                                }
                            }
                            else
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                            }
                        }
                        else if (O is Layer)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((Layer)O);
                        }
                        else if (O is Sprite)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((Sprite)O);
                        }
                        else if (O is FrameScripts)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((FrameScripts)O);
                        }
                        MyMovie.Refresh();
                        base.Invalidate();
                        Rendering = true;
                        break;
                    case "Redo":
                        Rendering = false;
                        // Redo handles Movie, frame, Sprite and FrameScripts results the same way
                        // that Undo does.
                        object O2 = LocalChange.Get(MyMovie.Movie).Undo.RunRedo();
                        if (O2 is object[] && ((object[])O2).Length > 0) O2 = ((object[])O2)[0];
                        if (O2 is Movie || O2 is ITimelineFrame)
                        {
                            SetPropertyObject(O2, null);
                            if (O2 is ITimelineFrame)
                            {
                                if (!((ITimelineFrame)O2).Locked && !((ITimelineFrame)O2).Hidden)
                                {
                                    LocalChange.Get(MyMovie.Movie).SelectedFrame = (ITimelineFrame)O2;
                                }
                                else
                                {
                                    LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                                }
                            }
                            else
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                            }
                        }
                        else if (O2 is Sprite)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((Sprite)O2);
                        }
                        else if (O2 is FrameScripts)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((FrameScripts)O2);
                        }
                        MyMovie.Refresh();
                        base.Invalidate();
                        Rendering = true;
                        break;
                    // Timeline
                    case "AddTimeline":
                        AddTimeline();
                        break;
                    case "EditTimeline":
                        SetPropertyObject(MyTimeline, MyMovie.Movie.Library.FindId(MyTimeline));
                        break;
                    case "TimelineZoomPlus":
                        // Timeline zoom steps by 2, from 2 up to 16: at 14, Plus gives 16, and at
                        // 16 Plus does nothing. The panel's FrameZoom is kept equal to the scroll
                        // control's zoom.
                        if (MyScrollTimeLine.Zoom < 16)
                        {
                            Rendering = false;
                            MyScrollTimeLine.Zoom += 2;
                            MyPanelTimeLine.FrameZoom = MyScrollTimeLine.Zoom;
                            Rendering = true;
                        }
                        break;
                    case "TimelineZoomMinus":
                        if (MyScrollTimeLine.Zoom > 2)
                        {
                            Rendering = false;
                            MyScrollTimeLine.Zoom -= 2;
                            MyPanelTimeLine.FrameZoom = MyScrollTimeLine.Zoom;
                            Rendering = true;
                        }
                        break;
                    // Zoom
                    case "Zoom20":
                    case "Zoom50":
                    case "Zoom100":
                    case "Zoom200":
                    case "Zoom400":
                        Rendering = false;
                        // The zoom percentage comes from the id itself, taking the characters
                        // after Zoom, so Zoom200 sets 200.
                        MyMovie.Zoom = Tools.ToInt(NewId.Substring(4));
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    case "ZoomFitWidth":
                        Rendering = false;
                        // Fit-width centres the view horizontally. It sets the largest
                        // whole-percent zoom at which the movie's width fits the ruler width minus
                        // the vertical scroll bar and 4 pixels. An 800-pixel ruler, a 17-pixel bar
                        // and a 550-wide movie give floor(77900 / 550) = 141.
                        MyScrollMovie.HorizontalValue = MyScrollMovie.HorizontalMax / 2;
                        int NewZoom = (int)Math.Floor(100.0 * ((double)(MyScrollMovie.Width - SystemInformation.VerticalScrollBarWidth - 4)) / (double)MyMovie.Movie.Width);
                        MyMovie.Zoom = NewZoom;
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    case "ZoomFitHeight":
                        Rendering = false;
                        // Fit-height applies the same rule to the heights, subtracting the
                        // horizontal scroll bar's height.
                        MyScrollMovie.VerticalValue = MyScrollMovie.VerticalMax / 2;
                        int NewZoom1 = (int)Math.Floor(100.0 * ((double)(MyScrollMovie.Height - SystemInformation.HorizontalScrollBarHeight - 4)) / (double)MyMovie.Movie.Height);
                        MyMovie.Zoom = NewZoom1;
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    case "ZoomFitAll":
                        Rendering = false;
                        // Fit-all centres both ways and takes the smaller of the two fit
                        // percentages, so the whole movie is visible: a width fit of 141.6 and a
                        // height fit of 120.4 give 120.
                        MyScrollMovie.HorizontalValue = MyScrollMovie.HorizontalMax / 2;
                        MyScrollMovie.VerticalValue = MyScrollMovie.VerticalMax / 2;
                        int NewZoom2 = (int)Math.Floor(Math.Min(
                            100.0 * ((double)(MyScrollMovie.Width - SystemInformation.VerticalScrollBarWidth - 4)) / (double)MyMovie.Movie.Width,
                     100.0 * ((double)(MyScrollMovie.Height - SystemInformation.HorizontalScrollBarHeight - 4)) / (double)MyMovie.Movie.Height));
                        MyMovie.Zoom = NewZoom2;
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    case "ZoomPlus":
                        // Plus adds 10 and rounds to a multiple of 10, using Math.Round's default
                        // rule of rounding halves to even: 100 gives 110, while 35 gives 4.5,
                        // which rounds to 4, so 40. It runs only while the zoom is below 400.
                        if (MyMovie.Zoom < 400)
                        {
                            Rendering = false;
                            MyMovie.Zoom = 10 * (int)Math.Round(((MyMovie.Zoom + 10) / 10.0));
                            MyScrollMovie.Invalidate();
                            ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                            Rendering = true;
                        }
                        break;
                    case "ZoomMinus":
                        // Minus subtracts 10 with the same rounding: 35 gives 2.5, which rounds to
                        // 2, so 20. It runs only while the zoom is above 20.
                        if (MyMovie.Zoom > 20)
                        {
                            Rendering = false;
                            MyMovie.Zoom = 10 * (int)Math.Round(((MyMovie.Zoom - 10) / 10.0));
                            MyScrollMovie.Invalidate();
                            ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                            Rendering = true;
                        }
                        break;
                    // Layer
                    case "Drawing":
                        // Creates drawing data for the loaded movie holding one drawing layer,
                        // named with the Shape language string plus 1. The data gets a new drawing
                        // name from the parent library and is added through AddDrawing.
                        string Name = MyParentMovie.Library.GetNewDrawingName();
                        DrawingData NewData = new DrawingData(MyMovie.Movie);
                        DrawingLayer NewLayer = new DrawingLayer();
                        NewLayer.Name = Lang.Get("Shape") + "1";
                        NewLayer.Refresh();
                        NewData.Add(NewLayer);
                        AddDrawing(NewData, Name);
                        break;
                    case "AddLayer":
                        // A new layer becomes the selected layer both in the movie state and in
                        // the timeline control.
                        Layer L = MyMovie.AddLayer();
                        LocalChange.Get(MyMovie.Movie).SelectedLayer = L;
                        MyScrollTimeLine.SelectLayer(L, true);
                        break;
                    case "AddImage":
                        AddImage();
                        break;
                    case "AddGIF":
                        AddGIF();
                        break;
                    case "AddCursor":
                        AddCursor();
                        break;
                    case "AddSound":
                        AddSound();
                        break;
                    case "AddText":
                        AddText();
                        break;
                    case "AddTextBox":
                        AddTextBox();
                        break;
                    case "AddInputText":
                        AddInputText();
                        break;
                    case "AddInputMultilineText":
                        AddInputMultilineText();
                        break;
                    case "AddInputPassword":
                        AddInputPassword();
                        break;
                    case "AddInputHidden":
                        AddInputHidden();
                        break;
                    case "AddInputSelect":
                        AddInputSelect();
                        break;
                    case "AddInputSlider":
                        AddInputSlider();
                        break;
                    case "AddLink":
                        AddLink();
                        break;
                    case "AddLine":
                        AddLine();
                        break;
                    case "AddHotSpot":
                        AddHotSpot();
                        break;
                    case "AddCanvas":
                        AddCanvas();
                        break;
                    case "AddInputCheckbox":
                        AddInputCheckbox();
                        break;
                    case "AddInputOption":
                        AddInputOption();
                        break;
                    case "AddButton":
                        AddButton();
                        break;
                    case "AddToggleButton":
                        AddToggleButton();
                        break;
                    case "AddYouTube":
                        AddYouTube();
                        break;
                    case "AddVimeo":
                        AddVimeo();
                        break;
                    case "AddImageViewer":
                        AddImageViewer();
                        break;
                    case "AddImageSequence":
                        AddImageSequence();
                        break;
                    case "AddHTML":
                        AddHTML();
                        break;
                    case "AddVideo":
                        AddVideo();
                        break;
                    case "AddImageGrid":
                        AddImageGrid();
                        break;
                    case "AddPage":
                        AddPage();
                        break;
                    case "AddFolder":
                        // A new folder is selected with the rename flag set, and the document is
                        // marked unsaved.
                        LibraryFolder F = MyParentMovie.Library.AddFolder();
                        Rendering = false;
                        GlobalChange.ChangeItem("Library");
                        MyLibrary.Select(F, true);
                        LocalChange.Saved = false;
                        Rendering = true;
                        break;
                    case "Grid":
                        // Grid and guide settings open as modal dialogs owned by this tab's form.
                        MovieGridForm.Create(MyMovie.Movie).ShowDialog((HCForm)FindForm());
                        break;
                    case "Guides":
                        GuideForm.Create(MyMovie.Movie).ShowDialog((HCForm)FindForm());
                        break;
                    case "ClearGuides":
                        MyMovie.Movie.CurrentScene.ClearGuides();
                        break;
                    case "Transform":
                        Transform();
                        break;
                    case "TimelineEnd":
                        MyScrollTimeLine.GoToEnd();
                        break;
                    case "TimelineStart":
                        MyScrollTimeLine.GoToStart();
                        break;
                    case "TimelineForward":
                        MyScrollTimeLine.GoForward();
                        break;
                    case "TimelineBackward":
                        MyScrollTimeLine.GoBackward();
                        break;
                    case "AlignTops":
                        // Alignment commands act on the loaded movie; AlignItems decides which
                        // frames they move.
                        AlignItems.AlignTops(MyMovie.Movie);
                        break;
                    case "AlignLefts":
                        AlignItems.AlignLefts(MyMovie.Movie);
                        break;
                    case "AlignRights":
                        AlignItems.AlignRights(MyMovie.Movie);
                        break;
                    case "AlignBottoms":
                        AlignItems.AlignBottoms(MyMovie.Movie);
                        break;
                    case "AlignVCenters":
                        AlignItems.AlignVCenters(MyMovie.Movie);
                        break;
                    case "AlignHCenters":
                        AlignItems.AlignHCenters(MyMovie.Movie);
                        break;
                    case "AlignHeights":
                        AlignItems.AlignHeights(MyMovie.Movie);
                        break;
                    case "AlignWidths":
                        AlignItems.AlignWidths(MyMovie.Movie);
                        break;
                    case "AlignSize":
                        AlignItems.AlignSizes(MyMovie.Movie);
                        break;
                    case "AlignSpaceH":
                        AlignItems.AlignSpaceH(MyMovie.Movie);
                        break;
                    case "AlignSpaceV":
                        AlignItems.AlignSpaceV(MyMovie.Movie);
                        break;
                    case "AlignSpaceCentersH":
                        AlignItems.AlignSpaceCentersH(MyMovie.Movie);
                        break;
                    case "AlignSpaceCentersV":
                        AlignItems.AlignSpaceCentersV(MyMovie.Movie);
                        break;
                    case "AlignCenterH":
                        AlignItems.AlignCenterH(MyMovie.Movie);
                        break;
                    case "AlignCenterV":
                        AlignItems.AlignCenterV(MyMovie.Movie);
                        break;
                    case "SelectNone":
                        LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                        break;
                    case "SelectAll":
                        SelectAll();
                        break;
                    case "SortNone":
                    case "SortType":
                    case "SortAlphabetically":
                        // The chosen sort is saved, and the menu ticks updated, only when it
                        // differs from the stored one. The library is sorted either way, and when
                        // Sort returns true the Library broadcast refreshes the viewer.
                        if (SoftwareSettings.GetString("LibarySort", "SortNone") != NewId)
                        {
                            SoftwareSettings.SetString("LibarySort", NewId);
                            SoftwareSettings.Save();
                            UpdateSort();
                        }
                        if (MyParentMovie.Library.Sort())
                        {
                            GlobalChange.ChangeItem("Library");
                        }
                        break;
                    case "CSSFile":
                        AddCSSFile();
                        break;
                    case "XMLFile":
                        AddXMLFile();
                        break;
                    case "ScriptFile":
                        AddScriptFile();
                        break;
                }
            }
            catch (Exception ex)
            {
                Tools.TrackError("MainMenu " + ex.ToString() + "," + NewId);
            }
        }


        /// <summary>
        /// Creates an input checkbox item with the first argument true and files it in the current
        /// library folder. With Rendering off, it then refreshes the library, selects the item with
        /// the rename flag, marks the document unsaved and opens the item in the property panel.
        /// Most of the Add methods that follow keep this same order.
        /// </summary>
        private void AddInputCheckbox()
        {
            string Id = null;
            InputCheckbox NewCheckbox = MyMovie.Movie.Library.AddInputCheckbox(true, out Id);
            NewCheckbox.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewCheckbox, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewCheckbox, Id);
            Rendering = true;
        }

        /// <summary>
        /// Option inputs come back as InputCheckbox objects and follow the same steps.
        /// </summary>
        private void AddInputOption()
        {
            string Id = null;
            InputCheckbox NewCheckbox = MyMovie.Movie.Library.AddInputOption(true, out Id);
            NewCheckbox.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewCheckbox, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewCheckbox, Id);
            Rendering = true;
        }

        /// <summary>
        /// Video, image grid, HTML, select and slider items are created in the loaded movie's
        /// library, passing only the out id, and follow the shared sequence.
        /// </summary>
        private void AddVideo()
        {
            string Id = null;
            Video NewVideo = MyMovie.Movie.Library.AddVideo(out Id);
            NewVideo.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewVideo, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewVideo, Id);
            Rendering = true;
        }

        private void AddImageGrid()
        {
            string Id = null;
            ImageGrid NewGrid = MyMovie.Movie.Library.AddImageGrid(out Id);
            NewGrid.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewGrid, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewGrid, Id);
            Rendering = true;
        }

        private void AddHTML()
        {
            string Id = null;
            HTMLItem NewHTML = MyMovie.Movie.Library.AddHTML(out Id);
            NewHTML.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewHTML, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewHTML, Id);
            Rendering = true;
        }

        private void AddInputSelect()
        {
            string Id = null;
            InputSelect NewSelect = MyMovie.Movie.Library.AddInputSelect(out Id);
            NewSelect.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewSelect, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewSelect, Id);
            Rendering = true;
        }

        private void AddInputSlider()
        {
            string Id = null;
            InputSlider NewSlider = MyMovie.Movie.Library.AddInputSlider(out Id);
            NewSlider.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewSlider, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewSlider, Id);
            Rendering = true;
        }

        /// <summary>
        /// Opens the shared shapes popup at the mouse position. The screen cursor position is
        /// converted by ScreenToPoint before being passed to the host form together with the parent
        /// control. The chosen shape comes back through MyShapesPopup_OnSelect.
        /// </summary>
        private void ShowShapes()
        {
            HCPoint P = SystemInformation.CursorPosition;
            // Convert to parent form
            P = ScreenToPoint(P);
            Parent.Controls.HostForm.ShowPopup(MyShapesPopup, Parent, P);
        }

        /// <summary>
        /// For every sprite in the unlocked layers of the current scene, selects the frame in
        /// effect at the current time. Frames are scanned in stored order. A visible frame at or
        /// before the time becomes the candidate, an invisible one clears the candidate, and the
        /// first frame after the time ends the scan. With frames at 0 (visible), 10 (invisible) and
        /// 20 (visible), time 15 selects nothing and time 25 selects the frame at 20.
        /// </summary>
        private void SelectAll()
        {
            Scene MyScene = MyMovie.Movie.CurrentScene;
            Frame Last;
            Frame Temp;
            int Time = LocalChange.Get(MyMovie.Movie).Time;
            // Loop through active layers and sprites
            for (int L = 0; L < MyScene.LayerCount; L++)
            {
                if (!MyScene[L].Lock)
                {
                    for (int S = 0; S < MyScene[L].Count; S++)
                    {
                        Last = null;
                        for (int F = 0; F < MyScene[L][S].Count; F++)
                        {
                            Temp = MyScene[L][S][F];
                            if (Temp.Visible && Temp.Time <= Time)
                            {
                                Last = Temp;
                            }
                            else if (!Temp.Visible && Temp.Time <= Time)
                            {
                                Last = null;
                            }
                            else if (Temp.Time > Time)
                            {
                                break;
                            }
                        }
                        if (Last != null)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectFrame(Last);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the transform dialog only when a frame is selected; otherwise it does nothing.
        /// </summary>
        private void Transform()
        {
            // Get selected clip
            ITimelineFrame F = LocalChange.Get(MyMovie.Movie).SelectedFrame;
            if (F != null)
            {
                TransformForm.Create(MyMovie.Movie).ShowDialog((HCForm)FindForm());
            }
        }

        /// <summary>
        /// The new-image dialog either hands off to the base Import, when it returns Picture, or
        /// describes a blank image. On OK, an image of the requested size is filled with the chosen
        /// colour and its graphics are released. The image is then added to the library and shown
        /// under its library name.
        /// </summary>
        private void AddImage()
        {
            NewImageForm NewForm = NewImageForm.Create(MyMovie.Movie);
            DialogResult R = NewForm.ShowDialog((HCForm)FindForm());
            if (R == DialogResult.Picture)
            {
                base.Import();
            }
            else if (R == DialogResult.OK)
            {
                HCImage NewPicture = new HCImage(NewForm.NewWidth, NewForm.NewHeight);
                HCGraphics G = HCGraphics.FromImage(NewPicture);
                G.VerySmooth();
                G.Clear(NewForm.NewColor);
                G.Dispose();
                BitmapItem NewImage = MyMovie.Movie.Library.AddImage(NewPicture, null);
                NewImage.Folder = MyLibrary.CurrentFolderName;
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (NewImage != null)
                {
                    MyLibrary.Select(NewImage, true);
                }
                SetPropertyObject(NewImage, MyMovie.Movie.Library.GetName(NewImage));
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        /// <summary>
        /// Imports one or more GIF files. The dialog opens in the last import folder when that
        /// folder still exists; the check is wrapped in try/catch so that a bad stored path is
        /// ignored. The folder of the first chosen file is saved as the new import folder.
        /// </summary>
        private void AddGIF()
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            string Folder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(Folder))
                {
                    Dialog.InitialDirectory = Folder;
                }
            }
            catch
            {
            }
            Dialog.Filter = Lang.Get("GIF") + "|*.gif;";
            Dialog.Multiselect = true;
            if (DialogResult.OK == Dialog.ShowDialog((HCForm)FindForm()))
            {
                if (Dialog.FileNames.Length > 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool Override = false;
                GIFItem NewImage = null;
                string Name = null;
                // Each file is named after its file name without the extension. When that name is
                // already in the library the user is asked, and only Yes imports the file. A
                // failure on one file shows an error, and the loop continues with the next file.
                for (int B = 0; B < Dialog.FileNames.Length; B++)
                {
                    try
                    {
                        Override = true;
                        Name = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[B]);
                        if (MyParentMovie.Library.Contains(Name) && MessageForm.Show(this, Lang.Get("ErrorFileExists", Name), Lang.Get("Import"), Icons.Open, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            Override = false;
                        }
                        if (Override)
                        {
                            NewImage = MyParentMovie.Library.AddGIF(Name, HCIO.LoadBytes(Dialog.FileNames[B]), Dialog.FileNames[B]);
                            NewImage.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + ex.Message, Lang.Get("GIF"), Icons.Warning3, MessageBoxButtons.Close);
                    }
                }
                // After the loop, the last imported item is selected and shown in the property
                // panel, with Rendering off during the refresh.
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (NewImage != null)
                {
                    MyLibrary.Select(NewImage, true);
                }
                SetPropertyObject(NewImage, Name);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        /// <summary>
        /// Same import flow as AddGIF for .cur files; failures are reported with the cursor title
        /// and icon.
        /// </summary>
        private void AddCursor()
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            string Folder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(Folder))
                {
                    Dialog.InitialDirectory = Folder;
                }
            }
            catch
            {
            }
            Dialog.Filter = Lang.Get("Cursor") + "|*.cur;";
            Dialog.Multiselect = true;
            if (DialogResult.OK == Dialog.ShowDialog((HCForm)FindForm()))
            {
                if (Dialog.FileNames.Length > 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool Override = false;
                CursorItem NewImage = null;
                string Name = null;
                for (int B = 0; B < Dialog.FileNames.Length; B++)
                {
                    try
                    {
                        Override = true;
                        Name = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[B]);
                        if (MyParentMovie.Library.Contains(Name) && MessageForm.Show(this, Lang.Get("ErrorFileExists", Name), Lang.Get("Import"), Icons.Open, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            Override = false;
                        }
                        if (Override)
                        {
                            NewImage = MyParentMovie.Library.AddCursor(Name, HCIO.LoadBytes(Dialog.FileNames[B]), Dialog.FileNames[B]);
                            NewImage.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + ex.Message, Lang.Get("Cursor"), Icons.Sign, MessageBoxButtons.Close);
                    }
                }
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (NewImage != null)
                {
                    MyLibrary.Select(NewImage, true);
                }
                SetPropertyObject(NewImage, Name);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        /// <summary>
        /// Same import flow for MP3 and WAV files; failures are reported with the sound title and
        /// icon.
        /// </summary>
        private void AddSound()
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            string Folder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(Folder))
                {
                    Dialog.InitialDirectory = Folder;
                }
            }
            catch
            {
            }
            Dialog.Filter = Lang.Get("Sound") + "|*.mp3;*.wav;";
            Dialog.Multiselect = true;
            if (DialogResult.OK == Dialog.ShowDialog((HCForm)FindForm()))
            {
                if (Dialog.FileNames.Length > 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool Override = false;
                SoundItem NewSound = null;
                string Name = null;
                for (int B = 0; B < Dialog.FileNames.Length; B++)
                {
                    try
                    {
                        Override = true;
                        Name = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[B]);
                        if (MyParentMovie.Library.Contains(Name) && MessageForm.Show(this, Lang.Get("ErrorFileExists", Name), Lang.Get("Import"), Icons.Open, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            Override = false;
                        }
                        if (Override)
                        {
                            string Source = Dialog.FileNames[B];
                            // A WAV file is converted with FFMPEG to Temp.mp3 in the temp folder,
                            // and the MP3 bytes are stored, while the original path is still
                            // passed as the third argument. Every WAV uses the same temp file
                            // name, and each file's bytes are loaded right after its conversion.
                            if (Tools.StringToLower(Source).EndsWith(".wav"))
                            {
                                string OutputFile = SolbeRia.SystemInformation.TempFolder + System.IO.Path.DirectorySeparatorChar + "Temp.mp3";
                                string Result = null;
                                QuataRex.Utilities.FFMPEG.WavToMp3(Dialog.FileNames[B], OutputFile, ref Result);
                                Source = OutputFile;
                            }
                            NewSound = MyParentMovie.Library.AddSound(Name, HCIO.LoadBytes(Source), Dialog.FileNames[B]);
                            NewSound.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorSound") + "\r\n\r\n" + ex.Message, Lang.Get("Sound"), Icons.Speakers, MessageBoxButtons.Close);
                    }
                }
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (NewSound != null)
                {
                    MyLibrary.Select(NewSound, true);
                }
                SetPropertyObject(NewSound, Name);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        /// <summary>
        /// Script, CSS and XML files are created in the parent movie's library and follow the
        /// shared creation sequence.
        /// </summary>
        private void AddScriptFile()
        {
            string Id = null;
            ScriptFile S = MyParentMovie.Library.AddScriptFile(out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, true);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddCSSFile()
        {
            string Id = null;
            CSSFile S = MyParentMovie.Library.AddCSSFile(out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, true);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddXMLFile()
        {
            string Id = null;
            XMLFile S = MyParentMovie.Library.AddXMLFile(out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, true);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        /// <summary>
        /// Text items are created with the starting text Text and are selected with the rename flag
        /// false, unlike most other new items.
        /// </summary>
        private void AddText()
        {
            string Id = null;
            Text S = MyParentMovie.Library.AddText("Text", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddTextBox()
        {
            string Id = null;
            TextBox S = MyParentMovie.Library.AddTextBox("Text", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        /// <summary>
        /// Input text, multiline, password and hidden items start with empty text and are also
        /// selected without the rename flag.
        /// </summary>
        private void AddInputText()
        {
            string Id = null;
            InputText S = MyParentMovie.Library.AddInputText("", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddInputMultilineText()
        {
            string Id = null;
            InputText S = MyParentMovie.Library.AddInputMultilineText("", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddInputPassword()
        {
            string Id = null;
            InputText S = MyParentMovie.Library.AddInputPassword("", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddInputHidden()
        {
            string Id = null;
            InputHidden S = MyParentMovie.Library.AddInputHidden("", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        /// <summary>
        /// Links start with the text Link and are selected without the rename flag.
        /// </summary>
        private void AddLink()
        {
            string Id = null;
            Link S = MyParentMovie.Library.AddLink("Link", out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, false);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        private void AddLine()
        {
            string Id = null;
            Line S = MyParentMovie.Library.AddLine(out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, true);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;
        }

        /// <summary>
        /// Adds prepared drawing data under the given name. That name is also the property title
        /// id, since no id is returned here.
        /// </summary>
        private void AddDrawing(DrawingData NewData, string NewName)
        {
            Drawing D = MyParentMovie.Library.AddDrawing(NewData, NewName);
            D.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(D, true);
            LocalChange.Saved = false;
            SetPropertyObject(D, NewName);
            Rendering = true;
        }

        /// <summary>
        /// A new timeline is created with the parent movie, and one layer is added to its current
        /// scene before the library refresh.
        /// </summary>
        private void AddTimeline()
        {
            string Id = null;
            Timeline S = MyMovie.Movie.Library.AddTimeline(MyParentMovie, out Id);
            S.Folder = MyLibrary.CurrentFolderName;
            S.TimelineData.CurrentScene.AddLayer();
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(S, true);
            LocalChange.Saved = false;
            SetPropertyObject(S, Id);
            Rendering = true;

        }

        /// <summary>
        /// Hot spots and canvases are created in the loaded movie's library and follow the shared
        /// sequence.
        /// </summary>
        private void AddHotSpot()
        {
            string Id = null;
            HotSpot NewHotSpot = MyMovie.Movie.Library.AddHotSpot(out Id);
            NewHotSpot.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewHotSpot, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewHotSpot, Id);
            Rendering = true;
        }

        private void AddCanvas()
        {
            string Id = null;
            Canvas NewCanvas = MyMovie.Movie.Library.AddCanvas(out Id);
            NewCanvas.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewCanvas, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewCanvas, Id);
            Rendering = true;
        }

        /// <summary>
        /// Buttons and toggle buttons start with the label Text and are selected with the rename
        /// flag.
        /// </summary>
        private void AddButton()
        {
            string Id = null;
            Button NewButton = MyParentMovie.Library.AddButton("Text", out Id);
            NewButton.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewButton, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewButton, Id);
            Rendering = true;
        }

        private void AddToggleButton()
        {
            string Id = null;
            Button NewButton = MyParentMovie.Library.AddToggleButton("Text", out Id);
            NewButton.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewButton, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewButton, Id);
            Rendering = true;
        }

        /// <summary>
        /// YouTube, Vimeo, image viewer, image sequence and page items come from the parent movie's
        /// library and are selected with the rename flag.
        /// </summary>
        private void AddYouTube()
        {
            string Id = null;
            YouTube NewYouTube = MyParentMovie.Library.AddYouTube(out Id);
            NewYouTube.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewYouTube, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewYouTube, Id);
            Rendering = true;
        }

        private void AddVimeo()
        {
            string Id = null;
            Vimeo NewVimeo = MyParentMovie.Library.AddVimeo(out Id);
            NewVimeo.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewVimeo, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewVimeo, Id);
            Rendering = true;
        }

        private void AddImageViewer()
        {
            string Id = null;
            ImageViewer NewImageViewer = MyParentMovie.Library.AddImageViewer(out Id);
            NewImageViewer.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewImageViewer, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewImageViewer, Id);
            Rendering = true;
        }

        private void AddImageSequence()
        {
            string Id = null;
            ImageSequence NewImageSequencer = MyParentMovie.Library.AddImageSequence(out Id);
            NewImageSequencer.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewImageSequencer, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewImageSequencer, Id);
            Rendering = true;
        }

        private void AddPage()
        {
            string Id = null;
            Page NewPage = MyParentMovie.Library.AddPage(out Id);
            NewPage.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewPage, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewPage, Id);
            Rendering = true;
        }

        /// <summary>
        /// Clears the frame selection and empties the property panel; passing null to
        /// SetPropertyObject also resets the title.
        /// </summary>
        private void ClearSelected()
        {
            LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
            SetPropertyObject(null, null);
        }

        /// <summary>
        /// Keeps the panel manager the same size as the tab.
        /// </summary>
        protected override void OnResize()
        {
            MyPanelManager.Size = Size;
        }

    }

}
