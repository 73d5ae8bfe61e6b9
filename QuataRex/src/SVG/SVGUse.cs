using System;
using System.Collections.Generic;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// Draws another object by reference, moved by x and y and its own transform. The reference
	/// is looked up when drawn, so it may be defined later in the document.
	/// </summary>
	class SVGUse : ISVGObject
	{
		private ISVGObject MyParent;
		private SVGStyle MyStyle;
		private SVGStyleSheet MySheet;
		private string MyId;
		private string MyHref;
		private HCMatrix MyTransform = new HCMatrix();

		public SVGUse(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
		{
			MyParent = NewParent;
			MySheet = SS;
			MyStyle = new SVGStyle(Node, this, SS);
			if (Node["id"] != null) MyId = Node["id"].Value;
			if (Node["xlink:href"] != null) MyHref = Node["xlink:href"].Value;
			else if (Node["href"] != null) MyHref = Node["href"].Value;
			if (Node["transform"] != null) MyTransform = SVGStyleSheet.LoadTransform(Node["transform"].Value);
			double X = Node["x"] != null ? Tools.ToDouble(Node["x"].Value) : 0;
			double Y = Node["y"] != null ? Tools.ToDouble(Node["y"].Value) : 0;
			if (X != 0 || Y != 0) MyTransform.MultiplyBefore(new HCMatrix(1, 0, 0, 1, X, Y));
		}

		/// <summary>
		/// The referenced object, unless it is this one or contains it.
		/// </summary>
		private ISVGObject Target
		{
			get
			{
				ISVGObject T = MySheet.Get(MyHref);
				for (ISVGObject P = this; P != null; P = P.Parent)
				{
					if (P == T) return null;
				}
				return T;
			}
		}

		public string Id
		{
			get { return MyId; }
		}

		public SVGObjectTypes Type
		{
			get { return SVGObjectTypes.Use; }
		}

		public SVGStyle Style
		{
			get { return MyStyle; }
		}

		public ISVGObject Parent
		{
			get { return MyParent; }
		}

		public void Render(HCGraphics Canvas)
		{
			ISVGObject T = Target;
			if (T == null || !MyStyle.Visible) return;
			Canvas.SaveState();
			Canvas.MultiplyTransform(MyTransform);
			T.Render(Canvas);
			Canvas.RestoreState();
		}

		public void Convert(DrawingData Data, ConvertState State, int Quality)
		{
			ISVGObject T = Target;
			if (T == null || !MyStyle.Visible) return;
			HCMatrix Old = State.Transform;
			HCMatrix M = Old.Duplicate();
			M.MultiplyBefore(MyTransform);
			State.Transform = M;
			T.Convert(Data, State, Quality);
			State.Transform = Old;
		}
	}
}
