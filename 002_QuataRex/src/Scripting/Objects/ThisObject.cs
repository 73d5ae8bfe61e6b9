namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// "this" outside any function: the global object, whose properties are the global names.
	/// </summary>
	public sealed class ThisObject : ObjectBase {

		public ThisObject(Engine NewEngine) : base(NewEngine) {
		}

		internal override ScriptObject FindProperty(string Name) {
			ScriptObject Value = GetOwn(Name);
			if (Value != null) return Value;
			if (MyEngine.Initialised && MyEngine.ContainsObject(Name)) return MyEngine.GetObject(Name);
			return base.FindProperty(Name);
		}

		public override bool native { get { return false; } }
	}
}
