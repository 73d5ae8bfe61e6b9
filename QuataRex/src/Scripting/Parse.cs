/*
 * Turns script text into a tree of nested blocks and reports parse errors as messages that carry
 * the name and line. Script is the entry point: Tokenise scans the text into ScriptElement tokens,
 * including LineFeed tokens where a line break ends a statement. Build then feeds the tokens in
 * order to the current Nest; each AddElement call returns the nest that takes the next token. A
 * stack of Brace records sends each closing brace back to the nest saved when its brace opened.
 * Settle closes statements left open by feeding them synthesised semicolons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SolbeRia.Languages;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting {

	/// <summary>
	/// Turns script text into elements and feeds them, one at a time, into a tree of blocks.
	/// Braces are matched here: the contents of each pair go straight into the block it opens.
	/// </summary>
	public static class Parse {

		/// <summary>
		/// Each reserved word and the element type it becomes; any other word becomes Text, and so
		/// does a reserved word straight after a dot.
		/// </summary>
		static readonly Dictionary<string, ElementTypes> MyWords = new Dictionary<string, ElementTypes> {
			{"var", ElementTypes.Variable}, {"if", ElementTypes.If}, {"else", ElementTypes.Else}, {"for", ElementTypes.For},
			{"while", ElementTypes.While}, {"do", ElementTypes.Do}, {"switch", ElementTypes.Switch}, {"case", ElementTypes.Case},
			{"default", ElementTypes.DefaultCase}, {"break", ElementTypes.Break}, {"continue", ElementTypes.Continue},
			{"return", ElementTypes.Return}, {"function", ElementTypes.Function}, {"throw", ElementTypes.Throw},
			{"true", ElementTypes.True}, {"false", ElementTypes.False}, {"new", ElementTypes.New}, {"typeof", ElementTypes.TypeOf},
			{"with", ElementTypes.With}, {"delete", ElementTypes.Delete}, {"void", ElementTypes.Void}, {"in", ElementTypes.In},
			{"NaN", ElementTypes.NaN}, {"Infinity", ElementTypes.Infinity}, {"undefined", ElementTypes.Undefined},
			{"try", ElementTypes.Try}, {"catch", ElementTypes.Catch}, {"finally", ElementTypes.Finally},
			{"null", ElementTypes.Null}, {"instanceof", ElementTypes.InstanceOf}
		};

		/// <summary>
		/// Operators, longest first so that "===" is found before "==" and "=".
		/// </summary>
		static readonly string[] MyOperators = {">>>=", "===", "!==", ">>>", "<<=", ">>=", "==", "!=", "<=", ">=", "&&", "||", "++", "--",
			"+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=", "<<", ">>", "=", "<", ">", "+", "-", "*", "/", "%", "&", "|", "^", "!", "~",
			"?", ":", ",", ".", ";", "(", ")", "[", "]", "{", "}"};

		public static List<string> Script(Nest Root, string Text, bool BreakOnParse, string HelpfulName) {
			// Line counting starts at 1 when the caller gives no first line.
			return Script(Root, Text, BreakOnParse, HelpfulName, 1);
		}

		/// <summary>
		/// Parses text into Root. Returns the error messages, or null when there were none. The
		/// statements of a text with errors are not kept, so they never run half parsed.
		/// </summary>
		public static List<string> Script(Nest Root, string Text, bool BreakOnParse, string HelpfulName, int LineNumber) {
			// Collects the messages from both tokenising and building, so one call can report
			// errors from each.
			List<string> Errors = new List<string>();
			// The count before parsing marks where this call's statements start, so they can be
			// removed if parsing fails.
			int Before = Root.Count;
			List<ScriptElement> Elements = Tokenise(Text, HelpfulName, LineNumber, Errors);
			// With BreakOnParse, a tokenising error skips building; without it, the tokens scanned
			// before the error are still built, so more errors can be reported.
			if ((Errors.Count == 0) || (!BreakOnParse)) Build(Root, Elements, BreakOnParse, HelpfulName, Errors);
			// The removal only happens when Root is a BlockBase; another kind of Nest keeps
			// whatever was added.
			if ((Errors.Count > 0) && (Root is BlockBase)) ((BlockBase)Root).RemoveFrom(Before);
			return (Errors.Count > 0) ? Errors : null;
		}

		static string Where(string HelpfulName, int LineNumber) {
			return " (" + Lang.Parse(HelpfulName) + " : " + Lang.Get("LineNumber") + " " + LineNumber + ") ";
		}

		/// <summary>
		/// Next is the nest that takes the tokens after the closing brace, Opened is the nest the
		/// brace created, and Code tells a statement block from an object literal.
		/// </summary>
		class Brace {
			public Nest Next;
			public Nest Opened;
			public bool Code;
		}

		static void Build(Nest Root, List<ScriptElement> Elements, bool BreakOnParse, string HelpfulName, List<string> Errors) {
			Nest Current = Root;
			Stack<Brace> Braces = new Stack<Brace>();
			ScriptElement Previous = null;
			int LastLine = 1;
			for (int I = 0; I < Elements.Count; I++) {
				ScriptElement E = Elements[I];
				LastLine = E.LineNumber;
				try {
					if (E.ElementType == ElementTypes.OpenBlock) {
						// A brace opens a statement block at the start of the text, directly
						// inside a block, after ")" as in "if (x) {", or after else, try, finally
						// or do; elsewhere, as in "a = {", it opens an object literal.
						bool Code = (Current is Block) || (Previous == null) || (Previous.ElementType == ElementTypes.CloseBracket) || (Previous.ElementType == ElementTypes.Else) || (Previous.ElementType == ElementTypes.Try) || (Previous.ElementType == ElementTypes.Finally) || (Previous.ElementType == ElementTypes.Do);
						Nest N;
						if (Code) N = new Block(Current, Current.engine, E.HelpfulName, E.LineNumber);
						else N = new ObjectBlock(Current, E.HelpfulName, E.LineNumber);
						Brace B = new Brace();
						// AddBlock's return value is kept so that parsing resumes there once the
						// matching brace closes.
						B.Next = Current.AddBlock(N);
						B.Opened = N;
						B.Code = Code;
						Braces.Push(B);
						Current = N;
					}
					else if ((E.ElementType == ElementTypes.CloseBlock) && (Braces.Count > 0)) {
						Brace B = Braces.Peek();
						// Only a statement block is settled; an object literal gets the closing
						// brace as it stands.
						if (B.Code) Current = Settle(Current, B.Opened, E, Errors);
						Current.AddElement(E, Errors);
						Braces.Pop();
						Current = B.Next;
					}
					else {
						Current = Current.AddElement(E, Errors);
					}
				}
				catch (ErrorException Ex) {
					// An error raised while adding one token is recorded against that token's
					// place, and the loop goes on to the next token.
					Errors.Add(Message(Ex, E.HelpfulName, E.LineNumber));
				}
				// With BreakOnParse the build stops at the first error.
				if (BreakOnParse && (Errors.Count > 0)) return;
				Previous = E;
			}
			try {
				// An unclosed brace is reported at the line of the last token.
				if (Braces.Count > 0) throw new ErrorException(new ErrorObject(new LangText("~ErrorMissing,}"), HelpfulName, LastLine, Root.engine));
				// A statement left open at the end of the text, such as "x = 1" with no semicolon,
				// is settled as if a closing brace followed it.
				if (Current != Root) Current = Settle(Current, Root, new ScriptElement(ElementTypes.CloseBlock, "}", HelpfulName, LastLine), Errors);
				// If settling could not bring the build back to the root, the text ended partway
				// through a construct.
				if (Current != Root) throw new ErrorException(new ErrorObject(new LangText("~ErrorUnexpectedEnd"), HelpfulName, LastLine, Root.engine));
				// FixBrackets runs only once every token has been placed.
				Root.FixBrackets();
			}
			catch (ErrorException Ex) {
				Errors.Add(Message(Ex, HelpfulName, LastLine));
			}
		}

		/// <summary>
		/// Ends the statements still open inside a block before its closing brace, as if each had
		/// its semicolon.
		/// </summary>
		static Nest Settle(Nest Current, Nest Target, ScriptElement At, List<string> Errors) {
			// At most 64 semicolons are fed. The loop therefore ends even when AddElement never
			// returns Target, and the caller checks whether Target was reached.
			for (int I = 0; (I < 64) && (Current != Target); I++) {
				Current = Current.AddElement(new ScriptElement(ElementTypes.EndOfLine, ";", At.HelpfulName, At.LineNumber), Errors);
			}
			return Current;
		}

		static string Message(ErrorException Ex, string HelpfulName, int LineNumber) {
			ErrorObject EO = Ex.Value as ErrorObject;
			if (EO != null) {
				// A negative line number marks an error raised without a place, so it takes the
				// place of the token being added.
				if (EO.LineNumber < 0) {
					EO.HelpfulName = HelpfulName;
					EO.LineNumber = LineNumber;
				}
				return EO.FullMessage;
			}
			// Exceptions that do not carry an ErrorObject get the place appended to their plain
			// message.
			return Ex.Message + Where(HelpfulName, LineNumber);
		}

		/// <summary>
		/// True when the element can end an expression, so that a following "/" divides and a line
		/// break may end the statement.
		/// </summary>
		internal static bool EndsOperand(ElementTypes T) {
			// The increment and decrement types are included so that "i++ / 2" divides and "i++"
			// at a line end can end a statement.
			switch (T) {
				case ElementTypes.Text: case ElementTypes.Number: case ElementTypes.String: case ElementTypes.CloseBracket:
				case ElementTypes.CloseArray: case ElementTypes.True: case ElementTypes.False: case ElementTypes.Null:
				case ElementTypes.Undefined: case ElementTypes.NaN: case ElementTypes.Infinity: case ElementTypes.RegExp:
				case ElementTypes.Increment: case ElementTypes.Decrement:
					return true;
			}
			return false;
		}

		/// <summary>
		/// The types that can begin a new statement; a line feed is only inserted before one of
		/// these.
		/// </summary>
		static bool StartsStatement(ElementTypes T) {
			switch (T) {
				case ElementTypes.Text: case ElementTypes.Number: case ElementTypes.String: case ElementTypes.True: case ElementTypes.False:
				case ElementTypes.Null: case ElementTypes.Undefined: case ElementTypes.NaN: case ElementTypes.Infinity:
				case ElementTypes.Increment: case ElementTypes.Decrement: case ElementTypes.Variable: case ElementTypes.If:
				case ElementTypes.For: case ElementTypes.While: case ElementTypes.Do: case ElementTypes.Switch: case ElementTypes.Break:
				case ElementTypes.Continue: case ElementTypes.Return: case ElementTypes.Function: case ElementTypes.Throw:
				case ElementTypes.New: case ElementTypes.TypeOf: case ElementTypes.Delete: case ElementTypes.Void: case ElementTypes.Try:
				case ElementTypes.LogicalNot:
					return true;
			}
			return false;
		}

		static ElementTypes OperatorType(string Op, out ElementTypes Assigned) {
			// Stays Unknown for every operator except a compound assignment.
			Assigned = ElementTypes.Unknown;
			switch (Op) {
				case "===": return ElementTypes.Identity;
				case "!==": return ElementTypes.NonIdentity;
				case "==": return ElementTypes.CompareEquals;
				case "!=": return ElementTypes.CompareNotEquals;
				case "<=": return ElementTypes.CompareLessThanEquals;
				case ">=": return ElementTypes.CompareMoreThanEquals;
				case "<": return ElementTypes.CompareLessThan;
				case ">": return ElementTypes.CompareMoreThan;
				case "&&": return ElementTypes.CompareLogicalAnd;
				case "||": return ElementTypes.CompareLogicalOr;
				case "&": return ElementTypes.CompareBitwiseAnd;
				case "|": return ElementTypes.CompareBitwiseOr;
				case "^": return ElementTypes.Xor;
				case "<<": return ElementTypes.LeftShift;
				case ">>": return ElementTypes.RightShift;
				case ">>>": return ElementTypes.RightShiftUnsigned;
				case "++": return ElementTypes.Increment;
				case "--": return ElementTypes.Decrement;
				case "=": return ElementTypes.SetVariable;
				case "+": return ElementTypes.Plus;
				case "-": return ElementTypes.Minus;
				case "*": return ElementTypes.Times;
				case "/": return ElementTypes.Divide;
				case "%": return ElementTypes.Modulus;
				case "!": return ElementTypes.LogicalNot;
				case "~": return ElementTypes.Not;
				case "?": return ElementTypes.Conditional;
				case ":": return ElementTypes.Colon;
				case ",": return ElementTypes.Comma;
				case ".": return ElementTypes.Dot;
				case ";": return ElementTypes.EndOfLine;
				case "(": return ElementTypes.OpenBracket;
				case ")": return ElementTypes.CloseBracket;
				case "[": return ElementTypes.OpenArray;
				case "]": return ElementTypes.CloseArray;
				case "{": return ElementTypes.OpenBlock;
				case "}": return ElementTypes.CloseBlock;
			}
			// The rest are compound assignments: "+=" applies "+" then assigns.
			ElementTypes Dummy;
			// The last character is dropped to find the applied operator. For example ">>>="
			// becomes ">>>", giving SetOperator with RightShiftUnsigned, and "+=" gives
			// SetOperator with Plus.
			Assigned = OperatorType(Op.Substring(0, Op.Length - 1), out Dummy);
			return ElementTypes.SetOperator;
		}

		/// <summary>
		/// Splits text into elements. A line break between two statements that could not join gives
		/// a LineFeed element, which ends the first statement.
		/// </summary>
		public static List<ScriptElement> Tokenise(string Text, string HelpfulName, int LineNumber, List<string> Errors) {
			List<ScriptElement> Result = new List<ScriptElement>();
			// Open brackets: '(' for a grouping or call, 'h' for the header of if, for, while, switch,
			// catch or a function's parameters, '[' and '{'.
			Stack<char> Open = new Stack<char>();
			// Set only when the token just added closed a header bracket, and cleared by the next
			// token.
			bool HeaderClosed = false;
			// Null text gives no tokens and no error.
			if (Text == null) return Result;
			int Line = LineNumber;
			// Records that a line break came before the next token; LineFeed insertion needs this.
			bool NewLine = false;
			int I = 0;
			while (I < Text.Length) {
				char C = Text[I];
				if (C == '\n') { Line++; NewLine = true; I++; continue; }
				if (char.IsWhiteSpace(C)) { I++; continue; }
				// A line comment is skipped up to its line break; the break itself is left to be
				// counted and flagged on the next pass.
				if ((C == '/') && (I + 1 < Text.Length) && (Text[I + 1] == '/')) {
					while ((I < Text.Length) && (Text[I] != '\n')) I++;
					continue;
				}
				if ((C == '/') && (I + 1 < Text.Length) && (Text[I + 1] == '*')) {
					int End = Text.IndexOf("*/", I + 2, StringComparison.Ordinal);
					// An unclosed block comment adds an error and returns only the tokens found
					// before it.
					if (End < 0) {
						Errors.Add(((string)new LangText("~ErrorMissing,*/")) + Where(HelpfulName, Line));
						return Result;
					}
					// Line breaks inside a block comment still count, so a statement can end at
					// one.
					for (int J = I; J < End; J++) if (Text[J] == '\n') { Line++; NewLine = true; }
					I = End + 2;
					continue;
				}
				ScriptElement Last = (Result.Count > 0) ? Result[Result.Count - 1] : null;
				int Start = I;
				ScriptElement E;
				if ((C == '"') || (C == '\'')) {
					StringBuilder Sb = new StringBuilder();
					I++;
					bool Closed = false;
					while (I < Text.Length) {
						char D = Text[I];
						if (D == C) { Closed = true; I++; break; }
						// A raw line break ends a string unclosed; only an escaped break continues
						// it, as the cases below show.
						if (D == '\n') break;
						if ((D == '\\') && (I + 1 < Text.Length)) {
							I++;
							D = Text[I];
							switch (D) {
								case 'n': Sb.Append('\n'); break;
								case 't': Sb.Append('\t'); break;
								case 'r': Sb.Append('\r'); break;
								case 'b': Sb.Append('\b'); break;
								case 'f': Sb.Append('\f'); break;
								case 'v': Sb.Append('\v'); break;
								case '0': Sb.Append('\0'); break;
								// A backslash before "\r\n" joins the lines: both characters are
								// skipped and nothing is appended.
								case '\r': if ((I + 1 < Text.Length) && (Text[I + 1] == '\n')) I++; Line++; break;
								case '\n': Line++; break;
								case 'u':
								case 'x':
									int Size = (D == 'u') ? 4 : 2;
									int Code;
									if ((I + Size < Text.Length) && int.TryParse(Text.Substring(I + 1, Size), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Code)) {
										Sb.Append((char)Code);
										I += Size;
									}
									else Sb.Append(D);
									break;
								default: Sb.Append(D); break;
							}
							I++;
							continue;
						}
						Sb.Append(D);
						I++;
					}
					if (!Closed) {
						// The message names the missing quote character, either a double or a
						// single quote.
						Errors.Add(((string)new LangText("~ErrorMissing," + C)) + Where(HelpfulName, Line));
						return Result;
					}
					E = new ScriptElement(ElementTypes.String, Sb.ToString(), HelpfulName, Line);
				}
				else if (char.IsDigit(C) || ((C == '.') && (I + 1 < Text.Length) && char.IsDigit(Text[I + 1]))) {
					// "0x1F" is taken whole as one Number token, with its text left as written.
					if ((C == '0') && (I + 1 < Text.Length) && ((Text[I + 1] == 'x') || (Text[I + 1] == 'X'))) {
						I += 2;
						while ((I < Text.Length) && Uri.IsHexDigit(Text[I])) I++;
					}
					else {
						while ((I < Text.Length) && (char.IsDigit(Text[I]) || (Text[I] == '.'))) I++;
						// An exponent is taken only when digits follow it, so "2e" stays "2" and
						// "e" is then read as a word.
						if ((I < Text.Length) && ((Text[I] == 'e') || (Text[I] == 'E'))) {
							int J = I + 1;
							if ((J < Text.Length) && ((Text[J] == '+') || (Text[J] == '-'))) J++;
							if ((J < Text.Length) && char.IsDigit(Text[J])) {
								I = J;
								while ((I < Text.Length) && char.IsDigit(Text[I])) I++;
							}
						}
					}
					E = new ScriptElement(ElementTypes.Number, Text.Substring(Start, I - Start), HelpfulName, Line);
				}
				else if (char.IsLetter(C) || (C == '_') || (C == '$')) {
					while ((I < Text.Length) && (char.IsLetterOrDigit(Text[I]) || (Text[I] == '_') || (Text[I] == '$'))) I++;
					string Word = Text.Substring(Start, I - Start);
					ElementTypes T;
					// After a dot a keyword is just a member name, as in "a.default".
					if ((Last != null) && (Last.ElementType == ElementTypes.Dot)) T = ElementTypes.Text;
					else if (!MyWords.TryGetValue(Word, out T)) T = ElementTypes.Text;
					E = new ScriptElement(T, Word, HelpfulName, Line);
				}
				else if ((C == '/') && ((Last == null) || !EndsOperand(Last.ElementType))) {
					// A slash where a value is expected starts a regular expression, /pattern/flags.
					StringBuilder Sb = new StringBuilder();
					bool InClass = false;
					I++;
					bool Closed = false;
					while ((I < Text.Length) && (Text[I] != '\n')) {
						char D = Text[I];
						// An escaped character is kept with its backslash, so "\/" does not end
						// the pattern.
						if ((D == '\\') && (I + 1 < Text.Length)) { Sb.Append(D).Append(Text[I + 1]); I += 2; continue; }
						if (D == '[') InClass = true;
						else if (D == ']') InClass = false;
						else if ((D == '/') && !InClass) { Closed = true; I++; break; }
						Sb.Append(D);
						I++;
					}
					if (!Closed) {
						Errors.Add(((string)new LangText("~ErrorMissing,/")) + Where(HelpfulName, Line));
						return Result;
					}
					// Letters straight after the closing slash are the flags, as in "/ab/gi",
					// which gives "ab/gi".
					int FlagStart = I;
					while ((I < Text.Length) && char.IsLetter(Text[I])) I++;
					// The value keeps pattern and flags as "pattern/flags".
					E = new ScriptElement(ElementTypes.RegExp, Sb.ToString() + "/" + Text.Substring(FlagStart, I - FlagStart), HelpfulName, Line);
				}
				else {
					string Op = null;
					for (int J = 0; J < MyOperators.Length; J++) {
						// MyOperators is ordered longest first, so the first match is the longest
						// operator at this point.
						if (string.CompareOrdinal(Text, I, MyOperators[J], 0, MyOperators[J].Length) == 0) { Op = MyOperators[J]; break; }
					}
					if (Op == null) {
						// A character that starts no token adds an error and returns only the
						// tokens found so far.
						Errors.Add(((string)new LangText("~ErrorUnexpected," + C)) + Where(HelpfulName, Line));
						return Result;
					}
					I += Op.Length;
					ElementTypes Assigned;
					E = new ScriptElement(OperatorType(Op, out Assigned), Op, HelpfulName, Line);
					E.Operator = Assigned;
				}
				// Line breaks end statements only at the top level or directly inside braces,
				// never inside "(" or "[".
				if (NewLine && (Last != null) && ((Open.Count == 0) || (Open.Peek() == '{'))) {
					// For example, "a = b" then a new line "c()" gives a LineFeed between b and c.
					// In "if (x)" then a new line "y()", the ")" closed a header, so no LineFeed
					// is added. After return, break or continue a line break always ends the
					// statement, so a value on the next line is not returned.
					bool Ends = (EndsOperand(Last.ElementType) && !HeaderClosed) || (Last.ElementType == ElementTypes.Return) || (Last.ElementType == ElementTypes.Break) || (Last.ElementType == ElementTypes.Continue);
					if (Ends && StartsStatement(E.ElementType)) Result.Add(new ScriptElement(ElementTypes.LineFeed, "\n", HelpfulName, Line));
				}
				NewLine = false;
				HeaderClosed = false;
				switch (E.ElementType) {
					case ElementTypes.OpenBracket:
						// A bracket opens a header after if, for, while, switch, catch, with or
						// function, or after the name in "function f(".
						bool Header = (Last != null) && ((Last.ElementType == ElementTypes.If) || (Last.ElementType == ElementTypes.For) || (Last.ElementType == ElementTypes.While) || (Last.ElementType == ElementTypes.Switch) || (Last.ElementType == ElementTypes.Catch) || (Last.ElementType == ElementTypes.With) || (Last.ElementType == ElementTypes.Function)
							|| ((Last.ElementType == ElementTypes.Text) && (Result.Count > 1) && (Result[Result.Count - 2].ElementType == ElementTypes.Function)));
						Open.Push(Header ? 'h' : '(');
						break;
					case ElementTypes.OpenArray: Open.Push('['); break;
					case ElementTypes.OpenBlock: Open.Push('{'); break;
					case ElementTypes.CloseBracket: case ElementTypes.CloseArray: case ElementTypes.CloseBlock:
						// A line break after the header of if, for or while does not end a statement.
						if (Open.Count > 0) HeaderClosed = Open.Pop() == 'h';
						break;
				}
				Result.Add(E);
			}
			return Result;
		}
	}
}
