namespace QuataRex.Forms
{
    using System;
    using System.Collections.Generic;
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;
    using QuataRex.Controls;

    /// <summary>
    ///   Used to edit the phrases used by the software.
    /// </summary>
    public class LanguageTab : MultiTabControl
    {
        #region Private Variables

        /// <summary>
        ///   Button to reset the currently selected language to its default.
        /// </summary>
        private HCButton MyReset = new HCButton();

        /// <summary>
        ///   Error message to display.
        /// </summary>
        private string MyError;

        private string CurrentID = SoftwareSettings.GetString("LanguageEditorID", "About");
        private string LastID;
        private bool TransChanged;

        /// <summary>
        ///   Text box for the English translation.
        /// </summary>
        private HCTextBox MyEnglish = new HCTextBox();

        /// <summary>
        ///   Text box for the non-English translation.
        /// </summary>
        private HCTextBox MyTrans = new HCTextBox();

        /// <summary>
        ///   The phrases to choose from.
        /// </summary>
        private ScrollControl MyScrollPhrases = new ScrollControl(false);
        private PhraseViewer MyPhrases = new PhraseViewer();

        #endregion

        #region Constructors

        /// <summary>
        ///   Intializes a new instance of LanguageTab.
        /// </summary>
        public LanguageTab()
        {
            this.IsSolid = true;
            this.ClipBounds = true;

            this.Controls.Add(this.MyScrollPhrases);
            this.MyScrollPhrases.Control = this.MyPhrases;

            this.Controls.Add(this.MyTrans);
            this.Controls.Add(this.MyReset);
            this.Controls.Add(this.MyEnglish);
            this.MyEnglish.Multiline = true;
            this.MyEnglish.Height = 100;
            this.MyEnglish.ReadOnly = true;
            this.MyTrans.Multiline = true;
            this.MyTrans.Height = 100;

            // The editor offers to translate into the user's language: one with no words yet starts
            // from the US English words, so that the edits go to it and SaveTemp writes them.
            if (Array.IndexOf(Lang.GetLoaded(), CyratroSettings.Language) == -1) {
                Dictionary<string, Word> words = new Dictionary<string, Word>();
                foreach (string id in Lang.GetValues()) {
                    words.Add(id, new Word(id, Lang.GetWords(id, LanguageNames.USEnglish)));
                }
                Lang.Add(CyratroSettings.Language, words);
                Lang.Refresh();
            }

            this.MyPhrases.Refresh();

            this.DoStuff();

            // make sure events are wired
            this.MyTrans.TextChanged += new VObject(this.MyTrans_TextChanged);
            this.MyTrans.LostFocus += this.MyTrans_LostFocus;
            this.MyPhrases.OnShow += new VNestItem(this.MyPhrases_OnShow);
            this.MyReset.Click += new VObject(this.MyReset_Click);
            this.MyReset.Text = new LangText("~Reset");

            // listen to everything
            CyratroSettings.OnLanguageChanged += this.CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged += this.Art_OnInterfaceSizeChanged;
        }

        #endregion

        #region Events Handled

        private void MyTrans_LostFocus(object Value)
        {
            // Rebuilding the language is deferred until focus leaves the box, so it is not rebuilt
            // on every keystroke.
            if (this.TransChanged) {
                this.TransChanged = false;
                CyratroSettings.RefreshLanguage();
            }
        }

