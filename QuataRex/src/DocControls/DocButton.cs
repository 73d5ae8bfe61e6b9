/*
 * Draws a clickable document button made of a symbol and a localized title. Its popup menu offers
 * Copy, and also Translation when the title is a '~' key. MeasureHeight works out the button's
 * width from the title and stores it, and OnRenderDoc reads that stored width to size the frame,
 * so a measure pass must come before each render for the frame to match the current title. The
 * constructor subscribes to the global language-changed event so the title text is refreshed on a
 * language switch. For right-to-left languages the layout is mirrored: the frame is right-aligned
 * and the symbol sits on the right.
 */
using QuataRex.DocHelp;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
using System.Collections.Generic;

namespace QuataRex.DocControls
{
    //*****************************************************************************
    //
    //Class:			DocButton
    //
    //!	\ingroup Control
    //
    //*****************************************************************************
    public class DocButton : DocControl
    {
        /// <summary>
        /// Symbol drawn before the title; it defaults to the OK symbol, but the constructor always
        /// replaces it with the symbol passed in.
        /// </summary>
        private Symbols Symbol = Symbols.OkButton;
        private LangText MyText;
        /// <summary>
        /// Pixel width of the button frame, set by MeasureHeight and read by OnRenderDoc; it stays
        /// zero until the first measure pass.
        /// </summary>
        private int ButtonWidth;
        //******************************************************
        //
        //	Function:	New
        //
        //*****************************************************
        public DocButton(Symbols NewSymbol, LangText NewTitle)
        {
            Symbol = NewSymbol;
            MyText = NewTitle;
            // Keeps the title in step with language switches through the refresh handler below.
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        //******************************************************
        //
        //	Function:	IsButton
        //
        //*****************************************************
        public override bool IsButton
        {
            get
            {
                // Always true, so code that checks this flag treats the control as a button.
                return (true);
            }
        }
        //******************************************************
        //
        //	Function:	DoClick
        //
        //*****************************************************
        protected override void DoClick()
        {
            //Call the default
            base.DoClick();
        }
        //******************************************************
        //
        //	Function:	Language_OnLanguageChanged
        //
        //*****************************************************
        private void CyratroSettings_OnLanguageChanged()
        {
            // Re-resolves the title for the new language; ButtonWidth is not recalculated here, so
            // the frame width changes only at the next MeasureHeight.
            MyText.Refresh();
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
                return MyText;
            }
            set
            {
                MyText = value;
            }
        }
        //***************************************************
        //
        //	Function:		OnUpdateMenu
        //
        //	Description:	Update the menu
        //
        //**************************************************
        protected override void OnUpdateMenu(ref SolbeRia.Menus.PopupMenu NewMenu)
        {
            //Ask for a new menu
            if (NewMenu == null)
            {
                //Add our new menu
                NewMenu = new SolbeRia.Menus.PopupMenu();

                // Copy is always offered; the menu is only built when the caller passes no
                // existing menu.
                AddCopyMenu(NewMenu);
                // A title value starting with '~' is a translation key, so Translation is offered
                // only in that case.
                if (MyText.Value.StartsWith("~"))
                {
                    AddTranslationMenu(NewMenu);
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
            if (Value == "Translation")
            {
                // Translation works on the raw key value, while Copy below copies the displayed
                // text from ToString.
                DoTranslate(MyText.Value);
            }
            else if (Value == "Copy")
            { 
                DoCopy(MyText.ToString());
            }
        }
        //******************************************************
        //
        //	Function:	MeasureHeight
        //
        //*****************************************************
        public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
            HCFont Normal = ArtTools.GetFont(DocTools.Text);
            // X starts past the left margin (Gap), the symbol (Text) and half a gap of spacing;
            // for example, Text 16 and Gap 8 give 16 + 4 + 8 = 28.
            int X = DocTools.Text + DocTools.Gap / 2 + DocTools.Gap;
            int Y = 0;

            HelpArt.MeasureText(Canvas, this.Title.ToString(), Normal, 0, MaxWidth, ref X, ref Y);
            // Adds a trailing margin after the measured title; the result is the full frame width
            // that OnRenderDoc uses.
            X += DocTools.Gap;
            ButtonWidth = X;

            // The measured Y is discarded here: the height is always one text line plus a gap
            // above and below, for example 16 + 8 + 8 = 32, whatever the title length.
            Y = DocTools.Text + DocTools.Gap + DocTools.Gap;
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
            bool RightLang = CyratroSettings.LanguageRTL;

            HCFont Normal = ArtTools.GetFont(DocTools.Text);

            // A single brush is used for both the symbol and the text; it reflects hover or focus,
            // pressed and disabled state.
            HCBrush CSky = ArtColors.GetTextBrush(Over || Focused, Press, Enabled == false);

            //Draw the button
            int X = 0;
            if (RightLang == true)
            {
                // Right-to-left languages right-align the frame within the control width.
                X = this.Width - ButtonWidth;
            }
            // The frame state is chosen in this order: pressed, then hover, then focused, then
            // normal. Only the first match is drawn.
            if (Press == true)
            {
                ArtTools.DrawButton(e.Graphics, new HCRectangle(X, 0, ButtonWidth, GetHeight(Print)), PushButtonState.Pressed);
            }
            else if (Over == true)
            {
                ArtTools.DrawButton(e.Graphics, new HCRectangle(X, 0, ButtonWidth, GetHeight(Print)), PushButtonState.ImageAboveHot);
            }
            else if (Focused == true)
            {
                ArtTools.DrawButton(e.Graphics, new HCRectangle(X, 0, ButtonWidth, GetHeight(Print)), PushButtonState.ImageAboveDefault);
            }
            else
            {
                ArtTools.DrawButton(e.Graphics, new HCRectangle(X, 0, ButtonWidth, GetHeight(Print)), PushButtonState.ImageAbove);
            }

            if (RightLang == true)
            {
                // Right-to-left: the symbol sits at the right edge and the title is drawn from its
                // left side. L is the top offset shared by the symbol and the text.
                int Z = MaxWidth - DocTools.Gap;
                int L = DocTools.Gap - 1;

                //Do the icon
                SymbolHelper.Get(Symbol).Draw(e.Graphics, CSky, new HCRectangle(MaxWidth - DocTools.Text, L, DocTools.Text, DocTools.Text));
                Z -= DocTools.Text + DocTools.Gap / 2;
                HelpArt.DrawText(e.Graphics, this.Title.ToString(), Normal, CSky, 0, MaxWidth, ref Z, ref L, Print, Search);
            }
            else
            {
                // Left-to-right: the symbol is at the left margin and the title follows after the
                // symbol plus half a gap, matching the start X used in MeasureHeight.
                int Z = DocTools.Gap;
                int L = DocTools.Gap - 1;

                SymbolHelper.Get(Symbol).Draw(e.Graphics, CSky,
                    new HCRectangle(Z, L, DocTools.Text, DocTools.Text));
                Z += DocTools.Text + DocTools.Gap / 2;
                HelpArt.DrawText(e.Graphics, this.Title.ToString(), Normal, CSky, 0, MaxWidth, ref Z, ref L, Print, Search);
            }
        }
    }
}
