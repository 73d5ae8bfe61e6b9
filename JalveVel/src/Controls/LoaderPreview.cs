/*
 * Draws a still picture of a loader. SetLoader stores the loader, the library and the back colour,
 * then asks for a redraw. OnRender decides which parts show and sizes them from the bar width. It
 * stacks them from a top offset that centres their summed height.
 */
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Controls
{
	/// <summary>
	/// Shows a loader as the exported movie lays it out: image, bar, percentage and text stacked in
	/// the middle of the movie's background, drawn at 60 percent loaded.
	/// </summary>
	class LoaderPreview : HCControl
	{
		Loader MyLoader;
		Library MyLibrary;
		HCColor MyBackColor = HCColors.White;

		public LoaderPreview()
		{
			IsSolid = true;
		}

		public void SetLoader(Loader NewLoader, Library NewLibrary, HCColor NewBackColor)
		{
			MyLoader = NewLoader;
			MyLibrary = NewLibrary;
			MyBackColor = NewBackColor;
			// Asks for a redraw, so the new loader or colour shows without waiting for any other
			// change.
			Invalidate();
		}

		public override void OnRender(HCEvent e)
		{
			HCRectangle Box = new HCRectangle(0, 0, Width, Height);
			// The back colour is painted over the window colour. With no loader, or a loader type
			// that shows nothing, this plain background is all that appears.
			e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, Box);
			HCBrush Back = new HCBrush(MyBackColor);
			e.Graphics.FillRectangle(Back, Box);
			Back.Dispose();
			if (MyLoader == null || MyLoader.LoaderType == LoaderTypes.NoLoader || MyLoader.LoaderType == LoaderTypes.None) return;

			bool IsDefault = MyLoader.LoaderType == LoaderTypes.Default;
			// && binds tighter than ||, so an HTML loader always shows a bar. A default loader
			// shows one only when the bar is switched on and at least 5 by 5.
			bool ShowBar = MyLoader.ShowLoaderBar && IsDefault && MyLoader.LoaderBarSize.X >= 5 && MyLoader.LoaderBarSize.Y >= 5 || MyLoader.LoaderType == LoaderTypes.HTML;
			bool ShowPercentage = MyLoader.ShowLoaderPercentage && IsDefault;
			bool ShowText = MyLoader.ShowLoaderText && IsDefault && !string.IsNullOrEmpty(MyLoader.LoaderText);
			int BarWidth = 120;
			int BarHeight = 18;
			// Only a default loader uses its own bar size; an HTML loader keeps 120 by 18.
			if (ShowBar && IsDefault)
			{
				BarWidth = (int)System.Math.Round(MyLoader.LoaderBarSize.X);
				BarHeight = (int)System.Math.Round(MyLoader.LoaderBarSize.Y);
			}
			// Keeps a 10-pixel margin each side but never less than 5. Example: in a 100-wide
			// control a 200-wide bar becomes min(200, 80) = 80.
			BarWidth = System.Math.Max(5, System.Math.Min(BarWidth, Width - 20));
			BarHeight = System.Math.Max(5, System.Math.Min(BarHeight, Height - 20));

			HCImage Image = null;
			int ImageHeight = 0;
			if (MyLoader.ShowLoaderImage && IsDefault && !string.IsNullOrEmpty(MyLoader.LoaderImage) && MyLibrary != null && MyLibrary.Contains(MyLoader.LoaderImage))
			{
				BitmapItem Item = MyLibrary[MyLoader.LoaderImage] as BitmapItem;
				if (Item != null && Item.Bitmap != null)
				{
					Image = Item.Bitmap;
					// LoaderImageSize is a percentage of the bar width, and the image keeps its
					// aspect. Example: bar 120, size 50, image 200×100 gives 120 × 0.5 × 100 / 200
					// = 30.
					ImageHeight = (int)(BarWidth * MyLoader.LoaderImageSize.Value * 0.01 * Image.Height / Image.Width);
				}
			}
			int Line = (int)(ArtTools.TextHeight * 2);
			// The image's border width adds to the gap under it, and the text takes two lines. If
			// the total exceeds the height, Y goes negative and the top is cut off.
			int Total = (Image != null ? ImageHeight + MyLoader.LoaderImageBorderWidth : 0) + (ShowBar ? BarHeight : 0) + (ShowPercentage ? Line : 0) + (ShowText ? Line * 2 : 0);
			int X = (Width - BarWidth) / 2;
			int Y = (Height - Total) / 2;

			if (Image != null)
			{
				// The image is centred on its own width rather than on X, since it can be narrower
				// or wider than the bar.
				int ImageWidth = (int)(BarWidth * MyLoader.LoaderImageSize.Value * 0.01);
				e.Graphics.DrawImage(Image, new HCRectangle((Width - ImageWidth) / 2, Y, ImageWidth, ImageHeight));
				Y += ImageHeight + MyLoader.LoaderImageBorderWidth;
			}
			if (ShowBar)
			{
				HCRectangle Bar = new HCRectangle(X, Y, BarWidth, BarHeight);
				HCBrush BarBack = new HCBrush(MyLoader.LoaderBarBackColor);
				HCBrush BarFront = new HCBrush(MyLoader.LoaderBarColor);
				e.Graphics.FillRectangle(BarBack, Bar);
				// Integer arithmetic, so a 120-wide bar fills 72 pixels.
				e.Graphics.FillRectangle(BarFront, new HCRectangle(X, Y, BarWidth * 6 / 10, BarHeight));
				// The border is drawn after both fills, so it lies on top of them.
				if (MyLoader.LoaderBarBorderWidth > 0)
				{
					HCPen Border = new HCPen(MyLoader.LoaderBarBorderColor, MyLoader.LoaderBarBorderWidth);
					e.Graphics.DrawRectangle(Border, Bar);
					Border.Dispose();
				}
				BarBack.Dispose();
				BarFront.Dispose();
				Y += BarHeight;
			}
			if (ShowPercentage)
			{
				HCBrush Brush = new HCBrush(MyLoader.LoaderPercentageColor);
				MyLoader.LoaderPercentageFont.Render(e.Graphics, "60%", Brush, new HCRectangle(X, Y, BarWidth, Line), 1, true, false, false, null);
				Brush.Dispose();
				Y += Line;
			}
			if (ShowText)
			{
				HCBrush Brush = new HCBrush(MyLoader.LoaderTextColor);
				// The text is laid out in a box as wide as the bar and two lines high.
				MyLoader.LoaderTextFont.Render(e.Graphics, MyLoader.LoaderText, Brush, new HCRectangle(X, Y, BarWidth, Line * 2), 1, true, false, false, null);
				Brush.Dispose();
			}
		}
	}
}
