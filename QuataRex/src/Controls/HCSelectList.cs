/*
 * A popup list of language texts drawn as rows whose height comes from the font size. Three row
 * indices drive it, with -1 meaning none: MyOver follows the pointer, MyPress holds the row
 * between a press and its release, and CurrentSelected raises OnSelectionChanged when it changes.
 * Releasing the mouse on a pressed row selects it and raises OnSelect with the row's Value, and a
 * Return release raises OnSelect for the current row. A letter key jumps to the first row whose
 * text starts with that letter. Arrows, Home and End move the selection, Escape hides the host
 * form's popups, and RunShortcut offers the single-step moves by name.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

namespace QuataRex.Controls;

public class HCSelectList : HCControl, IPopupControlList, IKeyControl
{

    #region Variables

    #region Internal

    private LangText[] MyChoice = new LangText[0];

    private int MyOver = -1;
    private int MyPress = -1;

    private int MyCurrentSelected = -1;

    #endregion

    #region External

    private HCFont MyFont = new HCFont("Arial", 10);

    public event VFloat OnMouseWheelChanged;
    public event VString OnSelect;
    public event VObject OnSelectionChanged;

    #endregion

    #endregion

    #region Constructors

    public HCSelectList()
    {
        Cursor = HCCursor.Hand;
        Selectable = true;
        AllowWheel = true;
    }

    #endregion

    #region External

    public HCFont Font
    {
        get { return MyFont; }
        set
        {
            // The previous font is disposed on replacement, so the list owns whatever font it is
            // given.
            if (MyFont != null)
            {
                MyFont.Dispose();
            }
            MyFont = value;
        }
    }

    public int CurrentSelected
    {
        get { return MyCurrentSelected; }
        set
        {
            // No range check is done, and -1 stands for no selection.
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

    public HCRectangle GetSelectionBox()
    {
        // With no selection (-1) the box lies one row above the top.
        return new HCRectangle(0, ItemHeight * CurrentSelected, Width, ItemHeight);
    }

    #endregion

    #region Internal

    private int ItemHeight
    {
        // Row height is 1.5 times the font size, truncated; size 10 gives 15 pixels.
        get { return (int)(Font.Size * 1.5); }
    }

    #endregion

    #region Events

    public override void OnMouseLeave()
    {
        MyOver = -1;
        MyPress = -1;
        Invalidate();
    }

    public override void OnMouseDown(HCMouseEvent e)
    {
        // The press takes the hovered row; if the pointer is over no row, the press is -1 and the
        // release does nothing.
        MyPress = MyOver;
        Invalidate();
    }

    public override void OnMouseUp(HCMouseEvent e)
    {
        Rendering = false;
        if (MyPress != -1)
        {
            // The row is copied before MyPress is cleared, so OnSelect reports the row that was
            // pressed.
            int pressed = MyPress;
            CurrentSelected = pressed;
            MyPress = -1;
            Invalidate();
            if (OnSelect != null)
            {
                OnSelect(MyChoice[pressed].Value);
            }
        }
        Rendering = true;
    }

    public override void OnMouseMove(HCMouseEvent e)
    {
        Rendering = false;
        // Integer division maps Y to a row: Y=31 with 15-pixel rows gives row 2. Rows past the
        // last one become -1.
        int _Over = e.Y / ItemHeight;
        if (_Over >= MyChoice.Length)
        {
            _Over = -1;
        }
        if (MyOver != _Over)
        {
            MyOver = _Over;
            Invalidate();
        }
        Rendering = true;
    }

    public LangText[] Choice
    {
        set { MyChoice = value; }
        get { return MyChoice; }
    }

    public override bool ProcessCmdKey(ShortcutKey keyData)
    {
        if (Choice != null && Choice.Length > 0)
        {
            if (keyData.GetFirstKey() >= Keys.A && keyData.GetFirstKey() <= Keys.Z)
            {
                // The key's enum name is matched case-sensitively against each row's text, and the
                // first match wins, so repeating a letter keeps landing on the same row.
                string ts = keyData.GetFirstKey().ToString();
                for (int n = 0; n < Choice.Length; n++)
                {
                    if (Choice[n].Text != null && Choice[n].Text.StartsWith(ts))
                    {
                        CurrentSelected = n;
                        MyOver = -1;
                        Invalidate();
                        return true;
                    }
                }
            }
            // Each move returns true only when the selection actually changes; at an edge it
            // returns false. Down from -1 selects row 0, while Up from -1 does nothing.
            if (keyData.IsUp)
            {
                if (CurrentSelected > 0)
                {
                    CurrentSelected--;
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsDown)
            {
                if (CurrentSelected < Choice.Length - 1)
                {
                    CurrentSelected++;
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsHome)
            {
                if (CurrentSelected > 0)
                {
                    CurrentSelected = 0;
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsEnd)
            {
                if (CurrentSelected < Choice.Length - 1)
                {
                    CurrentSelected = Choice.Length - 1;
                    MyOver = -1;
                    Invalidate();
                    return true;
                }
            }
            else if (keyData.IsEscape == true)
            {
                Controls.HostForm.HidePopups();
                return true;
            }
        }

        return false;
    }

    public override void OnKeyDown(HCKeyEvent e)
    {
        // Return down shows the selected row as pressed; Return up then raises OnSelect for it and
        // ends the press.
        if (e.Key.IsReturn && CurrentSelected > -1)
        {
            MyPress = CurrentSelected;
            MyOver = -1;
            Invalidate();
        }
        base.OnKeyDown(e);
    }

    public override void OnKeyUp(HCKeyEvent e)
    {
        if (e.Key.IsReturn && CurrentSelected > -1)
        {
            if (OnSelect != null)
            {
                OnSelect(Choice[CurrentSelected].Value);
            }
            MyPress = -1;
        }
        base.OnKeyUp(e);
    }

    #endregion

    #region Render

    public override void OnRender(HCEvent e)
    {
        for (int n = 0; n < MyChoice.Length; n++)
        {
            HCRectangle rec = new HCRectangle(0, n * ItemHeight, Width, ItemHeight);

            // Only rows that meet the clip rectangle are redrawn.
            if (e.Clip.IntersectsWith(rec))
            {
                // Cell background:
                if (MyPress == n)
                {
                    ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(rec.Left, rec.Top, rec.Width, rec.Height), PushButtonState.Pressed);
                }
                else if (MyCurrentSelected == n)
                {
                    ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(rec.Left, rec.Top, rec.Width, rec.Height), PushButtonState.Focused);
                }
                else if (MyOver == n)
                {
                    ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(rec.Left, rec.Top, rec.Width, rec.Height), PushButtonState.Hot);
                }

                // Text is centred vertically: a 15-pixel row with 11.5-pixel text is offset by
                // round(1.75)=2.
                HCSizeD stringSize = e.Graphics.MeasureString(MyChoice[n].ToString(),
                    MyFont, rec.Width - 6, ArtTools.SFormat);
                e.Graphics.DrawString(MyChoice[n].ToString(), MyFont, ArtColors.GetTextBrush(MyOver == n || MyCurrentSelected == n, MyPress == n, false),
                    new HCRectangle(rec.Left + 3, rec.Top + (int)Math.Round((rec.Height - stringSize.Height) / 2d),
                        rec.Width - 6, rec.Height), ArtTools.SFormat);
            }
        }
    }

    public int GetPreferredHeight(int NewWidth)
    {
        // The preferred height ignores the width and is simply the row count times the row height.
        return ItemHeight * MyChoice.Length;
    }

    #region KeyControl

    public KeyControlTypes AllowedKeyTypes => KeyControlTypes.UpDown;

    #endregion

    #endregion

    /// <summary>
    /// The wheel delta is passed to the handler; the list itself does not scroll here.
    /// </summary>
    public override void OnMouseWheel(HCMouseEvent e)
    {
        if (OnMouseWheelChanged != null)
        {
            OnMouseWheelChanged(e.DeltaY);
        }
    }

    /// <summary>
    /// Known names return true even when the selection cannot move, unlike ProcessCmdKey; unknown
    /// names return false.
    /// </summary>
    public bool RunShortcut(string NewId)
    {
        switch (NewId)
        {
            case "MoveDown":
                if (CurrentSelected < Choice.Length - 1)
                {
                    CurrentSelected++;
                    MyOver = -1;
                    Invalidate();
                }
                break;
            case "MoveUp":
                if (CurrentSelected > 0)
                {
                    CurrentSelected--;
                    MyOver = -1;
                    Invalidate();
                }
                break;
            default:
                return false;
        }
        return true;
    }

}
