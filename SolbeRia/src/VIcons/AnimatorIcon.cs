/*
 * Builds the Animator vector icon from three elements in order: a white square, a red square and a
 * white Cyratro symbol, returned by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
    class AnimatorIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.Animator;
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
        /// Indexes the array directly, so any Index outside 0 to Count - 1, here 0 to 2, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }

        #endregion Methods

        #region Fields

        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.White),
            new IconElement(Symbols.Square, DrawColors.Red, new HCRectangle(7, 7, 86, 86)),
            new IconElement(Symbols.Cyratro, DrawColors.White, new HCRectangle(14, 14, 74, 74))
        };

        #endregion Fields
    }
}
