/*
 * Defines the CSSFile vector icon as an orange Document pair with a white Css3 symbol after it,
 * read by index through Vectors.
 */
namespace SolbeRia.Art.VIcons
{
    class CSSFileIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.CSSFile;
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
        /// The Css3 rectangle's first number plus half its third, 25 + 25, gives 50. Count returns
        /// 3.
        /// </summary>
        IVIconElement[] MyElements = 
		{
			new IconElement(Symbols.Document, 0, DrawColors.LightOrange),
			new IconElement(Symbols.Document, 1, DrawColors.Orange),
			new IconElement(Symbols.Css3, DrawColors.White, new HCRectangle(25, 38, 50, 50))
		};

        #endregion Fields
    }
}
