/*
 * Draws and edits the timeline of the current scene of MyMovie: an optional script row, then for
 * each layer a thin header and, for open unlocked layers, one row per sprite with its keyframes
 * placed at x = 20 + FrameWidth * time - FrameWidth / 2. OnResize rebuilds MyFrameR, the
 * rectangle-to-frame map that hover and rubber-band selection use. Mouse down, move and up drive
 * three drag modes, while current time, selection and undo live in LocalChange.Get(MyMovie).
 * Changes come back through the static GlobalChange events, whose handlers call Refresh, OnResize,
 * SetWidth or Invalidate depending on what changed.
 */
namespace JalveVel.Controls
{
    using System;
    using System.Collections.Generic;
    using JalveVel.Exporters;
    using QuataRex;
    using QuataRex.Animation;
    using QuataRex.CustomValues;
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;
    using SolbeRia.Menus;
    using SolbeRia.Utilities;

    /// <summary>
    /// Timeline.
    /// </summary>
    internal class TimeLine : HCControl
    {
        /// <summary>
        /// Hit-test map from each frame marker rectangle to its frame, filled only by OnResize. Two
        /// frames that give equal rectangles (same row, same time) keep only the first one added,
        /// so hover and rubber-band selection see only that frame.
        /// </summary>
        private readonly Dictionary<HCRectangle, ITimelineFrame> MyFrameR = new Dictionary<HCRectangle, ITimelineFrame>();
        /// <summary>
        /// Pixel width of one frame column. The -1 is replaced in the constructor by the stored
        /// zoom before SetWidth uses it; Zoom and FrameWidth both read this field.
        /// </summary>
        private int MyFrameWidth = -1;
        /// <summary>
        /// The three popup menus are filled in the constructor, and ShowSpriteMenu, ShowLayerMenu
        /// and ShowScriptMenu address their items by position, so the order of the AddItem calls
        /// decides which index means which command.
        /// </summary>
        private readonly PopupMenu MySpriteMenu = new PopupMenu();
        private readonly PopupMenu MyLayerMenu = new PopupMenu();
        private readonly PopupMenu MyScriptMenu = new PopupMenu();
        /// <summary>
        /// Brush built from the red icon colour with a byte value of 128; it is drawn instead of
        /// the plain red brush for the current-time bar on locked layer headers and locked sprite
        /// rows.
        /// </summary>
        private readonly HCBrush GhostRed = new HCBrush(new HCColor((byte)128, IconColors.Red));
        /// <summary>
        /// Movie being shown; null until the Movie setter runs. Refresh, SetWidth, OnResize and
        /// OnRender check for null before touching the scene.
        /// </summary>
        private ISceneHolder MyMovie;
        /// <summary>
        /// Frame under the pointer, set only by the hover branch of OnMouseMove. During a drag that
        /// branch does not run, so the value stays the frame hovered at the press, and OnMouseDown,
        /// the frame drag and OnDoubleClick all act on it.
        /// </summary>
        private ITimelineFrame OverFrame;
        /// <summary>
        /// Drag modes set by OnMouseDown: FrameGrabbed moves the selected frames, GrabbedSelection
        /// draws a rubber-band box, TimeLineGrab scrubs the current time. OnMouseUp clears all
        /// three; OnMouseLeave, OnLostFocus and the sprite and layer menu handlers clear only
        /// FrameGrabbed and TimeLineGrab.
        /// </summary>
        private bool FrameGrabbed;
        private bool GrabbedSelection;
        private bool TimeLineGrab;
        /// <summary>
        /// Per-frame time offsets taken from GetSelectedTimeOffsets when a press on a frame selects
        /// it; during a frame drag each selected frame's new time is the pointer frame plus its
        /// offset, and a frame missing from the map counts as offset 0.
        /// </summary>
        private Dictionary<ITimelineFrame, int> MyFrameTimeOffsets;
        /// <summary>
        /// Corners of the rubber-band box in control pixels: StartGrab is the press point and
        /// EndGrab follows the pointer. GetSelection swaps coordinates so StartGrab ends up as the
        /// top-left corner.
        /// </summary>
        private HCPoint StartGrab;
        private HCPoint EndGrab;
        /// <summary>
        /// Pointer position of the last mouse down. OnDoubleClick, AddFrame, AddScript and
        /// ShowSpriteMenu read it later, so new frames and menu choices refer to where the press
        /// happened, not where the pointer is now.
        /// </summary>
        private double CurrentX;
        private double CurrentY;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeLine"/> class.
        /// </summary>
        public TimeLine()
        {
            // The zoom stored under TimelineZoom (8 when none is stored) becomes the frame width
            // and must be read before SetWidth, which multiplies by FrameWidth. With no movie yet
            // SetWidth uses 34 units, so a width of 8 gives 40 + 8 * 34 * 12 = 3304 pixels.
            this.IsSolid = true;

            this.MyFrameWidth = CyratroSettings.GetInteger("TimelineZoom", 8);

            this.SetWidth();

            // Subscribes to the static GlobalChange events. Dispose removes these same handlers;
            // while they are attached the static events hold a reference to this control and keep
            // calling it.
            GlobalChange.OnValueChanged += new VObjectString(this.GlobalChange_OnValueChanged);
            GlobalChange.OnItemChanged += new VString(this.GlobalChange_OnItemChanged);

            // Sprite row menu in index order: 0 AddFrame, 1 CopyFrames, 2 PasteFrames, 3
            // IncreaseTime, 4 DecreaseTime, 5 Visible, 6 Transition, 7 DeleteFrame. The second
            // argument of each item is the id OnSpriteMenuPress switches on, and IncreaseTime and
            // DecreaseTime also carry Ctrl+Right and Ctrl+Left shortcuts.
            this.MySpriteMenu.AddItem(new HCMenuItem("~AddFrame", "AddFrame", new Drawable(Icons.Add), this.OnSpriteMenuPress));
            this.MySpriteMenu.AddItem(new HCMenuItem("~CopyFrames", "CopyFrames", new Drawable(Icons.Copy), this.OnSpriteMenuPress));
            this.MySpriteMenu.AddItem(new HCMenuItem("~PasteFrames", "PasteFrames", new Drawable(Icons.Paste), this.OnSpriteMenuPress));
            this.MySpriteMenu.AddItem(new HCMenuItem("~IncreaseTime", "IncreaseTime", new Drawable(Icons.Increase), this.OnSpriteMenuPress, new ShortcutKey(Keys.Control, Keys.Right)));
            this.MySpriteMenu.AddItem(new HCMenuItem("~DecreaseTime", "DecreaseTime", new Drawable(Icons.Decrease), this.OnSpriteMenuPress, new ShortcutKey(Keys.Control, Keys.Left)));
            this.MySpriteMenu.AddItem(new HCMenuItem("~Visible", "Visible", new Drawable(Icons.Visible), this.OnSpriteMenuPress));
            this.MySpriteMenu.AddItem(new HCMenuItem("~Transition", "Transition", new Drawable(Icons.Transition), this.OnSpriteMenuPress));
            this.MySpriteMenu.AddItem(new HCMenuItem("~Delete", "DeleteFrame", new Drawable(Icons.Remove), this.OnSpriteMenuPress));

            // Layer header menu: 0 CopyFrames, 1 PasteFrames, 2 DeleteLayer, all handled by
            // OnLayerMenuPress.
            this.MyLayerMenu.AddItem(new HCMenuItem("~CopyFrames", "CopyFrames", new Drawable(Icons.Copy), this.OnLayerMenuPress));
            this.MyLayerMenu.AddItem(new HCMenuItem("~PasteFrames", "PasteFrames", new Drawable(Icons.Paste), this.OnLayerMenuPress));
            this.MyLayerMenu.AddItem(new HCMenuItem("~Delete", "DeleteLayer", new Drawable(Icons.Remove), this.OnLayerMenuPress));

            // Script row menu: 0 AddScript, 1 CopyFrames, 2 PasteFrames, 3 IncreaseTime, 4
            // DecreaseTime, 5 DeleteScript, handled by OnScriptMenuPress with the same shortcuts
            // as the sprite menu.
            this.MyScriptMenu.AddItem(new HCMenuItem("~AddScript", "AddScript", new Drawable(Icons.Script), this.OnScriptMenuPress));
            this.MyScriptMenu.AddItem(new HCMenuItem("~CopyFrames", "CopyFrames", new Drawable(Icons.Copy), this.OnScriptMenuPress));
            this.MyScriptMenu.AddItem(new HCMenuItem("~PasteFrames", "PasteFrames", new Drawable(Icons.Paste), this.OnScriptMenuPress));
            this.MyScriptMenu.AddItem(new HCMenuItem("~IncreaseTime", "IncreaseTime", new Drawable(Icons.Increase), this.OnScriptMenuPress, new ShortcutKey(Keys.Control, Keys.Right)));
            this.MyScriptMenu.AddItem(new HCMenuItem("~DecreaseTime", "DecreaseTime", new Drawable(Icons.Decrease), this.OnScriptMenuPress, new ShortcutKey(Keys.Control, Keys.Left)));
            this.MyScriptMenu.AddItem(new HCMenuItem("~Delete", "DeleteScript", new Drawable(Icons.Remove), this.OnScriptMenuPress));

            // The thread variant has its own handler because it may be raised off the UI thread;
            // that handler marshals the repaint with Invoke.
            GlobalChange.OnThreadValueChanged += new VObjectString(this.GlobalChange_OnThreadValueChanged);
        }

        /// <summary>
        /// The paste frames event.
        /// </summary>
        public event VEmpty OnPasteFrames;

        /// <summary>
        /// The scroll to time event.
        /// </summary>
        public event VEmpty OnScrollToTime;

        /// <summary>
        /// The edit frame event.
        /// </summary>
        public event VEmpty OnEditFrame;

