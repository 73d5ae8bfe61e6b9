using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using System.Collections.Generic;

namespace QuataRex.Controls
{
	public class HCComboList : HCControl, IPopupControlList, IKeyControl
	{

		/// <summary>
		/// Shared by every instance: maps a family name to the first style it supports, as found by
		/// GetFontStyle, so each family is probed once per process.
		/// </summary>
		private static Dictionary<string, HCFont> MyFonts = new Dictionary<string, HCFont>();
		private static Dictionary<string, FontStyle> MyFontFamilies = new Dictionary<string, FontStyle>();
		/// <summary>
		/// When true, OnRender draws each choice in the typeface its own text names instead of the
		/// default text style.
		/// </summary>
		private bool MyIsFont = false;

		public event VFloat OnMouseWheelChanged;
		public event VString OnSelect;
		public event VObject OnSelectionChanged;

		private LangText[] MyChoice = new LangText[] { };

		/// <summary>
		/// Row index under the pointer, or -1 when the pointer is outside every row.
		/// </summary>
		private int MyOver = -1;
		/// <summary>
		/// Row drawn as pressed between a mouse or Return press and its release; -1 when none.
		/// </summary>
		private int MyPress = -1;
		private int MyCurrentSelected = -1;

		public HCComboList() : base()
		{
			this.Cursor = HCCursor.Hand;
			this.Selectable = true;
			this.AllowWheel = true;
		}

		public int CurrentSelected
		{
			get { return MyCurrentSelected; }
			// OnSelectionChanged fires only on a real change, so setting the same index again
			// raises nothing.
			set
			{
				if (MyCurrentSelected != value)
				{
					MyCurrentSelected = value;
					if (OnSelectionChanged != null) OnSelectionChanged(this);
				}
			}
		}

		///<summary>
		/// Get Selection Rectangle
		///</summary>
		public HCRectangle GetSelectionBox()
		{
			return new HCRectangle(0, ArtTools.ComboItemHeight * CurrentSelected, this.Width, ArtTools.ComboItemHeight);
		}

		public bool IsFont
		{
			get { return this.MyIsFont; }
			set { this.MyIsFont = value; }
		}

		public override void OnMouseLeave()
		{
			MyOver = -1;
			MyPress = -1;
			Invalidate();
		}

		public override void OnMouseDown(HCMouseEvent e)
		{
			// A press copies the hovered row; OnMouseUp then commits it as the selection and
			// reports its Value through OnSelect.
			MyPress = MyOver;
			Invalidate();
		}

		public override void OnMouseUp(HCMouseEvent e)
		{
			Rendering = false;
			if (MyPress != -1)
			{
				int mChoiceIndex = MyPress;
				CurrentSelected = mChoiceIndex;
				MyPress = -1;
				Invalidate();
				if (OnSelect != null) OnSelect(this.MyChoice[mChoiceIndex].Value);
			}
			Rendering = true;
		}

		public override void OnMouseMove(HCMouseEvent e)
		{
			Rendering = false;
			// Rows are stacked at fixed height, so the row is the integer quotient: with a height
			// of 20, Y = 45 gives row 2, and a Y below the last row maps to -1.
			int i = e.Y / ArtTools.ComboItemHeight;
			if (i >= MyChoice.Length) i = -1;
			if (MyOver != i)
			{
				MyOver = i;
				Invalidate();
			}
			Rendering = true;
		}

		public LangText[] Choice
		{
			get { return this.MyChoice; }
			set { this.MyChoice = value; }
		}

		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			if (Choice != null)
			{
				if (Choice.Length > 0)
				{
					// A letter key jumps to the first choice whose Text starts with that key's
					// name, such as "B" for Keys.B; StartsWith is case-sensitive, so "banana" does
					// not match.
					if (keyData.GetFirstKey() >= Keys.A && keyData.GetFirstKey() <= Keys.Z) // a-z
					{
						string Letter = keyData.GetFirstKey().ToString();
						for (int i = 0; i < Choice.Length; i++)
						{
							if (Choice[i].Text != null)
							{
								if (Choice[i].Text.StartsWith(Letter))
								{
									CurrentSelected = i;
									MyOver = -1;
									Invalidate();
									return true;
								}
							}
						}
					}
					// Each navigation branch returns true only when it moved the selection; at
					// either end it falls through to false, leaving the key to the caller.
					if (keyData.IsUp)
					{
						if (CurrentSelected > 0)
						{
							CurrentSelected -= 1;
							MyOver = -1;
							Invalidate();
							return true;
						}
					}
					else if (keyData.IsDown)
					{
						if (CurrentSelected < Choice.Length - 1)
						{
							CurrentSelected += 1;
							MyOver = -1;
							Invalidate();
							return true;
						}
					}
					else if (keyData.IsHome)
					{
						if (CurrentSelected > 0)
						{
							CurrentSelected = 0;
							MyOver = -1;
							Invalidate();
							return true;
						}
					}
					else if (keyData.IsEnd)
					{
						if (CurrentSelected < Choice.Length - 1)
						{
							CurrentSelected = Choice.Length - 1;
							MyOver = -1;
							Invalidate();
							return true;
						}
					}
					else if (keyData.IsEscape)
					{
						Controls.HostForm.HidePopups();
						return true;
					}
				}
			}
			return false;
		}

