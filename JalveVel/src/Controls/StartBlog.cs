/*
 * Builds a clickable start-page entry from one feed item node and draws it as a card: a thumbnail
 * on one side, then a bold title, a faded date and a description with its markup stripped. The
 * constructor reads every field once from the node's children. After that, the mouse and
 * Return-key handlers only change the hover and pressed flags and repaint. A completed click
 * either raises OnClickReference with the entry's reference or opens its link. A version read from
 * the reference decides whether the reference is kept and whether OnRender draws an update banner
 * over the thumbnail.
 */
namespace JalveVel.Controls {
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;
    using SolbeRia.Xml;
    using System;

    public class StartBlog : HCControl {
        public string Id;
        private string MyDescription;
        /// <summary>
        /// Stays at the DateTime default when pubDate is absent or cannot be parsed; OnRender
        /// blanks dates whose year is below its threshold, and that default falls below it.
        /// </summary>
        private System.DateTime MyDate;
        private bool MyOver;
        private bool MyPressed;
        private string MyReference;
        /// <summary>
        /// Minimum program version the entry needs, starting at 1.0. A reference node can raise it,
        /// and when it exceeds Tools.Version, OnRender draws the update banner.
        /// </summary>
        private System.Version MyVersion = new System.Version(1, 0);
        private string MyImage;
        private string MyLink;
        private string MyTitle;

        /// <summary>
        /// Raised with MyReference when the entry has a reference and someone listens; otherwise a
        /// click opens MyLink, if the item has one, in the browser.
        /// </summary>
        public event VObjectString OnClickReference;

