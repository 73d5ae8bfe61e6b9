using System.Collections.Generic;
using System.Text;
using SolbeRia.Languages;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// A node of a parsed script holding a list of elements: tokens and nested blocks. A Block
	/// holds statements; the other kinds hold an expression or the parts of a statement. Each
	/// element added returns the block the next element goes to.
	/// </summary>
	public class BlockBase : Nest {
		protected List<object> MyElements = new List<object>();
		Nest MyParent;
		Engine MyEngine;
		string MyHelpfulName;
		int MyLineNumber;
		int MyPosition;
		string MyLabel;
		Expression MyExpression;
		bool MyCompiled;

		public BlockBase(Nest NewParent, Engine NewEngine, string NewHelpfulName, int NewLineNumber) {
			MyParent = NewParent;
			MyEngine = NewEngine;
			MyHelpfulName = NewHelpfulName;
			MyLineNumber = NewLineNumber;
		}

		public Engine engine { get { return MyEngine; } }

		public Nest Parent {
			get { return MyParent; }
			set { MyParent = value; }
		}

		/// <summary>
		/// The nearest enclosing Block, where names declared here are kept.
		/// </summary>
		public virtual Block ParentBlock {
			get {
				if (MyParent == null) return null;
				return (MyParent as Block) ?? MyParent.ParentBlock;
			}
		}

		public string HelpfulName { get { return MyHelpfulName; } }
		public int LineNumber { get { return MyLineNumber; } }

		public int Position {
			get { return MyPosition; }
			set { MyPosition = value; }
		}

		public string Label {
			get { return MyLabel; }
			set { MyLabel = value; }
		}

		public int Count { get { return MyElements.Count; } }

		public object Element(int Index) {
			return MyElements[Index];
		}

		internal IList<object> Elements { get { return MyElements; } }

		/// <summary>
		/// True when the block is complete once added (a braced block or an object literal, whose
		/// contents the parser feeds to it directly), so the block it was added to stays current.
		/// </summary>
		public virtual bool CanEnd { get { return this is Block; } }

		protected ErrorException Unexpected(ScriptElement SE) {
			return new ErrorException(new ErrorObject(new LangText("~ErrorUnexpected," + SE.Value), SE.HelpfulName, SE.LineNumber, MyEngine));
		}

		protected static string Indents(int Indent) {
			return new string('\t', (Indent > 0) ? Indent : 0);
		}

		public virtual Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			// A statement made by the engine's root (which has no script name) takes its element's.
			if ((MyHelpfulName == null) && !(this is Block)) MyHelpfulName = NewSE.HelpfulName;
			if (this is Block) return AddStatement(NewSE, ErrorText);
			return AddToExpression(NewSE, ErrorText);
		}

		Nest AddStatement(ScriptElement SE, List<string> ErrorText) {
			int L = SE.LineNumber;
			switch (SE.ElementType) {
				case ElementTypes.EndOfLine:
				case ElementTypes.LineFeed:
					return EndOfBlock();
				case ElementTypes.Variable: return AddBlock(new VariableDeclaration(this, SE.HelpfulName, L));
				case ElementTypes.If: return AddBlock(new IfBlock(this, SE.HelpfulName, L));
				case ElementTypes.For: return AddBlock(new ForBlock(this, SE.HelpfulName, L));
				case ElementTypes.While: return AddBlock(new WhileBlock(this, false, SE.HelpfulName, L));
				case ElementTypes.Do: return AddBlock(new WhileBlock(this, true, SE.HelpfulName, L));
				case ElementTypes.Switch: return AddBlock(new SwitchBlock(this, SE.HelpfulName, L));
				case ElementTypes.Try: return AddBlock(new TryBlock(this, SE.HelpfulName, L));
				case ElementTypes.Return:
				case ElementTypes.Throw:
					return AddBlock(new ReturnBlock(this, SE.ElementType, SE.HelpfulName, L));
				case ElementTypes.Break:
				case ElementTypes.Continue:
					return AddBlock(new JumpBlock(this, SE.ElementType, SE.HelpfulName, L));
				case ElementTypes.Function:
					// A declaration is kept as a named function of the enclosing block, not as a statement.
					return new FunctionBlock(this, true, SE.HelpfulName, L);
				case ElementTypes.Case:
				case ElementTypes.DefaultCase:
					if (Parent is SwitchBlock) return AddBlock(new CaseBlock(this, SE.ElementType == ElementTypes.DefaultCase, SE.HelpfulName, L));
					throw Unexpected(SE);
				case ElementTypes.Else: case ElementTypes.Catch: case ElementTypes.Finally: case ElementTypes.Colon:
				case ElementTypes.CloseBracket: case ElementTypes.CloseArray: case ElementTypes.CloseBlock: case ElementTypes.Comma:
				case ElementTypes.With: case ElementTypes.Dot: case ElementTypes.In: case ElementTypes.InstanceOf:
				case ElementTypes.SetVariable: case ElementTypes.SetOperator:
					throw Unexpected(SE);
			}
			return AddBlock(new UnknownBlock(this, SE.HelpfulName, L)).AddElement(SE, ErrorText);
		}

		/// <summary>
		/// True when the last element ends a value, so a following "(" calls it.
		/// </summary>
		protected bool LastIsOperand() {
			if (MyElements.Count == 0) return false;
			object Last = MyElements[MyElements.Count - 1];
			ScriptElement SE = Last as ScriptElement;
			if (SE == null) return true;
			return Parse.EndsOperand(SE.ElementType) && (SE.ElementType != ElementTypes.Increment) && (SE.ElementType != ElementTypes.Decrement);
		}

		Nest AddToExpression(ScriptElement SE, List<string> ErrorText) {
			switch (SE.ElementType) {
				case ElementTypes.OpenBracket: {
					BracketBlock B = new BracketBlock(this, LastIsOperand() ? BracketBlockTypes.FunctionCall : BracketBlockTypes.Normal, SE.HelpfulName, SE.LineNumber);
					Append(B);
					return B;
				}
				case ElementTypes.OpenArray: {
					ArrayBlock A = new ArrayBlock(this, SE.HelpfulName, SE.LineNumber);
					Append(A);
					return A;
				}
				case ElementTypes.Function: {
					FunctionBlock F = new FunctionBlock(this, false, SE.HelpfulName, SE.LineNumber);
					Append(F);
					return F;
				}
				case ElementTypes.CloseArray:
					if (this is ArrayBlock) return Parent;
					throw Unexpected(SE);
				case ElementTypes.CloseBracket: case ElementTypes.CloseBlock: case ElementTypes.EndOfLine: case ElementTypes.LineFeed:
				case ElementTypes.Variable: case ElementTypes.If: case ElementTypes.Else: case ElementTypes.For: case ElementTypes.While:
				case ElementTypes.Do: case ElementTypes.Switch: case ElementTypes.Case: case ElementTypes.DefaultCase: case ElementTypes.Try:
				case ElementTypes.Catch: case ElementTypes.Finally: case ElementTypes.Return: case ElementTypes.Throw:
				case ElementTypes.Break: case ElementTypes.Continue: case ElementTypes.With:
					throw Unexpected(SE);
			}
			Append(SE);
			return this;
		}

		void Append(object Item) {
			lock (this) {
				MyElements.Add(Item);
				MyCompiled = false;
			}
		}

		/// <summary>
		/// Adds a nested block. A label statement just before it gives it its label.
		/// </summary>
		public virtual Nest AddBlock(Nest NewNest) {
			if ((MyElements.Count == 0) || (MyElements[MyElements.Count - 1] != NewNest)) {
				UnknownBlock Before = (MyElements.Count > 0) ? MyElements[MyElements.Count - 1] as UnknownBlock : null;
				if ((Before != null) && Before.IsLabel && (NewNest.Label == null)) NewNest.Label = Before.LabelName;
				NewNest.Parent = this;
				Append(NewNest);
			}
			return NewNest.CanEnd ? (Nest)this : NewNest;
		}

		/// <summary>
		/// Drops the elements from Index on (the statements of a script that failed to parse).
		/// </summary>
		internal void RemoveFrom(int Index) {
			List<object> Removed;
			lock (this) {
				if (Index >= MyElements.Count) return;
				Removed = MyElements.GetRange(Index, MyElements.Count - Index);
				MyElements.RemoveRange(Index, MyElements.Count - Index);
				MyCompiled = false;
			}
			foreach (object Item in Removed) {
				Nest N = Item as Nest;
				if (N != null) N.Dispose();
			}
		}

		public virtual Nest EndOfBlock() {
			return this;
		}

		/// <summary>
		/// True for blocks whose elements form one expression of their own (not the parts of a
		/// larger one), compiled when parsing ends so that mistakes are found then.
		/// </summary>
		protected virtual bool IsExpression { get { return GetType() == typeof(BlockBase); } }

		public virtual void FixBrackets() {
			List<object> Items;
			lock (this) {
				Items = new List<object>(MyElements);
			}
			foreach (object Item in Items) {
				Nest N = Item as Nest;
				if (N != null) N.FixBrackets();
			}
			if (IsExpression) Compiled();
		}

		/// <summary>
		/// The elements compiled as one expression (null when there are none), compiled once.
		/// </summary>
		internal Expression Compiled() {
			lock (this) {
				if (!MyCompiled) {
					MyExpression = ExpressionCompiler.Compile(MyElements, this);
					MyCompiled = true;
				}
				return MyExpression;
			}
		}

		/// <summary>
		/// The value of the elements as an expression.
		/// </summary>
		public virtual ScriptObject Value(RunBlock RB) {
			Expression X = Compiled();
			return (X == null) ? RB.engine.global.undefined : Evaluate.Eval(X, RB);
		}

		/// <summary>
		/// Runs the block as a statement: a nested block in its own run state, a declaration by
		/// setting its variable, anything else by evaluating it.
		/// </summary>
		public virtual void Run(RunBlock RB) {
			Block B = this as Block;
			if (B != null) {
				Evaluate.RunNewBlock(B, new RunBlock(B, RB));
				return;
			}
			VariableDeclaration V = this as VariableDeclaration;
			if (V != null) {
				BlockBase Initial = (BlockBase)V.InitialValue;
				if (Initial.Count > 0) RB.Set(V.VariableName, Initial.Value(RB));
				else if (!RB.HasValue(V.VariableName)) RB.Set(V.VariableName, MyEngine.global.undefined);
				return;
			}
			Value(RB);
		}

		/// <summary>
		/// Runs a loop body once. Returns true when the loop must stop: a break for it, or a
		/// return or a break or continue for an outer statement.
		/// </summary>
		protected bool RunLoopBody(Block Body, RunBlock RB) {
			if (Body != null) Evaluate.RunNewBlock(Body, new RunBlock(Body, RB));
			Flow F = RB.Flow;
			if (F.IsFor(Flow.FlowTypes.Break, Label)) {
				F.Clear();
				return true;
			}
			if (F.IsFor(Flow.FlowTypes.Continue, Label)) {
				F.Clear();
				return false;
			}
			return F.FlowType != Flow.FlowTypes.Nil;
		}

		/// <summary>
		/// A statement body: braced blocks with their braces, single statements indented.
		/// </summary>
		protected static string BodyText(Block Body, int Indent) {
			if (Body == null) return "";
			if (Body.SingleLine) return Body.ToString(Indent + 1) ?? "";
			return Indents(Indent) + "{\r\n" + (Body.ToString(Indent + 1) ?? "") + Indents(Indent) + "}\r\n";
		}

		public override string ToString() {
			return ToString(0);
		}

		/// <summary>
		/// Statements one per line for a Block; otherwise the expression as written. Null when
		/// empty.
		/// </summary>
		public virtual string ToString(int Indent) {
			if (MyElements.Count == 0) return null;
			StringBuilder Sb = new StringBuilder();
			if (this is Block) {
				foreach (object Item in MyElements) {
					Nest N = Item as Nest;
					if (N != null) Sb.Append(N.ToString(Indent));
				}
				return Sb.ToString();
			}
			object Previous = null;
			foreach (object Item in MyElements) {
				ScriptElement SE = Item as ScriptElement;
				bool Tight = (Previous == null) || ((SE != null) && ((SE.ElementType == ElementTypes.Dot) || (SE.ElementType == ElementTypes.Comma)))
					|| ((Previous is ScriptElement) && (((ScriptElement)Previous).ElementType == ElementTypes.Dot))
					|| (((Item is BracketBlock) || (Item is ArrayBlock)) && !(Previous is ScriptElement && !Parse.EndsOperand(((ScriptElement)Previous).ElementType)));
				if (!Tight) Sb.Append(' ');
				Sb.Append((SE != null) ? SE.ToString() : ((Nest)Item).ToString(0));
				Previous = Item;
			}
			return Sb.ToString();
		}

		public virtual void Dispose() {
			List<object> Items;
			lock (this) {
				Items = new List<object>(MyElements);
				MyElements.Clear();
				MyCompiled = false;
				MyExpression = null;
			}
			foreach (object Item in Items) {
				Nest N = Item as Nest;
				if (N != null) N.Dispose();
			}
		}
	}
}
