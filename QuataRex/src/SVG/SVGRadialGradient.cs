using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// A gradient from the focus outwards; the focus is kept as an offset from the centre in
	/// percent of the box, -50 to 50.
	/// </summary>
	class SVGRadialGradient : SVGGradient
	{
		private double MyFocusX;
		private double MyFocusY;

		public SVGRadialGradient(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS) : base(Node, NewParent, SS)
		{
			double CX = Number(Node, "cx", 0.5), CY = Number(Node, "cy", 0.5);
			MyFocusX = Math.Max(-50, Math.Min(50, (Number(Node, "fx", CX) - 0.5) * 100));
			MyFocusY = Math.Max(-50, Math.Min(50, (Number(Node, "fy", CY) - 0.5) * 100));
		}

		public override SVGObjectTypes Type
		{
			get { return SVGObjectTypes.RadialGradient; }
		}

		public double FocusX
		{
			get { return MyFocusX; }
		}

		public double FocusY
		{
			get { return MyFocusY; }
		}
	}
}
