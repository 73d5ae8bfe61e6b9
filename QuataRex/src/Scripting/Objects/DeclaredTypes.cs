namespace QuataRex.Scripting.Objects {
	
	/// <summary>
	/// The types of elements that can be declared.
	/// </summary>
	public enum DeclaredTypes {Normal, Constructor, Static}
}
