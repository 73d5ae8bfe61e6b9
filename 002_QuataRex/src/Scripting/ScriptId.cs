using SolbeRia;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// A name scripts use to reach an item (or a group of options). Two ids are equal when their
	/// text is.
	/// </summary>
	public class ScriptId
	{
		private string MyValue;

		public ScriptId(string NewValue)
		{
			MyValue = NewValue ?? "";
		}

		/// <summary>
		/// Makes a usable id from typed text: trimmed, and letters, digits, _ and $ only, not
		/// starting with a digit. Empty text gives an empty id.
		/// </summary>
		public static ScriptId Parse(string Text)
		{
			string Value = (Text ?? "").Trim();
			if (Value.Length == 0) return new ScriptId("");
			return new ScriptId(Tools.FixScriptVarName(Value));
		}

		public string Value
		{
			get { return MyValue; }
		}

		public static implicit operator string(ScriptId x)
		{
			return ReferenceEquals(x, null) ? null : x.MyValue;
		}

		public static bool operator ==(ScriptId x, ScriptId y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null) || ReferenceEquals(y, null)) return false;
			return x.MyValue == y.MyValue;
		}

		public static bool operator !=(ScriptId x, ScriptId y)
		{
			return !(x == y);
		}

		public override bool Equals(object obj)
		{
			ScriptId Other = obj as ScriptId;
			return !ReferenceEquals(Other, null) && (Other.MyValue == MyValue);
		}

		public override int GetHashCode()
		{
			return MyValue.GetHashCode();
		}

		public override string ToString()
		{
			return MyValue;
		}
	}
}
