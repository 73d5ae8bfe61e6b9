using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// The ordered choices of a select box.
	/// </summary>
	public class OptionList
	{
		private List<OptionListItem> MyValue = new List<OptionListItem>();

		public OptionList()
		{
		}

		public OptionList(XmlNode N)
		{
			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "Option")
				{
					OptionListItem Item = new OptionListItem(C["text"] != null ? C["text"].Value : "", C["value"] != null ? C["value"].Value : null);
					if (C["selected"] != null) Item.OptionSelected = C["selected"].Value.StringToLower() == "true";
					MyValue.Add(Item);
				}
			}
		}

		public List<OptionListItem> Value
		{
			get { return MyValue; }
			set { MyValue = value; }
		}

		public int Count
		{
			get { return MyValue.Count; }
		}

		public OptionListItem this[int Index]
		{
			get { return MyValue[Index]; }
		}

		public OptionList Duplicate()
		{
			OptionList Result = new OptionList();
			for (int i = 0; i < MyValue.Count; i++)
			{
				Result.Value.Add(MyValue[i].Duplicate());
			}
			return Result;
		}

		public void Remove(int Index)
		{
			MyValue.RemoveAt(Index);
		}

		public void Move(int OldIndex, int NewIndex)
		{
			ListTools.Move(MyValue, OldIndex, NewIndex);
		}

		public void MoveUp(int Index)
		{
			if (Index > 0) ListTools.Move(MyValue, Index, Index - 1);
		}

		public void MoveDown(int Index)
		{
			if (Index < MyValue.Count - 1) ListTools.Move(MyValue, Index, Index + 1);
		}

		public void MoveToTop(int Index)
		{
			ListTools.Move(MyValue, Index, 0);
		}

		public void MoveToEnd(int Index)
		{
			ListTools.Move(MyValue, Index, MyValue.Count - 1);
		}

		public void Reverse()
		{
			MyValue.Reverse();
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
