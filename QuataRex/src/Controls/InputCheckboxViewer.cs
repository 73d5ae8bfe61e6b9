/*
 * Shows one authored checkbox or option button, taking its starting checked state and text from
 * the InputCheckbox and reporting focus, blur, change and key events to the owner. Pointer
 * movement sets the hand cursor over the clickable area. OnMouseUp then needs both that cursor and
 * the MyOver flag set by OnMouseEnter before it toggles through Checked, which repaints and raises
 * OnChange. Drawing is handed to PNGRender.DrawCheckbox. This control's own pointer, key, focus
 * and check handling is skipped while the InputCheckbox is ReadOnly.
 */
using System;
using System.Linq;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;
using QuataRex.Utilities;

namespace QuataRex.Controls
{
    /// <summary>
    /// Viewer for a checkbox or option button; Option buttons in one OptionGroup are expected to be
    /// unchecked by the owner via UnCheck.
    /// </summary>
    public class InputCheckboxViewer : HCControl
    {
        private string MyScriptId;
        string MyContent;
        public event VObject OnFocus;
        public event VObject OnBlur;
        public event VObject OnChange;
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave, only when not ReadOnly. Together with
        /// the hand cursor it decides both whether a release toggles and whether the hover look is
        /// drawn.
        /// </summary>
        bool MyOver;
        public event VObjectInt OnKeyPressed;
        /// <summary>
        /// Starts from the authored Checked value. The Checked setter changes it and raises
        /// OnChange; UnCheck changes it silently.
        /// </summary>
        bool MyChecked;
        double MyZoomY = 1;
        HCColor MyBorderColor = HCColors.DarkGray;
        InputCheckbox MyInputCheckbox;
        /// <summary>
        /// Passed in at construction and only readable afterwards, through Scene.
        /// </summary>
        int MyScene;

        public InputCheckboxViewer(InputCheckbox NewInputCheckbox, int NewScene)
        {
            MyScene = NewScene;
            // Only focusable when the authored control wants focus or uses the native look.
            Selectable = NewInputCheckbox.UseFocus || NewInputCheckbox.UseNativeStyle;
            MyInputCheckbox = NewInputCheckbox;
            MyChecked = MyInputCheckbox.Checked;
            // Copied once, so a later Content assignment changes only this viewer's value, not the
            // InputCheckbox it was built from.
            MyContent = MyInputCheckbox.Content;
            // A tooltip is assigned only when there is tooltip text; with null or empty text no
            // Tip is set here.
            if (!string.IsNullOrEmpty(MyInputCheckbox.Tooltip))
            {
                Tip = new HCTooltip(new SolbeRia.Languages.LangText(MyInputCheckbox.Tooltip));
            }
        }

        /// <summary>
        /// Clears the check without raising OnChange and without repainting.
        /// </summary>
        public void UnCheck()
        {
            MyChecked = false;
        }

        public int Scene
        {
            get
            {
                return MyScene;
            }
        }
        public bool Option
        {
            get
            {
                return MyInputCheckbox.Option;
            }
        }
        public string OptionGroup
        {
            get
            {
                return MyInputCheckbox.OptionGroup;
            }
        }

        public string Content
        {
            get
            {
                return MyContent;
            }
            set
            {
                MyContent = value;
            }
        }

