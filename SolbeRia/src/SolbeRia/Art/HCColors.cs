namespace SolbeRia.Art
{
	/// <summary>
	/// Named colours shared by the whole interface.
	/// </summary>
	public static class HCColors
	{
		public static readonly HCColor White = new HCColor(255, 255, 255);
		public static readonly HCColor Black = new HCColor(0, 0, 0);
		public static readonly HCColor Gray = new HCColor(128, 128, 128);
		public static readonly HCColor DarkGray = new HCColor(169, 169, 169);
		public static readonly HCColor LightGray = new HCColor(211, 211, 211);
		public static readonly HCColor Red = new HCColor(255, 0, 0);
		public static readonly HCColor Yellow = new HCColor(255, 255, 0);
		public static readonly HCColor Blue = new HCColor(0, 0, 255);
		/// <summary>
		/// White with alpha 0, as in System.Drawing.
		/// </summary>
		public static readonly HCColor Transparent = new HCColor(0, 255, 255, 255);
	}
}
