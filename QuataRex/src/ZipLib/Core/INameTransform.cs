namespace QuataRex.ZipLib.Core {
	/// <summary>
	/// INameTransform defines how file system names are turned into zip names.
	/// </summary>
	/// 
	public interface INameTransform {

		/// <summary>
		/// Given a file name determine the zip name.
		/// </summary>
		/// <param name="name">The name to transform.</param>
		/// <returns>The transformed file name.</returns>
		/// <remarks>The name should be scanned to ensure it is valid.</remarks>
		string TransformFile(string name);

		/// <summary>
		/// Given a directory name determine the equivalent zip name.
		/// </summary>
		/// <param name="name">The name to transform.</param>
		/// <returns>The transformed directory name.</returns>
		/// <remarks>
		/// The name should be scanned to ensure it is valid.
		/// An implementation may return the unchanged input if that
		/// is appropriate.
		/// </remarks>
		string TransformDirectory(string name);
	}
}
