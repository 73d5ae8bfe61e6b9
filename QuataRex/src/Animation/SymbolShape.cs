using System;
using System.Text;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.CustomValues;
using System.Collections.Generic;

namespace QuataRex.Animation {
	/// <summary>
	/// The Symbol Shape class
	/// </summary>
	public class SymbolShape : Shape {
		private IVSymbol MySymbol;
		private Symbols MyType = Symbols.CircleSymbol;
		private IconElementOptions MyOptions = new IconElementOptions();

		/// <summary>
		/// Creates a new Symbol Shape.
		/// </summary>
		public SymbolShape() {
			MySymbol = SymbolHelper.Get(MyType);
		}

		/// <summary>
		/// Creates a new Symbol Shape
		/// </summary>
		/// <param name="NewSymbol">The Type of the symbol</param>
		public SymbolShape(Symbols NewSymbol) {
			MyType=NewSymbol;
			MySymbol = SymbolHelper.Get(MyType);
		}

		/// <summary>
		/// Creates a new Symbol Shape
		/// </summary>
		/// <param name="N">The xml string representing the shape</param>
		public SymbolShape(XmlNode N) : base(N) {
			// The symbol is looked up after the base constructor, so any type it has set is used.
			MySymbol=SymbolHelper.Get(MyType);
		}

		/// <summary>
		/// Creates a new Symbol Shape - this overload is used when the symbol type is already known.
		/// </summary>
		/// <param name="N">The xml string representing the shape - need not have an element type specified.</param>
		/// <param name="ForceSymbol">The symbol type to use.</param>
		public SymbolShape(XmlNode N, Symbols ForceSymbol) : base(N) {
			// The forced type replaces any type given in the xml.
			MyType=ForceSymbol;
			MySymbol=SymbolHelper.Get(MyType);
		}
		
		/// <summary>
		/// Creates a Symbol Shape from a Symbol Shape.
		/// </summary>
		/// <param name="NewShape">The Symbol Shape to copy.</param>
		public SymbolShape(SymbolShape NewShape) : base(NewShape) {
			// Only the type is copied here; option values are copied by CopyCustomValues.
			MyType=NewShape.MyType;
			MySymbol=SymbolHelper.Get(MyType);
		}

		/// <summary>
		/// Returns whether the shape has an inner radius.
		/// </summary>
		public bool HasInnerRadius {
			get {
				return MySymbol.HasInnerRadius;
			}
		}
		/// <summary>
		/// Returns whether the shape has a segment.
		/// </summary>
		public bool HasSegment {
			get {
				return MySymbol.HasSegment;
			}
		}
		/// <summary>
		/// Returns whether the shape has a size.
		/// </summary>
		public bool HasSize {
			get {
				return MySymbol.HasSize;
			}
		}
		/// <summary>
		/// Returns whether the shape has points.
		/// </summary>
		public bool HasPoints {
			get {
				return MySymbol.HasPoints;
			}
		}
		/// <summary>
		/// Returns whether the shape has corners.
		/// </summary>
		public bool HasCorners {
			get {
				return MySymbol.HasCorners;
			}
		}

