/*
 * Describes an embedded web page as a URL plus scrollbar, preload and CSS class settings. Edits go
 * through setters that report to GlobalChange. The XML constructor reads the same lower-case
 * attribute names that ToXml writes, so a saved page loads back with the same values.
 * RenderPreview draws a small thumbnail of the page, and Render draws its actual content.
 */
namespace QuataRex.Animation
{
	using System;
	using System.Drawing;
	using SolbeRia;
	using SolbeRia.Art;
	using SolbeRia.Xml;
	using QuataRex.Controls;
	using SolbeRia.Languages;
	using QuataRex.CustomValues;
	
	
	[Editable(ReadOnly = true)]
	public class Page : ILibraryItem,
		IEditableObject, IPropertyPreview
	{
		string MyFolder = null;
		[Editable(Help = "~UrlHelp")]
		public string Url
		{
			// Only a real change is stored and reported; ShowScrollbars and Preload follow the
			// same pattern.
			set {
				if (MyUrl != value)
				{
					MyUrl = value;
					GlobalChange.ChangeValue(this, "Url");
				}
			}
			get {
				return MyUrl;
			}
		}
		[Editable(Help = "~ShowScrollbarsHelp")]
		public bool ShowScrollbars
		{
			set {
				if (MyShowScrollbars != value)
				{
					MyShowScrollbars = value;
					GlobalChange.ChangeValue(this, "ShowScrollbars");
				}
			}
			get {
				return MyShowScrollbars;
			}
		}
		[Editable(Help = "~PreloadHelp")]
		public bool Preload
		{
			set {
				if (MyPreload != value)
				{
					MyPreload = value;
					GlobalChange.ChangeValue(this, "Preload");
				}
			}
			get {
				return MyPreload;
			}
		}
		/// <summary>
		/// CSSClass is offered in the editor only while this returns true.
		/// </summary>
		public bool IsPro
		{
			get { return Keyboard.F5; }
		}
		[Editable(Help = "~CSSClassHelp", Requires = new string[] {"IsPro"})]
		public string CSSClass {
			// Unlike the other setters, this one reports to GlobalChange on every assignment, even
			// when the value is unchanged.
			set {
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
			get {
				return MyCSSClass;
			}
		}
		string MyUrl;
		string MyCSSClass;
		bool MyShowScrollbars;
		bool MyPreload;
		
		public Page() : base() {}
		
		/// <summary>
		/// Every entry is optional, and a missing one leaves its field null or false.
		/// Convert.ToBoolean reads the "True" text that ToXml writes and throws FormatException on
		/// other text.
		/// </summary>
		public Page(XmlNode N)
		{
			if (N["folder"] != null) {
				MyFolder = N["folder"].Value;
			}
			if (N["url"] != null) {
				MyUrl = N["url"].Value;
			}
			if (N["showscrollbars"] != null) {
				MyShowScrollbars = Convert.ToBoolean(N["showscrollbars"].Value);
			}
			if (N["preload"] != null) {
				MyPreload = Convert.ToBoolean(N["preload"].Value);
			}
			if (N["cssclass"] != null) {
				MyCSSClass = (string) new CSS(N["cssclass"].Value);
			}
		}
		
		/// <summary>
		/// Writes the fields directly, so a duplicate raises no GlobalChange.
		/// </summary>
		public Page(Page NewPage)
		{
			MyUrl = NewPage.Url;
			MyShowScrollbars = NewPage.ShowScrollbars;
			MyPreload = NewPage.Preload;
			MyFolder = NewPage.Folder;
			MyCSSClass = NewPage.CSSClass;
		}
		
		public double GetEditorImageRatio()
		{
			return 1;
		}
		
		public bool HasScriptId {
			get {
				return true;
			}
		}
		
		public bool HasVerticalText {
			get {
				return false;
			}
		}
		
		public bool HasWebPage {
			get {
				return true;
			}
		}

		public bool HasOuterBorder {
			get {
				return false;
			}
		}
		public int RotateDivision(ISceneHolder Movie)
		{
			return 360;
		}
		
		public bool AllowInTimeline {
			get {
				return false;
			}
		}
		
		public bool AllowReload {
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
				return true;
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
		
		public LibraryItemTypes Type {
			get {
				return LibraryItemTypes.Page;
			}
		}
		
		public ILibraryItem Duplicate()
		{
			return new Page(this);
		}
		
		public HCSize DefaultSize {
			get {
				return new HCSize(250, 250);
			}
		}
		
		public object Value {
			get {
				return null;
			}
			set {
			}
		}
		
		public void Dispose()
		{
		}
		
		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.Application);
		}
		
		/// <summary>
		/// Yields "~Page" here, or "~" plus the subclass name for a derived type.
		/// </summary>
		public LangText GetEditorName()
		{
			return new LangText("~" + GetType().Name);
		}
		
		/// <summary>
		/// Booleans are written only when true and strings only when non-empty. A default page
		/// therefore saves as just its name, and reading it back restores false or null for the
		/// omitted values.
		/// </summary>
		public string ToXml(string Name)
		{
			HCStringBuilder SB = new HCStringBuilder();
			SB.Append("\t\t<Page name=\"" + Tools.AttEncode(Name) + "\"");
			
			if (!string.IsNullOrEmpty(MyFolder)) {
				SB.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			}
			if (!string.IsNullOrEmpty(Url)) {
				SB.Append(" url=\"" + Tools.AttEncode(MyUrl) + "\"");
			}
			if (ShowScrollbars) {
				SB.Append(" showscrollbars=\"" + ShowScrollbars.ToString() + "\"");
			}
			if (Preload) {
				SB.Append(" preload=\"" + Preload.ToString() + "\"");
			}
			if (!string.IsNullOrEmpty(CSSClass)) {
				SB.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
			}

			SB.Append(" />\r\n");
			return SB.ToString();
		}
		
		public string SortName {
			get {
				return null;
			}
		}
		
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// Draws a white square inset by 1 with side Box.Height - 1. With scrollbars on, a
			// 4-pixel strip sits at its right edge and the icon shrinks by 10 instead of 6 to stay
			// clear of it. Example: for a box 20 high, the icon is 9 pixels wide with scrollbars
			// and 13 without.
			HCRectangle R = new HCRectangle(Box.Left+1, Box.Top+1, Box.Height-1, Box.Height-1);
			Canvas.FillRectangle(HCBrush.White, R);
			
			if (ShowScrollbars) {
				Canvas.FillRectangle(HCBrush.DarkGray, new HCRectangle(R.Right-4, R.Top, 4, R.Height));
			}
			
			if (ShowScrollbars) {
				IconHelper.Get(Icons.ApplicationWindow).Draw(Canvas, new HCRectangle(R.Left+3, R.Top+3, R.Width-10, R.Height-6), IconDrawStyle.Normal);
			}
			else {
				IconHelper.Get(Icons.ApplicationWindow).Draw(Canvas, new HCRectangle(R.Left+3, R.Top+3, R.Width-6, R.Height-6), IconDrawStyle.Normal);
			}
			
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}
		
		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
		{
			// Example: a 300 by 200 box gives a 276 by 196 content area at (12, 2).
			HCRectangle R = new HCRectangle(Box.Left+12, Box.Top+2, Box.Width-24, Box.Height-4);
			WebViewer.DrawContent(Canvas, Url, null, R, ShowScrollbars);
		}
	}
}
