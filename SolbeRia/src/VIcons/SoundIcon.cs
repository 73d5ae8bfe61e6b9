/*
 * Defines the Sound icon from two entries: Circle part 0 in yellow, and a black Music symbol
 * placed by the rectangle (14, 20, 60, 60).
 */
using System;

namespace SolbeRia.Art.VIcons
{
    class SoundIcon : AVIcon
    {

        public override Icons Name { get { return Icons.Sound; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.Circle,0,
                DrawColors.Yellow),
            new IconElement(
                Symbols.Music,
                DrawColors.Black,
                new HCRectangle(14, 20, 60, 60))
        };
        /// <summary>
        /// Only indexes 0 and 1 are valid; Vectors(1) returns the Music entry.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
