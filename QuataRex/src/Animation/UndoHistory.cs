using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuataRex.Animation
{
	/// <summary>
	/// The undo and redo list of one movie or timeline. Callers record a step just before they
	/// make the change; undoing swaps the stored state back in, so the same step can be redone.
	/// </summary>
	public class UndoHistory
	{
		private class UndoItem
		{
			public UndoType Type;
			public object Target;
			public object Other;
			public string[] Names;
			public object[,] Values;
			public int Index;
			public int NewIndex;
			public object Item;
			public string OldName;
			public string NewName;
		}

		private List<UndoItem> MyItems = new List<UndoItem>();
		private int MyPosition;
		private bool MyPaused;

		/// <summary>
		/// Steps kept; the oldest go first.
		/// </summary>
		public static int MaxSteps = 200;

		/// <summary>
		/// Forgets every step. Pause true stops recording (while a new movie is set up) until the
		/// next Clear(false).
		/// </summary>
		public void Clear(bool Pause)
		{
			MyItems.Clear();
			MyPosition = 0;
			MyPaused = Pause;
		}

		private void Add(UndoItem Item)
		{
			if (MyPaused)
			{
				return;
			}
			if (MyPosition < MyItems.Count)
			{
				MyItems.RemoveRange(MyPosition, MyItems.Count - MyPosition);
			}
			MyItems.Add(Item);
			if (MyItems.Count > MaxSteps)
			{
				MyItems.RemoveAt(0);
			}
			MyPosition = MyItems.Count;
		}

		#region Recording

		/// <summary>
		/// Records the value of a property; Target may be an array of objects changed together.
		/// </summary>
		public void ChangeProperty(object Target, string Property)
		{
			AddProperties(UndoType.ChangeProperty, Target, new string[] { Property });
		}

		public void ChangeTwoProperties(object Target, string Property1, string Property2)
		{
			AddProperties(UndoType.ChangeTwoProperties, Target, new string[] { Property1, Property2 });
		}

		private void AddProperties(UndoType Type, object Target, string[] Names)
		{
			if (Target == null)
			{
				return;
			}
			object[] Targets = Target as object[] ?? new object[] { Target };
			UndoItem Item = new UndoItem();
			Item.Type = Type;
			Item.Target = Target;
			Item.Names = Names;
			Item.Values = new object[Targets.Length, Names.Length];
			for (int i = 0; i < Targets.Length; i++)
			{
				for (int j = 0; j < Names.Length; j++)
				{
					Item.Values[i, j] = GetValue(Targets[i], Names[j]);
				}
			}
			Add(Item);
		}

		/// <summary>
		/// Records one entry of an indexed property of an IUndoIndexedProperties object.
		/// </summary>
		public void ChangeIndexProperty(object Target, int Index, string Property)
		{
			IUndoIndexedProperties List = Target as IUndoIndexedProperties;
			if (List == null)
			{
				return;
			}
			UndoItem Item = new UndoItem();
			Item.Type = UndoType.ChangeIndexProperty;
			Item.Target = Target;
			Item.Index = Index;
			Item.Names = new string[] { Property };
			Item.Item = List.GetProperty(Property, Index);
			Add(Item);
		}

		/// <summary>
		/// Records that NewItem was, or is about to be, put into List at Index.
		/// </summary>
		public void AddItem(object List, int Index, object NewItem)
		{
			AddListItem(UndoType.AddItem, List, Index, Index, NewItem);
		}

		/// <summary>
		/// Records that OldItem was, or is about to be, taken out of List from Index.
		/// </summary>
		public void RemoveItem(object List, int Index, object OldItem)
		{
			AddListItem(UndoType.RemoveItem, List, Index, Index, OldItem);
		}

		public void MoveItem(object List, int OldIndex, int NewIndex, object MovedItem)
		{
			AddListItem(UndoType.MoveItem, List, OldIndex, NewIndex, MovedItem);
		}

		/// <summary>
		/// Records a move of MovedItem from OldList at OldIndex to NewList at NewIndex.
		/// </summary>
		public void MoveFolderItem(object OldList, object NewList, int OldIndex, int NewIndex, object MovedItem)
		{
			UndoItem Item = new UndoItem();
			Item.Type = UndoType.MoveFolderItem;
			Item.Target = OldList;
			Item.Other = NewList;
			Item.Index = OldIndex;
			Item.NewIndex = NewIndex;
			Item.Item = MovedItem;
			Add(Item);
		}

		private void AddListItem(UndoType Type, object List, int Index, int NewIndex, object ListItem)
		{
			UndoItem Item = new UndoItem();
			Item.Type = Type;
			Item.Target = List;
			Item.Index = Index;
			Item.NewIndex = NewIndex;
			Item.Item = ListItem;
			Add(Item);
		}

		public void RenameItem(object Target, string OldName, string NewName)
		{
			AddRename(UndoType.RenameItem, Target, OldName, NewName);
		}

		public void RenameFolder(object Target, string OldName, string NewName)
		{
			AddRename(UndoType.RenameFolder, Target, OldName, NewName);
		}

		private void AddRename(UndoType Type, object Target, string OldName, string NewName)
		{
			UndoItem Item = new UndoItem();
			Item.Type = Type;
			Item.Target = Target;
			Item.OldName = OldName;
			Item.NewName = NewName;
			Add(Item);
		}

		#endregion

		#region Running

		/// <summary>
		/// Undoes the last step and returns what it changed (an object, an array of objects or
		/// the list the item was in), or null when there is nothing to undo.
		/// </summary>
		public object RunUndo()
		{
			if (MyPosition == 0)
			{
				return null;
			}
			MyPosition--;
			return Run(MyItems[MyPosition], true);
		}

		/// <summary>
		/// Redoes the last undone step and returns what it changed, or null.
		/// </summary>
		public object RunRedo()
		{
			if (MyPosition >= MyItems.Count)
			{
				return null;
			}
			MyPosition++;
			return Run(MyItems[MyPosition - 1], false);
		}

		private object Run(UndoItem Item, bool Undo)
		{
			switch (Item.Type)
			{
				case UndoType.ChangeProperty:
				case UndoType.ChangeTwoProperties:
				{
					object[] Targets = Item.Target as object[] ?? new object[] { Item.Target };
					for (int i = 0; i < Targets.Length; i++)
					{
						for (int j = 0; j < Item.Names.Length; j++)
						{
							object Current = GetValue(Targets[i], Item.Names[j]);
							SetValue(Targets[i], Item.Names[j], Item.Values[i, j]);
							Item.Values[i, j] = Current;
						}
					}
					return Item.Target;
				}
				case UndoType.ChangeIndexProperty:
				{
					IUndoIndexedProperties List = (IUndoIndexedProperties)Item.Target;
					object Current = List.GetProperty(Item.Names[0], Item.Index);
					List.SetProperty(Item.Names[0], Item.Index, Item.Item);
					Item.Item = Current;
					return Item.Target;
				}
				case UndoType.AddItem:
					if (Undo) { Remove(Item.Target, Item.Item); }
					else { Insert(Item.Target, Item.Index, Item.Item); }
					return Item.Target;
				case UndoType.RemoveItem:
					if (Undo) { Insert(Item.Target, Item.Index, Item.Item); }
					else { Remove(Item.Target, Item.Item); }
					return Item.Target;
				case UndoType.MoveItem:
					Remove(Item.Target, Item.Item);
					Insert(Item.Target, Undo ? Item.Index : Item.NewIndex, Item.Item);
					return Item.Target;
				case UndoType.MoveFolderItem:
					if (Undo)
					{
						Remove(Item.Other, Item.Item);
						Insert(Item.Target, Item.Index, Item.Item);
						return Item.Target;
					}
					Remove(Item.Target, Item.Item);
					Insert(Item.Other, Item.NewIndex, Item.Item);
					return Item.Other;
				case UndoType.RenameItem:
				{
					IUndoNamedItem Named = Item.Target as IUndoNamedItem;
					if (Named != null)
					{
						if (Undo) { Named.RenameItem(Item.NewName, Item.OldName); }
						else { Named.RenameItem(Item.OldName, Item.NewName); }
					}
					return Item.Target;
				}
				case UndoType.RenameFolder:
				{
					IUndoNamedFolder Named = Item.Target as IUndoNamedFolder;
					if (Named != null)
					{
						if (Undo) { Named.RenameFolder(Item.NewName, Item.OldName); }
						else { Named.RenameFolder(Item.OldName, Item.NewName); }
					}
					return Item.Target;
				}
			}
			return null;
		}

		private static void Insert(object List, int Index, object NewItem)
		{
			IUndoItemList Items = List as IUndoItemList;
			if (Items != null)
			{
				Items.AddItem(Index, NewItem);
			}
		}

		/// <summary>
		/// Takes an item, or each item of an array, out of a list.
		/// </summary>
		private static void Remove(object List, object OldItem)
		{
			IUndoItemList Items = List as IUndoItemList;
			if (Items == null)
			{
				return;
			}
			object[] Many = OldItem as object[];
			if (Many != null)
			{
				for (int i = 0; i < Many.Length; i++)
				{
					Items.RemoveItem(Many[i]);
				}
				return;
			}
			Items.RemoveItem(OldItem);
		}

		#endregion

		private static PropertyInfo FindProperty(object Target, string Name)
		{
			return Target == null ? null : Target.GetType().GetProperty(Name, BindingFlags.Instance | BindingFlags.Public);
		}

		private static object GetValue(object Target, string Name)
		{
			PropertyInfo P = FindProperty(Target, Name);
			if (P == null || !P.CanRead)
			{
				return null;
			}
			return P.GetValue(Target, null);
		}

		private static void SetValue(object Target, string Name, object Value)
		{
			PropertyInfo P = FindProperty(Target, Name);
			if (P != null && P.CanWrite)
			{
				P.SetValue(Target, Value, null);
			}
		}
	}
}
