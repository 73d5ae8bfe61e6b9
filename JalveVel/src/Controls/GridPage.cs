using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Controls
{
	/// <summary>A scrolled page that hands its layout back to the tab that owns it.</summary>
	class GridPage : HCControl, IScrollControl
	{
		public event VIntInt OnArrange;

		public GridPage()
		{
			IsSolid = true;
		}

		public void Refresh(int NewParentWidth, int NewParentHeight)
		{
			if (OnArrange != null) OnArrange(NewParentWidth, NewParentHeight);
		}

		public override void OnRender(HCEvent e)
		{
			e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, Width, Height));
			base.OnRender(e);
		}
	}
}
