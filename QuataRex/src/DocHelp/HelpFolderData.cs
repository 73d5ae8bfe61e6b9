/*
 * Holds one folder of the help tree, loaded recursively from Folder and Page child nodes. It sets
 * ContainsNew when any child folder has it set or any child page within the application version
 * reports new content. It can also sort its children by their text.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;
using SolbeRia.Xml;
using SolbeRia.Languages;
using SolbeRia;

namespace QuataRex.DocHelp
{
	class HelpFolderData: IHelpItem
	{
		LangText MyText;
		List<IHelpItem> MyItems = new List<IHelpItem>();
		bool MySort;
		bool MyContainsNew;

		// ******* CONSTRUCTOR ******* //
		public HelpFolderData()
		{
		
		}
		public HelpFolderData(XmlNode N, string NewImages)
		{
			if (N["name"] != null)
				MyText = new LangText(N["name"].Value);

			if (N["sort"] != null)
				MySort = Convert.ToBoolean(N["sort"].Value);

			N = N.FirstChild;

			while (N != null)
			{
				if (N.Name == "Folder")
				{
					HelpFolderData F = new HelpFolderData(N, NewImages);

					if (F.ContainsNew == true)
						MyContainsNew = true;

					MyItems.Add(F);
				}
				else if (N.Name == "Page")
				{
					HelpPageData P = new HelpPageData(N, NewImages);

					// A page counts toward ContainsNew only when its full version is not above
					// Tools.Version, while the check below admits pages by major version alone.
					if ((P.Version <= Tools.Version) && (P.ContainsNew == true))
						MyContainsNew = true;

					if (P.Version.Major <= Tools.Version.Major || ((Tools.IsVersion6 && Tools.IsDebugPC) == true))
						MyItems.Add(P);
				}

				N = N.NextSibling;
			}

			// Bubble sort, repeated until a pass makes no swap, comparing text case-insensitively
			// with folders and pages mixed; equal items keep their order. Example: "beta", "Alpha"
			// swap to "Alpha", "beta".
			if (MySort == true)
			{
				bool DoneSorting = false;
				IHelpItem X = null;

				do
				{
					DoneSorting = false;

					for (int s = 0; s < MyItems.Count - 1; s++)
					{
						if (string.Compare(MyItems[s].Text.Text, MyItems[s + 1].Text.Text, true) > 0)
						{
							X = MyItems[s];
							MyItems[s] = MyItems[s + 1];
							MyItems[s + 1] = X;
							DoneSorting = true;
						}
					}
				} while (DoneSorting == true);
			}
		}

		public bool ContainsNew
		{
			get { return MyContainsNew; }
		}

		// ******* METHODS ******* //
		public void AddItem(IHelpItem NewItem)
		{
			MyItems.Add(NewItem);
		}

		// ******* PROPERTIES ******* //
		public int Count
		{
			get { return MyItems.Count; }
		}
		public IHelpItem this[int Index]
		{
			get { return MyItems[Index]; }
		}
		public bool Folder
		{
			get { return true; }
		}
		public IDrawable Icon
		{
			get { return new Drawable(Icons.HelpItem); }
		}
		public LangText Text
		{
			get { return MyText; }
			set { MyText = value; }
		}
		/// <summary>
		/// Folders report a fixed version 1.0.
		/// </summary>
		public Version Version
		{
			get { return new Version(1, 0); }
		}

		/// <summary>
		/// Refreshes this folder's text, then every child down the tree.
		/// </summary>
		public void Refresh()
		{
			MyText.Refresh();

			for (int s = 0; s < MyItems.Count; s++)
				MyItems[s].Refresh();
		}
	}
}
