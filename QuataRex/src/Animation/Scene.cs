using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Xml;
using QuataRex.CustomValues;
using QuataRex.AudioVideo;

namespace QuataRex.Animation
{
	/// <summary>
	/// One scene of a movie or timeline: its layers (layer 0 on top), its frame scripts, its
	/// guides and the zoom the editor shows it at.
	/// </summary>
	public class Scene : IUndoItemList, IDisposable
	{
		private ISceneHolder MyParent;
		private List<Layer> MyLayers = new List<Layer>();
		private List<Guide> MyGuides = new List<Guide>();
		private FrameScripts MyScripts;
		private string MyName;
		private bool MyChosen;
		private int MyZoom = 100;
		private double MyZoomX = 50;
		private double MyZoomY = 50;

		#region Constructors

		public Scene(ISceneHolder NewParent)
		{
			MyParent = NewParent;
			MyScripts = new FrameScripts(this);
			MyName = "Scene " + ((NewParent == null ? 0 : NewParent.SceneCount) + 1);
		}

		/// <summary>
		/// Reads a Scene element with its Layer, Scripts and Guides children, as ToXml writes it.
		/// </summary>
		public Scene(ISceneHolder NewParent, XmlNode N) : this(NewParent)
		{
			if (N["name"] != null) { MyName = N["name"].Value; }
			if (N["chosen"] != null) { MyChosen = Convert.ToBoolean(N["chosen"].Value); }
			if (N["zoom"] != null) { MyZoom = Math.Max(1, Math.Min(1000, Tools.ToInt(N["zoom"].Value))); }
			if (N["zoomx"] != null) { MyZoomX = Math.Max(0, Math.Min(100, Tools.ToDouble(N["zoomx"].Value))); }
			if (N["zoomy"] != null) { MyZoomY = Math.Max(0, Math.Min(100, Tools.ToDouble(N["zoomy"].Value))); }
			for (XmlNode Child = N.FirstChild; Child != null; Child = Child.NextSibling)
			{
				switch (Tools.StringToLower(Child.Name))
				{
					case "layer":
						MyLayers.Add(new Layer(this, Child));
						break;
					case "scripts":
						MyScripts = new FrameScripts(this, Child);
						break;
					case "guides":
						LoadGuides(Child);
						break;
				}
			}
		}

		public Scene(Scene Copy, ISceneHolder NewParent, bool Full)
		{
			MyParent = NewParent;
			MyName = Copy.Name;
			MyChosen = Copy.Chosen;
			MyZoom = Copy.Zoom;
			MyZoomX = Copy.ZoomX;
			MyZoomY = Copy.ZoomY;
			for (int i = 0; i < Copy.LayerCount; i++)
			{
				MyLayers.Add(Copy[i].Duplicate(this, Full));
			}
			MyScripts = Copy.MyScripts.Duplicate(this);
			for (int i = 0; i < Copy.GuideCount; i++)
			{
				MyGuides.Add(Copy.GetGuide(i).Duplicate());
			}
		}

		public Scene Duplicate(ISceneHolder NewParent, bool Full)
		{
			return new Scene(this, NewParent, Full);
		}

		#endregion

		#region Properties

		public ISceneHolder Parent { get { return MyParent; } }

		public object ParentItem
		{
			get { return MyParent; }
			set { MyParent = (ISceneHolder)value; }
		}

		public string Name
		{
			get { return MyName; }
			set { if (MyName != value) { MyName = value; GlobalChange.ChangeValue(this, "Name"); } }
		}

		/// <summary>
		/// Marks the scene that is current in its holder; saved so a file opens on it.
		/// </summary>
		public bool Chosen
		{
			get { return MyChosen; }
			set { MyChosen = value; }
		}

		public int Zoom
		{
			get { return MyZoom; }
			set { if (MyZoom != value) { MyZoom = value; GlobalChange.ChangeValue(this, "Zoom"); } }
		}

		/// <summary>
		/// Scroll centre of the editor, 0 to 100 with 50 in the middle.
		/// </summary>
		public double ZoomX
		{
			get { return MyZoomX; }
			set { if (MyZoomX != value) { MyZoomX = value; GlobalChange.ChangeValue(this, "ZoomX"); } }
		}

		public double ZoomY
		{
			get { return MyZoomY; }
			set { if (MyZoomY != value) { MyZoomY = value; GlobalChange.ChangeValue(this, "ZoomY"); } }
		}

