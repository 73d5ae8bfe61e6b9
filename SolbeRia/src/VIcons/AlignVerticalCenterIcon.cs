/*
 * Defines the AlignVerticalCenter vector icon as two dark squares and a red bar. They are exposed
 * by index through Vectors, and Count gives the element total of three.
 */
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
    class AlignVerticalCenterIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.AlignVerticalCenter;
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
        /// For all three entries the first number plus half the third gives 50: 30 + 20, 40 + 10
        /// and 48 + 2.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30,15,40,40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(40,65,20,20)),
            new IconElement(Symbols.Rectangle,DrawColors.Red, new HCRectangle(48,0,4,100))
        };

        #endregion Fields
    }
}
