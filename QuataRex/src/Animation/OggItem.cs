/*
 * Holds an Ogg sound as a raw byte array, together with the folder it is filed under and the path
 * it was loaded from. Sound and Value expose the same buffer, but only Sound reports changes
 * through GlobalChange. Rename and save are allowed, while the timeline, movie and image
 * capabilities are all off. Duplicate deep-copies the bytes, and ToXml stores only the name,
 * folder and source.
 */
namespace QuataRex.Animation
{
	using System;
	using SolbeRia;
	using SolbeRia.Art;
	using SolbeRia.Xml;
	using QuataRex.Controls;
	using SolbeRia.Languages;
	using QuataRex.CustomValues;

	
	public class OggItem : ILibraryItem, IEditableObject, IDisposable
	{
		byte[] MySound;
		string MyFolder;

		string CSSClass { get; set; }
		/// <summary>
		/// The setter compares array references, not contents, so a new array with equal bytes
		/// still counts as a change and notifies GlobalChange.
		/// </summary>
		public byte[] Sound
		{
			get {
				return MySound;
			}
			set {
				if (MySound != value) {
					MySound = value;
					GlobalChange.ChangeValue(this, "Sound");
				}
			}
		}
		/// <summary>
		/// True only when Source is non-empty and names an existing file.
		/// </summary>
		public bool AllowReload
		{
			get {
				return !string.IsNullOrEmpty(Source) && System.IO.File.Exists(Source);
			}
		}
		public bool HasScriptId {
			get {
				return false;
			}
		}

		public bool HasVerticalText {
			get {
				return false;
			}
		}

		public bool HasWebPage {
			get {
				return false;
			}
		}

		public bool HasOuterBorder {
			get {
				return false;
			}
		}
		public int RotateDivision(ISceneHolder Movie)
		{
			return 0;
		}
		
		public bool AllowInTimeline {
			get {
				return false;
			}
		}
		
		public bool AllowRename {
			get {
				return true;
			}
		}

		public bool AllowSave {
			get {
				return true;
			}
		}

		public bool AllowInMovie {
			get {
				return false;
			}
		}

		public bool AllowConvertToImage {
			get {
				return false;
			}
		}

		public bool ContainsImages {
			get {
				return false;
			}
		}
		
		public bool ContainsImage(string Image)
		{
			return false;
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
		
		public string Folder {
			get {
				return MyFolder;
			}
			set {
				MyFolder = value;
			}
		}
		
		public OggItem(byte[] NewSound)
		{
			MySound = NewSound;
		}
		
		/// <summary>
		/// Used by Duplicate. The bytes are cloned so the copy never shares the buffer; if
		/// NewSound's Value is null, Clone throws a NullReferenceException.
		/// </summary>
		public OggItem(OggItem NewSound)
		{
			MySound = (byte[]) ((byte[]) NewSound.Value).Clone();
			MyFolder = NewSound.Folder;
			MySource = NewSound.Source;
		}
		
		public bool SourceExists {
			get {
				return MySource != null && System.IO.File.Exists(MySource);
			}
		}
		string MySource;
		[Editable(ReadOnly = true, Requires = new string[] {"SourceExists", "!IsLink"})]
		public string Source
		{
			set {
				MySource = value;
			}
			get {
				return MySource;
			}
		}
		
		public LibraryItemTypes Type {
			get {
				return LibraryItemTypes.Ogg;
			}
		}
		
		public ILibraryItem Duplicate()
		{
			return new OggItem(this);
		}
		
		public HCSize DefaultSize {
			get {
				return new HCSize(100, 100);
			}
		}
		
		/// <summary>
		/// The setter skips both the change check and GlobalChange, and it throws
		/// InvalidCastException for anything that is not a byte array.
		/// </summary>
		public object Value {
			get {
				return MySound;
			}
			set {
				MySound = (byte[]) value;
			}
		}
		
		public event VObject OnDisposed;
		
		/// <summary>
		/// The buffer is cleared before OnDisposed fires, so listeners already see an empty item.
		/// </summary>
		public void Dispose()
		{
			if (MySound != null) {
				MySound = null;
			}
			
			if (OnDisposed != null) {
				OnDisposed(this);
			}
		}
		
		/// <summary>
		/// Example: name "Beep", folder "Sfx" and no source give a tab-indented self-closing Ogg
		/// element with name and folder attributes, ending in CRLF.
		/// </summary>
		public string ToXml(string Name)
		{
			HCStringBuilder SB = new HCStringBuilder();
			SB.Append("\t\t<Ogg name=\"" + Tools.AttEncode(Name) + "\"");
			
			if (!string.IsNullOrEmpty(MyFolder)) {
				SB.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			}
			if (!string.IsNullOrEmpty(MySource)) {
				SB.Append(" source=\"" + Tools.AttEncode(MySource) + "\"");
			}
			SB.Append(" />\r\n");
			return SB.ToString();
		}
		
		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.MusicNote);
		}
		
		public LangText GetEditorName()
		{
			return new LangText("~Ogg");
		}
		
		/// <summary>
		/// The icon is a square whose side is Box.Height. Example: for Box (0, 0, 200, 20) the icon
		/// is (0, 0, 20, 20) and the text gets (24, 0, 176, 20).
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			HCRectangle IconBox = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
			GetEditorImage().Draw(Canvas, IconBox, ArtColors.DrawStyle());
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(IconBox.Right + 4, Box.Top, Box.Right - 4 - IconBox.Right, Box.Height));
		}
		
		/// <summary>
		/// Only reached through an IDisposable reference, and it does not raise OnDisposed.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (MySound != null) {
				MySound = null;
			}
		}
		
		public string SortName {
			get {
				return null;
			}
		}
		
		public double GetEditorImageRatio()
		{
			return 1;
		}
	}
}
