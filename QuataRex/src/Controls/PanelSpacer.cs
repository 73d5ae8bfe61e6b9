/*
 * Draws a non-selectable spacer symbol, centred and sized from 75% of the height, with a text
 * brush chosen by whether the parent holds focus.
 */
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	public class PanelSpacer : HCControl
	{
		public PanelSpacer()
		{
			Selectable = false;
			BackColor = HCColors.Transparent;
		}

		public override void OnRender(HCEvent e)
		{
			HCRectangle Face = new HCRectangle(0, 0, Width, Height);
			HCRectangle IconBounds = new HCRectangle();
			int t = Tools.RoundDouble(Face.Height * 0.75f);
			// Bounds are one pixel smaller than t, e.g. 17×17 for a 24-high spacer where t = 18.
			IconBounds = new HCRectangle(Face.Left + (Face.Width - t) / 2, Face.Top + (Face.Height - t) / 2, t - 1, t - 1);
            IVSymbol MyIcon = SymbolHelper.Get(Symbols.Spacer);
            MyIcon.Draw(e.Graphics, ArtColors.GetTextBrush(false, Parent.ContainsFocus(), false), IconBounds);
		}
	}
}
