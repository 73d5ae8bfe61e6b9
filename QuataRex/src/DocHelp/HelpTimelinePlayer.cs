/*
 * Describes a timeline player block from XML: a color, Object children and an optional menu.
 * HelpRender draws it as a titlebar followed by the player, at a width of at most 400,
 * right-aligned for right-to-left languages. Its height is fixed rather than measured from the
 * content.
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
	class HelpTimelinePlayer : DocControl
	{
		string MyImageFolder;
		int MyIndex = 1;
		HCColor MyColor = HCColors.White;
		List<HelpObject> MyItems = new List<HelpObject>();
		HelpMenuData MyMenu;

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

		public HCColor Color
		{
			get
			{
				return MyColor;
			}
		}

		public String BasicText
		{
			get
			{
				return null;
			}
		}

		public HelpTimelinePlayer(XmlNode N, string NewImages)
			: base(N)
		{
			MyImageFolder = NewImages;
			if (N["color"] != null)
			{
				MyColor = Tools.ToColor(N["color"].Value, HCColors.White);
			}
			for (XmlNode CurrentNode = N.FirstChild; CurrentNode != null; CurrentNode = CurrentNode.NextSibling)
			{
				if (CurrentNode.Name == "Object")
				{
					MyItems.Add(new HelpObject(CurrentNode));
				}
				else if (CurrentNode.Name == "Menu")
				{
					MyMenu = new HelpMenuData(CurrentNode);
				}
			}
		}

		/// <summary>
		/// The height is a constant 325 plus DocTools.Gap whatever the width, and printing stores
		/// the same value as PrintHeight.
		/// </summary>
		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			if (MaxWidth > 400)
			{
				MaxWidth = 400;
			}
			if (Print)
			{
				PrintHeight = DocTools.Gap + 325;
			}
			return DocTools.Gap + 325;
		}

		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
		}

		public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
		{
			int Full = MaxWidth;
			if (MaxWidth > 400)
			{
				MaxWidth = 400;
			}
			// For example, an area 800 wide gives MaxWidth 400 and X 400.
			if (CyratroSettings.LanguageRTL)
			{
				X = Full - MaxWidth;
			}
			HelpRender.RenderTitlebar(Canvas, new Drawable(Symbols.FilmProjector), "~Timeline", true, X, ref Y, MaxWidth);
			HelpRender.RenderTimelinePlayer(Canvas, this, MyItems, X, ref Y, MaxWidth);
		}
	}
}
