/*
 * Parses an object literal key by key and builds a new object each time it is evaluated. MyState
 * cycles through key, colon and value. Each value is its own BlockBase, and MyCurrent follows
 * whatever nest that value's parsing returns, so elements deep inside a value still arrive here
 * first. Keys and values sit in two parallel lists matched by index.
 */
using System.Collections.Generic;
using System.Text;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.Blocks {

	/// <summary>
	/// An object literal, { name: value, ... }. It stays the current block while its values are
	/// parsed and passes their elements on.
	/// </summary>
	public sealed class ObjectBlock : BlockBase {
		List<string> MyKeys = new List<string>();
		List<BlockBase> MyValues = new List<BlockBase>();
		Nest MyCurrent;
		/// <summary>
		/// 0 waits for a key or the closing brace, 1 for the colon, 2 is inside a value.
		/// </summary>
		int MyState;

		public ObjectBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName, NewLineNumber) {
		}

		public override bool CanEnd { get { return true; } }

		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText) {
			if (NewSE.ElementType == ElementTypes.LineFeed) return this;
			switch (MyState) {
				case 0:
					// Closing here allows both {} and a trailing comma, as in {a: 1,}.
					if (NewSE.ElementType == ElementTypes.CloseBlock) return Parent;
					// A key may be a name, a string or a number, and its Value text is kept as the
					// key.
					if ((NewSE.ElementType != ElementTypes.Text) && (NewSE.ElementType != ElementTypes.String) && (NewSE.ElementType != ElementTypes.Number)) throw Unexpected(NewSE);
					MyKeys.Add(NewSE.Value);
					MyState = 1;
					return this;
				case 1:
					if (NewSE.ElementType != ElementTypes.Colon) throw Unexpected(NewSE);
					BlockBase Value = new BlockBase(this, engine, HelpfulName, NewSE.LineNumber);
					MyValues.Add(Value);
					MyCurrent = Value;
					MyState = 2;
					return this;
			}
			// A comma or closing brace ends a value only when parsing is at the value's own level.
			// In {a: f(1, 2)}, MyCurrent is the call's bracket at the inner comma, so that comma
			// goes to the bracket.
			if (MyCurrent == MyValues[MyValues.Count - 1]) {
				if (NewSE.ElementType == ElementTypes.Comma) {
					MyState = 0;
					return this;
				}
				if (NewSE.ElementType == ElementTypes.CloseBlock) return Parent;
			}
			MyCurrent = MyCurrent.AddElement(NewSE, ErrorText);
			return this;
		}

		public override Nest AddBlock(Nest NewNest) {
			if (MyState != 2) return base.AddBlock(NewNest);
			MyCurrent = MyCurrent.AddBlock(NewNest);
			return this;
		}

		public override void FixBrackets() {
			foreach (BlockBase V in MyValues) V.FixBrackets();
		}

		public override ScriptObject Value(RunBlock RB) {
			ScriptObjectObject O = new ScriptObjectObject(engine);
			// Values are evaluated in key order on every call.
			for (int I = 0; I < MyValues.Count; I++) O.setSubValue(MyKeys[I], RB, MyValues[I].Value(RB));
			return O;
		}

		public override string ToString(int Indent) {
			StringBuilder Sb = new StringBuilder("{");
			for (int I = 0; I < MyKeys.Count; I++) {
				if (I > 0) Sb.Append(", ");
				Sb.Append(MyKeys[I]).Append(": ");
				// A key is stored before its value starts, so the value may still be missing here.
				if (I < MyValues.Count) Sb.Append(MyValues[I].ToString(0));
			}
			return Sb.Append("}").ToString();
		}

		public override void Dispose() {
			foreach (BlockBase V in MyValues) V.Dispose();
			base.Dispose();
		}
	}
}
