/*
 * Keeps a form's menu bar and toolbar in step, with every entry keyed by one Id string. Entries
 * registered through the Add overloads can go to the toolbar, to a drop-down popup, to a menu
 * group of the menu bar, or to several of these at once. Menu-bar picks, popup picks and clicks on
 * non-drop toolbar buttons all pass through DoSelect. DoSelect handles a fixed set of Ids itself
 * (quit, interface look, web and mail links, the trial restart) and raises OnSelect for every
 * other Id. AllowedBounds lays both bars out inside a rectangle the form supplies and stores it,
 * so ForceResize can replay that layout later. Enable, Show, Highlight and SetCheck push a state
 * change to each place an Id was registered.
 */
namespace SolbeRia.Menus
{
    using SolbeRia.Art;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// One instance per form. The constructor attaches handlers to static ArtTools and
    /// CyratroSettings events, so those events keep a reference to the instance for as long as the
    /// handlers stay attached.
    /// </summary>
    public class MenuManager : object
    {
        /// <summary>
        /// Popups keyed by drop-button Id. AddDrop creates at most one entry per Id. Add puts an
        /// item into the popup named by its MenuDrop only when that key is already here, so AddDrop
        /// must run before the Add calls that target it.
        /// </summary>
        private Dictionary<string, HCPopup> Drops = new Dictionary<string, HCPopup>();
        /// <summary>
        /// Popup items keyed by their own Id, so Show and SetCheck can mirror state into the popup
        /// copy of an entry. Dictionary.Add throws if the same Id is added to a drop twice.
        /// </summary>
        private Dictionary<string, HCMenuItem> DropItems = new Dictionary<string, HCMenuItem>();
        private MenuBar MyMenuBar;
        /// <summary>
        /// Created with the manager and added to the form's controls in the constructor, before the
        /// menu bar is created.
        /// </summary>
        private HCToolbar MyToolBar = new HCToolbar();
        private HCForm MyForm;
        /// <summary>
        /// Rectangle last accepted by AllowedBounds. ForceResize replays the layout from it, and
        /// Bottom computes from its Top.
        /// </summary>
        private HCRectangle MyAllowedBounds;
        /// <summary>
        /// Raised from the menu bar's search through MyToolbar_OnSearch, with this manager as
        /// sender. The subscriber's int result is handed back to the menu bar.
        /// </summary>
        public event IntObjectString OnSearch;

        /// <summary>
        /// Re-raised from the menu bar's show-search event with this manager as sender and the
        /// bar's int passed through unchanged.
        /// </summary>
        public event VObjectInt OnShowSearch;

        /// <summary>
        /// Raised by DoSelect only for Ids it does not handle itself. The sender is whatever
        /// reached DoSelect: a toolbar button, a popup sender or this manager.
        /// </summary>
        public event VObjectString OnSelect;

        /// <summary>
        /// Raised for picks in the recent-files submenu, where the Id is the file's full path
        /// rather than a command name.
        /// </summary>
        public event VObjectString OnSelectRecent;

        /// <summary>
        /// Raised with no arguments whenever the toolbar or the menu bar changes size, so the form
        /// can redo its own layout.
        /// </summary>
        public event VEmpty OnHeightChanged;

        /// <summary>
        /// Wires both bars to the form and routes their events through private handlers. Both bars'
        /// SizeChanged events share one handler, so a size change on either raises OnHeightChanged.
        /// The bars get no position here; AllowedBounds must be called before they are placed.
        /// </summary>
        public MenuManager(HCForm NewForm)
        {
            this.MyForm = NewForm;
            NewForm.Controls.Add(this.MyToolBar);
            this.MyToolBar.ButtonClick += new VPushToolbarButton(this.MyToolbar_ButtonClick);
            this.MyToolBar.SizeChanged += new VObject(this.MyToolbar_SizeChanged);
            this.MyMenuBar = new MenuBar(NewForm);
            NewForm.Controls.Add(this.MyMenuBar);
            this.MyMenuBar.SizeChanged += new VObject(this.MyToolbar_SizeChanged);
            this.MyMenuBar.OnSelect += new VObjectString(this.MyMenuBar_OnSelect);
            // Menu-bar search events are re-raised by handlers that replace the sender with this
            // manager.
            this.MyMenuBar.OnSearch += new IntObjectString(this.MyToolbar_OnSearch);
            this.MyMenuBar.OnShowSearch += new VObjectInt(this.MyToolbar_OnShowSearch);
            // Interface-size changes replay the layout. Language changes show or hide the
            // language-editor entry.
            ArtTools.OnInterfaceSizeChanged += new VEmpty(this.Art_OnInterfaceSizeChanged);
            CyratroSettings.OnLanguageChanged += new VEmpty(this.CyratroSettings_OnLanguageChanged);
        }

        /// <summary>
        /// Turns the menu bar's search rectangle, which is relative to the bar, into form
        /// coordinates by adding the bar's own X and Y. For example, search bounds at (10,4) with
        /// the bar at (0,30) give (10,34).
        /// </summary>
        public HCRectangle GetSearchBounds()
        {
            HCRectangle bounds = this.MyMenuBar.GetSearchBounds();
            bounds.X += this.MyMenuBar.Bounds.X;
            bounds.Y += this.MyMenuBar.Bounds.Y;
            return bounds;
        }

        /// <summary>
        /// Looks only in the toolbar. Entries that were added to the menu bar alone are not found.
        /// </summary>
        public HCControl FindButton(string Id)
        {
            return this.MyToolBar.FindButton(Id);
        }

