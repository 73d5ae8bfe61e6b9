/*
 * Hyperlink-style label that draws its language-aware text left-aligned, underlines it while the
 * pointer is over it, and opens Url in a web browser on mouse release. It subscribes to the global
 * language-change event so it can refresh the text and repaint.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls {
    public class LinkButton : HCControl {
        public LinkButton() : base() {
            Selectable = false;
            Cursor = HCCursor.Hand;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
        }

        public override void OnMouseEnter() {
            MyOver = true;
            Invalidate();
        }

        public override void OnMouseLeave() {
            MyOver = false;
            Invalidate();
        }

        /// <summary>
        /// Refreshes MyText in place so the new language appears on the next paint.
        /// </summary>
        private void CyratroSettings_OnLanguageChanged() {
            MyText.Refresh();
            Invalidate();
        }

        private Boolean MyPressed;
        private Boolean MyOver;
        private String MyTextValue;
        private LangText MyText;
        private LangText MyHelp;
        private string MyUrl;

        public string Url {
            get { return this.MyUrl; }
            set { this.MyUrl = value; }
        }

        public LangText Help {
            get { return this.MyHelp; }
            set {
                if (value != this.MyHelp) {
                    this.MyHelp = value;
                    // A tooltip is created only for a non-empty help text.
                    if (this.MyHelp.IsEmpty == false) {
                        Tip = new HCTooltip(value);
                    }
                }
            }
        }

        public LangText Text {
            get {
                return MyText;
            }
            set {
                if ((string)value != this.MyTextValue) {
                    MyText = value;
                }
            }
        }

        public override void OnMouseDown(HCMouseEvent e) {
            Pressed = true;
            Invalidate();
        }

        /// <summary>
        /// Form rendering is suspended while the browser is launched and restored in the finally
        /// block, so it comes back even when Url cannot be parsed as a Uri or the launch throws.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e) {
            HCForm Form = Controls.HostForm;
            if (Form != null) {
                Form.Rendering = false;
            }
            Pressed = false;
            Invalidate();
            try {
                Tools.OpenWebBrowser(new Uri(Url));
            } finally {
                if (Form != null) {
                    Form.Rendering = true;
                }
            }
        }

        private Boolean Pressed {
            set {
                MyPressed = value;
            }
            get {
                return MyPressed;
            }
        }

        public override void OnRender(HCEvent e) {
            // Nothing is drawn without text. The pressed state only switches the brush, from
            // OverBrush to PressBrush.
            if (string.IsNullOrEmpty((string)Text) == false) {
                HCBrush TextBrush = ArtColors.OverBrush;
                if (Pressed) {
                    TextBrush = ArtColors.PressBrush;
                }
                ArtTools.DrawBoldTextInCenterLeft(e.Graphics, (string)Text, ArtTools.TextHeight, TextBrush, new HCRectangle(0, 0, Width, Height));
                if (MyOver) {
                    HCSize S = ArtTools.MeasureBoldTextBox(e.Graphics, (string)Text, ArtTools.TextHeight, 2000);
                    // The underline spans the measured text width, limited to 2000, and sits on
                    // the last pixel row of the vertically centred text. For example, Height 20
                    // and a text height of 14 give y = 3 + 14 - 1 = 16.
                    e.Graphics.FillFlatRectangle(TextBrush, 0, (Height - S.Height) / 2 + S.Height - 1, S.Width, 1);
                }
            }
        }
    }
}
