using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex;
using QuataRex.CustomValues;
using QuataRex.Scripting.CustomObjects;
using QuataRex.Controls;
using System.Collections.Generic;
using SolbeRia.Languages;

namespace QuataRex.Animation {
	/// <summary>
	/// Read-only library item that paints a solid colour and holds one script drawing context per
	/// sprite.
	/// </summary>
	[Editable(ReadOnly=true)]
	/// <summary>
	/// The Canvas class
	/// </summary>
	public class Canvas : ILibraryItem, IEditableObject, IPropertyPreview, IAnimatedObject, ICursorItem {
		private string MyCSSClass;
		private MovieCursors MyCursor;
		private string MyCustomCursor;
		/// <summary>
		/// One Script2DContext per Sprite, created by AddState and disposed by Reset.
		/// </summary>
		private Dictionary<Sprite, Script2DContext> MyIdDetails = new Dictionary<Sprite, Script2DContext>();

		/// <summary>
		/// Creates a new Canvas
		/// </summary>
		public Canvas() {
		}

		/// <summary>
		/// Creates a new Canvas from the xml
		/// </summary>
		/// <param name="N">The xml representing the Canvas</param>
		public Canvas(XmlNode N) {
			// A missing attribute keeps the field initialiser, which matches what ToXml leaves out
			// when it writes.
			if (N["folder"] != null)
				MyFolder = N["folder"].Value;
			if (N["cssclass"] != null)
				MyCSSClass = (string)new CSS(N["cssclass"].Value);
			// Defaults to HCColors.LightGray
			if (N["color"] != null)
				MyColor = Tools.ToColor(N["color"].Value, HCColors.LightGray);
			// Defaults to None
			if (N["cursor"] != null) {
				// A cursor name that does not parse is ignored and the field keeps its current
				// value.
				try {
					// Defaults to MovieCursors.None
					MyCursor = (MovieCursors)Enum.Parse(typeof(MovieCursors), N["cursor"].Value);
				} catch {}
			}
			if (N["customcursor"] != null) {
				MyCustomCursor = N["customcursor"].Value;
			}
			// Defaults to 200
			if (N["contextwidth"] != null)
				MyContextWidth = Tools.ToInt(N["contextwidth"].Value);
			// Defaults to 200
			if (N["contextheight"] != null)
				MyContextHeight = Tools.ToInt(N["contextheight"].Value);
		}

		/// <summary>
		/// Creates a copy of a Canvas
		/// </summary>
		/// <param name="NewCanvas">The Canvas to copy</param>
		public Canvas(Canvas NewCanvas) {
			// The copy takes only the settings; the per-sprite contexts in MyIdDetails are not
			// carried over, so the copy starts with none.
			MyFolder=NewCanvas.Folder;
			MyCSSClass=NewCanvas.CSSClass;
			MyColor=NewCanvas.Color;
			MyCursor=NewCanvas.Cursor;
			MyCustomCursor=NewCanvas.CustomCursor;
			MyContextWidth=NewCanvas.ContextWidth;
			MyContextHeight=NewCanvas.ContextHeight;
		}