        /// <summary>
        /// Hides the language-editor entry for US English and shows it for any other language.
        /// Unlike AddHelp, there is no debug-PC exception here. Show does nothing for an Id that
        /// was never added.
        /// </summary>
        private void CyratroSettings_OnLanguageChanged()
        {
            if (CyratroSettings.Language == LanguageNames.USEnglish)
            {
                this.Show("LanguageEditor", false);
            }
            else
            {
                this.Show("LanguageEditor", true);
            }
        }

        public void RefreshToolbar()
        {
            this.MyToolBar.Refresh();
        }

        private void Art_OnInterfaceSizeChanged()
        {
            this.ForceResize();
        }

        /// <summary>
        /// Sets the menu bar width from the stored rectangle, then re-runs AllowedBounds with Force
        /// true. Force is needed because the rectangle passed equals the stored one, and the change
        /// test alone would skip the layout.
        /// </summary>
        public void ForceResize()
        {
            this.MyMenuBar.Width = this.MyAllowedBounds.Width;
            this.AllowedBounds(this.MyAllowedBounds, true);
        }

        public void Search(string Query)
        {
            this.MyMenuBar.Search(Query);
        }

        /// <summary>
        /// Places the menu bar and then the toolbar inside Box. The toolbar placement reads
        /// MyMenuBar.Bottom, so the menu bar must be positioned and sized first.
        /// </summary>
        public void AllowedBounds(HCRectangle Box, bool Force)
        {
            // Runs when the box differs from the stored one or when Force is set, and only when
            // the box has positive width and height. A zero or negative box is ignored, and the
            // earlier layout and stored box stay as they were.
            if (((this.MyAllowedBounds != Box) || Force) && ((Box.Width > 0) && (Box.Height > 0)))
            {
                this.MyAllowedBounds = Box;
                // Border thickness depends on whether the form is maximized and whether it has a
                // parent window. It is used as the top offset for a menu in the title area and is
                // subtracted from the menu bar width.
                int border = SystemInformation.GetFormBorder(this.MyForm.IsMaximized, this.MyForm.ParentWindow != null);
                // There are three placements. Without a title menu, the bar sits at the box's
                // top-left. With a title menu on a non-Mac system, it sits at the box's left edge,
                // border pixels from the top. On Mac, it is also shifted right past the window
                // buttons.
                if (!this.MyForm.IsMenuTitle)
                {
                    this.MyMenuBar.Location = this.MyAllowedBounds.Location;
                }
                else if (!Tools.IsRunningOnMac)
                {
                    this.MyMenuBar.Location = new HCPoint(this.MyAllowedBounds.Left, border);
                }
                else
                {
                    // The offset is one button width always, plus one each when the form can
                    // maximize and can minimize. For example, with width 20, both buttons allowed,
                    // box Left 0 and Gap 4, the offset is 60 and the bar's X is 64.
                    int buttonWidth = SystemInformation.FormButtonWidth;
                    int offset = buttonWidth;
                    if (this.MyForm.CanMaximize)
                    {
                        offset += buttonWidth;
                    }
                    if (this.MyForm.CanMinimize)
                    {
                        offset += buttonWidth;
                    }
                    this.MyMenuBar.Location = new HCPoint(((this.MyAllowedBounds.Left + offset) + ArtTools.Gap), border);
                }
                // Box width minus the border and minus the bar's left edge. For example, width
                // 800, border 4 and Left 64 give 732.
                this.MyMenuBar.Width = (Box.Width - border) - this.MyMenuBar.Left;
                // Left and Right make a vertical toolbar as tall as the box, starting at the menu
                // bar's bottom. Right and Bottom set Size before Location because the position is
                // computed from the toolbar's Width or Height after that call.
                switch (ArtTools.ToolbarPosition)
                {
                    case "Left":
                        this.MyToolBar.Location = new HCPoint(this.MyAllowedBounds.Left, this.MyMenuBar.Bottom);
                        this.MyToolBar.Size = new HCSize(0, Box.Height);
                        return;

                    case "Right":
                        this.MyToolBar.Size = new HCSize(0, Box.Height);
                        this.MyToolBar.Location = new HCPoint((this.MyAllowedBounds.Right - this.MyToolBar.Width), this.MyMenuBar.Bottom);
                        return;

                    case "Bottom":
                        this.MyToolBar.Size = new HCSize(Box.Width, 0);
                        this.MyToolBar.Location = new HCPoint(this.MyAllowedBounds.Left, (this.MyAllowedBounds.Bottom - this.MyToolBar.Height));
                        return;
                }
                // Any other ToolbarPosition value, including an unknown string, puts the toolbar
                // across the full box width directly below the menu bar.
                this.MyToolBar.Size = new HCSize(Box.Width, 0);
                this.MyToolBar.Location = new HCPoint(this.MyAllowedBounds.Left, this.MyMenuBar.Bottom);
                this.MyToolBar.Width = Box.Width;
            }
        }

        /// <summary>
        /// Returns whatever the menu bar reports for the key.
        /// </summary>
        public bool RunShortcut(ShortcutKey keyData)
        {
            return this.MyMenuBar.RunShortcut(keyData);
        }

        /// <summary>
        /// The menu bar's own sender is dropped, and DoSelect and OnSelect see this manager
        /// instead.
        /// </summary>
        private void MyMenuBar_OnSelect(object Value1, string Value2)
        {
            this.DoSelect(this, Value2);
        }

        /// <summary>
        /// Shared by both bars' SizeChanged events.
        /// </summary>
        private void MyToolbar_SizeChanged(object sender)
        {
            if (this.OnHeightChanged != null)
            {
                this.OnHeightChanged();
            }
        }

