using System;
using System.Collections.Generic;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

namespace JalveVel.Controls
{
	/// <summary>
	/// Editor of a vector drawing: the drawing with rulers, its layers, and the properties of the
	/// chosen layer. The drawing tools come from the toolbar.
	/// </summary>
	class DrawingTab : MultiTabControl
	{
		/// <summary>The drawing tool changed.</summary>
		public event VObject OnDrawToolChanged;

		PanelManager MyPanelManager = new PanelManager("Drawing", 0.75);
		EditPanel MyPanelDrawing = new EditPanel();
		EditPanel MyPanelLayers = new EditPanel();
		EditPanel MyPanelProperties = new EditPanel();
		RulerControl MyScrollDrawing = new RulerControl();
		ScrollControl MyScrollLayers = new ScrollControl(false);
		ScrollControl MyScrollProperties = new ScrollControl(false);
		DrawShapeViewer MyViewer = new DrawShapeViewer();
		DrawingLayers MyLayers = new DrawingLayers();
		PropertyEditor MyProperties = new PropertyEditor();
		ShapesPopup MyShapesPopup = new ShapesPopup();
		PanelZoom MyZoomLabel;
		Drawing MyDrawing;
		ISceneHolder MyMovie;

		public DrawingTab()
		{
			IsSolid = true;
			Controls.Add(MyPanelManager);
			MyPanelManager.SetControls(MyPanelDrawing, MyPanelLayers, null, MyPanelProperties);

			MyPanelDrawing.Control = MyScrollDrawing;
			MyPanelDrawing.Text = new LangText("~Drawing");
			MyPanelDrawing.AddRepeatButton("ZoomPlus", "~ZoomPlusHelp", new Drawable(Icons.AddRound));
			MyZoomLabel = MyPanelDrawing.AddZoom(false, false);
			MyPanelDrawing.AddRepeatButton("ZoomMinus", "~ZoomMinusHelp", new Drawable(Icons.RemoveRound));
			MyPanelDrawing.OnSelect += MyPanel_OnSelect;
			MyScrollDrawing.AutoCenter = true;
			MyScrollDrawing.Control = MyViewer;

			MyPanelLayers.Control = MyScrollLayers;
			MyPanelLayers.Text = new LangText("~Layers");
			MyPanelLayers.AddButton("DrawShapes", "~DrawShapes", "~DrawShapeHelp", new Drawable(Icons.Add));
			MyPanelLayers.AddButton("DrawLines", "~DrawLines", "~DrawLinesHelp", new Drawable(Icons.Line));
			MyPanelLayers.OnSelect += MyPanel_OnSelect;
			MyScrollLayers.Bars = ScrollControlBars.Vertical;
			MyScrollLayers.Control = MyLayers;

			MyPanelProperties.Control = MyScrollProperties;
			MyPanelProperties.Text = new LangText("~Properties");
			MyScrollProperties.Bars = ScrollControlBars.Horizontal | ScrollControlBars.Vertical;
			MyScrollProperties.Control = MyProperties;

			MyViewer.OnMove += MyViewer_OnMove;
			MyViewer.OnMoveScroll += MyViewer_OnMoveScroll;
			MyViewer.OnRefreshLayers += MyViewer_OnRefreshLayers;
			MyViewer.OnSelectLayer += MyViewer_OnRefreshLayers;
			MyLayers.OnStyle += MyLayers_OnStyle;
			MyShapesPopup.OnSelect += MyShapesPopup_OnSelect;
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
		}

		public override void Dispose()
		{
			MyPanelDrawing.OnSelect -= MyPanel_OnSelect;
			MyPanelLayers.OnSelect -= MyPanel_OnSelect;
			MyViewer.OnMove -= MyViewer_OnMove;
			MyViewer.OnMoveScroll -= MyViewer_OnMoveScroll;
			MyViewer.OnRefreshLayers -= MyViewer_OnRefreshLayers;
			MyViewer.OnSelectLayer -= MyViewer_OnRefreshLayers;
			MyLayers.OnStyle -= MyLayers_OnStyle;
			MyShapesPopup.OnSelect -= MyShapesPopup_OnSelect;
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			MyShapesPopup.Dispose();
			base.Dispose();
		}

