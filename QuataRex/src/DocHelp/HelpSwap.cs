/*
 * Reads the LibraryItem children of its XML node and draws them as a small dialog: a titlebar, the
 * library list, then a button row with only a Cancel button. MeasureHeight adds up the same three
 * parts plus a gap, so the reserved height matches what Render draws.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Xml;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;
using SolbeRia.Menus;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	class HelpSwap : DocControl
	{
		private List<HelpLibraryItem> MyItems = new List<HelpLibraryItem>();

		public HelpSwap(XmlNode N): base(N)
		{
			// Only direct children named "LibraryItem" are kept, in document order; any other
			// child is ignored.
			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "LibraryItem")
				{
					MyItems.Add(new HelpLibraryItem(C));
				}
			}
		}

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, Boolean Print)
		{
			// PrintHeight is stored only when measuring for print; the returned height is the same
			// in both modes.
			if (Print)
			{
				PrintHeight = DocTools.Gap + (HelpRender.TitlebarHeight + HelpRender.DialogButtonsHeight) + HelpRender.MeasureLibraryAndBorders(MyItems);
			}
			return DocTools.Gap + (HelpRender.TitlebarHeight + HelpRender.DialogButtonsHeight) + HelpRender.MeasureLibraryAndBorders(MyItems);
		}

		public override void OnRenderDoc(HCEvent e, int MaxWidth, Boolean Print, List<String> Search)
		{
			Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
		}

		public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, Boolean Print, List<String> Search)
		{
			int OldMaxWidth = MaxWidth;
			// Drawn at most 300 wide. In RTL, with MaxWidth 500, X becomes 200 before it is
			// passed to the rendering helpers.
			if (MaxWidth > 300)
			{
				MaxWidth = 300;
			}
			if (CyratroSettings.LanguageRTL == true) { X = OldMaxWidth - MaxWidth; }
			// Each helper moves Y down by ref, so the titlebar, library and buttons stack in this
			// order.
			HelpRender.RenderTitlebar(Canvas, new Drawable(Icons.Rewind), "~Swap", true, X, ref Y, MaxWidth);
			HelpRender.RenderLibrary(Canvas, MyItems, X, ref Y, MaxWidth);
			// A null first label leaves only the Cancel button in the row.
			HelpRender.RenderDialogButtons(Canvas, null, "~Cancel", X, ref Y, MaxWidth);
		}
	}
}
