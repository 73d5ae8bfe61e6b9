using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art
{
	/// <summary>
	/// A path recorded as a list of parts; GetPath builds a new GDI+ path from them each time.
	/// </summary>
	public class HCPath
	{
		List<IHCPathPart> MyParts = new List<IHCPathPart>();

		public void AddLine(double X1, double Y1, double X2, double Y2)
		{
			MyParts.Add(new LinePart((float)X1, (float)Y1, (float)X2, (float)Y2));
		}

		public void AddRectangle(double X, double Y, double Width, double Height)
		{
			MyParts.Add(new BoxPart(HCPathPartTypes.Rectangle, new RectangleF((float)X, (float)Y, (float)Width, (float)Height), 0, 0));
		}

		public void AddRectangle(HCRectangle Box)
		{
			AddRectangle(Box.Left, Box.Top, Box.Width, Box.Height);
		}

		public void AddEllipse(double X, double Y, double Width, double Height)
		{
			MyParts.Add(new BoxPart(HCPathPartTypes.Ellipse, new RectangleF((float)X, (float)Y, (float)Width, (float)Height), 0, 0));
		}

		public void AddEllipse(HCRectangle Box)
		{
			AddEllipse(Box.Left, Box.Top, Box.Width, Box.Height);
		}

		/// <summary>
		/// Angles in degrees, clockwise from the positive X axis.
		/// </summary>
		public void AddArc(double X, double Y, double Width, double Height, double StartAngle, double SweepAngle)
		{
			MyParts.Add(new BoxPart(HCPathPartTypes.Arc, new RectangleF((float)X, (float)Y, (float)Width, (float)Height), (float)StartAngle, (float)SweepAngle));
		}

		public void AddArc(HCRectangleD Box, double StartAngle, double SweepAngle)
		{
			AddArc(Box.Left, Box.Top, Box.Width, Box.Height, StartAngle, SweepAngle);
		}

		/// <summary>
		/// Adds the outlines of Text laid out in Box; the font size is taken in pixels.
		/// </summary>
		public void AddString(string Text, HCFont Font, HCRectangleD Box, StringFormat Format)
		{
			MyParts.Add(new StringPart(Text, Font, new RectangleF((float)Box.X, (float)Box.Y, (float)Box.Width, (float)Box.Height), Format));
		}

		public void StartFigure()
		{
			MyParts.Add(new MarkPart(HCPathPartTypes.Start, false));
		}

		public void CloseFigure()
		{
			MyParts.Add(new MarkPart(HCPathPartTypes.Close, false));
		}

		public void CloseAllFigures()
		{
			MyParts.Add(new MarkPart(HCPathPartTypes.Close, true));
		}

		/// <summary>
		/// A new GDI+ path each call; the caller disposes it.
		/// </summary>
		public GraphicsPath GetPath()
		{
			GraphicsPath RV = new GraphicsPath();
			for (int i = 0; i < MyParts.Count; i++) MyParts[i].AddToPath(RV);
			return RV;
		}

		public HCRectangleD GetBounds()
		{
			using (GraphicsPath P = GetPath())
			{
				RectangleF R = P.GetBounds();
				return new HCRectangleD(R.X, R.Y, R.Width, R.Height);
			}
		}

		public bool PointInPath(double X, double Y)
		{
			using (GraphicsPath P = GetPath())
			{
				return P.IsVisible((float)X, (float)Y);
			}
		}

		class LinePart : IHCPathPart
		{
			float MyX1, MyY1, MyX2, MyY2;

			public LinePart(float X1, float Y1, float X2, float Y2)
			{
				MyX1 = X1;
				MyY1 = Y1;
				MyX2 = X2;
				MyY2 = Y2;
			}

			public HCPathPartTypes Type => HCPathPartTypes.Line;

			public void AddToPath(GraphicsPath Path)
			{
				Path.AddLine(MyX1, MyY1, MyX2, MyY2);
			}
		}

		/// <summary>
		/// A rectangle, ellipse or arc in a box.
		/// </summary>
		class BoxPart : IHCPathPart
		{
			HCPathPartTypes MyType;
			RectangleF MyBox;
			float MyStart, MySweep;

			public BoxPart(HCPathPartTypes NewType, RectangleF NewBox, float NewStart, float NewSweep)
			{
				MyType = NewType;
				MyBox = NewBox;
				MyStart = NewStart;
				MySweep = NewSweep;
			}

			public HCPathPartTypes Type => MyType;

			public void AddToPath(GraphicsPath Path)
			{
				switch (MyType)
				{
					case HCPathPartTypes.Rectangle:
						Path.AddRectangle(MyBox);
						break;
					case HCPathPartTypes.Ellipse:
						Path.AddEllipse(MyBox);
						break;
					default:
						// GDI+ refuses an arc in an empty box.
						if (MyBox.Width > 0 && MyBox.Height > 0) Path.AddArc(MyBox, MyStart, MySweep);
						break;
				}
			}
		}

		/// <summary>
		/// Text outlines laid out in a box.
		/// </summary>
		class StringPart : IHCPathPart
		{
			string MyText;
			HCFont MyFont;
			RectangleF MyBox;
			StringFormat MyFormat;

			public StringPart(string NewText, HCFont NewFont, RectangleF NewBox, StringFormat NewFormat)
			{
				MyText = NewText;
				MyFont = NewFont;
				MyBox = NewBox;
				MyFormat = NewFormat;
			}

			public HCPathPartTypes Type => HCPathPartTypes.Text;

			public void AddToPath(GraphicsPath Path)
			{
				if (string.IsNullOrEmpty(MyText)) return;
				Font F = MyFont.ToWinFont();
				Path.AddString(MyText, F.FontFamily, (int)F.Style, F.Size, MyBox, MyFormat);
			}
		}

		/// <summary>
		/// Starts or closes a figure; All closes every open figure.
		/// </summary>
		class MarkPart : IHCPathPart
		{
			HCPathPartTypes MyType;
			bool MyAll;

			public MarkPart(HCPathPartTypes NewType, bool NewAll)
			{
				MyType = NewType;
				MyAll = NewAll;
			}

			public HCPathPartTypes Type => MyType;

			public void AddToPath(GraphicsPath Path)
			{
				if (MyType == HCPathPartTypes.Start) Path.StartFigure();
				else if (MyAll) Path.CloseAllFigures();
				else Path.CloseFigure();
			}
		}
	}
}
