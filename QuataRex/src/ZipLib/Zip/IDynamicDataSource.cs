using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace QuataRex.ZipLib.Zip {
	/// <summary>
	/// Defines the contract for a local entry dynamic data source.
	/// If an input stream cannot be obtained null should be returned.
	/// </summary>
	internal interface IDynamicDataSource {

		/// <summary>
		/// Get a data source.
		/// </summary>
		/// <returns>Returns a <see cref="System.IO.Stream">data source</see> for a valid zip entry or null if not available.</returns>
		Stream GetSource(ZipEntry entry, string name);
	}
}
