using ICSharpCode.SharpZipLib.Core;
using System;

namespace QuataRex.ZipLib.Core {
	
	/// <summary>
	/// Delegate invoked prior to processing a directory.
	/// </summary>
	/// <param name="sender">The source of the event</param>
	/// <param name="e">The event arguments.</param>
	internal delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);
}
