/*
 * Hosts a strip of toolbar buttons, up to two search boxes and any named controls. It sizes each
 * button for the global icon mode and lays all children out in wrapped columns when the toolbar is
 * taller than wide, or in wrapped rows otherwise. Buttons that carry an Optional group are held
 * back and shown only in the space left on the first column or row, in an order that interleaves
 * the groups and then puts favorites first. Favorites are reordered when such buttons are clicked
 * and are persisted through SoftwareSettings under the key chosen by SetFavs. Search box events
 * and button clicks are re-raised through this control's own events with the toolbar as sender.
 * Global icon-mode and interface-size events resize every button and rerun the layout, and a
 * right-click menu lets the user change the icon mode.
 */
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
using System.Collections.Generic;

namespace SolbeRia.Menus
{


    /// <summary>
    /// Children live in two parallel structures: MyButtons gives the layout order and MyHButtons
    /// gives lookup by id, while MyOptions caches the ordered optional buttons between layouts.
    /// </summary>
    public class HCToolbar : HCControl
    {
        /// <summary>
        /// Raised with the toolbar as sender and the query text whenever either search box raises
        /// its own OnSearch; the int the handler returns is handed back to that box.
        /// </summary>
        public event IntObjectString OnSearch;
        /// <summary>
        /// Forwards the int from a search box's OnShowSearch; the box itself is replaced by this
        /// toolbar as sender, so handlers cannot tell which box raised it.
        /// </summary>
        public event VObjectInt OnShowSearch;

        /// <summary>
        /// Raised with the clicked button for buttons added through AddButton; favorites are
        /// recorded only while a handler is attached.
        /// </summary>
        public event VPushToolbarButton ButtonClick;

        /// <summary>
        /// Created by AddSearch(true), while MySearch below comes from AddSearch(false); both stay
        /// null until then, and every member that uses them checks for null first.
        /// </summary>
        Search MyTextSearch;
        Search MySearch;

        /// <summary>
        /// Holds three items in a fixed order; ShowMenu sets the check marks by index 0, 1 and 2,
        /// so that order must match the comparisons there.
        /// </summary>
        PopupMenu MyMenu = new PopupMenu();
        /// <summary>
        /// Favorite ids with the most recent first; an id's index decides its rank in SortOptions.
        /// </summary>
        List<string> MyFavs = new List<string>();
        /// <summary>
        /// The complete settings key, prefix included, used when AddFav saves the list.
        /// </summary>
        String MyFavId;

        /// <summary>
        /// Lookup by id for buttons from AddButton and controls from AddControl; search boxes are
        /// not entered here, so FindButton, ShowControl and the indexer cannot reach them.
        /// </summary>
        Dictionary<string, HCControl> MyHButtons = new Dictionary<string, HCControl>();
        /// <summary>
        /// Every child in layout order, search boxes included; OnResize places controls in exactly
        /// this order.
        /// </summary>
        List<HCControl> MyButtons = new List<HCControl>();
        /// <summary>
        /// MyButtons.Count at the last rebuild of MyOptions; a different count forces a rebuild.
        /// </summary>
        int MyLastCount;

        /// <summary>
        /// Optional buttons in display priority order; stays null until the first OnResize that
        /// finds at least one child and a positive side.
        /// </summary>
        List<HCToolbarButton> MyOptions;

        /// <summary>
        /// The Keyboard.F5 value seen at the last rebuild of MyOptions, because that value decides
        /// which buttons with Pro set take part.
        /// </summary>
        bool MyLastHP = Keyboard.F5;

        public HCToolbar()
        {
            // Both global events go to the same handler, so a change of interface size and a
            // change of icon mode both resize every button and lay the toolbar out again.
            IsSolid = true;
            ClipBounds = true;
            ArtTools.OnInterfaceSizeChanged += new VEmpty(ArtColors_OnToolbarIconsChanged);
            ArtColors.OnToolbarIconsChanged += new VEmpty(ArtColors_OnToolbarIconsChanged);
            // The second argument is the id handed to OnMenuPress, where it is parsed as a
            // ToolbarIcons name.
            MyMenu.AddItem(new HCMenuItem("~IconsBigText", "IconsBigText", Drawable.None, new VObjectString(OnMenuPress), true));
            MyMenu.AddItem(new HCMenuItem("~IconsBigNoText", "IconsBigNoText", Drawable.None, new VObjectString(OnMenuPress), true));
            MyMenu.AddItem(new HCMenuItem("~IconsSmallNoText", "IconsSmallNoText", Drawable.None, new VObjectString(OnMenuPress), true));
        }

