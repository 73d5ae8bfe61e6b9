using SolbeRia;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// A name scripts use to reach an item (or a group of options). Two ids are equal when their
	/// text is; an unset id reads as empty.
	/// </summary>
	public struct ScriptId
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
			get { return MyValue ?? ""; }
		}

		public static implicit operator string(ScriptId x)
		{
			return x.Value;
		}

		public static implicit operator ScriptId(string x)
		{
			return new ScriptId(x);
		}

		public static bool operator ==(ScriptId x, ScriptId y)
		{
			return x.Value == y.Value;
		}

		public static bool operator !=(ScriptId x, ScriptId y)
		{
			return !(x == y);
		}

		public override bool Equals(object obj)
		{
			return obj is ScriptId && ((ScriptId)obj).Value == Value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
