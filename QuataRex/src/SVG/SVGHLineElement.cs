/*
 * Represents a horizontal line command from an SVG path, keeping the single X value and whether
 * the command letter was lowercase.
 */
using System;
using System.Collections.Generic;
using SolbeRia;


namespace QuataRex.SVG
{
    class SVGHLineElement : ISVGElement
    {
        private double MyX;
        private bool MyRelative = false;

        public SVGHLineElement(List<string> Values)
        {
            MyRelative = Char.IsLower(Values[0][0]);
            // With only the command token present, X stays 0.
            if (Values.Count > 1)
                MyX = Tools.ToDouble(Values[1]);
        }
        /// <summary>
        /// Built this way the element is never Relative.
        /// </summary>
        public SVGHLineElement(double NewX)
        {
            MyX = NewX;
        }

        #region ISVGElement Members

        public bool Relative
        {
            get { return MyRelative; }
        }
        public SVGElementTypes Type
        {
            get { return SVGElementTypes.HLine; }
        }

        #endregion

        public double X
        {
            get { return MyX; }
        }
    }
}
