using System.Collections.Generic;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// An ordered list of entries with the reordering shared by the image and option lists.
	/// </summary>
	public abstract class ItemList<T>
	{
		protected List<T> MyValue = new List<T>();

		public List<T> Value
		{
			get { return MyValue; }
			set { MyValue = value; }
		}

		public int Count
		{
			get { return MyValue.Count; }
		}

		public T this[int Index]
		{
			get { return MyValue[Index]; }
		}

		public void Remove(int Index)
		{
			MyValue.RemoveAt(Index);
		}

		/// <summary>
		/// Takes the entry at OldIndex out and puts it in at NewIndex; indexes out of range leave
		/// the list as it is.
		/// </summary>
		public void Move(int OldIndex, int NewIndex)
		{
			if (OldIndex < 0 || OldIndex >= MyValue.Count || NewIndex < 0 || NewIndex >= MyValue.Count || OldIndex == NewIndex) return;
			T Item = MyValue[OldIndex];
			MyValue.RemoveAt(OldIndex);
			MyValue.Insert(NewIndex, Item);
		}

		public void MoveUp(int Index)
		{
			if (Index > 0) Move(Index, Index - 1);
		}

		public void MoveDown(int Index)
		{
			if (Index < MyValue.Count - 1) Move(Index, Index + 1);
		}

		public void MoveToTop(int Index)
		{
			Move(Index, 0);
		}

		public void MoveToEnd(int Index)
		{
			Move(Index, MyValue.Count - 1);
		}

		public void Reverse()
		{
			MyValue.Reverse();
		}
	}
}
