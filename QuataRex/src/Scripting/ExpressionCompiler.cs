/*
 * Turns a flat list of tokens and nested blocks into an Expression tree by recursive descent, one
 * method per precedence tier: Comma calls Assign, then Conditional, then Binary, which climbs the
 * MyLevels table down to Unary, CallMember and Primary. Each instance walks one list with a
 * cursor, MyPosition, that Peek reads and Next advances. A nested bracket or array block is
 * compiled by a fresh instance over its own elements, with that block as owner for error
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SolbeRia.Languages;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting {

	/// <summary>
	/// Compiles the elements of an expression block (tokens and nested blocks) into an
	/// Expression tree, by operator precedence.
	/// </summary>
	internal sealed class ExpressionCompiler {
		IList<object> MyItems;
		int MyPosition;
		Engine MyEngine;
		BlockBase MyOwner;

		ExpressionCompiler(IList<object> NewItems, BlockBase NewOwner) {
			MyItems = NewItems;
			MyOwner = NewOwner;
			MyEngine = NewOwner.engine;
		}

		/// <summary>
		/// The whole list as one expression (commas allowed); null for an empty list.
		/// </summary>
		public static Expression Compile(IList<object> Items, BlockBase Owner) {
			if (Items.Count == 0) return null;
			ExpressionCompiler C = new ExpressionCompiler(Items, Owner);
			Expression Result = C.Comma();
			// Leftover items mean parsing stopped early, as in "a b": Primary takes a, nothing
			// joins b to it, and b is reported.
			if (C.MyPosition < Items.Count) throw C.Unexpected(Items[C.MyPosition]);
			return Result;
		}

		/// <summary>
		/// The list split at its commas, each part one expression; an empty part is undefined
		/// when Holes is set and an error otherwise. A trailing comma is ignored.
		/// </summary>
		public static List<Expression> CompileList(IList<object> Items, BlockBase Owner, bool Holes) {
			List<Expression> Result = new List<Expression>();
			List<object> Part = new List<object>();
			// The loop runs one step past the end so the last part is closed as if a comma
			// followed it.
			for (int I = 0; I <= Items.Count; I++) {
				ScriptElement SE = (I < Items.Count) ? Items[I] as ScriptElement : null;
				if ((I < Items.Count) && ((SE == null) || (SE.ElementType != ElementTypes.Comma))) {
					Part.Add(Items[I]);
					continue;
				}
				// At the end an empty part is dropped when a comma came before it or the list was
				// empty, so "a," gives one item and "," gives a single hole, not two.
				if ((I == Items.Count) && (Part.Count == 0) && ((Result.Count > 0) || (Items.Count == 0))) break;
				if (Part.Count == 0) {
					if (!Holes) throw new ExpressionCompiler(Items, Owner).Unexpected(Items[Math.Min(I, Items.Count - 1)]);
					Expression U = new Expression(ExpressionTypes.Constant);
					U.Constant = Owner.engine.global.undefined;
					Result.Add(U);
				}
				else {
					ExpressionCompiler C = new ExpressionCompiler(Part, Owner);
					Expression E = C.Assign();
					if (C.MyPosition < Part.Count) throw C.Unexpected(Part[C.MyPosition]);
					Result.Add(E);
				}
				Part = new List<object>();
			}
			return Result;
		}

		/// <summary>
		/// A token reports its own text and line; a nested block reports its text cut to 20
		/// characters plus "..." and its line, with the owner's name and line as fallback.
		/// </summary>
		ErrorException Unexpected(object Item) {
			ScriptElement SE = Item as ScriptElement;
			if (SE != null) return new ErrorException(new ErrorObject(new LangText("~ErrorUnexpected," + SE.Value), SE.HelpfulName, SE.LineNumber, MyEngine));
			Nest N = Item as Nest;
			string Text = (N != null) ? N.ToString(0) : "";
			if ((Text != null) && (Text.Length > 20)) Text = Text.Substring(0, 20) + "...";
			return new ErrorException(new ErrorObject(new LangText("~ErrorUnexpected," + Text), MyOwner.HelpfulName, (N != null) ? N.LineNumber : MyOwner.LineNumber, MyEngine));
		}

		ErrorException Missing() {
			return new ErrorException(new ErrorObject(new LangText("~ErrorUnexpectedEnd"), MyOwner.HelpfulName, MyOwner.LineNumber, MyEngine));
		}

		object Peek() {
			return (MyPosition < MyItems.Count) ? MyItems[MyPosition] : null;
		}

		/// <summary>
		/// Nested blocks and the end of the list both read as Unknown, which matches no operator,
		/// so every operator loop stops there.
		/// </summary>
		ElementTypes PeekType() {
			ScriptElement SE = Peek() as ScriptElement;
			return (SE != null) ? SE.ElementType : ElementTypes.Unknown;
		}

		object Next() {
			if (MyPosition >= MyItems.Count) throw Missing();
			return MyItems[MyPosition++];
		}

		Expression Comma() {
			Expression First = Assign();
			if (PeekType() != ElementTypes.Comma) return First;
			Expression Result = new Expression(ExpressionTypes.Comma);
			Result.Items = new List<Expression> {First};
			while (PeekType() == ElementTypes.Comma) {
				Next();
				Result.Items.Add(Assign());
			}
			return Result;
		}

		Expression Assign() {
			Expression Left = Conditional();
			ElementTypes T = PeekType();
			if ((T != ElementTypes.SetVariable) && (T != ElementTypes.SetOperator)) return Left;
			ScriptElement Op = (ScriptElement)Next();
			// Only a name, member or index can be assigned; "1 = x" is reported at the operator.
			if ((Left.Type != ExpressionTypes.Name) && (Left.Type != ExpressionTypes.Member) && (Left.Type != ExpressionTypes.Index)) throw Unexpected(Op);
			Expression Result = new Expression(ExpressionTypes.Assign);
			Result.Operator = (T == ElementTypes.SetVariable) ? ElementTypes.SetVariable : Op.Operator;
			Result.A = Left;
			// Recursing into Assign for the right side makes assignment right-associative: a = b =
			// c becomes a = (b = c).
			Result.B = Assign();
			return Result;
		}

		Expression Conditional() {
			Expression Test = Binary(0);
			if (PeekType() != ElementTypes.Conditional) return Test;
			Next();
			Expression Result = new Expression(ExpressionTypes.Conditional);
			Result.A = Test;
			// Both branches are parsed from Assign, so a branch may hold an assignment, and a ? b
			// : c ? d : e groups to the right.
			Result.B = Assign();
			if (PeekType() != ElementTypes.Colon) throw (Peek() == null) ? Missing() : Unexpected(Peek());
			Next();
			Result.C = Assign();
			return Result;
		}

		/// <summary>
		/// Tiers from loosest to tightest binding; each tier parses its operands at the next one,
		/// and the first two tiers become Logical nodes rather than Binary.
		/// </summary>
		static readonly ElementTypes[][] MyLevels = {
			new ElementTypes[] {ElementTypes.CompareLogicalOr},
			new ElementTypes[] {ElementTypes.CompareLogicalAnd},
			new ElementTypes[] {ElementTypes.CompareBitwiseOr},
			new ElementTypes[] {ElementTypes.Xor},
			new ElementTypes[] {ElementTypes.CompareBitwiseAnd},
			new ElementTypes[] {ElementTypes.CompareEquals, ElementTypes.CompareNotEquals, ElementTypes.Identity, ElementTypes.NonIdentity},
			new ElementTypes[] {ElementTypes.CompareLessThan, ElementTypes.CompareMoreThan, ElementTypes.CompareLessThanEquals, ElementTypes.CompareMoreThanEquals, ElementTypes.In, ElementTypes.InstanceOf},
			new ElementTypes[] {ElementTypes.LeftShift, ElementTypes.RightShift, ElementTypes.RightShiftUnsigned},
			new ElementTypes[] {ElementTypes.Plus, ElementTypes.Minus},
			new ElementTypes[] {ElementTypes.Times, ElementTypes.Divide, ElementTypes.Modulus}
		};

		/// <summary>
		/// Left-associative within a tier: 1 - 2 - 3 loops twice to build (1 - 2) - 3, while in a +
		/// b * c the right operand of + is parsed at the tighter tier, which takes b * c first.
		/// </summary>
		Expression Binary(int Level) {
			if (Level >= MyLevels.Length) return Unary();
			Expression Left = Binary(Level + 1);
			while (Array.IndexOf(MyLevels[Level], PeekType()) >= 0) {
				ScriptElement Op = (ScriptElement)Next();
				Expression Result = new Expression((Level < 2) ? ExpressionTypes.Logical : ExpressionTypes.Binary);
				Result.Operator = Op.ElementType;
				Result.A = Left;
				Result.B = Binary(Level + 1);
				Left = Result;
			}
			return Left;
		}

		Expression Unary() {
			ElementTypes T = PeekType();
			switch (T) {
				// Prefix operators nest to the right, so - - x is Unary(-, Unary(-, x)); a leading
				// ++ or -- is stored as its prefix form.
				case ElementTypes.Minus: case ElementTypes.Plus: case ElementTypes.LogicalNot: case ElementTypes.Not:
				case ElementTypes.TypeOf: case ElementTypes.Void: case ElementTypes.Delete:
				case ElementTypes.Increment: case ElementTypes.Decrement: case ElementTypes.PreIncrement: case ElementTypes.PreDecrement:
					Next();
					Expression Result = new Expression(ExpressionTypes.Unary);
					if ((T == ElementTypes.Increment) || (T == ElementTypes.PreIncrement)) T = ElementTypes.PreIncrement;
					else if ((T == ElementTypes.Decrement) || (T == ElementTypes.PreDecrement)) T = ElementTypes.PreDecrement;
					Result.Operator = T;
					Result.A = Unary();
					return Result;
			}
			Expression E = CallMember(true);
			T = PeekType();
			// A trailing ++ or -- keeps Increment or Decrement under a Postfix node, which is how
			// it differs from the prefix form.
			if ((T == ElementTypes.Increment) || (T == ElementTypes.Decrement)) {
				Next();
				Expression Result = new Expression(ExpressionTypes.Postfix);
				Result.Operator = T;
				Result.A = E;
				return Result;
			}
			return E;
		}

		List<Expression> Arguments(BracketBlock B) {
			return CompileList(B.Elements, B, false);
		}

		Expression CallMember(bool AllowCalls) {
			Expression E;
			if (PeekType() == ElementTypes.New) {
				Next();
				E = new Expression(ExpressionTypes.New);
				// The target of new is parsed without calls, so in new Foo(1).bar() the first
				// brackets become Foo's arguments and the loop below applies .bar and its call to
				// the new object.
				E.A = CallMember(false);
				if (Peek() is BracketBlock) E.Items = Arguments((BracketBlock)Next());
				else E.Items = new List<Expression>();
			}
			else E = Primary();
			// Suffixes chain left to right, each wrapping what is built so far: a.b[0]() is
			// Call(Index(Member(a, b), 0)).
			while (true) {
				object P = Peek();
				if (PeekType() == ElementTypes.Dot) {
					Next();
					ScriptElement Name = Next() as ScriptElement;
					// The name after a dot must start with a letter, underscore or dollar sign;
					// the error points at that name.
					if ((Name == null) || (Name.Value == null) || !char.IsLetter(Name.Value[0]) && (Name.Value[0] != '_') && (Name.Value[0] != '$')) throw Unexpected(MyItems[MyPosition - 1]);
					Expression M = new Expression(ExpressionTypes.Member);
					M.A = E;
					M.Name = Name.Value;
					E = M;
				}
				else if (P is ArrayBlock) {
					Next();
					Expression I = new Expression(ExpressionTypes.Index);
					I.A = E;
					I.B = Compile(((ArrayBlock)P).Elements, (ArrayBlock)P);
					if (I.B == null) throw Unexpected(P);
					E = I;
				}
				else if ((P is BracketBlock) && AllowCalls) {
					Next();
					Expression C = new Expression(ExpressionTypes.Call);
					C.A = E;
					C.Items = Arguments((BracketBlock)P);
					E = C;
				}
				else return E;
			}
		}

		Expression Constant(ScriptObject Value) {
			Expression E = new Expression(ExpressionTypes.Constant);
			E.Constant = Value;
			return E;
		}

		static double ParseNumber(string Text) {
			// Hex text is summed digit by digit, so "0x1F" is 1 * 16 + 15 = 31; other text is read
			// with invariant culture and gives NaN when it does not parse.
			if ((Text.Length > 2) && (Text[0] == '0') && ((Text[1] == 'x') || (Text[1] == 'X'))) {
				double Hex = 0;
				for (int I = 2; I < Text.Length; I++) Hex = Hex * 16 + Convert.ToInt32(Text[I].ToString(), 16);
				return Hex;
			}
			double Result;
			return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Result) ? Result : double.NaN;
		}

		Expression Primary() {
			object O = Next();
			ScriptElement SE = O as ScriptElement;
			if (SE != null) {
				switch (SE.ElementType) {
					case ElementTypes.Number: return Constant(new NumberObject(ParseNumber(SE.Value), MyEngine));
					case ElementTypes.String: return Constant(new StringObject(SE.Value, MyEngine));
					case ElementTypes.True: return Constant(new BooleanObject(true, MyEngine));
					case ElementTypes.False: return Constant(new BooleanObject(false, MyEngine));
					case ElementTypes.Null: return Constant(MyEngine.global.Null);
					case ElementTypes.Undefined: return Constant(MyEngine.global.undefined);
					case ElementTypes.NaN: return Constant(new NumberObject(double.NaN, MyEngine));
					case ElementTypes.Infinity: return Constant(new NumberObject(double.PositiveInfinity, MyEngine));
					case ElementTypes.Text:
						Expression N = new Expression(ExpressionTypes.Name);
						N.Name = SE.Value;
						return N;
					case ElementTypes.RegExp:
						Expression R = new Expression(ExpressionTypes.RegExp);
						// The pattern is the text before the last slash and the flags the text
						// after it, so a slash inside the pattern stays in the pattern.
						int Slash = SE.Value.LastIndexOf('/');
						R.Name = SE.Value.Substring(0, Slash);
						R.Flags = SE.Value.Substring(Slash + 1);
						return R;
				}
				throw Unexpected(SE);
			}
			if (O is BracketBlock) {
				// Brackets in operand position group; their contents may use commas, and empty
				// brackets are an error.
				Expression Inner = Compile(((BracketBlock)O).Elements, (BracketBlock)O);
				if (Inner == null) throw Unexpected(O);
				return Inner;
			}
			if (O is ArrayBlock) {
				Expression A = new Expression(ExpressionTypes.ArrayLiteral);
				// Holes are allowed here, so [1,,3] has an undefined middle item.
				A.Items = CompileList(((ArrayBlock)O).Elements, (ArrayBlock)O, true);
				return A;
			}
			if ((O is FunctionBlock) || (O is ObjectBlock)) {
				Expression E = new Expression(ExpressionTypes.Nest);
				E.Source = (BlockBase)O;
				return E;
			}
			throw Unexpected(O);
		}
	}
}
