namespace QuataRex.Scripting {

	/// <summary>
	/// One token of a script: its type, its text, and where it was written.
	/// </summary>
	public sealed class ScriptElement {
		public ElementTypes ElementType;
		public string Value;
		public string HelpfulName;
		public int LineNumber;

		/// <summary>
		/// For SetOperator ("+=" and the like), the operator applied before the assignment.
		/// </summary>
		public ElementTypes Operator = ElementTypes.Unknown;

		public ScriptElement(ElementTypes NewType, string NewValue, string NewHelpfulName, int NewLineNumber) {
			ElementType = NewType;
			Value = NewValue;
			HelpfulName = NewHelpfulName;
			LineNumber = NewLineNumber;
		}

		/// <summary>
		/// The text as written in the script; strings come back quoted.
		/// </summary>
		public override string ToString() {
			if (ElementType == ElementTypes.String) return "\"" + (Value ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r") + "\"";
			if (ElementType == ElementTypes.RegExp) return "/" + Value;
			return Value;
		}
	}
}
