/*
 * Parses a switch as a bracketed test followed by a braced body, whose case labels are CaseBlocks
 * left among its statements. Running evaluates the test once, finds the starting label, and runs
 * the body's statements from just after it. It then takes back a break meant for this switch.
 */
using System.Collections.Generic;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// switch (value) { case ...: ... default: ... }. The case labels stay in the body among its
	/// statements; running starts after the first label whose value is identical.
	/// </summary>
	public sealed class SwitchBlock : BlockBase {
		BracketBlock MyTest;
		Block MyBody;
		int MyState;

		public SwitchBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
		}

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			switch (MyState) {
				case 0:
					if (NewSE.ElementType != ElementTypes.OpenBracket) throw Unexpected(NewSE);
					MyTest = new BracketBlock(this, BracketBlockTypes.Normal, HelpfulName, NewSE.LineNumber);
					MyState = 1;
					return MyTest;
				case 1:
					// Between the test and the body only a braced block, taken by AddBlock, is
					// allowed.
					throw Unexpected(NewSE);
			}
			return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
		}

		public override Nest AddBlock(Nest NewNest) {
			if ((MyState != 1) || !(NewNest is Block)) return base.AddBlock(NewNest);
			MyBody = (Block)NewNest;
			MyBody.Parent = this;
			MyState = 2;
			return this;
		}

		public override void FixBrackets() {
			if (MyTest != null) {
				MyTest.FixBrackets();
				MyTest.Compiled();
			}
			if (MyBody != null) MyBody.FixBrackets();
		}

		public override void Run(RunBlock RB) {
			if (MyBody == null) return;
			ScriptObject V = MyTest.Value(RB);
			RunBlock BR = new RunBlock(MyBody, RB);
			int Start = -1;
			int Default = -1;
			for (int I = 0; I < MyBody.Count; I++) {
				CaseBlock C = MyBody.Element(I) as CaseBlock;
				if (C == null) continue;
				if (C.IsDefault) {
					if (Default < 0) Default = I;
				}
				else if (Evaluate.StrictEquals(C.Value(BR), V)) {
					Start = I;
					break;
				}
			}
			if (Start < 0) Start = Default;
			// With no match and no default, nothing in the body runs.
			if (Start < 0) return;
			Evaluate.RunStatements(MyBody, BR, Start + 1);
			// A break aimed at this switch, as Flow.IsFor judges it against Label, is cleared so
			// it does not also stop an enclosing loop.
			if (RB.Flow.IsFor(Flow.FlowTypes.Break, Label)) RB.Flow.Clear();
		}

		public override string ToString(int Indent) {
			return Indents(Indent) + "switch" + ((MyTest != null) ? MyTest.ToString(0) : "") + "\r\n" + BodyText(MyBody, Indent);
		}

		public override void Dispose() {
			if (MyTest != null) MyTest.Dispose();
			if (MyBody != null) MyBody.Dispose();
			base.Dispose();
		}
	}
}
