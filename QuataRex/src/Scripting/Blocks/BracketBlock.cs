using System.Collections.Generic;
using System.Text;
using SolbeRia.Languages;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// A part in round brackets: a grouping, the arguments of a call, the parameters of a
	/// function, or the header of a for loop (three parts split by semicolons, or "name in object").
	/// </summary>
	public sealed class BracketBlock : BlockBase {
		BracketBlockTypes MyType;
		List<Nest> MyDeclarations = new List<Nest>();
		List<BlockBase> MySections = new List<BlockBase>();
		Nest MyCurrent;
		bool MyForIn;

		public BracketBlock(Nest NewParent, BracketBlockTypes NewType, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
			MyType = NewType;
			if (MyType == BracketBlockTypes.For) NewSection();
		}

		public BracketBlockTypes BracketBlockType { get { return MyType; } }

		/// <summary>
		/// For a for header: the "var" declarations of its first part.
		/// </summary>
		public List<Nest> Declarations { get { return MyDeclarations; } }

		public bool IsForIn { get { return MyForIn; } }

		/// <summary>
		/// For a for header: part Index as an expression, or null when it is missing.
		/// </summary>
		public BlockBase Section(int Index) {
			return (Index < MySections.Count) ? MySections[Index] : null;
		}

		void NewSection() {
			BlockBase S = new BlockBase(this, engine, HelpfulName, LineNumber);
			MySections.Add(S);
			MyCurrent = S;
		}

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			if (MyType != BracketBlockTypes.For) {
				if (NewSE.ElementType == ElementTypes.CloseBracket) return Parent;
				if (NewSE.ElementType == ElementTypes.EndOfLine) throw new ErrorException(new ErrorObject(new LangText("~ErrorUnexpectedInBracket,;"), NewSE.HelpfulName, NewSE.LineNumber, engine));
				return base.AddElement(NewSE, ErrorText);
			}
			VariableDeclaration V = MyCurrent as VariableDeclaration;
			if (V != null) {
				if ((NewSE.ElementType == ElementTypes.In) && (MySections.Count == 1) && (V.Position == 1)) {
					MyForIn = true;
					NewSection();
					return this;
				}
				Nest R = V.AddElement(NewSE, ErrorText);
				// The declaration ended through EndOfBlock, which has moved on to the next part.
				if (R != this) MyCurrent = R;
				return this;
			}
			if (MyCurrent == MySections[MySections.Count - 1]) {
				switch (NewSE.ElementType) {
					case ElementTypes.Variable:
						if ((MySections.Count == 1) && (MyCurrent is BlockBase) && (((BlockBase)MyCurrent).Count == 0)) {
							VariableDeclaration D = new VariableDeclaration(this, HelpfulName, NewSE.LineNumber);
							MyDeclarations.Add(D);
							MyCurrent = D;
							return this;
						}
						break;
					case ElementTypes.EndOfLine:
						if (MyForIn || (MySections.Count >= 3)) throw Unexpected(NewSE);
						EndOfBlock();
						return this;
					case ElementTypes.CloseBracket:
						if (!MyForIn && (MySections.Count != 3)) throw new ErrorException(new ErrorObject(new LangText("~ErrorMissing,;"), NewSE.HelpfulName, NewSE.LineNumber, engine));
						return Parent;
					case ElementTypes.In:
						if ((MySections.Count == 1) && !MyForIn) {
							MyForIn = true;
							NewSection();
							return this;
						}
						break;
				}
			}
			MyCurrent = MyCurrent.AddElement(NewSE, ErrorText);
			return this;
		}

		/// <summary>
		/// In a for header, a part has ended: the next one starts.
		/// </summary>
		public override Nest EndOfBlock() {
			if (MyType == BracketBlockTypes.For) NewSection();
			return this;
		}

		public override Nest AddBlock(Nest NewNest) {
			if (MyType != BracketBlockTypes.For) return base.AddBlock(NewNest);
			if (NewNest is VariableDeclaration) {
				// "var a = 1, b = 2": the declaration after a comma.
				NewNest.Parent = this;
				MyDeclarations.Add(NewNest);
				MyCurrent = NewNest;
				return NewNest;
			}
			MyCurrent = MyCurrent.AddBlock(NewNest);
			return this;
		}

		public override void FixBrackets() {
			foreach (Nest D in MyDeclarations) D.FixBrackets();
			foreach (BlockBase S in MySections) S.FixBrackets();
			base.FixBrackets();
		}

		public override string ToString(int Indent) {
			if (MyType != BracketBlockTypes.For) return "(" + (base.ToString(0) ?? "") + ")";
			StringBuilder Sb = new StringBuilder("(");
			for (int I = 0; I < MyDeclarations.Count; I++) {
				if (I == 0) Sb.Append("var ");
				else Sb.Append(",");
				string D = MyDeclarations[I].ToString(0);
				Sb.Append(D.StartsWith("var ") ? D.Substring(4) : D);
			}
			for (int I = 0; I < MySections.Count; I++) {
				if (I > 0) Sb.Append(MyForIn ? " in " : ";");
				Sb.Append(MySections[I].ToString(0) ?? "");
			}
			return Sb.Append(")").ToString();
		}

		public override void Dispose() {
			foreach (Nest D in MyDeclarations) D.Dispose();
			foreach (BlockBase S in MySections) S.Dispose();
			base.Dispose();
		}
	}
}
