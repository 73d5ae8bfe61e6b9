/*
 * Describes a YouTube video placed in a movie: a video id, loop, autoplay, show-controls and CSS
 * class settings, and a folder. Changes made through the editable properties are reported to
 * GlobalChange, while the constructors set the fields directly. The node constructor reads the
 * same attribute names that ToXml writes, so a saved element loads back with the same settings.
 * Render draws the editor placeholder: a black box with a centred logo and play symbol, plus a
 * control strip when ShowControls is set. RenderPreview draws the smaller list entry.
 */
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuataRex.Animation
{
    /// <summary>
    /// YouTube<br/>
    /// Defines how the YouTube video is stored in the movie
    /// </summary>
    [Editable(ReadOnly = true)]
    public class YouTube : ILibraryItem, IEditableObject, IPropertyPreview
    {

        private string MyFolder;

        [Editable(Help = "~VideoIdHelp")]
        public string VideoId
        {
            get { return MyVideoId; }
            set
            {
                // Notifies only on an actual change, comparing the strings by value, and reports
                // the change under the name "Id".
                if (MyVideoId != value)
                {
                    MyVideoId = value;
                    GlobalChange.ChangeValue(this, "Id");
                }
            }
        }
        private string MyVideoId;

        [Editable(Help = "~YouTubeLoopHelp")]
        public bool Loop
        {
            get { return MyLoop; }
            // As with AutoPlay and ShowControls, the setter skips the notification when the value
            // does not change.
            set { if (MyLoop != value) { MyLoop = value; GlobalChange.ChangeValue(this, "Loop"); } }
        }
        private bool MyLoop;

        [Editable(Help = "~YouTubeAutoPlayHelp")]
        public bool AutoPlay
        {
            get { return MyAutoPlay; }
            set { if (MyAutoPlay != value) { MyAutoPlay = value; GlobalChange.ChangeValue(this, "AutoPlay"); } }
        }
        private bool MyAutoPlay;

        [Editable(Help = "~ShowControlsHelp")]
        public bool ShowControls
        {
            get { return MyShowControls; }
            set { if (MyShowControls != value) { MyShowControls = value; GlobalChange.ChangeValue(this, "ShowControls"); } }
        }
        /// <summary>
        /// Controls are shown by default, and the node constructor keeps true when showcontrols is
        /// absent.
        /// </summary>
        private bool MyShowControls = true;

        #region YouTube constructors

        public YouTube()
        {
        }

        /// <summary>
        /// N is read without a null check, so a node is required. Every attribute is optional, and
        /// an absent one leaves its field at the default.
        /// </summary>
        public YouTube(XmlNode N)
        {
            // load from xml node
            if (N["folder"] != null) { MyFolder = N["folder"].Value; }
            if (N["videoid"] != null) { MyVideoId = N["videoid"].Value; }
            // Convert.ToBoolean accepts "True" or "False" in any case, which matches what ToXml
            // writes. Any other text throws FormatException.
            if (N["loop"] != null) { MyLoop = Convert.ToBoolean(N["loop"].Value); }
            if (N["autoplay"] != null) { MyAutoPlay = Convert.ToBoolean(N["autoplay"].Value); }
            if (N["showcontrols"] != null) { MyShowControls = Convert.ToBoolean(N["showcontrols"].Value); }
            // The class name is passed through a CSS value and converted back to a string before
            // it is stored.
            if (N["cssclass"] != null) { MyCSSClass = (string)new CSS(N["cssclass"].Value); }
        }

        /// <summary>
        /// Copy constructor used by Duplicate. It copies all six settings, including the folder and
        /// the CSS class.
        /// </summary>
        public YouTube(YouTube NewYouTube)
        {
            // clone yt
            MyVideoId = NewYouTube.VideoId;
            MyLoop = NewYouTube.Loop;
            MyAutoPlay = NewYouTube.AutoPlay;
            MyShowControls = NewYouTube.ShowControls;
            MyFolder = NewYouTube.Folder;
            MyCSSClass = NewYouTube.CSSClass;
        }

        #endregion YouTube constructors

        #region ILibraryItem Members

        public bool HasScriptId { get { return true; } }

        public bool HasVerticalText { get { return false; } }

        public bool HasWebPage { get { return true; } }

        public bool HasOuterBorder { get { return false; } }

        public int RotateDivision(ISceneHolder Movie) { return 360; }

        public bool AllowInTimeline { get { return false; } }

        public bool AllowReload { get { return false; } }

        public bool AllowRename { get { return true; } }

        public bool AllowSave { get { return true; } }

        public bool AllowInMovie { get { return true; } }

        public bool AllowConvertToImage { get { return false; } }

        public bool ContainsImages { get { return false; } }

        public bool ContainsImage(string Image) { return false; }

        public bool AllowFlip { get { return false; } }

        public bool AllowSkew { get { return false; } }

        public bool AllowEdit { get { return false; } }

        public string Folder { get { return MyFolder; } set { MyFolder = value; } }

        public LibraryItemTypes Type { get { return LibraryItemTypes.YouTube; } }

        public ILibraryItem Duplicate() { return new YouTube(this); }

        public HCSize DefaultSize { get { return new HCSize(300, 200); } }

        #endregion

        #region IEditableObject Members

        /// <summary>
        /// The item holds no value object: reading gives null and writing is ignored.
        /// </summary>
        public object Value { get { return null; } set { } }

        public void Dispose()
        {
        }

        public string SortName { get { return null; } }

        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.YouTube);
        }

        public LangText GetEditorName()
        {
            return new LangText("~" + this.GetType().Name);
        }

        /// <summary>
        /// Writes one tab-indented, self-closing YouTube element that ends in CRLF. Folder, videoid
        /// and cssclass are written only when non-empty. Loop, autoplay and showcontrols are always
        /// written using bool ToString, for example loop="True".
        /// </summary>
        public string ToXml(string Name)
        {
            HCStringBuilder Xml = new HCStringBuilder();

            Xml.Append("\t\t<YouTube name=\"" + Tools.AttEncode(Name) + "\"");
            if (!String.IsNullOrEmpty(MyFolder)) { Xml.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\""); }
            // The id is trimmed of surrounding whitespace before it is encoded.
            if (!String.IsNullOrEmpty(VideoId)) { Xml.Append(" videoid=\"" + Tools.AttEncode(MyVideoId.Trim()) + "\""); }
            Xml.Append(" loop=\"" + Loop + "\" autoplay=\"" + AutoPlay + "\" showcontrols=\"" + ShowControls + "\"");
            if (!String.IsNullOrEmpty(CSSClass)) { Xml.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\""); }
            Xml.Append(" />\r\n");

            return Xml.ToString();
        }

        public double GetEditorImageRatio()
        {
            return 1.0;
        }

        #endregion IEditableObject Members

        #region IPropertyPreview Members

        /// <summary>
        /// Draws a black square inset by 1 px with a white play symbol inset 3 px inside it. The
        /// name and script id then start 4 px past Box.Height from the left edge.
        /// </summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            HCRectangle Icon = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);
            Canvas.FillRectangle(HCBrush.Black, Icon);

            SymbolHelper.Get(Symbols.SymbolPlay).Draw(Canvas, HCBrush.White, new HCRectangleD(Icon.Left + 3, Icon.Top + 3, Icon.Width - 6, Icon.Height - 6));

            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
        }

        #endregion IPropertyPreview Members

        #region IRenderMovie Members

        /// <summary>
        /// This signature matches IPropertyPreview.Render, the interface the class declares, so
        /// this method implements it.
        /// </summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            // The top edge and the bottom edge, closed into one figure, outline Box for the black
            // fill.
            HCPath Path = new HCPath();
            Path.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
            Path.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
            Path.CloseAllFigures();

            Canvas.FillPath(HCBrush.Black, Path);

            // Size starts at 64, is capped at 4 px less than each side, and is floored at 4. For a
            // 100 by 50 box, Size is 46: the logo is drawn at x offset 27 and y offset 2 + 11 = 13
            // with side 23, and the play symbol follows at x offset 50.
            int Size = 64;
            if (Size > Box.Width - 4) { Size = Box.Width - 4; }
            if (Size > Box.Height - 4) { Size = Box.Height - 4; }
            if (Size < 4) { Size = 4; }

            ((IDrawable)IconHelper.Get(Icons.YouTube)).Draw(Canvas, new HCRectangle(Box.Left + (Box.Width - Size) / 2, Box.Top + (Box.Height - Size) / 2 + (Size / 4), Size / 2, Size / 2), IconDrawStyle.Normal);
            SymbolHelper.Get(Symbols.SymbolPlay).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + (Box.Width - Size) / 2 + (Size / 2), Box.Top + (Box.Height - Size) / 2 + (Size / 4), Size / 2, Size / 2));

            // The three 20 px symbols at x offsets 4, 28 and 52 leave 4 px gaps between them. The
            // 2 px bar then runs from offset 76 to 4 px short of the right edge.
            if (ShowControls)
            {
                // controls
                SymbolHelper.Get(Symbols.SymbolImage).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 4, Box.Bottom - 4 - 20, 20, 20));
                SymbolHelper.Get(Symbols.SymbolEnd).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 28, Box.Bottom - 4 - 20, 20, 20));
                SymbolHelper.Get(Symbols.SymbolSound).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 52, Box.Bottom - 4 - 20, 20, 20));

                Canvas.FillRectangle(HCBrush.White, new HCRectangle(Box.Left + 76, Box.Bottom - 15, Box.Width - 80, 2));
            }
        }

        #endregion IRenderMovie Members

        #region CSS class

        public bool IsPro { get { return Keyboard.F5; } }

        /// <summary>
        /// The editor entry lists IsPro under Requires, and IsPro reads Keyboard.F5.
        /// </summary>
        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
        public string CSSClass { get { return MyCSSClass; } set { MyCSSClass = value; GlobalChange.ChangeValue(this, "CSSClass"); } }
        private string MyCSSClass;

        #endregion CSS class

    }
}
