using ICSharpCode.SharpZipLib.Core;
using System;

namespace QuataRex.ZipLib.Core {
	
	/// <summary>
	/// Delegate invoked during processing directories and files when a file failure is detected.
	/// </summary>
	/// <param name="sender">The source of this event.</param>
	/// <param name="e">Information about the event.</param>
	internal delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);
}
