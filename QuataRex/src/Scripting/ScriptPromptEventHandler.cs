namespace QuataRex.Scripting {
	
	/// <summary>
	/// Notify the owner that a prompt function has been called.
	/// </summary>
	/// <param name="Message">Message to display.</param>
	/// <param name="DefaultValue">Default value to display.</param>
	/// <returns>The result of the prompt.</returns>
	public delegate string ScriptPromptEventHandler(string Message, string DefaultValue);
}
