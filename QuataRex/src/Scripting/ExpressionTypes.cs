namespace QuataRex.Scripting {

	/// <summary>
	/// The kinds of node in a compiled expression.
	/// </summary>
	internal enum ExpressionTypes {Constant, RegExp, Name, Member, Index, Call, New, Unary, Postfix, Binary, Logical, Conditional, Assign, Comma, ArrayLiteral, Nest}
}
