using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	/// <summary>A cell of an HCMenuGrid: an icon that runs OnClick with its Id when chosen.</summary>
	public class HCMenuGridItem
	{
		public string Id;
		public IDrawable Icon;
		public VObjectString OnClick;
		public bool Visible = true;

		public HCMenuGridItem(string NewId, IDrawable NewIcon, VObjectString NewOnClick)
		{
			Id = NewId;
			Icon = NewIcon;
			OnClick = NewOnClick;
		}
	}
}
