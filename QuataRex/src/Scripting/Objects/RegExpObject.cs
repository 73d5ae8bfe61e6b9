/*
 * Holds a regular expression whose .NET Regex is compiled once, in the constructor, with
 * ECMAScript rules plus the i and m flags. The g flag is not a Regex option: IsGlobal reads it
 * from the flag text, and exec uses it to decide whether to resume from MyLastIndex, which
 * persists between calls. StringObject uses the exposed Regex directly for split, replace, match
 * and search. An invalid pattern makes the Regex constructor throw.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A regular expression, /pattern/flags; g, i and m are the flags understood.
	/// </summary>
	public sealed class RegExpObject : ObjectBase {
		string MySource;
		string MyFlags;
		Regex MyRegex;
		int MyLastIndex;

		public RegExpObject(string NewSource, string NewFlags, Engine NewEngine) : base(NewEngine) {
			MySource = NewSource ?? "";
			MyFlags = NewFlags ?? "";
			RegexOptions O = RegexOptions.ECMAScript;
			if (MyFlags.IndexOf('i') >= 0) O |= RegexOptions.IgnoreCase;
			if (MyFlags.IndexOf('m') >= 0) O |= RegexOptions.Multiline;
			MyRegex = new Regex(MySource, O);
		}

		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			// Passing an existing RegExp without flags returns that same object, so both names
			// share one lastIndex.
			if ((Args.Length > 0) && (Args[0] is RegExpObject) && ((Args.Length < 2) || (Args[1] is UndefinedObject))) return Args[0];
			string Pattern = ((Args.Length > 0) && !(Args[0] is UndefinedObject)) ? Evaluate.ToText(Args[0]) : "";
			string Flags = ((Args.Length > 1) && !(Args[1] is UndefinedObject)) ? Evaluate.ToText(Args[1]) : "";
			return new RegExpObject(Pattern, Flags, E);
		}

		public Regex Regex { get { return MyRegex; } }
		public bool IsGlobal { get { return MyFlags.IndexOf('g') >= 0; } }

		public override string className { get { return "RegExp"; } }

		public override string ToString() {
			return "/" + MySource + "/" + MyFlags;
		}

		[Declared]
		public string source { get { return MySource; } }

		[Declared]
		public bool global { get { return IsGlobal; } }

		[Declared]
		public bool ignoreCase { get { return MyFlags.IndexOf('i') >= 0; } }

		[Declared]
		public bool multiline { get { return MyFlags.IndexOf('m') >= 0; } }

		[Declared]
		public int lastIndex {
			get { return MyLastIndex; }
			set { MyLastIndex = value; }
		}

		/// <summary>
		/// The next match as an array of the match and its groups, with index and input set; null
		/// when there is none. A global expression continues from lastIndex.
		/// </summary>
		[Declared]
		public ScriptObject exec(ScriptObject Text) {
			string S = Evaluate.ToText(Text);
			int Start = IsGlobal ? MyLastIndex : 0;
			// Regex.Match throws when the start is past the end of the text, so an out-of-range
			// lastIndex resets to 0 and gives null instead.
			if ((Start < 0) || (Start > S.Length)) {
				MyLastIndex = 0;
				return MyEngine.global.Null;
			}
			Match M = MyRegex.Match(S, Start);
			if (!M.Success) {
				if (IsGlobal) MyLastIndex = 0;
				return MyEngine.global.Null;
			}
			if (IsGlobal) MyLastIndex = M.Index + ((M.Length == 0) ? 1 : M.Length);
			List<ScriptObject> Items = new List<ScriptObject>();
			// Groups that did not take part in the match become undefined rather than empty text.
			for (int I = 0; I < M.Groups.Count; I++) Items.Add(M.Groups[I].Success ? (ScriptObject)new StringObject(M.Groups[I].Value, MyEngine) : MyEngine.global.undefined);
			ArrayObject Result = new ArrayObject(Items, MyEngine);
			Result.setSubValue("index", null, new NumberObject(M.Index, MyEngine));
			Result.setSubValue("input", null, new StringObject(S, MyEngine));
			return Result;
		}

		[Declared]
		public bool test(ScriptObject Text) {
			return !(exec(Text) is UndefinedObject);
		}
	}
}
