using ICSharpCode.SharpZipLib.Core;

namespace QuataRex.ZipLib.Core {
	/// <summary>
	/// Decalre a type for a delegate to be used when processing a file.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The arguments relating to the event.</param>
	internal delegate void ProcessFileHandler(object sender, ScanEventArgs e);
}
