/*
 * Holds an XML node's attributes both in a list, for index access in insertion order, and in a
 * name-keyed dictionary. Both hold the same ScriptAttribute objects, so an update made through one
 * is seen through the other.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Xml;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.CustomObjects
{
	class ScriptAttributes : IDeclaredName
	{
		List<ScriptAttribute> MyValues = new List<ScriptAttribute>();
		Dictionary<string, ScriptAttribute> MyDValues = new Dictionary<string, ScriptAttribute>();


		public ScriptAttributes()
		{
		}
		public ScriptAttributes(XmlNode N)
		{
			List<XmlAttribute> Atts = N.GetAttributes();

			foreach (XmlAttribute att in Atts)
			{
				ScriptAttribute NewAtt = new ScriptAttribute(att.Name, att.Value);
				// A repeated attribute name from GetAttributes would make Dictionary.Add throw.
				MyDValues.Add(att.Name, NewAtt);
				MyValues.Add(NewAtt);
			}
		}


		#region Properties
        [Declared(Foreign = true)]
		public int length
		{
			get { return MyDValues.Count; }
		}
		#endregion

		public bool Contains(string Name)
		{
			return MyDValues.ContainsKey(Name);
		}

		public ScriptAttribute this[string Name]
		{
			get
			{
				// Throws KeyNotFoundException for an unknown name, unlike getNamedItem, which
				// returns null.
				return MyDValues[Name];
			}
		}

        [Declared(Foreign = true)]
		public ScriptAttribute getNamedItem(string Name)
		{
			if (MyDValues.ContainsKey(Name))
				return MyDValues[Name];
			return null;
		}

        [Declared(Foreign = true)]
		public ScriptAttribute item(int Index)
		{
			if ((Index >= 0) && (Index < MyValues.Count))
				return MyValues[Index];
			return null;
		}

        public void Set(string NewName, string NewValue)
		{
			ScriptAttribute SA = new ScriptAttribute(NewName, NewValue);

			// An existing name is updated in place and keeps its list position, and the SA just
			// created is discarded; a new name is appended to the end.
			if (MyDValues.ContainsKey(NewName))
			{
				MyDValues[NewName].Set(NewValue);
				return;
			}
			else
			{
				MyValues.Add(SA);
				MyDValues.Add(NewName, SA);
			}
		}

		#region IDeclaredName Members

		public string Name
		{
			get { return "Attr"; }
		}

		#endregion
	}
}
