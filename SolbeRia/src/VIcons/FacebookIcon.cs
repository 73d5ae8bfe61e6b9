/*
 * Defines the Facebook vector icon as a blue square followed by a white FacebookF symbol, read by
 * index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
    class FacebookIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.Facebook;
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
        /// The FacebookF rectangle gives 10 + 90 = 100 for both number pairs, while the square has
        /// no rectangle argument.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Blue),
            new IconElement(Symbols.FacebookF, DrawColors.White, new HCRectangle(10, 10, 90, 90))
        };

        #endregion Fields
    }
}
