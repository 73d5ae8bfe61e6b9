/*
 * Provides a tab strip: a row of headers across the top, with every page's client control stacked
 * below it. Pages keep their display order in MyPages. Setting SelectedIndex shows one page's
 * control, saves and restores the focused child per page, and records the page in MyHistory so
 * closing the current tab can fall back to the most recently selected remaining page. OnRender
 * lays out the headers on each paint and writes each page's Bounds and CloseBounds, which the
 * mouse handlers then hit-test. Headers that don't fit before the all-tabs button get empty
 * bounds; choosing such a page from that button's menu moves it to the front.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuataRex.Controls
{
    public class HCTab :  HCControl
    {
        /// <summary>
        /// -1 means no page is selected.
        /// </summary>
        private int MySelectedIndex;
        private List<HCTabPage> MyPages;
        /// <summary>
        /// Page whose control is currently shown; IsChild compares against it, so its callers check
        /// it for null first.
        /// </summary>
        private HCTabPage MyCurrentPage;
        private PanelButton MyAllTabs = new PanelButton();
        private PopupMenu MyFunctionMenu = new PopupMenu();
        /// <summary>
        /// Most recent page is last, and each page appears at most once because AddHistory removes
        /// it before re-adding.
        /// </summary>
        private List<HCTabPage> MyHistory = new List<HCTabPage>();
        /// <summary>
        /// Index of the page whose close button is hovered or pressed, or -1. OnMouseDown and
        /// OnMouseUp treat a valid value as a close-button interaction instead of a header click.
        /// </summary>
        private int LastOver = -1;
        /// <summary>
        /// Index of the hovered header, or -1.
        /// </summary>
        private int MyOver = -1;

        /// <summary>Fires before a tab is closed.</summary>
        public event BoolObjectString OnClosing;

        /// <summary>Fires after a tab is closed.</summary>
        public event VObjectStringControl OnClosed;

        /// <summary>Fires when the tab is changed.</summary>
        public event VObject OnSelectedIndexChanged;

        public HCTab()
        {
            MySelectedIndex = -1;
            MyPages = new List<HCTabPage>();

            this.ClipBounds = true;
            this.IsSolid = true;

            CyratroSettings.OnLanguageChanged +=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged +=Art_OnInterfaceSizeChanged;

            this.Controls.Add(MyAllTabs);
            MyAllTabs.Menu = MyFunctionMenu;
            MyAllTabs.OnShowMenu +=MyAllTabs_OnShowMenu;
            MyAllTabs.Help = new LangText("~TabListHelp");
            MyAllTabs.Icon = new Drawable(Symbols.TabList);
            // The all-tabs button is shown when a page is added and hidden again when the last
            // page closes.
            MyAllTabs.Visible = false;
        }
        /// <summary>Add a tab to the history list.</summary>
        private void AddHistory(int Index)
        {
            // Indexes out of range, including -1 from a deselection, add nothing.
            if (Index > -1 && Index < MyPages.Count)
            {
                HCTabPage NewTab = MyPages[Index];
                // Removing first moves an already-listed page to the end instead of duplicating
                // it.
                RemoveFromHistory(NewTab);
                MyHistory.Add(NewTab);
            }
        }
        /// <summary>Remove a tab from the history list.</summary>
        private void RemoveFromHistory(HCTabPage P)
        {
            // Walks backwards so RemoveAt does not skip the entry that shifts into the removed
            // slot.
            for (int i = MyHistory.Count - 1; i >= 0; i--)
                if (MyHistory[i] == P) MyHistory.RemoveAt(i);
        }
        /// <summary>Display all the tabs.</summary>
        private bool MyAllTabs_OnShowMenu(object Value1, object Value2)
        {
            // The menu is rebuilt on every opening. Each item carries its page's current index as
            // a string, which OnMenuPress parses back.
            PopupMenu Menu = (PopupMenu)Value2;
            Menu.Clear();
            for (int i = 0; i < MyPages.Count; i++) if (MyPages[i].Visible)
                    Menu.AddItem(new HCMenuItem((string)MyPages[i].Text, i.ToString(), MyPages[i].Icon, OnMenuPress, true));
            return true;
        }
        /// <summary>Let the user select a tab.</summary>
        private void OnMenuPress(object Sender, string NewIndex)
        {
            int Index = Tools.ToInt(NewIndex);
            if (Index > -1 && Index < MyPages.Count)
            {
                HCTabPage NewPage = MyPages[Index];
                // A zero-width Bounds means the header did not fit on the last paint, or was never
                // painted.
                if (NewPage.Bounds.Width > 0)
                {
                    SelectedIndex = Index;
                }
                else
                {
                    // Clearing the selection first makes the later assignment of 0 a real change
                    // even if page 0 was selected. Moving the page to the front lets its header
                    // fit. For example, pages A,B,C,D with D overflowed and index 3 chosen become
                    // D,A,B,C with 0 selected.
                    SelectedIndex = -1;
                    MyPages.RemoveAt(Index);
                    MyPages.Insert(0, NewPage);
                    SelectedIndex = 0;
                }
            }
        }
        private void Art_OnInterfaceSizeChanged()
        {
            // The interface size change re-lays out the page controls and the all-tabs button.
            OnResize();
        }
        public override void Dispose()
        {
            // Detaches from both static events subscribed in the constructor.
            CyratroSettings.OnLanguageChanged -=CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged -=Art_OnInterfaceSizeChanged;
            base.Dispose();
        }
        /// <summary>Refresh all tabs.</summary>
        private void CyratroSettings_OnLanguageChanged()
        {
            for (int i = 0; i < MyPages.Count; i++)
                MyPages[i].Text.Refresh();
        }
        /// <summary>Find a page by its title id.</summary>
        public int FindIndex(string Name)
        {
            // Returns the first page with a matching Id, or -1 when there is none.
            int Index = -1;
            for (int i = 0; i < MyPages.Count; i++)
            {
                if (MyPages[i].Id == Name) return i;
            }
            return Index;
        }
        /// <summary>Find a page by its title.</summary>
        public int FindTitle(LangText Name)
        {
            int Index = -1;
            for (int i = 0; i < MyPages.Count; i++)
            {
                if (MyPages[i].Text == Name) return i;
            }
            return Index;
        }
        /// <summary>Find a page by its title and id.</summary>
        public int FindTitle(LangText Name, string Id)
        {
            int Index = -1;
            for (int i = 0; i < MyPages.Count; i++)
            {
                if (MyPages[i].Text == Name && MyPages[i].Id == Id) return i;
            }
            return Index;
        }
        /// <summary>Show a page by its title id.</summary>
        public void Show(string Name)
        {
            // Invisible pages are skipped; if nothing matches, the selection is left unchanged.
            for (int i = 0; i < MyPages.Count; i++)
            {
                if (MyPages[i].Visible && MyPages[i].Id == Name)
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }
        /// <summary>Show a page by its tab control.</summary>
        public void Show(MultiTabControl TabControl)
        {
            for (int i = 0; i < MyPages.Count; i++)
            {
                if (MyPages[i].Visible && MyPages[i].Control == TabControl)
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }
        /// <summary>Create a new tab page.</summary>
        /// <remarks>NewControl is a client control of the tab.</remarks>
        public HCTabPage AddPage(LangText NewText, string NewId, IDrawable NewIcon, bool NewCanClose, MultiTabControl NewControl)
        {
            // Adding a page does not change the selection; the control's client bounds are
            // assigned by OnResize.
            HCTabPage NewPage = new HCTabPage(NewText, NewId, NewIcon, NewCanClose, NewControl);
            MyPages.Add(NewPage);
            this.Controls.Add(NewPage.Control);
            MyAllTabs.Visible = true;
            return NewPage;
        }

        public override void Refresh()
        {
            OnResize();
        }
        /// <summary>Set focus to the current tab.</summary>
        public void SelectPage()
        {
            // Does nothing when no visible page is selected.
            if (SelectedIndex > -1 && SelectedIndex < MyPages.Count && MyPages[SelectedIndex].Visible) MyPages[SelectedIndex].Control.SelectAnyControl();
        }

        /// <summary>Currently selected tab index.</summary>
        public int SelectedIndex
        {
            get
            {
                return MySelectedIndex;
            }

            set
            {
                // Any value other than -1 must be a valid index, because MyPages is indexed
                // without a range check.
                if (MySelectedIndex != value)
                {
                    // Rendering is switched off while visibility and focus change, and back on
                    // before history is updated and the event fires.
                    Rendering = false;
                    if (MyCurrentPage != null)
                    {
                        // If the focused control lies inside the outgoing page, it is remembered
                        // and blurred so it can be refocused when the page returns. Otherwise the
                        // saved focus is cleared.
                        if (IsChild(Tools.ActiveControl))
                        {
                            MyCurrentPage.LastFocus = Tools.ActiveControl;
                            Tools.ActiveControl.Blur();
                        }
                        else
                        {
                            MyCurrentPage.LastFocus = null;
                        }
                        MyCurrentPage = null;
                    }
                    MySelectedIndex = value;
                    // With -1, no control's visibility is changed and no page becomes current.
                    if (MySelectedIndex > -1)
                    {
                        for (int i = 0; i < MyPages.Count; i++)
                            MyPages[i].Control.Visible = (i == MySelectedIndex);
                        MyCurrentPage = MyPages[MySelectedIndex];
                        if (MyCurrentPage.LastFocus != null) MyCurrentPage.LastFocus.Focus();
                        // Only the header strip is repainted; the page controls repaint through
                        // their visibility change.
                        Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
                    }
                    Rendering = true;
                    AddHistory(MySelectedIndex);
                    if (OnSelectedIndexChanged != null)
                    {
                        OnSelectedIndexChanged(this);
                    }
                }
            }
        }
        /// <summary>A page by index.</summary>
        public HCTabPage this[int Index]
        {
            get
            {
                // -1 and indexes past the end return null; other negative values reach the list.
                if (Index == -1 || Index >= MyPages.Count) return null;
                return MyPages[Index];
            }
        }
        /// <summary>The current tab control.</summary>
        public MultiTabControl CurrentControl
        {
            get
            {
                if (MySelectedIndex == -1 || MySelectedIndex >= MyPages.Count) return null;
                return MyPages[MySelectedIndex].Control;
            }
        }
        /// <summary>The current tab id.</summary>
        public string SelectedId
        {
            get
            {
                // Requires a selected page; with -1 the list indexer throws.
                return MyPages[MySelectedIndex].Id;
            }
        }
        /// <summary>How many pages.</summary>
        public int Count
        {
            get
            {
                return MyPages.Count;
            }
        }
        /// <summary>Close a tab.</summary>
        public void ClosePage(int Index)
        {
            string Id = MyPages[Index].Id;
            // A closing handler that returns false cancels the close before any state changes.
            if (OnClosing != null && !OnClosing(this, Id)) return;
            bool Current = false;
            // Closing the shown page saves its focus as the setter does, and clears MyCurrentPage
            // so a later selection change does not save it again.
            if (MyCurrentPage != null && MyCurrentPage == MyPages[Index])
            {
                Current = true;
                if (IsChild(Tools.ActiveControl))
                {
                    MyPages[Index].LastFocus = Tools.ActiveControl;
                    Tools.ActiveControl.Blur();
                }
                else
                {
                    MyPages[Index].LastFocus = null;
                }
                MyCurrentPage = null;
            }
            // The page leaves the history before the fallback below reads the history.
            RemoveFromHistory(MyPages[Index]);
            HCControl NewControl = MyPages[Index].Control;
            // The removed control is handed to OnClosed together with the Id read before removal.
            this.Controls.Remove(NewControl);
            MyPages.RemoveAt(Index);
            if (MyPages.Count == 0)
            {
                MyAllTabs.Visible = false;
                Invalidate();
            }
            if (OnClosed != null)
            {
                OnClosed(this, Id, NewControl);
            }
            if (Current)
            {
                if (MyHistory.Count > 0)
                {
                    HCTabPage History = MyHistory[MyHistory.Count - 1];
                    for (int i = 0; i < MyPages.Count; i++)
                    {
                        if (MyPages[i].Visible && MyPages[i] == History)
                        {
                            // Resetting the field forces the setter to act even when the history
                            // page now has the old number. For example, closing current page 2
                            // shifts the previous page 3 to index 2.
                            MySelectedIndex = -1;
                            SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
            // Otherwise, a selection at or after the closed slot steps back one. With 3 selected
            // and page 1 closed, it becomes 2, the same page. If the result is -1 or hidden, the
            // first visible page is selected instead.
            if (SelectedIndex >= Index)
            {
                int NewIndex = SelectedIndex - 1;
                if (NewIndex >= MyPages.Count) NewIndex = MyPages.Count - 1;
                if (NewIndex > -1 && !MyPages[NewIndex].Visible) NewIndex = -1;
                SelectedIndex = NewIndex;
                if (SelectedIndex == -1)
                {
                    for (int i = 0; i < MyPages.Count; i++)
                    {
                        if (MyPages[i].Visible)
                        {
                            SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts from the control's parent, so the page control itself does not count as a child.
        /// </summary>
        private bool IsChild(HCControl Control)
        {
            while (Control != null)
            {
                Control = Control.Parent;
                if (Control == MyCurrentPage.Control) return true;
            }
            return false;
        }
        /// <summary>Release mouse.</summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            // A press that began on a close button ends here. The page closes only if the release
            // is still inside its CloseBounds, so dragging off cancels.
            if (LastOver > -1 & LastOver < MyPages.Count)
            {
                Rendering = false;
                MyPages[LastOver].PressClose = false;
                if (LastOver > -1 & LastOver < MyPages.Count && MyPages[LastOver].CloseBounds.Contains(e.X, e.Y))
                {
                    ClosePage(LastOver);
                }
                LastOver = -1;
                Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
                Rendering = true;
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>Press mouse button.</summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            // If OnMouseMove marked a close button as hovered, the press arms it. Otherwise, the
            // visible header under the cursor, found by its last painted Bounds, is selected.
            if (LastOver > -1 & LastOver < MyPages.Count)
            {
                MyPages[LastOver].PressClose = true;
                Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
            }
            else
            {
                for (int i = 0; i < MyPages.Count; i++)
                {
                    if (MyPages[i].Visible && MyPages[i].Bounds.Contains(e.X, e.Y))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        int Over
        {
            get
            {
                return MyOver;
            }

            set
            {
                // Repaints the header strip only when the hovered index actually changes.
                if (MyOver != value)
                {
                    MyOver = value;
                    Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
                }
            }
        }

        /// <summary>Mouse left the control.</summary>
        public override void OnMouseLeave()
        {
            Over = -1;
            // A close button that is being pressed keeps its state after the mouse leaves, so the
            // release is still resolved in OnMouseUp.
            if (LastOver > -1 && LastOver < MyPages.Count && !MyPages[LastOver].PressClose)
            {
                MyPages[LastOver].OverClose = false;
                LastOver = -1;
                Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
            }

            base.OnMouseLeave();
        }

        /// <summary>Move mouse.</summary>
        public override void OnMouseMove(HCMouseEvent e)
        {
            Rendering = false;

            for (int i = 0; i < MyPages.Count; i++)
            {
                // Close buttons are tested before headers because each CloseBounds lies inside its
                // header's Bounds.
                if (MyPages[i].Visible && MyPages[i].CanClose && MyPages[i].CloseBounds.Contains(e.X, e.Y))
                {
                    Cursor = HCCursor.Hand;
                    // While a close button is held down, hovering another close button does not
                    // move LastOver.
                    if (LastOver == -1 || (LastOver > -1 && LastOver < MyPages.Count && !MyPages[LastOver].PressClose))
                    {
                        MyPages[i].OverClose = true;
                        if (LastOver != i)
                        {
                            LastOver = i;
                            Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
                        }
                    }
                    Rendering = true;
                    return;
                }

                if (MyPages[i].Bounds.Contains(e.X, e.Y))
                {
                    // The hand cursor appears only on headers that a click would select.
                    if (i != SelectedIndex)
                        Cursor = HCCursor.Hand;
                    else
                        Cursor = HCCursor.Arrow;
                    
                    Over = i;
                    // Moving onto a header body clears close-button hover unless a press is in
                    // progress.
                    if (LastOver > -1 && LastOver < MyPages.Count && !MyPages[LastOver].PressClose)
                    {
                        MyPages[LastOver].OverClose = false;
                        LastOver = -1;
                        Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight + 2));
                    }
                    Rendering = true;
                    return;
                }
            }

            // Outside every header, hover is cleared.
            Over = -1;
            Cursor = HCCursor.Arrow;
            Rendering = true;
        }

        /// <summary>The client area size changed.</summary>
        protected override void OnResize()
        {
            Rendering = false;
            // Page controls fill the area below a 4-pixel margin, the title row and the 3-pixel
            // band. With a PanelTitleHeight of 24, that means top 31 and height Height - 31. Only
            // visible pages are resized.
            for (int i = 0; i < MyPages.Count; i++)
                if (MyPages[i].Visible) MyPages[i].Control.Bounds = new HCRectangle(0, ArtTools.PanelTitleHeight + 7, Width, Height - ArtTools.PanelTitleHeight - 7);

            // The all-tabs button is a square of the title height, inset 2 pixels from the right
            // and top edges.
            MyAllTabs.Bounds = new HCRectangle(this.Width - 2 - ArtTools.PanelTitleHeight, 2, ArtTools.PanelTitleHeight, ArtTools.PanelTitleHeight);
            Rendering = true;
        }

        /// <summary>Draw the control.</summary>
        public override void OnRender(HCEvent e)
        {
            e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(FindForm()), 0, 0, this.Width, ArtTools.PanelTitleHeight + 4);

            if (MyPages.Count == 0)
            {
                e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(FindForm()), 0, ArtTools.PanelTitleHeight + 4, this.Width, Height - ArtTools.PanelTitleHeight - 4);
            }
            else
            {
                e.Graphics.FillFlatRectangle(ArtColors.PanelBrush, 0, ArtTools.PanelTitleHeight + 4, this.Width, 3);
            }

            HCTabPage Page;
            int Width = 0;
            int Position = 4;

            for (int i = 0; i < MyPages.Count; i++)
            {
                Page = MyPages[i];
                if (Page.Visible)
                {
                    // The header width is the bold text width plus 20. One PanelTitleHeight is
                    // added for a non-null Icon and another for a close button, and the result is
                    // clamped to 70..200. For example, text 50 with both and a height of 24 gives
                    // 118; text 20 alone gives 40, which becomes 70.
                    Width = (int)(e.Graphics.MeasureString((string)MyPages[i].Text, ArtTools.GetFontBold(ArtTools.TextHeight), 2000, ArtTools.SFormat).Width);
                    Width += 20;
                    if (MyPages[i].Icon != null) Width += ArtTools.PanelTitleHeight;
                    if (MyPages[i].CanClose) Width += ArtTools.PanelTitleHeight;
                    if (Width < 70) Width = 70;
                    if (Width > 200) Width = 200;
                    HCRectangle PageRectangle = new HCRectangle(Position, 4, Width, ArtTools.PanelTitleHeight);
                    // A header crossing the all-tabs button gets empty Bounds and CloseBounds, so
                    // it cannot be hit and OnMenuPress treats it as hidden. Positions only grow,
                    // so each later visible header also overflows.
                    if (PageRectangle.Right > MyAllTabs.Left - 2)
                    {
                        Page.Bounds = new HCRectangle();
                        Page.CloseBounds = new HCRectangle();
                    }
                    else
                    {
                        int IconWidth = 0;
                        int CloseWidth = 0;

                        if (i == MySelectedIndex)
                        {
                            // The selected header is one pixel taller and uses the band's brush,
                            // so it joins the content area.
                            e.Graphics.FillFlatRectangle(ArtColors.PanelBrush, new HCRectangle(PageRectangle.Left, PageRectangle.Top - 1, PageRectangle.Width, PageRectangle.Height + 1));
                            if (!MyPages[i].Icon.IsNone)
                            {
                                MyPages[i].Icon.Draw(e.Graphics, new HCRectangle(PageRectangle.Left + 2, PageRectangle.Top, PageRectangle.Height - 1, PageRectangle.Height - 1), ArtColors.DrawStyle());
                                IconWidth = PageRectangle.Height;
                            }
                            if (MyPages[i].CanClose)
                            {
                                // With a header height of 24, CloseSmall rounds 2.4 to 2. That
                                // gives a CloseBounds of (Right-24, Top+2, 20, 20) and a glyph of
                                // (Right-20, Top+6, 11, 11).
                                int CloseSmall = (int)Math.Round(PageRectangle.Height * 0.1);
                                MyPages[i].CloseBounds = new HCRectangle(PageRectangle.Right - PageRectangle.Height, PageRectangle.Top + CloseSmall, PageRectangle.Height - CloseSmall - CloseSmall, PageRectangle.Height - CloseSmall - CloseSmall);
                                HCRectangle CloseRectangle = new HCRectangle(PageRectangle.Right - PageRectangle.Height + CloseSmall + CloseSmall, PageRectangle.Top + CloseSmall * 3, PageRectangle.Height - (CloseSmall * 6) - 1, PageRectangle.Height - (CloseSmall * 6) - 1);
                                // Pressed takes precedence over hovered, and hovered over idle.
                                if (MyPages[i].PressClose)
                                {
                                    ArtTools.DrawButton(e.Graphics, MyPages[i].CloseBounds, PushButtonState.Press);
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.PressTextBrush, CloseRectangle);
                                }
                                else if (MyPages[i].OverClose)
                                {
                                    ArtTools.DrawButton(e.Graphics, MyPages[i].CloseBounds, PushButtonState.Normal);
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.OverTextBrush, CloseRectangle);
                                }
                                else
                                {
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.CurrentGUI.GetBrush(100), CloseRectangle);
                                }
                                CloseWidth = PageRectangle.Height;
                            }
                            ArtTools.DrawBoldTextInCenter(e.Graphics, (string)Page.Text, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(PageRectangle.Left + 10 + IconWidth, PageRectangle.Top, PageRectangle.Width - 20 - IconWidth - CloseWidth, PageRectangle.Height - 1));
                            e.Graphics.FillFlatRectangle(ArtColors.ShadowBrush, PageRectangle.Right, PageRectangle.Top + 2, 2, PageRectangle.Height - 2);
                        }
                        else
                        {
                            // An unselected header is shaded by hover first; otherwise shade 235
                            // is used when the form has no owner and 215 when it does.
                            if (Over == i)
                            {
                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.OverBrush, new HCRectangle(PageRectangle.Left, PageRectangle.Top + 1, PageRectangle.Width, PageRectangle.Height - 1));
                            }
                            else if (FindForm().Owner == null)
                            {
                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(235), new HCRectangle(PageRectangle.Left, PageRectangle.Top + 1, PageRectangle.Width, PageRectangle.Height - 1));
                            }
                            else
                            {
                                e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(215), new HCRectangle(PageRectangle.Left, PageRectangle.Top + 1, PageRectangle.Width, PageRectangle.Height - 1));
                            }
                            if (!MyPages[i].Icon.IsNone)
                            {
                                // Clipping is bracketed by SaveState and RestoreState so it does
                                // not affect later drawing.
                                e.Graphics.SaveState();
                                e.Graphics.ClipRectangle(new HCRectangle(PageRectangle.Left + 2, PageRectangle.Top + 2, PageRectangle.Height - 1, PageRectangle.Height - 3), GraphicsClipTypes.Intersect);
                                if (Over == i)
                                {
                                    MyPages[i].Icon.Draw(e.Graphics, new HCRectangle(PageRectangle.Left + 2, PageRectangle.Top + 2, PageRectangle.Height - 1, PageRectangle.Height - 1), ArtColors.DrawStyle(i == Over));
                                }
                                else
                                {
                                    MyPages[i].Icon.Draw(e.Graphics, new HCRectangle(PageRectangle.Left + 2, PageRectangle.Top + 2, PageRectangle.Height - 1, PageRectangle.Height - 1), ArtColors.DisabledDrawStyle(i == Over));
                                }
                                e.Graphics.RestoreState();
                                IconWidth = PageRectangle.Height;
                            }
                            if (MyPages[i].CanClose)
                            {
                                int CloseSmall = (int)Math.Round(PageRectangle.Height * 0.1);
                                MyPages[i].CloseBounds = new HCRectangle(PageRectangle.Right - PageRectangle.Height, PageRectangle.Top + CloseSmall, PageRectangle.Height - CloseSmall - CloseSmall, PageRectangle.Height - CloseSmall - CloseSmall);
                                HCRectangle CloseRectangle = new HCRectangle(PageRectangle.Right - PageRectangle.Height + CloseSmall + CloseSmall, PageRectangle.Top + CloseSmall * 3, PageRectangle.Height - (CloseSmall * 6) - 1, PageRectangle.Height - (CloseSmall * 6) - 1);
                                if (MyPages[i].PressClose)
                                {
                                    ArtTools.DrawButton(e.Graphics, MyPages[i].CloseBounds, PushButtonState.Press);
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.PressTextBrush, CloseRectangle);
                                }
                                else if (MyPages[i].OverClose)
                                {
                                    ArtTools.DrawButton(e.Graphics, MyPages[i].CloseBounds, PushButtonState.Normal);
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.OverTextBrush, CloseRectangle);
                                }
                                else if (Over == i)
                                {
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.OverTextBrush, CloseRectangle);
                                }
                                else
                                {
                                    SymbolHelper.Get(Symbols.Cancel).Draw(e.Graphics, ArtColors.CurrentGUI.GetBrush(160), CloseRectangle);
                                }
                                CloseWidth = PageRectangle.Height;
                            }
                            if (Over == i)
                            {
                                ArtTools.DrawBoldTextInCenter(e.Graphics, (string)Page.Text, ArtTools.TextHeight, ArtColors.OverTextBrush, new HCRectangle(PageRectangle.Left + 10 + IconWidth, PageRectangle.Top + 2, PageRectangle.Width - 20 - IconWidth - CloseWidth, PageRectangle.Height - 2));
                            }
                            else
                            {
                                ArtTools.DrawBoldTextInCenter(e.Graphics, (string)Page.Text, ArtTools.TextHeight, ArtColors.CurrentGUI.GetBrush(120), new HCRectangle(PageRectangle.Left + 10 + IconWidth, PageRectangle.Top + 2, PageRectangle.Width - 20 - IconWidth - CloseWidth, PageRectangle.Height - 2));
                            }
                            e.Graphics.FillFlatRectangle(ArtColors.LightShadowBrush, PageRectangle.Right, PageRectangle.Top + 2, 1, PageRectangle.Height - 2);
                        }

                        // The mouse handlers hit-test against these stored bounds until the next
                        // paint.
                        Page.Bounds = PageRectangle;
                    }

                    // Headers are separated by 5 pixels. Invisible pages take no space and keep
                    // their earlier Bounds.
                    Position += Width + 5;
                }
            }

            // The child controls, including the visible page and the all-tabs button, are painted
            // after the headers.
            base.OnRender(e);
        }
    }
    /// <summary>
    /// Mutable record for one tab. HCTab writes Bounds and CloseBounds during paint, OverClose and
    /// PressClose from mouse input, and LastFocus on selection changes. Pages with Visible false
    /// are skipped by layout, selection and the all-tabs menu.
    /// </summary>
    public class HCTabPage
    {
        /// <summary>Create a new tab page.</summary>
        /// <remarks>NewControl is a client control of the tab.</remarks>
        public HCTabPage(LangText NewText, string NewId, IDrawable NewIcon, bool NewCanClose, MultiTabControl NewControl)
        {
            this.CanClose = NewCanClose;
            this.Icon = NewIcon;
            this.Text = NewText;
            this.Id = NewId;
            this.Control = NewControl;
        }
        public LangText Text;
        public string Id;
        public MultiTabControl Control;
        public HCControl LastFocus;
        public HCRectangle Bounds;
        public HCRectangle CloseBounds;

        public IDrawable Icon = Drawable.None;
        public bool CanClose;
        public bool OverClose;
        public bool PressClose;

        public bool Visible = true;
    }
}
