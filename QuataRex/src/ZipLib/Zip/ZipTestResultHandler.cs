using ICSharpCode.SharpZipLib.Zip;
using System;

namespace QuataRex.ZipLib.Zip {
	
	/// <summary>
	/// Delegate invoked during <see cref="ZipFile.TestArchive(bool)">testing</see> if supplied indicating current progress and status.
	/// </summary>
	internal delegate void ZipTestResultHandler(TestStatus status, string message);
}