        /// <summary>
        /// Marks the control as selectable, solid and with a pointer cursor before parsing the
        /// item.
        /// </summary>
        public StartBlog(XmlNode Item) {
            base.Selectable = true;
            base.Cursor = HCCursor.Pointer;
            base.IsSolid = true;
            // Walks the direct children in document order. A later node with the same name
            // overwrites what an earlier one set, and unknown names are ignored.
            for (XmlNode Node = Item.FirstChild; Node != null; Node = Node.NextSibling) {
                switch (Node.Name) {
                    case "pubDate":
                        // A date that fails to parse is dropped silently, which leaves MyDate at
                        // its default so the date row renders empty.
                        try {
                            this.MyDate = System.DateTime.Parse(Node.InnerText);
                        }
                        catch {
                        }
                        break;

                    case "link":
                        // The suffix is appended as written; the result becomes a Uri only when
                        // the entry is clicked.
                        this.MyLink = Node.InnerText + "&Ref=Start";
                        break;

                    case "reference":
                        // There are three reference forms: 'version:' plus a version only sets
                        // MyVersion; 'help:' text with a comma splits into a reference and a
                        // required version; anything else is kept whole, trimmed, as the
                        // reference.
                        if (!Node.InnerText.StartsWith("version:")) {
                            if (Node.InnerText.StartsWith("help:")) {
                                int Pos = Node.InnerText.IndexOf(',');
                                if (Pos > -1) {
                                    // The text after the first comma is the required version.
                                    // Example: 'help:topic, 2.5' with Tools.Version 2.0 sets
                                    // MyVersion to 2.5 and keeps no reference, so a click falls
                                    // back to the link and the banner shows; with Tools.Version
                                    // 3.0 the reference becomes 'help:topic'.
                                    this.MyVersion = ReadVersion(Node.InnerText.Substring(Pos + 1), this.MyVersion);
                                    if (this.MyVersion <= Tools.Version) {
                                        this.MyReference = Node.InnerText.Substring(0, Pos).Trim();
                                    }
                                }
                                else {
                                    this.MyReference = Node.InnerText.Trim();
                                }
                            }
                            else {
                                this.MyReference = Node.InnerText.Trim();
                            }
                            break;
                        }
                        // Substring(8) skips exactly the 'version:' prefix; text that cannot be
                        // read leaves the previous version in place.
                        this.MyVersion = ReadVersion(Node.InnerText.Substring(8), this.MyVersion);
                        break;

                    case "title":
                        this.MyTitle = Node.InnerText;
                        break;

                    case "description":
                        // Markup is stripped first, then the ends are trimmed and '&quot;' is
                        // turned into a quote; other entities stay as written.
                        this.MyDescription = ParseHTMLText(Node.InnerText).Trim().Replace("&quot;", "\"");
                        break;

                    case "media:thumbnail":
                        // MyImage is set only when the thumbnail node has a url entry; otherwise
                        // it stays null and OnRender draws an empty outlined box.
                        if (Node["url"] != null) {
                            this.MyImage = Node["url"].Value;
                        }
                        break;
                }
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

        public string Reference {
            get {
                return this.MyReference;
            }
        }

        public string Image {
            get {
                return this.MyImage;
            }
        }

        public string Title {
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

        /// <summary>
        /// OnMouseUp clears Pressed wherever the release happens, so the pressed look ends on any
        /// release.
        /// </summary>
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
            // Only a release inside the control's own bounds counts as a click, so dragging off
            // before releasing cancels the action.
            if (new HCRectangle(0, 0, base.Width, base.Height).Contains(e.Location)) {
                // The reference is used only when a listener is attached. Otherwise the link opens
                // in the browser if there is one, and if neither applies nothing opens.
                if ((!string.IsNullOrEmpty(this.MyReference) && (this.OnClickReference != null))) {
                    this.OnClickReference(this, this.MyReference);
                }
                else if (this.MyLink != null) {
                    Tools.OpenWebBrowser(new System.Uri(this.MyLink));
                }
                // Tracking runs for every completed click, even when nothing opened; a null
                // reference adds nothing after the comma.
                Tools.Track(Tools.PlatformCode + "StartBlog," + this.MyReference);
            }
        }

        /// <summary>
        /// Pressing Return only shows the pressed state, and the action happens on key up; all keys
        /// still reach the base handler.
        /// </summary>
        public override void OnKeyDown(HCKeyEvent e) {
            if (e.Key.IsReturn) {
                this.Pressed = true;
                base.Invalidate();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Follows the same click path as mouse up but has no bounds check, and unlike OnKeyDown it
        /// does not pass key ups on to the base class.
        /// </summary>
        public override void OnKeyUp(HCKeyEvent e) {
            if (e.Key.IsReturn) {
                this.Pressed = false;
                if ((!string.IsNullOrEmpty(this.MyReference) && (this.OnClickReference != null))) {
                    this.OnClickReference(this, this.MyReference);
                }
                else if (this.MyLink != null) {
                    Tools.OpenWebBrowser(new System.Uri(this.MyLink));
                }
                Tools.Track(Tools.PlatformCode + "StartBlog," + this.MyReference);
                base.Invalidate();
            }
        }

        public override void OnRender(HCEvent e) {
            HCRectangle Rect = new HCRectangle(0, 0, base.Width, base.Height);
            // The thumbnail area is 1.5 times the control height wide. Example: height 80 gives an
            // ImageWidth of 120, RImage at (2,2) sized 116x76, and text starting at x 122 with a
            // width of Width minus 124.
            int ImageWidth = (int)(base.Height * 1.5);
            HCRectangle RImage = new HCRectangle(2, 2, ImageWidth - 4, base.Height - 4);
            HCRectangle RTitle = new HCRectangle(2 + ImageWidth, 2, base.Width - ImageWidth - 4, ArtTools.NestItemHeight - 4);
            HCRectangle RDate = new HCRectangle(2 + ImageWidth, ArtTools.NestItemHeight + 2, base.Width - ImageWidth - 4, ArtTools.NestItemHeight - 4);
            HCRectangle RText = new HCRectangle(2 + ImageWidth, ArtTools.NestItemHeight + ArtTools.NestItemHeight + 2, base.Width - ImageWidth - 4, base.Height - ArtTools.NestItemHeight - ArtTools.NestItemHeight - 4);
            // Background priority is pressed, then focused, then hover, then a flat window fill; a
            // disabled control gets no background.
            if (base.Enabled) {
                if (this.Pressed) {
                    ArtTools.DrawRecButton(e.Graphics, Rect, PushButtonState.Pressed);
                }
                else if (base.Focused) {
                    ArtTools.DrawRecButton(e.Graphics, Rect, PushButtonState.Focused);
                }
                else if (this.MyOver) {
                    ArtTools.DrawRecButton(e.Graphics, Rect, PushButtonState.Normal);
                }
                else {
                    e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, Rect);
                }
            }
            HCSizeD TitleSize = e.Graphics.MeasureString(this.Title, ArtTools.GetFontBold(ArtTools.TextHeight), RTitle.Width, ArtTools.SFormat);
            // The date row is moved to sit under the measured, possibly wrapped, title plus half a
            // text height. The description then fills from there to 2 pixels above the bottom, so
            // the fixed row positions set above are only starting values.
            RDate.Y = RTitle.Top + ((int)(TitleSize.Height + (ArtTools.TextHeight * 0.5)));
            RText.Y = RDate.Bottom;
            RText.Height = (base.Height - 2) - RText.Y;
            string DateString = ToReadableDate(this.MyDate);
            // Years below the threshold, including the default year left by a missing or bad
            // pubDate, show no date.
            if (this.MyDate.Year < 0x7d0) {
                DateString = "";
            }
            HCSizeD DateSize = e.Graphics.MeasureString(DateString, ArtTools.GetFont(ArtTools.TextHeight), RTitle.Width, ArtTools.SFormat);
            // Uses the title text colour at alpha 180 so the date looks faded; the brush is
            // created on each render and disposed after drawing.
            HCBrush DateBrush = new HCBrush(new HCColor(180, ArtColors.GetTextBrush((this.MyOver || base.Focused),this.Pressed,!base.Enabled).Color));
            HAligns Align=HAligns.Left;
            bool Flip = CyratroSettings.LanguageRTL;
            // Right-to-left languages mirror the layout: the image moves to the right edge and
            // every text area starts at x 2, keeping its width so it ends before the image.
            if (Flip) {
                Align = HAligns.Right;
                RImage.X = base.Width - RImage.Width - 2;
                RTitle.X = 2;
                RText.X = 2;
                RDate.X = 2;
            }
            // When the title, a 10 pixel gap and the date fit on one line, the date shares the
            // title row. Example: a row 300 wide with a title of 200 and a date of 80 gives 290 <
            // 300, so one row.
            if ((TitleSize.Width + 10.0) + DateSize.Width < RTitle.Width) {
                ArtTools.RenderText(e.Graphics, this.Title, ArtTools.GetFontBold(ArtTools.TextHeight), ArtColors.GetTextBrush((this.MyOver || base.Focused),this.Pressed,!base.Enabled), RTitle.Left, RTitle.Top, RTitle.Width, Align, true, Flip);
                if (Flip) {
                    // In right-to-left layout the date sits to the left of the right-aligned
                    // title, in a box just wider than the measured date.
                    ArtTools.RenderText(e.Graphics, DateString, ArtTools.GetFont(ArtTools.TextHeight), DateBrush, (RTitle.Right - ((int)TitleSize.Width)) - 10 - ((int)DateSize.Width), RTitle.Top, ((int)DateSize.Width) + 2, Align, true, Flip);
                }
                else {
                    ArtTools.RenderText(e.Graphics, DateString, ArtTools.GetFont(ArtTools.TextHeight), DateBrush, (RTitle.Left + ((int)TitleSize.Width)) + 10, RTitle.Top, RTitle.Width, Align, true, Flip);
                }
                e.Graphics.SaveState();
                // Because the date row is unused, the description and its clip both move up by one
                // item height into that row. Restoring the state stops the clip from affecting the
                // thumbnail drawn afterwards.
                e.Graphics.ClipRectangle(new HCRectangle(RText.Left, RText.Top - ArtTools.NestItemHeight, RText.Width, RText.Height + ArtTools.NestItemHeight), GraphicsClipTypes.Intersect);
                ArtTools.RenderText(e.Graphics, this.MyDescription, ArtTools.GetFont(ArtTools.TextHeight), ArtColors.GetTextBrush((this.MyOver || base.Focused) ,this.Pressed,!base.Enabled), RText.Left, RText.Top - ArtTools.NestItemHeight, RText.Width, Align, true, Flip);
                e.Graphics.RestoreState();
            }
            else {
                ArtTools.RenderText(e.Graphics, this.Title, ArtTools.GetFontBold(ArtTools.TextHeight), ArtColors.GetTextBrush((this.MyOver || base.Focused),this.Pressed,!base.Enabled), RTitle.Left, RTitle.Top, RTitle.Width, Align, true, Flip);
                ArtTools.RenderText(e.Graphics, DateString, ArtTools.GetFont(ArtTools.TextHeight), DateBrush, RDate.Left, RDate.Top, RDate.Width, Align, true, Flip);
                e.Graphics.SaveState();
                e.Graphics.ClipRectangle(RText, GraphicsClipTypes.Intersect);
                ArtTools.RenderText(e.Graphics, this.MyDescription, ArtTools.GetFont(ArtTools.TextHeight), ArtColors.GetTextBrush((this.MyOver || base.Focused),this.Pressed,!base.Enabled), RText.Left, RText.Top, RText.Width, Align, true, Flip);
                e.Graphics.RestoreState();
            }
            DateBrush.Dispose();
            // Skips the thumbnail when the current repaint region does not touch it.
            if (e.Graphics.ClipBounds.IntersectsWith(RImage)) {
                if (!string.IsNullOrEmpty(this.Image)) {
                    // A cache miss falls back to an outlined empty box, the same as having no
                    // image URL.
                    HCImage I = GetRSSImage(this.Image);
                    if (I != null) {
                        ArtTools.DrawImageInCentre(e.Graphics, I, RImage);
                    }
                    else {
                        e.Graphics.DrawRectangle(ArtColors.ControlPen, RImage);
                    }
                }
                else {
                    e.Graphics.DrawRectangle(ArtColors.ControlPen, RImage);
                }
            }
            // When the entry needs a newer program, a purple strip one item height tall is drawn
            // along the bottom of the image. The refresh symbol goes in a square at its left, and
            // the localized text is centred in the rest at three quarters of the strip height.
            if (this.MyVersion > Tools.Version) {
                HCRectangle NewUpRect = new HCRectangle(RImage.Left, RImage.Bottom - ArtTools.NestItemHeight, RImage.Width, ArtTools.NestItemHeight);
                e.Graphics.FillRectangle(IconColors.PurpleBrush, NewUpRect);
                ArtTools.DrawBoldTextInCenter(e.Graphics, Lang.Get("UpdateRequired"), ArtTools.NestItemHeight * 0.75f, HCBrush.White, new HCRectangle(NewUpRect.Left + NewUpRect.Height, NewUpRect.Top, NewUpRect.Width - NewUpRect.Height, NewUpRect.Height));
                SymbolHelper.Get(Symbols.Refresh).Draw(e.Graphics, HCBrush.White, new HCRectangle(NewUpRect.Left, NewUpRect.Top, NewUpRect.Height, NewUpRect.Height));
            }
        }

        /// <summary>
        /// Reads a feed version such as "2.5". A single number such as "3" is read as 3.0, and
        /// text that is no version is ignored, leaving Default.
        /// </summary>
        private static System.Version ReadVersion(string Text, System.Version Default) {
            System.Version Result;
            Text = Text.Trim();
            // System.Version.TryParse rejects a lone major number, which is why '.0' is appended
            // when the text has no dot.
            if (System.Version.TryParse(Text.IndexOf('.') == -1 ? Text + ".0" : Text, out Result)) {
                return Result;
            }
            return Default;
        }

        private static HCImage GetRSSImage(string DemoImage) {
            // The tracking parameter is removed before the lookup, so URLs that differ only by it
            // share one cache entry; the lookup may return null, which OnRender handles.
            DemoImage = DemoImage.Replace("Track=true&", "");
            return ImageCache.GetImage(DemoImage, CacheTypes.AppThumb);
        }

        private string ToReadableDate(System.DateTime DT) {
            // The date is converted to local time before the day is taken, so the shown day can
            // differ from the feed's day near midnight. Example: day 5 in March gives '5 '
            // followed by the localized March name, a space and the year.
            DT = DT.ToLocalTime();
            return (DT.Day + " " + ToReadableMonth(DT));
        }

        public static string ToReadableMonth(System.DateTime DT) {
            string Month = "";
            // DateTime months run from 1 to 12, so one case always matches; the name comes from
            // the language table and is followed by a space and the year.
            switch (DT.Month) {
                case 1:
                    Month = Month + Lang.Get("January");
                    break;

                case 2:
                    Month = Month + Lang.Get("February");
                    break;

                case 3:
                    Month = Month + Lang.Get("March");
                    break;

                case 4:
                    Month = Month + Lang.Get("April");
                    break;

                case 5:
                    Month = Month + Lang.Get("May");
                    break;

                case 6:
                    Month = Month + Lang.Get("June");
                    break;

                case 7:
                    Month = Month + Lang.Get("July");
                    break;

                case 8:
                    Month = Month + Lang.Get("August");
                    break;

                case 9:
                    Month = Month + Lang.Get("September");
                    break;

                case 10:
                    Month = Month + Lang.Get("October");
                    break;

                case 11:
                    Month = Month + Lang.Get("November");
                    break;

                case 12:
                    Month = Month + Lang.Get("December");
                    break;
            }
            return (Month + " " + DT.Year);
        }

        /// <summary>
        /// Minimal tag stripper. It drops tabs and line breaks, turns br tags into line breaks, and
        /// replaces a tags with their href target. Text inside tags, or inside quotes within a tag or
        /// after a script tag, is skipped.
        /// </summary>
        public static string ParseHTMLText(string HTML) {
            HCStringBuilder Text = new HCStringBuilder();
            HCStringBuilder Tag = new HCStringBuilder();
            HCStringBuilder TagName = new HCStringBuilder();
            if (HTML != null) {
                // Start means inside a tag; Quote and DQuote mean inside single or double quotes;
                // EName means still reading the tag name. EName2 is the lowercased name of the
                // last closed tag, and it keeps steering how the following text is handled until
                // the next tag closes.
                bool Start = false;
                bool Quote = false;
                bool DQuote = false;
                bool EName = false;
                string EName2 = null;
                int EndPos = 0;
                int NextPos = 0;
                for (int Pos = 0; Pos < HTML.Length; Pos++) {
                    char Char = HTML[Pos];
                    switch (Char) {
                        // Tabs and line breaks are dropped everywhere, inside tags too, so line
                        // breaks in the output come only from br tags.
                        case '\t':
                            break;

                        case '\n':
                            break;

                        case '\r':
                            break;

                        case '<':
                            // A '<' met inside a tag or inside quotes neither opens a tag nor
                            // becomes text; it is dropped.
                            if (!Start && (!Quote && !DQuote)) {
                                Start = true;
                                EName = true;
                            }
                            break;

                        case '>':
                            // A '>' inside quotes does not end the tag.
                            if (Start && (!Quote && !DQuote)) {
                                Start = false;
                                EName = false;
                                EName2 = TagName.ToString().ToLower();
                                if (EName2 == "br") {
                                    Text.Append("\r\n");
                                }
                                else if (EName2 == "a") {
                                    EndPos = Tag.ToString().IndexOf("href=");
                                    if (EndPos > -1) {
                                        NextPos = Tag.ToString().IndexOf(" ", EndPos + 5);
                                        if (NextPos == -1) {
                                            NextPos = Tag.ToString().Length;
                                        }
                                        string TheLink = Tag.ToString().Substring(EndPos + 5, NextPos - (EndPos + 5)).Replace("&amp;", "&").Replace("http://", "").Replace("https://", "");
                                        if (TheLink.EndsWith("/")) {
                                            TheLink = TheLink.Substring(0, TheLink.Length - 1);
                                        }
                                        // Links containing either of the two listed host names are
                                        // left out; every other link is written where the anchor
                                        // stood.
                                        if (((TheLink.IndexOf("cyratro.com") == -1) && (TheLink.IndexOf("makersite.example") == -1))) {
                                            Text.Append(TheLink);
                                        }
                                    }
                                }
                                // Clearing both builders keeps one tag's name and attributes from
                                // running into the next tag.
                                Tag.Length = 0;
                                TagName.Length = 0;
                            }
                            break;

                        case '"':
                            // Double quotes toggle quoting only inside a tag or after a script
                            // tag; elsewhere they are text, dropped only after an opening a tag.
                            if (Start || (EName2 == "script")) {
                                if (!Quote) {
                                    DQuote = !DQuote;
                                }
                            }
                            else if (EName2 != "a") {
                                Text.Append(Char);
                            }
                            break;

                        // Outside script content, a single quote is plain text when it is outside
                        // tags and double quotes, and unlike other characters it is kept even
                        // after an opening a tag.
                        case '\'':
                            if (EName2 == "script") {
                                if (!DQuote) {
                                    Quote = !Quote;
                                }
                            }
                            else if (!Start && !Quote && !DQuote) {
                                Text.Append(Char);
                            }
                            break;

                        // Outside tags and quotes, characters are text unless the last closed tag
                        // was an opening a tag, so anchor text is replaced by its href. Characters
                        // inside quotes outside a tag are dropped.
                        default:
                            if ((!Start && !Quote) && !DQuote) {
                                if (EName2 != "a") {
                                    Text.Append(Char);
                                }
                            }
                            else {
                                // Right after '<', letters, digits and '/' form the tag name. The
                                // first other character ends the name and is itself dropped, and
                                // later characters go into Tag.
                                if (Start && EName) {
                                    if (char.IsLetterOrDigit(Char) || (Char == '/')) {
                                        TagName.Append(Char);
                                        break;
                                    }
                                    EName = false;
                                    break;
                                }
                                if (Start) {
                                    Tag.Append(Char);
                                }
                            }
                            break;
                    }
                }
            }
            return Text.ToString();
        }
    }
}
