/*
 * Hosts the help browser: a contents tree and a document viewer sit in two panels under a panel
 * manager. Every way of reaching a page (contents selection, link or search-result clicks, a
 * query, Previous/Next) ends by assigning the Page property, which rebuilds the viewer. Each new
 * page is pushed through AddHistory, a list plus a cursor; going back and then opening another
 * page drops the forward entries. Printing hands a per-sheet callback to HCPrintDocument, and
 * PrintIndex and the related fields carry the layout position from one sheet to the next.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using QuataRex.DocControls;
using QuataRex.Controls;
using QuataRex.DocHelp;
using SolbeRia.Languages;

namespace QuataRex.DocHelp
{
	public class HelpTab : MultiTabControl
	{
		PanelManager MyPanelManager;

		Contents MyContents;
		DocViewer MyDocumentViewer;
		EditPanel MyPanelContents;
		EditPanel MyPanelDocumentViewer;
		ScrollControl MyScrollDocument;
		ScrollControl MyScrollContents;
		IHelpPage MyPage;
		HelpData MyData;

		HCForm MyParent;
		/// <summary>
		/// Cursor into MyHistory: -1 until the constructor records the first page, then it points
		/// at the entry on screen.
		/// </summary>
		int HistoryIndex = -1;
		List<IHelpPage> MyHistory = new List<IHelpPage>();

		/// <summary>
		/// State shared between print callbacks: PrintPages is the flattened list for PrintAll,
		/// PrintDocument and PrintDocumentIndex track the help page being printed, and PrintIndex
		/// is the next control to lay out.
		/// </summary>
		List<HelpPageData> PrintPages = new List<HelpPageData>();
		List<HelpSearchResult> MySearchResults = new List<HelpSearchResult>();
		int PrintIndex;
		int PrintDocumentIndex;
		HelpPageData PrintDocument;

		public HelpTab(HCForm NewParent, string File, string NewImages)
		{
			MyPanelManager = new PanelManager("Help", 0.2);
			MyContents = new Contents();
			MyDocumentViewer = new DocViewer();
			MyPanelContents = new EditPanel();
			MyPanelDocumentViewer = new EditPanel();
			MyScrollDocument = new ScrollControl(false);
			MyScrollContents = new ScrollControl(false);

			MyParent = NewParent;
			MyData = new HelpData(File, NewImages);
			MyContents.Data = MyData;
			// The first page becomes history entry 0, so Previous has nothing to go back to at
			// start.
			HelpPageData NewPage = MyData.GetFirstPage();
			Page = NewPage;
			AddHistory(NewPage);

			IsSolid = true;
			Controls.Add(MyPanelManager);
			MyPanelManager.SetControls(MyPanelContents, MyPanelDocumentViewer, null, null);

			// Both toolbar buttons go through MyPanelDocumentViewer_OnSelect into OnToolBarSelect
			// with the ids Previous and Next.
			MyDocumentViewer.Click += new VObject(MyDocumentViewer_Click);
			MyPanelDocumentViewer.AddButton("Previous", "~Previous", new SolbeRia.Art.Drawable(SolbeRia.Art.Symbols.BlackLeftPointingTriangle));
			MyPanelDocumentViewer.AddButton("Next", "~Next", new SolbeRia.Art.Drawable(SolbeRia.Art.Symbols.BlackRightPointingTriangle));
			MyPanelDocumentViewer.OnSelect += new VString(MyPanelDocumentViewer_OnSelect);

			MyPanelContents.Control = MyScrollContents;
			MyScrollContents.Control = MyContents;
			MyScrollContents.Bars = ScrollControlBars.Both;
			MyPanelContents.Text = new LangText("~Contents");

			MyPanelDocumentViewer.Control = MyScrollDocument;
			MyScrollDocument.Control = MyDocumentViewer;
			MyScrollDocument.Bars = ScrollControlBars.Both;

			MyContents.OnFocusItem += new VNestItem(MyContents_OnSelect);
			MyContents.OnShow += new VNestItem(MyContents_OnShow);

			// Language changes reach this tab through a static settings event; see
			// CyratroSettings_OnLanguageChanged.
			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
		}

		/// <summary>
		/// Asks the host to step to the next match of its search box.
		/// </summary>
		public event VObject OnNextSearch;

		/// <summary>
		/// Asks the host to run the given query through its search box.
		/// </summary>
		public event VObjectString OnRequestSearch;

		void NextSearch()
		{
			if (OnNextSearch != null) OnNextSearch(this);
		}

		void RequestSearch(string Query)
		{
			if (OnRequestSearch != null) OnRequestSearch(this, Query);
		}

		/// <summary>
		/// The viewer panel's buttons are handled like the host toolbar, with no sender object.
		/// </summary>
		private void MyPanelDocumentViewer_OnSelect(string Value1)
		{
			OnToolBarSelect(null, Value1);
		}

		/// <summary>
		/// Rendering is off for the whole switch so a page swap redraws once. Next and Previous
		/// stop at the ends of the history: with three entries and HistoryIndex 2, Next does
		/// nothing. Ids not listed are ignored.
		/// </summary>
		public override void OnToolBarSelect(object Value1, string NewId)
		{
			Rendering = false;
			switch (NewId)
			{
				case "Next":
					if (HistoryIndex >= MyHistory.Count - 1) { break; }
					HistoryIndex++;
					ShowHistory();
					break;
				case "Previous":
					if (HistoryIndex <= 0) { break; }
					HistoryIndex--;
					ShowHistory();
					break;
				case "Print":
					Print();
					break;
				case "PrintAll":
					PrintAll();
					break;
				case "NextSearch":
					NextSearch();
					break;
			}
			Rendering = true;
		}

		/// <summary>
		/// A search result with alternatives becomes a new query, and one without opens its page
		/// scrolled to the matched control. A link opens a browser for http addresses or a help
		/// page for Page= targets. Any other value is ignored.
		/// </summary>
		private void MyDocumentViewer_Click(object Value)
		{
			Rendering = false;
			Console.WriteLine("Doc Click " + Value);
			if (Value is HelpSearchResult)
			{
				HelpSearchResult Result = (HelpSearchResult)Value;
				if (Result.Alternative != null)
				{
					// Cur starts null, and null plus a string gives that string, so alternatives
					// color and colour become "color colour"; an empty list leaves Cur null.
					string Cur = null;
					for (int i = 0; i < Result.Alternative.Count; i++)
					{
						if (i > 0) { Cur += " "; }
						Cur += Result.Alternative[i];
					}
					RequestSearch(Cur);
					Tools.Track(Tools.PlatformCode + "HelpSearchAlt," + Cur);
				}
				else
				{
					// Scroll is reset before the page swap so the new page doesn't open at the old
					// offset.
					MyScrollDocument.HorizontalValue = 0;
					MyScrollDocument.VerticalValue = 0;
					Page = Result.Page;
					AddHistory(Page);
					if (Result.Page == null)
					{
						MyScrollDocument.VerticalValue = 0;
					}
					else
					{
						MyPanelDocumentViewer.Text = Result.Page.Text;
						// Scrolls to the matched control by summing the heights of the controls
						// above it: Result.Index 2 with heights 40 and 120 gives VerticalValue
						// 160.
						int Top = 0;
						for (int i = 0; i < Result.Index; i++)
						{
							Top += Result.Page[i].Height;
						}
						MyScrollDocument.VerticalValue = Top;
						MyContents.SelectPage(Result.Page);
						Tools.Track(Tools.PlatformCode + "HelpPage," + Result.Page.Text.Value);
					}
				}
			}
			else if (Value is DocLink)
			{
				DocLink Link = (DocLink)Value;
				if (!string.IsNullOrEmpty(Link.Url))
				{
					if (Link.Url.StartsWith("http"))
					{
						Tools.OpenWebBrowser(new Uri(Link.Url));
					}
					else if (Link.Url.StartsWith("Page="))
					{
						// Only the text after the last dot is the page key: Page=Guide.Tools opens
						// Tools, and Page=Tools, with no dot, drops the five-character prefix to
						// give Tools.
						int Index = Link.Url.LastIndexOf(".");
						if (Index > -1)
						{
							SetPage(Link.Url.Substring(Index + 1));
						}
						else
						{
							SetPage(Link.Url.Substring(5));
						}
					}
				}
			}
			Rendering = true;
		}

		/// <summary>
		/// Words goes to MyData.Search and is then handed to the viewer as SearchWords. The result
		/// page is a new object each time, so it always replaces the current page and gets its own
		/// history entry. Returns the number of results.
		/// </summary>
		public override int Search(string Query)
		{
			Rendering = false;
			Tools.Track(Tools.PlatformCode + "SearchHelp2," + Query + "," + CyratroSettings.Language);
			List<string> Words = new List<string>();
			MySearchResults = MyData.Search(Query, Words);
			MyDocumentViewer.SearchWords = Words;
			Page = new HelpSearchPage(MySearchResults, Words);
			AddHistory(Page);
			MyScrollDocument.VerticalValue = 0;
			Rendering = true;
			return MySearchResults.Count;
		}

		/// <summary>
		/// Setting a different page clears the viewer, adds each of the page's controls in order
		/// and refreshes. Assigning the page already shown does nothing, not even a redraw, and a
		/// null page leaves the viewer empty. History is not touched here; callers add entries
		/// themselves.
		/// </summary>
		IHelpPage Page
		{
			get
			{
				return MyPage;
			}
			set
			{
				if (MyPage != value)
				{
					MyPage = value;
					Rendering = false;
					MyDocumentViewer.Clear();
					if (MyPage != null)
					{
						MyPanelDocumentViewer.Text = MyPage.Text;
						DocControl Control;
						for (int i = 0; i < MyPage.Count; i++)
						{
							Control = MyPage[i];
							MyDocumentViewer.AddItem(Control);
						}
						MyDocumentViewer.Refresh();
						MyDocumentViewer.Invalidate();
					}
					Invalidate();
					Rendering = true;
				}
			}
		}

		/// <summary>
		/// A key that MyData.FindPage can't resolve leaves the current page and the history
		/// unchanged.
		/// </summary>
		public void SetPage(string link)
		{
			HelpPageData Page = MyData.FindPage(link);
			if (Page != null)
			{
				Rendering = false;
				this.Page = Page;
				AddHistory(Page);
				MyScrollDocument.VerticalValue = 0;
				Rendering = true;
			}
		}

		/// <summary>
		/// With [A,B,C] and HistoryIndex 1 after one Previous, adding D removes C and gives [A,B,D]
		/// with HistoryIndex 2.
		/// </summary>
		private void AddHistory(IHelpPage NewPage)
		{
			HistoryIndex++;
			while (MyHistory.Count > HistoryIndex)
			{
				MyHistory.RemoveAt(HistoryIndex);
			}
			MyHistory.Add(NewPage);
		}

		/// <summary>
		/// Requires HistoryIndex to be inside MyHistory; OnToolBarSelect checks the bounds before
		/// calling. Search pages aren't HelpPageData, so they are shown without selecting anything
		/// in the contents tree.
		/// </summary>
		private void ShowHistory()
		{
			IHelpPage NewPage = MyHistory[HistoryIndex];
			MyScrollDocument.HorizontalValue = 0;
			MyScrollDocument.VerticalValue = 0;
			Page = NewPage;
			if (Page == null)
			{
				MyScrollDocument.VerticalValue = 0;
			}
			else
			{
				MyPanelDocumentViewer.Text = Page.Text;
				if (Page is HelpPageData) { MyContents.SelectPage((HelpPageData)Page); }
			}
		}

		public override void Dispose()
		{
			DocImageManager.Clear();
		}

		/// <summary>
		/// Items whose object is not a HelpPageData are ignored, and focusing the page already
		/// shown adds no history entry.
		/// </summary>
		private void MyContents_OnSelect(NestItem Item)
		{
			if (Item.Object is HelpPageData)
			{
				HelpPageData Value = (HelpPageData)Item.Object;
				if (Page != Value)
				{
					MyScrollDocument.HorizontalValue = 0;
					MyScrollDocument.VerticalValue = 0;
					Page = Value;
					AddHistory(Page);
					MyPanelDocumentViewer.Text = Value.Text;
					Tools.Track(Tools.PlatformCode + "HelpPage," + Value.Text.Value);
				}
			}
		}

		private void MyContents_OnShow(NestItem Item)
		{
			MyScrollContents.ShowBox(Item.Bounds);
		}

		/// <summary>
		/// Rebuilds the tab title from the software name, the Major.Minor version and the
		/// translated word for help, then refreshes the help data and the viewer.
		/// </summary>
		private void CyratroSettings_OnLanguageChanged()
		{
			Version Current = Tools.Version;
			Text = SoftwareSettings.FullSoftwareName + " " + Current.Major + "." + Current.Minor + " " + Lang.Get("Help");
			MyData.Refresh();
			MyDocumentViewer.Refresh();
			MyDocumentViewer.Invalidate();
		}

		protected override void OnResize()
		{
			MyPanelManager.Size = Size;
		}

		/// <summary>
		/// Flattens the whole help tree, depth first and in order, into PrintPages and prints it as
		/// one job. Any exception ends in the printer-failed message, including the
		/// InvalidCastException of an item that is neither a folder nor a page.
		/// </summary>
		void PrintAll()
		{
			try
			{
				PrintPages.Clear();
				for (int i = 0; i < MyData.Count; i++)
				{
					if (MyData[i] is HelpFolderData)
					{
						AddPrintFolder((HelpFolderData)MyData[i]);
					}
					else
					{
						PrintPages.Add((HelpPageData)MyData[i]);
					}
				}
				HCPrintDocument Document = new HCPrintDocument(MyParent, SoftwareSettings.FullSoftwareName + " " + Tools.Version.Major + "-" + Tools.Version.Minor, Doc_PrintAllPage);
				Document.Print(MyParent);
				Document.Dispose();
			}
			catch { MessageForm.Show(Lang.Get("PrinterFailed"), Lang.Get("PrintAll"), SolbeRia.Art.Icons.Warning, MessageBoxButtons.OK); }
		}

		/// <summary>
		/// Nested folders are expanded in place, so pages keep their contents-tree order.
		/// </summary>
		void AddPrintFolder(HelpFolderData Folder)
		{
			for (int i = 0; i < Folder.Count; i++)
			{
				if (Folder[i] is HelpFolderData)
				{
					AddPrintFolder((HelpFolderData)Folder[i]);
				}
				else
				{
					PrintPages.Add((HelpPageData)Folder[i]);
				}
			}
		}

		/// <summary>
		/// Called once per sheet, with Page counting from 0; returning true asks for another sheet.
		/// Sheet 0 resets the cursor to the first control of PrintPages[0], and each help page
		/// starts on a new sheet.
		/// </summary>
		bool Doc_PrintAllPage(HCPrintDocument Document, HCGraphics Canvas, SolbeRia.Art.HCRectangle Bounds, int Page)
		{
			if (Page == 0)
			{
				PrintDocument = PrintPages[0];
				PrintDocumentIndex = 0;
				PrintIndex = 0;
			}
			DocControl Control;
			int Y = Bounds.Top;
			while (PrintIndex < PrintDocument.Count)
			{
				Control = PrintDocument[PrintIndex];
				Control.MeasureHeight(Canvas, Bounds.Width, true);
				// A control moves to the next sheet if it would cross into the 24-unit footer
				// band, unless it is first on the sheet, so an oversized control still prints
				// instead of being deferred forever. With Top 50, Bottom 1000 and heights 400, 400
				// and 300, the first two land at 50 and 450, and the third (850 + 300 > 976) goes
				// to the next sheet.
				if (Y > Bounds.Top && Y + Control.PrintHeight > Bounds.Bottom - 24)
				{
					break;
				}
				// The control draws from its own origin, so the canvas is shifted down to Y and
				// shifted back afterwards.
				Canvas.TranslateTransform(0, Y);
				Control.OnRenderDoc(new HCEvent(Canvas, Bounds), Bounds.Width, true, null);
				Canvas.TranslateTransform(0, -Y);
				Y += Control.PrintHeight;
				PrintIndex++;
			}
			// The page number is centred in the footer band kept free above.
			SolbeRia.Art.ArtTools.DrawTextInCenter(Canvas, Lang.Get("PageNumber", (Page + 1)), 16, SolbeRia.Art.ArtColors.InputTextBrush, new SolbeRia.Art.HCRectangle(Bounds.Left, Bounds.Bottom - 24, Bounds.Width, 24));
			if (PrintIndex < PrintDocument.Count)
			{
				return true;
			}
			else
			{
				PrintDocumentIndex++;
				if (PrintDocumentIndex < PrintPages.Count)
				{
					PrintDocument = PrintPages[PrintDocumentIndex];
					PrintIndex = 0;
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Prints only the page on screen, titled with its text; Doc_PrintPage uses the same layout
		/// as Doc_PrintAllPage but never moves to another help page.
		/// </summary>
		void Print()
		{
			try
			{
				HCPrintDocument Document = new HCPrintDocument(MyParent, (string)Page.Text, Doc_PrintPage);
				Document.Print(MyParent);
				Document.Dispose();
			}
			catch { MessageForm.Show(Lang.Get("PrinterFailed"), Lang.Get("Print"), SolbeRia.Art.Icons.Warning, MessageBoxButtons.OK); }
		}

		bool Doc_PrintPage(HCPrintDocument Document, HCGraphics Canvas, SolbeRia.Art.HCRectangle Bounds, int CurrentPage)
		{
			DocControl Control;
			int Y = Bounds.Top;
			if (CurrentPage == 0)
			{
				PrintIndex = 0;
			}
			while (PrintIndex < Page.Count)
			{
				Control = Page[PrintIndex];
				Control.MeasureHeight(Canvas, Bounds.Width, true);
				if (Y > Bounds.Top && Y + Control.PrintHeight > Bounds.Bottom - 24)
				{
					break;
				}
				Canvas.TranslateTransform(0, Y);
				Control.OnRenderDoc(new HCEvent(Canvas, Bounds), Bounds.Width, true, null);
				Canvas.TranslateTransform(0, -Y);
				Y += Control.PrintHeight;
				PrintIndex++;
			}
			SolbeRia.Art.ArtTools.DrawTextInCenter(Canvas, Lang.Get("PageNumber", (CurrentPage + 1)), 16, SolbeRia.Art.ArtColors.InputTextBrush, new SolbeRia.Art.HCRectangle(Bounds.Left, Bounds.Bottom - 24, Bounds.Width, 24));
			return PrintIndex < Page.Count;
		}
	}
}
