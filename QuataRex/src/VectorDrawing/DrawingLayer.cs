/*
 * Holds one vector layer: an ordered list of shapes, each a run of lines, plus the fill and border
 * style used to draw them. A layer is built from an XML node or copied from another layer, and
 * ToXml writes it back in the same attribute form. Refresh must run after shapes change: it
 * rebuilds Bounds and the cached vector elements that GetElements, GetPath and RenderPreview read.
 * ToSVG reads the shapes directly. Style setters report changes through GlobalChange only when the
 * value actually differs, while the constructors assign fields directly and report nothing.
 */
using System;
using SolbeRia.Art;
using System.Collections.Generic;
using SolbeRia;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia.Xml;
using QuataRex.Controls;
using SolbeRia.Languages;

namespace QuataRex.VectorDrawing {
	/// <summary>
	/// A layer is both an editable object with a preview and an undo target, whose AddItem and
	/// RemoveItem change the shape list in place.
	/// </summary>
	public class DrawingLayer : IEditableObject, IUndoItemList,INestChoose {
		#region Fields

		private FillTypes MyFillType = FillTypes.Color;

		/// <summary>
		/// Written only by Refresh; until then it is the default rectangle.
		/// </summary>
		private HCRectangleD MyBounds;
		private string MyName;
		private List<IDrawingShape> MyShapes = new List<IDrawingShape>();
		private HCColor MyColor = IconColors.Blue;
		private HCColor MyBorderColor = IconColors.DarkBlue;
		private HCColor MyGradientColor = IconColors.LightBlue;
		private BorderTypes MyBorderType = BorderTypes.None;
		private int MyBorderWidth = 1;
		/// <summary>
		/// Cache of elements scaled into a 0..100 box, filled by Refresh and handed out as this
		/// same list by GetElements.
		/// </summary>
		private List<IVElement> MyElements = new List<IVElement>();
		private bool MyChosen;
		private Degrees MyGradientAngle = new Degrees(0);
		private bool MyIsClosed = true;
		/// <summary>
		/// Lets the first Refresh skip the Bounds change notice; later calls send it.
		/// </summary>
		private bool MyIsFirstRefresh = true;
		private Easing MyGradientCenterX = new Easing(0);
		private Easing MyGradientCenterY = new Easing(0);

		#endregion

		#region Constructors

		public DrawingLayer() {
		}

