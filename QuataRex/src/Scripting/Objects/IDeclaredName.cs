namespace QuataRex.Scripting.Objects {
	
	/// <summary>
	/// Has a name value.
	/// </summary>
	public interface IDeclaredName {

		/// <summary>
		/// The name.
		/// </summary>
		string Name {get;}
	}
}
