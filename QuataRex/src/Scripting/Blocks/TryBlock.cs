/*
 * Parses try with catch, finally or both, and runs them with C# try, catch and finally. MyState
 * moves through the try body, the catch or finally word, the catch bracket, the catch body, an
 * optional finally and the finally body. Each body must be braced and arrives through AddBlock.
 * The catch name is declared in the catch block while parsing and set on each run from the caught
 * value.
 */
using System.Collections.Generic;
using SolbeRia.Languages;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// try { } catch (name) { } finally { }, with catch or finally or both.
	/// </summary>
	public sealed class TryBlock : BlockBase {
		Block MyTry;
		BracketBlock MyParameter;
		string MyCatchName;
		Block MyCatch;
		Block MyFinally;
		/// <summary>
		/// 0 try body, 1 catch or finally word, 2 catch bracket, 3 catch body, 4 optional finally,
		/// 5 finally body, 6 complete.
		/// </summary>
		int MyState;

		public TryBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
		}

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			switch (MyState) {
				case 0:
				case 3:
				case 5:
					// Where a braced body is due, any element that is not a block means the brace
					// is missing.
					throw new ErrorException(new ErrorObject(new LangText("~ErrorMissing,{"), NewSE.HelpfulName, NewSE.LineNumber, engine));
				case 1:
					// After the try body, only catch or finally may follow.
					if (NewSE.ElementType == ElementTypes.Catch) MyState = 2;
					else if (NewSE.ElementType == ElementTypes.Finally) MyState = 5;
					else throw new ErrorException(new ErrorObject(new LangText("~ErrorMissing,catch"), NewSE.HelpfulName, NewSE.LineNumber, engine));
					return this;
				case 2:
					if (NewSE.ElementType != ElementTypes.OpenBracket) throw Unexpected(NewSE);
					MyParameter = new BracketBlock(this, BracketBlockTypes.Normal, HelpfulName, NewSE.LineNumber);
					MyState = 3;
					return MyParameter;
				case 4:
					if (NewSE.ElementType == ElementTypes.Finally) {
						MyState = 5;
						return this;
					}
					break;
			}
			// State 4 without finally, and state 6, end the statement and pass the element on.
			return Parent.EndOfBlock().AddElement(NewSE, ErrorText);
		}

		public override Nest AddBlock(Nest NewNest) {
			Block B = NewNest as Block;
			if (B == null) return base.AddBlock(NewNest);
			switch (MyState) {
				case 0:
					MyTry = B;
					MyState = 1;
					break;
				case 3:
					// The catch bracket must hold exactly one name, as in catch(e).
					ScriptElement Name = (MyParameter.Count == 1) ? MyParameter.Element(0) as ScriptElement : null;
					if ((Name == null) || (Name.ElementType != ElementTypes.Text)) throw new ErrorException(new ErrorObject(new LangText("~ErrorBadVariable"), HelpfulName, MyParameter.LineNumber, engine));
					MyCatchName = Name.Value;
					MyCatch = B;
					// Declaring the name with undefined during parsing lets the catch body refer
					// to it.
					MyCatch.AddVariable(MyCatchName, engine.global.undefined, Name.LineNumber);
					MyState = 4;
					break;
				case 5:
					MyFinally = B;
					MyState = 6;
					break;
				default:
					return base.AddBlock(NewNest);
			}
			B.Parent = this;
			return this;
		}

		public override void FixBrackets() {
			if (MyTry != null) MyTry.FixBrackets();
			if (MyCatch != null) MyCatch.FixBrackets();
			if (MyFinally != null) MyFinally.FixBrackets();
		}

		/// <summary>
		/// A catchable error runs the catch block with the thrown value; the finally block runs in
		/// any case, after which a pending return, break or continue carries on.
		/// </summary>
		public override void Run(RunBlock RB) {
			try {
				if (MyTry != null) Evaluate.RunNewBlock(MyTry, new RunBlock(MyTry, RB));
			}
			catch (ErrorException Ex) when ((MyCatch != null) && Ex.CanCatch) {
				RunBlock CR = new RunBlock(MyCatch, RB);
				// A null thrown value reaches the catch body as undefined.
				CR.Set(MyCatchName, Ex.Value ?? engine.global.undefined);
				Evaluate.RunNewBlock(MyCatch, CR);
			}
			finally {
				if (MyFinally != null) {
					Flow F = RB.Flow;
					Flow.FlowTypes Type = F.FlowType;
					string Label = F.Label;
					ScriptObject Value = F.Value;
					// The pending flow is saved and cleared so the finally block runs normally,
					// and it is put back only if the finally block leaves none. For try { return 1
					// } finally { x++ } the return of 1 survives, while a return 2 inside finally
					// replaces it.
					F.Clear();
					Evaluate.RunNewBlock(MyFinally, new RunBlock(MyFinally, RB));
					if (F.FlowType == Flow.FlowTypes.Nil) F.Set(Type, Label, Value);
				}
			}
		}

		public override string ToString(int Indent) {
			string Text = Indents(Indent) + "try\r\n" + BodyText(MyTry, Indent);
			if (MyCatch != null) Text = Text + Indents(Indent) + "catch(" + MyCatchName + ")\r\n" + BodyText(MyCatch, Indent);
			if (MyFinally != null) Text = Text + Indents(Indent) + "finally\r\n" + BodyText(MyFinally, Indent);
			return Text;
		}

		public override void Dispose() {
			if (MyTry != null) MyTry.Dispose();
			if (MyParameter != null) MyParameter.Dispose();
			if (MyCatch != null) MyCatch.Dispose();
			if (MyFinally != null) MyFinally.Dispose();
			base.Dispose();
		}
	}
}
