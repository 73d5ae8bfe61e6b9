using SolbeRia.Art;

namespace SolbeRia
{
    /// <summary>
    /// Paint data. Clip is read from the graphics each time, so it reflects the current transform
    /// and clipping. OriginalClip keeps the area passed at creation.
    /// </summary>
    public class HCEvent
    {
        public HCRectangle Clip
        {
            get
            {
                HCRectangleD B = Graphics.ClipBounds;
                // The clip is truncated to whole pixels.
                return new HCRectangle((int)B.Left, (int)B.Top, (int)B.Width, (int)B.Height);
            }
        }

        public HCRectangle OriginalClip;
        public HCGraphics Graphics;

        public HCEvent(HCGraphics NewGraphics, HCRectangle NewClip)
        {
            OriginalClip = NewClip;
            Graphics = NewGraphics;
        }
    }
}
