using System.Collections.Generic;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting {

	/// <summary>
	/// One node of an expression compiled from a block's elements, ready to be evaluated.
	/// </summary>
	internal sealed class Expression {
		public ExpressionTypes Type;
		public ElementTypes Operator;
		public string Name;
		public string Flags;
		public ScriptObject Constant;
		public Expression A;
		public Expression B;
		public Expression C;
		public List<Expression> Items;
		public BlockBase Source;

		public Expression(ExpressionTypes NewType) {
			Type = NewType;
		}

		/// <summary>
		/// For a name or a chain of member names ("menu.ok"), the text of the chain; else null.
		/// </summary>
		public string Path {
			get {
				if (Type == ExpressionTypes.Name) return Name;
				if (Type == ExpressionTypes.Member) {
					string P = A.Path;
					return (P == null) ? null : P + "." + Name;
				}
				return null;
			}
		}

		/// <summary>
		/// The first name of a chain of member names.
		/// </summary>
		public string Root {
			get {
				if (Type == ExpressionTypes.Name) return Name;
				return (Type == ExpressionTypes.Member) ? A.Root : null;
			}
		}
	}
}
