/*
 * Builds a gallery tile from an XML description and shows its image with a title underneath,
 * raising Click when it is activated by mouse or by Return. The constructor reads the Image,
 * Title, Reference and Category child elements. A tile whose category is pro is disabled at
 * construction unless SolbeRia.Keyboard.F5 is true at that moment. While the tile is disabled,
 * every input handler does nothing, and OnRender draws a dimmed image with a key mark and a
 * localized edition label instead of a button frame. The image is fetched through the shared image
 * cache on each paint.
 */
using System;
using System.Linq;

namespace QuataRex.Controls
{
    public class DemoButton : SolbeRia.HCControl
    {

        #region Events

        public event SolbeRia.VObject Click;

        #endregion

        #region Property fields

        private bool MyPressed;
        private bool MyOver;
        private bool MyPro;
        private string MyImage;
        private string MyTitle;
        private string MyReference;

        #endregion

        #region Constructor

        public DemoButton(SolbeRia.Xml.XmlNode N)
        {
            // Children with other names are ignored, a repeated element overwrites the earlier
            // one, and a missing element leaves its field null.
            for (SolbeRia.Xml.XmlNode NN = N.FirstChild; NN != null; NN = NN.NextSibling)
            {
                switch (NN.Name)
                {
                    case "Image":
                        this.MyImage = NN.InnerText;
                        break;
                    case "Title":
                        this.MyTitle = NN.InnerText;
                        break;
                    case "Reference":
                        this.MyReference = NN.InnerText;
                        break;
                    case "Category":
                        // The category match ignores surrounding spaces and letter case, so " PRO
                        // " also marks the tile as pro.
                        if(NN.InnerText.Trim().ToLower() == "pro")
                        {
                            this.MyPro = true;
                        }
                        break;
                }
            }
            // A disabled tile is also made unselectable and gets the busy cursor instead of the
            // hand.
            if (Pro && !SolbeRia.Keyboard.F5)
            {
                this.Enabled = false;
                this.Selectable = false;
                this.Cursor = SolbeRia.HCCursor.Busy;
            }
            else
            {
                this.Selectable = true;
                this.Cursor = SolbeRia.HCCursor.Hand;
            }
            IsSolid = true;
        }

        #endregion

        #region Property handlers

        /// <summary>
        /// Pro has no setter; it is fixed by the Category element read in the constructor.
        /// </summary>
        public bool Pro
        {
            get
            {
                return MyPro;
            }
        }

        public string Image
        {
            get
            {
                return MyImage;
            }
        }

        public string Title
        {
            get
            {
                return MyTitle;
            }
        }

        public string Reference
        {
            get
            {
                return MyReference;
            }
        }

        #endregion

        #region Handlers

        protected override void OnGotFocus()
        {
            if (Enabled)
            {
                Invalidate();
            }
        }

        protected override void OnLostFocus()
        {
            if (Enabled)
            {
                Invalidate();
            }
        }

        public override void OnMouseEnter()
        {
            if (Enabled)
            {
                MyOver = true;
                Invalidate();
            }
        }

        public override void OnMouseLeave()
        {
            if (Enabled)
            {
                MyOver = false;
                Invalidate();
            }
        }

        public override void OnMouseDown(SolbeRia.HCMouseEvent e)
        {
            if (Enabled)
            {
                Pressed = true;
                Invalidate();
            }
        }

        public override void OnMouseUp(SolbeRia.HCMouseEvent e)
        {
            if (Enabled)
            {
                Pressed = false;
                Invalidate();
                // Click fires only if the release point is still inside the control, so pressing
                // and then dragging off cancels the click.
                if (new SolbeRia.Art.HCRectangle(0, 0, Width, Height).Contains(e.Location) && Click != null)
                {
                    Click(this);
                }
            }
        }

        private bool Pressed
        {
            get
            {
                return MyPressed;
            }
            set
            {
                MyPressed = value;
            }
        }

        public override void OnKeyDown(SolbeRia.HCKeyEvent e)
        {
            if (Enabled)
            {
                if (e.Key.IsReturn)
                {
                    Pressed = true;
                    Invalidate();

                }

            }
            base.OnKeyDown(e);
        }

        public override void OnKeyUp(SolbeRia.HCKeyEvent e)
        {
            if (Enabled)
            {
                // Keyboard activation fires Click on key release with no position check; OnKeyDown
                // only sets Pressed.
                if (e.Key.IsReturn)
                {
                    Pressed = false;
                    if (Click != null)
                    {
                        Click(this);
                    }
                    Invalidate();
                }
            }
        }

