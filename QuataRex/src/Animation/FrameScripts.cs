/*
 * Keeps a scene's list of script frames: it loads them from XML, copies and sorts them by Time,
 * and writes them back as a Scripts element. AddFrame and RemoveFrame change the list, and so do
 * the undo entry points AddItem and RemoveItem; each of them raises a GlobalChange notification.
 * AddItem also selects the inserted frame through LocalChange, for the holder found via the parent
 * scene. LastTime reads only the last frame, so it is meaningful once Sort has ordered the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeRia;
using SolbeRia.Xml;
using QuataRex.Animation;

namespace QuataRex.Animation
{
	public class FrameScripts : IUndoItemList
	{
		Scene MyParent;
		List<ScriptFrame> MyFrames = new List<ScriptFrame>();

		public FrameScripts(Scene NewParent)
		{
			this.MyParent = NewParent;
		}

		public FrameScripts(Scene NewParent, XmlNode N)
		{
			this.MyParent = NewParent;

			XmlNode ChildNode = N.FirstChild;

			ScriptFrame NewScriptFrame;
			// Starts at -1 so the first script is kept unless its own Time is -1. Only consecutive
			// equal times are dropped: times 0,0,5,0 keep 0,5,0.
			int LastFrameTime = -1;
			while (ChildNode != null)
			{
				// The node name is lowered before the comparison, so the tag matches regardless of
				// how it is cased.
				String ChildName = Tools.StringToLower(ChildNode.Name);

				if (ChildName == "script")
				{
					NewScriptFrame = new ScriptFrame(ChildNode, this);
					if (NewScriptFrame.Time != LastFrameTime)
					{
						MyFrames.Add(NewScriptFrame);
						LastFrameTime = NewScriptFrame.Time;
					}
				}

				ChildNode = ChildNode.NextSibling;
			}
		}

		public ScriptFrame GetFirstScript()
		{
			if (MyFrames.Count == 0) { return null; }
			return MyFrames[0];
		}

		/// <summary>
		/// Equal only when both lists have the same count and each pair at the same index passes
		/// ScriptFrame.Match, so order matters.
		/// </summary>
		public Boolean Match(FrameScripts OldSprite)
		{
			if (MyFrames.Count != OldSprite.Count) { return false; }

			for (Int32 i = 0; i < MyFrames.Count; i++)
			{
				if (MyFrames[i].Match(OldSprite[i]) == false) { return false; }
			}

			return true;
		}

		public Object ParentItem
		{
			get { return MyParent; }
			set { MyParent = (Scene)value; }
		}

		public Scene Parent
		{
			get { return MyParent; }
		}

		public ScriptFrame this[Int32 Index]
		{
			get
			{
				return MyFrames[Index];
			}
		}

		public ISceneHolder FindHolder
		{
			get
			{
				// Returns the parent scene's own parent, or null when the scene or its parent is
				// missing.
				if ((Parent != null) && (Parent.Parent != null))
				{ return Parent.Parent; }

				return null;
			}
		}

		/// <summary>
		/// Appends at the end without sorting; call Sort before relying on LastTime.
		/// </summary>
		public void AddFrame(ScriptFrame NewFrame)
		{
			MyFrames.Add(NewFrame);

			GlobalChange.ChangeValue(this, "AddItem");
		}

		public void RemoveFrame(ScriptFrame NewFrame)
		{
			MyFrames.Remove(NewFrame);

			GlobalChange.ChangeValue(this, "RemoveItem");
		}

		public Boolean HasFrame(Int32 Time)
		{
			for (Int32 i = 0; i < MyFrames.Count; i++)
			{
				if (MyFrames[i].Time == Time)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Each frame is duplicated with this new list passed as its owner, in the source's order.
		/// </summary>
		public FrameScripts(FrameScripts Copy, Scene NewParent)
		{
			this.MyParent = NewParent;

			for (Int32 i = 0; i < Copy.Count; i++)
			{
				MyFrames.Add(Copy[i].Duplicate(this));
			}
		}

		public FrameScripts Duplicate(Scene NewParent)
		{
			return new FrameScripts(this, NewParent);
		}

		/// <summary>
		/// Bubble sort that repeats passes until one makes no swap. Only a strictly greater Time
		/// swaps, so frames with equal times keep their relative order. Times 3,1,2 become 1,2,3
		/// after one pass, and a second pass confirms it.
		/// </summary>
		public void Sort()
		{
			ScriptFrame Editing = null;

			Boolean Changed = false;
			Boolean RefreshFlag = false;

			do
			{
				Changed = false;

				for (Int32 i = 0; i < MyFrames.Count - 1; i++)
				{
					if (MyFrames[i].Time > MyFrames[i + 1].Time)
					{
						Editing = MyFrames[i];
						MyFrames[i] = MyFrames[i + 1];
						MyFrames[i + 1] = Editing;

						Changed = true;
						RefreshFlag = true;
					}
				}
			}
			while (Changed == true);

			// A LastTime change is announced only when at least one swap happened.
			if (RefreshFlag)
			{
				GlobalChange.ChangeValue(this, "LastTime");
			}
		}

		public Int32 Count
		{
			get
			{
				return MyFrames.Count;
			}
		}

		public Int32 LastTime
		{
			get
			{
				// An empty list gives 0; otherwise the last frame's Time plus one, so frames at 0
				// and 9 give 10.
				if (MyFrames.Count == 0) { return 0; }

				return MyFrames[MyFrames.Count - 1].Time + 1;
			}
		}

		#region UNDO

		ISceneHolder FindMovie()
		{
			if (Parent != null)
			{
				return Parent.Parent;
			}

			return null;
		}

		public void AddItem(Int32 Index, Object NewItem)
		{
			// Index may equal Count, which appends. Any other out-of-range index is ignored with
			// no notification.
			if ((Index <= MyFrames.Count) && (Index >= 0))
			{
				MyFrames.Insert(Index, (ScriptFrame)NewItem);

				LocalChange.Get(FindMovie()).SelectedFrame = (ScriptFrame)NewItem;

				GlobalChange.ChangeValue(this, "AddItem");
			}
		}

		public void RemoveItem(object NewItem)
		{
			for (Int32 i = 0; i < MyFrames.Count; i++)
			{
				// Matches by reference and removes only the first occurrence; nothing is raised
				// when the item is absent.
				if (MyFrames[i] == (ScriptFrame)NewItem)
				{
					MyFrames.RemoveAt(i);

					GlobalChange.ChangeValue(this, "RemoveItem");

					return;
				}
			}
		}
		#endregion

		public string ToXML()
		{
			HCStringBuilder S = new HCStringBuilder();

			S.Append("\t\t<Scripts>\r\n");

			for (Int32 i = 0; i < MyFrames.Count; i++)
			{
				S.Append(MyFrames[i].ToXml());
			}

			S.Append("\t\t</Scripts>\r\n");

			return S.ToString();
		}
	}
}