        public override void OnMouseEnter()
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                MyOver = true;
                Invalidate();
                // The base enter handler runs only for editable checkboxes; for ReadOnly ones the
                // enter is ignored entirely.
                base.OnMouseEnter();
            }
        }
        public override void OnMouseLeave()
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                MyOver = false;
                Invalidate();
                base.OnMouseLeave();
            }
        }

        public InputCheckbox InputCheckbox
        {
            get
            {
                return MyInputCheckbox;
            }
        }

        public override bool ProcessCmdKey(SolbeRia.Menus.ShortcutKey keyData)
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                // The key is copied before stripping modifiers so the caller's key object is not
                // changed.
                keyData = keyData.Duplicate();
                keyData.RemoveModifiers();
                // Only Enter and Escape are reported, as their Keys codes. Any other key, with its
                // modifiers removed, reaches default and is ignored here.
                switch (keyData.GetFirstKey())
                {
                    case Keys.Enter:
                        if ((!MyInputCheckbox.ReadOnly) && (OnKeyPressed != null))
                        {
                            OnKeyPressed(this, (int)Keys.Enter);
                        }
                        break;

                    case Keys.Escape:
                        if ((!MyInputCheckbox.ReadOnly) && (OnKeyPressed != null))
                        {
                            OnKeyPressed(this, (int)Keys.Escape);
                        }
                        break;

                    default:
                        break;
                }
            }
            // Always false, so the key continues through normal processing.
            return false;
        }

        public override void OnKeyPress(HCKeyEvent e)
        {
            if ((!MyInputCheckbox.ReadOnly) && (OnKeyPressed != null))
            {
                // Typed characters are forwarded as character codes. OnKeyPressed can therefore
                // carry either Keys values from ProcessCmdKey or char codes from here.
                OnKeyPressed(this, (int)e.KeyChar);
            }
        }

        protected override void OnLostFocus()
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                Invalidate();
                if (OnBlur != null)
                {
                    OnBlur(this);
                }
            }
        }
        protected override void OnGotFocus()
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                Invalidate();
                if (OnFocus != null)
                {
                    OnFocus(this);
                }
            }
        }

        public HCColor BorderColor
        {
            get
            {
                return MyBorderColor;
            }
            set
            {
                MyBorderColor = value;
            }
        }

        public double ZoomY
        {
            get { return MyZoomY; }
            set { MyZoomY = value; }
        }
        public string ScriptId
        {
            get { return MyScriptId; }
            set { MyScriptId = value; }
        }
        public override void OnMouseDown(HCMouseEvent e)
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                // Focus is taken on press so the focus look and OnFocus follow a click. The toggle
                // itself waits for OnMouseUp.
                Focus();
            }
            base.OnMouseDown(e);
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
            // The hand cursor is set only while the pointer is over the checkable area, so
            // releasing elsewhere does nothing.
            if ((!MyInputCheckbox.ReadOnly) && MyOver && (Cursor == HCCursor.Hand))
            {
                // An option button can be checked by clicking but not unchecked; a plain checkbox
                // toggles.
                if ((!Option) || (!Checked))
                {
                    // Assigning through the property repeats the ReadOnly and change tests,
                    // repaints, and raises OnChange.
                    Checked = !Checked;
                }
            }
            base.OnMouseUp(e);
        }
        public bool Checked
        {
            get
            {
                return MyChecked;
            }
            set
            {
                // ReadOnly blocks every change; OnChange fires only on a real change.
                if ((!MyInputCheckbox.ReadOnly) && (MyChecked != value))
                {
                    MyChecked = value;
                    Invalidate();
                    // Handlers run after the new value is stored, so reading Checked inside
                    // OnChange gives the new state.
                    if (OnChange != null)
                    {
                        OnChange(this);
                    }
                }
            }
        }
        public override void OnMouseMove(HCMouseEvent e)
        {
            if (!MyInputCheckbox.ReadOnly)
            {
                HCRectangle Box = new HCRectangle(0, 0, Width, Height);
                if (MyInputCheckbox.UseNativeStyle)
                {
                    // Native style makes only a centred 15-pixel square clickable; e.g. a 40x25
                    // control hits from (12,5) to (27,20).
                    int S = 15;
                    // Integer division rounds the offset down. For example, a 40-pixel width gives
                    // (40 - 15) / 2 = 12.
                    Box = new HCRectangle(Box.Left + (Box.Width - S) / 2, Box.Top + (Box.Height - S) / 2, S, S);
                }
                if (Box.Contains(e.X, e.Y))
                {
                    Cursor = HCCursor.Hand;
                }
                else
                {
                    Cursor = HCCursor.Normal;
                }
            }
            // The base handler runs even when ReadOnly, though the cursor is then left unchanged.
            base.OnMouseMove(e);
        }
        public override void OnRender(HCEvent e)
        {
            // The hover flag uses the same MyOver-and-hand-cursor test as OnMouseUp, so the
            // highlight shows only where a release would toggle. Focused is passed in so the focus
            // look follows OnGotFocus and OnLostFocus.
            PNGRender.DrawCheckbox(e.Graphics, MyInputCheckbox, new HCRectangle(0, 0, Width, Height), 1, 1, Checked, (MyOver && (Cursor == HCCursor.Hand)), Focused, false);
        }
    }
}
