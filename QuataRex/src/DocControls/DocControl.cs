/*
 * Provides the base for items in a help document: an XML constructor reads the optional pro,
 * version and keywords attributes, and subclasses override IsButton, MeasureHeight and OnRenderDoc
 * to become clickable or to draw. For button-like controls, mouse events keep hover and press
 * flags and repaint, and a left release inside the bounds raises Click. A right release inside the
 * bounds passes the menu field to OnUpdateMenu and then shows it as a popup. Text search is served
 * by Contains, ContainsAll and GetSearchWords, and OnRender hands drawing to OnRenderDoc with the
 * words last given to SetSearch.
 */
using System;
using System.Collections.Generic;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;

namespace QuataRex.DocControls
{
public class DocControl : HCControl
    {
    public event VObject Click;

    bool MyPro;

    Version MyVersion = new Version(1, 0);

    string MyKeywords;

    bool MyIsPrint;

    bool MyOver;

    bool MyPress;

    int MyPrintHeight;

    List<string> MySearchWords;

    HCPoint MyLastClick;

    PopupMenu MyMenu;

    public DocControl()
        {
	// IsButton is virtual, so whether the hand cursor is set depends on the subclass override.
	if (IsButton) Cursor = HCCursor.Hand;
        }

    public DocControl(XmlNode N)
        {
	// Each attribute is optional, and a missing one keeps its default: Pro false, version 1.0,
	// keywords null. Keywords are lowercased here so that Contains and ContainsAll can match them
	// against lowercase search words.
	if (N["pro"] != null) Pro = Convert.ToBoolean(N["pro"].Value);
	if (N["version"] != null) Version = new Version(N["version"].Value);
	if (N["keywords"] != null) Keywords = N["keywords"].Value.ToLower();
        }

    public int PrintHeight { get { return MyPrintHeight; } set { MyPrintHeight = value; } }

    /// <summary>
    /// When printing, this returns the value that MeasureHeight stored with Print true, so
    /// measuring has to run before print rendering.
    /// </summary>
    public int GetHeight(bool Print)
	{
	if (Print) return PrintHeight;
	return Height;
	}

    public bool Pro { get { return MyPro; } set { MyPro = value; } }

    public Version Version { get { return MyVersion; } set { MyVersion = value; } }

    public string Keywords { get { return MyKeywords; } set { MyKeywords = value; } }

    public virtual bool IsButton { get { return false; } }

    public bool Over { get { return MyOver; } }

    public bool Press { get { return MyPress; } }

    public override void OnMouseEnter()
        {
	// Hover and press state are kept only for button-like controls, and each change repaints the
	// control.
	if (IsButton)
            {
	    MyOver = true;
            Invalidate();
            }
        }

    public override void OnMouseLeave()
        {
	if (IsButton)
            {
	    MyOver = false;
            Invalidate();
            }
        }

    public override void OnMouseDown(HCMouseEvent e)
        {
	if (IsButton)
            {
	    MyPress = true;
            Invalidate();
            }
        }

    public HCPoint LastClick { get { return MyLastClick; } }

    public override void OnMouseUp(HCMouseEvent e)
        {
	// The location is recorded on every release, for any mouse button, before the button check.
	MyLastClick = e.Location;

	if (IsButton)
            {
	    MyPress = false;
            Invalidate();

	    // Click fires only for a left release strictly inside the bounds, so a press that is
	    // dragged off the control and released outside does nothing.
	    if (e.X > 0 && e.Y > 0 && e.X < Width && e.Y < Height && e.Button == HCMouseButtons.Left) DoClick();
            }

	if (e.Button == HCMouseButtons.Right)
            {
	    if (e.X > 0 && e.Y > 0 && e.X < Width && e.Y < Height)
                {
                // The field is passed by ref so an override can create or replace the menu.
                // ShowMenu then does nothing if the menu is still null or empty.
                OnUpdateMenu(ref MyMenu);
	        ShowMenu(e.Location);
                }
            }
        }

    public void SetSearch(List<string> NewSearchWords) { MySearchWords = NewSearchWords; }

    protected virtual void DoClick() { if (Click != null) Click(this); }

    void ShowMenu(HCPoint P)
        {
	if (MyMenu != null && MyMenu.Count > 0)
	    Parent.Controls.HostForm.ShowPopup(MyMenu, this, P);
        }

    protected virtual void OnUpdateMenu(ref PopupMenu NewMenu)
        {
        if (NewMenu != null)
            {
	    // The Translation item is shown when Tools.IsDebugPC is true or when the interface
	    // language is not US English. Items are matched by Id, so an item added through the
	    // three-argument AddTranslationMenu with another Id keeps its visibility.
	    bool PC = Tools.IsDebugPC;

            // Allow edit all
	    if (CyratroSettings.Language != LanguageNames.USEnglish) PC = true;

	    for (int n = 0; n < NewMenu.Count; n++)
                {
                if (NewMenu[n].Id == "Translation") NewMenu[n].Visible = PC;
                }
            }
        }

