using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.SVG
{
	/// <summary>
	/// A quadratic curve: control point then end point, or only the end point for the shorthand
	/// form, whose control point mirrors the previous one.
	/// </summary>
	class SVGQCurveElement : ISVGElement
	{
		private bool MyRelative;
		private bool MyShort;
		private List<HCPointD> MyPoints = new List<HCPointD>();

		public SVGQCurveElement(List<string> Values, bool NewShort)
		{
			MyShort = NewShort;
			MyRelative = Char.IsLower(Values[0][0]);
			for (int i = 1; i < Values.Count - 1; i += 2)
				MyPoints.Add(new HCPointD(Tools.ToDouble(Values[i]), Tools.ToDouble(Values[i + 1])));
		}

		public bool Relative
		{
			get { return MyRelative; }
		}

		public SVGElementTypes Type
		{
			get { return SVGElementTypes.QCurve; }
		}

		public bool IsShorthand
		{
			get { return MyShort; }
		}

		public int Count
		{
			get { return MyPoints.Count; }
		}

		public HCPointD this[int Index]
		{
			get { return MyPoints[Index]; }
		}
	}
}
