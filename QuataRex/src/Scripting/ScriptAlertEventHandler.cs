namespace QuataRex.Scripting {
	
	/// <summary>
	/// Notify the owner that a script has called alert.
	/// </summary>
	/// <param name="Message">Message to display.</param>
	public delegate void ScriptAlertEventHandler(string Message);
}