        /// <summary>
        /// Drop buttons open the popup stored in Drops under the button's Id. Other buttons go
        /// straight to DoSelect with the button as sender. Unlike popup picks, a toolbar click does
        /// not call AddFav.
        /// </summary>
        private void MyToolbar_ButtonClick(HCToolbarButton Button)
        {
            if (Button.Drop)
            {
                // The popup is anchored at the button's horizontal centre, three quarters of the
                // way down. For a 40x32 button that is (20,24); the height is multiplied as a
                // double and truncated.
                Button.Controls.HostForm.ShowPopup(this.Drops[Button.Id], Button, new HCPoint((Button.Width / 2), ((int)(((double)Button.Height) * 0.75))));
            }
            else
            {
                this.DoSelect(Button, Button.Id);
            }
        }

        public void FocusSearch()
        {
            this.MyMenuBar.FocusSearch();
        }

        /// <summary>
        /// Forwards to the menu bar's search setup.
        /// </summary>
        public void AddSearch(bool TextSearch)
        {
            this.MyMenuBar.AddSearch(TextSearch);
        }

        /// <summary>
        /// Calls the same menu-bar method as AddControl, so the two are interchangeable.
        /// </summary>
        public void AddInputControl(string Name, HCControl NewC)
        {
            this.MyMenuBar.AddControl(Name, NewC);
        }

        /// <summary>
        /// Calls the same menu-bar method as ShowControl.
        /// </summary>
        public void ShowInputControl(string Name, bool Value)
        {
            this.MyMenuBar.ShowControl(Name, Value);
        }

        public void AddControl(string Name, HCControl NewC)
        {
            this.MyMenuBar.AddControl(Name, NewC);
        }

        public void ShowControl(string Name, bool Value)
        {
            this.MyMenuBar.ShowControl(Name, Value);
        }

        public void NextSearch()
        {
            this.MyMenuBar.NextSearch();
        }

        /// <summary>
        /// Passes the menu bar's int through unchanged and swaps in this manager as sender.
        /// </summary>
        private void MyToolbar_OnShowSearch(object Value1, int Value2)
        {
            if (this.OnShowSearch != null)
            {
                this.OnShowSearch(this, Value2);
            }
        }

        /// <summary>
        /// Returns 0 when nobody subscribes to OnSearch; otherwise returns the subscriber's result.
        /// </summary>
        private int MyToolbar_OnSearch(object Value1, string Value2)
        {
            return ((this.OnSearch == null) ? 0 : this.OnSearch(this, Value2));
        }

        public void SetFavs(string NewId, string Favs)
        {
            this.MyToolBar.SetFavs(NewId, Favs);
        }

        /// <summary>
        /// Adds a drop button to the toolbar on every call, but creates a popup only the first time
        /// an Id is used. Later calls keep the first popup and its items.
        /// </summary>
        public HCToolbarButton AddDrop(string NewId, string NewHelp)
        {
            HCToolbarButton button = this.MyToolBar.AddDropButton(NewId, NewHelp);
            if (!this.Drops.ContainsKey(NewId))
            {
                PopupMenu popup = new PopupMenu();
                this.Drops.Add(NewId, popup);
            }
            return button;
        }

        public void AddBreak(string MenuGroup)
        {
        }

        public void AddBreak(string NewId, string MenuGroup)
        {
        }

