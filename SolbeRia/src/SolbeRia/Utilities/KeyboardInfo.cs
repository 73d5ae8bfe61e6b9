using System.Collections.Generic;

namespace SolbeRia.Utilities
{
	/// <summary>
	/// Current keyboard state. Modifiers are read from the toolkit; other keys are tracked from the
	/// key down and up events of the forms.
	/// </summary>
	public static class KeyboardInfo
	{
		private static HashSet<Keys> MyPressed = new HashSet<Keys>();

		/// <summary>
		/// Gets if the key is held down
		/// </summary>
		public static bool IsPressed(Keys Test)
		{
			System.Windows.Forms.Keys Mods = System.Windows.Forms.Control.ModifierKeys;
			switch (Test)
			{
				case Keys.Control: case Keys.ControlKey: return (Mods & System.Windows.Forms.Keys.Control) != 0;
				case Keys.Shift: case Keys.ShiftKey: return (Mods & System.Windows.Forms.Keys.Shift) != 0;
				case Keys.Alt: case Keys.Menu: return (Mods & System.Windows.Forms.Keys.Alt) != 0;
				case Keys.LWin: case Keys.RWin:
					lock (MyPressed) { return MyPressed.Contains(Keys.LWin) || MyPressed.Contains(Keys.RWin); }
				default:
					lock (MyPressed) { return MyPressed.Contains(Test); }
			}
		}
		/// <summary>
		/// Gets if a key that adds to a selection (Shift, Control or command) is held
		/// </summary>
		public static bool IsAddPressed
		{
			get { return IsPressed(Keys.Shift) || IsPressed(Keys.Control) || IsPressed(Keys.LWin); }
		}
		/// <summary>
		/// Gets if the key that removes from a selection (Alt) is held
		/// </summary>
		public static bool IsRemovePressed
		{
			get { return IsPressed(Keys.Alt); }
		}
		/// <summary>
		/// Records a key going down or up
		/// </summary>
		internal static void SetPressed(Keys Key, bool Down)
		{
			lock (MyPressed)
			{
				if (Down) { MyPressed.Add(Key); } else { MyPressed.Remove(Key); }
			}
		}
		/// <summary>
		/// Forgets all held keys, as when a window loses the keyboard
		/// </summary>
		internal static void Clear()
		{
			lock (MyPressed) { MyPressed.Clear(); }
		}
	}
}
