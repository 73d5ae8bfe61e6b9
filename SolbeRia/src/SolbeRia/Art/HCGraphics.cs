using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using SolbeRia.Art;

namespace SolbeRia
{
	/// <summary>
	/// Drawing surface over a GDI+ Graphics. SaveState and RestoreState keep a stack of the clip,
	/// transform and quality settings.
	/// </summary>
	public class HCGraphics
	{
		Graphics MyGraphics;
		Stack<GraphicsState> MyStates = new Stack<GraphicsState>();

		public HCGraphics(Graphics NewGraphics)
		{
			MyGraphics = NewGraphics;
		}

		public static HCGraphics FromImage(HCImage Image)
		{
			return new HCGraphics(Graphics.FromImage(Image.ToNative()));
		}

		public Graphics ToWinGraphics()
		{
			return MyGraphics;
		}

		public void Dispose()
		{
			MyGraphics.Dispose();
		}

		#region Quality
		/// <summary>
		/// Anti-aliased shapes and text.
		/// </summary>
		public void Smooth()
		{
			MyGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			MyGraphics.InterpolationMode = InterpolationMode.Bilinear;
			MyGraphics.PixelOffsetMode = PixelOffsetMode.Default;
			MyGraphics.TextRenderingHint = TextRenderingHint.AntiAlias;
		}

		/// <summary>
		/// The highest quality for shapes, text and scaled images.
		/// </summary>
		public void VerySmooth()
		{
			MyGraphics.SmoothingMode = SmoothingMode.HighQuality;
			MyGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			MyGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			MyGraphics.CompositingQuality = CompositingQuality.HighQuality;
			MyGraphics.TextRenderingHint = TextRenderingHint.AntiAlias;
		}

		/// <summary>
		/// No anti-aliasing and nearest-neighbour image scaling, so pixels stay sharp.
		/// </summary>
		public void Rough()
		{
			MyGraphics.SmoothingMode = SmoothingMode.None;
			MyGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			MyGraphics.PixelOffsetMode = PixelOffsetMode.Half;
		}

		/// <summary>
		/// No anti-aliasing for shapes; images and text keep their settings.
		/// </summary>
		public void RoughDrawing()
		{
			MyGraphics.SmoothingMode = SmoothingMode.None;
		}
		#endregion

		#region State and clipping
		public void SaveState()
		{
			MyStates.Push(MyGraphics.Save());
		}

		public void RestoreState()
		{
			if (MyStates.Count > 0) MyGraphics.Restore(MyStates.Pop());
		}

		public HCRectangleD ClipBounds
		{
			get
			{
				RectangleF R = MyGraphics.ClipBounds;
				return new HCRectangleD(R.X, R.Y, R.Width, R.Height);
			}
		}

		/// <summary>
		/// Add unites, Exclude cuts out, Replace and None replace the clip; every other type
		/// intersects with the current clip.
		/// </summary>
		static CombineMode ToCombineMode(GraphicsClipTypes Type)
		{
			switch (Type)
			{
				case GraphicsClipTypes.Add:
					return CombineMode.Union;
				case GraphicsClipTypes.Exclude:
					return CombineMode.Exclude;
				case GraphicsClipTypes.Replace:
				case GraphicsClipTypes.None:
					return CombineMode.Replace;
				default:
					return CombineMode.Intersect;
			}
		}

		public void ClipRectangle(HCRectangle Box)
		{
			ClipRectangle(Box, GraphicsClipTypes.Intersect);
		}

		public void ClipRectangle(HCRectangle Box, GraphicsClipTypes Type)
		{
			MyGraphics.SetClip(Box.ToWinRectangle(), ToCombineMode(Type));
		}

		/// <summary>
		/// Exclude first bounds the clip to the visible area: libgdiplus leaves an unbounded clip
		/// (a new canvas) unchanged when a path is excluded from it.
		/// </summary>
		public void ClipPath(HCPath Path, GraphicsClipTypes Type)
		{
			using (GraphicsPath P = Path.GetPath())
			{
				if (Type == GraphicsClipTypes.Exclude) MyGraphics.SetClip(MyGraphics.VisibleClipBounds, CombineMode.Intersect);
				MyGraphics.SetClip(P, ToCombineMode(Type));
			}
		}

		/// <summary>
		/// Fills the whole clip area.
		/// </summary>
		public void FillClip(HCBrush Brush)
		{
			using (Region R = MyGraphics.Clip)
			{
				MyGraphics.FillRegion(Brush.ToWinBrush(), R);
			}
		}

