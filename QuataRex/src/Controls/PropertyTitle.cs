/*
 * A title row for a property panel. It draws a bold name, an optional smaller id line under the
 * name, and an optional square icon on the left. The height follows ArtTools.PropertyTitleHeight
 * and is reset when the interface size changes. A language change refreshes the name text and
 * repaints. Rendering fills the background, then splits the row into a top band for the name and a
 * bottom band, ArtTools.TextHeight tall, for the id.
 */
using System;
using System.Drawing;

using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
	public class PropertyTitle : HCControl
	{
		public PropertyTitle()
		{
			this.Height = ArtTools.PropertyTitleHeight;

			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
			ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
		}

		void Art_OnInterfaceSizeChanged()
		{
			this.Height = ArtTools.PropertyTitleHeight;
		}
		LangText MyName;
		string MyId;
		IDrawable MyIcon = Drawable.None;

		void CyratroSettings_OnLanguageChanged()
		{
			MyName.Refresh();
			this.Invalidate();
		}

		public LangText Name
		{
			get
			{
				return MyName;
			}

			set
			{
				MyName = value;
			}
		}

		public string Id
		{
			get
			{
				return MyId;
			}

			set
			{
				MyId = value;
			}
		}

		public IDrawable Icon
		{
			get
			{
				return MyIcon;
			}

			set
			{
				MyIcon = value;
				if (value == null) { Console.WriteLine("null icon"); }
			}
		}

		public override void OnRender(HCEvent e)
		{
			e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, this.Width, this.Height));
			
			int th = (int)ArtTools.TextHeight;

			// The icon is a square of side Height - 2 drawn at y 2; for example, Height 40 gives a
			// 38 by 38 icon ending exactly at the bottom edge.
			int iz = this.Height - 2;

			if (!Icon.IsNone)
			{
				Icon.Draw(e.Graphics, new HCRectangle(ArtTools.Gap, 2, iz, iz), ArtColors.DrawStyle());

				// The name is vertically centred in the top band of height Height - th; with
				// Height 40 and th 14 that band is 26 pixels tall. It starts past the icon, 2
				// pixels, and Gap.
				ArtTools.DrawBoldTextInCenterLeft(e.Graphics, this.Name, this.Height - th, ArtColors.TextBrush, new HCRectangle(iz+2+ArtTools.Gap, 0, this.Width - iz - 4 - ArtTools.Gap, this.Height - th));

				// The id goes in the bottom strip, th tall, only when it is non-empty, indented
				// two pixels further than the name.
				if (!String.IsNullOrEmpty(this.Id)) { ArtTools.DrawTextInCenterLeft(e.Graphics, this.Id, th, ArtColors.CurrentGUI.GetBrush(100), new HCRectangle(iz+4+ArtTools.Gap, this.Height - th, this.Width - iz - 4 - ArtTools.Gap, th)); }
			}
			else
			{
				// Without an icon, the same two bands start at 2 + Gap from the left edge.
				ArtTools.DrawBoldTextInCenterLeft(e.Graphics, this.Name, this.Height - th, ArtColors.TextBrush, new HCRectangle(2 + ArtTools.Gap, 0, this.Width - 4 - ArtTools.Gap, this.Height - th));

				if (!String.IsNullOrEmpty(this.Id)) { ArtTools.DrawTextInCenterLeft(e.Graphics, this.Id, th, ArtColors.CurrentGUI.GetBrush(100), new HCRectangle(4 + ArtTools.Gap, this.Height - th, this.Width - 4 - ArtTools.Gap, th)); }
			}

		}
	}
}
