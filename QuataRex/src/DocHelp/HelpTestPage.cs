/*
 * Holds a help block read from XML, made of a background color, a full flag and its Object
 * children. HelpRender.RenderTestPage draws it at a width of at most 768, pushed to the right edge
 * when the language reads right to left.
 */
using System;
using System.Collections.Generic;
using QuataRex.DocControls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	class HelpTestPage : DocControl
	{
		string MyImageFolder;
		HCColor MyColor = HCColors.White;
		List<HelpObject> MyItems = new List<HelpObject>();
		bool MyFull;

		public bool Full
		{
			get
			{
				return MyFull;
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

		public HelpTestPage(XmlNode N, string NewImages)
			: base(N)
		{
			MyImageFolder = NewImages;
			if (N["color"] != null)
			{
				MyColor = Tools.ToColor(N["color"].Value, HCColors.White);
			}
			if (N["full"] != null)
			{
				MyFull = Convert.ToBoolean(N["full"].Value);
			}
			for (XmlNode CurrentNode = N.FirstChild; CurrentNode != null; CurrentNode = CurrentNode.NextSibling)
			{
				if (CurrentNode.Name == "Object")
				{
					MyItems.Add(new HelpObject(CurrentNode));
				}
			}
		}

		/// <summary>
		/// On screen the height is a fixed 602; when printing, this method returns the existing
		/// PrintHeight without computing it.
		/// </summary>
		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			int Max = 602;
			if (Width > 768)
			{
				Width = 768;
			}
			if (Print)
			{
				Max = PrintHeight;
			}
			return Max;
		}

		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			Render(e.Graphics, 0, 0, MaxWidth, Print, Search);
		}

		public void Render(HCGraphics Canvas, int X, int Y, int MaxWidth, bool Print, List<string> Search)
		{
			int Full = MaxWidth;
			if (MaxWidth > 768)
			{
				MaxWidth = 768;
			}
			// Right-to-left languages get a right-aligned block: an area 1000 wide gives MaxWidth
			// 768 and X 232.
			if (CyratroSettings.LanguageRTL)
			{
				X = Full - MaxWidth;
			}
			HelpRender.RenderTestPage(Canvas, this, MyItems, X, ref Y, MaxWidth);
		}
	}
}
