/*
 * Holds the engine's undefined and null values, two UndefinedObject instances told apart by a
 * flag, and the global script functions. Every function here is Declared with Foreign and Flexible
 * set, so it runs on this instance and scripts may pass fewer arguments than it has parameters.
 * alert, confirm and prompt only raise events, leaving it to the host to show anything to the
 * user. The parsing and escaping functions work on the argument's text as given by
 * Evaluate.ToText.
 */
using System;
using System.Globalization;
using System.Text;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// The global functions of the script language (alert, parseInt...) and the undefined and
	/// null values. alert, confirm and prompt are passed on to the owner through events.
	/// </summary>
	public sealed class Global {
		Engine MyEngine;
		UndefinedObject MyUndefined;
		UndefinedObject MyNull;

		public event ScriptAlertEventHandler ScriptAlert;
		public event ScriptConfirmEventHandler ScriptConfirm;
		public event ScriptPromptEventHandler ScriptPrompt;

		public Global(Engine NewEngine) {
			MyEngine = NewEngine;
			MyUndefined = new UndefinedObject(NewEngine, false);
			MyNull = new UndefinedObject(NewEngine, true);
		}

		public ScriptObject undefined { get { return MyUndefined; } }
		public ScriptObject Null { get { return MyNull; } }

		[Declared(Foreign = true, Flexible = true)]
		public void alert(ScriptObject Message) {
			// With no handler attached, alert does nothing.
			if (ScriptAlert != null) ScriptAlert(Evaluate.ToText(Message));
		}

		/// <summary>
		/// Without a handler the answer is false.
		/// </summary>
		[Declared(Foreign = true, Flexible = true)]
		public bool confirm(ScriptObject Message) {
			return (ScriptConfirm != null) && ScriptConfirm(Evaluate.ToText(Message));
		}

		/// <summary>
		/// Without a handler the answer is null, as when the prompt is cancelled.
		/// </summary>
		[Declared(Foreign = true, Flexible = true)]
		public string prompt(ScriptObject Message, ScriptObject DefaultValue) {
			if (ScriptPrompt == null) return null;
			// An undefined default value is passed as empty text rather than converted.
			return ScriptPrompt(Evaluate.ToText(Message), (DefaultValue is UndefinedObject) ? "" : Evaluate.ToText(DefaultValue));
		}

		/// <summary>
		/// Reads the leading whole number of a text in the given radix (10, or 16 after "0x").
		/// </summary>
		[Declared(Foreign = true, Flexible = true)]
		public double parseInt(ScriptObject Text, ScriptObject Radix) {
			string S = Evaluate.ToText(Text).Trim();
			// A radix of 0 stands for "not given"; below, a "0x" prefix then picks 16 and
			// otherwise 10 is used.
			int R = (Radix is UndefinedObject) ? 0 : Evaluate.ToInt32(Radix);
			bool Negative = false;
			// The sign is removed before the prefix test, so "-0x1A" reads as 26 and comes back as
			// -26.
			if ((S.Length > 0) && ((S[0] == '-') || (S[0] == '+'))) {
				Negative = S[0] == '-';
				S = S.Substring(1);
			}
			// The prefix is only stripped when the radix is absent or 16; with radix 10, "0x1A"
			// reads the 0, stops at x and gives 0.
			if (((R == 0) || (R == 16)) && (S.Length > 1) && (S[0] == '0') && ((S[1] == 'x') || (S[1] == 'X'))) {
				S = S.Substring(2);
				R = 16;
			}
			if (R == 0) R = 10;
			// A radix outside 2 to 36, such as parseInt("10", 1), gives NaN.
			if ((R < 2) || (R > 36)) return double.NaN;
			double Result = 0;
			int Count = 0;
			foreach (char C in S) {
				// Digits and letters map to their values (a or A is 10); anything else maps to 99,
				// above every allowed radix, so it ends the number the same way a digit too big
				// for the radix does; "12px" in radix 10 stops at p and gives 12.
				int D = char.IsDigit(C) ? C - '0' : (char.IsLetter(C) ? char.ToLowerInvariant(C) - 'a' + 10 : 99);
				if (D >= R) break;
				// The total is kept as a double, so a very long digit string loses precision
				// instead of overflowing.
				Result = Result * R + D;
				Count++;
			}
			// When no digit was read, as with "" or "px", the result is NaN rather than 0.
			if (Count == 0) return double.NaN;
			return Negative ? -Result : Result;
		}

		/// <summary>
		/// Reads the longest leading decimal number of a text.
		/// </summary>
		[Declared(Foreign = true, Flexible = true)]
		public double parseFloat(ScriptObject Text) {
			string S = Evaluate.ToText(Text).Trim();
			if (S.StartsWith("Infinity") || S.StartsWith("+Infinity")) return double.PositiveInfinity;
			if (S.StartsWith("-Infinity")) return double.NegativeInfinity;
			int End = 0;
			if ((End < S.Length) && ((S[End] == '-') || (S[End] == '+'))) End++;
			bool Dot = false, Digits = false;
			// Digits and at most one dot are taken; a second dot ends the number, so "1.2.3" reads
			// as 1.2.
			while (End < S.Length) {
				if (char.IsDigit(S[End])) Digits = true;
				else if ((S[End] == '.') && !Dot) Dot = true;
				else break;
				End++;
			}
			// A sign or dot with no digit, such as "-" or ".", gives NaN.
			if (!Digits) return double.NaN;
			// The exponent is only taken when a digit follows it, so "2e" and "2e+" leave End
			// after the 2 and read 2.
			if ((End < S.Length) && ((S[End] == 'e') || (S[End] == 'E'))) {
				int E = End + 1;
				if ((E < S.Length) && ((S[E] == '-') || (S[E] == '+'))) E++;
				if ((E < S.Length) && char.IsDigit(S[E])) {
					while ((E < S.Length) && char.IsDigit(S[E])) E++;
					End = E;
				}
			}
			double Result;
			// The invariant culture keeps the dot as the decimal separator whatever the machine's
			// locale.
			return double.TryParse(S.Substring(0, End), NumberStyles.Float, CultureInfo.InvariantCulture, out Result) ? Result : double.NaN;
		}

		[Declared(Foreign = true, Flexible = true)]
		public bool isNaN(ScriptObject Value) {
			return double.IsNaN(Evaluate.ToNumber(Value));
		}

		[Declared(Foreign = true, Flexible = true)]
		public bool isFinite(ScriptObject Value) {
			double D = Evaluate.ToNumber(Value);
			return !double.IsNaN(D) && !double.IsInfinity(D);
		}

		[Declared(Foreign = true, Flexible = true)]
		public string encodeURIComponent(ScriptObject Value) {
			return Uri.EscapeDataString(Evaluate.ToText(Value));
		}

		[Declared(Foreign = true, Flexible = true)]
		public string decodeURIComponent(ScriptObject Value) {
			return Uri.UnescapeDataString(Evaluate.ToText(Value));
		}

		[Declared(Foreign = true, Flexible = true)]
		public string encodeURI(ScriptObject Value) {
			// Uri.EscapeUriString leaves reserved characters such as / ? and # as they are, unlike
			// encodeURIComponent.
			return Uri.EscapeUriString(Evaluate.ToText(Value));
		}

		[Declared(Foreign = true, Flexible = true)]
		public string decodeURI(ScriptObject Value) {
			return Uri.UnescapeDataString(Evaluate.ToText(Value));
		}

		/// <summary>
		/// Letters, digits and @*_+-./ stay; other characters become %XX or %uXXXX.
		/// </summary>
		[Declared(Foreign = true, Flexible = true)]
		public string escape(ScriptObject Value) {
			StringBuilder Sb = new StringBuilder();
			foreach (char C in Evaluate.ToText(Value)) {
				// ASCII letters and digits and the listed symbols stay, so "é" (233) becomes %E9
				// and "€" (8364) becomes %u20AC.
				if (((C < 128) && char.IsLetterOrDigit(C)) || ("@*_+-./".IndexOf(C) >= 0)) Sb.Append(C);
				else if (C < 256) Sb.Append('%').Append(((int)C).ToString("X2"));
				else Sb.Append("%u").Append(((int)C).ToString("X4"));
			}
			return Sb.ToString();
		}

		[Declared(Foreign = true, Flexible = true)]
		public string unescape(ScriptObject Value) {
			string S = Evaluate.ToText(Value);
			StringBuilder Sb = new StringBuilder();
			for (int I = 0; I < S.Length; I++) {
				int Code;
				// "%u" needs four hex digits after it and "%" needs two; a percent sign without
				// valid hex after it, as in "%zz", is kept as it is.
				if ((S[I] == '%') && (I + 5 < S.Length) && (S[I + 1] == 'u') && int.TryParse(S.Substring(I + 2, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Code)) {
					Sb.Append((char)Code);
					// Skips the five characters consumed after the percent sign; the loop's own
					// increment moves past the last one.
					I += 5;
				}
				else if ((S[I] == '%') && (I + 2 < S.Length) && int.TryParse(S.Substring(I + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Code)) {
					Sb.Append((char)Code);
					I += 2;
				}
				else Sb.Append(S[I]);
			}
			return Sb.ToString();
		}
	}
}
