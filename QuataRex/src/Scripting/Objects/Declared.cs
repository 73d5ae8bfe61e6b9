using System;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// Marks a member the script engine shows to scripts; written [Declared(...)], and looked up
	/// by Engine and the host object wrappers as typeof(Declared).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, AllowMultiple = false, Inherited = true)]
	public sealed class Declared : Attribute {

		/// <summary>
		/// The name scripts use; empty means the member's own name.
		/// </summary>
		public string Name;

		/// <summary>
		/// The member belongs to a host object (the Owner) rather than to the script value it is
		/// read from.
		/// </summary>
		public bool Foreign;

		/// <summary>
		/// The first argument is a script id; a bare name written there is passed as its text.
		/// </summary>
		public bool HasScriptId;

		/// <summary>
		/// Scripts may leave out arguments; missing ones arrive as null, zero or false.
		/// </summary>
		public bool Flexible;

		public DeclaredTypes DeclaredType = DeclaredTypes.Normal;
	}
}
