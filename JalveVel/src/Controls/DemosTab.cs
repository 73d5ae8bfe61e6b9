using System.Collections.Generic;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace JalveVel.Controls
{
	/// <summary>
	/// Grid of the demo movies listed by the demo gallery; pressing one asks for its download.
	/// </summary>
	class DemosTab : MultiTabControl
	{
		/// <summary>A demo was chosen; gives its download address.</summary>
		public event VObjectString OnDownload;

		ScrollControl MyScroll = new ScrollControl(false);
		GridPage MyPage = new GridPage();
		List<DemoButton> MyButtons = new List<DemoButton>();
		string MyListText;
		bool MyLoaded;

		public DemosTab()
		{
			IsSolid = true;
			Controls.Add(MyScroll);
			MyScroll.Bars = ScrollControlBars.Vertical;
			MyScroll.Control = MyPage;
			MyPage.OnArrange += Arrange;
			ImageCache.OnImageLoaded += ImageCache_OnImageLoaded;
			HCSafeThread.Start(new VEmpty(Download)).IsBackground = true;
		}

		public override void Dispose()
		{
			ImageCache.OnImageLoaded -= ImageCache_OnImageLoaded;
			base.Dispose();
		}

		/// <summary>Address of the list of demos.</summary>
		public static string ListUrl
		{
			get { return "http://www.demo-gallery.example/Demos.xml?Software=" + SoftwareSettings.SoftwareName + "&Version=" + Tools.Version; }
		}

		/// <summary>Download address of a demo named in the list.</summary>
		public static string DemoUrl(string Reference)
		{
			return "http://www.demo-gallery.example/Content/Files/" + Tools.UrlEncode(Reference);
		}

		/// <summary>The Demo elements of a demos list; none when the text is not XML.</summary>
		public static List<XmlNode> ReadDemos(string Text)
		{
			List<XmlNode> Demos = new List<XmlNode>();
			try
			{
				XmlDocument Doc = new XmlDocument();
				Doc.LoadXml(Text);
				if (Doc.DocumentElement != null)
					for (XmlNode N = Doc.DocumentElement.FirstChild; N != null; N = N.NextSibling)
						if (N.Name == "Demo") Demos.Add(N);
			}
			catch (System.Exception E)
			{
				Tools.WriteLine("Demos list: " + E.Message);
			}
			return Demos;
		}

		void Download()
		{
			MyListText = Tools.DownloadText(ListUrl) ?? "";
			if (InvokeRequired)
				Invoke(new VEmpty(ShowDemos));
		}

		/// <summary>One button per demo of the downloaded list.</summary>
		void ShowDemos()
		{
			if (MyLoaded || MyListText == null) return;
			MyLoaded = true;
			Rendering = false;
			foreach (XmlNode N in ReadDemos(MyListText))
			{
				DemoButton Button = new DemoButton(N);
				Button.Click += Button_Click;
				MyButtons.Add(Button);
				MyPage.Controls.Add(Button);
			}
			Arrange(MyPage.Width, MyPage.Height);
			Rendering = true;
			Invalidate();
		}

		void Button_Click(object Value)
		{
			DemoButton Button = (DemoButton)Value;
			Tools.Track(Tools.PlatformCode + "Demo," + Button.Reference);
			if (OnDownload != null && !string.IsNullOrEmpty(Button.Reference))
				OnDownload(this, DemoUrl(Button.Reference));
		}

		void ImageCache_OnImageLoaded(string Value)
		{
			if (InvokeRequired)
				Invoke(new VEmpty(Invalidate));
		}

		/// <summary>Tiles of about 200 by 170 pixels, as many to a row as fit.</summary>
		void Arrange(int NewWidth, int NewHeight)
		{
			if (NewWidth <= 0) return;
			int Gap = ArtTools.NestItemHeight / 2;
			int Columns = System.Math.Max(1, (NewWidth - Gap) / (200 + Gap));
			int W = (NewWidth - Gap) / Columns - Gap;
			int H = W * 17 / 20;
			for (int i = 0; i < MyButtons.Count; i++)
				MyButtons[i].Bounds = new HCRectangle(Gap + (i % Columns) * (W + Gap), Gap + (i / Columns) * (H + Gap), W, H);
			int Rows = (MyButtons.Count + Columns - 1) / Columns;
			MyPage.Size = new HCSize(NewWidth, System.Math.Max(NewHeight, Gap + Rows * (H + Gap)));
		}

		protected override void OnResize()
		{
			if (!MyLoaded && MyListText != null) ShowDemos();
			MyScroll.Bounds = new HCRectangle(0, 0, Width, Height);
		}

		public override int Search(string Query)
		{
			Controls.HostForm.ShowTab("Help", Query);
			return base.Search(Query);
		}
	}
}
