/*
 * Runs parsed scripts. RunNewBlock and RunStatements step through a block's statements, and Eval
 * walks an Expression tree recursively, reaching values through ReadName, GetMember, GetIndexed,
 * Call and Store. The conversion methods and Binary and Unary give the value rules of the
 * language. The time limit is kept per thread: Enter records the start of the outermost run, and
 * CheckTimeout runs before each statement and throws an error scripts cannot catch once the run's
 * elapsed time, less any frozen time, passes the limit. StartFreeze and EndFreeze pause that clock
 * for all threads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using SolbeRia;
using SolbeRia.Languages;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting {

	/// <summary>
	/// Runs parsed scripts: statements of blocks, compiled expressions, the conversions and
	/// operators of the script language, and the time limit on a run.
	/// </summary>
	public static class Evaluate {
		/// <summary>
		/// Read only by TestReservedNames. The comparison is case-sensitive.
		/// </summary>
		static readonly HashSet<string> MyReserved = new HashSet<string> {
			"break", "case", "catch", "continue", "default", "delete", "do", "else", "finally", "for", "function", "if", "in",
			"instanceof", "new", "return", "switch", "throw", "try", "typeof", "var", "void", "while", "with", "true", "false",
			"null", "undefined", "NaN", "Infinity"
		};

		/// <summary>
		/// Milliseconds, with 0 meaning no limit. The value -1 means the setting has not been read
		/// yet, and CheckTimeout reads it on first use.
		/// </summary>
		static int MyTimeout = -1;
		/// <summary>
		/// Guards the freeze fields, which are shared by all threads.
		/// </summary>
		static readonly object MyLock = new object();
		/// <summary>
		/// Nesting count of StartFreeze calls not yet matched by EndFreeze.
		/// </summary>
		static int MyFreezes;
		/// <summary>
		/// Tick at which the outermost current freeze began.
		/// </summary>
		static long MyFreezeBegan;
		/// <summary>
		/// Total ticks of finished freezes, which only grows.
		/// </summary>
		static long MyFrozenTicks;
		/// <summary>
		/// Each thread has its own depth and start, so runs on different threads time themselves
		/// separately.
		/// </summary>
		[ThreadStatic] static int MyRunDepth;
		[ThreadStatic] static long MyStartTicks;
		/// <summary>
		/// Freeze total when the run began, so only freezing during this run is subtracted.
		/// </summary>
		[ThreadStatic] static long MyFrozenAtStart;

		#region Time limit
		/// <summary>
		/// Reads the time limit (the ScriptTimeout setting, in seconds; 0 for none).
		/// </summary>
		public static void UpdateTimeout() {
			// Negative settings count as 0. The default of 10 seconds gives 10000 ms.
			MyTimeout = Math.Max(0, SoftwareSettings.GetInteger("ScriptTimeout", 10)) * 1000;
		}

		/// <summary>
		/// Stops the clock, for example while a dialog waits for the user. Calls nest.
		/// </summary>
		public static void StartFreeze() {
			lock (MyLock) {
				// Only the first of nested calls records the start time.
				if (MyFreezes++ == 0) MyFreezeBegan = DateTime.UtcNow.Ticks;
			}
		}

		public static void EndFreeze() {
			lock (MyLock) {
				// An EndFreeze with no freeze open is ignored. Only the last of nested calls adds
				// the frozen span.
				if ((MyFreezes > 0) && (--MyFreezes == 0)) MyFrozenTicks += DateTime.UtcNow.Ticks - MyFreezeBegan;
			}
		}

		static long FrozenTicks() {
			lock (MyLock) {
				// Includes a freeze still open, up to now.
				return MyFrozenTicks + ((MyFreezes > 0) ? DateTime.UtcNow.Ticks - MyFreezeBegan : 0);
			}
		}

		/// <summary>
		/// Marks the start of a run on this thread; the outermost start sets the clock.
		/// </summary>
		internal static void Enter() {
			// A nested run keeps the outer start, so the limit covers the whole outermost run.
			if (MyRunDepth++ == 0) {
				MyStartTicks = DateTime.UtcNow.Ticks;
				MyFrozenAtStart = FrozenTicks();
			}
		}

		internal static void Leave() {
			// Never goes below zero, even after an unmatched Leave.
			if (MyRunDepth > 0) MyRunDepth--;
		}

		/// <summary>
		/// Stops a run that has taken longer than the time limit; scripts cannot catch this.
		/// </summary>
		public static void CheckTimeout() {
			if (MyTimeout < 0) UpdateTimeout();
			// No check outside a run, with no limit, or while any thread holds a freeze.
			if ((MyRunDepth == 0) || (MyTimeout == 0) || (MyFreezes > 0)) return;
			// With a 10 s limit, a run started at 0 s and frozen for 4 s has an elapsed time of 9
			// s at 13 s, which passes. At 14.5 s it has 10.5 s and throws.
			long Elapsed = DateTime.UtcNow.Ticks - MyStartTicks - (FrozenTicks() - MyFrozenAtStart);
			if (Elapsed > MyTimeout * TimeSpan.TicksPerMillisecond) {
				ErrorException E = new ErrorException(new ErrorObject(new LangText("~ErrorScriptTimeout," + (MyTimeout / 1000)), null));
				E.CanCatch = false;
				throw E;
			}
		}
		#endregion

		#region Names
		/// <summary>
		/// True for a valid name: a letter, _ or $ first, then letters, digits, _ or $.
		/// </summary>
		public static bool TestName(string Name) {
			if (string.IsNullOrEmpty(Name)) return false;
			// A digit is refused only as the first character: "a1" passes, while "1a" and "a-b"
			// fail. Any letter char.IsLetter accepts counts, not only ASCII.
			for (int I = 0; I < Name.Length; I++) {
				char C = Name[I];
				if (char.IsLetter(C) || (C == '_') || (C == '$')) continue;
				if ((I > 0) && char.IsDigit(C)) continue;
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when the name is not a reserved word of the language.
		/// </summary>
		public static bool TestReservedNames(string Name) {
			return !MyReserved.Contains(Name);
		}
		#endregion

		#region Statements
		/// <summary>
		/// Runs the statements of B in RB (the run state made for B).
		/// </summary>
		public static void RunNewBlock(Block B, RunBlock RB) {
			// An outermost run starts afresh, whatever the last run of it left behind.
			if (RB.Parent == null) RB.Flow.Clear();
			// Leave sits in finally, so the depth is restored even when a statement throws.
			Enter();
			try {
				RunStatements(B, RB, 0);
			}
			finally {
				Leave();
			}
		}

		/// <summary>
		/// Runs B's statements from Start until one breaks the flow. Errors get the script name and
		/// line of the statement they came from.
		/// </summary>
		internal static void RunStatements(Block B, RunBlock RB, int Start) {
			// Only BlockBase elements are run. CaseBlock elements are passed over.
			for (int I = Start; I < B.Count; I++) {
				BlockBase S = B.Element(I) as BlockBase;
				if ((S == null) || (S is CaseBlock)) continue;
				// The time limit is checked before every statement, at every nesting level.
				CheckTimeout();
				try {
					S.Run(RB);
				}
				catch (ErrorException Ex) {
					ErrorObject E = Ex.Value as ErrorObject;
					// A negative LineNumber means no position has been set yet. The innermost
					// statement sets it first and outer statements rethrow untouched, so the
					// reported line is the deepest one.
					if ((E != null) && (E.LineNumber < 0)) {
						E.HelpfulName = S.HelpfulName;
						E.LineNumber = S.LineNumber;
					}
					throw;
				}
				catch (ThreadAbortException) {
					// Caught and rethrown here so the general handler below does not turn a thread
					// abort into a script error.
					throw;
				}
				catch (Exception Ex) {
					// Any other .NET exception becomes a script error using the innermost
					// exception's message and this statement's name and line.
					Exception Inner = Ex;
					while (Inner.InnerException != null) Inner = Inner.InnerException;
					throw new ErrorException(new ErrorObject((object)Inner.Message, S.HelpfulName, S.LineNumber, B.engine));
				}
				// A statement that set a flow, such as a return, ends this list and leaves the
				// flow for the caller to act on.
				if (RB.Flow.FlowType != Flow.FlowTypes.Nil) return;
			}
		}

		/// <summary>
		/// Turns an exception thrown inside a declared method into a script error.
		/// </summary>
		public static Exception Unwrap(TargetInvocationException Ex, Engine E) {
			// Peels every layer of TargetInvocationException. Script errors and thread aborts pass
			// through as they are, and other exceptions are wrapped with line -1 so that
			// RunStatements fills in the position.
			Exception Inner = Ex.InnerException ?? Ex;
			while ((Inner is TargetInvocationException) && (Inner.InnerException != null)) Inner = Inner.InnerException;
			if ((Inner is ErrorException) || (Inner is ThreadAbortException)) return Inner;
			return new ErrorException(new ErrorObject((object)Inner.Message, null, -1, E));
		}
		#endregion

		#region Expressions
		static ErrorException Error(string Text, Engine E) {
			return new ErrorException(new ErrorObject(new LangText(Text), E));
		}

		internal static ScriptObject Eval(Expression X, RunBlock RB) {
			Engine E = RB.engine;
			switch (X.Type) {
				case ExpressionTypes.Constant:
					return X.Constant;
				case ExpressionTypes.RegExp:
					return new RegExpObject(X.Name, X.Flags, E);
				case ExpressionTypes.Name:
					return ReadName(X.Name, RB);
				case ExpressionTypes.Member:
					// A missing member reads as undefined rather than raising an error.
					return GetMember(Eval(X.A, RB), X.Name, RB);
				case ExpressionTypes.Index:
					return GetIndexed(Eval(X.A, RB), Eval(X.B, RB), RB);
				case ExpressionTypes.Call:
					return Call(X, RB);
				case ExpressionTypes.New: {
					FunctionObject F = Eval(X.A, RB) as FunctionObject;
					if (F == null) throw Error("~ErrorNotConstructor," + (X.A.Path ?? "?"), E);
					return F.New(RB, Arguments(X.Items, RB));
				}
				case ExpressionTypes.Unary:
					return UnaryExpression(X, RB);
				case ExpressionTypes.Postfix: {
					// Returns the old value as a number and stores the new one: for x = "5", x++
					// stores 6 and gives 5. Store evaluates the object part of X.A again, so for
					// a.b++ the expression a is evaluated twice.
					double Old = ToNumber(Eval(X.A, RB));
					Store(X.A, new NumberObject((X.Operator == ElementTypes.Increment) ? Old + 1 : Old - 1, E), RB);
					return new NumberObject(Old, E);
				}
				case ExpressionTypes.Binary: {
					// The left side is evaluated before the right. The left value's own Operate
					// then applies the operator.
					ScriptObject A = Eval(X.A, RB);
					ScriptObject B = Eval(X.B, RB);
					return A.Operate(X.Operator, B);
				}
				case ExpressionTypes.Logical: {
					ScriptObject A = Eval(X.A, RB);
					// Short-circuits and returns an operand itself, not a boolean: 0 || "x" gives
					// "x", and the right side is evaluated only when needed.
					if (X.Operator == ElementTypes.CompareLogicalAnd) return ToBoolean(A) ? Eval(X.B, RB) : A;
					return ToBoolean(A) ? A : Eval(X.B, RB);
				}
				case ExpressionTypes.Conditional:
					return ToBoolean(Eval(X.A, RB)) ? Eval(X.B, RB) : Eval(X.C, RB);
				case ExpressionTypes.Assign: {
					ScriptObject Value;
					// Plain assignment evaluates only the right side. A compound assignment such
					// as a += 2 reads the old value first and combines it through Operate.
					if (X.Operator == ElementTypes.SetVariable) Value = Eval(X.B, RB);
					else {
						ScriptObject Old = Eval(X.A, RB);
						Value = Old.Operate(X.Operator, Eval(X.B, RB));
					}
					Store(X.A, Value, RB);
					return Value;
				}
				case ExpressionTypes.Comma: {
					// An empty list gives undefined.
					ScriptObject Last = E.global.undefined;
					foreach (Expression Item in X.Items) Last = Eval(Item, RB);
					return Last;
				}
				case ExpressionTypes.ArrayLiteral:
					return new ArrayObject(Arguments(X.Items, RB), E);
				case ExpressionTypes.Nest:
					return X.Source.Value(RB);
			}
			// Reached by any expression type not handled above.
			throw Error("~ErrorUnexpectedEnd", E);
		}

		static ScriptObject[] Arguments(List<Expression> Items, RunBlock RB) {
			ScriptObject[] Result = new ScriptObject[Items.Count];
			// Arguments are evaluated left to right.
			for (int I = 0; I < Items.Count; I++) Result[I] = Eval(Items[I], RB);
			return Result;
		}

		static ScriptObject ReadName(string Name, RunBlock RB) {
			if (Name == "this") {
				ScriptObject T = RB.This;
				// When RB.This is null or undefined, "this" is looked up like any other name.
				if ((T != null) && !(T is UndefinedObject)) return T;
			}
			ScriptObject V = RB.Get(Name);
			// A null result from Get means the name was never declared, which is an error. A
			// declared variable holding undefined is returned as it is.
			if (V == null) throw Error("~ErrorVariableNotFound," + Name, RB.engine);
			PropertyObject P = V as PropertyObject;
			// Property objects give the value of their getter rather than themselves.
			if (P != null) return P.Get(null, RB);
			return V;
		}

		static ScriptObject GetMember(ScriptObject O, string Name, RunBlock RB) {
			return O.getSubValue(Name, RB) ?? RB.engine.global.undefined;
		}

		static bool IsIndex(ScriptObject Key, out int Index) {
			Index = -1;
			NumberObject N = Key as NumberObject;
			// Only a whole number from 0 to int.MaxValue counts as an index. Values such as 1.5,
			// -1 or the string "2" go the member path instead, using their text.
			if ((N == null) || (N.Value < 0) || (N.Value > int.MaxValue) || (N.Value != Math.Floor(N.Value))) return false;
			Index = (int)N.Value;
			return true;
		}

		static ScriptObject GetIndexed(ScriptObject O, ScriptObject Key, RunBlock RB) {
			int Index;
			// Only arrays take the index path. Other objects are read by the key's text.
			if ((O is ArrayObject) && IsIndex(Key, out Index)) return O.GetValue(Index);
			return GetMember(O, ToText(Key), RB);
		}

		static ScriptObject Call(Expression X, RunBlock RB) {
			ScriptObject This = null;
			ScriptObject F;
			// For a.f() or a[k](), the object a becomes This. For a plain call, This is null.
			if (X.A.Type == ExpressionTypes.Member) {
				This = Eval(X.A.A, RB);
				F = GetMember(This, X.A.Name, RB);
			}
			else if (X.A.Type == ExpressionTypes.Index) {
				This = Eval(X.A.A, RB);
				F = GetIndexed(This, Eval(X.A.B, RB), RB);
			}
			else F = Eval(X.A, RB);
			FunctionObject FO = F as FunctionObject;
			if (FO == null) throw Error("~ErrorNotFunction," + (X.A.Path ?? ToText(F)), RB.engine);
			ScriptObject[] Args = new ScriptObject[X.Items.Count];
			for (int I = 0; I < Args.Length; I++) {
				// Only the first argument can be a script id, and only when both the function and
				// the engine allow it.
				if ((I == 0) && FO.HasScriptId && RB.engine.AllowScriptId) Args[I] = ScriptIdArgument(X.Items[0], RB);
				else Args[I] = Eval(X.Items[I], RB);
			}
			return FO.Invoke(RB, This, Args);
		}

		/// <summary>
		/// A script id may be written as a bare name ("Intro" or "menu.ok"): when no variable of
		/// that name gives a value, its text is passed.
		/// </summary>
		static ScriptObject ScriptIdArgument(Expression X, RunBlock RB) {
			string Path = X.Path;
			// Expressions with no path, and paths rooted at "this", are evaluated normally.
			if ((Path == null) || (X.Root == "this")) return Eval(X, RB);
			// With no variable menu, the argument menu.ok is passed as the text "menu.ok".
			if (RB.Get(X.Root) == null) return new StringObject(Path, RB.engine);
			ScriptObject V = Eval(X, RB);
			// A declared path that evaluates to undefined also passes its text. A null value is
			// passed as null.
			if ((V is UndefinedObject) && !((UndefinedObject)V).IsNull) return new StringObject(Path, RB.engine);
			return V;
		}

		static ScriptObject UnaryExpression(Expression X, RunBlock RB) {
			Engine E = RB.engine;
			switch (X.Operator) {
				case ElementTypes.TypeOf:
					// An undeclared name gives "undefined" instead of the error ReadName would
					// throw.
					if ((X.A.Type == ExpressionTypes.Name) && (X.A.Name != "this") && (RB.Get(X.A.Name) == null)) return new StringObject("undefined", E);
					return new StringObject(TypeOf(Eval(X.A, RB)), E);
				case ElementTypes.Delete:
					if (X.A.Type == ExpressionTypes.Member) return new BooleanObject(Eval(X.A.A, RB).remove(X.A.Name), E);
					if (X.A.Type == ExpressionTypes.Index) return new BooleanObject(Eval(X.A.A, RB).remove(ToText(Eval(X.A.B, RB))), E);
					// Deleting a plain name gives false. Any other expression gives true without
					// evaluating it.
					return new BooleanObject(X.A.Type != ExpressionTypes.Name, E);
				case ElementTypes.PreIncrement:
				case ElementTypes.PreDecrement: {
					// Unlike the postfix form, this returns the new value.
					double Old = ToNumber(Eval(X.A, RB));
					NumberObject New = new NumberObject((X.Operator == ElementTypes.PreIncrement) ? Old + 1 : Old - 1, E);
					Store(X.A, New, RB);
					return New;
				}
			}
			// Every other operator goes to the operand's own Operate.
			return Eval(X.A, RB).Operate(X.Operator);
		}

		internal static void Store(Expression Target, ScriptObject Value, RunBlock RB) {
			switch (Target.Type) {
				case ExpressionTypes.Name:
					// Assigning to "this" leaves the switch and ends in the bad-assignment error.
					if (Target.Name == "this") break;
					RB.Assign(Target.Name, Value);
					return;
				case ExpressionTypes.Member:
					Eval(Target.A, RB).setSubValue(Target.Name, RB, Value);
					return;
				case ExpressionTypes.Index: {
					ScriptObject O = Eval(Target.A, RB);
					ScriptObject Key = Eval(Target.B, RB);
					int Index;
					// Uses the same index rule as GetIndexed, so array slots and named members
					// stay consistent.
					if ((O is ArrayObject) && IsIndex(Key, out Index)) O.SetValue(Index, Value);
					else O.setSubValue(ToText(Key), RB, Value);
					return;
				}
			}
			throw Error("~ErrorBadAssignment", RB.engine);
		}
		#endregion

		#region Conversions
		public static bool IsPrimitive(ScriptObject V) {
			// A null reference counts as primitive.
			return (V == null) || (V is UndefinedObject) || (V is NumberObject) || (V is StringObject) || (V is BooleanObject);
		}

		public static string TypeOf(ScriptObject V) {
			// An UndefinedObject with IsNull set matches none of the tests below and gives
			// "object".
			if ((V == null) || ((V is UndefinedObject) && !((UndefinedObject)V).IsNull)) return "undefined";
			if (V is BooleanObject) return "boolean";
			if (V is NumberObject) return "number";
			if (V is StringObject) return "string";
			if (V is FunctionObject) return "function";
			return "object";
		}

		/// <summary>
		/// The simple value of an object: its own valueOf or toString functions when it has them,
		/// text for dates (when text is preferred) and arrays, else its text.
		/// </summary>
		public static ScriptObject ToPrimitive(ScriptObject V, bool PreferText) {
			if (IsPrimitive(V)) return V;
			// A date gives its text when text is preferred, and otherwise its valueOf.
			if (V is DateObject) return PreferText ? (ScriptObject)new StringObject(V.ToString(), V.engine) : V.valueOf();
			if (!(V is ForeignObject)) {
				// The order of the two functions follows the preference: "toString" first when
				// text is preferred.
				foreach (string Name in (PreferText ? new string[] {"toString", "valueOf"} : new string[] {"valueOf", "toString"})) {
					FunctionObject F = V.getSubValue(Name, null) as FunctionObject;
					// Only script-defined functions are tried, and a result is used only when it
					// is primitive. Otherwise the object's text is used.
					if ((F != null) && !F.InBuilt) {
						ScriptObject R = F.Invoke(null, V, new ScriptObject[0]);
						if (IsPrimitive(R)) return R;
					}
				}
			}
			return new StringObject(V.ToString(), V.engine);
		}

		public static string ToText(ScriptObject V) {
			// A null reference reads as "undefined".
			if (V == null) return "undefined";
			if (V is StringObject) return ((StringObject)V).Value;
			if (IsPrimitive(V)) return V.ToString();
			return ToPrimitive(V, true).ToString();
		}

		/// <summary>
		/// Formats a number as the script language does: no ".0" on whole numbers, exponents
		/// only below 1e-6 and from 1e21.
		/// </summary>
		public static string NumberToText(double D) {
			if (double.IsNaN(D)) return "NaN";
			if (double.IsPositiveInfinity(D)) return "Infinity";
			if (double.IsNegativeInfinity(D)) return "-Infinity";
			// Both 0 and -0 give "0".
			if (D == 0) return "0";
			double A = Math.Abs(D);
			// Whole numbers below 2^53 print as integers: 42 gives "42", and 1e15 gives
			// "1000000000000000".
			if ((D == Math.Floor(D)) && (A < 9007199254740992.0)) return D.ToString("0", CultureInfo.InvariantCulture);
			// The fewest digits that still read back as the same number.
			string S = D.ToString("E14", CultureInfo.InvariantCulture);
			// Tries 15, 16 and then 17 significant digits, stopping at the first that parses back
			// to D. For 0.1, 15 digits give "1.00000000000000E-001".
			for (int Digits = 15; Digits <= 17; Digits++) {
				S = D.ToString("E" + (Digits - 1), CultureInfo.InvariantCulture);
				double Back;
				if (double.TryParse(S, NumberStyles.Float, CultureInfo.InvariantCulture, out Back) && (Back == D)) break;
			}
			int E = S.IndexOf('E');
			int Exponent = int.Parse(S.Substring(E + 1), CultureInfo.InvariantCulture);
			// Leaves only the significant digits, with no sign, point or trailing zeros. For 0.1
			// this gives "1" with exponent -1.
			string Mantissa = S.Substring(0, E).Replace("-", "").Replace(".", "").TrimEnd('0');
			string Sign = (D < 0) ? "-" : "";
			if ((Exponent >= -6) && (Exponent < 21)) {
				// For exponent -1 and mantissa "1", this gives "0.1".
				if (Exponent < 0) return Sign + "0." + new string('0', -Exponent - 1) + Mantissa;
				// For 1.5e20, mantissa "15" with exponent 20 is padded with 19 zeros.
				if (Mantissa.Length <= Exponent + 1) return Sign + Mantissa + new string('0', Exponent + 1 - Mantissa.Length);
				// For 123.456, mantissa "123456" with exponent 2 gives "123.456".
				return Sign + Mantissa.Substring(0, Exponent + 1) + "." + Mantissa.Substring(Exponent + 1);
			}
			// Exponents outside -6 to 20 use exponent form: 1e-7 gives "1e-7", and 1.5e25 gives
			// "1.5e+25".
			string Text = (Mantissa.Length > 1) ? Mantissa.Substring(0, 1) + "." + Mantissa.Substring(1) : Mantissa;
			return Sign + Text + "e" + ((Exponent < 0) ? "-" : "+") + Math.Abs(Exponent);
		}

		public static double ToNumber(ScriptObject V) {
			if (V == null) return double.NaN;
			if (V is NumberObject) return ((NumberObject)V).Value;
			if (V is BooleanObject) return ((BooleanObject)V).Value ? 1 : 0;
			// Null gives 0, and undefined gives NaN.
			if (V is UndefinedObject) return ((UndefinedObject)V).IsNull ? 0 : double.NaN;
			if (V is StringObject) return TextToNumber(((StringObject)V).Value);
			// Other objects are first reduced to a primitive, preferring a number.
			return ToNumber(ToPrimitive(V, false));
		}

		public static double TextToNumber(string S) {
			S = S.Trim();
			// A blank or all-space string gives 0.
			if (S.Length == 0) return 0;
			if ((S.Length > 2) && (S[0] == '0') && ((S[1] == 'x') || (S[1] == 'X'))) {
				long Hex;
				// "0x1F" gives 31. Bad digits or values too large for a long give NaN.
				return long.TryParse(S.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Hex) ? Hex : double.NaN;
			}
			if ((S == "Infinity") || (S == "+Infinity")) return double.PositiveInfinity;
			if (S == "-Infinity") return double.NegativeInfinity;
			// Only digits, signs, points and e are allowed, so "12px" or "1,000" give NaN before
			// TryParse runs.
			foreach (char C in S) {
				if (!char.IsDigit(C) && ("+-.eE".IndexOf(C) < 0)) return double.NaN;
			}
			double Result;
			return double.TryParse(S, NumberStyles.Float, CultureInfo.InvariantCulture, out Result) ? Result : double.NaN;
		}

		public static bool ToBoolean(ScriptObject V) {
			// Both null and undefined are false.
			if ((V == null) || (V is UndefinedObject)) return false;
			if (V is BooleanObject) return ((BooleanObject)V).Value;
			if (V is NumberObject) {
				double D = ((NumberObject)V).Value;
				return (D != 0) && !double.IsNaN(D);
			}
			// Any non-empty string is true, including "0".
			if (V is StringObject) return ((StringObject)V).Value.Length > 0;
			return true;
		}

		public static double ToInteger(ScriptObject V) {
			double D = ToNumber(V);
			// NaN becomes 0, and infinities stay as they are.
			if (double.IsNaN(D)) return 0;
			if (double.IsInfinity(D)) return D;
			return Math.Truncate(D);
		}

		public static int ToInt32(ScriptObject V) {
			return unchecked((int)ToUInt32(V));
		}

		public static uint ToUInt32(ScriptObject V) {
			double D = ToNumber(V);
			if (double.IsNaN(D) || double.IsInfinity(D)) return 0;
			// Wraps into 0 to 2^32 - 1: -1 gives 4294967295, 4294967297 gives 1, and 3.7 gives 3.
			// ToInt32 reads -1's result back as -1.
			D = Math.Truncate(D) % 4294967296.0;
			if (D < 0) D += 4294967296.0;
			return (uint)D;
		}

		/// <summary>
		/// A .NET value as a script value; other objects are wrapped for scripts.
		/// </summary>
		public static ScriptObject FromNative(object O, Engine E) {
			// A null reference becomes the script null, not undefined.
			if (O == null) return E.global.Null;
			if (O is ScriptObject) return (ScriptObject)O;
			if (O is string) return new StringObject((string)O, E);
			if (O is char) return new StringObject(O.ToString(), E);
			if (O is bool) return new BooleanObject((bool)O, E);
			if ((O is double) || (O is int) || (O is float) || (O is long) || (O is short) || (O is byte) || (O is uint) || (O is ulong) || (O is ushort) || (O is sbyte) || (O is decimal) || (O is Enum)) {
				return new NumberObject(Convert.ToDouble(O, CultureInfo.InvariantCulture), E);
			}
			if (O is DateTime) return new DateObject((DateTime)O, E);
			bool IsNew = false;
			// Any other object is wrapped by the engine as a ForeignObject.
			return E.CreateForeignObject(O, ref IsNew);
		}

		/// <summary>
		/// A script value converted for a .NET parameter or property of type T.
		/// </summary>
		public static object ToNative(ScriptObject V, Type T, Engine E) {
			// Missing covers only null and undefined. Empty also covers the script null.
			bool Missing = (V == null) || ((V is UndefinedObject) && !((UndefinedObject)V).IsNull);
			bool Empty = (V == null) || (V is UndefinedObject);
			if (T == typeof(object)) {
				if (Empty) return null;
				if (V is ForeignObject) return ((ForeignObject)V).Object;
				// Simple script values give their .NET value through GetValue.
				if ((V is StringObject) || (V is NumberObject) || (V is BooleanObject) || (V is DateObject)) return V.GetValue();
				return V;
			}
			if (typeof(ScriptObject).IsAssignableFrom(T)) {
				if (V == null) return E.global.undefined;
				// An empty value that is not of type T becomes null.
				return T.IsInstanceOfType(V) ? V : (Empty ? null : V);
			}
			if (T == typeof(string)) return Empty ? null : ToText(V);
			if (T == typeof(double)) return ToNumber(V);
			if (T == typeof(bool)) return ToBoolean(V);
			// Clamped to the int range, so 3e10 gives int.MaxValue. NaN gives 0 through ToInteger.
			if (T == typeof(int)) return Missing ? 0 : (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, ToInteger(V)));
			if (T == typeof(float)) return (float)ToNumber(V);
			if (T == typeof(long)) return Missing ? 0L : (long)ToInteger(V);
			if (T == typeof(decimal)) return Missing ? 0m : (decimal)ToNumber(V);
			if ((T == typeof(short)) || (T == typeof(byte)) || (T == typeof(uint)) || (T == typeof(ushort)) || (T == typeof(ulong)) || (T == typeof(sbyte))) {
				// Convert.ChangeType throws an OverflowException when the whole number does not
				// fit, such as 300 for a byte.
				return Convert.ChangeType(Missing ? 0 : ToInteger(V), T, CultureInfo.InvariantCulture);
			}
			if (T.IsEnum) {
				if (V is StringObject) {
					try {
						// The name is matched ignoring case. An unknown name gives the enum's
						// default value.
						return Enum.Parse(T, ToText(V), true);
					}
					catch (ArgumentException) {
						return Activator.CreateInstance(T);
					}
				}
				// Numbers pass through ToInt32, so they wrap modulo 2^32 first.
				return Enum.ToObject(T, ToInt32(V));
			}
			// Anything but a date gives DateTime.MinValue.
			if (T == typeof(DateTime)) return (V is DateObject) ? ((DateObject)V).Local : DateTime.MinValue;
			if ((V is ForeignObject) && T.IsInstanceOfType(((ForeignObject)V).Object)) return ((ForeignObject)V).Object;
			// When nothing matches, value types get their default and other types get null.
			return T.IsValueType ? Activator.CreateInstance(T) : null;
		}
		#endregion

		#region Operators
		public static bool StrictEquals(ScriptObject A, ScriptObject B) {
			// Null and undefined are only equal to their own kind.
			if ((A is UndefinedObject) || (B is UndefinedObject)) return (A is UndefinedObject) && (B is UndefinedObject) && (((UndefinedObject)A).IsNull == ((UndefinedObject)B).IsNull);
			// Uses double equality, so NaN never equals NaN.
			if ((A is NumberObject) && (B is NumberObject)) return ((NumberObject)A).Value == ((NumberObject)B).Value;
			if ((A is StringObject) && (B is StringObject)) return ((StringObject)A).Value == ((StringObject)B).Value;
			if ((A is BooleanObject) && (B is BooleanObject)) return ((BooleanObject)A).Value == ((BooleanObject)B).Value;
			// Wrapped .NET objects are equal only when they wrap the same instance.
			if ((A is ForeignObject) && (B is ForeignObject)) return ReferenceEquals(((ForeignObject)A).Object, ((ForeignObject)B).Object);
			return ReferenceEquals(A, B);
		}

		public static bool LooseEquals(ScriptObject A, ScriptObject B) {
			bool AU = A is UndefinedObject;
			bool BU = B is UndefinedObject;
			// Null equals undefined. Either of them compared with anything else is false, so 0 ==
			// null is false.
			if (AU || BU) return AU && BU;
			// Values of the same class, or two objects, are compared strictly.
			if ((A.GetType() == B.GetType()) || (!IsPrimitive(A) && !IsPrimitive(B))) return StrictEquals(A, B);
			if ((A is BooleanObject) || (B is BooleanObject) || (A is NumberObject) || (B is NumberObject)) {
				if (!IsPrimitive(A)) A = ToPrimitive(A, false);
				if (!IsPrimitive(B)) B = ToPrimitive(B, false);
				if ((A is StringObject) && (B is StringObject)) return ToText(A) == ToText(B);
				// With a boolean or number on either side, objects are reduced preferring numbers,
				// then compared as numbers unless both end as strings: true == "1" compares 1 with
				// 1.
				return ToNumber(A) == ToNumber(B);
			}
			// Any remaining mix is compared as text.
			return ToText(A) == ToText(B);
		}

		static int CompareValues(ScriptObject A, ScriptObject B) {
			ScriptObject PA = ToPrimitive(A, false);
			ScriptObject PB = ToPrimitive(B, false);
			// Two strings compare ordinally, so "B" < "a" is true.
			if ((PA is StringObject) && (PB is StringObject)) return Math.Sign(string.CompareOrdinal(ToText(PA), ToText(PB)));
			double DA = ToNumber(PA);
			double DB = ToNumber(PB);
			// The value 2 matches no comparison below, so any NaN makes all four comparisons
			// false.
			if (double.IsNaN(DA) || double.IsNaN(DB)) return 2;
			return DA.CompareTo(DB);
		}

		/// <summary>
		/// The two-value operators of the language.
		/// </summary>
		public static ScriptObject Binary(ElementTypes E, ScriptObject A, ScriptObject B) {
			Engine En = A.engine ?? B.engine;
			switch (E) {
				case ElementTypes.Plus: {
					// Text is preferred, and either side being a string makes a concatenation: 1 +
					// "2" gives "12". Otherwise the sides are added as numbers: true + 1 gives 2.
					ScriptObject PA = ToPrimitive(A, true);
					ScriptObject PB = ToPrimitive(B, true);
					if ((PA is StringObject) || (PB is StringObject)) return new StringObject(ToText(PA) + ToText(PB), En);
					return new NumberObject(ToNumber(PA) + ToNumber(PB), En);
				}
				case ElementTypes.Minus: return new NumberObject(ToNumber(A) - ToNumber(B), En);
				case ElementTypes.Times: return new NumberObject(ToNumber(A) * ToNumber(B), En);
				case ElementTypes.Divide: return new NumberObject(ToNumber(A) / ToNumber(B), En);
				case ElementTypes.Modulus: return new NumberObject(ToNumber(A) % ToNumber(B), En);
				case ElementTypes.CompareEquals: return new BooleanObject(LooseEquals(A, B), En);
				case ElementTypes.CompareNotEquals: return new BooleanObject(!LooseEquals(A, B), En);
				case ElementTypes.Identity: return new BooleanObject(StrictEquals(A, B), En);
				case ElementTypes.NonIdentity: return new BooleanObject(!StrictEquals(A, B), En);
				case ElementTypes.CompareLessThan: return new BooleanObject(CompareValues(A, B) == -1, En);
				case ElementTypes.CompareMoreThan: return new BooleanObject(CompareValues(A, B) == 1, En);
				case ElementTypes.CompareLessThanEquals: { int C = CompareValues(A, B); return new BooleanObject((C == -1) || (C == 0), En); }
				case ElementTypes.CompareMoreThanEquals: { int C = CompareValues(A, B); return new BooleanObject((C == 1) || (C == 0), En); }
				case ElementTypes.CompareBitwiseAnd: return new NumberObject(ToInt32(A) & ToInt32(B), En);
				case ElementTypes.CompareBitwiseOr: return new NumberObject(ToInt32(A) | ToInt32(B), En);
				case ElementTypes.Xor: return new NumberObject(ToInt32(A) ^ ToInt32(B), En);
				// The shift count is masked to 0-31, so 1 << 33 gives 2.
				case ElementTypes.LeftShift: return new NumberObject(ToInt32(A) << (int)(ToUInt32(B) & 31), En);
				case ElementTypes.RightShift: return new NumberObject(ToInt32(A) >> (int)(ToUInt32(B) & 31), En);
				// Shifts the unsigned value, so -1 >>> 0 gives 4294967295.
				case ElementTypes.RightShiftUnsigned: return new NumberObject(ToUInt32(A) >> (int)(ToUInt32(B) & 31), En);
				// These two return one of the operands, not a boolean.
				case ElementTypes.CompareLogicalAnd: return ToBoolean(A) ? B : A;
				case ElementTypes.CompareLogicalOr: return ToBoolean(A) ? A : B;
				case ElementTypes.In: return new BooleanObject(B.hasProperty(ToText(A)), En);
				case ElementTypes.InstanceOf: {
					FunctionObject F = B as FunctionObject;
					if (F == null) throw Error("~ErrorNotFunction," + ToText(B), En);
					ScriptObject P = F.getSubValue("prototype", null);
					if (IsPrimitive(A)) return new BooleanObject(false, En);
					// Walks A's prototype chain and stops at null or at a prototype that refers to
					// itself.
					for (ScriptObject Q = A.prototype; Q != null; Q = (Q == Q.prototype) ? null : Q.prototype) {
						if (Q == P) return new BooleanObject(true, En);
					}
					// When no prototype on the chain matches, a class-name match with the
					// function's prototype still counts.
					return new BooleanObject((P is Prototype) && (((Prototype)P).className == A.className), En);
				}
			}
			throw Error("~ErrorUnexpected," + E, En);
		}

		/// <summary>
		/// The one-value operators of the language.
		/// </summary>
		public static ScriptObject Unary(ElementTypes E, ScriptObject A) {
			Engine En = A.engine;
			switch (E) {
				case ElementTypes.Minus: return new NumberObject(-ToNumber(A), En);
				case ElementTypes.Plus: return new NumberObject(ToNumber(A), En);
				case ElementTypes.LogicalNot: return new BooleanObject(!ToBoolean(A), En);
				// Works on the 32-bit value: ~5 gives -6.
				case ElementTypes.Not: return new NumberObject(~ToInt32(A), En);
				case ElementTypes.TypeOf: return new StringObject(TypeOf(A), En);
				case ElementTypes.Void: return En.global.undefined;
				// Only computes the new value. Storing it is left to the caller.
				case ElementTypes.Increment: case ElementTypes.PreIncrement: return new NumberObject(ToNumber(A) + 1, En);
				case ElementTypes.Decrement: case ElementTypes.PreDecrement: return new NumberObject(ToNumber(A) - 1, En);
			}
			throw Error("~ErrorUnexpected," + E, En);
		}
		#endregion
	}
}
