namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A plain script object, made by {...}, new Object() or a script constructor.
	/// </summary>
	public sealed class ScriptObjectObject : ObjectBase {

		public ScriptObjectObject(Engine NewEngine) : base(NewEngine) {
		}

		/// <summary>
		/// Object(value) gives the value itself when it is an object, otherwise a new empty one.
		/// </summary>
		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			if ((Args.Length > 0) && (Args[0] is ObjectBase) && !Evaluate.IsPrimitive(Args[0])) return Args[0];
			return new ScriptObjectObject(E);
		}

		public override bool native { get { return false; } }
	}
}
