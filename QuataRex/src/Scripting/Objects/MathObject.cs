/*
 * Provides the script Math object; each constant and function is a Declared instance member, so
 * scripts reach it as Math.name and numeric arguments are converted to double before the method
 * runs. Its prototype is null, so it inherits no plain object members. max and min take a
 * ScriptObject array and so accept any number of arguments.
 */
using System;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// The Math object: constants and functions on numbers.
	/// </summary>
	public sealed class MathObject : ObjectBase {
		/// <summary>
		/// One generator shared by all Math objects; random locks it because System.Random is not
		/// safe for calls from several threads at once.
		/// </summary>
		static readonly Random MyRandom = new Random();

		public MathObject(Engine NewEngine) : base(NewEngine) {
		}

		public override string className { get { return "Math"; } }

		public override ScriptObject prototype { get { return null; } }

		[Declared] public double PI { get { return Math.PI; } }
		[Declared] public double E { get { return Math.E; } }
		/// <summary>
		/// These constants are worked out again on each read rather than stored.
		/// </summary>
		[Declared] public double LN2 { get { return Math.Log(2); } }
		[Declared] public double LN10 { get { return Math.Log(10); } }
		[Declared] public double LOG2E { get { return 1 / Math.Log(2); } }
		[Declared] public double LOG10E { get { return 1 / Math.Log(10); } }
		[Declared] public double SQRT2 { get { return Math.Sqrt(2); } }
		[Declared] public double SQRT1_2 { get { return Math.Sqrt(0.5); } }

		[Declared] public double abs(double X) { return Math.Abs(X); }
		[Declared] public double ceil(double X) { return Math.Ceiling(X); }
		[Declared] public double floor(double X) { return Math.Floor(X); }
		[Declared] public double sqrt(double X) { return Math.Sqrt(X); }
		[Declared] public double sin(double X) { return Math.Sin(X); }
		[Declared] public double cos(double X) { return Math.Cos(X); }
		[Declared] public double tan(double X) { return Math.Tan(X); }
		[Declared] public double asin(double X) { return Math.Asin(X); }
		[Declared] public double acos(double X) { return Math.Acos(X); }
		[Declared] public double atan(double X) { return Math.Atan(X); }
		[Declared] public double atan2(double Y, double X) { return Math.Atan2(Y, X); }
		[Declared] public double exp(double X) { return Math.Exp(X); }
		[Declared] public double log(double X) { return Math.Log(X); }

		[Declared]
		public double pow(double X, double Y) {
			// 1 to any power, even NaN, is 1 in .NET but NaN in scripts.
			if (double.IsNaN(Y) || ((Math.Abs(X) == 1) && double.IsInfinity(Y))) return double.NaN;
			return Math.Pow(X, Y);
		}

		/// <summary>
		/// Rounds halves up, towards +Infinity, as scripts expect (-2.5 gives -2).
		/// </summary>
		[Declared]
		public double round(double X) {
			if (double.IsNaN(X) || double.IsInfinity(X)) return X;
			// Adding 0.5 before flooring sends exact halves upward: 2.5 gives 3 and -3.5 gives -3.
			return Math.Floor(X + 0.5);
		}

		[Declared]
		public double random() {
			lock (MyRandom) {
				return MyRandom.NextDouble();
			}
		}

		[Declared]
		public double max(ScriptObject[] Values) {
			// Starting at -Infinity means max() with no arguments gives -Infinity (and min() gives
			// +Infinity), and any argument that converts to NaN returns NaN at once.
			double Result = double.NegativeInfinity;
			foreach (ScriptObject V in Values) {
				double D = Evaluate.ToNumber(V);
				if (double.IsNaN(D)) return double.NaN;
				if (D > Result) Result = D;
			}
			return Result;
		}

		[Declared]
		public double min(ScriptObject[] Values) {
			double Result = double.PositiveInfinity;
			foreach (ScriptObject V in Values) {
				double D = Evaluate.ToNumber(V);
				if (double.IsNaN(D)) return double.NaN;
				if (D < Result) Result = D;
			}
			return Result;
		}
	}
}