		public override void OnKeyDown(HCKeyEvent e)
		{
			// Return is split across both key events: the press shows the selected row as pressed
			// here, and OnKeyUp fires OnSelect.
			if (e.Key.IsReturn)
			{
				if (CurrentSelected > -1)
				{
					MyPress = CurrentSelected;
					MyOver = -1;
					Invalidate();
				}
			}
			base.OnKeyDown(e);
		}

		public override void OnKeyUp(HCKeyEvent e)
		{
			if (e.Key.IsReturn)
			{
				if (CurrentSelected > -1)
				{
					if (OnSelect != null) OnSelect(Choice[CurrentSelected].Value);
					MyPress = -1;
				}
			}
			base.OnKeyUp(e);
		}

		private FontStyle GetFontStyle(string Name, out bool Found)
		{
			Found = false;
			if (!MyFontFamilies.ContainsKey(Name))
			{
				// Styles are tried in this order and the first one the family supports is kept; a
				// family supporting none is not cached and reports Found as false.
				FontStyle[] AvailableStyles = { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Strikeout, FontStyle.Underline };
				System.Drawing.FontFamily f = new System.Drawing.FontFamily(Name);
				for (int i = 0; i < AvailableStyles.Length; i++)
				{
					if (f.IsStyleAvailable((System.Drawing.FontStyle)AvailableStyles[i]))
					{
						MyFontFamilies.Add(Name, AvailableStyles[i]);
						break;
					}
				}
			}
			if (MyFontFamilies.ContainsKey(Name))
			{
				Found = true;
				return MyFontFamilies[Name];
			}
			else
			{
				Found = false;
				return FontStyle.Regular;
			}
		}

		private HCFont GetFont(string Name, float Size)
		{
			// The cache is keyed by name alone, and a name without a usable style is stored as
			// null, so later renders skip it without probing the family again.
			if (MyFonts.ContainsKey(Name)) return MyFonts[Name];
			bool Found;
			FontStyle Style = GetFontStyle(Name, out Found);
			HCFont f = null;
			if (Found) f = new HCFont(Name, Size, Style);
			MyFonts.Add(Name, f);
			return f;
		}



		public override void OnRender(HCEvent e)
		{
			for (int i = 0; i < MyChoice.Length; i++)
			{
				HCRectangle Box = new HCRectangle(0, i * ArtTools.ComboItemHeight, Width, ArtTools.ComboItemHeight);
				// Only rows that meet the clip rectangle are painted.
				if (e.Clip.IntersectsWith(Box))
				{
					// Background priority is pressed, then selected, then hovered; a plain row
					// gets no button background.
					if (MyPress == i)
					{
						ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), PushButtonState.Pressed);
					}
					else if (MyCurrentSelected == i)
					{
						ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), PushButtonState.Selected);
					}
					else if (MyOver == i)
					{
						ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height), PushButtonState.Hot);
					}
					if (IsFont)
					{
						HCFont f = GetFont(MyChoice[i].ToString(), ArtTools.TextHeight);
						// In font mode, a choice whose name yields no font is left without text.
						if (f != null)
						{
							// Text is inset 3 pixels horizontally and 1 vertically within its row,
							// and the brush is highlighted for a hovered or selected row.
							e.Graphics.DrawString(MyChoice[i].ToString(), f, ArtColors.GetTextBrush((MyOver == i || MyCurrentSelected == i), (MyPress == i), false), new HCRectangle(Box.Left + 3, Box.Top + 1, Box.Width - 6, Box.Height - 2), ArtTools.SFormat);
						}
					}
					else
					{
						ArtTools.DrawTextInCenterLeft(e.Graphics, MyChoice[i].ToString(), ArtTools.TextHeight, ArtColors.GetTextBrush((MyOver == i || MyCurrentSelected == i), (MyPress == i), false), new HCRectangle(Box.Left + 3, Box.Top + 1, Box.Width - 6, Box.Height - 2));
					}
				}
			}
		}

		public int GetPreferredHeight(int NewWidth)
		{
			// The width is ignored; height is rows times item height, so 5 choices at 20 pixels
			// give 100.
			return ArtTools.ComboItemHeight * MyChoice.Length;
		}

		public KeyControlTypes AllowedKeyTypes
		{
			get { return KeyControlTypes.Vertical; }
		}
		public override void OnMouseWheel(HCMouseEvent e)
		{
			// The wheel does not move the selection; it only passes the vertical delta to
			// listeners.
			if (OnMouseWheelChanged != null) OnMouseWheelChanged(e.DeltaY);
		}

		public bool RunShortcut(string NewId)
		{
			// Shortcut ids are matched exactly; any id other than MoveDown or MoveUp returns
			// false.
			switch (NewId)
			{
				case "MoveDown":
					if (CurrentSelected < Choice.Length - 1)
					{
						CurrentSelected++;
						MyOver = -1;
						Invalidate();
						return true;
					}
					break;
				case "MoveUp":
					if (CurrentSelected > 0)
					{
						CurrentSelected--;
						MyOver = -1;
						Invalidate();
						return true;
					}
					break;
				default:
					return false;
			}
			return true;
		}
	}
}
