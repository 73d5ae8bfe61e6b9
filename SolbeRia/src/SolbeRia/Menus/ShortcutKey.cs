using System;
using System.Collections.Generic;

namespace SolbeRia.Menus
{
	/// <summary>
	/// A key with its modifiers (Shift, Control, Alt and the Windows/command key). The default
	/// value is the empty shortcut.
	/// </summary>
	public struct ShortcutKey
	{
		private Keys MyKey;
		private Keys MyModifiers;
		private bool MyCommand;

		/// <summary>
		/// Builds a shortcut from keys in any order; modifier keys set the modifiers and the last
		/// other key is the key.
		/// </summary>
		public ShortcutKey(params Keys[] NewKeys)
		{
			MyKey = Keys.None;
			MyModifiers = Keys.None;
			MyCommand = false;
			if (NewKeys != null)
			{
				for (int i = 0; i < NewKeys.Length; i++) { AddKey(NewKeys[i]); }
			}
		}
		/// <summary>
		/// Parses text such as "Control+Shift+S"; unknown parts are skipped.
		/// </summary>
		public ShortcutKey(string Text)
		{
			MyKey = Keys.None;
			MyModifiers = Keys.None;
			MyCommand = false;
			if (string.IsNullOrEmpty(Text)) { return; }
			string[] Parts = Text.Split('+');
			for (int i = 0; i < Parts.Length; i++)
			{
				string Part = Parts[i].Trim();
				// "a+" style text leaves an empty part for the plus key itself.
				if (Part.Length == 0) { if (i > 0) { AddKey(Keys.Oemplus); } continue; }
				switch (Part.ToLowerInvariant())
				{
					case "ctrl": AddKey(Keys.Control); break;
					case "cmd": case "command": case "win": AddKey(Keys.LWin); break;
					case "esc": AddKey(Keys.Escape); break;
					case "del": AddKey(Keys.Delete); break;
					case "backspace": AddKey(Keys.Back); break;
					case "return": AddKey(Keys.Enter); break;
					case ",": AddKey(Keys.Oemcomma); break;
					case ".": AddKey(Keys.OemPeriod); break;
					case "-": AddKey(Keys.OemMinus); break;
					case "=": AddKey(Keys.Oemplus); break;
					default:
						Keys Found;
						if (Enum.TryParse(Part, true, out Found)) { AddKey(Found); }
						break;
				}
			}
		}
		/// <summary>
		/// Builds a shortcut from a toolkit key code with its modifier bits.
		/// </summary>
		public static ShortcutKey FromKeyData(System.Windows.Forms.Keys KeyData, bool Command)
		{
			ShortcutKey Result = new ShortcutKey();
			Result.AddKey((Keys)(int)(KeyData & System.Windows.Forms.Keys.KeyCode));
			Result.MyModifiers = (Keys)(int)(KeyData & System.Windows.Forms.Keys.Modifiers);
			if (Command) { Result.MyCommand = true; }
			return Result;
		}

		private void AddKey(Keys NewKey)
		{
			switch (NewKey)
			{
				case Keys.None: break;
				case Keys.Shift: case Keys.ShiftKey: MyModifiers |= Keys.Shift; break;
				case Keys.Control: case Keys.ControlKey: MyModifiers |= Keys.Control; break;
				case Keys.Alt: case Keys.Menu: MyModifiers |= Keys.Alt; break;
				case Keys.LWin: case Keys.RWin: MyCommand = true; break;
				default: MyKey = NewKey; break;
			}
		}

