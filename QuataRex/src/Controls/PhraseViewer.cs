/*
 * Shows language phrase ids in a list. With no query it shows all of them and marks each phrase
 * whose current text differs from the loaded original words; with a query it shows only phrases
 * that match every search token. Search stores the query and goes through Refresh, which rebuilds
 * the list in Reload and then lays it out in Arrange. Reload remembers the last query and language
 * so that repeated refreshes skip the rebuild, and it loads the original words only on first use
 * or after the language changes. Change re-checks a single phrase after its text has been edited,
 * and GetOriginal reads from the same original words.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Utilities;

namespace QuataRex.Controls
{

    class PhraseViewer : Nest
    {
        /// <summary>
        /// Together with the null check on MyOriginalWords, this ensures the original words are
        /// loaded on the first rebuild whatever the language is.
        /// </summary>
        private LanguageNames MyLastLanguage = LanguageNames.English;
        private LanguageWords MyOriginalWords;
        private string MyQuery;
        /// <summary>
        /// Starts out different from the null initial query, so the first Refresh does not take the
        /// early return in Reload.
        /// </summary>
        private string MyLastQuery = "?";

        public PhraseViewer()
        {
        }

        public override void Refresh()
        {
            Reload();
            Arrange();
        }

        public void Search(string Query)
        {
            MyQuery = Query;
            Refresh();
        }

        /// <summary>
        /// Lowercases the query and splits it into runs of letters and digits; every other
        /// character separates tokens, and empty runs are dropped. The appended space flushes the
        /// last run: "Save  File!" becomes "save  file! " and yields "save" and "file". An empty or
        /// punctuation-only query yields an empty list.
        /// </summary>
        public List<string> SplitSearch(string Query)
        {
            List<string> Results = new List<string>();
            Query = Tools.StringToLower(Query) + " ";
            char c;
            HCStringBuilder Build = new HCStringBuilder();
            for (int i = 0; i < Query.Length; i++)
            {
                c = Query[i];
                if (Char.IsLetterOrDigit(c))
                {
                    Build.Append(c);
                }
                else
                {
                    if (Build.Length > 0)
                    {
                        Results.Add(Build.ToString());
                        // Resetting the length lets the same builder collect the next token.
                        Build.Length = 0;
                    }
                }
            }
            return Results;
        }

        private void Reload()
        {
            // Skips rebuilding when the query and the language are unchanged, so Refresh then only
            // re-arranges and keeps the existing marks.
            if (MyLastQuery == MyQuery && CyratroSettings.Language == MyLastLanguage)
            {
                return;
            }
            MyLastQuery = MyQuery;
            Clear();
            // The original words are reloaded only when none are held yet or when the language has
            // changed since they were loaded.
            if (MyOriginalWords == null || CyratroSettings.Language != MyLastLanguage)
            {
                MyLastLanguage = CyratroSettings.Language;
                MyOriginalWords = SolbeRia.Languages.Lang.LoadOriginal(MyLastLanguage);
            }
            string[] Values = SolbeRia.Languages.Lang.GetValues();
            if (String.IsNullOrEmpty(MyQuery))
            {
                for (int x = 0; x < Values.Length; x++)
                {
                    LangText ltext = new LangText(Values[x]);
                    NestItem Item = new NestItem(new Drawable(Icons.Google), ltext);
                    // An item is marked only when the original words contain its id and its
                    // current text differs from the original. Only this unfiltered branch sets
                    // marks; items added by the search branch start unmarked.
                    if (MyOriginalWords != null && MyOriginalWords.Contains(ltext.Value) && global::SolbeRia.Languages.Lang.Get(Values[x]) != MyOriginalWords.Get(Values[x]))
                    {
                        Item.Addition = Additions.Error;
                    }
                    Add(Item);
                }
            }
            else
            {
                List<string> SearchList = SplitSearch(MyQuery);
                string q;
                bool IsOk = true;
                bool IsAllOk = true;
                for (int i = 0; i < Values.Length; i++)
                {
                    q = Values[i];
                    IsAllOk = true;
                    // Each token must be found in the lowercased id, the current-language words or
                    // the USEnglish words. Any one source is enough, but every token must match.
                    // For "open file", a phrase whose id holds "open" and whose words hold "file"
                    // is kept. When the token list is empty this loop does not run, so every
                    // phrase is kept.
                    for (int z = 0; z < SearchList.Count; z++)
                    {
                        IsOk = false;
                        if (Tools.StringToLower(q).IndexOf(SearchList[z]) > -1)
                        {
                            IsOk = true;
                        }
                        else if (Tools.StringToLower(global::SolbeRia.Languages.Lang.GetWords(q)).IndexOf(SearchList[z]) > -1)
                        {
                            IsOk = true;
                        }
                        else if (Tools.StringToLower(global::SolbeRia.Languages.Lang.GetWords(q, LanguageNames.USEnglish)).IndexOf(SearchList[z]) > -1)
                        {
                            IsOk = true;
                        }
                        if (IsOk == false)
                        {
                            IsAllOk = false;
                            break;
                        }
                    }
                    if (IsAllOk)
                    {
                        LangText ltext = new LangText(Values[i]);
                        Add(new NestItem(new Drawable(Icons.Google), ltext));
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluates the difference mark for the item whose text is CurrentID, using the same
        /// test as the unfiltered list. The item is repainted only when its mark actually changes,
        /// and nothing happens if FindNearest finds no item.
        /// </summary>
        public void Change(string CurrentID)
        {
            int Index = FindIndexFromText(CurrentID);
            NestItem Item = FindNearest(Index);
            if (Item != null)
            {
                if (MyOriginalWords != null && MyOriginalWords.Contains(CurrentID) && SolbeRia.Languages.Lang.Get(CurrentID) != MyOriginalWords.Get(CurrentID))
                {

                    if (Item.Addition != Additions.Error)
                    {
                        Item.Addition = Additions.Error;
                        Item.Invalidate();
                    }
                }
                else
                {
                    if (Item.Addition != Additions.None)
                    {
                        Item.Addition = Additions.None;
                        Item.Invalidate();
                    }
                }
            }
        }


        /// <summary>
        /// Selects the first phrase in the list and returns it, or null when the list is empty.
        /// </summary>
        public NestItem SelectFirst()
        {
            NestItem First = FindNearest(0);
            if (First != null)
            {
                Select(First, false);
            }
            return First;
        }

        /// <summary>
        /// Returns the original-language text for Id, or Default when no original words are loaded
        /// or Id is not among them.
        /// </summary>
        public string GetOriginal(string Id, string Default)
        {
            if (MyOriginalWords != null && MyOriginalWords.Contains(Id))
            {
                return MyOriginalWords.Get(Id);
            }
            return Default;
        }

    }

}
