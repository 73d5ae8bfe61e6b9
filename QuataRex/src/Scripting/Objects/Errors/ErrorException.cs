using System;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.Objects.Errors {

	/// <summary>
	/// Carries a thrown script value (usually an ErrorObject) through the .NET stack.
	/// </summary>
	public class ErrorException : Exception {
		ScriptObject MyValue;

		public ErrorException(ScriptObject NewValue) : base(null) {
			MyValue = NewValue;
		}

		public ScriptObject Value { get { return MyValue; } }

		/// <summary>
		/// False for errors a script's try must not stop, such as running out of time.
		/// </summary>
		public bool CanCatch = true;

		public override string Message {
			get {
				ErrorObject E = MyValue as ErrorObject;
				if (E != null) return E.FullMessage;
				return (MyValue == null) ? "" : Evaluate.ToText(MyValue);
			}
		}
	}
}
