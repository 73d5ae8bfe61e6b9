/*
 * Holds a stylesheet entry for the library: a CSS object plus a folder, a source path, a URL and a
 * link mode, read from XML attributes and written back by ToXml as one self-closing CSSFile
 * element. The link mode decides which editable field is shown, because the Requires lists show
 * CSS when IsUrl is false and Url when it is true. The CSS and Url setters report changes through
 * GlobalChange, but Folder, Source and LinkFile are plain setters that report nothing. Most
 * capability flags are fixed answers, and the preview draws the CSS icon in a square with the name
 * beside it.
 */
using System;
using System.IO;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex;

namespace QuataRex.Animation {
    /** <summary>A CSS file in the library.</summary>
 */
  public class CSSFile : ILibraryItem, IEditableObject {
  private CSS MyCSSFile;
    private string MyFolder;
    private string MySource;
    private string MyUrl;
    /// <summary>
    /// Defaults to External, and ToXml leaves out the linkfile attribute for this value, so an
    /// element written without it loads back as External.
    /// </summary>
    private LinkFileTypes MyLinkFile = LinkFileTypes.External;

    public string Folder {
        get { return MyFolder; }
        set { MyFolder = value; }
    }

    [Editable(Help = "~EditCSSHelp", Requires = new string[] { "!IsUrl" })]
    public CSS CSS {
        get { return MyCSSFile; }
        set {
            // Assigning the value already held raises no change notice.
            if (MyCSSFile!=value) {
                MyCSSFile = value;
                GlobalChange.ChangeValue(this, "CSS");
            }
        }
        }

    [Editable(Help = "~CSSUrlHelp", Requires = new string[] { "IsUrl" })]
    public string Url {
        get { return MyUrl; }
        set {
            if (MyUrl!=value) {
                MyUrl = value;
                GlobalChange.ChangeValue(this, "Url");
            }
        }
    }
    /// <summary>
    /// True only when LinkFile is Url; this is the key named in the Requires lists of CSS and Url.
    /// </summary>
    public bool IsUrl {
        get { return MyLinkFile == LinkFileTypes.Url; }
    }

    /// <summary>
    /// False for a null path; otherwise the file system is checked on every read.
    /// </summary>
    public bool SourceExists {
        get { return MySource != null && File.Exists(MySource); }
    }
    [Editable(Help = "~LinkFileHelp")]
    public LinkFileTypes LinkFile {
        get { return MyLinkFile; }
        set { MyLinkFile = value; }
    }
    [Editable(ReadOnly = true, Requires = new string[] { "SourceExists" })]
    public string Source {
        get { return MySource; }
        set { MySource = value; }
    }

    public LibraryItemTypes Type {
        get { return LibraryItemTypes.CSSFile; }
    }

    public ILibraryItem Duplicate() {
        return new CSSFile(this);
    }

    public HCSize DefaultSize {
        get { return new HCSize(100, 100); }
    }


    private string CSSClass { get; set; }


    /// <summary>
    /// Same test as SourceExists, except that an empty string is also rejected before the file
    /// system is checked.
    /// </summary>
    public bool AllowReload {
        get { return !string.IsNullOrEmpty(Source) && File.Exists(Source); }
    }

    /// <summary>
    /// The CSS object is built from NewCSSFile whether or not N is given; each attribute is read
    /// only when present, so missing ones leave null or the External default.
    /// </summary>
    public CSSFile(XmlNode N, string NewCSSFile) {
      MyCSSFile = new CSS(NewCSSFile);
      if (N!=null) {
        if (N["folder"]!=null) {
          MyFolder = N["folder"].Value;
        }

        if (N["source"]!=null) {
          MySource = N["source"].Value;
        }
        if (N["url"]!=null) {
          MyUrl = N["url"].Value;
        }
        if (N["linkfile"]!=null) {
          // Parsing ignores case, so "url" and "Url" both give Url; an unknown value is swallowed
          // and the previous mode stays.
          try {
            MyLinkFile = (LinkFileTypes) Enum.Parse(typeof (LinkFileTypes), N["linkfile"].Value, true);
          } catch {
          }
        }
      }
    }

