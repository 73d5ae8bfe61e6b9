/*
 * Runs the animation editor tab: the constructor builds four edit panels (timeline, library,
 * stage, properties), puts them in a PanelManager and wires their events to handlers in this
 * class. Toolbar, panel-button and menu ids all reach OnToolBarSelect, which dispatches zoom,
 * undo/redo, alignment, timeline navigation and creation of library items. Selection, current time
 * and undo history live in LocalChange.Get(movie). GlobalChange item and value notifications keep
 * the timeline header, the stage selection box, the library view and the property editor in step.
 * Event subscriptions made in the constructor are removed again in Dispose.
 */
using System;
using System.Collections.Generic;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

namespace JalveVel.Controls
{
    /// <summary>
    /// The base-tab overrides (Search, SelectLibrary, Refresh, OnToolBarSelect, RunShortcut,
    /// OnResize, CurrentFolderName) are how the host drives the tab. The public Load, LoadLibrary,
    /// NewMovie, SetScene, SetPropertyObject and EditMovie let the host replace, reset or redirect
    /// the edited document.
    /// </summary>
    class AnimatorTab : MultiTabControl
    {
        /// <summary>
        /// Holds the four edit panels given to SetControls; OnResize keeps it exactly the size of
        /// the tab.
        /// </summary>
        PanelManager MyPanelManager;

        /// <summary>
        /// Each EditPanel wraps one content control and its own buttons; the ids of those buttons
        /// arrive through OnSelect and end up in OnToolBarSelect.
        /// </summary>
        EditPanel MyPanelTimeLine;
        EditPanel MyPanelLibrary;
        EditPanel MyPanelProperties;
        EditPanel MyPanelMovie;

        /// <summary>
        /// Stage scroller around MyMovie. Its scroll values are mirrored into Movie.ZoomX and ZoomY
        /// as percentages of the scroll range, and it is given the selection box and guide
        /// positions computed in the GlobalChange handlers.
        /// </summary>
        RulerControl MyScrollMovie;
        TimelineScroll MyScrollTimeLine;
        PropertyTitle MyPropertyTitle;
        ScrollControl MyScrollProperties;
        ScrollControl MyScrollLibrary;
        MovieEditor MyMovie;

        PopupMenu SortMenu = new PopupMenu();
        PopupMenu ScenesMenu = new PopupMenu();
        PropertyEditor MyProperties;
        LibraryViewer MyLibrary;
        /// <summary>
        /// Static, so one popup is shared by every AnimatorTab instance and each instance
        /// subscribes to it; MyShapesPopup_OnSelect checks Visible so that only the shown tab
        /// reacts.
        /// </summary>
        static QuataRex.Controls.ShapesPopup MyShapesPopup = new QuataRex.Controls.ShapesPopup();
        /// <summary>
        /// Its text is reset to MyMovie.Zoom followed by "%" after every stage zoom change and in
        /// SetSceneName.
        /// </summary>
        PanelZoom ZoomLabel;
        /// <summary>
        /// Last horizontal timeline offset reported by MyScrollTimeLine.OnScroll, reused whenever
        /// the timeline header is redrawn after a time or speed change so the header stays aligned
        /// with the scrolled frames.
        /// </summary>
        int TimelineScrollOffsetX;
        /// <summary>
        /// Property-panel scroll positions keyed by the edited object's ToString(), so two objects
        /// whose strings are equal share one position; entries are only added or overwritten, never
        /// removed.
        /// </summary>
        Dictionary<string, HCPoint> MyPropertyScrollPositions = new Dictionary<string, HCPoint>();

        /// <summary>
        /// Order matters here: MyMovie must exist before the timeline header reads Movie.Speed and
        /// the zoom label reads Zoom, and ZoomLabel must exist before SetSceneName runs at the end.
        /// </summary>
        public AnimatorTab()
        {
            MyPanelManager = new PanelManager();
            MyPanelTimeLine = new EditPanel();
            MyPanelLibrary = new EditPanel();
            MyPanelProperties = new EditPanel();
            MyPanelMovie = new EditPanel();

            MyScrollMovie = new RulerControl(); 
            MyPropertyTitle = new PropertyTitle();
            MyScrollProperties = new ScrollControl(false);
            MyScrollLibrary = new ScrollControl(false);
            MyProperties = new PropertyEditor();

            MyScrollTimeLine = new TimelineScroll();
            MyScrollTimeLine.OnScroll += new VInt(MyScrollTimeLine_OnScroll);

            MyMovie = new MovieEditor();
            MyLibrary = new LibraryViewer(false);

            Controls.Add(MyPanelManager);
            MyPanelManager.SetControls(MyPanelTimeLine, MyPanelLibrary, MyPanelMovie, MyPanelProperties);

            MyPanelTimeLine.Control = MyScrollTimeLine;
            // The first string of each button is the id that comes back through the panel's
            // OnSelect and is matched by a case in OnToolBarSelect.
            MyPanelTimeLine.AddButton("AddLayer", "~LayerHelp", new Drawable(Icons.Add));
            MyPanelTimeLine.AddDropMenu("SceneList", "~Scenes", ScenesMenu);

            MyPanelTimeLine.OnSelect += new VString(MyPanelSelect);
            MyPanelTimeLine.OnTime += new VObjectInt(MyPanelTimeLine_OnTime);
            // Draws the header at offset 0 and time 0 until scroll or time events supply real
            // values.
            MyPanelTimeLine.ShowTimeline(0, 0, MyMovie.Movie.Speed);

            MyPanelMovie.Control = MyScrollMovie;

            MyPanelMovie.AddRepeatButton("ZoomPlus", "~ZoomPlusHelp", new Drawable(Icons.AddRound));
            ZoomLabel = MyPanelMovie.AddZoom(true, false);
            ZoomLabel.Text = new LangText(MyMovie.Zoom + "%"); 
            MyPanelMovie.AddRepeatButton("ZoomMinus", "~ZoomMinusHelp", new Drawable(Icons.RemoveRound));

            MyPanelMovie.OnSelect += new VString(MyPanelMovie_OnSelect);

            // The properties panel shares the movie panel's handler; both only forward the id to
            // OnToolBarSelect.
            MyPanelProperties.OnSelect += new VString(MyPanelMovie_OnSelect);

            MyPanelProperties.Control = MyScrollProperties;
            MyPanelProperties.TitleControl = MyPropertyTitle;
            MyPanelProperties.Text = new LangText("~Properties");
            MyPanelProperties.AddButton("EditMovie", "~EditMovie", new Drawable(Icons.EditMovie));

            MyPanelLibrary.Control = MyScrollLibrary;
            MyPanelLibrary.Text = new LangText("~Library");
            MyPanelLibrary.AddButton("AddFolder", "~Folder", "~FolderHelp", new Drawable(Icons.Add));
            MyPanelLibrary.AddButton("Import", "~Import", "~ImportHelp", new Drawable(Icons.Import));

            // Sort menu items call OnToolBarSelect directly, with the item id as the string, so
            // they share the SortNone/SortType/SortAlphabetically case.
            SortMenu.AddItem(new HCMenuItem("~SortAlphabetically", "SortAlphabetically", Drawable.None, new VObjectString(OnToolBarSelect)));
            SortMenu.AddItem(new HCMenuItem("~SortType", "SortType", Drawable.None, new VObjectString(OnToolBarSelect)));
            SortMenu.AddItem(new HCMenuItem("~SortNone", "SortNone", Drawable.None, new VObjectString(OnToolBarSelect)));
            MyPanelLibrary.AddMenu("Sort", "~SortHelp", new Drawable(Icons.Sort), SortMenu);
            // Puts the check mark on the stored sort choice before the menu is first shown.
            UpdateSort();
            MyPanelLibrary.OnSelect += new VString(MyPanelSelect);

            MyMovie.OnMove += new VIntInt(MyMovie_OnMove);
            MyMovie.OnMoveScroll += new VIntIntInt(MyMovie_OnMoveScroll);

            MyScrollLibrary.Bars = ScrollControlBars.Vertical;
            MyScrollLibrary.Control = MyLibrary;

            MyLibrary.OnAddSprite += new VObjectString(MyLibrary_OnAddSprite);
            MyLibrary.OnEditProperties += new VObjectString(SetPropertyObject);
            MyLibrary.OnEdit += new VObjectString(MyLibrary_OnEdit);
            MyLibrary.OnDelete += new VObject(MyLibrary_OnDelete);
            MyLibrary.OnInUse += new BoolObject(MyLibrary_OnInUse);

            MyScrollMovie.AutoCenter = true;
            MyScrollMovie.Control = MyMovie;
            MyScrollMovie.OnUserChanged += new VObject(MyScrollMovie_OnUserChanged);

            MyScrollProperties.Bars = ScrollControlBars.Horizontal | ScrollControlBars.Vertical;
            MyScrollProperties.Control = MyProperties;

            MyProperties.OnSetScroll += new VEmpty(MyProperties_OnSetScroll);
            MyProperties.OnGetScroll += new VEmpty(MyProperties_OnGetScroll);
            MyProperties.OnScriptEdit += new VObjectStringStringParse(MyProperties_OnScriptEdit);

            // The timeline reads the same movie object the stage edits, so both work on one set of
            // scenes, layers and frames.
            MyScrollTimeLine.TimeLine.Movie = MyMovie.Movie;

            MyScrollTimeLine.OnEditSprite += new VSprite(MyScrollTimeLine_OnEditSprite);
            MyScrollTimeLine.OnEditFrame += new VEmpty(MyScrollTimeLine_OnEditFrame);
            MyScrollTimeLine.OnDropLibraryItem += new VObjectObject(MyScrollTimeLine_OnDropLibraryItem);

            MyScrollTimeLine.TimeLine.Refresh();

            // Property edits are recorded in the same undo history that the Undo and Redo cases of
            // OnToolBarSelect replay.
            MyProperties.SetUndoHistory(LocalChange.Get(MyMovie.Movie).Undo);

            MyProperties.OnCustomChoice += new StringArrayString(MyProperties_OnCustomChoice);

            // The property editor starts on the movie itself; OnCustomEdit is attached only after
            // this first SetPropertyObject call.
            SetPropertyObject(MyMovie.Movie, null);
            MyProperties.OnCustomEdit += new ObjectObject(MyProperties_OnCustomEdit);

            MyLibrary.Library = MyMovie.Movie.Library;

            MyLibrary.OnShow += new VNestItem(MyLibrary_OnShow);

            // Raised before this instance subscribes on the next line, so its own
            // GlobalChange_OnItemChanged does not receive this first Library notification.
            GlobalChange.ChangeItem("Library");
            GlobalChange.OnItemChanged += new VString(GlobalChange_OnItemChanged);
            GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);