		public void Clear()
		{
			MyGraphics.Clear(Color.Transparent);
		}

		public void Clear(HCColor NewColor)
		{
			MyGraphics.Clear(NewColor.ToWinColor());
		}

		/// <summary>
		/// Makes the clip area fully transparent.
		/// </summary>
		public void Delete()
		{
			MyGraphics.Clear(Color.Transparent);
		}
		#endregion

		#region Transforms
		public void TranslateTransform(double X, double Y)
		{
			MyGraphics.TranslateTransform((float)X, (float)Y);
		}

		public void ScaleTransform(double X, double Y)
		{
			MyGraphics.ScaleTransform((float)X, (float)Y);
		}

		/// <summary>
		/// Angle in degrees, clockwise.
		/// </summary>
		public void RotateTransform(double Angle)
		{
			MyGraphics.RotateTransform((float)Angle);
		}

		public void RotateTransformAt(double Angle, double X, double Y)
		{
			MyGraphics.TranslateTransform((float)X, (float)Y);
			MyGraphics.RotateTransform((float)Angle);
			MyGraphics.TranslateTransform((float)-X, (float)-Y);
		}

		/// <summary>
		/// Skews by the angles in degrees around the point X, Y.
		/// </summary>
		public void SkewTransformAt(double SkewX, double SkewY, double X, double Y)
		{
			MyGraphics.TranslateTransform((float)X, (float)Y);
			using (Matrix M = new Matrix(1, (float)System.Math.Tan(SkewY * System.Math.PI / 180), (float)System.Math.Tan(SkewX * System.Math.PI / 180), 1, 0, 0))
			{
				MyGraphics.MultiplyTransform(M);
			}
			MyGraphics.TranslateTransform((float)-X, (float)-Y);
		}

		/// <summary>
		/// Matrix acts on points before the current transform.
		/// </summary>
		public void MultiplyTransform(HCMatrix Matrix)
		{
			MyGraphics.MultiplyTransform(Matrix.ToWinMatrix());
		}
		#endregion

		#region Lines and shapes
		public void DrawLine(HCPen Pen, int X1, int Y1, int X2, int Y2)
		{
			MyGraphics.DrawLine(Pen.ToWinPen(), X1, Y1, X2, Y2);
		}

		public void DrawLine(HCPen Pen, HCPoint A, HCPoint B)
		{
			MyGraphics.DrawLine(Pen.ToWinPen(), A.ToWinPoint(), B.ToWinPoint());
		}

		public void DrawLineD(HCPen Pen, double X1, double Y1, double X2, double Y2)
		{
			MyGraphics.DrawLine(Pen.ToWinPen(), (float)X1, (float)Y1, (float)X2, (float)Y2);
		}

		public void DrawLineD(HCPen Pen, HCPointD A, HCPointD B)
		{
			MyGraphics.DrawLine(Pen.ToWinPen(), A.ToWinPointF(), B.ToWinPointF());
		}

		public void DrawRectangle(HCPen Pen, HCRectangle Box)
		{
			MyGraphics.DrawRectangle(Pen.ToWinPen(), Box.ToWinRectangle());
		}

		public void FillRectangle(HCBrush Brush, HCRectangle Box)
		{
			MyGraphics.FillRectangle(Brush.ToWinBrush(), Box.ToWinRectangle());
		}

		public void FillRectangle(HCBrush Brush, int X, int Y, int Width, int Height)
		{
			MyGraphics.FillRectangle(Brush.ToWinBrush(), X, Y, Width, Height);
		}

		public void FillRectangleD(HCBrush Brush, HCRectangleD Box)
		{
			MyGraphics.FillRectangle(Brush.ToWinBrush(), Box.ToWinRectangleF());
		}

		public void FillRectangleD(HCBrush Brush, double X, double Y, double Width, double Height)
		{
			MyGraphics.FillRectangle(Brush.ToWinBrush(), (float)X, (float)Y, (float)Width, (float)Height);
		}

		/// <summary>
		/// Fills without anti-aliasing, so the edges fall on whole pixels.
		/// </summary>
		public void FillFlatRectangle(HCBrush Brush, HCRectangle Box)
		{
			SmoothingMode Old = MyGraphics.SmoothingMode;
			MyGraphics.SmoothingMode = SmoothingMode.None;
			MyGraphics.FillRectangle(Brush.ToWinBrush(), Box.ToWinRectangle());
			MyGraphics.SmoothingMode = Old;
		}

