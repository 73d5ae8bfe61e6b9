using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// Mock-up of the whole program window, at most 900 wide: title bar, menu bar, tool bar, a tab,
	/// and the movie tab's timeline, library, editor and properties read from the child nodes.
	/// </summary>
	class HelpAnimator : DocControl
	{
		protected HelpTimeline MyTimeline;
		protected HelpLibrary MyLibrary;
		protected HelpEditor MyEditor;
		protected HelpProperties MyProperties;
		HelpMenuBar MyMenuBar;
		HelpToolBar MyToolBar;
		string MyTitle = "~Movie";

		public HelpAnimator(XmlNode N, string NewImages) : base(N)
		{
			if (N["text"] != null) MyTitle = N["text"].Value;

			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				switch (C.Name)
				{
					case "Timeline": MyTimeline = new HelpTimeline(C, NewImages); break;
					case "Library": MyLibrary = new HelpLibrary(C); break;
					case "Editor": MyEditor = new HelpEditor(C, NewImages); break;
					case "Properties": MyProperties = new HelpProperties(C, NewImages); break;
					case "MenuBar": MyMenuBar = new HelpMenuBar(C); break;
					case "ToolBar": MyToolBar = new HelpToolBar(C); break;
				}
			}
		}

		public string Title { get { return MyTitle; } }

		/// <summary>
		/// Height of the whole window, bars included.
		/// </summary>
		protected virtual int WindowHeight { get { return 670; } }

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			int H = DocTools.Gap + WindowHeight;
			if (Print) PrintHeight = H;
			return H;
		}

		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			int X = 0;
			int Y = 0;
			int Full = MaxWidth;
			if (MaxWidth > 900) MaxWidth = 900;
			if (CyratroSettings.LanguageRTL) X = Full - MaxWidth;

			HelpRender.RenderTitlebar(e.Graphics, new Drawable(Icons.Animator68), SoftwareSettings.FullSoftwareName, false, X, ref Y, MaxWidth);
			HelpRender.RenderMenuBar(e.Graphics, MyMenuBar != null ? MyMenuBar.Items : new List<HelpMenuButton>(), X, ref Y, MaxWidth);
			HelpRender.RenderToolBar(e.Graphics, MyToolBar != null ? MyToolBar.Items : new List<HelpToolButton>(), X, ref Y, MaxWidth);
			RenderBody(e.Graphics, X, ref Y, MaxWidth);
		}

		/// <summary>
		/// Draws the tab row and the panels under the bars.
		/// </summary>
		protected virtual void RenderBody(HCGraphics Canvas, int X, ref int Y, int Width)
		{
			HelpRender.RenderTab(Canvas, new Drawable(Icons.Movie), Title, true, X, ref Y, Width);
			HelpRender.RenderAnimator(Canvas, MyTimeline, MyLibrary, MyEditor, MyProperties, X, ref Y, Width);
		}
	}
}
