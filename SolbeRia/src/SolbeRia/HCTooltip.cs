/*
 * Describes a tooltip drawn directly onto a canvas rather than as a child control, with an
 * optional bold title above body text. Measure sizes it from the rendered text, setting Location
 * then fixes Bounds from that size, and Render paints the shadow, panel and text inside Bounds.
 * Text is right-aligned when the language is right-to-left. Each constructor subscribes to the
 * language-change event so both texts refresh, and Dispose removes that subscription.
 */
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
namespace SolbeRia
{
    public class HCTooltip
    {
        public const int MarginLeft = 3;
        public const int MarginTop = 3;
        public const int MarginRight = 12;
        public const int MarginBottom = 12;
        public const int Padding = 4;
        private LangText MyTitle;
        private LangText MyText;
        private Art.HCPoint MyLocation;
        private Art.HCRectangle MyBounds;
        private Art.HCSizeD MyTextSize, MyTitleSize;

        public HCTooltip()
            :
            base()
        {
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        public HCTooltip(LangText NewTitle, LangText NewText)
        {
            MyTitle = NewTitle;
            MyText = NewText;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        public HCTooltip(LangText NewText)
        {
            MyText = NewText;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }

        public void Dispose()
        {
            CyratroSettings.OnLanguageChanged -= CyratroSettings_OnLanguageChanged;
        }

        void CyratroSettings_OnLanguageChanged()
        {
            MyText.Refresh();
            MyTitle.Refresh();
        }

        public Art.HCPoint Location
        {
            get { return MyLocation; }
            set
            {
                MyLocation = value;
                // Bounds is built from the current Size, so call Measure before setting Location;
                // otherwise Bounds keeps the old size.
                MyBounds = new Art.HCRectangle(Location, Size);
            }
        }

        public Art.HCRectangle Bounds
        {
            get { return MyBounds; }
        }

        public LangText Title
        {
            get { return MyTitle; }
            set { MyTitle = value; }
        }

        public LangText Text
        {
            get { return MyText; }
            set { MyText = value; }
        }

        public void Measure(HCGraphics Canvas)
        {
            MyTextSize = new HCSizeD();
            int H = 0;
            // One extra pixel of height is counted when a title is present.
            if (!MyTitle.IsEmpty)
            {
                H++;
                MyTitleSize = ArtTools.MeasureRenderText(Canvas, MyTitle.ToString(), ArtTools.GetFontBold(ArtTools.TextHeight * 0.9f), 250);
                H += (int)MyTitleSize.Height;
            }
            if (!MyText.IsEmpty)
            {
                MyTextSize = ArtTools.MeasureRenderText(Canvas, MyText.ToString(), ArtTools.GetFont(ArtTools.TextHeight * 0.9f), 250);
                H += (int)MyTextSize.Height;
            }
            // Margins and padding add 3+12+8 = 23 in each direction; a 120-wide text with a
            // 14-high title and 30-high body gives 143 by 68 (H = 1 + 14 + 30).
            MySize = new HCSize(MarginLeft +
                MarginRight + Padding * 2 +
                (int)Math.Max(MyTextSize.Width, MyTitleSize.Width),
                MarginTop + MarginBottom + Padding * 2 + H);
        }

        /// <summary>
        /// This default size applies until Measure runs.
        /// </summary>
        private Art.HCSize MySize = new HCSize(100, 24);

        public Art.HCSize Size
        {
            get { return MySize; }
        }

        public void Render(HCEvent e)
        {
            Art.HCRectangle r1 = new Art.HCRectangle(Bounds.Left + MarginLeft, Bounds.Top + MarginTop, Bounds.Width - MarginLeft - MarginRight, Bounds.Height - MarginTop - MarginBottom);
            Art.HCRectangle re = new Art.HCRectangle(Bounds.Left, Bounds.Top, Bounds.Width, Bounds.Height);
            // The shadow is drawn as in HCPopup but offset by Bounds, since the tooltip has no
            // origin of its own, and with a smaller corner factor of 2.
            float fScale = (float)MarginLeft / Math.Min(r1.Width, r1.Height);
            Art.HCPath path = new Art.HCPath();
            path.AddRectangle(r1);
            e.Graphics.SaveState();
            e.Graphics.ClipPath(path, GraphicsClipTypes.Exclude);
            Art.ArtTools.FillRoundRectangle(e.Graphics, new Art.HCColor(50, 0, 0, 0), new Art.HCColor(0, 0, 0, 0), re, fScale * 2);
            e.Graphics.Smooth();
            e.Graphics.RestoreState();
            e.Graphics.FillFlatRectangle(Art.ArtColors.InfoBrush, r1);
            // Right-to-left languages switch alignment to Right and pass the RTL flag on to
            // RenderText.
            bool lIsRTL = CyratroSettings.LanguageRTL;
            HAligns mHA = HAligns.Left;
            if (lIsRTL)
            {
                mHA = HAligns.Right;
            }
            int yy = 0;
            if (!MyTitle.IsEmpty)
            {
                // yy tracks how far below the panel top the body text starts: Padding plus the
                // measured title height, so Measure must have run with the same title.
                yy += Padding;
                Art.ArtTools.RenderText(e.Graphics, MyTitle.ToString(), Art.ArtTools.GetFontBold(Art.ArtTools.TextHeight * 0.9f), Art.ArtColors.TextBrush, r1.Left + Padding, Bounds.Top + Padding + 1, Bounds.Width - MarginRight - Padding - Padding - MarginTop + 1, mHA, true, lIsRTL);
                yy += (int)MyTitleSize.Height;
            }
            if (!MyText.IsEmpty)
            {
                Art.ArtTools.RenderText(e.Graphics, MyText.ToString(), Art.ArtTools.GetFont(Art.ArtTools.TextHeight * 0.9f), Art.ArtColors.TextBrush, r1.Left + Padding, r1.Top + Padding + yy, Bounds.Width - MarginRight - Padding - Padding - MarginTop + 1, mHA, true, lIsRTL);
            }
        }
    }
}