		public void FillFlatRectangle(HCBrush Brush, int X, int Y, int Width, int Height)
		{
			FillFlatRectangle(Brush, new HCRectangle(X, Y, Width, Height));
		}

		public void DrawEllipse(HCPen Pen, HCRectangle Box)
		{
			MyGraphics.DrawEllipse(Pen.ToWinPen(), Box.ToWinRectangle());
		}

		public void FillEllipse(HCBrush Brush, HCRectangle Box)
		{
			MyGraphics.FillEllipse(Brush.ToWinBrush(), Box.ToWinRectangle());
		}

		public void FillEllipse(HCBrush Brush, int X, int Y, int Width, int Height)
		{
			MyGraphics.FillEllipse(Brush.ToWinBrush(), X, Y, Width, Height);
		}

		public void FillEllipseD(HCBrush Brush, HCRectangleD Box)
		{
			MyGraphics.FillEllipse(Brush.ToWinBrush(), Box.ToWinRectangleF());
		}

		/// <summary>
		/// Angles in degrees, clockwise from the positive X axis; an empty box draws nothing.
		/// </summary>
		public void DrawArc(HCPen Pen, HCRectangle Box, double StartAngle, double SweepAngle)
		{
			if (Box.Width > 0 && Box.Height > 0) MyGraphics.DrawArc(Pen.ToWinPen(), Box.ToWinRectangle(), (float)StartAngle, (float)SweepAngle);
		}

		public void DrawPath(HCPen Pen, HCPath Path)
		{
			using (GraphicsPath P = Path.GetPath())
			{
				MyGraphics.DrawPath(Pen.ToWinPen(), P);
			}
		}

		public void FillPath(HCBrush Brush, HCPath Path)
		{
			using (GraphicsPath P = Path.GetPath())
			{
				MyGraphics.FillPath(Brush.ToWinBrush(), P);
			}
		}

		public void DrawRecButton(HCRectangle Box, PushButtonState State)
		{
			ArtTools.DrawRecButton(this, Box, State);
		}
		#endregion

		#region Text
		public HCSizeD MeasureString(string Text, HCFont Font, int Width, StringFormat Format)
		{
			SizeF S = MyGraphics.MeasureString(Text, Font.ToWinFont(), Width, Format);
			return new HCSizeD(S.Width, S.Height);
		}

		public void DrawString(string Text, HCFont Font, HCBrush Brush, HCRectangle Box, StringFormat Format)
		{
			MyGraphics.DrawString(Text, Font.ToWinFont(), Brush.ToWinBrush(), Box.ToWinRectangleF(), Format);
		}

		public void DrawString(string Text, HCFont Font, HCBrush Brush, double X, double Y, StringFormat Format)
		{
			MyGraphics.DrawString(Text, Font.ToWinFont(), Brush.ToWinBrush(), (float)X, (float)Y, Format);
		}
		#endregion

		#region Images
		public void DrawImage(HCImage Image, HCRectangle Box)
		{
			MyGraphics.DrawImage(Image.ToNative(), Box.ToWinRectangle());
		}

		public void DrawImage(HCImage Image, double X, double Y, double Width, double Height)
		{
			MyGraphics.DrawImage(Image.ToNative(), (float)X, (float)Y, (float)Width, (float)Height);
		}

		/// <summary>
		/// Draws the source area of the image into Box with the given opacity, 0 to 1.
		/// </summary>
		public void DrawImage(HCImage Image, HCRectangle Box, int SourceX, int SourceY, int SourceWidth, int SourceHeight, float Opacity)
		{
			ColorMatrix CM = new ColorMatrix();
			CM.Matrix33 = Opacity;
			using (ImageAttributes IA = new ImageAttributes())
			{
				IA.SetColorMatrix(CM);
				MyGraphics.DrawImage(Image.ToNative(), Box.ToWinRectangle(), SourceX, SourceY, SourceWidth, SourceHeight, GraphicsUnit.Pixel, IA);
			}
		}

		/// <summary>
		/// Draws the Source area of the image into Box.
		/// </summary>
		public void DrawImageWithClip(HCImage Image, HCRectangle Box, HCRectangle Source)
		{
			MyGraphics.DrawImage(Image.ToNative(), Box.ToWinRectangle(), Source.ToWinRectangle(), GraphicsUnit.Pixel);
		}

		public void DrawIcon(HCIcon Icon, HCRectangle Box)
		{
			if (Icon.GetIcon() != null) MyGraphics.DrawIcon(Icon.GetIcon(), Box.ToWinRectangle());
		}
		#endregion
	}
}
