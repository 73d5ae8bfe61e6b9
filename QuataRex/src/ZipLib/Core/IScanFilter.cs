namespace QuataRex.ZipLib.Core {
	/// <summary>
	/// Scanning filters support simple shell style filtering. 
	/// Items can match a set of inclusive filters and
	/// a set of exclusive filters.  As this can be used to exclude/include directories etc.
	/// specialised extensions to this interface could be used to provide
	/// more advanced filtering.
	/// </summary>
	public interface IScanFilter {

		/// <summary>
		/// Test a name to see if it matches the filter.
		/// </summary>
		/// <param name="name">The name to test.</param>
		/// <returns>True if the name matches, false otherwise.</returns>
		/// <seealso cref="QuataRex.ZipLib.Core.PathFilter"/>
		bool IsMatch(string name);
	}
}