		/// <summary>
		/// Gets and sets the InnerRadius of the shape.
		/// </summary>
		[Editable(Min=1,Max=99,Requires=new string[]{"HasInnerRadius"},Help="~InnerRadiusHelp")]
		public Percent InnerRadius {
			get {
				return new Percent(MyOptions.InnerRadius);
			}
			set {
				// Percent is compared and stored as a whole number, so any fraction is dropped.
				if (MyOptions.InnerRadius!=(int)value) {
					MyOptions.InnerRadius=(int)value;
					GlobalChange.ChangeValue(this,"InnerRadius");
				}
			}
		}
		/// <summary>
		/// Gets and sets the start angle of the Symbol shape.
		/// </summary>
		[Editable(Min=0,Max=360,Requires=new string[]{"HasSegment"},Help="~StartAngleHelp")]
		public int StartAngle {
			get {
				return MyOptions.StartAngle;
			}
			set {
				if (MyOptions.StartAngle!=value) {
					MyOptions.StartAngle=value;
					GlobalChange.ChangeValue(this,"StartAngle");
				}
			}
		}
		/// <summary>
		/// Gets and sets the sweep angle of the Symbol shape.
		/// </summary>
		[Editable(Min=1,Max=359,Requires=new string[]{"HasSegment"},Help="~SweepAngleHelp")]
		public int SweepAngle {
			get {
				return MyOptions.SweepAngle;
			}
			set {
				if (MyOptions.SweepAngle!=value) {
					MyOptions.SweepAngle=value;
					GlobalChange.ChangeValue(this,"SweepAngle");
				}
			}
		}
		/// <summary>
		/// Gets and sets the number of points to be on the Symbol shape.
		/// </summary>
		[Editable(Min=3,Max=40,Requires=new string[]{"HasPoints"},Help="~PointsHelp")]
		public int Points {
			get {
				return MyOptions.Points;
			}
			set {
				if (MyOptions.Points!=value) {
					MyOptions.Points=value;
					GlobalChange.ChangeValue(this,"Points");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Size of the Symbol Shape.
		/// </summary>
		[Editable(Min=1,Max=99,Requires=new string[]{"HasSize"},Help="~SizeHelp")]
		public Percent Size {
			get {
				return new Percent(MyOptions.Size);
			}
			set {
				if (MyOptions.Size!=(int)value) {
					MyOptions.Size=(int)value;
					GlobalChange.ChangeValue(this,"Size");
				}
			}
		}
		/// <summary>
		/// Gets and sets the TopLeftCorner of the Symbol Shape.
		/// </summary>
		[Editable(Min=0,Max=50,Requires=new string[]{"HasCorners"},Help="~TopLeftCornerHelp")]
		public Percent TopLeftCorner {
			get {
				return new Percent(MyOptions.TopLeftCorner);
			}
			set {
				if (MyOptions.TopLeftCorner!=(int)value) {
					MyOptions.TopLeftCorner=(int)value;
					GlobalChange.ChangeValue(this,"TopLeftCorner");
				}
			}
		}
		/// <summary>
		/// Gets and sets the TopRightCorner of the Symbol Shape.
		/// </summary>
		[Editable(Min=0,Max=50,Requires=new string[]{"HasCorners"},Help="~TopRightCornerHelp")]
		public Percent TopRightCorner {
			get {
				return new Percent(MyOptions.TopRightCorner);
			}
			set {
				if (MyOptions.TopRightCorner!=(int)value) {
					MyOptions.TopRightCorner=(int)value;
					GlobalChange.ChangeValue(this,"TopRightCorner");
				}
			}
		}
		/// <summary>
		/// Gets and sets the BottomLeftCorner of the Symbol shape.
		/// </summary>
		[Editable(Min=0,Max=50,Requires=new string[]{"HasCorners"},Help="~BottomLeftCornerHelp")]
		public Percent BottomLeftCorner {
			get {
				return new Percent(MyOptions.BottomLeftCorner);
			}
			set {
				if (MyOptions.BottomLeftCorner!=(int)value) {
					MyOptions.BottomLeftCorner=(int)value;
					GlobalChange.ChangeValue(this,"BottomLeftCorner");
				}
			}
		}
		/// <summary>
		/// Gets and sets the BottomRightCorner of the Symbol shape.
		/// </summary>
		[Editable(Min=0,Max=50,Requires=new string[]{"HasCorners"},Help="~BottomRightCornerHelp")]
		public Percent BottomRightCorner {
			get {
				return new Percent(MyOptions.BottomRightCorner);
			}
			set {
				if (MyOptions.BottomRightCorner!=(int)value) {
					MyOptions.BottomRightCorner=(int)value;
					GlobalChange.ChangeValue(this,"BottomRightCorner");
				}
			}
		}
		private Symbols Symbol {
			get {
				return MyType;
			}
		}
		/// <summary>
		/// Returns the type of Library Item this object is.
		/// </summary>
		public override LibraryItemTypes Type {
			get {
				return LibraryItemTypes.Shape;
			}
		}
		/// <summary>
		/// Returns a copy of the library item.
		/// </summary>
		public override ILibraryItem Duplicate() {
			return new SymbolShape(this);
		}
		/// <summary>
		/// Returns the image used to represent this object.
		/// </summary>
		public override IDrawable GetEditorImage() {
			return new DrawableShape(MyType);
		}
		/// <summary>
		/// Returns the Vectors that represent the shape.
		/// </summary>
		/// <param name="Ratio">The ratio the symbol should be drawn at.</param>
		public override List<List<IVElement>> GetElementGroups(double Ratio) {
			// The ratio is stored on the shared options before the vectors are built, so every
			// collection uses the same ratio.
			MyOptions.Ratio=Ratio;
			var Elements = new List<List<IVElement>>();
			List<IVElement> CollectionElements = null;
			// Builds one element list per symbol collection, in index order.
			for (int CollectionIndex = 0; CollectionIndex < MySymbol.Count; CollectionIndex++) {
				CollectionElements = MySymbol.Vectors(CollectionIndex, MyOptions);
				Elements.Add(CollectionElements);
			}
			return Elements;
		}
		/// <summary>
		/// Loads the custom values.
		/// </summary>
		/// <param name="N">The xml string representing the shape.</param>
		protected internal override void LoadCustomValues(XmlNode N) {
			// The type name is matched without regard to case; an unknown name keeps the current
			// type.
			if (N["type"] != null) {
				try {
					// CircleSymbol - Defaults to CircleSymbol
					MyType=(Symbols)Enum.Parse(typeof(Symbols),N["type"].Value,true);
				} catch {
				}
			}
			// Defaults to 10%
			if (N["topleftcorner"] != null)
				MyOptions.TopLeftCorner = (int)new Percent(Tools.ToInt(N["topleftcorner"].Value));
			// Defaults to 10%
			if (N["toprightcorner"] != null)
				MyOptions.TopRightCorner = (int)new Percent(Tools.ToInt(N["toprightcorner"].Value));
			// Defaults to 10%
			if (N["bottomleftcorner"] != null)
				MyOptions.BottomLeftCorner = (int)new Percent(Tools.ToInt(N["bottomleftcorner"].Value));
			// Defaults to 10%
			if (N["bottomrightcorner"] != null)
				MyOptions.BottomRightCorner = (int)new Percent(Tools.ToInt(N["bottomrightcorner"].Value));
			// Size is read as a plain integer, without the Percent wrapping the corners use.
			if (N["size"] != null)
				MyOptions.Size = Tools.ToInt(N["size"].Value);
			if (N["innerradius"] != null)
				MyOptions.InnerRadius = (int)new Percent(Tools.ToInt(N["innerradius"].Value));
			if (N["startangle"] != null)
				MyOptions.StartAngle = Tools.ToInt(N["startangle"].Value);
			if (N["sweepangle"] != null)
				MyOptions.SweepAngle = Tools.ToInt(N["sweepangle"].Value);
			if (N["points"] != null)
				MyOptions.Points = Tools.ToInt(N["points"].Value);

			// Backwards compatible
			if (N["smallradius"] != null)
				MyOptions.InnerRadius = (int)new Percent(Tools.ToInt(N["smallradius"].Value));
		}
		/// <summary>
		/// Copies any custom values to the new shape.
		/// </summary>
		/// <param name="NewShape">The new shape.</param>
		protected internal override void CopyCustomValues(Shape NewShape) {
			// Reads from NewShape and writes into this shape's options.
			SymbolShape A = (SymbolShape)NewShape;
			MyOptions.TopLeftCorner=(int)A.TopLeftCorner;
			MyOptions.TopRightCorner=(int)A.TopRightCorner;
			MyOptions.BottomLeftCorner=(int)A.BottomLeftCorner;
			MyOptions.BottomRightCorner=(int)A.BottomRightCorner;
			MyOptions.Size=(int)A.Size;
			MyOptions.InnerRadius=(int)A.InnerRadius;
			MyOptions.StartAngle=A.StartAngle;
			MyOptions.SweepAngle=A.SweepAngle;
			MyOptions.Points=A.Points;
		}
		/// <summary>
		/// Saves any custom values as a string.
		/// </summary>
		protected internal override string SaveCustomValues() {
			var Builder = new StringBuilder();
			// The type is always written, even for the default symbol.
			Builder.Append(" type=\"" + MyType.ToString() + "\"");
			// Only the options the symbol uses are written; a corner equal to 10 is left out and
			// loads back as 10.
			if (HasCorners) {
				// 10% is the default
				if (MyOptions.TopLeftCorner != 10) {
					Builder.Append(" topleftcorner=\"" + MyOptions.TopLeftCorner.ToString() + "\"");
				}
				// 10% is the default
				if (MyOptions.TopRightCorner != 10) {
					Builder.Append(" toprightcorner=\"" + MyOptions.TopRightCorner.ToString() + "\"");
				}
				// 10% is the default
				if (MyOptions.BottomLeftCorner != 10) {
					Builder.Append(" bottomleftcorner=\"" + MyOptions.BottomLeftCorner.ToString() + "\"");
				}
				// 10% is the default
				if (MyOptions.BottomRightCorner != 10) {
					Builder.Append(" bottomrightcorner=\"" + MyOptions.BottomRightCorner.ToString() + "\"");
				}
			}
			if (HasSize) {
				Builder.Append(" size=\"" + Size + "\"");
			}
			if (HasSegment) {
				Builder.Append(" startangle=\"" + StartAngle + "\"");
				Builder.Append(" sweepangle=\"" + SweepAngle + "\"");
			}
			if (HasPoints) {
				Builder.Append(" points=\"" + Points + "\"");
			}
			if (HasInnerRadius) {
				Builder.Append(" innerradius=\"" + InnerRadius + "\"");
			}
			return Builder.ToString();
		}
	}
}
