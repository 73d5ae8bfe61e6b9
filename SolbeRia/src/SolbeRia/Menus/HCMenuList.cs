/*
 * Drives a vertical popup menu whose rows are the visible items of an ordered list, each row
 * ArtTools.MenuItemHeight tall. Mouse hover, clicks, letter keys, arrow, Home and End keys and
 * named shortcuts all move three shared indices (hovered, pressed, selected) into that list, and
 * rendering reads them to pick each row's look. A 300 ms timer, restarted on every mouse move,
 * opens a hovered item's submenu once the pointer rests. Activation runs through ShowSubMenu,
 * which either opens a child popup placed beside the selected row or hides all popups and calls
 * the item's click handler.
 */
using System;
using System.Collections.Generic;

using SolbeRia.Art;

namespace SolbeRia.Menus
{
    public class HCMenuList : HCControl, IPopupControlList, IKeyControl
    {
        /// <summary>
        /// Items in insertion order; hidden items keep their index, so every index field below
        /// counts hidden items too, while screen rows count only visible ones.
        /// </summary>
        private List<HCMenuItem> MyItems;
        /// <summary>
        /// Index of the item under the mouse, or -1 when the pointer is over no enabled row or
        /// keyboard navigation took over.
        /// </summary>
        private int MyOver;
        /// <summary>
        /// Index drawn in the pressed state between a press (mouse down or Return down) and its
        /// release; -1 when nothing is pressed.
        /// </summary>
        private int MyPress;
        private HCSafeTimer MyTimer;
        /// <summary>
        /// Selected item index, -1 for none. The Select* helpers and GetSelectionBox write this
        /// field directly, so only the CurrentSelected setter raises OnSelectionChanged.
        /// </summary>
        private int MyCurrentSelected;
        
        public event VFloat OnMouseWheelChanged;
        public event VString OnSelect;
        public event VObject OnSelectionChanged;

        public HCMenuList()
        {
            MyItems = new List<HCMenuItem>();
            IsSolid = true;
            Cursor = HCCursor.Hand;
            Selectable = true;
            MyOver = -1;
            MyPress = -1;
            MyCurrentSelected = -1;
            AllowWheel = true;
        }

        public void Clear()
        {
            MyItems.Clear();
        }

        public int Count
        {
            get
            {
                return MyItems.Count;
            }
        }
        
        public int CurrentSelected
        {
            get
            {
                return MyCurrentSelected;
            }
            set
            {
                // The event fires only on a real change, so reassigning the same index stays
                // silent.
                if (MyCurrentSelected != value)
                {
                    MyCurrentSelected = value;
                    if (OnSelectionChanged != null)
                    {
                        OnSelectionChanged(this);
                    }
                }
            }
        }

        private bool IsItemVisible(HCMenuItem Item)
        {
            // Pro items show only while Keyboard.F5 is true. Visibility is recomputed on each
            // call, so row positions can shift between calls as that key changes.
            return Item.Visible && (!Item.Pro || Keyboard.F5);
        }

        /// <summary>
        /// Scans from index 0 for the first visible, enabled item, stopping on reaching the current
        /// selection, so it returns false when the current item is already the first eligible one.
        /// With nothing selected (-1) it scans once and gives up at the end rather than wrapping.
        /// </summary>
        private bool SelectHome()
        {
            int TC = 0;
            while (TC != MyCurrentSelected && TC < MyItems.Count)
            {
                if (IsItemVisible(MyItems[TC]) && MyItems[TC].Enabled)
                {
                    MyCurrentSelected = TC;
                    return true;
                }

                TC++;
                if (TC == MyItems.Count)
                {
                    if (MyCurrentSelected < 0) break;
                    TC = 0;
                }
            }
            return false;
        }

        private bool SelectNext()
        {
            // Starts just after the current item and wraps at the end. Example with 4 items,
            // current 3 and item 0 disabled: TC becomes 4, resets to 0, skips it and selects 1.
            int TC = MyCurrentSelected + 1;
            if (TC == MyItems.Count)
            {
                TC = 0;
            }
            // Allows a single wrap; on the second pass past the end the loop breaks, which ends
            // the scan even when TC can never equal MyCurrentSelected, for example when it is -1.
            bool Half = false;
            while (TC != MyCurrentSelected)
            {
                if (TC >= 0 && TC < MyItems.Count)
                {
                    if (IsItemVisible(MyItems[TC]) && MyItems[TC].Enabled)
                    {
                        MyCurrentSelected = TC;
                        return true;
                    }
                }

                TC++;
                if (TC >= MyItems.Count)
                {
                    TC = 0;
                    if (Half) break;
                    Half = true;
                }
            }
            return false;
        }