    protected HCMenuItem AddCopyMenu(PopupMenu NewMenu)
	{
	// Each Add menu helper appends an item whose press goes to OnMenuPress, and returns the item
	// so the caller can change it further.
	HCMenuItem NM = new HCMenuItem("~Copy",
		    "Copy",
		    new Drawable(Icons.Copy),
		    OnMenuPress,
		    new ShortcutKey());

        NewMenu.AddItem(NM);
	return NM;
	}

    protected HCMenuItem AddSaveMenu(PopupMenu NewMenu)
	{
	HCMenuItem NM = new HCMenuItem("~Save",
		    "Save",
		    new Drawable(Icons.Save),
		    OnMenuPress,
		    new ShortcutKey());

        NewMenu.AddItem(NM);
	return NM;
	}

    protected HCMenuItem AddTranslationMenu(PopupMenu NewMenu)
	{
	HCMenuItem NM = new HCMenuItem("~Translation",
		    "Translation",
		    new Drawable(Icons.MenuLang),
		    OnMenuPress,
		    new ShortcutKey());

        NewMenu.AddItem(NM);
	return NM;
	}

    protected HCMenuItem AddTranslationMenu(PopupMenu NewMenu, string Text, string Id)
	{
	HCMenuItem NM = new HCMenuItem(Text,
		    Id,
		    new Drawable(Icons.MenuLang),
		    OnMenuPress,
		    new ShortcutKey());

        NewMenu.AddItem(NM);
	return NM;
	}

    protected virtual void OnMenuPress(object NewMenu, string Value)
	{
        }

    public void GetSearchWords(Dictionary<string, int> NewWords)
        {
        // The lowercased Text is split at every character that is not a letter or digit, and the
        // counts are added to the caller's dictionary, so repeated calls over many controls
        // accumulate. For example, "Ab cd ab" gives ab = 2 and cd = 1.
        string S = Text;
        if (string.IsNullOrEmpty(S)) return;
        S = Tools.StringToLower(S);

        HCStringBuilder SB = new HCStringBuilder();

        for (int n = 0; n < S.Length; n++)
            {
            char C = S[n];

            if (char.IsLetterOrDigit(C)) SB.Append(C);
            else
                {
                string SS = SB.ToString();
                SB.Length = 0;

                if (NewWords.ContainsKey(SS)) NewWords[SS]++;
                else NewWords.Add(SS, 1);
                }
            }

        // The last word has no separator after it, so it is flushed here.
        if (SB.Length > 0)
            {
            string SS = SB.ToString();
            SB.Length = 0;

            if (NewWords.ContainsKey(SS)) NewWords[SS]++;
            else NewWords.Add(SS, 1);
            }
        }

    /// <summary>
    /// Returns true at the first word that occurs as a substring of the lowercased text or of the
    /// keywords, so "art" matches "start". The words themselves are not lowercased here, and an
    /// empty list gives false.
    /// </summary>
    public bool Contains(List<string> Words)
        {
        string S = Text;
        if (!string.IsNullOrEmpty(Text)) S = Tools.StringToLower(Text);

        for (int n = 0; n < Words.Count; n++)
            {
	    if (!string.IsNullOrEmpty(S) && S.IndexOf(Words[n]) > -1) return true;
	    if (MyKeywords != null && MyKeywords.IndexOf(Words[n]) > -1) return true;
            }

        return false;
        }

    /// <summary>
    /// Match is set only when every word is found in the text or the keywords; an empty list gives
    /// false.
    /// </summary>
    public bool ContainsAll(List<string> Words)
        {
        string S = Text;
        if (!string.IsNullOrEmpty(Text)) S = Tools.StringToLower(Text);

	bool Match = false;

        for (int n = 0; n < Words.Count; n++)
            {
            // A word missing from both the text and the keywords ends the check at once with
            // false.
            if (!string.IsNullOrEmpty(S) && S.IndexOf(Words[n]) > -1) Match = true;
            else if (MyKeywords != null && MyKeywords.IndexOf(Words[n]) > -1) Match = true;
            else return false;
            }

	return Match;
        }

    protected void DoTranslate(string Value)
        {
        // The tilde markers are removed before the text is passed to the host form's Language tab;
        // without a host form nothing happens.
        if (Controls.HostForm != null) Controls.HostForm.ShowTab("Language", Value.Replace("~", ""));
        }

    protected void DoCopy(string Value)
        {
        HCClipboard.SetText(Value);
        }

    //
    // Virtual
    //

    public virtual int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
        {
	// The base height is one gap, and storing it as PrintHeight keeps GetHeight(true) consistent
	// with the measured value.
	if (Print) PrintHeight = DocTools.Gap;
	return DocTools.Gap;
        }

    public override void OnRender(HCEvent e)
        {
        // Rendering always uses the current Width, the print flag and the list last given to
        // SetSearch.
        OnRenderDoc(e, Width, MyIsPrint, MySearchWords);
        }

    public virtual void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
        {
        }
    }

}
