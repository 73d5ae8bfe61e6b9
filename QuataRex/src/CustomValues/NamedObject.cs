namespace QuataRex.CustomValues
{
	/// <summary>
	/// An object carried with its name, as dragged between lists; Spare holds the control it came from.
	/// </summary>
	public class NamedObject
	{
		public string Name;
		public object Object;
		public object Spare;

		public NamedObject(string NewName, object NewObject)
		{
			Name = NewName;
			Object = NewObject;
		}
	}
}
