using System.Collections.Generic;

namespace QuataRex.Animation
{
	/// <summary>
	/// A working copy of a holder's scene order for the scene editor: scenes can be moved,
	/// duplicated, removed and renamed here, and the holder takes the list back when done.
	/// Renames are kept as temporary names until ApplyTempNames.
	/// </summary>
	public class SceneList
	{
		private ISceneHolder MyHolder;
		private List<Scene> MyScenes = new List<Scene>();
		private Dictionary<Scene, string> MyTempNames = new Dictionary<Scene, string>();

		public SceneList()
		{
		}

		public SceneList(ISceneHolder NewHolder)
		{
			MyHolder = NewHolder;
			for (int i = 0; i < NewHolder.SceneCount; i++)
			{
				MyScenes.Add(NewHolder[i]);
			}
		}

		public List<Scene> Value { get { return MyScenes; } }

		public int Count { get { return MyScenes.Count; } }

		public Scene this[int Index] { get { return MyScenes[Index]; } }

		public string GetTempName(Scene S)
		{
			string Name;
			if (MyTempNames.TryGetValue(S, out Name))
			{
				return Name;
			}
			return S.Name;
		}

		public void SetTempName(Scene S, string NewName)
		{
			MyTempNames[S] = NewName;
		}

		public void ApplyTempNames()
		{
			foreach (KeyValuePair<Scene, string> Pair in MyTempNames)
			{
				Pair.Key.Name = Pair.Value;
			}
			MyTempNames.Clear();
		}

		/// <summary>
		/// Puts a copy of the scene right after it under the first free name "Name (n)" and makes
		/// the copy the only chosen scene. Like the editor's layer and sprite copies it is not a
		/// full copy, which would point nested timelines at the player's temporary entries.
		/// </summary>
		public Scene Duplicate(int Index)
		{
			Scene Old = MyScenes[Index];
			Scene NewScene = Old.Duplicate(MyHolder ?? Old.Parent, false);
			string BaseName = GetTempName(Old);
			int n = 0;
			string NewName;
			do
			{
				n++;
				NewName = BaseName + " (" + n + ")";
			} while (HasName(NewName));
			NewScene.Name = NewName;
			for (int i = 0; i < MyScenes.Count; i++)
			{
				MyScenes[i].Chosen = false;
			}
			NewScene.Chosen = true;
			MyScenes.Insert(Index + 1, NewScene);
			return NewScene;
		}

		private bool HasName(string Name)
		{
			for (int i = 0; i < MyScenes.Count; i++)
			{
				if (GetTempName(MyScenes[i]) == Name)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes a scene; the last scene is kept. If the chosen scene goes, the first becomes
		/// chosen.
		/// </summary>
		public void Remove(int Index)
		{
			if (MyScenes.Count <= 1 || Index < 0 || Index >= MyScenes.Count)
			{
				return;
			}
			Scene Old = MyScenes[Index];
			MyScenes.RemoveAt(Index);
			MyTempNames.Remove(Old);
			if (Old.Chosen)
			{
				Old.Chosen = false;
				MyScenes[0].Chosen = true;
			}
		}

		public void Move(int OldIndex, int NewIndex)
		{
			if (OldIndex < 0 || OldIndex >= MyScenes.Count || NewIndex < 0 || OldIndex == NewIndex)
			{
				return;
			}
			Scene S = MyScenes[OldIndex];
			MyScenes.RemoveAt(OldIndex);
			if (NewIndex > MyScenes.Count)
			{
				NewIndex = MyScenes.Count;
			}
			MyScenes.Insert(NewIndex, S);
		}

		public void MoveToTop(int Index)
		{
			Move(Index, 0);
		}

		public void MoveToEnd(int Index)
		{
			Move(Index, MyScenes.Count - 1);
		}

		public void MoveUp(int Index)
		{
			if (Index > 0)
			{
				Move(Index, Index - 1);
			}
		}

		public void MoveDown(int Index)
		{
			if (Index < MyScenes.Count - 1)
			{
				Move(Index, Index + 1);
			}
		}
	}
}
