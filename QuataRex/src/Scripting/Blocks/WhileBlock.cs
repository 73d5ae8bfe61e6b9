/*
 * Parses and runs while and do-while loops, with MyState tracking a different order of parts for
 * each. A while loop takes the test then the body; a do loop takes the body, then the while word,
 * then the test. A body is a braced Block taken through AddBlock or a Block begun with the first
 * element of a statement. Running loops until the test is false or RunLoopBody returns true,
 * checking the timeout on each pass.
 */
using System.Collections.Generic;
using SolbeRia.Languages;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// while (test) statement, or do statement while (test); the do form runs its body first.
	/// </summary>
	public sealed class WhileBlock : BlockBase {
		bool MyIsDo;
		BracketBlock MyTest;
		Block MyBody;
		/// <summary>
		/// While form: 0 test, 1 body, 2 complete. Do form: 0 body, 1 while word, 2 test, 3
		/// complete.
		/// </summary>
		int MyState;

		public WhileBlock(Nest NewParent, bool NewIsDo, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyIsDo = NewIsDo;
		}

		public bool IsDo { get { return MyIsDo; } }

		Nest StartTest(ScriptElement NewSE) {
			if (NewSE.ElementType != ElementTypes.OpenBracket) throw Unexpected(NewSE);
			MyTest = new BracketBlock(this, BracketBlockTypes.Normal, HelpfulName, NewSE.LineNumber);
			return MyTest;
		}

		Nest StartBody(ScriptElement NewSE, List<string> ErrorText) {
			MyBody = new Block(this, true, engine, HelpfulName, NewSE.LineNumber);
			return MyBody.AddElement(NewSE, ErrorText);
		}

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			// A line break is skipped only where a body is awaited.
			if ((NewSE.ElementType == ElementTypes.LineFeed) && (MyState == (MyIsDo ? 0 : 1))) return this;
			if (!MyIsDo) {
				switch (MyState) {
					case 0:
						MyState = 1;
						return StartTest(NewSE);
					case 1:
						MyState = 2;
						return StartBody(NewSE, ErrorText);
				}
				// A complete while loop ends the statement and passes the element on.
				return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
			}
			switch (MyState) {
				case 0:
					MyState = 1;
					return StartBody(NewSE, ErrorText);
				case 1:
					// Ends of line and line breaks between the do body and the while word are
					// skipped.
					if ((NewSE.ElementType == ElementTypes.EndOfLine) || (NewSE.ElementType == ElementTypes.LineFeed)) return this;
					if (NewSE.ElementType != ElementTypes.While) throw new ErrorException(new ErrorObject(new LangText("~ErrorMissing,while"), NewSE.HelpfulName, NewSE.LineNumber, engine));
					MyState = 2;
					return this;
				case 2:
					MyState = 3;
					return StartTest(NewSE);
			}
			// After the test of a do form, a semicolon or line break ends the statement; any other
			// element ends it and is passed on.
			if ((NewSE.ElementType == ElementTypes.EndOfLine) || (NewSE.ElementType == ElementTypes.LineFeed)) return Parent.EndOfBlock();
			return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
		}

		public override Nest AddBlock(Nest NewNest) {
			Block B = NewNest as Block;
			// A braced body is taken only while one is awaited.
			if ((B == null) || (MyState != (MyIsDo ? 0 : 1))) return base.AddBlock(NewNest);
			MyBody = B;
			MyBody.Parent = this;
			MyState = MyIsDo ? 1 : 2;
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
			while (true) {
				Evaluate.CheckTimeout();
				if (!MyIsDo && !Evaluate.ToBoolean(MyTest.Value(RB))) break;
				if (RunLoopBody(MyBody, RB)) break;
				// The do form tests after the body, so do { } while (false) runs its body once.
				if (MyIsDo && !Evaluate.ToBoolean(MyTest.Value(RB))) break;
			}
		}

		public override string ToString(int Indent) {
			string Test = (MyTest != null) ? MyTest.ToString(0) : "";
			if (MyIsDo) return Indents(Indent) + "do\r\n" + BodyText(MyBody, Indent) + Indents(Indent) + "while" + Test + ";\r\n";
			return Indents(Indent) + "while" + Test + "\r\n" + BodyText(MyBody, Indent);
		}

		public override void Dispose() {
			if (MyTest != null) MyTest.Dispose();
			if (MyBody != null) MyBody.Dispose();
			base.Dispose();
		}
	}
}
