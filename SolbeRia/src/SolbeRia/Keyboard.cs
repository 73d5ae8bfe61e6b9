using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia
{
	/// <summary>
	/// Licence state: the registered key, the trial period and the free version flag.
	/// </summary>
	public static class Keyboard
	{
		/// <summary>
		/// Length of the trial period in days
		/// </summary>
		public const int F14 = 30;

		/// <summary>
		/// Gets the registered key as stored by activation, or null when there is none
		/// </summary>
		public static string F7 {
			get {
				string Value = SoftwareSettings.GetGlobalString(MouseCache.E1);
				if (string.IsNullOrEmpty(Value)) { return null; }
				return Value;
			}
		}
		/// <summary>
		/// Gets if the full version is in use: a registered key, or the trial chosen with TryPro
		/// (which clears the "FV" free version flag)
		/// </summary>
		public static bool F5 {
			get {
				string Key = F7;
				if (Key != null && Key.Length == 12) { return true; }
				return !SoftwareSettings.GetBoolean("FV", true);
			}
		}
		/// <summary>
		/// Days left in the trial, counted from the start date TryPro stores; negative once it has
		/// run out or when no start date is stored
		/// </summary>
		public static int F15() {
			string Value = SoftwareSettings.GetGlobalString(MouseCache.E23);
			if (string.IsNullOrEmpty(Value)) { return -1; }
			System.DateTime Start = Tools.StringToDateTime(Value).Date;
			return (Start.AddDays(F14) - System.DateTime.Now.Date).Days;
		}
		/// <summary>
		/// Gets the part of the licence period setting name that belongs to this software
		/// </summary>
		public static string F20 {
			get { return SoftwareSettings.SoftwareName; }
		}
		/// <summary>
		/// Gets the length of the stored key, for error reports that must not hold the key
		/// </summary>
		public static int F30 {
			get {
				string Key = F7;
				return Key == null ? 0 : Key.Length;
			}
		}
		/// <summary>
		/// Offers the full version. When the trial has ended the free version is restored first and
		/// the user is told; the buy page opens through the form's toolbar.
		/// </summary>
		public static void F4(HCForm Owner, bool Ended) {
			if (Ended) {
				SoftwareSettings.SetBoolean("FV", true);
				SoftwareSettings.Save();
				if (MessageForm.Show(Owner, Lang.Get("FreeVersion"), SoftwareSettings.FullSoftwareName, Icons.BuyFull, MessageBoxButtons.YesNo) != DialogResult.Yes) {
					return;
				}
			}
			if (Owner != null) {
				Owner.ToolBar.Run("BuyFull");
			}
		}
		/// <summary>
		/// Ends the program after a failed licence check
		/// </summary>
		public static void F24() {
			SystemInformation.Exit();
		}
	}
}
