/*
 * Defines the Eye vector icon as a single dark Eye element without a rectangle argument.
 */
namespace SolbeRia.Art.VIcons
{
    class EyeIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.Eye;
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

        /// <summary>
        /// Count is 1, so a caller looping from 0 to Count - 1 makes one call. Any other Index
        /// throws IndexOutOfRangeException.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }

        #endregion Methods

        #region Fields
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Eye, DrawColors.Dark)
        };

        #endregion Fields
    }
}
