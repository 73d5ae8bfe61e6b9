/*
 * Displays a language-dependent text centred on an input-coloured strip, redrawing when the text
 * is replaced or a language change refreshes it.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
	public class PanelLabel : HCControl
	{
		LangText MyText;
		public PanelLabel()
		{
			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
		}

		private void CyratroSettings_OnLanguageChanged()
		{
			MyText.Refresh();
			Invalidate();
		}

        public LangText Text
        {
            get { return MyText; }
            set
            {
                if (value != MyText)
                {
                    MyText = value;
                    Invalidate();
                }
            }
        }

		public override void OnRender(HCEvent e)
		{
			// The face leaves a one-pixel margin at top and bottom; text height is 75% of it, e.g.
			// 13.5 for a 20-pixel-high label.
			HCRectangle Face = new HCRectangle(0, 1, Width - 1, Height - 2);
			e.Graphics.FillFlatRectangle(ArtColors.InputBrush, Face);
			ArtTools.DrawTextInCenter(e.Graphics, Text, Face.Height * 0.75f, ArtColors.InputTextBrush, new HCRectangle(1, 2, Width - 1, Height - 4));
		}
	}
}
