/*
 * Wraps a StringBuilder behind chainable Append overloads, a settable Length, a read-only indexer
 * and ToString; each Append returns the same instance, so calls can be chained in one expression.
 */
using System.Text;

namespace SolbeRia
{
	/// <summary>
	/// Growing text buffer; setting Length to 0 empties it for reuse.
	/// </summary>
	public class HCStringBuilder
	{
		private StringBuilder MyText = new StringBuilder();

		public HCStringBuilder Append(string Value)
		{
			MyText.Append(Value);
			return this;
		}

		public HCStringBuilder Append(char Value)
		{
			MyText.Append(Value);
			return this;
		}

		public HCStringBuilder Append(object Value)
		{
			MyText.Append(Value);
			return this;
		}

		public int Length
		{
			get { return MyText.Length; }
			set { MyText.Length = value; }
		}

		/// <summary>
		/// The index must be below Length, or StringBuilder throws.
		/// </summary>
		public char this[int Index] { get { return MyText[Index]; } }

		public override string ToString() { return MyText.ToString(); }
	}
}
