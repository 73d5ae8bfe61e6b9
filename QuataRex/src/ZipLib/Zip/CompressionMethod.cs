namespace QuataRex.ZipLib.Zip {

	/// <summary>
	/// The comporession method
	/// </summary>
	public enum CompressionMethod {

		/// <summary>
		/// The file is stored (no compression)
		/// </summary>
		Stored = 0,

		/// <summary>
		/// The file is deflated.
		/// </summary>
		Deflated = 8,
		/// <summary>
		/// Deflate64 (might not be supported)
		/// </summary>
		Deflate64 = 9,

		/// <summary>
		/// The file is BZip2 compressed (might not be supported)
		/// </summary>
		BZip2 = 11,

		/// <summary>
		/// WinZip's AES compression method (now patented, not supported)
		/// </summary>
		WinZipAES = 99
	}
}
