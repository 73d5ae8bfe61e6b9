namespace QuataRex.Forms {
	
	/// <summary>
	/// The type of variable page to use.
	/// </summary>
	internal enum VariableTypes {String, Number, Boolean, Function}
}