        public override void OnRender(SolbeRia.HCEvent e)
        {
            // The whole area is cleared first, so a disabled tile, which gets no button frame,
            // still has a plain background.
            SolbeRia.Art.HCRectangle R0 = new SolbeRia.Art.HCRectangle(0, 0, Width, Height);
            e.Graphics.FillFlatRectangle(SolbeRia.Art.ArtColors.WindowBrush, R0);

            // R is the content area, inset by 2 pixels and by the shadow offset, so the image and
            // text stay inside the button frame drawn on R0.
            SolbeRia.Art.HCRectangleD R = new SolbeRia.Art.HCRectangleD(2, 2, Width - 4 - SolbeRia.Art.ArtTools.ShadowOffset, Height - 4 - SolbeRia.Art.ArtTools.ShadowOffset);

            if (Enabled)
            {
                if (Pressed)
                {
                    SolbeRia.Art.ArtTools.DrawButton(e.Graphics, R0, SolbeRia.PushButtonState.Pressed);
                }
                else if (Focused)
                {
                    SolbeRia.Art.ArtTools.DrawButton(e.Graphics, R0, SolbeRia.PushButtonState.Focussed);
                }
                else if (MyOver)
                {
                    SolbeRia.Art.ArtTools.DrawButton(e.Graphics, R0, SolbeRia.PushButtonState.Over);
                }
                else
                {
                    e.Graphics.FillFlatRectangle(SolbeRia.Art.ArtColors.WindowBrush, R0);
                }
            }
            // The content is split 75/25: R2 holds the image in the top three quarters and R1 the
            // title in the bottom quarter. For R.Height 100 at top 2, R2 spans 2 to 77, and R1
            // starts at 77 with height 25.
            SolbeRia.Art.HCRectangle R1 = new SolbeRia.Art.HCRectangle((int)R.Left, (int)R.Top + (int)(R.Height * 0.75), (int)R.Width, (int)(R.Height * 0.25));
            SolbeRia.Art.HCRectangle R2 = new SolbeRia.Art.HCRectangle((int)R.Left, (int)R.Top, (int)R.Width, (int)(R.Height * 0.75));

            if (!String.IsNullOrEmpty(Image))
            {
                // The image is requested on every paint through the file cache; a null result
                // skips the image, while the title is still drawn.
                SolbeRia.HCImage I = GetDemoImage("http://www.demo-gallery.example/Image.aspx?Zoom=150px&Quality=80&Url=" + SolbeRia.Tools.UrlEncode("Content\\Files\\" + Image));
                if(I != null)
                {
                    // A disabled tile, as a pro tile is made in the constructor, shows the image
                    // faded at 0.3, with a key mark in a 20-pixel square at the top left and the
                    // ProfessionalEdition text beside it.
                    if (!Enabled)
                    {
                        SolbeRia.Art.ArtTools.DrawImageCentredDisabled(e.Graphics, I, R2, 0.3f);
                        SolbeRia.Art.ArtTools.DrawAddition(e.Graphics, SolbeRia.Art.Additions.Key, new SolbeRia.Art.HCRectangle(R2.Left + 2, R2.Top + 2, 20, 20));
                        SolbeRia.Art.ArtTools.DrawTextInCenterLeft(e.Graphics, SolbeRia.Languages.Lang.Get("ProfessionalEdition"), SolbeRia.Art.ArtTools.TextHeight * 0.75, SolbeRia.Art.ArtColors.TextBrush, new SolbeRia.Art.HCRectangle(R2.Left + 24, R2.Top + 2, R2.Width - 26, 20));
                    }
                    else
                    {
                        SolbeRia.Art.ArtTools.DrawImageInCentre(e.Graphics, I, R2);
                    }
                }
            }
            if (!String.IsNullOrEmpty(Title))
            {
                SolbeRia.Art.ArtTools.DrawTextInCenter(e.Graphics, Title, SolbeRia.Art.ArtTools.TextHeight, SolbeRia.Art.ArtColors.GetTextBrush((MyOver || Focused), Pressed, !Enabled), R1);
            }
        }

        #endregion

        #region Functions

        private static SolbeRia.HCImage GetDemoImage(string DemoImage)
        {
            return SolbeRia.Art.ImageCache.GetImage(DemoImage, SolbeRia.Art.CacheTypes.FileCache);
        }

        #endregion

    }
}
