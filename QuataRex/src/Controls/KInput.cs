/*
 * Custom-drawn field for a code of at most twelve letters, shown as three boxes of four cells with
 * a dash bar between boxes. Keystrokes reach ProcessCmdKey, which moves the caret index Position,
 * overwrites letters through AddLetter or deletes on Backspace; the Text setter normalises any
 * pasted or assigned string. A timer toggles ShowHighlight so OnRender blinks the caret cell, and
 * each caret move calls ResetTimer to restart that cycle. Clipboard actions reach Cut, Copy and
 * Paste both from Control shortcuts and from a right-click popup whose items UpdateMenu shows or
 * hides.
 */
using System;
using System.Collections.Generic;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
    internal class KInput : HCControl
    {
        public event VObject OnTextChanged;
        public event VObject OnSubmit;
        /// <summary>
        /// Entered letters, uppercase and without dashes; never null and at most 12 characters
        /// long.
        /// </summary>
        private String Value;
        /// <summary>
        /// Caret cell index, kept between 0 and min(11, Value.Length). It never reaches 12, so the
        /// twelfth letter is typed by overwriting cell 11.
        /// </summary>
        private int Position;
        private HCSafeTimer MyTimer;
        /// <summary>
        /// True while the caret cell is drawn highlighted; each timer tick flips it.
        /// </summary>
        private Boolean ShowHighlight;
        private PopupMenu MyMenu;

        public KInput()
            : base()
        {
            Value = "";
            ShowHighlight = true;
            MyMenu = new PopupMenu();
            Selectable = true;
            Cursor = HCCursor.IBeam;
            // UpdateMenu reads these items back by index, so the order Cut, Copy, Paste must stay
            // in step with it.
            MyMenu.AddItem(new HCMenuItem("~Cut", "Cut", new Drawable(Icons.CUT), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.X)));
            MyMenu.AddItem(new HCMenuItem("~Copy", "Copy", new Drawable(Icons.COPY), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.C)));
            MyMenu.AddItem(new HCMenuItem("~Paste", "Paste", new Drawable(Icons.PASTE), new VObjectString(OnMenuPress), new ShortcutKey(Keys.Control, Keys.V)));
        }

        private void OnMenuPress(Object Sender, String NewId)
        {
            switch (NewId)
            {
                case "Cut":
                    Cut();
                    break;
                case "Copy":
                    Copy();
                    break;
                case "Paste":
                    Paste();
                    break;
            }
        }

        protected override void OnGotFocus()
        {
            ResetTimer();
            ShowHighlight = true;
            Invalidate();
        }

        private void ResetTimer()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            // Creating a new timer restarts both the first delay and the period of 700. After a
            // keystroke the caret therefore stays lit for a full interval before blinking resumes.
            MyTimer = new HCSafeTimer(OnTick, 700, 700);
        }

        protected override void OnLostFocus()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            Invalidate();
        }

        public override void Dispose()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Timer callback. When called off the UI thread it marshals TSTick through Invoke, which
        /// is skipped once the control is disposed. Any exception thrown here is caught and
        /// discarded.
        /// </summary>
        private void OnTick(Object State)
        {
            try
            {
                if (InvokeRequired)
                {
                    if (IsDisposed == false)
                    {
                        Invoke(new VEmpty(TSTick));
                    }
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
            ShowHighlight = !ShowHighlight;
            Invalidate();
        }

        private void Paste()
        {
            if (HCClipboard.ContainsText())
            {
                // Assigning through Text strips dashes, uppercases and truncates the clipboard
                // string. The whole value is replaced rather than inserted at the caret.
                Text = HCClipboard.GetText();
                if (OnTextChanged != null)
                {
                    OnTextChanged(this);
                }
            }
        }

        /// <summary>
        /// Inserts a dash after every fourth character within the first twelve: ABCDEFGHIJKL
        /// becomes ABCD-EFGH-IJKL and ABCDE becomes ABCD-E. The Text setter removes these dashes
        /// again when the string is pasted back.
        /// </summary>
        private String GetKeyText()
        {
            if (String.IsNullOrEmpty(Text))
            {
                return Text;
            }
            String RC = "";
            for (int i = 0; i < Text.Length; i++)
            {
                RC += Text[i];
                if ((i < 11) && ((i + 1) % 4 == 0))
                {
                    RC += "-";
                }
            }
            return RC;
        }

        private void Copy()
        {
            HCClipboard.SetText(GetKeyText());
        }

        private void Cut()
        {
            HCClipboard.SetText(GetKeyText());
            // Clearing through the setter also resets Position to 0 and repaints; OnTextChanged is
            // not raised here.
            Text = "";
        }

        public override Boolean ProcessCmdKey(ShortcutKey keyData)
        {
            System.Console.WriteLine(keyData.Key);
            // Repainting is suspended for the whole key handling, and every return path below
            // turns it back on.
            Rendering = false;
            keyData = keyData.Duplicate();
            if (keyData == ShortcutKey.ControlV)
            {
                Paste();
            }
            else if (keyData == ShortcutKey.ControlC)
            {
                Copy();
            }
            else if (keyData == ShortcutKey.ControlX)
            {
                Cut();
            }

            // Control combinations are consumed here even when they are not one of the three
            // clipboard shortcuts, so they never reach the letter cases.
            if (keyData.Contains(Keys.Control))
            {
                Rendering = true;
                return true;
            }
            // Shift is dropped so that Shift plus a letter maps to the same letter key. Letters
            // come out uppercase either way, because the key's enum name is used as the text.
            keyData.Remove(Keys.Shift);
            Keys Key = keyData.GetFirstKey();
            switch (Key)
            {
                case Keys.Right:
                    // The caret moves right only onto an existing letter or the empty slot just
                    // past the last one, and never beyond cell 11.
                    if (Position < Value.Length && Position < 11)
                    {
                        Position++;
                        ShowHighlight = true;
                        ResetTimer();
                        Invalidate();
                    }
                    Rendering = true;
                    return true;
                case Keys.Left:
                    if (Position > 0)
                    {
                        Position--;
                        ShowHighlight = true;
                        ResetTimer();
                        Invalidate();
                    }   
                    Rendering = true;
                    return true;
                case Keys.Home:
                    if (Position > 0)
                    {
                        Position = 0;
                        ShowHighlight = true;
                        ResetTimer();
                        Invalidate();
                    }
                    Rendering = true;
                    return true;
                case Keys.End:
                    if (Position < Value.Length && Position < 11)
                    {
                        // For example, with 5 letters End puts the caret on cell 5, the empty slot
                        // after them; with 12 letters it stops on cell 11, the last letter.
                        Position = System.Math.Min(11,Value.Length);
                        ShowHighlight = true;
                        ResetTimer();
                        Invalidate();
                    }
                    Rendering = true;
                    return true;
                case Keys.Back:
                    if (Position > 0)
                    {
                        // On a full 12-letter value with the caret on the last cell, Backspace
                        // deletes that letter and the caret stays: ABCDEFGHIJKL becomes
                        // ABCDEFGHIJK with Position 11. Otherwise it deletes the letter before the
                        // caret and moves left, so ABC with Position 3 becomes AB with Position 2.
                        if (Position == 11 && Value.Length == 12)
                        {
                            Value = Value.Substring(0, Position);
                        }
                        else
                        {
                            Value = Value.Substring(0, Position - 1) + Value.Substring(Position);
                            Position--;
                        }
                        ShowHighlight = true;
                        ResetTimer();
                        Invalidate();
                        if (OnTextChanged != null)
                        {
                            OnTextChanged(this);
                        }
                    }
                    Rendering = true;
                    return true;
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:
                    Key = keyData.GetFirstKey();
                    AddLetter(Key.ToString());
                    if (OnTextChanged != null)
                    {
                        OnTextChanged(this);
                    }
                    Rendering = true;
                    return true;
            }
            // Keys other than letters and the navigation keys above are reported as not handled.
            Rendering = true;
            return false;
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            // Return submits on key release; ProcessCmdKey does not handle it.
            if (e.Key.IsReturn)
            {
                if (OnSubmit != null)
                {
                    OnSubmit(this);
                }
            }
            base.OnKeyUp(e);
        }

        public String Text
        {
            get
            {
                return Value;
            }
            set
            {
                if (value == null)
                {
                    Value = "";
                }
                else
                {
                    // Dashes are removed before the length check, so a formatted ABCD-EFGH-IJKL
                    // counts as 12 letters and fits whole.
                    value = Tools.StringToUpper(value.Replace("-", "").Trim());
                    if (value.Length > 12)
                    {
                        value = value.Substring(0, 12);
                    }
                    Value = value;
                }
                // The caret ends after the last letter, or on cell 11 when all 12 are present.
                // Null or empty input leaves it on 0.
                Position = System.Math.Min(11,Value.Length);
                Invalidate();
            }
        }

        /// <summary>
        /// Overwrite editing: a letter inside the value replaces the one at the caret, while at the
        /// last letter or the empty slot after it the value is cut at the caret and the letter
        /// appended. For example, ABCD with Position 1 and X gives AXCD and Position 2; Position 3
        /// gives ABCX; Position 4 gives ABCDX.
        /// </summary>
        private void AddLetter(String Letter)
        {
            Rendering = false;
            if (Position < 12)
            {
                if (Position < (Value.Length - 1))
                {
                    Value = Value.Substring(0, Position) + Letter + Value.Substring(Position + 1);
                }
                else
                {
                    Value = Value.Substring(0, Position) + Letter;
                }
                // The caret stops at 11, so further letters keep overwriting cell 11.
                if (Position < 11)
                {
                    Position++;
                }
                ShowHighlight = true;
                ResetTimer();
                Invalidate();
                Rendering = true;
            }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            Tools.WriteLine(e.Button);
            if (e.Button == HCMouseButtons.Right)
            {
                Rendering = false;
                // Focus is taken before the menu opens, so the caret box is drawn highlighted
                // behind it.
                if (Focused == false)
                {
                    Focus();
                    Invalidate();
                }
                UpdateMenu();
                Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(e.X, e.Y));
                Rendering = true;
            }
            else
            {
                Focus();
            }
        }

        private void UpdateMenu()
        {
            // Cut and Copy (items 0 and 1) show only when text is present; Paste (item 2) shows
            // only when the clipboard holds text.
            String S = Text;
            if (String.IsNullOrEmpty(S))
            {
                MyMenu[0].Visible = false;
                MyMenu[1].Visible = false;
            }
            else
            {
                MyMenu[0].Visible = true;
                MyMenu[1].Visible = true;
            }
            Boolean ICanPaste = false;
            ICanPaste = HCClipboard.ContainsText();
            MyMenu[2].Visible = ICanPaste;
        }

        public override void OnRender(HCEvent e)
        {
            e.Graphics.RoughDrawing();
            // Gaps of three quarters of the height separate three equal boxes. For example, Width
            // 300 and Height 40 give EdgeSize 30 and EditWidth 80, with boxes at x 0, 110 and 220
            // and each gap holding a dash bar 15 wide and 4 high.
            int EdgeSize = (int)(Height * 0.75);
            int ItemWidth = 0;
            int EditWidth = (Width - EdgeSize - EdgeSize) / 3;
            HCRectangle EditBounds;
            HCRectangle EditItem;
            HCRectangle ItemText;
            // Box holding the caret: Position 0–3 is box 0, 4–7 is box 1 and 8–11 is box 2. While
            // focused it gets a highlight frame, even between blinks.
            int StartSection = (Position) / 4;
            int Section = 0;
            for (int j = 0; j < 3; j++)
            {
                EditBounds = new HCRectangle(j * (EditWidth + EdgeSize), 0, EditWidth, Height);
                if (Focused && j == StartSection)
                {
                    e.Graphics.FillRectangle(ArtColors.HighlightBrush, EditBounds);
                    e.Graphics.FillRectangle(ArtColors.InputBrush, EditBounds.Left + 2, EditBounds.Top + 2, EditBounds.Width - 4, EditBounds.Height - 4);
                }
                else
                {
                    e.Graphics.FillRectangle(ArtColors.InputBrush, EditBounds.Left + 2, EditBounds.Top + 2, EditBounds.Width - 4, EditBounds.Height - 4);
                }
                if (j < 2)
                {
                    e.Graphics.FillRectangle(ArtColors.TextBrush, EditBounds.Right + (EdgeSize / 4), EditBounds.Top + (EditBounds.Height / 2) - 2, EdgeSize / 2, 4);
                }
                ArtTools.FillCutout(e.Graphics, ArtColors.ShadowBrush, new HCRectangle(EditBounds.Left+2, EditBounds.Top+2, EditBounds.Width-4, EditBounds.Height-4));
                ItemText = new HCRectangle(EditBounds.Left + 5, EditBounds.Top + 5, EditBounds.Width - 11, EditBounds.Height - 11);
                // Each box's inner text area, inset 5 pixels, is split into four equal cells.
                // Section numbers the cells 0–11 across all boxes to match indexes into Value.
                ItemWidth = ItemText.Width / 4;
                e.Graphics.Smooth();
                for (int i = 0; i < 4; i++)
                {
                    Section = j * 4 + i;
                    EditItem = new HCRectangle(ItemText.X + i * ItemWidth, ItemText.Y, ItemWidth, ItemText.Height);
                    // The caret cell is filled with the highlight colour only during the lit phase
                    // of the blink; cells past the end of Value stay blank.
                    if (Focused && Section == Position && ShowHighlight)
                    {
                        e.Graphics.FillRectangle(ArtColors.HighlightBrush, EditItem);
                        if (Section < Value.Length)
                        {
                            ArtTools.DrawBoldTextInCenter(e.Graphics, Value[Section].ToString(), EditItem.Height * 0.9F,
                               ArtColors.HighlightTextBrush, EditItem);
                        }
                    }
                    else
                    {
                        if (Section < Value.Length)
                        {
                            // A disabled control draws its letters with CurrentGUI.GetBrush(128)
                            // instead of the input text brush.
                            if (Enabled)
                            {
                                ArtTools.DrawBoldTextInCenter(e.Graphics, Value[Section].ToString(), EditItem.Height * 0.9F,
                                    ArtColors.InputTextBrush, EditItem);
                            }
                            else
                            {
                                ArtTools.DrawBoldTextInCenter(e.Graphics, Value[Section].ToString(),
                                    EditItem.Height * 0.9F,
                                    ArtColors.CurrentGUI.GetBrush(128), EditItem);
                            }
                        }
                    }
                }
            }
            e.Graphics.Smooth();
        }
    }
}
