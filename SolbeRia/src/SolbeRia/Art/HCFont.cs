using System.Drawing;

namespace SolbeRia.Art
{
	/// <summary>
	/// A font by family name, size and style; the size is in points unless a unit is given.
	/// </summary>
	public class HCFont
	{
		Font MyFont;

		public HCFont(string NewName, double NewSize) : this(NewName, NewSize, FontStyle.Regular)
		{
		}

		public HCFont(string NewName, double NewSize, FontStyle NewStyle) : this(NewName, NewSize, NewStyle, GraphicsUnit.Point)
		{
		}

		public HCFont(string NewName, double NewSize, FontStyle NewStyle, GraphicsUnit NewUnit)
		{
			// GDI+ refuses sizes of zero or less.
			if (NewSize <= 0) NewSize = 1;
			MyFont = new Font(NewName, (float)NewSize, (System.Drawing.FontStyle)NewStyle, NewUnit);
		}

		public float Size => MyFont.Size;

		public Font ToWinFont()
		{
			return MyFont;
		}

		public void Dispose()
		{
			MyFont.Dispose();
		}
	}
}
