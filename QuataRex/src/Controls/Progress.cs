/*
 * A horizontal bar that draws Value as a filled fraction of the range from Min to Max, with the
 * number (followed by "%" when IsPercent is set) centred in a label area on its left. Its height
 * follows ArtTools.PropertyMediumHeight and is reset whenever the interface size changes.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{

    public class Progress : HCControl
    {

        private string MyId;
        private int MyValue;
        private int MyMin;
        private int MyMax = 100;
        private bool MyIsPercent = true;

        public Progress()
        {
            Height = ArtTools.PropertyMediumHeight;
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        void Art_OnInterfaceSizeChanged()
        {
            Height = ArtTools.PropertyMediumHeight;
        }

        public bool IsPercent
        {
            get { return MyIsPercent; }
            set { MyIsPercent = value; }
        }


        public int Min
        {
            get { return MyMin; }
            set { MyMin = value; }
        }

        public int Max
        {
            get { return MyMax; }
            set { MyMax = value; }
        }

        public int Value
        {
            get { return MyValue; }
            // Clamps the value to the range [Min, Max] and repaints only when the stored value
            // actually changes. Changing Min or Max later does not re-clamp the stored value.
            set
            {
                if (value < Min)
                {
                    value = Min;
                }
                if (value > Max)
                {
                    value = Max;
                }
                if (MyValue != value)
                {
                    MyValue = value;
                    Invalidate();
                }
            }
        }

        public string Id
        {
            get { return MyId; }
            set { MyId = value; }
        }

        public override void OnRender(HCEvent e)
        {
            string s = null;
            if (IsPercent)
            {
                s = "%";
            }
            // The label area is two and a half text heights wide, and the bar is inset by a
            // quarter of the control height above and below.
            int titlewidth = (int)(ArtTools.TextHeight * 2.5);
            int c = (int)(Height * 0.25);
            HCRectangle sq = new HCRectangle(titlewidth, c, Width - 1 - titlewidth, Height - 1 - c - c);
            // Fraction of the range: with Min 0, Max 200 and Value 50 this is 0.25, so the green
            // fill covers a quarter of the bar's width.
            double percent = ((float)MyValue - (float)Min) / ((float)Max - (float)Min);
            int wid = Tools.RoundDouble(sq.Width * percent);

            // Nothing is drawn while the control is disabled.
            if (Enabled)
            {
                e.Graphics.FillFlatRectangle(ArtColors.ControlBrush, sq);
                e.Graphics.FillFlatRectangle(IconColors.GreenBrush, new HCRectangle(sq.Left, sq.Top, wid, sq.Height));
                // When IsPercent is false, s stays null and the concatenation adds nothing.
                ArtTools.DrawTextInCenter(e.Graphics, Value.ToString() + s, ArtTools.TextHeight, ArtColors.TextBrush, new HCRectangle(0, 0, titlewidth, Height));
            }
        }

    }

}
