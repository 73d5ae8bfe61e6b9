/*
 * Draws a localized caption in bold over a flat window-coloured background, right-aligned for
 * right-to-left languages. It refreshes its text when the application language changes. Setting
 * Bold scales the font to 80% of the control height instead of the standard text height.
 */
namespace JalveVel.Controls {
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;

    public class StartLabel : HCControl {
        private bool MyBold;
        private LangText MyTitle;

        public StartLabel(LangText NewTitle) {
            this.MyTitle = NewTitle;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
            base.IsSolid = true;
        }

        /// <summary>
        /// Only refreshes the text and does not repaint, so the new language appears on the next
        /// render.
        /// </summary>
        private void CyratroSettings_OnLanguageChanged() {
            this.MyTitle.Refresh();
        }

        public bool Bold {
            get {
                return this.MyBold;
            }
            set {
                this.MyBold = value;
            }
        }

        public LangText Title {
            get {
                return this.MyTitle;
            }
            set {
                // Repaints only when != reports a different title.
                if (this.MyTitle != value) {
                    this.MyTitle = value;
                    base.Invalidate();
                }
            }
        }

        public override void OnRender(HCEvent e) {
            float BigTextHeight;
            e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, base.Width, base.Height));
            BigTextHeight = (float)ArtTools.TextHeight;
            if (this.Bold) {
                // Example: a control height of 30 gives a 24 pixel font.
                BigTextHeight = base.Height * 0.8f;
            }
            bool Flip = CyratroSettings.LanguageRTL;
            HAligns Align=HAligns.Left;
            if (Flip) {
                Align = HAligns.Right;
            }
            ArtTools.RenderText(e.Graphics, this.Title, ArtTools.GetFontBold(BigTextHeight), ArtColors.TextBrush, 0, 0, base.Width, Align, true, Flip);
        }
    }
}
