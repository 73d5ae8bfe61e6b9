namespace QuataRex.Scripting {
	
	/// <summary>
	/// Notify the owner that a confirm has been called.
	/// </summary>
	/// <param name="Message">Message to display.</param>
	/// <returns>True if the result is confirmed.</returns>
	public delegate bool ScriptConfirmEventHandler(string Message);
}
