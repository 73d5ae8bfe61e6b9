namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A global name that reads and writes a property of a wrapped host object, so scripts can
	/// use the property without naming the object.
	/// </summary>
	public sealed class LinkPropertyObject : PropertyObject {
		string MyName;
		ForeignObject MyObject;

		public LinkPropertyObject(string NewName, ForeignObject NewObject, Engine NewEngine) : base(NewEngine) {
			MyName = NewName;
			MyObject = NewObject;
		}

		public override ScriptObject Get(ScriptObject This, RunBlock RB) {
			return MyObject.getSubValue(MyName, RB);
		}

		public override void Put(ScriptObject This, RunBlock RB, ScriptObject Value) {
			MyObject.setSubValue(MyName, RB, Value);
		}

		public override string ToString() {
			return "[property " + MyName + "]";
		}
	}
}