		/// <summary>
		/// Style loads first. Any type other than "Shape" makes the layer open; a missing type
		/// leaves it closed. MyIsClosed is set directly, so the IsClosed setter's forced Solid
		/// border does not apply here. Child shapes with no lines are dropped, and children with
		/// other names are ignored.
		/// </summary>
		public DrawingLayer(XmlNode N) {
			LoadStyle(N);
			if (N["type"] != null && N["type"].Value != "Shape") {
				MyIsClosed = false;
			}
			if (N["name"] != null) {
				MyName = N["name"].Value;
			}
			for (XmlNode Child = N.FirstChild; Child != null; Child = Child.NextSibling) {
				if (Child.Name == "Shape") {
					DrawingShape S = new DrawingShape(Child);
					if (S.Count > 0) {
						MyShapes.Add(S);
					}
				} else if (Child.Name == "Lines") {
					DrawingLines S = new DrawingLines(Child);
					if (S.Count > 0) {
						MyShapes.Add(S);
					}
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Only attributes that are present override the current values. Each color call passes the
		/// same default that its field starts with. A filltype or bordertype that Enum.Parse
		/// rejects (it is case-sensitive here) is swallowed and the old value stays.
		/// </summary>
		public void LoadStyle(XmlNode N) {
			if (N["color"] != null) {
				MyColor = Tools.ToColor(N["color"].Value, IconColors.Blue);
			}
			if (N["bordercolor"] != null) {
				MyBorderColor = Tools.ToColor(N["bordercolor"].Value, IconColors.DarkBlue);
			}
			if (N["gradientcolor"] != null) {
				MyGradientColor = Tools.ToColor(N["gradientcolor"].Value, IconColors.LightBlue);
			}
			if (N["gradientangle"] != null) {
				MyGradientAngle = new Degrees(N["gradientangle"].Value);
			}
			if (N["borderwidth"] != null) {
				MyBorderWidth = Tools.ToInt(N["borderwidth"].Value);
			}
			if (N["gradientcenterx"] != null) {
				MyGradientCenterX = new Easing(Tools.ToDouble(N["gradientcenterx"].Value));
			}
			if (N["gradientcentery"] != null) {
				MyGradientCenterY = new Easing(Tools.ToDouble(N["gradientcentery"].Value));
			}
			if (N["filltype"] != null) {
				try {
					MyFillType = (FillTypes)Enum.Parse(typeof(FillTypes), N["filltype"].Value);
				}
				catch {
				}
			}
			if (N["bordertype"] != null) {
				try {
					MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
				}
				catch {
				}
			}
		}

		/// <summary>
		/// This function matches the style between this layer and a new layer
		/// </summary>
		public bool MatchStyle(DrawingLayer NewLayer) {
			// Layers with a gradient fill never match, so gradient color, angle and centers need
			// no comparison. Fill color is still compared when the fill type is None.
			if (NewLayer.FillType != FillTypes.Color && NewLayer.FillType != FillTypes.None) {
				return false;
			}
			if (NewLayer.BorderColor != BorderColor || NewLayer.BorderType != BorderType || NewLayer.BorderWidth != BorderWidth || NewLayer.Color != Color || NewLayer.IsClosed != IsClosed) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// This function checkes if this new shapes is ontop of another existing shape
		/// </summary>
		public bool Overlap(DrawingLayer NewLayer) {
			// Compares every pair of shape bounding boxes and stops at the first intersection, so
			// this is a box test, not an exact outline test. An empty layer on either side gives
			// false.
			for (int Index = 0; Index < NewLayer.Count; Index++) {
				for (int Index2 = 0; Index2 < MyShapes.Count; Index2++) {
					if (NewLayer[Index].GetBounds().IntersectsWith(MyShapes[Index2].GetBounds())) {
						return true;	
					}
				}
			}
			return false;
		}

		public void Scale(double ScaleX, double ScaleY) {
			// The width scales by the square root of the area factor, as an imported SVG stroke
			// does. With ScaleX = ScaleY = 2, width 10 becomes 20.
			MyBorderWidth = (int)Math.Round(MyBorderWidth * Math.Sqrt(Math.Abs(ScaleX * ScaleY)));
			// Each shape scales its own points; Bounds and the element cache stay stale until
			// Refresh.
			for (int Index = 0; Index < MyShapes.Count; Index++) {
				MyShapes[Index].Scale(ScaleX, ScaleY);
			}
		}

		#endregion

		#region Properties

		public string Name {
			get {
				return MyName;
			}
			set {
				MyName = value;
			}
		}
		
		/// <summary>
		/// The setter raises no GlobalChange notice.
		/// </summary>
		public bool IsClosed {
			get {
				return MyIsClosed;
			}
			set {
				MyIsClosed = value;
				// ToSVG writes fill none for an open layer, so a None border would leave nothing
				// visible. Turning IsClosed back on does not restore the old border type.
				if (!value) {
					MyBorderType = BorderTypes.Solid;
				}
			}
		}

		[Editable(Requires = new string[] { "IsClosed" }, Help = "~FillTypeHelp")]
		public FillTypes FillType {
			get {
				return MyFillType;
			}
			set {
				// Assigning an equal value does nothing, which avoids a spurious change notice.
				if (MyFillType != value) {
					MyFillType = value;
					GlobalChange.ChangeValue(this, "FillType");
				}
			}
		}

		[Editable(RequiresValue = new string[] { "FillType", "Gradient" }, Help = "~GradientAngleHelp")]
		public Degrees GradientAngle {
			get {
				return MyGradientAngle;
			}
			set {
				if (MyGradientAngle != value) {
					MyGradientAngle = value;
					GlobalChange.ChangeValue(this, "GradientAngle");
				}
			}
		}

		[Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterXHelp")]
		public Easing GradientCenterX {
			get {
				return MyGradientCenterX;
			}
			set {
				if (MyGradientCenterX != value) {
					MyGradientCenterX = value;
					GlobalChange.ChangeValue(this, "GradientCenterX");
				}
			}
		}

		[Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterYHelp")]
		public Easing GradientCenterY {
			get {
				return MyGradientCenterY;
			}
			set {
				if (MyGradientCenterY != value) {
					MyGradientCenterY = value;
					GlobalChange.ChangeValue(this, "GradientCenterY");
				}
			}
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "IsClosed" }, Help = "~ColorHelp")]
		public HCColor Color {
			get {
				return MyColor;
			}
			set {
				if (MyColor != value) {
					MyColor = value;
					GlobalChange.ChangeValue(this, "Color");
				}
			}
		}

		/// <summary>
		/// Gates the gradient color editor. It is false for an open layer even when FillType names
		/// a gradient.
		/// </summary>
		public bool IsGradientFill {
			get {
				return (FillType == FillTypes.Gradient || FillType == FillTypes.RadialGradient) && IsClosed;
			}
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "IsGradientFill" }, Help = "~GradientColorHelp")]
		public HCColor GradientColor {
			get {
				return MyGradientColor;
			}
			set {
				if (MyGradientColor != value) {
					MyGradientColor = value;
					GlobalChange.ChangeValue(this, "GradientColor");
				}
			}
		}

		[Editable(Help = "~BorderTypeHelp")]
		public BorderTypes BorderType {
			get {
				return MyBorderType;
			}
			set {
				if (MyBorderType != value) {
					MyBorderType = value;
					GlobalChange.ChangeValue(this, "BorderType");
				}
			}
		}
		
		[Editable(AllowAlpha = true, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderColorHelp")]
		public HCColor BorderColor {
			get {
				return MyBorderColor;
			}
			set {
				if (MyBorderColor != value) {
					MyBorderColor = value;
					GlobalChange.ChangeValue(this, "BorderColor");
				}
			}
		}

		[Editable(Min = 0, Max = 100, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderWidthHelp")]
		public int BorderWidth {
			get {
				return MyBorderWidth;
			}
			set {
				if (MyBorderWidth != value) {
					MyBorderWidth = value;
					GlobalChange.ChangeValue(this, "BorderWidth");
				}
			}
		}

		/// <summary>
		/// Read-only; it reflects the shapes as of the last Refresh.
		/// </summary>
		public HCRectangleD Bounds {
			get {
				return MyBounds;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Unions the shape boxes. The first shape's box is taken even when that shape is empty,
		/// but later empty shapes are skipped. Example: (0,0,10,10) then (5,-5,10,10) gives a width
		/// of 15 through the right edge, and a height of 15 with Y -5 through the top edge, so the
		/// result is (0,-5,15,15).
		/// </summary>
		private HCRectangleD GetBounds() {
			HCRectangleD Bounds = new HCRectangleD();
			if (MyShapes.Count > 0) {
				Bounds = MyShapes[0].GetBounds();
			}
			HCRectangleD Temp;
			for (int Index = 1; Index < MyShapes.Count; Index++) {
				if (MyShapes[Index].Count > 0) {
					Temp = MyShapes[Index].GetBounds();

					if (Temp.Right > Bounds.Right) {
						Bounds.Width += Temp.Right - Bounds.Right;
					}
					if (Temp.Bottom > Bounds.Bottom) {
						Bounds.Height += Temp.Bottom - Bounds.Bottom;
					}
					if (Temp.Left < Bounds.Left) {
						Bounds.Width += Bounds.Left - Temp.Left;
						Bounds.X = Temp.Left;
					}
					if (Temp.Top < Bounds.Top) {
						Bounds.Height += Bounds.Top - Temp.Top;
						Bounds.Y = Temp.Top;
					}
				}
			}
			// A zero width or height is raised to 1, so Refresh's 100 / Width and 100 / Height
			// never divide by zero.
			if (Bounds.Width == 0) {
				Bounds.Width = 1;
			}
			if (Bounds.Height == 0) {
				Bounds.Height = 1;
			}
			return Bounds;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Each shape goes through its own Duplicate instead of being shared. Bounds, the element
		/// cache and Chosen are not copied, so the new layer needs its own Refresh.
		/// </summary>
		public DrawingLayer(DrawingLayer NewLayer) {
			for (int Index = 0; Index < NewLayer.Count; Index++) {
				Add(NewLayer[Index].Duplicate());
			}
			MyName = NewLayer.Name;
			MyColor = NewLayer.Color;
			MyBorderColor = NewLayer.BorderColor;
			MyGradientColor = NewLayer.GradientColor;
			MyBorderWidth = NewLayer.BorderWidth;
			MyFillType = NewLayer.FillType;
			MyBorderType = NewLayer.BorderType;
			MyGradientAngle = NewLayer.GradientAngle;
			MyIsClosed = NewLayer.IsClosed;
			MyGradientCenterX = NewLayer.GradientCenterX;
			MyGradientCenterY = NewLayer.GradientCenterY;
		}

		public DrawingLayer Duplicate() {
			return new DrawingLayer(this);
		}

		/// <summary>
		/// Checks shape count, name, every style field including the gradient ones, and then the
		/// shapes pairwise in list order, so the same shapes in another order do not match.
		/// </summary>
		public bool Match(DrawingLayer NewData) {
			if (MyShapes.Count != NewData.Count) {
				return false;
			}
			if (Name != NewData.Name) {
				return false;
			}
			if (NewData.Color != Color || NewData.BorderColor != BorderColor || NewData.GradientColor != GradientColor || NewData.BorderWidth != BorderWidth || NewData.FillType != FillType || NewData.BorderType != BorderType || NewData.GradientCenterX != GradientCenterX || NewData.GradientCenterY != GradientCenterY || NewData.GradientAngle != GradientAngle || NewData.IsClosed != IsClosed) {
				return false;
			}
			for (int Index = 0; Index < MyShapes.Count; Index++) {
				if (MyShapes[Index].Match(NewData[Index]) == false) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the number of shapes in this layer
		/// </summary>
		public int Count {
			get {
				return MyShapes.Count;
			}
		}

		/// <summary>
		/// Returns the number of lines in this layer
		/// </summary>
		public int CountLines {
			// Sums the line counts across all shapes.
			get {
				int Total = 0;
				for (int Index = 0; Index < MyShapes.Count; Index++) {
					Total += MyShapes[Index].Count;
				}
				return Total;
			}
		}

		/// <summary>
		/// Does not refresh; callers run Refresh afterwards.
		/// </summary>
		public void Add(IDrawingShape NewShape) {
			MyShapes.Add(NewShape);
		}

		public void Remove(int Index) {
			MyShapes.RemoveAt(Index);
		}

		public IDrawingShape this[int Index] {
			get {
				return MyShapes[Index];
			}
		}

		/// <summary>
		/// Walks backwards so RemoveAt never skips the following shape. Null entries are left in
		/// place, and shapes that end up with no lines are removed.
		/// </summary>
		public void Clean() {
			IDrawingShape S = null;
			for (int Index = MyShapes.Count - 1; Index >= 0; Index--) {
				S = MyShapes[Index];
				if (S != null) {
					S.Clean();
					if (S.Count == 0) {
						MyShapes.RemoveAt(Index);
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as Clean, with the quality passed to each shape, but without the null
		/// check.
		/// </summary>
		public void LightClean(int Quality) {
			for (int Index = MyShapes.Count - 1; Index >= 0; Index--) {
				IDrawingShape S = MyShapes[Index];
				S.LightClean(Quality);
				if (S.Count == 0) {
					MyShapes.RemoveAt(Index);
				}
			}
		}

		/// <summary>
		/// Maps points into a 0..100 box over Bounds. Example: for bounds (10,20,50,25), ScaleX is
		/// 2 and ScaleY is 4, so point (35,30) becomes (50,40).
		/// </summary>
		public void Refresh() {
			try {
				if (MyShapes.Count == 0) {
					MyBounds = new HCRectangleD();
				} else {
					MyBounds = GetBounds();
				}
				MyElements.Clear();
				if (MyShapes.Count > 0) {
					IDrawingShape S = null;
					DrawingLine L = null;
					double ScaleX = 100 / MyBounds.Width;
					double ScaleY = 100 / MyBounds.Height;
					bool FirstPoint = false;
					for (int I = 0; I < MyShapes.Count; I++) {
						S = MyShapes[I];
						for (int J = 0; J < S.Count; J++) {
							L = S[J];
							// A move is emitted only at the first line overall or after a closed
							// shape. An open shape is followed without a new move, so the next
							// shape's lines continue from where it ended.
							if (!FirstPoint) {
								FirstPoint = true;
								MyElements.Add(new VMove(((L.A.X - MyBounds.Left) * ScaleX), ((L.A.Y - MyBounds.Top) * ScaleY)));
							}
							// Curve adjust values are stored unscaled, unlike the end points.
							if (L.AdjustY == 0 && L.AdjustX == 0) { //Draw a line 
								MyElements.Add(new VLine(((L.B.X - MyBounds.Left) * ScaleX), ((L.B.Y - MyBounds.Top) * ScaleY)));
							} else { // Draw a complex line
									MyElements.Add(new VCurve(((L.B.X - MyBounds.Left) * ScaleX), ((L.B.Y - MyBounds.Top) * ScaleY), L.AdjustX, L.AdjustY));
							}
						}
						if (S.IsClosed) {
							MyElements.Add(new VClose());
							FirstPoint = false;
						}
					}
				}
				if (!MyIsFirstRefresh) {
					GlobalChange.ChangeValue(this, "Bounds");
				} else {
					MyIsFirstRefresh = false;
				}
			}
			catch (Exception Ex) {
				Tools.TrackError("Temp Refresh drawinglater " + MyBounds + " " + MyShapes.Count + " " + Ex.Message);
			}
		}

		#endregion

		#region Load and Save

		/// <summary>
		/// Left and Top are subtracted from every coordinate. Index makes the gradient id unique,
		/// so several layers can share one SVG document.
		/// </summary>
		public string ToSVG(int Left, int Top, int Index) {
			HCStringBuilder SVG = new HCStringBuilder();
			if (FillType == FillTypes.Gradient || FillType == FillTypes.RadialGradient) {
				SVG.Append("<defs>\r\n");
				if (IsClosed && FillType == FillTypes.Gradient) {
					// The fill angle is turned by 90 degrees, and both ends lie on a circle of
					// radius 50% around the box center. Example: at angle 0 the gradient runs from
					// (50%,0%) to (50%,100%), with Color at the top.
					double Angle = ((Math.PI / 180) * (double)(GradientAngle + 90));
					int X1 = 50 + (int)(50 * Math.Cos(Angle));
					int Y1 = 50 + (int)(50 * Math.Sin(Angle));
					int X2 = 50 + (int)(50 * Math.Cos(Angle + Math.PI));
					int Y2 = 50 + (int)(50 * Math.Sin(Angle + Math.PI));
					SVG.Append("<linearGradient id=\"Gradient" + Index + "\" x1=\"" + X2 + "%\" y1=\"" + Y2 + "%\" x2=\"" + X1 + "%\" y2=\"" + Y1 + "%\" ><stop offset=\"0%\" style=\"stop-color:" + Tools.FromSolidColor(Color) + ";stop-opacity:" + Tools.ToMoney(Color.A / 255.0D) + ";\"/><stop offset=\"100%\" style=\"stop-color:" + Tools.FromSolidColor(GradientColor) + ";stop-opacity:" + Tools.ToMoney(GradientColor.A / 255.0D) + ";\"/></linearGradient>\r\n");
				} else if (IsClosed && FillType == FillTypes.RadialGradient) {
					// sqrt(5000) is the half-diagonal of a 100x100 box, truncated to 70%, so the
					// circle reaches the corners. The focus is the center offset plus 50; for
					// example, GradientCenterX -50 puts fx at 0%.
					int Radius = (int)Math.Sqrt(5000);
					SVG.Append("<radialGradient id=\"Gradient" + Index + "\" cx=\"50%\" cy=\"50%\" r=\"" + Radius + "%\" fx=\"" + Tools.ToDoubleOrInt(((double)GradientCenterX + 50)) + "%\" fy=\"" + Tools.ToDoubleOrInt((double)GradientCenterY + 50) + "%\"><stop offset=\"0%\" style=\"stop-color:" + Tools.FromSolidColor(Color) + ";stop-opacity:" + Tools.ToMoney(Color.A / 255.0D) + ";\"/><stop offset=\"100%\" style=\"stop-color:" + Tools.FromSolidColor(GradientColor) + ";stop-opacity:" + Tools.ToMoney(GradientColor.A / 255.0D) + ";\"/></radialGradient>\r\n");
				}
				SVG.Append("</defs>\r\n");
			}
			SVG.Append("<path id=\"" + Tools.AttEncode(Name) + "\" d=\"");
			for (int I = 0; I < MyShapes.Count; I++) {
				SVG.Append(GetSVGPathData(Left, Top, MyShapes[I]));
			}
			SVG.Append("\"");
			// Fill appears only on closed layers, using even-odd so inner subpaths cut holes.
			// Opacity is written as alpha / 255.
			if (IsClosed && FillType != FillTypes.None) {
				SVG.Append(" fill-rule=\"evenodd\"");
				if (FillType == FillTypes.Gradient || FillType == FillTypes.RadialGradient) {
					SVG.Append(" fill=\"url(#Gradient" + Index + ")\"");
				} else {
					SVG.Append(" fill=\"" + Tools.FromSolidColor(Color) + "\"");
					SVG.Append(" fill-opacity=\"" + Tools.ToMoney(Color.A / 255.0D) + "\"");
				}
			} else {
				SVG.Append(" fill=\"none\"");
			}
			if (BorderType != BorderTypes.None) {
				SVG.Append(" stroke=\"" + Tools.FromSolidColor(BorderColor) + "\"");
				SVG.Append(" stroke-opacity=\"" + Tools.ToMoney(BorderColor.A / 255.0D) + "\"");
				SVG.Append(" stroke-width=\"" + ToDoubleString(BorderWidth) + "\"");
				// A Dash border writes width and width as the dash and the gap; LongDash doubles
				// both, so width 3 gives "6 6".
				if (BorderType == BorderTypes.Dash) {
					SVG.Append(" stroke-dasharray=\"" + ToDoubleString(BorderWidth) + " " + ToDoubleString(BorderWidth) + "\"");
				} if (BorderType == BorderTypes.LongDash) {
					SVG.Append(" stroke-dasharray=\"" + ToDoubleString(BorderWidth * 2) + " " + ToDoubleString(BorderWidth * 2) + "\"");
				}
			} else {
				SVG.Append(" stroke=\"none\"");
			}
			SVG.Append(" />\r\n");
			return SVG.ToString();
		}

		private string GetSVGPathData(int Left, int Top, IDrawingShape Shape) {
			HCPointD LastPoint = new HCPointD(-1, -1);
			HCStringBuilder Str = new HCStringBuilder();
			for (int I = 0; I < Shape.Count; I++) {
				DrawingLine Line = Shape[I];
				if (Line.AdjustY == 0) {
					if (Tools.ToDoubleOrInt(Line.A.X) != Tools.ToDoubleOrInt(LastPoint.X) || Tools.ToDoubleOrInt(Line.A.Y) != Tools.ToDoubleOrInt(LastPoint.Y)) {
						if (LastPoint.X == -1 && LastPoint.Y == -1) {
							Str.Append(" M" + Tools.ToDoubleOrInt(Line.A.X - Left) + "," + Tools.ToDoubleOrInt(Line.A.Y - Top));
						} else {
							Str.Append(" L" + Tools.ToDoubleOrInt(Line.A.X - Left) + "," + Tools.ToDoubleOrInt(Line.A.Y - Top));
							LastPoint = new HCPointD(Line.A.X, Line.A.Y);
						}
					}
					if (Tools.ToDoubleOrInt(Line.B.X) == Tools.ToDoubleOrInt(LastPoint.X)) {
						Str.Append(" V" + Tools.ToDoubleOrInt(Line.B.Y - Top));
					} else if (Tools.ToDoubleOrInt(Line.B.Y) == Tools.ToDoubleOrInt(LastPoint.Y)) {
						Str.Append(" H" + Tools.ToDoubleOrInt(Line.B.X - Left));
					} else {
						Str.Append(" L" + Tools.ToDoubleOrInt(Line.B.X - Left) + "," + Tools.ToDoubleOrInt(Line.B.Y - Top));
					}
					LastPoint = new HCPointD(Line.B.X, Line.B.Y);
				} else {
					// Curves are written only when Bounds is non-empty. Each one takes its control
					// point from ArtTools.GetCPoint and becomes an SVG Q segment.
					if (Bounds.Width > 0 || Bounds.Height > 0) {
						double MyAX = (Line.A.X - Left);
						double MyAY = (Line.A.Y - Top);
						double MyBX = (Line.B.X - Left) ;
						double MyBy = (Line.B.Y - Top);
						if (Tools.ToDoubleOrInt(MyAX) != Tools.ToDoubleOrInt(LastPoint.X) || Tools.ToDoubleOrInt(MyAY) != Tools.ToDoubleOrInt(LastPoint.Y)) {
							if (LastPoint.X == -1 && LastPoint.Y == -1) {
								Str.Append(" M" + Tools.ToDoubleOrInt(MyAX) + "," + Tools.ToDoubleOrInt(MyAY));
							} else {
								Str.Append(" L" + Tools.ToDoubleOrInt(MyAX) + "," + Tools.ToDoubleOrInt(MyAY));
							}
						}
						HCPointD Result = ArtTools.GetCPoint(new HCPointD(MyAX,MyAY), new HCPointD(MyBX,MyBy), (double)Line.AdjustX, (double)Line.AdjustY);
						Str.Append(" Q" + Tools.ToDoubleOrInt(Result.X) + " " + Tools.ToDoubleOrInt(Result.Y) + " " + Tools.ToDoubleOrInt(MyBX) + " " + Tools.ToDoubleOrInt(MyBy));
						LastPoint = new HCPointD(MyBX, MyBy);
					}
				}
			}
			// Each closed shape gets its own Z, but only if some segment was written.
			if (IsClosed) {
				if (LastPoint.X != -1 || LastPoint.Y != -1) {
					Str.Append(" Z");
				}
			}

			return Str.ToString();
		}

		/// <summary>
		/// Removes any ".00" from the ToMoney text, so whole widths print without decimals.
		/// </summary>
		private static string ToDoubleString(double Value) {
			return Tools.ToMoney(Value).Replace(".00", "");
		}

		/// <summary>
		/// Attributes equal to LoadStyle's defaults are left out, so reading back restores them
		/// from the field defaults. The type attribute mirrors the constructor's Shape/Lines test.
		/// </summary>
		public string ToXml() {
			HCStringBuilder Str = new HCStringBuilder();
			Str.Append("\t\t<Layer name=\"" + Tools.AttEncode(Name) + "\"");
			if (IsClosed) {
				Str.Append(" type=\"Shape\"");
			} else {
				Str.Append(" type=\"Lines\"");
			}
			// Fill and gradient attributes are written only for closed layers.
			if (IsClosed) {
				if (FillType != FillTypes.Color || !IsClosed) {
					Str.Append(" filltype=\"" + FillType + "\"");
				}
				if (Color != IconColors.Blue) {
					Str.Append(" color=\"" + Tools.FromColor(Color) + "\"");
				}
				if (GradientColor != IconColors.LightBlue) {
					Str.Append(" gradientcolor=\"" + Tools.FromColor(GradientColor) + "\"");
				}
				if ((double)MyGradientAngle != 0) {
					Str.Append(" gradientangle=\"" + MyGradientAngle + "\"");
				}
				if ((double)MyGradientCenterX != 0) {
					Str.Append(" gradientcenterx=\"" + Tools.ToDoubleOrInt(MyGradientCenterX.Value) + "\"");
				}
				if ((double)MyGradientCenterY != 0) {
					Str.Append(" gradientcentery=\"" + Tools.ToDoubleOrInt(MyGradientCenterY.Value) + "\"");
				}
			}
			if (BorderColor != IconColors.DarkBlue) {
				Str.Append(" bordercolor=\"" + Tools.FromColor(BorderColor) + "\"");
			}
			if (BorderType != BorderTypes.None) {
				Str.Append(" bordertype=\"" + BorderType + "\"");
			}
			if (BorderWidth != 1) {
				Str.Append(" borderwidth=\"" + BorderWidth + "\"");
			}
			Str.Append(">\r\n");
			// Null shapes are skipped rather than written.
			if (MyShapes != null) {
				for (int Index = 0; Index < MyShapes.Count; Index++) {
					if (MyShapes[Index] != null) {
						Str.Append(MyShapes[Index].ToXml());
					}
				}
			}
			Str.Append("\t\t</Layer>\r\n");
			return Str.ToString();
		}

		public override string ToString() {
			return "DrawingLayer[" + MyShapes.Count + " Shapes]";
		}
		
		/// <summary>
		/// This function gets the vector elements of this layer
		/// </summary>
		public List<IVElement> GetElements() {
			// Returns the live cache rather than a copy; it stays empty until Refresh.
			return MyElements;
		}

		/// <summary>
		/// This function gets the path rendered inside a rectangle box
		/// </summary>
		public HCPath GetPath(HCRectangleD Box) {
			// Each element maps its 0..100 coordinates into Box. P carries the current point from
			// one element to the next by ref.
			List<IVElement> Elements = GetElements();
			HCPath Path = new HCPath();
			HCPointD P = new HCPointD();
			for (int Index = 0; Index < Elements.Count; Index++) {
				Elements[Index].AddToPath(Path, Box, ref P);
			}
			return Path;
		}

		#endregion

		#region IEditableImage Members

		public IDrawable GetEditorImage() {
			return Drawable.None;
		}

		public LangText GetEditorName() {
			return new LangText("~" + GetType().Name);
		}

		public double GetEditorImageRatio() {
			return 1;
		}

		/// <summary>
		/// Draws a square icon of side Box.Height - 2 on the left, with the name text to its right.
		/// A non-empty ScriptId is added on a second line in quotes.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {
			if (!string.IsNullOrEmpty(ScriptId)) {
				Name = Name + "\r\n\"" + ScriptId + "\"";
			}
			HCRectangleD PathBox = new HCRectangleD(Box.Left + 3, Box.Top + 3, Box.Height - 2, Box.Height - 2);
			HCPath Path = null;
			// Closed layers first get a shadow at a +3 offset, and the icon is then drawn at +1 on
			// top of it.
			if (IsClosed) {
				Path = GetPath(PathBox);
				Canvas.FillPath(ArtColors.ShadowBrush, Path);
				PathBox = new HCRectangleD(Box.Left + 1, Box.Top + 1, Box.Height - 2, Box.Height - 2);
			} else {
				PathBox = new HCRectangleD(Box.Left + 1, Box.Top + 1, Box.Height - 2, Box.Height - 2);
			}
			Path = GetPath(PathBox);
			if (IsClosed && FillType != FillTypes.None) {
				HCBrush FillBrush = null;
				if (FillType == FillTypes.Color) {
					FillBrush = new HCBrush(Color);
				} else if (FillType == FillTypes.RadialGradient) {
					// Both gradient brushes cover the rounded icon box plus one pixel, so the edge
					// pixels are still filled.
					FillBrush = ArtTools.CreateRadialGradient(new HCRectangle((int)Math.Round(PathBox.Left), (int)Math.Round(PathBox.Top), (int)Math.Round(PathBox.Width) + 1, (int)Math.Round(PathBox.Height) + 1), Color, GradientColor, MyGradientCenterX.Value, MyGradientCenterY.Value);
				} else {
					FillBrush = new HCBrush(new HCRectangle((int)Math.Round(PathBox.Left), (int)Math.Round(PathBox.Top), (int)Math.Round(PathBox.Width) + 1, (int)Math.Round(PathBox.Height) + 1), Color, GradientColor, 90f + (float)(double)GradientAngle);
				}
				Canvas.FillPath(FillBrush, Path);
				FillBrush.Dispose();
			}
			if (BorderType != BorderTypes.None) {
				int Width = 0;
				// The border width is bucketed for the small icon: 1 to 3 gives 1, 4 to 7 gives 2,
				// and anything else, including 0, gives 3. Example: width 5 draws at 2.
				if (BorderWidth > 0 && BorderWidth < 4) {
					Width = 1;
				} else if (BorderWidth >= 4 && BorderWidth < 8) {
					Width = 2;
				} else {
					Width = 3;
				}
				HCPen BorderPen = new HCPen(BorderColor, Width);
				BorderPen.LineJoin = LineJoin.MiterClipped;
				BorderPen.MiterLimit = 1;
				BorderPen.DashStyle = BorderType;
				Canvas.DrawPath(BorderPen, Path);
				BorderPen.Dispose();
			}
			if (Name != null) {
				ArtTools.DrawTextInCenterLeft(Canvas, Name, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
			}
		}

		#endregion

		#region IUndoItemList Members

		/// <summary>
		/// This function adds a new item into this object
		/// </summary>
		public void AddItem(int Index, object NewItem) {
			// Inserts at the given index without a Refresh; a non-shape item makes the cast throw.
			MyShapes.Insert(Index, (IDrawingShape)NewItem);
		}

		/// <summary>
		/// This function removes a new item into this object
		/// </summary>
		public void RemoveItem(object NewItem) {
			// List.Remove drops only the first equal entry and does nothing if the item is absent.
			MyShapes.Remove((IDrawingShape)NewItem);
		}

		#endregion

		#region INestChoose Members

		/// <summary>
		/// Layers report no parent, and assignments are ignored.
		/// </summary>
		public object ParentItem {
			get {
				return null;
			}
			set {
			}
		}

		public bool AllowMultiChoose {
			get {
				return false;
			}
		}

		/// <summary>
		/// A plain flag with no change notice.
		/// </summary>
		public bool Chosen {
			get {
				return MyChosen;
			}
			set {
				MyChosen = value;
			}
		}

		#endregion
	}
}
