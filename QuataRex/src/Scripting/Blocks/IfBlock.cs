/*
 * Parses and runs an if statement, with MyState stepping through the test, the then-body, an
 * optional else and the else-body. Each body is either a braced Block taken through AddBlock or a
 * Block begun with the first element of a single statement. Running evaluates the test once and
 * runs only the chosen body in a new RunBlock.
 */
using System.Collections.Generic;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// if (test) statement, with an optional else statement.
	/// </summary>
	public sealed class IfBlock : BlockBase {
		BracketBlock MyTest;
		Block MyThen;
		Block MyElse;
		/// <summary>
		/// 0 waits for the bracket, 1 for the then-body, 2 may take else, 3 waits for the
		/// else-body, 4 is complete.
		/// </summary>
		int MyState;

		public IfBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
		}

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			// A line break before a body is not the end of the statement.
			if ((NewSE.ElementType == ElementTypes.LineFeed) && ((MyState == 1) || (MyState == 3))) return this;
			switch (MyState) {
				case 0:
					if (NewSE.ElementType != ElementTypes.OpenBracket) throw Unexpected(NewSE);
					MyTest = new BracketBlock(this, BracketBlockTypes.Normal, HelpfulName, NewSE.LineNumber);
					MyState = 1;
					return MyTest;
				case 1:
					MyThen = new Block(this, true, engine, HelpfulName, NewSE.LineNumber);
					MyState = 2;
					// The element is fed into the new body, and whatever nest that returns becomes
					// the current one.
					return MyThen.AddElement(NewSE, ErrorText);
				case 2:
					if (NewSE.ElementType == ElementTypes.Else) {
						MyState = 3;
						return this;
					}
					break;
				case 3:
					MyElse = new Block(this, true, engine, HelpfulName, NewSE.LineNumber);
					MyState = 4;
					return MyElse.AddElement(NewSE, ErrorText);
			}
			// In state 2 any element other than else, and in state 4 any element, ends the
			// statement and goes on to whatever the parent's EndOfBlock returns.
			return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
		}

		public override Nest AddBlock(Nest NewNest) {
			Block B = NewNest as Block;
			if ((B != null) && (MyState == 1)) {
				MyThen = B;
				MyState = 2;
			}
			else if ((B != null) && (MyState == 3)) {
				MyElse = B;
				MyState = 4;
			}
			else return base.AddBlock(NewNest);
			B.Parent = this;
			return this;
		}

		public override void FixBrackets() {
			if (MyTest != null) {
				MyTest.FixBrackets();
				// The test is compiled only after its brackets have been fixed.
				MyTest.Compiled();
			}
			if (MyThen != null) MyThen.FixBrackets();
			if (MyElse != null) MyElse.FixBrackets();
		}

		public override void Run(RunBlock RB) {
			// A false test with no else leaves B null, so nothing runs.
			Block B = Evaluate.ToBoolean(MyTest.Value(RB)) ? MyThen : MyElse;
			if (B != null) Evaluate.RunNewBlock(B, new RunBlock(B, RB));
		}

		public override string ToString(int Indent) {
			string Text = Indents(Indent) + "if" + ((MyTest != null) ? MyTest.ToString(0) : "") + "\r\n" + BodyText(MyThen, Indent);
			if (MyElse != null) Text = Text + Indents(Indent) + "else\r\n" + BodyText(MyElse, Indent);
			return Text;
		}

		public override void Dispose() {
			if (MyTest != null) MyTest.Dispose();
			if (MyThen != null) MyThen.Dispose();
			if (MyElse != null) MyElse.Dispose();
			base.Dispose();
		}
	}
}
