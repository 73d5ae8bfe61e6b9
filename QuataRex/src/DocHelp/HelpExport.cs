/*
 * Draws a mock export window in a help page: a titlebar with the Draw icon and "~Export", a tab
 * with the node's icon and title, one row per Property child node, and an Export button row. The
 * parts are stacked as Y advances by reference. Its measured height is 10 plus the titlebar, tab
 * and button heights plus the properties.
 */
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	class HelpExport : DocControl
	{
		List<HelpProperty> MyItems;
		IDrawable MyIcon;
		string MyText;

		public HelpExport(XmlNode N, string NewImageFolder): base(N)
		{
			MyItems = new List<HelpProperty>();
			MyIcon = new Drawable(Icons.HelpDialog);
			MyText = "Button1";

			if (N["icon"] != null)
				MyIcon = Drawable.Parse(N["icon"].Value);

			if (N["text"] != null)
				MyText = N["text"].Value;

			// Nodes other than Property are skipped.
			N = N.FirstChild;

			while (N != null)
			{
				if (N.Name == "Property")
					MyItems.Add(new HelpProperty(N, NewImageFolder));

				N = N.NextSibling;
			}
		}

		public string Title
		{
			get { return MyText; }
		}
		public IDrawable Icon
		{
			get { return MyIcon; }
		}

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			if (Width > 300)
				Width = 300;

			int H = 10 + (HelpRender.TitlebarHeight + HelpRender.TabHeight + HelpRender.DialogButtonsHeight + HelpRender.MeasurePropertiesAndBorders(MyItems));

			if (Print == true)
				PrintHeight = H;

			return H;
		}
		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
		}

		public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
		{
			int MyMaxWidth = MaxWidth;

			if (MaxWidth > 300)
				MaxWidth = 300;

			// In right-to-left languages the window is placed at the right edge of the available
			// width, e.g. 800 wide gives X 500.
			if (CyratroSettings.LanguageRTL == true)
				X = MyMaxWidth - MaxWidth;

			// Draw the titlebar
			HelpRender.RenderTitlebar(Canvas, new Drawable(Icons.Draw), "~Export", true, X, ref Y, MaxWidth);

			// Draw the tabs
			HelpRender.RenderTab(Canvas, Icon, Title, true, X, ref Y, MaxWidth);

			// Draw the properties
			HelpRender.RenderTabProperties(Canvas, MyItems, X, ref Y, MaxWidth);

			// Draw the buttons
			HelpRender.RenderDialogButtons(Canvas, null, "~Export", X, ref Y, MaxWidth);
		}
	}
}