        private bool SelectPrevious()
        {
            // Moves backward from the item before the current one, wrapping to the last item; with
            // -1 selected the scan starts at the end and stops at index 0.
            int TC = MyCurrentSelected - 1;
            if (TC<0)
            {
                TC = MyItems.Count - 1;
            }
            while (TC != MyCurrentSelected)
            {
                if (IsItemVisible(MyItems[TC]) && MyItems[TC].Enabled)
                {
                    MyCurrentSelected = TC;
                    return true;
                }

                TC--;
                if (TC == -1)
                {
                    if (MyCurrentSelected < 0) break;
                    TC = MyItems.Count - 1;
                }
            }
            return false;
        }

        private bool SelectEnd()
        {
            // Searches upward from the last item and stops at the current selection, returning
            // false when the current item is already the last eligible one.
            int TC = MyItems.Count-1;
            while (TC != MyCurrentSelected)
            {
                if (IsItemVisible(MyItems[TC]) && MyItems[TC].Enabled)
                {
                    MyCurrentSelected = TC;
                    return true;
                }

                TC--;
                if (TC == -1)
                {
                    if (MyCurrentSelected < 0) break;
                    TC = MyItems.Count - 1;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the selected row's rectangle in this control's coordinates. It first clamps the
        /// selection into range and steps back over hidden items, without going below 0.
        /// </summary>
        public HCRectangle GetSelectionBox()
        {
            int C = 0;
            if (MyCurrentSelected >= MyItems.Count)
            {
                MyCurrentSelected = MyItems.Count - 1;
            }
            while(MyCurrentSelected>0&&!IsItemVisible(MyItems[MyCurrentSelected]))
            {
                MyCurrentSelected--;
            }
            // Converts the item index to a row by counting visible items before it. Example: items
            // 0 hidden, 1 and 2 visible, 2 selected gives C = 1, so the box starts one row height
            // down.
            for (int TC = 0; TC < CurrentSelected; TC++)
            {
                if (IsItemVisible(MyItems[TC]))
                {
                    C++;
                }
            }
            return new HCRectangle(0, ArtTools.MenuItemHeight * C, Width, ArtTools.MenuItemHeight);
        }

        public override void OnMouseEnter()
        {
            if (MyTimer == null)
            {
                // Starts the hover timer on entry; OnMouseMove restarts or recreates it, and
                // OnMouseLeave disposes it through Stop.
                MyTimer = new HCSafeTimer(OnTick, 300, 300);
            }
        }

        public override void OnMouseLeave()
        {
            // Clears hover and press so no row stays highlighted after the pointer leaves.
            MyOver = -1;
            MyPress = -1;
            Invalidate();
            Stop();
        }

        /// <summary>
        /// Timer callback that may run off the UI thread, so it marshals TSTick through Invoke.
        /// Exceptions are discarded so a failing tick does not escape the timer.
        /// </summary>
        private void OnTick(object State)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new VEmpty(TSTick));
                }
                else
                {
                    TSTick();
                }
            }
            catch { }
        }

        private void TSTick()
        {
            // Acts only when the pointer rests on an enabled row; otherwise the timer keeps
            // ticking.
            if (MyOver > -1 && MyOver < MyItems.Count)
            {
                HCMenuItem Item = MyItems[MyOver];
                if (IsItemVisible(Item) && Item.Enabled && Item.IsSubMenu)
                {
                    // Closes any deeper popups before opening this item's submenu, so only one
                    // child chain stays open.
                    Controls.HostForm.HidePopupsAfter(this);
                    ShowSubMenu(MyOver);

                }
                else if (MyCurrentSelected != MyOver)
                {
                    // Resting on a plain item other than the selected one closes submenus opened
                    // from the selected item.
                    Controls.HostForm.HidePopupsAfter(this);
                }
                Stop();
            }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            // Pressing over a disabled or empty area stores -1, and the matching mouse up then
            // does nothing.
            MyPress = MyOver;
            Invalidate();
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            if (MyPress != -1)
            {
                // Release commits the pressed item as the selection, raising OnSelectionChanged,
                // then activates it.
                CurrentSelected = MyPress;
                MyPress = -1;
                ShowSubMenu(CurrentSelected); 
            }
        }

