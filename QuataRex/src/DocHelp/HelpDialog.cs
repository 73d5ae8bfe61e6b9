/*
 * Draws a mock dialog in a help page: a titlebar with the icon and title, one row per Property
 * child node and an OK button row. Each part is drawn below the last as Y advances by reference.
 * Without icon or text attributes it uses the HelpDialog icon and "Button1".
 */
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	class HelpDialog : DocControl
	{
		List<HelpProperty> MyItems;
		IDrawable MyIcon;
		string MyText;

		public HelpDialog(XmlNode N, string NewImageFolder): base(N)
		{
			MyItems = new List<HelpProperty>();
			MyIcon = new Drawable(Icons.HelpDialog);
			MyText = "Button1";

			if (N["icon"] != null)
				MyIcon = Drawable.Parse(N["icon"].Value);

			if (N["text"] != null)
				MyText = N["text"].Value;

			// N is reused to walk the children; nodes other than Property are ignored.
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
			if (MaxWidth > 300)
				MaxWidth = 300;

			if (Print == true)
				PrintHeight = DocTools.Gap + (HelpRender.TitlebarHeight + HelpRender.DialogButtonsHeight + HelpRender.MeasurePropertiesAndBorders(MyItems, 0));

			return DocTools.Gap + (HelpRender.TitlebarHeight + HelpRender.DialogButtonsHeight + HelpRender.MeasurePropertiesAndBorders(MyItems, 0));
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

			// In right-to-left languages the dialog moves to the right edge: with MaxWidth 800 it
			// is capped to 300 and X becomes 500.
			if (CyratroSettings.LanguageRTL == true)
				X = MyMaxWidth - MaxWidth;

			// Draw the titlebar
			HelpRender.RenderTitlebar(Canvas, Icon, Title, true, X, ref Y, MaxWidth);

			// Draw the properties
			HelpRender.RenderTabProperties(Canvas, MyItems, X, ref Y, MaxWidth, 0);

			// Draw the buttons
			HelpRender.RenderDialogButtons(Canvas, null, "~OK", X, ref Y, MaxWidth);
		}
	}
}
