/*
 * Stores a date as a double count of milliseconds from 1 January 1970 UTC, where NaN marks an
 * invalid date. Construction and the setters build that count from local parts through MakeLocal,
 * which lets parts overflow into the next unit. The getters convert back to local time, or to UTC
 * in the UTC forms, and answer NaN or "Invalid Date" while the time is invalid.
 */
using System;
using System.Globalization;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A date: a time in milliseconds since 1 January 1970 UTC, read and set in local time.
	/// </summary>
	public sealed class DateObject : ObjectBase {
		static readonly DateTime MyEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		double MyTime;

		public DateObject(DateTime NewValue, Engine NewEngine) : base(NewEngine) {
			MyTime = ToTime(NewValue);
		}

		public DateObject(double NewTime, Engine NewEngine) : base(NewEngine) {
			MyTime = NewTime;
		}

		/// <summary>
		/// Date() is now; Date(ms) a time; Date(text) a parsed date; Date(y, m, d, h, mi, s, ms)
		/// local parts, with months counted from 0.
		/// </summary>
		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			if (Args.Length == 0) return new DateObject(DateTime.Now, E);
			if (Args.Length == 1) {
				if (Args[0] is DateObject) return new DateObject(((DateObject)Args[0]).MyTime, E);
				if (Args[0] is StringObject) return new DateObject(ParseTime(Evaluate.ToText(Args[0])), E);
				return new DateObject(Evaluate.ToNumber(Args[0]), E);
			}
			// Missing parts default to day 1 and zero elsewhere, parts past the seventh are
			// ignored, and years 0 to 99 mean 1900 to 1999: Date(99, 0) is 1 January 1999 and
			// Date(2020, 1) is 1 February 2020.
			double[] P = {0, 0, 1, 0, 0, 0, 0};
			for (int I = 0; (I < Args.Length) && (I < 7); I++) P[I] = Evaluate.ToNumber(Args[I]);
			if ((P[0] >= 0) && (P[0] <= 99)) P[0] += 1900;
			return new DateObject(MakeLocal(P), E);
		}

		[Declared(DeclaredType = DeclaredTypes.Static)]
		public static double now() {
			return ToTime(DateTime.UtcNow);
		}

		[Declared(DeclaredType = DeclaredTypes.Static, Name = "parse")]
		public static double parseDate(string Text) {
			return ParseTime(Text);
		}

		static double ToTime(DateTime Value) {
			// Only whole milliseconds are kept; the difference is floored.
			return Math.Floor((Value.ToUniversalTime() - MyEpoch).TotalMilliseconds);
		}

		static double ParseTime(string Text) {
			DateTime D;
			// Invariant culture is tried first, then the current culture; text neither can read
			// gives NaN.
			if (DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out D)) return ToTime(D);
			if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out D)) return ToTime(D);
			return double.NaN;
		}

		/// <summary>
		/// Builds a local time from parts that may overflow (month 12 is January next year).
		/// </summary>
		static double MakeLocal(double[] P) {
			foreach (double D in P) if (double.IsNaN(D) || double.IsInfinity(D)) return double.NaN;
			try {
				// Parts are added to 1 January 1970 in order, so overflow carries: year 2020 with
				// month 12 is 50 years then 12 months on, January 2021, and day 0 is the last day
				// of the month before. Year and month are truncated to whole numbers; smaller
				// units may keep fractions.
				DateTime R = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local).AddYears((int)P[0] - 1970).AddMonths((int)P[1]).AddDays(P[2] - 1).AddHours(P[3]).AddMinutes(P[4]).AddSeconds(P[5]).AddMilliseconds(P[6]);
				return ToTime(R);
			}
			catch (ArgumentOutOfRangeException) {
				return double.NaN;
			}
		}

		public override string className { get { return "Date"; } }

		public bool IsValid { get { return !double.IsNaN(MyTime); } }

		public DateTime Local { get { return MyEpoch.AddMilliseconds(MyTime).ToLocalTime(); } }

		public override object GetValue() {
			return IsValid ? (object)Local : null;
		}

		public override void SetValue(object NewValue) {
			MyTime = (NewValue is DateTime) ? ToTime((DateTime)NewValue) : Convert.ToDouble(NewValue, CultureInfo.InvariantCulture);
		}

		public override string ToString() {
			if (!IsValid) return "Invalid Date";
			DateTime L = Local;
			TimeSpan Offset = TimeZoneInfo.Local.GetUtcOffset(L);
			// The offset's own format drops its sign, so the sign is written first: a zone five
			// hours behind UTC prints GMT-0500.
			return L.ToString("ddd MMM dd yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " GMT" + (Offset < TimeSpan.Zero ? "-" : "+") + Offset.ToString("hhmm");
		}

		ScriptObject Part(Func<DateTime, double> Get) {
			return new NumberObject(IsValid ? Get(Local) : double.NaN, MyEngine);
		}

		ScriptObject PartUtc(Func<DateTime, double> Get) {
			return new NumberObject(IsValid ? Get(MyEpoch.AddMilliseconds(MyTime)) : double.NaN, MyEngine);
		}

		/// <summary>
		/// Replaces some local parts, starting at part First (0 year ... 6 milliseconds).
		/// </summary>
		ScriptObject Change(int First, ScriptObject[] Values) {
			// An invalid date is changed starting from 1 January 1970 local time. The month is
			// 0-based to match MakeLocal, and setMonth(11, 31) replaces both month and day.
			DateTime L = IsValid ? Local : new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
			double[] P = {L.Year, L.Month - 1, L.Day, L.Hour, L.Minute, L.Second, L.Millisecond};
			for (int I = 0; (I < Values.Length) && (First + I < 7); I++) P[First + I] = Evaluate.ToNumber(Values[I]);
			MyTime = MakeLocal(P);
			return new NumberObject(MyTime, MyEngine);
		}

		[Declared] public ScriptObject getTime() { return new NumberObject(MyTime, MyEngine); }
		[Declared] public override ScriptObject valueOf() { return new NumberObject(MyTime, MyEngine); }
		[Declared] public ScriptObject getFullYear() { return Part(D => D.Year); }
		[Declared] public ScriptObject getYear() { return Part(D => D.Year - 1900); }
		[Declared] public ScriptObject getMonth() { return Part(D => D.Month - 1); }
		[Declared] public ScriptObject getDate() { return Part(D => D.Day); }
		[Declared] public ScriptObject getDay() { return Part(D => (int)D.DayOfWeek); }
		[Declared] public ScriptObject getHours() { return Part(D => D.Hour); }
		[Declared] public ScriptObject getMinutes() { return Part(D => D.Minute); }
		[Declared] public ScriptObject getSeconds() { return Part(D => D.Second); }
		[Declared] public ScriptObject getMilliseconds() { return Part(D => D.Millisecond); }
		[Declared] public ScriptObject getUTCFullYear() { return PartUtc(D => D.Year); }
		[Declared] public ScriptObject getUTCMonth() { return PartUtc(D => D.Month - 1); }
		[Declared] public ScriptObject getUTCDate() { return PartUtc(D => D.Day); }
		[Declared] public ScriptObject getUTCDay() { return PartUtc(D => (int)D.DayOfWeek); }
		[Declared] public ScriptObject getUTCHours() { return PartUtc(D => D.Hour); }
		[Declared] public ScriptObject getUTCMinutes() { return PartUtc(D => D.Minute); }
		[Declared] public ScriptObject getUTCSeconds() { return PartUtc(D => D.Second); }

		[Declared]
		public ScriptObject getTimezoneOffset() {
			// Minutes to add to local time to reach UTC, so a zone two hours ahead gives -120.
			return new NumberObject(IsValid ? -TimeZoneInfo.Local.GetUtcOffset(Local).TotalMinutes : double.NaN, MyEngine);
		}

		[Declared]
		public ScriptObject setTime(ScriptObject Time) {
			// Any number is taken as it is; NaN makes the date invalid.
			MyTime = Evaluate.ToNumber(Time);
			return new NumberObject(MyTime, MyEngine);
		}

		[Declared] public ScriptObject setFullYear(ScriptObject[] Values) { return Change(0, Values); }
		[Declared] public ScriptObject setMonth(ScriptObject[] Values) { return Change(1, Values); }
		[Declared] public ScriptObject setDate(ScriptObject[] Values) { return Change(2, Values); }
		[Declared] public ScriptObject setHours(ScriptObject[] Values) { return Change(3, Values); }
		[Declared] public ScriptObject setMinutes(ScriptObject[] Values) { return Change(4, Values); }
		[Declared] public ScriptObject setSeconds(ScriptObject[] Values) { return Change(5, Values); }
		[Declared] public ScriptObject setMilliseconds(ScriptObject[] Values) { return Change(6, Values); }

		string Format(string Pattern, CultureInfo Culture) {
			return IsValid ? Local.ToString(Pattern, Culture) : "Invalid Date";
		}

		[Declared] public string toDateString() { return Format("ddd MMM dd yyyy", CultureInfo.InvariantCulture); }
		[Declared] public string toTimeString() { return Format("HH:mm:ss", CultureInfo.InvariantCulture); }
		[Declared] public override ScriptObject toLocaleString() { return new StringObject(Format("G", CultureInfo.CurrentCulture), MyEngine); }
		[Declared] public string toLocaleDateString() { return Format("d", CultureInfo.CurrentCulture); }
		[Declared] public string toLocaleTimeString() { return Format("T", CultureInfo.CurrentCulture); }

		[Declared]
		public string toUTCString() {
			// The UTC forms format the epoch plus the stored time directly, with no conversion to
			// local time.
			return IsValid ? MyEpoch.AddMilliseconds(MyTime).ToString("ddd, dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " GMT" : "Invalid Date";
		}

		[Declared]
		public string toISOString() {
			return IsValid ? MyEpoch.AddMilliseconds(MyTime).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture) : "Invalid Date";
		}
	}
}
