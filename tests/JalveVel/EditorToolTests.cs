/*
 * Drives the image and drawing editor tabs as a user would, and checks pixel alpha, colour or
 * drawing bounds before and after Undo. Tools are chosen by their toolbar names, and mouse events
 * go to the ImageEditor found in the tab. RedImageTab builds the starting state for each image
 * test: a 64 x 48 red bitmap at a chosen zoom, with a tool already selected. Alpha reads one
 * pixel's alpha from that bitmap. The resize test also answers the modal size dialog from a
 * WinForms timer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JalveVel.Controls;
using JalveVel.Forms;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.CustomValues;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using Xunit;
using MouseButtons = SolbeRia.MouseButtons;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.JalveVel
	{
	public class EditorToolTests
		{
		/// <summary>A 64 x 48 red image in the image tab, with the tool's settings the test reads.</summary>
		static ImageTab RedImageTab(out BitmapItem Image, string Tool, int Zoom)
			{
			var Movie = new Movie();
			Image = FilledImage(Movie, "Red", System.Drawing.Color.Red, 64, 48);
			Image.Zoom = Zoom;
			var Tab = new ImageTab();
			Tab.SetImage(Movie, Image);
			Tab.OnToolBarSelect(null, Tool);
			return Tab;
			}

		/// <summary>
		/// In the asserts below, alpha 0 marks a cleared pixel and 255 an untouched pixel of the
		/// red fill.
		/// </summary>
		static int Alpha(BitmapItem Image, int X, int Y)
			{
			return Image.Bitmap.ToNative().GetPixel(X, Y).A;
			}

		[Fact]
		public void ResizeScalesTheDrawingToTheSizeAskedForAndUndoRestoresIt()
			{
			var Movie = new Movie();
			var Data = new DrawingData(Movie);
			var Layer = new DrawingLayer();
			Data.Add(Layer);
			// The three lines run from (100, 100) to (200, 100) to (200, 150) to (100, 150), which
			// gives the bounds 100, 100, 100 x 50 that the undo assert checks.
			Layer.Add(new DrawingShape(new List<DrawingLine> { new DrawingLine(new HCPointD(100, 100), new HCPointD(200, 100), 0, 0), new DrawingLine(new HCPointD(200, 100), new HCPointD(200, 150), 0, 0), new DrawingLine(new HCPointD(200, 150), new HCPointD(100, 150), 0, 0) }));
			Data.Refresh();
			var Drawing = Movie.Library.AddDrawing(Data, "Drawing1");
			var Tab = new DrawingTab();
			Tab.Size = new HCSize(900, 600);
			Tab.SetDrawing(Drawing, Movie);
			// The timer starts before the toolbar call. Half a second later its tick can find the
			// ResizeImageForm among the open forms, set the first two integer fields to 300 and
			// 150, and close the form with OK.
			var Timer = new Timer { Interval = 500 };
			Timer.Tick += (S, E) =>
				{
				Timer.Stop();
				foreach (Form Open in Application.OpenForms)
					if (Open is ResizeImageForm)
						{
						var Form = (ResizeImageForm)Open;
						var Sizes = new List<PropertyInteger>();
						for (var I = 0; I < Form.Controls.Count; I++)
							if (Form.Controls[I] is PropertyInteger)
								Sizes.Add((PropertyInteger)Form.Controls[I]);
						Sizes[0].Value = 300;
						Sizes[1].Value = 150;
						Form.DialogResult = global::SolbeRia.DialogResult.OK;
						Form.Close();
						break;
						}
				};
			Timer.Start();
			Tab.OnToolBarSelect(null, "ResizeDrawing");
			// The size 300 x 150 comes from the fields set in the tick, and the asserted corner is
			// 300, 300.
			Assert.Equal(new HCRectangle(300, 300, 300, 150), Drawing.DrawingData.GetBounds());
			Tab.OnToolBarSelect(null, "Undo");
			Assert.Equal(new HCRectangle(100, 100, 100, 50), Drawing.DrawingData.GetBounds());
			}

		[Fact]
		public void CutoutClearsThePixelsInsideTheDraggedRectangleOnlyAndUndoAfterThePaintbrushRestoresThem()
			{
			var Tab = RedImageTab(out var Image, "PaintBrush", 100);
			// The paintbrush was selected first in RedImageTab. At zoom 100 the mouse points are
			// image pixels, so the drag covers 10 to 30: (20, 20) lies inside it and (40, 40)
			// outside.
			Tab.OnToolBarSelect(null, "Cutout");
			var Editor = Find<ImageEditor>(Tab.Controls);
			Editor.ToolProperties.Shape = ImageCuts.Rectangle;
			Editor.OnMouseDown(Mouse(10, 10));
			Editor.OnMouseMove(Mouse(30, 30));
			Editor.OnMouseUp(Mouse(30, 30));
			Assert.Equal(0, Alpha(Image, 20, 20));
			Assert.Equal(255, Alpha(Image, 40, 40));
			Tab.OnToolBarSelect(null, "Undo");
			Assert.Equal(255, Alpha(Image, 20, 20));
			}

		[Fact]
		public void APaintbrushStrokeAfterAnUndoIsUndoneInItsTurn()
			{
			var Tab = RedImageTab(out var Image, "PaintBrush", 100);
			var Editor = Find<ImageEditor>(Tab.Controls);
			Editor.ToolProperties.Width = 6;
			Editor.ToolProperties.Color = new HCColor(0, 0, 255);
			// A click without a move paints a dot. The dot at (10, 10) is undone before the dot at
			// (40, 30) is painted, so the last undo must remove only the second dot and leave both
			// points red.
			Editor.OnMouseDown(Mouse(10, 10));
			Editor.OnMouseUp(Mouse(10, 10));
			Tab.OnToolBarSelect(null, "Undo");
			Editor.OnMouseDown(Mouse(40, 30));
			Editor.OnMouseUp(Mouse(40, 30));
			Assert.Equal(255, Image.Bitmap.ToNative().GetPixel(40, 30).B);
			Tab.OnToolBarSelect(null, "Undo");
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), Image.Bitmap.ToNative().GetPixel(40, 30).ToArgb());
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), Image.Bitmap.ToNative().GetPixel(10, 10).ToArgb());
			}

		[Fact]
		public void EraseAtZoomClearsAStrokeAsWideAsTheToolInImagePixels()
			{
			var Tab = RedImageTab(out var Image, "ImageErase", 400);
			var Editor = Find<ImageEditor>(Tab.Controls);
			Editor.ToolProperties.Width = 4;
			Editor.ToolProperties.Opacity = new Percent(100);
			// Image row 24 from column 10 to 50, in pixels of the editor at 400 %.
			Editor.OnMouseDown(Mouse(40, 96));
			Editor.OnMouseMove(Mouse(120, 96));
			Editor.OnMouseMove(Mouse(200, 96));
			Editor.OnMouseUp(Mouse(200, 96));
			// Row 30 is six rows from the stroke's row 24, beyond a width of 4, and column 5 lies
			// left of the start column 10, so both stay opaque.
			Assert.Equal(0, Alpha(Image, 30, 24));
			Assert.Equal(255, Alpha(Image, 30, 30));
			Assert.Equal(255, Alpha(Image, 5, 24));
			}
		}
	}
