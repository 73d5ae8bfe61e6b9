/*
 * Draws a focusable button with an icon and a localized caption beside it, and raises Click when a
 * mouse press is released inside it or Return is released while it has focus. The mouse and key
 * handlers only update the hover and pressed flags and repaint. OnRender then picks the button
 * look from those flags and focus. GetHeight reports the height the caption needs when wrapped to
 * the same width OnRender draws it in.
 */
namespace JalveVel.Controls {
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;
    using System;

    public class StartButton : HCControl {
        public string Id;
        private LangText MyTitle;
        private bool MyBold;
        private bool MyOver;
        private bool MyPressed;
        private Icons MyImage;

        public event VObject Click;

        public StartButton(Icons NewImage, LangText NewTitle) {
            base.Selectable = true;
            base.Cursor = HCCursor.Pointer;
            this.MyImage = NewImage;
            this.MyTitle = NewTitle;
            base.IsSolid = true;
        }

        public bool Bold {
            get {
                return this.MyBold;
            }
            set {
                this.MyBold = value;
            }
        }

        private bool Pressed {
            get {
                return this.MyPressed;
            }
            set {
                this.MyPressed = value;
            }
        }

        public Icons Image {
            get {
                return this.MyImage;
            }
        }

        public LangText Title {
            get {
                return this.MyTitle;
            }
        }

        protected override void OnGotFocus() {
            base.Invalidate();
        }

        protected override void OnLostFocus() {
            base.Invalidate();
        }

        public override void OnMouseDown(HCMouseEvent e) {
            this.Pressed = true;
            base.Invalidate();
        }

        public override void OnMouseEnter() {
            this.MyOver = true;
            base.Invalidate();
        }

        public override void OnMouseLeave() {
            this.MyOver = false;
            base.Invalidate();
        }

        public override void OnMouseUp(HCMouseEvent e) {
            this.Pressed = false;
            base.Invalidate();
            // A release outside the bounds clears the pressed look but raises nothing.
            if ((new HCRectangle(0, 0, base.Width, base.Height).Contains(e.Location) && (this.Click != null))) {
                this.Click(this);
            }
        }

        public override void OnKeyDown(HCKeyEvent e) {
            if (e.Key.IsReturn) {
                this.Pressed = true;
                base.Invalidate();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Raises Click without a bounds check and, unlike OnKeyDown, does not pass the key to the
        /// base class.
        /// </summary>
        public override void OnKeyUp(HCKeyEvent e) {
            if (e.Key.IsReturn) {
                this.Pressed = false;
                if (this.Click != null) {
                    this.Click(this);
                }
                base.Invalidate();
            }
        }

        public override void OnRender(HCEvent e) {
            HCRectangle Rect = new HCRectangle(0, 0, base.Width, base.Height);
            HCRectangle RImage = new HCRectangle(2, 2, ArtTools.NestItemHeight - 4, ArtTools.NestItemHeight - 4);
            // The icon square is one item height with a 2 pixel margin on each side, and the
            // caption starts to its right, 20% of an item height down. Example: an item height of
            // 30 gives a 26x26 icon at (2,2) and the caption at x 32, y 6.
            HCRectangle RTitle = new HCRectangle(2 + ArtTools.NestItemHeight, (int)Math.Round((double)(ArtTools.NestItemHeight * 0.2)), base.Width - ArtTools.NestItemHeight - 4, base.Height - 4);
            if (base.Enabled) {
                if (this.Pressed) {
                    ArtTools.DrawButton(e.Graphics, Rect, PushButtonState.Pressed);
                }
                else if (base.Focused) {
                    ArtTools.DrawButton(e.Graphics, Rect, PushButtonState.Focused);
                }
                else if (this.MyOver) {
                    ArtTools.DrawButton(e.Graphics, Rect, PushButtonState.Normal);
                }
                else {
                    e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, Rect);
                }
            }
            HAligns Align=HAligns.Left;
            bool Flip = CyratroSettings.LanguageRTL;
            if (Flip) {
                RTitle.X = 2;
                RImage.X = (base.Width - 2) - RImage.Width;
                Align = HAligns.Right;
            }
            // Icons.Custom draws no icon and leaves the square empty.
            if (this.MyImage != Icons.Custom) {
                ((IDrawable)IconHelper.Get(this.Image)).Draw(e.Graphics, RImage, ArtColors.DrawStyle((this.MyOver || base.Focused || this.Pressed)));
            }
            ArtTools.RenderText(e.Graphics, this.Title, ArtTools.GetFont(ArtTools.TextHeight), ArtColors.GetTextBrush((this.MyOver || base.Focused),this.Pressed,false), RTitle.Left, RTitle.Top, RTitle.Width, Align, true, Flip);
        }

        public int GetHeight(HCGraphics Canvas, int NewWidth) {
            // The wrap width matches RTitle's width in OnRender, so change both together. Example:
            // an item height of 30 and a caption measuring 18 gives 22, which is raised to the
            // minimum of 30.
            int h = (int)ArtTools.MeasureRenderText(Canvas, this.Title, ArtTools.GetFont(ArtTools.TextHeight), NewWidth - ArtTools.NestItemHeight - 4).Height + 4;
            if (h < ArtTools.NestItemHeight) {
                h = ArtTools.NestItemHeight;
            }
            return h;
        }
    }
}
