/*
 * Draws a header line made of the control's Text followed by its variable names in parentheses,
 * separated by commas, with a plus-icon button at the left and a gear-icon button at the right.
 * Each button opens its own popup menu. Requests to show those menus are passed on through
 * OnShowOtherEventsMenu and OnShowMenu, with this control as the sender. Both buttons are squares
 * sized from Height, and the text is placed after the left one.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Controls;
using SolbeRia.Menus;

namespace QuataRex.Forms
{
    public class ScriptVariableList: HCControl
    {
        string[] MyVariables;
        PanelButton MyFunctions, MyOtherEvents;
        PopupMenu MyFunctionMenu, MyOtherMenu;
        public event BoolObjectObject OnShowMenu, OnShowOtherEventsMenu;

        public ScriptVariableList()
        {
            MyFunctions = new PanelButton();
            MyOtherEvents = new PanelButton();


            MyFunctionMenu = new PopupMenu();
            MyOtherMenu = new PopupMenu();


            ClipBounds = true;
            Controls.Add(MyOtherEvents);
            MyOtherEvents.Menu = MyOtherMenu;
            MyOtherEvents.OnShowMenu += new BoolObjectObject(MyOtherEvents_OnShowMenu);
            MyOtherEvents.Help = new LangText("~ScriptOtherEvents");
            MyOtherEvents.Icon = new SolbeRia.Art.Drawable(Symbols.plus);

            Controls.Add(MyFunctions);
            MyFunctions.Menu = MyFunctionMenu;
            MyFunctions.OnShowMenu += new BoolObjectObject(MyFunctions_OnShowMenu);
            MyFunctions.Help = new LangText("~ScriptMyFunctions");
            MyFunctions.Icon = new SolbeRia.Art.Drawable(Symbols.gear);
        }

        /// <summary>
        /// Passes Value2 on but replaces the button with this control as sender; with no subscriber
        /// the menu request returns false.
        /// </summary>
        bool MyOtherEvents_OnShowMenu(object Value1, object Value2)
        {
            if (OnShowOtherEventsMenu != null)
                return OnShowOtherEventsMenu(this, Value2);
            return false;
        }

        bool MyFunctions_OnShowMenu(object Value1, object Value2)
        {
            if (OnShowMenu != null)
                return OnShowMenu(this, Value2);
            return false;
        }


        /// <summary>
        /// May be null, in which case OnRender draws only the Text and empty parentheses; the
        /// setter just stores the array.
        /// </summary>
        public string[] Variables
        {
            set { MyVariables = value; }
            get { return MyVariables; }
        }

        protected override void OnResize()
        {
            // For Height 20 and Width 200 each button is 18 by 18, the left at x 1 and the right
            // at x 178.
            MyOtherEvents.Bounds = new HCRectangle(1, 1, Height - 2, Height - 2);
            MyFunctions.Bounds = new HCRectangle(Width - 2 - Height, 1, Height - 2, Height - 2);
        }

        public override void OnRender(HCEvent e)
        {
            HCStringBuilder Variables = new HCStringBuilder();
            Variables.Append(Text + " ( ");


            ArtTools.Clear(e.Graphics, ArtColors.GetDialog(FindForm()), Controls);

            if (MyVariables != null)
            {
                int V;

                for (int i = 0; i < this.Variables.Length; i++)
                {
                    if (i > 0)
                        Variables.Append(", ");

                    // For an entry "name:key" the text up to and including the first colon is kept
                    // and only "key" is passed to Lang.Get; entries without a colon are added
                    // unchanged.
                    V = MyVariables[i].IndexOf(':');
                    if (V > -1)
                        Variables.Append(MyVariables[i].Substring(0, V + 1) + Lang.Get(MyVariables[i].Substring(V + 1)));
                    else
                        Variables.Append(MyVariables[i]);
                }
            }

            Variables.Append(" )");

            // Text starts at 1 + Height, just right of the left button, and is drawn at 0.9 of the
            // standard text height.
            ArtTools.DrawTextInCenterLeft(e.Graphics, Variables.ToString(), ArtTools.TextHeight * 0.9f, ArtColors.TextBrush, new HCRectangle(1 + Height, 1, Width - 2 - Height, Height - 2));
            base.OnRender(e);
        }
    }
}
