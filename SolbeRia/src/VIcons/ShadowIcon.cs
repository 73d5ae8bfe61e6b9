/*
 * Defines the Shadow icon from a dark PhotoFrame and both Photo parts in the Shadow color.
 */
using System;

namespace SolbeRia.Art.VIcons
{
    class ShadowIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Shadow; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Unlike the other PhotoFrame-and-Photo icons in this folder, parts 0 and 1 share one
        /// color, DrawColors.Shadow.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.PhotoFrame,
                DrawColors.Dark),

            new IconElement(
                Symbols.Photo,0,
                DrawColors.Shadow),
            new IconElement(
                Symbols.Photo,1,
                DrawColors.Shadow),

        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
