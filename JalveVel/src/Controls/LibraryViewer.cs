/*
 * Shows a library's folders and items as a tree of nest items, rebuilding the whole tree from the
 * library on every refresh and turning a right click or the menu key into a popup menu for the
 * clicked folder or item. ShowMenu stores the clicked node, its id and its library item in shared
 * fields, and the two menu handlers act on that stored state to rename, delete, duplicate,
 * convert, reload from disk, save to a file or move an item between folders. Dragging an item onto
 * a folder node changes that item's folder. Changes mark the document unsaved, and the events let
 * the host add items to the timeline, edit them, show their properties, learn of deletions and say
 * whether an item is still in use.
 */
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using QuataRex;
using SolbeRia;
using System;
using System.Collections.Generic;
using System.IO;

namespace JalveVel.Controls
{
    /// <summary>
    /// Displays a list of items
    /// </summary>
    class LibraryViewer : Nest
    {

        /// <summary>
        /// The movie library
        /// </summary>
        Library MyLibrary = null;

        /// <summary>
        /// The current library item
        /// </summary>
        ILibraryItem CurrentItem = null;

        /// <summary>
        /// The current library nest item
        /// </summary>
        NestItem CurrentNestItem = null;

        /// <summary>
        /// The current id
        /// </summary>
        string CurrentId = null;

        /// <summary>
        /// The item menu
        /// </summary>
        PopupMenu MyMenu = new PopupMenu();

        /// <summary>
        /// The folder menu
        /// </summary>
        PopupMenu MyFolderMenu = new PopupMenu();

        /// <summary>
        /// The move to folder menu item
        /// </summary>
        HCMenuItem MyFolderMenuItem;

        /// <summary>
        /// The is timeline
        /// </summary>
        bool MyIsTimeline = false;

        /// <summary>
        /// The drag items
        /// </summary>
        List<NestItem> DragItems = new List<NestItem>();

        /// <summary>
        /// The last folder name
        /// </summary>
        string MyLastFolderName = null;

        /// <summary>
        /// Occurs when an item should be added to the timeline.
        /// </summary>
        public event VObjectString OnAddSprite;

        /// <summary>
        /// Occurs when the properties of an item should be edited.
        /// </summary>
        public event VObjectString OnEditProperties;

        /// <summary>
        /// Occurs when an item should be edited.
        /// </summary>
        public event VObjectString OnEdit;

        /// <summary>
        /// Occurs when an item is deleted.
        /// </summary>
        public event VObject OnDelete;

