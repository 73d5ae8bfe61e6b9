/*
 * Holds one entry of a popup menu: its localized text, icon, keyboard shortcut, check and enabled
 * state, click handler and an optional nested submenu. Every constructor funnels into Create,
 * which also subscribes the item to the global language-change event so the caption can refresh
 * itself. Adding a child through AddItem lazily creates a PopupMenu, and that submenu's presence
 * decides both what IsSubMenu reports and whether Render draws a shortcut or a right caret. Render
 * paints the whole row into the rectangle it is given, and a disabled item is drawn dimmed,
 * without the shortcut or caret.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Utilities;

namespace SolbeRia.Menus
{
	public class HCMenuItem
	{
		/// <summary>
		/// Create adds the handler with +=, so the delegate can carry several subscribers.
		/// </summary>
		public VObjectString OnClick;

	    private ShortcutKey MyShortcut;

		public string URL;

	    public string Id;
	    public bool MyChecked = false;
		/// <summary>
		/// Backing value for Pro, which Enabled consults.
		/// </summary>
		public bool MyPro = false;
		private LangText MyText;
		private IDrawable MyImage = Drawable.None;
		private HCMenuItem MyParent;
		public bool MyVisible = true;
		public bool MyEnabled = true;
		/// <summary>
		/// Null until AddItem first runs; Clear sets it back to null.
		/// </summary>
		private PopupMenu MySubMenu;
		public bool MyShowShortcut = true;
		public bool MyIsContext = true;
	
		/// <summary>
		/// Overloads that take no macOS shortcut pass the same key twice, and overloads without
		/// NewIsContext pass true.
		/// </summary>
		public HCMenuItem(string NewText, string NewId, IDrawable NewImage, VObjectString E) {
			Create(NewText, NewId, NewImage, E, true, new ShortcutKey(), new ShortcutKey());
		}

		public HCMenuItem(string NewText, string NewId, IDrawable NewImage, VObjectString E, ShortcutKey NewShortcut) {
			Create(NewText, NewId, NewImage, E, true, NewShortcut, NewShortcut);
		}

		public HCMenuItem(string NewText, string NewId, IDrawable NewImage, VObjectString E, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut) {
			Create(NewText, NewId, NewImage, E, true, NewShortcut, NewMacShortcut);
		}

		public HCMenuItem(string NewText, string NewId, IDrawable NewImage, VObjectString E, bool NewIsContext) {
			Create(NewText, NewId, NewImage, E, NewIsContext, new ShortcutKey(), new ShortcutKey());
		}

		public HCMenuItem(string NewText, string NewId, IDrawable NewImage, VObjectString E, bool NewIsContext, ShortcutKey NewShortcut) {
			Create(NewText, NewId, NewImage, E, NewIsContext, NewShortcut, NewShortcut);
		}

		public HCMenuItem(string NewText, string NewId, IDrawable NewImage, VObjectString E, bool NewIsContext, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut) {
			Create(NewText, NewId, NewImage, E, NewIsContext, NewShortcut, NewMacShortcut);
		}
	    
		/// <summary>
		/// A null image becomes Drawable.None, so Render can test IsNone instead of checking for
		/// null. Calling Create again subscribes E and the language handler a second time.
		/// </summary>
		public void Create(string NewText, string NewId, IDrawable NewImage, VObjectString E, bool NewIsContext, ShortcutKey NewShortcut, ShortcutKey NewMacShortcut) {
			Id = NewId;
			Text = new LangText(NewText);
	        MyImage = NewImage ?? Drawable.None;
			Shortcut = NewShortcut;
			OnClick += E;
	        CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
			if (NewImage == null)
				Console.WriteLine("Null Image");
		}

		public bool Pro {
			get { return MyPro; }
			set { MyPro = value; }
		}

	    public bool ShowShortcut {
	        get { return MyShowShortcut; }
	        set { MyShowShortcut = value; }
	    }

	    /// <summary>
	    /// Refreshes the caption for the new language. It relies on Text being non-null, which
	    /// Create ensures.
	    /// </summary>
	    private void CyratroSettings_OnLanguageChanged()
	    {
			MyText.Refresh();
	    }

	    public HCMenuItem Parent {
	        get { return MyParent; }
	        set { MyParent = value; }
	    }

	    /// <summary>
	    /// Dropping the submenu makes IsSubMenu false, so Render goes back to drawing the shortcut.
	    /// A later AddItem starts a fresh PopupMenu.
	    /// </summary>
	    public void Clear()
		{
			MySubMenu = null;
		}
	    
		/// <summary>
		/// The child's Parent is set before it is added, so the submenu always holds items that
		/// point back to this one.
		/// </summary>
		public void AddItem(HCMenuItem NewItem)
	    {
	        if (MySubMenu == null)
	            MySubMenu = new PopupMenu();
            NewItem.Parent = this;
	        MySubMenu.AddItem(NewItem);
	    }

	    public bool Visible {
	        get { return MyVisible; }
	        set { MyVisible = value; }
	    }

	    public bool Checked {
	        get {
	            return MyChecked;
	        }
	        set {
	            MyChecked = value;
	        }
	    }

	    public LangText Text {
	        get {
	            return MyText;
	        }
	        set {
	            MyText = value;
	        }
	    }

	    public IDrawable Icon
	    {
	        get { return MyImage; }
	        set { MyImage = value; }
	    }

		public ShortcutKey Shortcut {
	        get { return MyShortcut; }
	        set { MyShortcut = value; }
	    }

	    public bool IsSubMenu
	    {
	        get { return MySubMenu != null; }
	    }
	    
		/// <summary>
		/// Does nothing when the item has no children.
		/// </summary>
		public void ShowSubMenu(HCForm NewHost, HCRectangle VisibleBounds, HCPoint NewLocation)
	    {
	        if (MySubMenu != null)
	            NewHost.ShowPopup(MySubMenu, VisibleBounds, NewLocation);
	    }

	    public bool Enabled {
	        // A Pro item counts as enabled only while Keyboard.F5 is true, whatever MyEnabled
	        // holds.
	        get { return MyEnabled && (!Pro || Keyboard.F5); }
	        set { MyEnabled = value; }
	    }

		/// <summary>
		/// Lays the row out from Bounds.Height: an icon square at the left, the caption in the
		/// middle, and a shortcut or submenu caret at the right.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Bounds, bool Over, bool Selected, bool Press)
		{
	        // For a row 20 high, Value = 1 (vertical text padding) and Side = 15, so ImageBounds
	        // is a 15-pixel square 2 pixels from the left edge and 2 from the top.
	        int Value = (int)((float)Bounds.Height * 0.05);
	        int Side = (int)((float)Bounds.Height * 0.75);
	        HCRectangle ImageBounds = new HCRectangle(Bounds.Left + 2, Bounds.Top + (Bounds.Height - Side) / 2, Side, Side);
	        int ShortcutWidth = 90;
            // The shortcut box is always 88 wide and anchored 90 from the right edge, because the
            // later changes to ShortcutWidth only narrow the caption area.
            HCRectangle ShortcutBounds = new HCRectangle(Bounds.Right - ShortcutWidth, Bounds.Top + (int)((float)(Bounds.Height - ArtTools.TextHeight)/2), ShortcutWidth - 2, (int)ArtTools.TextHeight);
	        
	        // Only 2 pixels are reserved when there is no shortcut. Otherwise a submenu item, or
	        // one with ShowShortcut off, keeps the full 90, and any other item reserves the
	        // measured width.
	        if (Shortcut.IsEmpty)	{
				ShortcutWidth = 2;
	        } else {
	            if (MySubMenu == null) {
	                if (ShowShortcut) {
	                    if (!Shortcut.IsEmpty) {
	                        ShortcutWidth = ShortcutArt.GetWidth(Shortcut, ShortcutBounds);
	                    }
	                }
	            }
	        }

		            // A disabled row gets no hover background, check mark, shortcut or caret,
		            // because of the early return.
		            if (!Enabled) {
			            if (!MyImage.IsNone)
			                MyImage.Draw(Canvas, ImageBounds, ArtColors.DisabledDrawStyle(Press || Selected || Over));
			            ArtTools.DrawTextInCenterLeft(Canvas, (string)Text, ArtTools.TextHeight * .9f, ArtColors.DisabledTextBrush, new HCRectangle(Side + 4, Bounds.Top + Value, Bounds.Width - 26 - ShortcutWidth, Bounds.Height - Value - Value));
			            return;
					} else {
						

			            // Pressed takes priority over Selected, which takes priority over Over,
			            // and an idle row draws no background at all.
			            if (Press)
			                ArtTools.DrawFlatButton(Canvas, Bounds, PushButtonState.Pressed);
			            else if (Selected)
			                ArtTools.DrawFlatButton(Canvas, Bounds, PushButtonState.Focus);
			            else if (Over)
			                ArtTools.DrawFlatButton(Canvas, Bounds, PushButtonState.Over);

			            // A check mark takes the icon's place, so a checked item's icon is never
			            // drawn.
			            if (Checked)
			            {
			                if (Over || Press)
			                    ArtTools.DrawCheck(Canvas, true, ImageBounds, ArtColors.GetTextBrush(Over || Selected, Press, !Enabled));
			                else
			                    ArtTools.DrawCheck(Canvas, true, ImageBounds, false);
			            }
			            else if (!MyImage.IsNone)
			                MyImage.Draw(Canvas, ImageBounds, ArtColors.DrawStyle(Press || Selected || Over));
		                ArtTools.DrawEllipseTextInCenterLeft(Canvas, (string)Text, ArtTools.TextHeight * .9f, ArtColors.GetTextBrush(Over || Selected, Press, !Enabled), new HCRectangle(Bounds.Left + Side + 4, Bounds.Top + Value, Bounds.Width - Side - 8 - ShortcutWidth, Bounds.Height - Value - Value));
		            }

		            // A submenu item shows a caret instead of its shortcut, even when one is set.
		            if (MySubMenu == null) {
		                if (ShowShortcut) {
		                    if (!Shortcut.IsEmpty) {
		                        ShortcutArt.Draw(Canvas, MyShortcut, ShortcutBounds, ArtColors.GetShortcutTextBrush(Over || Selected, Press, !Enabled), ArtColors.CurrentGUI.GetAdjustBrush(100));
		                    }
		                }
		            } else {
		                // For a row 20 high the caret is 8 square, inset Value pixels from the
		                // right edge and centered vertically.
		                int Size = Bounds.Height * 2 / 5;
		                HCRectangle ArrowBounds = new HCRectangle(Bounds.Right - Size - Value, Bounds.Top + (Bounds.Height - Size) / 2, Size, Size);
		                SymbolHelper.Get(Symbols.CaretRight).Draw(Canvas, (ArtColors.GetTextBrush(Over || Selected, Press, !Enabled)), ArrowBounds);
		            }

        }

		private enum FunctionKey : ushort
		{
			F1 = 0XF704,
			UpArrow = 0XF700,
			DownArrow = 0XF701,
			LeftArrow = 0XF702,
			RightArrow = 0XF703,
			F2 = 0XF705,
			F3 = 0XF706,
			F4 = 0XF707,
			F5 = 0XF708,
			F6 = 0XF709,
			F7 = 0XF70A,
			F8 = 0XF70B,
			F9 = 0XF70C,
			F10 = 0XF70D,
			F11 = 0XF70E,
			F12 = 0XF70F,
			F13 = 0XF710,
			F14 = 0XF711,
			F15 = 0XF712,
			F16 = 0XF713,
			F17 = 0XF714,
			F18 = 0XF715,
			F19 = 0XF716,
			F20 = 0XF717,
			F21 = 0XF718,
			F22 = 0XF719,
			F23 = 0XF71A,
			F24 = 0XF71B,
			F25 = 0XF71C,
			F26 = 0XF71D,
			F27 = 0XF71E,
			F28 = 0XF71F,
			F29 = 0XF720,
			F30 = 0XF721,
			F31 = 0XF722,
			F32 = 0XF723,
			F33 = 0XF724,
			F34 = 0XF725,
			F35 = 0XF726,
			Insert = 0XF727,
			Delete = 0XF728,
			Home = 0XF729,
			Begin = 0XF72a,
			End = 0XF72B,
			PageUp = 0XF72C,
			PageDown = 0XF72D,
			PrintScreen = 0XF72E,
			ScrollLock = 0XF72F,
			Pause = 0XF730,
			SysReq = 0XF731,
			Break = 0XF732,
			Reset = 0XF733,
			Stop = 0XF734,
			Menu = 0XF735,
			User = 0XF736,
			System = 0XF737,
			Print = 0XF738,
			ClearLine = 0XF739,
			ClearDisplay = 0XF73A,
			InsertLine = 0XF73B,
			DeleteLine = 0XF73C,
			InsertChar = 0XF73D,
			DeleteChar = 0XF73E,
			Prev = 0XF73F,
			Next = 0XF740,
			Select = 0XF741,
			Execute = 0XF742,
			Undo = 0XF743,
			Redo = 0XF744,
			Find = 0XF745,
			Help = 0XF746,
			ModeSwitch = 0XF747
		}
	}
}
