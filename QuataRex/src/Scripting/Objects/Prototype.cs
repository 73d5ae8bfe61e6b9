using System.Collections.Generic;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// The shared members of a built-in type (String, Array...), made by Engine.AddType from the
	/// type's declared members. Script code may add its own members to it as well.
	/// </summary>
	public sealed class Prototype : ObjectBase {
		string MyName;
		Dictionary<string, ScriptObject> MyFixed = new Dictionary<string, ScriptObject>();

		public Prototype(string NewName, Engine NewEngine) : base(NewEngine) {
			MyName = NewName;
		}

		public override string className { get { return MyName; } }
		public override ScriptObject prototype { get { return null; } }

		/// <summary>
		/// Adds a built-in member. When a base type and a derived type declare the same name, the
		/// derived type's member is kept.
		/// </summary>
		public void setFixedSubValue(string Name, ScriptObject Value) {
			ScriptObject Old;
			if (MyFixed.TryGetValue(Name, out Old) && (Old != null) && (Value != null)) {
				System.Type OldType = DeclaringType(Old);
				System.Type NewType = DeclaringType(Value);
				if ((OldType != null) && (NewType != null) && OldType.IsSubclassOf(NewType)) return;
			}
			MyFixed[Name] = Value;
		}

		static System.Type DeclaringType(ScriptObject Value) {
			if (Value is FunctionObject) return ((FunctionObject)Value).DeclaringType;
			if (Value is PropertyObject) return ((PropertyObject)Value).DeclaringType;
			return null;
		}

		internal override ScriptObject FindProperty(string Name) {
			ScriptObject Value = GetOwn(Name);
			if (Value != null) return Value;
			lock (MyFixed) {
				return MyFixed.TryGetValue(Name, out Value) ? Value : null;
			}
		}

		public override string ToString() {
			return "[object " + MyName + "]";
		}
	}
}
