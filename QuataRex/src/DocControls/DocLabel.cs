/*
 * Draws a name and value pair as a single row. The bold title sits in a name column at least
 * DocTools.NameWidth wide, and the value follows in the normal font after a gap, mirrored for
 * right-to-left languages. Copy and Translation apply to whichever column the last click landed
 * in, judged by comparing LastClick.X with the name column width. When a menu is built, its
 * Translation item is kept in MyTran, and every menu request then shows or hides that item for the
 * clicked column.
 */
using QuataRex.DocHelp;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
    //*****************************************************************************
    //
    //	Class:			DocLabel
    //
    //!	\ingroup Control
    //
    //*****************************************************************************
    public class DocLabel : DocControl
    {
        private LangText MyTitle;
        private LangText MyValue;
        /// <summary>
        /// Translation item from the last built menu; it stays null when neither text was a '~'
        /// key.
        /// </summary>
        private HCMenuItem MyTran;


        //******************************************************
        //
        //	Function:	New
        //
        //*****************************************************
        public DocLabel(LangText NewTitle, LangText NewValue)
		{
            MyTitle = NewTitle;
            MyValue = NewValue;
            // Subscribes to language changes so the title is re-resolved on a switch.
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        //******************************************************
        //
        //	Function:	Language_OnLanguageChanged
        //	
        //	Description:	Fix the language
        //
        //*****************************************************
        private void CyratroSettings_OnLanguageChanged()
        {
            // Only the title is refreshed here; the value text is left as it is on a language
            // switch.
            MyTitle.Refresh();

        }

        //******************************************************
        //
        //	Function:	Title
        //	
        //	Description:	Get or set the Title
        //
        //*****************************************************
        public LangText Title
        {
            get
            {
                return MyTitle;
            }
            set
            {
                MyTitle = value;
            }
        }

        //******************************************************
        //
        //	Function:	Value
        //	
        //	Description:	Get or set the Value
        //
        //*****************************************************
        public LangText Value
        {
            get
            {
                return MyValue;
            }
            set
            {
                MyValue = value;
            }
        }
        //***************************************************
        //
        //	Function:		OnUpdateMenu
        //
        //	Description:	Update the menu
        //
        //**************************************************
        protected override void OnUpdateMenu(ref PopupMenu NewMenu)
        {
            //Ask for a new menu
            if (NewMenu == null)
            {
                //Add our new menu
                NewMenu = new PopupMenu();

                AddCopyMenu(NewMenu);
                // One Translation item is added if either the title or the value is a key. Which
                // text it applies to is decided per click below.
                if (MyTitle.Value.StartsWith("~") == true)
                {
                    MyTran = AddTranslationMenu(NewMenu);
                }
                else if (MyValue.Value.StartsWith("~") == true)
                {
                    MyTran = AddTranslationMenu(NewMenu);
                }
            }
            // Right-to-left puts the name column on the right, so a click left of Width -
            // NameWidth is on the value. In left-to-right, a click past NameWidth is on the value;
            // for example, with NameWidth 120 a click at X 150 targets the value.
            bool TitleLeft = CyratroSettings.LanguageRTL;
            bool Title = true;
            //If the string has a value, only show it if the click is within the name width
            if (TitleLeft == true && this.LastClick.X < this.Width - DocTools.NameWidth)
            {
                Title = false;
            }
            else if (TitleLeft == false && this.LastClick.X > DocTools.NameWidth)
            {
                Title = false;
            }
            // The item is shown only when the clicked text is a '~' key.
            if (MyTran != null)
            {
                if (Title == true)
                {
                    if (MyTitle.Value.StartsWith("~") == true)
                    {
                        MyTran.Visible = true;
                    }
                    else
                    {
                        MyTran.Visible = false;
                    }
                }
                else
                {
                    if (MyValue.Value.StartsWith("~") == true)
                    {
                        MyTran.Visible = true;
                    }
                    else
                    {
                        MyTran.Visible = false;
                    }
                }
            }
            //Call other functions
            base.OnUpdateMenu(ref NewMenu);
        }
        //***************************************************
        //
        //	Function:		OnMenuPress
        //
        //	Description:	Handle the menu being pressed
        //
        //**************************************************
        protected override void OnMenuPress(object NewMenu, string Value)
        {
            // Repeats the column test from OnUpdateMenu so the action targets the same text the
            // menu was shown for.
            bool TitleLeft = CyratroSettings.LanguageRTL;
            bool Title = true;
            //If the string has a value, only show it if the click is within the name width
            if (TitleLeft == true && this.LastClick.X < this.Width - DocTools.NameWidth)
            {
                Title = false;
            }
            else if (TitleLeft == false && this.LastClick.X > DocTools.NameWidth)
            {
                Title = false;
            }
            if (Value == "Translation")
            {
                if (Title == true)
                {
                    if (MyTitle.Value.StartsWith("~") == true)
                    {
                        // Translation is ignored when the clicked text is not a key.
                        DoTranslate(MyTitle.Value);
                    }
                }
                else if (MyValue.Value.StartsWith("~") == true)
                {
                    DoTranslate(MyValue.Value);
                }
            }
            else if (Value == "Copy")
            {
                if (Title == true)
                {
                    // Copy passes the clicked column's LangText itself.
                    DoCopy(MyTitle);
                }
                else
                {
                    DoCopy(MyValue);
                }
            }
        }
        //******************************************************
        //
        //	Function:	MeasureHeight
        //	
        //	Description:	Return the height
        //
        //*****************************************************
        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            HCFont TextBold = ArtTools.GetFontBold(DocTools.Text);
            HCFont Normal = ArtTools.GetFont(DocTools.Text);

            int X = 0;
            int Y = 0;

            // The title is measured in bold from X 0. The value then starts at the larger of the
            // title's end and NameWidth, plus a gap; for example, a 60 pixel title with NameWidth
            // 120 puts the value at 120 + Gap.
            HelpArt.MeasureText(Canvas, MyTitle.ToString(), TextBold, 0, MaxWidth, ref X, ref Y);
            if (X < DocTools.NameWidth)
            {
                X = DocTools.NameWidth;
            }
            X += DocTools.Gap;


            HelpArt.MeasureText(Canvas, MyValue.ToString(), Normal, 0, MaxWidth, ref X, ref Y);

            // One text line height is added to the top of the last line, followed by a trailing
            // gap.
            Y += DocTools.Text;

            Y += DocTools.Gap;
            if (Print) { PrintHeight = Y; }
            return Y;
        }

        //******************************************************
        //
        //	Function:	OnRenderDoc
        //	
        //	Description:	Handle this event
        //
        //*****************************************************
        public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
            HCFont TextBold = ArtTools.GetFontBold(DocTools.Text);
            HCFont Normal = ArtTools.GetFont(DocTools.Text);

            bool RightLang = CyratroSettings.LanguageRTL;

            if (RightLang == true)
            {
                int X = MaxWidth;
                int Y = 0;

                HelpArt.DrawText(e.Graphics, this.Title.ToString(), TextBold, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
                // Right-to-left: the value column starts no further right than MaxWidth -
                // NameWidth, however short the title is.
                if (X > MaxWidth - DocTools.NameWidth)
                {
                    X = MaxWidth - DocTools.NameWidth;
                }
                X += DocTools.Gap;

                HelpArt.DrawText(e.Graphics, this.Value.ToString(), Normal, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
            }
            else
            {
                int X = 0;
                int Y = 0;

                // Left-to-right drawing follows the same steps as MeasureHeight: bold title from
                // 0, then the value at NameWidth or later, plus a gap.
                HelpArt.DrawText(e.Graphics, this.Title.ToString(), TextBold, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
                if (X < DocTools.NameWidth)
                {
                    X = DocTools.NameWidth;
                }
                X += DocTools.Gap;

                HelpArt.DrawText(e.Graphics, this.Value.ToString(), Normal, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
            }
        }
    }
}