            MyMovie.OnDelete += new VEmpty(MyMovie_OnDelete);
            MyMovie.OnDuplicate += new VEmpty(MyMovie_OnDuplicate);
            MyMovie.OnTransform += new VEmpty(MyMovie_OnTransform);
            MyMovie.OnEdit += new VEmpty(MyMovie_OnEdit);
            MyMovie.OnEditMovie += new VEmpty(MyMovie_OnEditMovie);
            MyMovie.OnMoveSprite += new VString(MyMovie_OnMoveSprite);
            MyMovie.OnDropSprite += new VStringIntInt(MyMovie_OnDropSprite);

            // Subscribing an instance handler to the static popup keeps this tab reachable from
            // the popup until Dispose detaches it.
            MyShapesPopup.OnSelect += new VObjectString(MyShapesPopup_OnSelect);

            MyPanelTimeLine.FrameZoom = MyScrollTimeLine.Zoom;
            // Fills the scene name, zoom label, stage scroll position and scenes menu from the
            // newly created movie.
            SetSceneName();
        }

        /// <summary>
        /// Removal with fresh delegate instances works because C# delegates compare equal when
        /// target and method match. Detaching matters most for the static MyShapesPopup and for
        /// GlobalChange, whose notifications would otherwise keep calling into a disposed tab.
        /// </summary>
        public override void Dispose()
        {
            MyScrollTimeLine.OnScroll -= new VInt(MyScrollTimeLine_OnScroll);

            MyPanelTimeLine.OnSelect -= new VString(MyPanelSelect);
            MyPanelTimeLine.OnTime -= new VObjectInt(MyPanelTimeLine_OnTime);
            MyPanelMovie.OnSelect -= new VString(MyPanelMovie_OnSelect);
            MyPanelProperties.OnSelect -= new VString(MyPanelMovie_OnSelect);
            MyPanelLibrary.OnSelect -= new VString(MyPanelSelect);

            MyMovie.OnMove -= new VIntInt(MyMovie_OnMove);
            MyMovie.OnMoveScroll -= new VIntIntInt(MyMovie_OnMoveScroll);

            MyLibrary.OnAddSprite -= new VObjectString(MyLibrary_OnAddSprite);
            MyLibrary.OnEditProperties -= new VObjectString(SetPropertyObject);
            MyLibrary.OnEdit -= new VObjectString(MyLibrary_OnEdit);
            MyLibrary.OnDelete -= new VObject(MyLibrary_OnDelete);
            MyLibrary.OnInUse -= new BoolObject(MyLibrary_OnInUse);

            MyScrollMovie.OnUserChanged -= new VObject(MyScrollMovie_OnUserChanged);

            MyProperties.OnSetScroll -= new VEmpty(MyProperties_OnSetScroll);
            MyProperties.OnGetScroll -= new VEmpty(MyProperties_OnGetScroll);
            MyProperties.OnScriptEdit -= new VObjectStringStringParse(MyProperties_OnScriptEdit);

            MyScrollTimeLine.OnEditSprite -= new VSprite(MyScrollTimeLine_OnEditSprite);
            MyScrollTimeLine.OnEditFrame -= new VEmpty(MyScrollTimeLine_OnEditFrame);
            MyScrollTimeLine.OnDropLibraryItem -= new VObjectObject(MyScrollTimeLine_OnDropLibraryItem);

            MyProperties.OnCustomChoice -= new StringArrayString(MyProperties_OnCustomChoice);
            MyProperties.OnCustomEdit -= new ObjectObject(MyProperties_OnCustomEdit);

            MyLibrary.OnShow -= new VNestItem(MyLibrary_OnShow);

            GlobalChange.OnItemChanged -= new VString(GlobalChange_OnItemChanged);
            GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);

            MyMovie.OnDelete -= new VEmpty(MyMovie_OnDelete);
            MyMovie.OnDuplicate -= new VEmpty(MyMovie_OnDuplicate);
            MyMovie.OnTransform -= new VEmpty(MyMovie_OnTransform);
            MyMovie.OnEdit -= new VEmpty(MyMovie_OnEdit);
            MyMovie.OnEditMovie -= new VEmpty(MyMovie_OnEditMovie);
            MyMovie.OnMoveSprite -= new VString(MyMovie_OnMoveSprite);
            MyMovie.OnDropSprite -= new VStringIntInt(MyMovie_OnDropSprite);