		/// <summary>
		/// Gets the key without its modifiers
		/// </summary>
		public Keys Key { get { return MyKey; } }
		/// <summary>
		/// Gets if no key and no modifier is set
		/// </summary>
		public bool IsEmpty { get { return MyKey == Keys.None && MyModifiers == Keys.None && !MyCommand; } }
		/// <summary>
		/// Gets the key, or for a modifier alone the modifier's own key code
		/// </summary>
		public Keys GetFirstKey()
		{
			if (MyKey != Keys.None) { return MyKey; }
			if ((MyModifiers & Keys.Control) != 0) { return Keys.ControlKey; }
			if ((MyModifiers & Keys.Shift) != 0) { return Keys.ShiftKey; }
			if ((MyModifiers & Keys.Alt) != 0) { return Keys.Menu; }
			if (MyCommand) { return Keys.LWin; }
			return Keys.None;
		}
		/// <summary>
		/// Checks if the key or modifier is part of the shortcut
		/// </summary>
		public bool Contains(Keys Test)
		{
			switch (Test)
			{
				case Keys.None: return false;
				case Keys.Shift: case Keys.ShiftKey: return (MyModifiers & Keys.Shift) != 0;
				case Keys.Control: case Keys.ControlKey: return (MyModifiers & Keys.Control) != 0;
				case Keys.Alt: case Keys.Menu: return (MyModifiers & Keys.Alt) != 0;
				case Keys.LWin: case Keys.RWin: return MyCommand;
				default: return MyKey == Test;
			}
		}
		/// <summary>
		/// Checks if the lowercased shortcut text, such as "control+s", holds the given text
		/// </summary>
		public bool Contains(string Text)
		{
			if (string.IsNullOrEmpty(Text)) { return false; }
			return ToString().ToLower().IndexOf(Text.ToLower()) > -1;
		}
		/// <summary>
		/// Removes a key or modifier from the shortcut
		/// </summary>
		public void Remove(Keys Old)
		{
			switch (Old)
			{
				case Keys.None: break;
				case Keys.Shift: case Keys.ShiftKey: MyModifiers &= ~Keys.Shift; break;
				case Keys.Control: case Keys.ControlKey: MyModifiers &= ~Keys.Control; break;
				case Keys.Alt: case Keys.Menu: MyModifiers &= ~Keys.Alt; break;
				case Keys.LWin: case Keys.RWin: MyCommand = false; break;
				default: if (MyKey == Old) { MyKey = Keys.None; } break;
			}
		}
		/// <summary>
		/// Removes Shift, Control, Alt and the command key
		/// </summary>
		public void RemoveModifiers()
		{
			MyModifiers = Keys.None;
			MyCommand = false;
		}
		/// <summary>
		/// Returns a copy that can be changed without changing this one
		/// </summary>
		public ShortcutKey Duplicate()
		{
			return this;
		}

		private bool IsPlain(Keys Test) { return MyKey == Test && MyModifiers == Keys.None && !MyCommand; }
		private bool IsShift(Keys Test) { return MyKey == Test && MyModifiers == Keys.Shift && !MyCommand; }

		public bool IsReturn { get { return IsPlain(Keys.Enter); } }
		public bool IsEscape { get { return IsPlain(Keys.Escape); } }
		public bool IsTab { get { return IsPlain(Keys.Tab); } }
		public bool IsShiftTab { get { return IsShift(Keys.Tab); } }
		public bool IsUp { get { return IsPlain(Keys.Up); } }
		public bool IsDown { get { return IsPlain(Keys.Down); } }
		public bool IsLeft { get { return IsPlain(Keys.Left); } }
		public bool IsRight { get { return IsPlain(Keys.Right); } }
		public bool IsShiftUp { get { return IsShift(Keys.Up); } }
		public bool IsShiftDown { get { return IsShift(Keys.Down); } }
		public bool IsShiftLeft { get { return IsShift(Keys.Left); } }
		public bool IsShiftRight { get { return IsShift(Keys.Right); } }
		public bool IsHome { get { return IsPlain(Keys.Home); } }
		public bool IsEnd { get { return IsPlain(Keys.End); } }
		public bool IsPageUp { get { return IsPlain(Keys.PageUp); } }
		public bool IsPageDown { get { return IsPlain(Keys.PageDown); } }
		public bool IsF11 { get { return IsPlain(Keys.F11); } }
		/// <summary>
		/// Gets if this is the context menu key
		/// </summary>
		public bool IsApps { get { return IsPlain(Keys.Apps); } }
		/// <summary>
		/// Gets if this is Delete, or Backspace as on Mac keyboards
		/// </summary>
		public bool IsDelete { get { return IsPlain(Keys.Delete) || IsPlain(Keys.Back); } }
		/// <summary>
		/// Gets if this is F2 or Control+R
		/// </summary>
		public bool IsRename { get { return IsPlain(Keys.F2) || this == ControlR; } }

