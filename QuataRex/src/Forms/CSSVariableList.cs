/*
 * Draws a header strip with a square menu button at its left and the control's text to the right
 * of it, and passes the button's show-menu request on to OnShowOtherEventsMenu subscribers.
 */
using System.Drawing;
using SolbeRia.Art;
using SolbeRia.Menus;
using SolbeRia;

namespace QuataRex.Forms
{
    // Header strip with a caption and a button that opens a menu
    // of other properties.
    public class CSSVariableList : HCControl
    {
        private PopupMenu MyOtherMenu;
        private QuataRex.Controls.PanelButton MyOtherEvents;

        public event BoolObjectObject OnShowOtherEventsMenu;

        public CSSVariableList()
            : base()
        {
            // Create the other events menu
            MyOtherMenu = new PopupMenu();

            MyOtherEvents = new QuataRex.Controls.PanelButton();

            ClipBounds = true;

            Controls.Add(MyOtherEvents);

            MyOtherEvents.Menu = MyOtherMenu;
            MyOtherEvents.OnShowMenu += MyOtherEvents_OnShowMenu;
            MyOtherEvents.Help = new SolbeRia.Languages.LangText("~OtherProperties");
            MyOtherEvents.Icon = new SolbeRia.Art.Drawable(Symbols.SusClause);
        }

        private bool MyOtherEvents_OnShowMenu(object Value1, object Value2)
        {
            // The button's first argument is replaced by this control; with no subscriber the
            // request returns false.
            if (OnShowOtherEventsMenu != null)
                return OnShowOtherEventsMenu(this, Value2);

            return false;
        }

        protected override void OnResize()
        {
            // The button is a square sized from Height with a 1-pixel inset: Height 24 gives a
            // 22x22 button at (1,1).
            MyOtherEvents.Bounds = new SolbeRia.Art.HCRectangle(1, 1, Height - 2, Height - 2);
        }

        public override void OnRender(HCEvent e)
        {
            ArtTools.Clear(e.Graphics, ArtColors.GetDialog(FindForm()), Controls);

            // Text starts just right of the button: Width 200 and Height 24 give a box at x 25,
            // width 174, height 22.
            ArtTools.DrawTextInCenterLeft(e.Graphics, Text, ArtTools.TextHeight * 0.9f, ArtColors.TextBrush,
                new SolbeRia.Art.HCRectangle(1 + Height, 1, Width - 2 - Height, Height - 2));

            base.OnRender(e);
        }
    }
}
