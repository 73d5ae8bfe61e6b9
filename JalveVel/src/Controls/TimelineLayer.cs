/*
 * Implements one row of the timeline for one scene layer. The row draws the layer's header:
 * background, expander arrow, state icon, name and drop markers. Mouse and keyboard input selects
 * the layer, toggles the row open or closed, and starts drags that the same class accepts as
 * drops. A popup menu and shortcut keys reorder, duplicate, delete, lock, hide and rename the
 * layer, shift frame times, and copy or paste frames. Most of these actions go through the shared
 * LocalChange state for MyMovie: its selection and time, and its Undo, which records each move,
 * add, removal or property change before it is made. Host form rendering is paused while an action
 * runs.
 */
using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Utilities;
using System;
using System.Collections.Generic;

namespace JalveVel.Controls
{
    internal class TimelineLayer : HCControl, IKeyControl
    {
        /// <summary>
        /// Raised with this row after its open state is toggled, by a click in the expander area,
        /// by Return, or when the layer is unlocked.
        /// </summary>
        public event VObject OnOpenChanged;
        /// <summary>
        /// Raised with this row and the dropped library object, after this layer has been made the
        /// selected layer; the handler does the insertion.
        /// </summary>
        public event VObjectObject OnDropLibraryItem;
        /// <summary>
        /// Raised when a paste is requested and the clipboard holds frame data; this row never
        /// pastes frames itself.
        /// </summary>
        public event VEmpty OnPasteFrames;

        private string MyId;
        private bool MyPressed = false;
        private bool MyOver = false;
        private bool MyOpen = true;
        private bool MyLock = false;
        private bool MyShowDrop = false;
        /// <summary>
        /// True means a layer drop lands below this row and its marker is drawn on the bottom edge;
        /// false means above. Set from the pointer position during a drag.
        /// </summary>
        private bool MyDropBelow = true;
        private bool MyShowInsertDrop = false;
        /// <summary>
        /// Sits at the right edge of the row (see OnResize); clicking it opens the layer menu and
        /// dragging it drags the layer.
        /// </summary>
        private QuataRex.Controls.FlatButton MyMenuButton = new QuataRex.Controls.FlatButton();
        /// <summary>
        /// Filled by the owner through Add and exposed only through Count and the indexer; this
        /// class never reads the entries itself.
        /// </summary>
        private List<TimelineSprite> MySprites = new List<TimelineSprite>();
        private Layer MyLayer;
        /// <summary>
        /// Position of Layer in the current scene, with 0 at the front. The owner assigns it, and
        /// the menu moves, delete, menu visibility and layer drops all treat it as the layer's real
        /// position.
        /// </summary>
        private int MyIndex;
        private PopupMenu MyMenu = new PopupMenu();
        /// <summary>
        /// Created on the first rename and then reused; stays null until StartRename runs.
        /// </summary>
        private HCTextBox MyTextBox;
        private ISceneHolder MyMovie;
        /// <summary>
        /// Pointer position at mouse down; OnMouseMove measures the drag threshold from here.
        /// </summary>
        private HCPoint GrabPoint;

        public TimelineLayer(ISceneHolder NewMovie)
        {
            MyMovie = NewMovie;
            Selectable = true;

            // The menu button's click and drag handlers are removed again in Dispose.
            MyMenuButton.Symbol = Symbols.Menu;
            MyMenuButton.Click += MyMenuButton_Click;
            MyMenuButton.Drag += MyMenuButton_Drag;
            Controls.Add(MyMenuButton);

            // Repaints the row when the globally changed object is this row's layer; detached in
            // Dispose.
            GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;

            // ShowLayerMenu addresses these items by position, from 0 (MoveToFront) to 12
            // (DeleteLayer), so adding or reordering items here must be matched there. OnMenuPress
            // dispatches on the second argument, the id.
            MyMenu.AddItem(new HCMenuItem("~MoveToFront", "MoveToFront", new Drawable(Symbols.LayerTop), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~MoveForward", "MoveForward", new Drawable(Symbols.LayerUp), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~MoveBackward", "MoveBackward", new Drawable(Symbols.LayerDown), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~MoveToBack", "MoveToBack", new Drawable(Symbols.LayerBottom), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate", new Drawable(Icons.Copy), OnMenuPress,
                new ShortcutKey(new Keys[] { Keys.Control, Keys.D })));
            MyMenu.AddItem(new HCMenuItem("~CopyFrames", "CopyFrames", new Drawable(Icons.Copy), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~PasteFrames", "PasteFrames", new Drawable(Icons.Paste), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Rename", "Rename", new Drawable(Icons.Rename), OnMenuPress,
                new ShortcutKey(new Keys[] { Keys.F2 }), new ShortcutKey(new Keys[] { Keys.Control, Keys.R })));
            MyMenu.AddItem(new HCMenuItem("~InsertTime", "InsertTime", new Drawable(Icons.TimeAdd), OnMenuPress,
                new ShortcutKey(new Keys[] { Keys.Control, Keys.Alt, Keys.Right })));
            MyMenu.AddItem(new HCMenuItem("~RemoveTime", "RemoveTime", new Drawable(Icons.TimeRemove), OnMenuPress,
                new ShortcutKey(new Keys[] { Keys.Control, Keys.Alt, Keys.Left })));
            MyMenu.AddItem(new HCMenuItem("~Lock", "Lock", new Drawable(Icons.Locked), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Hidden", "Hidden", new Drawable(Icons.Hide), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~DeleteLayer", "DeleteLayer", new Drawable(Icons.DeleteFile), OnMenuPress,
                new ShortcutKey(new Keys[] { Keys.Delete }), new ShortcutKey(new Keys[] { Keys.Back })));

            // Enables the OnDragEnter, OnDragOver, OnDragLeave and OnDragDrop handlers below.
            AllowDrop = true;
            IsSolid = true;

            // Keeps the rename box font in step with the interface size; detached in Dispose.
            ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
        }

