namespace QuataRex.Forms {

	/// <summary>
	/// Which page of the updater we are on
	/// </summary>
	internal enum UpdatePage {Start, Checking, UpToDate, Downloading, Error, 
		/// <summary>
		/// Install and MajorUpdate come after Error, so their implicit values are 5 and 6; putting
		/// a new page before them renumbers both.
		/// </summary>
		Install, MajorUpdate}
}
