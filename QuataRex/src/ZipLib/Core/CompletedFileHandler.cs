using ICSharpCode.SharpZipLib.Core;
using System;

namespace QuataRex.ZipLib.Core {
	
	/// <summary>
	/// Delegate invoked when a file has been completed.
	/// </summary>
	internal delegate void CompletedFileHandler(object sender, ScanEventArgs e);
}
