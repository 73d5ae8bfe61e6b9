using QuataRex;

namespace QuataRex.Scripting.Objects.Errors {
	
	/// <summary>
	/// Add a new error to the owner.
	/// </summary>
	/// <param name="Sender">The owner</param>
	/// <param name="Error">The error to add.</param>
	public delegate void ScriptErrorEventHandler(object Sender, ScriptErrorEventArgs Error);
}
