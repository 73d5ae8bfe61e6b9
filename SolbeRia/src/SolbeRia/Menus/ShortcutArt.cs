using System;
using System.Collections.Generic;

using SolbeRia.Art;

namespace SolbeRia.Menus
{
	/// <summary>
	/// Draws a shortcut as one rounded key cap per key ("Ctrl", "S"), right-aligned in its box,
	/// with the text at three quarters of the box height.
	/// </summary>
	public static class ShortcutArt
	{
		private static HCImage MyMeasureImage;
		private static HCGraphics MyMeasureCanvas;

		/// <summary>
		/// Width the keys take when drawn in a box of this height; an empty shortcut takes none.
		/// </summary>
		public static int GetWidth(ShortcutKey Key, HCRectangle Bounds)
		{
			int Width = 0;
			List<string> Parts = GetParts(Key);
			for (int i = 0; i < Parts.Count; i++)
			{
				if (i > 0)
				{
					Width += GetSpace(Bounds);
				}
				Width += GetCapWidth(Parts[i], Bounds);
			}
			return Width;
		}

		public static void Draw(HCGraphics Canvas, ShortcutKey Key, HCRectangle Bounds, HCBrush TextBrush, HCBrush BackBrush)
		{
			List<string> Parts = GetParts(Key);
			int X = Bounds.Right - GetWidth(Key, Bounds);
			float Size = Bounds.Height * 0.75f;
			for (int i = 0; i < Parts.Count; i++)
			{
				HCRectangle Cap = new HCRectangle(X, Bounds.Top, GetCapWidth(Parts[i], Bounds), Bounds.Height);
				ArtTools.FillRoundRectangle(Canvas, BackBrush, Cap, 0.3);
				ArtTools.DrawTextInCenter(Canvas, Parts[i], Size, TextBrush, Cap);
				X += Cap.Width + GetSpace(Bounds);
			}
		}

		/// <summary>
		/// One label per key of the shortcut text ("Control+Shift+S"), with short names for the
		/// modifiers and the sign for punctuation keys.
		/// </summary>
		private static List<string> GetParts(ShortcutKey Key)
		{
			List<string> Parts = new List<string>();
			if (Key.IsEmpty)
			{
				return Parts;
			}
			string[] Names = Key.ToString().Split('+');
			for (int i = 0; i < Names.Length; i++)
			{
				string Name = Names[i];
				switch (Name)
				{
					case "Control": Name = "Ctrl"; break;
					case "Command": Name = "Cmd"; break;
					case "Back": Name = "Backspace"; break;
					case "Oemcomma": Name = ","; break;
					case "OemPeriod": Name = "."; break;
					case "Oemplus": Name = "+"; break;
					case "OemMinus": Name = "-"; break;
					case "OemBackslash": Name = "\\"; break;
					default:
						// Digit keys are named D0 to D9.
						if (Name.Length == 2 && Name[0] == 'D' && char.IsDigit(Name[1]))
						{
							Name = Name.Substring(1);
						}
						break;
				}
				Parts.Add(Name);
			}
			return Parts;
		}

		private static int GetCapWidth(string Text, HCRectangle Bounds)
		{
			// The cap is a quarter of the height wider than the text on each side.
			return (int)Math.Ceiling(MeasureWidth(Text, Bounds.Height * 0.75f)) + (int)(Bounds.Height * 0.5f);
		}

		private static int GetSpace(HCRectangle Bounds)
		{
			return Math.Max(1, (int)(Bounds.Height * 0.2f));
		}

		/// <summary>
		/// Width of one line of text at the given size, measured on a small image so no control
		/// needs to be on screen.
		/// </summary>
		internal static float MeasureWidth(string Text, float Size)
		{
			if (MyMeasureCanvas == null)
			{
				MyMeasureImage = new HCImage(1, 1);
				MyMeasureCanvas = HCGraphics.FromImage(MyMeasureImage);
			}
			return (float)MyMeasureCanvas.MeasureString(Text, ArtTools.GetFont(Size), 5000, ArtTools.SFormat).Width;
		}
	}
}
