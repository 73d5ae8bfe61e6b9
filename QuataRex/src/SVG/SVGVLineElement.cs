using System;
using System.Collections.Generic;
using SolbeRia;

namespace QuataRex.SVG
{
	/// <summary>
	/// A vertical line command. Only the first value is read, and with none Y stays 0.
	/// </summary>
	class SVGVLineElement : ISVGElement
	{
		private double MyY;
		private bool MyRelative;

		public SVGVLineElement(List<string> Values)
		{
			MyRelative = Char.IsLower(Values[0][0]);
			if (Values.Count > 1)
				MyY = Tools.ToDouble(Values[1]);
		}

		public bool Relative
		{
			get { return MyRelative; }
		}

		public SVGElementTypes Type
		{
			get { return SVGElementTypes.VLine; }
		}

		public double Y
		{
			get { return MyY; }
		}
	}
}
