/*
 * Represents a path close command; it keeps only whether the command letter was lowercase, which
 * the parameterless constructor leaves false.
 */
using System;
using System.Collections.Generic;

namespace QuataRex.SVG
{
    class SVGCloseElement : ISVGElement
    {
        private bool MyRelative;

        public SVGCloseElement(List<string> Values)
        {
            MyRelative = Char.IsLower(Values[0][0]);

        }
        public SVGCloseElement()
        {
        }

        #region ISVGElement Members

        public bool Relative
        {
            get { return MyRelative; }
        }
        public SVGElementTypes Type
        {
            get { return SVGElementTypes.Close; }
        }

        #endregion
    }
}