		/// <summary>Edits a drawing of the movie; its changes go into the movie's undo history.</summary>
		public void SetDrawing(Drawing NewDrawing, ISceneHolder NewMovie)
		{
			MyDrawing = NewDrawing;
			MyMovie = NewMovie;
			UndoHistory Undo = LocalChange.Get(NewMovie).Undo;
			MyViewer.UndoHistory = Undo;
			MyLayers.UndoHistory = Undo;
			MyProperties.SetUndoHistory(Undo);
			MyViewer.SetDrawing(NewDrawing, NewMovie, RenderTrace());
			MyViewer.ShowTracing = NewMovie.Trace;
			MyLayers.Drawing = NewDrawing;
			MyLayers.Refresh();
			MyZoomLabel.Text = new LangText(MyViewer.Zoom + "%");
			if (NewDrawing.DrawingData.Count > 0)
				MyLayers_OnStyle(NewDrawing.DrawingData[NewDrawing.DrawingData.Count - 1], NewDrawing.DrawingData[NewDrawing.DrawingData.Count - 1].Name);
			else
				MyProperties.SetObject(NewDrawing.DrawingData, null, NewMovie.Library);
		}

		/// <summary>The movie's current scene at the current time, traced under the drawing; null when it can't be drawn.</summary>
		HCImage RenderTrace()
		{
			if (MyMovie.Width <= 0 || MyMovie.Height <= 0 || MyMovie.CurrentScene == null) return null;
			HCImage Trace = new HCImage(MyMovie.Width, MyMovie.Height);
			HCGraphics Canvas = HCGraphics.FromImage(Trace);
			try
			{
				MyMovie.Render(Canvas, new HCRectangle(0, 0, MyMovie.Width, MyMovie.Height), LocalChange.Get(MyMovie).Time, new Dictionary<Sprite, IControl>(), false, false, false, true, null);
			}
			catch (Exception E)
			{
				Tools.WriteLine("Trace: " + E.Message);
				Canvas.Dispose();
				Trace.Dispose();
				return null;
			}
			Canvas.Dispose();
			return Trace;
		}

		/// <summary>The shape the shape tool draws.</summary>
		public Symbols CurrentShape
		{
			get { return MyViewer.CurrentShape; }
		}

		public override DrawTools DrawTool
		{
			get { return MyViewer.Tool; }
		}

		/// <summary>Chooses a drawing tool and remembers it for the next drawing.</summary>
		void SetTool(DrawTools NewTool)
		{
			MyViewer.Tool = NewTool;
			SoftwareSettings.SetString("DrawTool", NewTool.ToString());
			SoftwareSettings.Save();
			if (OnDrawToolChanged != null) OnDrawToolChanged(this);
		}

		void MyShapesPopup_OnSelect(object Value1, string Value2)
		{
			if (!Visible) return;
			MyViewer.SetShape((Symbols)Enum.Parse(typeof(Symbols), Value2));
			SetTool(DrawTools.Shape);
		}

		/// <summary>Shows the shape chooser under the toolbar's draw shape button.</summary>
		void ShowShapes()
		{
			HCPoint Point = ScreenToPoint(SystemInformation.CursorPosition);
			HCControl Button = Controls.HostForm.ToolBar.FindButton("DrawShape");
			if (Button != null)
				Point = Button.PointToHost(new HCPoint(Button.Width / 2, Button.Height / 2));
			Controls.HostForm.ShowPopup(MyShapesPopup, this, Point);
		}

		void MyPanel_OnSelect(string Value1)
		{
			OnToolBarSelect(null, Value1);
		}

		void MyViewer_OnMove(int Value1, int Value2)
		{
			MyScrollDrawing.MovePointer(Value1, Value2);
		}

		void MyViewer_OnMoveScroll(int Value1, int Value2, int Value3)
		{
			MyScrollDrawing.MoveScroll(Value1, Value2, Value3);
		}

		/// <summary>The viewer added or moved a layer: the list is rebuilt and the layer shown.</summary>
		void MyViewer_OnRefreshLayers(object Value)
		{
			MyLayers.Refresh();
			DrawingLayer Layer = Value as DrawingLayer;
			if (Layer != null) MyLayers_OnStyle(Layer, Layer.Name);
		}

