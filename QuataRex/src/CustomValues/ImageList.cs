using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// The ordered images of an image viewer, grid or sequence. Saved entries name library images;
	/// entries with a Url are added at run time and are never saved.
	/// </summary>
	public class ImageList : ItemList<ImageListItem>
	{
		public ImageList()
		{
		}

		public ImageList(XmlNode N)
		{
			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				if (C.Name == "Image" && C["name"] != null)
				{
					MyValue.Add(new ImageListItem(C["name"].Value, null));
				}
			}
		}

		public ImageList Duplicate()
		{
			ImageList Result = new ImageList();
			for (int i = 0; i < MyValue.Count; i++)
			{
				Result.Value.Add(new ImageListItem(MyValue[i].Name, MyValue[i].Url));
			}
			return Result;
		}

		/// <summary>
		/// True when a library entry (not a Url entry) has this image name.
		/// </summary>
		public bool Contains(string Image)
		{
			for (int i = 0; i < MyValue.Count; i++)
			{
				if (MyValue[i].Name == Image && string.IsNullOrEmpty(MyValue[i].Url)) return true;
			}
			return false;
		}

		/// <summary>
		/// Removes every entry added by a script with a Url.
		/// </summary>
		public void ClearUrls()
		{
			for (int i = MyValue.Count - 1; i >= 0; i--)
			{
				if (!string.IsNullOrEmpty(MyValue[i].Url)) MyValue.RemoveAt(i);
			}
		}

		/// <summary>
		/// Removes the Url entries with this name.
		/// </summary>
		public void RemoveUrl(string Name)
		{
			for (int i = MyValue.Count - 1; i >= 0; i--)
			{
				if (MyValue[i].Name == Name && !string.IsNullOrEmpty(MyValue[i].Url)) MyValue.RemoveAt(i);
			}
		}

		/// <summary>
		/// Url entries are left out, as they come from scripts.
		/// </summary>
		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();
			S.Append("\t\t\t<ImageList>\r\n");
			for (int i = 0; i < MyValue.Count; i++)
			{
				if (string.IsNullOrEmpty(MyValue[i].Url))
				{
					S.Append("\t\t\t\t<Image name=\"" + Tools.AttEncode(MyValue[i].Name) + "\" />\r\n");
				}
			}
			S.Append("\t\t\t</ImageList>\r\n");
			return S.ToString();
		}
	}
}