        public override void OnMouseMove(HCMouseEvent e)
        {
            Rendering = false;
            // Row under the pointer; if MenuItemHeight were 20, Y = 45 gives row 2, which the loop
            // then maps back to an item index by skipping hidden items.
            int Over = e.Y / ArtTools.MenuItemHeight;
            int NewOver = -1;
            int C = 0;
            for (int TC = 0; TC < MyItems.Count; TC++)
            {
                if (IsItemVisible(MyItems[TC]))
                {
                    if (C == Over)
                    {
                        // A disabled item under the pointer leaves NewOver at -1, so it never
                        // highlights or opens.
                        if (!MyItems[TC].Enabled) break;
                        NewOver = TC;
                        break;
                    }
                    C++;
                }
            }
            if (MyTimer != null)
            {
                // Each move pushes the timer back another 300 ms, so a submenu opens only after
                // the pointer stops.
                MyTimer.Change(300, 300);
            }
            else
            {
                MyTimer = new HCSafeTimer(OnTick, 300, 300);
            }
            if (MyOver != NewOver)
            {
                MyOver = NewOver;
                Invalidate();
            }
            Rendering = true;
        }

        public void AddItem(HCMenuItem NewItem)
        {
            MyItems.Add(NewItem);
        }

        public override bool ProcessCmdKey(ShortcutKey keyData)
        {
            // Letter keys jump to the first visible, enabled item whose text starts with the key's
            // name, such as "F" for Keys.F, scanning from the top, not from the current item.
            if (MyItems.Count > 0 && keyData.GetFirstKey() >= Keys.A && keyData.GetFirstKey() <= Keys.Z)
            {
                String lC = keyData.GetFirstKey().ToString();
                for (int TC = 0; TC < MyItems.Count; TC++)
                {
                    if (IsItemVisible(MyItems[TC]) && MyItems[TC].Enabled)
                    {
                        if (MyItems[TC].Text.Text.StartsWith(lC))
                        {
                            CurrentSelected = TC;
                            MyOver = -1;
                            Invalidate();
                            return true;
                        }
                    }
                }
            }

            // Navigation keys return true only when the selection actually moved; otherwise the
            // key is reported as unhandled.
            if (keyData.IsUp)
            {
                if (SelectPrevious())
                {
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsDown)
            {
                if (SelectNext())
                {
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsHome)
            {
                if (SelectHome())
                {
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsEnd)
            {
                if (SelectEnd())
                {
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsEscape)
            {
                Controls.HostForm.HidePopups();
                return true;
            }
            else if (keyData.IsLeft)
            {
                // Left closes the innermost popup, stepping back one menu level.
                Controls.HostForm.HideLastPopup();
                return true;
            }
            else if (keyData.IsRight)
            {
                // Right opens the selected item's submenu when it has one, and is reported handled
                // either way.
                if (CurrentSelected > -1 && CurrentSelected < MyItems.Count)
                {
                    HCMenuItem Item = MyItems[CurrentSelected];
                    if (IsItemVisible(Item) && Item.Enabled && Item.IsSubMenu)
                    {
                        ShowSubMenu(CurrentSelected);
                    }
                }
                return true;
            }
            return false;
        }

        public override void OnKeyDown(HCKeyEvent e)
        {
            // Return down only shows the selected row as pressed; OnKeyUp performs the activation.
            if (e.Key.IsReturn)
            {
                if (CurrentSelected > -1)
                {
                    MyPress = CurrentSelected;
                    MyOver = -1;
                    Invalidate();
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Activates the item at Index. Out-of-range indices, -1 included, are ignored, and
        /// OnSelect fires with the item's Id for submenus and commands alike.
        /// </summary>
        private void ShowSubMenu(int Index)
        {
            if (Index > -1 && Index < MyItems.Count)
            {
                HCMenuItem Item = MyItems[Index];
                MyPress = -1;
                if (Item.IsSubMenu)
                {
                    Invalidate();
                    CurrentSelected = Index;
                    // The row box is converted to host coordinates; the submenu gets the row
                    // rectangle plus an anchor 5 px inside its right edge and 1 px above its top.
                    HCRectangle NewRectangle = GetSelectionBox();
                    HCPoint NewPoint = PointToHost(NewRectangle.Location);
                    Item.ShowSubMenu(Controls.HostForm, new HCRectangle(NewPoint.X, NewPoint.Y, NewRectangle.Width, NewRectangle.Height), PointToHost(new HCPoint(NewRectangle.Right - 5, NewRectangle.Top - 1)));
                }
                else
                {
                    // A command item closes every popup before its handler runs.
                    Controls.HostForm.HidePopups();
                    if (Item.OnClick != null)
                    {
                        Item.OnClick(Item, Item.Id);
                    }
                }
                if (OnSelect != null)
                {
                    OnSelect(Item.Id);
                }
            }
        }

        /// <summary>
        /// Disposes the hover timer and clears the field so a later mouse move or enter creates a
        /// new one.
        /// </summary>
        public void Stop()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                // Completes the Return press begun in OnKeyDown; ShowSubMenu ignores a selection
                // of -1.
                ShowSubMenu(CurrentSelected);
            }
            base.OnKeyUp(e);
        }

        public override void OnRender(HCEvent e)
        {
            int C = 0;
            HCRectangle NewRectangle;
            for (int TC = 0; TC < MyItems.Count; TC++)
            {
                HCMenuItem Item = MyItems[TC];
                if (IsItemVisible(Item))
                {
                    // Rows are laid out by visible count C, matching the mapping in OnMouseMove
                    // and GetSelectionBox.
                    NewRectangle = new HCRectangle(0, C * ArtTools.MenuItemHeight, Width, ArtTools.MenuItemHeight);
                    // Rows outside the clip region are skipped, though C still advances so later
                    // rows keep their positions.
                    if (e.Clip.IntersectsWith(NewRectangle))
                    {
                        Item.Render(e.Graphics, NewRectangle, MyOver == TC, MyCurrentSelected == TC, MyPress == TC);
                    }
                    C++;
                }
            }
        }

        public int GetPreferredHeight(int NewWidth)
        {
            int C = 0;
            for (int TC = 0; TC < MyItems.Count; TC++)
            {
                if (IsItemVisible(MyItems[TC]))
                {
                    C++;
                }
            }
            // Height is one row per visible item, for example 5 visible items give 5 ×
            // MenuItemHeight.
            return ArtTools.MenuItemHeight * C;
        }

        public KeyControlTypes AllowedKeyTypes
        {
            get
            {
                return KeyControlTypes.Move;
            }
        }

        public override void OnMouseWheel(HCMouseEvent e)
        {
            if (OnMouseWheelChanged != null)
            {
                OnMouseWheelChanged(e.DeltaY);
            }
        }

        public HCMenuItem this[int Index]
        {
            get
            {
                return MyItems[Index];
            }
        }

        /// <summary>
        /// Named shortcut commands mirror the arrow keys, but the move commands return true even
        /// when the selection could not move; unknown names return false.
        /// </summary>
        public Boolean RunShortcut(String NewId)
        {
            switch (NewId)
            {
                case "MoveDown":
                    {
                        if (SelectNext())
                        {
                            MyOver = -1;
                            Invalidate();
                        }
                        return true;
                    }
                case "MoveUp":
                    {
                        if (SelectPrevious())
                        {
                            MyOver = -1;
                            Invalidate();
                        }
                        return true;
                    }
                case "MoveLeft":
                    {
                        Controls.HostForm.HideLastPopup();
                        return true;
                    }
                case "MoveRight":
                    {
                        if (CurrentSelected > -1 && CurrentSelected < MyItems.Count)
                        {
                            HCMenuItem Item = MyItems[CurrentSelected];
                            if (IsItemVisible(Item) && Item.Enabled && Item.IsSubMenu)
                            {
                                ShowSubMenu(CurrentSelected);
                            }
                        }
                        return true;
                    }
            }
            return false;
        }
    }
}