        /// <summary>
        /// Gets or sets the Zoom.
        /// </summary>
        public int Zoom
        {
            get
            {
                return this.MyFrameWidth;
            }

            set
            {
                // Only a real change does any work. Width and hit rectangles both depend on the
                // frame width, so SetWidth and OnResize run before the repaint, and the value is
                // written to the TimelineZoom setting and saved at once so the next TimeLine
                // starts at the same zoom.
                if (this.MyFrameWidth != value)
                {
                    this.MyFrameWidth = value;
                    this.SetWidth();
                    this.OnResize();
                    this.Invalidate();
                    CyratroSettings.SetInteger("TimelineZoom", value);
                    CyratroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Gets the frame width.
        /// </summary>
        public int FrameWidth
        {
            get
            {
                return this.MyFrameWidth;
            }
        }

        /// <summary>
        /// Gets or sets the movie.
        /// </summary>
        public ISceneHolder Movie
        {
            get
            {
                return this.MyMovie;
            }

            set
            {
                // Assigning a movie runs Refresh, which sizes the control to the new scene and
                // rebuilds the hit map. With null, Refresh only runs SetWidth, which falls back to
                // the 34-unit default width.
                this.MyMovie = value;

                this.Refresh();
            }
        }

        /// <summary>
        /// Refresh.
        /// </summary>
        public override void Refresh()
        {
            // Rendering is switched off only when the control sits on a host form, and switched
            // back on at the end under the same test, so it brackets the resize, rebuild and
            // repaint below.
            if (this.Controls.HostForm != null)
            {
                this.Rendering = false;
            }

            // SetWidth runs first because the scene's LastTime may have changed since the last
            // layout.
            this.SetWidth();

            if (this.MyMovie != null)
            {
                if (this.MyMovie.CurrentScene != null)
                {
                    // Height is summed in the same row order that OnResize, OnMouseDown, AddFrame
                    // and OnRender walk: the script row if the scene has scripts, one small header
                    // per layer, and one full row per sprite only for open, unlocked layers. With
                    // scripts, two layers and only the first open with 3 sprites, the height is
                    // TimelineItemHeight + 2 * TimelineSmallItemHeight + 3 * TimelineItemHeight.
                    int Height = 0;

                    if (this.MyMovie.CurrentScene.Scripts != null)
                    {
                        Height += ArtTools.TimelineItemHeight;
                    }

                    for (int i = 0; i < this.MyMovie.CurrentScene.LayerCount; i++)
                    {
                        Layer L = this.MyMovie.CurrentScene[i];
                        Height += ArtTools.TimelineSmallItemHeight;

                        if (L.Open && !L.Lock)
                        {
                            Height += L.Count * ArtTools.TimelineItemHeight;
                        }
                    }

                    // Height is set through base before OnResize so the hit rectangles are rebuilt
                    // for the new layout.
                    base.Height = Height;

                    this.OnResize();

                    this.Invalidate();
                }
            }

            if (this.Controls.HostForm != null)
            {
                this.Rendering = true;
            }
        }

        /// <summary>
        /// On mouse move.
        /// </summary>
        /// <param name="e">e.</param>
        public override void OnMouseMove(HCMouseEvent e)
        {
            // Mouse moves are ignored until the control has a Controls collection.
            if (this.Controls == null)
            {
                return;
            }

            this.Rendering = false;

            // Frame drag: the pointer x becomes a frame index clamped to 0..TimeLineMaxFrame; with
            // FrameWidth 8 and x = 61 the index is RoundDouble(41 / 8), that is 5 after rounding.
            // Work happens only when that index differs from the current time, so moving inside
            // one column does nothing.
            if (this.FrameGrabbed)
            {
                int i = Tools.RoundDouble((e.X - 20.0) / this.FrameWidth);

                if (i < 0)
                {
                    i = 0;
                }
                else if (i > CommonSettings.TimeLineMaxFrame)
                {
                    i = CommonSettings.TimeLineMaxFrame;
                }

                if (LocalChange.Get(this.MyMovie).Time != i)
                {
                    // The current time follows the pointer even when OverFrame is null; frames
                    // move only when a frame was hovered at the press.
                    LocalChange.Get(this.MyMovie).Time = i;

                    int g = 0;

                    if (this.OverFrame != null)
                    {
                        // The whole selection is recorded for undo under Time before any frame
                        // moves, on every step where the index changes.
                        ITimelineFrame[] Selected = LocalChange.Get(this.MyMovie).GetSelectedFrames(true);

                        LocalChange.Get(this.MyMovie).Undo.ChangeProperty(Selected, "Time");

                        int Offset = 0;

                        for (int i1 = 0; i1 < Selected.Length; i1++)
                        {
                            if (Selected[i1] != null)
                            {
                                // Each frame keeps its spacing from the dragged one: new time g is
                                // the pointer index plus its stored offset, clamped to
                                // 0..TimeLineMaxFrame. With the pointer at frame 20 and offsets 0
                                // and 4, the frames land at 20 and 24; with the pointer at 2 and
                                // an offset of -5, the frame stops at 0.
                                if (this.MyFrameTimeOffsets != null && this.MyFrameTimeOffsets.ContainsKey(Selected[i1]))
                                {
                                    Offset = this.MyFrameTimeOffsets[Selected[i1]];
                                }
                                else
                                {
                                    Offset = 0;
                                }

                                g = i + Offset;

                                if (g < 0)
                                {
                                    g = 0;
                                }

                                if (g > CommonSettings.TimeLineMaxFrame)
                                {
                                    g = CommonSettings.TimeLineMaxFrame;
                                }

                                // Script frames move inside the scene's script list. A target time
                                // the list already holds is skipped, so that frame stays put while
                                // the others move.
                                if (Selected[i1].IsScript)
                                {
                                    if (this.MyMovie.CurrentScene.Scripts != null)
                                    {
                                        if (!this.MyMovie.CurrentScene.Scripts.HasFrame(g))
                                        {
                                            int OldTime = Selected[i1].Time;

                                            Selected[i1].Time = g;

                                            // Sorting after the time change keeps the list in time
                                            // order, which the Before/After searches in the menus,
                                            // AddFrame's neighbour search and the renderer's lines
                                            // to the next frame depend on. A LastTime change is
                                            // then raised on the frame's parent when the frame's
                                            // old time is not the list's LastTime after sorting.
                                            this.MyMovie.CurrentScene.Scripts.Sort();

                                            if (OldTime != this.MyMovie.CurrentScene.Scripts.LastTime)
                                            {
                                                GlobalChange.ChangeValue(Selected[i1].Parent, "LastTime");
                                            }

                                            this.Refresh();
                                        }
                                    }
                                }
                                else
                                {
                                    // Sprite frames move only when their sprite has no frame at
                                    // the target time and uses the timeline; frames of sprites not
                                    // on the timeline keep their time.
                                    if (!Selected[i1].Parent.HasFrame(g))
                                    {
                                        if (Selected[i1].Parent.UseTimeline == true)
                                        {
                                            int OldTime = Selected[i1].Time;

                                            Selected[i1].Time = g;

                                            Selected[i1].Parent.Sort();

                                            if (OldTime != Selected[i1].Parent.LastTime)
                                            {
                                                GlobalChange.ChangeValue(Selected[i1].Parent, "LastTime");
                                            }

                                            // Refresh runs after each moved frame so height, width
                                            // and the hit map match the new times.
                                            this.Refresh();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (this.GrabbedSelection)
            {
                // Rubber-band drag only tracks the far corner and repaints; the selection itself
                // is applied in OnMouseUp through GetSelection.
                this.EndGrab = new HCPoint(e.X, e.Y);

                this.Invalidate();
            }
            else if (this.TimeLineGrab)
            {
                // Scrubbing uses the same pointer-to-frame mapping and clamp as the frame drag,
                // but only the current time changes, and OnScrollToTime is raised so a listener
                // can follow the new time.
                int i = Tools.RoundDouble((e.X - 20.0) / this.FrameWidth);

                if (i < 0)
                {
                    i = 0;
                }
                else if (i > CommonSettings.TimeLineMaxFrame)
                {
                    i = CommonSettings.TimeLineMaxFrame;
                }

                if (LocalChange.Get(this.MyMovie).Time != i)
                {
                    LocalChange.Get(this.MyMovie).Time = i;

                    this.Invalidate();

                    if (this.OnScrollToTime != null)
                    {
                        this.OnScrollToTime();
                    }
                }
            }
            else
            {
                // Hover: the first hit rectangle containing the pointer wins, skipping frames
                // whose parent sprite is locked; frames with no parent, such as script frames, are
                // never skipped. Where rectangles overlap, dictionary enumeration order decides
                // which frame is found.
                ITimelineFrame Hover = null;

                var MyEnum = this.MyFrameR.GetEnumerator();

                while (MyEnum.MoveNext())
                {
                    if (MyEnum.Current.Key.Contains(e.X, e.Y))
                    {
                        if (MyEnum.Current.Value.Parent != null)
                        {
                            if (MyEnum.Current.Value.Parent.Lock)
                            {
                                continue;
                            }
                        }

                        Hover = MyEnum.Current.Value;

                        break;
                    }
                }

                // A hand cursor over a frame, a separate cursor when the pointer column is the
                // current time (where a press starts scrubbing), and the default cursor anywhere
                // else.
                if (Hover != null)
                {
                    this.Cursor = HCCursor.VHand;
                }
                else
                {
                    if (Tools.RoundDouble((e.X - 20.0) / this.FrameWidth) == LocalChange.Get(this.MyMovie).Time)
                    {
                        this.Cursor = HCCursor.Current;
                    }
                    else
                    {
                        this.Cursor = HCCursor.Default;
                    }
                }

                // Stored so the next OnMouseDown or OnDoubleClick acts on this frame, or on
                // nothing when it is null.
                this.OverFrame = Hover;
            }

            this.Rendering = true;
        }

        /// <summary>
        /// On double click.
        /// </summary>
        /// <returns>Bool.</returns>
        public override bool OnDoubleClick()
        {
            // Double-click on a frame deletes it; on empty space it adds a script when the press
            // was inside the script row, or a sprite frame otherwise. A locked frame is left alone
            // and the event still counts as handled.
            this.Rendering = false;

            if (this.OverFrame != null)
            {
                if (this.OverFrame.Locked)
                {
                    return true;
                }

                // The frame's position in its list is searched so undo can record it at that
                // index; a frame not found leaves Index at 0.
                int Index = 0;

                if (this.OverFrame.IsScript)
                {
                    FrameScripts Scripts = this.MyMovie.CurrentScene.Scripts;

                    if (Scripts != null)
                    {
                        for (int i = 0; i < Scripts.Count; i++)
                        {
                            if (Scripts[i] == this.OverFrame)
                            {
                                Index = i;
                                break;
                            }
                        }

                        // Undo is recorded before the removal, while the frame still sits at
                        // Index.
                        LocalChange.Get(this.MyMovie).Undo.RemoveItem(Scripts, Index, this.OverFrame);

                        Scripts.RemoveFrame((ScriptFrame)this.OverFrame);
                    }
                }
                else
                {
                    for (int i = 0; i < this.OverFrame.Parent.Count; i++)
                    {
                        if (this.OverFrame.Parent[i] == this.OverFrame)
                        {
                            Index = i;
                            break;
                        }
                    }

                    LocalChange.Get(this.MyMovie).Undo.RemoveItem(this.OverFrame.Parent, Index, this.OverFrame);

                    this.OverFrame.Parent.RemoveFrame(this.OverFrame);
                }

                // After removal the selection moves to the previous neighbour: removing index 3
                // selects the frame now at index 2, removing index 0 selects the new first frame,
                // and an emptied list clears the selection.
                Index = Index - 1;

                if (Index < 0)
                {
                    Index = 0;
                }

                if (this.OverFrame.IsScript)
                {
                    if (this.MyMovie.CurrentScene.Scripts != null && this.MyMovie.CurrentScene.Scripts.Count > 0)
                    {
                        LocalChange.Get(this.MyMovie).SelectedFrame = this.MyMovie.CurrentScene.Scripts[Index];
                    }
                    else
                    {
                        LocalChange.Get(this.MyMovie).SelectedFrame = null;
                    }
                }
                else
                {
                    if (this.OverFrame.Parent.Count > 0)
                    {
                        LocalChange.Get(this.MyMovie).SelectedFrame = this.OverFrame.Parent[Index];
                    }
                    else
                    {
                        LocalChange.Get(this.MyMovie).SelectedFrame = null;
                    }
                }
            }
            else
            {
                // CurrentY comes from the mouse down of this double-click; the top
                // TimelineItemHeight pixels are the script row only when the scene has scripts,
                // matching the layout used in OnMouseDown.
                if (this.MyMovie.CurrentScene.Scripts != null && this.CurrentY < ArtTools.TimelineItemHeight)
                {
                    this.AddScript();
                }
                else
                {
                    this.AddFrame();
                }
            }

            this.Rendering = true;

            return true;
        }

        /// <summary>
        /// On mouse up.
        /// </summary>
        /// <param name="e">E.</param>
        public override void OnMouseUp(HCMouseEvent e)
        {
            // Ends a rubber band at the release point. A box with zero width or height counts as a
            // plain click and moves the current time to the release column; GetSelection then
            // changes nothing for it.
            if (this.GrabbedSelection)
            {
                this.Rendering = false;

                this.GrabbedSelection = false;

                this.EndGrab = new HCPoint(e.X, e.Y);

                if (this.StartGrab.X == this.EndGrab.X || this.StartGrab.Y == this.EndGrab.Y)
                {
                    LocalChange.Get(this.MyMovie).Time = Tools.RoundDouble((e.X - 20.0) / this.FrameWidth);
                }

                this.GetSelection();

                this.Invalidate();

                this.Rendering = true;
            }

            // The other two drag modes end on any release, whatever the button.
            this.FrameGrabbed = false;
            this.TimeLineGrab = false;

            base.OnMouseUp(e);
        }

        /// <summary>
        /// On mouse leave.
        /// </summary>
        public override void OnMouseLeave()
        {
            // Leaving the control ends frame dragging and scrubbing; a rubber band stays open
            // until the next mouse up.
            this.FrameGrabbed = false;
            this.TimeLineGrab = false;
        }

        /// <summary>
        /// On lost focus.
        /// </summary>
        protected override void OnLostFocus()
        {
            this.FrameGrabbed = false;
            this.TimeLineGrab = false;
        }

        /// <summary>
        /// On mouse down.
        /// </summary>
        /// <param name="e">E.</param>
        public override void OnMouseDown(HCMouseEvent e)
        {
            // OnMouseMove runs first so OverFrame and the cursor match this exact point before
            // anything is decided; with no drag active it takes the hover branch.
            this.OnMouseMove(e);

            this.Rendering = false;

            // The press point is kept for the double-click and menu handlers that act later.
            this.CurrentX = e.X;
            this.CurrentY = e.Y;

            // Rows are hit-tested by y in layout order, g being the top of the next row. The tests
            // are strict, so a pointer exactly on a row boundary matches neither row. A press in
            // the script row skips the layer walk; otherwise a layer is found from its header when
            // unlocked, or from any of its sprite rows, which also gives FoundSprite and its Index
            // in the layer.
            int g = 0;
            int Index = -1;

            Layer MyLayer;
            Layer FoundLayer = null;

            Sprite FoundSprite = null;

            bool FoundFrame = false;
            bool FoundScript = false;

            if (this.MyMovie.CurrentScene.Scripts != null)
            {
                if (e.Y < ArtTools.TimelineItemHeight)
                {
                    FoundScript = true;
                }

                g += ArtTools.TimelineItemHeight;
            }

            if (!FoundScript)
            {
                for (int i = 0; i < this.MyMovie.CurrentScene.LayerCount; i++)
                {
                    MyLayer = this.MyMovie.CurrentScene[i];

                    if (e.Y > g && e.Y < g + ArtTools.TimelineSmallItemHeight && !MyLayer.Lock)
                    {
                        FoundLayer = MyLayer;
                    }

                    g += ArtTools.TimelineSmallItemHeight;

                    if (MyLayer.Open && !MyLayer.Lock)
                    {
                        for (int j = 0; j < MyLayer.Count; j++)
                        {
                            if (e.Y > g && e.Y < g + ArtTools.TimelineItemHeight)
                            {
                                FoundFrame = true;
                                FoundLayer = MyLayer;
                                FoundSprite = MyLayer[j];
                                Index = j;
                            }

                            g += ArtTools.TimelineItemHeight;
                        }
                    }
                }
            }

            // Press on empty space: the layer under the pointer becomes the selected layer unless
            // an add or remove modifier is held.
            if (this.OverFrame == null)
            {
                if (FoundLayer != null && LocalChange.Get(this.MyMovie).SelectedLayer != FoundLayer)
                {
                    if (!KeyboardInfo.IsAddPressed && !KeyboardInfo.IsRemovePressed)
                    {
                        LocalChange.Get(this.MyMovie).SelectedLayer = FoundLayer;
                    }
                }

                // The right button only moves the current time; a press in the current-time column
                // starts scrubbing; any other press starts a rubber band, first clearing the
                // selection when no modifier is held. When both modifiers are held, add wins.
                if (e.Button == HCMouseButtons.Right)
                {
                    LocalChange.Get(this.MyMovie).Time = Tools.RoundDouble((e.X - 20.0) / this.FrameWidth);
                }
                else if (Tools.RoundDouble((e.X - 20.0) / this.FrameWidth) == LocalChange.Get(this.MyMovie).Time)
                {
                    this.TimeLineGrab = true;
                }
                else
                {
                    bool Add = KeyboardInfo.IsAddPressed;
                    bool Remove = KeyboardInfo.IsRemovePressed && !Add;

                    if (!Add && !Remove)
                    {
                        LocalChange.Get(this.MyMovie).SelectedFrame = null;
                    }

                    this.EndGrab = new HCPoint(e.X, e.Y);

                    this.StartGrab = new HCPoint(this.EndGrab.X, this.EndGrab.Y);

                    this.GrabbedSelection = true;

                    this.Invalidate();
                }
            }
            else
            {
                // Press on a frame: script frames and frames of timeline sprites start a frame
                // drag, frames of other sprites only start scrubbing. A non-script frame is cast
                // to Frame to read UseTimeline.
                if (this.OverFrame.IsScript || ((Frame)this.OverFrame).UseTimeline)
                {
                    this.FrameGrabbed = true;
                }
                else
                {
                    this.TimeLineGrab = true;
                }

                bool Edit = false;
                int InitialTime = this.OverFrame.Time;

                // The current time jumps to the pressed frame's time before the selection changes.
                LocalChange.Get(this.MyMovie).Time = InitialTime;

                // With add held the frame joins the selection, with remove it leaves it. A plain
                // press raises OnEditFrame when the frame is already the main selection, calls
                // SelectFrame when it is selected but not main, and otherwise makes it the only
                // selected frame. Add and plain presses capture fresh time offsets for the drag
                // that follows; a remove press keeps the previous offsets.
                if (KeyboardInfo.IsAddPressed)
                {
                    LocalChange.Get(this.MyMovie).SelectFrame(this.OverFrame);

                    Edit = true;
                }
                else if (KeyboardInfo.IsRemovePressed)
                {
                    LocalChange.Get(this.MyMovie).DeselectFrame(this.OverFrame);

                    this.Invalidate();
                }
                else
                {
                    if (LocalChange.Get(this.MyMovie).HasSelectedFrame(this.OverFrame))
                    {
                        if (LocalChange.Get(this.MyMovie).SelectedFrame == this.OverFrame)
                        {
                            if (this.OnEditFrame != null)
                            {
                                this.OnEditFrame();
                            }
                        }
                        else
                        {
                            LocalChange.Get(this.MyMovie).SelectFrame(this.OverFrame);
                        }
                    }
                    else
                    {
                        LocalChange.Get(this.MyMovie).SelectedFrame = this.OverFrame;
                    }

                    Edit = true;
                }

                if (Edit)
                {
                    this.MyFrameTimeOffsets = LocalChange.Get(this.MyMovie).GetSelectedTimeOffsets();
                }
            }

            // The right button then opens the menu of the row hit: the sprite menu for an unlocked
            // sprite row, the script menu for the script row, the layer menu for an unlocked layer
            // header after selecting that layer. Index is the sprite's position in its layer for
            // sprite rows and -1 for the script row.
            if (e.Button == HCMouseButtons.Right)
            {
                if (FoundFrame == true)
                {
                    if (!FoundSprite.Lock)
                    {
                        this.ShowSpriteMenu(FoundSprite, this.OverFrame != null, Index, e.X, e.Y);
                    }
                }
                else if (FoundScript == true)
                {
                    this.ShowScriptMenu(this.OverFrame != null, Index, e.X, e.Y);
                }
                else if (FoundLayer != null)
                {
                    if (!FoundLayer.Lock)
                    {
                        LocalChange.Get(this.MyMovie).SelectedLayer = FoundLayer;

                        this.ShowLayerMenu(FoundLayer, e.X, e.Y);
                    }
                }
            }

            this.Rendering = true;

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public override void Dispose()
        {
            // Removing with new delegates works because delegates compare equal by target and
            // method. Done before base.Dispose, so no GlobalChange event reaches the control after
            // disposal.
            GlobalChange.OnValueChanged -= new VObjectString(this.GlobalChange_OnValueChanged);
            GlobalChange.OnItemChanged -= new VString(this.GlobalChange_OnItemChanged);
            GlobalChange.OnThreadValueChanged -= new VObjectString(this.GlobalChange_OnThreadValueChanged);

            base.Dispose();
        }

        /// <summary>
        /// Copy is offered only with a selected frame, and Paste only when the clipboard holds data
        /// in the Cyratro.Frames format; any clipboard exception hides Paste. Delete keeps the
        /// visibility it was built with.
        /// </summary>
        private void ShowLayerMenu(Layer L, int X, int Y)
        {
            if (LocalChange.Get(this.MyMovie).SelectedFrame != null)
            {
                this.MyLayerMenu[0].Visible = true;
            }
            else
            {
                this.MyLayerMenu[0].Visible = false;
            }

            try
            {
                this.MyLayerMenu[1].Visible = HCClipboard.ContainsData("Cyratro.Frames");
            }
            catch
            {
                this.MyLayerMenu[1].Visible = false;
            }

            this.Controls.HostForm.ShowPopup(this.MyLayerMenu, this, new HCPoint(X, Y));
        }

        /// <summary>
        /// Frame is the column of the press point. AddFrame is offered when the press was not on a
        /// marker and the sprite uses the timeline or the press is at frame 0, the same rule
        /// AddFrame applies; Delete appears only on a marker.
        /// </summary>
        private void ShowSpriteMenu(Sprite S, bool IsOver, int Index, int X, int Y)
        {
            int Frame = Tools.RoundDouble((this.CurrentX - 20.0) / this.FrameWidth);

            this.MySpriteMenu[0].Visible = !IsOver && (S.UseTimeline || Frame == 0);
            this.MySpriteMenu[7].Visible = IsOver;

            this.MySpriteMenu[1].Visible = LocalChange.Get(this.MyMovie).SelectedFrame != null;
            this.MySpriteMenu[2].Visible = HCClipboard.ContainsData("Cyratro.Frames");

            // The time, Visible and Transition items act on the main selected frame, so they are
            // shown only when the press was on a marker and that frame belongs to this sprite.
            if (IsOver && LocalChange.Get(this.MyMovie).SelectedFrame != null && LocalChange.Get(this.MyMovie).SelectedFrame.Parent == S)
            {
                ITimelineFrame Before = null;
                ITimelineFrame After = null;
                ITimelineFrame This = LocalChange.Get(this.MyMovie).SelectedFrame;
                
                // One pass over the parent's time-sorted frames finds Before, the last earlier
                // frame, and After, the first later one. For frames at 4, 7 and 8 with 7 selected,
                // Before is 4 and After is 8; IncreaseTime is hidden because 8 is not greater than
                // 7 + 1, and DecreaseTime is shown because 4 is less than 6. IncreaseTime also
                // needs the time below TimeLineMaxFrame / 12.
                if (S.UseTimeline)
                {
                    for (int i = 0; i < This.Parent.Count; i++)
                    {
                        if (This != This.Parent[i])
                        {
                            if (This.Parent[i].Time < This.Time)
                            {
                                Before = This.Parent[i];
                            }
                            else if (This.Parent[i].Time > This.Time)
                            {
                                After = This.Parent[i];

                                break;
                            }
                        }
                    }

                    this.MySpriteMenu[3].Visible = This.Time < CommonSettings.TimeLineMaxFrame / 12 && (After == null || After.Time > This.Time + 1);
                    this.MySpriteMenu[4].Visible = This.Time > 0.001 && (Before == null || Before.Time < This.Time - 1);

                    this.MySpriteMenu[5].Visible = true;
                    this.MySpriteMenu[6].Visible = true;

                    this.MySpriteMenu[6].Checked = This.Transition;
                }
                else
                {
                    // A sprite not on the timeline only offers the Visible toggle among these
                    // items.
                    this.MySpriteMenu[3].Visible = false;
                    this.MySpriteMenu[4].Visible = false;

                    this.MySpriteMenu[5].Visible = true;
                    this.MySpriteMenu[6].Visible = false;
                }

                this.MySpriteMenu[5].Checked = This.Visible;
            }
            else
            {
                // Off a marker, or with the main selection on another sprite, all four
                // frame-property items are hidden.
                this.MySpriteMenu[3].Visible = false;
                this.MySpriteMenu[4].Visible = false;

                this.MySpriteMenu[5].Visible = false;
                this.MySpriteMenu[6].Visible = false;
            }

            this.Controls.HostForm.ShowPopup(this.MySpriteMenu, this, new HCPoint(X, Y));
        }

        /// <summary>
        /// Shown only when the scene has scripts. AddScript appears off a marker and Delete on one,
        /// Copy with a selection and Paste with frames on the clipboard. The time items need a
        /// selected frame with no Parent, which is how a script frame is recognised here, and use
        /// the same Before/After pass over the sorted script list as the sprite menu.
        /// </summary>
        private void ShowScriptMenu(bool IsOver, int Index, int X, int Y)
        {
            if (this.MyMovie.CurrentScene.Scripts != null)
            {
                this.MyScriptMenu[0].Visible = !IsOver;
                this.MyScriptMenu[5].Visible = IsOver;

                this.MyScriptMenu[1].Visible = LocalChange.Get(this.MyMovie).SelectedFrame != null;
                this.MyScriptMenu[2].Visible = HCClipboard.ContainsData("Cyratro.Frames");

                if (IsOver && LocalChange.Get(this.MyMovie).SelectedFrame != null && LocalChange.Get(this.MyMovie).SelectedFrame.Parent == null)
                {
                    ITimelineFrame Before = null;
                    ITimelineFrame After = null;
                    ITimelineFrame This = LocalChange.Get(this.MyMovie).SelectedFrame;

                    FrameScripts S = this.MyMovie.CurrentScene.Scripts;

                    for (int i = 0; i < S.Count; i++)
                    {
                        if (This != S[i])
                        {
                            if (S[i].Time < This.Time)
                            {
                                Before = S[i];
                            }
                            else if (S[i].Time > This.Time)
                            {
                                After = S[i];

                                break;
                            }
                        }
                    }

                    this.MyScriptMenu[3].Visible = This.Time < CommonSettings.TimeLineMaxFrame / 12 && (After == null || After.Time > This.Time + 1);
                    this.MyScriptMenu[4].Visible = This.Time > 0.001 && (Before == null || Before.Time < This.Time - 1);
                }
                else
                {
                    this.MyScriptMenu[3].Visible = false;
                    this.MyScriptMenu[4].Visible = false;
                }

                this.Controls.HostForm.ShowPopup(this.MyScriptMenu, this, new HCPoint(X, Y));
            }
        }

        /// <summary>
        /// Adds a keyframe to the sprite row under the last press, at the press column. A column
        /// below 0 adds nothing: with width 8, x = 10 gives RoundDouble(-10 / 8), that is -1. The
        /// row walk repeats the layout of Refresh over the sprite rows of open, unlocked layers and
        /// stops at the first match.
        /// </summary>
        private void AddFrame()
        {
            int FrameTime = Tools.RoundDouble((this.CurrentX - 20.0) / this.FrameWidth);

            if (FrameTime < 0)
            {
                return;
            }

            this.Rendering = false;

            int g = 0;
            Layer MyLayer;
            
            Sprite FoundSprite = null;

            if (this.MyMovie.CurrentScene.Scripts != null)
            {
                g += ArtTools.TimelineItemHeight;
            }

            for (int i = 0; i < this.MyMovie.CurrentScene.LayerCount; i++)
            {
                MyLayer = this.MyMovie.CurrentScene[i];

                g += ArtTools.TimelineSmallItemHeight;

                if (MyLayer.Open && !MyLayer.Lock)
                {
                    for (int j = 0; j < MyLayer.Count; j++)
                    {
                        if (this.CurrentY > g && this.CurrentY < g + ArtTools.TimelineItemHeight)
                        {
                            FoundSprite = MyLayer[j];

                            break;
                        }

                        g += ArtTools.TimelineItemHeight;
                    }

                    if (FoundSprite != null)
                    {
                        break;
                    }
                }
            }

            // A frame is added only when the sprite uses the timeline or the column is 0, and the
            // sprite is not locked.
            if (FoundSprite != null)
            {
                if (FoundSprite.UseTimeline || FrameTime == 0)
                {
                    if (!FoundSprite.Lock)
                    {
                        Frame MyFrame = null;
                        Frame NextFrame = null;

                        // With the frames sorted, MyFrame ends as the last frame strictly before
                        // the new time and NextFrame as the first at or after it.
                        for (int i = 0; i < FoundSprite.Count; i++)
                        {
                            if (FoundSprite[i].Time < FrameTime)
                            {
                                MyFrame = FoundSprite[i];
                            }
                            else
                            {
                                NextFrame = FoundSprite[i];
                                break;
                            }
                        }

                        Frame F1;

                        // The new frame is created with the sprite as owner; its values come from
                        // the neighbours below.
                        F1 = new Frame(FoundSprite);
                        F1.Time = FrameTime;

                        if (MyFrame != null)
                        {
                            // Between two frames with a transition the new frame takes
                            // interpolated values, so the animation looks the same. Amt is the
                            // eased progress from MyFrame to NextFrame: with frames at 10 and 20
                            // and a new one at 15 the raw progress is 5 / 10 = 0.5, and if the
                            // easing returns 0.5, an X going from 100 to 200 becomes 150.
                            if (MyFrame != null && NextFrame != null && MyFrame.Transition == true)
                            {
                                double Amt = EasingFunctions.Calculate(MyFrame.EasingType, (F1.Time - MyFrame.Time) / (double)(NextFrame.Time - MyFrame.Time), (double)(int)MyFrame.EasingStrength);

                                F1.Visible = MyFrame.Visible;

                                // A curved path is split at the new frame: the point is placed on
                                // the arc at StartAngle + SweepAngle * Amt, turned from degrees to
                                // radians, and both the new frame and MyFrame get the curve value
                                // scaled by (1 - Amt), MyFrame's old Curve being recorded for undo
                                // first. When both frames share a position there is no arc and
                                // plain interpolation is used.
                                if (MyFrame.Transition == true && (double)MyFrame.Curve != 0.0 && MyFrame.UseTimeline == true)
                                {
                                    if (MyFrame.X != NextFrame.X || MyFrame.Y != NextFrame.Y)
                                    {
                                        CurveDetails C = CurveDetails.GetCurve(
                                            MyFrame.X,
                                            MyFrame.Y,
                                            NextFrame.X,
                                            NextFrame.Y,
                                            (double)MyFrame.Curve);

                                        double Angle = (C.StartAngle + C.SweepAngle * Amt) * (Math.PI / 180.0);

                                        F1.X = C.Center.X + C.Radius * Math.Cos(Angle);
                                        F1.Y = C.Center.Y + C.Radius * Math.Sin(Angle);
                                        F1.Curve = new Easing(MyFrame.Curve.Value * (1 - Amt));

                                        LocalChange.Get(this.MyMovie).Undo.ChangeProperty(MyFrame, "Curve");

                                        MyFrame.Curve = new Easing(MyFrame.Curve.Value * (1 - Amt));
                                    }
                                    else
                                    {
                                        F1.X = MyFrame.X + (Amt * (NextFrame.X - MyFrame.X));
                                        F1.Y = MyFrame.Y + (Amt * (NextFrame.Y - MyFrame.Y));
                                    }
                                }
                                else
                                {
                                    F1.X = MyFrame.X + (Amt * (NextFrame.X - MyFrame.X));
                                    F1.Y = MyFrame.Y + (Amt * (NextFrame.Y - MyFrame.Y));
                                }

                                // The remaining properties are interpolated linearly by Amt;
                                // SkewX, SkewY and Opacity are rounded to whole numbers, so
                                // opacity 20 to 80 at Amt 0.5 gives 20 + 30 = 50. The angle goes
                                // through Sprite.GetTransitionAngle with MyFrame's rotation count
                                // and direction, which the new frame also inherits.
                                F1.CRadius = MyFrame.CRadius + ((NextFrame.CRadius - MyFrame.CRadius) * Amt);
                                F1.CAngle = MyFrame.CAngle + ((double)(NextFrame.CAngle - (double)MyFrame.CAngle) * Amt);

                                F1.ZoomX = MyFrame.ZoomX + (Amt * (NextFrame.ZoomX - MyFrame.ZoomX));
                                F1.ZoomY = MyFrame.ZoomY + (Amt * (NextFrame.ZoomY - MyFrame.ZoomY));

                                F1.SkewX = new Easing((int)Math.Round((double)MyFrame.SkewX + (Amt * ((double)NextFrame.SkewX - (double)MyFrame.SkewX))));
                                F1.SkewY = new Easing((int)Math.Round((double)MyFrame.SkewY + (Amt * ((double)NextFrame.SkewY - (double)MyFrame.SkewY))));

                                F1.Opacity = new Percent((int)MyFrame.Opacity + Tools.RoundDouble(Amt * ((int)NextFrame.Opacity - (int)MyFrame.Opacity)));

                                F1.Angle = new Degrees(Sprite.GetTransitionAngle((double)MyFrame.Angle, (double)NextFrame.Angle, MyFrame.Rotations, MyFrame.RotateDir, Amt));
                                F1.RotateDir = MyFrame.RotateDir;
                                F1.Rotations = MyFrame.Rotations;
                                F1.Transition = MyFrame.Transition;
                            }
                            else
                            {
                                // Without a transition, or with no later frame, the new frame
                                // copies MyFrame's values, so it holds the pose the sprite already
                                // had at that time.
                                F1.Visible = MyFrame.Visible;

                                F1.X = MyFrame.X;
                                F1.Y = MyFrame.Y;

                                F1.ZoomX = MyFrame.ZoomX;
                                F1.ZoomY = MyFrame.ZoomY;

                                F1.SkewX = MyFrame.SkewX;
                                F1.SkewY = MyFrame.SkewY;

                                F1.Opacity = MyFrame.Opacity;

                                F1.Angle = MyFrame.Angle;
                                F1.RotateDir = MyFrame.RotateDir;
                                F1.Rotations = MyFrame.Rotations;

                                F1.Transition = MyFrame.Transition;

                                F1.CAngle = MyFrame.CAngle;
                                F1.CRadius = MyFrame.CRadius;
                            }
                        }
                        else
                        {
                            // With no earlier frame the new frame is visible and placed at half
                            // the movie's Width and Height.
                            F1.Visible = true;

                            F1.X = this.MyMovie.Width / 2;
                            F1.Y = this.MyMovie.Height / 2;
                        }

                        // The frame is added and the list sorted before its index is searched, so
                        // undo records the position the frame really ends up at.
                        FoundSprite.AddFrame(F1);

                        FoundSprite.Sort();

                        int Index = 0;

                        for (int i = 0; i < FoundSprite.Count; i++)
                        {
                            if (FoundSprite[i] == F1)
                            {
                                Index = i;
                                break;
                            }
                        }

                        LocalChange.Get(this.MyMovie).Undo.AddItem(FoundSprite, Index, F1);

                        // The new frame becomes the main selection and its sprite's layer the
                        // selected layer.
                        LocalChange.Get(this.MyMovie).SelectedFrame = F1;
                        LocalChange.Get(this.MyMovie).SelectedLayer = FoundSprite.Parent;
                    }
                }
            }

            this.Rendering = true;
        }

        /// <summary>
        /// Adds a script frame at the press column to the scene's script list, skipped for a
        /// negative column or a scene without scripts. Like AddFrame it sorts before finding the
        /// undo index, then selects the new frame; only OnResize is needed because the script row's
        /// height does not depend on how many script frames it holds.
        /// </summary>
        private void AddScript()
        {
            int Frame = Tools.RoundDouble((this.CurrentX - 20.0) / this.FrameWidth);

            if (Frame < 0)
            {
                return;
            }

            if (this.MyMovie.CurrentScene.Scripts == null)
            {
                return;
            }

            this.Rendering = false;

            ScriptFrame F1;

            F1 = new ScriptFrame(this.MyMovie.CurrentScene.Scripts);
            F1.Time = Frame;

            this.MyMovie.CurrentScene.Scripts.AddFrame(F1);

            this.MyMovie.CurrentScene.Scripts.Sort();

            int Index = 0;

            for (int i = 0; i < this.MyMovie.CurrentScene.Scripts.Count; i++)
            {
                if (this.MyMovie.CurrentScene.Scripts[i] == F1)
                {
                    Index = i;
                    break;
                }
            }

            LocalChange.Get(this.MyMovie).Undo.AddItem(this.MyMovie.CurrentScene.Scripts, Index, F1);

            LocalChange.Get(this.MyMovie).SelectedFrame = F1;

            this.OnResize();

            this.Rendering = true;
        }

        /// <summary>
        /// Applies the rubber-band box to the selection; a box with zero width or height changes
        /// nothing. Corners are swapped so the rectangle has non-negative size in any drag
        /// direction: a drag from (50, 40) to (10, 70) gives a box at (10, 40) sized 40 x 30.
        /// Remove alone deselects; otherwise frames are selected. Nothing is cleared here, so a
        /// plain rubber band relies on OnMouseDown having cleared the selection.
        /// </summary>
        private void GetSelection()
        {
            if (this.StartGrab.X == this.EndGrab.X || this.StartGrab.Y == this.EndGrab.Y)
            {
            }
            else
            {
                bool Minus = !KeyboardInfo.IsAddPressed && KeyboardInfo.IsRemovePressed;

                int Temp;

                if (this.StartGrab.X > this.EndGrab.X)
                {
                    Temp = this.StartGrab.X;
                    this.StartGrab.X = this.EndGrab.X;
                    this.EndGrab.X = Temp;
                }

                if (this.StartGrab.Y > this.EndGrab.Y)
                {
                    Temp = this.StartGrab.Y;
                    this.StartGrab.Y = this.EndGrab.Y;
                    this.EndGrab.Y = Temp;
                }

                HCRectangle Box = new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y);

                // The map is locked while it is enumerated. Frames of locked sprites are skipped;
                // script frames never are, and any rectangle touching the box counts.
                lock (this.MyFrameR)
                {
                    var MyEnum = this.MyFrameR.GetEnumerator();

                    ITimelineFrame Found = null;

                    while (MyEnum.MoveNext())
                    {
                        if (MyEnum.Current.Key.IntersectsWith(Box))
                        {
                            if (!MyEnum.Current.Value.IsScript)
                            {
                                if (MyEnum.Current.Value.Parent.Lock)
                                {
                                    continue;
                                }
                            }

                            Found = MyEnum.Current.Value;

                            if (Minus)
                            {
                                LocalChange.Get(this.MyMovie).DeselectFrame(Found);
                            }
                            else
                            {
                                LocalChange.Get(this.MyMovie).SelectFrame(Found);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repaints whenever a sound item changes. The event may come from another thread, so
        /// Invalidate is marshalled with Invoke when required, and any exception from either call
        /// is ignored.
        /// </summary>
        private void GlobalChange_OnThreadValueChanged(object Value1, string Value2)
        {
            if (Value1 is QuataRex.Animation.SoundItem)
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke((VEmpty)this.Invalidate);
                    }
                    else
                    {
                        this.Invalidate();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The popup is opened from inside OnMouseDown, after a drag flag may already have been
        /// set, so both flags are cleared first to keep a later mouse move from dragging frames or
        /// time.
        /// </summary>
        private void OnLayerMenuPress(object Sender, string NewId)
        {
            this.FrameGrabbed = false;
            this.TimeLineGrab = false;

            switch (NewId)
            {
                case "CopyFrames":
                    {
                        // Copy stores the selection as XML under the Cyratro.Frames clipboard
                        // format, the same format every menu's Paste checks for.
                        HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(this.MyMovie).GetSelectedXml());
                    }

                    break;

                case "PasteFrames":
                    {
                        try
                        {
                            // Paste only raises OnPasteFrames; reading the clipboard and inserting
                            // the frames is left to the listener, and any exception is shown in an
                            // error message box.
                            if (HCClipboard.ContainsData("Cyratro.Frames") && this.OnPasteFrames != null)
                            {
                                this.OnPasteFrames();
                            }
                        }
                        catch (Exception Ex)
                        {
                            MessageForm.Show(this, Ex.Message, Lang.Get("Error"), Icons.Error, MessageBoxButtons.OK);
                        }
                    }

                    break;

                // The selected layer's index is recorded with undo before removal. The new
                // selection depends on what is left: from three layers, removing index 0 selects
                // the old second layer (now index 0), removing index 1 selects index 0, and
                // removing index 2 selects index 1; removing the only layer clears the selection.
                case "DeleteLayer":
                    {
                        int Index = -1;

                        for (int i = 0; i < this.MyMovie.CurrentScene.LayerCount; i++)
                        {
                            if (this.MyMovie.CurrentScene[i] == LocalChange.Get(this.MyMovie).SelectedLayer)
                            {
                                Index = i;
                                break;
                            }
                        }

                        LocalChange.Get(this.MyMovie).Undo.RemoveItem(this.MyMovie.CurrentScene, Index, LocalChange.Get(this.MyMovie).SelectedLayer);

                        this.MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(this.MyMovie).SelectedLayer);

                        if (this.MyMovie.CurrentScene.LayerCount > Index + 1)
                        {
                            LocalChange.Get(this.MyMovie).SelectedLayer = this.MyMovie.CurrentScene[Index];
                        }
                        else
                        {
                            if (this.MyMovie.CurrentScene.LayerCount > 0)
                            {
                                if (Index == 0)
                                {
                                    LocalChange.Get(this.MyMovie).SelectedLayer = this.MyMovie.CurrentScene[0];
                                }
                                else
                                {
                                    LocalChange.Get(this.MyMovie).SelectedLayer = this.MyMovie.CurrentScene[Index - 1];
                                }
                            }
                            else
                            {
                                LocalChange.Get(this.MyMovie).SelectedLayer = null;
                            }
                        }
                    }

                    break;
            }
        }

        private void OnScriptMenuPress(object Sender, string NewId)
        {
            // This is the main selected frame of any kind, including a sprite frame, or null.
            ITimelineFrame This = LocalChange.Get(this.MyMovie).SelectedFrame;

            switch (NewId)
            {
                case "AddScript":
                    {
                        this.AddScript();
                    }

                    break;

                case "CopyFrames":
                    {
                        HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(this.MyMovie).GetSelectedXml());
                    }

                    break;

                case "PasteFrames":
                    {
                        if (HCClipboard.ContainsData("Cyratro.Frames") && this.OnPasteFrames != null)
                        {
                            this.OnPasteFrames();
                        }
                    }

                    break;

                case "IncreaseTime":
                    {
                        if (This != null)
                        {
                            // Increase and Decrease shift the time by one with an undo record,
                            // then Refresh. Whether a neighbour sits one frame away is decided in
                            // ShowScriptMenu, which shows or hides these items.
                            LocalChange.Get(this.MyMovie).Undo.ChangeProperty(This, "Time");

                            This.Time += 1;

                            this.Refresh();
                        }
                    }

                    break;

                case "DecreaseTime":
                    {
                        if (This != null)
                        {
                            LocalChange.Get(this.MyMovie).Undo.ChangeProperty(This, "Time");

                            This.Time -= 1;

                            this.Refresh();
                        }
                    }

                    break;

                // RemoveFrame removes every selected frame, so this can also remove sprite frames
                // that are selected together with scripts.
                case "DeleteScript":
                    {
                        this.RemoveFrame();
                    }

                    break;
            }
        }

        /// <summary>
        /// Removes every frame of the current selection, each with its own undo record taken before
        /// removal. A script frame is found in the scene's script list; a frame of a timeline
        /// sprite is removed alone; a frame of a sprite not on the timeline removes all of that
        /// sprite's frames.
        /// </summary>
        private void RemoveFrame()
        {
            foreach (var MyFrames in LocalChange.Get(this.MyMovie).GetSelectedFrames(true))
            {
                if (MyFrames.IsScript)
                {
                    FrameScripts Scripts = this.MyMovie.CurrentScene.Scripts;

                    if (Scripts != null)
                    {
                        int Index = -1;

                        for (int i = 0; i < Scripts.Count; i++)
                        {
                            if (Scripts[i] == MyFrames)
                            {
                                Index = i;
                                break;
                            }
                        }

                        LocalChange.Get(this.MyMovie).Undo.RemoveItem(Scripts, Index, MyFrames);

                        Scripts.RemoveFrame((ScriptFrame)MyFrames);
                    }
                }
                else
                {
                    Sprite S = MyFrames.Parent;

                    if (S.UseTimeline == false)
                    {
                        // Removal runs from the last index down, so each recorded index still
                        // matches when that frame is removed: with 3 frames the order is 2, 1, 0.
                        for (int i = S.Count - 1; i >= 0; i--)
                        {
                            LocalChange.Get(this.MyMovie).Undo.RemoveItem(S, i, S[i]);
                            S.RemoveFrame(S[i]);
                        }
                    }
                    else
                    {
                        int Index = -1;

                        for (int i = 0; i < S.Count; i++)
                        {
                            if (S[i] == MyFrames)
                            {
                                Index = i;
                                break;
                            }
                        }

                        LocalChange.Get(this.MyMovie).Undo.RemoveItem(S, Index, MyFrames);

                        S.RemoveFrame(MyFrames);
                    }
                }
            }
        }

        /// <summary>
        /// Drag flags are cleared for the same reason as in OnLayerMenuPress. This holds the main
        /// selected frame only when it is not a script, so the time and toggle commands here never
        /// change a script frame.
        /// </summary>
        private void OnSpriteMenuPress(object Sender, string NewId)
        {
            this.FrameGrabbed = false;
            this.TimeLineGrab = false;

            ITimelineFrame This = null;

            if (LocalChange.Get(this.MyMovie).SelectedFrame != null && !LocalChange.Get(this.MyMovie).SelectedFrame.IsScript)
            {
                This = LocalChange.Get(this.MyMovie).SelectedFrame;
            }

            switch (NewId)
            {
                case "AddFrame":
                    {
                        this.AddFrame();
                    }

                    break;

                case "CopyFrames":
                    {
                        HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(this.MyMovie).GetSelectedXml());
                    }

                    break;

                case "PasteFrames":
                    {
                        if (HCClipboard.ContainsData("Cyratro.Frames") && this.OnPasteFrames != null)
                        {
                            this.OnPasteFrames();
                        }
                    }

                    break;

                case "IncreaseTime":
                    {
                        if (This != null)
                        {
                            LocalChange.Get(this.MyMovie).Undo.ChangeProperty(This, "Time");

                            This.Time += 1;

                            this.Refresh();
                        }
                    }

                    break;

                case "DecreaseTime":
                    {
                        if (This != null)
                        {
                            LocalChange.Get(this.MyMovie).Undo.ChangeProperty(This, "Time");

                            This.Time -= 1;

                            this.Refresh();
                        }
                    }

                    break;

                // Visible and Transition flip the flag after recording the property for undo, then
                // Refresh.
                case "Visible":
                    {
                        if (This != null)
                        {
                            LocalChange.Get(this.MyMovie).Undo.ChangeProperty(This, "Visible");

                            This.Visible = !This.Visible;

                            this.Refresh();
                        }
                    }

                    break;

                case "Transition":
                    {
                        if (This != null)
                        {
                            LocalChange.Get(this.MyMovie).Undo.ChangeProperty(This, "Transition");

                            This.Transition = !This.Transition;

                            this.Refresh();
                        }
                    }

                    break;

                case "DeleteFrame":
                    {
                        this.RemoveFrame();
                    }

                    break;
            }
        }

        /// <summary>
        /// Repaints on selection or time changes only for the matching holder: the Movie names when
        /// the movie's ChangeName is ISceneNames.One, the Timeline names when it is
        /// ISceneNames.Two. Other names and a null movie are ignored.
        /// </summary>
        private void GlobalChange_OnItemChanged(string Value1)
        {
            switch (Value1)
            {
                case "MovieSelectedFrame":
                    {
                        if (this.MyMovie != null && this.MyMovie.ChangeName == ISceneNames.One)
                        {
                            this.Invalidate();
                        }
                    }

                    break;

                case "MovieTime":
                    {
                        if (this.MyMovie != null && this.MyMovie.ChangeName == ISceneNames.One)
                        {
                            this.Invalidate();
                        }
                    }

                    break;

                case "TimelineSelectedFrame":
                    {
                        if (this.MyMovie != null && this.MyMovie.ChangeName == ISceneNames.Two)
                        {
                            this.Invalidate();
                        }
                    }

                    break;

                case "TimelineTime":
                    {
                        if (this.MyMovie != null && this.MyMovie.ChangeName == ISceneNames.Two)
                        {
                            this.Invalidate();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Reacts by the kind of object that changed, each branch ignoring objects that belong to
        /// another movie. For sprites, AddItem, RemoveItem and Lock fall through to a full Refresh,
        /// UseTimeline only rebuilds the hit rectangles and repaints, and any other property
        /// returns without work.
        /// </summary>
        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            if (Value1 is Sprite)
            {
                switch (Value2)
                {
                    case "AddItem":
                        {
                            if (((Sprite)Value1).FindHolder != this.MyMovie)
                            {
                                return;
                            }
                        }

                        break;

                    case "RemoveItem":
                        {
                            if (((Sprite)Value1).FindHolder != this.MyMovie)
                            {
                                return;
                            }
                        }

                        break;

                    case "UseTimeline":
                        {
                            if (((Sprite)Value1).FindHolder != this.MyMovie)
                            {
                                return;
                            }

                            this.OnResize();

                            this.Invalidate();

                            return;
                        }

                    case "Lock":
                        {
                            if (((Sprite)Value1).FindHolder != this.MyMovie)
                            {
                                return;
                            }
                        }

                        break;

                    default:
                        {
                            return;
                        }
                }

                this.Refresh();
            }
            else if (Value1 is FrameScripts)
            {
                // Adding or removing script frames changes the script row's markers, so a full
                // Refresh follows.
                if (((FrameScripts)Value1).FindHolder != this.MyMovie)
                {
                    return;
                }

                switch (Value2)
                {
                    case "AddItem":
                        {
                            this.Refresh();
                        }

                        break;

                    case "RemoveItem":
                        {
                            this.Refresh();
                        }

                        break;
                }
            }
            else if (Value1 is ITimelineFrame)
            {
                // Display-only properties just repaint; a Time change rebuilds the hit rectangles
                // with OnResize so hover and selection use the new positions.
                if (((ITimelineFrame)Value1).FindHolder != this.MyMovie)
                {
                    return;
                }

                switch (Value2)
                {
                    case "Visible":
                        {
                            this.Invalidate();
                        }

                        break;

                    case "Action":
                        {
                            this.Invalidate();
                        }

                        break;

                    case "Transition":
                        {
                            this.Invalidate();
                        }

                        break;

                    case "Time":
                        {
                            this.OnResize();
                        }

                        break;

                    case "Play":
                        {
                            this.Invalidate();
                        }

                        break;

                    case "Loop":
                        {
                            this.Invalidate();
                        }

                        break;

                    case "Label":
                        {
                            this.Invalidate();
                        }

                        break;
                }
            }
            else if (Value1 is ISceneHolder)
            {
                // For the movie itself, switching scene or movie type changes every row, so a full
                // Refresh runs.
                if (Value1 != this.MyMovie)
                {
                    return;
                }

                switch (Value2)
                {
                    case "CurrentScene":
                        {
                            this.Refresh();
                        }

                        break;

                    case "MovieType":
                        {
                            this.Refresh();
                        }

                        break;
                }
            }
            else if (Value1 is Scene)
            {
                // A scene's LastTime change only affects the control's width.
                if (((Scene)Value1).Parent != this.MyMovie)
                {
                    return;
                }

                switch (Value2)
                {
                    case "LastTime":
                        {
                            this.SetWidth();
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Sizes the control to the scene's length plus 34 units of 12 columns of spare room,
        /// capped at TimeLineMaxFrame / 12 units, plus a 40-pixel margin. LastTime 120 at
        /// FrameWidth 8 gives 120 / 12 + 34 = 44 units and 40 + 8 * 44 * 12 = 4264 pixels; with
        /// integer division LastTime 125 gives the same. Width is assigned only when it differs.
        /// </summary>
        private void SetWidth()
        {
            int WidthValue = 34;

            if (this.MyMovie != null)
            {
                if (this.MyMovie.CurrentScene != null)
                {
                    WidthValue = (this.MyMovie.CurrentScene.LastTime / 12) + 34;

                    if (WidthValue > CommonSettings.TimeLineMaxFrame / 12)
                    {
                        WidthValue = CommonSettings.TimeLineMaxFrame / 12;
                    }
                }
            }

            int TotalWidth = 40 + (this.FrameWidth * WidthValue * 12);

            if (base.Width != TotalWidth)
            {
                base.Width = TotalWidth;
            }
        }

        /// <summary>
        /// On resize.
        /// </summary>
        protected override void OnResize()
        {
            // Rebuilds MyFrameR from scratch in the same row order as Refresh and OnRender. Pos
            // marks how far the rebuild got so the logged message names the phase that threw; an
            // exception leaves the map partly filled.
            string Pos = "A";
            try
            {
                this.MyFrameR.Clear();

                if (this.MyMovie != null)
                {
                    Pos = "B";
                    int Top = 0;

                    Pos = "C";

                    HCRectangle MyBack;
                    Layer MyLayer;
                    Sprite MySprite;

                    // Script markers sit in the top row as a cell FrameWidth + 1 wide centred on
                    // the frame's column: width 8 and time 5 give left 20 + 40 - 4 = 56 and width
                    // 9.
                    if (this.MyMovie.CurrentScene != null && this.MyMovie.CurrentScene.Scripts != null)
                    {
                        for (int i = 0; i < this.MyMovie.CurrentScene.Scripts.Count; i++)
                        {
                            ITimelineFrame F = this.MyMovie.CurrentScene.Scripts[i];

                            MyBack = new HCRectangle(20 + (this.FrameWidth * F.Time) - (this.FrameWidth / 2), 0, this.FrameWidth + 1, ArtTools.TimelineItemHeight);

                            if (!this.MyFrameR.ContainsKey(MyBack))
                            {
                                this.MyFrameR.Add(MyBack, F);
                            }
                        }

                        Top += ArtTools.TimelineItemHeight;
                    }

                    Pos = "D";
                    for (int i = 0; i < this.MyMovie.CurrentScene.LayerCount; i++)
                    {
                        MyLayer = this.MyMovie.CurrentScene[i];

                        Top += ArtTools.TimelineSmallItemHeight;

                        // Only open, unlocked layers have sprite rows to hit. A sprite not on the
                        // timeline gets a rectangle only for a frame at time 0, matching what
                        // OnRender draws.
                        if (MyLayer.Open && !MyLayer.Lock)
                        {
                            for (int j = 0; j < MyLayer.Count; j++)
                            {
                                // MyBack starts as the full row so each frame rectangle below can
                                // take its Top and Height from it.
                                MyBack = new HCRectangle(0, Top, this.Width, ArtTools.TimelineItemHeight);

                                MySprite = MyLayer[j];

                                for (int k = 0; k < MySprite.Count; k++)
                                {
                                    ITimelineFrame F = MySprite[k];

                                    if (MySprite.UseTimeline || F.Time == 0)
                                    {
                                        MyBack = new HCRectangle(20 + (this.FrameWidth * F.Time) - (this.FrameWidth / 2), MyBack.Top, this.FrameWidth + 1, MyBack.Height);

                                        if (!this.MyFrameR.ContainsKey(MyBack))
                                        {
                                            this.MyFrameR.Add(MyBack, F);
                                        }
                                    }
                                }

                                Top += ArtTools.TimelineItemHeight;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Tools.TrackError("Temp Timeline resize " + Pos + " " + Ex.Message);
            }
        }

        /// <summary>
        /// On render.
        /// </summary>
        /// <param name="e">E.</param>
        public override void OnRender(HCEvent e)
        {
            // Column spacing depends on the units setting: shaded blocks every 5 columns in sprite
            // and script rows and every 10 in layer headers when the units are frames, otherwise
            // every 6 and 12.
            int SmallMinus = 10;

            int BackFrameWidth = 5;

            if (ArtTools.TimelineUnits != "TimelineUnitsFrames")
            {
                SmallMinus = 12;
                BackFrameWidth = 6;
            }

            e.Graphics.Clear(ArtColors.Window);

            if (this.MyMovie != null)
            {
                int Top = 0;

                // AdjustDots trims the red current-time bar on both sides: zoom 8 gives 2, so the
                // bar starts 2 pixels into the column and is 8 - 2 - 2 + 1 = 5 pixels wide.
                int AdjustDots = (int)Math.Floor(this.Zoom * 0.25);

                HCRectangle MyBack;

                MyBack = new HCRectangle(0, Top, this.Width, ArtTools.TimelineItemHeight);

                HCRectangle MyFrame, MyNext;

                HCRectangle MyLine = default(HCRectangle);

                Frame ThisFrame, NextFrame;

                // Script row: background blocks, per-column tick lines only when a column is wider
                // than 4 pixels, the bottom border, the red current-time bar, then each script
                // marker with its label. Only the part near e.Clip is drawn; loops stop at the
                // clip's right edge and skip columns further left than one column before it.
                if (this.MyMovie.CurrentScene != null && this.MyMovie.CurrentScene.Scripts != null)
                {
                    if (MyBack.IntersectsWith(e.Clip))
                    {
                        for (int i = 20 - (this.FrameWidth / 2); i < this.Width && i < e.Clip.Right; i = i + (this.FrameWidth * BackFrameWidth))
                        {
                            if (i > e.Clip.Left - this.FrameWidth)
                            {
                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(210), i, MyBack.Top, this.FrameWidth, MyBack.Height);
                            }
                        }

                        if (this.MyFrameWidth > 4)
                        {
                            for (int i = 20 - (this.FrameWidth / 2); i < this.Width && i < e.Clip.Right; i = i + this.FrameWidth)
                            {
                                if (i > e.Clip.Left - this.FrameWidth)
                                {
                                    e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(180), i, MyBack.Top, i, MyBack.Bottom);
                                }
                            }
                        }

                        e.Graphics.DrawLine(ArtColors.BorderPen, MyBack.Left, MyBack.Bottom, this.Width, MyBack.Bottom);

                        MyFrame = new HCRectangle(20 + (this.FrameWidth * LocalChange.Get(this.MyMovie).Time) - (this.FrameWidth / 2), MyBack.Top + ((MyBack.Height - this.FrameWidth) / 2), this.FrameWidth, this.FrameWidth);

                        e.Graphics.FillFlatRectangle(IconColors.RedBrush, MyFrame.Left + AdjustDots, MyBack.Top, MyFrame.Width - AdjustDots - AdjustDots + 1, MyBack.Height + 1);

                        if (this.MyMovie.CurrentScene != null)
                        {
                            for (int i = 0; i < this.MyMovie.CurrentScene.Scripts.Count; i++)
                            {
                                ScriptFrame F = this.MyMovie.CurrentScene.Scripts[i];

                                MyNext = new HCRectangle(20 + (this.FrameWidth * F.Time) - (this.FrameWidth / 2), MyBack.Top + ((MyBack.Height - this.FrameWidth) / 2), this.FrameWidth + 1, this.FrameWidth + 1);

                                if (MyNext.Right > e.Clip.Left)
                                {
                                    if (MyNext.Left < e.Clip.Right)
                                    {
                                        bool DrawSelected = F == LocalChange.Get(this.MyMovie).SelectedFrame;

                                        // Labels are drawn twice, first one pixel lower and to the
                                        // right with the shadow brush, then in the text brush,
                                        // starting 6 pixels right of the marker.
                                        if (!string.IsNullOrEmpty(F.Label))
                                        {
                                            ArtTools.DrawTextInCenterLeft(e.Graphics, F.Label, MyBack.Height * 0.6f, ArtColors.ShadowBrush, new HCRectangle(MyNext.Right + 7, MyBack.Top + 3, 200, MyBack.Height - 4));

                                            ArtTools.DrawTextInCenterLeft(e.Graphics, F.Label, MyBack.Height * 0.6f, ArtColors.CurrentGUI.GetBrush(50), new HCRectangle(MyNext.Right + 6, MyBack.Top + 2, 200, MyBack.Height - 4));
                                        }

                                        // A marker gets the strong highlight when it is the main
                                        // selected frame and the light one when it is only part of
                                        // the wider selection.
                                        this.DrawDot(e.Graphics, MyNext, false, DrawSelected, !DrawSelected && LocalChange.Get(this.MyMovie).HasSelectedFrame(F), true);
                                    }
                                }
                            }
                        }
                    }

                    Top += ArtTools.TimelineItemHeight;
                }

                if (this.MyMovie.CurrentScene != null)
                {
                    for (int i = 0; i < this.MyMovie.CurrentScene.LayerCount; i++)
                    {
                        Layer MyLayer = this.MyMovie.CurrentScene[i];

                        MyBack = new HCRectangle(0, Top, this.Width, ArtTools.TimelineSmallItemHeight - 1);

                        // Locked headers get a lighter fill and no column marks. Unlocked ones get
                        // shaded blocks every SmallMinus columns, where every fifth block is
                        // darker because Count advances by 10 and is tested against 50 (with
                        // SmallMinus 10 that is at frames 0, 50, 100), plus short ticks at the top
                        // and bottom of each column when columns are wider than 4 pixels.
                        if (MyBack.IntersectsWith(e.Clip))
                        {
                            if (MyLayer.Lock)
                            {
                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(210), 0, Top, this.Width, ArtTools.TimelineSmallItemHeight);
                                e.Graphics.DrawLine(ArtColors.BorderPen, MyBack.Left, MyBack.Bottom, this.Width, MyBack.Bottom);
                            }
                            else
                            {
                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(170), 0, Top, this.Width, ArtTools.TimelineSmallItemHeight);
                                e.Graphics.DrawLine(ArtColors.BorderPen, MyBack.Left, MyBack.Bottom, this.Width, MyBack.Bottom);

                                int Count = 0;

                                for (int j = 20 - (this.FrameWidth / 2); j < this.Width && j < e.Clip.Right; j = j + (this.FrameWidth * SmallMinus))
                                {
                                    if (j > e.Clip.Left - this.FrameWidth)
                                    {
                                        if (j < e.Clip.Right)
                                        {
                                            if (Count % 50 == 0)
                                            {
                                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(120), j, MyBack.Top, this.FrameWidth + 1, MyBack.Height + 1);
                                            }
                                            else
                                            {
                                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(160), j, MyBack.Top, this.FrameWidth + 1, MyBack.Height + 1);
                                            }
                                        }
                                    }

                                    Count += 10;
                                }

                                if (this.MyFrameWidth > 4)
                                {
                                    for (int j = 20 - (this.FrameWidth / 2); j < this.Width && j < e.Clip.Right; j = j + this.FrameWidth)
                                    {
                                        if (j > e.Clip.Left - this.FrameWidth)
                                        {
                                            if (j < e.Clip.Right)
                                            {
                                                e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(140), j, MyBack.Bottom - (int)(MyBack.Height * 0.2), j, MyBack.Bottom);
                                                e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(140), j, MyBack.Top + (int)(MyBack.Height * 0.1), j, MyBack.Top);
                                            }
                                        }
                                    }
                                }
                            }

                            MyFrame = new HCRectangle(20 + (this.FrameWidth * LocalChange.Get(this.MyMovie).Time) - (this.FrameWidth / 2), MyBack.Top + ((MyBack.Height - this.FrameWidth) / 2), this.FrameWidth, this.FrameWidth);

                            // The current-time bar crosses every visible header, drawn with the
                            // ghost brush on locked layers.
                            if (MyLayer.Lock)
                            {
                                e.Graphics.FillFlatRectangle(this.GhostRed, MyFrame.Left + AdjustDots, MyBack.Top, MyFrame.Width - AdjustDots - AdjustDots + 1, MyBack.Height + 1);
                            }
                            else
                            {
                                e.Graphics.FillFlatRectangle(IconColors.RedBrush, MyFrame.Left + AdjustDots, MyBack.Top, MyFrame.Width - AdjustDots - AdjustDots + 1, MyBack.Height + 1);
                            }
                        }

                        Top += ArtTools.TimelineSmallItemHeight;

                        if (MyLayer.Open && !MyLayer.Lock)
                        {
                            for (int j = 0; j < MyLayer.Count; j++)
                            {
                                // Each sprite row draws background blocks, ticks, its bottom
                                // border and the current-time bar, then either a sound track or
                                // keyframe markers. For a sprite not on the timeline only the
                                // first block is filled and only two tick lines are drawn, the
                                // edges of the frame-0 column: with width 8 the loop draws at 16,
                                // then at 24 and stops because 24 is past 20.
                                MyBack = new HCRectangle(0, Top, this.Width, ArtTools.TimelineItemHeight);

                                if (MyBack.IntersectsWith(e.Clip))
                                {
                                    Sprite S = MyLayer[j];

                                    if (S.Lock)
                                    {
                                        for (int k = 20 - (this.FrameWidth / 2); k < this.Width && k < e.Clip.Right; k = k + (this.FrameWidth * BackFrameWidth))
                                        {
                                            if (k > e.Clip.Left - this.FrameWidth)
                                            {
                                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(230), k, MyBack.Top, this.FrameWidth, MyBack.Height);
                                            }

                                            if (!S.UseTimeline)
                                            {
                                                break;
                                            }
                                        }

                                        if (this.MyFrameWidth > 4)
                                        {
                                            for (int k = 20 - (this.FrameWidth / 2); k < this.Width && k < e.Clip.Right; k = k + this.FrameWidth)
                                            {
                                                if (k > e.Clip.Left - this.FrameWidth)
                                                {
                                                    e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(200), k, MyBack.Top, k, MyBack.Bottom);
                                                }

                                                if (!S.UseTimeline && k > 20)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int k = 20 - (this.FrameWidth / 2); k < this.Width && k < e.Clip.Right; k = k + (this.FrameWidth * BackFrameWidth))
                                        {
                                            if (k > e.Clip.Left - this.FrameWidth)
                                            {
                                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(210), k, MyBack.Top, this.FrameWidth, MyBack.Height);
                                            }

                                            if (!S.UseTimeline)
                                            {
                                                break;
                                            }
                                        }

                                        if (this.MyFrameWidth > 4)
                                        {
                                            for (int k = 20 - (this.FrameWidth / 2); k < this.Width && k < e.Clip.Right; k = k + this.FrameWidth)
                                            {
                                                if (k > e.Clip.Left - this.FrameWidth)
                                                {
                                                    e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(180), k, MyBack.Top, k, MyBack.Bottom);
                                                }

                                                if (!S.UseTimeline && k > 20)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    e.Graphics.DrawLine(ArtColors.BorderPen, MyBack.Left, MyBack.Bottom, this.Width, MyBack.Bottom);

                                    MyFrame = new HCRectangle(20 + (this.FrameWidth * LocalChange.Get(this.MyMovie).Time) - (this.FrameWidth / 2), MyBack.Top + MyBack.Height / 2 - this.FrameWidth / 2, this.FrameWidth, this.FrameWidth);

                                    if (S.Lock)
                                    {
                                        e.Graphics.FillFlatRectangle(this.GhostRed, MyFrame.Left + AdjustDots, MyBack.Top, MyFrame.Width - AdjustDots - AdjustDots + 1, MyBack.Height + 1);
                                    }
                                    else
                                    {
                                        e.Graphics.FillFlatRectangle(IconColors.RedBrush, MyFrame.Left + AdjustDots, MyBack.Top, MyFrame.Width - AdjustDots - AdjustDots + 1, MyBack.Height + 1);
                                    }

                                    // A sprite whose item is a sound in the library draws play and
                                    // stop markers and its wave. TotalWaveWidth is the sound's
                                    // length at 12 columns per second: 2.5 seconds at width 8
                                    // gives 240 pixels. The clip test reaches that far left so a
                                    // wave starting before the visible area but running into it is
                                    // still drawn.
                                    if (this.MyMovie.Library.IsSound(S.ItemName))
                                    {
                                        SoundItem SoundItem = (SoundItem)this.MyMovie.Library[S.ItemName];

                                        List<int> Wave = HTMLExportItems.GetWaveData(SoundItem);

                                        int TotalWaveWidth = (int)Math.Round(SoundItem.Seconds * (12.0 * this.MyFrameWidth));

                                        for (int k = 0; k < S.Count; k++)
                                        {
                                            ThisFrame = S[k];

                                            MyNext = new HCRectangle(20 + (this.FrameWidth * ThisFrame.Time) - (this.FrameWidth / 2), MyBack.Top + ((MyBack.Height - this.FrameWidth) / 2), this.FrameWidth + 1, this.FrameWidth + 1);

                                            if (MyNext.Right + TotalWaveWidth > e.Clip.Left)
                                            {
                                                if (MyNext.Left < e.Clip.Right)
                                                {
                                                    if (ThisFrame.Play)
                                                    {
                                                        bool DrawSelected = ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame;

                                                        this.DrawPlay(e.Graphics, MyNext, true, DrawSelected, !DrawSelected && LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame), true);

                                                        // The wave is drawn only inside MyLine, the space
                                                        // from this marker's right edge to 2 pixels before
                                                        // the next marker, or to the control's right edge
                                                        // for the last one, by clipping to it between
                                                        // SaveState and RestoreState. A looping frame
                                                        // repeats the wave every TotalWaveWidth pixels
                                                        // across that space; a non-looping one draws it
                                                        // once.
                                                        if (Wave != null && Wave.Count > 1)
                                                        {
                                                            if (k < S.Count - 1)
                                                            {
                                                                NextFrame = S[k + 1];

                                                                MyLine = new HCRectangle(MyNext.Right, MyBack.Top, 20 + (this.FrameWidth * NextFrame.Time) - (this.FrameWidth / 2) - MyNext.Right - 2, MyBack.Height);
                                                            }
                                                            else
                                                            {
                                                                MyLine = new HCRectangle(MyNext.Right, MyBack.Top, this.Width - MyNext.Right - 2, MyBack.Height);
                                                            }

                                                            try
                                                            {
                                                                e.Graphics.SaveState();

                                                                e.Graphics.ClipRectangle(MyLine, GraphicsClipTypes.Intersect);

                                                                if (ThisFrame.Loop)
                                                                {
                                                                    for (int f = MyLine.Left; f < MyLine.Right; f = f + TotalWaveWidth)
                                                                    {
                                                                        HCRectangle WaveRect = new HCRectangle(f, MyBack.Top + 2, TotalWaveWidth, ArtTools.TimelineItemHeight - 4);

                                                                        if (e.Clip.IntersectsWith(WaveRect))
                                                                        {
                                                                            HCPen ThisPen = null;

                                                                            if (ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame || LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame))
                                                                            {
                                                                                ThisPen = ArtColors.CurrentGUI.HighlightSoundWavePen;
                                                                            }
                                                                            else
                                                                            {
                                                                                ThisPen = ArtColors.CurrentGUI.SoundWavePen;
                                                                            }

                                                                            this.DrawWaveImage(e.Graphics, Wave, ThisPen, WaveRect, e.Clip);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    HCRectangle WaveRect = new HCRectangle(MyNext.Right, MyBack.Top + 2, TotalWaveWidth, ArtTools.TimelineItemHeight - 4);

                                                                    if (e.Clip.IntersectsWith(WaveRect))
                                                                    {
                                                                        HCPen ThisPen = null;

                                                                        if (ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame || LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame))
                                                                        {
                                                                            ThisPen = ArtColors.CurrentGUI.HighlightSoundWavePen;
                                                                        }
                                                                        else
                                                                        {
                                                                            ThisPen = ArtColors.CurrentGUI.SoundWavePen;
                                                                        }

                                                                        this.DrawWaveImage(e.Graphics, Wave, ThisPen, WaveRect, e.Clip);
                                                                    }
                                                                }

                                                                e.Graphics.RestoreState();
                                                            }
                                                            catch
                                                            {
                                                                // A drawing exception is only logged, with the wave
                                                                // data in the message.
                                                                Tools.TrackError("Timeline DI " + Wave);
                                                            }
                                                        }

                                                        // A looping frame also gets a loop line through the
                                                        // marker's vertical middle up to the next marker,
                                                        // highlighted when the frame is selected.
                                                        if (ThisFrame.Loop)
                                                        {
                                                            if (k < S.Count - 1)
                                                            {
                                                                NextFrame = S[k + 1];

                                                                MyLine = new HCRectangle(MyNext.Right, MyNext.Top, 20 + (this.FrameWidth * NextFrame.Time) - (this.FrameWidth / 2) - MyNext.Right - 2, MyNext.Height);
                                                            }
                                                            else
                                                            {
                                                                MyLine = new HCRectangle(MyNext.Right, MyNext.Top, this.Width - MyNext.Right - 2, MyNext.Height);
                                                            }

                                                            e.Graphics.DrawLine(this.GetPen(TimelineLineTypes.Loop, ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame || LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame)), MyLine.Left, MyLine.Top + MyLine.Height / 2, MyLine.Right, MyLine.Top + MyLine.Height / 2);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Frames that do not play get the square stop
                                                        // marker.
                                                        bool DrawSelected = ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame;

                                                        this.DrawPlay(e.Graphics, MyNext, false, DrawSelected, !DrawSelected && LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame), false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Keyframes: MyLine spans from this marker to the next
                                        // marker's left edge, and a marker is drawn when either it
                                        // or its line reaches the clip; the line part of the test
                                        // applies only when a next frame exists, since MyLine
                                        // otherwise holds an older value. A sprite not on the
                                        // timeline draws at most its first frame, and only if it
                                        // is at time 0, because the loop breaks after one pass.
                                        for (int k = 0; k < S.Count; k++)
                                        {
                                            ThisFrame = S[k];

                                            if (S.UseTimeline || ThisFrame.Time == 0)
                                            {
                                                MyNext = new HCRectangle(20 + (this.FrameWidth * ThisFrame.Time) - (this.FrameWidth / 2), MyBack.Top + ((MyBack.Height - this.FrameWidth) / 2), this.FrameWidth + 1, this.FrameWidth + 1);

                                                if (k < S.Count - 1)
                                                {
                                                    NextFrame = S[k + 1];

                                                    MyLine = new HCRectangle(MyNext.Right, MyNext.Top, 20 + (this.FrameWidth * NextFrame.Time) - (this.FrameWidth / 2) - MyNext.Right, MyNext.Height);
                                                }

                                                if ((MyNext.Right > e.Clip.Left && MyNext.Left < e.Clip.Right) || (k < S.Count - 1 && MyLine.Right > e.Clip.Left && MyLine.Left < e.Clip.Right))
                                                {
                                                    if (!string.IsNullOrEmpty(ThisFrame.Label))
                                                    {
                                                        ArtTools.DrawTextInCenterLeft(e.Graphics, ThisFrame.Label, MyBack.Height * 0.6f, ArtColors.ShadowBrush, new HCRectangle(MyNext.Right + 7, MyBack.Top + 3, 200, MyBack.Height - 4));
                                                        ArtTools.DrawTextInCenterLeft(e.Graphics, ThisFrame.Label, MyBack.Height * 0.6f, ArtColors.CurrentGUI.GetBrush(50), new HCRectangle(MyNext.Right + 6, MyBack.Top + 2, 200, MyBack.Height - 4));
                                                    }

                                                    bool DrawSelected = ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame;

                                                    this.DrawDot(e.Graphics, MyNext, ThisFrame.Transition, DrawSelected, !DrawSelected && LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame), ThisFrame.Visible);

                                                    // Connecting lines appear only on timeline sprites:
                                                    // the transition pen, highlighted with selection,
                                                    // when this frame has a visible transition,
                                                    // otherwise the plain play pen.
                                                    if (k < S.Count - 1 && S.UseTimeline)
                                                    {
                                                        if (ThisFrame.Transition && ThisFrame.Visible)
                                                        {
                                                            e.Graphics.DrawLine(this.GetPen(TimelineLineTypes.Transition, ThisFrame == LocalChange.Get(this.MyMovie).SelectedFrame || LocalChange.Get(this.MyMovie).HasSelectedFrame(ThisFrame)), MyLine.Left, MyLine.Top + MyLine.Height / 2, MyLine.Right, MyLine.Top + MyLine.Height / 2);
                                                        }
                                                        else
                                                        {
                                                            e.Graphics.DrawLine(this.GetPen(TimelineLineTypes.Play, false), MyLine.Left, MyLine.Top + MyLine.Height / 2, MyLine.Right, MyLine.Top + MyLine.Height / 2);
                                                        }
                                                    }
                                                }
                                            }

                                            if (!S.UseTimeline)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }

                                Top += ArtTools.TimelineItemHeight;
                            }
                        }
                    }
                }

                // The rubber band is drawn last so it lies on top; each edge is stroked twice,
                // first with the back pen, then with the front pen.
                if (this.GrabbedSelection)
                {
                    e.Graphics.DrawLine(ArtColors.GrabBackPen, this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X, this.StartGrab.Y);
                    e.Graphics.DrawLine(ArtColors.GrabPen, this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X, this.StartGrab.Y);

                    e.Graphics.DrawLine(ArtColors.GrabBackPen, this.StartGrab.X, this.StartGrab.Y, this.StartGrab.X, this.EndGrab.Y);
                    e.Graphics.DrawLine(ArtColors.GrabPen, this.StartGrab.X, this.StartGrab.Y, this.StartGrab.X, this.EndGrab.Y);

                    e.Graphics.DrawLine(ArtColors.GrabBackPen, this.EndGrab.X, this.StartGrab.Y, this.EndGrab.X, this.EndGrab.Y);
                    e.Graphics.DrawLine(ArtColors.GrabPen, this.EndGrab.X, this.StartGrab.Y, this.EndGrab.X, this.EndGrab.Y);

                    e.Graphics.DrawLine(ArtColors.GrabBackPen, this.StartGrab.X, this.EndGrab.Y, this.EndGrab.X, this.EndGrab.Y);
                    e.Graphics.DrawLine(ArtColors.GrabPen, this.StartGrab.X, this.EndGrab.Y, this.EndGrab.X, this.EndGrab.Y);
                }
            }
        }

        /// <summary>
        /// Picks a line pen by kind and selection; at zoom 6 or less the narrow variants are
        /// returned. Any kind other than Loop or Transition gets the normal play pen, never
        /// highlighted.
        /// </summary>
        private HCPen GetPen(TimelineLineTypes PenType, bool Highlight)
        {
            if (this.Zoom > 6)
            {
                switch (PenType)
                {
                    case TimelineLineTypes.Loop:
                        {
                            if (Highlight)
                            {
                                return ArtColors.CurrentGUI.HighlightLoopPen;
                            }
                            else
                            {
                                return ArtColors.CurrentGUI.LoopPen;
                            }
                        }

                    case TimelineLineTypes.Transition:
                        {
                            if (Highlight)
                            {
                                return ArtColors.CurrentGUI.HighlightTransitionPen;
                            }
                            else
                            {
                                return ArtColors.CurrentGUI.TransitionPen;
                            }
                        }

                    default:
                        return ArtColors.CurrentGUI.NormalPlayPen;
                }
            }
            else
            {
                switch (PenType)
                {
                    case TimelineLineTypes.Loop:
                        {
                            if (Highlight)
                            {
                                return ArtColors.CurrentGUI.NarrowHighlightLoopPen;
                            }
                            else
                            {
                                return ArtColors.CurrentGUI.NarrowLoopPen;
                            }
                        }

                    case TimelineLineTypes.Transition:
                        {
                            if (Highlight)
                            {
                                return ArtColors.CurrentGUI.NarrowHighlightTransitionPen;
                            }
                            else
                            {
                                return ArtColors.CurrentGUI.NarrowTransitionPen;
                            }
                        }

                    default:
                        return ArtColors.CurrentGUI.NarrowNormalPlayPen;
                }
            }
        }

        /// <summary>
        /// Draws a keyframe marker in layers. The main selection gets a highlight shape grown 5
        /// pixels on each side with a light shape grown 2 pixels over it, leaving a highlight ring;
        /// a secondary selection gets only the 2-pixel highlight; then the marker in the text
        /// colour; a hidden frame gets a light shape 1 pixel inside, leaving an outline. Transition
        /// frames are round, others square. A 2-pixel box, as at frame width 1, is first grown to
        /// 4.
        /// </summary>
        private void DrawDot(HCGraphics Canvas, HCRectangle Box, bool Transition, bool MainSelected, bool Selected, bool Visible)
        {
            if (Box.Width == 2)
            {
                Box = new HCRectangle(Box.Left - 1, Box.Top - 1, Box.Width + 2, Box.Height + 2);
            }

            HCPath MyPath;

            if (MainSelected)
            {
                MyPath = this.DotPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), -5, Transition);

                Canvas.FillPath(ArtColors.HighlightBrush, MyPath);

                MyPath = this.DotPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), -2, Transition);

                Canvas.FillPath(ArtColors.ControlLightLightBrush, MyPath);
            }
            else if (Selected)
            {
                MyPath = this.DotPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), -2, Transition);

                Canvas.FillPath(ArtColors.HighlightBrush, MyPath);
            }

            MyPath = this.DotPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), 0, Transition);

            Canvas.FillPath(ArtColors.TextBrush, MyPath);

            if (!Visible)
            {
                MyPath = this.DotPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), 1, Transition);

                Canvas.FillPath(ArtColors.ControlLightLightBrush, MyPath);
            }
        }

        /// <summary>
        /// Same layering as DrawDot, with DotPlayPath shapes and no hidden-frame overlay.
        /// </summary>
        private void DrawPlay(HCGraphics Canvas, HCRectangle Box, bool Playing, bool MainSelected, bool Selected, bool Visible)
        {
            if (Box.Width == 2)
            {
                Box = new HCRectangle(Box.Left - 1, Box.Top - 1, Box.Width + 2, Box.Height + 2);
            }

            HCPath MyPath;

            if (MainSelected)
            {
                MyPath = this.DotPlayPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), -5, Playing);

                Canvas.FillPath(ArtColors.HighlightBrush, MyPath);

                MyPath = this.DotPlayPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), -2, Playing);

                Canvas.FillPath(ArtColors.ControlLightLightBrush, MyPath);
            }
            else if (Selected)
            {
                MyPath = this.DotPlayPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), -2, Playing);

                Canvas.FillPath(ArtColors.HighlightBrush, MyPath);
            }

            MyPath = this.DotPlayPath(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), 0, Playing);

            Canvas.FillPath(ArtColors.TextBrush, MyPath);
        }

        /// <summary>
        /// Builds an ellipse or rectangle inset by Adjust on every side, so a negative Adjust grows
        /// it: a 9 x 9 box with Adjust -2 gives 13 x 13 starting 2 pixels up and to the left.
        /// </summary>
        private HCPath DotPath(HCRectangle Box, int Adjust, bool Transition)
        {
            HCPath MyPath = new HCPath();

            if (Transition)
            {
                MyPath.AddEllipse(new HCRectangle(Box.Left + Adjust, Box.Top + Adjust, Box.Width - Adjust - Adjust, Box.Height - Adjust - Adjust));
            }
            else
            {
                MyPath.AddRectangle(new HCRectangle(Box.Left + Adjust, Box.Top + Adjust, Box.Width - Adjust - Adjust, Box.Height - Adjust - Adjust));
            }

            return MyPath;
        }

        /// <summary>
        /// Playing gives a right-pointing triangle from two lines meeting at the middle of the
        /// right edge, pushed out by Adjust. The left side is offset by HalfJust, 70% of Adjust
        /// truncated toward zero, so -5 gives -3 and -2 gives -1. Otherwise the same square as
        /// DotPath.
        /// </summary>
        private HCPath DotPlayPath(HCRectangle Box, int Adjust, bool Playing)
        {
            HCPath MyPath = new HCPath();

            if (Playing)
            {
                int HalfJust = (int)(Adjust * 0.7);

                MyPath.AddLine(Box.Left + HalfJust, Box.Top + Adjust, Box.Right - Adjust, Box.Top + Box.Height / 2);
                MyPath.AddLine(Box.Right - Adjust, Box.Top + Box.Height / 2, Box.Left + HalfJust, Box.Bottom - Adjust);
            }
            else
            {
                MyPath.AddRectangle(new HCRectangle(Box.Left + Adjust, Box.Top + Adjust, Box.Width - Adjust - Adjust, Box.Height - Adjust - Adjust));
            }

            return MyPath;
        }

        /// <summary>
        /// Draws the wave as a polyline of samples on a 0..200 scale across Box: xs spreads the
        /// samples over the width, ys maps 200 to the full height, and lpy keeps the previous
        /// sample, starting at 100, the vertical middle. In a box 20 pixels high a sample of 150
        /// lies 15 pixels below the top. Segments whose start x lies strictly inside the clip are
        /// drawn, and the loop stops at the first one past its right edge.
        /// </summary>
        private void DrawWaveImage(HCGraphics Canvas, List<int> Wave, HCPen Pen, HCRectangle Box, HCRectangle Clip)
        {
            if (Wave != null && Wave.Count > 1)
            {
                int lpy = 100;

                double xs = Box.Width / (double)Wave.Count;

                double ys = Box.Height / 200.0;

                int Px = 0;

                for (int f = 0; f < Wave.Count; f++)
                {
                    Px = Box.Left + (int)Math.Round((f - 1) * xs);

                    if (Px > Clip.Left && Px < Clip.Right)
                    {
                        Canvas.DrawLine(Pen, Px, Box.Top + (int)Math.Round(lpy * ys), Box.Left + (int)Math.Round(f * xs), Box.Top + (int)Math.Round(Wave[f] * ys));
                    }
                    else if (Px > Clip.Right)
                    {
                        break;
                    }

                    lpy = Wave[f];
                }
            }
        }
    }
}
