namespace QuataRex.Scripting.CustomObjects {

	/// <summary>
	/// A page element as scripts see it (GetElement): a node named after the sprite's library
	/// item, which scripts may give attributes.
	/// </summary>
	internal class DOMNode : ScriptNode {

		public DOMNode(string NewName) : base(NewName) {
		}

		public override string Name {
			get { return "DOMNode"; }
		}
	}
}