            MyShapesPopup.OnSelect -= new VObjectString(MyShapesPopup_OnSelect);
            base.Dispose();
        }

        /// <summary>
        /// Adds a library shape for the symbol chosen in the shared popup, files it in the viewer's
        /// current folder, selects it and shows it in the property editor.
        /// </summary>
        void MyShapesPopup_OnSelect(object Value1, string Value2)
        {
            if (Visible)
            {
                Console.WriteLine("Add Shape " + Value2);
                string Id = null;
                // Value2 must be a name of the Symbols enum: Enum.Parse throws ArgumentException
                // for any other string and nothing in this method catches it. The library hands
                // back the generated id through Id.
                Shape NewShape = MyMovie.Movie.Library.AddSymbol((Symbols)Enum.Parse(typeof(Symbols), Value2), out Id);
                NewShape.Folder = MyLibrary.CurrentFolderName;

                // Nothing between here and Rendering = true is guarded, so an exception in those
                // calls leaves Rendering false; the same holds for every other Rendering block in
                // this class.
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                MyLibrary.Select(NewShape, true);

                // Marks the document as having unsaved changes.
                LocalChange.Saved = false;
                SetPropertyObject(NewShape, Id);
                Rendering = true;
            }
        }

        /// <summary>
        /// Opens the host's Search tab with the query and then returns whatever the base
        /// implementation returns.
        /// </summary>
        public override int Search(string Query)
        {
            Console.WriteLine("Search Movie " + Query);
            Controls.HostForm.ShowTab("Search", Query);
            return base.Search(Query);
        }

        void MyLibrary_OnEdit(object Value1, string Value2)
        {
            CustomEdit(Value1);
        }

        /// <summary>
        /// Turns the stage scroll positions into percentages of their ranges, e.g. horizontal 250
        /// of a maximum of 1000 gives ZoomX 25; SetSceneName performs the inverse. A maximum of 0
        /// gives NaN or infinity from the double division rather than an exception.
        /// </summary>
        void MyScrollMovie_OnUserChanged(object Value)
        {
            MyMovie.Movie.ZoomX = 100 * ((double)MyScrollMovie.HorizontalValue / MyScrollMovie.HorizontalMax);
            MyMovie.Movie.ZoomY = 100 * ((double)MyScrollMovie.VerticalValue / MyScrollMovie.VerticalMax);
        }

        /// <summary>
        /// The folder currently open in the library viewer; new items are placed in it.
        /// </summary>
        public override string CurrentFolderName
        {
            get
            {
                return MyLibrary.CurrentFolderName;
            }
        }

        /// <summary>
        /// Script editing requested by the property editor is passed to the base tab's ScriptEdit
        /// with the owner, owner name, event and parse type unchanged.
        /// </summary>
        void MyProperties_OnScriptEdit(object NewOwner, string NewOwnerName, string NewEvent, TextBoxParseTypes ParseType)
        {
            ScriptEdit(NewOwner, NewOwnerName, NewEvent, ParseType);
        }

        object MyProperties_OnCustomEdit(object Value)
        {
            return CustomEdit(Value);
        }

        string[] MyProperties_OnCustomChoice(string Value1)
        {
            return CustomChoice(Value1);
        }

        /// <summary>
        /// Exposes the edited movie through ISceneHolder; NewMovie(template) casts it back to the
        /// concrete Movie type.
        /// </summary>
        public ISceneHolder Movie
        {
            get
            {
                return MyMovie.Movie;
            }
        }

        /// <summary>
        /// A time picked in the timeline header becomes the shared current time before ScrollToTime
        /// runs, so the scroll uses the new value.
        /// </summary>
        void MyPanelTimeLine_OnTime(object Value1, int Value2)
        {
            LocalChange.Get(MyMovie.Movie).Time = Value2;
            MyScrollTimeLine.ScrollToTime();
        }

        /// <summary>
        /// The offset is stored first because the header redraws in the GlobalChange handlers read
        /// it later.
        /// </summary>
        void MyScrollTimeLine_OnScroll(int Value)
        {
            TimelineScrollOffsetX = Value;
            MyPanelTimeLine.ShowTimeline(TimelineScrollOffsetX, LocalChange.Get(MyMovie.Movie).Time, MyMovie.Movie.Speed);
        }

        /// <summary>
        /// Shows the movie's own settings in the property editor.
        /// </summary>
        public void EditMovie()
        {
            SetPropertyObject(MyMovie.Movie, null);
        }

        /// <summary>
        /// The stored choice defaults to SortNone when no setting exists. The three items have
        /// distinct ids, so at most one is checked, and none is checked if the stored value matches
        /// no id.
        /// </summary>
        void UpdateSort()
        {
            string Current = SoftwareSettings.GetString("LibarySort", "SortNone");
            for (int i = 0; i < SortMenu.Count; i++)
            {
                SortMenu[i].Checked = SortMenu[i].Id == Current;
            }
        }

        /// <summary>
        /// Rebuilds everything tied to the current scene: subtitle and icon in the timeline panel,
        /// zoom label, stage scroll position and scenes menu. It runs after construction, scene
        /// switches, loads, new movies, undo and redo.
        /// </summary>
        public void SetSceneName()
        {
            MyPanelTimeLine.SubText = new LangText(MyMovie.Movie.CurrentScene.Name);
            MyPanelTimeLine.SubIcon = new Drawable(Icons.MovieClip);
            ZoomLabel.Text = new LangText(MyMovie.Movie.Zoom + "%"); 

            // Inverse of MyScrollMovie_OnUserChanged: ZoomX 25 with a horizontal maximum of 1000
            // gives Math.Round(250) = 250 as the scroll value.
            MyScrollMovie.HorizontalValue = (int)Math.Round(MyMovie.Movie.ZoomX / 100 * MyScrollMovie.HorizontalMax);
            MyScrollMovie.VerticalValue = (int)Math.Round(MyMovie.Movie.ZoomY / 100 * MyScrollMovie.VerticalMax);
            // The menu is rebuilt from scratch on each call. Each item uses the scene name as both
            // text and id, and OnSceneMenuPress passes that id to SetScene, so scenes sharing a
            // name share an id.
            ScenesMenu.Clear();
            for(int i=0;i<MyMovie.Movie.SceneCount;i++)
            {
                HCMenuItem Item = new HCMenuItem(MyMovie.Movie[i].Name, MyMovie.Movie[i].Name, new Drawable(Icons.MovieClip),new VObjectString( OnSceneMenuPress));
                ScenesMenu.AddItem(Item);
                if (MyMovie.Movie[i].Chosen)
                {
                    Item.Checked = true;
                }
            }
        }

        /// <summary>
        /// A scene picked from the menu always opens at time 0.
        /// </summary>
        void OnSceneMenuPress(object Sender, string Value)
        {
            SetScene(Value, 0);
        }

        public void SetScene(string Name)
        {
            SetScene(Name, 0);
        }

        /// <summary>
        /// Every scene whose name equals Name is chosen and moved to Time, and all others are
        /// unchosen, so an unknown name leaves no scene chosen. The frame and layer selection is
        /// then cleared, CurrentScene is announced through GlobalChange, and the header and menu
        /// are rebuilt.
        /// </summary>
        public void SetScene(string Name, int Time)
        {
            Rendering = false;
            for(int i=0;i<MyMovie.Movie.SceneCount;i++)
            {
                if (MyMovie.Movie[i].Name == Name)
                {
                    MyMovie.Movie[i].Chosen = true;
                    MyMovie.Movie.MoveToTime(Time, MyMovie.Movie[i]);

                }
                else
                {
                    MyMovie.Movie[i].Chosen = false;
                }
            }
            LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
            LocalChange.Get(MyMovie.Movie).SelectedLayer = null;
            GlobalChange.ChangeValue( MyMovie.Movie.CurrentScene, "CurrentScene");
            SetSceneName();
            Invalidate();
            Rendering = true;
        }

        void MyMovie_OnEditMovie()
        {
            SetPropertyObject(MyMovie.Movie, null);
        }

        /// <summary>
        /// Value2 must be an ILibraryItem, or the cast throws InvalidCastException. Its library
        /// name is looked up and the drop is handled like an add from the library; Value1 is passed
        /// on and, if it is a Sprite, the new sprite is inserted after it.
        /// </summary>
        void MyScrollTimeLine_OnDropLibraryItem(object Value1, object Value2)
        {
            string LibraryName = MyMovie.Movie.Library.GetName((ILibraryItem)Value2);
            MyLibrary_OnAddSprite(Value1, LibraryName);

        }

        /// <summary>
        /// Lets the library viewer ask whether the movie still uses an item; the answer comes from
        /// Movie.InUse with false as its second argument.
        /// </summary>
        bool MyLibrary_OnInUse(object Value)
        {
            ILibraryItem Item = (ILibraryItem)Value;
            return MyMovie.Movie.InUse(Item, false);
        }

        /// <summary>
        /// Restores the properties scroll position stored for the object now shown, or 0,0 when
        /// nothing is shown or no position has been stored for that object's string.
        /// </summary>
        void MyProperties_OnGetScroll()
        {
            if (MyProperties.GetObject() == null)
            {
                MyScrollProperties.HorizontalValue = 0;
                MyScrollProperties.VerticalValue = 0;
                return;
            }
            string CurrentObject = MyProperties.GetObject().ToString();
            if (MyPropertyScrollPositions.ContainsKey(CurrentObject))
            {
                HCPoint Location = MyPropertyScrollPositions[CurrentObject];
                MyScrollProperties.HorizontalValue = Location.X;
                MyScrollProperties.VerticalValue = Location.Y;
            }
            else
            {
                MyScrollProperties.HorizontalValue = 0;
                MyScrollProperties.VerticalValue = 0;
            }
        }

        /// <summary>
        /// Saves the current scroll under the shown object's string so MyProperties_OnGetScroll can
        /// restore it; with nothing shown, nothing is saved.
        /// </summary>
        void MyProperties_OnSetScroll()
        {
            if (MyProperties.GetObject() != null)
            {
                string CurrentObject = MyProperties.GetObject().ToString();
                HCPoint Location = new HCPoint(MyScrollProperties.HorizontalValue, MyScrollProperties.VerticalValue);

                if (!MyPropertyScrollPositions.ContainsKey(CurrentObject))
                {
                    MyPropertyScrollPositions.Add(CurrentObject, Location);
                }
                else
                {
                    MyPropertyScrollPositions[CurrentObject] = Location;
                }
            }
        }

        /// <summary>
        /// Editing a sprite from the timeline shows the library item it refers to; if its ItemName
        /// is not in the library, the movie is shown instead.
        /// </summary>
        void MyScrollTimeLine_OnEditSprite(Sprite NewSprite)
        {
            ILibraryItem CurrentItem = MyMovie.Movie.Library[NewSprite.ItemName];
            if (CurrentItem != null)
            {
                SetPropertyObject(CurrentItem, NewSprite.ItemName);
            }
            else
            {
                SetPropertyObject(MyMovie.Movie, null);
            }
        }

        /// <summary>
        /// Shows the selected frame, identified by its time as a string, or the movie when no frame
        /// is selected.
        /// </summary>
        void MyScrollTimeLine_OnEditFrame()
        {
            if (LocalChange.Get(MyMovie.Movie).SelectedFrame == null)
            {
                SetPropertyObject(MyMovie.Movie, null);
            }
            else
            {
                SetPropertyObject(LocalChange.Get(MyMovie.Movie).SelectedFrame, LocalChange.Get(MyMovie.Movie).SelectedFrame.Time.ToString());
            }
        }

        /// <summary>
        /// Stage scroll requests from the movie editor are forwarded unchanged to the ruler
        /// control.
        /// </summary>
        void MyMovie_OnMoveScroll(int Value1, int Value2, int Value3)
        {
            MyScrollMovie.MoveScroll(Value1, Value2, Value3);
        }

        /// <summary>
        /// Stage pointer moves are forwarded to the ruler control unchanged.
        /// </summary>
        void MyMovie_OnMove(int Value1, int Value2)
        {
            MyScrollMovie.MovePointer(Value1, Value2);
        }

        void MyPanelMovie_OnSelect(string Value1)
        {
            OnToolBarSelect(null, Value1);
        }

        /// <summary>
        /// A sprite dropped on the stage is placed at the drop coordinates; with no Before sprite
        /// it is inserted at index 0 of the layer.
        /// </summary>
        void MyMovie_OnDropSprite(string Data ,int X, int Y)
        {
            AddToTimeline(Data,  X,  Y, null);
        }

        /// <summary>
        /// Scrolls the library so the shown item's bounds are visible.
        /// </summary>
        void MyLibrary_OnShow(NestItem Item)
        {
            MyScrollLibrary.ShowBox(Item.Bounds);
        }

        void MyPanelSelect(string Value1)
        {
            OnToolBarSelect(null, Value1);
        }

        /// <summary>
        /// The first edit request on a selected frame shows its library item; a repeated request
        /// while that item is already shown switches to the frame itself. Without a selected frame
        /// the movie is shown, and if the frame's item name is not in the library nothing changes.
        /// </summary>
        void MyMovie_OnEdit()
        {
            if (LocalChange.Get(MyMovie.Movie).SelectedFrame == null)
            {
                SetPropertyObject(MyMovie.Movie, null);
            }
            else
            {
                ILibraryItem CurrentItem = MyMovie.Movie.Library[LocalChange.Get(MyMovie.Movie).SelectedFrame.Parent.ItemName];
                if (CurrentItem != null)
                {
                    if (MyProperties.GetObject() != CurrentItem)
                    {
                        SetPropertyObject(CurrentItem, LocalChange.Get(MyMovie.Movie).SelectedFrame.Parent.ItemName);
                    }
                    else
                    {
                        SetPropertyObject(LocalChange.Get(MyMovie.Movie).SelectedFrame, LocalChange.Get(MyMovie.Movie).SelectedFrame.Time.ToString());
                    }
                }
            }
        }

        void MyMovie_OnMoveSprite(string Value1)
        {
            MyScrollTimeLine.TimeLine.MoveSprite(Value1);
        }

        void MyMovie_OnDelete()
        {
            MyScrollTimeLine.TimeLine.DeleteFrame();
        }

        void MyMovie_OnTransform()
        {
            Transform();
        }

        void MyMovie_OnDuplicate()
        {
            MyScrollTimeLine.TimeLine.Duplicate();
        }

        /// <summary>
        /// Uses the item's library name as the id shown in the property title.
        /// </summary>
        public void SetPropertyObject(ILibraryItem Value1)
        {
            SetPropertyObject(Value1, MyMovie.Movie.Library.GetName(Value1));
        }

        /// <summary>
        /// SetObject runs only when a different object is passed, so callers that need the editor
        /// rebuilt for the same object first call this with null. The title is always updated:
        /// empty for null, the object's own editor image and name for IEditableObject, otherwise
        /// the type name with a ~ prefix, e.g. a type named Frame gives the text "~Frame" and no
        /// icon.
        /// </summary>
        public void SetPropertyObject(object Value1, string NewId)
        {
            Rendering = false;
            // Script editing is allowed only when the movie is not an animation; this is
            // recalculated on every call and when MovieType changes.
            MyProperties.AllowScript = !Movie.IsAnimation;
            if (MyProperties.GetObject() != Value1)
            {
                MyProperties.SetObject(Value1, NewId, MyMovie.Movie.Library);
            }
            if (Value1 == null)
            {
                MyPropertyTitle.Name = new LangText();
                MyPropertyTitle.Id = null;
                MyPropertyTitle.Icon = Drawable.None;
            }
            else
            {
                MyPropertyTitle.Id = NewId;
                if (Value1 is QuataRex.CustomValues.IEditableObject)
                {
                    MyPropertyTitle.Icon = ((QuataRex.CustomValues.IEditableObject)Value1).GetEditorImage();
                    MyPropertyTitle.Name = ((QuataRex.CustomValues.IEditableObject)Value1).GetEditorName();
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
        /// If the deleted library object is the one being edited, the property editor falls back to
        /// the movie.
        /// </summary>
        void MyLibrary_OnDelete(object Value)
        {
            if (MyProperties.GetObject() == Value)
            {
                SetPropertyObject(MyMovie.Movie, null);
            }
        }

        /// <summary>
        /// Only the first matching branch runs. A change to the selected frame moves the stage
        /// selection box and, if that frame is in the property editor, calls SetPropertyObject with
        /// the same object; SetObject is skipped for an unchanged object, so this updates only the
        /// title and the script permission.
        /// </summary>
        void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            ITimelineFrame CurrentSelected = LocalChange.Get(MyMovie.Movie).SelectedFrame;
            if (Value1 != null && Value1 == CurrentSelected)
            {
                if (CurrentSelected == null || CurrentSelected.Hidden || CurrentSelected.IsScript)
                {
                    // Hidden and script frames get an empty rectangle, so no selection box is
                    // placed for them.
                    MyScrollMovie.MoveSelected(new HCRectangleD(0, 0, 0, 0));
                }
                else
                {
                    // Treats the frame's X and Y as the centre of a 100-unit box scaled by its
                    // zoom: X 200, Y 100, ZoomX 1.5, ZoomY 0.5 give the rectangle at (125, 75),
                    // size 150 by 50.
                    MyScrollMovie.MoveSelected(new HCRectangleD((float)(CurrentSelected.X - CurrentSelected.ZoomX * 50), (float)(CurrentSelected.Y - CurrentSelected.ZoomY * 50), (float)(CurrentSelected.ZoomX * 100), (float)(CurrentSelected.ZoomY * 100)));
                }
                if (MyProperties.GetObject() == Value1)
                {
                    SetPropertyObject(Value1, ((ITimelineFrame)Value1).Time.ToString());
                }
            }
            else if (Value1 is QuataRex.CustomValues.Guide)
            {
                QuataRex.CustomValues.Guide Current = (QuataRex.CustomValues.Guide)Value1;
                MyScrollMovie.MoveGuide(Current);
            }
            else if (Value1 is QuataRex.Controls.GuideDrag)
            {
                QuataRex.Controls.GuideDrag Current = (QuataRex.Controls.GuideDrag)Value1;
                MyScrollMovie.MoveGuide(Current);
            }
            else if (Value2 == "MovieType")
            {
                // A movie type change recalculates the script permission and reloads the editor,
                // since the available properties can differ.
                MyProperties.AllowScript = !Movie.IsAnimation;
                MyProperties.Reload();
            }
            else if (Value1 == MyMovie.Movie && Value2 == "Speed")
            {
                // A speed change redraws the header at the stored scroll offset and current time.
                MyPanelTimeLine.ShowTimeline(TimelineScrollOffsetX, LocalChange.Get(MyMovie.Movie).Time, MyMovie.Movie.Speed);
            } 
        }

        /// <summary>
        /// Reacts to named whole-item changes: the library viewer refreshes on "Library", the
        /// header redraws on "MovieTime", and the property editor and selection box follow
        /// "MovieSelectedFrame".
        /// </summary>
        void GlobalChange_OnItemChanged(string Value1)
        {
            if (Value1 == "Library")
            {
                MyLibrary.Refresh();
            }
            else if (Value1 == "MovieTime")
            {
                MyPanelTimeLine.ShowTimeline(TimelineScrollOffsetX, LocalChange.Get(MyMovie.Movie).Time, MyMovie.Movie.Speed);
            }
            else if (Value1 == "MovieSelectedFrame")
            {
                ITimelineFrame CurrentSelected = LocalChange.Get(MyMovie.Movie).SelectedFrame;
                // A missing or hidden frame brings back the movie in the editor and an empty
                // selection box; unlike GlobalChange_OnValueChanged, script frames are not treated
                // separately here.
                if (CurrentSelected == null || CurrentSelected.Hidden)
                {
                    SetPropertyObject(MyMovie.Movie, null);
                    MyScrollMovie.MoveSelected(new HCRectangleD(0, 0, 0, 0));
                }
                else
                {
                    SetPropertyObject(CurrentSelected, CurrentSelected.Time.ToString());
                    // Same centre-based box as in GlobalChange_OnValueChanged: X minus half of
                    // ZoomX times 100 gives the left edge.
                    MyScrollMovie.MoveSelected(new HCRectangleD((float)(CurrentSelected.X - CurrentSelected.ZoomX * 50), (float)(CurrentSelected.Y - CurrentSelected.ZoomY * 50), (float)(CurrentSelected.ZoomX * 100), (float)(CurrentSelected.ZoomY * 100)));
                }
            }
        }

        /// <summary>
        /// Places the new sprite at the centre of the visible stage in movie units: half the border
        /// is removed and the result is scaled by 100 / Zoom, e.g. centre 600, border 200 and zoom
        /// 200 give (600 - 100) × 0.5 = 250.
        /// </summary>
        void MyLibrary_OnAddSprite(object Value1, string Value2)
        {
            int LibraryX = (int)((MyScrollMovie.HorizontalCenter - MyMovie.Border / 2) * (100f / MyMovie.Zoom));
            int LibraryY = (int)((MyScrollMovie.VerticalCenter - MyMovie.Border / 2) * (100f / MyMovie.Zoom));
            // A Sprite in Value1 makes the new sprite go right after it in the layer; anything
            // else inserts at index 0.
            if (Value1 is Sprite)
            {
                AddToTimeline(Value2, LibraryX, LibraryY, (Sprite)Value1);
                return;
            }
            AddToTimeline(Value2, LibraryX, LibraryY, null);
        }

        /// <summary>
        /// Creates a sprite for the named library item on a usable layer, with one visible frame at
        /// the current time and position X,Y. It inserts the sprite, records the insertion in the
        /// undo history and selects the new frame. Size comes from the item's default size, and
        /// snapping to the grid adjusts the position.
        /// </summary>
        void AddToTimeline(string NewName, int X, int Y, Sprite Before)
        {
            Rendering = false;

            Scene MyScene = MyMovie.Movie.CurrentScene;

            // 获取当前选定的图层
            Layer MyLayer = LocalChange.Get(MyMovie.Movie).SelectedLayer;

            // If the selected layer is missing or locked, the loop keeps the last unlocked layer
            // it finds, not the first. A new layer is created when every layer is locked or the
            // scene has none.
            if (MyLayer == null || MyLayer.Lock)
            {
                // Cleared first so that a locked layer is not kept when no unlocked layer exists.
                MyLayer = null;
                for (int i = 0; i < MyScene.LayerCount; i++)
                {
                    if (!MyScene[i].Lock)
                    {
                        LocalChange.Get(MyMovie.Movie).SelectedLayer = MyScene[i];
                        MyLayer = LocalChange.Get(MyMovie.Movie).SelectedLayer;
                    }
                }

                if (MyLayer == null)
                {
                    // After the layer is added, layer 0 of the current scene becomes both the
                    // selected layer and the target, and any frame selection is dropped.
                    MyMovie.AddLayer();
                    LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                    LocalChange.Get(MyMovie.Movie).SelectedLayer = MyScene[0];
                    MyLayer = LocalChange.Get(MyMovie.Movie).SelectedLayer;
                }
            }

            Sprite NewSprite = new Sprite(MyLayer);
            NewSprite.ItemName = NewName;

            Frame NewFrame = new Frame(NewSprite);
            // The first frame starts at the shared current time.
            NewFrame.Time = LocalChange.Get(MyMovie.Movie).Time;
            NewFrame.X = X;
            NewFrame.Y = Y;
            NewFrame.Visible = true;

            // Null when the name is not in the library; the fallback below then uses a 100 by 100
            // default.
            ILibraryItem CurrentItem = MyMovie.Movie.Library[NewSprite.ItemName];
            // Divisor that turns default pixel size into frame scale: 100 without snapping,
            // otherwise GridSize times Tools.RoundDouble(100 / GridSize).
            double Zoom = 100;
            if(MyMovie.Movie.SnapToGrid)
            {
                 Zoom = MyMovie.Movie.GridSize * Tools.RoundDouble(Zoom/MyMovie.Movie.GridSize);
            }
            
            int W = 0;
            int H = 0;
            if (CurrentItem != null)
            {
                // With the divisor 100, an item of default size 150 by 80 gets ZoomX 1.5 and ZoomY
                // 0.8, matching the 100-unit box used for the stage selection.
                NewFrame.ZoomX = CurrentItem.DefaultSize.Width / Zoom;
                NewFrame.ZoomY = CurrentItem.DefaultSize.Height / Zoom;
                // W and H are half the default size modulo the grid, using integer arithmetic:
                // width 150 and grid 20 give 75 % 20 = 15. They are computed even when snapping is
                // off, so a GridSize of 0 throws DivideByZeroException here.
                W = (CurrentItem.DefaultSize.Width / 2) % MyMovie.Movie.GridSize;
                H = (CurrentItem.DefaultSize.Height / 2) % MyMovie.Movie.GridSize;
            }
            else
            {
                // Without a library item the frame gets a 100-unit box, half of which (50) is used
                // for the grid offset.
                NewFrame.ZoomX = 100 / Zoom;
                NewFrame.ZoomY = 100 / Zoom;

                W = (50) % MyMovie.Movie.GridSize;
                H = (50) % MyMovie.Movie.GridSize;
            }
            // After X is put on a multiple of the grid, adding W makes X minus half the width, the
            // left edge when X is the centre, fall on a grid line: X snapped to 200 plus W 15
            // gives 215, and 215 - 75 = 140 = 7 × 20.
            if (MyMovie.Movie.SnapToGrid)
            {
                NewFrame.X = MyMovie.Movie.GridSize * Tools.RoundDouble(NewFrame.X / MyMovie.Movie.GridSize);
                NewFrame.Y = MyMovie.Movie.GridSize * Tools.RoundDouble(NewFrame.Y / MyMovie.Movie.GridSize);
                NewFrame.X += W;
                NewFrame.Y += H;
            }

            NewSprite.AddFrame(NewFrame);

            // Inserts right after Before when it is found in the layer, and at index 0 when it is
            // null or not found.
            int NewIndex = 0;
            if (Before != null)
            {
                for(int i=0;i<MyLayer.Count;i++)
                {
                    if (MyLayer[i] == Before)
                    {
                        NewIndex = i + 1;
                        break;
                    }
                }
            }

            MyLayer.AddSprite(NewIndex, NewSprite);
            
            NewSprite.Sort();

            // The undo history gets the layer, the index and the sprite of this insertion.
            LocalChange.Get(MyMovie.Movie).Undo.AddItem(MyLayer, NewIndex, NewSprite);

            // Selecting the new frame lets the stage and property editor pick it up through the
            // shared selection.
            LocalChange.Get(MyMovie.Movie).SelectedFrame = NewFrame;
            LocalChange.Saved = false;
            MyMovie.Focus();
            Rendering = true;
        }

        /// <summary>
        /// Resets the editor to an empty movie with one layer at time 0, with the stage centred and
        /// the property editor on the movie. The undo history is cleared again near the end so
        /// nothing recorded while the movie is rebuilt stays undoable. The document is marked
        /// unsaved.
        /// </summary>
        public void NewMovie()
        {
            LocalChange.Get(MyMovie.Movie).Undo.Clear(true);
            MyMovie.Clear();
            LocalChange.Saved = false;
            LocalChange.Get(MyMovie.Movie).Time = 0;
            MyMovie.AddLayer();
            LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
            // Layer 0 of the current scene, the one just added to the cleared movie, becomes the
            // selected layer.
            LocalChange.Get(MyMovie.Movie).SelectedLayer = MyMovie.Movie.CurrentScene[0];
            MyMovie.Movie.Reset();
            MyScrollTimeLine.GoToBeginning();
            MyScrollTimeLine.TimeLine.Refresh();
            // Centres the stage scroll in both directions.
            MyScrollMovie.HorizontalValue = MyScrollMovie.HorizontalMax / 2;
            MyScrollMovie.VerticalValue = MyScrollMovie.VerticalMax / 2;
            GlobalChange.ChangeItem("Library");
            // The null call forces the property editor to rebuild even if the movie object is the
            // same as before.
            SetPropertyObject(null, null);
            SetPropertyObject(MyMovie.Movie, null);
            LocalChange.Get(MyMovie.Movie).Undo.Clear(false);
            SetSceneName();
            // Reports a usage event made of the platform code and "New".
            Tools.Track(Tools.PlatformCode + "New");

        }

        /// <summary>
        /// Same sequence as NewMovie(), except that type, scale and size come from the template
        /// before its SetupMovie runs. Movie is cast to the concrete Movie type, which throws
        /// InvalidCastException if the holder is of another type.
        /// </summary>
        public void NewMovie(Templates.ITemplate NewTemplate)
        {
            LocalChange.Get(MyMovie.Movie).Undo.Clear(true);
            MyMovie.Clear();
            MyMovie.Movie.MovieType = NewTemplate.MovieType;
            MyMovie.Movie.Scale = NewTemplate.MovieScale;
            MyMovie.Movie.Width = NewTemplate.Size.Width;
            MyMovie.Movie.Height = NewTemplate.Size.Height;
            NewTemplate.SetupMovie((Movie)MyMovie.Movie);
            LocalChange.Saved = false;
            LocalChange.Get(MyMovie.Movie).Time = 0;
            MyMovie.AddLayer();
            LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
            LocalChange.Get(MyMovie.Movie).SelectedLayer = MyMovie.Movie.CurrentScene[0];
            MyMovie.Movie.Reset();
            MyScrollTimeLine.GoToBeginning();
            MyScrollTimeLine.TimeLine.Refresh();
            MyScrollMovie.HorizontalValue = MyScrollMovie.HorizontalMax / 2;
            MyScrollMovie.VerticalValue = MyScrollMovie.VerticalMax / 2;
            GlobalChange.ChangeItem("Library");
            SetPropertyObject(null, null);
            SetPropertyObject(MyMovie.Movie, null);
            LocalChange.Get(MyMovie.Movie).Undo.Clear(false);
            SetSceneName();
            Tools.Track(Tools.PlatformCode + "New");
        }

        /// <summary>
        /// Central dispatcher for ids from toolbars, panel buttons and menus; an unknown id does
        /// nothing. Any exception from a command is caught and reported through Tools.TrackError
        /// with the id, so callers never see it.
        /// </summary>
        public override void OnToolBarSelect(object Value1, string NewId)
        {
            try
            {
                switch (NewId)
                {
                    case "EditMovie":
                        SetPropertyObject(MyMovie.Movie, null);
                        break;
                    case "Import":
                        Import();
                        break;
                    //----------------------------------------
                    case "Undo":
                        {
                            Rendering = false;
                            // RunUndo returns the affected object. An array stands for several
                            // objects, and only its first element decides the new selection; an
                            // empty array stays an array and matches none of the branches below.
                            object RedoObject = LocalChange.Get(MyMovie.Movie).Undo.RunUndo();
                            if (RedoObject is object[] && ((object[])RedoObject).Length != 0)
                            {
                                RedoObject = ((object[])RedoObject)[0];
                            }
                            // For the movie or a frame, the scene header and the properties are
                            // rebuilt (null first, to force a reload); a frame is selected again
                            // only when it is neither locked nor hidden.
                            if (RedoObject is Movie || RedoObject is ITimelineFrame)
                            {
                                SetSceneName();
                                SetPropertyObject(null, null);
                                SetPropertyObject(RedoObject, null);
                                if (RedoObject is ITimelineFrame)
                                {
                                    if (!((ITimelineFrame)RedoObject).Locked && !((ITimelineFrame)RedoObject).Hidden)
                                    {
                                        LocalChange.Get(MyMovie.Movie).SelectedFrame = (ITimelineFrame)RedoObject;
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
                            else if (RedoObject is Layer)
                            {
                                // For a layer, sprite or frame-script result, the stage's
                                // SelectNextFrame supplies the new selection.
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((Layer)RedoObject);
                            }
                            else if (RedoObject is Sprite)
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((Sprite)RedoObject);
                            }
                            else if (RedoObject is FrameScripts)
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((FrameScripts)RedoObject);
                            }
                            MyMovie.Refresh();
                            Invalidate();
                            Rendering = true;
                        }
                        break;
                    //----------------------------------------
                    case "Redo":
                        {
                            Rendering = false;
                            // Mirrors the Undo case. A Layer result has no branch here, so the
                            // selection stays as it was.
                            object RedoObject = LocalChange.Get(MyMovie.Movie).Undo.RunRedo();
                            if (RedoObject is object[] && ((object[])RedoObject).Length != 0)
                            {
                                RedoObject = ((object[])RedoObject)[0];
                            }
                            if (RedoObject is Movie || RedoObject is ITimelineFrame)
                            {
                                SetSceneName();
                                SetPropertyObject(null, null);
                                SetPropertyObject(RedoObject, null);
                                if (RedoObject is ITimelineFrame)
                                {
                                    if (!((ITimelineFrame)RedoObject).Locked && !((ITimelineFrame)RedoObject).Hidden)
                                    {
                                        LocalChange.Get(MyMovie.Movie).SelectedFrame = (ITimelineFrame)RedoObject;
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
                            else if (RedoObject is Sprite)
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((Sprite)RedoObject);
                            }
                            else if (RedoObject is FrameScripts)
                            {
                                LocalChange.Get(MyMovie.Movie).SelectedFrame = MyMovie.SelectNextFrame((FrameScripts)RedoObject);
                            }
                            MyMovie.Refresh();
                            Invalidate();
                            Rendering = true;
                        }
                        break;
                    //----------------------------------------
                    case "Zoom20":
                    case "Zoom50":
                    case "Zoom100":
                    case "Zoom200":
                    case "Zoom400":
                        Rendering = false;
                        // The digits after "Zoom" are the percentage: Substring(4) of "Zoom200" is
                        // "200".
                        MyMovie.Zoom = Tools.ToInt(NewId.Substring(4));
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    //----------------------------------------
                    case "ZoomFitWidth":
                        Rendering = false;
                        // Centres horizontally, then takes the floor of the percentage at which
                        // the movie width fits the stage width minus the scrollbar and 4 pixels:
                        // stage 820, scrollbar 16 and movie 400 give floor(100 × 800 / 400) = 200.
                        MyScrollMovie.HorizontalValue = MyScrollMovie.HorizontalMax / 2;
                        int iSize2 = (int)Math.Floor(100d * ((MyScrollMovie.Width - SystemInformation.VerticalScrollBarWidth - 4) / (double)MyMovie.Movie.Width));
                        MyMovie.Zoom = iSize2;
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    //----------------------------------------
                    case "ZoomFitHeight":
                        Rendering = false;
                        MyScrollMovie.VerticalValue = MyScrollMovie.VerticalMax / 2;
                        // The vertical counterpart of ZoomFitWidth: it centres vertically and fits
                        // the movie height within the stage height minus the horizontal scrollbar
                        // and 4 pixels.
                        int iSize3 = (int)Math.Floor(100d * ((MyScrollMovie.Height - SystemInformation.HorizontalScrollBarHeight - 4) / (double)MyMovie.Movie.Height));
                        MyMovie.Zoom = iSize3;
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    //----------------------------------------
                    case "ZoomFitAll":
                        Rendering = false;
                        MyScrollMovie.HorizontalValue = MyScrollMovie.HorizontalMax / 2;
                        MyScrollMovie.VerticalValue = MyScrollMovie.VerticalMax / 2;
                        // Takes the smaller of the width and height percentages so the whole movie
                        // fits: 200 for width and 150 for height give 150.
                        int iSize1 = (int)Math.Floor(Math.Min(100d * ((MyScrollMovie.Width - SystemInformation.VerticalScrollBarWidth - 4) / (double)MyMovie.Movie.Width), 100d * ((MyScrollMovie.Height - SystemInformation.HorizontalScrollBarHeight - 4) / (double)MyMovie.Movie.Height)));
                        MyMovie.Zoom = iSize1;
                        MyScrollMovie.Invalidate();
                        ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                        Rendering = true;
                        break;
                    //----------------------------------------
                    case "ZoomPlus":
                        // Moves to a multiple of 10 by rounding (Zoom + 10) / 10 with Math.Round's
                        // round-half-to-even: 95 gives 10.5, then 10, then 100; 100 gives 110. It
                        // runs only while Zoom is below 400.
                        if(MyMovie.Zoom<400)
                        {
                            Rendering = false;
                            MyMovie.Zoom = 10 * (int)Math.Round((MyMovie.Zoom + 10) / 10d);
                            MyScrollMovie.Invalidate();
                            ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                            Rendering = true;
                        }
                        break;
                    //----------------------------------------
                    case "ZoomMinus":
                        // Same rounding downward: 25 gives 1.5, then 2, then 20. It runs only
                        // while Zoom is above 20.
                        if (MyMovie.Zoom > 20)
                        {
                            Rendering = false;
                            MyMovie.Zoom = 10 * (int)Math.Round((MyMovie.Zoom - 10) / 10d);
                            MyScrollMovie.Invalidate();
                            ZoomLabel.Text = new LangText(MyMovie.Zoom + "%");
                            Rendering = true;
                        }
                        break;
                    //----------------------------------------
                    case "TimelineZoomPlus":
                        // The timeline zoom moves in steps of 2 and only while below 16; FrameZoom
                        // is copied so the header matches the frame width.
                        if (MyScrollTimeLine.Zoom < 16)
                        {
                            Rendering = false;
                            MyScrollTimeLine.Zoom += 2;
                            MyPanelTimeLine.FrameZoom = MyScrollTimeLine.Zoom;
                            Rendering = true;
                        }
                        break;
                    //----------------------------------------
                    case "TimelineZoomMinus":
                        // Steps down by 2 only while above 2, and copies the value to the header
                        // the same way.
                        if (MyScrollTimeLine.Zoom > 2)
                        {
                            Rendering = false;
                            MyScrollTimeLine.Zoom -= 2;
                            MyPanelTimeLine.FrameZoom = MyScrollTimeLine.Zoom;
                            Rendering = true;
                        }
                        break;
                    case "Drawing":
                        {
                            // Builds a drawing with one layer named from the "Shape" language
                            // string plus "1", under a new name from the library, and adds it
                            // through AddDrawing.
                            string NewName = MyMovie.Movie.Library.GetNewDrawingName();
                            QuataRex.VectorDrawing.DrawingData NewDrawing = new QuataRex.VectorDrawing.DrawingData(MyMovie.Movie);
                            QuataRex.VectorDrawing.DrawingLayer NewLayer = new QuataRex.VectorDrawing.DrawingLayer();
                            NewLayer.Name = Lang.Get("Shape") + "1";
                            NewLayer.Refresh();
                            NewDrawing.Add(NewLayer);
                            AddDrawing(NewDrawing, NewName);
                        }
                        break;
                    //----------------------------------------
                    case "AddLayer":
                        // The new layer is selected both in the shared state and in the timeline
                        // control.
                        Layer NewLayer2 = MyMovie.AddLayer();
                        LocalChange.Get(MyMovie.Movie).SelectedLayer = NewLayer2;
                        MyScrollTimeLine.SelectLayer(NewLayer2, true);
                        break;
                    //----------------------------------------
                    case "AddImage":
                        AddImage();
                        break;
                    //----------------------------------------
                    case "AddGIF":
                        AddGIF();
                        break;
                    //----------------------------------------
                    case "AddCursor":
                        AddCursor();
                        break;
                    //----------------------------------------
                    case "AddSound":
                        AddSound();
                        break;
                    //----------------------------------------
                    case "AddOgg":
                        AddOgg();
                        break;
                    //----------------------------------------
                    case "AddSoundLink":
                        AddSoundLink();
                        break;
                    //----------------------------------------
                    case "AddText":
                        AddText();
                        break;
                    //----------------------------------------
                    case "AddTextBox":
                        AddTextBox();
                        break;
                    //----------------------------------------
                    case "AddInputText":
                        AddInputText();
                        break;
                    //----------------------------------------
                    case "AddInputSelect":
                        AddInputSelect();
                        break;
                    //----------------------------------------
                    case "AddInputCheckbox":
                        AddInputCheckbox();
                        break;
                    //----------------------------------------
                    case "AddInputOption":
                        AddInputOption();
                        break;
                    //----------------------------------------
                    case "AddInputMultilineText":
                        AddInputMultilineText();
                        break;
                    //----------------------------------------
                    case "AddTimeline":
                        AddTimeline();
                        break;
                    //----------------------------------------
                    case "AddInputPassword":
                        AddInputPassword();
                        break;
                    //----------------------------------------
                    case "AddInputHidden":
                        AddInputHidden();
                        break;
                    //----------------------------------------
                    case "AddLink":
                        AddLink();
                        break;
                    //----------------------------------------
                    case "AddLine":
                        AddLine();
                        break;
                    //----------------------------------------
                    case "Shapes":
                        ShowShapes();
                        break;
                    //----------------------------------------
                    case "AddHotSpot":
                        AddHotSpot();
                        break;
                    //----------------------------------------
                    case "AddCanvas":
                        AddCanvas();
                        break;
                    //----------------------------------------
                    case "AddButton":
                        AddButton();
                        break;
                    //----------------------------------------
                    case "AddToggleButton":
                        AddToggleButton();
                        break;
                    //----------------------------------------
                    case "AddYouTube":
                        AddYouTube();
                        break;
                    //----------------------------------------
                    case "AddVimeo":
                        AddVimeo();
                        break;
                    //----------------------------------------
                    case "AddImageViewer":
                        AddImageViewer();
                        break;
                    //----------------------------------------
                    case "AddInputSlider":
                        AddInputSlider();
                        break;
                    //----------------------------------------
                    case "AddImageSequence":
                        AddImageSequence();
                        break;
                    //----------------------------------------
                    case "AddImageGrid":
                        AddImageGrid();
                        break;
                    //----------------------------------------
                    case "AddPage":
                        AddPage();
                        break;
                    //----------------------------------------
                    case "AddHTML":
                        AddHTML();
                        break;
                    //----------------------------------------
                    case "AddVideo":
                        AddVideo();
                        break;
                    //----------------------------------------
                    case "AddFolder":
                        {
                            // The new folder goes through the same notify, select-with-rename and
                            // unsaved steps as other library items.
                            LibraryFolder NewF = MyMovie.Movie.Library.AddFolder();
                            Rendering = false;
                            GlobalChange.ChangeItem("Library");
                            MyLibrary.Select(NewF, true);
                            LocalChange.Saved = false;
                            Rendering = true;
                        }
                        break;
                    case "Grid":
                        // Grid, guide and transform dialogs are modal and owned by the form that
                        // contains this tab.
                        Forms.MovieGridForm.Create(MyMovie.Movie).ShowDialog(FindForm());
                        break;
                    case "Guides":
                        Forms.GuideForm.Create(MyMovie.Movie).ShowDialog(FindForm());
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
                        // Clears only the frame selection; the property editor follows through the
                        // MovieSelectedFrame notification if one is raised.
                        LocalChange.Get(MyMovie.Movie).SelectedFrame=null;
                        break;
                    case "SelectAll":
                        SelectAll();
                        break;
                    case "SortNone":
                    case "SortType":
                    case "SortAlphabetically":
                        // The choice is stored and the check mark moved only when it differs from
                        // the saved one; the library is sorted on every call, and the Library
                        // change is raised only when Sort returns true.
                        if (SoftwareSettings.GetString("LibarySort", "SortNone") != NewId)
                        {
                            SoftwareSettings.SetString("LibarySort", NewId);
                            SoftwareSettings.Save();
                            UpdateSort();
                        }
                        if(MyMovie.Movie.Library.Sort())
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
            catch (Exception e)
            {
                // The report carries the exception text and the command id.
                Tools.TrackError("MainMenu " + e.ToString() + "," + NewId);
            }
        }

        /// <summary>
        /// Opens the shared shapes popup under the toolbar's Shapes button, at the button's centre
        /// in host coordinates, or at the cursor position when no such button exists.
        /// </summary>
        void ShowShapes()
        {
            HCPoint Point = SystemInformation.CursorPosition;
            HCControl ShapesButton = Parent.Controls.HostForm.ToolBar.FindButton("Shapes");
            if (ShapesButton == null)
            {
                Point = ScreenToPoint(Point);
            }
            else
            {
                Point = new HCPoint(ShapesButton.Width / 2, ShapesButton.Height / 2);
                Point = ShapesButton.PointToHost(Point);
            }
            Parent.Controls.HostForm.ShowPopup(MyShapesPopup, Parent, Point); 
        }

        /// <summary>
        /// For each unlocked layer of the current scene, picks for each sprite the frame in effect
        /// at the current time: the last visible frame at or before that time, cleared again by a
        /// later invisible one, with the scan stopping at the first later frame. Frames at 0
        /// (visible), 10 (invisible) and 20 (visible) give nothing at time 15 and the frame at 20
        /// at time 25. Each sprite's frames must be in time order for this scan.
        /// </summary>
        void SelectAll()
        {
            Scene MyScene = MyMovie.Movie.CurrentScene;
            for (int iLayer = 0; iLayer < MyScene.LayerCount; iLayer++)
            {
                if (!MyScene[iLayer].Lock)
                {
                    for (int iSprite = 0; iSprite < MyScene[iLayer].Count; iSprite++)
                    {
                        Frame NewSelectedFrame = null;
                        for (int iFrame = 0; iFrame < MyScene[iLayer][iSprite].Count; iFrame++)
                        {
                            Frame Current = MyScene[iLayer][iSprite][iFrame];
                            if (Current.Visible && Current.Time <= LocalChange.Get(MyMovie.Movie).Time)
                            {
                                NewSelectedFrame = Current;
                            }
                            else if (!Current.Visible && Current.Time <=LocalChange.Get(MyMovie.Movie).Time)
                            {
                                NewSelectedFrame = null;
                            }
                            else if (Current.Time > LocalChange.Get(MyMovie.Movie).Time)
                            {
                                break;
                            }
                        }
                        if (NewSelectedFrame != null)
                        {
                            LocalChange.Get(MyMovie.Movie).SelectFrame(NewSelectedFrame);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless a frame is selected.
        /// </summary>
        void Transform()
        {
            if (LocalChange.Get(MyMovie.Movie).SelectedFrame != null)
            {
                Forms.TransformForm.Create(MyMovie.Movie).ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// A Picture result goes to the import path. An OK result creates a bitmap of the chosen
        /// size, cleared to the chosen colour, and adds it to the library; any other result does
        /// nothing.
        /// </summary>
        void AddImage()
        {
            Forms.NewImageForm Form = Forms.NewImageForm.Create(MyMovie.Movie);
            DialogResult Result = Form.ShowDialog(FindForm());
            if (Result == DialogResult.Picture)
            {
                Import();
            }
            else if (Result == DialogResult.OK)
            {
                HCImage NewImage = new HCImage(Form.NewWidth, Form.NewHeight);
                HCGraphics Graphics = HCGraphics.FromImage(NewImage);
                Graphics.Rough();
                Graphics.Clear(Form.NewColor);
                // The graphics object is released before the bitmap is passed to the library.
                Graphics.Dispose();
                QuataRex.Animation.BitmapItem NewItem = MyMovie.Movie.Library.AddImage(NewImage, null);
                NewItem.Folder = MyLibrary.CurrentFolderName;
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (NewItem != null)
                {
                    MyLibrary.Select(NewItem, true);
                }
                SetPropertyObject(NewItem, MyMovie.Movie.Library.GetName(NewItem));
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        public override void SelectLibrary(object NewObject, bool Rename)
        {
            MyLibrary.Select(NewObject, Rename);
        }


        /// <summary>
        /// Raises the library change, redraws the stage, reloads the property editor and lays the
        /// panels out again.
        /// </summary>
        public override void Refresh()
        {
            GlobalChange.ChangeItem("Library");
            MyMovie.Refresh();
            MyProperties.Reload();
            OnResize();
        }

        //-----------------------------------------
        void AddGIF()
        {
            // File import shared in shape with AddCursor, AddSound and AddOgg. The dialog starts
            // in the last import folder if it still exists and allows several files. The first
            // file's folder is remembered, then each file is added under its name without
            // extension.
            OpenFileDialog Dialog = new OpenFileDialog();

            // With no stored folder, Directory.Exists receives null and returns false, so the
            // dialog keeps its default folder.
            string DefaultFolder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(DefaultFolder))
                {
                    Dialog.InitialDirectory = DefaultFolder;
                }
            }
            catch
            {

            }
            Dialog.Filter = Lang.Get("GIF") + "|*.gif;";
            Dialog.Multiselect = true;

            if (DialogResult.OK == Dialog.ShowDialog(FindForm()))
            {
                if (Dialog.FileNames.Length != 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool bImport = false;
                QuataRex.Animation.GIFItem BestItem = null;
                string BestId = null;
                for (int i = 0; i < Dialog.FileNames.Length; i++)
                {
                    try
                    {
                        bImport = true;
                        BestId = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[i]);
                        // When the library already has that name, the user is asked; only OK
                        // imports the file, any other answer skips it.
                        if (MyMovie.Movie.Library.Contains(BestId) && MessageForm.Show(this, Lang.Get("ErrorFileExists", BestId), Lang.Get("Import"), Icons.Import, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            bImport = false;
                        }
                        if (bImport)
                        {
                            BestItem = MyMovie.Movie.Library.AddGIF(BestId, HCIO.LoadBytes(Dialog.FileNames[i]), Dialog.FileNames[i]);
                            BestItem.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception e)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + e.Message, Lang.Get("GIF"), Icons.Export, MessageBoxButtons.OKCancel);
                    }
                }
                // BestItem is the last file actually added, while BestId is the last file's name
                // whether or not it was added. If nothing was added, the null item empties the
                // property title.
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (BestItem != null)
                {
                    MyLibrary.Select(BestItem, true);
                }
                SetPropertyObject(BestItem, BestId);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        //-----------------------------------------
        void AddCursor()
        {
            // Same flow as AddGIF, for .cur files added as cursor items; failures are reported
            // with the image error text.
            OpenFileDialog Dialog = new OpenFileDialog();

            string DefaultFolder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(DefaultFolder))
                {
                    Dialog.InitialDirectory = DefaultFolder;
                }
            }
            catch
            {

            }
            Dialog.Filter = Lang.Get("Cursor") + "|*.cur;";
            Dialog.Multiselect = true;

            if (DialogResult.OK == Dialog.ShowDialog(FindForm()))
            {
                if (Dialog.FileNames.Length != 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool bImport = false;
                QuataRex.Animation.CursorItem BestItem = null;
                string BestId = null;
                for (int i = 0; i < Dialog.FileNames.Length; i++)
                {
                    try
                    {
                        bImport = true;
                        BestId = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[i]);
                        if (MyMovie.Movie.Library.Contains(BestId) && MessageForm.Show(this, Lang.Get("ErrorFileExists", BestId), Lang.Get("Import"), Icons.Import, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            bImport = false;
                        }
                        if (bImport)
                        {
                            BestItem = MyMovie.Movie.Library.AddCursor(BestId, HCIO.LoadBytes(Dialog.FileNames[i]), Dialog.FileNames[i]);
                            BestItem.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception e)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + e.Message, Lang.Get("Cursor"), Icons.Cursor, MessageBoxButtons.OKCancel);
                    }
                }
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (BestItem != null)
                {
                    MyLibrary.Select(BestItem, true);
                }
                SetPropertyObject(BestItem, BestId);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        void AddSound()
        {
            // Same flow as AddGIF for .mp3 and .wav files, with WAV input converted to MP3 before
            // storing.
            OpenFileDialog Dialog = new OpenFileDialog();
            string DefaultFolder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(DefaultFolder))
                {
                    Dialog.InitialDirectory = DefaultFolder;
                }
            }
            catch
            {

            }
            Dialog.Filter = Lang.Get("Sound") + "|*.mp3;*.wav;";
            Dialog.Multiselect = true;

            if (DialogResult.OK == Dialog.ShowDialog(FindForm()))
            {
                if (Dialog.FileNames.Length != 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool bImport = false;
                QuataRex.Animation.SoundItem BestItem = null;
                string BestId = null;
                for (int i = 0; i < Dialog.FileNames.Length; i++)
                {
                    try
                    {
                        bImport = true;
                        BestId = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[i]);
                        if (MyMovie.Movie.Library.Contains(BestId) && MessageForm.Show(this, Lang.Get("ErrorFileExists", BestId), Lang.Get("Import"), Icons.Import, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            bImport = false;
                        }
                        if (bImport)
                        {
                            string SoundFileName = Dialog.FileNames[i];
                            // The extension check goes through Tools.StringToLower. WAV files are
                            // converted by FFMPEG.WavToMp3 into one fixed file, Temp.mp3 in the
                            // temp folder, whose bytes are then stored; each WAV overwrites that
                            // file after the previous one's bytes have been read. A false result
                            // throws with the converter's output, so the catch below shows it. The
                            // original path is still passed as the third argument.
                            if (Tools.StringToLower(SoundFileName).EndsWith(".wav"))
                            {
                                string InputFileName = Dialog.FileNames[i];
                                SoundFileName = SystemInformation.TempFolder + System.IO.Path.DirectorySeparatorChar + "Temp" + ".mp3";
                                string Results = null;
                                if (!QuataRex.Utilities.FFMPEG.WavToMp3(Dialog.FileNames[i], SoundFileName, ref Results))
                                {
                                    throw new Exception(Results);
                                }
                            }
                            BestItem = MyMovie.Movie.Library.AddSound(BestId, HCIO.LoadBytes(SoundFileName), Dialog.FileNames[i]);
                            BestItem.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception e)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorSound") + "\r\n\r\n" + e.Message, Lang.Get("Sound"), Icons.Sound, MessageBoxButtons.OKCancel);
                    }
                }
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (BestItem != null)
                {
                    MyLibrary.Select(BestItem, true);
                }
                SetPropertyObject(BestItem, BestId);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        void AddOgg()
        {
            // Same flow as AddGIF for .ogg files, whose bytes are stored unchanged; failures use
            // the sound error text.
            OpenFileDialog Dialog = new OpenFileDialog();
            string DefaultFolder = SoftwareSettings.GetString("LastImportDir");
            try
            {
                if (System.IO.Directory.Exists(DefaultFolder))
                {
                    Dialog.InitialDirectory = DefaultFolder;
                }
            }
            catch
            {

            }
            Dialog.Filter = Lang.Get("Sound") + "|*.ogg;";
            Dialog.Multiselect = true;

            if (DialogResult.OK == Dialog.ShowDialog(FindForm()))
            {
                if (Dialog.FileNames.Length != 0)
                {
                    SoftwareSettings.SetString("LastImportDir", System.IO.Path.GetDirectoryName(Dialog.FileNames[0]));
                    SoftwareSettings.Save();
                }
                bool bImport = false;
                QuataRex.Animation.OggItem BestItem = null;
                string BestId = null;
                for (int i = 0; i < Dialog.FileNames.Length; i++)
                {
                    try
                    {
                        bImport = true;
                        BestId = System.IO.Path.GetFileNameWithoutExtension(Dialog.FileNames[i]);
                        if (MyMovie.Movie.Library.Contains(BestId) && MessageForm.Show(this, Lang.Get("ErrorFileExists", BestId), Lang.Get("Import"), Icons.Import, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            bImport = false;
                        }
                        if (bImport)
                        {
                            BestItem = MyMovie.Movie.Library.AddOgg(BestId, HCIO.LoadBytes(Dialog.FileNames[i]), Dialog.FileNames[i]);
                            BestItem.Folder = MyLibrary.CurrentFolderName;
                        }
                    }
                    catch (Exception e)
                    {
                        MessageForm.Show(this, Lang.Get("ErrorSound") + "\r\n\r\n" + e.Message, Lang.Get("Sound"), Icons.Sound, MessageBoxButtons.OKCancel);
                    }
                }
                Rendering = false;
                GlobalChange.ChangeItem("Library");
                if (BestItem != null)
                {
                    MyLibrary.Select(BestItem, true);
                }
                SetPropertyObject(BestItem, BestId);
                LocalChange.Saved = false;
                Rendering = true;
            }
        }

        void AddSoundLink()
        {
            // Creates a sound item without reading a file; the library generates it and returns
            // its id.
            string Id = null;
            QuataRex.Animation.SoundItem NewItem = null;
            NewItem = MyMovie.Movie.Library.AddSoundLink(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            if (NewItem != null)
            {
                MyLibrary.Select(NewItem, true);
            }
            SetPropertyObject(NewItem, Id);
            LocalChange.Saved = false;
            Rendering = true;
        }

        //-----------------------------------------
        void AddScriptFile()
        {
            // The single-item creators from here on share this sequence. The library creates the
            // item and returns its id through out, and the item goes into the viewer's current
            // folder. The Library change makes GlobalChange_OnItemChanged refresh the viewer, and
            // the item is then selected with renaming on, the document marked unsaved and the item
            // shown in properties.
            string Id = null;
            QuataRex.Animation.ScriptFile NewItem = MyMovie.Movie.Library.AddScriptFile(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        //-----------------------------------------
        void AddCSSFile()
        {
            // Creates a new CSS file item and runs it through the shared notify, select, unsaved
            // and properties sequence.
            string Id = null;
            QuataRex.Animation.CSSFile NewItem = MyMovie.Movie.Library.AddCSSFile(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }
        //-----------------------------------------
        void AddXMLFile()
        {
            // Creates a new XML file item and runs it through the same sequence.
            string Id = null;
            QuataRex.Animation.XMLFile NewItem = MyMovie.Movie.Library.AddXMLFile(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        //-----------------------------------------
        void AddText()
        {
            // The library receives "Text" as the initial argument for the new text item.
            string Id = null;
            QuataRex.Animation.Text NewItem = MyMovie.Movie.Library.AddText("Text", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddTextBox()
        {
            string Id = null;
            QuataRex.Animation.TextBox NewItem = MyMovie.Movie.Library.AddTextBox("Text", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputText()
        {
            string Id = null;
            // The input-text creators here pass an empty string as their initial argument, while
            // AddText, AddTextBox and the button creators pass "Text".
            QuataRex.Animation.InputText NewItem = MyMovie.Movie.Library.AddInputText("", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputSelect()
        {
            string Id = null;
            QuataRex.Animation.InputSelect NewItem = MyMovie.Movie.Library.AddInputSelect(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputCheckbox()
        {
            string Id = null;
            // Both the checkbox and option creators pass true and return an InputCheckbox.
            QuataRex.Animation.InputCheckbox NewItem = MyMovie.Movie.Library.AddInputCheckbox(true, out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputOption()
        {
            string Id = null;
            QuataRex.Animation.InputCheckbox NewItem = MyMovie.Movie.Library.AddInputOption(true, out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputMultilineText()
        {
            string Id = null;
            QuataRex.Animation.InputText NewItem = MyMovie.Movie.Library.AddInputMultilineText("", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddTimeline()
        {
            string Id = null;
            // The timeline item gets its own scene data; a layer is added to its current scene so
            // it has at least one layer.
            QuataRex.Animation.Timeline NewItem = MyMovie.Movie.Library.AddTimeline(MyMovie.Movie, out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            NewItem.TimelineData.CurrentScene.AddLayer();
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputPassword()
        {
            string Id = null;
            // Password and multiline inputs come back as InputText items, like plain text inputs.
            QuataRex.Animation.InputText NewItem = MyMovie.Movie.Library.AddInputPassword("", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputHidden()
        {
            string Id = null;
            QuataRex.Animation.InputHidden NewItem = MyMovie.Movie.Library.AddInputHidden("", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddLink()
        {
            string Id = null;
            QuataRex.Animation.Link NewItem = MyMovie.Movie.Library.AddLink("Link", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddLine()
        {
            string Id = null;
            QuataRex.Animation.Line NewItem = MyMovie.Movie.Library.AddLine(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddDrawing(QuataRex.VectorDrawing.DrawingData NewData, string NewName)
        {
            // The name comes from the caller (GetNewDrawingName in the Drawing case), not from an
            // out parameter.
            QuataRex.Animation.Drawing NewItem = MyMovie.Movie.Library.AddDrawing(NewData, NewName);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, NewName);
            Rendering = true;
        }

        void AddHotSpot()
        {
            string Id = null;
            QuataRex.Animation.HotSpot NewItem = MyMovie.Movie.Library.AddHotSpot(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddCanvas()
        {
            string Id = null;
            QuataRex.Animation.Canvas NewItem = MyMovie.Movie.Library.AddCanvas(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddButton()
        {
            string Id = null;
            // Normal and toggle buttons are both Button items, created with "Text" as the initial
            // argument.
            QuataRex.Animation.Button NewItem = MyMovie.Movie.Library.AddButton("Text", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddToggleButton()
        {
            string Id = null;
            QuataRex.Animation.Button NewItem = MyMovie.Movie.Library.AddToggleButton("Text", out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddYouTube()
        {
            string Id = null;
            QuataRex.Animation.YouTube NewItem = MyMovie.Movie.Library.AddYouTube(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddVimeo()
        {
            string Id = null;
            QuataRex.Animation.Vimeo NewItem = MyMovie.Movie.Library.AddVimeo(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddImageViewer()
        {
            string Id = null;
            QuataRex.Animation.ImageViewer NewItem = MyMovie.Movie.Library.AddImageViewer(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddInputSlider()
        {
            string Id = null;
            QuataRex.Animation.InputSlider NewItem = MyMovie.Movie.Library.AddInputSlider(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }


        void AddImageSequence()
        {
            string Id = null;
            QuataRex.Animation.ImageSequence NewItem = MyMovie.Movie.Library.AddImageSequence(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddImageGrid()
        {
            string Id = null;
            QuataRex.Animation.ImageGrid NewItem = MyMovie.Movie.Library.AddImageGrid(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddPage()
        {
            string Id = null;
            QuataRex.Animation.Page NewItem = MyMovie.Movie.Library.AddPage(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddHTML()
        {
            string Id = null;
            QuataRex.Animation.HTMLItem NewItem = MyMovie.Movie.Library.AddHTML(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        void AddVideo()
        {
            string Id = null;
            QuataRex.Animation.Video NewItem = MyMovie.Movie.Library.AddVideo(out Id);
            NewItem.Folder = MyLibrary.CurrentFolderName;
            Rendering = false;
            GlobalChange.ChangeItem("Library");
            MyLibrary.Select(NewItem, true);
            LocalChange.Saved = false;
            SetPropertyObject(NewItem, Id);
            Rendering = true;
        }

        /// <summary>
        /// Arrow keys and Shift with comma or period are forwarded to the stage as named commands
        /// but still reach the final return false, so they count as not handled. Ctrl+Left and
        /// Ctrl+Right step the timeline time, Ctrl+V pastes a clipboard image as a library item,
        /// and Ctrl+Plus and Ctrl+Minus move the selected sprite's order.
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

            if (keyData == ShortcutKey.ControlRight)
            {
                MyScrollTimeLine.IncreaseTime();
                return true;
            }
            else if (keyData == ShortcutKey.ControlLeft)
            {
                MyScrollTimeLine.DecreaseTime();
                return true;
            }
            else if (keyData == ShortcutKey.ControlV)
            {
                // Returns true whenever the clipboard holds an image, even if adding it fails; the
                // exception is swallowed. Unlike the menu creators, the pasted item's Folder is
                // not set, LocalChange.Saved is not changed and the property editor is not
                // updated.
                if (HCClipboard.ContainsImage())
                {
                    try
                    {
                        HCImage Picture = HCClipboard.GetImage();
                        QuataRex.Animation.BitmapItem NewItem = MyMovie.Movie.Library.AddImage(Picture, null);
                        Picture.Dispose();

                        GlobalChange.ChangeItem("Library");
                        MyLibrary.Select(NewItem, true);
                        return true;
                    }
                    catch { }
                    return true;
                }
            }
            else if (keyData == ShortcutKey.ControlPlus)
            {
                // Only acts, and returns true, with a selected frame; otherwise the key is left
                // unhandled.
                if (LocalChange.Get(MyMovie.Movie).SelectedFrame != null)
                {
                    // Uses the same command strings that the timeline's MoveSprite receives from
                    // MyMovie_OnMoveSprite.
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

        //-------------------------------------------------
        public void LoadLibrary(string FileName)
        {
            // Loads a library file into the movie, resets the property editor to the movie (null
            // first to force a rebuild), and points the viewer at the movie's library before
            // announcing the change.
            Rendering = false;
            MyMovie.LoadLibrary(FileName);
            SetPropertyObject(null, null);
            SetPropertyObject(MyMovie.Movie, null);
            MyLibrary.Library = MyMovie.Movie.Library;
            GlobalChange.ChangeItem("Library");
            Rendering = true;
        }

        //-------------------------------------------------
        void ClearSelected()
        {
            // Clears the frame selection and empties the property editor.
            LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
            SetPropertyObject(null, null);
        }

        /// <summary>
        /// Point records how far the load got (A before Clear, B before Load, C after it, then D
        /// and E), so the error report says where a failure happened. On failure the message is
        /// shown and the editor stays in whatever state it had reached.
        /// </summary>
        public void Load(string FileName)
        {
            LocalChange.Get(MyMovie.Movie).Undo.Clear(true);
            string Point = "A";
            try
            {
                MyMovie.Clear();
                Point = "B";
                MyMovie.Load(FileName);
                ClearSelected();
                // Unlike NewMovie, a loaded document starts as saved.
                LocalChange.Saved = true;
                LocalChange.Get(MyMovie.Movie).Time = 0;
                Point = "C";
                MyScrollTimeLine.GoToBeginning();

                MyScrollTimeLine.TimeLine.Refresh();
                // A layer is selected only when the scene has exactly one; otherwise SelectedLayer
                // keeps its earlier value.
                if (MyMovie.Movie.CurrentScene.LayerCount == 1)
                {
                    LocalChange.Get(MyMovie.Movie).SelectedLayer = MyMovie.Movie.CurrentScene[0];
                }
                Point = "D";
                LocalChange.Get(MyMovie.Movie).SelectedFrame = null;
                SetPropertyObject(null, null);
                SetPropertyObject(MyMovie.Movie, null);
                MyLibrary.Library = MyMovie.Movie.Library;
                Point = "E";
                // The last-file setting and the recent list are saved only after the load got this
                // far.
                SoftwareSettings.SetString("LastFile", FileName);
                SoftwareSettings.AddRecent(FileName);
                SoftwareSettings.Save();
                LocalChange.Get(MyMovie.Movie).Undo.Clear(false);
                SetSceneName();
            }
            catch (Exception e)
            {
                Tools.TrackError("Temp Animator Load " + Point + " " + e.Message);
                MessageForm.Show(this, Lang.Get("ErrorLoadMovie", System.IO.Path.GetFileName(FileName)) + "\r\n\r\n" + e.Message, Lang.Get("Open"), Icons.Error, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The panel manager fills the whole tab; the panels inside it are laid out by the manager.
        /// </summary>
        protected override void OnResize()
        {
            MyPanelManager.Size = Size;
        }
    }
}
