using System.Collections.Generic;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// Reordering shared by the image and option lists.
	/// </summary>
	internal static class ListTools
	{
		/// <summary>
		/// Indexes out of range leave the list as it is.
		/// </summary>
		public static void Move<T>(List<T> List, int OldIndex, int NewIndex)
		{
			if (OldIndex < 0 || OldIndex >= List.Count || NewIndex < 0 || NewIndex >= List.Count || OldIndex == NewIndex) return;
			T Item = List[OldIndex];
			List.RemoveAt(OldIndex);
			List.Insert(NewIndex, Item);
		}
	}
}
