namespace QuataRex.Forms {

	/// <summary>
	/// The Pages in the license dialog
	/// </summary>
	internal enum LPage {Warning, TChoice, LK, UpLK, Z, AOffline, Interface}
}