        /// <summary>
        /// Occurs when checking whether an item is in use.
        /// </summary>
        public event BoolObject OnInUse;

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryViewer" /> class.
        /// </summary>
        /// <param name="NewIsTimeline">if set to <c>true</c> [new is timeline].</param>
        public LibraryViewer(bool NewIsTimeline)
        {
            // In timeline mode Allow hides every item whose AllowInTimeline is false, so the tree
            // lists only items that may go on a timeline.
            MyIsTimeline = NewIsTimeline;

            // Focusing and clicking go through one handler, which updates the remembered folder
            // and raises OnEditProperties for the chosen item.
            OnFocusItem += LibraryViewer_OnSelect;

            OnClickItem += LibraryViewer_OnSelect;

            // The menu key and a right click both open the popup through ShowMenu; the menu key
            // has no pointer position, so it passes a fixed point instead.
            OnMenu += LibraryViewer_OnMenu;

            OnRightClick += LibraryViewer_OnRightClick;

            // A name typed into a node is filtered and applied to the library by
            // LibraryViewer_OnRenamed.
            OnRenamed += LibraryViewer_OnRenamed;

            // Opening or closing a folder node is copied into its LibraryFolder, so the open state
            // is kept with the library.
            OnOpenChanged += LibraryViewer_OnOpenChanged;

            // The order of these AddItem calls fixes the indexes ShowMenu uses: 0 AddToTimeline, 1
            // Edit, 3 Rename, 4 Reload, 5 Save, 6 ConvertToImage. Inserting or moving an entry
            // here changes which entry each visibility flag controls. Each entry's id string is
            // what the switch in OnMenuPress matches.
            MyMenu.AddItem(new HCMenuItem("~AddToTimeline", "AddToTimeline", new Drawable(Icons.AddToTimeline), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Edit", "Edit", new Drawable(Icons.Edit), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate", new Drawable(Icons.Duplicate), OnMenuPress, new ShortcutKey(Keys.Control, Keys.D)));
            MyMenu.AddItem(new HCMenuItem("~Rename", "Rename", new Drawable(Icons.Refresh), OnMenuPress, new ShortcutKey(Keys.F2), new ShortcutKey(Keys.Control, Keys.R)));
            MyMenu.AddItem(new HCMenuItem("~Reload", "Reload", new Drawable(Icons.Move), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~Save", "Save", new Drawable(Icons.Save), OnMenuPress));
            MyMenu.AddItem(new HCMenuItem("~ConvertToImage", "ConvertToImage", new Drawable(Icons.SmallPhoto), OnMenuPress));
            // The move-to-folder entry is kept in a field because Reload refills it with
            // NewFolder, RemoveFromFolder and one child per folder, all routed to
            // OnFolderMenuPress.
            MyFolderMenuItem = new HCMenuItem("~MoveToFolder", "MoveToFolder", new Drawable(Icons.Folder), OnMenuPress);
            MyMenu.AddItem(MyFolderMenuItem);

            // ShowMenu never changes indexes 2, 7 and 8 (Duplicate, MoveToFolder, Delete), so
            // these entries show for every item.
            MyMenu.AddItem(new HCMenuItem("~Delete", "Delete", new Drawable(Icons.Delete), OnMenuPress, new ShortcutKey(Keys.Delete), new ShortcutKey(Keys.Back)));

            // Folder nodes get a smaller menu with only Rename and Delete, handled by
            // OnFolderMenuPress through CurrentNestItem and CurrentId.
            MyFolderMenu.AddItem(new HCMenuItem("~Rename", "Rename", new Drawable(Icons.Refresh), OnFolderMenuPress, new ShortcutKey(Keys.F2), new ShortcutKey(Keys.Control, Keys.R)));
            MyFolderMenu.AddItem(new HCMenuItem("~Delete", "Delete", new Drawable(Icons.Delete), OnFolderMenuPress, new ShortcutKey(Keys.Delete), new ShortcutKey(Keys.Back)));
        }

        /// <summary>
        /// Gets the current name of the folder.  Used to create new items in the right spot
        /// </summary>
        /// <value>
        /// The name of the folder.
        /// </value>
        public string CurrentFolderName
        {
            get
            {
                // MyLastFolderName is set when a folder is toggled, when a folder or item is
                // selected while OnEditProperties has a handler, and it is reset to null by every
                // Reload, so after a refresh this is null until the next selection.
                return MyLastFolderName;
            }
        }

        /// <summary>
        /// Handles the OnOpenChanged event of the LibraryViewer control.
        /// </summary>
        /// <param name="Item">The item.</param>
        void LibraryViewer_OnOpenChanged(NestItem Item)
        {
            // Rendering is switched off while the folder state and the remembered folder change,
            // and switched back on at the end.
            Rendering = false;
            // Toggling a folder makes it the folder CurrentFolderName reports, just as selecting
            // it does.
            MyLastFolderName = (string)Item.Text;
            ((LibraryFolder)Item.Object).Open = Item.Open;
            // The open state is stored in the library, so toggling a folder counts as an unsaved
            // change.
            LocalChange.Saved = false;
            Rendering = true;
        }

        /// <summary>
        /// Handles the OnRenamed event of the LibraryViewer control.
        /// </summary>
        /// <param name="Item">The item.</param>
        /// <param name="Value">The value.</param>
        /// <returns></returns>
        string LibraryViewer_OnRenamed(NestItem Item, string Value)
        {
            // A null or empty name is refused by returning the node's existing text.
            if (string.IsNullOrEmpty(Value))
            {
                return (string)Item.Text;
            }

            // Each input character is either copied to Final or dropped, so one bad character does
            // not refuse the whole name.
            char Character;

            // These are the characters Windows forbids in file names; library ids are later used
            // as suggested file names when items are saved, for example CurrentId plus ".png".
            char[] BadCharacters = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

            bool reject = false;

            string Final = "";

            // Only the first 50 input characters are looked at, so the result is at most 50
            // characters; "My:Clip?" becomes "MyClip", and a 60-character name keeps its first 50
            // minus any dropped characters.
            for (int i = 0; i < Value.Length && i < 50; i++)
            {
                Character = Value[i];
                reject = false;
                for (int j = 0; j < BadCharacters.Length; j++)
                {
                    if (Value[i] == BadCharacters[j])
                    {
                        reject = true;
                        break;
                    }
                }
                if (!reject)
                {
                    // Final grows one character at a time, which is fine for a string capped at 50
                    // characters.
                    Final += Character.ToString();
                }
            }

            // When every character was dropped, for example "???", the rename is refused and the
            // old text returned.
            if (string.IsNullOrEmpty(Final))
            {
                return (string)Item.Text;
            }

            // Folders and items are renamed through different library calls; in both branches the
            // node Id changes only after the library accepts the name, and a refusal returns the
            // old text.
            if (Item.Icon.IsFolder)
            {
                if (MyLibrary.RenameFolder((string)Item.Text, Final))
                {
                    Item.Id = Final;
                    // Item.Text still holds the old name here, so the undo record gets the old and
                    // new names as a pair.
                    LocalChange.Get(MyLibrary.Movie).Undo.RenameFolder(MyLibrary, (string)Item.Text, Final);
                    LocalChange.Saved = false;

                    // When Sort returns true the tree is rebuilt by Refresh, which replaces every
                    // node, so the renamed object is selected again through its library object.
                    if (MyLibrary.Sort())
                    {
                        Refresh();
                        Select(Item.Object);
                    }

                    return Final;
                }
                else
                {
                    return (string)Item.Text;
                }
            }
            else
            {
                if (MyLibrary.RenameItem((string)Item.Text, Final))
                {
                    Item.Id = Final;
                    LocalChange.Get(MyLibrary.Movie).Undo.RenameItem(MyLibrary, (string)Item.Text, Final);
                    LocalChange.Saved = false;

                    // Items, unlike folders, also send OnEditProperties the new name so a
                    // properties view can follow the rename.
                    if (OnEditProperties != null)
                    {
                        OnEditProperties((ILibraryItem)Item.Object, Final);
                    }

                    if (MyLibrary.Sort())
                    {
                        Refresh();
                        Select(Item.Object);
                    }

                    return Final;
                }
                else
                {
                    return (string)Item.Text;
                }
            }
        }

        /// <summary>
        /// Handles the OnRightClick event of the LibraryViewer control.
        /// </summary>
        /// <param name="Item">The item.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        void LibraryViewer_OnRightClick(NestItem Item, int X, int Y)
        {
            // The pointer position of the right click is passed on as the popup position.
            ShowMenu(Item, X, Y);
        }

        /// <summary>
        /// Handles the OnMenu event of the LibraryViewer control.
        /// </summary>
        /// <param name="Item">The item.</param>
        void LibraryViewer_OnMenu(NestItem Item)
        {
            // Opened from the keyboard, the popup is given the fixed point 14, 16 together with
            // the node.
            ShowMenu(Item, 14, 16);
        }

        /// <summary>
        /// Shows the menu.
        /// </summary>
        /// <param name="Item">The item.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        private void ShowMenu(NestItem Item, int X, int Y)
        {
            // These fields are the shared state read later by OnMenuPress and OnFolderMenuPress,
            // which receive only the menu id, so they must be set before the popup appears.
            CurrentNestItem = Item;
            CurrentId = Item.Id;

            // A folder node gets the folder menu and leaves CurrentItem as it was; only the item
            // path below sets CurrentItem, which the move-to-folder entries in OnFolderMenuPress
            // act on.
            if (Item.Icon.IsFolder)
            {
                Controls.HostForm.ShowPopup(MyFolderMenu, Item, new HCPoint(X, Y));
            }
            else
            {
                //
                //  Display popup
                //
                CurrentItem = (ILibraryItem)Item.Object;
                // Each flag comes from the item itself, so entries it does not support are hidden;
                // the indexes follow the constructor's AddItem order.
                MyMenu[0].Visible = CurrentItem.AllowInMovie;
                MyMenu[1].Visible = CurrentItem.AllowEdit;
                MyMenu[3].Visible = CurrentItem.AllowRename;
                MyMenu[4].Visible = CurrentItem.AllowReload;
                MyMenu[5].Visible = CurrentItem.AllowSave;
                MyMenu[6].Visible = CurrentItem.AllowConvertToImage;
                Controls.HostForm.ShowPopup(MyMenu, Item, new HCPoint(X, Y));
            }
        }

        /// <summary>
        /// Called when a folder menu item button is pressed.
        /// </summary>
        /// <param name="Sender">The sender.</param>
        /// <param name="NewId">The new identifier.</param>
        void OnFolderMenuPress(object Sender, string NewId)
        {
            // Two menus feed this handler: Delete and Rename come from the folder node menu and
            // act on CurrentNestItem and CurrentId, while NewFolder, RemoveFromFolder and numeric
            // ids come from the move-to-folder submenu of the item menu and act on CurrentItem.
            switch (NewId)
            {
                case "Delete":
                    {
                        // A folder whose node has no children is deleted without asking; one with
                        // children needs a Yes from the warning. Count counts child nodes, which
                        // in timeline mode include only allowed items.
                        DialogResult Result = DialogResult.Yes;

                        if (CurrentNestItem.Count > 0)
                        {
                            //
                            //  Delete Questions
                            //
                            Result = MessageForm.Show(this, Lang.Get("LibraryDeleteWarning", CurrentId), Lang.Get("Delete"), Icons.Delete, MessageBoxButtons.YesNo);
                        }

                        if (Result == DialogResult.Yes)
                        {
                            if (OnDelete != null)
                            {
                                // OnDelete is raised before RemoveFolder, while the folder is
                                // still in the library.
                                OnDelete(CurrentNestItem.Object);
                            }
                            // The tree is rebuilt after removal so the folder node disappears,
                            // then the change is recorded with GlobalChange and marked unsaved.
                            MyLibrary.RemoveFolder(CurrentId);
                            Refresh();

                            GlobalChange.ChangeValue(MyLibrary, "Remove");
                            LocalChange.Saved = false;
                        }
                    }
                    break;
                case "Rename":

                    if (CurrentNestItem != null)
                    {
                        // Rename only starts the inline edit; the name is applied later by
                        // LibraryViewer_OnRenamed.
                        CurrentNestItem.StartRename();
                    }

                    break;
                case "NewFolder":
                    {
                        // AddFolder creates the folder and the current item is moved into it at
                        // once; the new folder is selected after the rebuild.
                        LibraryFolder NewItem = MyLibrary.AddFolder();
                        CurrentItem.Folder = NewItem.Name;
                        LocalChange.Saved = false;
                        Refresh();

                        Select(NewItem, true);
                    }
                    break;
                case "RemoveFromFolder":
                    // A null folder puts the item back at the top level, where Reload lists items
                    // without a folder.
                    CurrentItem.Folder = null;
                    LocalChange.Saved = false;
                    Refresh();
                    break;
                default:

                    // Any other id is a folder index: Reload gives each folder entry its loop
                    // index j as id, so picking the third folder yields "2" and GetFolder(2).
                    int Id = NewId.ToInt();
                    LibraryFolder NewFolder = MyLibrary.GetFolder(Id);

                    // The folder is opened so the moved item can be seen, and the item is selected
                    // only when the folder was found; the tree is rebuilt either way.
                    if (NewFolder != null)
                    {
                        CurrentItem.Folder = NewFolder.Name;
                        NewFolder.Open = true;
                    }
                    LocalChange.Saved = false;
                    Refresh();

                    if (NewFolder != null)
                    {
                        Select(CurrentItem);
                    }

                    break;
            }


        }

        /// <summary>
        /// Called when a menu item button is pressed.
        /// </summary>
        /// <param name="Sender">The sender.</param>
        /// <param name="NewId">The new identifier.</param>
        void OnMenuPress(object Sender, string NewId)
        {
            // Form is the host form; its Rendering flag is turned off around each change that
            // rebuilds the tree and turned back on at the end.
            HCForm Form = Controls.HostForm;

            switch (NewId)
            {
                case "ConvertToImage":
                    {
                        // Shapes are rendered at a size chosen in a dialog, and nothing happens
                        // unless the dialog returns OK; drawings below are rendered at their full
                        // bounds with no dialog, and other types do nothing here.
                        if (CurrentItem is Shape)
                        {
                            Forms.ConvertToImageForm Dialog = Forms.ConvertToImageForm.Create();
                            if (Dialog.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                Form.Rendering = false;
                                // The rendered PNG becomes a new bitmap item placed in the source
                                // item's folder; the source item stays in the library.
                                BitmapItem NewItem = new BitmapItem(QuataRex.Utilities.PNGRender.ShapeImage((Shape)CurrentItem, Dialog.NewWidth, Dialog.NewHeight));
                                if (NewItem != null)
                                {
                                    NewItem.Folder = CurrentItem.Folder;
                                }
                                // AddItem returns the id given to the new item, which
                                // OnEditProperties receives so the new bitmap is shown.
                                string ItemId = Library.AddItem(NewItem);
                                Refresh();
                                LocalChange.Saved = false;

                                if (OnEditProperties != null)
                                {
                                    OnEditProperties(NewItem, ItemId);
                                }

                                // Selection follows the rebuild because Refresh replaces every
                                // node.
                                Select(NewItem);

                                Form.Rendering = true;
                            }

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Drawing)
                        {
                            Form.Rendering = false;
                            // The drawing's AllBounds size is used, so the image covers everything
                            // in the drawing.
                            BitmapItem NewItem = new BitmapItem(QuataRex.Utilities.PNGRender.Drawing(Library, (Drawing)CurrentItem, ((Drawing)CurrentItem).AllBounds.Size));
                            if (NewItem != null)
                            {
                                NewItem.Folder = CurrentItem.Folder;
                            }
                            string ItemId = Library.AddItem(NewItem);
                            Refresh();
                            LocalChange.Saved = false;

                            if (OnEditProperties != null)
                            {
                                OnEditProperties(NewItem, ItemId);
                            }

                            Select(NewItem);

                            Form.Rendering = true;

                        }

                        break;
                    }
                case "Reload":
                    {

                        // Each reload branch reads again the file the item came from (its Source)
                        // and adds it under the same library name from GetName; the folder is read
                        // first and written to the item the add returns.
                        if (CurrentItem.Type == LibraryItemTypes.Image)
                        {
                            BitmapItem Item = (BitmapItem)CurrentItem;

                            try
                            {
                                string Folder = Item.Folder;
                                // Loading or adding may throw; the catch shows the error and Item
                                // still points at the original item, which is then reselected. A
                                // null return from the add skips the folder copy and the
                                // selection.
                                HCImage NewImage = new HCImage(Item.Source);
                                Item = Library.AddImage(Library.GetName(Item), NewImage, Item.Source);
                                if (Item != null)
                                {
                                    Item.Folder = Folder;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + ex.Message, Lang.Get("Image"), Icons.Photo, MessageBoxButtons.OK);
                            }

                            // Whether the reload worked or not, the tree is rebuilt, the item
                            // selected and the document marked unsaved.
                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                Select(Item);
                            }

                            LocalChange.Saved = false;
                            // Invalidate asks for a redraw after the item's content may have
                            // changed.
                            Invalidate();

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.GIF)
                        {
                            // GIF and cursor files are read as raw bytes, then handed to the
                            // library with the same name and source path.
                            GIFItem Item = (GIFItem)CurrentItem;
                            
                            try
                            {
                                string Folder = Item.Folder;
                                byte[] NewImage = HCIO.LoadBytes(Item.Source);
                                Item = Library.AddGIF(Library.GetName(Item), NewImage, Item.Source);
                                if (Item != null)
                                {
                                    Item.Folder = Folder;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + ex.Message, Lang.Get("Image"), Icons.Photo, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                Select(Item);
                            }

                            LocalChange.Saved = false;
                            Invalidate();

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Cursor)
                        {
                            CursorItem Item = (CursorItem)CurrentItem;

                            try
                            {
                                string Folder = Item.Folder;
                                byte[] NewImage = HCIO.LoadBytes(Item.Source);
                                Item = Library.AddCursor(Library.GetName(Item), NewImage, Item.Source);
                                if (Item != null)
                                {
                                    Item.Folder = Folder;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorImage") + "\r\n\r\n" + ex.Message, Lang.Get("Image"), Icons.Photo, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();


                            if (Item != null)
                            {
                                Select(Item);
                            }

                            LocalChange.Saved = false;
                            Invalidate();

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Script)
                        {
                            // Script, CSS and XML files are read as text and added again with
                            // their LinkFile setting kept.
                            ScriptFile Item = (ScriptFile)CurrentItem;
                            try
                            {
                                string Folder = Item.Folder;
                                Item = Library.AddScriptFile(Library.GetName(Item), HCIO.Load(Item.Source), Item.LinkFile, Item.Source);
                                if (Item != null)
                                {
                                    Item.Folder = Folder;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorFile") + "\r\n\r\n" + ex.Message, Lang.Get("Script"), Icons.Script, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                Select(Item);
                            }

                            LocalChange.Saved = false;
                            Invalidate();

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.CSS)
                        {
                            CSSFile Item = (CSSFile)CurrentItem;
                            try
                            {
                                string Folder = Item.Folder;
                                Item = Library.AddCSSFile(Library.GetName(Item), HCIO.Load(Item.Source), Item.LinkFile, Item.Source);
                                if (Item != null)
                                {
                                    Item.Folder = Folder;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorFile") + "\r\n\r\n" + ex.Message, Lang.Get("CSS"), Icons.Css, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                Select(Item);
                            }

                            LocalChange.Saved = false;
                            Invalidate();

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.XML)
                        {
                            XMLFile Item = (XMLFile)CurrentItem;
                            try
                            {
                                string Folder = Item.Folder;
                                Item = Library.AddXMLFile(Library.GetName(Item), HCIO.Load(Item.Source), Item.LinkFile, Item.Source);
                                if (Item != null)
                                {
                                    Item.Folder = Folder;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorFile") + "\r\n\r\n" + ex.Message, Lang.Get("XML"), Icons.XML, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                Select(Item);
                            }

                            LocalChange.Saved = false;
                            Invalidate();

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Sound)
                        {
                            // Sound reload stores MP3 data: a .wav source is first converted with
                            // FFMPEG into Temp.mp3 in the temp folder, and those bytes are stored
                            // while the original .wav path is passed as the source.
                            SoundItem Item = (SoundItem)CurrentItem;
             
                            try
                            {
                                string Source = Item.Source;
                                // The extension test is case-insensitive, so "Clip.WAV" is
                                // converted too.
                                if (Source.ToLower().EndsWith(".wav"))
                                {
                                    Source = SystemInformation.TempFolder + Path.DirectorySeparatorChar + "Temp.mp3";
                                    string ConversionError = null;
                                    // A failed conversion becomes an exception carrying the
                                    // converter's message, so it reaches the same error dialog as
                                    // a failed load.
                                    if (!QuataRex.Utilities.FFMPEG.WavToMp3(Item.Source, Source, ref ConversionError))
                                    {
                                        throw new Exception(ConversionError);
                                    }
                                }
                                Item = Library.AddSound(Library.GetName(Item), HCIO.LoadBytes(Source), Item.Source);
                             
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorSound") + "\r\n\r\n" + ex.Message, Lang.Get("Sound"), Icons.Movie, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                // Sound and Ogg items are selected with true as the second Select
                                // argument.
                                Select(Item, true);
                            }

                            LocalChange.Saved = false;

                            Form.Rendering = true;

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Ogg)
                        {
                            // Ogg data is read as bytes with no conversion.
                            OggItem Item = (OggItem)CurrentItem;

                            try
                            {
                                Item = Library.AddOgg(Library.GetName(Item), HCIO.LoadBytes(Item.Source), Item.Source);
                            }
                            catch (Exception ex)
                            {
                                MessageForm.Show(this, Lang.Get("ErrorSound") + "\r\n\r\n" + ex.Message, Lang.Get("Sound"), Icons.Movie, MessageBoxButtons.OK);
                            }

                            Form.Rendering = false;

                            Refresh();

                            if (Item != null)
                            {
                                Select(Item, true);
                            }

                            LocalChange.Saved = false;

                            Form.Rendering = true;

                        }
                        break;
                    }
                case "Save":
                    {
                        // Every save branch starts its dialog in the last directory saved to, if
                        // it still exists, and after a confirmed save stores the chosen directory
                        // back; errors from the existence check are swallowed and leave the
                        // dialog's default directory.
                        string LastDir = SoftwareSettings.GetString("LastSaveDir");
                        if (CurrentItem.Type == LibraryItemTypes.Timeline)
                        {
                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = Lang.Get("Movie") + " (*.hani)|*.hani;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            // The suggested file name is the library id plus the format's
                            // extension, so id "Intro" gives "Intro.hani".
                            Dialog.FileName = CurrentId + ".hani";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                // The settings are written out at once so the directory is
                                // remembered even if the save that follows fails.
                                SoftwareSettings.Save();
                                MyLibrary.SaveTimeline(FindForm(), CurrentId, (QuataRex.Animation.Timeline)CurrentItem, Dialog.FileName);
                            }

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Image)
                        {
                            // Image values are HCImage objects; a null value ends the Save case
                            // without a dialog.
                            HCImage NewImage = (HCImage)CurrentItem.Value;
                            if (NewImage == null)
                            {
                                break;
                            }

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = Lang.Get("Image") + " (*.png)|*.png;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".png";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                NewImage.Save(Dialog.FileName);
                            }

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.GIF)
                        {
                            if (CurrentItem.Value == null)
                            {
                                break;
                            }

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = "GIF (*.gif)|*.gif;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".gif";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                GIFItem NewImage = (GIFItem)CurrentItem;
                                int n = 0;
                                FileStream outBuf = HCIO.FileOpenWrite(Dialog.FileName);
                                byte[] data = new byte[1024];
                                // The GIF stream is rewound before copying, since earlier reads
                                // may have moved its position; it is then copied in 1024-byte
                                // blocks until Read returns 0, so a 2500-byte stream takes writes
                                // of 1024, 1024, 452 and a final 0.
                                NewImage.Data.Position = 0;

                                do
                                {
                                    n = NewImage.Data.Read(data, 0, 1024);
                                    outBuf.Write(data, 0, n);
                                }
                                while (n > 0);
                                outBuf.Close();
                            }
                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Cursor)
                        {
                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = Lang.Get("Cursor") + " (*.cur)|*.cur;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".cur";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                // Cursor data is copied like GIF data: rewound, then copied in
                                // 1024-byte blocks.
                                CursorItem NewImage = (CursorItem)CurrentItem;
                                int n = 0;
                                FileStream outBuf = HCIO.FileOpenWrite(Dialog.FileName);
                                byte[] data = new byte[1024];
                                NewImage.Data.Position = 0;

                                do
                                {
                                    n = NewImage.Data.Read(data, 0, 1024);
                                    outBuf.Write(data, 0, n);
                                }
                                while (n > 0);
                                outBuf.Close();
                            }
                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Script)
                        {
                            // Script, CSS and XML values hold their text in Value, which is
                            // written to the file as is.
                            QuataRex.CustomValues.Script NewValue = (QuataRex.CustomValues.Script)CurrentItem.Value;

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = "JavaScript (*.js)|*.js;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".js";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                HCIO.Save(Dialog.FileName, NewValue.Value);
                            }

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.CSS)
                        {
                            QuataRex.CustomValues.CSS NewValue = (QuataRex.CustomValues.CSS)CurrentItem.Value;

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = "CSS (*.css)|*.css;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".css";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                HCIO.Save(Dialog.FileName, NewValue.Value);
                            }

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.XML)
                        {
                            QuataRex.CustomValues.XMLSource NewValue = (QuataRex.CustomValues.XMLSource)CurrentItem.Value;

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = "XML (*.xml)|*.xml;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".xml";
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                HCIO.Save(Dialog.FileName, NewValue.Value);
                            }

                        }
                        else if (CurrentItem.Type == LibraryItemTypes.Drawing)
                        {
                            Drawing NewDrawing = (Drawing)CurrentItem;
                            if (NewDrawing == null)
                            {
                                break;
                            }

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = Lang.Get("Drawing") + " (*.hdrw)|*.hdrw;|SVG (*.svg)|*.svg;";
                            // The filter index is remembered between saves: 1 selects .hdrw and 2
                            // .svg, with 1 when nothing is stored.
                            Dialog.FilterIndex = SoftwareSettings.GetInteger("DefaultDrawingExt", 1);

                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + Dialog.DefaultExt;
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                // The remembered choice comes from the ending of the chosen name:
                                // anything not ending in "hdrw" is stored as 2 for next time.
                                if (Dialog.FileName.ToLower().EndsWith("hdrw"))
                                {
                                    SoftwareSettings.SetInteger("DefaultDrawingExt", 1);
                                }
                                else
                                {
                                    SoftwareSettings.SetInteger("DefaultDrawingExt", 2);
                                }

                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                NewDrawing.Save(Dialog.FileName);
                            }

                        }

                        else if (CurrentItem.Type == LibraryItemTypes.Ogg)
                        {
                            // Ogg and sound values are raw byte arrays; a null value ends the case
                            // before any dialog.
                            byte[] NewBytes = (byte[])CurrentItem.Value;
                            if (NewBytes == null)
                            {
                                break;
                            }

                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = "Ogg (*.ogg)|*.ogg;";
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }

                            Dialog.FileName = CurrentId + Dialog.DefaultExt;

                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                // Ogg bytes are written unchanged, and the directory is remembered
                                // only after that.
                                HCIO.SaveBytes(Dialog.FileName, NewBytes);
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                            }
                        }

