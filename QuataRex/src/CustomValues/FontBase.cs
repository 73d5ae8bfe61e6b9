namespace QuataRex.CustomValues {

	/// <summary>
	/// The type of font required
	/// </summary>
	public enum FontBase { Normal, Link, Button, Input, HTML }
}