        private void Art_OnInterfaceSizeChanged()
        {
            // Nothing to resize if no rename has been started yet; the same 70% ratio is used when
            // the box is created.
            if (MyTextBox != null)
                MyTextBox.FontSize = ArtTools.TimelineSmallItemHeight * .7f;
        }

        /// <summary>
        /// Ctrl+Alt+Right and Ctrl+Alt+Left shift frame times and report the key as handled; other
        /// keys are matched by their bare key.
        /// </summary>
        public override bool ProcessCmdKey(ShortcutKey keyData)
        {
            if (keyData == ShortcutKey.ControlAltRight)
            {
                InsertTime();
                return true;
            }
            if (keyData == ShortcutKey.ControlAltLeft)
            {
                RemoveTime();
                return true;
            }
            else
            {
                // Modifiers are stripped so the switch can match the plain key; the Control state
                // is read from the live keyboard instead, with the left Windows key counting as
                // Control.
                keyData = keyData.Duplicate();
                keyData.RemoveModifiers();
                Keys Key = keyData.GetFirstKey();

                bool Control = KeyboardInfo.IsPressed(Keys.ControlKey) || KeyboardInfo.IsPressed(Keys.LWin);

                switch (Key)
                {
                    case Keys.C:
                        if (Control)
                        {
                            // Copies the XML of the current selection under the frames clipboard
                            // format. A failure is shown to the user, and the key is reported
                            // handled either way.
                            try
                            {
                                HCClipboard.SetData("Cyratro.Frames",
                                    LocalChange.Get(MyMovie).GetSelectedXml());
                            }
                            catch (Exception e)
                            {
                                MessageForm.Show(this, e.Message,
                                    Lang.Get("Error"), Icons.MessageError, MessageBoxButtons.OK);
                            }
                            return true;
                        }
                        break;
                    case Keys.V:
                        // Paste only raises OnPasteFrames; execution then falls through to return
                        // false, so the key is still reported as unhandled.
                        if (Control && HCClipboard.ContainsData("Cyratro.Frames")
                            && OnPasteFrames != null)
                        {
                            OnPasteFrames();
                        }
                        break;
                }
                return false;
            }
        }

        public int Index
        {
            get => MyIndex;
            set => MyIndex = value;
        }

