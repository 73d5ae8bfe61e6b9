/*
 * Composes the Script icon from a red and dark-red two-part Document plus three white FileText
 * parts numbered 2, 3 and 4.
 */
using System;

namespace SolbeRia.Art.VIcons
{
    class ScriptIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Script; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Compared with PageIcon, the Document colors are red and a third FileText part takes the
        /// PuzzlePiece's place. No entry passes a rectangle.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement( 
            Symbols.Document,0,
            DrawColors.Red),

          new IconElement(
            Symbols.Document,1, 
            DrawColors.DarkRed),

          new IconElement(
              Symbols.FileText,2,
              DrawColors.White
           ),

          new IconElement(
               Symbols.FileText,3,
               DrawColors.White
            ),

          new IconElement(
                 Symbols.FileText,4,
                 DrawColors.White
            ),
        };
        /// <summary>
        /// Count is 5; Vectors(2) through Vectors(4) return the FileText parts.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
