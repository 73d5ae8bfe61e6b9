namespace QuataRex.Scripting {
	
	/// <summary>
	/// Information about how a code block ended.
	/// </summary>
	public enum FlowTypes {None, Break, Continue, Return}
}
