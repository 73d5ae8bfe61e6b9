/*
 * Supplies the cursor icon as a fixed two-element array, read through Count and Vectors, each
 * pairing the cursor symbol with a part number and colour.
 */
namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// Part 0 in black is drawn first, then part 1 in white on top.
    /// </summary>
    class CursorIcon : AVIcon
    {
        #region Properties

        public override Icons Name
        {
            get
            {
                return Icons.Cursor;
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
        /// Index is not range-checked here, so values outside 0 to Count-1 throw
        /// IndexOutOfRangeException.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }

        #endregion Methods

        #region Fields
        /// <summary>
        /// Count follows this array's length, so a new entry is reachable through Vectors.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Cursor, 0, DrawColors.Black),
            new IconElement(Symbols.Cursor, 1, DrawColors.White)
        };

        #endregion Fields
    }
}
