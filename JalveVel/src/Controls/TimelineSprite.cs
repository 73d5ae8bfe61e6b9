/*
 * Draws one sprite row of a timeline and lets the user act on that sprite through a popup menu,
 * keyboard shortcuts and drag and drop. The constructor builds the menu once. ShowSpriteMenu then
 * shows or hides its items by fixed position each time it opens, and OnSpriteMenuPress,
 * ProcessCmdKey and RunShortcut route the chosen action to helpers such as SpriteMover, InsertTime
 * and RemoveTime. The selected layer, selected frame, playhead time and undo log all come from
 * LocalChange.Get(MyMovie), and edits that use the undo log record their entry before they change
 * the layer or frame. Dragging a row wraps its sprite in a NamedObject, which OnDragEnter and
 * OnDragDrop on another row unwrap to reorder sprites or to accept library items, while
 * GlobalChange notifications repaint the row and refresh its tooltip.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Utilities;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using JalveVel.Forms;
namespace JalveVel.Controls
{
    internal class TimelineSprite : HCControl, IKeyControl
    {
        /// <summary>
        /// Small button at the right edge of the row: a click opens the sprite menu and a drag
        /// starts moving the row, both through the handlers wired in the constructor.
        /// </summary>
        private FlatButton MyMenuButton = new FlatButton();
        /// <summary>
        /// Items are added in a fixed order in the constructor, and ShowSpriteMenu reaches them by
        /// numeric position, so any change to the order or count of AddItem calls must be matched
        /// there.
        /// </summary>
        private PopupMenu MySpriteMenu = new PopupMenu();
        private bool MyPressed = false;
        private bool MyOver = false;
        private bool MyShowDrop = false;
        /// <summary>
        /// Set when at least one other unlocked layer exists; MoveToFolder then sits at position 13
        /// and Lock, Hidden and Delete move from 13, 14, 15 to 14, 15, 16.
        /// </summary>
        private bool MyHasLayers = false;
        private Sprite MySprite = null;
        private ISceneHolder MyMovie = null;
        /// <summary>
        /// Row position of the sprite inside its layer, -1 until assigned through Index; moves,
        /// deletes and undo entries all use this stored value.
        /// </summary>
        private int MyIndex = -1;
        private HCMenuItem MyFolderMenuItem = null;
        /// <summary>
        /// Mouse position recorded when a non-right button goes down, used by OnMouseMove to decide
        /// when movement has become a drag.
        /// </summary>
        private HCPoint GrabPoint;
        public event VEmpty OnFramesChanged = null;
        /// <summary>
        /// Raised only when the clipboard holds frame data; the paste itself is done by the
        /// subscriber.
        /// </summary>
        public event VEmpty OnPasteFrames = null;
        public event VSprite OnEditSprite = null;
        public event VObjectObject OnDropLibraryItem = null;
        public TimelineSprite(ISceneHolder NewMovie, Sprite NewSprite)
        {
            MyMovie = NewMovie;
            MySprite = NewSprite;
            this.Selectable = true;
            this.IsSolid = true;
            MyMenuButton.Symbol = Symbols.MenuDown;
            MyMenuButton.Click += new VObject(MyMenuButton_Click);
            MyMenuButton.Drag += new VObject(MyMenuButton_Drag);
            this.Controls.Add(MyMenuButton);
            GlobalChange.OnValueChanged += new VObjectString(GlobalChange_OnValueChanged);
            // Resulting positions: 0 MoveToFront, 1 MoveForward, 2 MoveBackward, 3 MoveToBack, 4
            // Edit, 5 Duplicate, 6 CopyFrames, 7 PasteFrames, 8 IncreaseTime, 9 DecreaseTime, 10
            // InsertTime, 11 RemoveTime, 12 Swap, then the optional folder item, Lock, Hidden and
            // Delete.
            MySpriteMenu.AddItem(new HCMenuItem("~MoveToFront", "MoveToFront", new Drawable(Symbols.FolderTop), new VObjectString(OnSpriteMenuPress)));
            MySpriteMenu.AddItem(new HCMenuItem("~MoveForward", "MoveForward", new Drawable(Symbols.MoveUp), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.Oemplus)));
            MySpriteMenu.AddItem(new HCMenuItem("~MoveBackward", "MoveBackward", new Drawable(Symbols.MoveDown), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.OemMinus)));
            MySpriteMenu.AddItem(new HCMenuItem("~MoveToBack", "MoveToBack", new Drawable(Symbols.FolderBottom), new VObjectString(OnSpriteMenuPress)));
            MySpriteMenu.AddItem(new HCMenuItem("~Edit", "Edit", new Drawable(Icons.Edit), new VObjectString(OnSpriteMenuPress)));
            MySpriteMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate", new Drawable(Icons.Duplicate), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.D)));
            MySpriteMenu.AddItem(new HCMenuItem("~CopyFrames", "CopyFrames", new Drawable(Icons.Duplicate), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.C)));
            MySpriteMenu.AddItem(new HCMenuItem("~PasteFrames", "PasteFrames", new Drawable(Icons.Paste), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.V)));
            MySpriteMenu.AddItem(new HCMenuItem("~IncreaseTime", "IncreaseTime", new Drawable(Icons.TimeAdd), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.Right)));
            MySpriteMenu.AddItem(new HCMenuItem("~DecreaseTime", "DecreaseTime", new Drawable(Icons.TimeRemove), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.Left)));
            MySpriteMenu.AddItem(new HCMenuItem("~InsertTime", "InsertTime", new Drawable(Icons.TimeAdd), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.Alt, Keys.Right)));
            MySpriteMenu.AddItem(new HCMenuItem("~RemoveTime", "RemoveTime", new Drawable(Icons.TimeRemove), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Control, Keys.Alt, Keys.Left)));
            MySpriteMenu.AddItem(new HCMenuItem("~Swap", "Swap", new Drawable(Icons.SwapFrame), new VObjectString(OnSpriteMenuPress)));
            // The folder submenu is built once, from the scene's layers as they are now, and only
            // when the scene has more than one layer.
            if (MyMovie.CurrentScene.LayerCount > 1)
            {
                MyFolderMenuItem = new HCMenuItem("~MoveToFolder", "MoveToFolder", new Drawable(Icons.Special), new VObjectString(OnSpriteMenuPress));
                for (int i = 0; i < MyMovie.CurrentScene.LayerCount; i++)
                {
                    // Only layers other than the sprite's own and not locked become targets; each
                    // entry's Id is the layer index as text, which OnFolderMenuPress turns back
                    // into an index.
                    if (MyMovie.CurrentScene[i] != NewSprite.Parent && MyMovie.CurrentScene[i].Lock == false)
                    {
                        MyHasLayers = true;
                        MyFolderMenuItem.AddItem(new HCMenuItem(MyMovie.CurrentScene[i].Name, i.ToString(), new Drawable(Icons.Folder), new VObjectString(OnFolderMenuPress)));
                    }
                }
                if (MyHasLayers)
                    MySpriteMenu.AddItem(MyFolderMenuItem);
            }
            MySpriteMenu.AddItem(new HCMenuItem("~Lock", "Lock", new Drawable(Icons.Locked), new VObjectString(OnSpriteMenuPress)));
            MySpriteMenu.AddItem(new HCMenuItem("~Hidden", "Hidden", new Drawable(Icons.Hidden), new VObjectString(OnSpriteMenuPress)));
            MySpriteMenu.AddItem(new HCMenuItem("~Delete", "Delete", new Drawable(Icons.Delete), new VObjectString(OnSpriteMenuPress), new ShortcutKey(Keys.Delete), new ShortcutKey(Keys.Back)));

            AllowDrop = true;
            // The tooltip shows ScriptId as its title and ItemName as its text, and
            // GlobalChange_OnValueChanged keeps both current.
            if (MySprite != null)
            {
                Tip = new HCTooltip(new LangText(MySprite.ScriptId), new LangText(MySprite.ItemName));
            }
        }
        #region HCControl Members

        /// <summary>
        /// Ctrl+Alt+Right and Ctrl+Alt+Left are matched as whole shortcuts first. For other keys
        /// the modifiers are stripped from keyData, and the Control state is read from the live
        /// keyboard, where either Control or the left Windows key counts.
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
            keyData = keyData.Duplicate();
            keyData.RemoveModifiers();
            Keys mainKey = keyData.GetFirstKey();
            bool ControlPress = (KeyboardInfo.IsPressed(Keys.ControlKey) || KeyboardInfo.IsPressed(Keys.LWin));
            switch (mainKey)
            {
                case Keys.C:
                    if (ControlPress)
                    {
                        try
                        {
                            // Frame data goes to the clipboard under a custom format name, which
                            // the paste paths and the PasteFrames visibility test look for.
                            HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(MyMovie).GetSelectedXml());
                        }
                        catch (Exception ex)
                        {
                            MessageForm.Show(this, ex.Message, Lang.Get("Error"), Icons.Error);
                        }
                        return true;
                    }
                    break;
                // Paste raises OnPasteFrames but then breaks out of the switch, so the method
                // still returns false for Ctrl+V.
                case Keys.V:
                    if (ControlPress)
                    {
                        if (HCClipboard.ContainsData("Cyratro.Frames") && OnPasteFrames != null)
                            OnPasteFrames();
                    }
                    break;
            }
            return false;
        }
        public override void OnDragLeave()
        {
            ShowDrop = false;
        }
        /// <summary>
        /// The payload is read from the first offered format. Another sprite row is accepted as a
        /// move, and a library item is accepted only when this row's layer is unlocked and the item
        /// is not a folder, video, asset or sound; accepting sets ShowDrop, which draws the
        /// insertion line.
        /// </summary>
        public override void OnDragEnter(HCDragEvent drgevent)
        {
            string[] formats = drgevent.GetFormats();
            object Value = drgevent.GetData(formats[0]);
            object MyValue = null;
            if (Value is NamedObject)
            {
                MyValue = ((NamedObject)(Value)).Object;
            }
            // The reference comparison with this row's own sprite stops a row from being dropped
            // onto itself.
            if (MyValue is Sprite && MyValue != Sprite)
            {
                drgevent.Effect = DragDropEffects.Move;
                ShowDrop = true;
            }
            else if (MyValue is ILibraryItem && Sprite.Parent.Lock == false)
            {
                ILibraryItem LibraryItem = (ILibraryItem)(MyValue);
                if (LibraryItem.Type != LibraryItemTypes.Folder && LibraryItem.Type != LibraryItemTypes.Video
                    && LibraryItem.Type != LibraryItemTypes.Asset && LibraryItem.Type != LibraryItemTypes.Sound)
                {
                    drgevent.Effect = DragDropEffects.Move;
                    ShowDrop = true;
                }
            }
        }
        /// <summary>
        /// Form rendering is suspended for the whole drop so the layer changes repaint once, and it
        /// is restored before the base handler runs.
        /// </summary>
        public override void OnDragDrop(HCDragEvent drgevent)
        {
            HCForm MyForm = this.Controls.HostForm;
            if (MyForm != null)
                MyForm.Rendering = false;
            ShowDrop = false;
            string[] formats = drgevent.GetFormats();
            object Value = drgevent.GetData(formats[0]);
            object MyValue = null;
            if (Value is NamedObject)
            {
                MyValue = ((NamedObject)(Value)).Object;
            }
            if (MyValue is Sprite && MyValue != Sprite)
            {
                Sprite DropSprite = ((Sprite)(MyValue));
                Layer MyLayer = DropSprite.Parent;
                int OldIndex = -1;
                // Finds the dragged sprite's current position in its own layer; OldIndex stays -1
                // if it is not found.
                for (int i = 0; i < MyLayer.Count; i++)
                {
                    if (MyLayer[i] == DropSprite)
                    {
                        OldIndex = i;
                        break;
                    }
                }
                // The sprite is placed just below this row. Within the same layer a downward move
                // needs one less, because removal shifts later rows up: dragging from 2 onto row 5
                // gives 6, then 5, and after item 2 is removed the old row 5 sits at 4, so
                // inserting at 5 lands directly below it.
                int NewIndex = Index + 1;
                if (DropSprite.ParentItem == Sprite.Parent && NewIndex > OldIndex)
                    NewIndex--;
                // The undo entry is recorded with both layers and both indexes before the sprite
                // is detached, re-parented and inserted.
                LocalChange.Get(MyMovie).Undo.MoveFolderItem(MyLayer, Sprite.Parent, OldIndex, NewIndex, DropSprite);
                MyLayer.RemoveSprite(DropSprite);
                DropSprite.ParentItem = Sprite.Parent;
                Sprite.Parent.AddSprite(NewIndex, DropSprite);
            }
            else if (MyValue is ILibraryItem && Sprite.Parent.Lock == false)
            {
                // This row's layer becomes the selected layer before the drop is handed to the
                // OnDropLibraryItem subscriber, along with this row's sprite and the dropped item.
                LocalChange.Get(MyMovie).SelectedLayer = Sprite.Parent;
                if (OnDropLibraryItem != null)
                    OnDropLibraryItem(Sprite, MyValue);
            }
            if (MyForm != null)
                MyForm.Rendering = true;
            base.OnDragDrop(drgevent);
        }
        /// <summary>
        /// Moves this sprite to the top (position 0) of the layer whose index is stored in the
        /// pressed submenu item's Id. The undo entry records the old layer, the stored Index, the
        /// new layer and position 0 before the move.
        /// </summary>
        void OnFolderMenuPress(object Sender, string NewId)
        {
            int newLayer = Tools.ToInt(((HCMenuItem)Sender).Id);
            Sprite thisSprite = Sprite;
            Layer oldLayer = thisSprite.Parent;
            Layer newL = MyMovie.CurrentScene[newLayer];
            LocalChange.Get(MyMovie).Undo.MoveFolderItem(oldLayer, newL, Index, 0, thisSprite);
            oldLayer.RemoveSprite(thisSprite);
            thisSprite.ParentItem = newL;
            newL.AddSprite(0, thisSprite);
        }
        #endregion

        /// <summary>
        /// Repaints only when the value actually changes, so repeated drag-enter events do not
        /// cause extra redraws.
        /// </summary>
        public bool ShowDrop
        {
            get { return MyShowDrop; }
            set
            {
                if (MyShowDrop != value)
                {
                    MyShowDrop = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class recomputes it after the sprite moves.
        /// </summary>
        public int Index
        {
            get { return MyIndex; }
            set { MyIndex = value; }
        }
        /// <summary>
        /// Global change handler, run with rendering suspended. A ScriptId or ItemName change on
        /// this sprite creates or updates the tooltip. Any other change on this sprite, any
        /// property named "Value", or any library item change only repaints.
        /// </summary>
        void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            Rendering = false;
            if (Value1 == MySprite && (Value2 == "ScriptId" || Value2 == "ItemName"))
            {
                if (MySprite != null && this.Tip == null)
                {
                    Tip = new HCTooltip(new LangText(MySprite.ScriptId), new LangText(MySprite.ItemName));
                }
                else if (MySprite != null && this.Tip != null)
                {
                    Tip.Title = new LangText(MySprite.ScriptId);
                    Tip.Text = new LangText(MySprite.ItemName);
                }
                Invalidate();
            }
            else if (Value1 == MySprite || Value2 == "Value")
                Invalidate();
            else if (Value1 is ILibraryItem)
            {
                Invalidate();
            }
            else if (Value1 is Library && Value2 == "Remove")
            {
                // After a library removal the row repaints only if its sprite's item is no longer
                // in the library, so the missing-item look is drawn.
                if (!MyMovie.Library.Contains(MySprite.ItemName))
                    Invalidate();
            }
            Rendering = true;
        }
        public Sprite Sprite
        {
            get { return MySprite; }
            set { MySprite = value; }
        }

        /// <summary>
        /// Handlers are removed with newly built delegates, which works because delegate removal
        /// matches on target and method. Detaching from GlobalChange stops notifications from
        /// reaching a disposed row.
        /// </summary>
        public override void Dispose()
        {
            MyMenuButton.Click -= new VObject(MyMenuButton_Click);
            MyMenuButton.Drag -= new VObject(MyMenuButton_Drag);
            GlobalChange.OnValueChanged -= new VObjectString(GlobalChange_OnValueChanged);
            base.Dispose();
        }

        /// <summary>
        /// If the sprite is editable and the selection is not already in this sprite, a frame of
        /// this sprite is selected before the menu opens, so the frame items can apply to it.
        /// </summary>
        void MyMenuButton_Click(object Value)
        {
            if (Sprite.Lock == false && Sprite.Hidden == false)
            {
                if (LocalChange.Get(MyMovie).SelectedFrame == null || LocalChange.Get(MyMovie).SelectedFrame.Parent != Sprite)
                {
                    if (Sprite.Count > 0)
                    {
                        Frame MyFrame = null;
                        // Keeps the last frame in list order whose time is at or before the
                        // playhead. With frames at 0, 10 and 20 and time 15 it picks the one at
                        // 10; if every frame is later, the selection becomes null.
                        for (int j = 0; j < Sprite.Count; j++)
                        {
                            if (Sprite[j].Time <= LocalChange.Get(MyMovie).Time)
                                MyFrame = Sprite[j];
                        }
                        LocalChange.Get(MyMovie).SelectedFrame = MyFrame;
                        this.Invalidate();
                    }
                }
            }
            // The menu opens at the centre of the menu button.
            ShowSpriteMenu(MyMenuButton.Left + MyMenuButton.Width / 2, MyMenuButton.Top + MyMenuButton.Height / 2);
        }
        /// <summary>
        /// Does nothing while the row is hidden. It makes this sprite's layer the selected one,
        /// which SpriteMover and the Delete menu action rely on, then sets each item's visibility
        /// and check state by position before showing the popup.
        /// </summary>
        void ShowSpriteMenu(int X, int Y)
        {
            if (Visible == false)
                return;
            if (Sprite == null)
                LocalChange.Get(MyMovie).SelectedLayer = null;
            else
                LocalChange.Get(MyMovie).SelectedLayer = Sprite.Parent;
            // A missing sprite is treated as both locked and hidden, which hides every editing
            // item.
            bool Lock = Sprite == null || Sprite.Lock == true;
            bool Hidden = Sprite == null || Sprite.Hidden == true;
            // MoveToFront is hidden on the first row; MoveForward is shown only from position 2
            // on.
            MySpriteMenu[0].Visible = Index != 0;
            MySpriteMenu[1].Visible = Index > 1;
            // Without a selected layer the downward moves and CopyFrames are hidden; with one,
            // MoveBackward needs Index below Count - 2 and MoveToBack is hidden on the last row.
            if (LocalChange.Get(MyMovie).SelectedLayer == null)
            {
                MySpriteMenu[2].Visible = false;
                MySpriteMenu[3].Visible = false;
                MySpriteMenu[5].Visible = !Lock;
                MySpriteMenu[6].Visible = false;
            }
            else
            {
                MySpriteMenu[2].Visible = Index < LocalChange.Get(MyMovie).SelectedLayer.Count - 2;
                MySpriteMenu[3].Visible = (Index != LocalChange.Get(MyMovie).SelectedLayer.Count - 1);

                MySpriteMenu[5].Visible = !Lock;
                MySpriteMenu[6].Visible = Lock == false && LocalChange.Get(MyMovie).SelectedFrame != null;
            }
            // InsertTime and RemoveTime need an unlocked sprite that uses the timeline, but no
            // selected frame.
            bool HasTime = Sprite != null && Sprite.UseTimeline;
            MySpriteMenu[10].Visible = Lock == false && HasTime;
            MySpriteMenu[11].Visible = Lock == false && HasTime;
            // Any exception from the clipboard check hides PasteFrames instead of stopping the
            // menu from opening.
            try
            {
                MySpriteMenu[7].Visible = Lock == false && HCClipboard.ContainsData("Cyratro.Frames");
            }
            catch
            {
                MySpriteMenu[7].Visible = false;
            }

            if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.Parent == Sprite)
            {
                ITimelineFrame BeforeFrame = null;
                ITimelineFrame AfterFrame = null;
                ITimelineFrame MyFrame = LocalChange.Get(MyMovie).SelectedFrame;
                // Walks the frames in list order: BeforeFrame ends as the last earlier-timed frame
                // seen before the loop stops at the first later-timed one, which becomes
                // AfterFrame. With frames at 5, 20 and 30 and 20 selected, they are 5 and 30.
                for (int i = 0; i < MyFrame.Parent.Count; i++)
                {
                    if (MyFrame != MyFrame.Parent[i] && MyFrame.Parent[i].Time < MyFrame.Time)
                    {
                        BeforeFrame = MyFrame.Parent[i];
                    }
                    else if (MyFrame != MyFrame.Parent[i] && MyFrame.Parent[i].Time > MyFrame.Time)
                    {
                        AfterFrame = MyFrame.Parent[i];
                        break;
                    }

                }
                // IncreaseTime is offered only for this sprite's own selected keyframe. The next
                // keyframe must be more than one frame later. For example, a frame at 20 with the
                // next one at 21 hides it, while a next frame at 22 allows it.
                MySpriteMenu[8].Visible = Lock == false && HasTime && MyFrame.Time < CommonSettings.TimeLineMaxFrame / 12 && (AfterFrame == null || AfterFrame.Time > MyFrame.Time + 1);
                // DecreaseTime needs a time above 0 and a previous keyframe more than one frame
                // earlier.
                MySpriteMenu[9].Visible = Lock == false && HasTime && MyFrame.Time > 0.001 && (BeforeFrame == null || BeforeFrame.Time < MyFrame.Time - 1);
            }
            else
            {
                MySpriteMenu[8].Visible = false;
                MySpriteMenu[9].Visible = false;
            }
            MySpriteMenu[12].Visible = Lock == false;
            // Lock and Hidden are check items showing the current state; Hidden and Delete are
            // offered only while the sprite is unlocked.
            if (MyHasLayers)
            {
                MySpriteMenu[14].Checked = Lock;
                MySpriteMenu[15].Visible = Lock == false;
                MySpriteMenu[15].Checked = Hidden;
                MySpriteMenu[16].Visible = Lock == false;
            }
            else
            {
                MySpriteMenu[13].Checked = Lock;
                MySpriteMenu[14].Visible = Lock == false;
                MySpriteMenu[14].Checked = Hidden;
                MySpriteMenu[15].Visible = Lock == false;
            }
            // X and Y are relative to this control.
            Controls.HostForm.ShowPopup(MySpriteMenu, this, new HCPoint(X, Y));
        }
        /// <summary>
        /// Moves the sprite within the selected layer, not necessarily the sprite's own parent, so
        /// ShowSpriteMenu must have set that layer first. Each case records the undo move, removes
        /// the sprite and reinserts it, using the stored Index, which is not refreshed between
        /// those steps.
        /// </summary>
        public void SpriteMover(string Direction)
        {
            HCForm MyForm = this.Controls.HostForm;
            MyForm.Rendering = false;
            Layer MyLayer = LocalChange.Get(MyMovie).SelectedLayer;
            switch (Direction)
            {
                case "MoveForward":
                    if (Index > 0)
                    {
                        LocalChange.Get(MyMovie).Undo.MoveItem(MyLayer, Index, Index - 1, Sprite);
                        MyLayer.RemoveSprite(Sprite);
                        MyLayer.AddSprite(Index - 1, Sprite);
                    }
                    break;
                case "MoveBackward":
                    if (Index < MyLayer.Count - 1)
                    {
                        LocalChange.Get(MyMovie).Undo.MoveItem(MyLayer, Index, Index + 1, Sprite);
                        MyLayer.RemoveSprite(Sprite);
                        MyLayer.AddSprite(Index + 1, Sprite);
                    }
                    break;
                case "MoveToFront":
                    if (Index > 0)
                    {
                        LocalChange.Get(MyMovie).Undo.MoveItem(MyLayer, Index, 0, Sprite);
                        MyLayer.RemoveSprite(Sprite);
                        MyLayer.AddSprite(0, Sprite);
                    }
                    break;
                case "MoveToBack":
                    // Has no position guard. For a layer of 4 with the sprite at 1, the undo
                    // target is 3; after removal Count is 3, so AddSprite(3) appends it as the
                    // last row.
                    LocalChange.Get(MyMovie).Undo.MoveItem(MyLayer, Index, MyLayer.Count - 1, Sprite);
                    MyLayer.RemoveSprite(Sprite);
                    MyLayer.AddSprite(MyLayer.Count, Sprite);
                    break;
            }
            MyForm.Rendering = true;
        }
        /// <summary>
        /// Shifts every frame at or after the playhead one frame later. The undo entry covers the
        /// whole set, but only frames with UseTimeline set are moved. Nothing happens if the last
        /// collected frame in list order is already at the maximum frame.
        /// </summary>
        void InsertTime()
        {
            if (Sprite != null && Sprite.UseTimeline == true)
            {
                Frame[] MyFrames = GetFramesAfterTime();
                if (MyFrames.Length > 0 && MyFrames[MyFrames.Length - 1].Time < CommonSettings.TimeLineMaxFrame)
                {
                    LocalChange.Get(MyMovie).Undo.ChangeProperty(MyFrames, "Time");
                    for (int i = 0; i < MyFrames.Length; i++)
                    {
                        if (MyFrames[i].UseTimeline == true)
                            MyFrames[i].Time = MyFrames[i].Time + 1;
                    }
                }
            }
        }
        /// <summary>
        /// Shifts frames at or after the playhead one frame earlier, only if the first collected
        /// frame in list order is strictly after the playhead. At time 10, frames at 12 and 15
        /// become 11 and 14, while a frame exactly at 10 blocks the shift.
        /// </summary>
        void RemoveTime()
        {
            if (Sprite != null && Sprite.UseTimeline == true)
            {
                Frame[] MyFrames = GetFramesAfterTime();
                if (MyFrames.Length > 0 && MyFrames[0].Time > LocalChange.Get(MyMovie).Time)
                {
                    LocalChange.Get(MyMovie).Undo.ChangeProperty(MyFrames, "Time");
                    for (int i = 0; i < MyFrames.Length; i++)
                    {
                        if (MyFrames[i].UseTimeline == true)
                            MyFrames[i].Time = MyFrames[i].Time - 1;
                    }
                }
            }
        }
        /// <summary>
        /// Returns an empty array for a missing, frameless or locked sprite, which makes InsertTime
        /// and RemoveTime do nothing in those cases. Otherwise it returns the frames whose time is
        /// at or after the playhead, in the sprite's own order.
        /// </summary>
        Frame[] GetFramesAfterTime()
        {
            if (Sprite == null || Sprite.Count == 0 || Sprite.Lock)
                return new Frame[0];
            List<Frame> MyFrames = new List<Frame>();
            for (int i = 0; i < Sprite.Count; i++)
            {
                if (Sprite[i].Time >= LocalChange.Get(MyMovie).Time)
                    MyFrames.Add(Sprite[i]);
            }
            Frame[] frer = new Frame[MyFrames.Count];
            for (int i = 0; i < MyFrames.Count; i++)
            {
                frer[i] = MyFrames[i];
            }
            return frer;
        }
        /// <summary>
        /// Dispatches on the menu item Id given at construction. The move and delete actions use
        /// the selected layer and the stored Index set before the menu opened.
        /// </summary>
        private void OnSpriteMenuPress(object Sender, string NewId)
        {
            Layer MyLayer = LocalChange.Get(MyMovie).SelectedLayer;
            HCForm MyForm = this.Controls.HostForm;
            switch (NewId)
            {
                case "InsertTime":
                    InsertTime();
                    break;
                case "RemoveTime":
                    RemoveTime();
                    break;
                case "Edit":
                    if (OnEditSprite != null)
                        OnEditSprite(Sprite);
                    break;

                case "CopyFrames":
                    try
                    {
                        HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(MyMovie).GetSelectedXml());
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show(this, ex.Message, Lang.Get("Error"), Icons.Error);
                    }
                    break;
                case "PasteFrames":
                    if (HCClipboard.ContainsData("Cyratro.Frames") && OnPasteFrames != null)
                        OnPasteFrames();
                    break;
                case "MoveForward":
                case "MoveBackward":
                case "MoveToFront":
                case "MoveToBack":
                    SpriteMover(NewId);
                    break;
                // Moves the selected frame by exactly one frame, with an undo entry, and raises
                // OnFramesChanged. The neighbour-spacing limits are enforced only by the menu
                // visibility, not rechecked here.
                case "IncreaseTime":
                    if (Sprite != null && Sprite.UseTimeline == true && LocalChange.Get(MyMovie).SelectedFrame != null)
                    {
                        MyForm.Rendering = false;
                        LocalChange.Get(MyMovie).Undo.ChangeProperty(LocalChange.Get(MyMovie).SelectedFrame, "Time");
                        LocalChange.Get(MyMovie).SelectedFrame.Time += 1;
                        if (OnFramesChanged != null)
                            OnFramesChanged();
                        MyForm.Rendering = true;
                    }
                    break;
                case "DecreaseTime":
                    if (Sprite != null && Sprite.UseTimeline == true && LocalChange.Get(MyMovie).SelectedFrame != null)
                    {
                        MyForm.Rendering = false;
                        LocalChange.Get(MyMovie).Undo.ChangeProperty(LocalChange.Get(MyMovie).SelectedFrame, "Time");
                        LocalChange.Get(MyMovie).SelectedFrame.Time -= 1;
                        if (OnFramesChanged != null)
                            OnFramesChanged();
                        MyForm.Rendering = true;
                    }
                    break;
                // The copy is inserted at the top of the layer with an undo entry, and MoveToTime
                // at the current time brings the scene up to date with the new sprite.
                case "Duplicate":
                    MyForm.Rendering = false;
                    Sprite SD = Sprite.Duplicate(Sprite.Parent, false);
                    LocalChange.Get(MyMovie).Undo.AddItem(Sprite.Parent, 0, SD);
                    Sprite.Parent.AddSprite(0, SD);
                    MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                    MyForm.Rendering = true;
                    break;
                // The dialog gets the library, whether the current item is a sound, and whether
                // the movie's ChangeName is FlashCS. Nothing changes if it is cancelled or the
                // same item is chosen.
                case "Swap":
                    SwapForm swapper = SwapForm.Create(MyMovie.Library, MyMovie.Library.IsSound(Sprite.ItemName),
                        MyMovie.ChangeName == ISceneNames.FlashCS);
                    if (swapper.ShowDialog(Controls.HostForm) == DialogResult.OK && Sprite.ItemName != swapper.Value)
                    {
                        if (MyMovie is TimelineData)
                        {
                            ILibraryItem li = MyMovie.Library[swapper.Value];
                            if (li.Type == LibraryItemTypes.Timeline)
                            {
                                // Inside a timeline, swapping in another timeline is refused when
                                // TimelineLoopChecker rejects it, and a warning names the chosen
                                // item instead.
                                if (TimelineLoopChecker.AllowAddTimeline(
                                    ((TimelineData)MyMovie).ParentMovie, (Timeline)li,
                                    (TimelineData)MyMovie) == false)
                                {
                                    MyForm.Rendering = true;
                                    MessageForm.Show(this, Lang.Get("ErrorTimelineInfinite", swapper.Value), Lang.Get("Timeline"), Icons.Warning);
                                    return;
                                }
                            }
                        }
                        LocalChange.Get(MyMovie).Undo.ChangeProperty(Sprite, "ItemName");
                        Sprite.ItemName = swapper.Value;
                    }
                    break;
                // The selected frame is cleared if it belonged to the removed sprite, so nothing
                // keeps pointing at a frame outside the scene.
                case "Delete":
                    MyForm.Rendering = false;
                    LocalChange.Get(MyMovie).Undo.RemoveItem(MyLayer, Index, Sprite);
                    MyLayer.RemoveSprite(Sprite);
                    if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.Parent == Sprite)
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                    MyForm.Rendering = true;
                    break;
                // Lock and Hidden are toggled without an undo entry, and either one drops a
                // selected frame of this sprite.
                case "Lock":
                    MyForm.Rendering = false;
                    Sprite.Lock = !Sprite.Lock;
                    if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.Parent == Sprite)
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                    MyForm.Rendering = true;
                    break;
                case "Hidden":
                    MyForm.Rendering = false;
                    Sprite.Hidden = !Sprite.Hidden;
                    if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.Parent == Sprite)
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                    MyForm.Rendering = true;
                    break;
            }
        }

        #region Events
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
        /// Selects a frame of this sprite the same way as a click on the menu button, then focuses
        /// the row. A right button opens the menu at the cursor; any other button, or a null event,
        /// marks the row pressed and records the grab point when there is one.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            if (Sprite.Lock == false && Sprite.Hidden == false)
            {
                if (LocalChange.Get(MyMovie).SelectedFrame == null || LocalChange.Get(MyMovie).SelectedFrame.Parent != Sprite)
                {
                    if (Sprite.Count > 0)
                    {
                        Frame MyFrame = null;
                        for (int j = 0; j < Sprite.Count; j++)
                        {
                            if (Sprite[j].Time <= LocalChange.Get(MyMovie).Time)
                                MyFrame = Sprite[j];
                        }
                        LocalChange.Get(MyMovie).SelectedFrame = MyFrame;
                    }
                }
            }
            this.Focus();
            this.Invalidate();
            if (e == null || e.Button != HCMouseButtons.Right)
            {
                Pressed = true;
                if (e != null)
                    GrabPoint = new HCPoint(e.X, e.Y);
            }
            else
            {
                ShowSpriteMenu(e.X, e.Y);
            }
        }

        /// <summary>
        /// A drag starts only when the pointer is more than 2 pixels from the grab point on both
        /// axes: moving 5 right and 1 down does not start one, while 5 right and 3 down does.
        /// </summary>
        public override void OnMouseMove(HCMouseEvent e)
        {
            if (Pressed)
            {
                if (e.X < GrabPoint.X - 2 || e.X > GrabPoint.X + 2)
                    if (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2)
                        MyMenuButton_Drag(null);
            }
        }
        /// <summary>
        /// Clears the pressed look, then starts a drag carrying the sprite wrapped in a NamedObject
        /// under its ItemName, the payload OnDragEnter and OnDragDrop unwrap. The drag is offered
        /// as copy or move with the parent control passed along.
        /// </summary>
        void MyMenuButton_Drag(object Value)
        {
            if (Pressed == true)
            {
                Pressed = false;
                this.Invalidate();
            }
            Tools.WriteLine("Start Drag");
            if (Sprite != null && this.Parent != null)
                this.DoDragDrop(new NamedObject(Sprite.ItemName, Sprite), DragDropEffects.Copy | DragDropEffects.Move, this.Parent);
        }
        /// <summary>
        /// A null event, which comes from releasing Return, opens the menu at the button centre; a
        /// right button opens it at the cursor. Rendering is suspended around this when a host form
        /// exists.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            Pressed = false;
            HCForm MyForm = null;
            if (Controls.HostForm != null)
                MyForm = Controls.HostForm;
            if (MyForm != null)
                MyForm.Rendering = false;
            this.Invalidate();
            if (e == null)
                ShowSpriteMenu(MyMenuButton.Left + MyMenuButton.Width / 2, MyMenuButton.Top + MyMenuButton.Height / 2);
            else if (e.Button == HCMouseButtons.Right)
            {
                ShowSpriteMenu(e.X, e.Y);
            }
            if (MyForm != null)
                MyForm.Rendering = true;
        }
        /// <summary>
        /// Return shows the pressed look on key down, and releasing it acts as a null mouse-up,
        /// which opens the menu.
        /// </summary>
        public override void OnKeyDown(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = true;
                this.Invalidate();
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
                ShowSpriteMenu(MyMenuButton.Left + MyMenuButton.Width / 2, MyMenuButton.Top + MyMenuButton.Height / 2);
            }
            base.OnKeyUp(e);
        }
        bool Pressed
        {
            get { return MyPressed; }
            set
            {
                MyPressed = value;
            }
        }
        /// <summary>
        /// Keeps the menu button square at the right edge: with Height 24 it is placed at Width -
        /// 22, 2 pixels from the top, 19 pixels wide and high.
        /// </summary>
        protected override void OnResize()
        {
            MyMenuButton.Bounds = new HCRectangle(Width - Height + 2, 2, Height - 5, Height - 5);
        }
        /// <summary>
        /// The background reflects the state with priority pressed, focused, hover, then plain,
        /// followed by bottom and right border lines. Next comes an icon for locked, hidden or the
        /// item's editor image, with x advanced past it. Then the item preview or, for an item
        /// missing from the library, a dashed box and its name, and last the drop line when
        /// ShowDrop is set.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            int x = 0;
            if (Pressed == true)
            {
                e.Graphics.DrawRecButton(new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Down);
            }
            else if (Focused == true)
            {
                e.Graphics.DrawRecButton(new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Select);
            }
            else if (MyOver == true)
            {
                e.Graphics.DrawRecButton(new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Hot);
            }
            else
                e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, Width - 1, Height - 1));
            e.Graphics.DrawLine(ArtColors.BorderPen, 0, Height - 1, Width, Height - 1);
            e.Graphics.DrawLine(ArtColors.BorderPen, Width - 1, 0, Width - 1, Height);
            IDrawable MyDraw = Drawable.None;
            // The sprite's library item is looked up by ItemName; a null result means the item is
            // missing and takes the dashed-box branch below.
            IEditableObject EO = (IEditableObject)MyMovie.Library[MySprite.ItemName];
            if (Sprite.Lock == true)
            {
                IconHelper.Get(Icons.Locked).Draw(e.Graphics, new HCRectangle(x, 2, Height - 6, Height - 6), ArtColors.DrawStyle(MyOver || Focused || Pressed));
                x += Height - 4;
            }
            else if (Sprite.Hidden == true)
            {
                IconHelper.Get(Icons.Hidden).Draw(e.Graphics, new HCRectangle(x, 2, Height - 6, Height - 6), ArtColors.DrawStyle(MyOver || Focused || Pressed));
                x += Height - 4;
            }
            else if (EO != null && ArtTools.ShowNestIcons)
            {
                // The item's own editor image is drawn only when ArtTools.ShowNestIcons is set.
                EO.GetEditorImage().Draw(e.Graphics, new HCRectangle(x, 2, Height - 6, Height - 6), ArtColors.DrawStyle(MyOver || Focused || Pressed));
                x += Height - 4;
            }
            if (EO == null)
            {
                HCPen EP = ArtColors.CurrentGUI.GetPen(100);
                EP.DashStyle = BorderTypes.Dash;
                e.Graphics.DrawRectangle(EP, new HCRectangle(2, 2, Height - 6, Height - 6));
                EP.Dispose();
                ArtTools.DrawTextInCenterLeft(e.Graphics, MySprite.ItemName, ArtTools.TextHeight, ArtColors.GetTextBrush(MyOver || Focused, Pressed, Sprite.Lock), new HCRectangle(Height, 0, Width - Height, Height));
            }
            else
            {
                ILibraryItem Item = ((ILibraryItem)EO);
                // The preview gets the ScriptId only when one is set. The library is passed only
                // to items that contain images.
                if (Sprite == null || string.IsNullOrEmpty(Sprite.ScriptId))
                {
                    if (Item.ContainsImages)
                        EO.RenderPreview(e.Graphics, new HCRectangle(x, 1, Width - x - Height, Height - 3), Sprite.ItemName, null,
                            ArtColors.GetTextBrush(MyOver || Focused, Pressed, Sprite.Lock), MyMovie.Library);
                    else
                        EO.RenderPreview(e.Graphics, new HCRectangle(x, 1, Width - x - Height, Height - 3), Sprite.ItemName, null,
                            ArtColors.GetTextBrush(MyOver || Focused, Pressed, Sprite.Lock), null);
                }
                else
                {
                    if (Item.ContainsImages)
                        EO.RenderPreview(e.Graphics, new HCRectangle(x, 1, Width - x - Height, Height - 3), Sprite.ItemName, Sprite.ScriptId,
                            ArtColors.GetTextBrush(MyOver || Focused, Pressed, Sprite.Lock), MyMovie.Library);
                    else
                        EO.RenderPreview(e.Graphics, new HCRectangle(x, 1, Width - x - Height, Height - 3), Sprite.ItemName, Sprite.ScriptId,
                            ArtColors.GetTextBrush(MyOver || Focused, Pressed, Sprite.Lock), null);
                }
            }
            x += Height - 2;
            // Drawn near the bottom edge to mark where a dropped sprite will be inserted, just
            // below this row.
            if (ShowDrop)
            {
                e.Graphics.DrawLine(ArtTools.DropPen, 1, Height - 2, Width - 1, Height - 2);
            }
            base.OnRender(e);
        }
        #endregion

        /// <summary>
        /// Tells the shortcut system that this row handles logic keys.
        /// </summary>
        public KeyControlTypes AllowedKeyTypes
        {
            get { return KeyControlTypes.Logic; }
        }
        /// <summary>
        /// Handles the named Copy, Paste, Delete and Duplicate shortcuts and returns true for each
        /// of them, even when nothing is pasted; any other Id returns false.
        /// </summary>
        public bool RunShortcut(string NewId)
        {
            HCForm MyForm = this.Controls.HostForm;
            switch (NewId)
            {
                case "Copy":
                    try
                    {
                        HCClipboard.SetData("Cyratro.Frames", LocalChange.Get(MyMovie).GetSelectedXml());
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show(this, ex.Message, Lang.Get("Error"), Icons.Error);
                    }
                    return true;
                case "Paste":
                    if (HCClipboard.ContainsData("Cyratro.Frames") && OnPasteFrames != null)
                        OnPasteFrames();
                    return true;
                case "Delete":
                    MyForm.Rendering = false;
                    // Unlike the menu's Delete, this takes the layer from the sprite's own parent,
                    // so it does not depend on ShowSpriteMenu having set the selected layer.
                    Layer MyLayer = Sprite.Parent;
                    LocalChange.Get(MyMovie).Undo.RemoveItem(MyLayer, Index, Sprite);
                    MyLayer.RemoveSprite(Sprite);
                    if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.Parent == Sprite)
                        LocalChange.Get(MyMovie).SelectedFrame = null;
                    MyForm.Rendering = true;
                    return true;
                case "Duplicate":
                    MyForm.Rendering = false;
                    Sprite SD = Sprite.Duplicate(Sprite.Parent, false);
                    LocalChange.Get(MyMovie).Undo.AddItem(Sprite.Parent, 0, SD);
                    Sprite.Parent.AddSprite(0, SD);
                    MyMovie.MoveToTime(LocalChange.Get(MyMovie).Time);
                    // If the selected frame belonged to the original sprite, the selection moves
                    // to the copy's first frame with the same time, so the selection follows the
                    // new sprite.
                    if (LocalChange.Get(MyMovie).SelectedFrame != null && LocalChange.Get(MyMovie).SelectedFrame.Parent == Sprite)
                    {
                        for (int i = 0; i < SD.Count; i++)
                        {
                            if (SD[i].Time == LocalChange.Get(MyMovie).SelectedFrame.Time)
                            {
                                LocalChange.Get(MyMovie).SelectedFrame = SD[i];
                                break;
                            }
                        }
                    }
                    MyForm.Rendering = true;
                    return true;
            }
            return false;
        }
    }
}
