using System;

namespace QuataRex
{
    public interface IUndoNamedItem
    {
        /// <summary>
        /// Change the name
        /// </summary>
        /// <returns>If the change was successful</returns>
        bool RenameItem(string OldName, string NewName);
    }

    public interface IUndoNamedFolder
    {
        /// <summary>
        /// Change the name
        /// </summary>
        /// <returns>If the change was successful</returns>
        bool RenameFolder(string OldName, string NewName);
    }

    public interface IUndoIndexedProperties
    {
        /// <summary>
        /// Set a specific item in the property
        /// </summary>
        void SetProperty(string Property, int Index, object NewItem);

        /// <summary>
        /// Get a specific item in the property
        /// </summary>
        object GetProperty(string Property, int Index);
    }

    /// <summary>
    /// Numeric values are explicit, so the stored numbers stay the same if members are reordered.
    /// </summary>
    public enum UndoType
    {
        ChangeProperty = 0,
        ChangeTwoProperties = 1,
        ChangeIndexProperty = 2,
        AddItem = 3,
        RemoveItem = 4,
        MoveItem = 5,
        RenameItem = 6,
        RenameFolder = 7,
        MoveFolderItem = 8
    }

    public interface IUndoItemList
    {
        object ParentItem { get; set; }

        /// <summary>
        /// Index gives the position to insert at, so undo can put a removed item back where it was.
        /// </summary>
        void AddItem(int Index, object NewItem);

        void RemoveItem(object NewItem);
    }

}
