/*
 * Describes a text link library item: its text, URL, tooltip, click script, colours for normal,
 * hover and pressed states, web font, text scaling and CSS class. An instance is built from an XML
 * node, from its attributes plus inner text, or copied by Duplicate. ToXml writes back only
 * non-default attributes, then the font's own attributes and the XML-encoded text. While a movie
 * runs, GetContent/SetContent and GetFontSize/SetFontSize keep per-id overrides in a dictionary
 * that Reset clears, and they fall back to the stored text and font size. Render chooses its brush
 * from the mouse state, and RenderPreview draws a shortened sample with the script id beside it.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;
using QuataRex.Controls;
using SolbeRia.Languages;

namespace QuataRex.Animation
{
    [Editable(ReadOnly = true)]
    public class Link : ILibraryItem, IEditableObject, IPropertyPreview, IAnimatedObject
    {
        private string MyText;

        private string MyTooltip;
        /// <summary>
        /// These colour defaults are the values ToXml leaves out: blue for normal and hover, red
        /// for pressed.
        /// </summary>
        private HCColor MyColor = IconColors.Blue;
        private HCColor MyOverColor = IconColors.Blue;
        private HCColor MyPressColor = IconColors.Red;
        /// <summary>
        /// The XML constructor replaces this font with one built from the node.
        /// </summary>
        private WebFont MyFont = new WebFont("", FontBase.Link);

        private bool MyUseMouseOver;
        private bool MyDownload;
        private string MyFolder;
        private string MyURL;
        private string MyCSSClass;
        private Script MyOnClick;

        /// <summary>
        /// This dictionary holds runtime state per id, and callers passing null use the key "". The
        /// copy constructor does not copy it, so a duplicate starts with no overrides.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, HTMLStateDetails> MyIdDetails = new System.Collections.Generic.Dictionary<string, HTMLStateDetails>();

        private TextScaleTypes MyTextScale;
        public Link(string NewLink)
        {
            MyText = NewLink;
        }
        public Link(SolbeRia.Xml.XmlNode N)
        {
            // The text comes from the element body, which ToXml writes XML-encoded between the
            // tags.
            MyText = N.InnerText;

            if (N["folder"] != null)
            {
                MyFolder = N["folder"].Value;
            }

            if (N["url"] != null)
            {
                MyURL = N["url"].Value;
            }

            if (N["cssclass"] != null)
            {
                MyCSSClass = N["cssclass"].Value;
            }

            if (N["tooltip"] != null)
            {
                MyTooltip = N["tooltip"].Value;
            }
            if (N["color"] != null)
            {
                MyColor = Tools.ToColor(N["color"].Value, IconColors.Blue);
            }
            if (N["overcolor"] != null)
            {
                MyOverColor = Tools.ToColor(N["overcolor"].Value, IconColors.Blue);
            }
            if (N["presscolor"] != null)
            {
                MyPressColor = Tools.ToColor(N["presscolor"].Value, IconColors.Red);
            }

            // The font is always rebuilt from the node, whether or not any font attributes are
            // present.
            MyFont = new WebFont("", N, CustomValues.FontBase.Link);

            if (N["usemouseover"] != null)
            {
                // Convert.ToBoolean throws FormatException for text other than "true" or "false"
                // in any case.
                MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value);
            }
            if (N["download"] != null)
            {
                MyDownload = Convert.ToBoolean(N["download"].Value);
            }

            if (N["onclick"] != null)
            {
                MyOnClick = new Script(N["onclick"].Value);
            }
            if (N["textscale"] != null)
            {
                // An unparsable textscale value is ignored, so the field stays at its initial
                // value.
                try
                {
                    MyTextScale = (TextScaleTypes)Enum.Parse(typeof(TextScaleTypes), N["textscale"].Value);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Font is duplicated through Font.Duplicate, while the OnClick script is assigned as is,
        /// and fields are set directly so no change is reported.
        /// </summary>
        public Link(Link NewLink)
        {
            MyText = NewLink.Content;
            MyTooltip = NewLink.Tooltip;
            MyURL = NewLink.URL;
            MyCSSClass = NewLink.CSSClass;
            MyColor = NewLink.Color;
            MyPressColor = NewLink.PressColor;
            MyOverColor = NewLink.OverColor;
            MyFont = NewLink.Font.Duplicate();
            MyFolder = NewLink.Folder;
            MyOnClick = NewLink.OnClick;
            MyUseMouseOver = NewLink.UseMouseOver;
            MyDownload = NewLink.Download;
            MyTextScale = NewLink.TextScale;
        }
        public double GetEditorImageRatio()
        {
            // The editor image is drawn 2.6 times as wide as it is high.
            return 2.6d;
        }

        public bool HasScriptId => false;

        public bool HasVerticalText => true;

        public bool HasWebPage => false;

        public bool HasOuterBorder => false;

        public int RotateDivision(ISceneHolder Movie)
        {
            return 0;
        }

        public bool AllowInTimeline => true;

        public bool AllowReload => false;

        public bool AllowRename => true;

        public bool AllowSave => true;

        public bool AllowInMovie => true;

        public bool AllowConvertToImage => false;

        public bool ContainsImages => false;

        public bool ContainsImage(string Image)
        {
            return false;
        }

        public bool AllowFlip => false;

        public bool AllowSkew => false;

        public bool AllowEdit => false;

        public string Folder
        {
            get
            {
                return MyFolder;
            }
            set
            {
                MyFolder = value;
            }
        }

        /// <summary>
        /// A new link is 200 by 50 by default.
        /// </summary>
        public HCSize DefaultSize => new HCSize(200, 50);

        public LibraryItemTypes Type => LibraryItemTypes.Link;

        public ILibraryItem Duplicate()
        {
            return new Link(this);
        }

        /// <summary>
        /// Content and Value share MyText, and this setter notifies on every assignment.
        /// </summary>
        [Editable(MultiLine = true)]
        public string Content
        {
            get
            {
                return MyText;
            }
            set
            {
                MyText = value;
                GlobalChange.ChangeValue(this, "Content");
            }
        }

        [Editable(Help = "~URLLinkHelp")]
        public string URL
        {
            get
            {
                return MyURL;
            }
            set
            {
                MyURL = value;
                GlobalChange.ChangeValue(this, "URL");
            }
        }

        [Editable(Help = "~OnClickHelp")]
        public Script OnClick
        {
            get
            {
                return MyOnClick;
            }
            set
            {
                MyOnClick = value;
                GlobalChange.ChangeValue(this, "OnClick");
            }
        }

        [Editable(Help = "~UseMouseOverLinkHelp")]
        public bool UseMouseOver
        {
            get
            {
                return MyUseMouseOver;
            }
            set
            {
                if (MyUseMouseOver != value)
                {
                    MyUseMouseOver = value;
                    GlobalChange.ChangeValue(this, "UseMouseOver");
                }
            }
        }

        [Editable(Help = "~ColorHelp")]
        public HCColor Color
        {
            get
            {
                return MyColor;
            }
            set
            {
                if (MyColor != value)
                {
                    MyColor = value;
                    GlobalChange.ChangeValue(this, "Color");
                }
            }
        }

        [Editable(Help = "~PressColorHelp")]
        public HCColor PressColor
        {
            get
            {
                return MyPressColor;
            }
            set
            {
                if (MyPressColor != value)
                {
                    MyPressColor = value;
                    GlobalChange.ChangeValue(this, "PressColor");
                }
            }
        }

        /// <summary>
        /// OverColor can be edited only while UseMouseOver is set, and Render uses it only in that
        /// case.
        /// </summary>
        [Editable(Requires = new[] { "UseMouseOver" }, Help = "~OverColorHelp")]
        public HCColor OverColor
        {
            get
            {
                return MyOverColor;
            }
            set
            {
                if (MyOverColor != value)
                {
                    MyOverColor = value;
                    GlobalChange.ChangeValue(this, "OverColor");
                }
            }
        }

        [Editable(Help = "~WebFontHelp")]
        public WebFont Font
        {
            get
            {
                return MyFont;
            }
            set
            {
                // The check compares references, so assigning a different WebFont with identical
                // settings still notifies, while changing the current font object in place raises
                // no notification here.
                if (ReferenceEquals(MyFont, value) == false)
                {
                    MyFont = value;
                    GlobalChange.ChangeValue(this, "Font");
                }
            }
        }

        [Editable(Help = "~TextScaleHelp")]
        public TextScaleTypes TextScale
        {
            get
            {
                return MyTextScale;
            }
            set
            {
                if (MyTextScale != value)
                {
                    MyTextScale = value;
                    GlobalChange.ChangeValue(this, "TextScale");
                }
            }
        }

        /// <summary>
        /// Value exposes the same text as an object. Setting it to a non-string throws
        /// InvalidCastException, while null is accepted.
        /// </summary>
        public object Value
        {
            get
            {
                return MyText;
            }
            set
            {
                MyText = (string)value;
                GlobalChange.ChangeValue(this, "Value");
            }
        }

        [Editable(Help = "~TooltipHelp")]
        public string Tooltip
        {
            get
            {
                return MyTooltip;
            }
            set
            {
                MyTooltip = value;
                GlobalChange.ChangeValue(this, "Tooltip");
            }
        }

        [Editable(Help = "~DownloadLinkHelp")]
        public bool Download
        {
            get
            {
                return MyDownload;
            }
            set
            {
                if (MyDownload != value)
                {
                    MyDownload = value;
                    GlobalChange.ChangeValue(this, "Download");
                }
            }
        }

        /// <summary>
        /// IsPro returns Keyboard.F5, and the CSSClass property names it in its Requires list.
        /// </summary>
        public bool IsPro => Keyboard.F5;

        [Editable(Help = "~CSSClassHelp", Requires = new[] { "IsPro" })]
        public string CSSClass
        {
            get
            {
                return MyCSSClass;
            }
            set
            {
                MyCSSClass = value;
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }
        /// <summary>
        /// The link has no per-frame behaviour, so the movie speed is passed back unchanged.
        /// </summary>
        public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
        {
            return MovieSpeed;
        }
        /// <summary>
        /// Reset clears every per-id override, so GetContent and GetFontSize return the stored text
        /// and font size again.
        /// </summary>
        public void Reset()
        {
            MyIdDetails.Clear();
        }
        public void AddState(Sprite S)
        {
        }

        /// <summary>
        /// For example, after SetContent("a", "Hi"), GetContent("a") returns "Hi", while
        /// GetContent("b") or GetContent(null) returns MyText until those ids get their own entry.
        /// </summary>
        public string GetContent(string NewId)
        {
            if (NewId == null)
            {
                NewId = "";
            }

            if (MyIdDetails.ContainsKey(NewId))
            {
                return MyIdDetails[NewId].Content;
            }
            else
            {
                return MyText;
            }
        }
        public void SetContent(string NewId, string NewContent)
        {
            if (NewId == null)
            {
                NewId = "";
            }

            if (MyIdDetails.ContainsKey(NewId))
            {
                MyIdDetails[NewId].Content = NewContent;

            }
            else
            {
                // A new entry captures the current Color, black, no fill and the font's current
                // size, so later edits to Color or Font do not reach this entry.
                HTMLStateDetails N = new HTMLStateDetails(NewContent, Color, HCColors.Black, BasicFillTypes.None);
                N.FontSize = MyFont.FontSize;
                MyIdDetails.Add(NewId, N);
            }
        }
        public double GetFontSize(string NewId)
        {
            if (NewId == null)
            {
                NewId = "";
            }

            if (MyIdDetails.ContainsKey(NewId))
            {
                return MyIdDetails[NewId].FontSize;
            }
            else
            {
                return MyFont.FontSize;
            }
        }
        public void SetFontSize(string NewId, double NewFontSize)
        {
            if (NewId == null)
            {
                NewId = "";
            }

            if (MyIdDetails.ContainsKey(NewId))
            {
                MyIdDetails[NewId].FontSize = NewFontSize;
            }
            else
            {
                // Setting a size for an unknown id also seeds that entry with the current text, so
                // GetContent for the id returns the text as it was at that moment.
                HTMLStateDetails N = new HTMLStateDetails(MyText, Color, HCColors.Black, BasicFillTypes.None);
                N.FontSize = NewFontSize;
                MyIdDetails.Add(NewId, N);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The comparison covers the font without alignment and the three colours, and ignores
        /// UseMouseOver, Download, TextScale, URL and text.
        /// </summary>
        public bool MatchesStyle(Link NewLink)
        {
            return (NewLink.Font.MatchesFontOnly(Font)) && (NewLink.Color == Color) && (NewLink.PressColor == PressColor) && (NewLink.OverColor == OverColor);
        }

        /// <summary>
        /// Table style compares only font alignment.
        /// </summary>
        public bool MatchesTableStyle(Link NewLink)
        {
            return NewLink.Font.MatchesAlign(Font);
        }
        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.LinkIcon);
        }
        public LangText GetEditorName()
        {
            return new LangText("~" + GetType().Name);
        }
        /// <summary>
        /// Each optional attribute is appended only when it is set or differs from the constructor
        /// defaults, so reading the element back gives the same values.
        /// </summary>
        public string ToXml(string Name)
        {
            SolbeRia.HCStringBuilder SB = new SolbeRia.HCStringBuilder();
            SB.Append("\t\t<Link name=\"" + Tools.AttEncode(Name) + "\"");
            if (!string.IsNullOrEmpty(MyFolder))
            {
                SB.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            }

            if (!string.IsNullOrEmpty(MyTooltip))
            {
                SB.Append(" tooltip=\"" + Tools.AttEncode(MyTooltip) + "\"");
            }

            if (!string.IsNullOrEmpty(MyURL))
            {
                SB.Append(" url=\"" + Tools.AttEncode(MyURL) + "\"");
            }

            if (!string.IsNullOrEmpty(MyCSSClass))
            {
                SB.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            }

            // The script is converted to a string both for the emptiness test and for the written
            // value.
            if (!string.IsNullOrEmpty((string)MyOnClick))
            {
                SB.Append(" onclick=\"" + Tools.AttEncode((string)MyOnClick) + "\"");
            }
            if (MyColor != IconColors.Blue)
            {
                SB.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");
            }
            if (MyOverColor != IconColors.Blue)
            {
                SB.Append(" overcolor=\"" + Tools.FromColor(MyOverColor) + "\"");
            }
            if (MyPressColor != IconColors.Red)
            {
                SB.Append(" presscolor=\"" + Tools.FromColor(MyPressColor) + "\"");
            }
            // The flag is written only when true, as "True", and a missing attribute reads back as
            // false.
            if (MyUseMouseOver)
            {
                SB.Append(" usemouseover=\"" + UseMouseOver + "\"");
            }
            if (MyDownload)
            {
                SB.Append(" download=\"" + Download + "\"");
            }
            if (MyTextScale != TextScaleTypes.None)
            {
                SB.Append(" textscale=\"" + MyTextScale + "\"");
            }
            // The font's attributes go inside the opening tag, before the ">" that starts the body
            // text.
            SB.Append(MyFont.ToXml());
            SB.Append(" >" + Tools.XmlEncode(MyText) + "</Link>\r\n");
            return SB.ToString();
        }


        /// <summary>
        /// SortName is null for both null and empty text.
        /// </summary>
        public string SortName
        {
            get
            {
                if (string.IsNullOrEmpty(MyText))
                {
                    return null;
                }
                else
                {
                    return MyText;
                }
            }
        }
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            // The sample box is three times the row height wide. With Box.Height 20 it is 58 by 18
            // at Left+1 and Top+1, and the script id starts at Left+64.
            HCRectangle BR = new HCRectangle(Box.Left + 1, Box.Top + 1, (Box.Height * 3) - 2, Box.Height - 2);
            string S = "";
            if (!string.IsNullOrEmpty(MyText))
            {
                // Texts longer than 6 characters show their first 7 characters plus "..", so
                // "Click here" becomes "Click h..", while a 6-character text is shown whole.
                if (MyText.Length > 6)
                {
                    S = MyText.Substring(0, 7) + "..";
                }
                else
                {
                    S = MyText;
                }
            }

            // Very light text on the light interface (average above 191) or very dark text on the
            // dark one (below 64) gets a dark backing so it stays visible.
            int Avg = (Color.R + Color.G + Color.B) / 3;
            if (Avg > 191 && ArtColors.Interface == Interfaces.Light)
            {
                Canvas.FillRectangle(ArtColors.ControlDarkBrush, BR);
            }
            else if (Avg < 64 && ArtColors.Interface == Interfaces.Dark)
            {
                Canvas.FillRectangle(ArtColors.ControlDarkBrush, BR);
            }
            HCBrush B = new HCBrush(Color);
            // Clipping to Box is wrapped in SaveState/RestoreState so it does not affect what is
            // drawn after the preview.
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
            // The vertical alignment is captured before Render and written back after it, so the
            // font's stored alignment is the same after the preview as before.
            VAligns OriginalVAlign = MyFont.VerticalAlign;

            MyFont.Render(Canvas, S, B, BR, 1, true, false, false, ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
            MyFont.VerticalAlign = OriginalVAlign;
            Canvas.RestoreState();

            B.Dispose(); ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + (Box.Height * 3) + 4, Box.Top, Box.Width - 4 - (Box.Height * 3), Box.Height));
        }
        /// <summary>
        /// Pressed uses PressColor, and Over uses OverColor only when UseMouseOver is set. Every
        /// other state, including Over without UseMouseOver, uses Color.
        /// </summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            HCBrush FontBrush = null;
            if (Mouse == PushButtonState.Pressed)
            {
                FontBrush = new HCBrush(PressColor);
            }
            else if (Mouse == PushButtonState.Over && UseMouseOver)
            {
                FontBrush = new HCBrush(OverColor);
            }
            else
            {
                FontBrush = new HCBrush(Color);
            }
            // Content is drawn with a shadow brush offset by 1 in both directions, and the brush
            // is disposed right after.
            Font.Render(Canvas, Content, FontBrush, Box, 1, true, false, true, ArtColors.ShadowBrush, 1, 1);
            FontBrush.Dispose();
        }
    }
}
