using ICSharpCode.SharpZipLib.Core;
using System;

namespace QuataRex.ZipLib.Core {
	
	/// <summary>
	/// Delegate invoked when a directory failure is detected.
	/// </summary>
	internal delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);
}
