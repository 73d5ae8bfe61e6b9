/*
 * Represents one menu entry as a help page item: localized text, an icon, an index, a selected
 * flag and a version range. Every constructor subscribes to CyratroSettings.OnLanguageChanged,
 * which re-reads the text from the current language. Search support works only on that text.
 * Clicking, measuring and rendering do nothing, and Height and PrintHeight stay 0.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpMenuItemData : IHelpPageItem
    {
        private IDrawable MyImage = Drawable.None;
        private readonly System.Version MyMaxVersion = new System.Version(int.MaxValue, 0);
        private readonly int MyPrintHeight;
        private readonly bool MySelected;
        private LangText MyText;
        private readonly System.Version MyVersion = new System.Version(1, 0);
        private readonly int MyHeight;

        private readonly int MyIndex;

        public HelpMenuItemData()
        {
            // This constructor leaves MyText unset until Text is set; a LangText without a key
            // stays empty when a language change refreshes it.
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        /// <summary>
        /// Shared by all three constructors; it refreshes the same LangText that Text and search
        /// use.
        /// </summary>
        private void CyratroSettings_OnLanguageChanged() => MyText.Refresh();

        /// <summary>
        /// Builds an entry in code from an icon and an already-built text, leaving the index at 0,
        /// the versions at their defaults and the entry unselected.
        /// </summary>
        public HelpMenuItemData(IDrawable NewIcon, LangText NewText)
        {
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
            MyText = NewText;
            MyImage = NewIcon;
        }

        public HelpMenuItemData(XmlNode N)
        {
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
            if (N["index"] is not null)
            {
                MyIndex = Tools.ToInt(N["index"].Value);
            }

            if (N["selected"] is not null)
            {
                MySelected = Convert.ToBoolean(N["selected"].Value);
            }

            if (N["maxversion"] is not null)
            {
                // Version strings need at least major and minor parts; "3" alone throws
                // ArgumentException.
                MyMaxVersion = new System.Version(N["maxversion"].Value);
            }

            if (N["version"] is not null)
            {
                MyVersion = new System.Version(N["version"].Value);
            }

            if (N["text"] is not null)
            {
                MyText = new LangText(N["text"].Value);
            }


            // The icon comes from the node's inner text rather than from an attribute;
            // Drawable.None stays in place only if this line is never reached.
            MyImage = Drawable.Parse(N.InnerText);
        }

        public bool Selected => MySelected;
        public int Index => MyIndex;

        public void GetSearchWords(Dictionary<string, int> NewWords)
        {
            // The cast turns the LangText into its current-language string before HelpData splits
            // it into words.
            HelpData.ParseSearchWords(NewWords, (string)MyText);
        }

        /// <summary>
        /// Only the item text is lowercased, so search words must already be lower case: "Open
        /// File" matches "file" but not "File". A null text or an empty word list gives false.
        /// </summary>
        public bool Contains(List<string> Words)
        {
            for (int i = 0; i < Words.Count; i++)
            {
                if (MyText.Text is not null && Tools.StringToLower(MyText.Text).IndexOf(Words[i]) > -1)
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

        public LangText Text
        {
            get => MyText;
            set => MyText = value;
        }

        public IDrawable Icon
        {
            get => MyImage;
            set => MyImage = value;
        }

        public void Refresh() => MyText.Refresh();


        /// <summary>
        /// Puts a CR-LF before the text, so "Save" gives "\r\nSave".
        /// </summary>
        public string BasicText
        {
            get
            {
                HCStringBuilder S = new HCStringBuilder();
                S.Append("\r\n" + (string)MyText);
                return S.ToString();
            }
        }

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