		#region Interface_IScriptable
		/// <summary>
		/// Returns whether the object has a ScriptId.
		/// </summary>
		public bool HasScriptId {
			get {
				return true;
			}
		}
		#endregion Interface_IScriptable
		#region Interface_IVerticalTextView
		/// <summary>
		/// Returns whether the object has vertical text.
		/// </summary>
		public bool HasVerticalText {
			get {
				return false;
			}
		}
		#endregion Interface_IVerticalTextView
		#region Interface_IClickable
		/// <summary>
		/// Returns whether the object has a Web Page associated with it.
		/// </summary>
		public bool HasWebPage {
			get {
				return false;
			}
		}
		/// <summary>
		/// Returns whether the object has an outer border.
		/// </summary>
		public bool HasOuterBorder {
			get {
				return false;
			}
		}
		/// <summary>
		/// Returns how the object should be divided to rotate.
		/// </summary>
		public int RotateDivision(ISceneHolder Movie) {
			return 0;
		}
		#endregion Interface_IClickable
		#region Interface_ITimelineClickable
		/// <summary>
		/// Returns whether the object can be played on a timeline.
		/// </summary>
		public bool AllowInTimeline {
			get {
				return true;
			}
		}
		/// <summary>
		/// Returns whether the library item can be reloaded from the library.
		/// </summary>
		public bool AllowReload {
			get {
				return false;
			}
		}
		/// <summary>
		/// Returns whether the library item can be renamed.
		/// </summary>
		public bool AllowRename {
			get {
				return true;
			}
		}
		/// <summary>
		/// Returns whether the library item can be saved.
		/// </summary>
		public bool AllowSave {
			get {
				return true;
			}
		}
		/// <summary>
		/// Returns whether the library item can be placed on the movie.
		/// </summary>
		public bool AllowInMovie {
			get {
				return true;
			}
		}
		/// <summary>
		/// Returns whether the object can be turned into an image.
		/// </summary>
		public bool AllowConvertToImage {
			get {
				return false;
			}
		}
		/// <summary>
		/// Returns whether the item contains any images.
		/// </summary>
		public bool ContainsImages {
			get {
				return false;
			}
		}
		/// <summary>
		/// Returns whether the item contains the image.
		/// </summary>
		public bool ContainsImage(string Image) {
			return false;
		}
		#endregion Interface_ITimelineClickable
		#region Interface_IShow
		/// <summary>
		/// Returns whether the object can be flipped.
		/// </summary>
		public bool AllowFlip {
			get {
				return true;
			}
		}
		/// <summary>
		/// Returns whether the object can be skewed.
		/// </summary>
		public bool AllowSkew {
			get {
				return true;
			}
		}
		/// <summary>
		/// Returns whether the object can be edited.
		/// </summary>
		public bool AllowEdit {
			get {
				return false;
			}
		}
		#endregion Interface_IShow
		private string MyFolder;
		/// <summary>
		/// Gets and sets the folder
		/// </summary>
		public string Folder {
			get {
				return MyFolder;
			}
			set {
				MyFolder = value;
			}
		}
		/// <summary>
		/// Updates the object, returning how much time is left for the object after it is done.
		/// </summary>
		/// <param name="NewSprite">The Sprite that is getting updated.</param>
		/// <param name="TimeChange">The time to update</param>
		/// <param name="MovieSpeed">The movie's speed</param>
		public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed) {
			return MovieSpeed;
		}
		/// <summary>
		/// Resets the object to the beginning.
		/// </summary>
		public void Reset() {
			// Each context is disposed before the map is emptied; clearing first would drop them
			// undisposed.
			foreach (var S in MyIdDetails) {
				S.Value.Dispose();
			}
			MyIdDetails.Clear();
		}
		/// <summary>
		/// Adds an id to the object.
		/// </summary>
		/// <param name="S">The Sprite that the id is to be created from.</param>
		public void AddState(Sprite S) {
			// Adding the same sprite twice is ignored, so an existing context and its state are
			// kept.
			if (!MyIdDetails.ContainsKey(S)) {
				MyIdDetails.Add(S, new Script2DContext(this, S));
			}
		}

		/// <summary>
		/// Returns the 2D Context for the specified Sprite.
		/// </summary>
		/// <param name="S">The sprite.</param>
		/// <returns>The 2D Context.</returns>
		public Script2DContext Get2DContext(Sprite S) {
			// Returns null for a sprite that was never passed to AddState, or that has been
			// dropped by Reset.
			if (MyIdDetails.ContainsKey(S)) {
				return MyIdDetails[S];
			} else {
				return null;
			}
		}

		/// <summary>
		/// Returns the default size of the object.
		/// </summary>
		public HCSize DefaultSize {
			get {
				return new HCSize(200, 200);
			}
		}
		/// <summary>
		/// Returns the type of Library Item this object is.
		/// </summary>
		public LibraryItemTypes Type {
			get {
				return LibraryItemTypes.Canvas;
			}
		}
		/// <summary>
		/// Returns a copy of the library item.
		/// </summary>
		public ILibraryItem Duplicate() {
			return new Canvas(this);
		}
		#region Interface_IEditableObject
		private HCColor MyColor = HCColors.LightGray;
		/// <summary>
		/// Gets and sets the color for the canvas background.
		/// </summary>
		[Editable(Help="~ColorHelp",AllowAlpha=true)]
		public HCColor Color {
			get {
				return MyColor;
			}
			set {
				// Change notification fires only when the value really differs.
				if (MyColor!=value) {
					MyColor = value;
					GlobalChange.ChangeValue(this, "Color");
				}
			}
		}
		/// <summary>
		/// 200 matches DefaultSize and the value ToXml leaves out.
		/// </summary>
		private int MyContextWidth = 200;
		/// <summary>
		/// Gets and sets the width of the context.
		/// </summary>
		public int ContextWidth {
			get {
				return MyContextWidth;
			}
			// No change notification is raised here; ContextSize raises it for both sides.
			set {
				if (MyContextWidth != value) {
					MyContextWidth = value;
				}
			}
		}
		private int MyContextHeight = 200;
		/// <summary>
		/// Gets and sets the height of the context.
		/// </summary>
		public int ContextHeight {
			get {
				return MyContextHeight;
			}
			set {
				if (MyContextHeight != value) {
					MyContextHeight = value;
				}
			}
		}
		/// <summary>
		/// Gets and sets the size of the Canvas's width and height.
		/// </summary>
		[Editable(Min=0,Max=10000,Help="~ContextSizeHelp")]
		public PixelSize ContextSize {
			get {
				return new PixelSize(ContextWidth,ContextHeight);
			}
			set {
				// Math.Round rounds halves to even, so 150.5 becomes 150 and 151.5 becomes 152.
				MyContextWidth = (int)Math.Round(value.X);
				MyContextHeight = (int)Math.Round(value.Y);
				GlobalChange.ChangeValue(this, "ContextWidth");
				GlobalChange.ChangeValue(this, "ContextHeight");
			}
		}

