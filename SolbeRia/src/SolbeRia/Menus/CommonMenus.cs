namespace SolbeRia.Menus
{
    /// <summary>
    /// Common menu commands.
    /// </summary>
    public enum CommonMenus
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        FileNew = New,
        FileOpen = Open,
        /// <summary>
        /// Quit is 0, so an unset value of this type reads as Quit; the number of each later
        /// command follows its position.
        /// </summary>
        Quit = 0,
        New,
        Open,
        OpenNoButton,
        Save,
        SaveAs,
        Undo,
        Redo,
        Duplicate,
        SelectAll,
        SelectNone,
        Rename,
        Delete,
        Move,
        Resize,
        Rotate,
        Align,
        Transform,
        Preferences,
        BuyFull,
        Cut,
        Copy,
        Paste,
        Interface,
        /// <summary>
        /// The File names stand for the same commands as New, Open, Save and SaveAs.
        /// </summary>
        FileSave = Save,
        FileSaveAs = SaveAs
    }
}
