/*
 * Represents a menu read from XML as a help page item holding an ordered list of HelpMenuItemData
 * entries. Its version range comes from the "version" and "maxversion" attributes, but Version is
 * raised to the highest version among its items. Search-word collection and search matching are
 * passed on to the items. Clicking, measuring and rendering do nothing, and Height and PrintHeight
 * stay 0.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpMenuData : IHelpPageItem
    {
        private readonly int MyHeight;
        private readonly List<HelpMenuItemData> MyItems = new List<HelpMenuItemData>();

        /// <summary>
        /// Defaults to the largest possible major number, so a menu without maxversion compares
        /// below almost no version.
        /// </summary>
        private readonly System.Version MyMaxVersion = new System.Version(int.MaxValue, 0);
        private readonly int MyPrintHeight;
        private readonly System.Version MyVersion = new System.Version(1, 0);
        /// <summary>
        /// X and Y default to -1 when no attribute is given and, unlike the other fields, can be
        /// reassigned after construction.
        /// </summary>
        private int MyX = -1;
        private int MyY = -1;

        /// <summary>
        /// Leaves an empty menu with version 1.0, the maximum-version default and X and Y at -1.
        /// </summary>
        public HelpMenuData()
        {
        }

        public HelpMenuData(XmlNode N)
        {
            if (N["maxversion"] is not null)
            {
                // System.Version needs at least "major.minor": "2" throws ArgumentException and
                // "2.x" throws FormatException, aborting construction.
                MyMaxVersion = new System.Version(N["maxversion"].Value);
            }

            if (N["version"] is not null)
            {
                MyVersion = new System.Version(N["version"].Value);
            }

            if (N["x"] is not null)
            {
                MyX = Tools.ToInt(N["x"].Value);
            }

            if (N["y"] is not null)
            {
                MyY = Tools.ToInt(N["y"].Value);
            }


            // Data
            for (XmlNode X = N.FirstChild; X is not null; X = X.NextSibling)
            {
                if (X.Name == "MenuItem")
                {
                    HelpMenuItemData Item = new HelpMenuItemData(X);
                    // Raises the menu's version to its newest item: a menu at 1.0 with items at
                    // 1.0 and 2.1 ends at 2.1, and an older item never lowers it.
                    if (Item.Version > MyVersion)
                    {
                        MyVersion = Item.Version;
                    }

                    MyItems.Add(Item);
                }
            }
        }

        public int Count => MyItems.Count;

        public HelpMenuItemData this[int Index] => MyItems[Index];

        public void GetSearchWords(Dictionary<string, int> NewWords)
        {
            for (int i = 0; i < MyItems.Count; i++)
            {
                MyItems[i].GetSearchWords(NewWords);
            }
        }

        /// <summary>
        /// Stops at the first item that matches; an empty menu or an empty word list returns false.
        /// </summary>
        public bool Contains(List<string> Words)
        {
            for (int i = 0; i < MyItems.Count; i++)
            {
                if (MyItems[i].Contains(Words))
                {
                    return true;
                }
            }

            return false;
        }

        public ClickableTypes Clickable => ClickableTypes.None;

        public bool Click(HCControl Parent, HCPoint P)
        {
            return false;
        }

        public System.Version Version => MyVersion;

        public System.Version MaxVersion => MyMaxVersion;


        public int X
        {
            get => MyX;

            set => MyX = value;
        }

        public int Y
        {
            get => MyY;

            set => MyY = value;
        }

        public void Refresh()
        {
        }

        public string BasicText => "";

        public int Height => MyHeight;

        public int PrintHeight => MyPrintHeight;

        public void Measure(HCGraphics Canvas, int Width, float Scale, bool Print)
        {
        }


        public void Render(HCGraphics Canvas, int Left, int Top, int Width, float Scale, bool Over, bool Pressed,
            bool Print, List<string> Search)
        {
        }
    }
}
