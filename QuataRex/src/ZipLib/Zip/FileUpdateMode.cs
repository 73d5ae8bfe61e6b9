namespace QuataRex.ZipLib.Zip {

	/// <summary>
	/// Defines relationship between an <see cref="ZipOutputStream"></see> and its file/byte source
	/// </summary>
	public enum FileUpdateMode {
		/// <summary>
		/// The input and output streams are safe and one can be updated independently
		/// </summary>
		Safe,

		/// <summary>
		/// Changes to the source file are immediately reflected in the output stream
		/// </summary>
		Direct
	}
}
