using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	/// <summary>
	/// A popup showing an HCMenuGrid of icon cells under titles; it scrolls when the grid is taller
	/// than the window.
	/// </summary>
	public class PopupMenuGrid : HCPopup
	{
		private HCPopupControlHolder MyHolder = new HCPopupControlHolder();
		private HCMenuGrid MyGrid = new HCMenuGrid();

		/// <summary>A cell was chosen: (this popup, cell id).</summary>
		public event VObjectString OnSelect;

		/// <summary>Number of cells across.</summary>
		public int Columns = 10;

		public PopupMenuGrid()
		{
			Control = MyHolder;
			MyHolder.Control = MyGrid;
			MyGrid.OnSelect += MyGrid_OnSelect;
		}

		private void MyGrid_OnSelect(string Value)
		{
			if (OnSelect != null) OnSelect(this, Value);
		}

		public void AddTitle(HCMenuGridTitle NewTitle)
		{
			MyGrid.AddTitle(NewTitle);
			MyHolder.Arrange();
		}

		public void AddItem(HCMenuGridItem NewItem)
		{
			MyGrid.AddItem(NewItem);
			MyHolder.Arrange();
		}

		public void Clear()
		{
			MyGrid.Clear();
			MyHolder.Arrange();
		}

		public override int PreferredWidth
		{
			get { return HCMenuGrid.CellSize * Columns + Tools.VScrollWidth + MarginLeft + MarginRight + Padding * 2; }
		}

		public override int PreferredHeight
		{
			get { return MyGrid.GetPreferredHeight(HCMenuGrid.CellSize * Columns) + MarginTop + MarginBottom + Padding * 2; }
		}
	}
}
