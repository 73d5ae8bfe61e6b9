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

		static RunBlock Outermost(RunBlock RB) {
			while ((RB != null) && (RB.Parent != null)) RB = RB.Parent;
			return RB;
		}

		/// <summary>
		/// Global variables are properties of the global object.
		/// </summary>
		public override ScriptObject getSubValue(string Name, RunBlock RB) {
			RunBlock Root = Outermost(RB);
			ScriptObject Value = (Root != null) ? Root.Get(Name) : null;
			if (Value == null) return base.getSubValue(Name, RB);
			PropertyObject P = Value as PropertyObject;
			return (P != null) ? P.Get(null, Root) : Value;
		}

		public override void setSubValue(string Name, RunBlock RB, ScriptObject NewValue) {
			RunBlock Root = Outermost(RB);
			if (Root != null) Root.Assign(Name, NewValue);
			else base.setSubValue(Name, RB, NewValue);
		}

		public override bool native { get { return false; } }
	}
}
