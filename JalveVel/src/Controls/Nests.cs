/*
 * Two list controls built on Nest. One shows the scenes of a SceneList and the other shows the
 * layers of a Drawing. Each offers a popup menu, keys and drag-and-drop to reorder, duplicate,
 * rename and delete entries. After every change, the list is rebuilt from the data. ClearDrag
 * detaches the drag handlers, Clear empties the list, and fresh NestItems are created. Menu
 * commands act on the index that ShowMenu stored for the clicked item, so ShowMenu must run before
 * OnMenuPress. Scene edits are reported through GlobalChange.ChangeValue. Layer edits are recorded
 * in the UndoHistory and announced through OnStyle.
 */
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using System.Collections.Generic;

namespace JalveVel.Controls
{
	/// <summary>
	/// Shows one item per scene, in SceneList order. Each item's Id is the scene's temp name and
	/// its Object is the Scene itself.
	/// </summary>
	internal class SceneListViewer : Nest
	{
		/// <summary>
		/// Set by ShowMenu so that the Rename command knows which item to put into edit mode.
		/// </summary>
		private NestItem CurrentNestItem;
		private SceneList MySceneList = new SceneList();
		private PopupMenu MyMenu = new PopupMenu();
		/// <summary>
		/// The SceneList position of the item whose menu was opened last. It stays -1 until a menu
		/// or key handler sets it.
		/// </summary>
		private int CurrentIndex = -1;
		/// <summary>
		/// Items whose drag handlers are attached, kept so ClearDrag can detach them before a
		/// rebuild.
		/// </summary>
		private List<NestItem> DragItems = new List<NestItem>();

