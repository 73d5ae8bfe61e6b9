using SolbeRia.Languages;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.Objects.Errors {

	/// <summary>
	/// A script error: its message (a language text, translated when read) and the script and
	/// line where it happened, when known.
	/// </summary>
	public class ErrorObject : ObjectBase {
		object MyMessage;
		string MyName = "Error";
		string MyHelpfulName;
		int MyLineNumber = -1;

		public ErrorObject(LangText NewMessage, Engine NewEngine) : base(NewEngine) {
			MyMessage = NewMessage;
		}

		public ErrorObject(object NewMessage, string NewHelpfulName, int NewLineNumber, Engine NewEngine) : base(NewEngine) {
			MyMessage = NewMessage;
			MyHelpfulName = NewHelpfulName;
			MyLineNumber = NewLineNumber;
		}

		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			string Text = ((Args.Length > 0) && !(Args[0] is UndefinedObject)) ? Evaluate.ToText(Args[0]) : "";
			return new ErrorObject((object)Text, null, -1, E);
		}

		public override string className { get { return "Error"; } }
		public override bool isError { get { return true; } }

		public string HelpfulName {
			get { return MyHelpfulName; }
			set { MyHelpfulName = value; }
		}

		public int LineNumber {
			get { return MyLineNumber; }
			set { MyLineNumber = value; }
		}

		[Declared]
		public string message {
			get {
				if (MyMessage is LangText) return (string)(LangText)MyMessage;
				return (MyMessage == null) ? "" : Lang.Parse(MyMessage.ToString());
			}
			set { MyMessage = value; }
		}

		[Declared]
		public string name {
			get { return MyName; }
			set { MyName = value; }
		}

		/// <summary>
		/// The message followed by the script name and line, as shown to the user.
		/// </summary>
		public string FullMessage {
			get {
				if (MyLineNumber < 0) return message;
				return message + " (" + Lang.Parse(MyHelpfulName) + " : " + Lang.Get("LineNumber") + " " + MyLineNumber + ") ";
			}
		}

		public override string ToString() {
			string M = message;
			return string.IsNullOrEmpty(M) ? MyName : MyName + ": " + M;
		}
	}
}
