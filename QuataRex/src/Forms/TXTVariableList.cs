/*
 * Draws the header strip above the TXTTab editor: a square button on the left opens a popup menu,
 * and the control's Text is drawn to its right. Before the menu opens, the button asks the
 * subscriber of OnShowOtherEventsMenu to fill it, and the subscriber's boolean result is passed
 * back to the button.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;
using SolbeRia.Languages;
using QuataRex.Controls;
using System.Drawing;

namespace QuataRex.Forms
{
    class TXTVariableList : HCControl
    {
        PopupMenu MyOtherMenu = new PopupMenu();
        PanelButton MyOtherEvents = new PanelButton();

        #region Custom events

        public event BoolObjectObject OnShowOtherEventsMenu;

        #endregion

        public TXTVariableList()
        {
            ClipBounds = true;
            Controls.Add(MyOtherEvents);

            MyOtherEvents.Menu = MyOtherMenu;
            MyOtherEvents.OnShowMenu += new BoolObjectObject(MyOtherEvents_OnShowMenu);
            MyOtherEvents.Help = new LangText("~OtherProperties");
            MyOtherEvents.Icon = new Drawable(Symbols.On);
        }

        private bool MyOtherEvents_OnShowMenu(object Value1, object Value2)
        {
            // With no subscriber this returns false; otherwise the menu in Value2 is forwarded
            // with this control as the sender.
            return OnShowOtherEventsMenu != null
                && OnShowOtherEventsMenu(this, Value2);
        }

        protected override void OnResize()
        {
            // The button is a square inset one pixel and sized by the strip height; OnRender
            // starts the text at Height + 1, just past it.
            MyOtherEvents.Bounds = new HCRectangle(1, 1, Height - 2, Height - 2);
        }

        public override void OnRender(HCEvent e)
        {
            ArtTools.Clear(e.Graphics, ArtColors.GetDialog(FindForm()), Controls);
            ArtTools.DrawTextInCenterLeft(e.Graphics, Text, (double)ArtTools.TextHeight * 0.9f  , ArtColors.TextBrush,
                new HCRectangle(Height + 1, 1, Width - 2 - Height, Height - 2));
            base.OnRender(e);
        }
                        
    }
}
