/*
 * Implements a menu-bar style button that opens its own PopupMenu just below itself, anchored at
 * Height - 1, on a mouse click or the Return key. The mouse and key handlers set the hover and
 * pressed flags and call Invalidate, and OnRender reads those flags to choose pressed art, hover
 * art or a flat dialog fill. The localized caption is then drawn centered on top. A
 * language-change event refreshes the caption and help text and repaints.
 */
using SolbeRia.Art;
using SolbeRia.Languages;
using System;

namespace SolbeRia.Menus
{
    public class HCMenuButton : HCControl
    {
        // Properties
        LangText MyText;
        LangText MyHelp;
        String MyId;
        bool MyOver;
        bool MyPressed;

        // Locals
        PopupMenu MyMenu = new PopupMenu();

        public HCMenuButton()
        {
            IsSolid = true;
            Cursor = HCCursor.Hand;
            // The handler refreshes both Text and Help, so both should be assigned before the
            // language can change.
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
        }

        public override bool OnDoubleClick()
        {
            return true;
        }

        void CyratroSettings_OnLanguageChanged()
        {
            MyText.Refresh();
            MyHelp.Refresh();
            Invalidate();
        }

        public LangText Text
        {
            get
            {
                return MyText;
            }
            set
            {
                if (value != MyText)
                {
                    MyText = value;
                }
            }
        }
        public LangText Help
        {
            get
            {
                return MyHelp;
            }
            set
            {
                if (value != MyHelp)
                {
                    MyHelp = value;
                    // A tooltip is created only for non-empty help, so assigning empty help keeps
                    // any earlier tooltip.
                    if (!MyHelp.IsEmpty)
                    {
                        Tip = new HCTooltip(value);
                    }
                }
            }
        }
        public String Id
        {
            get
            {
                return MyId;
            }
            set
            {
                MyId = value;
            }
        }

        public PopupMenu Menu
        {
            get
            {
                return MyMenu;
            }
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
        public override void OnMouseDown(HCMouseEvent e)
        {
            Pressed = true;
            Invalidate();
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
            Pressed = false;
            // Rendering is off while ShowPopup runs and is turned back on after it returns.
            Rendering = false;
            Invalidate();

            // The menu opens only if the button is released inside its own bounds. For example,
            // with an 80x24 button, releasing at (90, 10) falls outside, so dragging off the
            // button cancels the click.
            if (new HCRectangle(0, 0, Width, Height).Contains(e.Location))
            {
                Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(0, Height - 1));
            }
            Rendering = true;
        }

        /// <summary>
        /// Open the menu.
        /// </summary>
        public void ShowMenu()
        {
            // Only this path hides other open popups before showing this menu.
            Controls.HostForm.HidePopups();
            Controls.HostForm.ShowPopup(MyMenu, this, new HCPoint(0, Height - 1));
        }

        bool Pressed
        {
            get
            {
                return MyPressed;
            }
            set
            {
                MyPressed = value;
            }
        }

        public override void OnKeyDown(HCKeyEvent e)
        {
            // Pressing Return shows the pressed look, and releasing it opens the menu, the same as
            // a mouse press and release.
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
                Pressed = false;
                Invalidate();
                Controls.HostForm.ShowPopup(Menu, this, new HCPoint(0, Height - 1));
            }
            base.OnKeyUp(e);
        }

        public override void OnRender(HCEvent e)
        {
            // Each side is one pixel smaller than the control, so an 80x24 button gives a 79x23
            // frame. With Gap at 0, the text rectangle r equals b.
            var b = new HCRectangle(0, 0, Width - 1, Height - 1);
            var r = new HCRectangle();
            int Gap = 0;

            var Ir = new HCRectangle(Gap, Gap, b.Width - Gap - Gap, b.Height - Gap - Gap);
            r = new HCRectangle(Ir.Left, Ir.Top, Ir.Width, Ir.Height);

            // A disabled button draws no background, only its caption with the disabled text
            // brush.
            if (Enabled == true)
            {
                if (Pressed == true)
                {
                    ArtTools.DrawButton(e.Graphics, b, PushButtonState.Pressed);
                }
                else if (MyOver == true)
                {
                    ArtTools.DrawButton(e.Graphics, b, PushButtonState.ControlOver);
                }
                else
                {
                    e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(FindForm()), b);
                }
            }
            if (!Text.IsEmpty)
            {
				// The caption is drawn at 90% of the standard text height.
				ArtTools.DrawTextInCenter(e.Graphics, (string)Text, ArtTools.TextHeight * 0.9f, ArtColors.GetControlTextBrush(MyOver, Focused, Pressed, !Enabled), r);
            }
        }
    }
}
