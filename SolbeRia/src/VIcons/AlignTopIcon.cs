/*
 * Defines the AlignTop vector icon as three fixed elements, two dark squares and a red bar.
 * Callers read Count for the size, then call Vectors with each index from zero.
 */
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
    class AlignTopIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.AlignTop;
            }
        }

        public override int Count
        {
            get
            {
                return MyElements.Length;
            }
        }

        #endregion Properties

        #region Methods

        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// The red bar's second number plus its fourth, 26 + 4, equals 30, which is the second
        /// number of both squares.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(15,30,40,40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(65,30,20,20)),
            new IconElement(Symbols.Rectangle,DrawColors.Red, new HCRectangle(0,26,100,4))
        };

        #endregion Fields
    }
}
