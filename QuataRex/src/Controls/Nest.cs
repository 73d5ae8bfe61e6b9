using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
	/// <summary>
	/// A tree list of NestItem rows. Every row is a child control; Arrange places the rows of open
	/// folders one under another, indented by depth, and sets the height to fit them, so the nest
	/// is meant to sit in a ScrollControl.
	/// </summary>
	public class Nest : HCControl, IScrollControl
	{
		private List<NestItem> MyItems = new List<NestItem>();
		private int MyArrangedWidth = -1;

		/// <summary>A row got the focus.</summary>
		public event VNestItem OnFocusItem;
		/// <summary>A row was clicked.</summary>
		public event VNestItem OnClickItem;
		/// <summary>The menu button of a row was pressed.</summary>
		public event VNestItem OnMenu;
		/// <summary>A row was clicked with the right button.</summary>
		public event VNestItemXY OnRightClick;
		/// <summary>A folder row was opened or closed.</summary>
		public event VNestItem OnOpenChanged;
		/// <summary>A row was renamed; returns the text the row shows.</summary>
		public event StringNestItemString OnRenamed;
		/// <summary>A row should be scrolled into view.</summary>
		public event VNestItem OnShow;

		public Nest()
		{
			Selectable = true;
		}

		/// <summary>Indent of each tree level: the width of an expander.</summary>
		private int Indent
		{
			get { return (int)(ArtTools.NestFolderHeight * 0.5) + 4; }
		}

		/// <summary>Number of top-level rows.</summary>
		public int Count
		{
			get { return MyItems.Count; }
		}

		/// <summary>A top-level row.</summary>
		public NestItem this[int Index]
		{
			get { return MyItems[Index]; }
		}

		/// <summary>Adds a top-level row below the others.</summary>
		public void Add(NestItem NewItem)
		{
			MyItems.Add(NewItem);
			AddRow(NewItem);
			if (NewItem.Count > 0)
			{
				Arrange();
				return;
			}
			NewItem.Bounds = new HCRectangle(0, Height, Width, ArtTools.NestItemHeight);
			NewItem.Visible = true;
			Height += ArtTools.NestItemHeight;
		}

		/// <summary>Adds a row under another row; it shows after the next Arrange.</summary>
		public void Add(NestItem Parent, NestItem NewItem)
		{
			Parent.Add(NewItem);
			AddRow(NewItem);
		}

		private void AddRow(NestItem Item)
		{
			Item.Visible = false;
			Item.OnFocus += Item_OnFocus;
			Item.OnClick += Item_OnClick;
			Item.OnMenu += Item_OnMenu;
			Item.OnMenuId += Item_OnMenuId;
			Item.OnRightClick += Item_OnRightClick;
			Item.OnOpenChanged += Item_OnOpenChanged;
			Item.OnRenamed += Item_OnRenamed;
			Item.OnFillTempOpen += Item_OnFillTempOpen;
			Controls.Add(Item);
			for (int i = 0; i < Item.Count; i++) AddRow(Item[i]);
		}

		private void RemoveRow(NestItem Item)
		{
			for (int i = 0; i < Item.Count; i++) RemoveRow(Item[i]);
			Item.OnFocus -= Item_OnFocus;
			Item.OnClick -= Item_OnClick;
			Item.OnMenu -= Item_OnMenu;
			Item.OnMenuId -= Item_OnMenuId;
			Item.OnRightClick -= Item_OnRightClick;
			Item.OnOpenChanged -= Item_OnOpenChanged;
			Item.OnRenamed -= Item_OnRenamed;
			Item.OnFillTempOpen -= Item_OnFillTempOpen;
			Controls.Remove(Item);
			Item.Dispose();
		}

		/// <summary>Removes and disposes every row.</summary>
		public void Clear()
		{
			Rendering = false;
			for (int i = 0; i < MyItems.Count; i++) RemoveRow(MyItems[i]);
			MyItems.Clear();
			Height = 0;
			Rendering = true;
			Invalidate();
		}

		/// <summary>Every row, parents before their children, in the order they are shown.</summary>
		public List<NestItem> AllItems()
		{
			List<NestItem> All = new List<NestItem>();
			for (int i = 0; i < MyItems.Count; i++) Collect(MyItems[i], All);
			return All;
		}

		private void Collect(NestItem Item, List<NestItem> All)
		{
			All.Add(Item);
			for (int i = 0; i < Item.Count; i++) Collect(Item[i], All);
		}

		/// <summary>Places the rows of open folders and fits the height to them.</summary>
		public void Arrange()
		{
			Rendering = false;
			MyArrangedWidth = Width;
			int Y = 0;
			for (int i = 0; i < MyItems.Count; i++) Y = ArrangeItem(MyItems[i], 0, Y, true);
			Height = Y;
			Rendering = true;
			Invalidate();
		}

		private int ArrangeItem(NestItem Item, int Depth, int Y, bool Shown)
		{
			if (Shown)
			{
				int RowHeight = Item.Count > 0 ? ArtTools.NestFolderHeight : ArtTools.NestItemHeight;
				int Left = Depth * Indent;
				Item.Bounds = new HCRectangle(Left, Y, Math.Max(0, Width - Left), RowHeight);
				Item.Visible = true;
				Y += RowHeight;
			}
			else
			{
				Item.Visible = false;
			}
			for (int i = 0; i < Item.Count; i++) Y = ArrangeItem(Item[i], Depth + 1, Y, Shown && Item.Open);
			return Y;
		}

		/// <summary>Refreshes the row texts and arranges the rows again.</summary>
		public override void Refresh()
		{
			List<NestItem> All = AllItems();
			for (int i = 0; i < All.Count; i++) All[i].Refresh();
			Arrange();
		}

		/// <summary>Takes the width of the scroll view.</summary>
		public void Refresh(int NewParentWidth, int NewParentHeight)
		{
			Width = NewParentWidth;
		}

		protected override void OnResize()
		{
			if (Width != MyArrangedWidth) Arrange();
		}

		/// <summary>Position of the row in AllItems, or -1.</summary>
		public int FindIndex(NestItem Item)
		{
			return AllItems().IndexOf(Item);
		}

		/// <summary>Position of the first row whose text value matches, or -1.</summary>
		public int FindIndexFromText(string Text)
		{
			List<NestItem> All = AllItems();
			for (int i = 0; i < All.Count; i++)
				if (All[i].Text.Value == Text) return i;
			return -1;
		}

		/// <summary>The row at Index, or the last row when Index is past the end; null when there are none.</summary>
		public NestItem FindNearest(int Index)
		{
			List<NestItem> All = AllItems();
			if (All.Count == 0) return null;
			if (Index < 0) Index = 0;
			if (Index >= All.Count) Index = All.Count - 1;
			return All[Index];
		}

		/// <summary>The row that holds the object, or null.</summary>
		public NestItem FindObject(object Value)
		{
			List<NestItem> All = AllItems();
			for (int i = 0; i < All.Count; i++)
				if (All[i].Object == Value) return All[i];
			return null;
		}

		/// <summary>Selects the row at Index, or the nearest one left, and returns it.</summary>
		public NestItem SelectNearest(int Index)
		{
			NestItem Item = FindNearest(Index);
			if (Item != null) Select(Item, false);
			return Item;
		}

		/// <summary>Selects the row that holds the object (or the row itself).</summary>
		public void Select(object Value)
		{
			Select(Value, false);
		}

		/// <summary>Opens the folders above the row, focuses it, scrolls it into view, and starts a rename when asked.</summary>
		public void Select(object Value, bool Rename)
		{
			NestItem Item = Value as NestItem;
			if (Item == null || !Controls.Contains(Item)) Item = FindObject(Value);
			if (Item == null) return;
			Rendering = false;
			bool Opened = false;
			List<NestItem> Path = new List<NestItem>();
			for (int i = 0; i < MyItems.Count; i++)
				if (FindPath(MyItems[i], Item, Path)) break;
			for (int i = 0; i < Path.Count - 1; i++)
				if (!Path[i].Open)
				{
					Path[i].Open = true;
					Opened = true;
				}
			if (Opened || !Item.Visible) Arrange();
			Item.Focus();
			if (OnShow != null) OnShow(Item);
			if (Rename) Item.StartRename();
			Rendering = true;
		}

		private bool FindPath(NestItem From, NestItem Item, List<NestItem> Path)
		{
			Path.Add(From);
			if (From == Item) return true;
			for (int i = 0; i < From.Count; i++)
				if (FindPath(From[i], Item, Path)) return true;
			Path.RemoveAt(Path.Count - 1);
			return false;
		}

		/// <summary>Selects the row that holds the object and marks it chosen.</summary>
		public void SelectObject(object Value)
		{
			NestItem Item = FindObject(Value);
			if (Item == null) return;
			Select(Item, false);
			Item.Chosen = true;
		}

		/// <summary>
		/// A row (or the object of a row) became chosen in single-choice mode: every other chosen
		/// row is cleared.
		/// </summary>
		public void NewChoice(object Value)
		{
			List<NestItem> All = AllItems();
			for (int i = 0; i < All.Count; i++)
			{
				NestItem Item = All[i];
				if (Item != Value && (Item.Object == null || Item.Object != Value) && Item.Chosen)
				{
					if (Item.Object is INestChoose) ((INestChoose)Item.Object).Chosen = false;
					else if (Item.ManualChoose) Item.Chosen = false;
					Item.Invalidate();
				}
			}
		}

		/// <summary>Runs a row command ("Rename", "Delete", "Duplicate"...); returns true when it was used.</summary>
		public virtual bool RunMenuId(NestItem Item, string Value)
		{
			return false;
		}

		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			NestItem Item = Tools.ActiveControl as NestItem;
			if (Item == null || !Controls.Contains(Item)) return base.ProcessCmdKey(keyData);
			if (keyData.IsUp || keyData.IsDown)
			{
				List<NestItem> All = AllItems();
				int Index = All.IndexOf(Item);
				int Step = keyData.IsUp ? -1 : 1;
				for (int i = Index + Step; i >= 0 && i < All.Count; i += Step)
					if (All[i].Visible)
					{
						Select(All[i], false);
						return true;
					}
				return true;
			}
			if ((keyData.IsLeft || keyData.IsRight) && Item.Count > 0)
			{
				if (Item.Open != keyData.IsRight)
				{
					Item.Open = keyData.IsRight;
					Arrange();
					if (OnOpenChanged != null) OnOpenChanged(Item);
				}
				return true;
			}
			if (keyData.IsRename) return RunMenuId(Item, "Rename");
			if (keyData.IsDelete) return RunMenuId(Item, "Delete");
			if (keyData == ShortcutKey.ControlD) return RunMenuId(Item, "Duplicate");
			return base.ProcessCmdKey(keyData);
		}

		/// <summary>Passes the focus to the chosen row, or to the first row.</summary>
		protected override void OnGotFocus()
		{
			List<NestItem> All = AllItems();
			for (int i = 0; i < All.Count; i++)
				if (All[i].Visible && All[i].Chosen)
				{
					All[i].Focus();
					return;
				}
			for (int i = 0; i < All.Count; i++)
				if (All[i].Visible)
				{
					All[i].Focus();
					return;
				}
		}

		public override void Dispose()
		{
			for (int i = 0; i < MyItems.Count; i++) RemoveRow(MyItems[i]);
			MyItems.Clear();
			base.Dispose();
		}

		public override void OnRender(HCEvent e)
		{
			if (IsSolid) e.Graphics.FillFlatRectangle(ArtColors.PanelBrush, 0, 0, Width, Height);
			base.OnRender(e);
		}

		private void Item_OnFocus(NestItem Item)
		{
			if (OnFocusItem != null) OnFocusItem(Item);
			if (OnShow != null) OnShow(Item);
		}

		private void Item_OnClick(NestItem Item)
		{
			if (OnClickItem != null) OnClickItem(Item);
		}

		private void Item_OnMenu(NestItem Item)
		{
			if (OnMenu != null) OnMenu(Item);
		}

		private bool Item_OnMenuId(NestItem Item, string Value)
		{
			// The Edit menu's move commands step through the rows as the arrow keys do.
			if (Value == "MoveUp") return ProcessCmdKey(ShortcutKey.Up);
			if (Value == "MoveDown") return ProcessCmdKey(ShortcutKey.Down);
			if (Value == "MoveLeft") return ProcessCmdKey(ShortcutKey.Left);
			if (Value == "MoveRight") return ProcessCmdKey(ShortcutKey.Right);
			return RunMenuId(Item, Value);
		}

		private void Item_OnRightClick(NestItem Item, int X, int Y)
		{
			if (OnRightClick != null) OnRightClick(Item, X, Y);
		}

		private void Item_OnOpenChanged(NestItem Item)
		{
			Arrange();
			if (OnOpenChanged != null) OnOpenChanged(Item);
		}

		private string Item_OnRenamed(NestItem Item, string Value)
		{
			if (OnRenamed != null) return OnRenamed(Item, Value);
			return Value;
		}

		private void Item_OnFillTempOpen(NestItem Item)
		{
			for (int i = 0; i < Item.Count; i++)
				if (!Controls.Contains(Item[i])) AddRow(Item[i]);
		}
	}
}
