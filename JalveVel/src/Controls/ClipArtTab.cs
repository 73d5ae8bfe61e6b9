using System.Collections.Generic;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace JalveVel.Controls
{
	/// <summary>
	/// Clip art search: the toolbar search asks the clip art server, the results show as tiles a
	/// page at a time, and pressing a tile asks for its download.
	/// </summary>
	class ClipArtTab : MultiTabControl
	{
		/// <summary>A result was chosen; gives the address of its file.</summary>
		public event VObjectString OnDownload;

		/// <summary>Results asked for per page.</summary>
		const int PageSize = 20;

		ScrollControl MyScroll = new ScrollControl(false);
		GridPage MyPage = new GridPage();
		List<ClipArtButton> MyButtons = new List<ClipArtButton>();
		NextListButton MyPrevious;
		NextListButton MyNext;
		string MySiteChoice = SoftwareSettings.GetString("ClipArtSite", "Images");
		string MyQuery;
		int MyPageNumber = 1;

		public ClipArtTab()
		{
			IsSolid = true;
			Controls.Add(MyScroll);
			MyScroll.Bars = ScrollControlBars.Vertical;
			MyScroll.Control = MyPage;
			MyPage.OnArrange += Arrange;
			ImageCache.OnImageLoaded += ImageCache_OnImageLoaded;
		}

		public override void Dispose()
		{
			ImageCache.OnImageLoaded -= ImageCache_OnImageLoaded;
			base.Dispose();
		}

		/// <summary>
		/// The clip art site: "OpenClipArt" answers an RSS feed of media items, any other site a
		/// JSON object per result line.
		/// </summary>
		public string SiteChoice
		{
			get { return MySiteChoice; }
			set
			{
				if (MySiteChoice == value || string.IsNullOrEmpty(value)) return;
				MySiteChoice = value;
				SoftwareSettings.SetString("ClipArtSite", value);
				SoftwareSettings.Save();
				if (!string.IsNullOrEmpty(MyQuery)) ShowPage(1);
			}
		}

		bool IsRSS
		{
			get { return MySiteChoice == "OpenClipArt"; }
		}

		string SearchUrl(int Page)
		{
			return "http://clipart.vendor.example/search?q=" + Tools.UrlEncode(MyQuery) + "&page=" + Page + "&count=" + PageSize + "&format=" + (IsRSS ? "rss" : "json");
		}

		/// <summary>Searches the clip art site; returns how many results the first page holds.</summary>
		public override int Search(string Query)
		{
			base.Search(Query);
			MyQuery = Query;
			if (string.IsNullOrEmpty(Query))
			{
				ClearResults();
				return 0;
			}
			Tools.Track(Tools.PlatformCode + "ClipArtSearch");
			return ShowPage(1);
		}

		/// <summary>Focuses result Index (1-based) of the last search.</summary>
		public override void ShowSearch(int Index)
		{
			if (Index < 1 || Index > MyButtons.Count) return;
			ClipArtButton Button = MyButtons[Index - 1];
			MyScroll.VerticalValue = Button.Top;
			Button.Focus();
		}

		/// <summary>Clears the results before the tab is closed.</summary>
		public override void Clear()
		{
			base.Clear();
			MyQuery = null;
			ClearResults();
		}

		void ClearResults()
		{
			for (int i = 0; i < MyButtons.Count; i++)
			{
				MyPage.Controls.Remove(MyButtons[i]);
				MyButtons[i].Dispose();
			}
			MyButtons.Clear();
			if (MyPrevious != null)
			{
				MyPage.Controls.Remove(MyPrevious);
				MyPrevious.Dispose();
				MyPrevious = null;
			}
			if (MyNext != null)
			{
				MyPage.Controls.Remove(MyNext);
				MyNext.Dispose();
				MyNext = null;
			}
		}

		/// <summary>Asks the server for one page of results and shows them; returns their number.</summary>
		int ShowPage(int Page)
		{
			Rendering = false;
			ClearResults();
			MyPageNumber = Page;
			string Answer = Tools.DownloadText(SearchUrl(Page));
			if (!string.IsNullOrEmpty(Answer))
			{
				if (IsRSS)
					ReadRSS(Answer);
				else
					ReadJSON(Answer);
			}
			for (int i = 0; i < MyButtons.Count; i++)
			{
				MyButtons[i].Click += Button_Click;
				MyPage.Controls.Add(MyButtons[i]);
			}
			if (Page > 1)
			{
				MyPrevious = new NextListButton(Page - 1, false);
				MyPrevious.Click += Previous_Click;
				MyPage.Controls.Add(MyPrevious);
			}
			if (MyButtons.Count >= PageSize)
			{
				MyNext = new NextListButton(Page + 1, true);
				MyNext.Click += Next_Click;
				MyPage.Controls.Add(MyNext);
			}
			MyScroll.VerticalValue = 0;
			Arrange(MyPage.Width, MyPage.Height);
			Rendering = true;
			Invalidate();
			return MyButtons.Count;
		}

		/// <summary>Each non-empty line of the answer is one JSON result.</summary>
		void ReadJSON(string Answer)
		{
			foreach (string Line in Answer.Replace("\r", "").Split('\n'))
			{
				if (Line.Trim().Length == 0) continue;
				try
				{
					ClipArtButton Button = new ClipArtButton(new JElement(Line));
					Button.Selectable = true;
					Button.Cursor = HCCursor.Hand;
					MyButtons.Add(Button);
				}
				catch (System.FormatException E)
				{
					Tools.WriteLine("Clip art result: " + E.Message);
				}
			}
		}

		/// <summary>Each item of the feed's channel is one result.</summary>
		void ReadRSS(string Answer)
		{
			try
			{
				XmlDocument Doc = new XmlDocument();
				Doc.LoadXml(Answer);
				XmlNode Channel = Doc.DocumentElement;
				if (Channel != null && Channel.Name == "rss") Channel = Channel.FirstChild;
				for (XmlNode Item = Channel == null ? null : Channel.FirstChild; Item != null; Item = Item.NextSibling)
					if (Item.Name == "item") MyButtons.Add(new ClipArtButton(Item));
			}
			catch (System.Exception E)
			{
				Tools.WriteLine("Clip art feed: " + E.Message);
			}
		}

		void Button_Click(object Value)
		{
			ClipArtButton Button = (ClipArtButton)Value;
			if (OnDownload != null && !string.IsNullOrEmpty(Button.Url))
				OnDownload(this, Button.Url);
		}

		void Previous_Click(object Value)
		{
			ShowPage(MyPageNumber - 1);
		}

		void Next_Click(object Value)
		{
			ShowPage(MyPageNumber + 1);
		}

		void ImageCache_OnImageLoaded(string Value)
		{
			if (InvokeRequired)
				Invoke(new VEmpty(Invalidate));
		}

		/// <summary>Square tiles of about 150 pixels, then the page buttons below them.</summary>
		void Arrange(int NewWidth, int NewHeight)
		{
			if (NewWidth <= 0) return;
			int Gap = ArtTools.NestItemHeight / 2;
			int Columns = System.Math.Max(1, (NewWidth - Gap) / (150 + Gap));
			int W = (NewWidth - Gap) / Columns - Gap;
			for (int i = 0; i < MyButtons.Count; i++)
				MyButtons[i].Bounds = new HCRectangle(Gap + (i % Columns) * (W + Gap), Gap + (i / Columns) * (W + Gap), W, W);
			int Y = Gap + (MyButtons.Count + Columns - 1) / Columns * (W + Gap);
			int ButtonHeight = ArtTools.NestItemHeight * 3;
			if (MyPrevious != null) MyPrevious.Bounds = new HCRectangle(Gap, Y, ButtonHeight * 2, ButtonHeight);
			if (MyNext != null) MyNext.Bounds = new HCRectangle(NewWidth - Gap - ButtonHeight * 2, Y, ButtonHeight * 2, ButtonHeight);
			if (MyPrevious != null || MyNext != null) Y += ButtonHeight + Gap;
			MyPage.Size = new HCSize(NewWidth, System.Math.Max(NewHeight, Y));
		}

		protected override void OnResize()
		{
			MyScroll.Bounds = new HCRectangle(0, 0, Width, Height);
		}
	}
}
