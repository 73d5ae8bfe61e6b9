/*
 * Rasterizes scene items (shapes, text blocks, video previews, buttons, vector drawings and
 * checkboxes) into bitmaps, then either writes them as PNG files into an image folder or returns
 * them as Base64 strings. The public exporters (Shape, Text, Video, Button, Drawing, Checkbox)
 * size a canvas from the item's zoom factors, and most of them shrink it to fit the movie's width
 * and height. They fall back to a 1×1 image when the computed size is under one pixel or MaxZoom
 * is zero, and hand the bitmap to ImageCompress or HCImage.Save. Each *Image method builds a
 * bitmap and delegates to an overload that paints onto a caller-supplied HCGraphics inside a given
 * rectangle, so callers can also paint onto their own canvas. Button states share private helpers
 * for the face rectangle, outline path, drop and inset shadows, glass/bevel/smooth overlays,
 * borders and caption text. Every saved file name passes through GetPngFilename.
 */
#pragma warning disable CS0169
using System;
using System.Collections.Generic;

using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;
using QuataRex.VectorDrawing;

namespace QuataRex.Utilities
{
	public class PNGRender
	{
		/// <summary>
		/// Semi-transparent black brush (alpha 100) shared by every shadow and cutout effect in
		/// this class. Because it is static and shared across calls, none of the methods here
		/// dispose it, unlike the per-call brushes they create.
		/// </summary>
		static HCBrush ShadowBrush = new HCBrush(new HCColor(100, HCColors.Black));

		/// <summary>
		/// Copies the name character by character and drops every single quote and double quote, so
		/// that "it's" becomes "its". All other characters, including path separators and spaces,
		/// are kept as they are.
		/// </summary>
		private static string EncodeFilename(string Filename)
		{
			HCStringBuilder Result = new HCStringBuilder();
			for (int n = 0; n < Filename.Length; n++)
			{
				char Cht = Filename[n];
				if (! ((Cht == '\''))  &&  !(Cht == '"'))
				{
					Result.Append(Cht);
				}
			}

			return Result.ToString();
		}

		/// <summary>
		/// Replaces whatever follows the last dot with ".png" and strips quotes from the remaining
		/// stem. For example, "logo.v2.jpg" finds the dot at index 7 and yields "logo.v2.png",
		/// while "logo" has no dot and yields "logo.png". A name that starts with its only dot,
		/// such as ".x", leaves an empty stem and yields ".png".
		/// </summary>
		private static string GetPngFilename(string Filename)
		{
			int N = Filename.LastIndexOf('.');
			if (N == -1)
			{
				return PNGRender.EncodeFilename(Filename)  + ".png";
			}
			else
			{
				return PNGRender.EncodeFilename(Filename.Substring(0, N))  + ".png";
			}
		}

		#region SHAPES

		/// <summary>
		/// Renders a shape item at its largest zoom and saves it as "&lt;Type&gt;_&lt;name&gt;.png"
		/// in ImageFolder. MaxZoom is not read here. AveRatio is passed to the shape's GetPath. The
		/// bitmap is sized from 100 × MaxZoomX by 100 × MaxZoomY, scaled down to the movie's
		/// dimensions when it is too large.
		/// </summary>
		public static void Shape(ISceneHolder MyMovie, Shape Item, string ItemName, double MaxZoomX, double MaxZoomY, double MaxZoom, double AveRatio, string ImageFolder)
		{
			double ScaleFactor = 1;
			// Both checks compare against the unscaled size. The height check runs second, so when
			// both dimensions overflow, its factor replaces the width factor. Example: MaxZoomX 3
			// and MaxZoomY 2 on a 200×400 movie gives 300 > 200, so the factor is 200/300 ≈ 0.667,
			// while 200 < 400 leaves it alone. The ceilings below then give 200×134.
			if (MaxZoomX * 100 > MyMovie.Width)
			{
				ScaleFactor = MyMovie.Width / (MaxZoomX * 100);
			}
			if (MaxZoomY * 100 > MyMovie.Height)
			{
				ScaleFactor = MyMovie.Height / (MaxZoomY * 100);
			}
			HCSize NewSize = new HCSize((int)(System.Math.Ceiling((ScaleFactor * 100 * MaxZoomX))),(int)(System.Math.Ceiling((ScaleFactor * 100 * MaxZoomY))));

			// A zoom so small that a side rounds below one pixel still produces a file, a 1×1 PNG,
			// so whatever later references the file name finds it.
			if (NewSize.Width < 1  ||  NewSize.Height < 1)
			{
				HCImage Img = new HCImage(1, 1);
				Img.Save(ImageFolder  + ((Item.Type))+ "_" + GetPngFilename(ItemName), HCImageFormats.PNG);
				Img.Dispose();
				return;
			}

			Shape ItemAsShape = (Shape)Item;
			float BWidth = 0;
			// The border width counts only when a border type is set. It is used twice: to inset
			// the geometry and as the pen width.
			if (ItemAsShape.BorderType != BorderTypes.None)
			{
				BWidth = ItemAsShape.BorderWidth;
			}

			// The outline rectangle is inset by the border width on every side, so the stroke has
			// room inside the bitmap. For a 200×100 bitmap and a 4-pixel border, the shape is laid
			// out in (4, 4, 192, 92).
			HCPath Path = ItemAsShape.GetPath(new HCRectangleD(BWidth, BWidth, NewSize.Width - BWidth - BWidth, NewSize.Height - BWidth - BWidth), AveRatio);
			HCImage Img2 = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img2);
			G.VerySmooth();
			// Open shapes (IsClosed false) and FillTypes.None get only the border below. Solid
			// uses a flat brush and RadialGradient uses the shape's gradient centre. Any other
			// fill type falls to the linear gradient branch.
			if (ItemAsShape.FillType != FillTypes.None  &&  Item.IsClosed)
			{
				HCBrush Br = null;
				if (ItemAsShape.FillType == FillTypes.Solid)
				{
					Br = new HCBrush(ItemAsShape.Color);
				}
				else if (ItemAsShape.FillType == FillTypes.RadialGradient)
				{
					// The gradient rectangle is one pixel larger than the bitmap in each
					// direction, so the gradient covers the last row and column. GradientCenterX
					// and GradientCenterY are nullable and are read with .Value here.
					Br = ArtTools.CreateRadialGradient(new HCRectangle(0, 0, NewSize.Width + 1, NewSize.Height + 1),ItemAsShape.Color, ItemAsShape.GradientColor, ItemAsShape.GradientCenterX.Value, ItemAsShape.GradientCenterY.Value);
				}
				else
				{
					// The stored gradient angle is offset by 90 before it reaches the brush, so a
					// stored angle of 0 is passed as 90.
					Br = new HCBrush(new HCRectangle(0, 0, NewSize.Width + 1, NewSize.Height + 1),ItemAsShape.Color, ItemAsShape.GradientColor,  90 + ((float)((double) Item.GradientAngle)));
				}
				G.FillPath(Br, Path);
				Br.Dispose();
			}

			// The border is stroked after the fill so it sits on top of the fill's edge.
			// DrawPathBorder does nothing for BorderTypes.None.
			DrawPathBorder(G, Path, ItemAsShape.BorderType, ItemAsShape.BorderColor, BWidth);

			G.Dispose();

			// ImageCompress decides how the bitmap is encoded to the target path. Img2 is disposed
			// after saving because this method owns it.
			ImageCompress.SaveHCImage(Img2, ImageFolder  + ((Item.Type))+ "_" + GetPngFilename(ItemName));
            Img2.Dispose();
		}

		/// <summary>
		/// Returns a square bitmap of ceil(100 × Scale) pixels per side with the shape drawn in it,
		/// using the same fill and border steps as Shape. The border width is multiplied by Scale,
		/// and the aspect ratio passed to GetPath is fixed at 1. The caller owns and must dispose
		/// the returned image.
		/// </summary>
		public static HCImage ShapeImage(Shape Item, float Scale)
		{
			// Example: Scale 1.5 gives a 150×150 bitmap. A border width of 2 then becomes 3
			// pixels, and the geometry is laid out in (3, 3, 144, 144).
			HCSize NewSize = new HCSize((int)(System.Math.Ceiling((100 * Scale))), (int)(System.Math.Ceiling((100 * Scale))));

			Shape ItemAsShape = (Shape)Item;
			float BWidth = 0;
			if (ItemAsShape.BorderType != BorderTypes.None)
			{
				BWidth = ItemAsShape.BorderWidth * Scale;
			}

			HCPath Path = ItemAsShape.GetPath(new HCRectangleD(BWidth, BWidth, NewSize.Width - BWidth - BWidth, NewSize.Height - BWidth - BWidth), 1.0f);
			HCImage Img2 = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img2);
			G.VerySmooth();
			if (ItemAsShape.FillType != FillTypes.None  &&  Item.IsClosed)
			{
				HCBrush Br = null;
				if (ItemAsShape.FillType == FillTypes.Solid)
				{
					Br = new HCBrush(ItemAsShape.Color);
				}
				else if (ItemAsShape.FillType == FillTypes.RadialGradient)
				{
					Br = ArtTools.CreateRadialGradient(new HCRectangle(0, 0, NewSize.Width + 1, NewSize.Height + 1),ItemAsShape.Color, ItemAsShape.GradientColor, ItemAsShape.GradientCenterX.Value, ItemAsShape.GradientCenterY.Value);
				}
				else
				{
					Br = new HCBrush(new HCRectangle(0, 0, NewSize.Width + 1, NewSize.Height + 1),ItemAsShape.Color, ItemAsShape.GradientColor,  90 + ((float)((double) Item.GradientAngle)));
				}
				G.FillPath(Br, Path);
				Br.Dispose();
			}

			DrawPathBorder(G, Path, ItemAsShape.BorderType, ItemAsShape.BorderColor, BWidth);

			G.Dispose();

