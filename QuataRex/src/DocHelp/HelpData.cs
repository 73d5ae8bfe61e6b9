/*
 * Loads the help contents from an XML resource embedded in the entry assembly into a tree of
 * folders and pages under a root folder. It links every page to its neighbours in reading order
 * and answers searches over that tree. Search adds items from pages containing all query words
 * first, then items from other pages with 1000 less weight. It puts a "did you mean" entry first
 * when a query word is missing from the word index. That index is built lazily and rebuilt when
 * the language changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using SolbeRia;
using SolbeRia.Xml;
using SolbeRia.Utilities;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	class HelpData
	{
		HelpFolderData MyRoot;
		Dictionary<string, int> MyWords;
		LanguageNames MyWordsLanguage;

		// ******* CONSTRUCTOR ******* //
		public HelpData(string File, string NewImages)
		{
			MyRoot = new HelpFolderData();
			Stream S = null;
			string Text = null;

			// No entry assembly when the help is hosted by another process (a test runner).
			if (Assembly.GetEntryAssembly() != null) S = Assembly.GetEntryAssembly().GetManifestResourceStream(File);

			// Closing the reader also closes the resource stream. With no entry assembly or no
			// such resource, Text stays null and the tree stays empty.
			if (S != null)
			{
				StreamReader Ch = new StreamReader(S);
				Text = Ch.ReadToEnd();
				Ch.Close();
			}

			if (Text != null)
			{
				XmlDocument Doc = new XmlDocument();
				Doc.LoadXml(Text);
				XmlNode n = Doc.DocumentElement.FirstChild;

				while (n != null)
				{
					if (n.Name == "Folder")
						MyRoot.AddItem(new HelpFolderData(n, NewImages));
					else if (n.Name == "Page")
					{
						HelpPageData Page = new HelpPageData(n, NewImages);

						// Pages whose major version is above the application's are left out unless
						// both IsVersion6 and IsDebugPC are set.
						if (Page.Version.Major <= Tools.Version.Major || ((Tools.IsVersion6 && Tools.IsDebugPC) == true))
							MyRoot.AddItem(Page);
					}

					n = n.NextSibling;
				}
			}

			HelpPageData LastPage = null;
			SetNextPrevious(MyRoot, ref LastPage);
		}
		/// <summary>
		/// Walks the tree depth first in child order and threads LastPage by reference through the
		/// recursion, so the chain of pages runs across folder boundaries. The first page gets a
		/// null PreviousPage, and the last one's NextPage is not assigned.
		/// </summary>
		private void SetNextPrevious(HelpFolderData Folder, ref HelpPageData LastPage)
		{
			for (int s = 0; s < Folder.Count; s++)
			{
				IHelpItem Item = Folder[s];

				if (Item is HelpFolderData)
					SetNextPrevious((HelpFolderData)Item, ref LastPage);
				else
				{
					HelpPageData Page = (HelpPageData)Item;

					if (LastPage != null)
						LastPage.NextPage = Page;

					Page.PreviousPage = LastPage;
					LastPage = Page;
				}
			}
		}

		public void Refresh()
		{
			MyRoot.Refresh();
		}

		/// <summary>
		/// ReturnedWords is cleared and refilled with the parsed query words for the caller; a
		/// query that yields no words returns an empty list.
		/// </summary>
		public List<HelpSearchResult> Search(string Query, List<string> ReturnedWords)
		{
			List<HelpSearchResult> Found = new List<HelpSearchResult>();
			ReturnedWords.Clear();

			Tools.ParseQuery(Query, ReturnedWords);

			if (ReturnedWords.Count > 0)
			{
				SearchItem(MyRoot, Found, ReturnedWords);
				SearchOtherItem(MyRoot, Found, ReturnedWords);

				bool FoundDidYouMean = false;
				List<string> DidYouMeanWords = DidYouMean(ReturnedWords, ref FoundDidYouMean);

				if ((FoundDidYouMean == true) && (DidYouMeanWords.Count > 0))
					Found.Insert(0, new HelpSearchResult(DidYouMeanWords));
			}

			return Found;
		}
		/// <summary>
		/// Rebuilds the word counts when none exist yet or the language changed since the last
		/// build, using only items whose version is not above Tools.Version.
		/// </summary>
		private Dictionary<string, int> GetWords()
		{
			if ((MyWords == null) || (MyWordsLanguage != CyratroSettings.Language))
			{
				MyWords = new Dictionary<string, int>();
				MyWordsLanguage = CyratroSettings.Language;
				GetSearchWords(MyRoot, MyWords);
			}

			return MyWords;
		}
		/// <summary>
		/// For each word missing from the index, scores every index word position by position. A
		/// same-place match adds 10 plus the letters left in the query word, and a match one place
		/// earlier or later in the candidate adds 3. Anything else subtracts 6 plus those letters.
		/// A candidate beating the best score then loses 4 per extra letter or 2 per missing letter
		/// and must still beat it. Example: "helo" against "hello" scores 14+13+12+3-6=36, minus 4
		/// gives 32.
		/// </summary>
		private List<string> DidYouMean(List<string> Words, ref bool Found)
		{
			List<string> Last = new List<string>();
			int Close = 0;
			int High = 0;
			int X = 0;
			string Best = null;
			string W;
			string W2;
			Dictionary<string, int> Words2 = GetWords();

			for (int s = 0; s < Words.Count; s++)
			{
				W2 = Words[s];

				if (Words2.ContainsKey(W2) == true)
					Last.Add(W2);
				else
				{
					Found = true;
					Dictionary<string, int>.Enumerator e = Words2.GetEnumerator();
					High = 0;
					Best = null;

					while (e.MoveNext() == true)
					{
						Close = 0;
						W = e.Current.Key;

						for (int v = 0; (v < W.Length) || (v < W2.Length); v++)
						{
							X = (W2.Length - v);

							if (X < 0)
								X = 0;

							if ((v < W.Length) && (v < W2.Length) && (W[v] == W2[v]))
							{
								Close += 10 + X;
								continue;
							}

							if (((v - 1) > 0) && ((v - 1) < W.Length) && (v < W2.Length) && (W[v - 1] == W2[v]))
							{
								Close += 3;
								continue;
							}

							if (((v + 1) > 0) && ((v + 1) < W.Length) && (v < W2.Length) && (W[v + 1] == W2[v]))
							{
								Close += 3;
								continue;
							}

							Close -= 6 + X;
						}

						if (Close > High)
						{
							if (W.Length > W2.Length)
								Close -= 4 * Math.Abs(W.Length - W2.Length);

							else if (W.Length < W2.Length)
								Close -= 2 * Math.Abs(W.Length - W2.Length);

							if (Close > High)
							{
								High = Close;
								Best = W;
							}
						}
					}

					// Known words are kept as they are; an unknown word with no positive score
					// gets no suggestion.
					if (Best != null)
						Last.Add(Best);
				}
			}

			return Last;
		}
		private void GetSearchWords(IHelpItem Item, Dictionary<string, int> NewWords)
		{
			if (Item is HelpFolderData)
			{
				HelpFolderData Folder = (HelpFolderData)Item;

				for (int s = 0; s < Folder.Count; s++)
					GetSearchWords(Folder[s], NewWords);
			}
			else if (Item is HelpPageData)
			{
				HelpPageData Page = (HelpPageData)Item;

				for (int s = 0; s < Page.Count; s++)
				{
					if (Page[s].Version <= Tools.Version)
						Page[s].GetSearchWords(NewWords);
				}
			}
		}
		/// <summary>
		/// Lowercases the text, ends a word at each character that is not a letter or digit, and
		/// counts each word's occurrences; the block after the loop counts the word that ends the
		/// text. Example: "Open file" gives open 1, file 1.
		/// </summary>
		public static void ParseSearchWords(Dictionary<string, int> NewWords, string NewText)
		{
			if (string.IsNullOrEmpty(NewText) == true)
				return;

			NewText = Tools.StringToLower(NewText);
			HCStringBuilder Sb = new HCStringBuilder();
			char C;
			string Word;

			for (int s = 0; s < NewText.Length; s++)
			{
				C = NewText[s];

				if (char.IsLetterOrDigit(C) == true)
					Sb.Append(C);
				else
				{
					Word = Sb.ToString();
					Sb.Length = 0;

					if (NewWords.ContainsKey(Word) == true)
						NewWords[Word]++;
					else
						NewWords.Add(Word, 1);
				}
			}

			if (Sb.Length > 0)
			{
				Word = Sb.ToString();
				Sb.Length = 0;

				if (NewWords.ContainsKey(Word) == true)
					NewWords[Word]++;
				else
					NewWords.Add(Word, 1);
			}
		}
		private void SearchItem(IHelpItem Item, List<HelpSearchResult> Res, List<string> Words)
		{
			if (Item is HelpFolderData)
			{
				HelpFolderData Folder = (HelpFolderData)Item;

				for (int s = 0; s < Folder.Count; s++)
					SearchItem(Folder[s], Res, Words);
			}
			else if (Item is HelpPageData)
			{
				HelpPageData Page = (HelpPageData)Item;

				if (Page.ContainsAll(Words) == true)
				{
					for (int s = 0; s < Page.Count; s++)
					{
						if (Page[s].Version <= Tools.Version)
						{
							if (Page[s].Contains(Words) == true)
								Res.Add(new HelpSearchResult(Page, s));
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds matching items of pages that do not contain all the words, with Weight lowered by
		/// 1000 relative to those SearchItem adds.
		/// </summary>
		private void SearchOtherItem(IHelpItem Item, List<HelpSearchResult> Res, List<string> Words)
		{
			if (Item is HelpFolderData)
			{
				HelpFolderData Folder = (HelpFolderData)Item;

				for (int s = 0; s < Folder.Count; s++)
					SearchOtherItem(Folder[s], Res, Words);
			}
			else if (Item is HelpPageData)
			{
				HelpPageData Page = (HelpPageData)Item;
				HelpSearchResult X = null;

				if (Page.ContainsAll(Words) == false)
				{
					for (int s = 0; s < Page.Count; s++)
					{
						if (Page[s].Version <= Tools.Version)
						{
							if (Page[s].Contains(Words) == true)
							{
								X = new HelpSearchResult(Page, s);
								X.Weight -= 1000;
								Res.Add(X);
							}
						}
					}
				}
			}
		}

		// ******* PROPERTIES ******* //
		public int Count
		{
			get { return MyRoot.Count; }
		}
		public IHelpItem this[int Index]
		{
			get { return MyRoot[Index]; }
		}

		/// <summary>
		/// Looks only at the root's direct children, so a page inside a folder is never returned
		/// here; null when there is none.
		/// </summary>
		public HelpPageData GetFirstPage()
		{
			for (int s = 0; s < MyRoot.Count; s++)
			{
				if (MyRoot[s].Folder == false)
					return (HelpPageData)MyRoot[s];
			}
			return null;
		}

		public HelpPageData FindPage(string Name)
		{
			return FindPage(MyRoot, Name);
		}
		/// <summary>
		/// Depth first; the first page whose text equals the name, with or without a leading '~',
		/// wins.
		/// </summary>
		private HelpPageData FindPage(HelpFolderData Parent, string Name)
		{
			for (int s = 0; s < Parent.Count; s++)
			{
				if (Parent[s].Folder == true)
				{
					HelpPageData X = FindPage((HelpFolderData)Parent[s], Name);

					if (X != null)
						return X;
				}
				else if ((Parent[s].Text.Value == Name) || (Parent[s].Text.Value == ("~" + Name)))
					return (HelpPageData)Parent[s];
			}
			return null;
		}
	}
}