		/// <summary>
		/// Menu order matters, because ShowMenu hides entries 0 to 3 by position. Inserting an
		/// entry before them would change which commands get hidden.
		/// </summary>
		public SceneListViewer()
		{
			//Move to start
			MyMenu.AddItem(new HCMenuItem("~MoveToStart", "MoveToStart",
			new Drawable(Symbols.Bar_To_Left), OnMenuPress));
			//Move up
			MyMenu.AddItem(new HCMenuItem("~MoveUp", "MoveUp",
			new Drawable(Symbols.Chevron_To_Left), OnMenuPress));
			//Move Down
			MyMenu.AddItem(new HCMenuItem("~MoveDown", "MoveDown",
			new Drawable(Symbols.Chevron_To_Right), OnMenuPress));
			//Move to end
			MyMenu.AddItem(new HCMenuItem("~MoveToEnd", "MoveToEnd",
			new Drawable(Symbols.Bar_To_Right), OnMenuPress));
			//Duplicate
			MyMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate",
			new Drawable(Icons.Cascade), OnMenuPress, ShortcutKey.ControlD));
			//Rename
			MyMenu.AddItem(new HCMenuItem("~Rename", "Rename",
				new Drawable(Icons.Rename), OnMenuPress, ShortcutKey.F2, ShortcutKey.ControlR));
			//Delete
			MyMenu.AddItem(new HCMenuItem("~Delete", "Delete",
				new Drawable(Icons.Recycle), OnMenuPress));
			OnRightClick += SceneListViewer_OnRightClick;
			OnMenu += SceneListViewer_OnMenu;
			OnRenamed += SceneListViewer_OnRenamed;
		}

		/// <summary>
		/// Returns the text the item should show. Any rejected input gives back the old Item.Text.
		/// Only the first 50 input characters are examined and the listed path characters are
		/// dropped, so "a/b:c" becomes "abc".
		/// </summary>
		private string SceneListViewer_OnRenamed(NestItem Item, string Value)
		{
			if (string.IsNullOrEmpty(Value))
			{
				return Item.Text;
			}
			string Cleaned = "";
			char[] Exclusions = new char[9] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
			char TestChar;
			bool Skip = false;
			for (int i = 0; i < Value.Length && i < 50; i++)
			{
				TestChar = Value[i];
				Skip = false;
				for (int j = 0; j < Exclusions.Length; j++)
				{
					if (Value[i] == Exclusions[j])
					{
						Skip = true;
						break;
					}
				}
				if (!Skip)
				{
					Cleaned += TestChar;
				}
			}
			if (string.IsNullOrEmpty(Cleaned))
			{
				return Item.Text;
			}
			Skip = false;
			// The name must not match any scene's temp name, including this scene's own. Renaming
			// to the current name therefore leaves it unchanged.
			for (int i = 0; i < MySceneList.Count; i++)
			{
				if (MySceneList.GetTempName(MySceneList[i]) == Cleaned)
				{
					Skip = true;
					break;
				}
			}
			if (!Skip)
			{
				MySceneList.SetTempName((Scene)Item.Object, Cleaned);
				// Keeps Id equal to the temp name, as Reload does, so the item and the scene stay
				// matched.
				Item.Id = Cleaned;
				QuataRex.LocalChange.Saved = false;
				return Cleaned;
			}
			return Item.Text;
		}

		/// <summary>
		/// Uses CurrentIndex from ShowMenu. Rendering is switched off while the duplicate is
		/// created and marked chosen, so the list does not redraw halfway through.
		/// </summary>
		private void OnMenuPress(object Sender, string NewId)
		{
			Scene NewScene = null;
			switch (NewId)
			{
				case "Duplicate":
					Rendering = false;
					NewScene = SceneList.Duplicate(CurrentIndex);
					NewScene.Chosen = true;
					NewChoice(NewScene);
					Rendering = true;
					break;
				case "Delete":
					SceneList.Remove(CurrentIndex);
					break;
				case "MoveToStart":
					SceneList.MoveToTop(CurrentIndex);
					break;
				case "MoveToEnd":
					SceneList.MoveToEnd(CurrentIndex);
					break;
				case "MoveUp":
					SceneList.MoveUp(CurrentIndex);
					break;
				case "MoveDown":
					SceneList.MoveDown(CurrentIndex);
					break;
				case "Rename":
					if (CurrentNestItem != null)
					{
						CurrentNestItem.StartRename();
					}
					break;
			}
			// Rename does not change the list, so only the other commands report the change and
			// rebuild. After a rebuild, the new duplicate is selected. Otherwise the first scene
			// flagged Chosen is selected.
			if (NewId != "Rename")
			{
				Rendering = false;
				GlobalChange.ChangeValue(SceneList, NewId);
				Reload();
				Refresh();
				if (NewScene != null)
				{
					Select(NewScene, true);
				}
				else
				{
					for (int i = 0; i < MySceneList.Count; i++)
					{
						if (MySceneList[i].Chosen)
						{
							SelectObject(MySceneList[i]);
							break;
						}
					}
				}
				Rendering = true;
			}
		}

		private void SceneListViewer_OnMenu(NestItem Item)
		{
			// Without a click position, the menu opens at a fixed offset of 14, 16 from the item.
			ShowMenu(Item, 14, 16);
		}

		private void SceneListViewer_OnRightClick(NestItem Item, int X, int Y)
		{
			ShowMenu(Item, X, Y);
		}

		/// <summary>
		/// Hides the commands that cannot apply to the item's position. With 3 scenes and the last
		/// one clicked (index 2), MoveToStart and MoveUp stay visible, while MoveDown and MoveToEnd
		/// are hidden.
		/// </summary>
		private void ShowMenu(NestItem Item, int X, int Y)
		{
			CurrentNestItem = Item;
			CurrentIndex = FindIndex(Item);
			MyMenu[0].Visible = CurrentIndex > 0;
			MyMenu[1].Visible = CurrentIndex > 0;
			MyMenu[2].Visible = CurrentIndex < (SceneList.Count - 1);
			MyMenu[3].Visible = CurrentIndex < (SceneList.Count - 1);
			Controls.HostForm.ShowPopup(MyMenu, Item, new HCPoint(X, Y));
		}

		/// <summary>
		/// Handles rename, delete and Ctrl+D when a NestItem has focus, following the same steps as
		/// the menu path. When FindIndex yields -1, nothing changes, but the key still counts as
		/// handled.
		/// </summary>
		public override bool ProcessCmdKey(ShortcutKey keyData)
		{
			if (Tools.ActiveControl is NestItem)
			{
				if (keyData.IsRename)
				{
					((NestItem)Tools.ActiveControl).StartRename();
					return true;
				}
				else if (keyData.IsDelete)
				{
					CurrentIndex = FindIndex((NestItem)Tools.ActiveControl);
					if (CurrentIndex > -1)
					{
						SceneList.Remove(CurrentIndex);
						GlobalChange.ChangeValue(SceneList, "Delete");
						Reload();
						Refresh();
						for (int i = 0; i < MySceneList.Count; i++)
						{
							if (MySceneList[i].Chosen)
							{
								SelectObject(MySceneList[i]);
								break;
							}
						}
					}
					return true;
				}
				else if (keyData == ShortcutKey.ControlD)
				{
					CurrentIndex = FindIndex((NestItem)Tools.ActiveControl);
					if (CurrentIndex > -1)
					{
						Scene NewScene = SceneList.Duplicate(CurrentIndex);
						NewScene.Chosen = true;
						NewChoice(NewScene);
						GlobalChange.ChangeValue(SceneList, "Duplicate");
						Reload();
						Refresh();
						Select(NewScene, true);
					}
					return true;
				}
			}
			return base.ProcessCmdKey(keyData);
		}

		/// <summary>
		/// Replacing the list rebuilds and redraws the items straight away.
		/// </summary>
		public SceneList SceneList
		{
			get { return MySceneList; }
			set
			{
				MySceneList = value;
				Reload();
				Refresh();
			}
		}

		/// <summary>
		/// Appends to the underlying Value list, rebuilds, then selects the new scene.
		/// </summary>
		public void Add(Scene NewScene)
		{
			MySceneList.Value.Add(NewScene);
			Reload();
			Refresh();
			Select(NewScene, true);
		}

		/// <summary>
		/// Detaching the handlers stops discarded items from still calling back into this control.
		/// </summary>
		private void ClearDrag()
		{
			for (int i = 0; i < DragItems.Count; i++)
			{
				DragItems[i].DragEnter -= NI_DragEnter;
				DragItems[i].DragDrop -= NI_DragDrop;
				DragItems[i].DragLeave -= NI_DragLeave;
			}
			DragItems.Clear();
		}

		/// <summary>
		/// Rebuilds every item from MySceneList. The drag handlers are attached here and recorded
		/// in DragItems.
		/// </summary>
		private void Reload()
		{
			ClearDrag();
			Clear();
			NestItem Item;
			string SceneName = null;
			for (int i = 0; i < MySceneList.Count; i++)
			{
				SceneName = MySceneList.GetTempName(MySceneList[i]);
				Item = new NestItem(Drawable.None, new LangText(SceneName));
				Item.Id = SceneName;
				Item.Object = MySceneList[i];
				Item.AllowDrag = true;
				Item.AllowDrop = true;
				Item.Menu = true;
				Item.DragEnter += NI_DragEnter;
				Item.DragDrop += NI_DragDrop;
				Item.DragLeave += NI_DragLeave;
				Item.RenameAdjust = 12;
				Add(Item);
				DragItems.Add(Item);
			}
		}

		private void NI_DragLeave(object sender)
		{
			((NestItem)sender).ShowDrop = false;
		}

		/// <summary>
		/// The drag data carries the Scene in Object and the source NestItem in Spare. The source
		/// row and this target row give the old and new positions for SceneList.Move.
		/// </summary>
		private void NI_DragDrop(object sender, HCDragEvent drgevent)
		{
			((NestItem)sender).ShowDrop = false;
			string[] Format = drgevent.GetFormats();
			object DragData = drgevent.GetData(Format[0]);
			object Dragging = null;
			if (DragData is NamedObject)
			{
				Dragging = ((NamedObject)DragData).Object;
			}
			if (Dragging is Scene)
			{
				int NewIndex = FindIndex((NestItem)sender);
				int OldIndex = FindIndex((NestItem)((NamedObject)DragData).Spare);
				SceneList.Move(OldIndex, NewIndex);
				GlobalChange.ChangeValue(SceneList, "Move");
				Reload();
				Refresh();

				Select(Dragging, false);
				OnResize();
			}
		}

		/// <summary>
		/// Only scene drags get the Move effect and the drop marker.
		/// </summary>
		private void NI_DragEnter(object sender, HCDragEvent drgevent)
		{
			string[] Format = drgevent.GetFormats();
			object DragData = drgevent.GetData(Format[0]);
			object Dragging = null;
			if (DragData is NamedObject)
			{
				Dragging = ((NamedObject)DragData).Object;
			}
			if (Dragging is Scene)
			{
				drgevent.Effect = DragDropEffects.Move;
				((NestItem)sender).ShowDrop = true;
			}
		}
	}

	/// <summary>
	/// Lists layers top-first: DrawingData index i appears at display row Count-1-i. Every edit is
	/// recorded in UndoHistory before the layer list changes.
	/// </summary>
	internal class DrawingLayers : Nest
	{
		private Drawing MyDrawing;
		private NestItem CurrentNestItem;
		public event VObjectString OnStyle;
		private PopupMenu MyMenu = new PopupMenu();
		/// <summary>
		/// The DrawingData index, not the display row, of the item acted on. ShowMenu and RunMenuId
		/// set it.
		/// </summary>
		private int Index = -1;
		private List<NestItem> DragItems = new List<NestItem>();
		/// <summary>
		/// Must be set before any edit, because every command writes its undo record here.
		/// </summary>
		private UndoHistory MyUndoHistory;

		public DrawingLayers()
		{
			OnFocusItem += DrawingLayers_OnSelect;
			OnClickItem += DrawingLayers_OnSelect;
			OnMenu += DrawingLayers_OnMenu;
			OnRightClick += DrawingLayers_OnRightClick;
			OnRenamed += DrawingLayers_OnRenamed;
			//Move to front
			MyMenu.AddItem(new HCMenuItem("~MoveToFront", "MoveToFront",
			new Drawable(Symbols.Bar_To_Left), OnMenuPress));
			//Move forward
			MyMenu.AddItem(new HCMenuItem("~MoveForward", "MoveForward",
			new Drawable(Symbols.Chevron_To_Left), OnMenuPress, ShortcutKey.ControlEqual));
			//Move Backward
			MyMenu.AddItem(new HCMenuItem("~MoveBackward", "MoveBackward",
			new Drawable(Symbols.Chevron_To_Right), OnMenuPress, ShortcutKey.ControlMinus));
			//Move to back
			MyMenu.AddItem(new HCMenuItem("~MoveToBack", "MoveToBack",
			new Drawable(Symbols.Bar_To_Right), OnMenuPress));
			//Duplicate
			MyMenu.AddItem(new HCMenuItem("~Duplicate", "Duplicate",
			new Drawable(Icons.Cascade), OnMenuPress, ShortcutKey.ControlD));
			//Rename
			MyMenu.AddItem(new HCMenuItem("~Rename", "Rename",
				new Drawable(Icons.Rename), OnMenuPress, ShortcutKey.F2, ShortcutKey.ControlR));
			//Delete
			MyMenu.AddItem(new HCMenuItem("~Delete", "Delete",
				new Drawable(Icons.Recycle), OnMenuPress, ShortcutKey.Delete, ShortcutKey.Backspace));
		}

		public UndoHistory UndoHistory
		{
			get { return MyUndoHistory; }
			set { MyUndoHistory = value; }
		}

		/// <summary>
		/// Filters the name the same way as scene renames do, but DrawingData.RenameItem decides
		/// whether the name is accepted. Item.Text still holds the old name when the undo record is
		/// written, so the record gets both the old and the new name.
		/// </summary>
		private string DrawingLayers_OnRenamed(NestItem Item, string Value)
		{
			if (string.IsNullOrEmpty(Value))
			{
				return Item.Text;
			}
			string Cleaned = "";
			char[] Exclusions = new char[9] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
			char TestChar;
			bool Skip = false;
			for (int i = 0; i < Value.Length && i < 50; i++)
			{
				TestChar = Value[i];
				Skip = false;
				for (int j = 0; j < Exclusions.Length; j++)
				{
					if (Value[i] == Exclusions[j])
					{
						Skip = true;
						break;
					}
				}
				if (!Skip)
				{
					Cleaned += TestChar;
				}
			}
			if (string.IsNullOrEmpty(Cleaned))
			{
				return Item.Text;
			}
			if (MyDrawing.DrawingData.RenameItem(Item.Text, Cleaned))
			{
				Item.Id = Cleaned;
				UndoHistory.RenameItem(MyDrawing.DrawingData, Item.Text, Cleaned);
				QuataRex.LocalChange.Saved = false;
				if (OnStyle != null) { OnStyle(Item.Object, Cleaned); }
				return Cleaned;
			}
			return Item.Text;
		}

		private void DrawingLayers_OnRightClick(NestItem Item, int X, int Y)
		{
			ShowMenu(Item, X, Y);
		}

		private void DrawingLayers_OnMenu(NestItem Item)
		{
			ShowMenu(Item, 14, 16);
		}

		/// <summary>
		/// Finds the display row by the item's text, then converts it to a layer index. With 4
		/// layers and the top row clicked, the row is 0 and Index is 3. MoveToFront and MoveForward
		/// are hidden, while MoveBackward and MoveToBack stay visible.
		/// </summary>
		private void ShowMenu(NestItem Item, int X, int Y)
		{
			Index = FindIndexFromText(Item.Text.Value);
			Index = MyDrawing.DrawingData.Count - 1 - Index;
			CurrentNestItem = Item;
			MyMenu[0].Visible = Index < (MyDrawing.DrawingData.Count - 1);
			MyMenu[1].Visible = Index < (MyDrawing.DrawingData.Count - 1);
			MyMenu[2].Visible = Index > 0;
			MyMenu[3].Visible = Index > 0;
			Controls.HostForm.ShowPopup(MyMenu, Item, new HCPoint(X, Y));
		}

		/// <summary>
		/// An out-of-range Index is only reported to TrackError, and the switch still runs. Any
		/// exception inside is replaced by one naming Index, Count and the command.
		/// </summary>
		private void OnMenuPress(object Sender, string NewId)
		{
			if (Index < 0 || Index >= MyDrawing.DrawingData.Count)
			{
				Tools.TrackError("Drawing Layers " + NewId + " " + MyDrawing.DrawingData.Count + " " + Index);
			}
			try
			{
				switch (NewId)
				{
					// The undo record is written first, while the layer is still at Index.
					// Afterwards, the layer below gets the style focus. Deleting index 0 of 3
					// gives Index -1, which is clamped to 0.
					case "Delete":
						if (Index < MyDrawing.DrawingData.Count)
						{
							UndoHistory.RemoveItem(MyDrawing.DrawingData, Index, MyDrawing.DrawingData[Index]);
							MyDrawing.DrawingData.Remove(Index);
							Refresh();
							if (OnStyle != null)
							{
								if (MyDrawing.DrawingData.Count == 0)
								{
									OnStyle(null, null);
								}
								else
								{
									Index = Index - 1;
									if (Index < 0) { Index = 0; }
									OnStyle(MyDrawing.DrawingData[Index], MyDrawing.DrawingData[Index].Name);
								}
							}
						}
						break;
					// The copy gets a fresh name from FindName and is appended, which makes it the
					// top layer. That is why its undo index is Count-1.
					case "Duplicate":
						DrawingLayer Layer = MyDrawing.DrawingData[Index].Duplicate();
						Layer.Name = MyDrawing.DrawingData.FindName(Layer.IsClosed);
						Layer.Refresh();
						MyDrawing.DrawingData.Add(Layer);
						UndoHistory.AddItem(MyDrawing.DrawingData, MyDrawing.DrawingData.Count - 1, Layer);
						Refresh();
						if (OnStyle != null) { OnStyle(Layer, Layer.Name); }
						break;
					case "Rename":
						if (CurrentNestItem != null)
						{
							CurrentNestItem.StartRename();
						}
						break;
					// A lower index means further back. The layer is removed and then reinserted
					// one place lower.
					case "MoveBackward":
						if (Index > 0)
						{
							DrawingLayer L = MyDrawing.DrawingData[Index];
							UndoHistory.MoveItem(MyDrawing.DrawingData, Index, Index - 1, L);
							MyDrawing.DrawingData.Remove(Index);
							MyDrawing.DrawingData.Add(Index - 1, L);
							Refresh();
							if (OnStyle != null) { OnStyle(L, L.Name); }
						}
						break;
					case "MoveForward":
						if (Index < (MyDrawing.DrawingData.Count - 1))
						{
							DrawingLayer L = MyDrawing.DrawingData[Index];
							UndoHistory.MoveItem(MyDrawing.DrawingData, Index, Index + 1, L);
							MyDrawing.DrawingData.Remove(Index);
							MyDrawing.DrawingData.Add(Index + 1, L);
							Refresh();
							if (OnStyle != null) { OnStyle(L, L.Name); }
						}
						break;
					case "MoveToBack":
						if (Index > 0)
						{
							DrawingLayer L = MyDrawing.DrawingData[Index];
							UndoHistory.MoveItem(MyDrawing.DrawingData, Index, 0, L);
							MyDrawing.DrawingData.Remove(Index);
							MyDrawing.DrawingData.Add(0, L);
							Refresh();
							if (OnStyle != null) { OnStyle(L, L.Name); }
						}
						break;
					// The undo target Count-1 is computed before removal. After Remove the count
					// is one less, so adding at Count puts the layer at that same last position.
					case "MoveToFront":
						if (Index < (MyDrawing.DrawingData.Count - 1))
						{
							DrawingLayer L = MyDrawing.DrawingData[Index];
							UndoHistory.MoveItem(MyDrawing.DrawingData, Index, MyDrawing.DrawingData.Count - 1, L);
							MyDrawing.DrawingData.Remove(Index);
							MyDrawing.DrawingData.Add(MyDrawing.DrawingData.Count, L);
							Refresh();
							if (OnStyle != null) { OnStyle(L, L.Name); }
						}
						break;
				}
			}
			catch
			{
				throw new System.Exception("Drawing Layers error? " + Index + " " + MyDrawing.DrawingData.Count + " " + NewId);
			}
		}

		/// <summary>
		/// Runs on both focus and click, passing the layer and its name to OnStyle.
		/// </summary>
		private void DrawingLayers_OnSelect(NestItem Item)
		{
			if (OnStyle != null) { OnStyle(Item.Object, Item.Text); }
		}

		/// <summary>
		/// Setting a new drawing does not rebuild the list, so Refresh must be called afterwards.
		/// </summary>
		public Drawing Drawing
		{
			get { return MyDrawing; }
			set
			{
				if (MyDrawing != value)
				{
					MyDrawing = value;
				}
			}
		}

		/// <summary>
		/// Rebuilds the items from the current drawing, then lays them out.
		/// </summary>
		public override void Refresh()
		{
			Reload();
			Arrange();
		}

		private void ClearDrag()
		{
			for (int i = 0; i < DragItems.Count; i++)
			{
				DragItems[i].DragEnter -= NI_DragEnter;
				DragItems[i].DragDrop -= NI_DragDrop;
				DragItems[i].DragLeave -= NI_DragLeave;
			}
			DragItems.Clear();
		}

		/// <summary>
		/// Loops from the highest index down so the top layer comes first. The items allow paste,
		/// undo and redo keys.
		/// </summary>
		private void Reload()
		{
			ClearDrag();
			Clear();
			if (MyDrawing.DrawingData != null)
			{
				NestItem Item;
				DrawingLayer Drawing;
				for (int i = MyDrawing.DrawingData.Count - 1; i >= 0; i--)
				{
					Drawing = MyDrawing.DrawingData[i];
					Item = new NestItem(Drawable.None, new LangText(Drawing.Name));
					Item.Menu = true;
					Item.RenameAdjust = -32;
					Item.AllowedKeyTypes = KeyControlTypes.Paste | KeyControlTypes.Undo | KeyControlTypes.Redo;
					Item.AllowDrop = true;
					Item.AllowDrag = true;
					Item.DragEnter += NI_DragEnter;
					Item.DragDrop += NI_DragDrop;
					Item.DragLeave += NI_DragLeave;
					Item.Object = Drawing;
					Add(Item);
				}
			}
		}

		private void NI_DragLeave(object sender)
		{
			((NestItem)sender).ShowDrop = false;
		}

		/// <summary>
		/// The old index is found by reference and falls back to 0 when the layer is missing. The
		/// new index comes from the target row. Dragging index 4 of 5 onto row 2 gives NewIndex 2,
		/// raised to 3, and the layer is inserted at 2. Dragging index 0 onto the same row gives an
		/// insert at 1. Either way, the layer lands directly below the target in the display.
		/// </summary>
		private void NI_DragDrop(object sender, HCDragEvent drgevent)
		{
			((NestItem)sender).ShowDrop = false;
			string[] Format = drgevent.GetFormats();
			object DragData = drgevent.GetData(Format[0]);
			object Dragging = null;
			if (DragData is NamedObject)
			{
				Dragging = ((NamedObject)DragData).Object;
			}
			if (Dragging is DrawingLayer)
			{
				DrawingLayer Drawing = (DrawingLayer)Dragging;
				int OldIndex = 0;
				for (int i = 0; i < MyDrawing.DrawingData.Count; i++)
				{
					if (MyDrawing.DrawingData[i] == Drawing)
					{
						OldIndex = i;
						break;
					}
				}
				int NewIndex = MyDrawing.DrawingData.Count - 1 - FindIndexFromText(((NestItem)sender).Text.Value);
				if (OldIndex != NewIndex)
				{
					if (NewIndex < OldIndex)
					{
						NewIndex++;
					}
					UndoHistory.MoveItem(MyDrawing.DrawingData, OldIndex, NewIndex - 1, Drawing);
					MyDrawing.DrawingData.Remove(OldIndex);
					MyDrawing.DrawingData.Add(NewIndex - 1, Drawing);
					Refresh();
					Select(Dragging, false);
					if (OnStyle != null) { OnStyle(Drawing, Drawing.Name); }
				}
				OnResize();
			}
		}

		/// <summary>
		/// Only layer drags get the Move effect and the drop marker.
		/// </summary>
		private void NI_DragEnter(object sender, HCDragEvent drgevent)
		{
			string[] Format = drgevent.GetFormats();
			object DragData = drgevent.GetData(Format[0]);
			object Dragging = null;
			if (DragData is NamedObject)
			{
				Dragging = ((NamedObject)DragData).Object;
			}
			if (Dragging is DrawingLayer)
			{
				drgevent.Effect = DragDropEffects.Move;
				((NestItem)sender).ShowDrop = true;
			}
		}

		/// <summary>
		/// Runs menu ids received through the item, such as its shortcut keys. It computes Index
		/// the way ShowMenu does and handles Delete, Duplicate and Rename. Every id is then passed
		/// on to the base, whose result is returned.
		/// </summary>
		public override bool RunMenuId(NestItem Item, string Value)
		{
			Index = FindIndexFromText(Item.Text.Value);
			Index = MyDrawing.DrawingData.Count - 1 - Index;
			switch (Value)
			{
				case "Delete":
					if (Index < MyDrawing.DrawingData.Count)
					{
						UndoHistory.RemoveItem(MyDrawing.DrawingData, Index, MyDrawing.DrawingData[Index]);
						MyDrawing.DrawingData.Remove(Index);
						Refresh();
						if (OnStyle != null)
						{
							if (MyDrawing.DrawingData.Count == 0)
							{
								OnStyle(null, null);
							}
							else
							{
								Index = Index - 1;
								if (Index < 0) { Index = 0; }
								OnStyle(MyDrawing.DrawingData[Index], MyDrawing.DrawingData[Index].Name);
							}
						}
					}
					break;
				case "Duplicate":
					DrawingLayer Layer = MyDrawing.DrawingData[Index].Duplicate();
					Layer.Name = MyDrawing.DrawingData.FindName(Layer.IsClosed);
					Layer.Refresh();
					MyDrawing.DrawingData.Add(Layer);
					UndoHistory.AddItem(MyDrawing.DrawingData, MyDrawing.DrawingData.Count - 1, Layer);
					Refresh();
					if (OnStyle != null) { OnStyle(Layer, Layer.Name); }
					break;
				case "Rename":
					if (Item != null)
					{
						Item.StartRename();
					}
					break;
			}
			return base.RunMenuId(Item, Value);
		}
	}
}
