/*
 * Parses a for statement step by step, then runs it. The header is read by a BracketBlock of type
 * For. The body is either a braced Block handed over through AddBlock or a Block begun with the
 * next element; once both are in, the next element ends the statement. Running makes one RunBlock
 * over MyScope and runs the header declarations in it. It then either walks an object's keys or
 * loops over test, body and step.
 */
using System.Collections.Generic;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// A for loop, either for (start; test; step) or for (name in object). Variables declared in
	/// its header belong to the loop's own scope.
	/// </summary>
	public sealed class ForBlock : BlockBase {
		Block MyScope;
		BracketBlock MyHeader;
		Block MyBody;
		/// <summary>
		/// 0 waits for the open bracket, 1 has the header and waits for the body, 2 is complete.
		/// </summary>
		int MyState;

		public ForBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyScope = new Block(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber);
		}

		/// <summary>
		/// Nests that ask this block for ParentBlock get the loop's own scope rather than the
		/// enclosing block.
		/// </summary>
		public override Block ParentBlock { get { return MyScope; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			// A line break between the header and an unbraced body is skipped, so the body may
			// start on the next line.
			if ((NewSE.ElementType == ElementTypes.LineFeed) && (MyState == 1)) return this;
			switch (MyState) {
				case 0:
					if (NewSE.ElementType != ElementTypes.OpenBracket) throw Unexpected(NewSE);
					MyHeader = new BracketBlock(this, BracketBlockTypes.For, HelpfulName, NewSE.LineNumber);
					MyState = 1;
					return MyHeader;
				case 1:
					MyBody = new Block(this, true, engine, HelpfulName, NewSE.LineNumber);
					MyState = 2;
					return MyBody.AddElement(NewSE, ErrorText);
			}
			// Once complete, any further element ends the statement and is handed to whatever the
			// parent's EndOfBlock returns.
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
			MyScope.FixBrackets();
			if (MyHeader != null) MyHeader.FixBrackets();
			if (MyBody != null) MyBody.FixBrackets();
		}

		public override void Run(RunBlock RB) {
			if (MyHeader == null) return;
			RunBlock S = new RunBlock(MyScope, RB);
			foreach (Nest D in MyHeader.Declarations) ((BlockBase)D).Run(S);
			BlockBase First = MyHeader.Section(0);
			BlockBase Second = MyHeader.Section(1);
			if (MyHeader.IsForIn) {
				ScriptObject O = Second.Value(S);
				ObjectBase OB = O as ObjectBase;
				// A value that is not an ObjectBase, or is undefined, runs the body zero times.
				if ((OB == null) || (O is UndefinedObject)) return;
				VariableDeclaration V = (MyHeader.Declarations.Count > 0) ? (VariableDeclaration)MyHeader.Declarations[0] : null;
				foreach (string Key in OB.Keys()) {
					Evaluate.CheckTimeout();
					StringObject K = new StringObject(Key, engine);
					// With a var declaration the key is set by name in the loop scope; otherwise
					// it is stored through the compiled first part.
					if (V != null) S.Set(V.VariableName, K);
					else Evaluate.Store(First.Compiled(), K, S);
					if (RunLoopBody(MyBody, S)) break;
				}
				return;
			}
			// For for (var i = 0; i < 3; i++) the first part is empty, since the declaration holds
			// i = 0. The test is then read four times, and the body and step each run three times.
			// An empty test never stops the loop on its own.
			if (First.Count > 0) First.Value(S);
			BlockBase Step = MyHeader.Section(2);
			while (true) {
				Evaluate.CheckTimeout();
				if ((Second != null) && (Second.Count > 0) && !Evaluate.ToBoolean(Second.Value(S))) break;
				if (RunLoopBody(MyBody, S)) break;
				if ((Step != null) && (Step.Count > 0)) Step.Value(S);
			}
		}

		public override string ToString(int Indent) {
			return Indents(Indent) + "for" + ((MyHeader != null) ? MyHeader.ToString(0) : "") + "\r\n" + BodyText(MyBody, Indent);
		}

		public override void Dispose() {
			if (MyHeader != null) MyHeader.Dispose();
			if (MyBody != null) MyBody.Dispose();
			MyScope.Dispose();
			base.Dispose();
		}
	}
}
