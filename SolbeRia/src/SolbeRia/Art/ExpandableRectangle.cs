namespace SolbeRia.Art {
	/// <summary>
	/// A rectangle that grows to hold every rectangle added to it.
	/// </summary>
	public class ExpandableRectangle {
		private HCRectangle MyBounds;
		private bool MyIsEmpty = true;

		/// <summary>
		/// True until a rectangle is added, and again after Clear.
		/// </summary>
		public bool IsEmpty {
			get { return MyIsEmpty; }
		}

		/// <summary>
		/// Grows the bounds to hold the new rectangle.
		/// </summary>
		public void Add(HCRectangle NewArea) {
			MyBounds = MyIsEmpty ? NewArea : HCRectangle.Union(MyBounds, NewArea);
			MyIsEmpty = false;
		}

		/// <summary>
		/// The smallest rectangle holding all that was added.
		/// </summary>
		public HCRectangle GetBounds() {
			return MyBounds;
		}

		public void Clear() {
			MyBounds = new HCRectangle(0, 0, 0, 0);
			MyIsEmpty = true;
		}
	}
}
