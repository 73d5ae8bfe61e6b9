using System;
using System.Collections.Generic;

using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia.Menus
{
	/// <summary>
	/// The form's menu bar: one title per menu group, each opening a popup menu, with search boxes
	/// and other controls at the right end. A title is itself an entry whose Id is the group name,
	/// so it can be hidden like any entry. A group that starts with a dot (".Move") adds to the
	/// submenu of the entry with that Id. Every entry is found by its Id.
	/// </summary>
	public class MenuBar : HCControl
	{
		public event VObjectString OnSelect;
		public event IntObjectString OnSearch;
		public event VObjectInt OnShowSearch;

		private HCForm MyForm;
		private List<HCMenuItem> MyTitles = new List<HCMenuItem>();
		private List<HCRectangle> MyTitleBounds = new List<HCRectangle>();
		private Dictionary<string, int> MyTitleWidths = new Dictionary<string, int>();
		private int MyRowHeight;
		private Dictionary<string, HCMenuItem> MyItems = new Dictionary<string, HCMenuItem>();
		private Dictionary<string, HCMenuItem> MyLoose = new Dictionary<string, HCMenuItem>();
		private List<string> MyChecks = new List<string>();
		private Dictionary<string, HCControl> MyButtons = new Dictionary<string, HCControl>();
		private List<HCControl> MyButtonOrder = new List<HCControl>();
		private Search MyTextSearch;
		private Search MySearch;
		private int MyOver = -1;
		private int MyOpen = -1;

		public MenuBar(HCForm NewForm)
		{
			MyForm = NewForm;
			MyRowHeight = ArtTools.MenuItemHeight;
			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
			ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
		}

		/// <summary>
		/// The titles' own handlers may run after this one, so their texts are refreshed here
		/// before they are measured again.
		/// </summary>
		private void CyratroSettings_OnLanguageChanged()
		{
			for (int i = 0; i < MyTitles.Count; i++)
			{
				LangText Text = MyTitles[i].Text;
				Text.Refresh();
				MyTitles[i].Text = Text;
			}
			MyTitleWidths.Clear();
			Arrange();
		}

		private void Art_OnInterfaceSizeChanged()
		{
			MyTitleWidths.Clear();
			Arrange();
		}

		/// <summary>
		/// Width taken by the visible menu titles, without the controls at the right end.
		/// </summary>
		public int ActualWidth
		{
			get { return LayoutTitles(); }
		}

		/// <summary>
		/// An Id that no entry has gets a detached entry of its own, so commands the menus do not
		/// show can still be enabled, checked and read.
		/// </summary>
		public HCMenuItem this[string Id]
		{
			get
			{
				HCMenuItem Item;
				if (MyItems.TryGetValue(Id, out Item))
				{
					return Item;
				}
				if (!MyLoose.TryGetValue(Id, out Item))
				{
					Item = new HCMenuItem(Id, Id, Drawable.None, new VObjectString(Item_OnClick));
					MyLoose.Add(Id, Item);
				}
				return Item;
			}
		}

		public bool ContainsId(string Id)
		{
			return MyItems.ContainsKey(Id);
		}

		/// <summary>
		/// On the Mac the Mac shortcut is used when one is given.
		/// </summary>
		public void Add(string NewText, string NewId, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool Pro)
		{
			ShortcutKey Shortcut = NewShortcut;
			if (Tools.IsRunningOnMac && !NewMacShortcut.IsEmpty)
			{
				Shortcut = NewMacShortcut;
			}
			HCMenuItem Item = new HCMenuItem(NewText, NewId, NewImage, new VObjectString(Item_OnClick), true, Shortcut);
			Item.Pro = Pro;
			if (MenuGroup.StartsWith("."))
			{
				MyItems[MenuGroup.Substring(1)].AddItem(Item);
			}
			else
			{
				GetTitle(MenuGroup).AddItem(Item);
			}
			MyItems[NewId] = Item;
		}

		/// <summary>
		/// The check starts from the saved setting of the same Id; choosing the entry turns it over
		/// through the form's MenuManager, which saves it.
		/// </summary>
		public void AddCheck(string NewText, string NewId, IDrawable NewImage, string MenuGroup, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut, bool DefaultValue, bool IsPro)
		{
			Add(NewText, NewId, NewImage, MenuGroup, NewShortcut, NewMacShortcut, IsPro);
			MyItems[NewId].Checked = SoftwareSettings.GetBoolean(NewId, DefaultValue);
			MyChecks.Add(NewId);
		}

		private HCMenuItem GetTitle(string MenuGroup)
		{
			for (int i = 0; i < MyTitles.Count; i++)
			{
				if (MyTitles[i].Id == MenuGroup)
				{
					return MyTitles[i];
				}
			}
			HCMenuItem Title = new HCMenuItem(MenuGroup, MenuGroup, Drawable.None, new VObjectString(Item_OnClick));
			MyTitles.Add(Title);
			MyTitleBounds.Add(new HCRectangle());
			MyItems[MenuGroup] = Title;
			Arrange();
			return Title;
		}

		private void Item_OnClick(object Sender, string Id)
		{
			MyOpen = -1;
			Invalidate();
			if (MyChecks.Contains(Id))
			{
				MyForm.ToolBar.SetCheck(Id, !this[Id].Checked, true);
			}
			if (OnSelect != null)
			{
				OnSelect(this, Id);
			}
		}

		/// <summary>
		/// Runs the first entry whose shortcut matches, if it and every menu above it are visible
		/// and enabled. While a popup is open the keys are left to it.
		/// </summary>
		public bool RunShortcut(ShortcutKey keyData)
		{
			if (MyForm.HasPopups)
			{
				return false;
			}
			foreach (HCMenuItem Item in MyItems.Values)
			{
				if (!Item.IsSubMenu && !Item.Shortcut.IsEmpty && Item.Shortcut == keyData && IsReachable(Item))
				{
					Item.OnClick(Item, Item.Id);
					return true;
				}
			}
			return false;
		}

		private bool IsReachable(HCMenuItem Item)
		{
			for (HCMenuItem Step = Item; Step != null; Step = Step.Parent)
			{
				if (!Step.Visible || !Step.Enabled)
				{
					return false;
				}
			}
			return true;
		}

		public void AddControl(string Name, HCControl NewControl)
		{
			Controls.Add(NewControl);
			MyButtonOrder.Add(NewControl);
			MyButtons.Add(Name, NewControl);
			Arrange();
		}

		public void ShowControl(string Name, bool Visible)
		{
			MyButtons[Name].Visible = Visible;
			Arrange();
		}

		public bool ContainsButton(string Name)
		{
			return MyButtons.ContainsKey(Name);
		}

		public HCControl GetButton(string Name)
		{
			return MyButtons[Name];
		}

		/// <summary>
		/// A text search has buttons for the previous and next match; the other kind only reports
		/// the query.
		/// </summary>
		public void AddSearch(bool TextSearch)
		{
			Search NewSearch = new Search(TextSearch);
			NewSearch.OnSearch += new IntObjectString(MySearch_OnSearch);
			NewSearch.OnShowSearch += new VObjectInt(MySearch_OnShowSearch);
			NewSearch.SizeChanged += new VObject(MySearch_SizeChanged);
			if (TextSearch)
			{
				MyTextSearch = NewSearch;
			}
			else
			{
				MySearch = NewSearch;
			}
			Controls.Add(NewSearch);
			MyButtonOrder.Add(NewSearch);
			Arrange();
		}

		public void ShowSearch(bool TextSearch, bool Visible)
		{
			Search Box = TextSearch ? MyTextSearch : MySearch;
			if (Box != null && Box.Visible != Visible)
			{
				Box.Visible = Visible;
				Arrange();
			}
		}

		public void Search(string Query)
		{
			if (MyTextSearch != null && MyTextSearch.Visible)
			{
				MyTextSearch.RunSearch(Query);
			}
			if (MySearch != null && MySearch.Visible)
			{
				MySearch.RunSearch(Query);
			}
		}

		public void NextSearch()
		{
			if (MyTextSearch != null)
			{
				MyTextSearch.NextSearch();
			}
		}

		public void FocusSearch()
		{
			if (MyTextSearch != null && MyTextSearch.Visible)
			{
				MyTextSearch.Focus();
			}
			else if (MySearch != null && MySearch.Visible)
			{
				MySearch.Focus();
			}
		}

		/// <summary>
		/// Area of the visible search boxes in bar coordinates; empty when none is shown.
		/// </summary>
		public HCRectangle GetSearchBounds()
		{
			HCRectangle Box = new HCRectangle();
			if (MySearch != null && MySearch.Visible)
			{
				Box = MySearch.Bounds;
			}
			if (MyTextSearch != null && MyTextSearch.Visible)
			{
				Box = Box.Width == 0 ? MyTextSearch.Bounds : HCRectangle.Union(Box, MyTextSearch.Bounds);
			}
			return Box;
		}

		private int MySearch_OnSearch(object Value1, string Value2)
		{
			return OnSearch == null ? 0 : OnSearch(this, Value2);
		}

		private void MySearch_OnShowSearch(object Value1, int Value2)
		{
			if (OnShowSearch != null)
			{
				OnShowSearch(this, Value2);
			}
		}

		private void MySearch_SizeChanged(object Value)
		{
			Arrange();
		}

		public override void Refresh()
		{
			Arrange();
		}

		protected override void OnResize()
		{
			Arrange();
		}

		/// <summary>
		/// Places the visible titles from the left at the row height and returns their total
		/// width; a hidden title keeps an empty box. Widths are kept until the language or the
		/// interface size changes.
		/// </summary>
		private int LayoutTitles()
		{
			int Pad = (int)(ArtTools.TextHeight * 0.6f);
			int X = 0;
			for (int i = 0; i < MyTitles.Count; i++)
			{
				if (!MyTitles[i].Visible)
				{
					MyTitleBounds[i] = new HCRectangle();
					continue;
				}
				string Text = (string)MyTitles[i].Text;
				int Width;
				if (!MyTitleWidths.TryGetValue(Text, out Width))
				{
					Width = (int)Math.Ceiling(ShortcutArt.MeasureWidth(Text, ArtTools.TextHeight * 0.9f)) + Pad * 2;
					MyTitleWidths[Text] = Width;
				}
				MyTitleBounds[i] = new HCRectangle(X, 0, Width, MyRowHeight);
				X += Width;
			}
			return X;
		}

		/// <summary>
		/// Controls run from the right end, the last added rightmost. In the title bar the row is
		/// the title height and the controls stay left of the window buttons. The bar is as high as
		/// its row or its tallest control plus 2.
		/// </summary>
		private void Arrange()
		{
			// IsMenuTitle reads ActualWidth, which lays the titles out at the old row height, so
			// the titles are laid out again once the row height is known.
			bool InTitle = MyForm.IsMenuTitle;
			MyRowHeight = InTitle ? SystemInformation.TitleHeight : ArtTools.MenuItemHeight;
			LayoutTitles();
			int NewHeight = MyRowHeight;
			for (int i = 0; i < MyButtonOrder.Count; i++)
			{
				if (MyButtonOrder[i].Visible)
				{
					NewHeight = Math.Max(NewHeight, MyButtonOrder[i].Height + 2);
				}
			}
			int Right = Width;
			if (InTitle && !Tools.IsRunningOnMac)
			{
				int Buttons = 1;
				if (MyForm.CanMaximize)
				{
					Buttons++;
				}
				if (MyForm.CanMinimize)
				{
					Buttons++;
				}
				Right -= Buttons * SystemInformation.FormButtonWidth;
			}
			for (int i = MyButtonOrder.Count - 1; i >= 0; i--)
			{
				HCControl Control = MyButtonOrder[i];
				if (Control.Visible)
				{
					Right -= Control.Width + ArtTools.Gap;
					Control.Location = new HCPoint(Right, (NewHeight - Control.Height) / 2);
				}
			}
			Height = NewHeight;
			Invalidate();
		}

		private int FindTitle(int X, int Y)
		{
			LayoutTitles();
			for (int i = 0; i < MyTitles.Count; i++)
			{
				if (MyTitles[i].Visible && MyTitleBounds[i].Contains(X, Y))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The popup frame starts 3 pixels up and left of the point it is given, so the point is
		/// the title's bottom-left corner and the frame lines up under the title.
		/// </summary>
		private void ShowMenu(int Index)
		{
			HCForm Host = Controls.HostForm;
			HCRectangle Box = MyTitleBounds[Index];
			Host.HidePopups();
			MyOpen = Index;
			HCPoint Corner = PointToHost(Box.Location);
			MyTitles[Index].ShowSubMenu(Host, new HCRectangle(Corner.X, Corner.Y, Box.Width, Box.Height), new HCPoint(Corner.X, Corner.Y + Box.Height));
			Invalidate();
		}

		public override void OnMouseMove(HCMouseEvent e)
		{
			if (MyOpen != -1 && !Controls.HostForm.HasPopups)
			{
				MyOpen = -1;
				Invalidate();
			}
			int Over = FindTitle(e.X, e.Y);
			if (Over != MyOver)
			{
				MyOver = Over;
				Invalidate();
				// While a menu is open, pointing at another title opens that menu instead.
				if (Over != -1 && MyOpen != -1)
				{
					ShowMenu(Over);
				}
			}
		}

		/// <summary>
		/// The form closes open popups before the press arrives here, so a press on the title
		/// whose menu was open only leaves it closed.
		/// </summary>
		public override void OnMouseDown(HCMouseEvent e)
		{
			int Index = FindTitle(e.X, e.Y);
			if (Index == -1)
			{
				return;
			}
			if (Index == MyOpen)
			{
				MyOpen = -1;
				Invalidate();
				return;
			}
			ShowMenu(Index);
		}

		public override void OnMouseLeave()
		{
			if (MyOver != -1)
			{
				MyOver = -1;
				Invalidate();
			}
		}

		public override void OnRender(HCEvent e)
		{
			bool Open = Controls.HostForm != null && Controls.HostForm.HasPopups;
			// Titles may have been shown or hidden since the last layout.
			LayoutTitles();
			for (int i = 0; i < MyTitles.Count; i++)
			{
				HCRectangle Box = MyTitleBounds[i];
				if (MyTitles[i].Visible && e.Clip.IntersectsWith(Box))
				{
					bool Press = Open && MyOpen == i;
					bool Over = MyOver == i;
					if (Press)
					{
						ArtTools.DrawFlatButton(e.Graphics, Box, PushButtonState.Pressed);
					}
					else if (Over)
					{
						ArtTools.DrawFlatButton(e.Graphics, Box, PushButtonState.Over);
					}
					ArtTools.DrawTextInCenter(e.Graphics, (string)MyTitles[i].Text, ArtTools.TextHeight * 0.9f, ArtColors.GetTextBrush(Over, Press, false), Box);
				}
			}
			base.OnRender(e);
		}
	}
}