    /// <summary>
    /// Value returns the original's CSS field, so the new item refers to the same CSS object rather
    /// than a new one; strings and the link mode are copied across.
    /// </summary>
    public CSSFile(CSSFile NewCSSFile) {
      MyCSSFile = (CSS) NewCSSFile.Value;
      MyFolder = NewCSSFile.Folder;
      MySource = NewCSSFile.Source;
      MyLinkFile = NewCSSFile.LinkFile;
      MyUrl = NewCSSFile.Url;
    }

    public object Value {
      get { return MyCSSFile; }
      // The cast means assigning anything but a CSS or null throws InvalidCastException.
      set { MyCSSFile = (CSS) value; }
    }

    public void Dispose() {
    }

    /// <summary>
    /// Name is always written, folder, source and url only when non-empty, and linkfile only when
    /// not External, using the enum member's name; for example Url mode with url "a.css" gives
    /// linkfile="Url" url="a.css".
    /// </summary>
    public string ToXml(string Name) {
      HCStringBuilder S = new HCStringBuilder();
      S.Append("\t\t<CSSFile name=\"" + Tools.AttEncode(Name) + "\"");

      if (!string.IsNullOrEmpty(MyFolder)) {
        S.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
      }

      if (!string.IsNullOrEmpty(MySource)) {
        S.Append(" source=\"" + Tools.AttEncode(MySource) + "\"");
      }

      if (LinkFile != LinkFileTypes.External) {
        S.Append(" linkfile=\"" + MyLinkFile + "\"");
      }

      if (!string.IsNullOrEmpty(MyUrl)) {
        S.Append(" url=\"" + Tools.AttEncode(MyUrl) + "\"");
      }

      S.Append(" />\r\n");
      return S.ToString();
    }

    public IDrawable GetEditorImage() {
      return new Drawable(Icons.CSS);
    }

    public LangText GetEditorName() {
      return new LangText( "~" + GetType().Name);
    }

    #region Rendering
    /// <summary>
    /// The icon square uses Box.Height for both sides, and the text area starts 4 units past the
    /// icon's right edge with width Box.Right - 4 - R.Right, leaving a 4-unit margin at the right
    /// end.
    /// </summary>
    public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {

      HCRectangle R = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
      GetEditorImage().Draw(Canvas, R, ArtColors.DrawStyle());

      ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                            new HCRectangle(R.Right + 4, Box.Top, Box.Right - 4 - R.Right, Box.Height));
    
    }

    #endregion

    /// <summary>
    /// These capability answers are constants, so changing one changes how callers treat every CSS
    /// item.
    /// </summary>
    public bool AllowInTimeline {
      get { return true; }
    }

    public bool HasScriptId {
      get { return false; }
    }

    public bool AllowRename {
      get { return true; }
    }

    public bool HasVerticalText {
      get { return false; }
    }

    public bool HasWebPage {
      get { return false; }
    }

    public bool AllowSave {
      get { return true; }
    }

    public bool AllowInMovie {
      get { return false; }
    }

    public bool AllowConvertToImage {
      get { return false; }
    }
    public string SortName {
      get { return null; }
    }

    public bool ContainsImages {
      get { return false; }
    }

    public bool HasOuterBorder {
      get { return false; }
    }

    public bool AllowFlip {
      get {
        return false;
      }
    }

    public bool AllowSkew {
      get {
        return false;
      }
    }

    public bool AllowEdit {
      get {
        return false;
      }
    }

    public double GetEditorImageRatio() {
      return 1;
    }

    public bool ContainsImage(string Image) {
      return false;
    }

    public int RotateDivision(ISceneHolder Movie) {
      return 0;
    }
  }

}
