using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting {

	/// <summary>
	/// How the statements of a run ended: normally, or by break, continue or return (with an
	/// optional label, and the returned value).
	/// </summary>
	public sealed class Flow {

		public enum FlowTypes {Nil, Break, Continue, Return}

		public FlowTypes FlowType = FlowTypes.Nil;
		public string Label;
		public ScriptObject Value;

		public void Set(FlowTypes NewType, string NewLabel, ScriptObject NewValue) {
			FlowType = NewType;
			Label = NewLabel;
			Value = NewValue;
		}

		public void Clear() {
			FlowType = FlowTypes.Nil;
			Label = null;
			Value = null;
		}

		/// <summary>
		/// True when a break or continue is meant for the loop or switch carrying LoopLabel: an
		/// unlabelled one always is, a labelled one only when the labels match.
		/// </summary>
		public bool IsFor(FlowTypes Type, string LoopLabel) {
			if (FlowType != Type) return false;
			return string.IsNullOrEmpty(Label) || (Label == LoopLabel);
		}
	}
}
