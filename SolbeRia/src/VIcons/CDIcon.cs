/*
 * Defines the CD vector icon as one yellow CD entry followed by two white CD entries, handed out
 * by index through Vectors and counted by Count.
 */
namespace SolbeRia.Art.VIcons
{
    class CDIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.CD;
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
        /// The first entry uses the constructor without an integer argument, while the next two
        /// pass 1 and 2.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.CD, DrawColors.Yellow),
            new IconElement(Symbols.CD, 1, DrawColors.White),
            new IconElement(Symbols.CD, 2, DrawColors.White)
        };

        #endregion Fields
    }
}
