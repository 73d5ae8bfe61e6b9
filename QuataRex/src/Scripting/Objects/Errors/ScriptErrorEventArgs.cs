using System;
using SolbeRia.Languages;

namespace QuataRex.Scripting.Objects.Errors {

	/// <summary>
	/// An error raised while a script was parsed or run.
	/// </summary>
	public class ScriptErrorEventArgs : EventArgs {
		Exception MyException;

		public ScriptErrorEventArgs(Exception NewException) {
			MyException = NewException;
		}

		public Exception Exception { get { return MyException; } }

		/// <summary>
		/// The text to show; language keys ("~Key,args") thrown by host code are translated.
		/// </summary>
		public string Message {
			get {
				if (MyException == null) return "";
				if (MyException is ErrorException) return MyException.Message;
				Exception E = MyException;
				while (E.InnerException != null) E = E.InnerException;
				return Lang.Parse(E.Message);
			}
		}

		public override string ToString() {
			return Message;
		}
	}
}
