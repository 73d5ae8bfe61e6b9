namespace SolbeRia.Xml
{
	/// <summary>
	/// An attribute of an element: a node of type 2 with a name and a value and no children.
	/// </summary>
	public class XmlAttribute : XmlNode
	{
		internal XmlAttribute(string NewName, string NewValue) : base(NewName, NewValue, 2) { }
	}
}
