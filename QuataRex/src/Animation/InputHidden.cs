/*
 * A hidden input element held as a library item: it stores text plus an optional folder and CSS
 * class, reads them from an XML node and writes them back as an InputHidden element. It draws
 * itself two ways: as a small list preview with its name and script id, and as a dashed purple box
 * holding its text. The fixed flags tell the host which editing operations apply. The Content,
 * CSSClass and Value setters report each change to GlobalChange under the property's name.
 */
using System;
using System.Drawing;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
    [Editable(ReadOnly = true)]
    public class InputHidden : ILibraryItem, IEditableObject, QuataRex.Controls.IPropertyPreview
    {
        private String MyText;
        private String MyFolder;
        private String MyCSSClass;
        /// <summary>
        /// Every instance starts with its own WebFont built from an empty name and FontBase.Input.
        /// </summary>
        private WebFont MyFont = new WebFont("", FontBase.Input);

        public InputHidden(String NewText)
        {
            MyText = NewText;
        }
        public InputHidden(SolbeRia.Xml.XmlNode N)
        {
            MyText = N.InnerText;
            // Folder and cssclass are read only when those entries exist, so an absent entry
            // leaves the field null.
            if (N["folder"] is SolbeRia.Xml.XmlNode)
            {
                MyFolder = N["folder"].Value;
            }
            if (N["cssclass"] is SolbeRia.Xml.XmlNode)
            {
                // The class name is passed through CSS and its string conversion before it is
                // stored.
                MyCSSClass = (String)new CSS(N["cssclass"].Value);
            }
        }
        /// <summary>
        /// Used by Duplicate; the font is not copied, so the duplicate keeps its own default
        /// WebFont.
        /// </summary>
        public InputHidden(InputHidden NewInputHidden)
        {
            MyText = NewInputHidden.Content;
            MyFolder = NewInputHidden.Folder;
            MyCSSClass = NewInputHidden.CSSClass;
        }
        public double GetEditorImageRatio()
        {
            return 2.6;
        }
        public bool HasScriptId { get { return true; } }
        public bool HasVerticalText { get { return false; } }
        public bool HasWebPage { get { return false; } }
        public bool HasOuterBorder { get { return false; } }
        /// <summary>
        /// Returns 360 whatever Movie is passed.
        /// </summary>
        public int RotateDivision(ISceneHolder Movie)
        {
            return 360;
        }
        public bool AllowInTimeline { get { return false; } }
        public bool AllowReload { get { return false; } }
        public bool AllowRename { get { return true; } }
        public bool AllowSave { get { return true; } }
        public bool AllowInMovie { get { return true; } }
        public bool AllowConvertToImage { get { return false; } }
        public bool ContainsImages { get { return false; } }
        public bool ContainsImage(String Image) { return false; }
        public bool AllowFlip { get { return true; } }
        public bool AllowSkew { get { return false; } }
        public bool AllowEdit { get { return false; } }
        public String Folder
        {
            get { return MyFolder; }
            set { MyFolder = value; }
        }
        public WebFont Font
        {
            get { return MyFont; }
            set
            {
                MyFont = value;
            }
        }
        public HCSize DefaultSize
        {
            get { return new HCSize(200, 50); }
        }
        public LibraryItemTypes Type { get { return LibraryItemTypes.InputHidden; } }
        public ILibraryItem Duplicate() { return new InputHidden(this); }

        [Editable()]
        public String Content
        {
            set { MyText = value; GlobalChange.ChangeValue(this, "Content"); }
            get { return MyText; }
        }

        [Editable(Help="~CSSClassHelp", Requires= new string[] { "IsPro" })]
        public String CSSClass
        {
            set { MyCSSClass = value; GlobalChange.ChangeValue(this, "CSSClass"); }
            get { return MyCSSClass; }
        }
        /// <summary>
        /// Shares MyText with Content but reports the change as "Value"; a non-string value throws
        /// InvalidCastException at the cast.
        /// </summary>
        public object Value
        {
            set { MyText = (String)value; GlobalChange.ChangeValue(this, "Value"); }
            get { return MyText; }
        }
        public void Dispose() { }

        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.Html_InputHidden);
        }
        public LangText GetEditorName()
        {
            return new LangText("~InputHidden");
        }

        public String ToXml(String Name)
        {
            HCStringBuilder Result = new HCStringBuilder();
            // Tools.AttEncode escapes Name for use inside the attribute quotes.
            Result.Append("\t\t<InputHidden name=\"" + Tools.AttEncode(Name) + "\"");
            // Empty or null folder and class values are left out, so reading the XML back gives
            // null for them.
            if (!String.IsNullOrEmpty(MyFolder)) Result.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            if (!String.IsNullOrEmpty(CSSClass)) Result.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            Result.Append(" >" + Tools.XmlEncode(MyText) + "</InputHidden>\r\n");
            return Result.ToString();
        }

        public String SortName
        {
            get { return null; }
        }
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, String Name, String ScriptId,
        HCBrush TextBrush, object State)
        {
            // The preview box is three times as wide as it is high, inset by one pixel; a Box at
            // (0,0) with height 20 gives (1,1,58,18).
            HCRectangle PreviewBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height * 3 - 2, Box.Height - 2);

            // We need a text representation for the current state
            String T = "";
            if (!String.IsNullOrEmpty(MyText))
            {
                // Text longer than six characters keeps its first seven plus "..", so "abcdefghij"
                // becomes "abcdefg..".
                if (MyText.Length > 6) T = MyText.Substring(0, 7) + "..";
                else T = MyText;
            }
            // Draw text
            Canvas.SaveState();
            Canvas.ClipRectangle(Box);
            // The shared font's VerticalAlign is put back after Render, so the preview leaves the
            // font as it found it.
            VAligns OldV = MyFont.VerticalAlign;
            MyFont.Render(Canvas, T, ArtColors.CurrentGUI.GetBrush(0), PreviewBox, 1.0, true, false, false,
            ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
            MyFont.VerticalAlign = OldV;
            Canvas.RestoreState();
            HCPen Pen = new HCPen(IconColors.Purple);
            Pen.DashStyle = BorderTypes.Dash;
            Canvas.DrawRectangle(Pen, PreviewBox);
            Pen.Dispose();
            // script id and name
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height * 3 + 4, Box.Top, Box.Width - 4 - Box.Height * 3, Box.Height));
        }
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            // Box height is 1.5 times the font size, truncated, and width is six times that; size
            // 12 gives 18 by 108, narrowed to Box.Width - 2 if wider.
            int FontTSFI = (int)(Font.FontSize * 1.5);
            int W = FontTSFI * 6;
            if (W > Box.Width - 2) W = Box.Width - 2;
            // Centres R in Box; in a 200 by 50 box at the origin, an 18 by 108 box lands at
            // (46,16).
            HCRectangle R = new HCRectangle(
                            Box.Left + (Box.Width - W) / 2,
                            Box.Top + (Box.Height - FontTSFI) / 2,
                            W, FontTSFI
                        );
            HCPen Pen = new HCPen(IconColors.Purple, 2.0f);
            Pen.DashStyle = BorderTypes.Dash;
            Canvas.DrawRectangle(Pen, R);
            Pen.Dispose();

            if (!String.IsNullOrEmpty(Content))
            {
                Canvas.SaveState();
                Canvas.ClipRectangle(R);
                // The 2000-wide rectangle lets the text run past R, and the clip set just before
                // cuts it off at R's edges.
                Font.Render(Canvas, Content, ArtColors.InputTextBrush, new HCRectangle(R.Left + 2, R.Top, 2000, R.Height),
                1.0, true, false, true, ArtColors.CurrentGUI.GetAdjustBrush(0),
                -1, -1);
                Canvas.RestoreState();
            }
        }
    }
}
