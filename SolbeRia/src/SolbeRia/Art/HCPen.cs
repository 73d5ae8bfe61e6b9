using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art
{
	/// <summary>
	/// A pen description. The GDI+ pen is created when first needed and rebuilt after any change.
	/// </summary>
	public class HCPen
	{
		public static HCPen Black = new HCPen(HCColors.Black);
		public static HCPen White = new HCPen(HCColors.White);
		public static HCPen Gray = new HCPen(HCColors.Gray);
		public static HCPen LightGray = new HCPen(HCColors.LightGray);
		public static HCPen DarkerGray = new HCPen(new HCColor(80, 80, 80));

		HCColor MyColor;
		float MyWidth;
		BorderTypes MyDashStyle = BorderTypes.Solid;
		LineJoin MyLineJoin = LineJoin.Miter;
		float MyMiterLimit = 10;
		bool MyRound;
		Pen MyPen;

		public HCPen(HCColor NewColor) : this(NewColor, 1)
		{
		}

		public HCPen(HCColor NewColor, double NewWidth)
		{
			MyColor = NewColor;
			MyWidth = (float)NewWidth;
		}

		public HCColor Color
		{
			get { return MyColor; }
			set { MyColor = value; Dispose(); }
		}

		public BorderTypes DashStyle
		{
			get { return MyDashStyle; }
			set { MyDashStyle = value; Dispose(); }
		}

		public LineJoin LineJoin
		{
			get { return MyLineJoin; }
			set { MyLineJoin = value; Dispose(); }
		}

		public float MiterLimit
		{
			get { return MyMiterLimit; }
			set { MyMiterLimit = value; Dispose(); }
		}

		/// <summary>
		/// Round line ends instead of flat ones.
		/// </summary>
		public bool Round
		{
			get { return MyRound; }
			set { MyRound = value; Dispose(); }
		}

		public Pen ToWinPen()
		{
			if (MyPen == null)
			{
				Pen P = new Pen(MyColor.ToWinColor(), MyWidth);
				P.LineJoin = (System.Drawing.Drawing2D.LineJoin)MyLineJoin;
				P.MiterLimit = MyMiterLimit;
				if (MyRound)
				{
					P.StartCap = LineCap.Round;
					P.EndCap = LineCap.Round;
				}
				switch (MyDashStyle)
				{
					case BorderTypes.Dotted:
						P.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						break;
					case BorderTypes.Dashed:
						P.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
						break;
					case BorderTypes.LongDash:
						P.DashPattern = new float[] { 6, 3 };
						break;
					case BorderTypes.Custom:
						P.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						break;
				}
				MyPen = P;
			}
			return MyPen;
		}

		/// <summary>
		/// Releases the cached GDI+ pen; the pen can still be used and makes a new one.
		/// </summary>
		public void Dispose()
		{
			if (MyPen != null)
			{
				MyPen.Dispose();
				MyPen = null;
			}
		}
	}
}
