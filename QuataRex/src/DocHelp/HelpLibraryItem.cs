/*
 * Holds the settings of one library entry read from XML attributes. Each attribute keeps its
 * default when absent: index 1, type "Button", button shown, not selected and not ticked, with no
 * text or color. A "Menu" child becomes the entry's HelpMenuData. Values are exposed only through
 * read-only properties.
 */
using System;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpLibraryItem
    {
        private readonly int MyIndex = 1;
        private readonly HelpMenuData MyMenu;
        private readonly bool MySelected;
        private readonly bool MyShowButton = true;
        private readonly string MyType = "Button";
        private string MyColor;
        private string MyText;
        private bool MyTick;

        public HelpLibraryItem(XmlNode N)
        {
            if (N["selected"] is not null)
            {
                // Convert.ToBoolean throws FormatException for anything but "true"/"false", so one
                // malformed flag stops the whole item from loading.
                MySelected = Convert.ToBoolean(N["selected"].Value);
            }

            if (N["showbutton"] is not null)
            {
                MyShowButton = Convert.ToBoolean(N["showbutton"].Value);
            }

            if (N["tick"] is not null)
            {
                MyTick = Convert.ToBoolean(N["tick"].Value);
            }

            if (N["index"] is not null)
            {
                MyIndex = Tools.ToInt(N["index"].Value);
            }

            if (N["type"] is not null)
            {
                MyType = N["type"].Value;
            }

            if (N["text"] is not null)
            {
                MyText = N["text"].Value;
            }

            if (N["color"] is not null)
            {
                MyColor = N["color"].Value;
            }

            // Each "Menu" child overwrites MyMenu, so with several the last one wins; with none,
            // Menu stays null and callers must allow for that.
            for (XmlNode X = N.FirstChild; X is not null; X = X.NextSibling)
            {
                if (X.Name == "Menu")
                {
                    MyMenu = new HelpMenuData(X);
                }
            }
        }

        public HelpMenuData Menu => MyMenu;
        public int Index => MyIndex;
        public bool Selected => MySelected;
        public bool Tick => MyTick;
        public bool ShowButton => MyShowButton;
        public string Color => MyColor;
        public string Text => MyText;
        public string Type => MyType;
    }
}
