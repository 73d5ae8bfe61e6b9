/*
 * Holds a text library item: its content plus style (color, WebFont, wrapping, scrolling, text
 * scaling and CSS class). A dictionary keyed by id lets each id carry its own content and font
 * size. GetContent and GetFontSize fall back to the base values when an id has no entry,
 * SetContent and SetFontSize create entries as needed, and Reset clears them all. ToXml writes
 * non-default attributes, font attributes and encoded text, which the XmlNode constructor reads
 * back. Render draws the full content in its box; RenderPreview draws a shortened sample in a
 * small swatch.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;
using SolbeRia.Xml;
using SolbeRia;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.Animation
{
    [Editable(ReadOnly = true)]
    public class TextBox : ILibraryItem, IEditableObject, IPropertyPreview, IAnimatedObject
    {
        #region MyValues

        private string MyText = null;

        /// <summary>
        /// ToXml leaves out color when it is black, and the XmlNode constructor falls back to
        /// black, so this default must match both.
        /// </summary>
        private HCColor MyColor = HCColors.Black;
        private WebFont MyFont = new WebFont(string.Empty, FontBase.Normal);
        private string MyFolder = null;
        private string MyCSSClass = null;
        private bool MyScroll = false;
        private bool MyAllowWrap = true;
        private TextScaleTypes MyTextScale = TextScaleTypes.TextScaleNone;
        /// <summary>
        /// Per-id overrides. Every accessor maps a null id to the empty string. The copy and XML
        /// constructors do not fill this dictionary.
        /// </summary>
        Dictionary<string, HTMLStateDetails> MyIdDetails = new Dictionary<string, HTMLStateDetails>();

        #endregion //MyValues

        #region Constructors
        public TextBox(string NewText)
        {
            MyText = NewText;
        }

        /// <summary>
        /// The text comes from the node's inner text and each attribute is optional. The font is
        /// read by WebFont from the same node.
        /// </summary>
        public TextBox(XmlNode N)
        {
            MyText = N.InnerText;

            if (N["folder"] != null)
                MyFolder = N["folder"].Value;
            if (N["color"] != null)
                MyColor = Tools.ToColor(N["color"].Value, HCColors.Black);
            if (N["scroll"] != null)
                MyScroll = Convert.ToBoolean(N["scroll"].Value);
            if (N["allowwrap"] != null)
                MyAllowWrap = Convert.ToBoolean(N["allowwrap"].Value);
            if (N["cssclass"] != null)
                MyCSSClass = (string)new QuataRex.CustomValues.CSS(N["cssclass"].Value);
            // textscale takes priority. scalefontsize is read only when textscale is absent: true
            // gives TextScaleMovie, false gives TextScaleNone.
            if (N["textscale"] != null)
            {
                try
                {
                    // Enum.Parse is case-sensitive here, so the value must match a member name
                    // exactly, as ToXml writes it. A bad value is swallowed and the scale stays
                    // TextScaleNone.
                    MyTextScale = (TextScaleTypes)Enum.Parse(typeof(TextScaleTypes), N["textscale"].Value);
                }
                catch
                {
                }
            }
            else if (N["scalefontsize"] != null)
            {
                if (Convert.ToBoolean(N["scalefontsize"].Value))
                    MyTextScale = TextScaleTypes.TextScaleMovie;
                else MyTextScale = TextScaleTypes.TextScaleNone;
            }
            MyFont = new WebFont(string.Empty, N, FontBase.Normal);
        }

        /// <summary>
        /// The font is duplicated so style edits on the copy leave the source alone. Per-id details
        /// are not copied, so the copy starts with none.
        /// </summary>
        public TextBox(TextBox NewTextBox)
        {
            MyText = NewTextBox.Content;
            MyColor = NewTextBox.Color;
            MyFont = NewTextBox.Font.Duplicate();
            MyFolder = NewTextBox.Folder;
            MyScroll = NewTextBox.Scroll;
            MyAllowWrap = NewTextBox.AllowWrap;
            MyTextScale = NewTextBox.TextScale;
            MyCSSClass = NewTextBox.CSSClass;
        }
        #endregion //Constructors

        #region Properties

        public bool HasScriptId
        {
            get { return true; }
        }

        /// <summary>
        /// False while scrolling.
        /// </summary>
        public bool HasVerticalText
        {
            get { return !MyScroll; }
        }

        public bool HasWebPage
        {
            get { return false; }
        }

        public bool HasOuterBorder
        {
            get { return false; }
        }

        /// <summary>
        /// Returns 360 when scrolling and 0 otherwise.
        /// </summary>
        public int RotateDivision(ISceneHolder Movie)
        {
            if (MyScroll)
                return 360;
            return 0;
        }

        public bool AllowInTimeline
        {
            get { return true; }
        }

        public bool AllowReload
        {
            get { return false; }
        }

        public bool AllowRename
        {
            get { return true; }
        }

        public bool AllowSave
        {
            get { return true; }
        }

        public bool AllowInMovie
        {
            get { return true; }
        }

        public bool AllowConvertToImage
        {
            get { return false; }
        }

        public bool ContainsImages
        {
            get { return false; }
        }

        public bool ContainsImage(string Image)
        {
            return false;
        }

        public bool AllowFlip
        {
            get { return true; }
        }

        public bool AllowSkew
        {
            get { return true; }
        }

        public bool AllowEdit
        {
            get { return false; }
        }

        public string Folder
        {
            get { return MyFolder; }
            set { MyFolder = value; }
        }

        /// <summary>
        /// Keeps no animation state and returns the movie speed unchanged.
        /// </summary>
        public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
        {
            return MovieSpeed;
        }
        /// <summary>
        /// Clears the stored per-id content and font sizes
        /// </summary>
        public void Reset()
        {
            MyIdDetails.Clear();
        }

        public void AddState(Sprite S)
        {
            
        }
        /// <summary>
        /// Gets the current HTML Content for this TextBox
        /// </summary>
        public string GetContent(string NewId)
        {
            // A missing entry falls back to the base text, so ids never set show Content.
            if (NewId == null) NewId = string.Empty;
            if (MyIdDetails.ContainsKey(NewId))
                return MyIdDetails[NewId].Content;
            return MyText;
        }
        /// <summary>
        /// Sets the state's current HTML content (only use initially as
        /// otherwise this could break left click scripts)
        /// </summary>
        public void SetContent(string NewId, string NewContent)
        {
            if (NewId == null) NewId = string.Empty;
            if (MyIdDetails.ContainsKey(NewId))
                MyIdDetails[NewId].Content = NewContent;
            else
            {
                // A new entry takes the current Color and the base font size, so setting content
                // alone does not change the size that id reports.
                HTMLStateDetails H = new HTMLStateDetails(NewContent, Color, HCColors.Black, BasicFillTypes.None);
                H.FontSize = MyFont.FontSize;
                MyIdDetails.Add(NewId, H);
            }
        }

        public double GetFontSize(string NewId)
        {
            if (NewId == null) NewId = string.Empty;
            if (MyIdDetails.ContainsKey(NewId))
                return MyIdDetails[NewId].FontSize;
            return MyFont.FontSize;
        }

        /// <summary>
        /// A new entry is seeded with the base text as it is at this call. For example,
        /// SetFontSize("a", 20) followed by Content = "New" leaves GetContent("a") returning the
        /// old text.
        /// </summary>
        public void SetFontSize(string NewId, double NewFontSize)
        {
            if (NewId == null) NewId = string.Empty;
            if (MyIdDetails.ContainsKey(NewId))
                MyIdDetails[NewId].FontSize = NewFontSize;
            else
            {
                HTMLStateDetails H = new HTMLStateDetails(MyText, Color, HCColors.Black, BasicFillTypes.None);
                H.FontSize = NewFontSize;
                MyIdDetails.Add(NewId, H);
            }
        }

        public HCSize DefaultSize
        {
            get { return new HCSize(200, 50); }
        }

        public LibraryItemTypes Type
        {
            get { return LibraryItemTypes.TextBox; }
        }

        public ILibraryItem Duplicate()
        {
            return new TextBox(this);
        }
        /// <summary>
        /// Unlike the other setters, this one raises a change even when the value is unchanged.
        /// </summary>
        [Editable(MultiLine = true)]
        public string Content
        {
            get { return MyText; }
            set
            {
                MyText = value;
                GlobalChange.ChangeValue(this, "Content");
            }
        }

        [Editable(Help = "~AllowWrapHelp")]
        public bool AllowWrap
        {
            get { return MyAllowWrap; }
            set
            {
                if (MyAllowWrap != value)
                {
                    MyAllowWrap = value;
                    GlobalChange.ChangeValue(this, "AllowWrap");
                }
            }
        }

        [Editable(Help = "~ColorHelp")]
        public HCColor Color
        {
            get { return MyColor; }
            set
            {
                if (MyColor != value)
                {
                    MyColor = value;
                    GlobalChange.ChangeValue(this, "Color");
                }
            }
        }

        /// <summary>
        /// Compares with WebFont.Matches rather than by reference, so assigning an equal font
        /// raises no change.
        /// </summary>
        [Editable(Help = "~WebFontHelp")]
        public WebFont Font
        {
            get { return MyFont; }
            set
            {
                if (!MyFont.Matches(value))
                {
                    MyFont = value;
                    GlobalChange.ChangeValue(this, "Font");
                }
            }
        }

        [Editable(Help = "~TextScaleHelp")]
        public TextScaleTypes TextScale
        {
            get { return MyTextScale; }
            set
            {
                if (MyTextScale != value)
                {
                    MyTextScale = value;
                    GlobalChange.ChangeValue(this, "TextScale");
                }
            }
        }

        [Editable(Help = "~ScrollHelp", ScriptDependant=true)]
        public bool Scroll
        {
            get { return MyScroll; }
            set
            {
                if (MyScroll != value)
                {
                    MyScroll = value;
                    GlobalChange.ChangeValue(this, "Scroll");
                }
            }
        }

        public bool IsPro
        {
            get { return Keyboard.F5; }
        }

        /// <summary>
        /// Raises a change on every assignment, even an unchanged one.
        /// </summary>
        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" }, ScriptDependant=true)]
        public string CSSClass
        {
            get { return MyCSSClass; }
            set
            {
                MyCSSClass = value;
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }

        /// <summary>
        /// Holds the same text as Content but reports the change as "Value". A non-null value that
        /// is not a string throws InvalidCastException.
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

        public void Dispose()
        {
        }

        /// <summary>
        /// Compares only font, color, scroll and text scale; wrapping, CSS class, folder and text
        /// do not count.
        /// </summary>
        public bool MatchesStyle(TextBox NewTextBox)
        {
            return (NewTextBox.Font.Matches(this.Font) &&
                   NewTextBox.Color == this.Color &&
                   NewTextBox.Scroll == this.Scroll &&
                   NewTextBox.TextScale == this.TextScale);
        }

        #endregion //Properties
        #region IEditable

        public IDrawable GetEditorImage()
        {
            //------------------------------------------------------------------
            //      Pre:  None
            //     Post:  An IDrawable is returned
            //------------------------------------------------------------------
            return new Drawable(Icons.TextBox);
        }

        /// <summary>
        /// Uses the runtime type name, giving "~TextBox" for this class.
        /// </summary>
        public LangText GetEditorName()
        {
            //------------------------------------------------------------------
            //      Pre:  None
            //     Post:  The name of the editor is returned
            //------------------------------------------------------------------
            return new LangText("~" + GetType().Name);
        }

        #endregion
        #region XML
        /// <summary>
        /// Convert this to an easily transportable Xml format (of no specifc version)
        /// </summary>
        public string ToXml(string Name)
        {
            // allowwrap is written only when false and scroll only when true, which mirrors the
            // constructor defaults. For a default box named t holding Hi, the output is the name
            // attribute, then Font.ToXml's output, then " >Hi</TextBox>".
            HCStringBuilder B = new HCStringBuilder();
            B.Append("\t\t<TextBox name=\"" + Tools.AttEncode(Name) + "\"");
            if (!string.IsNullOrEmpty(MyFolder))
                B.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");

            if (MyColor != HCColors.Black)
                B.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");

            if (!AllowWrap)
                B.Append(" allowwrap=\"" + AllowWrap.ToString() + "\"");

            if (MyScroll)
                B.Append(" scroll=\"" + MyScroll.ToString() + "\"");
            if (MyTextScale != TextScaleTypes.TextScaleNone)
                B.Append(" textscale=\"" + MyTextScale.ToString() + "\"");

            if (!string.IsNullOrEmpty(CSSClass))
                B.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");

            // The font attributes go inside the start tag, before it is closed.
            B.Append(Font.ToXml());
            B.Append(" >" + Tools.XmlEncode(MyText) + "</TextBox>\r\n");
            return B.ToString();
        }

        #endregion //XML
        #region IEditable

        public string SortName
        {
            // Treats an empty text as no sort name, the same as null.
            get { if (string.IsNullOrEmpty(MyText)) return null; return MyText; }
        }
        #endregion
        #region IEditableObject

        public double GetEditorImageRatio()
        {
            return 2.6;
        }
        #endregion //IEditableObject
        #region RenderPreview

        /// <summary>
        /// The swatch is three box heights wide, inset by one pixel. Texts longer than six
        /// characters show their first seven characters followed by "..", so "Hello world" becomes
        /// "Hello w..".
        /// </summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            HCRectangle R = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height * 3 - 2, Box.Height - 2);
            string Text = "";
            if (!string.IsNullOrEmpty(MyText))
            {
                if (MyText.Length > 6)
                    Text = MyText.Substring(0, 7) + "..";
                else Text = MyText;
            }
            // Averages the color channels. A very light text color (above 191) in the light
            // interface, or a very dark one (below 64) in the dark interface, gets a dark
            // backdrop. For example, white gives 255 and is backed in the light interface.
            int Av = (Color.R + Color.G + Color.B) / 3;

            if (Av > 191 && ArtColors.Interface == Interfaces.Light)
                Canvas.FillRectangle(ArtColors.ControlDarkBrush, R);
            else if (Av < 64 && ArtColors.Interface == Interfaces.Dark)
                Canvas.FillRectangle(ArtColors.ControlDarkBrush, R);
            HCBrush B = new HCBrush(Color);
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.And);
            // MyFont is this item's own font and ToXml saves it, so the forced top alignment for
            // scrolling must be restored right after drawing.
            VAligns SaveAlign = MyFont.VerticalAlign;
            if (Scroll)
                MyFont.VerticalAlign = VAligns.Top;
            MyFont.Render(Canvas, Text, B, R, 1D, true, false, false, ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
            MyFont.VerticalAlign = SaveAlign;
            Canvas.RestoreState();
            B.Dispose();
            if (Scroll)
            {
                // A 3-pixel strip along the swatch's right edge marks a scrolling box.
                Canvas.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(160), R.Right - 3, R.Top, 3, R.Height);
            }
            Canvas.DrawRectangle(ArtColors.CurrentGUI.GetPen(160), R);
            // The script id sits to the right of the swatch after a 4-pixel gap and fills the
            // remaining width.
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                new HCRectangle(Box.Left + Box.Height * 3 + 4, Box.Top, Box.Width - 4 - Box.Height * 3, Box.Height));
        }
        #endregion RenderPreview

        #region Render
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            HCBrush B = new HCBrush(Color);

            VAligns SaveAlign = MyFont.VerticalAlign;
            if (Scroll)
                MyFont.VerticalAlign = VAligns.Top;

            // Draws the full Content across the whole box and passes AllowWrap, which the preview
            // call does not.
            MyFont.Render(Canvas, Content, B, Box, 1D, false, false, true, AllowWrap, ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
            MyFont.VerticalAlign = SaveAlign;
            B.Dispose();
        }
       #endregion //Render
    }
}
