using System;

using SolbeRia.Art;

namespace SolbeRia.Menus
{
	/// <summary>
	/// Popup menu: a menu list inside a holder that scrolls when the items are taller than the
	/// window. Its width fits the widest visible item with its shortcut or submenu arrow.
	/// </summary>
	public class PopupMenu : HCPopup
	{
		private HCPopupControlHolder MyHolder = new HCPopupControlHolder();
		private HCMenuList MyList = new HCMenuList();

		public PopupMenu()
		{
			Control = MyHolder;
			MyHolder.Control = MyList;
		}

		public void AddItem(HCMenuItem NewItem)
		{
			MyList.AddItem(NewItem);
			MyHolder.Arrange();
		}

		public void Clear()
		{
			MyList.Clear();
			MyHolder.Arrange();
		}

		public int Count
		{
			get { return MyList.Count; }
		}

		public HCMenuItem this[int Index]
		{
			get { return MyList[Index]; }
		}

		/// <summary>
		/// Follows the row layout of HCMenuItem.Render: icon square, text, then the shortcut keys,
		/// or an arrow square for a submenu. Hidden and locked Pro items do not count.
		/// </summary>
		public override int PreferredWidth
		{
			get
			{
				int Side = (int)(ArtTools.MenuItemHeight * 0.75);
				HCRectangle ShortcutBounds = new HCRectangle(0, 0, 88, (int)ArtTools.TextHeight);
				int Widest = 0;
				for (int i = 0; i < MyList.Count; i++)
				{
					HCMenuItem Item = MyList[i];
					if (Item.Visible && (!Item.Pro || Keyboard.F5))
					{
						int Right = 2;
						if (Item.IsSubMenu)
						{
							Right = ArtTools.MenuItemHeight;
						}
						else if (Item.ShowShortcut && !Item.Shortcut.IsEmpty)
						{
							Right = ShortcutArt.GetWidth(Item.Shortcut, ShortcutBounds) + ArtTools.MenuItemHeight / 2;
						}
						int Width = Side + 8 + (int)Math.Ceiling(ShortcutArt.MeasureWidth((string)Item.Text, ArtTools.TextHeight * 0.9f)) + Right;
						Widest = Math.Max(Widest, Width);
					}
				}
				return Math.Max(base.PreferredWidth, Widest + MarginLeft + MarginRight + Padding * 2);
			}
		}

		/// <summary>
		/// All visible rows plus the frame and shadow; the form cuts it to the window height and
		/// the holder then scrolls.
		/// </summary>
		public override int PreferredHeight
		{
			get { return MyList.GetPreferredHeight(Width) + MarginTop + MarginBottom + Padding * 2; }
		}
	}
}
