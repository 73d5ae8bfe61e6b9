using System.IO;

namespace QuataRex.ZipLib.Zip {
	///<summary>
	///Defines facilities for data storage when updating Zip Archives.
	///</summary>
	/// 
	public interface IArchiveStorage {

		/// <summary>
		/// Set the update mode to be used when altering an existing archive
		/// </summary>
		FileUpdateMode UpdateMode {get;}

		/// <summary>
		/// Get the stream to be used for writing updates
		/// </summary>
		/// <returns>A temporary output <see cref="System.IO.Stream"/> </returns>
		Stream GetTemporaryOutput();

		/// <summary>
		/// Converts a temporary output stream to its final form ready for input.
		/// </summary>
		/// <returns>An <see cref="System.IO.Stream">input stream</see> for the completed archive.</returns>
		Stream ConvertTemporaryToFinal();

		/// <summary>
		/// Make a temporary copy of the original archive.
		/// </summary>
		/// <returns>A <see cref="System.IO.Stream">Input stream</see> with a copy of the temporary data.</returns>
		Stream MakeTemporaryCopy(Stream stream);

		/// <summary>
		/// Needs to return a seekable input stream for reading directly.
		/// </summary>
		/// <param name="stream">The stream to open a new stream from.</param>
		/// <returns>A seekable input stream.</returns>
		Stream OpenForDirectUpdate(Stream stream);

		/// <summary>
		/// Dispose of this instance.
		/// </summary>
		void Dispose();
	}
}
