/*
 * Holds one move-to target, read from path data or given by a built shape.
 */
using System;
using System.Collections.Generic;
using SolbeRia;

namespace QuataRex.SVG
{
	/// <summary>
	/// A move to X, Y that starts a new subpath.
	/// </summary>
	class SVGMoveElement : ISVGElement
	{
		private double MyX;
		private double MyY;
		private bool MyRelative;

		public SVGMoveElement(List<string> Values)
		{
			// A lowercase command letter makes X and Y relative to the current point.
			MyRelative = Char.IsLower(Values[0][0]);
			if (Values.Count > 2)
			{
				MyX = Tools.ToDouble(Values[1]);
				MyY = Tools.ToDouble(Values[2]);
			}
		}

		/// <summary>
		/// Points given here are absolute, since Relative stays false.
		/// </summary>
		public SVGMoveElement(double NewX, double NewY)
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
			get { return SVGElementTypes.Move; }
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
