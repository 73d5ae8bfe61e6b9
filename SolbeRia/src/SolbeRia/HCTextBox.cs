/*
 * Keeps the text as one string with "\n" breaks, plus an anchor and a caret index whose span is
 * the selection. Typing, deleting, pasting and indenting all end in Replace, which stores an undo
 * step, moves the caret and raises TextChanged. Keys reach ProcessCmdKey for commands and
 * OnKeyPress for typed characters, while mouse positions become indices through IndexAt. After
 * each caret move, ShowCaret adjusts the pixel scroll offsets, measuring with a cached width per
 * character on a private bitmap. OnRender redraws everything each time, splitting each visible
 * line into runs by the colour class from Classify.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolbeRia.Art;
using SolbeRia.Menus;
using SolbeRia.Utilities;

namespace SolbeRia
{
	/// <summary>
	/// An editable text box drawn by the program: caret, selection, typing, clipboard and undo.
	/// Text is kept with "\n" line breaks; without Multiline it is one line.
	/// </summary>
	public class HCTextBox : HCControl, IKeyControl
	{
		/// <summary>
		/// Pixel gap between the control edge and the text area on every side; it is also used for
		/// the page size and for click mapping.
		/// </summary>
		private const int Pad = 3;
		/// <summary>
		/// Shared 1x1 bitmap that only supplies a Graphics for measuring text outside painting.
		/// </summary>
		private static Bitmap MyMeasureImage = new Bitmap(1, 1);
		/// <summary>
		/// Words coloured as keywords, matched whole and case-sensitively, only when ParseType is
		/// Script.
		/// </summary>
		private static readonly string[] ScriptWords = { "function", "var", "let", "const", "if", "else", "for", "while", "do", "return", "new", "this", "true", "false", "null", "break", "continue", "switch", "case", "default", "typeof", "in" };

		/// <summary>
		/// Never null: the setters and Undo replace null with an empty string, so index math can
		/// use Length directly.
		/// </summary>
		private string MyValue = "";
		/// <summary>
		/// The anchor is the fixed end of the selection and the caret the moving end; either may be
		/// the larger, so SelectionStart and SelectionLength take the minimum and the difference.
		/// </summary>
		private int MyAnchor;
		private int MyCaret;
		/// <summary>
		/// Pixel offsets of the text inside the text area; ShowCaret and the wheel handler keep
		/// them at zero or above.
		/// </summary>
		private int MyScrollX;
		private int MyScrollY;
		private bool MyMultiline, MyReadOnly, MyPassword, MyAllowClear, MyAllowTab, MyForceEmptyLine;
		/// <summary>
		/// MyCaretPending is set when ShowCaret ran while the text area had no size, so OnResize
		/// can scroll once the box is laid out.
		/// </summary>
		private bool MyDragging, MyOver, MyCaretPending;
		private int MyMaxLength;
		private string MyFontName;
		private float MyFontSize;
		private Font MyFont;
		/// <summary>
		/// Measured width of each character for the current font, filled on demand by CharWidth and
		/// cleared by ResetFont.
		/// </summary>
		private Dictionary<char, float> MyWidths = new Dictionary<char, float>();
		private TextBoxParseTypes MyParseType = TextBoxParseTypes.None;
		private TextHistory MyHistory = new TextHistory();
		/// <summary>
		/// Each flag says whether its matching colour group was set by a Customize call; the colour
		/// getters fall back to theme colours when it was not.
		/// </summary>
		private bool MyCustom, MyCustomOver, MyCustomFocus;
		private HCColor MyBack, MyFore, MyBorder, MyOverBack, MyOverFore, MyOverBorder, MyFocusBack, MyFocusFore, MyFocusBorder;
		private BorderTypes MyBorderType = BorderTypes.Solid;
		private float MyBorderWidth = 1;

		/// <summary>Occurs when the text changes</summary>
		public event VObject TextChanged;
		/// <summary>Occurs when Enter is pressed in a single line box</summary>
		public event VObject OnEnterPressed;
		/// <summary>Occurs when Escape is pressed</summary>
		public event VObject OnEscapePressed;
		/// <summary>Occurs for each key typed, with its character code</summary>
		public event VObjectInt OnKeyPressed;
		/// <summary>Occurs when Up (1) or Down (-1) is pressed in a single line box</summary>
		public event VObjectInt OnUpDown;

		public HCTextBox()
		{
			Selectable = true;
			// ClipBounds lets a host such as HCControlHolder clip painting to the box's size, so
			// scrolled text stays inside.
			ClipBounds = true;
			Cursor = HCCursor.IBeam;
		}

		#region Properties
		/// <summary>
		/// Gets or sets the text; setting it puts the caret at the start and is an undo step
		/// </summary>
		public override string Text {
			get { return MyValue; }
			set {
				// Line breaks are normalised, and turned into spaces for a single line box, before
				// the comparison, so setting the same text again does nothing and raises no event.
				string NewValue = Clean(value ?? "");
				if (NewValue == MyValue) { return; }
				// Caret and scroll are reset before Replace, so on an empty history the first
				// recorded step holds the old text with an empty selection at 0.
				MyAnchor = MyCaret = 0;
				MyScrollX = MyScrollY = 0;
				Replace(NewValue, 0);
			}
		}
		public bool Multiline {
			get { return MyMultiline; }
			// The text is re-cleaned directly rather than through Replace, so turning Multiline
			// off turns existing breaks into spaces with no undo step and no TextChanged.
			set { MyMultiline = value; AllowWheel = value; MyValue = Clean(MyValue); Invalidate(); }
		}
		public bool ReadOnly {
			get { return MyReadOnly; }
			set { MyReadOnly = value; Invalidate(); }
		}
		/// <summary>Gets or sets if each character is shown as a dot</summary>
		public bool Password {
			get { return MyPassword; }
			set { MyPassword = value; Invalidate(); }
		}
		/// <summary>Gets or sets if a button that empties the box is shown</summary>
		public bool AllowClear {
			get { return MyAllowClear; }
			set { MyAllowClear = value; Invalidate(); }
		}
		/// <summary>Gets or sets if Tab types a tab character</summary>
		public bool AllowTab {
			get { return MyAllowTab; }
			set { MyAllowTab = value; }
		}
		/// <summary>Gets or sets the longest text allowed; 0 allows any length</summary>
		public int MaxLength {
			get { return MyMaxLength; }
			// Negative values become 0, which Insert treats as no limit.
			set { MyMaxLength = Math.Max(0, value); }
		}
		public string FontName {
			get { return MyFontName; }
			// Changing the font drops the cached font and widths, so both are rebuilt at the next
			// measure.
			set { if (MyFontName != value) { MyFontName = value; ResetFont(); } }
		}
		public float FontSize {
			get { return MyFontSize; }
			set { if (MyFontSize != value) { MyFontSize = value; ResetFont(); } }
		}
		/// <summary>Gets or sets how the text is coloured</summary>
		public TextBoxParseTypes ParseType {
			get { return MyParseType; }
			set { MyParseType = value; Invalidate(); }
		}
		/// <summary>Gets or sets the undo history</summary>
		public TextHistory History {
			get { return MyHistory; }
			// A null history is replaced by an empty one, so the editing code never checks for
			// null.
			set { MyHistory = value ?? new TextHistory(); }
		}
		public int SelectionStart {
			get { return Math.Min(MyAnchor, MyCaret); }
			set {
				// Keeps the current length: start 2 with length 3, set to 5 in a 6-character text,
				// gives anchor 5 and caret 6, which is a length of 1.
				int Length = SelectionLength;
				MyAnchor = Clamp(value);
				MyCaret = Clamp(MyAnchor + Length);
				ShowCaret();
			}
		}
		public int SelectionLength {
			get { return Math.Abs(MyCaret - MyAnchor); }
			set {
				// The selection is re-anchored at its lower end, so afterwards the caret is the
				// right end; a negative value gives an empty selection.
				MyAnchor = SelectionStart;
				MyCaret = Clamp(MyAnchor + Math.Max(0, value));
				ShowCaret();
			}
		}
		/// <summary>
		/// Gets or sets the selection start, selection length and vertical scroll as one value
		/// </summary>
		public int[] CurrentPosition {
			get { return new int[] { SelectionStart, SelectionLength, MyScrollY }; }
			set {
				// Null, or an array shorter than three values, is ignored; extra values are
				// unused.
				if (value == null || value.Length < 3) { return; }
				MyAnchor = Clamp(value[0]);
				MyCaret = Clamp(value[0] + value[1]);
				// The restored scroll is only a starting point; ShowCaret may move it again to
				// bring the caret into view.
				MyScrollY = Math.Max(0, value[2]);
				ShowCaret();
			}
		}
		/// <summary>
		/// Keeps room for one empty line below the text so the end can be clicked
		/// </summary>
		public void ForceEmptyLine() {
			// This only adds one extra line to the scroll limit in OnMouseWheel, and it cannot be
			// turned off again.
			MyForceEmptyLine = true;
			Invalidate();
		}
		/// <summary>Sets the colours and border</summary>
		public void Customize(HCColor NewBack, HCColor NewFore, BorderTypes NewBorderType, HCColor NewBorder, double NewBorderWidth) {
			MyCustom = true;
			MyBack = NewBack; MyFore = NewFore; MyBorder = NewBorder;
			MyBorderType = NewBorderType;
			MyBorderWidth = (float)NewBorderWidth;
			Invalidate();
		}
		/// <summary>Sets the colours used while the pointer is over the box</summary>
		public void CustomizeOver(HCColor NewBack, HCColor NewFore, HCColor NewBorder) {
			MyCustomOver = true;
			MyOverBack = NewBack; MyOverFore = NewFore; MyOverBorder = NewBorder;
			Invalidate();
		}
		/// <summary>Sets the colours used while the box has focus</summary>
		public void CustomizeFocus(HCColor NewBack, HCColor NewFore, HCColor NewBorder) {
			MyCustomFocus = true;
			MyFocusBack = NewBack; MyFocusFore = NewFore; MyFocusBorder = NewBorder;
			Invalidate();
		}
		#endregion

		#region Editing
		private int Clamp(int Index) {
			// Limits an index to 0..Length, so an out-of-range caret never reaches Substring or
			// Remove.
			return Math.Max(0, Math.Min(MyValue.Length, Index));
		}
		private string Clean(string Value) {
			// Both "\r\n" and a lone '\r' become "\n", which all the line functions search for.
			Value = Value.Replace("\r\n", "\n").Replace('\r', '\n');
			if (!MyMultiline) { Value = Value.Replace('\n', ' '); }
			return Value;
		}
		/// <summary>
		/// Replaces the whole text, records the undo step and raises TextChanged
		/// </summary>
		private void Replace(string NewValue, int NewCaret) {
			// The first edit on an empty history first stores the text as it was, so that edit can
			// be undone.
			if (MyHistory.Count == 0) { MyHistory.Add(new TextHistoryItem(MyValue, SelectionStart, SelectionStart + SelectionLength)); }
			// Steps after the current index are redo steps, and a new edit drops them: history A,
			// B, C at index 1 after one undo, then an edit D, leaves A, B, D at index 2.
			while (MyHistory.Count > MyHistory.HistoryIndex + 1) { MyHistory.RemoveAt(MyHistory.Count - 1); }
			MyValue = NewValue;
			MyAnchor = MyCaret = Clamp(NewCaret);
			// Each step stores the text with the caret as an empty selection at the edit point.
			MyHistory.Add(new TextHistoryItem(MyValue, MyCaret, MyCaret));
			MyHistory.HistoryIndex = MyHistory.Count - 1;
			ShowCaret();
			if (TextChanged != null) { TextChanged(this); }
		}
		private void Insert(string Value) {
			if (MyReadOnly) { return; }
			Value = Clean(Value);
			int Start = SelectionStart;
			// Rest is the text with the selection removed; the new text goes where the selection
			// began.
			string Rest = MyValue.Remove(Start, SelectionLength);
			// Input is cut to fit MaxLength: with MaxLength 10 and 8 characters left, pasting
			// "abcd" inserts "ab". If Rest is already longer, as the Text setter allows, nothing
			// is inserted.
			if (MyMaxLength > 0 && Rest.Length + Value.Length > MyMaxLength) {
				Value = Value.Substring(0, Math.Max(0, MyMaxLength - Rest.Length));
			}
			// With nothing to insert and nothing selected there is no change and no undo step; an
			// empty insert over a selection still deletes it.
			if (Value.Length == 0 && SelectionLength == 0) { return; }
			Replace(Rest.Insert(Start, Value), Start + Value.Length);
		}
		private void DeleteSelection() {
			// Callers that delete one character or one word first move the anchor to make a
			// selection, then call this.
			if (MyReadOnly || SelectionLength == 0) { return; }
			int Start = SelectionStart;
			Replace(MyValue.Remove(Start, SelectionLength), Start);
		}
		private void Undo(int Step) {
			// Step -1 undoes and +1 redoes; a step outside the stored range, or a read-only box,
			// does nothing.
			int Index = MyHistory.HistoryIndex + Step;
			if (MyReadOnly || Index < 0 || Index >= MyHistory.Count) { return; }
			MyHistory.HistoryIndex = Index;
			TextHistoryItem Item = MyHistory[Index];
			// Undo and redo restore the text and selection directly and add no history step, so
			// they can be repeated back and forth.
			MyValue = Item.Text ?? "";
			MyAnchor = Clamp(Item.Start);
			MyCaret = Clamp(Item.End);
			ShowCaret();
			if (TextChanged != null) { TextChanged(this); }
		}
		/// <summary>Selects all text</summary>
		public void SelectAll() {
			MyAnchor = 0;
			MyCaret = MyValue.Length;
			ShowCaret();
		}
		private int LineStart(int Index) {
			// Searches backward from the character before Index; with no earlier break LastIndexOf
			// gives -1, so the result is 0. Example: "ab\ncd" with Index 4 gives 3.
			return Index <= 0 ? 0 : MyValue.LastIndexOf('\n', Index - 1) + 1;
		}
		private int LineEnd(int Index) {
			// An Index that sits on a '\n' returns that same index, so a line's end is the
			// position of its break.
			int End = MyValue.IndexOf('\n', Index);
			return End < 0 ? MyValue.Length : End;
		}
		/// <summary>Adds a tab at the start of each selected line</summary>
		public void Indent() {
			ChangeLines(true);
		}
		/// <summary>Removes a tab, or up to four spaces, from the start of each selected line</summary>
		public void Unindent() {
			ChangeLines(false);
		}
		private void ChangeLines(bool Add) {
			if (MyReadOnly) { return; }
			// The block covers whole lines, from the start of the first selected line to the end
			// of the last, even when the selection starts or ends mid-line.
			int First = LineStart(SelectionStart);
			int Last = LineEnd(SelectionStart + SelectionLength);
			string[] Lines = MyValue.Substring(First, Last - First).Split('\n');
			for (int i = 0; i < Lines.Length; i++) {
				if (Add) { Lines[i] = "\t" + Lines[i]; }
				else if (Lines[i].StartsWith("\t")) { Lines[i] = Lines[i].Substring(1); }
				else {
					int Spaces = 0;
					// Removes at most four leading spaces, or fewer if the line has fewer.
					while (Spaces < 4 && Spaces < Lines[i].Length && Lines[i][Spaces] == ' ') { Spaces++; }
					Lines[i] = Lines[i].Substring(Spaces);
				}
			}
			string Block = string.Join("\n", Lines);
			// Replace leaves the caret after the changed block; the anchor then moves to the block
			// start, so the whole block stays selected for another indent.
			Replace(MyValue.Substring(0, First) + Block + MyValue.Substring(Last), First + Block.Length);
			MyAnchor = First;
			// Repaints the new selection, since ShowCaret ran inside Replace before the anchor
			// moved.
			Invalidate();
		}
		private static bool IsWordChar(char C) {
			return char.IsLetterOrDigit(C) || C == '_';
		}
		private int WordLeft(int Index) {
			// Skips separators first, then the word: from the end of "foo  bar" it stops at 5, and
			// from 5 it skips the spaces and stops at 0.
			while (Index > 0 && !IsWordChar(MyValue[Index - 1])) { Index--; }
			while (Index > 0 && IsWordChar(MyValue[Index - 1])) { Index--; }
			return Index;
		}
		private int WordRight(int Index) {
			// Mirror of WordLeft: skips separators, then the word, and ends just after it.
			while (Index < MyValue.Length && !IsWordChar(MyValue[Index])) { Index++; }
			while (Index < MyValue.Length && IsWordChar(MyValue[Index])) { Index++; }
			return Index;
		}
		private void MoveCaret(int NewCaret, bool Extend) {
			MyCaret = Clamp(NewCaret);
			// Without Extend the selection collapses to the caret.
			if (!Extend) { MyAnchor = MyCaret; }
			ShowCaret();
		}
		#endregion

		#region Keyboard
		/// <summary>
		/// Letters only: the menu's move, rotate and other item commands stay off, so the arrow
		/// keys reach the box.
		/// </summary>
		public KeyControlTypes AllowedKeyTypes {
			get { return KeyControlTypes.Letter; }
		}
		/// <summary>
		/// The Edit menu's Cut, Copy, Paste and Select All act on the text, as their keys do.
		/// </summary>
		public bool RunShortcut(string NewId) {
			// Menu ids map to the same Ctrl combinations the keyboard uses; any other id returns
			// false.
			switch (NewId) {
				case "Cut": return ProcessCmdKey(new ShortcutKey(Keys.Control, Keys.X));
				case "Copy": return ProcessCmdKey(new ShortcutKey(Keys.Control, Keys.C));
				case "Paste": return ProcessCmdKey(new ShortcutKey(Keys.Control, Keys.V));
				case "SelectAll": return ProcessCmdKey(new ShortcutKey(Keys.Control, Keys.A));
			}
			return false;
		}
		/// <summary>
		/// The code is the typed character's code for OnKeyPress, or the fixed code each control
		/// key passes in ProcessCmdKey.
		/// </summary>
		private void RaiseKey(int Code) {
			if (OnKeyPressed != null) { OnKeyPressed(this, Code); }
		}
		/// <summary>
		/// Handles moving, deleting, clipboard and undo keys; typed characters come through OnKeyPress
		/// </summary>
		public override bool ProcessCmdKey(ShortcutKey keyData) {
			bool Shift = keyData.Contains(Keys.Shift);
			// The left Windows key counts as Control, so its combinations also run the Ctrl
			// shortcuts.
			bool Control = keyData.Contains(Keys.Control) || keyData.Contains(Keys.LWin);
			// A copy without modifiers gives the bare key to switch on, while keyData keeps the
			// modifiers for the Shift and Alt checks.
			ShortcutKey Plain = keyData.Duplicate();
			Plain.RemoveModifiers();
			Keys Key = Plain.Key;
			// Ctrl together with Alt skips this block, so those combinations fall through to the
			// plain key handling below.
			if (Control && !keyData.Contains(Keys.Alt)) {
				switch (Key) {
					case Keys.A: SelectAll(); return true;
					case Keys.C: Copy(); return true;
					case Keys.X: Copy(); DeleteSelection(); return true;
					case Keys.V: if (HCClipboard.ContainsText()) { Insert(HCClipboard.GetText()); } return true;
					// Ctrl+Shift+Z redoes, the same as Ctrl+Y.
					case Keys.Z: Undo(Shift ? 1 : -1); return true;
					case Keys.Y: Undo(1); return true;
					case Keys.Left: MoveCaret(WordLeft(MyCaret), Shift); return true;
					case Keys.Right: MoveCaret(WordRight(MyCaret), Shift); return true;
					case Keys.Home: MoveCaret(0, Shift); return true;
					case Keys.End: MoveCaret(MyValue.Length, Shift); return true;
					case Keys.Back:
						// With nothing selected, the anchor jumps to the previous word start, so
						// the deletion removes the part of the word before the caret.
						if (SelectionLength == 0) { MyAnchor = WordLeft(MyCaret); }
						RaiseKey(8);
						DeleteSelection();
						return true;
					case Keys.Delete:
						if (SelectionLength == 0) { MyAnchor = WordRight(MyCaret); }
						DeleteSelection();
						return true;
				}
				// Other Ctrl combinations are not handled and return false.
				return false;
			}
			switch (Key) {
				case Keys.Left:
					// With a selection and no Shift, Left collapses to the selection start instead
					// of moving one character; clamping keeps a caret at 0 where it is.
					MoveCaret(SelectionLength > 0 && !Shift ? SelectionStart : MyCaret - 1, Shift);
					return true;
				case Keys.Right:
					MoveCaret(SelectionLength > 0 && !Shift ? SelectionStart + SelectionLength : MyCaret + 1, Shift);
					return true;
				case Keys.Home:
					MoveCaret(LineStart(MyCaret), Shift);
					return true;
				case Keys.End:
					MoveCaret(LineEnd(MyCaret), Shift);
					return true;
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
					// A single line box has no lines to move through: Up and Down go to OnUpDown,
					// 1 for Up and -1 for Down, when it has a handler, and otherwise the key is
					// reported as not handled.
					if (!MyMultiline) {
						if (Key == Keys.Up || Key == Keys.Down) {
							if (OnUpDown != null) { OnUpDown(this, Key == Keys.Up ? 1 : -1); return true; }
						}
						return false;
					}
					// A page is the number of whole lines in the text area minus one: Height 100
					// with LineHeight 16 gives (100 - 6) / 16 - 1 = 4 lines.
					int Lines = (Key == Keys.Up || Key == Keys.Down) ? 1 : Math.Max(1, (Height - Pad * 2) / LineHeight - 1);
					MoveLines(Key == Keys.Up || Key == Keys.PageUp ? -Lines : Lines, Shift);
					return true;
				case Keys.Back:
					RaiseKey(8);
					// At position 0 with nothing selected no selection is made, so DeleteSelection
					// does nothing.
					if (SelectionLength == 0 && MyCaret > 0) { MyAnchor = MyCaret - 1; }
					DeleteSelection();
					return true;
				case Keys.Delete:
					if (SelectionLength == 0 && MyCaret < MyValue.Length) { MyAnchor = MyCaret + 1; }
					DeleteSelection();
					return true;
				case Keys.Enter:
					RaiseKey(13);
					// A read-only multiline box neither inserts nor raises OnEnterPressed; only a
					// single line box raises it.
					if (MyMultiline && !MyReadOnly) {
						// The new line keeps the indent of the current one.
						int Start = LineStart(MyCaret);
						int Indent = Start;
						// Copies only the leading tabs and spaces before the caret: on "\t\tx"
						// with the caret at the end, Enter inserts "\n\t\t".
						while (Indent < MyCaret && (MyValue[Indent] == '\t' || MyValue[Indent] == ' ')) { Indent++; }
						Insert("\n" + MyValue.Substring(Start, Indent - Start));
					} else if (OnEnterPressed != null) { OnEnterPressed(this); }
					return true;
				case Keys.Escape:
					RaiseKey(27);
					// Escape counts as handled only when OnEscapePressed has a handler.
					if (OnEscapePressed != null) { OnEscapePressed(this); return true; }
					return false;
				case Keys.Tab:
					// Without AllowTab the box returns false and does not take the key.
					if (!MyAllowTab) { return false; }
					RaiseKey(9);
					// Shift+Tab unindents, a selection that crosses a line break indents all its
					// lines, and otherwise a tab replaces the selection.
					if (Shift) { Unindent(); }
					else if (SelectionLength > 0 && MyValue.IndexOf('\n', SelectionStart, SelectionLength) >= 0) { Indent(); }
					else { Insert("\t"); }
					return true;
			}
			return false;
		}
		/// <summary>
		/// Types a character; control characters are left to ProcessCmdKey
		/// </summary>
		public override void OnKeyPress(HCKeyEvent e) {
			base.OnKeyPress(e);
			// Characters below space, and DEL, are skipped, since Backspace, Enter, Tab and Escape
			// are handled in ProcessCmdKey.
			if (e.KeyChar < ' ' || e.KeyChar == (char)127) { return; }
			// Ctrl without Alt is left to the shortcuts, so Ctrl+letter types nothing; Ctrl with
			// Alt, as AltGr sends it, still types.
			if (e.Key.Contains(Keys.Control) && !e.Key.Contains(Keys.Alt)) { return; }
			RaiseKey(e.KeyChar);
			Insert(e.KeyChar.ToString());
		}
		private void Copy() {
			// A password box never puts its text on the clipboard.
			if (SelectionLength > 0 && !MyPassword) {
				HCClipboard.SetText(MyValue.Substring(SelectionStart, SelectionLength));
			}
		}
		private void MoveLines(int Count, bool Extend) {
			using (Graphics G = Graphics.FromImage(MyMeasureImage)) {
				int Start = LineStart(MyCaret);
				// The caret's pixel column is kept, so moving through lines of different length
				// returns to the same column where the line is long enough.
				float X = GetX(G, Start, MyCaret);
				int Target = Start;
				if (Count < 0) {
					// Moving up stops at the first line, and any extra lines are ignored.
					for (int i = 0; i < -Count && Target > 0; i++) { Target = LineStart(Target - 1); }
				} else {
					for (int i = 0; i < Count; i++) {
						int End = LineEnd(Target);
						// Moving down past the last line sets Target to -1, which puts the caret
						// at the end of the text.
						if (End >= MyValue.Length) { Target = -1; break; }
						Target = End + 1;
					}
				}
				MoveCaret(Target < 0 ? MyValue.Length : IndexAtX(G, Target, X), Extend);
			}
		}
		#endregion

		#region Layout
		private void ResetFont() {
			// The font is disposed and the widths cleared together, since the cache holds widths
			// for the old font.
			if (MyFont != null) { MyFont.Dispose(); MyFont = null; }
			MyWidths.Clear();
			Invalidate();
		}
		private Font CurrentFont {
			get {
				if (MyFont == null) {
					// Sizes are in pixels; with no FontSize the theme text height is used, and the
					// size is at least 1.
					float Size = MyFontSize > 0 ? MyFontSize : (float)ArtTools.TextHeight;
					string Name = string.IsNullOrEmpty(MyFontName) ? SystemFonts.MessageBoxFont.Name : MyFontName;
					try {
						MyFont = new Font(Name, Math.Max(1f, Size), GraphicsUnit.Pixel);
					} catch (ArgumentException) {
						MyFont = new Font(SystemFonts.MessageBoxFont.Name, Math.Max(1f, Size), GraphicsUnit.Pixel);
					}
				}
				return MyFont;
			}
		}
		private int LineHeight {
			// Rounded up and at least 1, so divisions by the line height never divide by zero.
			get { return Math.Max(1, (int)Math.Ceiling(CurrentFont.GetHeight())); }
		}
		private static StringFormat Format {
			get {
				// Cloning GenericTypographic gives widths without extra padding; trailing spaces
				// are measured and nothing wraps. Each call returns a new object that the caller
				// disposes.
				StringFormat F = (StringFormat)StringFormat.GenericTypographic.Clone();
				F.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
				return F;
			}
		}
		private float CharWidth(Graphics G, char C) {
			// In a password box every character is measured as the dot that is drawn, so the cache
			// holds a single entry for it.
			if (MyPassword) { C = '\u25CF'; }
			// A tab is as wide as four spaces, which matches how OnRender skips tab characters.
			if (C == '\t') { return CharWidth(G, ' ') * 4; }
			float Width;
			if (!MyWidths.TryGetValue(C, out Width)) {
				using (StringFormat F = Format) {
					Width = G.MeasureString(C.ToString(), CurrentFont, new PointF(0, 0), F).Width;
				}
				MyWidths[C] = Width;
			}
			return Width;
		}
		/// <summary>Distance from the line start to an index in the same line</summary>
		private float GetX(Graphics G, int Start, int Index) {
			float X = 0;
			// Stops at the end of the text, so an Index past it does not throw.
			for (int i = Start; i < Index && i < MyValue.Length; i++) { X += CharWidth(G, MyValue[i]); }
			return X;
		}
		private int IndexAtX(Graphics G, int Start, float X) {
			int End = LineEnd(Start);
			float Pos = 0;
			for (int i = Start; i < End; i++) {
				float W = CharWidth(G, MyValue[i]);
				// Returns the first character whose middle lies right of X: with widths of 10 and
				// X 14 it returns Start + 1, since 14 is left of 15.
				if (X < Pos + W / 2) { return i; }
				Pos += W;
			}
			// Points past the last character map to the line end.
			return End;
		}
		private HCRectangle TextArea {
			get {
				int Right = Width - Pad;
				// While the clear button is shown, it takes a square from the right of the text
				// area.
				if (ShowClear) { Right -= ClearSize; }
				return new HCRectangle(Pad, Pad, Math.Max(0, Right - Pad), Math.Max(0, Height - Pad * 2));
			}
		}
		/// <summary>
		/// A square as tall as the inner height, at least 8 pixels.
		/// </summary>
		private int ClearSize { get { return Math.Max(8, Height - Pad * 2); } }
		/// <summary>
		/// Shown only for an enabled, editable, non-empty box that has focus or the pointer over
		/// it.
		/// </summary>
		private bool ShowClear { get { return MyAllowClear && !MyReadOnly && Enabled && MyValue.Length > 0 && (Focused || MyOver); } }
		private int TextTop {
			// A multiline box starts at Pad and scrolls; a single line is centred vertically, so
			// Height 24 with LineHeight 16 gives 4.
			get { return MyMultiline ? Pad - MyScrollY : (Height - LineHeight) / 2; }
		}
		/// <summary>
		/// Scrolls so the caret is inside the text area, then repaints; a box without a text area
		/// keeps its scroll until it gets a size
		/// </summary>
		private void ShowCaret() {
			using (Graphics G = Graphics.FromImage(MyMeasureImage)) {
				HCRectangle Area = TextArea;
				MyCaretPending = Area.Width == 0 || Area.Height == 0;
				if (MyCaretPending) { Invalidate(); return; }
				int Start = LineStart(MyCaret);
				int X = (int)GetX(G, Start, MyCaret);
				// Keeps a 2-pixel margin on the right: with Area.Width 100 and the caret at X 150
				// from scroll 0, MyScrollX becomes 52.
				if (X - MyScrollX > Area.Width - 2) { MyScrollX = X - Area.Width + 2; }
				if (X - MyScrollX < 0) { MyScrollX = X; }
				if (MyMultiline) {
					// The caret's line number is the count of breaks before its line start, and
					// times the line height gives the line's top.
					int Line = CountLines(Start);
					int Y = Line * LineHeight;
					if (Y - MyScrollY < 0) { MyScrollY = Y; }
					// Scrolls down just enough that the whole caret line fits in the area.
					if (Y + LineHeight - MyScrollY > Area.Height) { MyScrollY = Y + LineHeight - Area.Height; }
				}
				MyScrollX = Math.Max(0, MyScrollX);
				MyScrollY = Math.Max(0, MyScrollY);
			}
			Invalidate();
		}
		protected override void OnResize() {
			// Retries a scroll that ShowCaret deferred while the box had no size.
			if (MyCaretPending) { ShowCaret(); }
		}
		private int CountLines(int Index) {
			int Count = 0;
			// Counts the breaks before Index, which is the zero-based line number of Index.
			for (int i = 0; i < Index && i < MyValue.Length; i++) { if (MyValue[i] == '\n') { Count++; } }
			return Count;
		}
		private int IndexAt(int X, int Y) {
			using (Graphics G = Graphics.FromImage(MyMeasureImage)) {
				int Start = 0;
				if (MyMultiline) {
					// Floor keeps clicks above the first line negative, so they map to index 0.
					int Line = (int)Math.Floor((Y - TextTop) / (double)LineHeight);
					for (int i = 0; i < Line; i++) {
						int End = LineEnd(Start);
						// Clicks below the last line stay on the last line.
						if (End >= MyValue.Length) { break; }
						Start = End + 1;
					}
					if (Line < 0) { return 0; }
				}
				// X is made relative to the text start by removing Pad and adding the horizontal
				// scroll.
				return IndexAtX(G, Start, X - Pad + MyScrollX);
			}
		}
		#endregion

		#region Mouse
		public override void OnMouseDown(HCMouseEvent e) {
			base.OnMouseDown(e);
			Focus();
			// A click on the clear button empties the box through Text, which is an undo step and
			// raises TextChanged if the text changed.
			if (ShowClear && e.X >= Width - Pad - ClearSize) {
				Text = "";
				return;
			}
			int Index = IndexAt(e.X, e.Y);
			// Shift+click extends from the current anchor instead of starting a new selection.
			MoveCaret(Index, KeyboardInfo.IsPressed(Keys.Shift));
			MyDragging = true;
		}
		public override void OnMouseDrag(HCMouseEvent e) {
			base.OnMouseDrag(e);
			// Dragging moves only the caret end, extending the selection from the point where the
			// button went down.
			if (MyDragging) { MoveCaret(IndexAt(e.X, e.Y), true); }
		}
		public override void OnMouseUp(HCMouseEvent e) {
			base.OnMouseUp(e);
			MyDragging = false;
		}
		/// <summary>Selects the word under the caret</summary>
		public override bool OnDoubleClick() {
			// Uses the caret placed by the preceding mouse down; between two separators Start and
			// End are equal and nothing is selected.
			int Start = MyCaret;
			while (Start > 0 && IsWordChar(MyValue[Start - 1])) { Start--; }
			int End = MyCaret;
			while (End < MyValue.Length && IsWordChar(MyValue[End])) { End++; }
			MyAnchor = Start;
			MyCaret = End;
			ShowCaret();
			return true;
		}
		public override void OnMouseWheel(HCMouseEvent e) {
			base.OnMouseWheel(e);
			if (!MyMultiline) { return; }
			// Content height counts every line plus one spare line, or two with ForceEmptyLine.
			int Total = (CountLines(MyValue.Length) + (MyForceEmptyLine ? 2 : 1)) * LineHeight;
			// Each DeltaY of 12 scrolls three line heights: with LineHeight 16 that is 48 pixels.
			MyScrollY -= (int)(e.DeltaY / 12f * LineHeight * 3);
			// Clamped to the content height minus the visible height; Max is applied last, so a
			// text shorter than the area keeps the scroll at 0.
			MyScrollY = Math.Max(0, Math.Min(MyScrollY, Total - TextArea.Height));
			// The horizontal wheel is only kept at zero or above.
			MyScrollX = Math.Max(0, MyScrollX - (int)(e.DeltaX / 12f * LineHeight * 3));
			Invalidate();
		}
		public override void OnMouseEnter() {
			base.OnMouseEnter();
			MyOver = true;
			Invalidate();
		}
		public override void OnMouseLeave() {
			base.OnMouseLeave();
			MyOver = false;
			Invalidate();
		}
		protected override void OnGotFocus() {
			base.OnGotFocus();
			Invalidate();
		}
		protected override void OnLostFocus() {
			base.OnLostFocus();
			// Losing focus ends a drag that never got its mouse up.
			MyDragging = false;
			Invalidate();
		}
		#endregion

		#region Rendering
		private HCColor BackFill {
			get {
				// Focus colours win over hover colours, and both win over the base colours; each
				// applies only once its Customize call has been made.
				if (Focused && MyCustomFocus) { return MyFocusBack; }
				if (MyOver && MyCustomOver) { return MyOverBack; }
				return MyCustom ? MyBack : ArtColors.Input;
			}
		}
		private HCColor TextColor {
			get {
				if (Focused && MyCustomFocus) { return MyFocusFore; }
				if (MyOver && MyCustomOver) { return MyOverFore; }
				return MyCustom ? MyFore : ArtColors.InputText;
			}
		}
		private HCColor BorderColor {
			get {
				if (Focused && MyCustomFocus) { return MyFocusBorder; }
				if (MyOver && MyCustomOver) { return MyOverBorder; }
				return MyCustom ? MyBorder : ArtColors.InputEdge;
			}
		}
		/// <summary>
		/// Colour class of each character: 0 text, 1 comment, 2 string, 3 keyword or tag
		/// </summary>
		private byte[] Classify() {
			byte[] Kind = new byte[MyValue.Length];
			// Plain kinds and password boxes leave every character in class 0, so nothing is
			// coloured and password text shows no structure.
			if (MyParseType == TextBoxParseTypes.None || MyParseType == TextBoxParseTypes.Plain || MyParseType == TextBoxParseTypes.Text || MyPassword) { return Kind; }
			bool Markup = MyParseType == TextBoxParseTypes.HTML || MyParseType == TextBoxParseTypes.XML || MyParseType == TextBoxParseTypes.HTMLSource || MyParseType == TextBoxParseTypes.XMLSource;
			int i = 0;
			while (i < MyValue.Length) {
				int End = i + 1;
				byte Type = 0;
				// Markup kinds colour only comments and tags; the words inside them take the
				// comment or tag class.
				if (Markup && string.CompareOrdinal(MyValue, i, "<!--", 0, 4) == 0) {
					End = MyValue.IndexOf("-->", i + 4, StringComparison.Ordinal);
					// An unclosed comment or tag runs to the end of the text.
					End = End < 0 ? MyValue.Length : End + 3;
					Type = 1;
				} else if (Markup && MyValue[i] == '<') {
					End = MyValue.IndexOf('>', i);
					End = End < 0 ? MyValue.Length : End + 1;
					Type = 3;
				} else if (!Markup && string.CompareOrdinal(MyValue, i, "//", 0, 2) == 0 && MyParseType == TextBoxParseTypes.Script) {
					End = LineEnd(i);
					Type = 1;
				} else if (!Markup && string.CompareOrdinal(MyValue, i, "/*", 0, 2) == 0) {
					End = MyValue.IndexOf("*/", i + 2, StringComparison.Ordinal);
					End = End < 0 ? MyValue.Length : End + 2;
					Type = 1;
				} else if (!Markup && (MyValue[i] == '"' || MyValue[i] == '\'')) {
					End = i + 1;
					// A backslash skips the next character, so an escaped quote does not end the
					// string; a string stops at a line break, and the Min below keeps End inside
					// the text when a backslash ends it.
					while (End < MyValue.Length && MyValue[End] != MyValue[i] && MyValue[End] != '\n') { End += MyValue[End] == '\\' ? 2 : 1; }
					End = Math.Min(MyValue.Length, End + 1);
					Type = 2;
				} else if (IsWordChar(MyValue[i])) {
					while (End < MyValue.Length && IsWordChar(MyValue[End])) { End++; }
					// Only whole words are compared, so "format" is not coloured for containing
					// "for".
					if (MyParseType == TextBoxParseTypes.Script && Array.IndexOf(ScriptWords, MyValue.Substring(i, End - i)) >= 0) { Type = 3; }
				}
				// Every branch moves End beyond i, so the loop always makes progress.
				for (int j = i; j < End; j++) { Kind[j] = Type; }
				i = End;
			}
			return Kind;
		}
		public override void OnRender(HCEvent e) {
			Graphics G = e.Graphics.ToWinGraphics();
			Color Fore = TextColor.ToWinColor();
			using (SolidBrush Back = new SolidBrush(BackFill.ToWinColor())) {
				G.FillRectangle(Back, 0, 0, Width, Height);
			}
			if (MyBorderType != BorderTypes.None && MyBorderType != BorderTypes.BorderNone && MyBorderWidth > 0) {
				using (Pen Edge = new Pen(BorderColor.ToWinColor(), MyBorderWidth)) {
					if (MyBorderType == BorderTypes.Dotted) { Edge.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; }
					if (MyBorderType == BorderTypes.Dashed || MyBorderType == BorderTypes.BorderDash) { Edge.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; }
					// The pen is centred on an inset rectangle, so the whole stroke stays inside
					// the control.
					G.DrawRectangle(Edge, MyBorderWidth / 2, MyBorderWidth / 2, Width - MyBorderWidth, Height - MyBorderWidth);
				}
			}
			HCRectangle Area = TextArea;
			System.Drawing.Drawing2D.GraphicsState State = G.Save();
			// Clips text and selection to the text area, leaving the border and clear button
			// untouched; the clip is restored after the lines are drawn.
			G.IntersectClip(Area.ToWinRectangle());
			G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			byte[] Kind = Classify();
			// Indexed by the class from Classify; a disabled box draws plain text at half alpha,
			// while classes 1 to 3 use fixed colours.
			Color[] Colors = { Enabled ? Fore : Color.FromArgb(Fore.A / 2, Fore), Color.FromArgb(0x6A, 0x99, 0x55), Color.FromArgb(0xC8, 0x6E, 0x2C), Color.FromArgb(0x3C, 0x7C, 0xD8) };
			int Height1 = LineHeight;
			int SelStart = SelectionStart, SelEnd = SelectionStart + SelectionLength;
			// The selection is drawn translucent, and stronger while the box has focus.
			using (StringFormat F = Format)
			using (SolidBrush Selection = new SolidBrush(Color.FromArgb(Focused ? 110 : 60, SystemColors.Highlight))) {
				int Start = 0;
				int Line = 0;
				// Using <= Length lets an empty text pass once, so the caret is still drawn in an
				// empty box.
				while (Start <= MyValue.Length) {
					// A single line box draws the whole text as one line.
					int End = MyMultiline ? LineEnd(Start) : MyValue.Length;
					int Y = TextTop + Line * Height1;
					// A line below the control ends the loop; lines above it are skipped but still
					// advance Start.
					if (Y > Height) { break; }
					if (Y + Height1 >= 0) {
						float X = Pad - MyScrollX;
						int RunStart = Start;
						float RunX = X;
						for (int i = Start; i <= End; i++) {
							// A run ends at the line end, at a change of colour class or at a tab,
							// so each run is one DrawString call in one colour.
							bool Split = i == End || Kind[i] != Kind[RunStart] || MyValue[i] == '\t';
							if (Split && i > RunStart) {
								string Run = MyPassword ? new string('\u25CF', i - RunStart) : MyValue.Substring(RunStart, i - RunStart);
								using (SolidBrush Brush = new SolidBrush(Colors[Kind[RunStart]])) { G.DrawString(Run, CurrentFont, Brush, RunX, Y, F); }
							}
							if (i == End) { break; }
							float W = CharWidth(G, MyValue[i]);
							if (i >= SelStart && i < SelEnd) { G.FillRectangle(Selection, X, Y, W, Height1); }
							// A tab is never drawn: the next run begins after it, at X plus the
							// tab's four-space width.
							if (Split) { RunStart = MyValue[i] == '\t' ? i + 1 : i; RunX = MyValue[i] == '\t' ? X + W : X; }
							X += W;
						}
						// A selected line break shows as a space-wide block at the line end.
						if (MyMultiline && End < SelEnd && End >= SelStart && End < MyValue.Length) { G.FillRectangle(Selection, X, Y, CharWidth(G, ' '), Height1); }
						// A caret equal to End sits after the last character of that line.
						if (Focused && MyCaret >= Start && MyCaret <= End) {
							float CaretX = Pad - MyScrollX + GetX(G, Start, MyCaret);
							using (Pen CaretPen = new Pen(Colors[0])) { G.DrawLine(CaretPen, CaretX, Y, CaretX, Y + Height1); }
						}
					}
					if (End >= MyValue.Length) { break; }
					Start = End + 1;
					Line++;
				}
			}
			G.Restore(State);
			// The clear cross is drawn after the clip is restored, since it sits outside the text
			// area.
			if (ShowClear) {
				int Size = ClearSize;
				int Left = Width - Pad - Size;
				int Top = (Height - Size) / 2;
				// The cross leaves a third of the button size free on each side.
				int Gap = Size / 3;
				using (Pen Cross = new Pen(Fore, Math.Max(1f, Size / 10f))) {
					G.DrawLine(Cross, Left + Gap, Top + Gap, Left + Size - Gap, Top + Size - Gap);
					G.DrawLine(Cross, Left + Size - Gap, Top + Gap, Left + Gap, Top + Size - Gap);
				}
			}
			base.OnRender(e);
		}
		#endregion

		public override void Dispose() {
			// The cached font belongs to the box and is disposed here.
			if (MyFont != null) { MyFont.Dispose(); MyFont = null; }
			base.Dispose();
		}
	}
}
