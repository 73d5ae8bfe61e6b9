/*
 * Supplies the Paste icon as one dark Paste symbol with no rectangle; Count is 1, so Vectors
 * accepts only index 0.
 */
using System;

namespace SolbeRia.Art.VIcons
{
    class PasteIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Paste; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement( 
                Symbols.Paste, 
                DrawColors.Dark
                ),

        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
