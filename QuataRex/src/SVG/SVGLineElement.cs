/*
 * Holds one line-to target, read from path data or given by a built shape.
 */
using System;
using System.Collections.Generic;
using SolbeRia;

namespace QuataRex.SVG
{
	/// <summary>
	/// A straight line to X, Y.
	/// </summary>
	class SVGLineElement : ISVGElement
	{
		private double MyX;
		private double MyY;
		private bool MyRelative;

		public SVGLineElement(List<string> Values)
		{
			// Values[0] is the command letter, and lowercase means relative; with fewer than two
			// numbers after it, X and Y stay 0.
			MyRelative = Char.IsLower(Values[0][0]);
			if (Values.Count > 2)
			{
				MyX = Tools.ToDouble(Values[1]);
				MyY = Tools.ToDouble(Values[2]);
			}
		}

		public SVGLineElement(double NewX, double NewY)
		{
			MyX = NewX;
			MyY = NewY;
		}

		public bool Relative
		{
			get { return MyRelative; }
		}

		public SVGElementTypes Type
		{
			get { return SVGElementTypes.Line; }
		}

		public double X
		{
			get { return MyX; }
		}

		public double Y
		{
			get { return MyY; }
		}
	}
}
