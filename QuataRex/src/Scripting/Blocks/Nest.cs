using System.Collections.Generic;
using System;

namespace QuataRex.Scripting.Blocks {
	
	/// <summary>
	/// Interface for a block containing other block information.
	/// </summary>
	public interface Nest : IDisposable {

		/// <summary>
		/// The engine level.
		/// </summary>
		Engine engine {get;}

		/// <summary>
		/// The parent of this block
		/// </summary>
		Nest Parent {get;set;}

		/// <summary>
		/// The parent block
		/// </summary>
		Block ParentBlock {get;}

		/// <summary>
		/// Add a new element to this block.
		/// </summary>
		/// <param name="NewSE">New Element to add.</param>
		/// <param name="ErrorText">Errors that occure.</param>
		/// <returns>The new location within the tree.</returns>
		Nest AddElement(ScriptElement NewSE, List<string> ErrorText);

		/// <summary>
		/// Add a new block element.
		/// </summary>
		/// <param name="NewNest">New Block element.</param>
		/// <returns>Where to add elements.</returns>
		Nest AddBlock(Nest NewNest);

		/// <summary>
		/// Call to indicate the end of a block. close or eol.
		/// </summary>
		/// <returns>Where to add new script elements.</returns>
		Nest EndOfBlock();

		/// <summary>
		/// The number of blocks in this block.
		/// </summary>
		int Count {get;} 

		/// <summary>
		/// The position within a block.
		/// </summary>
		int Position {get;set;}

		/// <summary>
		/// Access elements within the block.
		/// </summary>
		/// <param name="Index">The index to access.</param>
		/// <returns>The element.</returns>
		object Element(int Index);

		/// <summary>
		/// This block can be labelled, this indicates
		/// the label for the block.
		/// </summary>
		string Label {get;set;}

		/// <summary>
		/// Convert to a string.
		/// </summary>
		/// <param name="Indent">The indent level.</param>
		/// <returns>The resulting string.</returns>
		string ToString(int Indent);

		/// <summary>
		/// Fix the closing bracket of a block.
		/// </summary>
		void FixBrackets();

		/// <summary>
		/// Indicate if this nest can end the current block.
		/// Good for simpl; elements and not block elements.
		/// </summary>
		bool CanEnd {get;}

		/// <summary>
		/// A helpful name for error messages.
		/// </summary>
		string HelpfulName {get;}

		/// <summary>
		/// The line of code where it started.
		/// </summary>
		int LineNumber {get;}
	}
}
