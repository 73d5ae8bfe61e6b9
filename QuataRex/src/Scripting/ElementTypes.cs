/*
 * Lists the kinds of script element, from block and bracket tokens to operators, keywords and
 * literal kinds; ScriptObject.Operate receives one of these to choose the operation it performs.
 */
namespace QuataRex.Scripting {
	
	/// <summary>
	/// The types of element available.
	/// </summary>
	public enum ElementTypes {Unknown, Empty, OpenBlock, CloseBlock, OpenBracket, 
		CloseBracket, OpenArray, CloseArray, SetVariable, EndOfLine, TypeOf, 
		PreDecrement, PreIncrement, Plus, Minus, Times, Divide, String, Colon, Switch, 
		DefaultCase, Break, True, False, Return, Function, Throw, LineFeed, 
		CompareEquals, If, CompareLogicalAnd, Conditional, Variable, CompareMoreThan, 
		CompareLessThan, Else, CompareNotEquals, CompareLessThanEquals, 
		CompareMoreThanEquals, Not, For, New, Number, CompareLogicalOr, Dot, With, 
		Modulus, CompareBitwiseAnd, CompareBitwiseOr, LogicalNot, Boolean, Case, Xor,
		LeftShift, RightShift, RightShiftUnsigned, Comma, Delete, Void,
		Decrement, Increment, Identity, NonIdentity, Continue, Do, While,
		In, NaN, Infinity, Undefined, Try, Catch, Finally,
		/// <summary>
		/// Members take implicit values counting up from Unknown at zero, so inserting a member
		/// mid-list renumbers every member after it.
		/// </summary>
		Text, Null, InstanceOf, SetOperator, RegExp}
}
