namespace QuataRex.CustomValues {

	/// <summary>
	/// The type of font selected.
	/// </summary>
	public enum FontTypes { Standard, WebSafe, GoogleFont, Custom }
}