		/// <summary>A layer was chosen in the list: it becomes the one drawn on and its properties show.</summary>
		void MyLayers_OnStyle(object Value1, string Value2)
		{
			DrawingLayer Layer = Value1 as DrawingLayer;
			MyViewer.CurrentLayer = Layer;
			if (Layer != null)
				MyProperties.SetObject(Layer, Value2, MyMovie.Library);
			else if (MyDrawing != null)
				MyProperties.SetObject(MyDrawing.DrawingData, null, MyMovie.Library);
			MyViewer.Invalidate();
		}

		void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			if (MyDrawing == null) return;
			if (Value1 == MyDrawing.DrawingData || Value1 is DrawingLayer)
			{
				LocalChange.Saved = false;
				MyViewer.Invalidate();
			}
		}

		public override void OnToolBarSelect(object Value1, string NewId)
		{
			if (MyDrawing == null) return;
			switch (NewId)
			{
				case "Adjust":
					SetTool(DrawTools.Select);
					break;
				case "MoveShape":
					SetTool(DrawTools.Move);
					break;
				case "RotateShape":
					SetTool(DrawTools.Rotate);
					break;
				case "ScaleShape":
					SetTool(DrawTools.Scale);
					break;
				case "Draw":
					SetTool(DrawTools.Draw);
					break;
				case "AddPoint":
					SetTool(DrawTools.Insert);
					break;
				case "DrawLine":
					SetTool(DrawTools.Polygon);
					break;
				case "Erase":
					SetTool(DrawTools.Erase);
					break;
				case "DrawShape":
					SetTool(DrawTools.Shape);
					ShowShapes();
					break;
				case "Trace":
					MyMovie.Trace = !MyMovie.Trace;
					MyViewer.ShowTracing = MyMovie.Trace;
					if (OnDrawToolChanged != null) OnDrawToolChanged(this);
					break;
				case "Grid":
					MyDrawing.DrawingData.ShowGrid = !MyDrawing.DrawingData.ShowGrid;
					GlobalChange.ChangeValue(MyDrawing.DrawingData, "Grid");
					break;
				case "ZoomPlus":
					MyViewer.Zoom = 10 * (int)Math.Round((MyViewer.Zoom + 10) / 10d);
					MyZoomLabel.Text = new LangText(MyViewer.Zoom + "%");
					break;
				case "ZoomMinus":
					MyViewer.Zoom = 10 * (int)Math.Round((MyViewer.Zoom - 10) / 10d);
					MyZoomLabel.Text = new LangText(MyViewer.Zoom + "%");
					break;
				case "Zoom75":
				case "Zoom90":
				case "Zoom100":
				case "Zoom110":
				case "Zoom125":
				case "Zoom150":
				case "Zoom200":
					MyViewer.Zoom = Tools.ToInt(NewId.Substring(4));
					MyZoomLabel.Text = new LangText(MyViewer.Zoom + "%");
					break;
				case "DrawShapes":
					MyViewer_OnRefreshLayers(MyViewer.AddShapeLayer());
					break;
				case "DrawLines":
					MyViewer_OnRefreshLayers(MyViewer.AddLinesLayer());
					break;
				case "ResizeDrawing":
					MyViewer.ResizeDrawing();
					break;
				case "Undo":
					LocalChange.Get(MyMovie).Undo.RunUndo();
					Refresh();
					break;
				case "Redo":
					LocalChange.Get(MyMovie).Undo.RunRedo();
					Refresh();
					break;
			}
		}

		/// <summary>Rebuilds the layer list and the drawing after an undo or outside change.</summary>
		public override void Refresh()
		{
			if (MyDrawing == null) return;
			MyLayers.Refresh();
			MyViewer.Refresh();
			MyViewer.Invalidate();
		}

		public override bool RunShortcut(ShortcutKey keyData)
		{
			return MyLayers.ContainsFocus() && MyLayers.ProcessCmdKey(keyData);
		}

		/// <summary>Lets go of the drawing before the tab closes.</summary>
		public override void Clear()
		{
			base.Clear();
			MyProperties.SetObject(null, null, null);
		}

		void Art_OnInterfaceSizeChanged()
		{
			OnResize();
		}

		protected override void OnResize()
		{
			MyPanelManager.Size = Size;
			MyViewer.UpdateRulers();
		}
	}
}
