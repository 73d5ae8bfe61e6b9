namespace QuataRex.Scripting.Blocks {
	
	/// <summary>
	/// What an unknown block has been converted to.
	/// </summary>
	public enum UnknownBlockTypes {SetVariable, Expression, Label}
}
