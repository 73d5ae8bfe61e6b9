using System.Collections.Generic;
using System.Text;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// function name(parameters) { body }: a declaration, kept as a named function of the
	/// enclosing block, or an expression giving a new function each time it is evaluated.
	/// </summary>
	public sealed class FunctionBlock : BlockBase {
		bool MyIsDeclaration;
		string MyName;
		BracketBlock MyParameters;
		Block MyBody;
		FunctionObject MyTemplate;

		public FunctionBlock(Nest NewParent, bool NewIsDeclaration, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyIsDeclaration = NewIsDeclaration;
		}

		public string Name { get { return MyName; } }
		public FunctionObject Function { get { return MyTemplate; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			if (MyParameters == null) {
				if ((NewSE.ElementType == ElementTypes.Text) && (MyName == null)) {
					MyName = NewSE.Value;
					return this;
				}
				if ((NewSE.ElementType == ElementTypes.OpenBracket) && (!MyIsDeclaration || (MyName != null))) {
					MyParameters = new BracketBlock(this, BracketBlockTypes.Function, HelpfulName, NewSE.LineNumber);
					return MyParameters;
				}
			}
			throw Unexpected(NewSE);
		}

		/// <summary>
		/// The body ends the function: its parameters are read and the function made (and, for a
		/// declaration, added to the enclosing block).
		/// </summary>
		public override Nest AddBlock(Nest NewNest) {
			Block B = NewNest as Block;
			if ((B == null) || (MyParameters == null) || (MyBody != null)) return base.AddBlock(NewNest);
			List<string> Names = new List<string>();
			for (int I = 0; I < MyParameters.Count; I++) {
				ScriptElement SE = MyParameters.Element(I) as ScriptElement;
				bool Wanted = (I % 2 == 0) ? ((SE != null) && (SE.ElementType == ElementTypes.Text)) : ((SE != null) && (SE.ElementType == ElementTypes.Comma));
				if (!Wanted) {
					if (SE != null) throw Unexpected(SE);
					throw new Objects.Errors.ErrorException(new Objects.Errors.ErrorObject(new SolbeRia.Languages.LangText("~ErrorBadVariable"), HelpfulName, LineNumber, engine));
				}
				if (I % 2 == 0) Names.Add(SE.Value);
			}
			MyBody = B;
			MyBody.Parent = this;
			MyTemplate = new FunctionObject(engine, HelpfulName, LineNumber);
			MyTemplate.Name = MyName;
			MyTemplate.Parameters.AddRange(Names);
			MyTemplate.SetBody(MyBody);
			if (MyIsDeclaration) ParentBlock.AddVariable(MyName, MyTemplate, LineNumber);
			return Parent;
		}

		public override void FixBrackets() {
			if (MyBody != null) MyBody.FixBrackets();
		}

		/// <summary>
		/// A new function closing over the current run.
		/// </summary>
		public override ScriptObject Value(RunBlock RB) {
			return MyTemplate.Bind(RB);
		}

		public override string ToString(int Indent) {
			StringBuilder Sb = new StringBuilder("function ");
			if (MyName != null) Sb.Append(MyName);
			Sb.Append((MyParameters != null) ? MyParameters.ToString(0) : "()");
			Sb.Append("\r\n").Append(Indents(Indent)).Append("{\r\n");
			if (MyBody != null) Sb.Append(MyBody.ToString(Indent + 1));
			return Sb.Append(Indents(Indent)).Append("}").ToString();
		}

		public override void Dispose() {
			if (MyParameters != null) MyParameters.Dispose();
			if (MyBody != null) MyBody.Dispose();
			base.Dispose();
		}
	}
}