		/// <summary>
		/// The scene's script track; an Animation Or Video holder has none, as its timeline shows none.
		/// </summary>
		public FrameScripts Scripts { get { return MyParent != null && MyParent.IsAnimation ? null : MyScripts; } }

		public Layer this[int Index] { get { return MyLayers[Index]; } }

		public int LayerCount { get { return MyLayers.Count; } }

		public int IndexOf(Layer L)
		{
			return MyLayers.IndexOf(L);
		}

		/// <summary>
		/// The latest keyframe or script time in the scene; 0 for an empty scene.
		/// </summary>
		public int LastTime
		{
			get
			{
				int Result = 0;
				for (int i = 0; i < MyLayers.Count; i++)
				{
					Result = Math.Max(Result, MyLayers[i].LastTime);
				}
				if (MyScripts != null && MyScripts.Count > 0)
				{
					Result = Math.Max(Result, MyScripts[MyScripts.Count - 1].Time);
				}
				return Result;
			}
		}

		#endregion

		#region Layers

		/// <summary>
		/// Puts a new empty layer on top, named "Layer n" with the first free n.
		/// </summary>
		public Layer AddLayer()
		{
			string BaseName = SolbeRia.Languages.Lang.Get("Layer");
			int n = 0;
			bool Found;
			do
			{
				n++;
				Found = false;
				for (int i = 0; i < MyLayers.Count; i++)
				{
					if (MyLayers[i].Name == BaseName + " " + n)
					{
						Found = true;
						break;
					}
				}
			} while (Found);
			Layer NewLayer = new Layer(this, BaseName + " " + n);
			AddLayer(0, NewLayer);
			return NewLayer;
		}

		public void AddLayer(Layer NewLayer)
		{
			AddLayer(MyLayers.Count, NewLayer);
		}

		public void AddLayer(int Index, Layer NewLayer)
		{
			if (Index < 0) { Index = 0; }
			if (Index > MyLayers.Count) { Index = MyLayers.Count; }
			MyLayers.Insert(Index, NewLayer);
			NewLayer.ParentItem = this;
			GlobalChange.ChangeValue(this, "AddItem");
		}

		public void RemoveLayer(Layer OldLayer)
		{
			if (MyLayers.Remove(OldLayer))
			{
				GlobalChange.ChangeValue(this, "RemoveItem");
			}
		}

		public void AddItem(int Index, object NewItem)
		{
			if (NewItem is Layer)
			{
				AddLayer(Index, (Layer)NewItem);
			}
		}

		public void RemoveItem(object NewItem)
		{
			if (NewItem is Layer)
			{
				RemoveLayer((Layer)NewItem);
			}
		}

		/// <summary>
		/// Passes a library rename on to every layer.
		/// </summary>
		public void Rename(string OldName, string NewName)
		{
			for (int i = 0; i < MyLayers.Count; i++)
			{
				MyLayers[i].Rename(OldName, NewName);
			}
		}

		/// <summary>
		/// Starts and stops the sounds keyed at Time; returns the first error, or null.
		/// </summary>
		public string PlaySounds(int Time, Dictionary<string, AudioPlayer> Sounds)
		{
			Library Lib = MyParent == null ? null : MyParent.Library;
			if (Lib == null)
			{
				return null;
			}
			string Error = null;
			for (int i = 0; i < MyLayers.Count; i++)
			{
				for (int j = 0; j < MyLayers[i].Count; j++)
				{
					string Result = MyLayers[i][j].PlaySounds(Time, Lib, Sounds);
					if (Error == null)
					{
						Error = Result;
					}
				}
			}
			return Error;
		}

