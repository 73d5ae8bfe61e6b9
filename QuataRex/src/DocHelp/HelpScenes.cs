/*
 * Reads the LibraryItem children of its XML node into a list and draws them as a small dialog: a
 * titlebar, the library list, then a row of Add and OK buttons. MeasureHeight adds up the same
 * three parts plus a gap, so the reserved height matches what Render draws.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Xml;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;

namespace QuataRex.DocHelp
{
	class HelpScenes : DocControl
	{
		private List<HelpLibraryItem> MyItems = new List<HelpLibraryItem>();

		public HelpScenes(XmlNode N): base(N)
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
			// The full width is kept so the right-to-left offset can still be worked out after
			// MaxWidth is clamped.
			int OldMaxWidth = MaxWidth;
			if (MaxWidth > 300)
			{
				MaxWidth = 300;
			}
			// In right-to-left layouts X becomes 500 - 300 = 200 in that example, so the dialog
			// lines up on the right.
			if (CyratroSettings.LanguageRTL == true) { X = OldMaxWidth - MaxWidth; }
			// Each helper moves Y down by ref, so the titlebar, library and buttons stack in this
			// order; reordering the calls reorders the drawing.
			HelpRender.RenderTitlebar(Canvas, new Drawable(Icons.Song), "~Scenes", true, X, ref Y, MaxWidth);
			HelpRender.RenderLibrary(Canvas, MyItems, X, ref Y, MaxWidth);
			HelpRender.RenderDialogButtons(Canvas, "~Add", "~OK", X, ref Y, MaxWidth);
		}
	}
}