        /// <summary>
        ///   Set the UI accordingly at any time.
        /// </summary>
        private void DoStuff()
        {
            // The work runs only when the selection really moved, so repeated calls cost nothing.
            // Pending edits are pushed into the live language before switching.
            if (this.CurrentID != this.LastID) {
                if (this.TransChanged) {
                    this.TransChanged = false;
                    CyratroSettings.RefreshLanguage();
                }
                this.LastID = this.CurrentID;

                // highlight the phrase that's selected
                int i = this.MyPhrases.FindIndexFromText(this.CurrentID);
                if (i > -1) {
                    NestItem nest = this.MyPhrases.SelectNearest(i);
                    this.MyScrollPhrases.ShowBox(nest.Bounds);

                    // update the English text
                    this.MyEnglish.Text = Lang.GetWords(this.CurrentID, LanguageNames.USEnglish);

                    // update the existing text
                    this.MyTrans.Text = Lang.GetWords(this.CurrentID);
                }
                else {
                    // When the stored ID is not in the list, the first visible phrase is shown.
                    // CurrentID follows it, so edits save under the phrase that is displayed.
                    NestItem toSelect = this.MyPhrases.SelectFirst();
                    if (toSelect != null) {
                        this.CurrentID = toSelect.Text;
                        this.LastID = this.CurrentID;
                        this.MyScrollPhrases.ShowBox(toSelect.Bounds);
                        this.MyEnglish.Text = Lang.GetWords(toSelect.Text, LanguageNames.USEnglish);
                        this.MyTrans.Text = Lang.GetWords(toSelect.Text);
                    }
                    else {
                        this.MyEnglish.Text = string.Empty;
                        this.MyTrans.Text = string.Empty;
                    }
                }

                // The instructions are shown once. The flag is saved immediately so they are not
                // repeated on the next start.
                if (SoftwareSettings.GetBoolean("LanguageEditorShowOffer", true)) {
                    MessageForm.Show(
                        this,
                        Lang.Get("LanguageEditorInstructions") + "\r\n\r\n"
                        + Lang.Get("LanguageEditorOffer"),
                        Lang.Get("LanguageEditor"),
                        Icons.Information);
                    SoftwareSettings.SetBoolean("LanguageEditorShowOffer", false);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        ///   Called by searches to show a phrase.
        /// </summary>
        public void SetID(string NewId)
        {
            // don't rebuild the language because this
            // is a search and we lose push
            this.MyTrans.TextChanged -= this.MyTrans_TextChanged;
            this.MyPhrases.OnShow -= this.MyPhrases_OnShow;
            // Clears the filter first so the phrase being searched for is present in the list and
            // FindIndexFromText can locate it.
            this.MyPhrases.Search(string.Empty);

            this.CurrentID = NewId;
            this.DoStuff();

            this.MyPhrases.OnShow += this.MyPhrases_OnShow;
            this.MyTrans.TextChanged += this.MyTrans_TextChanged;
        }

        /// <summary>
        ///   A phrase was selected
        /// </summary>
        private void MyPhrases_OnShow(NestItem Item)
        {
            if (Item != null)
            {
                if (this.CurrentID != Item.Text) {
                    this.CurrentID = Item.Text;
                    SoftwareSettings.SetString("LanguageEditorID", this.CurrentID);
                    SoftwareSettings.Save();

                    // English can never be searched, it's English
                    this.MyEnglish.Text = Lang.GetWords(this.CurrentID, LanguageNames.USEnglish);

                    // Loading the stored translation must not count as an edit or be saved back.
                    this.MyTrans.TextChanged -= this.MyTrans_TextChanged;
                    this.MyTrans.Text = Lang.GetWords(this.CurrentID);
                    this.MyTrans.TextChanged += this.MyTrans_TextChanged;

                    this.MyScrollPhrases.ShowBox(Item.Bounds);
                }
            }
        }

        #endregion

        #region Handle List

        /// <summary>
        ///   Search for a phrase based on the ID or its contents.
        /// </summary>
        /// <param name="Query">
        ///   The phrase to search for.
        /// </param>
        /// <returns>
        ///   Always zero.
        /// </returns>
        public override int Search(string Query)
        {
            this.MyPhrases.Search(Query);

            // Clearing LastID forces DoStuff to reselect and reload, even when the current ID is
            // unchanged after the list was filtered.
            this.LastID = null;
            this.DoStuff();

            return 0;
        }

        #endregion

        #region Events

        private void Art_OnInterfaceSizeChanged()
        {
            this.OnResize();
        }

        private void CyratroSettings_OnLanguageChanged()
        {
            // Reloads the translation for the new language without treating it as an edit.
            this.MyTrans.TextChanged -= this.MyTrans_TextChanged;
            this.MyTrans.Text = Lang.GetWords(this.CurrentID);
            this.MyTrans.TextChanged += this.MyTrans_TextChanged;
        }

        /// <summary>
        ///   From Interface.
        /// </summary>
        private void MyReset_Click(object Value)
        {
            this.MyError = null;

            // change the textbox to the default
            this.MyTrans.Text = this.MyPhrases.GetOriginal(this.CurrentID, this.MyTrans.Text);

            // The direct call makes sure the reset text is checked, saved and marked changed, even
            // when the assignment raised no event.
            this.MyTrans_TextChanged(null);
            this.Invalidate();
        }

        /// <summary>
        ///   Event.
        /// </summary>
        private void MyTrans_TextChanged(object Value)
        {
            // The flag is set even when the edit is rejected, so the language is rebuilt on the
            // next focus loss or phrase change.
            this.TransChanged = true;

            // remember the previous error
            string tempError = this.MyError;

            // check for too few or too many variables
            if (this.CheckWords()) {
                // Placeholders are checked first, so an empty translation of a phrase with
                // variables reports the missing variable, not the empty-text error.
                if (string.IsNullOrEmpty(this.MyTrans.Text)) {
                    this.MyError = Lang.Get("ErrorLanguageEmpty");
                }
                else {
                    // no errors, so save the phrase
                    Lang.SetWords(this.CurrentID, this.MyTrans.Text);
                    this.MyError = null;
                }
            }

            // find out if the state of the phrase changed
            this.MyPhrases.Change(this.CurrentID);

            // display errors
            if (this.MyError != tempError) {
                this.Invalidate();
            }
        }

        #endregion

        /// <summary>
        ///   Check for changed variables in open-close braces.
        /// </summary>
        private bool CheckWords()
        {
            List<string> english = this.GetSkips(this.MyEnglish.Text);
            List<string> foreign = this.GetSkips(this.MyTrans.Text);

            // see which have identical skip words
            if (english.Count == foreign.Count) {
                // Walks both lists from the end so RemoveAt(i) and RemoveAt(j) never shift an
                // index still to be visited. Each English variable cancels at most one matching
                // translation variable, so duplicates must appear the same number of times on both
                // sides. For example, {0} {0} against {0} {1} leaves {0} and {1} behind.
                for (int i = english.Count - 1; i >= 0; i--) {
                    for (int j = foreign.Count - 1; j >= 0; j--) {
                        if (english[i] == foreign[j]) {
                            english.RemoveAt(i);
                            foreign.RemoveAt(j);
                            break;
                        }
                    }
                }
            }

            // After matching, any leftover entry means a variable was dropped, added or renamed.
            // When the counts differed from the start nothing was removed, so the first English
            // variable is reported, or the first translation variable if English has none.
            if (english.Count > 0 || foreign.Count > 0) {
                if (english.Count > 0) {
                    this.MyError = Lang.Get("ErrorLanguageVariable", english[0]);
                }
                else {
                    this.MyError = Lang.Get("ErrorLanguageVariable", foreign[0]);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        ///   Get all open-close braces.
        /// </summary>
        private List<string> GetSkips(string Text)
        {
            List<string> result = new List<string>();
            HCStringBuilder builder = new HCStringBuilder();
            char c;
            bool isRecording = false;

            for (int i = 0; i < Text.Length; i++) {
                c = Text[i];

                // A second '{' before a '}' does not clear the builder, so "{a{b}" yields "{ab}".
                // A '}' with no opening brace adds "{}".
                if (c == '{') {
                    isRecording = true;
                }
                else if (c == '}') {
                    // stop recording
                    isRecording = false;

                    // save the string
                    result.Add("{" + builder.ToString() + "}");

                    // erase for reuse
                    builder.Length = 0;
                }
                else {
                    if (isRecording) {
                        builder.Append(c);
                    }
                }
            }

            // put the last one in, this is to catch an unclosed brace
            if (builder.Length > 0) {
                result.Add("{" + builder.ToString() + "}");
            }

            return result;
        }

        #region Overrides

        /// <summary>
        ///   Set the location of the Controls.
        /// </summary>
        protected override void OnResize()
        {
            // Rendering is turned off while several bounds change, so there is one repaint instead
            // of one per control.
            this.Rendering = false;

            int leftPanelWidth = 220;
            this.MyScrollPhrases.Bounds = new HCRectangle(0, 0, leftPanelWidth, this.Height - ArtTools.Gap);

            // start offset
            int ty = 24;
            // The English box takes 40% of the height. The translation box fills what remains
            // below it, after the label strip and gap.
            int th = (int)(this.Height * 0.4);

            this.MyEnglish.Bounds = new HCRectangle(
                leftPanelWidth + ArtTools.Gap,
                ty,
                this.Width - leftPanelWidth - ArtTools.Gap,
                th);

            // The 24 pixels leave room for the label that OnRender draws above the translation
            // box.
            ty += this.MyEnglish.Height + ArtTools.Gap + 24;

            // leave space for the reset button
            this.MyTrans.Bounds = new HCRectangle(
                leftPanelWidth + ArtTools.Gap,
                ty,
                this.Width - leftPanelWidth - ArtTools.Gap,
                this.Height - ty);
            // The reset button sits just under the English box, at the right edge, inside the
            // label strip of the translation box.
            this.MyReset.Bounds = new HCRectangle(
                this.Width - ArtTools.DialogButtonWidth, 
                this.MyEnglish.Bounds.Bottom + 1,
                ArtTools.DialogButtonWidth,
                ArtTools.Gap + 20);

            this.Rendering = true;
        }

        /// <summary>
        ///   Draws the LanguageTab.
        /// </summary>
        /// <param name="e">
        ///   The render event holding the graphics to use.
        /// </param>
        public override void OnRender(HCEvent e)
        {
            ArtTools.Clear(e.Graphics, ArtColors.GetDialog(this.FindForm()), this.Controls);

            base.OnRender(e);

            // title
            ArtTools.DrawBoldTextInCenterLeft(
                e.Graphics,
                Lang.Get("USEnglish"),
                ArtTools.TextHeight,
                ArtColors.TextBrush,
                new HCRectangle(this.MyEnglish.Left, this.MyEnglish.Top - 24, this.MyEnglish.Width, 24));
            // The error replaces the language name in the label strip above the translation box.
            if (!string.IsNullOrEmpty(this.MyError)) {
                ArtTools.DrawBoldTextInCenterLeft(
                    e.Graphics,
                    this.MyError,
                    ArtTools.TextHeight,
                    ArtColors.TextBrush,
                    new HCRectangle(this.MyTrans.Left, this.MyTrans.Top - 24, this.MyTrans.Width, 24));
            }
            else {
                ArtTools.DrawBoldTextInCenterLeft(
                    e.Graphics,
                    Lang.Get(CyratroSettings.Language.ToString()),
                    ArtTools.TextHeight,
                    ArtColors.TextBrush,
                    new HCRectangle(this.MyTrans.Left, this.MyTrans.Top - 24, this.MyTrans.Width, 24));
            }
        }

        #endregion
    }
}
