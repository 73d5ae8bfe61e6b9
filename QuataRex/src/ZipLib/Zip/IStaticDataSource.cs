using System.IO;

namespace QuataRex.ZipLib.Zip {
	/// <summary>
	/// Represents a source of data that can be evaluated multiple times.
	/// </summary>
	public interface IStaticDataSource {

		/// <summary>
		/// Get a new <see cref="System.IO.Stream"></see> providing the data.
		/// </summary>
		/// <returns>Returns a new <see cref="System.IO.Stream"></see> representing the source data.</returns>
		Stream GetSource();
	}
}
