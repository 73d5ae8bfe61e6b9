using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
	/// <summary>
	/// A named layer of a scene holding sprites; sprite 0 is drawn last, on top.
	/// </summary>
	public class Layer : IUndoItemList, IDisposable
	{
		private Scene MyParent;
		private List<Sprite> MySprites = new List<Sprite>();
		private string MyName;
		private bool MyLock;
		private bool MyHidden;
		private bool MyOpen = true;

		#region Constructors

		public Layer(Scene NewParent)
		{
			MyParent = NewParent;
		}

		public Layer(Scene NewParent, string NewName)
		{
			MyParent = NewParent;
			MyName = NewName;
		}

		/// <summary>
		/// Reads a Layer element with its Sprite children, as ToXml writes it.
		/// </summary>
		public Layer(Scene NewParent, XmlNode N)
		{
			MyParent = NewParent;
			if (N["name"] != null) { MyName = N["name"].Value; }
			if (N["lock"] != null) { MyLock = Convert.ToBoolean(N["lock"].Value); }
			if (N["hidden"] != null) { MyHidden = Convert.ToBoolean(N["hidden"].Value); }
			if (N["open"] != null) { MyOpen = Convert.ToBoolean(N["open"].Value); }
			for (XmlNode Child = N.FirstChild; Child != null; Child = Child.NextSibling)
			{
				if (Tools.StringToLower(Child.Name) == "sprite")
				{
					MySprites.Add(new Sprite(this, Child));
				}
			}
		}

		public Layer(Layer Copy, Scene NewParent, bool Full)
		{
			MyParent = NewParent;
			MyName = Copy.Name;
			MyLock = Copy.Lock;
			MyHidden = Copy.Hidden;
			MyOpen = Copy.Open;
			for (int i = 0; i < Copy.Count; i++)
			{
				MySprites.Add(Copy[i].Duplicate(this, Full));
			}
		}

		public Layer Duplicate(Scene NewParent, bool Full)
		{
			return new Layer(this, NewParent, Full);
		}

		/// <summary>
		/// A copy for the same scene.
		/// </summary>
		public Layer Duplicate(bool Full)
		{
			return new Layer(this, MyParent, Full);
		}

		#endregion

		#region Properties

		public Scene Parent { get { return MyParent; } }

		public object ParentItem
		{
			get { return MyParent; }
			set { MyParent = (Scene)value; }
		}

		public string Name
		{
			get { return MyName; }
			set { if (MyName != value) { MyName = value; GlobalChange.ChangeValue(this, "Name"); } }
		}

		public bool Lock
		{
			get { return MyLock; }
			set { if (MyLock != value) { MyLock = value; GlobalChange.ChangeValue(this, "Lock"); } }
		}

		public bool Hidden
		{
			get { return MyHidden; }
			set { if (MyHidden != value) { MyHidden = value; GlobalChange.ChangeValue(this, "Hidden"); } }
		}

		/// <summary>
		/// Whether the layer shows its sprites in the timeline.
		/// </summary>
		public bool Open
		{
			get { return MyOpen; }
			set { if (MyOpen != value) { MyOpen = value; GlobalChange.ChangeValue(this, "Open"); } }
		}

		public Sprite this[int Index] { get { return MySprites[Index]; } }

		public int Count { get { return MySprites.Count; } }

		/// <summary>
		/// The latest keyframe time of any sprite.
		/// </summary>
		public int LastTime
		{
			get
			{
				int Result = 0;
				for (int i = 0; i < MySprites.Count; i++)
				{
					Result = Math.Max(Result, MySprites[i].LastTime);
				}
				return Result;
			}
		}

		public int IndexOf(Sprite S)
		{
			return MySprites.IndexOf(S);
		}

		/// <summary>
		/// Whether any sprite has a visible keyframe.
		/// </summary>
		public bool HasVisibleSprites()
		{
			for (int i = 0; i < MySprites.Count; i++)
			{
				for (int j = 0; j < MySprites[i].Count; j++)
				{
					if (MySprites[i][j].Visible)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region Sprites

		public void AddSprite(Sprite NewSprite)
		{
			AddSprite(MySprites.Count, NewSprite);
		}

		public void AddSprite(int Index, Sprite NewSprite)
		{
			if (Index < 0) { Index = 0; }
			if (Index > MySprites.Count) { Index = MySprites.Count; }
			MySprites.Insert(Index, NewSprite);
			NewSprite.ParentItem = this;
			GlobalChange.ChangeValue(this, "AddItem");
		}

		public void RemoveSprite(Sprite OldSprite)
		{
			if (MySprites.Remove(OldSprite))
			{
				GlobalChange.ChangeValue(this, "RemoveItem");
			}
		}

		/// <summary>
		/// Removes a sprite while a movie plays (scripts deleting an item).
		/// </summary>
		public void PlayerDelete(Sprite OldSprite)
		{
			MySprites.Remove(OldSprite);
		}

		/// <summary>
		/// Copies a sprite while a movie plays; the copy goes just above the original.
		/// </summary>
		public Sprite PlayerDuplicate(Sprite OldSprite)
		{
			Sprite NewSprite = OldSprite.Duplicate(this, true);
			int Index = MySprites.IndexOf(OldSprite);
			if (Index < 0) { Index = 0; }
			MySprites.Insert(Index, NewSprite);
			return NewSprite;
		}

		/// <summary>
		/// Moves a sprite while a movie plays; index 0 is drawn on top.
		/// </summary>
		private void PlayerMove(Sprite S, int NewIndex)
		{
			if (MySprites.Remove(S))
			{
				MySprites.Insert(Math.Max(0, Math.Min(NewIndex, MySprites.Count)), S);
			}
		}

		public void PlayerMoveToTop(Sprite S)
		{
			PlayerMove(S, 0);
		}

		public void PlayerMoveToBottom(Sprite S)
		{
			PlayerMove(S, MySprites.Count);
		}

		public void PlayerMoveUp(Sprite S)
		{
			PlayerMove(S, MySprites.IndexOf(S) - 1);
		}

		public void PlayerMoveDown(Sprite S)
		{
			PlayerMove(S, MySprites.IndexOf(S) + 1);
		}

		/// <summary>
		/// Passes a library rename on to the sprites showing the item.
		/// </summary>
		public void Rename(string OldName, string NewName)
		{
			for (int i = 0; i < MySprites.Count; i++)
			{
				if (MySprites[i].ItemName == OldName)
				{
					MySprites[i].ItemName = NewName;
				}
			}
		}

		#endregion

		#region IUndoItemList

		public void AddItem(int Index, object NewItem)
		{
			if (NewItem is Sprite)
			{
				AddSprite(Index, (Sprite)NewItem);
			}
		}

		public void RemoveItem(object NewItem)
		{
			if (NewItem is Sprite)
			{
				RemoveSprite((Sprite)NewItem);
			}
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Draws the sprites from the last to the first, so sprite 0 is on top. Hidden layers
		/// are drawn only outside the editor.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, Library Lib, SpriteBounds SBounds, ref bool HasObject, bool Edit)
		{
			if (Edit && MyHidden)
			{
				return;
			}
			bool SpriteHasObject;
			for (int i = MySprites.Count - 1; i >= 0; i--)
			{
				MySprites[i].Render(Canvas, Bounds, Time, Lib, SBounds, out SpriteHasObject, Edit);
				if (SpriteHasObject)
				{
					HasObject = true;
				}
			}
		}

		public void RenderObjects(HCGraphics Canvas, HCRectangle Bounds, double Time, Library Lib, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
		{
			if (Edit && MyHidden)
			{
				return;
			}
			for (int i = MySprites.Count - 1; i >= 0; i--)
			{
				MySprites[i].RenderObjects(Canvas, Bounds, Time, Lib, SBounds, ControlItems, Edit);
			}
		}

		#endregion

		public bool Match(Layer OldLayer)
		{
			if (MyName != OldLayer.Name || MyLock != OldLayer.Lock || MyHidden != OldLayer.Hidden || MySprites.Count != OldLayer.Count)
			{
				return false;
			}
			for (int i = 0; i < MySprites.Count; i++)
			{
				if (!MySprites[i].Match(OldLayer[i]))
				{
					return false;
				}
			}
			return true;
		}

		public string ToXml()
		{
			HCStringBuilder Xml = new HCStringBuilder();
			Xml.Append("\t\t<Layer name=\"" + Tools.AttEncode(MyName ?? "") + "\"");
			if (MyLock) { Xml.Append(" lock=\"" + MyLock + "\""); }
			if (MyHidden) { Xml.Append(" hidden=\"" + MyHidden + "\""); }
			if (!MyOpen) { Xml.Append(" open=\"" + MyOpen + "\""); }
			Xml.Append(">\r\n");
			for (int i = 0; i < MySprites.Count; i++)
			{
				Xml.Append(MySprites[i].ToXml());
			}
			Xml.Append("\t\t</Layer>\r\n");
			return Xml.ToString();
		}

		public void Dispose()
		{
			for (int i = 0; i < MySprites.Count; i++)
			{
				MySprites[i].Dispose();
			}
			MySprites.Clear();
		}

		public override string ToString()
		{
			return MyName;
		}
	}
}