                        else if (CurrentItem.Type == LibraryItemTypes.Sound)
                        {
                            byte[] NewBytes = (byte[])CurrentItem.Value;
                            if (NewBytes == null)
                            {
                                break;
                            }

                            SaveFileDialog Dialog = new SaveFileDialog();
                            // MP3 is filter 1 and WAV filter 2, remembered in DefaultSoundExt the
                            // same way as drawings.
                            Dialog.Filter = "MP3  (*.mp3)|*.mp3;|Wav Files (*.wav)|*.wav;";
                            Dialog.FilterIndex = SoftwareSettings.GetInteger("DefaultSoundExt", 1);

                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + Dialog.DefaultExt;
                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);

                            if (Result == DialogResult.OK)
                            {
                                // The stored bytes are MP3, so choosing .wav writes them to
                                // Temp.mp3 in the temp folder and converts that file with FFMPEG;
                                // a failed conversion shows its message, and the directory is
                                // still remembered.
                                if (Dialog.FileName.ToLower().EndsWith(".wav"))
                                {
                                    SoftwareSettings.SetInteger("DefaultSoundExt", 2);
                                    string TempFile = SystemInformation.TempFolder + Path.DirectorySeparatorChar + "Temp.mp3";

                                    HCIO.SaveBytes(TempFile, NewBytes);
                                    string ConversionError = null;
                                    if (!QuataRex.Utilities.FFMPEG.MP3ToWav(TempFile, Dialog.FileName, ref ConversionError))
                                    {
                                        MessageForm.Show(this, Lang.Get("ErrorSave") + "\r\n\r\n" + ConversionError, Lang.Get("Save"), Icons.Save, MessageBoxButtons.OK);
                                    }
                                }
                                else
                                {
                                    // Any other extension gets the MP3 bytes written unchanged.
                                    SoftwareSettings.SetInteger("DefaultSoundExt", 1);
                                    HCIO.SaveBytes(Dialog.FileName, NewBytes); 
                                }

                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                            }

                        }
                        else
                        {
                            // Remaining item types are saved as a movie file through the library's
                            // SaveItem.
                            SaveFileDialog Dialog = new SaveFileDialog();
                            Dialog.Filter = Lang.Get("Movie") + " (*.hani)|*.hani;";
                            Dialog.FilterIndex = 1;
                            try
                            {
                                if (Directory.Exists(LastDir))
                                {
                                    Dialog.InitialDirectory = LastDir;
                                }
                            }
                            catch { }
                            Dialog.FileName = CurrentId + ".hani";

                            DialogResult Result = Dialog.ShowDialog(Controls.HostForm);
                            if (Result == DialogResult.OK)
                            {
                                SoftwareSettings.SetString("LastSaveDir", Path.GetDirectoryName(Dialog.FileName));
                                SoftwareSettings.Save();
                                MyLibrary.SaveItem(FindForm(), CurrentId, CurrentItem, Dialog.FileName);
                            }
                        }
                    }
                    break;
                case "Delete":
                    {
                        DialogResult Result;
                        // With no OnInUse handler the warning always shows; with one, it shows
                        // only when the handler reports the item in use, and otherwise the item is
                        // deleted without asking.
                        if (OnInUse == null || OnInUse(CurrentItem))
                        {
                            Result = MessageForm.Show(this, Lang.Get("LibraryDeleteWarning", CurrentId), Lang.Get("Delete"), Icons.Delete, MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            Result = DialogResult.Yes;
                        }

                        if (Result == DialogResult.Yes)
                        {
                            Form.Rendering = false;

                            // Listeners hear of the deletion while the item is still in the
                            // library; Remove follows, then OnEditProperties with nulls clears
                            // whatever properties view showed it.
                            if (OnDelete != null)
                            {
                                OnDelete(CurrentItem);
                            }

                            MyLibrary.Remove(CurrentId);

                            if (OnEditProperties != null)
                            {
                                OnEditProperties(null, null);
                            }

                            Refresh();
                            // The removal is recorded with GlobalChange after the tree rebuild.
                            GlobalChange.ChangeValue(MyLibrary, "Remove");
                            LocalChange.Saved = false;

                            Form.Rendering = true;

                        }

                    }
                    break;
                case "AddToTimeline":

                    if (OnAddSprite != null)
                    {
                        // The handler receives the viewer and the item's id, not the item object.
                        OnAddSprite(this, CurrentId);
                    }

                    break;

                case "Rename":

                    if (CurrentNestItem != null)
                    {
                        CurrentNestItem.StartRename();
                    }

                    break;

                case "Duplicate":
                    {
                        Form.Rendering = false;

                        // Duplicate builds the copy, AddItem gives it an id, and the copy is
                        // selected after the rebuild, with AllowRename as the second Select
                        // argument.
                        ILibraryItem New = CurrentItem.Duplicate();
                        string ItemId = Library.AddItem(New);
                        Refresh();

                        LocalChange.Saved = false;

                        if (OnEditProperties != null)
                        {
                            OnEditProperties(New, ItemId);
                        }

                        Select(New, New.AllowRename);

                        Form.Rendering = true;

                    }
                    break;
                case "Edit":
                    {
                        if (OnEdit != null)
                        {
                            // The handler receives both the item and its library id.
                            OnEdit(CurrentItem, CurrentId);
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public override void Refresh()
        {
            // Reload rebuilds every node from the library and Arrange lays them out, so a node
            // held from before a refresh is replaced by a new one.
            Reload();
            Arrange();
        }

        /// <summary>
        /// Handles the select events of the LibraryViewer control.
        /// </summary>
        void LibraryViewer_OnSelect(NestItem Item)
        {
            // Nothing here runs without an OnEditProperties handler, so without one selection does
            // not update the remembered folder either.
            if (OnEditProperties != null)
            {
                if (Item.Icon.IsFolder)
                {
                    // Selecting a folder makes it the current folder but raises no properties
                    // event.
                    MyLastFolderName = (string)Item.Text;
                }
                else
                {
                    ILibraryItem NewItem = (ILibraryItem)Item.Object;
                    // A node without a library object clears the current folder; otherwise the
                    // item's own folder, null for top-level items, becomes current.
                    if (NewItem == null)
                    {
                        MyLastFolderName = null;
                    }
                    else
                    {
                        MyLastFolderName = NewItem.Folder;
                    }

                    // The node's Id is the library id, passed along with the item.
                    OnEditProperties(Item.Object, Item.Id);
                }
            }
        }

        /// <summary>
        /// Clears all drag items.
        /// </summary>
        void ClearDrag()
        {
            // Only folder nodes are in DragItems, as Reload adds just those; their three handlers
            // are unhooked before the list is cleared so discarded nodes no longer call into this
            // viewer.
            for (int i = 0; i < DragItems.Count; i++)
            {
                DragItems[i].DragEnter -= NI_DragEnter;
                DragItems[i].DragDrop -= NI_DragDrop;
                DragItems[i].DragLeave -= NI_DragLeave;
            }

            DragItems.Clear();
        }

        /// <summary>
        /// Check if and item is allowed as not.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        bool Allow(ILibraryItem Item)
        {
            // Outside timeline mode every item is allowed.
            if (!MyIsTimeline)
            {
                return true;
            }

            return Item.AllowInTimeline;
        }

        /// <summary>
        /// Reloads this instance.
        /// </summary>
        void Reload()
        {
            // A rebuild forgets the current folder and drops all drag hooks and nodes before
            // reading the library again.
            MyLastFolderName = null;
            ClearDrag();
            Clear();

            // With no library the tree stays empty and the folder submenu keeps its previous
            // entries.
            if (MyLibrary != null)
            {
                NestItem Item;
                LibraryFolder NewFolder = null;
                // The move-to-folder submenu is rebuilt on each reload so it matches the folder
                // list: two fixed entries, then one per folder.
                MyFolderMenuItem.Clear();
                MyFolderMenuItem.AddItem(new HCMenuItem("~NewFolder", "NewFolder", new Drawable(Icons.Folder), OnFolderMenuPress));
                MyFolderMenuItem.AddItem(new HCMenuItem("~RemoveFromFolder", "RemoveFromFolder", new Drawable(Icons.ClearFormat), OnFolderMenuPress));

                // Nests maps each folder name to its node so items can be added under it; folder
                // names must differ, as Dictionary.Add throws on a repeated key.
                Dictionary<string, NestItem> Nests = new Dictionary<string, NestItem>();

                //
                //  Load Folders
                //
                string Id = null;
                for (int j = 0; j < MyLibrary.FolderCount; j++)
                {
                    NewFolder = MyLibrary.GetFolder(j);
                    // Folder nodes always use the opened-folder icon, and Item.Open carries the
                    // stored open state.
                    Item = new NestItem(new Drawable(Icons.OpenedFolder), new LangText(NewFolder.Name));
                    Item.Menu = true;
                    Item.Open = NewFolder.Open;
                    // A folder node's Id is the folder name, which the drop handler writes into an
                    // item's Folder.
                    Item.Id = NewFolder.Name;
                    Item.Object = NewFolder;
                    Item.AllowedKeyTypes = KeyControlTypes.Tab | KeyControlTypes.Arrows;
                    // Only folder nodes accept drops and get the drag handlers; item nodes are
                    // drag sources.
                    Item.AllowDrop = true;
                    Item.DragEnter += NI_DragEnter;
                    Item.DragDrop += NI_DragDrop;
                    Item.DragLeave += NI_DragLeave;
                    DragItems.Add(Item);
                    Add(Item);
                    Nests.Add(NewFolder.Name, Item);

                    // The menu id is the folder's index j as text, read back by the default case
                    // of OnFolderMenuPress.
                    MyFolderMenuItem.AddItem(new HCMenuItem(NewFolder.Name, j.ToString(), new Drawable(Icons.OpenedFolder), OnFolderMenuPress));

                    //
                    //  Load items
                    //
                    ILibraryItem NewItem;

                    // Each folder scans the whole library for its items, so the work grows with
                    // folders times items; an item goes under the folder whose name equals its
                    // Folder.
                    for (int i = 0; i < MyLibrary.Count; i++)
                    {
                        Id = MyLibrary[i];
                        NewItem = MyLibrary[Id];
                        if (NewItem.Folder == NewFolder.Name && Allow(NewItem))
                        {
                            // Items that cannot be renamed get a default text instead of their id.
                            if (!NewItem.AllowRename)
                            {
                                Item = new NestItem(Drawable.None, default(LangText));
                            }
                            else
                            {
                                Item = new NestItem(Drawable.None, new LangText(Id));
                                if (NewItem is QuataRex.CustomValues.IEditableObject)
                                {
                                    // For editable objects whose editor image ratio is not 1,
                                    // RenameAdjust gets the extra height: with a node height of 20
                                    // and a ratio of 1.5 it is (int)(20 × 0.5) = 10, and a ratio
                                    // below 1 gives a negative value.
                                    double Ratio = ((QuataRex.CustomValues.IEditableObject)NewItem).GetEditorImageRatio();
                                    if (Ratio != 1)
                                    {
                                        Item.RenameAdjust = (int)(ArtTools.NestItemHeight * (Ratio - 1));
                                    }
                                }
                            }
                            Item.Id = Id;
                            // Item nodes also allow name search by typing, which folder nodes do
                            // not.
                            Item.AllowedKeyTypes = KeyControlTypes.Tab | KeyControlTypes.Arrows | KeyControlTypes.NameSearch;
                            Item.Menu = true;
                            Item.AllowDrag = true;
                            if (NewItem.ContainsImages)
                            {
                                // Items that contain images get the library as their State.
                                Item.State = MyLibrary;
                            }
                            Item.Object = NewItem;
                            // The folder node exists, because NewItem.Folder equals a name just
                            // added to Nests.
                            Add(Nests[NewItem.Folder], Item);

                        }
                    }

                }

                //
                //  Load items
                //
                string Id2 = null;
                // Second pass: items whose folder is empty or names no existing folder are listed
                // at the top level, so an item whose folder was removed still shows.
                for (int i = 0; i < MyLibrary.Count; i++)
                {
                    Id2 = MyLibrary[i];
                    ILibraryItem NewItem = MyLibrary[Id2];

                    if (string.IsNullOrEmpty(NewItem.Folder) || !Nests.ContainsKey(NewItem.Folder))
                    {
                        if (Allow(NewItem))
                        {

                            if (!NewItem.AllowRename)
                            {
                                Item = new NestItem(Drawable.None, default(LangText));
                            }
                            else
                            {
                                Item = new NestItem(Drawable.None, new LangText(Id2));
                                if (NewItem is QuataRex.CustomValues.IEditableObject)
                                {
                                    double Ratio = ((QuataRex.CustomValues.IEditableObject)NewItem).GetEditorImageRatio();
                                    if (Ratio != 1)
                                    {
                                        Item.RenameAdjust = (int)(ArtTools.NestItemHeight * (Ratio - 1));
                                    }
                                }
                            }
                            Item.Id = Id2;
                            Item.Menu = true;
                            Item.AllowedKeyTypes = KeyControlTypes.Tab | KeyControlTypes.Arrows | KeyControlTypes.NameSearch;
                            Item.AllowDrag = true;
                            if (NewItem.ContainsImages)
                            {
                                Item.State = MyLibrary;
                            }

                            Item.Object = NewItem;
                            if (!string.IsNullOrEmpty(NewItem.Folder) && Nests.ContainsKey(NewItem.Folder))
                            {
                                Add(Nests[NewItem.Folder], Item);
                            }
                            else
                            {
                                Add(Item);
                            }
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Handles the DragLeave event of the NI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        void NI_DragLeave(object sender)
        {
            ((NestItem)sender).ShowDrop = false;
        }

        /// <summary>
        /// Handles the DragDrop event of the NI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="Arguments">The instance containing the event data.</param>
        void NI_DragDrop(object sender, HCDragEvent Arguments)
        {
            ((NestItem)sender).ShowDrop = false;
            // The dragged data is taken from the first format offered; only a NamedObject wrapping
            // an ILibraryItem is accepted, anything else is ignored.
            string[] Formats = Arguments.GetFormats();

            object DropItem = null;
            object Value = Arguments.GetData(Formats[0]);

            if (Value is QuataRex.CustomValues.NamedObject)
            {
                DropItem = ((QuataRex.CustomValues.NamedObject)Value).Object;
            }

            if (DropItem is ILibraryItem)
            {
                // Dropping sets the item's Folder to the target node's Id, which for folder nodes
                // is the folder name.
                Rendering = false;
                ((ILibraryItem)DropItem).Folder = ((NestItem)sender).Id;
                // The tree is rebuilt so the item shows under its new folder node.
                Reload();
                Refresh();

                // The dropped item is selected only when its new folder is open.
                for (int i = 0; i < MyLibrary.FolderCount; i++)
                {
                    if (MyLibrary.GetFolder(i).Open && MyLibrary.GetFolder(i).Name == ((NestItem)sender).Id)
                    {
                        Select((ILibraryItem)DropItem);
                    }
                }
                Rendering = true;
            }
        }

        /// <summary>
        /// Handles the DragEnter event of the NI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="Arguments">The instance containing the event data.</param>
        void NI_DragEnter(object sender, HCDragEvent Arguments)
        {
            string[] Formats = Arguments.GetFormats();
            object DropItem = null;
            // Same check as the drop: a library item gets the move effect and the drop highlight,
            // other data gets neither.
            object Value = Arguments.GetData(Formats[0]);

            if (Value is QuataRex.CustomValues.NamedObject)
            {
                DropItem = ((QuataRex.CustomValues.NamedObject)Value).Object;
            }

            if (DropItem is ILibraryItem)
            {
                Arguments.Effect = DragDropEffects.Move;
                ((NestItem)sender).ShowDrop = true;
            }
        }

        /// <summary>
        /// Gets or sets the library.
        /// </summary>
        /// <value>
        /// The library.
        /// </value>
        public Library Library
        {
            get
            {
                return MyLibrary;
            }
            set
            {
                // Assigning the same library again does nothing; a different one, or null,
                // rebuilds the tree.
                if (MyLibrary != value)
                {
                    MyLibrary = value;
                    Reload();
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Runs a menu based on a Nest Item Id.
        /// </summary>
        /// <param name="Item">The item.</param>
        /// <param name="Value">The value.</param>
        /// <returns>True if value is used</returns>
        public override bool RunMenuId(NestItem Item, string Value)
        {
            // Unlike the popup handlers, this acts on the node passed in rather than on the stored
            // Current fields.
            switch (Value)
            {
                case "Duplicate":
                    {
                        // Duplicate is handled here but breaks out to return false, while Rename
                        // and Delete return true.
                        ILibraryItem New = ((ILibraryItem)Item.Object).Duplicate();
                        string NewId = MyLibrary.AddItem(New);
                        Refresh();
                        Select(New);
                        LocalChange.Saved = false;

                        if (OnEditProperties != null)
                        {
                            OnEditProperties(New, NewId);
                        }
                    }
                    break;
                case "Rename":

                    Item.StartRename();

                    return true;

                case "Delete":

                    DialogResult Result = DialogResult.Yes;

                    // Folder deletion follows the folder menu rule: ask only when the node has
                    // children.
                    if (Item.Icon.IsFolder)
                    {
                        if (Item.Count > 0)
                        {
                            //
                            //  Delete Questions
                            //
                            Result = MessageForm.Show(this, Lang.Get("LibraryDeleteWarning", Item.Id), Lang.Get("Delete"), Icons.Delete, MessageBoxButtons.YesNo);
                        }

                        if (Result == DialogResult.Yes)
                        {
                            if (OnDelete != null)
                            {
                                OnDelete(Item.Object);
                            }
                            MyLibrary.RemoveFolder(Item.Id);
                            Refresh();
                            GlobalChange.ChangeValue(MyLibrary, "Remove");
                            LocalChange.Saved = false;
                        }
                    }
                    else
                    {
                        //
                        //  Is this object in use by another?
                        //
                        if (OnInUse == null || OnInUse(Item.Object))
                        {
                            // Item deletion asks only when OnInUse is missing or reports the item
                            // in use.
                            Result = MessageForm.Show(this, Lang.Get("LibraryDeleteWarning", Item.Id), Lang.Get("Delete"), Icons.Delete, MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            Result = DialogResult.Yes;
                        }

                        if (Result == DialogResult.Yes)
                        {
                            if (OnDelete != null)
                            {
                                OnDelete(Item.Object);
                            }
                            // Removal is by node Id, which is the library id, after OnDelete has
                            // been raised.
                            MyLibrary.Remove(Item.Id);
                            if (OnEditProperties != null)
                            {
                                OnEditProperties(null, null);
                            }
                            Refresh();

                            GlobalChange.ChangeValue(MyLibrary, "Remove");
                            LocalChange.Saved = false;
                        }
                    }

                    return true;
            }


            // Ids not listed above report false.
            return false;
        }
    }
}
