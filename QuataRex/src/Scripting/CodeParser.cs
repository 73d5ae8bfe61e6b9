/*
 * Splits text into runs of characters, each appended to a StringPlus with a CharTypes value:
 * script through ParseScript, XML and HTML through ParseMarkup, and CSS through ParseCSS. Each
 * parser moves one index through the text. It picks a case by the current character, advances past
 * the run, and hands the span to Add, which drops empty spans. ParseMarkup sends the inside of
 * each tag to ParseAttributes. For HTML, it also sends the content of script and style elements to
 * ParseScript or ParseCSS and copies their runs back one character at a time. The extra-word set
 * is read and written under a lock on the set itself.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Utilities;
using QuataRex.DocHelp;

namespace QuataRex {

	/// <summary>
	/// Marks the characters of script, XML, HTML and CSS text with their token types, so code
	/// can be drawn in colour.
	/// </summary>
	public static class CodeParser {
		/// <summary>
		/// Words marked Keyword. When a word is in more than one set, ParseScript takes the first
		/// match in the order keywords, objects, extra words.
		/// </summary>
		static readonly HashSet<string> MyKeywords = new HashSet<string> {
			"var", "if", "else", "for", "while", "do", "switch", "case", "default", "break", "continue", "return", "function",
			"throw", "true", "false", "new", "typeof", "with", "delete", "void", "in", "instanceof", "try", "catch", "finally",
			"null", "undefined", "NaN", "Infinity", "this"
		};
		/// <summary>
		/// Words marked Enumerated.
		/// </summary>
		static readonly HashSet<string> MyObjects = new HashSet<string> {
			"Math", "String", "Number", "Boolean", "Array", "Date", "RegExp", "Error", "Object", "Function", "document",
			"navigator", "arguments"
		};
		/// <summary>
		/// Words marked CodeReference, such as "alert". AddExtraWords adds to this set while
		/// parsers may be reading it, so every access locks it.
		/// </summary>
		static readonly HashSet<string> MyExtraWords = new HashSet<string> {
			"alert", "confirm", "prompt", "parseInt", "parseFloat", "isNaN", "isFinite", "escape", "unescape",
			"encodeURI", "decodeURI", "encodeURIComponent", "decodeURIComponent"
		};

		/// <summary>
		/// Adds names (such as the movie's script functions) that are marked as code references.
		/// </summary>
		public static void AddExtraWords(string[] Words) {
			// A null array adds nothing. Null or empty entries are skipped, and a word already
			// present is kept once by the set.
			if (Words == null) return;
			lock (MyExtraWords) {
				foreach (string W in Words) {
					if (!string.IsNullOrEmpty(W)) MyExtraWords.Add(W);
				}
			}
		}

		static bool IsWordStart(char C) {
			return char.IsLetter(C) || (C == '_') || (C == '$');
		}

		static bool IsWordPart(char C) {
			return char.IsLetterOrDigit(C) || (C == '_') || (C == '$');
		}

		static int SkipQuoted(string Text, int I) {
			char Quote = Text[I];
			I++;
			while ((I < Text.Length) && (Text[I] != Quote) && (Text[I] != '\n')) {
				if ((Text[I] == '\\') && (I + 1 < Text.Length)) I++;
				I++;
			}
			return (I < Text.Length) && (Text[I] == Quote) ? I + 1 : I;
		}

		/// <summary>
		/// An unclosed comment runs to the end of the text, because a missing End gives
		/// Text.Length.
		/// </summary>
		static int SkipTo(string Text, int I, string End) {
			int P = Text.IndexOf(End, I, StringComparison.Ordinal);
			return (P < 0) ? Text.Length : P + End.Length;
		}

		/// <summary>
		/// An empty or reversed span appends nothing, so callers can pass spans that may be empty.
		/// </summary>
		static void Add(StringPlus Result, string Text, int Start, int End, CharTypes Type) {
			if (End > Start) Result.Append(Text.Substring(Start, End - Start), Type);
		}

		/// <summary>
		/// Copies a parsed part into Result one character at a time, each keeping its own type.
		/// </summary>
		static void Add(StringPlus Result, StringPlus Part) {
			for (int I = 0; I < Part.Length; I++) Result.Append(Part[I].Value.ToString(), Part[I].Type);
		}

		public static StringPlus ParseScript(string Text) {
			StringPlus Result = new StringPlus();
			if (string.IsNullOrEmpty(Text)) return Result;
			int I = 0;
			while (I < Text.Length) {
				char C = Text[I];
				int Start = I;
				CharTypes Type;
				if ((C == '/') && (I + 1 < Text.Length) && (Text[I + 1] == '/')) {
					while ((I < Text.Length) && (Text[I] != '\n')) I++;
					Type = CharTypes.Comment;
				}
				else if ((C == '/') && (I + 1 < Text.Length) && (Text[I + 1] == '*')) {
					I = SkipTo(Text, I + 2, "*/");
					Type = CharTypes.Comment;
				}
				else if ((C == '"') || (C == '\'')) {
					I = SkipQuoted(Text, I);
					Type = CharTypes.String;
				}
				else if (char.IsDigit(C) || ((C == '.') && (I + 1 < Text.Length) && char.IsDigit(Text[I + 1]))) {
					while ((I < Text.Length) && (char.IsLetterOrDigit(Text[I]) || (Text[I] == '.'))) I++;
					// The run above also takes letters and dots, so 0x1F and 1.5e3 are one Number
					// run, while in 1e-5 the minus starts an Operator run.
					Type = CharTypes.Number;
				}
				else if (IsWordStart(C)) {
					while ((I < Text.Length) && IsWordPart(Text[I])) I++;
					string Word = Text.Substring(Start, I - Start);
					bool Extra;
					// Locked because AddExtraWords may change the set while this thread reads it.
					lock (MyExtraWords) {
						Extra = MyExtraWords.Contains(Word);
					}
					if (MyKeywords.Contains(Word)) Type = CharTypes.Keyword;
					else if (MyObjects.Contains(Word)) Type = CharTypes.Enumerated;
					else if (Extra) Type = CharTypes.CodeReference;
					else Type = CharTypes.Word;
				}
				else if (char.IsWhiteSpace(C)) {
					while ((I < Text.Length) && char.IsWhiteSpace(Text[I])) I++;
					Type = CharTypes.None;
				}
				else {
					// Any other character is a one-character Operator run, so "==" gives two runs.
					I++;
					Type = CharTypes.Operator;
				}
				Add(Result, Text, Start, I, Type);
			}
			return Result;
		}

		public static StringPlus ParseXML(string Text) {
			return ParseMarkup(Text, false);
		}

		/// <summary>
		/// Like XML, with the contents of script elements parsed as script and of style elements
		/// as CSS.
		/// </summary>
		public static StringPlus ParseHTML(string Text) {
			return ParseMarkup(Text, true);
		}

		static StringPlus ParseMarkup(string Text, bool Html) {
			StringPlus Result = new StringPlus();
			if (string.IsNullOrEmpty(Text)) return Result;
			int I = 0;
			while (I < Text.Length) {
				int Start = I;
				char C = Text[I];
				if (string.CompareOrdinal(Text, I, "<!--", 0, 4) == 0) {
					I = SkipTo(Text, I + 4, "-->");
					Add(Result, Text, Start, I, CharTypes.Comment);
				}
				else if ((C == '<') && (I + 1 < Text.Length) && ((Text[I + 1] == '/') || (Text[I + 1] == '!') || (Text[I + 1] == '?') || IsWordStart(Text[I + 1]))) {
					// The '<' and any "/", "!" or "?" right after it become one Operator run, such
					// as "</" or "<?". A '<' not followed by one of those or a letter is plain
					// text.
					I++;
					while ((I < Text.Length) && ((Text[I] == '/') || (Text[I] == '!') || (Text[I] == '?'))) I++;
					Add(Result, Text, Start, I, CharTypes.Operator);
					int NameStart = I;
					while ((I < Text.Length) && (IsWordPart(Text[I]) || (Text[I] == ':') || (Text[I] == '-') || (Text[I] == '.'))) I++;
					// Lowercased only for the comparisons below. The run itself keeps the text's
					// own case.
					string Tag = Text.Substring(NameStart, I - NameStart).ToLowerInvariant();
					// True only when "/" comes directly after the '<'.
					bool Closing = (NameStart > Start + 1) && (Text[Start + 1] == '/');
					Add(Result, Text, NameStart, I, CharTypes.Keyword);
					// Returns the index just past the tag's '>', or the text end when the tag is
					// unclosed.
					I = ParseAttributes(Result, Text, I);
					// Checking the character before the '>' leaves a self-closed "<script/>" with
					// no content.
					if (Html && !Closing && ((Tag == "script") || (Tag == "style")) && (I > 1) && (Text[I - 2] != '/')) {
						// For "<style>a{}</style>", Inner is "a{}", parsed as CSS. The loop then
						// resumes at "</style", which is read as an ordinary closing tag. With no
						// closing tag, the content runs to the end of the text.
						int End = Text.IndexOf("</" + Tag, I, StringComparison.OrdinalIgnoreCase);
						if (End < 0) End = Text.Length;
						string Inner = Text.Substring(I, End - I);
						Add(Result, (Tag == "script") ? ParseScript(Inner) : ParseCSS(Inner));
						I = End;
					}
				}
				else if (C == '&') {
					int End = Text.IndexOf(';', I);
					// A ';' within nine characters of the '&' makes an entity: "&amp;" has End - I
					// = 4 and becomes one five-character Enumerated run. Otherwise the '&' alone
					// is plain text.
					if ((End > I) && (End - I < 10)) {
						I = End + 1;
						Add(Result, Text, Start, I, CharTypes.Enumerated);
					}
					else {
						I++;
						Add(Result, Text, Start, I, CharTypes.None);
					}
				}
				else {
					while ((I < Text.Length) && (Text[I] != '<') && (Text[I] != '&')) I++;
					// A '<' that did not open a tag stops the loop above at once, so it is taken
					// as one plain character to keep the index moving.
					if (I == Start) I++;
					Add(Result, Text, Start, I, CharTypes.None);
				}
			}
			return Result;
		}

		/// <summary>
		/// The inside of a tag after its name, up to and including the closing "&gt;".
		/// </summary>
		static int ParseAttributes(StringPlus Result, string Text, int I) {
			// A quoted value can contain '>' without ending the tag, because SkipQuoted passes
			// over it. Attribute names and unquoted words are Enumerated, and other characters
			// such as '=' are one-character Operator runs.
			while (I < Text.Length) {
				int Start = I;
				char C = Text[I];
				if (C == '>') {
					Add(Result, Text, I, I + 1, CharTypes.Operator);
					return I + 1;
				}
				if ((C == '"') || (C == '\'')) {
					I = SkipQuoted(Text, I);
					Add(Result, Text, Start, I, CharTypes.String);
				}
				else if (IsWordStart(C)) {
					while ((I < Text.Length) && (IsWordPart(Text[I]) || (Text[I] == ':') || (Text[I] == '-'))) I++;
					Add(Result, Text, Start, I, CharTypes.Enumerated);
				}
				else if (char.IsWhiteSpace(C)) {
					while ((I < Text.Length) && char.IsWhiteSpace(Text[I])) I++;
					Add(Result, Text, Start, I, CharTypes.None);
				}
				else {
					I++;
					Add(Result, Text, Start, I, CharTypes.Operator);
				}
			}
			return I;
		}

		public static StringPlus ParseCSS(string Text) {
			StringPlus Result = new StringPlus();
			if (string.IsNullOrEmpty(Text)) return Result;
			// InBlock is set after '{' until '}'. InValue is set after a ':' inside a block until
			// ';' or '}'. A ':' outside a block, as in "a:hover", does not start a value.
			// Selectors become Keyword, property names Enumerated, and value words None.
			bool InBlock = false;
			bool InValue = false;
			int I = 0;
			while (I < Text.Length) {
				int Start = I;
				char C = Text[I];
				CharTypes Type;
				if ((C == '/') && (I + 1 < Text.Length) && (Text[I + 1] == '*')) {
					I = SkipTo(Text, I + 2, "*/");
					Type = CharTypes.Comment;
				}
				else if ((C == '"') || (C == '\'')) {
					I = SkipQuoted(Text, I);
					Type = CharTypes.String;
				}
				else if (char.IsWhiteSpace(C)) {
					while ((I < Text.Length) && char.IsWhiteSpace(Text[I])) I++;
					Type = CharTypes.None;
				}
				else if ("{};:,".IndexOf(C) >= 0) {
					if (C == '{') InBlock = true;
					else if (C == '}') { InBlock = false; InValue = false; }
					else if ((C == ':') && InBlock) InValue = true;
					else if (C == ';') InValue = false;
					I++;
					Type = CharTypes.Operator;
				}
				else if (InValue && (char.IsDigit(C) || (C == '#') || (C == '.') || (C == '-'))) {
					// The first character is taken before the loop, so a leading '#' or '-' is
					// kept in runs such as "#fff", "-2px" or "50%".
					I++;
					while ((I < Text.Length) && (char.IsLetterOrDigit(Text[I]) || (Text[I] == '.') || (Text[I] == '%'))) I++;
					Type = CharTypes.Number;
				}
				else {
					while ((I < Text.Length) && !char.IsWhiteSpace(Text[I]) && ("{};:,\"'".IndexOf(Text[I]) < 0) && !((Text[I] == '/') && (I + 1 < Text.Length) && (Text[I + 1] == '*'))) I++;
					// Keeps the index moving by at least one character.
					if (I == Start) I++;
					Type = !InBlock ? CharTypes.Keyword : (InValue ? CharTypes.None : CharTypes.Enumerated);
				}
				Add(Result, Text, Start, I, Type);
			}
			return Result;
		}
	}
}
