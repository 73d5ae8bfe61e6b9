/*
 * Defines the Tint icon from a dark PhotoFrame and Photo parts 0 and 1 in light blue and blue.
 */
using System;

namespace SolbeRia.Art.VIcons
{
    class TintIcon : AVIcon
    {

        public override Icons Name { get { return Icons.Tint; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement( 
                Symbols.PhotoFrame,
                DrawColors.Dark),

          new IconElement( 
                Symbols.Photo,0, 
                DrawColors.LightBlue),

           new IconElement(
                Symbols.Photo,1, 
                DrawColors.Blue),
        };
        /// <summary>
        /// Count is 3, so any Index outside 0 to 2 throws IndexOutOfRangeException.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
