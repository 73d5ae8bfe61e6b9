/*
 * Shows a mock editor in a help page, built from an XML node's colour, zoom, clip, timeline, image
 * and text attributes plus its Object and Menu children. It always reserves a fixed 400 plus the
 * document gap, whatever the width or content. It renders a zoom panel bar followed by the editor
 * area, which HelpRender draws from this control's properties and objects.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	class HelpEditor : DocControl
	{
		string MyImageFolder;
		HCColor MyColor = HCColors.White;
		int MyZoom = 100;

		string MyImage;
		string MyTitle;
		HelpMenuData MyMenu;
		List<HelpObject> MyItems = new List<HelpObject>();
		bool MyClip;
		bool MyTimeline;


		public HelpEditor(XmlNode N, string NewImages): base(N)
		{
			MyImageFolder = NewImages;

			// Parse the caption
			if (N["color"] != null)
				MyColor = Tools.ToColor(N["color"].Value, HCColors.White);

			if (N["zoom"] != null)
				MyZoom = Tools.ToInt(N["zoom"].Value);

			// Convert.ToBoolean accepts only "true" or "false" in any letter case and throws
			// FormatException for other text.
			if (N["clip"] != null)
				MyClip = Convert.ToBoolean(N["clip"].Value);

			if (N["timeline"] != null)
				MyTimeline = Convert.ToBoolean(N["timeline"].Value);

			if (N["image"] != null)
				MyImage = N["image"].Value;

			if (N["text"] != null)
				MyTitle = N["text"].Value;

			// Handle the properties
			N = N.FirstChild;

			while (N != null)
			{
				if (N.Name == "Object")
					MyItems.Add(new HelpObject(N));

				else if (N.Name == "Menu")
					MyMenu = new HelpMenuData(N);

				N = N.NextSibling;
			}
		}

		public HelpMenuData Menu
		{
			get { return MyMenu; }
		}
		public string Image
		{
			get { return MyImage; }
		}
		public string Title
		{
			get { return MyTitle; }
		}
		public bool Clip
		{
			get { return MyClip; }
		}
		public bool Timeline
		{
			get { return MyTimeline; }
		}
		public string ImageFolder
		{
			get { return MyImageFolder; }
		}
		public int Zoom
		{
			get { return MyZoom; }
		}
		public HCColor Color
		{
			get { return MyColor; }
		}

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			if (MaxWidth > 600)
				MaxWidth = 600;

			int H = DocTools.Gap + 400;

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

			if (MaxWidth > 600)
				MaxWidth = 600;

			// In right-to-left languages X moves so the editor, capped at 600, sits at the right
			// edge: MaxWidth 900 gives X 300.
			if (CyratroSettings.LanguageRTL == true)
				X = MyMaxWidth - MaxWidth;

			// Without an image the bar shows the "~Untitled" caption; with one it gets no caption.
			if (string.IsNullOrEmpty(Image) == false)
				HelpRender.RenderZoomPanelbar(Canvas, null, Zoom, X, ref Y, MaxWidth);
			else
				HelpRender.RenderZoomPanelbar(Canvas, "~Untitled", Zoom, X, ref Y, MaxWidth);

			// Draw the editor
			HelpRender.RenderEditor(Canvas, this, MyItems, X, ref Y, MaxWidth);
		}
	}
}
