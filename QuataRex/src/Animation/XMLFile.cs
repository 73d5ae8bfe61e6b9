/*
 * Holds an XML document as a library item: an XMLSource value with a folder, a source path and a
 * link mode. An item is built either from a saved node, which supplies folder, source and
 * linkfile, with the content passed in separately, or by copying another item, which is how
 * Duplicate works. ToXml writes those attributes back and leaves out empty ones and the default
 * link mode, so the node constructor restores them. The fixed ILibraryItem answers keep the item
 * out of the movie but allow it in the timeline and allow rename and save. Reload is allowed only
 * while the source file exists on disk.
 */
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuataRex.Animation
{
    /// <summary>
    /// XMLFile<br/>
    /// Defines how the XML is stored in the movie
    /// </summary>
    public class XMLFile : ILibraryItem, IEditableObject
    {

        private string MyFolder;

        /// <summary>
        /// The XML content. The XML property replaces it and raises a change notice; Value replaces
        /// it without one.
        /// </summary>
        private XMLSource MyXMLFile;

        [Editable(Help = "~EditXMLHelp")]
        public XMLSource XML
        {
            get { return MyXMLFile; }
            set
            {
                // Compared by content, so assigning the same XML again raises no change.
                if (MyXMLFile != value)
                {
                    MyXMLFile = value;
                    // Reports the change under the property name "XML", and only after the field
                    // already holds the new value.
                    GlobalChange.ChangeValue(this, "XML");
                }
            }
        }

        private string MySource;
        /// <summary>
        /// External is the default. The node constructor keeps it when linkfile is absent or cannot
        /// be parsed, and ToXml leaves the attribute out for it.
        /// </summary>
        private LinkOnlyFileTypes MyLinkFile = LinkOnlyFileTypes.External;

        #region XMLFile constructors

        /// <summary>
        /// NewXMLFile always becomes the content. N may be null, in which case folder and source
        /// stay null and the link mode stays External.
        /// </summary>
        public XMLFile(XmlNode N, string NewXMLFile)
        {
            MyXMLFile = new XMLSource(NewXMLFile);

            if (N != null)
            {
                // load from xml node
                //<XMLFile name="XMLFile1" folder="xml" source="xml/XMLFile1.xml">
                if (N["folder"] != null) { MyFolder = N["folder"].Value; }
                if (N["source"] != null) { MySource = N["source"].Value; }
                if (N["linkfile"] != null)
                {
                    // Parsing ignores case, so linkfile="linked" yields Linked, which has the same
                    // value as External. Text that names no member throws, and the empty catch
                    // keeps the default.
                    try { MyLinkFile = (LinkOnlyFileTypes)Enum.Parse(typeof(LinkOnlyFileTypes), N["linkfile"].Value, true); }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Copy constructor used by Duplicate. It takes the content through Value and the other
        /// settings through the public properties.
        /// </summary>
        public XMLFile(XMLFile NewXMLFile)
        {
            // clone xmlfile
            MyXMLFile = (XMLSource)NewXMLFile.Value;
            MyFolder = NewXMLFile.Folder;
            MySource = NewXMLFile.Source;
            MyLinkFile = NewXMLFile.LinkFile;
        }

        #endregion XMLFile constructors

        #region IEditorScroll Members

        public double GetEditorImageRatio()
        {
            return 1.0;
        }

        #endregion

        #region ILibraryItem Members

        private string CSSClass { get; set; }

        /// <summary>
        /// True only when Source is non-empty and names an existing file. A relative path is
        /// checked against the process's current directory.
        /// </summary>
        public bool AllowReload { get { return !String.IsNullOrEmpty(Source) && System.IO.File.Exists(Source); } }

        public bool HasScriptId { get { return false; } }

        public bool HasVerticalText { get { return false; } }

        public bool HasWebPage { get { return false; } }

        public bool HasOuterBorder { get { return false; } }

        public int RotateDivision(ISceneHolder Movie) { return 0; }

        public bool AllowInTimeline { get { return true; } }

        public bool AllowRename { get { return true; } }

        public bool AllowSave { get { return true; } }

        public bool AllowInMovie { get { return false; } }

        public bool AllowConvertToImage { get { return false; } }

        public bool ContainsImages { get { return false; } }

        public bool ContainsImage(string Image) { return false; }

        public bool AllowFlip { get { return false; } }

        public bool AllowSkew { get { return false; } }

        public bool AllowEdit { get { return false; } }

        public string Folder { get { return MyFolder; } set { MyFolder = value; } }

        [Editable(ReadOnly = true, Requires = new string[] { "SourceExists" })]
        public string Source { get { return MySource; } set { MySource = value; } }

        /// <summary>
        /// Same result as AllowReload: File.Exists returns false for an empty string, so checking
        /// only for null is enough. Source's editor entry lists this property under Requires.
        /// </summary>
        public bool SourceExists { get { return (MySource != null && System.IO.File.Exists(MySource)); } }

        [Editable]
        public LinkOnlyFileTypes LinkFile { get { return MyLinkFile; } set { MyLinkFile = value; } }

        public LibraryItemTypes Type { get { return LibraryItemTypes.XMLFile; } }

        public ILibraryItem Duplicate() { return new XMLFile(this); }

        public HCSize DefaultSize { get { return new HCSize(100, 100); } }

        #endregion

        #region IEditableObject Members

        /// <summary>
        /// The setter casts and raises no change notice. An object of any other type fails the cast
        /// and throws.
        /// </summary>
        public object Value { get { return MyXMLFile; } set { MyXMLFile = (XMLSource)value; } }

        public void Dispose()
        {
        }

        /// <summary>
        /// Emits one tab-indented, self-closing XMLFile element that ends in CRLF, with each text
        /// attribute passed through Tools.AttEncode. The XML content itself is not written here.
        /// </summary>
        public string ToXml(string Name)
        {
            HCStringBuilder Xml = new HCStringBuilder();

            Xml.Append("\t\t<XMLFile name=\"" + Tools.AttEncode(Name) + "\"");
            if (!String.IsNullOrEmpty(MyFolder)) { Xml.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\""); }
            if (!String.IsNullOrEmpty(MySource)) { Xml.Append(" source=\"" + Tools.AttEncode(MySource) + "\""); }
            // LinkOnlyFileTypes declares only the values of None and External, so None is the only
            // declared mode that produces a linkfile attribute.
            if (LinkFile != LinkOnlyFileTypes.External) { Xml.Append(" linkfile=\"" + MyLinkFile.ToString() + "\""); }
            Xml.Append(" />\r\n");

            return Xml.ToString();
        }

        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.XML);
        }

        public LangText GetEditorName()
        {
            // Builds the key from the runtime type, "~XMLFile" here, so a subclass gets its own
            // key.
            return new LangText("~" + this.GetType().Name);
        }

        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            // The icon is a square of side Box.Height at the left edge. The text starts 4 px to
            // its right and stops 4 px short of Box.Right. For a Box at Left 10 with width 200 and
            // height 20, the icon spans 10 to 30 and the text rectangle starts at 34 with width
            // 176.
            HCRectangle Icon = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
            GetEditorImage().Draw(Canvas, Icon, ArtColors.DrawStyle());

            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                new HCRectangle(Icon.Right + 4, Box.Top, Box.Right - 4 - Icon.Right, Box.Height));
        }

        public string SortName { get { return null; } }

        #endregion IEditableObject Members

    }
}
