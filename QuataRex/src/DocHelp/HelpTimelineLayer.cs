/*
 * Holds one timeline layer read from XML: its lock flag, its index (1 when absent), its sprites in
 * document order and an optional menu.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	class HelpTimelineLayer
	{
		List<HelpTimelineSprite> MyItems = new List<HelpTimelineSprite>();
		int MyIndex = 1;
		bool MyLock;
		HelpMenuData MyMenu;

		public HelpMenuData Menu
		{
			get
			{
				return MyMenu;
			}
		}

		public int Index
		{
			get
			{
				return MyIndex;
			}
		}

		public bool Lock
		{
			get
			{
				return MyLock;
			}
		}

		public int Count
		{
			get
			{
				return MyItems.Count;
			}
		}

		/// <summary>
		/// Passes straight to the sprite list, so an out-of-range index throws.
		/// </summary>
		public HelpTimelineSprite this[int Index]
		{
			get
			{
				return MyItems[Index];
			}
		}

		public HelpTimelineLayer(XmlNode N)
		{
			if (N["lock"] != null)
			{
				MyLock = Convert.ToBoolean(N["lock"].Value);
			}
			if (N["index"] != null)
			{
				MyIndex = Tools.ToInt(N["index"].Value);
			}
			// Only Sprite and Menu children are used; with several Menu children, the last one
			// wins.
			for (XmlNode CurrentNode = N.FirstChild; CurrentNode != null; CurrentNode = CurrentNode.NextSibling)
			{
				if (CurrentNode.Name == "Sprite")
				{
					MyItems.Add(new HelpTimelineSprite(CurrentNode));
				}
				else if (CurrentNode.Name == "Menu")
				{
					MyMenu = new HelpMenuData(CurrentNode);
				}
			}
		}
	}
}
