/*
 * Parses and runs a statement that starts with a value. AddElement collects its elements and
 * decides what it is: an expression by default, an assignment once an assignment operator arrives,
 * or a label when a colon follows a lone name. Line ends and keywords that start a new part close
 * the statement through the parent's EndOfBlock. Run evaluates the statement for its effects,
 * except for labels.
 */
using System.Collections.Generic;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// A statement that starts with a value: an assignment, an expression such as a call, or a
	/// label ("name:") for the statement after it.
	/// </summary>
	public sealed class UnknownBlock : BlockBase {
		/// <summary>
		/// Becomes SetVariable on the first assignment operator, or Label on a colon after a single
		/// name.
		/// </summary>
		UnknownBlockTypes MyType = UnknownBlockTypes.Expression;
		string MyLabelName;

		public UnknownBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
		}

		public UnknownBlockTypes UnknownType { get { return MyType; } }
		public bool IsLabel { get { return MyType == UnknownBlockTypes.Label; } }
		public string LabelName { get { return MyLabelName; } }

		protected override bool IsExpression { get { return MyType != UnknownBlockTypes.Label; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			switch (NewSE.ElementType) {
				case ElementTypes.EndOfLine:
				case ElementTypes.LineFeed:
					return Parent.EndOfBlock();
				case ElementTypes.CloseBlock: case ElementTypes.Else: case ElementTypes.Catch: case ElementTypes.Finally:
				case ElementTypes.Case: case ElementTypes.DefaultCase:
					// The statement ends without its semicolon; the element belongs to what follows.
					return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
				case ElementTypes.Colon:
					// Only "name:" with exactly one Text element makes a label, e.g. "outer:"
					// gives LabelName "outer"; in "a ? b : c" the colon arrives after three
					// elements, so it stays part of the expression.
					ScriptElement First = (Count == 1) ? Element(0) as ScriptElement : null;
					if ((First != null) && (First.ElementType == ElementTypes.Text)) {
						MyType = UnknownBlockTypes.Label;
						MyLabelName = First.Value;
						return Parent.EndOfBlock();
					}
					break;
				case ElementTypes.SetVariable:
				case ElementTypes.SetOperator:
					MyType = UnknownBlockTypes.SetVariable;
					break;
			}
			return base.AddElement(NewSE, ErrorText);
		}

		public override void Run(RunBlock RB) {
			// A label has no value to evaluate; for other kinds the result of Value is discarded.
			if (MyType != UnknownBlockTypes.Label) Value(RB);
		}

		public override string ToString(int Indent) {
			if (MyType == UnknownBlockTypes.Label) return Indents(Indent) + MyLabelName + ":\r\n";
			return Indents(Indent) + base.ToString(0) + ";\r\n";
		}
	}
}
