using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// A gradient along the line x1,y1 to x2,y2, by default left to right.
	/// </summary>
	class SVGLinearGradient : SVGGradient
	{
		private double MyAngle;

		public SVGLinearGradient(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS) : base(Node, NewParent, SS)
		{
			double X1 = Number(Node, "x1", 0), Y1 = Number(Node, "y1", 0), X2 = Number(Node, "x2", 1), Y2 = Number(Node, "y2", 0);
			MyAngle = (X1 == X2 && Y1 == Y2) ? 0 : Math.Atan2(Y2 - Y1, X2 - X1) * 180 / Math.PI;
		}

		public override SVGObjectTypes Type
		{
			get { return SVGObjectTypes.LinearGradient; }
		}

		/// <summary>
		/// Direction in degrees, clockwise from left to right.
		/// </summary>
		public double Angle
		{
			get { return MyAngle; }
		}
	}
}
