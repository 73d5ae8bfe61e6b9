/*
 * Parses return or throw followed by an optional expression. When run, it either sets a Return
 * flow carrying the value or raises the value as an ErrorException.
 */
using System.Collections.Generic;
using SolbeRia.Languages;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// return [value]; or throw value;
	/// </summary>
	public sealed class ReturnBlock : BlockBase {
		ElementTypes MyType;

		public ReturnBlock(Nest NewParent, ElementTypes NewType, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyType = NewType;
		}

		public bool IsThrow { get { return MyType == ElementTypes.Throw; } }

		protected override bool IsExpression { get { return true; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			switch (NewSE.ElementType) {
				case ElementTypes.EndOfLine:
				case ElementTypes.LineFeed:
					// A line break ends the statement, so return followed by a value on the next
					// line returns undefined. A throw with nothing after it is an error.
					if (IsThrow && (Count == 0)) throw Unexpected(NewSE);
					return Parent.EndOfBlock();
				case ElementTypes.CloseBlock: case ElementTypes.Else: case ElementTypes.Case: case ElementTypes.DefaultCase:
					// These elements end the statement and are passed on, so no semicolon is
					// needed before them.
					return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
			}
			return base.AddElement(NewSE, ErrorText);
		}

		public override void Run(RunBlock RB) {
			// An empty return gives the global undefined.
			ScriptObject V = (Count > 0) ? Value(RB) : engine.global.undefined;
			if (IsThrow) throw new ErrorException(V);
			RB.Flow.Set(Flow.FlowTypes.Return, null, V);
		}

		public override string ToString(int Indent) {
			string Word = IsThrow ? "throw" : "return";
			return Indents(Indent) + ((Count > 0) ? Word + " " + base.ToString(0) : Word) + ";\r\n";
		}
	}
}
