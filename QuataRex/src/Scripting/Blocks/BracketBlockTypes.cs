namespace QuataRex.Scripting.Blocks {
	
	/// <summary>
	/// The types of Bracket blocks that can be added.
	/// </summary>
	public enum BracketBlockTypes {Function, FunctionCall, For, Normal}
}
