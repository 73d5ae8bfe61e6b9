/*
 * Builds the help page that lists search hits for a set of words. Non-video hits on the same page
 * that follow each other in the input are merged into one entry, and their weights are added.
 * Video hits are filtered into a single HelpVideoListData. The entries are then sorted by
 * descending weight, the video list is inserted near the top, and a search title is placed first;
 * Count and the indexer expose the finished list.
 */
using System;
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia.Languages;
using SolbeRia.Art;

namespace QuataRex.DocHelp
{
	class HelpSearchPage : IHelpPage
	{
		private List<DocControl> MyItems;
		private LangText MyText;

		public HelpSearchPage(List<HelpSearchResult> SearchResults, List<String> Words)
		{
			MyItems = new List<DocControl>();
			MyText = new LangText("~Search");

			HelpPageData OldResult = null;
			HelpSearchResult OldHSR = null;
			HelpVideoListData VideoList = new HelpVideoListData();
			Boolean IsVideo = false;

			// With no results, the not-found text is the only entry before the title, and the sort
			// does nothing because Count is 1.
			if (SearchResults.Count == 0)
			{
				MyItems.Add(new DocText(new LangText("~SearchNotFound")));
			}
			for (int I = 0; I < SearchResults.Count; I++)
			{
				if (SearchResults[I].IsVideo == true)
				{
					IsVideo = true;
					// The hit item is cast to a video list; items with a non-empty Playlist are
					// skipped, and at first only items containing every word are kept.
					HelpVideoListData List = (HelpVideoListData)SearchResults[I].Page[SearchResults[I].Index];
					for (int K = 0; K < List.Count; K++)
					{
						if (String.IsNullOrEmpty(List[K].Playlist) && List[K].ContainsAll(Words))
						{
							VideoList.Add(List[K]);
						}
					}

					// Show some videos even if they aren't a perfect match
					if (VideoList.Count == 0)
					{
						for (int K = 0; K < List.Count; K++)
						{
							if (String.IsNullOrEmpty(List[K].Playlist) && List[K].Contains(Words))
							{
								VideoList.Add(List[K]);
							}
						}
					}
				}
				else
				{
					// Merging compares only with the page of the last kept entry, so hits on one
					// page combine only when adjacent in SearchResults; for example, hits of
					// weight 50 and 5 on one page become a single entry of 55.
					if (OldResult == SearchResults[I].Page && SearchResults[I].Page != null)
					{
						OldHSR.Weight += SearchResults[I].Weight;
						// This matches Text, which appends the hit item to the preview only when
						// Index > 1.
						if (SearchResults[I].Index > 1)
						{
							OldHSR.AddItems(SearchResults[I].Page[SearchResults[I].Index]);
						}
					}
					else
					{
						MyItems.Add(SearchResults[I]);
						OldResult = SearchResults[I].Page;
						OldHSR = SearchResults[I];
					}
				}
			}

			// Sort the list based on the weights
			HelpSearchResult Swap = null;
			Boolean Swapped = false;
			// Bubble sort: passes repeat until one pass makes no swap, which leaves weights
			// descending; entries with equal weight keep their relative order.
			do
			{
				Swapped = false;
				for (int I = 0; I < MyItems.Count - 1; I++)
				{
					if (((HelpSearchResult)MyItems[I]).Weight < ((HelpSearchResult)MyItems[I + 1]).Weight)
					{
						Swap = (HelpSearchResult)MyItems[I];
						MyItems[I] = MyItems[I + 1];
						MyItems[I + 1] = Swap;
						Swapped = true;
					}
				}
			} while (Swapped == true);

			// Insert the related videos into the list
			if (IsVideo == true)
			{
				// A suggestion entry starts at weight 1000000, so when it sorts first the videos
				// go second and the suggestion stays on top.
				if (MyItems.Count > 0 && ((HelpSearchResult)MyItems[0]).Alternative != null)
				{
					MyItems.Insert(1, VideoList);
				}
				else
				{
					MyItems.Insert(0, VideoList);
				}
			}

			// The title is inserted last so that it ends up at index 0, above every result.
			MyItems.Insert(0, new DocTitle(new Drawable(Icons.Search), new LangText("~Search")));
		}

		public LangText Text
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

		public int Count
		{
			get
			{
				return MyItems.Count;
			}
		}
		public DocControl this[int Index]
		{
			get
			{
				return MyItems[Index];
			}
		}
	}
}
