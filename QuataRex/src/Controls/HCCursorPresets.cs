using SolbeRia;

namespace QuataRex.Controls
{
	/// <summary>The pointers the player shows over the stage and over things that can be clicked.</summary>
	public static class HCCursorPresets
	{
		public static HCCursor Standard
		{
			get { return HCCursor.Arrow; }
		}

		public static HCCursor Hand
		{
			get { return HCCursor.Hand; }
		}
	}
}
