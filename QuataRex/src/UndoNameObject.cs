namespace QuataRex
{
	/// <summary>
	/// A named entry of a list for undo: the name it is kept under and the object itself.
	/// </summary>
	public class UndoNameObject
	{
		public string Name;
		public object Object;

		public UndoNameObject(string NewName, object NewObject)
		{
			Name = NewName;
			Object = NewObject;
		}
	}
}
