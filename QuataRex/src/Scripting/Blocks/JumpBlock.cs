/*
 * Parses a break or continue with an optional label. When run, it records the jump in the run's
 * Flow for enclosing loops or a switch to act on.
 */
using System.Collections.Generic;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// break [label]; or continue [label];
	/// </summary>
	public sealed class JumpBlock : BlockBase {
		ElementTypes MyType;
		string MyTarget;

		public JumpBlock(Nest NewParent, ElementTypes NewType, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyType = NewType;
		}

		/// <summary>
		/// The label named after the word, or null.
		/// </summary>
		public string Target { get { return MyTarget; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			switch (NewSE.ElementType) {
				case ElementTypes.Text:
					// A second name after the word is an error.
					if (MyTarget != null) throw Unexpected(NewSE);
					MyTarget = NewSE.Value;
					return this;
				case ElementTypes.EndOfLine:
				case ElementTypes.LineFeed:
					return Parent.EndOfBlock();
				// These elements end the jump and are passed on, so a jump followed by a closing
				// brace, else or case needs no semicolon.
				case ElementTypes.CloseBlock: case ElementTypes.Else: case ElementTypes.Case: case ElementTypes.DefaultCase:
					return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
			}
			throw Unexpected(NewSE);
		}

		public override void Run(RunBlock RB) {
			// Any type other than Break is taken as continue, and no value is carried.
			RB.Flow.Set((MyType == ElementTypes.Break) ? Flow.FlowTypes.Break : Flow.FlowTypes.Continue, MyTarget, null);
		}

		public override string ToString(int Indent) {
			return Indents(Indent) + ((MyType == ElementTypes.Break) ? "break" : "continue") + ((MyTarget != null) ? " " + MyTarget : "") + ";\r\n";
		}
	}
}
