/*
 * Describes a timeline panel from XML: index, current frame and movie-flag attributes, plus Layer,
 * Script and Menu children. MeasureHeight adds up fixed HelpRender row heights for the panel bar,
 * an optional script row, each layer and each sprite. Render draws those rows in the same order
 * while HelpRender advances Y. A menu may hang below its row, so both the height and the final
 * drawing account for it.
 */
using System;
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using SolbeRia.Languages;

namespace QuataRex.DocHelp
{
	class HelpTimeline : DocControl
	{
		string MyImageFolder;
		int MyIndex = 1;
		List<HelpTimelineLayer> MyItems = new List<HelpTimelineLayer>();
		bool MyMovie = true;
		HelpMenuData MyMenu;
		HelpTimelineScript MyScript;
		int MyFrame;

		public int Frame
		{
			get
			{
				return MyFrame;
			}
		}

		public HelpMenuData Menu
		{
			get
			{
				return MyMenu;
			}
		}

		public string ImageFolder
		{
			get
			{
				return MyImageFolder;
			}
		}

		public int Index
		{
			get
			{
				return MyIndex;
			}
		}

		public HelpTimeline(XmlNode N, string NewImages)
			: base(N)
		{
			MyImageFolder = NewImages;
			if (N["index"] != null)
			{
				MyIndex = Tools.ToInt(N["index"].Value);
			}
			if (N["frame"] != null)
			{
				MyFrame = Tools.ToInt(N["frame"].Value);
			}
			if (N["movie"] != null)
			{
				MyMovie = Convert.ToBoolean(N["movie"].Value);
			}
			// Layers keep their order; a later Script or Menu child replaces an earlier one, and
			// other children are ignored.
			for (XmlNode CurrentNode = N.FirstChild; CurrentNode != null; CurrentNode = CurrentNode.NextSibling)
			{
				if (CurrentNode.Name == "Layer")
				{
					MyItems.Add(new HelpTimelineLayer(CurrentNode));
				}
				else if (CurrentNode.Name == "Script")
				{
					MyScript = new HelpTimelineScript(CurrentNode);
				}
				else if (CurrentNode.Name == "Menu")
				{
					MyMenu = new HelpMenuData(CurrentNode);
				}
			}
		}

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			if (MaxWidth > 600)
			{
				MaxWidth = 600;
			}
			int Y = HelpRender.PanelbarHeight;
			// Ym is the bottom of a menu opened from the middle of its row. Each menu found
			// overwrites it, so only the last one counts, and it replaces Y when it reaches lower
			// than the rows.
			int Ym = 0;
			if (MyScript != null)
			{
				Y += HelpRender.TimelineSpriteHeight;
			}
			for (int i = 0; i < MyItems.Count; i++)
			{
				if (MyItems[i].Menu != null)
				{
					Ym = Y + (int)(HelpRender.TimelineLayerHeight * 0.5) + HelpRender.MeasureMenu(MyItems[i].Menu);
				}
				Y += HelpRender.TimelineLayerHeight;
				for (int j = 0; j < MyItems[i].Count; j++)
				{
					if (MyItems[i][j].Menu != null)
					{
						Ym = Y + (int)(HelpRender.TimelineSpriteHeight * 0.5) + HelpRender.MeasureMenu(MyItems[i][j].Menu);
					}
					Y += HelpRender.TimelineSpriteHeight;
				}
			}
			if (Ym > Y) { Y = Ym; }
			if (Print)
			{
				PrintHeight = DocTools.Gap + Y;
			}
			return DocTools.Gap + Y;
		}

		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
		}

		public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
		{
			int Full = MaxWidth;
			if (MaxWidth > 600)
			{
				MaxWidth = 600;
			}
			if (CyratroSettings.LanguageRTL)
			{
				X = Full - MaxWidth;
			}
			// A movie is titled Scene plus its index and passes its menu to the bar; otherwise the
			// title is Timeline plus the index, with no menu.
			if (MyMovie)
			{
				HelpRender.RenderTimelinePanelbar(Canvas, Lang.Get("Scene") + Index, false, Frame, Menu, X, ref Y, MaxWidth);
			}
			else
			{
				HelpRender.RenderTimelinePanelbar(Canvas, Lang.Get("Timeline") + Index, true, Frame, null, X, ref Y, MaxWidth);
			}
			if (MyScript != null)
			{
				HelpRender.RenderSprite(Canvas, new Drawable(Icons.WhiteFlag), "~Script", HCColors.White, null, true, MyScript.Frames, Frame, false, X, ref Y, MaxWidth);
			}
			// SubMenu keeps the last menu any layer reports and is drawn only when the timeline
			// has no menu of its own. Whichever is chosen is drawn last, from the canvas origin,
			// so it lies over the rows.
			HelpMenuData SubMenu = null;
			HelpMenuData Cur = null;
			for (int i = 0; i < MyItems.Count; i++)
			{
				Cur = HelpRender.RenderLayer(Canvas, Lang.Get("Layer") + MyItems[i].Index, MyItems[i], Frame, X, ref Y, MaxWidth);
				if (Cur != null)
				{
					SubMenu = Cur;
				}
			}
			if (Menu != null)
			{
				int Ny = 0;
				HelpRender.RenderMenu(Canvas, Menu, 0, ref Ny);
			}
			else if (SubMenu != null)
			{
				int Ny = 0;
				HelpRender.RenderMenu(Canvas, SubMenu, 0, ref Ny);
			}
		}
	}
}
