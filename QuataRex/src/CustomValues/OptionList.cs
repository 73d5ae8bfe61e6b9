/*
 * Reads, copies and writes the options of a select box as Option children of an OptionList
 * element, keeping their order; moving and removing options come from ItemList.
 */
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// The ordered choices of a select box.
	/// </summary>
	public class OptionList : ItemList<OptionListItem>
	{
		public OptionList()
		{
		}

		public OptionList(XmlNode N)
		{
			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "Option")
				{
					// A missing text becomes "", but a missing value stays null. ToXml writes
					// value only when it is not null, so "no value" and an empty value stay
					// distinct through a save and load.
					OptionListItem Item = new OptionListItem(C["text"] != null ? C["text"].Value : "", C["value"] != null ? C["value"].Value : null);
					if (C["selected"] != null) Item.OptionSelected = C["selected"].Value.StringToLower() == "true";
					MyValue.Add(Item);
				}
			}
		}

		public OptionList Duplicate()
		{
			OptionList Result = new OptionList();
			for (int i = 0; i < MyValue.Count; i++)
			{
				// Each option is duplicated, so editing the copy's options leaves this list
				// unchanged.
				Result.Value.Add(MyValue[i].Duplicate());
			}
			return Result;
		}

		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();
			S.Append("\t\t\t<OptionList>\r\n");
			for (int i = 0; i < MyValue.Count; i++)
			{
				S.Append("\t\t\t\t<Option text=\"" + Tools.AttEncode(MyValue[i].OptionText ?? "") + "\"");
				if (MyValue[i].OptionValue != null) S.Append(" value=\"" + Tools.AttEncode(MyValue[i].OptionValue) + "\"");
				if (MyValue[i].OptionSelected) S.Append(" selected=\"True\"");
				S.Append(" />\r\n");
			}
			S.Append("\t\t\t</OptionList>\r\n");
			return S.ToString();
		}
	}
}
