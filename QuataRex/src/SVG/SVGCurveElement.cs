/*
 * Holds the points of a curve command from an SVG path, plus a flag telling whether it came from a
 * shorthand form. The list constructors pair up the tokens after the command letter into points,
 * in the order the tokens appear. The numeric constructor stores control point 1, control point 2
 * and then the end point. Each coordinate is narrowed to float before it is stored.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;
using SolbeRia;


namespace QuataRex.SVG
{
    class SVGCurveElement : ISVGElement
    {
        private bool MyRelative = false;
        private bool MyShort = false;
        private List<HCPointD> MyPoints = new List<HCPointD>();

        /// <summary>
        /// Points go in as first control, second control and end point, which puts the end point
        /// last even though it is the first pair of parameters.
        /// </summary>
        public SVGCurveElement(double NewX, double NewY, double NewX1, double NewY1, double NewX2, double NewY2)
        {
            MyPoints.Add(new HCPointD((float)NewX1, (float)NewY1));
            MyPoints.Add(new HCPointD((float)NewX2, (float)NewY2));
            MyPoints.Add(new HCPointD((float)NewX, (float)NewY));
        }

        public bool IsShorthand
        {
            get { return MyShort; }
        }
        /// <summary>
        /// Only this constructor sets IsShorthand; the other list constructor always leaves it
        /// false.
        /// </summary>
        public SVGCurveElement(List<string> Values, bool NewShort)
        {
            MyShort = NewShort;
            MyRelative = Char.IsLower(Values[0][0]);
            // Reads pairs from index 1. With 7 tokens it yields three points, at 1, 3 and 5. With
            // 8 tokens the last single value has no partner and is skipped.
            for (int i = 1; i < Values.Count - 1; i += 2)
                MyPoints.Add(new HCPointD((float)Tools.ToDouble(Values[i]), (float)Tools.ToDouble(Values[i + 1])));
        }
        public SVGCurveElement(List<string> Values)
        {
            MyRelative = Char.IsLower(Values[0][0]);
            for (int i = 1; i < Values.Count - 1; i += 2)
                MyPoints.Add(new HCPointD((float)Tools.ToDouble(Values[i]), (float)Tools.ToDouble(Values[i + 1])));
        }

        #region ISVGElement Members

        public bool Relative
        {
            get { return MyRelative; }
        }

        public SVGElementTypes Type
        {
            get { return SVGElementTypes.Curve; }
        }

        #endregion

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
