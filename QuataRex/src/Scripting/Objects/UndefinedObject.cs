/*
 * A single class stands for both undefined and null, and the constructor flag chooses which one.
 * null is marked as defined and undefined is not. Property lookup finds nothing and there is no
 * prototype. Reading or writing any property throws a script error whose text includes the
 * property name and "null" or "undefined". GetValue gives a .NET null for both.
 */
using QuataRex.Scripting.Objects.Errors;
using SolbeRia.Languages;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// The values undefined and null. Reading or writing a property of either is an error.
	/// </summary>
	public sealed class UndefinedObject : ObjectBase {
		bool MyIsNull;

		public UndefinedObject(Engine NewEngine, bool NewIsNull) : base(NewEngine) {
			MyIsNull = NewIsNull;
			defined = NewIsNull;
		}

		public bool IsNull { get { return MyIsNull; } }

		public override string className { get { return MyIsNull ? "Null" : "Undefined"; } }
		public override ScriptObject prototype { get { return null; } }
		public override bool isEnumerable { get { return false; } }

		internal override ScriptObject FindProperty(string Name) {
			return null;
		}

		public override ScriptObject getSubValue(string Name, RunBlock RB) {
			throw new ErrorException(new ErrorObject(new LangText("~ErrorUndefinedProperty," + Name + "," + ToString()), MyEngine));
		}

		public override void setSubValue(string Name, RunBlock RB, ScriptObject NewValue) {
			throw new ErrorException(new ErrorObject(new LangText("~ErrorUndefinedProperty," + Name + "," + ToString()), MyEngine));
		}

		public override object GetValue() {
			return null;
		}

		public override string ToString() {
			return MyIsNull ? "null" : "undefined";
		}
	}
}