		public static ShortcutKey Backspace { get { return new ShortcutKey(Keys.Back); } }
		public static ShortcutKey Delete { get { return new ShortcutKey(Keys.Delete); } }
		public static ShortcutKey Up { get { return new ShortcutKey(Keys.Up); } }
		public static ShortcutKey Down { get { return new ShortcutKey(Keys.Down); } }
		public static ShortcutKey Left { get { return new ShortcutKey(Keys.Left); } }
		public static ShortcutKey Right { get { return new ShortcutKey(Keys.Right); } }
		public static ShortcutKey F2 { get { return new ShortcutKey(Keys.F2); } }
		public static ShortcutKey ControlLeft { get { return new ShortcutKey(Keys.Control, Keys.Left); } }
		public static ShortcutKey ControlRight { get { return new ShortcutKey(Keys.Control, Keys.Right); } }
		public static ShortcutKey ControlAltLeft { get { return new ShortcutKey(Keys.Control, Keys.Alt, Keys.Left); } }
		public static ShortcutKey ControlAltRight { get { return new ShortcutKey(Keys.Control, Keys.Alt, Keys.Right); } }
		public static ShortcutKey ControlC { get { return new ShortcutKey(Keys.Control, Keys.C); } }
		public static ShortcutKey ControlD { get { return new ShortcutKey(Keys.Control, Keys.D); } }
		public static ShortcutKey ControlH { get { return new ShortcutKey(Keys.Control, Keys.H); } }
		public static ShortcutKey ControlR { get { return new ShortcutKey(Keys.Control, Keys.R); } }
		public static ShortcutKey ControlV { get { return new ShortcutKey(Keys.Control, Keys.V); } }
		public static ShortcutKey ControlX { get { return new ShortcutKey(Keys.Control, Keys.X); } }
		public static ShortcutKey ControlPlus { get { return new ShortcutKey(Keys.Control, Keys.Oemplus); } }
		public static ShortcutKey ControlEqual { get { return new ShortcutKey(Keys.Control, Keys.Oemplus); } }
		public static ShortcutKey ControlMinus { get { return new ShortcutKey(Keys.Control, Keys.OemMinus); } }
		public static ShortcutKey ShiftComma { get { return new ShortcutKey(Keys.Shift, Keys.Oemcomma); } }
		public static ShortcutKey ShiftPeriod { get { return new ShortcutKey(Keys.Shift, Keys.OemPeriod); } }

		public static bool operator ==(ShortcutKey A, ShortcutKey B)
		{
			return A.MyKey == B.MyKey && A.MyModifiers == B.MyModifiers && A.MyCommand == B.MyCommand;
		}
		public static bool operator !=(ShortcutKey A, ShortcutKey B)
		{
			return !(A == B);
		}
		public override bool Equals(object Other)
		{
			return Other is ShortcutKey && this == (ShortcutKey)Other;
		}
		public override int GetHashCode()
		{
			return (int)MyKey ^ (int)MyModifiers ^ (MyCommand ? 1 << 24 : 0);
		}
		/// <summary>
		/// Text such as "Control+Shift+S", the form the string constructor reads
		/// </summary>
		public override string ToString()
		{
			List<string> Parts = new List<string>();
			if (MyCommand) { Parts.Add("Command"); }
			if ((MyModifiers & Keys.Control) != 0) { Parts.Add("Control"); }
			if ((MyModifiers & Keys.Alt) != 0) { Parts.Add("Alt"); }
			if ((MyModifiers & Keys.Shift) != 0) { Parts.Add("Shift"); }
			if (MyKey != Keys.None) { Parts.Add(MyKey.ToString()); }
			return string.Join("+", Parts.ToArray());
		}
	}
}
