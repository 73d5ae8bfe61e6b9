using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public interface INestChoose
    {
        /* Usage:
         *  This allows the item to be chosen in a property editor.
         *  The category is required to stop choosing multiple and single items together.
         *  When the editor starts, it clears Chosen e.g. false.
         *  When it finds a choosable item which needs editing,
         *      if it's the first so far, it sets Chosen to true
         *      otherwise it sets it to false.
         *      
         *      if AllowMultiChoose, Chosen is always true
         */
        bool AllowMultiChoose { get; }

        /// <summary>
        /// When AllowMultiChoose is false, at most one item per category ends up Chosen.
        /// </summary>
        bool Chosen { get; set; }
    }
}
