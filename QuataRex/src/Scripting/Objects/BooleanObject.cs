/*
 * Wraps one bool as a script value that prints as true or false and is read and written as a plain
 * object through GetValue and SetValue.
 */
namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A true or false value.
	/// </summary>
	public sealed class BooleanObject : ObjectBase {
		bool MyValue;

		public BooleanObject(bool NewValue, Engine NewEngine) : base(NewEngine) {
			MyValue = NewValue;
		}

		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			// Only the first argument matters; no argument gives false.
			return new BooleanObject((Args.Length > 0) && Evaluate.ToBoolean(Args[0]), E);
		}

		public bool Value { get { return MyValue; } }

		public override string className { get { return "Boolean"; } }

		public override object GetValue() {
			return MyValue;
		}

		public override void SetValue(object NewValue) {
			MyValue = System.Convert.ToBoolean(NewValue);
		}

		public override string ToString() {
			return MyValue ? "true" : "false";
		}
	}
}