        /// <summary>
        /// A missing id gives null, because TryGetValue leaves r at its default on a miss.
        /// </summary>
        public HCControl FindButton(string Id)
        {
            HCControl r = null;
            MyHButtons.TryGetValue(Id, out r);
            return r;
        }

        /// <summary>
        /// Runs the query in every search box that exists and is visible, so both boxes can run it;
        /// hidden boxes are skipped.
        /// </summary>
        public void Search(String Query)
        {
            if (MyTextSearch != null && MyTextSearch.Visible)
            {
                MyTextSearch.RunSearch(Query);
            }
            if (MySearch != null && MySearch.Visible)
            {
                MySearch.RunSearch(Query);
            }
        }
        /// <summary>
        /// When both boxes are visible, Focus is called on MySearch last.
        /// </summary>
        public void FocusSearch()
        {
            if (MyTextSearch != null && MyTextSearch.Visible)
            {
                MyTextSearch.Focus();
            }
            if (MySearch != null && MySearch.Visible)
            {
                MySearch.Focus();
            }
        }

        /// <summary>
        /// The flag picks the box, a box that was never added is ignored, and Refresh runs only
        /// when the visibility actually changes, so repeated calls do not trigger extra layout
        /// passes.
        /// </summary>
        public void ShowSearch(Boolean TextSearch, Boolean Visible)
        {
            if (TextSearch && MyTextSearch != null)
            {
                if (MyTextSearch.Visible != Visible)
                {
                    MyTextSearch.Visible = Visible;
                    Refresh();
                }
            }
            else if (!TextSearch && MySearch != null)
            {
                if (MySearch.Visible != Visible)
                {
                    MySearch.Visible = Visible;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Each call replaces the search box of that kind. An earlier box stays in Controls and
        /// MyButtons.
        /// </summary>
        public void AddSearch(Boolean TextSearch)
        {
            // Both kinds of box feed the same two handlers, which ignore the sender, so outside
            // listeners see the same events from either box.
            if (TextSearch == true)
            {
                MyTextSearch = new Search(TextSearch);
                Controls.Add(MyTextSearch);
                MyButtons.Add(MyTextSearch);
                MyTextSearch.OnSearch += new IntObjectString(MySearch_OnSearch);
                MyTextSearch.OnShowSearch += new VObjectInt(MySearch_OnShowSearch);
            }
            else
            {
                MySearch = new Search(TextSearch);
                Controls.Add(MySearch);
                MyButtons.Add(MySearch);
                MySearch.OnSearch += new IntObjectString(MySearch_OnSearch);
                MySearch.OnShowSearch += new VObjectInt(MySearch_OnShowSearch);
            }
        }

        /// <summary>
        /// The control keeps its own size, because ResizeButton handles only HCToolbarButton, and
        /// the layout respects its Visible value instead of overriding it.
        /// </summary>
        public void AddControl(String Name, HCControl NewControl)
        {
            Controls.Add(NewControl);
            MyButtons.Add(NewControl);
            // Add throws if the name is already used, but by then the control is already in
            // Controls and MyButtons.
            MyHButtons.Add(Name, NewControl);
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException. For an HCToolbarButton the Refresh that
        /// follows resets Visible from Show, Optional and Pro, so this setting lasts only for other
        /// controls.
        /// </summary>
        public void ShowControl(String Name, Boolean Visible)
        {
            MyHButtons[Name].Visible = Visible;
            Refresh();
        }

        /// <summary>
        /// Only the text search box takes part; MySearch is never stepped.
        /// </summary>
        public void NextSearch()
        {
            if (MyTextSearch != null)
            {
                MyTextSearch.NextSearch();
            }
        }

        /// <summary>
        /// Value1, the search box, is dropped and replaced by this toolbar as sender.
        /// </summary>
        private void MySearch_OnShowSearch(object Value1, int Value2)
        {
            if (OnShowSearch != null)
            {
                OnShowSearch(this, Value2);
            }
        }

        /// <summary>
        /// Returns 0 when no OnSearch handler is attached.
        /// </summary>
        private int MySearch_OnSearch(object Value1, string Value2)
        {
            // The returned int comes from the last handler in the invocation list when several
            // handlers are attached.
            if (OnSearch != null)
            {
                return OnSearch(this, Value2);
            }
            return 0;
        }

        /// <summary>
        /// An unknown id, or an id that belongs to a control that is not an HCToolbarButton, is
        /// ignored without error.
        /// </summary>
        public void SetCheck(String NewId, Boolean Value)
        {
            if (MyHButtons.ContainsKey(NewId))
            {
                if (MyHButtons[NewId] is HCToolbarButton)
                {
                    ((HCToolbarButton)MyHButtons[NewId]).HoldValue = Value;
                }
            }
        }

        void OnMenuPress(Object Sender, String Id)
        {
            // Rendering is paused while the icon mode changes, because setting ToolbarIcons can
            // resize the buttons. Id must exactly match a ToolbarIcons member name, or Enum.Parse
            // throws.
            FindForm().Rendering = false;
            ArtColors.ToolbarIcons = (ToolbarIcons)Enum.Parse(typeof(ToolbarIcons), Id);
            // The setting stores the enum name, the same text form that Enum.Parse reads above.
            SoftwareSettings.SetString("ToolbarIcons", ArtColors.ToolbarIcons.ToString());
            SoftwareSettings.Save();
            FindForm().Rendering = true;
        }

        /// <summary>
        /// Removing and then re-adding the button puts it last in the layout order and in the child
        /// list. An unknown name throws KeyNotFoundException.
        /// </summary>
        public void MoveToEnd(string MenuGroup)
        {
            HCControl Button = MyHButtons[MenuGroup];
            MyButtons.Remove(Button);
            Controls.Remove(Button);
            // Layout does not run here, so the new position appears only after the next Refresh or
            // resize. The button count stays the same, so MyOptions is not rebuilt either.
            MyButtons.Add(Button);
            Controls.Add(Button);
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            // Only the right button is handled. The coordinates are passed through unchanged, and
            // ShowMenu tests them against a rectangle at 0,0, so they are taken as toolbar-local.
            if (e.Button == MouseButtons.Right)
            {
                ShowMenu(e.X, e.Y);
            }
        }

        public override void OnRender(HCEvent e)
        {
            // Menu background
            ArtTools.Clear(e.Graphics, ArtColors.GetDialog(this.FindForm()), Controls);
            // The background is painted before base.OnRender, so whatever the base draws lands on
            // top of it.
            base.OnRender(e);
        }

        public void ShowMenu(int X, int Y)
        {
            // The icon-size menu opens only while Keyboard.F5 is true, and only for points inside
            // the toolbar.
            if (Keyboard.F5 == true)
            {
                if (new HCRectangle(0, 0, Width, Height).Contains(new HCPoint(X, Y)))
                {
                    // The current mode is compared by name with the item ids, so exactly one item
                    // is checked when ToolbarIcons holds one of the three listed values.
                    var sTag = ArtColors.ToolbarIcons.ToString();
                    MyMenu[0].Checked = (sTag == "IconsBigText");
                    MyMenu[1].Checked = (sTag == "IconsBigNoText");
                    MyMenu[2].Checked = (sTag == "IconsSmallNoText");

                    // The popup opens at the clicked point, given relative to this toolbar.
                    Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(X, Y));
                }
            }
        }

        /// <summary>
        /// Every button is resized before the layout runs again, so the wrap points use the new
        /// sizes.
        /// </summary>
        private void ArtColors_OnToolbarIconsChanged()
        {
            for (int a = 0; a < MyButtons.Count; a++)
            {
                if (MyButtons[a] is HCToolbarButton)
                {
                    ResizeButton((HCToolbarButton)MyButtons[a]);
                }
            }
            // Refresh would do the same, since it only calls OnResize; Invalidate then asks for a
            // repaint with the new positions.
            OnResize();
            Invalidate();
        }

        public void AddButton(HCToolbarButton NewButton)
        {
            // Sizing comes first so the button already has its icon-mode size for any layout. A
            // duplicate Id makes MyHButtons.Add throw after the button is already in MyButtons but
            // before it is in Controls or has a Click handler. Layout is not run here.
            ResizeButton(NewButton);
            MyButtons.Add(NewButton);
            MyHButtons.Add(NewButton.Id, NewButton);
            Controls.Add(NewButton);
            NewButton.Click += new VObject(NewButton_Click);
        }

        /// <summary>
        /// The size depends on the icon mode, on whether the toolbar sits at the left or right, and
        /// on whether this is a drop button. Drop buttons get a narrow strip along the toolbar's
        /// direction of flow.
        /// </summary>
        private void ResizeButton(HCToolbarButton NewButton)
        {
            // With ToolButtonLWT = 50 in IconsBigText, a normal button gets 40x50, and a drop
            // button gets 40x20 on a left or right toolbar or 20x50 otherwise. The casts truncate,
            // so 45 gives 36 and 18. Any mode outside the three cases leaves Size unchanged.
            switch (ArtColors.ToolbarIcons)
            {
                case ToolbarIcons.IconsBigText:
                    if (NewButton.Drop == true)
                    {
                        // Only the exact strings "Left" and "Right" count as a vertical toolbar;
                        // any other value, null included, takes the horizontal sizes.
                        if (ArtTools.ToolbarPosition == "Left" || ArtTools.ToolbarPosition == "Right")
                        {
                            NewButton.Size = new HCSize((int)(ArtTools.ToolButtonLWT * 0.8), (int)(ArtTools.ToolButtonLWT * 0.4));
                        }
                        else
                        {
                            NewButton.Size = new HCSize((int)(ArtTools.ToolButtonLWT * 0.4), (int)ArtTools.ToolButtonLWT);
                        }
                    }
                    else
                    {
                        // Both branches set the same size, so in this mode the toolbar position
                        // does not affect normal buttons.
                        if (ArtTools.ToolbarPosition == "Left" || ArtTools.ToolbarPosition == "Right")
                        {
                            NewButton.Size = new HCSize((int)(ArtTools.ToolButtonLWT * 0.8), (int)ArtTools.ToolButtonLWT);
                        }
                        else
                        {
                            NewButton.Size = new HCSize((int)(ArtTools.ToolButtonLWT * 0.8), (int)ArtTools.ToolButtonLWT);
                        }
                    }
                    break;

                case ToolbarIcons.IconsBigNoText:
                    // Normal buttons are squares of ToolButtonL, while the thin side of a drop
                    // button comes from ToolButtonLWT. With ToolButtonL = 32 and ToolButtonLWT =
                    // 50, a drop button on a top toolbar is 20x32.
                    if (NewButton.Drop == true)
                    {
                        if (ArtTools.ToolbarPosition == "Left" || ArtTools.ToolbarPosition == "Right")
                        {
                            NewButton.Size = new HCSize((int)ArtTools.ToolButtonL, (int)(ArtTools.ToolButtonLWT * 0.4));
                        }
                        else
                        {
                            NewButton.Size = new HCSize((int)(ArtTools.ToolButtonLWT * 0.4), (int)ArtTools.ToolButtonL);
                        }
                    }
                    else
                    {
                        NewButton.Size = new HCSize((int)ArtTools.ToolButtonL, (int)ArtTools.ToolButtonL);
                    }
                    break;

                case ToolbarIcons.IconsSmallNoText:
                    // Drop buttons keep ToolButtonS on one side and 0.6 of it on the other: with
                    // ToolButtonS = 20 that is 20x12 on a vertical toolbar and 12x20 otherwise.
                    if (NewButton.Drop == true)
                    {
                        if (ArtTools.ToolbarPosition == "Left" || ArtTools.ToolbarPosition == "Right")
                        {
                            NewButton.Size = new HCSize((int)ArtTools.ToolButtonS, (int)(ArtTools.ToolButtonS * 0.6));
                        }
                        else
                        {
                            NewButton.Size = new HCSize((int)(ArtTools.ToolButtonS * 0.6), (int)ArtTools.ToolButtonS);
                        }
                    }
                    else
                    {
                        NewButton.Size = new HCSize((int)ArtTools.ToolButtonS, (int)ArtTools.ToolButtonS);
                    }
                    break;
            }
        }

        private void NewButton_Click(Object Value)
        {
            if (ButtonClick != null)
            {
                // The cast requires the Click event to pass the button itself as Value, since this
                // handler is attached only in AddButton.
                var Button = (HCToolbarButton)Value;
                ButtonClick(Button);
                // Only buttons with an Optional group count as picks. They are recorded after the
                // click handler runs, and only if a ButtonClick handler is attached.
                if (string.IsNullOrEmpty(Button.Optional) == false)
                {
                    // This path does not call OnResize, so a reordered set of options first shows
                    // at the next layout.
                    AddFav(Button.Id, Button.Optional);
                }
            }
        }

        public void AddFav(String Id)
        {
            // Unlike the click path, this overload lays the toolbar out at once so the new
            // favorite order becomes visible.
            AddFav(Id, null);
            OnResize();
        }

        /// <summary>
        /// Moves Id to the front of the favorites, or inserts it there. The list is written back as
        /// comma-separated ids only when the button order actually changed. Drop is not read here.
        /// </summary>
        public void AddFav(String Id, String Drop)
        {
            bool FavAdded = false;
            // Only the first matching entry is removed, so the list never gains a second copy
            // through this method.
            for (int a = 0; a < MyFavs.Count; a++)
            {
                if (MyFavs[a] == Id)
                {
                    MyFavs.RemoveAt(a);
                    break;
                }
            }
            MyFavs.Insert(0, Id);
            // When MyOptions is still null, or Id was already ranked where it sorts, nothing moves
            // and nothing is saved. Favorites picked before the first layout are therefore kept
            // only in memory. For example, favorites [a,b] with options [a,b]: clicking b gives
            // [b,a], the sort swaps, and "b,a" is saved.
            FavAdded = SortOptions();

            // Save settings
            if (FavAdded == true)
            {
                // Builds the ids joined by commas, the same form SetFavs splits back apart.
                var StrFav = new HCStringBuilder();
                for (int a = 0; a < MyFavs.Count; a++)
                {
                    if (a > 0)
                    {
                        StrFav.Append(",");
                    }
                    StrFav.Append(MyFavs[a]);
                }
                // If SetFavs was never called with an id, MyFavId is null here.
                SoftwareSettings.SetString(MyFavId, StrFav.ToString());
                SoftwareSettings.Save();
            }
        }

        public HCToolbarButton AddButton(String NewText, String NewId, String NewHelp, IDrawable NewImage)
        {
            var NewB = new HCToolbarButton();
            NewB.Text = new LangText(NewText);
            NewB.Id = NewId;
            NewB.Icon = NewImage;
            // Registration and sizing happen before Help is set, so the text, id and icon set
            // above are already on the button when it is registered.
            AddButton(NewB);
            // Help is set after AddButton, so the tooltip is created for a button that is already
            // registered.
            NewB.Help = new LangText(NewHelp);
            return NewB;
        }

        /// <summary>
        /// Bubble sort that is stable for buttons with equal rank. A favorite at index b ranks
        /// Count+1-b, so with three favorites the ranks are 4, 3, 2, and a non-favorite ranks 0.
        /// The method returns true only if some button moved, and callers save the favorites only
        /// then. Until OnResize has built MyOptions there is nothing to sort, and it returns false.
        /// </summary>
        private bool SortOptions()
        {
            var retu = false;
            if (MyOptions == null)
            {
                return retu;
            }

            // Sort MyOptions by Favs
            var Dic = new Dictionary<string, int>();
            // Ranks start at Count+1 for the first favorite, so every favorite ranks above the 0
            // given to ids that are not favorites. Favorites with no matching option take a rank
            // but have no effect.
            for (int b = 0; b < MyFavs.Count; b++)
            {
                // Dictionary.Add throws if the same id appears twice in MyFavs. An id loaded from
                // settings more than once would do that.
                Dic.Add(MyFavs[b], MyFavs.Count + 1 - b);
            }
            int c1 = 0;
            int c2 = 0;
            bool MoveOcurred = false;
            HCToolbarButton HowToStore = null;

            do
            {
                MoveOcurred = false;
                // Neighbours swap only when the later one ranks strictly higher, so the loop ends.
                // With favorites [c,a] (c=3, a=2) and options [a,b,c], the first pass gives
                // [a,c,b], the second [c,a,b], and the third moves nothing.
                for (int a = 0; a < MyOptions.Count - 1; a++)
                {
                    if (Dic.ContainsKey(MyOptions[a].Id))
                    {
                        c1 = Dic[MyOptions[a].Id];
                    }
                    else
                    {
                        c1 = 0;
                    }

                    if (Dic.ContainsKey(MyOptions[a + 1].Id))
                    {
                        c2 = Dic[MyOptions[a + 1].Id];
                    }
                    else
                    {
                        c2 = 0;
                    }

                    if (c1 < c2)
                    {
                        HowToStore = MyOptions[a];
                        MyOptions[a] = MyOptions[a + 1];
                        MyOptions[a + 1] = HowToStore;
                        MoveOcurred = true;
                        retu = true;
                    }
                }
            }
            while (MoveOcurred == true);
            return retu;
        }

        /// <summary>
        /// The key is prefixed with "TBFav_". Favs is the default used when the setting has no
        /// value, and a null or empty FavId leaves the favorites empty.
        /// </summary>
        public void SetFavs(String FavId, String Favs)
        {
            // The list is cleared even when FavId is empty. MyFavId keeps its previous key in that
            // case, and the new favorites do not reorder MyOptions until the next rebuild or
            // AddFav.
            MyFavs.Clear();
            if (string.IsNullOrEmpty(FavId) == false)
            {
                MyFavId = "TBFav_" + FavId;
                String Temp = SoftwareSettings.GetString(MyFavId, Favs);
                if (string.IsNullOrEmpty(Temp) == false)
                {
                    // Split keeps empty entries and does not trim, so "a,,b" adds an empty id and
                    // " b" is a different id from "b".
                    var Vector = Temp.Split(',');
                    for (int a = 0; a < Vector.Length; a++)
                    {
                        MyFavs.Add(Vector[a]);
                    }
                }
            }
        }

        public HCToolbarButton AddDropButton(String NewId, String NewHelp)
        {
            var NewB = new HCToolbarButton();
            NewB.Id = NewId;
            // Drop is set before AddButton so ResizeButton already picks the narrow drop size;
            // these buttons get no text or icon here.
            NewB.Drop = true;
            AddButton(NewB);
            NewB.Help = new LangText(NewHelp);
            return NewB;
        }

        public override void Refresh()
        {
            // Only the layout reruns here; no repaint is requested.
            OnResize();
        }

        public HCControl this[String Id]
        {
            get
            {
                // Behaves like FindButton: an unknown id gives null instead of throwing.
                if (MyHButtons.ContainsKey(Id))
                {
                    return MyHButtons[Id];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Lays out every child in one pass: a tall toolbar fills columns top to bottom, a wide one
        /// fills rows left to right. Optional buttons are shown only when every fixed control fits
        /// on the first column or row, and the control's cross size is then shrunk or grown to fit
        /// what was placed.
        /// </summary>
        protected override void OnResize()
        {
            // With no children, MyOptions stays null, which also keeps SortOptions, and so
            // favorite saving, inactive.
            if (MyButtons.Count == 0)
            {
                return;
            }
            // Layout runs when at least one side is positive. Rendering is switched off meanwhile
            // so that moving the buttons one by one does not repaint each step.
            if (Width > 0 || Height > 0)
            {
                var HF = Controls.HostForm;
                // HF can be null, and then the layout still runs, just without pausing rendering;
                // the same HF restores rendering at the end.
                if (HF != null)
                {
                    HF.Rendering = false;
                }

                // Gap=1, CX=1, CY=1, Item Size = 0
                int Gap = 1;
                // Both cursors start at Gap, so the first control is placed at (1,1).
                int CX = Gap;
                int CY = Gap;
                // CXAdd holds the largest cross size (width for columns, height for rows) in the
                // current column or row. CXSet records that a wrap happened.
                int CXAdd = 0;
                bool CXSet = false;
                HCToolbarButton NextButton;

                // Sort options - On change of button count or key state
                if (MyOptions == null || MyLastHP != Keyboard.F5 || MyLastCount != MyButtons.Count)
                {
                    // The cache is kept across layouts otherwise, so MoveToEnd, which keeps the
                    // count, does not rebuild it.
                    MyLastHP = Keyboard.F5; 
                    MyLastCount = MyButtons.Count;
                    // Sort options by Drop
                    MyOptions = new List<HCToolbarButton>();
                    HCToolbarButton Button = null;
                    var Dic = new Dictionary<String, List<HCToolbarButton>>();
                    List<HCToolbarButton> V = null;

                    var KV = Dic.GetEnumerator();
                    List<List<HCToolbarButton>> ListOptions;
                    bool MoveOcurred;

                    for (int a = 0; a < MyButtons.Count; a++)
                    {
                        if (MyButtons[a] is HCToolbarButton)
                        {
                            // Only buttons with a non-empty Optional are grouped, and buttons with
                            // Pro set join only while Keyboard.F5 is true.
                            if (((HCToolbarButton)MyButtons[a]).Pro == false || Keyboard.F5)
                            {
                                Button = (HCToolbarButton)MyButtons[a];
                                if (string.IsNullOrEmpty(Button.Optional) == false)
                                {
                                    if (Dic.ContainsKey(Button.Optional))
                                    {
                                        V = Dic[Button.Optional];
                                    }
                                    else
                                    {
                                        V = new List<HCToolbarButton>();
                                        Dic.Add(Button.Optional, V);
                                    }
                                    V.Add(Button);
                                }
                            }
                        }
                    }

                    // Make array of Vector
                    KV = Dic.GetEnumerator();
                    ListOptions = new List<List<HCToolbarButton>>();

                    // Groups are taken in the dictionary's enumeration order.
                    while (KV.MoveNext() == true)
                    {
                        ListOptions.Add(KV.Current.Value);
                    }

                    // Takes one button from each Optional group per round, so the groups are
                    // interleaved. With groups A={a1,a2} and B={b1}, the order is a1, b1, a2,
                    // before the favorites sort.
                    MoveOcurred = false;
                    do
                    {
                        MoveOcurred = false;
                        for (int a = 0; a < ListOptions.Count; a++)
                        {
                            if (ListOptions[a].Count > 0)
                            {
                                MoveOcurred = true;
                                MyOptions.Add(ListOptions[a][0]);
                                ListOptions[a].RemoveAt(0);
                            }
                        }
                    }
                    while (MoveOcurred == true);
                    // Sort by favorites
                    SortOptions();
                }

                // Equal width and height take the row layout below.
                if (Height > Width)
                {
                    // Measure columns and set buttons location
                    for (int a = 0; a < MyButtons.Count; a++)
                    {
                        if (MyButtons[a] is HCToolbarButton)
                        {
                            // Options

                            if (((HCToolbarButton)MyButtons[a]).Pro == true && !Keyboard.F5)
                            {
                                MyButtons[a].Visible = false;
                            }
                            else
                            {
                                NextButton = (HCToolbarButton)MyButtons[a];
                                // Optional buttons are hidden here. The option pass below may show
                                // them again.
                                if (NextButton.Optional == null && NextButton.Show == true)
                                {
                                    // A column wraps when the button would end past the bottom:
                                    // with Height = 100, CY = 61 and HeightWithGap = 40, 61 + 40 +
                                    // 1 = 102 > 100, so the button starts a new column at CX +
                                    // CXAdd + Gap.
                                    if (CY + NextButton.HeightWithGap + Gap > Height)
                                    {
                                        CY = Gap;
                                        CX += CXAdd + Gap;
                                        CXAdd = 0;
                                        CXSet = true;
                                    }
                                    NextButton.Visible = true;
                                    NextButton.Location = new HCPoint(CX, CY);
                                    CY = CY + NextButton.HeightWithGap;
                                    if (CXAdd < NextButton.Width)
                                    {
                                        CXAdd = NextButton.Width;
                                    }
                                }
                                else
                                {
                                    NextButton.Visible = false;
                                }
                            }
                        }
                        else if (!(MyButtons[a] is HCToolbarButton))
                        {
                            // Other controls keep their own Visible value, which ShowControl sets,
                            // and they advance by their plain Height rather than a gap-inclusive
                            // size.
                            if (MyButtons[a].Visible == true)
                            {
                                if (CY + MyButtons[a].Height + Gap > Height)
                                {
                                    CY = Gap;
                                    CX += CXAdd + Gap;
                                    CXAdd = 0;
                                    CXSet = true;
                                }
                                MyButtons[a].Location = new HCPoint(CX, CY);
                                CY = CY + MyButtons[a].Height;
                                if (CXAdd < MyButtons[a].Width)
                                {
                                    CXAdd = MyButtons[a].Width;
                                }
                            }
                            else
                            {
                                MyButtons[a].Visible = false;
                            }
                        }
                        else
                        {
                            MyButtons[a].Visible = false;
                        }
                    }

                    // Set options
                    if (CXSet == false && MyOptions.Count > 0)
                    {
                        for (int a = 0; a < MyOptions.Count; a++)
                        {
                            if (MyOptions[a].Show == true)
                            {
                                if (CY + MyOptions[a].HeightWithGap + Gap > Height)
                                {
                                    break;
                                }
                                CY += MyOptions[a].HeightWithGap;
                                MyOptions[a].Visible = true;
                            }
                        }

                        // The positions are recomputed over MyButtons, so shown options land at
                        // their MyButtons index among the fixed controls; MyOptions order decides
                        // only which options get shown.
                        CX = Gap;
                        CY = Gap;
                        CXAdd = 0;

                        // Remeasure
                        for (int a = 0; a < MyButtons.Count; a++)
                        {
                            if (MyButtons[a].Visible == true)
                            {
                                if (MyButtons[a] is HCToolbarButton)
                                {
                                    NextButton = (HCToolbarButton)MyButtons[a];
                                    if (CY + NextButton.HeightWithGap + Gap > Height)
                                    {
                                        CY = Gap;
                                        CX += CXAdd + Gap;
                                        CXAdd = 0;
                                        CXSet = true;
                                    }
                                    MyButtons[a].Location = new HCPoint(CX, CY);
                                    CY = CY + NextButton.HeightWithGap;
                                    if (CXAdd < NextButton.Width)
                                    {
                                        CXAdd = NextButton.Width;
                                    }
                                }
                                else
                                {
                                    if (CY + MyButtons[a].Height + Gap > Height)
                                    {
                                        CY = Gap;
                                        CX += CXAdd + Gap;
                                        CXAdd = 0;
                                        CXSet = true;
                                    }
                                    MyButtons[a].Location = new HCPoint(CX, CY);
                                    CY = CY + MyButtons[a].Height;
                                    if (CXAdd < MyButtons[a].Width)
                                    {
                                        CXAdd = MyButtons[a].Width;
                                    }
                                }
                            }
                        }
                    }
                    // Adjust size
                    Width = CX + CXAdd + Gap;
                }
                else
                {
                    // Measure columns and set buttons location
                    for (int a = 0; a < MyButtons.Count; a++)
                    {
                        // Mirrors the tall layout, with CX moving along the row and CXAdd holding
                        // the tallest height in the current row.
                        if (MyButtons[a] is HCToolbarButton)
                        {
                            // Options

                            if (((HCToolbarButton)MyButtons[a]).Pro == true && !Keyboard.F5)
                            {
                                MyButtons[a].Visible = false;
                            }
                            else
                            {
                                NextButton = (HCToolbarButton)MyButtons[a];
                                if (NextButton.Optional == null && NextButton.Show == true)
                                {
                                    // A row wraps when the button would end past the right edge;
                                    // then CY moves down by the tallest height in the row plus
                                    // Gap.
                                    if (CX + NextButton.WidthWithGap + Gap > Width)
                                    {
                                        CX = Gap;
                                        CY += CXAdd + Gap;
                                        CXAdd = 0;
                                        CXSet = true;
                                    }
                                    NextButton.Visible = true;
                                    NextButton.Location = new HCPoint(CX, CY);
                                    CX = CX + NextButton.WidthWithGap;
                                    if (CXAdd < NextButton.Height)
                                    {
                                        CXAdd = NextButton.Height;
                                    }
                                }
                                else
                                {
                                    NextButton.Visible = false;
                                }
                            }
                        }
                        else if (!(MyButtons[a] is HCToolbarButton))
                        {
                            if (MyButtons[a].Visible == true)
                            {
                                // As in the tall layout, other controls advance by their plain
                                // Width without a gap.
                                if (CX + MyButtons[a].Width + Gap > Width)
                                {
                                    CX = Gap;
                                    CY += CXAdd + Gap;
                                    CXAdd = 0;
                                    CXSet = true;
                                }
                                MyButtons[a].Location = new HCPoint(CX, CY);
                                CX = CX + MyButtons[a].Width;
                                if (CXAdd < MyButtons[a].Height)
                                {
                                    CXAdd = MyButtons[a].Height;
                                }
                            }
                            else
                            {
                                MyButtons[a].Visible = false;
                            }
                        }
                        else
                        {
                            MyButtons[a].Visible = false;
                        }
                    }

                    // Set options
                    if (CXSet == false && MyOptions.Count > 0)
                    {
                        for (int a = 0; a < MyOptions.Count; a++)
                        {
                            if (MyOptions[a].Show == true)
                            {
                                if (CX + MyOptions[a].WidthWithGap + Gap > Width)
                                {
                                    break;
                                }
                                CX += MyOptions[a].WidthWithGap;
                                MyOptions[a].Visible = true;
                            }
                        }

                        // The right-edge placement of search boxes happens only in this second
                        // pass, so without options, or after a wrap, the boxes stay where the
                        // first pass put them.
                        CX = Gap;
                        CY = Gap;
                        CXAdd = 0;

                        // Remeasure
                        for (int a = 0; a < MyButtons.Count; a++)
                        {
                            if (MyButtons[a].Visible == true)
                            {
                                if (MyButtons[a] is HCToolbarButton)
                                {
                                    NextButton = (HCToolbarButton)MyButtons[a];
                                    if (CX + NextButton.WidthWithGap + Gap > Width)
                                    {
                                        CX = Gap;
                                        CY += CXAdd + Gap;
                                        CXAdd = 0;
                                        CXSet = true;
                                    }
                                    NextButton.Location = new HCPoint(CX, CY);
                                    CX = CX + NextButton.WidthWithGap;
                                    if (CXAdd < NextButton.Height)
                                    {
                                        CXAdd = NextButton.Height;
                                    }
                                }
                                else
                                {
                                    if (CX + MyButtons[a].Width + Gap > Width)
                                    {
                                        CX = Gap;
                                        CY += CXAdd + Gap;
                                        CXAdd = 0;
                                        CXSet = true;
                                    }
                                    // In the wide layout a search box is moved to the right edge.
                                    // A control placed after it continues from that edge.
                                    if (MyButtons[a] == MySearch || MyButtons[a] == MyTextSearch)
                                    {
                                        CX = Width - MyButtons[a].Width;
                                    }
                                    MyButtons[a].Location = new HCPoint(CX, CY);
                                    CX = CX + MyButtons[a].Width;
                                    if (CXAdd < MyButtons[a].Height)
                                    {
                                        CXAdd = MyButtons[a].Height;
                                    }
                                }
                            }
                        }
                    }
                    // The wide layout sets the height from the rows used, the same way as the
                    // width in the tall layout.
                    Height = CY + CXAdd + Gap;
                }
                // Rendering is switched back on for the same host form that was paused above.
                if (HF != null)
                {
                    HF.Rendering = true;
                }
            }
        }
    }
}