			return Img2;
		}

		/// <summary>
		/// Renders the shape into an exact Width × Height bitmap that the caller must dispose. The
		/// border is scaled by the smaller side relative to a 100-pixel reference.
		/// </summary>
		public static HCImage ShapeImage(Shape Item, int Width, int Height)
		{
			HCSize NewSize = new HCSize(Width, Height);

			Shape ItemAsShape = (Shape)Item;
			float BWidth = 0;
			if (ItemAsShape.BorderType != BorderTypes.None)
			{
				// Example: 200×80 with a border width of 5 gives 5 × (80 / 100) = 4 pixels. The
				// 100f literal keeps the division in floating point, so sides under 100 shrink the
				// border instead of truncating the ratio to zero.
				BWidth = ItemAsShape.BorderWidth * (Math.Min(Width, Height) / 100f);
			}

			HCPath Path = ItemAsShape.GetPath(new HCRectangleD(BWidth, BWidth, NewSize.Width - BWidth - BWidth, NewSize.Height - BWidth - BWidth), 1.0f);
			HCImage Img2 = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img2);
			G.VerySmooth();
			if (ItemAsShape.FillType != FillTypes.None  &&  Item.IsClosed)
			{
				HCBrush Br = null;
				if (ItemAsShape.FillType == FillTypes.Solid)
				{
					Br = new HCBrush(ItemAsShape.Color);
				}
				else if (ItemAsShape.FillType == FillTypes.RadialGradient)
				{
					Br = ArtTools.CreateRadialGradient(new HCRectangle(0, 0, NewSize.Width + 1, NewSize.Height + 1),ItemAsShape.Color, ItemAsShape.GradientColor, ItemAsShape.GradientCenterX.Value, ItemAsShape.GradientCenterY.Value);
				}
				else
				{
					Br = new HCBrush(new HCRectangle(0, 0, NewSize.Width + 1, NewSize.Height + 1),ItemAsShape.Color, ItemAsShape.GradientColor,  90 + ((float)((double) Item.GradientAngle)));
				}
				G.FillPath(Br, Path);
				Br.Dispose();
			}

			DrawPathBorder(G, Path, ItemAsShape.BorderType, ItemAsShape.BorderColor, BWidth);

			G.Dispose();

			return Img2;
		}

		#endregion

		#region TEXT

		/// <summary>
		/// Exports a text item as "Text_&lt;name&gt;.png" or, when Embed is set, as a Base64
		/// string. The returned string holds the Base64 image only when embedding and is empty when
		/// a file was written. The canvas is 100 × MaxZoomX by 100 × MaxZoomY, shrunk to fit the
		/// movie.
		/// </summary>
		public static string Text(ISceneHolder MyMovie, Text NewText, string ItemName, double MaxZoomX, double MaxZoomY, double MaxZoom, string ImageFolder)
		{
			HCImage Img;

			HCSize NewSize = new HCSize((int)(System.Math.Ceiling(100d * MaxZoomX)), (int)(System.Math.Ceiling(100d * MaxZoomY)));
			float ScaleFactor = 1;
			// Each overflow check rescales both sides with the same factor, so the aspect ratio is
			// kept, and the height check runs on the already reduced size. Example: MaxZoomX 5 and
			// MaxZoomY 1 on a 400×300 movie gives 500×100. The factor is 0.8, giving 400×80, and
			// 80 is within 300, so the height check does nothing.
			if (NewSize.Width > MyMovie.Width)
			{
				ScaleFactor = (float) MyMovie.Width / (float) NewSize.Width;
				NewSize.Width = (int)(ScaleFactor * NewSize.Width);
				NewSize.Height = (int)(ScaleFactor * NewSize.Height);
			}
			if (NewSize.Height > MyMovie.Height)
			{
				ScaleFactor = (float) MyMovie.Height / (float) NewSize.Height;
				NewSize.Width = (int)(ScaleFactor * NewSize.Width);
				NewSize.Height = (int)(ScaleFactor * NewSize.Height);
			}

			HCStringBuilder Txt = new HCStringBuilder();

			// A zero MaxZoom means the item is never shown at a visible size, so a 1×1 placeholder
			// is emitted in the same form (Base64 or file) as a real image would be.
			if (MaxZoom == 0)
			{
				Img = new HCImage(1, 1);
				if (NewText.Embed)
				{
					Txt.Append(ImageCompress.SaveBase64Image(Img, ImageExport.ImageExportAuto));
				}
				else
				{
					Img.Save(ImageFolder  + "Text_" + GetPngFilename(ItemName), HCImageFormats.PNG);
				}
				Img.Dispose();
			}
			else
			{
				// The zoom passed is 1.0 because NewSize already carries the zoom. The text is
				// laid out directly in the enlarged box.
				Img = TextImage(NewText, NewSize, 1.0, 1.0);
				if (NewText.Embed)
				{
					Txt.Append(ImageCompress.SaveBase64Image(Img, ImageExport.ImageExportAuto));
				}
				else
				{
					ImageCompress.SaveHCImage(Img, ImageFolder  + "Text_" + GetPngFilename(ItemName));
				}
				Img.Dispose();
			}

			return Txt.ToString();
		}

		#endregion

		#region Video
		
		/// <summary>
		/// Exports a still frame for a video item as "Video_&lt;name&gt;.png", or as Base64 when
		/// Embed is set, returning the Base64 text or an empty string. Unlike Text, the canvas size
		/// is not limited to the movie's dimensions. When AddPlayIcon is set, a play glyph is drawn
		/// on top and "_Play" is appended to the name before the extension is replaced.
		/// </summary>
		public static string Video(ISceneHolder MyMovie, Video NewVideo, string ItemName, double MaxZoomX, double MaxZoomY, double MaxZoom, string ImageFolder, bool AddPlayIcon)
		{
			HCImage Img;

			HCSize NewSize = new HCSize((int)(System.Math.Ceiling(100d * MaxZoomX)), (int)(System.Math.Ceiling(100d * MaxZoomY)));

			HCStringBuilder Txt = new HCStringBuilder();

			// When AddPlayIcon is false the suffix stays null, and C# string concatenation treats
			// null as empty, so the name is unchanged. With it set, the name "Intro" becomes
			// "Video_Intro_Play.png".
			string PlayIconSuffix = null;
			if (AddPlayIcon)
			{
				PlayIconSuffix = "_Play";
			}

			if (MaxZoom == 0)
			{
				Img = new HCImage(1, 1);
				if (NewVideo.Embed)
				{
					Txt.Append(ImageCompress.SaveBase64Image(Img, ImageExport.ImageExportAuto));
				}
				else
				{
					Img.Save(ImageFolder  + "Video_" + GetPngFilename(ItemName + PlayIconSuffix), HCImageFormats.PNG);
				}
				Img.Dispose();
			}
			else
			{
				Img = VideoImage(MyMovie.Library, NewVideo, NewSize, 1.0, 1.0, AddPlayIcon);
				if (NewVideo.Embed)
				{
					Txt.Append(ImageCompress.SaveBase64Image(Img, ImageExport.ImageExportAuto));
				}
				else
				{
					ImageCompress.SaveHCImage(Img, ImageFolder  + "Video_" + GetPngFilename(ItemName + PlayIconSuffix));
				}
				Img.Dispose();
			}

			return Txt.ToString();
		}

		/// <summary>
		/// Builds a black bitmap of NewSize, draws the video's preview image from the library when
		/// one exists, and optionally overlays a play icon. ZoomX and ZoomY are accepted but not
		/// read. The caller owns the returned image.
		/// </summary>
		public static HCImage VideoImage(Library Lib, Video NewVideo, HCSize NewSize, double ZoomX, double ZoomY, bool AddPlayIcon)
		{
			// Negative sizes are flipped to their absolute values before allocation. This lets
			// sizes measured from a mirrored or reversed box still produce a valid bitmap.
			if (NewSize.Width < 0)
			{
				NewSize.Width = -NewSize.Width;
			}
			if (NewSize.Height < 0)
			{
				NewSize.Height = -NewSize.Height;
			}

			HCImage Img = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img);

			G.Clear(HCColors.Black);
			G.Smooth();

			HCRectangle R = new HCRectangle(0, 0, Img.Width, Img.Height);

			// The preview is drawn only when the library has an entry under PreviewImage and that
			// entry's Value is an HCImage. Otherwise the frame stays plain black.
			// PreviewImageScale is passed through to decide how the picture is fitted into the
			// full rectangle.
			if (Lib.Contains(NewVideo.PreviewImage)  &&  Lib[NewVideo.PreviewImage].Value is HCImage)
			{
				HCImage Im = (HCImage)Lib[NewVideo.PreviewImage].Value;

				ArtTools.DrawBackImageScale(G, Im, R, R.Width, R.Height, R, NewVideo.PreviewImageScale, false);
			}

			if (AddPlayIcon)
			{
				ArtTools.DrawVideoPlay(G, R, true);
			}
		
			G.Dispose();

			return Img;
		}

		#endregion

		#region TEXT

		/// <summary>
		/// Allocates a bitmap for the text, with negative sizes made positive, then paints through
		/// the canvas overload with anti-aliasing enabled. The caller must dispose the returned
		/// image.
		/// </summary>
		public static HCImage TextImage(Text NewText, HCSize NewSize, double ZoomX, double ZoomY)
		{
			if (NewSize.Width < 0)
			{
				NewSize.Width = -NewSize.Width;
			}
			if (NewSize.Height < 0)
			{
				NewSize.Height = -NewSize.Height;
			}

			HCImage Img = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img);

			G.Smooth();

			TextImage(G, NewText, new HCRectangle(0, 0, NewSize.Width, NewSize.Height), ZoomX, ZoomY);

			G.Dispose();

			return Img;
		}

		/// <summary>
		/// Paints a text item's content into NewBox on an existing canvas, applying its text
		/// effect. Shadow draws an offset dark copy first and then the text. Cutout draws the text,
		/// darkens it with the shadow brush, and then restores the text colour only where a copy
		/// shifted by half the shadow offset falls. Any other effect draws the text alone. The text
		/// brush is created here and disposed at the end.
		/// </summary>
		public static void TextImage(HCGraphics G, Text NewText, HCRectangle NewBox, double ZoomX, double ZoomY)
		{
			// The smaller of the two zooms scales the shadow offsets, so a non-uniform zoom never
			// pushes the shadow further than the tighter axis allows.
			double AveZoom = Math.Min(ZoomX, ZoomY);

			HCBrush Br = new HCBrush(NewText.Color);
			HCRectangle Box = new HCRectangle(NewBox.Left, NewBox.Top, NewBox.Width, NewBox.Height);

			HCRectangle PathBounds = new HCRectangle();

			// Example: ShadowWidth 4, ShadowHeight 6 and AveZoom 0.5 give XB 2 and YB 3.
			// Truncation to int means offsets below one pixel vanish.
			int XB = (int)(((double)(NewText.ShadowWidth) * AveZoom));
			int YB = (int)(((double)(NewText.ShadowHeight) * AveZoom));
			// For a shadow, the text box loses XB by YB from its size and the shadow copy is laid
			// out in a box of that size moved right and down by the same amounts. Both copies
			// therefore fit inside NewBox. The shadow is painted first so the main text covers it.
			if (NewText.TextEffect == TextEffects.Shadow)
			{
				Box = new HCRectangle(Box.Left, Box.Top, Box.Width - XB, Box.Height - YB);
				HCRectangle BBack = new HCRectangle(Box.Left + XB, Box.Top + YB, Box.Width, Box.Height);
				NewText.Font.HCPath(G, NewText.Content, ShadowBrush, BBack, 1, false, NewText.ConvertToImage, out PathBounds);
			}

			// The clip is first narrowed to the box and then combined with the glyph outlines, so
			// FillClip paints only inside the letters. PathBounds reports the glyph extent, and a
			// zero width means no glyphs were produced, so nothing is filled.
			// SaveState/RestoreState undo the clip for later drawing.
			if (NewText.TextEffect == TextEffects.Cutout)
			{
				G.SaveState();
				G.ClipRectangle(Box, GraphicsClipTypes.Combine);
				NewText.Font.ClipPath(G, NewText.Content, Box, GraphicsClipTypes.Combine, 1, false, NewText.ConvertToImage, out PathBounds);
				if (PathBounds.Width > 0)
				{
					G.FillClip(Br);
				}
				G.RestoreState();
			}
			else
			{
				// Non-cutout text is drawn with ZoomY as its scale argument, whereas the shadow
				// above uses 1. In the Shadow effect this line draws the main text over the
				// shadow.
				NewText.Font.HCPath(G, NewText.Content, Br, Box, ZoomY, false, NewText.ConvertToImage, out PathBounds);
			}

			// The second cutout pass halves the shadow offset, so ShadowWidth 4 at zoom 1 shifts
			// the inner copy by 2 pixels. It first floods the letters with the shadow brush, then
			// combines the shifted outline into the clip and refills with the text brush. The dark
			// fill stays visible only where that refill does not reach.
			if (NewText.TextEffect == TextEffects.Cutout)
			{
				XB = (int)(((double)(NewText.ShadowWidth) * AveZoom * 0.5));
				YB = (int)(((double)(NewText.ShadowHeight) * AveZoom * 0.5));

				G.SaveState();

				G.ClipRectangle(Box, GraphicsClipTypes.Combine);
				NewText.Font.ClipPath(G, NewText.Content, Box, GraphicsClipTypes.Combine, 1, false, NewText.ConvertToImage, out PathBounds);
				if (PathBounds.Width > 0)
				{
					G.FillClip(ShadowBrush);
				}

				HCRectangle BBack = new HCRectangle(Box.Left + XB, Box.Top + YB, Box.Width, Box.Height);
				HCRectangle TempRect = new HCRectangle();
				NewText.Font.ClipPath(G, NewText.Content, BBack, GraphicsClipTypes.Combine, 1, false, NewText.ConvertToImage, out TempRect);
				if (PathBounds.Width > 0)
				{
					G.FillClip(Br);
				}

				G.RestoreState();
			}

			Br.Dispose();
		}

		#endregion

		#region BUTTONS

		/// <summary>
		/// Produces the normal-state button bitmap at NewSize, with negative sides made positive,
		/// by painting through the canvas overload over the full rectangle. The caller owns the
		/// returned image.
		/// </summary>
		public static HCImage ButtonImage(Library Lib, IButtonRender NewButton, HCSize NewSize, double ZoomX, double ZoomY, bool NewShrink)
		{
			if (NewSize.Width < 0)
			{
				NewSize.Width = -NewSize.Width;
			}
			if (NewSize.Height < 0)
			{
				NewSize.Height = -NewSize.Height;
			}
			HCImage Img = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img);

			ButtonImage(G, Lib, NewButton, new HCRectangle(0, 0, NewSize.Width, NewSize.Height), ZoomX, ZoomY, NewShrink);

			G.Dispose();

			return Img;
		}

		/// <summary>
		/// Paints the normal state of a button into NewBox. The steps run in this order: shrink the
		/// box for the border and shadow, draw the drop shadow, fill the face, add the style
		/// overlay, stroke the border, and finally draw the caption and icon for Button instances.
		/// ButtonOverImage and ButtonPressImage repeat these steps with the over and press colours,
		/// images and captions. Changes to the shared order should be made in all three.
		/// </summary>
		public static void ButtonImage(HCGraphics G, Library Lib, IButtonRender NewButton, HCRectangle NewBox, double ZoomX, double ZoomY, bool NewShrink)
		{
			// Image-filled buttons show the library image stretched into the whole box and skip
			// everything else. If the name is empty, missing from the library, or holds a null
			// value, nothing at all is drawn, because the face-drawing branch below belongs to the
			// else.
			if (NewButton.FillType == ButtonFillTypes.Image)
			{
				if (! string.IsNullOrEmpty(NewButton.Image)  &&  Lib.Contains(NewButton.Image))
				{
					HCImage Im = null;
					Im = (HCImage) Lib[NewButton.Image].Value;

					if (Im != null)
					{
						G.DrawImage(Im, NewBox);
						return;
					}
				}
			}
			else
			{
				// The border width is the stored width times the smaller zoom, so a button
				// stretched unevenly keeps a border no thicker than the tighter axis implies.
				double BWidth = 0;
				if (NewButton.BorderType != BorderTypes.None)
				{
					BWidth = Math.Min(ZoomX, ZoomY) * NewButton.BorderWidth;
				}

				// The face box is inset by the rounded border width on every side and made one
				// pixel smaller again. Example: a box of (0, 0, 100, 40) with a 2-pixel border
				// gives (2, 2, 95, 35).
				HCRectangle FaceBox = new HCRectangle(NewBox.Left + Tools.RoundDouble(BWidth), NewBox.Top + Tools.RoundDouble(BWidth), Tools.RoundDouble(NewBox.Width - BWidth - BWidth) - 1, Tools.RoundDouble(NewBox.Height - BWidth - BWidth) - 1);
				// The face rectangle is then reduced by the shadow offset. Continuing the example
				// with a shadow of 4 by 3 at zoom 1, PathBox becomes (2, 2, 91, 32). All fills,
				// the border path and the caption use this reduced box.
				HCRectangle PathBox = GetButtonFaceRect(NewButton, FaceBox, ZoomX, ZoomY);

				HCPath Path = GetHCPath(NewButton, PathBox);
				HCBrush Br = null;

				G.Smooth();

				// The shadow must be drawn before the face. FillButtonShadow clips out the face
				// outline, so the shadow only appears beyond the face, and the face fill drawn
				// next overlaps its inner edge.
				FillButtonShadow(G, NewButton, PathBox, ZoomX, ZoomY, BWidth);

				// Widths or heights of 0 or -1 come from faces squeezed away by the border and
				// shadow insets. Such faces get no fill or overlay, but the border and caption
				// below still run.
				if (PathBox.Width != 0  &&  PathBox.Height != 0  &&  PathBox.Width != -1  &&  PathBox.Height != -1)
				{
					// Solid, Smooth and HTML share a flat fill in the button colour. Smooth gets
					// its shading overlay afterwards. None fills with transparent, which still
					// lets the border be drawn on the path.
					if (NewButton.FillType == ButtonFillTypes.Solid  ||  NewButton.FillType == ButtonFillTypes.Smooth  ||  NewButton.FillType == ButtonFillTypes.HTML)
					{
						Br = new HCBrush(NewButton.Color);
					}
					else if (NewButton.FillType == ButtonFillTypes.None)
					{
						Br = new HCBrush(HCColors.Transparent);
					}
					else if (NewButton.FillType == ButtonFillTypes.Texture  ||  NewButton.FillType == ButtonFillTypes.TextureGlass  ||  NewButton.FillType == ButtonFillTypes.TextureBevel  ||  NewButton.FillType == ButtonFillTypes.TextureSmooth)
					{
						// Texture styles start from a transparent brush and switch to an image
						// brush only when the library entry is a BitmapItem with a non-null image.
						// The tile is scaled by the zoom factors so the texture grows with the
						// button.
						Br = new HCBrush(HCColors.Transparent);
						if (!string.IsNullOrEmpty(NewButton.Image)  &&  Lib[NewButton.Image] is BitmapItem)
						{
							HCImage Im = null;
							Im = (HCImage) Lib[NewButton.Image].Value;
							if (Im != null)
							{
								Br = new HCBrush(Im);
								Br.Scale = new HCSizeD((float) ZoomX, (float) ZoomY);
							}
						}
					}
					else if (NewButton.FillType == ButtonFillTypes.Glass)
					{
						// Glass uses a vertical gradient between the button colour adjusted by -35
						// and +35. The highlight and darkening are added later by FillGlassButton.
						Br = new HCBrush(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1), ArtTools.Adjust(NewButton.Color, -35), ArtTools.Adjust(NewButton.Color, 35), 90);
					}
					else if (NewButton.FillType == ButtonFillTypes.RadialGradient)
					{
						Br = ArtTools.CreateRadialGradient(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1),NewButton.Color, NewButton.GradientColor, NewButton.GradientCenterX.Value, NewButton.GradientCenterY.Value);
					}
					else
					{
						// Every remaining fill type, including Bevel, gets a linear gradient from
						// Color to GradientColor. The stored angle is truncated to int and offset
						// by 90.
						Br = new HCBrush(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1),NewButton.Color, NewButton.GradientColor, (int)NewButton.GradientAngle + 90.0f);
					}
					G.FillPath(Br, Path);
					Br.Dispose();

					// Bevel paints an inner face inset by BevelWidth percent of the smaller side,
					// filled with a mix of the two colours. Example: a 91×32 face with BevelWidth
					// 10 gives min(9.1, 3.2) truncated to 3, so the inner shape is (x + 3, y + 3,
					// 85, 26).
					if (NewButton.FillType == ButtonFillTypes.Bevel)
					{
						int Delta = (int) (Math.Min( PathBox.Width * ((int)(NewButton.BevelWidth) / 100f), PathBox.Height * ((int)(NewButton.BevelWidth) / 100f)));

						HCRectangle Box2 = new HCRectangle(PathBox.Left + Delta, PathBox.Top + Delta, PathBox.Width - Delta - Delta, PathBox.Height - Delta - Delta);
						Br = new HCBrush(ArtTools.MixColors(NewButton.Color, NewButton.GradientColor));
						HCPath Path2 = GetHCPath(NewButton, Box2);
						G.FillPath(Br, Path2);
						Br.Dispose();
					}
					else if (NewButton.FillType == ButtonFillTypes.Glass || NewButton.FillType == ButtonFillTypes.TextureGlass)
					{
						FillGlassButton(G, NewButton, PathBox);
					}
					else if (NewButton.FillType == ButtonFillTypes.TextureBevel)
					{
						FillBevelButton(G, NewButton, PathBox);
					}
					else if (NewButton.FillType == ButtonFillTypes.TextureSmooth || NewButton.FillType == ButtonFillTypes.Smooth)
					{
						FillSmoothButton(G, NewButton, PathBox);
					}
				}

				// The border follows the full face path and uses the border width as the pen
				// width. It is drawn after the fill and overlays so it stays on top.
				DrawPathBorder(G, Path, NewButton.BorderType, NewButton.BorderColor, BWidth);

				// Only concrete Button items have captions and icons. Other IButtonRender
				// implementations, such as sliders, get just the face.
				if (NewButton is Button)
				{
					DrawText(G, Lib, (Button)NewButton, PathBox, ((Button)NewButton).FontColor, ZoomX, ZoomY, false, NewShrink);
				}
			}
		}

		/// <summary>
		/// Produces the mouse-over state bitmap at NewSize in the same way as ButtonImage. The
		/// caller owns the returned image.
		/// </summary>
		public static HCImage ButtonOverImage(Library Lib, IButtonRender NewButton, HCSize NewSize, double ZoomX, double ZoomY, bool NewShrink)
		{
			if (NewSize.Width < 0)
			{
				NewSize.Width = -NewSize.Width;
			}
			if (NewSize.Height < 0)
			{
				NewSize.Height = -NewSize.Height;
			}
			HCImage Img = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img);

			ButtonOverImage(G, Lib, NewButton, new HCRectangle(0, 0, NewSize.Width, NewSize.Height), ZoomX, ZoomY, NewShrink);

			G.Dispose();

			return Img;
		}

		/// <summary>
		/// Same steps as the normal state, but using OverImage, OverColor, OverGradientColor,
		/// BorderOverColor and FontOverColor. Overlay helpers and the gradient angle are shared
		/// with the other states, so only the colours and images differ between normal and hover.
		/// </summary>
		public static void ButtonOverImage(HCGraphics G, Library Lib, IButtonRender NewButton, HCRectangle NewBox, double ZoomX, double ZoomY, bool NewShrink)
		{
			if (NewButton.FillType == ButtonFillTypes.Image)
			{
				if (! string.IsNullOrEmpty(NewButton.OverImage)  &&  Lib.Contains(NewButton.OverImage))
				{
					HCImage Im = null;
					Im = (HCImage) Lib[NewButton.OverImage].Value;
					if (Im != null)
					{
						G.DrawImage(Im, NewBox);
						return;
					}
				}
			}
			else
			{
				double BWidth = 0;
				if (NewButton.BorderType != BorderTypes.None)
				{
					BWidth = Math.Min(ZoomX, ZoomY) * NewButton.BorderWidth;
				}

				HCRectangle FaceBox = new HCRectangle(NewBox.Left + Tools.RoundDouble(BWidth), NewBox.Top + Tools.RoundDouble(BWidth), Tools.RoundDouble(NewBox.Width - BWidth - BWidth) - 1, Tools.RoundDouble(NewBox.Height - BWidth - BWidth) - 1);
				HCRectangle PathBox = GetButtonFaceRect(NewButton, FaceBox, ZoomX, ZoomY);

				HCPath Path = GetHCPath(NewButton, PathBox);
				HCBrush Br = null;

				G.Smooth();

				FillButtonShadow(G, NewButton, PathBox, ZoomX, ZoomY, BWidth);

				if (PathBox.Width != 0  &&  PathBox.Height != 0  &&  PathBox.Width != -1  &&  PathBox.Height != -1)
				{
					if (NewButton.FillType == ButtonFillTypes.Solid  ||  NewButton.FillType == ButtonFillTypes.Smooth  ||  NewButton.FillType == ButtonFillTypes.HTML)
					{
						Br = new HCBrush(NewButton.OverColor);
					}
					else if (NewButton.FillType == ButtonFillTypes.None)
					{
						Br = new HCBrush(HCColors.Transparent);
					}
					else if (NewButton.FillType == ButtonFillTypes.Texture  ||  NewButton.FillType == ButtonFillTypes.TextureGlass  ||  NewButton.FillType == ButtonFillTypes.TextureBevel  ||  NewButton.FillType == ButtonFillTypes.TextureSmooth)
					{
						Br = new HCBrush(HCColors.Transparent);
						if (!string.IsNullOrEmpty(NewButton.OverImage)  &&  Lib[NewButton.OverImage] is BitmapItem)
						{
							HCImage Im = null;
							Im = (HCImage) Lib[NewButton.OverImage].Value;
							if (Im != null)
							{
								Br = new HCBrush(Im);
								Br.Scale = new HCSizeD((float) ZoomX, (float) ZoomY);
							}
						}
					}
					else if (NewButton.FillType == ButtonFillTypes.Glass)
					{
						Br = new HCBrush(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1), ArtTools.Adjust(NewButton.OverColor, -35), ArtTools.Adjust(NewButton.OverColor, 35), 90);
					}
					else if (NewButton.FillType == ButtonFillTypes.RadialGradient)
					{
						Br = ArtTools.CreateRadialGradient(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1),NewButton.OverColor, NewButton.OverGradientColor, NewButton.GradientCenterX.Value, NewButton.GradientCenterY.Value);
					}
					else
					{
						Br = new HCBrush(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1),NewButton.OverColor, NewButton.OverGradientColor, (int)NewButton.GradientAngle + 90.0f);
					}
					G.FillPath(Br, Path);
					Br.Dispose();

					if (NewButton.FillType == ButtonFillTypes.Bevel)
					{
						int Delta = (int) (Math.Min( PathBox.Width * ((int)(NewButton.BevelWidth) / 100f), PathBox.Height * ((int)(NewButton.BevelWidth) / 100f)));

						HCRectangle Box2 = new HCRectangle(PathBox.Left + Delta, PathBox.Top + Delta, PathBox.Width - Delta - Delta, PathBox.Height - Delta - Delta);
						Br = new HCBrush(ArtTools.MixColors(NewButton.OverColor, NewButton.OverGradientColor));
						HCPath Path2 = GetHCPath(NewButton, Box2);
						G.FillPath(Br, Path2);
						Br.Dispose();
					}
					else if (NewButton.FillType == ButtonFillTypes.Glass || NewButton.FillType == ButtonFillTypes.TextureGlass)
					{
						FillGlassButton(G, NewButton, PathBox);
					}
					else if (NewButton.FillType == ButtonFillTypes.TextureBevel)
					{
						FillBevelButton(G, NewButton, PathBox);
					}
					else if (NewButton.FillType == ButtonFillTypes.TextureSmooth || NewButton.FillType == ButtonFillTypes.Smooth)
					{
						FillSmoothButton(G, NewButton, PathBox);
					}
				}

				DrawPathBorder(G, Path, NewButton.BorderType, NewButton.BorderOverColor, BWidth);

				if (NewButton is Button)
				{
					DrawText(G, Lib, (Button)NewButton, PathBox, ((Button)NewButton).FontOverColor, ZoomX, ZoomY, false, NewShrink);
				}
			}
		}

		public static HCImage ButtonPressImage(Library Lib, IButtonRender NewButton, HCSize NewSize, double ZoomX, double ZoomY, bool NewShrink)
		{
			if (NewSize.Width < 0)
			{
				NewSize.Width = -NewSize.Width;
			}
			if (NewSize.Height < 0)
			{
				NewSize.Height = -NewSize.Height;
			}
			HCImage Img = new HCImage(NewSize.Width, NewSize.Height);
			HCGraphics G = HCGraphics.FromImage(Img);

			ButtonPressImage(G, Lib, NewButton, new HCRectangle(0, 0, (int)(NewSize.Width), (int)(NewSize.Height)), ZoomX, ZoomY, NewShrink);

			G.Dispose();

			return Img;
		}

		/// <summary>
		/// Paints the pressed state. Unlike the normal and over states, no drop shadow is drawn
		/// before the face. Instead FillButtonCutout draws an inset shadow after the caption, so
		/// the button looks pushed in and the inset shadow also darkens the caption edge. DrawText
		/// gets Pressed set to true, so toggle buttons show their press content.
		/// </summary>
		public static void ButtonPressImage(HCGraphics G, Library Lib, IButtonRender NewButton, HCRectangle NewBox, double ZoomX, double ZoomY, bool NewShrink)
		{
			if (NewButton.FillType == ButtonFillTypes.Image)
			{
				if (! string.IsNullOrEmpty(NewButton.PressImage)  &&  Lib.Contains(NewButton.PressImage))
				{
					HCImage Im = null;
					Im = (HCImage) Lib[NewButton.PressImage].Value;

					if (Im != null)
					{
						G.DrawImage(Im, NewBox);
						return;
					}
				}
			}
			else
			{
				double BWidth = 0;
				if (NewButton.BorderType != BorderTypes.None)
				{
					BWidth = Math.Min(ZoomX, ZoomY) * NewButton.BorderWidth;
				}

				HCRectangle FaceBox = new HCRectangle(NewBox.Left + Tools.RoundDouble(BWidth), NewBox.Top + Tools.RoundDouble(BWidth), Tools.RoundDouble(NewBox.Width - BWidth - BWidth) - 1, Tools.RoundDouble(NewBox.Height - BWidth - BWidth) - 1);
				HCRectangle PathBox = GetButtonFaceRect(NewButton, FaceBox, ZoomX, ZoomY);

				HCPath Path = GetHCPath(NewButton, PathBox);
				HCBrush Br = null;

				G.Smooth();

				if (PathBox.Width != 0  &&  PathBox.Height != 0  &&  PathBox.Width != -1  &&  PathBox.Height != -1)
				{
					if (NewButton.FillType == ButtonFillTypes.Solid  ||  NewButton.FillType == ButtonFillTypes.Smooth  ||  NewButton.FillType == ButtonFillTypes.HTML)
					{
						Br = new HCBrush(NewButton.PressColor);
					}
					else if (NewButton.FillType == ButtonFillTypes.None)
					{
						Br = new HCBrush(HCColors.Transparent);
					}
					else if (NewButton.FillType == ButtonFillTypes.Texture  ||  NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel  ||  NewButton.FillType == ButtonFillTypes.TextureSmooth)
					{
						Br = new HCBrush(HCColors.Transparent);
						if (! string.IsNullOrEmpty(NewButton.PressImage)  &&  Lib[NewButton.PressImage] is BitmapItem)
						{
							HCImage Im = null;
							Im = (HCImage) Lib[NewButton.PressImage].Value;
							if (Im != null)
							{
								Br = new HCBrush(Im);
								Br.Scale = new HCSizeD((float) ZoomX, (float) ZoomY);
							}
						}
					}
					else if (NewButton.FillType == ButtonFillTypes.Glass)
					{
						Br = new HCBrush(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1), ArtTools.Adjust(NewButton.PressColor, -35), ArtTools.Adjust(NewButton.PressColor, 35), 90);
					}
					else if (NewButton.FillType == ButtonFillTypes.RadialGradient)
					{
						Br = ArtTools.CreateRadialGradient(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1),NewButton.PressColor, NewButton.PressGradientColor, NewButton.GradientCenterX.Value, NewButton.GradientCenterY.Value);
					}
					else
					{
						Br = new HCBrush(new HCRectangle(PathBox.Left, PathBox.Top, PathBox.Width + 1, PathBox.Height + 1),NewButton.PressColor, NewButton.PressGradientColor, (int)NewButton.GradientAngle + 90.0f);
					}
					G.FillPath(Br, Path);
					Br.Dispose();

					if (NewButton.FillType == ButtonFillTypes.Bevel)
					{
						int Delta = (int) (Math.Min( PathBox.Width * ((int)(NewButton.BevelWidth) / 100f), PathBox.Height * ((int)(NewButton.BevelWidth) / 100f)));

						HCRectangle Box2 = new HCRectangle(PathBox.Left + Delta, PathBox.Top + Delta, PathBox.Width - Delta - Delta, PathBox.Height - Delta - Delta);
						Br = new HCBrush(ArtTools.MixColors(NewButton.PressColor, NewButton.PressGradientColor));
						HCPath Path2 = GetHCPath(NewButton, Box2);
						G.FillPath(Br, Path2);
						Br.Dispose();
					}
					else if (NewButton.FillType == ButtonFillTypes.Glass || NewButton.FillType == ButtonFillTypes.TextureGlass)
					{
						FillGlassButton(G, NewButton, PathBox);
					}
					else if (NewButton.FillType == ButtonFillTypes.TextureBevel)
					{
						FillBevelButton(G, NewButton, PathBox);
					}
					else if (NewButton.FillType == ButtonFillTypes.TextureSmooth || NewButton.FillType == ButtonFillTypes.Smooth)
					{
						FillSmoothButton(G, NewButton, PathBox);
					}
				}

				DrawPathBorder(G, Path, NewButton.BorderType, NewButton.BorderPressColor, BWidth);

				if (NewButton is Button)
				{
					DrawText(G, Lib, (Button)NewButton, PathBox, ((Button)NewButton).FontPressColor, ZoomX, ZoomY, true, NewShrink);
				}
				// This must come last so the inset shadow lies over the face, border and caption.
				// It only has an effect when both Shadows and IndentOnPress are set.
				FillButtonCutout(G, NewButton, PathBox, ZoomX, ZoomY, BWidth);
			}
		}

		/// <summary>
		/// Draws the pressed-state inner shadow. The face path, widened by the border, is filled
		/// with the shadow brush, except where a copy of the same path shifted by the shadow offset
		/// is excluded from the clip. What stays dark is a band along the edges the shadow points
		/// away from. Example: a shadow of 4 by 4 at zoom 1 leaves a 4-pixel band along the top and
		/// left.
		/// </summary>
		private static void FillButtonCutout(HCGraphics Canvas, IButtonRender NewButton, HCRectangle FaceBox, double ZoomX, double ZoomY, double BWidth)
		{
			if ((NewButton.Shadows  &&  NewButton.IndentOnPress))
			{
				if (NewButton.FillType != ButtonFillTypes.Image)
				{
					Canvas.SaveState();

					// The excluded copy is moved by the zoomed shadow offset and enlarged by the
					// border width. Its origin is moved back by half the border so the grown path
					// stays centred. With a border width of 2, the box becomes (X + 4 - 1, Y + 4 -
					// 1, W + 2, H + 2).
					HCPath Path = GetHCPath(NewButton, new HCRectangle(FaceBox.X + (int)( NewButton.ShadowWidth * ZoomX) - (int)(BWidth / 2d), FaceBox.Y + (int)(NewButton.ShadowHeight * ZoomY) - (int)(BWidth / 2d), FaceBox.Width + (int)(BWidth), FaceBox.Height + (int)(BWidth)));

					Canvas.ClipPath(Path, GraphicsClipTypes.Exclude);

					// The filled path uses the same enlarged box without the shift, so the band's
					// width equals the shadow offset.
					Path = GetHCPath(NewButton, new HCRectangle(FaceBox.X - (int)(BWidth / 2d), FaceBox.Y - (int)(BWidth / 2d), FaceBox.Width + (int)(BWidth), FaceBox.Height + (int)(BWidth)));

					Canvas.FillPath(ShadowBrush, Path);

					Canvas.RestoreState();
				}
			}
		}

		/// <summary>
		/// Draws the drop shadow: the button outline moved by the zoomed shadow offset and filled
		/// with the shared shadow brush. The face outline is excluded from the clip, so the shadow
		/// shows only outside the face. Example: face (2, 2, 91, 32) with a shadow of 4 by 3 gives
		/// a shadow box of (6, 5, 91, 32).
		/// </summary>
		private static void FillButtonShadow(HCGraphics Canvas, IButtonRender NewButton, HCRectangle FaceBox, double ZoomX, double ZoomY, double BWidth)
		{
			if (NewButton.Shadows)
			{
				if (NewButton.FillType != ButtonFillTypes.Image)
				{
					HCRectangle ShadowBox = new HCRectangle(FaceBox.Left + (int)(NewButton.ShadowWidth * ZoomX), FaceBox.Top + (int)(NewButton.ShadowHeight * ZoomY), FaceBox.Width, FaceBox.Height);

					// With a border, the shadow grows by the border width and shifts back by half
					// of it, matching the stroke that straddles the face edge. Continuing the
					// example with a 2-pixel border gives (5, 4, 93, 34).
					if (NewButton.BorderType != BorderTypes.None)
					{
						ShadowBox.X = ShadowBox.X - (int)(BWidth / 2d);
						ShadowBox.Y = ShadowBox.Y - (int)(BWidth / 2d);
						ShadowBox.Width = ShadowBox.Width + (int)(BWidth);
						ShadowBox.Height = ShadowBox.Height + (int)(BWidth);
					}

					Canvas.SaveState();

					// The clip uses the unshifted face path and is restored afterwards, so only
					// this shadow fill is affected.
					HCPath ClipPath = GetHCPath(NewButton, FaceBox);

					Canvas.ClipPath(ClipPath, GraphicsClipTypes.Exclude);

					HCPath Path = GetHCPath(NewButton, ShadowBox);

					Canvas.FillPath(ShadowBrush, Path);

					Canvas.RestoreState();
				}
			}
		}

		/// <summary>
		/// Shrinks a box so the face plus its shadow fit inside it. The face loses the absolute
		/// shadow offset from its width and height. For negative offsets it also moves right or
		/// down, leaving room for a shadow cast to the left or up. Example: ShadowWidth -4 at zoom
		/// 1 moves X by 4 and reduces the width by 4, while ShadowWidth +4 only reduces the width.
		/// Image buttons and buttons without shadows keep the box unchanged.
		/// </summary>
		private static HCRectangle GetButtonFaceRect(IButtonRender NewButton, HCRectangle Box, double ZoomX, double ZoomY)
		{
			HCRectangle FaceBox = new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height);

			if (NewButton.Shadows)
			{
				if (NewButton.FillType != ButtonFillTypes.Image)
				{
					FaceBox.X = FaceBox.X + (int)(Math.Max(0, -NewButton.ShadowWidth * ZoomX));
					FaceBox.Y = FaceBox.Y + (int)(Math.Max(0, -NewButton.ShadowHeight * ZoomY));
					FaceBox.Width = FaceBox.Width -(int)(Math.Abs(NewButton.ShadowWidth * ZoomX));
					FaceBox.Height = FaceBox.Height -(int)(Math.Abs(NewButton.ShadowHeight * ZoomY));
				}
			}

			return FaceBox;
		}

		/// <summary>
		/// Exports a button's state images. With Embed set it returns their Base64 strings in the
		/// order normal, pressed, then over (only when UseMouseOver); otherwise it writes
		/// "&lt;Prefix&gt;_", "&lt;Prefix&gt;Press_" and "&lt;Prefix&gt;Over_" PNG files and
		/// returns an empty list. The canvas is sized from the zooms and shrunk to the movie as in
		/// Text.
		/// </summary>
		public static List<string> Button(ISceneHolder MyMovie, IButtonRender NewButton, string ItemName, double MaxZoomX, double MaxZoomY, double MaxZoom, double AveRatio, string ImageFolder)
		{
			List<string> Result = new List<string>();

			bool ExportAsBase64 = NewButton.Embed;

			HCImage Im;

			HCSize NewSize = new HCSize((int)(System.Math.Ceiling(100d * MaxZoomX)), (int)(System.Math.Ceiling(100d * MaxZoomY)));
			float ScaleFactor = 1;
			if (NewSize.Width > MyMovie.Width)
			{
				ScaleFactor = (float) MyMovie.Width / (float) NewSize.Width;
				NewSize.Width = (int)(ScaleFactor * NewSize.Width);
				NewSize.Height = (int)(ScaleFactor * NewSize.Height);
			}
			if (NewSize.Height > MyMovie.Height)
			{
				ScaleFactor = (float) MyMovie.Height / (float) NewSize.Height;
				NewSize.Width = (int)(ScaleFactor * NewSize.Width);
				NewSize.Height = (int)(ScaleFactor * NewSize.Height);
			}

			// Slider inputs share the button rendering but get "Slider" file prefixes. For
			// example, a slider named "Vol" writes "Slider_Vol.png" and "SliderPress_Vol.png".
			string Prefix = "Button";
			if (NewButton is InputSlider)
			{
				Prefix = "Slider";
			}
			if (MaxZoom == 0)
			{
				Im = new HCImage(1, 1);

				// The 1×1 placeholder keeps the same entry count and order as a real export, so
				// positions in the list or the set of files written do not depend on MaxZoom.
				if (ExportAsBase64)
				{
					Result.Add(Im.SavePNGToBase64(8));
					Result.Add(Im.SavePNGToBase64(8));
					if (NewButton.UseMouseOver)
					{
						Result.Add(Im.SavePNGToBase64(8));
					}
				}
				else
				{
					Im.Save(ImageFolder  + Prefix + "_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					Im.Save(ImageFolder  + Prefix + "Press_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					if (NewButton.UseMouseOver)
					{
						Im.Save(ImageFolder  + Prefix + "Over_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					}
				}
				Im.Dispose();
			}
			else
			{
				// Each state is rendered at zoom 1.0 because NewSize already includes the zoom,
				// and with shrinking off. Each bitmap is disposed right after it is saved or
				// encoded, before the next state is rendered.
				Im = ButtonImage(MyMovie.Library, NewButton, NewSize, 1.0, 1.0, false);
				if (ExportAsBase64)
				{
					Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
				}
				else
				{
					ImageCompress.SaveHCImage(Im, ImageFolder  + Prefix + "_" + GetPngFilename(ItemName));
				}
				Im.Dispose();

				Im = ButtonPressImage(MyMovie.Library, NewButton, NewSize, 1.0, 1.0, false);
				if (ExportAsBase64)
				{
					Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
				}
				else
				{
					ImageCompress.SaveHCImage(Im, ImageFolder  + Prefix + "Press_" + GetPngFilename(ItemName));
				}
				Im.Dispose();

				if (NewButton.UseMouseOver)
				{
					Im = ButtonOverImage(MyMovie.Library, NewButton, NewSize, 1.0, 1.0, false);
					if (ExportAsBase64)
					{
						Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
					}
					else
					{
						ImageCompress.SaveHCImage(Im, ImageFolder  + Prefix + "Over_" + GetPngFilename(ItemName));
					}
					Im.Dispose();
				}
			}

			return Result;
		}

		/// <summary>
		/// Draws a Button's caption and icon inside FaceBox. When an icon sits beside text, the
		/// text area first loses the icon's size on that side. The text is then drawn with the
		/// chosen effect, and its measured bounds decide where the icon goes, with a gap of 10% of
		/// the icon size. MaxZoomX and MaxZoomY only scale the text and icon shadow offsets, which
		/// are halved.
		/// </summary>
		private static void DrawText(HCGraphics Canvas, Library Lib, Button NewButton, HCRectangle FaceBox, HCColor FontColor, double MaxZoomX, double MaxZoomY, bool Pressed, bool NewShrink)
		{
			string NewContent = NewButton.Content;
			string NewIconImage = NewButton.IconImage;
			Symbols NewIconSymbol = NewButton.IconSymbol;
			// Toggle buttons in the pressed state swap in their press caption, icon image and icon
			// symbol. Non-toggle buttons keep the normal ones in every state.
			if (NewButton.Toggle  &  Pressed)
			{
				NewContent = NewButton.PressContent;
				NewIconImage = NewButton.PressIconImage;
				NewIconSymbol = NewButton.PressIconSymbol;
			}

			int IconSize = 0;
			if (NewButton.IconType != IconTypes.None)
			{
				// The icon edge is IconSize/90 of the smaller face side. Example: a 90×30 face
				// with IconSize 60 gives min(60, 20), so a 20-pixel icon.
				IconSize = (int)(Math.Min(FaceBox.Width * ((int)(NewButton.IconSize) / 90f), FaceBox.Height * ((int)(NewButton.IconSize) / 90f)));
			}
			// Room is reserved only when there is both an icon and text. With IconAligns.Left and
			// a 20-pixel icon, a face of (0, 0, 90, 30) becomes (20, 0, 70, 30). Corner alignments
			// take the icon size off both axes.
			if (IconSize > 0  &&  ! string.IsNullOrEmpty(NewContent))
			{
				switch (NewButton.IconAlign)
				{
					case IconAligns.TopRight:
						FaceBox = new HCRectangle(FaceBox.Left, FaceBox.Top + IconSize, FaceBox.Width - IconSize, FaceBox.Height - IconSize);
						break;
					case IconAligns.BottomRight:
						FaceBox = new HCRectangle(FaceBox.Left, FaceBox.Top, FaceBox.Width - IconSize, FaceBox.Height - IconSize);
						break;
					case IconAligns.TopLeft:
						FaceBox = new HCRectangle(FaceBox.Left + IconSize, FaceBox.Top + IconSize, FaceBox.Width - IconSize, FaceBox.Height - IconSize);
						break;
					case IconAligns.BottomLeft:
						FaceBox = new HCRectangle(FaceBox.Left + IconSize, FaceBox.Top, FaceBox.Width - IconSize, FaceBox.Height - IconSize);
						break;
					case IconAligns.Left:
						FaceBox = new HCRectangle(FaceBox.Left + IconSize, FaceBox.Top, FaceBox.Width - IconSize, FaceBox.Height);
						break;
					case IconAligns.Right:
						FaceBox = new HCRectangle(FaceBox.Left, FaceBox.Top, FaceBox.Width - IconSize, FaceBox.Height);
						break;
					case IconAligns.Top:
						FaceBox = new HCRectangle(FaceBox.Left, FaceBox.Top + IconSize, FaceBox.Width, FaceBox.Height - IconSize);
						break;
					case IconAligns.Bottom:
						FaceBox = new HCRectangle(FaceBox.Left, FaceBox.Top, FaceBox.Width, FaceBox.Height - IconSize);
						break;
				}
			}
			HCBrush Br;
			// If no text is drawn, these default bounds (the middle third of the face) stand in
			// for the text extent. For a face of (0, 0, 90, 30) they are (30, 10, 30, 10), and the
			// centred icon lands at (35, 5, 20, 20), centred on the face.
			HCRectangle PathBounds = new HCRectangle(FaceBox.Left + (int)(FaceBox.Width / 3), FaceBox.Top + (int)(FaceBox.Height / 3), (int)(FaceBox.Width / 3), (int)(FaceBox.Height / 3));

			if (! string.IsNullOrEmpty(NewContent)  &&  FaceBox.Width > 0  &&  FaceBox.Height > 0)
			{
				if (NewButton.TextEffect == TextEffects.Shadow)
				{
					// The text shadow is offset by half the shadow size times the zoom and drawn
					// before the main text. The last flag passed is true except for HTML-filled
					// buttons.
					HCRectangle BBack = new HCRectangle(FaceBox.Left + (int)(NewButton.ShadowWidth * MaxZoomX * 0.5), FaceBox.Top + (int)(NewButton.ShadowHeight * MaxZoomY * 0.5), FaceBox.Width, FaceBox.Height);

					NewButton.Font.HCPath(Canvas, NewContent, ShadowBrush, BBack, 1, (bool) NewShrink, NewButton.FillType != ButtonFillTypes.HTML, out PathBounds);
				}

				Br = new HCBrush(FontColor);
				if (NewButton.TextEffect == TextEffects.Cutout)
				{
					Canvas.SaveState();
					Canvas.ClipRectangle(FaceBox, GraphicsClipTypes.Combine);
					// As in TextImage, the clip is narrowed to the face and then to the glyphs,
					// and filled with the font colour only if glyphs were produced. PathBounds is
					// updated here so the icon placement follows the real text.
					NewButton.Font.ClipPath(Canvas, NewContent, FaceBox, GraphicsClipTypes.Combine, 1, NewShrink, NewButton.FillType != ButtonFillTypes.HTML, out PathBounds);
					if (PathBounds.Width > 0)
					{
						Canvas.FillClip(Br);
					}
					Canvas.RestoreState();
				}
				else
				{
					NewButton.Font.HCPath(Canvas, NewContent, Br, FaceBox, 1, NewShrink, NewButton.FillType != ButtonFillTypes.HTML, out PathBounds);
				}

				// Second cutout pass: the letters are darkened with the shadow brush, the outline
				// shifted by half the shadow offset is combined into the clip, and the letters are
				// refilled with the font colour. Dark is left only where that refill does not
				// reach.
				if (NewButton.TextEffect == TextEffects.Cutout)
				{
					Canvas.SaveState();
					Canvas.ClipRectangle(FaceBox, GraphicsClipTypes.Combine);
					NewButton.Font.ClipPath(Canvas, NewContent, FaceBox, GraphicsClipTypes.Combine, 1, NewShrink, NewButton.FillType != ButtonFillTypes.HTML, out PathBounds);
					if (PathBounds.Width > 0)
					{
						Canvas.FillClip(ShadowBrush);
					}

					HCRectangle BBack = new HCRectangle(FaceBox.Left + (int)(NewButton.ShadowWidth * MaxZoomX * 0.5), FaceBox.Top + (int)(NewButton.ShadowHeight * MaxZoomY * 0.5), FaceBox.Width, FaceBox.Height);
					HCRectangle TempRect = new HCRectangle();
					NewButton.Font.ClipPath(Canvas, NewContent, BBack, GraphicsClipTypes.Combine, 1, NewShrink, NewButton.FillType != ButtonFillTypes.HTML, out TempRect);
					if (PathBounds.Width > 0)
					{
						Canvas.FillClip(Br);
					}

					Canvas.RestoreState();
				}
				Br.Dispose();
			}

			if (NewButton.IconType != IconTypes.None  &&  IconSize > 0)
			{
				// The default centres the icon on the text bounds, which Center-type alignments
				// keep. Each named alignment instead places the icon outside the text bounds.
				// Example: Left with bounds starting at x 50 and a 20-pixel icon puts the icon at
				// x 50 - 22 = 28, leaving a 2-pixel gap before the text.
				HCRectangle IconBox = new HCRectangle(PathBounds.Left + (int)((PathBounds.Width - IconSize) / 2d), PathBounds.Top + (int)((PathBounds.Height - IconSize) / 2d), IconSize, IconSize);

				switch (NewButton.IconAlign)
				{
					case IconAligns.TopRight:
						IconBox = new HCRectangle(PathBounds.Right + ((int)(IconSize * 0.1)), PathBounds.Top - ((int)(IconSize * 1.1)), IconSize, IconSize);
						break;
					case IconAligns.BottomRight:
						IconBox = new HCRectangle(PathBounds.Right + ((int)(IconSize * 0.1)), PathBounds.Bottom + ((int)(IconSize * 0.1)), IconSize, IconSize);
						break;
					case IconAligns.TopLeft:
						IconBox = new HCRectangle(PathBounds.Left - ((int)(IconSize * 1.1)), PathBounds.Top - ((int)(IconSize * 1.1)), IconSize, IconSize);
						break;
					case IconAligns.BottomLeft:
						IconBox = new HCRectangle(PathBounds.Left - ((int)(IconSize * 1.1)), PathBounds.Bottom + ((int)(IconSize * 0.1)), IconSize, IconSize);
						break;
					case IconAligns.Left:
						IconBox = new HCRectangle(PathBounds.Left - ((int)(IconSize * 1.1)), PathBounds.Top + (int)((PathBounds.Height - IconSize) / 2d), IconSize, IconSize);
						break;
					case IconAligns.Right:
						IconBox = new HCRectangle(PathBounds.Right + ((int)(IconSize * 0.1)), PathBounds.Top + (int)((PathBounds.Height - IconSize) / 2d), IconSize, IconSize);
						break;
					case IconAligns.Top:
						IconBox = new HCRectangle(PathBounds.Left + (int)((PathBounds.Width - IconSize) / 2d), PathBounds.Top - ((int)(IconSize * 1.1)), IconSize, IconSize);
						break;
					case IconAligns.Bottom:
						IconBox = new HCRectangle(PathBounds.Left + (int)((PathBounds.Width - IconSize) / 2d), PathBounds.Bottom + ((int)(IconSize * 0.1)), IconSize, IconSize);
						break;
				}

				if (NewButton.IconType == IconTypes.Image)
				{
					if (! string.IsNullOrEmpty(NewIconImage)  &&  Lib.Contains(NewIconImage))
					{
						HCImage Im = null;
						Im = (HCImage) Lib[NewIconImage].Value;
						if (Im != null)
						{
							ArtTools.DrawImageInCentre(Canvas, Im, IconBox);
							// An image icon is drawn centred in its box and the method ends. A
							// missing library entry or null value draws no icon.
							return;
						}
					}
				}
				else if (NewButton.IconType == IconTypes.Symbol  &&  NewIconSymbol != Symbols.Transparent)
				{
					HCPath Path;
					HCBrush Br2;

					// Symbol icons follow the caption's text effect. With Shadow, a dark copy
					// offset by half the zoomed shadow is drawn first. A Transparent symbol skips
					// the icon entirely.
					if (NewButton.TextEffect == TextEffects.Shadow)
					{
						HCRectangle ShadowBox = new HCRectangle(IconBox.Left + ((int)(NewButton.ShadowWidth * MaxZoomX * 0.5)), IconBox.Top + ((int)(NewButton.ShadowHeight * MaxZoomY * 0.5)), IconBox.Width, IconBox.Height);

						SymbolHelper.Get(NewIconSymbol).Draw(Canvas, ShadowBrush, ShadowBox);
					}

					Path = SymbolHelper.Get(NewIconSymbol).GetPath(new HCRectangleD(IconBox.Left, IconBox.Top, IconBox.Width, IconBox.Height), AVSymbol.BlankOptions);
					Br2 = new HCBrush(FontColor);
					Canvas.FillPath(Br2, Path);
					// Cutout on a symbol: the filled glyph is darkened, the clip is combined with
					// the glyph shifted by half the shadow offset, and the font colour is painted
					// back. The state is restored so the clip does not leak.
					if (NewButton.TextEffect == TextEffects.Cutout)
					{
						Canvas.SaveState();
						HCRectangleD BBack = new HCRectangleD(IconBox.Left + NewButton.ShadowWidth * MaxZoomX * 0.5, IconBox.Top + NewButton.ShadowHeight * MaxZoomY * 0.5, IconBox.Width, IconBox.Height);

						Canvas.FillPath(ShadowBrush, Path);
						HCPath ShiftedPath = SymbolHelper.Get(NewIconSymbol).GetPath(BBack, AVSymbol.BlankOptions);
						Canvas.ClipPath(ShiftedPath, GraphicsClipTypes.Combine);
						Canvas.FillPath(Br2, Path);
						Canvas.RestoreState();
					}
					Br2.Dispose();
				}
			}
		}

		/// <summary>
		/// Overlays the bevel shading for TextureBevel faces. A linear blend from semi-opaque white
		/// through transparent to semi-opaque black, at the button's gradient angle plus 90, fills
		/// the face path while the clip is combined with an inner copy of the outline. The clip
		/// state is saved and restored around it.
		/// </summary>
		private static void FillBevelButton(HCGraphics Canvas, IButtonRender NewButton, HCRectangle FaceBox)
		{
			HCPath Path = GetHCPath(NewButton, FaceBox);
			Canvas.SaveState();
			// The inner outline is inset by BevelWidth percent of the smaller side. Example: a
			// 100×40 face with BevelWidth 10 gives min(10, 4), so a 4-pixel inset and an inner box
			// of (x + 4, y + 4, 92, 32).
			int Delta = (int) (Math.Min( FaceBox.Width * ((int)(NewButton.BevelWidth) / 100f), FaceBox.Height * ((int)(NewButton.BevelWidth) / 100f)));
			HCRectangle Box3 = new HCRectangle(FaceBox.Left + Delta, FaceBox.Top + Delta, FaceBox.Width - Delta - Delta, FaceBox.Height - Delta - Delta);
			HCPath Path3 = GetHCPath(NewButton, Box3);
			Canvas.ClipPath(Path3, GraphicsClipTypes.Combine);
			HCBrush Br = new HCBrush(new HCRectangle(FaceBox.Left, FaceBox.Top, FaceBox.Width + 1, FaceBox.Height + 1),HCColors.White, HCColors.Black,  90 + (int)NewButton.GradientAngle);

			// The blend stops place white (alpha 150) at 0, transparent at 0.5 and black (alpha
			// 150) at 1, so the middle of the gradient leaves the face colour untouched.
			HCLinearBlend Blend2 = new HCLinearBlend(new HCColor[] {new HCColor(150, HCColors.White), HCColors.Transparent, new HCColor(150, HCColors.Black)}, new double[] {0, 0.5, 1});
			Br.LinearBlend = Blend2;
			Canvas.FillPath(Br, Path);
			Br.Dispose();
			Canvas.RestoreState();
		}

		/// <summary>
		/// Adds the soft shading for Smooth and TextureSmooth faces. A lighter pass with alpha 100
		/// from white through transparent to black is followed by a radial darkening pass, both
		/// filling the face outline.
		/// </summary>
		private static void FillSmoothButton(HCGraphics Canvas, IButtonRender NewButton, HCRectangle FaceBox)
		{
			HCPath Path = GetHCPath(NewButton, FaceBox);

			HCBrush Br = new HCBrush(new HCRectangle(FaceBox.Left, FaceBox.Top, FaceBox.Width + 1, FaceBox.Height + 1),HCColors.White, HCColors.Black,  90 + ((int) NewButton.GradientAngle));

			HCLinearBlend Blend2 = new HCLinearBlend(new HCColor[] {new HCColor(100, HCColors.White), HCColors.Transparent, new HCColor(100, HCColors.Black)}, new double[] {0, 0.5, 1});
			Br.LinearBlend = Blend2;
			Canvas.FillPath(Br, Path);
			Br.Dispose();

			// The radial brush runs from transparent to black at alpha 75 over the path bounds.
			// The blend positions 0, 0.15 and 1 map to factors 0, 1 and 1.
			HCBrush Br2 = new HCBrush(Path.GetBounds(),HCColors.Transparent, new HCColor(75, 0, 0, 0));
			Br2.RadialBlend = new HCNonLinearBlend(new double[] {0, 0.15f, 1}, new double[] {0, 1, 1});
			Canvas.FillPath(Br2, Path);
			Br2.Dispose();
		}

		/// <summary>
		/// Adds the glass look: the same radial darkening as the smooth style, then a
		/// white-to-transparent highlight shaped like the button and placed in the upper half of
		/// the face. The highlight's insets depend on the button shape.
		/// </summary>
		private static void FillGlassButton(HCGraphics Canvas, IButtonRender NewButton, HCRectangle FaceBox)
		{
			HCPath Path = GetHCPath(NewButton, FaceBox);

			HCBrush Br = new HCBrush(Path.GetBounds(),HCColors.Transparent, new HCColor(75, 0, 0, 0));
			Br.RadialBlend = new HCNonLinearBlend(new double[] {0, 0.15f, 1}, new double[] {0, 1, 1});
			Canvas.FillPath(Br, Path);
			Br.Dispose();

			HCRectangle rc;
			int XDelta, YDelta;
			int XDelta2 = (int) (FaceBox.Width * 0.1);
			int YDelta2 = (int) (FaceBox.Height * 0.1);

			// For boxes the inset is 10% of the smaller side on all edges, and the highlight spans
			// the top half minus that inset twice. Example: a 100×40 face gives an inset of 4 and
			// a highlight of (x + 4, y + 4, 92, 12).
			if ((NewButton.Shape == ButtonShapes.Box  ||  NewButton.Shape == ButtonShapes.RoundBox))
			{
				XDelta = (int) Math.Min(FaceBox.Width * 0.1, FaceBox.Height * 0.1);
				YDelta = XDelta;

				rc = new HCRectangle(FaceBox.Left + XDelta, FaceBox.Top + YDelta, FaceBox.Width - XDelta - XDelta, FaceBox.Height / 2 - YDelta - YDelta);
			}
			else if (NewButton.Shape == ButtonShapes.Circle)
			{
				// Circles use 20% of the width on each side and 10% of the height on top. A
				// 100×100 face gives (x + 20, y + 10, 60, 30). Stars, regular shapes and the
				// remaining shapes such as Diamond use progressively wider side insets.
				rc = new HCRectangle(FaceBox.Left + XDelta2 * 2, FaceBox.Top + YDelta2, FaceBox.Width - XDelta2 * 4, FaceBox.Height / 2 - YDelta2 * 2);
			}
			else if (NewButton.Shape == ButtonShapes.Star)
			{
				rc = new HCRectangle(FaceBox.Left + (int)(XDelta2 * 2.5), FaceBox.Top + YDelta2 * 2, FaceBox.Width - XDelta2 * 5, FaceBox.Height / 2);
			}
			else if (NewButton.Shape == ButtonShapes.RegularShape)
			{
				rc = new HCRectangle(FaceBox.Left + (int)(XDelta2 * 2.5), FaceBox.Top + YDelta2 * 1, FaceBox.Width - XDelta2 * 5, FaceBox.Height / 2);
			}
			else
			{
				rc = new HCRectangle(FaceBox.Left + (int)(XDelta2 * 3.5), FaceBox.Top + YDelta2, FaceBox.Width - XDelta2 * 7, FaceBox.Height / 2 - YDelta2 * 2);
			}

			// A negative width or height means the face is too small for a highlight, so it is
			// skipped. Zero-sized rectangles still pass this check.
			if (rc.Width > -1  &&  rc.Height > -1)
			{
				HCPath Path2 = GetHCPath(NewButton, rc);

				// The highlight fades vertically from white at alpha 200 to transparent over its
				// own box, enlarged by one pixel so the gradient reaches its last row.
				HCBrush Br2 = new HCBrush(new HCRectangle(rc.Left, rc.Top, rc.Width + 1, rc.Height + 1),new HCColor(200, 255, 255, 255), HCColors.Transparent,  90);
				Canvas.FillPath(Br2, Path2);
				Br2.Dispose();
			}
		}

		/// <summary>
		/// Strokes a path with the border colour and width when a border type is set. The border
		/// type doubles as the pen's dash style. Clipped mitre joins with a limit of 1 keep sharp
		/// corners, such as star points, from spiking past the outline.
		/// </summary>
		private static void DrawPathBorder(HCGraphics Canvas, HCPath Path, BorderTypes BorderType, HCColor BorderColor, double BWidth)
		{
			if (BorderType != BorderTypes.None)
			{
				HCPen Pn = new HCPen(BorderColor,(float) BWidth);
				Pn.LineJoin = LineJoin.MiterClipped;
				Pn.MiterLimit = 1;
				Pn.DashStyle = BorderType;
				Canvas.DrawPath(Pn, Path);
				Pn.Dispose();
			}
		}

		#endregion

		#region DRAWING

		/// <summary>
		/// Exports a vector drawing as "&lt;Type&gt;_&lt;name&gt;.png". It uses the same size limit
		/// to the movie as Shape, and the same 1×1 placeholder when a side rounds below one pixel.
		/// The rendering itself is done by the Library overload.
		/// </summary>
		public static void Drawing(ISceneHolder MyMovie, Drawing Item, string ItemName, double MaxZoomX, double MaxZoomY, double MaxZoom, double AveRatio, string ImageFolder)
		{
			double ScaleFactor = 1;
			if (MaxZoomX * 100 > MyMovie.Width)
			{
				ScaleFactor = MyMovie.Width / (MaxZoomX * 100);
			}
			if (MaxZoomY * 100 > MyMovie.Height)
			{
				ScaleFactor = MyMovie.Height / (MaxZoomY * 100);
			}
			HCSize NewSize = new HCSize((int)(System.Math.Ceiling((ScaleFactor * 100 * MaxZoomX))),(int)(System.Math.Ceiling((ScaleFactor * 100 * MaxZoomY))));

			if (NewSize.Width < 1  ||  NewSize.Height < 1)
			{
				HCImage Img = new HCImage(1, 1);
				Img.Save(ImageFolder  + ((Item.Type))+ "_" + GetPngFilename(ItemName), HCImageFormats.PNG);
				Img.Dispose();
				return;
			}

			HCImage Img2 = Drawing(MyMovie.Library, (Drawing)Item, NewSize);

			ImageCompress.SaveHCImage(Img2, ImageFolder  + ((Item.Type))+ "_" + GetPngFilename(ItemName));
			Img2.Dispose();
		}

		/// <summary>
		/// Renders a drawing into a new bitmap and returns it for the caller to dispose. The size
		/// is made positive and capped so neither side exceeds 2000 pixels, and the bitmap gets one
		/// extra pixel in each direction so strokes on the right and bottom edges are not cut off.
		/// </summary>
		public static HCImage Drawing(Library Lib, Drawing Item, HCSize NewSize)
		{
			if (NewSize.Width < 0)
			{
				NewSize.Width = -NewSize.Width;
			}
			if (NewSize.Height < 0)
			{
				NewSize.Height = -NewSize.Height;
			}

			// The cap only starts when the width exceeds 2000. It scales both sides by the same
			// ratio, switching to the height ratio if that still leaves the height too large.
			// Examples: 4000×1000 uses 0.5 and gives 2000×500, and 3000×5000 first tries 0.667,
			// then uses 0.4 and gives 1200×2000. A tall drawing of 1000×5000 is not reduced by
			// this check.
			if (NewSize.Width > 2000)
			{
				float Ratio = 2000f / NewSize.Width;
				if (Ratio * NewSize.Height > 2000)
				{
					Ratio = 2000f / NewSize.Height;
				}
				NewSize = new HCSize((int)(NewSize.Width * Ratio), (int)(NewSize.Height * Ratio));
			}
			HCImage Img = new HCImage(NewSize.Width + 1, NewSize.Height + 1);
			HCGraphics G = HCGraphics.FromImage(Img);

			G.Smooth();
			Drawing(G, Lib, Item, new HCRectangle(0, 0, NewSize.Width, NewSize.Height));

			G.Dispose();

			return Img;
		}

		/// <summary>
		/// Maps the drawing's own coordinate space into Box and paints each layer in order, so
		/// later layers cover earlier ones. Each layer becomes one path, filled when closed and
		/// stroked when it has a border. The Library parameter is not read here.
		/// </summary>
		public static void Drawing(HCGraphics G, Library Lib, Drawing Item, HCRectangle Box)
		{
			HCSize NewSize = Box.Size;

			DrawingLayer Layer;
			HCPath Path = null;
			HCPen Pn;

			HCRectangle PathBounds = Item.DrawingData.GetBounds();
			// Ratio is the uniform fit scale. It is used only to scale border widths, while the
			// shapes use separate X and Y scales and may stretch. Example: a 200×100 box with
			// 100×50 bounds gives Ratio 2.
			double Ratio = Math.Min((double)NewSize.Width / (double)PathBounds.Width, (double)NewSize.Height / (double)PathBounds.Height);

			// Half the widest layer border is kept free on every side so outer strokes stay inside
			// the box. With a maximum border of 4, BDelta is 2.
			int BDelta = Item.GetMaxBorderWidth() / 2;

			// Continuing the example: ScaleW = (200 - 4) / 100 = 1.96 and ScaleH = (100 - 4) / 50
			// = 1.92.
			double ScaleW = (NewSize.Width - BDelta - BDelta) / (double)PathBounds.Width;
			double ScaleH = (NewSize.Height - BDelta - BDelta) / (double)PathBounds.Height;

			// The offset cancels the drawing's own origin. With bounds starting at x 10,
			// NewPoint.X = 0 + 2 - 1.96 × 10 = -17.6, so the drawing's x 10 lands at pixel 2. Each
			// shape adds itself to the path with NewPoint and NewScale.
			HCPointD NewPoint = new HCPointD(Box.Left + BDelta - ScaleW * PathBounds.Left, Box.Top + BDelta - ScaleH * PathBounds.Top);
			HCSizeD NewScale = new HCSizeD(ScaleW, ScaleH);

			for (int a = 0; a < Item.DrawingData.Count; a++)
			{
				Layer = Item.DrawingData[a];

				Path = new HCPath();

				for (int b = 0; b < Layer.Count; b++)
				{
					IDrawingShape Shp = Layer[b];
					// In an open layer each shape after the first starts a new figure, so separate
					// strokes are not joined by connecting lines.
					if (! Layer.IsClosed  &&  b > 0)
					{
						Path.StartFigure();
					}
					Shp.AddToPath(Path, NewPoint, NewScale);
					// In a closed layer every shape's figure is closed right after it is added, so
					// each shape fills as its own closed area.
					if (Layer.IsClosed)
					{
						Path.CloseFigure();
					}
				}

				// Only closed layers are filled. Gradient fills take their rectangle from the
				// scaled path bounds, truncated to whole pixels, so the gradient spans the layer's
				// own extent and not the whole box.
				if (Layer.IsClosed  &  Layer.FillType != FillTypes.None)
				{
					HCBrush Br = null;
					if (Layer.FillType == FillTypes.Solid)
					{
						Br = new HCBrush(Layer.Color);
					}
					else if (Layer.FillType == FillTypes.RadialGradient)
					{
						HCRectangleD PBox = Path.GetBounds();
						Br = ArtTools.CreateRadialGradient(new HCRectangle((int)PBox.Left, (int)PBox.Top, (int)PBox.Width, (int)PBox.Height),Layer.Color, Layer.GradientColor, Layer.GradientCenterX.Value, Layer.GradientCenterY.Value);
					}
					else
					{
						HCRectangleD PBox = Path.GetBounds();
						Br = new HCBrush(new HCRectangle((int)PBox.Left, (int)PBox.Top, (int)PBox.Width, (int)PBox.Height),Layer.Color, Layer.GradientColor,  90 + ((float)((double) Layer.GradientAngle)));
					}
					if (Br != null)
					{
						G.FillPath(Br, Path);
						Br.Dispose();
					}
				}

				if (Layer.BorderType != BorderTypes.None  &&  Layer.BorderWidth > 0)
				{
					// The border width scales by the uniform Ratio, so a width of 3 with Ratio 2
					// draws a 6-pixel stroke.
					Pn = new HCPen(Layer.BorderColor,(float)(Ratio * Layer.BorderWidth));
					Pn.LineJoin = LineJoin.MiterClipped;
					Pn.MiterLimit = 1;
					Pn.DashStyle = Layer.BorderType;
					G.DrawPath(Pn, Path);
					Pn.Dispose();
				}
			}
		}

		#endregion

		#region CHECKBOXES

		/// <summary>
		/// Paints a checkbox, radio option or slide switch into Box for the given checked, hover
		/// and focus state. Native style draws a fixed 15-pixel system-like control. Otherwise the
		/// item's colours, border, padding and shadows drive a slide track with a knob, or a box
		/// holding a tick, cross, square or dot. Colour choice always favours focus (when UseFocus)
		/// over hover (when UseMouseOver) over the plain colour.
		/// </summary>
		public static void DrawCheckbox(HCGraphics Canvas, InputCheckbox Item, HCRectangle Box, double ZoomX, double ZoomY, bool Checked, bool Over, bool Focused, bool Shrink)
		{
			// The native control ignores zoom and item styling: a 15-pixel square is centred in
			// Box. Example: a 31×21 box puts it at (Left + 8, Top + 3).
			if (Item.UseNativeStyle)
			{
				int BoxSize = 15;
				HCRectangle FullBox = new HCRectangle((int)(Box.Left + (Box.Width - BoxSize) / 2), (int)(Box.Top + (Box.Height - BoxSize) / 2), BoxSize, BoxSize);

				// Option items draw as radio circles. Focus and hover outlines are drawn one pixel
				// inside the edge with their own pens, and the plain edge uses the full box.
				if (Item.Option)
				{
					Canvas.FillEllipse(ArtColors.InputBrush, FullBox);
					if (Focused)
					{
						Canvas.DrawEllipse(ArtColors.InputFocusEdgePen, new HCRectangle(FullBox.Left + 1, FullBox.Top + 1, FullBox.Width - 2, FullBox.Height - 2));
					}
					else if (Over)
					{
						Canvas.DrawEllipse(ArtColors.InputOverEdgePen, new HCRectangle(FullBox.Left + 1, FullBox.Top + 1, FullBox.Width - 2, FullBox.Height - 2));
					}
					else
					{
						Canvas.DrawEllipse(ArtColors.InputEdgePen, FullBox);
					}
					// The checked dot, like the tick drawn for square boxes, is inset by 3 pixels
					// on each side, leaving a 9-pixel mark in the 15-pixel box. The tick is placed
					// one pixel lower.
					if (Checked)
					{
						Canvas.FillEllipseD(ArtColors.InputTextBrush, new HCRectangleD(FullBox.Left + 3, FullBox.Top + 3, FullBox.Width - 6, FullBox.Height - 6));
					}
				}
				else
				{
					Canvas.FillRectangle(ArtColors.InputBrush, FullBox);
					if (Focused)
					{
						Canvas.DrawRectangle(ArtColors.InputFocusEdgePen, new HCRectangle(FullBox.Left + 1, FullBox.Top + 1, FullBox.Width - 2, FullBox.Height - 2));
					}
					else if (Over)
					{
						Canvas.DrawRectangle(ArtColors.InputOverEdgePen, new HCRectangle(FullBox.Left + 1, FullBox.Top + 1, FullBox.Width - 2, FullBox.Height - 2));
					}
					else
					{
						Canvas.DrawRectangle(ArtColors.InputEdgePen, FullBox);
					}
					if (Checked)
					{
						SymbolHelper.Get(Symbols.BlockAccepted).Draw(Canvas, ArtColors.InputTextBrush, new HCRectangleD(FullBox.Left + 3, FullBox.Top + 4, FullBox.Width - 6, FullBox.Height - 6));
					}
				}
			}
			else
			{
				// The custom border width is the stored width times ZoomY, truncated. It stays 0
				// when the border type is None or the width is 0, which also skips the border pen
				// at the end.
				int BWidth = 0;
				if (Item.BorderType != BorderTypes.None  &  Item.BorderWidth > 0)
				{
					BWidth = (int)(Item.BorderWidth * ZoomY);
					// When shrinking, the width is bucketed: 1 to 3 becomes 1, 4 to 7 becomes 2,
					// and anything else, including a width that truncated to 0, becomes 3.
					if (Shrink)
					{
						if (BWidth > 0  &&  BWidth < 4)
						{
							BWidth = 1;
						}
						else if (BWidth >= 4  &&  BWidth < 8)
						{
							BWidth = 2;
						}
						else
						{
							BWidth = 3;
						}
					}
					// The border is capped at a quarter of each side. Example: a 20×16 box with a
					// width of 6 is first cut to 5 by the width cap, then to 4 by the height cap.
					if (BWidth > Box.Width * 0.25)
					{
						BWidth = (int)(Box.Width * 0.25);
					}
					if (BWidth > Box.Height * 0.25)
					{
						BWidth = (int)(Box.Height * 0.25);
					}
				}

				// The background brush is disposed at the end of the non-slide branch.
				HCBrush Br = null;
				if (Focused  &&  Item.UseFocus)
				{
					Br = new HCBrush(Item.BackFocusColor);
				}
				else if (Over  &&  Item.UseMouseOver)
				{
					Br = new HCBrush(Item.BackOverColor);
				}
				else
				{
					Br = new HCBrush(Item.BackColor);
				}

				// Slide switches draw a 2:1 track and a square knob that moves to the right end
				// when checked.
				if (Item.CheckboxType == CheckboxTypes.CircleSlide  ||  Item.CheckboxType == CheckboxTypes.SquareSlide)
				{
					// The gap between the track edge and the knob is Padding/200 of the smaller
					// side after borders. Example: a 30-pixel side, a 2-pixel border and Padding
					// 20 give round(26 × 0.1) = 3.
					int SlideWidth = (int)(Math.Round((Math.Min(Box.Width, Box.Height) - BWidth - BWidth) * (Item.Padding / 200d)));

					// The track is made exactly twice as wide as it is high and centred in Box. A
					// box wider than 2:1 keeps its full height: 100×30 gives a track of (Left +
					// 20, Top, 60, 30). A narrower box keeps its full width: 60×40 gives (Left,
					// Top + 5, 60, 30).
					float Ratio = 2.0f;
					float Ratio2 = (float)Box.Width / (float)Box.Height;
					int Side = 1;
					if (Ratio2 > Ratio)
					{
						Side = Box.Height;
					}
					else
					{
						Side = Box.Width / 2;
					}
					HCRectangle FaceBox = new HCRectangle(Box.Left + (Box.Width - Side * 2) / 2, Box.Top + (Box.Height - Side) / 2, Side * 2, Side);
					// A checked track is filled with the checked colours and an unchecked one with
					// the background brush. CircleSlide uses a pill shape and SquareSlide a plain
					// rectangle.
					if (Checked)
					{
						HCBrush Br2 = null;
						if (Focused  &&  Item.UseFocus)
						{
							Br2 = new HCBrush(Item.CheckedFocusColor);
						}
						else if (Over  &&  Item.UseMouseOver)
						{
							Br2 = new HCBrush(Item.CheckedOverColor);
						}
						else
						{
							Br2 = new HCBrush(Item.CheckedColor);
						}
						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							ArtTools.FillPill(Canvas, Br2, FaceBox);
						}
						else
						{
							Canvas.FillRectangle(Br2, FaceBox);
						}
						Br2.Dispose();
					}
					else
					{
						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							ArtTools.FillPill(Canvas, Br, FaceBox);
						}
						else
						{
							Canvas.FillRectangle(Br, FaceBox);
						}
					}

					// The inner shadow is clipped to the track outline, two half-circle arcs for
					// the pill or the rectangle otherwise, so the cutout cannot spill outside the
					// track. The cutout box sits just inside the border, one pixel larger on each
					// side.
					if (! Shrink  &  Box.Width - BWidth - BWidth > 0  &&  Box.Height - BWidth - BWidth > 0  &&  Item.Shadows)
					{
						Canvas.SaveState();
						HCPath ClipPath = new HCPath();
						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							ClipPath.AddArc(FaceBox.Left, FaceBox.Top, FaceBox.Height, FaceBox.Height, 90, 180);
							ClipPath.AddArc(FaceBox.Right - FaceBox.Height, FaceBox.Top, FaceBox.Height, FaceBox.Height, 270, 180);
							ClipPath.CloseFigure();
						}
						else
						{
							ClipPath.AddRectangle(FaceBox);
						}
						Canvas.ClipPath(ClipPath, GraphicsClipTypes.Combine);
						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							ArtTools.FillPillCutout(Canvas, ArtColors.ShadowBrush,new HCRectangle(FaceBox.Left + BWidth - 1, FaceBox.Top + BWidth - 1, FaceBox.Width - BWidth - BWidth + 2, FaceBox.Height - BWidth - BWidth + 2), (int)(Item.ShadowWidth * ZoomX), (int)(Item.ShadowHeight * ZoomY));
						}
						else
						{
							ArtTools.FillCutout(Canvas, ArtColors.ShadowBrush,new HCRectangle(FaceBox.Left + BWidth - 1, FaceBox.Top + BWidth - 1, FaceBox.Width - BWidth - BWidth + 2, FaceBox.Height - BWidth - BWidth + 2), (int) (Item.ShadowWidth * ZoomX), (int) (Item.ShadowHeight * ZoomY));
						}
						Canvas.RestoreState();
					}

					// The knob area is the track inset by the padding gap and the border. With a
					// 60×30 track, a gap of 3 and a border of 2, it is (Left + 5, Top + 5, 50,
					// 20). The knob is a 20×20 square at its left end, or at its right end when
					// checked.
					HCRectangle FullBox = new HCRectangle(FaceBox.Left + SlideWidth + BWidth, FaceBox.Top + SlideWidth + BWidth, FaceBox.Width - SlideWidth - SlideWidth - BWidth - BWidth, FaceBox.Height - SlideWidth - SlideWidth - BWidth - BWidth);

					HCBrush Br3 = null;
					if (Focused & Item.UseFocus)
					{
						Br3 = new HCBrush(Item.ForeFocusColor);
					}
					else if (Over  &  Item.UseMouseOver)
					{
						Br3 = new HCBrush(Item.ForeOverColor);
					}
					else
					{
						Br3 = new HCBrush(Item.ForeColor);
					}

					HCRectangle DotBox;
					if (Checked)
					{
						DotBox = new HCRectangle((int)(FullBox.Right - FullBox.Height), FullBox.Top, FullBox.Height, FullBox.Height);
					}
					else
					{
						DotBox = new HCRectangle(FullBox.Left, FullBox.Top, FullBox.Height, FullBox.Height);
					}

					// The knob shadow is the knob moved by the zoomed shadow offset and clipped to
					// the track, so it never appears outside the track.
					if (! Shrink  &  Item.Shadows)
					{
						Canvas.SaveState();
						HCPath ClipPath = new HCPath();
						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							ClipPath.AddArc(FaceBox.Left, FaceBox.Top, FaceBox.Height, FaceBox.Height, 90, 180);
							ClipPath.AddArc(FaceBox.Right - FaceBox.Height, FaceBox.Top, FaceBox.Height, FaceBox.Height, 270, 180);
							ClipPath.CloseFigure();
						}
						else
						{
							ClipPath.AddRectangle(FaceBox);
						}
						Canvas.ClipPath(ClipPath, GraphicsClipTypes.Combine);
						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							Canvas.FillEllipseD(ArtColors.ShadowBrush,new HCRectangleD(DotBox.Left + (int)(Item.ShadowWidth * ZoomX), DotBox.Top + (int)(Item.ShadowHeight * ZoomY), DotBox.Width, DotBox.Height));
						}
						else
						{
							Canvas.FillRectangleD(ArtColors.ShadowBrush,new HCRectangleD(DotBox.Left + (int)(Item.ShadowWidth * ZoomX), DotBox.Top + (int)(Item.ShadowHeight * ZoomY), DotBox.Width, DotBox.Height));
						}
						Canvas.RestoreState();
					}
					if (Item.CheckboxType == CheckboxTypes.CircleSlide)
					{
						Canvas.FillEllipse(Br3, DotBox);
					}
					else
					{
						Canvas.FillRectangle(Br3, DotBox);
					}
					Br3.Dispose();

					// The border pen is centred on a rectangle inset by half its width, so the
					// whole stroke stays inside the track. A 2-pixel border on (0, 0, 60, 30)
					// strokes (1, 1, 58, 28).
					if (BWidth > 0)
					{
						HCPen Bn = null;
						if (Focused  &  Item.UseFocus)
						{
							Bn = new HCPen(Item.BorderFocusColor,(float) (BWidth));
							Bn.LineJoin = LineJoin.MiterClipped;
						}
						else if (Over  &  Item.UseMouseOver)
						{
							Bn = new HCPen(Item.BorderOverColor,(float) (BWidth));
							Bn.LineJoin = LineJoin.MiterClipped;
						}
						else
						{
							Bn = new HCPen(Item.BorderColor,(float) (BWidth));
							Bn.LineJoin = LineJoin.MiterClipped;
						}
						Bn.DashStyle = Item.BorderType;

						if (Item.CheckboxType == CheckboxTypes.CircleSlide)
						{
							ArtTools.DrawPill(Canvas, Bn,new HCRectangle(FaceBox.X + BWidth / 2, FaceBox.Y + BWidth / 2, FaceBox.Width - BWidth, FaceBox.Height - BWidth));
						}
						else
						{
							Canvas.DrawRectangle(Bn,new HCRectangle(FaceBox.X + BWidth / 2, FaceBox.Y + BWidth / 2, FaceBox.Width - BWidth, FaceBox.Height - BWidth));
						}
						Bn.Dispose();
					}
				}
				else
				{
					// For box-style checkboxes the mark's inset is Padding/100 of the smaller side
					// after borders, twice the slide ratio. Example: a 30-pixel box with a 2-pixel
					// border and Padding 10 gives round(2.6) = 3, so the mark box is (Left + 5,
					// Top + 5, 20, 20).
					int FaceBoxDelta = (int)(Math.Round((Math.Min(Box.Width, Box.Height) - BWidth - BWidth) * (Item.Padding / 100d)));

					if (Item.CheckboxType == CheckboxTypes.Circle)
					{
						Canvas.FillEllipse(Br, Box);
					}
					else
					{
						Canvas.FillRectangle(Br, Box);
					}

					// The inner shadow is clipped to the box outline, an ellipse for Circle, and
					// drawn as a cutout just inside the border.
					if (! Shrink  &&  Box.Width - BWidth - BWidth > 0  &&  Box.Height - BWidth - BWidth > 0  &&  Item.Shadows)
					{
						Canvas.SaveState();
						HCPath ClipPath = new HCPath();
						if (Item.CheckboxType == CheckboxTypes.Circle)
						{
							ClipPath.AddEllipse(Box);
						}
						else
						{
							ClipPath.AddRectangle(Box);
						}
						Canvas.ClipPath(ClipPath, GraphicsClipTypes.Combine);
						if (Item.CheckboxType == CheckboxTypes.Circle)
						{
							ArtTools.FillEllipseCutout(Canvas, ArtColors.ShadowBrush,new HCRectangle(Box.Left + BWidth - 1, Box.Top + BWidth - 1, Box.Width - BWidth - BWidth + 2, Box.Height - BWidth - BWidth + 2), (int)(Item.ShadowWidth * ZoomX), (int)(Item.ShadowHeight * ZoomY));
						}
						else
						{
							ArtTools.FillCutout(Canvas, ArtColors.ShadowBrush, new HCRectangle(Box.Left + BWidth - 1, Box.Top + BWidth - 1, Box.Width - BWidth - BWidth + 2, Box.Height - BWidth - BWidth + 2), (int)(Item.ShadowWidth * ZoomX), (int)(Item.ShadowHeight * ZoomY));
						}
						Canvas.RestoreState();
					}

					// The mark is drawn only when room is left after the borders. TickAndCross
					// uses the checked colours for its tick, while every other type draws its mark
					// in the foreground colours. The clip keeps the mark and its shadow inside the
					// box.
					if (Checked)
					{
						if (Box.Width - BWidth - BWidth > 0  &  Box.Height - BWidth - BWidth > 0)
						{
							HCBrush Br2 = null;
							if (Item.CheckboxType == CheckboxTypes.TickAndCross)
							{
								if (Focused  &  Item.UseFocus)
								{
									Br2 = new HCBrush(Item.CheckedFocusColor);
								}
								else if (Over  &  Item.UseMouseOver)
								{
									Br2 = new HCBrush(Item.CheckedOverColor);
								}
								else
								{
									Br2 = new HCBrush(Item.CheckedColor);
								}
							}
							else if (Focused  &  Item.UseFocus)
							{
								Br2 = new HCBrush(Item.ForeFocusColor);
							}
							else if (Over  &  Item.UseMouseOver)
							{
								Br2 = new HCBrush(Item.ForeOverColor);
							}
							else
							{
								Br2 = new HCBrush(Item.ForeColor);
							}
							Canvas.SaveState();
							HCPath ClipPath = new HCPath();
							if (Item.CheckboxType == CheckboxTypes.Circle)
							{
								ClipPath.AddEllipse(Box);
							}
							else
							{
								ClipPath.AddRectangle(Box);
							}
							Canvas.ClipPath(ClipPath, GraphicsClipTypes.Combine);
							HCRectangle FaceBox = new HCRectangle(Box.Left + FaceBoxDelta + BWidth, Box.Top + FaceBoxDelta + BWidth, Box.Width - FaceBoxDelta - FaceBoxDelta - BWidth - BWidth, Box.Height - FaceBoxDelta - FaceBoxDelta - BWidth - BWidth);
							// The tick box is nudged down 4% and made 95% as wide and 103% as
							// tall. The cross is inset 4% on each side. Square and Circle fill the
							// mark box as it is. Each mark's shadow is drawn first, offset by the
							// zoomed shadow size, unless shrinking.
							if (Item.CheckboxType == CheckboxTypes.TickAndCross  || Item.CheckboxType == CheckboxTypes.Accepted)
							{
								FaceBox = new HCRectangle(FaceBox.Left + (int)(FaceBox.Width * 0.0), FaceBox.Top + (int)(FaceBox.Height * 0.04), (int)(FaceBox.Width * 0.95), (int)(FaceBox.Height * 1.03));
								if (! Shrink  &  Item.Shadows)
								{
									SymbolHelper.Get(Symbols.BlockAccepted).Draw(Canvas, ArtColors.ShadowBrush,new HCRectangleD(FaceBox.Left + (int)(Item.ShadowWidth * ZoomX), FaceBox.Top + (int)(Item.ShadowHeight * ZoomY), FaceBox.Width, FaceBox.Height));
								}
								SymbolHelper.Get(Symbols.BlockAccepted).Draw(Canvas, Br2, FaceBox);
							}
							else if (Item.CheckboxType == CheckboxTypes.Cross)
							{
								FaceBox = new HCRectangle(FaceBox.Left + (int)(FaceBox.Width * 0.04), FaceBox.Top + (int)(FaceBox.Height * 0.04), (int)(FaceBox.Width * 0.92), (int)(FaceBox.Height * 0.92));
								if (! Shrink  &  Item.Shadows)
								{
									SymbolHelper.Get(Symbols.BlockCross).Draw(Canvas, ArtColors.ShadowBrush, new HCRectangleD(FaceBox.Left + (int)(Item.ShadowWidth * ZoomX), FaceBox.Top + (int)(Item.ShadowHeight * ZoomY), FaceBox.Width, FaceBox.Height));
								}
								SymbolHelper.Get(Symbols.BlockCross).Draw(Canvas, Br2, FaceBox);
							}
							else if (Item.CheckboxType == CheckboxTypes.Square)
							{
								if (! Shrink  &  Item.Shadows)
								{
									Canvas.FillFlatRectangle(ArtColors.ShadowBrush, new HCRectangle(FaceBox.Left + (int)(Item.ShadowWidth * ZoomX), FaceBox.Top + (int)(Item.ShadowHeight * ZoomY), FaceBox.Width, FaceBox.Height));
								}
								Canvas.FillFlatRectangle(Br2, FaceBox);
							}
							else if (Item.CheckboxType == CheckboxTypes.Circle)
							{
								if (! Shrink  &  Item.Shadows)
								{
									Canvas.FillEllipseD(ArtColors.ShadowBrush,new HCRectangleD(FaceBox.Left + (int)(Item.ShadowWidth * ZoomX), FaceBox.Top + (int)(Item.ShadowHeight * ZoomY), FaceBox.Width, FaceBox.Height));
								}
								Canvas.FillEllipse(Br2, FaceBox);
							}

							Canvas.RestoreState();
							Br2.Dispose();
						}
					}
					else
					{
						// Unchecked boxes stay empty except TickAndCross, which shows a cross in
						// the foreground colours in the same 4%-inset box used for the Cross type.
						if (Item.CheckboxType == CheckboxTypes.TickAndCross  &&  Box.Width - BWidth - BWidth > 0  &&  Box.Height - BWidth - BWidth > 0)
						{
							HCBrush Br2 = null;
							if (Focused  &&  Item.UseFocus)
							{
								Br2 = new HCBrush(Item.ForeFocusColor);
							}
							else if (Over  &  Item.UseMouseOver)
							{
								Br2 = new HCBrush(Item.ForeOverColor);
							}
							else
							{
								Br2 = new HCBrush(Item.ForeColor);
							}

							Canvas.SaveState();
							HCPath ClipPath = new HCPath();
							if (Item.CheckboxType == CheckboxTypes.Circle)
							{
								ClipPath.AddEllipse(Box);
							}
							else
							{
								ClipPath.AddRectangle(Box);
							}
							Canvas.ClipPath(ClipPath, GraphicsClipTypes.Combine);
							HCRectangle FaceBox = new HCRectangle(Box.Left + FaceBoxDelta + BWidth, Box.Top + FaceBoxDelta + BWidth, Box.Width - FaceBoxDelta - FaceBoxDelta - BWidth - BWidth, Box.Height - FaceBoxDelta - FaceBoxDelta - BWidth - BWidth);
							FaceBox = new HCRectangle(FaceBox.Left + (int)(FaceBox.Width * 0.04), FaceBox.Top + (int)(FaceBox.Height * 0.04), (int)(FaceBox.Width * 0.92), (int)(FaceBox.Height * 0.92));
							if (! Shrink  &  Item.Shadows)
							{
								SymbolHelper.Get(Symbols.BlockCross).Draw(Canvas, ArtColors.ShadowBrush, new HCRectangleD(FaceBox.Left + (int)(Item.ShadowWidth * ZoomX), FaceBox.Top + (int)(Item.ShadowHeight * ZoomY), FaceBox.Width, FaceBox.Height));
							}
							SymbolHelper.Get(Symbols.BlockCross).Draw(Canvas, Br2, FaceBox);

							Canvas.RestoreState();
							Br2.Dispose();
						}
					}

					// As for the slide, the border stroke is inset by half its width so it lies
					// inside Box, drawn as an ellipse for Circle and a rectangle for the other
					// types.
					if (BWidth > 0)
					{
						HCPen Bn = null;
						if (Focused  &  Item.UseFocus)
						{
							Bn = new HCPen(Item.BorderFocusColor,(float) (BWidth));
							Bn.LineJoin = LineJoin.MiterClipped;
						}
						else if (Over  &  Item.UseMouseOver)
						{
							Bn = new HCPen(Item.BorderOverColor,(float) (BWidth));
							Bn.LineJoin = LineJoin.MiterClipped;
						}
						else
						{
							Bn = new HCPen(Item.BorderColor,(float) (BWidth));
							Bn.LineJoin = LineJoin.MiterClipped;
						}
						Bn.DashStyle = Item.BorderType;
						if (Item.CheckboxType == CheckboxTypes.Circle)
						{
							Canvas.DrawEllipse(Bn,new HCRectangle(Box.X + BWidth / 2, Box.Y + BWidth / 2, Box.Width - BWidth, Box.Height - BWidth));
						}
						else
						{
							Canvas.DrawRectangle(Bn,new HCRectangle(Box.X + BWidth / 2, Box.Y + BWidth / 2, Box.Width - BWidth, Box.Height - BWidth));
						}
						Bn.Dispose();
					}

					Br.Dispose();
				}
			}
		}

		/// <summary>
		/// Renders one checkbox state into a new bitmap the caller must dispose, with anti-aliasing
		/// and shrinking off, using the full bitmap as the box.
		/// </summary>
		public static HCImage CheckboxImage(InputCheckbox Item, HCSize Size, double ZoomX, double ZoomY, bool Checked, bool Over, bool Focused)
		{
			HCImage Img = new HCImage(Size.Width, Size.Height);
			HCGraphics G = HCGraphics.FromImage(Img);
			G.VerySmooth();
			DrawCheckbox(G, Item, new HCRectangle(0, 0, Size.Width, Size.Height), ZoomX, ZoomY, Checked, Over, Focused, false);
			G.Dispose();
			return Img;
		}

		/// <summary>
		/// Exports up to six checkbox images in a fixed order: unchecked, unchecked focused,
		/// unchecked hovered, checked, checked focused and checked hovered. Files use the prefixes
		/// Checkbox_, CheckboxFocus_, CheckboxOver_, CheckboxChecked_, CheckboxFocusChecked_ and
		/// CheckboxOverChecked_. The canvas is shrunk to the movie as in Text.
		/// </summary>
		public static List<string> Checkbox(ISceneHolder MyMovie, InputCheckbox NewCheckbox, string ItemName, double MaxZoomX, double MaxZoomY, double MaxZoom, double AveRatio, string ImageFolder)
		{
			List<string> Result = new List<string>();

			bool ExportAsBase64 = NewCheckbox.Embed;

			HCImage Im;

			HCSize NewSize = new HCSize((int)(System.Math.Ceiling(100d * MaxZoomX)), (int)(System.Math.Ceiling(100d * MaxZoomY)));
			float ScaleFactor = 1;
			if (NewSize.Width > MyMovie.Width)
			{
				ScaleFactor = (float) MyMovie.Width / (float) NewSize.Width;
				NewSize.Width = (int)(ScaleFactor * NewSize.Width);
				NewSize.Height = (int)(ScaleFactor * NewSize.Height);
			}
			if (NewSize.Height > MyMovie.Height)
			{
				ScaleFactor = (float) MyMovie.Height / (float) NewSize.Height;
				NewSize.Width = (int)(ScaleFactor * NewSize.Width);
				NewSize.Height = (int)(ScaleFactor * NewSize.Height);
			}

			// With Embed set the list has six entries, whatever MaxZoom is, with null standing in
			// for focus or hover states that are disabled. For the placeholder without Embed, only
			// files are written and the list stays empty.
			if (MaxZoom == 0)
			{
				Im = new HCImage(1, 1);
				if (ExportAsBase64)
				{
					Result.Add(Im.SavePNGToBase64(8));
					if (NewCheckbox.UseFocus)
					{
						Result.Add(Im.SavePNGToBase64(8));
					}
					else
					{
						Result.Add(null);
					}
					if (NewCheckbox.UseMouseOver)
					{
						Result.Add(Im.SavePNGToBase64(8));
					}
					else
					{
						Result.Add(null);
					}
					Result.Add(Im.SavePNGToBase64(8));
					if (NewCheckbox.UseFocus)
					{
						Result.Add(Im.SavePNGToBase64(8));
					}
					else
					{
						Result.Add(null);
					}
					if (NewCheckbox.UseMouseOver)
					{
						Result.Add(Im.SavePNGToBase64(8));
					}
					else
					{
						Result.Add(null);
					}
				}
				else
				{
					Im.Save(ImageFolder  + "Checkbox_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					if (NewCheckbox.UseFocus)
					{
						Im.Save(ImageFolder  + "CheckboxFocus_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					}
					if (NewCheckbox.UseMouseOver)
					{
						Im.Save(ImageFolder  + "CheckboxOver_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					}
					Im.Save(ImageFolder  + "CheckboxChecked_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					if (NewCheckbox.UseFocus)
					{
						Im.Save(ImageFolder  + "CheckboxFocusChecked_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					}
					if (NewCheckbox.UseMouseOver)
					{
						Im.Save(ImageFolder  + "CheckboxOverChecked_" + GetPngFilename(ItemName), HCImageFormats.PNG);
					}
				}
				Im.Dispose();
			}
			else
			{
				// Each state is rendered separately. The three flags passed to CheckboxImage are
				// checked, over and focused, so this first call draws the plain unchecked state.
				Im = CheckboxImage(NewCheckbox, NewSize, 1.0, 1.0, false, false, false);
				if (ExportAsBase64)
				{
					Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
				}
				else
				{
					ImageCompress.SaveHCImage(Im, ImageFolder  + "Checkbox_" + GetPngFilename(ItemName));
				}
				Im.Dispose();

				// Without Embed, a disabled state still adds null here, so the list then holds
				// only nulls, one per state that is turned off.
				if (NewCheckbox.UseFocus)
				{
					Im = CheckboxImage(NewCheckbox, NewSize, 1.0, 1.0, false, false, true);
					if (ExportAsBase64)
					{
						Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
					}
					else
					{
						ImageCompress.SaveHCImage(Im, ImageFolder  + "CheckboxFocus_" + GetPngFilename(ItemName));
					}
					Im.Dispose();
				}
				else
				{
					Result.Add(null);
				}

				if (NewCheckbox.UseMouseOver)
				{
					Im = CheckboxImage(NewCheckbox, NewSize, 1.0, 1.0, false, true, false);
					if (ExportAsBase64)
					{
						Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
					}
					else
					{
						ImageCompress.SaveHCImage(Im, ImageFolder  + "CheckboxOver_" + GetPngFilename(ItemName));
					}
					Im.Dispose();
				}
				else
				{
					Result.Add(null);
				}

				Im = CheckboxImage(NewCheckbox, NewSize, 1.0, 1.0, true, false, false);
				if (ExportAsBase64)
				{
					Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
				}
				else
				{
					ImageCompress.SaveHCImage(Im, ImageFolder  + "CheckboxChecked_" + GetPngFilename(ItemName));
				}
				Im.Dispose();

				if (NewCheckbox.UseFocus)
				{
					Im = CheckboxImage(NewCheckbox, NewSize, 1.0, 1.0, true, false, true);
					if (ExportAsBase64)
					{
						Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
					}
					else
					{
						ImageCompress.SaveHCImage(Im, ImageFolder  + "CheckboxFocusChecked_" + GetPngFilename(ItemName));
					}
					Im.Dispose();
				}
				else
				{
					Result.Add(null);
				}

				if (NewCheckbox.UseMouseOver)
				{
					Im = CheckboxImage(NewCheckbox, NewSize, 1.0, 1.0, true, true, false);
					if (ExportAsBase64)
					{
						Result.Add(ImageCompress.SaveBase64Image(Im, ImageExport.ImageExportAuto));
					}
					else
					{
						ImageCompress.SaveHCImage(Im, ImageFolder  + "CheckboxOverChecked_" + GetPngFilename(ItemName));
					}
					Im.Dispose();
				}
				else
				{
					Result.Add(null);
				}
			}

			return Result;
		}

		#endregion

		/// <summary>
		/// Builds the outline for a button's shape inside NewBox. Every face, shadow, cutout, bevel
		/// and highlight path goes through here, so they all match the same shape. A shape not
		/// handled by the switch yields an empty path.
		/// </summary>
		private static HCPath GetHCPath(IButtonRender NewButton, HCRectangle NewBox)
		{
			HCPath Path = new HCPath();

			switch (NewButton.Shape)
			{
				// Only the top edge and the reversed bottom edge are added. Consecutive lines in
				// one figure are joined and closing the figure adds the final side, which together
				// form the rectangle.
				case ButtonShapes.Box:
					Path.AddLine(NewBox.Left, NewBox.Top, NewBox.Right, NewBox.Top);
					Path.AddLine(NewBox.Right, NewBox.Bottom, NewBox.Left, NewBox.Bottom);
					Path.CloseAllFigures();
					break;
				case ButtonShapes.Circle:
					Path.AddEllipse(NewBox);
					break;
				case ButtonShapes.RoundBox:
					Path = ArtTools.GetRoundRectanglePath(NewBox, (int)(NewButton.TopLeftCorner), (int)(NewButton.TopRightCorner), (int)(NewButton.BottomLeftCorner), (int)(NewButton.BottomRightCorner));
				break;
				// Star points alternate between an outer radius (LargeRadius percent of half the
				// box) and an inner radius (SmallRadius percent), each scaled separately for X and
				// Y. Example: a 100×100 box with radii 100 and 50 gives outer 50 and inner 25.
				case ButtonShapes.Star:
				{
					int XL1 = (int) Tools.RoundDouble(NewBox.Width * ((int)(NewButton.SmallRadius)) * 0.01 * 0.5);
					int YL1 = (int) Tools.RoundDouble(NewBox.Height * ((int)(NewButton.LargeRadius)) * 0.01 * 0.5);
					int XL2 = (int) Tools.RoundDouble(NewBox.Width * ((int)(NewButton.LargeRadius)) * 0.01 * 0.5);
					int YL2 = (int) Tools.RoundDouble(NewBox.Height * ((int)(NewButton.SmallRadius)) * 0.01 * 0.5);
					double AngleStep = 2 * Math.PI / NewButton.Points;
					double RAngle = 0;

					int X1;
					int Y1;
					int X2;
					int Y2;
					int X3;
					int Y3;

					int X = NewBox.Left + NewBox.Width / 2;
					int Y = NewBox.Top + NewBox.Height / 2;

					for (int n = 0; n < NewButton.Points; n++)
					{
						// Starting at 3π/2 puts the first outer point straight above the centre.
						// Each step adds an outer point, the inner point half a step later, and
						// the next outer point. With 5 points the step is 72°, so the inner points
						// sit at 36° offsets.
						RAngle = n * AngleStep + 3 * Math.PI / 2;

						X1 = X + Tools.RoundDouble(XL2 * Math.Cos(RAngle));
						Y1 = Y + Tools.RoundDouble(YL1 * Math.Sin(RAngle));

						X2 = X + Tools.RoundDouble(XL1 * Math.Cos(RAngle + AngleStep / 2));
						Y2 = Y + Tools.RoundDouble(YL2 * Math.Sin(RAngle + AngleStep / 2));

						X3 = X + Tools.RoundDouble(XL2 * Math.Cos(RAngle + AngleStep));
						Y3 = Y + Tools.RoundDouble(YL1 * Math.Sin(RAngle + AngleStep));

						Path.AddLine(X1, Y1, X2, Y2);
						Path.AddLine(X2, Y2, X3, Y3);
					}

					Path.CloseAllFigures();
					break;
				}

				// The diamond's side corners sit at (50 + Size) percent of the height from the
				// top. Example: height 40 and Size 10 give F1 = 24. Size 0 centres them, and
				// positive sizes move them down.
				case ButtonShapes.Diamond:
					int F1 = (int) (NewBox.Height * 0.01 * (50d + (double)NewButton.Size));
					Path.AddLine(NewBox.Left + NewBox.Width / 2, NewBox.Top, NewBox.Right, NewBox.Top + F1);
					Path.AddLine(NewBox.Right, NewBox.Top + F1, NewBox.Left + NewBox.Width / 2, NewBox.Bottom);
					Path.AddLine(NewBox.Left + NewBox.Width / 2, NewBox.Bottom, NewBox.Left, NewBox.Top + F1);
					Path.AddLine(NewBox.Left, NewBox.Top + F1, NewBox.Left + NewBox.Width / 2, NewBox.Top);

					Path.CloseAllFigures();
					break;

				// A regular polygon with Points corners on the outer radii, starting at the top.
				// Six points give a hexagon with a vertex at the top centre. SmallRadius is
				// computed but only the outer radii shape the outline.
				case ButtonShapes.RegularShape:
				{
					int XL1 = (int) Tools.RoundDouble(NewBox.Width * ((int)(NewButton.SmallRadius)) * 0.01 * 0.5);
					int YL1 = (int) Tools.RoundDouble(NewBox.Height * ((int)(NewButton.LargeRadius)) * 0.01 * 0.5);
					int XL2 = (int) Tools.RoundDouble(NewBox.Width * ((int)(NewButton.LargeRadius)) * 0.01 * 0.5);
					int YL2 = (int) Tools.RoundDouble(NewBox.Height * ((int)(NewButton.SmallRadius)) * 0.01 * 0.5);
					double AngleStep = 2 * Math.PI / NewButton.Points;
					double RAngle = 0;

					int X1;
					int Y1;
					int X3;
					int Y3;

					int X = NewBox.Left + NewBox.Width / 2;
					int Y = NewBox.Top + NewBox.Height / 2;

					for (int n = 0; n < NewButton.Points; n++)
					{
						RAngle = n * AngleStep + 3 * Math.PI / 2;

						X1 = X + Tools.RoundDouble(XL2 * Math.Cos(RAngle));
						Y1 = Y + Tools.RoundDouble(YL1 * Math.Sin(RAngle));

						X3 = X + Tools.RoundDouble(XL2 * Math.Cos(RAngle + AngleStep));
						Y3 = Y + Tools.RoundDouble(YL1 * Math.Sin(RAngle + AngleStep));

						Path.AddLine(X1, Y1, X3, Y3);
					}

					Path.CloseAllFigures();
					break;
				}
			}
			return Path;
		}
	}
}
