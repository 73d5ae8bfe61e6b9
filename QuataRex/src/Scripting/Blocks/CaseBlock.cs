using System.Collections.Generic;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// A "case value:" or "default:" label inside a switch body.
	/// </summary>
	public sealed class CaseBlock : BlockBase {
		bool MyIsDefault;
		int MyOpenConditions;

		public CaseBlock(Nest NewParent, bool NewIsDefault, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyIsDefault = NewIsDefault;
		}

		public bool IsDefault { get { return MyIsDefault; } }

		protected override bool IsExpression { get { return !MyIsDefault; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			if (NewSE.ElementType == ElementTypes.Conditional) MyOpenConditions++;
			if (NewSE.ElementType == ElementTypes.Colon) {
				// The colon of a "? :" inside the value does not end the label.
				if (MyOpenConditions == 0) {
					if (!MyIsDefault && (Count == 0)) throw Unexpected(NewSE);
					return Parent;
				}
				MyOpenConditions--;
			}
			if (MyIsDefault) throw Unexpected(NewSE);
			return base.AddElement(NewSE, ErrorText);
		}

		public override string ToString(int Indent) {
			return Indents(Indent) + (MyIsDefault ? "default" : "case " + base.ToString(0)) + ":\r\n";
		}
	}
}
