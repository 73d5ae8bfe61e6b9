/*
 * Keeps a cursor's raw bytes in a MemoryStream together with a folder and a source path, and
 * writes only the folder and source into a self-closing Cursor element, not the bytes. The
 * constructors fill the stream from a byte array and rewind it to position 0; Data exposes it and
 * Dispose releases it, after which Data returns null. Duplicate copies the bytes into a new
 * stream, so the copy and the original do not share a stream. Value is always null and ignores
 * assignments, and the capability flags are fixed.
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
    /** <summary>A cursor in the library.</summary>
 */
    public class CursorItem : ILibraryItem, IEditableObject, IDisposable {
    private string MyFolder;
    private string MySource;
    private MemoryStream MyCursor;

    public string Folder {
        get { return MyFolder; }
        set { MyFolder = value; }
    }

    public CursorItem(byte[] NewCursor) {
      MyCursor = new MemoryStream(NewCursor);
      MyCursor.Position = 0;
    }

    /// <summary>
    /// M is used without a null check, so this overload needs an XML node; absent attributes leave
    /// folder and source null.
    /// </summary>
    public CursorItem(byte[] NewCursor, XmlNode M) {
      MyCursor = new MemoryStream(NewCursor);
      MyCursor.Position = 0;
      if (M["folder"]!=null) {
        MyFolder = M["folder"].Value;
      }

      if (M["source"]!=null) {
        MySource = M["source"].Value;
      }
    }

    /// <summary>
    /// Rewinds the original's stream and copies it in 1024-byte chunks until Read returns 0; a
    /// 2500-byte cursor takes reads of 1024, 1024, 452 and a final 0, and the last write adds
    /// nothing.
    /// </summary>
    public CursorItem(CursorItem NewImage) {
      MyCursor = new MemoryStream();
      int Read = 0;
      byte[] Buffer = new byte[1024];
      NewImage.Data.Position = 0;
      do {
        Read = NewImage.Data.Read(Buffer, 0, 1024);
        MyCursor.Write(Buffer, 0, Read);
      }
      while (Read > 0);
      // Rewound so readers start at the first byte; the original's stream is left at its end.
      MyCursor.Position = 0;
      // Only the folder is carried over, so the duplicate's Source is null.
      MyFolder = NewImage.Folder;
    }

    private string CSSClass { get; set; }


    public bool AllowReload {
        // Empty or null paths are rejected before the file system is checked.
        get { return !string.IsNullOrEmpty(Source) && File.Exists(Source); }
    }

    public bool HasScriptId {
        get { return false; }
    }

    public bool HasVerticalText {
        get { return false; }
    }

    public bool HasWebPage {
        get { return false; }
    }


    public bool HasOuterBorder {
        get { return false; }
    }


    public int RotateDivision(ISceneHolder Movie) {
        return 0;
    }

    public bool AllowInTimeline {
        get { return false; }
    }

    public bool AllowRename {
        get { return true; }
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

    public bool ContainsImages {
      get { return false; }
    }

    public bool ContainsImage(string Image) {
      return false;
    }

    public bool AllowFlip {
      get {
        return true;
      }
    }

    public bool AllowSkew {
      get {
        return true;
      }
    }

    public bool AllowEdit {
      get {
        return false;
      }
    }

    public bool SourceExists {
      get { return MySource != null && File.Exists(MySource); }
    }

    [Editable(ReadOnly = true, Requires = new string[] { "SourceExists" })]
    public string Source {
      get { return MySource; }
      set { MySource = value; }
    }

    public object Value {
      // The cursor's bytes are reached through Data, not Value; the setter discards what it is
      // given.
      get { return null; }
      set { }
    }

    public HCSize DefaultSize {
      get { return new HCSize(100, 100); }
    }

    public LibraryItemTypes Type {
      get { return LibraryItemTypes.Cursor; }
    }

    public ILibraryItem Duplicate() {
      return new CursorItem(this);
    }

    public MemoryStream Data {
      get { return MyCursor; }
    }

    /// <summary>
    /// The field is set to null after disposal, so a second call does nothing and Data then returns
    /// null.
    /// </summary>
    public void Dispose() {
      if (MyCursor!=null) {
        MyCursor.Dispose();
        MyCursor = null;
      }
    }

    /// <summary>
    /// Name is always written; folder and source are added only when non-empty.
    /// </summary>
    public string ToXml(string Name) {
      HCStringBuilder M = new HCStringBuilder();
      M.Append("\t\t<Cursor name=\"" + Tools.AttEncode(Name) + "\"");

      if (!string.IsNullOrEmpty(MyFolder)) {
        M.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
      }

      if (!string.IsNullOrEmpty(MySource)) {
        M.Append(" source=\"" + Tools.AttEncode(MySource) + "\"");
      }

      M.Append(" />\r\n");
      return M.ToString();
    }

    public IDrawable GetEditorImage() {
      return new Drawable(Icons.Cursor);
    }

    public LangText GetEditorName() {
      return new LangText( "~" + GetType().Name);
    }

    #region Rendering
    /// <summary>
    /// Same layout as the other library previews: an icon square of Box.Height, then the name 4
    /// units to its right.
    /// </summary>
    public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {
      HCRectangle R = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
      GetEditorImage().Draw(Canvas, R, ArtColors.DrawStyle());

      ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                            new HCRectangle(R.Right + 4, Box.Top, Box.Right - 4 - R.Right, Box.Height));
    }

    #endregion

    public string SortName {
      get { return null; }
    }

    public override string ToString() {
        return "[CursorItem]";
    }

    public double GetEditorImageRatio() {
      return 1;
    }
  }

}
