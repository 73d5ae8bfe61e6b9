/*
 * Lays out and draws a popup grid of icon cells under heading rows, and turns clicks, Return and
 * arrow keys into choices and selection moves. Layout gives every entry one box in MyBoxes at the
 * same index as in MyEntries. Headings get full-width rows, visible items get square cells that
 * wrap, and hidden items get an empty box. The layout is cached by width; AddTitle, AddItem and
 * Clear set MyLayoutWidth to -1, so the next EnsureLayout redoes it. Choosing a cell hides the
 * popups, then runs the item's OnClick and then OnSelect with its Id.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace QuataRex.Controls
{
	/// <summary>
	/// A popup list of square icon cells under heading rows. Cells flow left to right and wrap;
	/// each title starts a new row across the whole width.
	/// </summary>
	public class HCMenuGrid : HCControl, IPopupControlList, IKeyControl
	{
		/// <summary>
		/// Only HCMenuGridTitle and HCMenuGridItem entries are expected; Layout, IsCell and
		/// OnRender cast anything that is not a title to HCMenuGridItem.
		/// </summary>
		private List<object> MyEntries = new List<object>();
		private List<HCRectangle> MyBoxes = new List<HCRectangle>();
		private int MyLayoutWidth = -1;
		/// <summary>
		/// MyOver, MyPress and MyCurrentSelected are indexes into MyEntries, with -1 for none.
		/// </summary>
		private int MyOver = -1;
		private int MyPress = -1;
		private int MyCurrentSelected = -1;

		public event VObject OnSelectionChanged;
		public event VString OnSelect;
		public event VFloat OnMouseWheelChanged;

		public HCMenuGrid()
		{
			IsSolid = true;
			Selectable = true;
			AllowWheel = true;
			Cursor = HCCursor.Hand;
		}

		/// <summary>Side of a cell.</summary>
		public static int CellSize
		{
			// The cast truncates, e.g. a menu item height of 21 gives 31.
			get { return (int)(ArtTools.MenuItemHeight * 1.5); }
		}

		public void AddTitle(HCMenuGridTitle Title)
		{
			MyEntries.Add(Title);
			MyLayoutWidth = -1;
		}

		public void AddItem(HCMenuGridItem Item)
		{
			MyEntries.Add(Item);
			MyLayoutWidth = -1;
		}

		public void Clear()
		{
			MyEntries.Clear();
			MyLayoutWidth = -1;
			MyOver = -1;
			MyPress = -1;
			MyCurrentSelected = -1;
		}

		/// <summary>Works out the box of every entry for a width and returns the total height.</summary>
		private int Layout(int NewWidth)
		{
			MyBoxes.Clear();
			int Cell = CellSize;
			int X = 0, Y = 0, RowHeight = 0;
			for (int i = 0; i < MyEntries.Count; i++)
			{
				if (MyEntries[i] is HCMenuGridTitle)
				{
					// A heading closes the open row by adding its height, which is 0 when no cell
					// has been placed since the last heading.
					Y += RowHeight;
					X = 0;
					RowHeight = 0;
					MyBoxes.Add(new HCRectangle(0, Y, NewWidth, ArtTools.MenuItemHeight));
					Y += ArtTools.MenuItemHeight;
				}
				else if (((HCMenuGridItem)MyEntries[i]).Visible)
				{
					// Wraps only when the row already holds a cell, so a cell wider than the grid
					// still sits at X 0. For example, at width 100 with 30-pixel cells, the cells
					// go at 0, 30 and 60, and the fourth wraps because 90+30 > 100.
					if (X > 0 && X + Cell > NewWidth)
					{
						X = 0;
						Y += RowHeight;
					}
					MyBoxes.Add(new HCRectangle(X, Y, Cell, Cell));
					X += Cell;
					RowHeight = Cell;
				}
				else
				{
					// An empty placeholder keeps the indexes aligned; its zero width is skipped
					// when drawing, and IsCell rejects it for hits and moves.
					MyBoxes.Add(new HCRectangle());
				}
			}
			MyLayoutWidth = NewWidth;
			// Adds the height of the last row, which the loop leaves open.
			return Y + RowHeight;
		}

		private void EnsureLayout()
		{
			if (MyLayoutWidth != Width) Layout(Width);
		}

		public int GetPreferredHeight(int NewWidth)
		{
			int H = Layout(NewWidth);
			// The boxes were built for a width that may not be the real one, so the cache is
			// marked stale.
			MyLayoutWidth = -1;
			return H;
		}

		public HCRectangle GetSelectionBox()
		{
			EnsureLayout();
			if (MyCurrentSelected > -1 && MyCurrentSelected < MyBoxes.Count) return MyBoxes[MyCurrentSelected];
			return new HCRectangle();
		}

		public int CurrentSelected
		{
			get { return MyCurrentSelected; }
			set
			{
				if (MyCurrentSelected != value)
				{
					MyCurrentSelected = value;
					Invalidate();
					if (OnSelectionChanged != null) OnSelectionChanged(this);
				}
			}
		}

		private bool IsCell(int Index)
		{
			return Index > -1 && Index < MyEntries.Count && MyEntries[Index] is HCMenuGridItem && ((HCMenuGridItem)MyEntries[Index]).Visible;
		}

		private int HitCell(int X, int Y)
		{
			EnsureLayout();
			for (int i = 0; i < MyBoxes.Count; i++)
				if (IsCell(i) && MyBoxes[i].Contains(X, Y)) return i;
			return -1;
		}

		public override void OnMouseMove(HCMouseEvent e)
		{
			int NewOver = HitCell(e.X, e.Y);
			if (NewOver != MyOver)
			{
				MyOver = NewOver;
				Invalidate();
			}
		}

		public override void OnMouseLeave()
		{
			if (MyOver != -1)
			{
				MyOver = -1;
				Invalidate();
			}
		}

		public override void OnMouseDown(HCMouseEvent e)
		{
			// Takes the focus so later arrow keys and Return reach this grid.
			Focus();
			MyPress = HitCell(e.X, e.Y);
			Invalidate();
		}

		public override void OnMouseUp(HCMouseEvent e)
		{
			int Index = MyPress;
			MyPress = -1;
			// A click counts only when it is released on the same cell it was pressed on;
			// releasing elsewhere cancels it.
			if (Index > -1 && Index == HitCell(e.X, e.Y))
			{
				CurrentSelected = Index;
				Choose(Index);
			}
			Invalidate();
		}

		public override void OnMouseWheel(HCMouseEvent e)
		{
			if (OnMouseWheelChanged != null) OnMouseWheelChanged(e.DeltaY);
		}

		/// <summary>Closes the popups, then runs the cell's handler and OnSelect.</summary>
		private void Choose(int Index)
		{
			if (!IsCell(Index)) return;
			HCMenuGridItem Item = (HCMenuGridItem)MyEntries[Index];
			if (Controls.HostForm != null) Controls.HostForm.HidePopups();
			if (Item.OnClick != null) Item.OnClick(Item, Item.Id);
			if (OnSelect != null) OnSelect(Item.Id);
		}

		/// <summary>Moves the selection to the nearest cell in a direction.</summary>
		private bool Move(int DX, int DY)
		{
			EnsureLayout();
			// With no valid selection, any direction selects the first visible cell.
			if (!IsCell(MyCurrentSelected))
			{
				for (int i = 0; i < MyEntries.Count; i++)
					if (IsCell(i))
					{
						CurrentSelected = i;
						return true;
					}
				return false;
			}
			HCRectangle From = MyBoxes[MyCurrentSelected];
			int Best = -1;
			long BestDistance = long.MaxValue;
			for (int i = 0; i < MyBoxes.Count; i++)
			{
				if (i == MyCurrentSelected || !IsCell(i)) continue;
				int X = MyBoxes[i].X - From.X;
				int Y = MyBoxes[i].Y - From.Y;
				// Left and right consider only cells on the same row; up and down consider any
				// cell above or below.
				bool Ahead = DX != 0 ? (Math.Sign(X) == DX && Y == 0) : (Math.Sign(Y) == DY);
				if (!Ahead) continue;
				// Vertical offset weighs four times horizontal. For example, moving down with
				// 30-pixel cells, the cell directly below scores 3600, the one below-left 4500,
				// and the one two rows down 14400.
				long Distance = (long)X * X + (long)Y * Y * 4;
				if (Distance < BestDistance)
				{
					BestDistance = Distance;
					Best = i;
				}
			}
			// With no cell in that direction, the selection stays where it is.
			if (Best == -1) return false;
			CurrentSelected = Best;
			return true;
		}

		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			if (keyData.IsLeft) { Move(-1, 0); return true; }
			if (keyData.IsRight) { Move(1, 0); return true; }
			if (keyData.IsUp) { Move(0, -1); return true; }
			if (keyData.IsDown) { Move(0, 1); return true; }
			if (keyData.IsEscape)
			{
				Controls.HostForm.HidePopups();
				return true;
			}
			return false;
		}

		public override void OnKeyUp(HCKeyEvent e)
		{
			// Choose ignores -1 or hidden cells through IsCell.
			if (e.Key.IsReturn) Choose(MyCurrentSelected);
			base.OnKeyUp(e);
		}

		public KeyControlTypes AllowedKeyTypes
		{
			get { return KeyControlTypes.Move; }
		}

		public bool RunShortcut(string NewId)
		{
			switch (NewId)
			{
				case "MoveLeft": Move(-1, 0); return true;
				case "MoveRight": Move(1, 0); return true;
				case "MoveUp": Move(0, -1); return true;
				case "MoveDown": Move(0, 1); return true;
			}
			return false;
		}

		public override void OnRender(HCEvent e)
		{
			EnsureLayout();
			e.Graphics.FillFlatRectangle(ArtColors.InfoBrush, 0, 0, Width, Height);
			for (int i = 0; i < MyEntries.Count; i++)
			{
				HCRectangle Box = MyBoxes[i];
				// Skips the placeholders of hidden items and boxes outside the repaint area.
				if (Box.Width == 0 || !e.Clip.IntersectsWith(Box)) continue;
				if (MyEntries[i] is HCMenuGridTitle)
				{
					ArtTools.DrawBoldTextInCenterLeft(e.Graphics, (string)((HCMenuGridTitle)MyEntries[i]).Text, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(Box.X + 4, Box.Y, Box.Width - 8, Box.Height));
				}
				else
				{
					HCMenuGridItem Item = (HCMenuGridItem)MyEntries[i];
					// A pressed look wins over hover, and hover wins over the selected look.
					if (i == MyPress) ArtTools.DrawFlatButton(e.Graphics, Box, PushButtonState.Pressed);
					else if (i == MyOver) ArtTools.DrawFlatButton(e.Graphics, Box, PushButtonState.Hot);
					else if (i == MyCurrentSelected) ArtTools.DrawFlatButton(e.Graphics, Box, PushButtonState.Focused);
					// The icon is inset by a sixth on every side, e.g. a 30-pixel cell gives an
					// inset of 5 and a 20-pixel icon.
					int Inset = Box.Width / 6;
					if (Item.Icon != null && !Item.Icon.IsNone)
						Item.Icon.Draw(e.Graphics, new HCRectangle(Box.X + Inset, Box.Y + Inset, Box.Width - Inset * 2, Box.Height - Inset * 2), ArtColors.DrawStyle(i == MyOver));
				}
			}
		}
	}
}
