using System.Collections.Generic;
using System.IO;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace JalveVel.Controls
{
	/// <summary>
	/// Start page: menu buttons, recent files, tutorials and demos in one column and the news list
	/// from the server in the other.
	/// </summary>
	class StartTab : MultiTabControl
	{
		/// <summary>A toolbar id was pressed.</summary>
		public event VString OnMenuPress;
		/// <summary>A recent file was pressed; gives its path.</summary>
		public event VString OnRecentPress;
		/// <summary>A tutorial was pressed; gives its help page.</summary>
		public event VString OnTutorialPress;
		/// <summary>A demo was pressed; gives its download address.</summary>
		public event VString OnDemoPress;

		ScrollControl MyScroll = new ScrollControl(false);
		GridPage MyPage = new GridPage();
		List<HCControl> MyLeft = new List<HCControl>();
		List<StartBlog> MyNews = new List<StartBlog>();
		StartLabel MyNewsLabel = new StartLabel(new LangText("~News"));
		string MyNewsText;
		string MyDemosText;
		bool MyLoaded;

		public StartTab()
		{
			IsSolid = true;
			Controls.Add(MyScroll);
			MyScroll.Bars = ScrollControlBars.Vertical;
			MyScroll.Control = MyPage;
			MyPage.OnArrange += Arrange;
			MyPage.Controls.Add(MyNewsLabel);
			BuildLeft();
			ImageCache.OnImageLoaded += ImageCache_OnImageLoaded;
			CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
			HCSafeThread.Start(new VEmpty(Download)).IsBackground = true;
		}

		public override void Dispose()
		{
			ImageCache.OnImageLoaded -= ImageCache_OnImageLoaded;
			CyratroSettings.OnLanguageChanged -= CyratroSettings_OnLanguageChanged;
			base.Dispose();
		}

		/// <summary>Address of the start-page news feed (RSS).</summary>
		static string NewsUrl
		{
			get { return "http://www.vendor.example/start/news.xml?Software=" + SoftwareSettings.SoftwareName + "&Language=" + CyratroSettings.Language + "&Version=" + Tools.Version; }
		}

		/// <summary>Fetches the news feed and the demos list off the UI thread.</summary>
		void Download()
		{
			string News = Tools.DownloadText(NewsUrl);
			string Demos = Tools.DownloadText(DemosTab.ListUrl);
			MyNewsText = News ?? "";
			MyDemosText = Demos ?? "";
			if (InvokeRequired)
				Invoke(new VEmpty(ShowDownloaded));
		}

		/// <summary>Builds the page again once the downloads are in.</summary>
		void ShowDownloaded()
		{
			if (MyLoaded || MyNewsText == null) return;
			MyLoaded = true;
			Rendering = false;
			BuildNews();
			BuildLeft();
			Rendering = true;
			Invalidate();
		}

		void CyratroSettings_OnLanguageChanged()
		{
			BuildLeft();
		}

		void ImageCache_OnImageLoaded(string Value)
		{
			if (InvokeRequired)
				Invoke(new VEmpty(Invalidate));
		}

		/// <summary>Adds a bold heading to the left column.</summary>
		void AddLabel(string Key)
		{
			StartLabel Label = new StartLabel(new LangText(Key));
			Label.Bold = true;
			MyLeft.Add(Label);
		}

		/// <summary>Adds a button to the left column.</summary>
		void AddButton(Icons Icon, LangText Title, string Id, VObject Press)
		{
			StartButton Button = new StartButton(Icon, Title);
			Button.Id = Id;
			Button.Click += Press;
			MyLeft.Add(Button);
		}

		/// <summary>
		/// Builds the left column: menu buttons, recent files that still exist, tutorials taken from
		/// the news items that point at help pages, and the first demos of the demos list.
		/// </summary>
		void BuildLeft()
		{
			for (int i = 0; i < MyLeft.Count; i++)
			{
				MyPage.Controls.Remove(MyLeft[i]);
				MyLeft[i].Dispose();
			}
			MyLeft.Clear();

			AddLabel("~Start");
			AddButton(Icons.Asterisk, new LangText("~New"), "New", Menu_Click);
			AddButton(Icons.Open, new LangText("~Open"), "Open", Menu_Click);
			AddButton(Icons.Computer, new LangText("~Demos"), "Demos", Menu_Click);
			AddButton(Icons.Help, new LangText("~Help"), "Help", Menu_Click);
			AddButton(Icons.Wrench, new LangText("~Preferences"), "Preferences", Menu_Click);

			bool First = true;
			for (int i = 1; i <= SoftwareSettings.RecentMax; i++)
			{
				string File = SoftwareSettings.GetString("Recent" + i);
				if (string.IsNullOrEmpty(File) || !System.IO.File.Exists(File)) continue;
				if (First) AddLabel("~Recent");
				First = false;
				AddButton(Icons.Movie, new LangText(Path.GetFileNameWithoutExtension(File)), File, Recent_Click);
			}

			First = true;
			for (int i = 0; i < MyNews.Count; i++)
			{
				string Reference = MyNews[i].Reference;
				if (Reference == null || !Reference.StartsWith("help:")) continue;
				if (First) AddLabel("~Tutorials");
				First = false;
				AddButton(Icons.Help, new LangText(MyNews[i].Title), Reference.Substring(5).Trim(), Tutorial_Click);
			}

			if (!string.IsNullOrEmpty(MyDemosText))
			{
				First = true;
				int Count = 0;
				foreach (XmlNode Demo in DemosTab.ReadDemos(MyDemosText))
				{
					DemoButton Details = new DemoButton(Demo);
					Details.Dispose();
					if (string.IsNullOrEmpty(Details.Reference) || !Details.Enabled) continue;
					if (First) AddLabel("~Demos");
					First = false;
					AddButton(Icons.Computer, new LangText(Details.Title), DemosTab.DemoUrl(Details.Reference), Demo_Click);
					if (++Count == 5) break;
				}
			}

			for (int i = 0; i < MyLeft.Count; i++)
				MyPage.Controls.Add(MyLeft[i]);
			Arrange(MyPage.Width, MyPage.Height);
		}

		/// <summary>Builds one tile per item of the news feed.</summary>
		void BuildNews()
		{
			for (int i = 0; i < MyNews.Count; i++)
			{
				MyPage.Controls.Remove(MyNews[i]);
				MyNews[i].Dispose();
			}
			MyNews.Clear();
			if (string.IsNullOrEmpty(MyNewsText)) return;
			try
			{
				XmlDocument Doc = new XmlDocument();
				Doc.LoadXml(MyNewsText);
				XmlNode Channel = Doc.DocumentElement;
				if (Channel != null && Channel.Name == "rss") Channel = Channel.FirstChild;
				for (XmlNode Item = Channel == null ? null : Channel.FirstChild; Item != null; Item = Item.NextSibling)
				{
					if (Item.Name != "item") continue;
					StartBlog Blog = new StartBlog(Item);
					Blog.OnClickReference += Blog_OnClickReference;
					MyNews.Add(Blog);
					MyPage.Controls.Add(Blog);
				}
			}
			catch (System.Exception E)
			{
				Tools.WriteLine("Start page news: " + E.Message);
			}
		}

		/// <summary>
		/// A news item points at a help page ("help:Page"), a demo ("demo:File") or a toolbar id
		/// ("menu:Id").
		/// </summary>
		void Blog_OnClickReference(object Value1, string Value2)
		{
			if (Value2.StartsWith("help:"))
			{
				if (OnTutorialPress != null) OnTutorialPress(Value2.Substring(5).Trim());
			}
			else if (Value2.StartsWith("demo:"))
			{
				if (OnDemoPress != null) OnDemoPress(DemosTab.DemoUrl(Value2.Substring(5).Trim()));
			}
			else if (OnMenuPress != null)
				OnMenuPress(Value2.StartsWith("menu:") ? Value2.Substring(5).Trim() : Value2);
		}

		void Menu_Click(object Value)
		{
			if (OnMenuPress != null) OnMenuPress(((StartButton)Value).Id);
		}

		void Recent_Click(object Value)
		{
			if (OnRecentPress != null) OnRecentPress(((StartButton)Value).Id);
		}

		void Tutorial_Click(object Value)
		{
			if (OnTutorialPress != null) OnTutorialPress(((StartButton)Value).Id);
		}

		void Demo_Click(object Value)
		{
			if (OnDemoPress != null) OnDemoPress(((StartButton)Value).Id);
		}

		/// <summary>
		/// Lays the page out for the width given: two columns when there is room, otherwise the news
		/// below the buttons.
		/// </summary>
		void Arrange(int NewWidth, int NewHeight)
		{
			if (NewWidth <= 0) return;
			int Gap = ArtTools.NestItemHeight / 2;
			int Row = ArtTools.NestItemHeight;
			bool TwoColumns = NewWidth > Row * 20;
			int LeftWidth = TwoColumns ? NewWidth * 2 / 5 - Gap * 2 : NewWidth - Gap * 2;
			HCGraphics Canvas = CreateGraphics();
			int Y = Gap;
			for (int i = 0; i < MyLeft.Count; i++)
			{
				int H = Row;
				if (MyLeft[i] is StartLabel)
				{
					H = (int)(Row * 1.5);
					if (i > 0) Y += Gap;
				}
				else if (Canvas != null)
					H = ((StartButton)MyLeft[i]).GetHeight(Canvas, LeftWidth);
				MyLeft[i].Bounds = new HCRectangle(Gap, Y, LeftWidth, H);
				Y += H;
			}
			if (Canvas != null) Canvas.Dispose();

			int X = Gap;
			int RightWidth = LeftWidth;
			int NewsY = Y + Gap;
			if (TwoColumns)
			{
				X = NewWidth * 2 / 5 + Gap;
				RightWidth = NewWidth - X - Gap;
				NewsY = Gap;
			}
			MyNewsLabel.Bold = true;
			MyNewsLabel.Visible = MyNews.Count > 0;
			MyNewsLabel.Bounds = new HCRectangle(X, NewsY, RightWidth, (int)(Row * 1.5));
			NewsY += (int)(Row * 1.5);
			for (int i = 0; i < MyNews.Count; i++)
			{
				MyNews[i].Bounds = new HCRectangle(X, NewsY, RightWidth, Row * 4);
				NewsY += Row * 4 + Gap / 2;
			}
			int Bottom = System.Math.Max(Y, NewsY) + Gap;
			MyPage.Size = new HCSize(NewWidth, System.Math.Max(Bottom, NewHeight));
		}

		protected override void OnResize()
		{
			if (!MyLoaded && MyNewsText != null) ShowDownloaded();
			MyScroll.Bounds = new HCRectangle(0, 0, Width, Height);
		}

		/// <summary>Search from the toolbar looks in the help.</summary>
		public override int Search(string Query)
		{
			Controls.HostForm.ShowTab("Help", Query);
			return base.Search(Query);
		}
	}
}