        /// <summary>
        /// Sprite drop marker: a rectangle drawn around the whole row. The setter repaints only
        /// when the value actually changes.
        /// </summary>
        public bool ShowDrop
        {
            get => MyShowDrop;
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
        /// Layer and library drop marker: a line on the top or bottom edge, chosen by MyDropBelow.
        /// The setter repaints only on change.
        /// </summary>
        public bool ShowInsertDrop
        {
            get => MyShowInsertDrop;
            set
            {
                if (MyShowInsertDrop != value)
                {
                    MyShowInsertDrop = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Shows or hides menu entries before opening the menu at (X, Y) in row coordinates.
        /// Entries 0 to 3 depend on Index. For example, with 5 layers at Index 1: MoveToFront is
        /// shown, MoveForward is hidden because MoveToFront does the same move, MoveBackward is
        /// shown (1 &lt; 3), and MoveToBack is shown. At Index 3, MoveBackward is hidden because
        /// MoveToBack covers it.
        /// </summary>
        private void ShowLayerMenu(int X, int Y)
        {
            MyMenu[0].Visible = Index != 0;
            MyMenu[1].Visible = Index > 1;
            MyMenu[2].Visible = Index < MyMovie.CurrentScene.LayerCount - 2;
            MyMenu[3].Visible = Index != MyMovie.CurrentScene.LayerCount - 1;
            // Entries 4 to 12 follow the selected layer's lock. While the layer is locked, only
            // Lock (10) stays visible, so the user can unlock it.
            if (LocalChange.Get(MyMovie).SelectedLayer != null)
            {

                MyMenu[4].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
                MyMenu[5].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock
                    && LocalChange.Get(MyMovie).SelectedFrame != null;
                // A clipboard read that throws just hides Paste instead of failing the whole menu.
                try
                {
                    MyMenu[6].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock
                        && HCClipboard.ContainsData("Cyratro.Frames");
                }
                catch
                {
                    MyMenu[6].Visible = false;
                }
                MyMenu[7].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
                MyMenu[8].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
                MyMenu[9].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
                // Lock and Hidden are check entries that mirror the selected layer's current
                // flags.
                MyMenu[10].Checked = LocalChange.Get(MyMovie).SelectedLayer.Lock;
                MyMenu[11].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
                MyMenu[11].Checked = LocalChange.Get(MyMovie).SelectedLayer.Hidden;
                MyMenu[12].Visible = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
            }
            else
            {
                MyMenu[4].Visible = false;
                MyMenu[5].Visible = false;
                MyMenu[6].Visible = false;
                MyMenu[7].Visible = false;
                MyMenu[8].Visible = false;
                MyMenu[9].Visible = false;
            }
            Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(X, Y));
        }

        /// <summary>
        /// This row's own lock flag, separate from Layer.Lock. It gates sprite and library drops
        /// and chooses the expander and icon style in OnRender; the background and icon choice read
        /// Layer.Lock instead.
        /// </summary>
        public bool Lock
        {
            get => MyLock;
            set
            {
                if (MyLock != value)
                {
                    MyLock = value;
                    Invalidate();
                }
            }
        }

        public void Add(TimelineSprite NewItem)
        {
            MySprites.Add(NewItem);
        }

        public int Count => MySprites.Count;

        public TimelineSprite this[int Index] => MySprites[Index];

        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            // A reference comparison, so only changes reported for this exact layer object repaint
            // the row.
            if (Value1 == MyLayer)
                Invalidate();
        }

        public Layer Layer
        {
            get => MyLayer;
            set => MyLayer = value;
        }

        public string Id
        {
            get => MyId;
            set => MyId = value;
        }

        /// <summary>
        /// Shows an inline text box over the name area, filled with the current layer name and
        /// focused. Layer must be set.
        /// </summary>
        public void StartRename()
        {
            if (MyTextBox == null)
            {
                MyTextBox = new HCTextBox();
                Controls.Add(MyTextBox);
                // The box starts after the expander and icon (2 × Height) and stops before the
                // menu button. For example, with Height 20, Width 200 and a 16-wide button: x =
                // 40, width = 200 − 40 − 16 − 2 = 142, height = 19. Bounds are set only when the
                // box is created.
                MyTextBox.Bounds = new HCRectangle(Height + Height, 0, Width
                    - Height - Height - MyMenuButton.Width - 2, Height - 1);
                MyTextBox.LostFocus += MyTextBox_LostFocus;
                MyTextBox.OnEnterPressed += MyTextBox_OnEnter;
                MyTextBox.OnEscapePressed += MyTextBox_OnEscapePressed;
                MyTextBox.FontSize = ArtTools.TimelineSmallItemHeight * .7f;
                MyTextBox.AllowClear = true;
            }
            MyTextBox.Visible = true;
            MyTextBox.Text = Layer.Name;
            MyTextBox.Focus();
        }

        /// <summary>
        /// Cancels the rename. LostFocus is detached while focus moves back to the row; otherwise
        /// EndRename would run and commit the typed text.
        /// </summary>
        private void MyTextBox_OnEscapePressed(object Value)
        {
            MyTextBox.LostFocus -= MyTextBox_LostFocus;
            MyTextBox.Visible = false;
            Focus();
            MyTextBox.LostFocus += MyTextBox_LostFocus;
        }

        /// <summary>
        /// Commits the rename, then returns keyboard focus to the row.
        /// </summary>
        private void MyTextBox_OnEnter(object Value)
        {
            EndRename();
            Focus();
        }

        private void MyTextBox_LostFocus(object sender)
        {
            EndRename();
            Invalidate();
        }

        /// <summary>
        /// Commits only if the text differs from the current name. The undo entry is recorded
        /// before the assignment, so it captures the old name. The box is hidden in both cases.
        /// </summary>
        public void EndRename()
        {
            if (MyTextBox.Text != Layer.Name)
            {
                LocalChange.Get(MyMovie).Undo.ChangeProperty(Layer, "Name");
                Layer.Name = (string)new LangText(MyTextBox.Text);
            }
            MyTextBox.Visible = false;
        }

        /// <summary>
        /// Detaches every handler the constructor attached, so the external event sources stop
        /// calling into a disposed row.
        /// </summary>
        public override void Dispose()
        {
            MyMenuButton.Click -= MyMenuButton_Click;
            MyMenuButton.Drag -= MyMenuButton_Drag;
            GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;

            ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;

            base.Dispose();
        }

        private void MyMenuButton_Click(object Value)
        {
            // Menu actions work on SelectedLayer, so this layer is selected before the menu opens
            // at the button's centre.
            LocalChange.Get(MyMovie).SelectedLayer = Layer;
            ShowLayerMenu(MyMenuButton.Left + MyMenuButton.Width / 2,
                          MyMenuButton.Top + MyMenuButton.Height / 2);

        }

        /// <summary>
        /// Pushes later frames one step to the right. The guard checks the last collected frame,
        /// which is the last qualifying frame of the last unlocked sprite. The undo records Time
        /// for every collected frame, but only script or timeline frames move. Example: at time 10,
        /// frames at 10 and 15 become 11 and 16.
        /// </summary>
        private void InsertTime()
        {
            Rendering = false;
            Frame[] f = GetFramesAfterTime();
            if (f.Length != 0 && f[f.Length - 1].Time < CommonSettings.TimeLineMaxFrame)
            {
                LocalChange.Get(MyMovie).Undo.ChangeProperty(f, "Time");
                for (int raa = 0; raa < f.Length; raa++)
                {
                    if (f[raa].IsScript || f[raa].UseTimeline)
                        f[raa].Time++;
                }
            }
            Rendering = true;
        }

        /// <summary>
        /// Pulls later frames one step to the left, but only if the first collected frame lies
        /// strictly after the current time. Example: at time 10, frames at 12 and 20 become 11 and
        /// 19; if the first collected frame sits at 10, nothing moves.
        /// </summary>
        private void RemoveTime()
        {
            Rendering = false;
            Frame[] f = GetFramesAfterTime();
            if (f.Length != 0 && f[0].Time > LocalChange.Get(MyMovie).Time)
            {
                LocalChange.Get(MyMovie).Undo.ChangeProperty(f, "Time");
                for (int raa = 0; raa < f.Length; raa++)
                {
                    if (f[raa].IsScript || f[raa].UseTimeline)
                        f[raa].Time--;
                }
            }
            Rendering = true;
        }

        /// <summary>
        /// Returns an empty array when there is no layer, the layer has no sprites, or the layer is
        /// locked; every shift is then skipped.
        /// </summary>
        private Frame[] GetFramesAfterTime()
        {
            if (Layer == null || Layer.Count == 0 || Layer.Lock)
            {
                return new Frame[] { };
            }
            List<Frame> tFilter = new List<Frame>();
            // Frames of locked sprites are left out. The rest are collected in sprite order, then
            // frame order, keeping those at or after the current time.
            for (int raa = 0; raa < Layer.Count; raa++)
            {
                Sprite p = Layer[raa];
                if (!p.Lock)
                {
                    for (int raaa = 0; raaa < p.Count; raaa++)
                    {
                        if (p[raaa].Time >= LocalChange.Get(MyMovie).Time)
                        {
                            tFilter.Add(p[raaa]);
                        }
                    }
                }
            }
            Frame[] tout = new Frame[tFilter.Count];
            for (int raa = 0; raa < tFilter.Count; raa++)
            {
                tout[raa] = tFilter[raa];
            }
            return tout;
        }

        /// <summary>
        /// Menu actions. Most operate on SelectedLayer, which is set before the menu opens,
        /// together with this row's Index.
        /// </summary>
        private void OnMenuPress(object Sender, string NewId)
        {
            HCForm h = Controls.HostForm;
            switch (NewId)
            {
                case "InsertTime":
                    InsertTime();
                    return;
                case "RemoveTime":
                    RemoveTime();
                    return;
                case "CopyFrames":
                    try
                    {
                        HCClipboard.SetData("Cyratro.Frames",
                            LocalChange.Get(MyMovie).GetSelectedXml());
                    }
                    catch (Exception e)
                    {
                        MessageForm.Show(this, e.Message,
                            Lang.Get("Error"), Icons.MessageError, MessageBoxButtons.OK);
                    }
                    break;
                case "PasteFrames":
                    try
                    {
                        if (HCClipboard.ContainsData("Cyratro.Frames") && OnPasteFrames != null)
                            OnPasteFrames();
                    }
                    catch (Exception e)
                    {
                        MessageForm.Show(this, e.Message,
                            Lang.Get("Error"), Icons.MessageError, MessageBoxButtons.OK);
                    }
                    break;
                // Moves the layer one step towards the front: undo is recorded, then the layer is
                // removed and reinserted at Index − 1.
                case "MoveForward":
                    if (Index > 0)
                    {
                        h.Rendering = false;
                        LocalChange.Get(MyMovie).Undo.MoveItem(MyMovie.CurrentScene, Index, Index - 1,
                            LocalChange.Get(MyMovie).SelectedLayer);
                        MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(MyMovie).SelectedLayer);
                        MyMovie.CurrentScene.AddLayer(Index - 1,
                            LocalChange.Get(MyMovie).SelectedLayer);
                        h.Rendering = true;
                    }
                    break;
                case "MoveBackward":
                    // After the removal the list is one shorter, so inserting at Index + 1 lands
                    // one step back. Example: with 4 layers at Index 1, the layer is removed and
                    // inserted at 2.
                    if (Index < MyMovie.CurrentScene.LayerCount - 1)
                    {
                        h.Rendering = false;
                        LocalChange.Get(MyMovie).Undo.MoveItem(MyMovie.CurrentScene, Index, Index + 1,
                            LocalChange.Get(MyMovie).SelectedLayer);
                        MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(MyMovie).SelectedLayer);
                        MyMovie.CurrentScene.AddLayer(Index + 1,
                            LocalChange.Get(MyMovie).SelectedLayer);
                        h.Rendering = true;
                    }
                    break;
                case "MoveToFront":
                    if (Index > 0)
                    {
                        h.Rendering = false;
                        LocalChange.Get(MyMovie).Undo.MoveItem(MyMovie.CurrentScene, Index, 0, LocalChange.Get(MyMovie).SelectedLayer);
                        MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(MyMovie).SelectedLayer);
                        MyMovie.CurrentScene.AddLayer(0, LocalChange.Get(MyMovie).SelectedLayer);
                        h.Rendering = true;
                    }
                    break;
                case "MoveToBack":
                    // There is no guard here; after removal, inserting at LayerCount appends at
                    // the end. Example: with 4 layers, the layer is removed and inserted at 3.
                    h.Rendering = false;
                    LocalChange.Get(MyMovie).Undo.MoveItem(MyMovie.CurrentScene, Index,
                        MyMovie.CurrentScene.LayerCount - 1,
                        LocalChange.Get(MyMovie).SelectedLayer);
                    MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(MyMovie).SelectedLayer);
                    MyMovie.CurrentScene.AddLayer(MyMovie.CurrentScene.LayerCount,
                        LocalChange.Get(MyMovie).SelectedLayer);
                    h.Rendering = true;
                    break;
                case "Lock":
                    h.Rendering = false;
                    // The new lock state is computed before anything else, because locking nulls
                    // SelectedLayer on the next lines. The flag is then written to this row's
                    // Layer.
                    bool temp = !LocalChange.Get(MyMovie).SelectedLayer.Lock;
                    if (temp)
                    {
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                        LocalChange.Get(MyMovie).SelectedLayer = null;
                    }
                    else
                    {
                        // Unlocking also opens the row and its layer, marks the document unsaved,
                        // and notifies listeners so the timeline can lay out again.
                        Open = true;
                        Layer.Open = true;
                        LocalChange.Saved = false;
                        if (OnOpenChanged != null)
                            OnOpenChanged(this);
                    }
                    Layer.Lock = temp;
                    h.Rendering = true;
                    break;
                case "Hidden":
                    h.Rendering = false;
                    // Hiding the layer also clears the frame and layer selection; showing it keeps
                    // the selection.
                    LocalChange.Get(MyMovie).SelectedLayer.Hidden = !LocalChange.Get(MyMovie).SelectedLayer.Hidden;
                    if (LocalChange.Get(MyMovie).SelectedLayer.Hidden)
                    {
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                        LocalChange.Get(MyMovie).SelectedLayer = null;
                    }
                    h.Rendering = true;
                    break;
                case "Duplicate":
                    h.Rendering = false;
                    // The copy is added at the front with an undo entry and becomes the selection.
                    // MoveToTime then reapplies the current time to the scene.
                    Layer tLayer = LocalChange.Get(MyMovie).SelectedLayer.Duplicate(false);
                    LocalChange.Get(MyMovie).Undo.AddItem(MyMovie.CurrentScene, 0, tLayer);
                    MyMovie.CurrentScene.AddLayer(0, tLayer);
                    LocalChange.Get(MyMovie).SelectedLayer = tLayer;
                    MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                    h.Rendering = true;
                    break;
                case "Rename":
                    StartRename();
                    break;
                case "DeleteLayer":
                    h.Rendering = false;
                    // After the removal, the next selection is chosen from the neighbours. Example
                    // with 5 layers: deleting Index 2 leaves 4 > 3, so the new [2] (the former
                    // next layer) is selected; deleting Index 3 leaves 4, not > 4, so [2] is
                    // selected. Deleting the only layer selects nothing.
                    LocalChange.Get(MyMovie).Undo.RemoveItem(MyMovie.CurrentScene, Index,
                        LocalChange.Get(MyMovie).SelectedLayer);
                    MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(MyMovie).SelectedLayer);
                    if (MyMovie.CurrentScene.LayerCount > Index + 1)
                    {
                        LocalChange.Get(MyMovie).SelectedLayer =
                            MyMovie.CurrentScene[Index];
                    }
                    else if (MyMovie.CurrentScene.LayerCount > 0)
                    {
                        if (Index == 0)
                        {
                            LocalChange.Get(MyMovie).SelectedLayer =
                                MyMovie.CurrentScene[0];
                        }
                        else
                        {
                            LocalChange.Get(MyMovie).SelectedLayer =
                                MyMovie.CurrentScene[Index - 1];
                        }
                    }
                    else
                    {
                        LocalChange.Get(MyMovie).SelectedLayer = null;
                    }
                    h.Rendering = true;
                    break;
            }
        }

        /// <summary>
        /// Only the first offered format is read, and drops must arrive wrapped in a NamedObject;
        /// anything else is ignored apart from clearing the marker.
        /// </summary>
        public override void OnDragDrop(HCDragEvent drgevent)
        {
            HCForm h = Controls.HostForm;
            h.Rendering = false;
            ShowDrop = false;
            string[] formats = drgevent.GetFormats();
            object data = drgevent.GetData(formats[0]);

            object obj = null;
            if (data is NamedObject)
            {
                obj = ((NamedObject)data).Object;
            }

            if (!Lock && obj is Sprite)
            {
                Sprite move = (Sprite)obj;
                Layer mLayer = move.Parent;
                int rem = -1;
                // Finds the sprite's index in its current layer. A sprite already at the top of
                // this layer is left in place.
                for (int raa = 0; raa < mLayer.Count; raa++)
                {
                    if (mLayer[raa] == move)
                    {
                        rem = raa;
                        break;
                    }
                }
                if (mLayer != Layer || rem > 0)
                {
                    // The undo is recorded before the move. The sprite is reparented to this layer
                    // and inserted at the top.
                    LocalChange.Get(MyMovie).Undo.MoveFolderItem(mLayer, this.Layer, rem, 0, move);
                    mLayer.RemoveSprite(move);
                    move.ParentItem = this.Layer;
                    this.Layer.AddSprite(0, move);
                }
            }
            else if (obj is Layer)
            {
                Layer move = (Layer)obj;
                int rem = -1;
                int add = -1;
                for (int raa = 0; raa < MyMovie.CurrentScene.LayerCount; raa++)
                {
                    if (MyMovie.CurrentScene[raa] == move)
                    {
                        rem = raa;
                        break;
                    }
                }
                // When the source row is above the target, removing it shifts the target up by
                // one, so the insertion index is decremented. Example with rows A B C D E:
                // dropping B below D gives add 4 → 3, and the result is A C D B E. Dropping B
                // above D gives add 3 → 2, and the result is A C B D E.
                if (MyDropBelow)
                {
                    add = Index + 1;
                    if (rem < add)
                        add--;
                    LocalChange.Get(MyMovie).Undo.MoveItem(MyMovie.CurrentScene,
                        rem, add, move);
                }
                else
                {
                    add = Index;
                    if (rem < add)
                        add--;
                    LocalChange.Get(MyMovie).Undo.MoveItem(MyMovie.CurrentScene,
                        rem, add, move);
                }
                MyMovie.CurrentScene.RemoveLayer(move);
                MyMovie.CurrentScene.AddLayer(add, move);
            }
            else if (!Lock && obj is ILibraryItem)
            {
                // Library drops make this layer the selection and hand the object to
                // OnDropLibraryItem.
                ShowInsertDrop = false;
                LocalChange.Get(MyMovie).SelectedLayer = Layer;
                if (OnDropLibraryItem != null) OnDropLibraryItem(this, obj);
            }
            h.Rendering = true;
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Clears both drop markers when the drag leaves this row.
        /// </summary>
        public override void OnDragLeave()
        {
            ShowDrop = false;
            ShowInsertDrop = false;
        }

        /// <summary>
        /// Sets the drop effect and marker from the dragged object. An object this row does not
        /// accept leaves the effect unchanged.
        /// </summary>
        public override void OnDragEnter(HCDragEvent drgevent)
        {
            string[] formats = drgevent.GetFormats();

            object data = drgevent.GetData(formats[0]);
            object obj = null;
            if (data is NamedObject)
            {
                obj = ((NamedObject)data).Object;
            }

            if (!Lock && obj is Sprite)
            {
                drgevent.Effect = DragDropEffects.Move;
                ShowDrop = true;
                MyDropBelow = true;
            }
            else if (obj is Layer && Layer != obj)
            {
                drgevent.Effect = DragDropEffects.Move;
                HCPoint Point = ScreenToPoint(new HCPoint(drgevent.X, drgevent.Y));
                // The top third of the row means drop above. Example: with Height 24, Y from 0 to
                // 7 drops above and Y from 8 up drops below.
                MyDropBelow = Point.Y >= Height / 3;
                ShowInsertDrop = true;
            }
            else if (!Lock && obj is ILibraryItem)
            {
                ILibraryItem item = (ILibraryItem)obj;
                // Folder, layer, scene and texture library items are not accepted on a layer row.
                if (item.Type != QuataRex.Animation.LibraryItemTypes.Folder
                    && item.Type != QuataRex.Animation.LibraryItemTypes.Layer
                    && item.Type != QuataRex.Animation.LibraryItemTypes.Scene
                    && item.Type != QuataRex.Animation.LibraryItemTypes.Texture)
                {
                    drgevent.Effect = DragDropEffects.Move;
                    ShowInsertDrop = true;
                    MyDropBelow = true;
                }
            }
        }

        /// <summary>
        /// Only layer drags follow the pointer here; sprite and library markers are set once on
        /// enter. The row repaints only when the side changes.
        /// </summary>
        public override void OnDragOver(HCDragEvent drgevent)
        {
            string[] formats = drgevent.GetFormats();
            object data = drgevent.GetData(formats[0]);
            object obj = null;
            if (data is NamedObject)
            {
                obj = ((NamedObject)data).Object;
            }

            if (obj is Layer && Layer != obj)
            {
                drgevent.Effect = DragDropEffects.Move;
                ShowInsertDrop = true;
                bool t = ScreenToPoint(new HCPoint(drgevent.X, drgevent.Y)).Y >= Height / 3;
                if (t != MyDropBelow)
                {
                    MyDropBelow = t;
                    Invalidate();
                }
            }
        }

        protected override void OnGotFocus()
        {
            Invalidate();
        }

        protected override void OnLostFocus()
        {
            Invalidate();
        }

        public override void OnMouseEnter()
        {
            MyOver = true;
            Invalidate();
        }

        public override void OnMouseLeave()
        {
            MyOver = false;
            Invalidate();
        }

        /// <summary>
        /// The first press on an unfocused row selects the layer and focuses the row. On a focused
        /// row, a right button press only records the grab point, leaving Pressed off; OnMouseUp
        /// shows the menu for it. A null event stands for the keyboard.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            if (!Focused)
            {
                LocalChange.Get(MyMovie).SelectedLayer = Layer;
                Pressed = true;
                if (e != null)
                    GrabPoint = new HCPoint(e.X, e.Y);
                Focus();
                Invalidate();
            }
            else if (e == null || e.Button != HCMouseButtons.Right)
            {
                Pressed = true;
                if (e != null)
                    GrabPoint = new HCPoint(e.X, e.Y);
                Invalidate();
            }
            else
            {
                GrabPoint = new HCPoint(e.X, e.Y);
            }
        }

        /// <summary>
        /// A drag starts only after the pointer leaves a 2-pixel band on both axes. Example: from a
        /// grab at (10,10), moving to (13,10) does nothing, but (13,13) starts the drag.
        /// </summary>
        public override void OnMouseMove(HCMouseEvent e)
        {
            if (Pressed)
            {
                if (e.X < GrabPoint.X - 2 || e.X > GrabPoint.X + 2)
                {
                    if (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2)
                    {
                        MyMenuButton_Drag(null);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the pressed look first, so the row is not left drawn pressed. The layer is then
        /// wrapped in a NamedObject, which the drag handlers unwrap.
        /// </summary>
        private void MyMenuButton_Drag(object Value)
        {
            if (Pressed)
            {
                Pressed = false;
                Invalidate();
            }
            if (Layer != null)
            {
                Tools.WriteLine("Start Drag");
                DoDragDrop(new NamedObject(Layer.Name, Layer), DragDropEffects.Copy | DragDropEffects.Move, Parent);
            }
        }

        /// <summary>
        /// Always selects this layer. A right click opens the menu at the pointer. Otherwise, a
        /// completed press or a keyboard release (null event) may toggle the row open.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            LocalChange.Get(MyMovie).SelectedLayer = Layer;
            HCForm form = Controls.HostForm;
            if (e != null && e.Button == HCMouseButtons.Right)
            {
                Pressed = false;
                if (form != null)
                    form.Rendering = false;
                Invalidate();
                ShowLayerMenu(e.X, e.Y);
                if (form != null)
                    form.Rendering = true;
            }
            else if (Pressed || e == null)
            {
                Pressed = false;

                if (form != null)
                    form.Rendering = false;
                Invalidate();
                // A click toggles the row only within 16 + Height pixels of the left edge, which
                // covers the expander and the icon. Example: with Height 20, X < 36 toggles.
                // Return always toggles.
                if ((e != null && e.X < 16 + Height) || e == null)
                {
                    Open = !Open;
                    Layer.Open = Open;
                    // Open state is stored on the layer, so the document is marked unsaved.
                    LocalChange.Saved = false;
                    if (OnOpenChanged != null)
                        OnOpenChanged(this);

                }
                if (form != null)
                    form.Rendering = true;
            }
        }

        /// <summary>
        /// Return draws the row pressed; the matching key release acts like a mouse release.
        /// </summary>
        public override void OnKeyDown(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = true;
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                OnMouseUp(null);
            }
            else if (e.Key.IsApps)
            {
                // The Apps key selects the layer and opens the menu at the menu button, as a click
                // on it would.
                LocalChange.Get(MyMovie).SelectedLayer = Layer;
                ShowLayerMenu(MyMenuButton.Left + MyMenuButton.Width / 2,
                              MyMenuButton.Top + MyMenuButton.Height / 2);
            }
            base.OnKeyUp(e);
        }

        private bool Pressed
        {
            get => MyPressed;
            set => MyPressed = value;
        }

        /// <summary>
        /// Plain flag with no repaint. It does not change Layer.Open, so callers set both.
        /// </summary>
        public bool Open
        {
            get => MyOpen;
            set
            {
                MyOpen = value;
            }
        }

        protected override void OnResize()
        {
            // The button sits 2 pixels from the right edge. Example: with an item height of 24 and
            // Width 200, the button is 20 wide at x = 178.
            int bwidth = ArtTools.TimelineItemHeight - 4;
            MyMenuButton.Bounds = new HCRectangle(Width - bwidth - 2, 1, bwidth, Height - 3);
        }

        public override void OnRender(HCEvent e)
        {
            int x = 0;
            // Layer.Lock chooses the background shade. Pressed draws before focus, and focus
            // before hover; a locked layer shows only focus.
            if (Layer.Lock)
            {
                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(210), new HCRectangle(
                                     0, 0, Width, Height));
                if (Focused)
                {
                    ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width, Height - 1), PushButtonState.Focused);
                }
            }
            else
            {
                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(170), new HCRectangle(
                                     0, 0, Width, Height));
                if (Pressed)
                {
                    ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width, Height - 1), PushButtonState.Pressed);
                }
                else if (Focused)
                {
                    ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width, Height - 1), PushButtonState.Focused);
                }
                else if (MyOver)
                {
                    ArtTools.DrawRecButton(e.Graphics, new HCRectangle(0, 0, Width, Height - 1), PushButtonState.Normal);
                }
            }
            // Bottom and right border lines separate this row from the rows and columns next to
            // it.
            e.Graphics.DrawLine(ArtColors.BorderPen, 0, Height - 1, Width, Height - 1);
            e.Graphics.DrawLine(ArtColors.BorderPen, Width - 1, 0, Width - 1, Height);

            IDrawable icon = Drawable.None;
            // Icon priority: locked, then hidden, then open or closed.
            if (Layer.Lock)
            {
                icon = new Drawable(Icons.Locked);
            }
            else if (Layer.Hidden)
            {
                icon = new Drawable(Icons.Hide);
            }
            else if (Open)
            {
                icon = new Drawable(Icons.ApplicationTreeOpen);
            }
            else
            {
                icon = new Drawable(Icons.ApplicationTreeClose);
            }

            // The expander is drawn only when this row is not locked, taking 90% of the row height
            // at 5% from the top. Example: with Height 20, x advances to 22, the icon is 17 by 17,
            // and the name starts at 41.
            if (!Lock)
            {
                HCRectangle iconBounds = new HCRectangle(x + 2, (int)(Height * .05),
                                                 (int)(Height * .9), (int)(Height * .9));
                if (Open)
                {
                    SymbolHelper.Get(Symbols.LayerDown).Draw(e.Graphics,
                                ArtColors.GetTextBrush(MyOver, MyPressed, false), iconBounds);
                }
                else
                {
                    HCPen pen = new HCPen(ArtColors.GetTextBrush(MyOver, MyPressed, false).Color, 1);
                    SymbolHelper.Get(Symbols.TriangleSmallRight).Draw(e.Graphics,
                                    pen, iconBounds);
                    pen.Dispose();
                }
                x += 4 + (int)(Height * .9);
            }
            if (Lock)
            {
                icon.Draw(e.Graphics, new HCRectangle(x, 1, Height - 3, Height - 3),
                            ArtColors.DisabledDrawStyle(MyOver || Focused || Pressed));
            }
            else
            {
                icon.Draw(e.Graphics, new HCRectangle(x, 1, Height - 3, Height - 3),
                            ArtColors.DrawStyle(MyOver || Focused || Pressed));
            }
            x += Height - 1;

            // Drawing is gated on the control's Text being non-empty, but Layer.Name is what is
            // drawn. The name is skipped while the rename box is showing, and Height pixels are
            // left free at the right for the menu button.
            if (!string.IsNullOrEmpty(Text))
            {
                if (MyTextBox == null || !MyTextBox.Visible)
                {
                    HCRectangle stringBounds = new HCRectangle(x, 0, Width - x - Height, Height - 2);
                    if (Layer.Lock)
                    {
                        ArtTools.DrawBoldTextInCenterLeft(e.Graphics, Layer.Name,
                            ArtTools.TextHeight * .9f,
                            ArtColors.GetTextBrush(false, false, true),
                            stringBounds);
                    }
                    else
                    {
                        ArtTools.DrawBoldTextInCenterLeft(e.Graphics, Layer.Name,
                            ArtTools.TextHeight * .9f,
                            ArtColors.GetTextBrush(MyOver || Focused, MyPressed, false),
                            stringBounds);
                    }
                }
            }
            // The sprite drop rectangle takes precedence over the layer insert line.
            if (ShowDrop)
            {
                e.Graphics.DrawRectangle(ArtTools.DropPen, new HCRectangle(1, 1, Width - 4, Height - 4));
            }
            else if (ShowInsertDrop)
            {
                if (MyDropBelow)
                {
                    e.Graphics.DrawLine(ArtTools.DropPen, 1, Height - 2, Width - 1, Height - 2);
                }
                else
                {
                    e.Graphics.DrawLine(ArtTools.DropPen, 1, 0, Width - 1, 0);
                }
            }
            base.OnRender(e);
        }

        public KeyControlTypes AllowedKeyTypes
        {
            get
            {
                // Frame keys are accepted only while a frame is selected; layer and sprite keys
                // are always accepted.
                if (LocalChange.Get(MyMovie).SelectedFrame != null)
                    return KeyControlTypes.Frame | KeyControlTypes.Sprite | KeyControlTypes.Layer;
                return KeyControlTypes.Layer | KeyControlTypes.Sprite;
            }
        }

        public override bool OnDoubleClick()
        {
            RunShortcut("Rename");
            return true;
        }

        /// <summary>
        /// Runs a shortcut by id and returns true if the id is known, false otherwise so the caller
        /// can try elsewhere. The ids are "Duplicate", "Rename" and "Delete"; the delete logic
        /// matches the menu's "DeleteLayer" case, including how the next selection is chosen.
        /// </summary>
        public bool RunShortcut(string NewId)
        {
            HCForm h = Controls.HostForm;
            Tools.WriteLine("Host " + h + " " + NewId);
            switch (NewId)
            {
                case "Duplicate":
                    h.Rendering = false;
                    Layer tLayer = LocalChange.Get(MyMovie).SelectedLayer.Duplicate(false);
                    LocalChange.Get(MyMovie).Undo.AddItem(MyMovie.CurrentScene, 0, tLayer);
                    MyMovie.CurrentScene.AddLayer(0, tLayer);
                    LocalChange.Get(MyMovie).SelectedLayer = tLayer;
                    MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                    h.Rendering = true;
                    return true;
                case "Rename":
                    StartRename();
                    return true;
                case "Delete":
                    h.Rendering = false;
                    LocalChange.Get(MyMovie).Undo.RemoveItem(MyMovie.CurrentScene, Index,
                        LocalChange.Get(MyMovie).SelectedLayer);
                    MyMovie.CurrentScene.RemoveLayer(LocalChange.Get(MyMovie).SelectedLayer);
                    // Same choice as the menu: select the layer that followed, else the previous
                    // one, else nothing.
                    if (MyMovie.CurrentScene.LayerCount > Index + 1)
                    {
                        LocalChange.Get(MyMovie).SelectedLayer =
                            MyMovie.CurrentScene[Index];
                    }
                    else if (MyMovie.CurrentScene.LayerCount > 0)
                    {
                        if (Index == 0)
                        {
                            LocalChange.Get(MyMovie).SelectedLayer =
                                MyMovie.CurrentScene[0];
                        }
                        else
                        {
                            LocalChange.Get(MyMovie).SelectedLayer =
                                MyMovie.CurrentScene[Index - 1];
                        }
                    }
                    else
                    {
                        LocalChange.Get(MyMovie).SelectedLayer = null;
                    }
                    h.Rendering = true;
                    return true;
            }
            return false;
        }
    }
}