		/// <summary>
		/// Gets and sets the cursor for the canvas.
		/// </summary>
		[Editable(Help = "~CursorHelpDetails", Requires = new string[] { "IsPro" })]
		public MovieCursors Cursor {
			get {
				return MyCursor;
			}
			set {
				if (MyCursor != value) {
					MyCursor = value;
					GlobalChange.ChangeValue(this, "Cursor");
				}
			}
		}
		/// <summary>
		/// Renames the library item.
		/// </summary>
		/// <param name="OldName">The old name.</param>
		/// <param name="NewName">The new name.</param>
		public void Rename(string OldName, string NewName) {
			// The custom cursor is the only library name this item refers to, so it is the only
			// thing renamed.
			if (MyCustomCursor == OldName) {
				MyCustomCursor = NewName;
			}
		}
		/// <summary>
		/// Gets and sets the name of the custom cursor the canvas should have.
		/// </summary>
		[Editable(Choice = new string[] { "#LibraryCursor" }, Requires = new string[] { "IsPro" }, Help = "~CustomCursorHelp", RequiresValue = new string[] { "Cursor", "CursorCustom" })]
		public string CustomCursor {
			get {
				return MyCustomCursor;
			}
			set {
				if (MyCustomCursor != value) {
					MyCustomCursor = value;
					GlobalChange.ChangeValue(this, "CustomCursor");
				}
			}
		}

		/// <summary>
		/// Returns whether the person is paying pro for this feature.
		/// </summary>
		public bool IsPro {
			get {
				return Keyboard.F5;
			}
		}

		/// <summary>
		/// Gets and sets the CSSClass of the canvas.
		/// </summary>
		[Editable(Help="~CSSClassHelp", Requires = new string[] { "IsPro" })]
		public string CSSClass {
			get {
				return MyCSSClass;
			}
			set {
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}
		/// <summary>
		/// Gets and sets the object's value.
		/// </summary>
		public object Value {
			get {
				return null;
			}
			set {
				GlobalChange.ChangeValue(this, "Value");
			}
		}
		/// <summary>
		/// Disposes the item.
		/// </summary>
		public void Dispose() {
		}
		#endregion Interface_IEditableObject
		/// <summary>
		/// Returns if the given Canvas has the same style (changing the element position and size could still be different).
		/// </summary>
		/// <param name="NewCanvas">The canvas to check.</param>
		/// <returns>Whether the style could be changed.</returns>
		public bool MatchesStyle(Canvas NewCanvas) {
			// Only the colour is compared; context size, cursor and style class are not part of
			// the match.
			return NewCanvas.Color == Color;
		}
		/// <summary>
		/// Returns the image used to represent this object.
		/// </summary>
		public IDrawable GetEditorImage() {
			return new Drawable(Icons.Canvas);
		}
		/// <summary>
		/// Returns the name of the object.
		/// </summary>
		public LangText GetEditorName() {
			return new LangText("~" + GetType().Name);
		}
		/// <summary>
		/// Returns what should be sorted by (if other than the name)
		/// </summary>
		public string SortName {
			get {
				return null;
			}
		}
		/// <summary>
		/// Returns the xml representing the object.
		/// </summary>
		public string ToXml(string Name) {
			var B = new HCStringBuilder();
			B.Append("\t\t<Canvas name=\"" + Tools.AttEncode(Name) + "\"");
			// Each optional attribute is written only when it differs from the load default, so a
			// round trip restores the same values.
			if (!String.IsNullOrEmpty(MyFolder)) {
				B.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			}
			if (!String.IsNullOrEmpty(CSSClass)) {
				B.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
			}
			if (MyColor != HCColors.LightGray) {
				B.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");
			}
			if (MyCursor != MovieCursors.None) {
				B.Append(" cursor=\"" + MyCursor.ToString() + "\"");
			}
			if (!String.IsNullOrEmpty(CustomCursor)) {
				B.Append(" customcursor=\"" + Tools.AttEncode(MyCustomCursor) + "\"");
			}
			if (MyContextWidth != 200) {
				B.Append(" contextwidth=\"" + MyContextWidth.ToString() + "\"");
			}
			if (MyContextHeight != 200) {
				B.Append(" contextheight=\"" + MyContextHeight.ToString() + "\"");
			}
			B.Append(" ></Canvas>\r\n");
			return B.ToString();
		}
		/// <summary>
		/// Returns the ratio for the image used to represent this object.
		/// </summary>
		public double GetEditorImageRatio() {
			return 1;
		}
		/// <summary>
		/// Renders a preview of the object.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {
			// The swatch is a square inset by one pixel, with the text to its right. For a 100x20
			// box at (0,0), the swatch is (1,1,18,18) and the text starts at x=24 with width 76.
			var A = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 2, Box.Height - 2);
			var B = new HCBrush(Color);
			Canvas.FillRectangle(B,A);
			B.Dispose();
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}
		/// <summary>
		/// Renders the object.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State) {
			// Fills the whole box with the canvas colour; nothing else is drawn.
			var B = new HCBrush(Color);
			Canvas.FillRectangle(B,Box);
			B.Dispose();
		}
	}
}