		/// <summary>
		/// Whether any sprite shows a form input, so the export wraps the scene in a form.
		/// </summary>
		public bool HasInputValues()
		{
			Library Lib = MyParent == null ? null : MyParent.Library;
			if (Lib == null)
			{
				return false;
			}
			for (int i = 0; i < MyLayers.Count; i++)
			{
				for (int j = 0; j < MyLayers[i].Count; j++)
				{
					ILibraryItem Item = Lib[MyLayers[i][j].ItemName];
					if (Item != null)
					{
						switch (Item.Type)
						{
							case LibraryItemTypes.InputText:
							case LibraryItemTypes.InputPassword:
							case LibraryItemTypes.InputMultilineText:
							case LibraryItemTypes.InputSelect:
							case LibraryItemTypes.InputCheckbox:
							case LibraryItemTypes.InputOption:
							case LibraryItemTypes.InputHidden:
							case LibraryItemTypes.InputSlider:
								return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Asks the sprites from the top layer down; the first grab found wins. Hidden and locked
		/// layers are skipped while editing.
		/// </summary>
		public GrabDetails OnMouseMove(ISceneHolder Holder, Library Lib, bool Edit, ITimelineFrame CurrentFrame, int X, int Y)
		{
			for (int i = 0; i < MyLayers.Count; i++)
			{
				Layer L = MyLayers[i];
				if (Edit && (L.Hidden || L.Lock))
				{
					continue;
				}
				for (int j = 0; j < L.Count; j++)
				{
					GrabDetails Result = L[j].OnMouseMove(Holder, Lib, Edit, X, Y);
					if (Result != null && Result.Type != GrabType.Nothing)
					{
						return Result;
					}
				}
			}
			return null;
		}

		#endregion

		#region Guides

		public int GuideCount { get { return MyGuides.Count; } }

		public Guide GetGuide(int Index)
		{
			return MyGuides[Index];
		}

		public Guide AddGuide(bool Vertical, int Value)
		{
			Guide G = new Guide(Vertical, Value);
			MyGuides.Add(G);
			GlobalChange.ChangeValue(this, "Guides");
			return G;
		}

		public void ClearGuides()
		{
			MyGuides.Clear();
			GlobalChange.ChangeValue(this, "Guides");
		}

		public void RemoveGuide(Guide OldGuide)
		{
			if (MyGuides.Remove(OldGuide))
			{
				GlobalChange.ChangeValue(this, "Guides");
			}
		}

		/// <summary>
		/// Adds the Guide children of a Guides element.
		/// </summary>
		public void LoadGuides(XmlNode N)
		{
			for (XmlNode Child = N.FirstChild; Child != null; Child = Child.NextSibling)
			{
				if (Tools.StringToLower(Child.Name) == "guide")
				{
					MyGuides.Add(new Guide(Child));
				}
			}
		}

		#endregion

		public bool Match(Scene OldScene)
		{
			if (OldScene == null || MyName != OldScene.Name || MyLayers.Count != OldScene.LayerCount || MyGuides.Count != OldScene.GuideCount)
			{
				return false;
			}
			for (int i = 0; i < MyLayers.Count; i++)
			{
				if (!MyLayers[i].Match(OldScene[i]))
				{
					return false;
				}
			}
			for (int i = 0; i < MyGuides.Count; i++)
			{
				if (MyGuides[i].Vertical != OldScene.GetGuide(i).Vertical || MyGuides[i].Value != OldScene.GetGuide(i).Value)
				{
					return false;
				}
			}
			return MyScripts.Match(OldScene.MyScripts);
		}

		public string ToXml()
		{
			HCStringBuilder Xml = new HCStringBuilder();
			Xml.Append("\t<Scene name=\"" + Tools.AttEncode(MyName) + "\"");
			if (MyChosen) { Xml.Append(" chosen=\"" + MyChosen + "\""); }
			if (MyZoom != 100) { Xml.Append(" zoom=\"" + MyZoom + "\""); }
			if (MyZoomX != 50) { Xml.Append(" zoomx=\"" + Tools.ToDoubleOrInt(MyZoomX) + "\""); }
			if (MyZoomY != 50) { Xml.Append(" zoomy=\"" + Tools.ToDoubleOrInt(MyZoomY) + "\""); }
			Xml.Append(">\r\n");
			for (int i = 0; i < MyLayers.Count; i++)
			{
				Xml.Append(MyLayers[i].ToXml());
			}
			if (MyScripts != null && MyScripts.Count > 0)
			{
				Xml.Append(MyScripts.ToXML());
			}
			if (MyGuides.Count > 0)
			{
				Xml.Append("\t\t<Guides>\r\n");
				for (int i = 0; i < MyGuides.Count; i++)
				{
					Xml.Append(MyGuides[i].ToXml());
				}
				Xml.Append("\t\t</Guides>\r\n");
			}
			Xml.Append("\t</Scene>\r\n");
			return Xml.ToString();
		}

		public void Dispose()
		{
			for (int i = 0; i < MyLayers.Count; i++)
			{
				MyLayers[i].Dispose();
			}
			MyLayers.Clear();
		}

		public override string ToString()
		{
			return MyName;
		}
	}
}
