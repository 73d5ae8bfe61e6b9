using SolbeRia;
using SolbeRia.Art;
using QuataRex.Controls;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// The contents tree of the help tab: one row per help folder and page, folders closed at
	/// first. Each row keeps its IHelpItem in Object.
	/// </summary>
	internal class Contents : Nest
	{
		HelpData MyData;

		/// <summary>
		/// Setting the data rebuilds every row.
		/// </summary>
		public HelpData Data
		{
			get { return MyData; }
			set
			{
				MyData = value;
				Clear();
				if (MyData != null)
				{
					for (int i = 0; i < MyData.Count; i++) AddItem(null, MyData[i]);
				}
				Refresh();
			}
		}

		void AddItem(NestItem Parent, IHelpItem Item)
		{
			NestItem Row = new NestItem(Item.Icon, Item.Text, Item);
			if (Item.ContainsNew) Row.Addition = Item.Folder ? Additions.ContainsNew : Additions.New;

			if (Parent == null) Add(Row);
			else Add(Parent, Row);

			if (Item is HelpFolderData)
			{
				HelpFolderData Folder = (HelpFolderData)Item;
				Row.Open = false;
				Row.AllowClickText = true;
				for (int i = 0; i < Folder.Count; i++) AddItem(Row, Folder[i]);
			}
		}

		/// <summary>
		/// Selects the row that holds the page.
		/// </summary>
		public void SelectPage(HelpPageData Page)
		{
			SelectObject(Page);
		}
	}
}
