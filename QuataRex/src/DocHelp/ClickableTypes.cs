namespace QuataRex.DocHelp {
	
	/// <summary>
	/// The type of mouse over info along with rendering hints
	/// </summary>
	internal enum ClickableTypes {None, Text, Button, Grid}
}
