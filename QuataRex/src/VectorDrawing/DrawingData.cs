using System;
using System.Collections.Generic;
using QuataRex.Animation;
using QuataRex.CustomValues;
using QuataRex.SVG;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.VectorDrawing
{
	/// <summary>
	/// The layers of a vector drawing, bottom first, with the grid used while editing it. Saved as a
	/// Data element holding Layer elements; imported from SVG or from a saved drawing file.
	/// </summary>
	[Editable]
	public class DrawingData : IUndoItemList, IUndoNamedItem
	{
		private List<DrawingLayer> MyLayers = new List<DrawingLayer>();
		private int MyGridSize = 10;
		private HCColor MyGridColor = HCColors.LightGray;
		private bool MyShowGrid;
		private bool MySnapToGrid;
		private object MyParentItem;

		public DrawingData()
		{
		}

		/// <summary>
		/// A new drawing takes its grid from the movie it is made for.
		/// </summary>
		public DrawingData(ISceneHolder Movie)
		{
			MyGridSize = Movie.GridSize;
			MyGridColor = Movie.GridColor;
			MyShowGrid = Movie.ShowGrid;
			MySnapToGrid = Movie.SnapToGrid;
		}

		public DrawingData(XmlNode N)
		{
			Load(N);
		}

		/// <summary>
		/// Imports an SVG file, its curves kept to Quality (1 to 100), or a saved drawing file.
		/// </summary>
		public DrawingData(string Filename, int Quality)
		{
			string Text = HCIO.Load(Filename);
			if (Tools.StringToLower(Filename).EndsWith(".svg"))
			{
				SVGGroup Group = new SVGGroup();
				Group.LoadFromXml(Text);
				Group.Convert(this, Quality);
				Refresh();
				return;
			}
			XmlDocument Doc = new XmlDocument();
			Doc.LoadXml(Text);
			XmlNode Root = Doc.DocumentElement;
			if (Root == null) return;
			if (Root.Name == "Data")
			{
				Load(Root);
				return;
			}
			for (XmlNode C = Root.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "Data")
				{
					Load(C);
					return;
				}
			}
		}

		public DrawingData(DrawingData NewData)
		{
			for (int i = 0; i < NewData.Count; i++)
			{
				MyLayers.Add(NewData[i].Duplicate());
			}
			MyGridSize = NewData.GridSize;
			MyGridColor = NewData.GridColor;
			MyShowGrid = NewData.ShowGrid;
			MySnapToGrid = NewData.SnapToGrid;
			Refresh();
		}

		private void Load(XmlNode N)
		{
			if (N["gridsize"] != null) MyGridSize = Tools.ToInt(N["gridsize"].Value);
			if (N["gridcolor"] != null) MyGridColor = Tools.ToColor(N["gridcolor"].Value, HCColors.LightGray);
			if (N["showgrid"] != null) MyShowGrid = Tools.StringToLower(N["showgrid"].Value) == "true";
			if (N["snaptogrid"] != null) MySnapToGrid = Tools.StringToLower(N["snaptogrid"].Value) == "true";
			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "Layer")
				{
					MyLayers.Add(new DrawingLayer(C));
				}
			}
			Refresh();
		}

		#region Grid

		[Editable(Help = "~ShowGridHelp")]
		public bool ShowGrid
		{
			get { return MyShowGrid; }
			set { if (MyShowGrid != value) { MyShowGrid = value; GlobalChange.ChangeValue(this, "Grid"); } }
		}

		[Editable(Help = "~SnapToGridHelp")]
		public bool SnapToGrid
		{
			get { return MySnapToGrid; }
			set { if (MySnapToGrid != value) { MySnapToGrid = value; GlobalChange.ChangeValue(this, "Grid"); } }
		}

		[Editable(Min = 2, Max = 500, Help = "~GridSizeHelp")]
		public int GridSize
		{
			get { return MyGridSize; }
			set { if (MyGridSize != value) { MyGridSize = value; GlobalChange.ChangeValue(this, "Grid"); } }
		}

		[Editable(Help = "~GridColorHelp")]
		public HCColor GridColor
		{
			get { return MyGridColor; }
			set { if (MyGridColor != value) { MyGridColor = value; GlobalChange.ChangeValue(this, "Grid"); } }
		}

		#endregion

		#region Layers

		public int Count
		{
			get { return MyLayers.Count; }
		}

		public DrawingLayer this[int Index]
		{
			get { return MyLayers[Index]; }
		}

		/// <summary>
		/// The number of lines in all layers.
		/// </summary>
		public int CountLines
		{
			get
			{
				int Total = 0;
				for (int i = 0; i < MyLayers.Count; i++) Total += MyLayers[i].CountLines;
				return Total;
			}
		}

		public void Add(DrawingLayer NewLayer)
		{
			MyLayers.Add(NewLayer);
		}

		public void Add(int Index, DrawingLayer NewLayer)
		{
			MyLayers.Insert(Index, NewLayer);
		}

		public void Remove(int Index)
		{
			MyLayers.RemoveAt(Index);
		}

		public DrawingData Duplicate()
		{
			return new DrawingData(this);
		}

		/// <summary>
		/// Cleans every layer and drops the layers left empty.
		/// </summary>
		public void Clean()
		{
			for (int i = MyLayers.Count - 1; i >= 0; i--)
			{
				MyLayers[i].Clean();
				if (MyLayers[i].Count == 0) MyLayers.RemoveAt(i);
			}
			Refresh();
		}

		public void Refresh()
		{
			for (int i = 0; i < MyLayers.Count; i++) MyLayers[i].Refresh();
		}

		public void Scale(double ScaleX, double ScaleY)
		{
			for (int i = 0; i < MyLayers.Count; i++) MyLayers[i].Scale(ScaleX, ScaleY);
			Refresh();
		}

		/// <summary>
		/// A layer name not yet used: the localised "Shape" for closed layers, "Line" for open
		/// ones, followed by the first free number.
		/// </summary>
		public string FindName(bool IsClosed)
		{
			string Start = Lang.Get(IsClosed ? "Shape" : "Line");
			int Number = 1;
			while (FindLayer(Start + Number) != null) Number++;
			return Start + Number;
		}

		private DrawingLayer FindLayer(string Name)
		{
			for (int i = 0; i < MyLayers.Count; i++)
			{
				if (MyLayers[i].Name == Name) return MyLayers[i];
			}
			return null;
		}

		/// <summary>
		/// The layer under the point: the current layer if it is hit, otherwise the top-most hit
		/// layer; null when none is.
		/// </summary>
		public DrawingLayer FindNewLayer(int X, int Y, DrawingLayer CurrentLayer)
		{
			if (CurrentLayer != null && LayerContains(CurrentLayer, X, Y)) return CurrentLayer;
			for (int i = MyLayers.Count - 1; i >= 0; i--)
			{
				if (LayerContains(MyLayers[i], X, Y)) return MyLayers[i];
			}
			return null;
		}

		private static bool LayerContains(DrawingLayer Layer, int X, int Y)
		{
			LineGrabs Grab;
			for (int i = 0; i < Layer.Count; i++)
			{
				if (Layer[i].Contains(X, Y, Layer.IsClosed, out Grab) >= 0) return true;
			}
			if (Layer.IsClosed && Layer.Count > 0)
			{
				HCRectangleD B = Layer.Bounds;
				if (B.Width > 0 && B.Height > 0 && X >= B.Left && X <= B.Right && Y >= B.Top && Y <= B.Bottom)
				{
					HCPath Path = new HCPath();
					for (int i = 0; i < Layer.Count; i++)
					{
						Layer[i].AddToPath(Path, new HCPointD(0, 0), new HCSizeD(1, 1));
						Path.CloseFigure();
					}
					return Path.PointInPath(X, Y);
				}
			}
			return false;
		}

		/// <summary>
		/// The area of all layers, rounded out to whole pixels.
		/// </summary>
		public HCRectangle GetBounds()
		{
			bool First = true;
			double L = 0, T = 0, R = 0, B = 0;
			for (int i = 0; i < MyLayers.Count; i++)
			{
				if (MyLayers[i].Count == 0) continue;
				HCRectangleD Box = MyLayers[i].Bounds;
				if (First || Box.Left < L) L = Box.Left;
				if (First || Box.Top < T) T = Box.Top;
				if (First || Box.Right > R) R = Box.Right;
				if (First || Box.Bottom > B) B = Box.Bottom;
				First = false;
			}
			int Left = (int)Math.Floor(L);
			int Top = (int)Math.Floor(T);
			return new HCRectangle(Left, Top, (int)Math.Ceiling(R) - Left, (int)Math.Ceiling(B) - Top);
		}

		#endregion

		#region Load and Save

		/// <summary>
		/// Writes the drawing as an SVG file sized to its bounds.
		/// </summary>
		public void SaveSVG(string Filename)
		{
			Refresh();
			HCRectangle B = GetBounds();
			HCStringBuilder S = new HCStringBuilder();
			S.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>\r\n");
			S.Append("<svg xmlns=\"http://www.w3.org/2000/svg\" version=\"1.1\" width=\"" + B.Width + "\" height=\"" + B.Height + "\" viewBox=\"0 0 " + B.Width + " " + B.Height + "\">\r\n");
			for (int i = 0; i < MyLayers.Count; i++)
			{
				S.Append(MyLayers[i].ToSVG(B.Left, B.Top, i));
			}
			S.Append("</svg>\r\n");
			HCIO.Save(Filename, S.ToString());
		}

		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();
			S.Append("\t<Data");
			if (MyGridSize != 10) S.Append(" gridsize=\"" + MyGridSize + "\"");
			if (MyGridColor != HCColors.LightGray) S.Append(" gridcolor=\"" + Tools.FromColor(MyGridColor) + "\"");
			if (MyShowGrid) S.Append(" showgrid=\"True\"");
			if (MySnapToGrid) S.Append(" snaptogrid=\"True\"");
			S.Append(">\r\n");
			for (int i = 0; i < MyLayers.Count; i++)
			{
				S.Append(MyLayers[i].ToXml());
			}
			S.Append("\t</Data>\r\n");
			return S.ToString();
		}

		#endregion

		#region Undo

		public object ParentItem
		{
			get { return MyParentItem; }
			set { MyParentItem = value; }
		}

		public void AddItem(int Index, object NewItem)
		{
			MyLayers.Insert(Index, (DrawingLayer)NewItem);
			Refresh();
		}

		public void RemoveItem(object NewItem)
		{
			MyLayers.Remove((DrawingLayer)NewItem);
		}

		/// <summary>
		/// Renames the layer called OldName; fails when none has that name or NewName is taken.
		/// </summary>
		public bool RenameItem(string OldName, string NewName)
		{
			DrawingLayer Layer = FindLayer(OldName);
			if (Layer == null || string.IsNullOrEmpty(NewName) || (NewName != OldName && FindLayer(NewName) != null)) return false;
			Layer.Name = NewName;
			GlobalChange.ChangeValue(Layer, "Name");
			return true;
		}

		#endregion
	}
}
