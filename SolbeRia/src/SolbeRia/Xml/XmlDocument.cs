/*
 * Builds the XmlNode tree from text or from a file: both loads read with the same settings through
 * Read, which walks the nodes once and keeps a stack of open elements so that each new node joins
 * the element on top. DocumentElement changes only when a load reads to the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SolbeRia.Xml
{
	/// <summary>
	/// Parses XML text into a tree of XmlNode. Whitespace between elements is dropped, the DTD is
	/// read but nothing outside the document is fetched, and nodes outside the root are ignored.
	/// </summary>
	public class XmlDocument
	{
		private XmlNode MyDocumentElement;

		public XmlNode DocumentElement { get { return MyDocumentElement; } }

		public void LoadXml(string Source)
		{
			using (XmlReader R = XmlReader.Create(new StringReader(Source), GetSettings()))
			{
				Read(R);
			}
		}

		public void Load(string Filename)
		{
			using (FileStream S = File.OpenRead(Filename))
			using (XmlReader R = XmlReader.Create(S, GetSettings()))
			{
				Read(R);
			}
		}

		private static XmlReaderSettings GetSettings()
		{
			XmlReaderSettings S = new XmlReaderSettings();
			S.IgnoreWhitespace = true;
			S.DtdProcessing = DtdProcessing.Parse;
			S.XmlResolver = null;
			return S;
		}

		private void Read(XmlReader R)
		{
			XmlNode Root = null;
			Stack<XmlNode> Open = new Stack<XmlNode>();
			XmlNode N;
			while (R.Read())
			{
				N = null;
				switch (R.NodeType)
				{
					case XmlNodeType.Element:
						N = new XmlNode(R.Name, null, 1);
						// Taken before moving to the attributes; an empty element gets no end tag,
						// so it must not be pushed.
						bool Empty = R.IsEmptyElement;
						if (R.MoveToFirstAttribute())
						{
							do
							{
								N.AddAttribute(new XmlAttribute(R.Name, R.Value));
							} while (R.MoveToNextAttribute());
							R.MoveToElement();
						}
						// A later top-level element is neither attached nor kept as root, though
						// its children still attach to it.
						if (Open.Count > 0)
						{
							Open.Peek().AddChild(N);
						}
						else if (Root == null)
						{
							Root = N;
						}
						if (!Empty)
						{
							Open.Push(N);
						}
						continue;
					case XmlNodeType.EndElement:
						Open.Pop();
						continue;
					case XmlNodeType.Text:
					case XmlNodeType.SignificantWhitespace:
						N = new XmlNode("#text", R.Value, 3);
						break;
					case XmlNodeType.CDATA:
						N = new XmlNode("#cdata-section", R.Value, 4);
						break;
					case XmlNodeType.Comment:
						N = new XmlNode("#comment", R.Value, 8);
						break;
					case XmlNodeType.ProcessingInstruction:
						N = new XmlNode(R.Name, R.Value, 7);
						break;
				}
				// Text, comments and instructions outside the root have no open parent and are
				// dropped.
				if (N != null && Open.Count > 0)
				{
					Open.Peek().AddChild(N);
				}
			}
			MyDocumentElement = Root;
		}
	}
}
