namespace QuataRex.Scripting.Blocks {
	
	/// <summary>
	/// Information about a scriptelement. How it can be used.
	/// </summary>
	public enum HasVariableTypes {None, Variable, Function, Property, RunFunction}
}
