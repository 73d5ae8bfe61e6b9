/*
 * Wraps a .NET string, never null, as a script text value and supplies the String members scripts
 * call. Positions given by scripts go through Clamp, which limits them to 0..length, or through
 * Relative, which first counts negative values back from the end. Pattern members either use a
 * RegExpObject's compiled Regex or build one from text. replace escapes text patterns, so they
 * match literally, while match and search compile text as a regular expression. Every text result
 * is a new StringObject made by Text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A text value with the string methods of the script language.
	/// </summary>
	public sealed class StringObject : ObjectBase {
		string MyValue;

		public StringObject(string NewValue, Engine NewEngine) : base(NewEngine) {
			MyValue = NewValue ?? "";
		}

		public StringObject(Engine NewEngine) : this("", NewEngine) {
		}

		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			return new StringObject((Args.Length > 0) ? Evaluate.ToText(Args[0]) : "", E);
		}

		public string Value { get { return MyValue; } }

		public override string className { get { return "String"; } }

		public override object GetValue() {
			return MyValue;
		}

		public override void SetValue(object NewValue) {
			MyValue = (NewValue == null) ? "" : NewValue.ToString();
		}

		public override string ToString() {
			return MyValue;
		}

		/// <summary>
		/// A numeric name reads one character, as in text[2].
		/// </summary>
		public override ScriptObject getSubValue(string Name, RunBlock RB) {
			int Index;
			// Only names that begin with a digit and parse as an int are read as positions. "-1",
			// "" and names that overflow int go to the normal property lookup.
			if ((Name.Length > 0) && char.IsDigit(Name[0]) && int.TryParse(Name, out Index)) {
				return ((Index >= 0) && (Index < MyValue.Length)) ? new StringObject(MyValue[Index].ToString(), MyEngine) : Undefined;
			}
			return base.getSubValue(Name, RB);
		}

		StringObject Text(string Value) {
			return new StringObject(Value, MyEngine);
		}

		int Clamp(ScriptObject Value, int Default) {
			if ((Value == null) || (Value is UndefinedObject)) return Default;
			double D = Evaluate.ToInteger(Value);
			// For a length of 5: -2 becomes 0, 9 becomes 5 and 3.7 stays 3, because ToInteger
			// drops the fraction first.
			if (D < 0) return 0;
			return (D > MyValue.Length) ? MyValue.Length : (int)D;
		}

		/// <summary>
		/// A relative position: negative counts from the end.
		/// </summary>
		int Relative(ScriptObject Value, int Default) {
			if ((Value == null) || (Value is UndefinedObject)) return Default;
			double D = Evaluate.ToInteger(Value);
			// For "abc", -1 becomes 2 and -10 becomes 0.
			if (D < 0) D = Math.Max(0, MyValue.Length + D);
			return (D > MyValue.Length) ? MyValue.Length : (int)D;
		}

		[Declared]
		public int length { get { return MyValue.Length; } }

		[Declared]
		public ScriptObject charAt(ScriptObject Pos) {
			double P = Evaluate.ToInteger(Pos);
			return Text(((P >= 0) && (P < MyValue.Length)) ? MyValue[(int)P].ToString() : "");
		}

		[Declared]
		public ScriptObject charCodeAt(ScriptObject Pos) {
			double P = Evaluate.ToInteger(Pos);
			// The char converts to its UTF-16 code unit, so "A".charCodeAt(0) is 65. A position
			// out of range gives NaN.
			return new NumberObject(((P >= 0) && (P < MyValue.Length)) ? MyValue[(int)P] : double.NaN, MyEngine);
		}

		[Declared]
		public ScriptObject indexOf(ScriptObject Search, ScriptObject Start) {
			return new NumberObject(MyValue.IndexOf(Evaluate.ToText(Search), Clamp(Start, 0), StringComparison.Ordinal), MyEngine);
		}

		[Declared]
		public ScriptObject lastIndexOf(ScriptObject Search, ScriptObject Start) {
			string S = Evaluate.ToText(Search);
			// From is the last start position where the search text still fits. LastIndexOf looks
			// back from its end index, so for "abcabc" and "bc", From is min(6, 4) = 4, the search
			// starts at index 5, and it finds 4.
			int From = Math.Min(Clamp(Start, MyValue.Length), MyValue.Length - S.Length);
			if (From < 0) return new NumberObject(-1, MyEngine);
			return new NumberObject(MyValue.LastIndexOf(S, From + S.Length - 1 < 0 ? 0 : From + S.Length - 1, StringComparison.Ordinal) , MyEngine);
		}

		[Declared]
		public ScriptObject substring(ScriptObject Start, ScriptObject End) {
			int S = Clamp(Start, 0);
			int E = Clamp(End, MyValue.Length);
			// The ends are swapped, so substring(4, 1) gives the same result as substring(1, 4).
			if (S > E) { int T = S; S = E; E = T; }
			return Text(MyValue.Substring(S, E - S));
		}

		[Declared]
		public ScriptObject substr(ScriptObject Start, ScriptObject Length) {
			int S = Relative(Start, 0);
			// The length is clamped to what remains after the start. For "hello", substr(3, 10)
			// gives "lo" and a negative length gives "".
			int L = ((Length == null) || (Length is UndefinedObject)) ? MyValue.Length - S : (int)Math.Max(0, Math.Min(Evaluate.ToInteger(Length), MyValue.Length - S));
			return Text(MyValue.Substring(S, L));
		}

		[Declared]
		public ScriptObject slice(ScriptObject Start, ScriptObject End) {
			int S = Relative(Start, 0);
			int E = Relative(End, MyValue.Length);
			// Unlike substring, slice does not swap its ends, so an end at or before the start
			// gives "".
			return Text((E > S) ? MyValue.Substring(S, E - S) : "");
		}

		[Declared]
		public ScriptObject toUpperCase() {
			return Text(MyValue.ToUpperInvariant());
		}

		[Declared]
		public ScriptObject toLowerCase() {
			return Text(MyValue.ToLowerInvariant());
		}

		[Declared]
		public ScriptObject toLocaleUpperCase() {
			// The locale variants use the current culture, while toUpperCase and toLowerCase use
			// the invariant culture.
			return Text(MyValue.ToUpper());
		}

		[Declared]
		public ScriptObject toLocaleLowerCase() {
			return Text(MyValue.ToLower());
		}

		[Declared]
		public ScriptObject trim() {
			return Text(MyValue.Trim());
		}

		[Declared]
		public ScriptObject concat(ScriptObject[] Values) {
			StringBuilder Sb = new StringBuilder(MyValue);
			foreach (ScriptObject V in Values) Sb.Append(Evaluate.ToText(V));
			return Text(Sb.ToString());
		}

		[Declared]
		public ScriptObject split(ScriptObject Separator, ScriptObject Limit) {
			List<ScriptObject> Items = new List<ScriptObject>();
			int Max = ((Limit == null) || (Limit is UndefinedObject)) ? int.MaxValue : (int)Evaluate.ToUInt32(Limit);
			if ((Separator == null) || (Separator is UndefinedObject)) Items.Add(Text(MyValue));
			else if (Separator is RegExpObject) {
				// Regex.Split also places the text of any captured groups among the parts.
				foreach (string Part in ((RegExpObject)Separator).Regex.Split(MyValue)) Items.Add(Text(Part));
			}
			else {
				string S = Evaluate.ToText(Separator);
				if (S.Length == 0) {
					// An empty separator splits the text into single characters.
					foreach (char C in MyValue) Items.Add(Text(C.ToString()));
				}
				else {
					foreach (string Part in MyValue.Split(new string[] {S}, StringSplitOptions.None)) Items.Add(Text(Part));
				}
			}
			if (Items.Count > Max) Items.RemoveRange(Max, Items.Count - Max);
			return new ArrayObject(Items, MyEngine);
		}

		/// <summary>
		/// Replaces the first match (every match for a global expression). The replacement is text
		/// with $1, $&amp; and the like, or a function given the match, groups, position and text.
		/// </summary>
		[Declared]
		public ScriptObject replace(RunBlock RB, ScriptObject Pattern, ScriptObject Replacement) {
			Regex R;
			// A count of 1 replaces only the first match, and -1 replaces every match, for a
			// global expression.
			int Count = 1;
			if (Pattern is RegExpObject) {
				R = ((RegExpObject)Pattern).Regex;
				if (((RegExpObject)Pattern).IsGlobal) Count = -1;
			}
			else R = new Regex(Regex.Escape(Evaluate.ToText(Pattern)));
			FunctionObject F = Replacement as FunctionObject;
			string With = (F == null) ? Evaluate.ToText(Replacement) : null;
			string Result = R.Replace(MyValue, delegate(Match M) {
				if (F != null) {
					List<ScriptObject> Args = new List<ScriptObject>();
					// A replacement function gets the whole match, each group (undefined if
					// unmatched), the match position and this string, and its result is turned
					// into text.
					for (int I = 0; I < M.Groups.Count; I++) Args.Add(M.Groups[I].Success ? (ScriptObject)Text(M.Groups[I].Value) : Undefined);
					Args.Add(new NumberObject(M.Index, MyEngine));
					Args.Add(this);
					return Evaluate.ToText(F.Invoke(RB, null, Args.ToArray()));
				}
				return Expand(With, M);
			}, Count);
			return Text(Result);
		}

		/// <summary>
		/// Expands the $ codes of a replacement text for one match: $$, $&amp;, $` (text before the
		/// match), $' (text after it) and $n or $nn.
		/// </summary>
		string Expand(string With, Match M) {
			if (With.IndexOf('$') < 0) return With;
			StringBuilder Sb = new StringBuilder();
			for (int I = 0; I < With.Length; I++) {
				char C = With[I];
				if ((C == '$') && (I + 1 < With.Length)) {
					char N = With[I + 1];
					if (N == '$') { Sb.Append('$'); I++; continue; }
					if (N == '&') { Sb.Append(M.Value); I++; continue; }
					if (N == '`') { Sb.Append(MyValue.Substring(0, M.Index)); I++; continue; }
					if (N == '\'') { Sb.Append(MyValue.Substring(M.Index + M.Length)); I++; continue; }
					if (char.IsDigit(N)) {
						int G = N - '0';
						// A second digit is used only if that two-digit group exists. With groups
						// 0 to 2, "$12" writes group 1 followed by "2".
						if ((I + 2 < With.Length) && char.IsDigit(With[I + 2]) && ((G * 10 + (With[I + 2] - '0')) < M.Groups.Count)) {
							G = G * 10 + (With[I + 2] - '0');
							I++;
						}
						// A $ that matches no code, such as "$0" or a group that does not exist,
						// is written unchanged.
						if ((G > 0) && (G < M.Groups.Count)) { Sb.Append(M.Groups[G].Value); I++; continue; }
					}
				}
				Sb.Append(C);
			}
			return Sb.ToString();
		}

		[Declared]
		public ScriptObject match(ScriptObject Pattern) {
			RegExpObject R = (Pattern as RegExpObject) ?? new RegExpObject(Evaluate.ToText(Pattern), "", MyEngine);
			// A non-global pattern gives exec's result for this text. A global pattern gives only
			// the whole matches, or null when there are none.
			if (!R.IsGlobal) return R.exec(this);
			List<ScriptObject> Items = new List<ScriptObject>();
			foreach (Match M in R.Regex.Matches(MyValue)) Items.Add(Text(M.Value));
			if (Items.Count == 0) return MyEngine.global.Null;
			return new ArrayObject(Items, MyEngine);
		}

		[Declared]
		public ScriptObject search(ScriptObject Pattern) {
			RegExpObject R = (Pattern as RegExpObject) ?? new RegExpObject(Evaluate.ToText(Pattern), "", MyEngine);
			// search always looks from the start and ignores both the g flag and lastIndex.
			Match M = R.Regex.Match(MyValue);
			return new NumberObject(M.Success ? M.Index : -1, MyEngine);
		}

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static ScriptObject fromCharCode(Engine E, ScriptObject[] Codes) {
			StringBuilder Sb = new StringBuilder();
			// Each code keeps only its low 16 bits, so 65601 & 0xFFFF = 65 gives "A".
			foreach (ScriptObject C in Codes) Sb.Append((char)(Evaluate.ToUInt32(C) & 0xFFFF));
			return new StringObject(Sb.ToString(), E);
		}
	}
}
