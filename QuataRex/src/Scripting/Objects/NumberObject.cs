/*
 * Wraps one script number as a double and supplies the Number members scripts see, with static
 * constants mapped to the matching double limits. Each member that formats the number returns a
 * new StringObject. The NaN and infinity cases, and some out-of-range cases, fall back to
 * ToString, which passes the value to Evaluate.NumberToText. Construct turns its first argument
 * into a number with Evaluate.ToNumber and uses 0 when no argument is given.
 */
using System;
using System.Globalization;
using System.Text;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A number; every number is a double, as in the script language.
	/// </summary>
	public sealed class NumberObject : ObjectBase {
		double MyValue;

		public NumberObject(double NewValue, Engine NewEngine) : base(NewEngine) {
			MyValue = NewValue;
		}

		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			return new NumberObject((Args.Length > 0) ? Evaluate.ToNumber(Args[0]) : 0, E);
		}

		public double Value { get { return MyValue; } }

		public override string className { get { return "Number"; } }

		public override object GetValue() {
			return MyValue;
		}

		public override void SetValue(object NewValue) {
			// The invariant culture makes text such as "1.5" read with a dot as the decimal
			// separator, whatever the current culture is.
			MyValue = Convert.ToDouble(NewValue, CultureInfo.InvariantCulture);
		}

		public override string ToString() {
			return Evaluate.NumberToText(MyValue);
		}

		[Declared]
		public ScriptObject toFixed(ScriptObject Digits) {
			// Digits are clamped to 0..20, so toFixed(-3) acts as toFixed(0) and toFixed(50) acts
			// as toFixed(20).
			int D = Math.Max(0, Math.Min(20, (int)Evaluate.ToInteger(Digits)));
			if (double.IsNaN(MyValue) || double.IsInfinity(MyValue) || (Math.Abs(MyValue) >= 1e21)) return new StringObject(ToString(), MyEngine);
			return new StringObject(MyValue.ToString("F" + D, CultureInfo.InvariantCulture), MyEngine);
		}

		[Declared]
		public ScriptObject toPrecision(ScriptObject Precision) {
			if ((Precision == null) || (Precision is UndefinedObject) || double.IsNaN(MyValue) || double.IsInfinity(MyValue)) return new StringObject(ToString(), MyEngine);
			int P = Math.Max(1, Math.Min(21, (int)Evaluate.ToInteger(Precision)));
			if (MyValue == 0) return new StringObject(P > 1 ? "0." + new string('0', P - 1) : "0", MyEngine);
			// The decimal exponent picks the layout. For 123.456 with P = 4 the exponent is 2,
			// which is below P, so the fixed branch writes 4 - 1 - 2 = 1 decimal and gives
			// "123.5".
			int Exponent = (int)Math.Floor(Math.Log10(Math.Abs(MyValue)));
			if ((Exponent < -6) || (Exponent >= P)) {
				// The exponential layout builds a custom pattern with P - 1 zeros after the point.
				// For 12345 with P = 2 the exponent 4 is not below P, so the pattern "0.0e+0"
				// gives "1.2e+4".
				string S = MyValue.ToString((P > 1 ? "0." + new string('0', P - 1) : "0") + "e+0", CultureInfo.InvariantCulture);
				return new StringObject(S, MyEngine);
			}
			return new StringObject(MyValue.ToString("F" + Math.Max(0, P - 1 - Exponent), CultureInfo.InvariantCulture), MyEngine);
		}

		/// <summary>
		/// number.toString(radix), for radixes 2 to 36; without one it is the usual text.
		/// </summary>
		[Declared(Name = "toString")]
		public ScriptObject toRadixString(ScriptObject Radix) {
			int R = ((Radix == null) || (Radix is UndefinedObject)) ? 10 : (int)Evaluate.ToInteger(Radix);
			if ((R == 10) || (R < 2) || (R > 36) || double.IsNaN(MyValue) || double.IsInfinity(MyValue)) return new StringObject(ToString(), MyEngine);
			const string Digits = "0123456789abcdefghijklmnopqrstuvwxyz";
			// Digits are built from the magnitude and the minus sign is added at the end. For 10.5
			// in radix 2 the whole part gives "1010" and the fraction 0.5 × 2 = 1 gives "1", so
			// the result is "1010.1".
			double V = Math.Abs(MyValue);
			double Whole = Math.Floor(V);
			double Fraction = V - Whole;
			StringBuilder Sb = new StringBuilder();
			do {
				Sb.Insert(0, Digits[(int)(Whole % R)]);
				Whole = Math.Floor(Whole / R);
			} while (Whole > 0);
			if (Fraction > 0) {
				Sb.Append('.');
				// At most 20 fraction digits are written, because a fraction that does not end in
				// this radix would otherwise keep producing digits.
				for (int I = 0; (I < 20) && (Fraction > 0); I++) {
					Fraction *= R;
					int D = (int)Math.Floor(Fraction);
					Sb.Append(Digits[D]);
					Fraction -= D;
				}
			}
			if (MyValue < 0) Sb.Insert(0, '-');
			return new StringObject(Sb.ToString(), MyEngine);
		}

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static double MAX_VALUE { get { return double.MaxValue; } }

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static double MIN_VALUE { get { return double.Epsilon; } }

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static double NaN { get { return double.NaN; } }

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static double POSITIVE_INFINITY { get { return double.PositiveInfinity; } }

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static double NEGATIVE_INFINITY { get { return double.NegativeInfinity; } }
	}
}