        /// <summary>
        /// The Add overloads below all chain to the ten-argument Add. Unless given, there is no
        /// MenuDrop, the Mac shortcut equals the main shortcut, AddToToolbar is true and Pro is
        /// false.
        /// </summary>
        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, null, new ShortcutKey(), new ShortcutKey(), true, false);
        }

        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, null, NewShortcut, NewShortcut, true, false);
        }

        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, bool AddToToolbar)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, null, NewShortcut, NewShortcut, AddToToolbar, false);
        }

        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, bool AddToToolbar, bool Pro)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, null, NewShortcut, NewShortcut, AddToToolbar, Pro);
        }

        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool AddToToolbar)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, null, NewShortcut, NewMacShortcut, AddToToolbar, false);
        }

        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool AddToToolbar, bool Pro)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, null, NewShortcut, NewMacShortcut, AddToToolbar, Pro);
        }

        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, string MenuDrop, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool AddToToolbar)
        {
            return this.Add(NewText, NewId, NewHelp, NewImage, MenuGroup, MenuDrop, NewShortcut, NewMacShortcut, AddToToolbar, false);
        }

        /// <summary>
        /// One Id can land in three places: a toolbar button, an item in a drop popup, and a
        /// menu-bar entry in MenuGroup. Each place is independent and depends on its own argument.
        /// </summary>
        public HCToolbarButton Add(string NewText, string NewId, string NewHelp, IDrawable NewImage, string MenuGroup, string MenuDrop, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool AddToToolbar, bool Pro)
        {
            HCToolbarButton button = null;
            if (AddToToolbar)
            {
                button = this.MyToolBar.AddButton(NewText, NewId, NewHelp, NewImage);
                button.Pro = Pro;
                // A button that belongs to a drop is hidden on the toolbar and records the drop's
                // Id in Optional.
                if (MenuDrop != null)
                {
                    button.Optional = MenuDrop;
                    button.Visible = false;
                }
            }
            // A MenuDrop with no matching AddDrop entry adds no popup item and raises no error.
            if ((MenuDrop != null) && this.Drops.ContainsKey(MenuDrop))
            {
                // Popup items call back into OnMenuPress, which records a favourite before
                // selecting.
                HCMenuItem item = new HCMenuItem(NewText, NewId, NewImage, new VObjectString(this.OnMenuPress), true);
                HCPopup popup = this.Drops[MenuDrop];
                item.Pro = Pro;
                ((PopupMenu)popup).AddItem(item);
                this.DropItems.Add(NewId, item);
                // The drop button is moved to the end of the toolbar after each item is added to
                // it.
                this.MyToolBar.MoveToEnd(MenuDrop);
            }
            // A null MenuGroup means the entry has no menu-bar item.
            if (MenuGroup != null)
            {
                this.MyMenuBar.Add(NewText, NewId, NewImage, MenuGroup, NewShortcut, NewMacShortcut, Pro);
            }
            // Returns null when AddToToolbar is false. Callers that use the result must request a
            // toolbar button.
            return button;
        }

        /// <summary>
        /// Check entries go to the menu bar only, not the toolbar or a popup. This overload passes
        /// an empty Mac shortcut instead of copying the main one, unlike the Add overloads.
        /// </summary>
        public void AddCheckMenu(string NewText, string NewId, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, bool DefaultValue, bool IsPro)
        {
            this.MyMenuBar.AddCheck(NewText, NewId, NewImage, MenuGroup, NewShortcut, new ShortcutKey(), DefaultValue, IsPro);
        }

        public void AddCheckMenu(string NewText, string NewId, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool DefaultValue, bool IsPro)
        {
            this.MyMenuBar.AddCheck(NewText, NewId, NewImage, MenuGroup, NewShortcut, NewMacShortcut, DefaultValue, IsPro);
        }

        /// <summary>
        /// Adds a "Recent" entry with no image and no shortcut, then fills it. UpdateRecent looks
        /// up the "Recent" Id, so this call must come before any UpdateRecent call.
        /// </summary>
        public void AddRecentList(string MenuGroup)
        {
            this.MyMenuBar.Add("~Recent", "Recent", SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(), new ShortcutKey(), false);
            this.UpdateRecent();
        }

        /// <summary>
        /// Rebuilds the submenu from settings keys "Recent1" up to "Recent" plus RecentMax,
        /// skipping missing values and files that no longer exist. For example, with RecentMax 3
        /// and the file under Recent2 deleted, two items remain. Each item shows the file name and
        /// uses the full path as its Id.
        /// </summary>
        public void UpdateRecent()
        {
            HCMenuItem recentMenu = null;
            recentMenu = this.MyMenuBar["Recent"];
            recentMenu.Clear();
            for (int i = 0; i < SoftwareSettings.RecentMax; i++)
            {
                string fileName = SoftwareSettings.GetString("Recent" + (i + 1));
                if ((fileName != null) && File.Exists(fileName))
                {
                    HCMenuItem item = new HCMenuItem(Path.GetFileName(fileName), fileName, new SolbeRia.Art.Drawable(Icons.MovieDocument), new VObjectString(this.OnRecentMenuPress), false);
                    recentMenu.AddItem(item);
                }
            }
        }

        /// <summary>
        /// The menu-bar entry is looked up unconditionally; the toolbar button is changed only if
        /// one exists. Popup copies are not changed.
        /// </summary>
        public void Enable(string NewId, bool Value)
        {
            this.MyMenuBar[NewId].Enabled = Value;
            if (this.MyToolBar[NewId] != null)
            {
                this.MyToolBar[NewId].Enabled = Value;
            }
        }

        public void ShowSearch(bool TextSearch, bool Visible)
        {
            this.MyMenuBar.ShowSearch(TextSearch, Visible);
        }

        /// <summary>
        /// Updates up to three places: the menu-bar item, the toolbar button together with its
        /// popup copy, and a menu-bar button. Each is repainted only when its visibility actually
        /// changes. An Id that is in none of these places is ignored.
        /// </summary>
        public void Show(string NewId, bool Value)
        {
            if (this.MyMenuBar.ContainsId(NewId))
            {
                HCMenuItem item = this.MyMenuBar[NewId];
                if (item.Visible != Value)
                {
                    item.Visible = Value;
                    this.MyMenuBar.Invalidate();
                }
            }
            if (this.MyToolBar[NewId] != null)
            {
                HCControl control = this.MyToolBar[NewId];
                if (control is HCToolbarButton)
                {
                    HCToolbarButton button = (HCToolbarButton)control;
                    if (button.Show != Value)
                    {
                        button.Show = Value;
                    }
                    // The popup copy is updated only when the Id also has a toolbar button, which
                    // Add creates whenever a drop item is added with AddToToolbar set.
                    if (this.DropItems.ContainsKey(NewId))
                    {
                        this.DropItems[NewId].Visible = Value;
                    }
                }
            }
            // This is a separate button collection on the menu bar, distinct from its menu items
            // checked above.
            if (this.MyMenuBar.ContainsButton(NewId) && (this.MyMenuBar.GetButton(NewId).Visible != Value))
            {
                this.MyMenuBar.GetButton(NewId).Visible = Value;
                this.MyMenuBar.Refresh();
                this.MyMenuBar.Invalidate();
            }
        }

        /// <summary>
        /// Applies to toolbar buttons only. Other controls and unknown Ids are ignored.
        /// </summary>
        public void Highlight(string NewId, bool Value)
        {
            HCControl control = this.MyToolBar[NewId];
            if ((control != null) && (control is HCToolbarButton))
            {
                ((HCToolbarButton)control).Highlight = Value;
            }
        }

        /// <summary>
        /// The menu-bar item is the reference state. If it already matches Value, nothing happens:
        /// the toolbar, the popup copy and the settings are left alone and no GlobalChange notice
        /// is sent.
        /// </summary>
        public void SetCheck(string NewId, bool Value, bool Save)
        {
            if (this.MyMenuBar[NewId].Checked != Value)
            {
                this.MyMenuBar[NewId].Checked = Value;
                this.MyToolBar.SetCheck(NewId, Value);
                if (this.DropItems.ContainsKey(NewId))
                {
                    this.DropItems[NewId].Checked = Value;
                }
                // Writes and saves the setting only when Save is set and the stored boolean
                // differs, so a repeat value causes no extra save.
                if (Save && (SoftwareSettings.GetBoolean(NewId) != Value))
                {
                    SoftwareSettings.SetBoolean(NewId, Value);
                    SoftwareSettings.Save();
                }
                // Other parts of the program are notified with a null sender and the Id as the
                // changed name.
                GlobalChange.ChangeValue(null, NewId);
            }
        }

        /// <summary>
        /// A popup pick first records the Id as a toolbar favourite, then is dispatched like any
        /// other selection.
        /// </summary>
        private void OnMenuPress(object Sender, string NewId)
        {
            this.MyToolBar.AddFav(NewId);
            this.DoSelect(Sender, NewId);
        }

        /// <summary>
        /// Lets code trigger an entry by Id. It takes the same path as a menu pick, with this
        /// manager as sender and no favourite recorded.
        /// </summary>
        public void Run(string NewId)
        {
            this.DoSelect(this, NewId);
        }

        /// <summary>
        /// The Id here is the file's full path, taken from the recent-files settings.
        /// </summary>
        private void OnRecentMenuPress(object Sender, string NewId)
        {
            if (this.OnSelectRecent != null)
            {
                this.OnSelectRecent(Sender, NewId);
            }
        }

        /// <summary>
        /// Uses the menu bar's ActualWidth rather than its Width.
        /// </summary>
        public int MenuWidth
        {
            get
            {
                return this.MyMenuBar.ActualWidth;
            }
        }

        /// <summary>
        /// With the menu in the title area, the title height is subtracted. For example, a bar 60
        /// high with a 22-pixel title gives 38.
        /// </summary>
        public int MenuHeight
        {
            get
            {
                return (this.MyForm.IsMenuTitle ? (this.MyMenuBar.Height - SystemInformation.TitleHeight) : this.MyMenuBar.Height);
            }
        }

        /// <summary>
        /// Adds half of ArtTools.Gap using integer division, so a Gap of 5 adds 2.
        /// </summary>
        public int ToolbarHeight
        {
            get
            {
                return (this.MyToolBar.Height + (ArtTools.Gap / 2));
            }
        }

        public int ToolbarWidth
        {
            get
            {
                return (this.MyToolBar.Width + (ArtTools.Gap / 2));
            }
        }

        /// <summary>
        /// With a title menu, subtracts the title height and 2 more. For example, Top 0, toolbar
        /// 40, menu bar 60 and title 22 give 76; without a title menu, the same values give 100.
        /// </summary>
        public int Bottom
        {
            get
            {
                return (this.MyForm.IsMenuTitle ? ((((this.MyAllowedBounds.Top + this.MyToolBar.Height) + this.MyMenuBar.Height) - SystemInformation.TitleHeight) - 2) : ((this.MyAllowedBounds.Top + this.MyToolBar.Height) + this.MyMenuBar.Height));
            }
        }

        /// <summary>
        /// Adds every optional help entry.
        /// </summary>
        public void AddAllHelp()
        {
            this.AddHelp(true, true, true, true, true);
        }

        /// <summary>
        /// All entries go to the "~TopHelp" group. Update, the link entries and About are added
        /// whatever the flags say. Only Help, BuyFull and, depending on FindNextDate, Demos get
        /// toolbar buttons.
        /// </summary>
        public void AddHelp(bool IncludeHelp, bool IncludeTranslation, bool IncludeDemos, bool IncludeGoPro, bool IncludeStart)
        {
            string group = "~TopHelp";
            if (IncludeHelp)
            {
                Keys[] helpKeys = new Keys[] { Keys.F1 };
                // Mac shortcut for Help, used in place of F1.
                Keys[] macHelpKeys = new Keys[] { Keys.Control, Keys.OemBackslash };
                this.Add("~Help", "Help", "~HelpHelp", new SolbeRia.Art.Drawable(Icons.Help), group, new ShortcutKey(helpKeys), new ShortcutKey(macHelpKeys), true);
            }
            // The buy and trial entries are added only when Keyboard.F5 is false; the trial entry
            // never goes on the toolbar.
            if (IncludeGoPro && !Keyboard.F5)
            {
                this.Add(CommonMenus.BuyFull, group);
                this.Add("~TryPro", "TryPro", "~TryProHelp", new SolbeRia.Art.Drawable(Icons.BuyFull), group, new ShortcutKey(), false, false);
            }
            if (IncludeDemos)
            {
                Keys[] demoKeys = new Keys[] { Keys.Control, Keys.Shift, Keys.M };
                // Demos goes on the toolbar only when Tools.FindNextDate returns false.
                this.Add("~Demos", "Demos", "~DemosHelp", new SolbeRia.Art.Drawable(Icons.Download), group, new ShortcutKey(demoKeys), !Tools.FindNextDate(), false);
            }
            Keys[] updateKeys = new Keys[] { Keys.Control, Keys.U };
            this.Add("~Update", "Update", "~UpdateHelp", new SolbeRia.Art.Drawable(Icons.Update), group, new ShortcutKey(updateKeys), false);
            if (IncludeStart)
            {
                this.Add("~Start", "Start", "~StartHelp", new SolbeRia.Art.Drawable(Icons.LightBulb), group, new ShortcutKey(), false);
            }
            if (IncludeTranslation)
            {
                Keys[] languageKeys = new Keys[] { Keys.F4 };
                Keys[] macLanguageKeys = new Keys[] { Keys.Control, Keys.Shift, Keys.L };
                this.Add("~LanguageEditor", "LanguageEditor", "~LanguageEditorHelp", new SolbeRia.Art.Drawable(Icons.Language), group, new ShortcutKey(languageKeys), new ShortcutKey(macLanguageKeys), false);
            }
            this.AddBreak(group);
            // These Ids match cases DoSelect handles itself, so picking them opens a link and
            // never reaches OnSelect.
            this.Add("www.vendor.example", "Cyratro", "", new SolbeRia.Art.Drawable(Icons.Cyratro), group, new ShortcutKey(), false);
            this.Add("info@vendor.example", "EMail", "", new SolbeRia.Art.Drawable(Icons.EMail), group, new ShortcutKey(), false);
            this.Add("Twitter", "Twitter", "", new SolbeRia.Art.Drawable(Icons.Twitter), group, new ShortcutKey(), false);
            this.Add("Facebook", "Facebook", "", new SolbeRia.Art.Drawable(Icons.Facebook), group, new ShortcutKey(), false);
            this.Add("Google+", "Google+", "", new SolbeRia.Art.Drawable(Icons.GooglePlus), group, new ShortcutKey(), false);
            this.Add("~Forum", "Forum", "", new SolbeRia.Art.Drawable(Icons.Feedback), group, new ShortcutKey(), false);
            this.Add("~About", "About", "", new SolbeRia.Art.Drawable(Icons.Info), group, new ShortcutKey(), false);
            // Show is a no-op if the entry was not added because IncludeTranslation was false.
            if ((CyratroSettings.Language == LanguageNames.USEnglish) && !Tools.IsDebugPC)
            {
                this.Show("LanguageEditor", false);
            }
        }

        /// <summary>
        /// Adds a predefined entry. Submenu children use the group "." plus the parent's Id and are
        /// added right after the parent. A CommonMenus value with no case adds nothing.
        /// </summary>
        public void Add(CommonMenus NewMenu, string MenuGroup)
        {
            switch (NewMenu)
            {
                case CommonMenus.Preferences:
                    // The Mac shortcut is Control plus comma instead of F3.
                    this.Add("~Preferences", "Preferences", null, new SolbeRia.Art.Drawable(Icons.Edit), MenuGroup, new ShortcutKey(new Keys[] { Keys.F3 }), new ShortcutKey(new Keys[] { Keys.Control, Keys.Oemcomma }), false);
                    break;

                case CommonMenus.BuyFull:
                    // BuyFull gets a toolbar button, and DoSelect handles its Id by opening a
                    // price page.
                    this.Add("~BuyFull", "BuyFull", "~BuyFullHelp", new SolbeRia.Art.Drawable(Icons.BuyFull), MenuGroup, new ShortcutKey(), new ShortcutKey(), true, false);
                    break;

                case CommonMenus.Quit:
                    this.Add("~Quit", "Quit", null, new SolbeRia.Art.Drawable(Icons.Close), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.Q }), false);
                    break;

                case CommonMenus.New:
                    // New and Open use the six-argument overload, so they get toolbar buttons.
                    this.Add("~New", "New", "~NewHelp", new SolbeRia.Art.Drawable(Icons.New), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.N }));
                    break;

                case CommonMenus.Open:
                    this.Add("~Open", "Open", "~OpenHelp", new SolbeRia.Art.Drawable(Icons.UsedFolder), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.O }));
                    break;

                // Uses the same "Open" Id as CommonMenus.Open, so use one of the two, not both.
                case CommonMenus.OpenNoButton:
                    this.Add("~Open", "Open", "~OpenHelp", new SolbeRia.Art.Drawable(Icons.UsedFolder), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.O }), false);
                    break;

                case CommonMenus.Save:
                    // Setting Gap on the result is valid because this overload always creates a
                    // toolbar button.
                    this.Add("~Save", "Save", "~SaveHelp", new SolbeRia.Art.Drawable(Icons.Save), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.S })).Gap = true;
                    break;

                case CommonMenus.SaveAs:
                    this.Add("~SaveAs", "SaveAs", null, new SolbeRia.Art.Drawable(Icons.SaveAs), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.Shift, Keys.S }), false);
                    break;

                case CommonMenus.Undo:
                    this.Add("~Undo", "Undo", null, new SolbeRia.Art.Drawable(Icons.Undo), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.Z }), false);
                    break;

                case CommonMenus.Redo:
                    // The Mac Redo shortcut uses LWin with Shift+Z.
                    this.Add("~Redo", "Redo", null, new SolbeRia.Art.Drawable(Icons.Redo), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.Y }), new ShortcutKey(new Keys[] { Keys.LWin, Keys.Shift, Keys.Z }), false);
                    break;

                case CommonMenus.Duplicate:
                    this.Add("~Duplicate", "Duplicate", null, new SolbeRia.Art.Drawable(Icons.Copy), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.D }), false);
                    break;

                case CommonMenus.SelectAll:
                    this.Add("~SelectAll", "SelectAll", null, SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.A }), false);
                    break;

                case CommonMenus.SelectNone:
                    this.Add("~SelectNone", "SelectNone", null, SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.B }), false);
                    break;

                case CommonMenus.Rename:
                    this.Add("~Rename", "Rename", null, new SolbeRia.Art.Drawable(Icons.InputText), MenuGroup, new ShortcutKey(new Keys[] { Keys.F2 }), new ShortcutKey(new Keys[] { Keys.Control, Keys.R }), false);
                    break;

                case CommonMenus.Delete:
                    // On Mac, Delete maps to the Back key.
                    this.Add("~Delete", "Delete", null, new SolbeRia.Art.Drawable(Icons.Delete), MenuGroup, new ShortcutKey(new Keys[] { Keys.Delete }), new ShortcutKey(new Keys[] { Keys.Back }), false);
                    break;

                case CommonMenus.Move:
                    this.Add("~Move", "Move", null, SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(), false);
                    this.Add("~MoveLeft", "MoveLeft", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Left }), false);
                    this.Add("~MoveRight", "MoveRight", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Right }), false);
                    this.Add("~MoveUp", "MoveUp", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Up }), false);
                    this.Add("~MoveDown", "MoveDown", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Down }), false);
                    this.Add("~PageUp", "PageUp", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.PageUp }), false);
                    this.Add("~PageDown", "PageDown", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.PageDown }), false);
                    this.Add("~MoveFastLeft", "MoveFastLeft", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Shift, Keys.Left }), false);
                    this.Add("~MoveFastRight", "MoveFastRight", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Shift, Keys.Right }), false);
                    this.Add("~MoveFastUp", "MoveFastUp", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Shift, Keys.Up }), false);
                    this.Add("~MoveFastDown", "MoveFastDown", null, SolbeRia.Art.Drawable.None, ".Move", new ShortcutKey(new Keys[] { Keys.Shift, Keys.Down }), false);
                    break;

                case CommonMenus.Resize:
                    this.Add("~Resize", "Resize", null, SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(), false);
                    this.Add("~DecreaseWidth", "DecreaseWidth", null, SolbeRia.Art.Drawable.None, ".Resize", new ShortcutKey(new Keys[] { Keys.Control, Keys.Shift, Keys.Left }), false);
                    this.Add("~IncreaseWidth", "IncreaseWidth", null, SolbeRia.Art.Drawable.None, ".Resize", new ShortcutKey(new Keys[] { Keys.Control, Keys.Shift, Keys.Right }), false);
                    this.Add("~IncreaseHeight", "IncreaseHeight", null, SolbeRia.Art.Drawable.None, ".Resize", new ShortcutKey(new Keys[] { Keys.Control, Keys.Shift, Keys.Up }), false);
                    this.Add("~DecreaseHeight", "DecreaseHeight", null, SolbeRia.Art.Drawable.None, ".Resize", new ShortcutKey(new Keys[] { Keys.Control, Keys.Shift, Keys.Down }), false);
                    break;

                case CommonMenus.Rotate:
                    this.Add("~Rotate", "Rotate", null, new SolbeRia.Art.Drawable(Symbols.Refresh), MenuGroup, new ShortcutKey(), false);
                    this.Add("~RotateClockwise", "RotateClockwise", null, new SolbeRia.Art.Drawable(Symbols.RotateLeft), ".Rotate", new ShortcutKey(new Keys[] { Keys.Shift, Keys.OemPeriod }), false);
                    this.Add("~RotateAnticlockwise", "RotateAnticlockwise", null, new SolbeRia.Art.Drawable(Symbols.RotateRight), ".Rotate", new ShortcutKey(new Keys[] { Keys.Shift, Keys.Oemcomma }), false);
                    break;

                case CommonMenus.Align:
                    this.Add("~Align", "Align", null, SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(), false);
                    this.Add("~AlignTops", "AlignTops", null, new SolbeRia.Art.Drawable(Icons.AlignTop), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignBottoms", "AlignBottoms", null, new SolbeRia.Art.Drawable(Icons.AlignBottom), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignLefts", "AlignLefts", null, new SolbeRia.Art.Drawable(Icons.AlignLeft), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignRights", "AlignRights", null, new SolbeRia.Art.Drawable(Icons.AlignRight), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignVCenters", "AlignVCenters", null, new SolbeRia.Art.Drawable(Icons.AlignVerticalCenter), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignHCenters", "AlignHCenters", null, new SolbeRia.Art.Drawable(Icons.AlignHorizontalCenter), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignHeights", "AlignHeights", null, new SolbeRia.Art.Drawable(Icons.AlignSameHeight), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignWidths", "AlignWidths", null, new SolbeRia.Art.Drawable(Icons.AlignSameWidth), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignSizes", "AlignSize", null, new SolbeRia.Art.Drawable(Icons.AlignSameSize), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignSpaceH", "AlignSpaceH", null, new SolbeRia.Art.Drawable(Icons.AlignSpaceHorizontally), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignSpaceV", "AlignSpaceV", null, new SolbeRia.Art.Drawable(Icons.AlignSpaceVertically), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignSpaceCentersH", "AlignSpaceCentersH", null, new SolbeRia.Art.Drawable(Icons.AlignSpaceCenterHorizontally), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignSpaceCentersV", "AlignSpaceCentersV", null, new SolbeRia.Art.Drawable(Icons.AlignSpaceCenterVertically), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignCenterH", "AlignCenterH", null, new SolbeRia.Art.Drawable(Icons.AlignCenterHorizontally), ".Align", new ShortcutKey(), false);
                    this.Add("~AlignCenterV", "AlignCenterV", null, new SolbeRia.Art.Drawable(Icons.AlignCenterVertically), ".Align", new ShortcutKey(), false);
                    break;

                case CommonMenus.Transform:
                    this.Add("~Transform", "Transform", null, new SolbeRia.Art.Drawable(Icons.Resize), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.T }), false);
                    break;

                case CommonMenus.Cut:
                    this.Add("~Cut", "Cut", null, new SolbeRia.Art.Drawable(Icons.Cut), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.X }), false);
                    break;

                case CommonMenus.Copy:
                    this.Add("~Copy", "Copy", null, new SolbeRia.Art.Drawable(Icons.Copy), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.C }), false);
                    break;

                case CommonMenus.Paste:
                    this.Add("~Paste", "Paste", null, new SolbeRia.Art.Drawable(Icons.Paste), MenuGroup, new ShortcutKey(new Keys[] { Keys.Control, Keys.V }), false);
                    break;

                case CommonMenus.Interface:
                    // One entry per look; the Id is the interface name plus "Interface", and the
                    // current look is checked.
                    this.Add("~Interface", "Interface", null, SolbeRia.Art.Drawable.None, MenuGroup, new ShortcutKey(), false);
                    this.Add("~LightInterface", "LightInterface", null, SolbeRia.Art.Drawable.None, ".Interface", new ShortcutKey(), false);
                    this.Add("~DarkInterface", "DarkInterface", null, SolbeRia.Art.Drawable.None, ".Interface", new ShortcutKey(), false);
                    this.MyMenuBar["LightInterface"].Checked = ArtColors.Interface.ToString() + "Interface" == "LightInterface";
                    this.MyMenuBar["DarkInterface"].Checked = ArtColors.Interface.ToString() + "Interface" == "DarkInterface";
                    break;
            }
        }

        /// <summary>
        /// Central dispatcher. Ids handled here return without raising OnSelect, so subscribers
        /// never see them. All other Ids reach OnSelect with the original sender.
        /// </summary>
        private void DoSelect(object Value1, string Value2)
        {
            switch (Value2)
            {
                // Closes the manager's form.
                case "Quit":
                    this.MyForm.Close();
                    return;

                // Sets "FV" to false, reports the action, and writes a time one day before now
                // under a global key. Both the normal and global settings are saved before
                // Tools.Restart is called, so the written values are saved before the restart.
                case "TryPro":
                    SoftwareSettings.SetBoolean("FV", false);
                    Tools.Track(Tools.PlatformCode + "TryPro");
                    SoftwareSettings.Save();
                    DateTime yesterday = DateTime.Now;
                    yesterday = yesterday.AddDays(-1.0);
                    SoftwareSettings.SetGlobalString(MouseCache.E23, Tools.DateTimeToString(yesterday));
                    SoftwareSettings.SaveGlobal();
                    Tools.Restart();
                    return;

                // Link entries open a fixed page in the default browser.
                case "Facebook":
                    Tools.OpenWebBrowser(new Uri("http://www.facebook.com/vendorpage"));
                    return;

                case "Google+":
                    Tools.OpenWebBrowser(new Uri("https://plus.google.com/+VendorPage"));
                    return;

                case "Twitter":
                    Tools.OpenWebBrowser(new Uri("https://twitter.com/vendorpage"));
                    return;

                case "Forum":
                    Tools.OpenWebBrowser(new Uri("http://forum.vendor.example/"));
                    return;

                case "Cyratro":
                    Tools.OpenWebBrowser(new Uri("http://www.vendor.example"));
                    return;

                // The query is built by string.Concat, which turns each part into text. Beta
                // builds insert the major version right after "Price", giving
                // "S=<name>Price2&Language=<language>" for major version 2; other builds give
                // "S=<name>Price&Language=<language>".
                case "BuyFull":
                    if (Tools.IsBeta)
                    {
                        Object[] betaParts = new Object[] { "http://www.vendor.example?S=", SoftwareSettings.SoftwareName, "Price", Tools.Version.Major, "&Language=", CyratroSettings.Language };
                        Tools.OpenWebBrowser(new Uri(string.Concat(betaParts)));
                    }
                    else
                    {
                        Object[] parts = new Object[] { "http://www.vendor.example?S=", SoftwareSettings.SoftwareName, "Price&Language=", CyratroSettings.Language };
                        Tools.OpenWebBrowser(new Uri(string.Concat(parts)));
                    }
                    return;

                // The mail link goes through the same browser helper as the web links.
                case "EMail":
                    Tools.OpenWebBrowser(new Uri("mailto:info@vendor.example"));
                    return;

                // "DarkInterface" becomes "Dark", the name ArtColors.Interface.ToString() gives.
                case "LightInterface":
                case "DarkInterface":
                    string name = Value2.Replace("Interface", "");
                    ArtColors.SetInterfaceFromName(name);
                    // Only the "Interface" setting is saved here. Both check marks are set through
                    // SetCheck with Save false, so no per-Id booleans are written, and the newly
                    // picked entry ends up checked and the other cleared.
                    SoftwareSettings.SetString("Interface", name);
                    SoftwareSettings.Save();
                    this.SetCheck("LightInterface", Value2 == "LightInterface", false);
                    this.SetCheck("DarkInterface", Value2 == "DarkInterface", false);
                    return;

                // Any Id not listed above, including toolbar and menu commands registered by the
                // form, goes to OnSelect if anyone subscribes.
                default:
                    if (this.OnSelect != null)
                    {
                        this.OnSelect(Value1, Value2);
                    }
                    return;
            }
        }
    }
}
