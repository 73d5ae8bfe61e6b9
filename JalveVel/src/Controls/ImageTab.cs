using System;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Controls
{
	/// <summary>
	/// Editor of a library image: the image with rulers beside the settings of the current image
	/// tool. Tools and filters come from the toolbar.
	/// </summary>
	class ImageTab : MultiTabControl
	{
		/// <summary>The image tool changed.</summary>
		public event VObject OnImageToolChanged;

		PanelManager MyPanelManager = new PanelManager("Image", 0.75);
		EditPanel MyPanelImage = new EditPanel();
		EditPanel MyPanelTool = new EditPanel();
		RulerControl MyScrollImage = new RulerControl();
		ScrollControl MyScrollTool = new ScrollControl(false);
		ImageEditor MyEditor = new ImageEditor();
		PropertyEditor MyToolEditor = new PropertyEditor();
		ShapesPopup MyShapesPopup = new ShapesPopup();
		PanelZoom MyZoomLabel;
		Movie MyMovie;

		public ImageTab()
		{
			IsSolid = true;
			Controls.Add(MyPanelManager);
			MyPanelManager.SetControls(MyPanelImage, MyPanelTool, null, null);

			MyPanelImage.Control = MyScrollImage;
			MyPanelImage.Text = new LangText("~Image");
			MyPanelImage.AddRepeatButton("ZoomPlus", "~ZoomPlusHelp", new Drawable(Icons.AddRound));
			MyZoomLabel = MyPanelImage.AddZoom(false, true);
			MyPanelImage.AddRepeatButton("ZoomMinus", "~ZoomMinusHelp", new Drawable(Icons.RemoveRound));
			MyPanelImage.OnSelect += MyPanel_OnSelect;
			MyScrollImage.AutoCenter = true;
			MyScrollImage.Control = MyEditor;

			MyPanelTool.Control = MyScrollTool;
			MyPanelTool.Text = new LangText("~Tools");
			MyScrollTool.Bars = ScrollControlBars.Horizontal | ScrollControlBars.Vertical;
			MyScrollTool.Control = MyToolEditor;
			MyToolEditor.SetObject(MyEditor.ToolProperties, null);

			MyEditor.OnMove += MyEditor_OnMove;
			MyEditor.OnMoveScroll += MyEditor_OnMoveScroll;
			MyShapesPopup.OnSelect += MyShapesPopup_OnSelect;
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
		}

		public override void Dispose()
		{
			MyPanelImage.OnSelect -= MyPanel_OnSelect;
			MyEditor.OnMove -= MyEditor_OnMove;
			MyEditor.OnMoveScroll -= MyEditor_OnMoveScroll;
			MyShapesPopup.OnSelect -= MyShapesPopup_OnSelect;
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			MyShapesPopup.Dispose();
			base.Dispose();
		}

		/// <summary>Edits an image of the movie.</summary>
		public void SetImage(Movie NewMovie, BitmapItem NewImage)
		{
			MyMovie = NewMovie;
			MyEditor.SetMovie(NewMovie, NewImage);
			MyZoomLabel.Text = new LangText(MyEditor.Zoom + "%");
		}

		/// <summary>The shape the shape tool draws.</summary>
		public Symbols CurrentShape
		{
			get { return MyEditor.CurrentShape; }
		}

		public override ImageTools ImageTool
		{
			get { return MyEditor.ToolProperties.CurrentTool; }
		}

		/// <summary>Chooses an image tool; the tool settings show what it uses.</summary>
		void SetTool(ImageTools NewTool)
		{
			MyEditor.ToolProperties.CurrentTool = NewTool;
			MyToolEditor.Reload();
			if (OnImageToolChanged != null) OnImageToolChanged(this);
		}

		void MyShapesPopup_OnSelect(object Value1, string Value2)
		{
			if (!Visible) return;
			MyEditor.SetShape((Symbols)Enum.Parse(typeof(Symbols), Value2));
			SetTool(ImageTools.DrawShape);
		}

		/// <summary>Shows the shape chooser under the toolbar's shape button.</summary>
		void ShowShapes()
		{
			HCPoint Point = ScreenToPoint(SystemInformation.CursorPosition);
			HCControl Button = Controls.HostForm.ToolBar.FindButton("ImageDrawShape");
			if (Button != null)
				Point = Button.PointToHost(new HCPoint(Button.Width / 2, Button.Height / 2));
			Controls.HostForm.ShowPopup(MyShapesPopup, this, Point);
		}

		void MyPanel_OnSelect(string Value1)
		{
			OnToolBarSelect(null, Value1);
		}

		void MyEditor_OnMove(int Value1, int Value2)
		{
			MyScrollImage.MovePointer(Value1, Value2);
		}

		void MyEditor_OnMoveScroll(int Value1, int Value2, int Value3)
		{
			MyScrollImage.MoveScroll(Value1, Value2, Value3);
		}

		/// <summary>Changed tool settings can show or hide other settings, so the panel is rebuilt.</summary>
		void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			if (Value1 == MyEditor.ToolProperties && Value2 != "CurrentTool")
				MyToolEditor.Reload();
		}

		/// <summary>Runs a filter or an image change; the image is changed and the movie unsaved.</summary>
		void Change(VEmpty Action)
		{
			if (MyEditor.Image == null) return;
			Rendering = false;
			Action();
			LocalChange.Saved = false;
			GlobalChange.ChangeValue(MyEditor.Image, "Bitmap");
			MyScrollImage.Invalidate();
			Rendering = true;
		}

		public override void OnToolBarSelect(object Value1, string NewId)
		{
			switch (NewId)
			{
				case "Crop": SetTool(ImageTools.Crop); break;
				case "Cutout": SetTool(ImageTools.Cutout); break;
				case "ColorDropper": SetTool(ImageTools.ColorDropper); break;
				case "PaintBrush": SetTool(ImageTools.PaintBrush); break;
				case "ImageDraw": SetTool(ImageTools.Draw); break;
				case "ImageDrawLine": SetTool(ImageTools.DrawLine); break;
				case "ImageErase": SetTool(ImageTools.Erase); break;
				case "FloodFill": SetTool(ImageTools.FloodFill); break;
				case "ImageDrawShape":
					SetTool(ImageTools.DrawShape);
					ShowShapes();
					break;
				case "Blur": Change(MyEditor.BlurImage); break;
				case "Sharpen": Change(MyEditor.Sharpen); break;
				case "Grayscale": Change(MyEditor.Grayscale); break;
				case "Sepia": Change(MyEditor.Sepia); break;
				case "Tint": Change(MyEditor.Tint); break;
				case "Shadow": Change(MyEditor.Shadow); break;
				case "Noise": Change(MyEditor.Noise); break;
				case "Negative": Change(MyEditor.Negative); break;
				case "Brighten": Change(MyEditor.Brighten); break;
				case "Darken": Change(MyEditor.Darken); break;
				case "IncreaseContrast": Change(MyEditor.IncreaseContrast); break;
				case "DecreaseContrast": Change(MyEditor.DecreaseContrast); break;
				case "TiltX": Change(MyEditor.TiltX); break;
				case "TiltY": Change(MyEditor.TiltY); break;
				case "FlipHorizontal": Change(MyEditor.FlipHorizontal); break;
				case "FlipVertical": Change(MyEditor.FlipVertical); break;
				case "RotateClockwise": Change(MyEditor.RotateClockwise); break;
				case "RotateAnticlockwise": Change(MyEditor.RotateAnticlockwise); break;
				case "ResizeImage": Change(MyEditor.ResizeImage); break;
				case "Undo": Change(MyEditor.Undo); break;
				case "Redo": Change(MyEditor.Redo); break;
				case "ZoomPlus":
					MyEditor.Zoom = 10 * (int)Math.Round((MyEditor.Zoom + 10) / 10d);
					MyZoomLabel.Text = new LangText(MyEditor.Zoom + "%");
					MyEditor.UpdateRulers();
					break;
				case "ZoomMinus":
					MyEditor.Zoom = 10 * (int)Math.Round((MyEditor.Zoom - 10) / 10d);
					MyZoomLabel.Text = new LangText(MyEditor.Zoom + "%");
					MyEditor.UpdateRulers();
					break;
				case "Zoom75":
				case "Zoom90":
				case "Zoom100":
				case "Zoom110":
				case "Zoom125":
				case "Zoom150":
				case "Zoom200":
				case "Zoom600":
				case "Zoom800":
				case "Zoom1000":
				case "Zoom1500":
				case "Zoom2000":
					// The menu item's id ends in the percent: "Zoom600" gives 600.
					MyEditor.Zoom = Tools.ToInt(NewId.Substring(4));
					MyZoomLabel.Text = new LangText(MyEditor.Zoom + "%");
					MyEditor.UpdateRulers();
					break;
			}
		}

		/// <summary>Drops the undo images before the tab closes.</summary>
		public override void Clear()
		{
			base.Clear();
			if (MyEditor.Image != null) MyEditor.ClearHistory();
		}

		void Art_OnInterfaceSizeChanged()
		{
			OnResize();
		}

		protected override void OnResize()
		{
			MyPanelManager.Size = Size;
			MyEditor.UpdateRulers();
		}
	}
}
