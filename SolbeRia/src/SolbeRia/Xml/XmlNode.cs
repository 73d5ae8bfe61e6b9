using System.Collections.Generic;
using System.Text;

namespace SolbeRia.Xml
{
	/// <summary>
	/// A read-only node of a parsed XML tree. The indexer returns the attribute of that name, or
	/// null; NodeType uses the DOM numbers (1 element, 2 attribute, 3 text, 4 CDATA, 8 comment).
	/// </summary>
	public class XmlNode
	{
		private string MyName;
		private string MyValue;
		private int MyNodeType;
		private List<XmlAttribute> MyAttributes;
		private XmlNode MyFirstChild;
		private XmlNode MyLastChild;
		private XmlNode MyNextSibling;

		internal XmlNode(string NewName, string NewValue, int NewNodeType)
		{
			MyName = NewName;
			MyValue = NewValue;
			MyNodeType = NewNodeType;
		}

		public string Name { get { return MyName; } }

		/// <summary>
		/// The text of a text, comment or attribute node; null for an element.
		/// </summary>
		public string Value { get { return MyValue; } }

		public int NodeType { get { return MyNodeType; } }

		public XmlNode FirstChild { get { return MyFirstChild; } }

		public XmlNode NextSibling { get { return MyNextSibling; } }

		public bool HasAttributes { get { return MyAttributes != null && MyAttributes.Count > 0; } }

		public XmlNode this[string AttributeName]
		{
			get
			{
				if (MyAttributes != null)
				{
					for (int i = 0; i < MyAttributes.Count; i++)
					{
						if (MyAttributes[i].Name == AttributeName)
						{
							return MyAttributes[i];
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Returns a new list of the attributes in document order.
		/// </summary>
		public List<XmlAttribute> GetAttributes()
		{
			if (MyAttributes == null)
			{
				return new List<XmlAttribute>();
			}
			return new List<XmlAttribute>(MyAttributes);
		}

		/// <summary>
		/// The joined text of all text and CDATA nodes below this one; comments are left out.
		/// </summary>
		public string InnerText
		{
			get
			{
				if (MyFirstChild == null)
				{
					return MyNodeType == 1 ? "" : MyValue;
				}
				if (MyFirstChild.MyNextSibling == null && MyFirstChild.IsText)
				{
					return MyFirstChild.MyValue;
				}
				StringBuilder Text = new StringBuilder();
				AppendText(Text);
				return Text.ToString();
			}
		}

		private bool IsText { get { return MyNodeType == 3 || MyNodeType == 4; } }

		private void AppendText(StringBuilder Text)
		{
			for (XmlNode N = MyFirstChild; N != null; N = N.MyNextSibling)
			{
				if (N.IsText)
				{
					Text.Append(N.MyValue);
				}
				else if (N.MyNodeType == 1)
				{
					N.AppendText(Text);
				}
			}
		}

		internal void AddAttribute(XmlAttribute Attribute)
		{
			if (MyAttributes == null)
			{
				MyAttributes = new List<XmlAttribute>();
			}
			MyAttributes.Add(Attribute);
		}

		internal void AddChild(XmlNode Child)
		{
			if (MyLastChild == null)
			{
				MyFirstChild = Child;
			}
			else
			{
				MyLastChild.MyNextSibling = Child;
			}
			MyLastChild = Child;
		}
	}
}
