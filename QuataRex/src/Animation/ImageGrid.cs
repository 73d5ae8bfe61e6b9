/*
 * Describes an editable library item that shows a list of images as a grid on a filled, optionally
 * bordered background, with separate border settings for pressed and mouse-over images. An
 * instance comes from an XML node, from another instance, or from the default constructor with the
 * field initializers. Property setters report edits through GlobalChange, and ToXml writes the
 * settings back as attributes. Render draws the background and border, then passes the shrunken
 * inner box to Sprite.DrawGridImage. Image names in the list are resolved to actual images through
 * the Library passed in as the render state.
 */
namespace QuataRex.Animation { 
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;

	using SolbeRia;
	using SolbeRia.Art;
	using SolbeRia.Languages;
	using SolbeRia.Xml;
	
	using QuataRex.Controls;
	using QuataRex.CustomValues;

	[Editable(ReadOnly = false)]
	public class ImageGrid : ILibraryItem, QuataRex.CustomValues.IEditableObject, IPropertyPreview {
		#region Variables
		/// <summary>
		/// Written as the folder attribute only when non-empty; the XML constructor reads it back
		/// as is.
		/// </summary>
		private string MyFolder;
		/// <summary>
		/// Starts as an empty list, so ToXml and Render can read Count on a default or loaded grid
		/// even when the XML has no ImageList child.
		/// </summary>
		private ImageList MyImageList = new ImageList();
		/// <summary>
		/// These initial values double as the reference values ToXml compares against, so an
		/// attribute is omitted when its field still holds e.g. 100 or 4.
		/// </summary>
		private int MyImageWidth = 100;
		private int MyImageHeight = 100;
		private int MyImageSpacing = 4;
		private ImageViewScale MyImageScale = ImageViewScale.FitCenter;
		private string MyCSSClass;
		/// <summary>
		/// Default colors are also the fallbacks passed to Tools.ToColor when the XML constructor
		/// reads the background and border colors.
		/// </summary>
		private HCColor MyColor = HCColors.LightGray;
		private HCColor MyBorderColor = HCColors.DarkGray;
		private HCColor MyBorderImagePressColor = IconColors.Green;
		private HCColor MyBorderImageOverColor = IconColors.Red;
		private BasicFillTypes MyFillType = BasicFillTypes.Solid;
		private BorderTypes MyBorderType = BorderTypes.None;
		private int MyBorderWidth = 1;
		private int MyPadding = 1;
		private int MyBorderImageWidth = 1;
		private bool MyScaleImageSize = true;
		private bool MyPreload;
		private bool MyUseMouseOver;
		private BorderTypes MyBorderImagePressType;
		private BorderTypes MyBorderImageOverType;
		private GridArrangeTypes MyArrangeType;
		/// <summary>
		/// Stored as a Script and cast to string in ToXml; a null or empty script produces no
		/// onclick attribute.
		/// </summary>
		private Script MyOnClick;
		#endregion

		#region Special
		public bool HasScriptId { get { return true; } }
		public bool HasVerticalText { get { return false; } }
		public bool HasWebPage { get { return false; } }
		public bool HasOuterBorder { get { return false; } }
			
		/// <summary>
		/// Ignores the scene holder and returns 360 in all cases.
		/// </summary>
		public  int RotateDivision(ISceneHolder Movie) { return 360; }
		public  bool AllowInTimeline{ get{ return true; } }
		public  bool AllowReload{ get{ return false; } }
		public  bool AllowRename{ get{ return true; } }
		public  bool AllowSave{ get{ return true; } }
		public  bool AllowInMovie{ get{ return true; } }
		public  bool AllowConvertToImage{ get{ return false; } }

		public  bool ContainsImages{ get{ return true; } }
		/// <summary>
		/// Returns false instead of throwing when the list field is null, which can happen after
		/// ImageList is set to null.
		/// </summary>
		public  bool ContainsImage(string Image) {
			return MyImageList != null && MyImageList.Contains(Image); 
		}
		public  bool AllowFlip { get { return true; } }
		public  bool AllowSkew { get { return true; } }
		public bool AllowEdit { get { return false; } }
		public double GetEditorImageRatio() {
			return 1.0;
		}
		#endregion

		#region New/Duplicate
		public ImageGrid() {}
		/// <summary>
		/// Every attribute is optional, and a missing one leaves the field at its initializer. An
		/// enum value that fails to parse is swallowed by the empty catch, so the field keeps its
		/// default.
		/// </summary>
		public ImageGrid(XmlNode N) {
			if(N["folder"] != null) { MyFolder = N["folder"].Value; }
			if(N["cssclass"] != null) { MyCSSClass = (string)new CSS(N["cssclass"].Value); }
			if(N["imagescale"] != null) {
				// Only this enum is parsed with ignoreCase true; filltype, bordertype and the
				// image border types must match the enum names exactly.
				try { MyImageScale = (ImageViewScale)Enum.Parse(typeof(ImageViewScale), N["imagescale"].Value, true); }
				catch {}
			}
			if(N["usemouseover"] != null) { MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value); }
			// Numbers go through Tools.ToInt, while booleans use Convert.ToBoolean, which accepts
			// the "True"/"False" text that ToXml writes.
			if(N["imagewidth"] != null) { MyImageWidth = Tools.ToInt(N["imagewidth"].Value); }
			if(N["imageheight"] != null) { MyImageHeight = Tools.ToInt(N["imageheight"].Value); }
			if(N["imagespacing"] != null) { MyImageSpacing = Tools.ToInt(N["imagespacing"].Value); }
			if(N["color"] != null) { MyColor = Tools.ToColor(N["color"].Value, HCColors.LightGray); }
			if(N["bordercolor"] != null) { MyBorderColor = Tools.ToColor(N["bordercolor"].Value, HCColors.DarkGray); }
			if(N["borderwidth"] != null) { MyBorderWidth = Tools.ToInt(N["borderwidth"].Value); }
			if(N["padding"] != null) { MyPadding = Tools.ToInt(N["padding"].Value); }
			if(N["scaleimagesize"] != null) { MyScaleImageSize = Convert.ToBoolean(N["scaleimagesize"].Value); }
			if(N["preload"] != null) { MyPreload = Convert.ToBoolean(N["preload"].Value); }
			if(N["onclick"] != null) { MyOnClick = new Script(N["onclick"].Value); }
			if(N["filltype"] != null) {
				try { MyFillType = (BasicFillTypes)Enum.Parse(typeof(BasicFillTypes), N["filltype"].Value); }
				catch {}
			}
			if(N["bordertype"] != null) {
				try { MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value); }
				catch {}
			}
			if(N["borderimagepresstype"] != null) {
				try { MyBorderImagePressType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["borderimagepresstype"].Value); }
				catch {}
			}
			// An unreadable press color falls back to DarkGray, not to the field's initial green.
			if(N["borderimagepresscolor"] != null) { MyBorderImagePressColor = Tools.ToColor(N["borderimagepresscolor"].Value, HCColors.DarkGray); }
			if(N["borderimagewidth"] != null) { MyBorderImageWidth = Tools.ToInt(N["borderimagewidth"].Value); }
			if(N["borderimageovertype"] != null) {
				try { MyBorderImageOverType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["borderimageovertype"].Value); }
				catch {}
			}
			// An unreadable over color likewise falls back to DarkGray, not to the initial red.
			if(N["borderimageovercolor"] != null) { MyBorderImageOverColor = Tools.ToColor(N["borderimageovercolor"].Value, HCColors.DarkGray); }
			if(N["arrangetype"] != null) {
				try { MyArrangeType = (GridArrangeTypes)Enum.Parse(typeof(GridArrangeTypes), N["arrangetype"].Value); }
				catch {}
			}
			// Scans the direct children and recognizes only an element named ImageList; if several
			// exist, the last one wins, and other children are skipped.
			for(XmlNode N2 = N.FirstChild; N2 != null; N2 = N2.NextSibling) {
				switch(N2.Name) {
					case "ImageList": MyImageList = new ImageList(N2); break;
				}
			}
		}
		/// <summary>
		/// The image list gets its own instance through Duplicate, so adding or removing images on
		/// the copy leaves the source alone. OnClick is copied as a value.
		/// </summary>
		public ImageGrid(ImageGrid NewImageGrid) {
			MyFolder = NewImageGrid.Folder;
			MyCSSClass = NewImageGrid.CSSClass;
			MyImageScale = NewImageGrid.ImageScale;
			MyImageWidth = NewImageGrid.ImageWidth;
			MyImageHeight = NewImageGrid.ImageHeight;
			MyImageSpacing = NewImageGrid.ImageSpacing;
			MyColor = NewImageGrid.Color;
			MyBorderColor = NewImageGrid.BorderColor;
			MyBorderWidth = NewImageGrid.BorderWidth;
			MyPadding = NewImageGrid.Padding;
			MyFillType = NewImageGrid.FillType;
			MyBorderType = NewImageGrid.BorderType;
			MyArrangeType = NewImageGrid.MyArrangeType;
			MyScaleImageSize = NewImageGrid.ScaleImageSize;
			MyPreload = NewImageGrid.Preload;
			MyImageList = NewImageGrid.ImageList.Duplicate();
			MyOnClick = NewImageGrid.OnClick;
			MyBorderImagePressType = NewImageGrid.BorderImagePressType;
			MyBorderImagePressColor = NewImageGrid.BorderImagePressColor;
			MyBorderImageWidth = NewImageGrid.BorderImageWidth;

			MyUseMouseOver = NewImageGrid.UseMouseOver;
			MyBorderImageOverType = NewImageGrid.BorderImageOverType;
			MyBorderImageOverColor = NewImageGrid.BorderImageOverColor;
		}
		#endregion

		#region Member Methods
		public string Folder { get { return MyFolder; } set { MyFolder = value; } }
		/// <summary>
		/// Returns a fresh 300 by 200 size on every call.
		/// </summary>
		public HCSize DefaultSize { get { return new HCSize(300, 200); } }
		public LibraryItemTypes Type { get { return LibraryItemTypes.ImageGrid; } }
		/// <summary>
		/// Duplicate relies on the copy constructor, so a new setting must be added there as well
		/// as to ToXml and the XML constructor, or copies will lose it.
		/// </summary>
		public ILibraryItem Duplicate() { return new ImageGrid(this); }

		public ImageList ImageList {
			get { return MyImageList; }
			// Compares by reference, so assigning the same list instance again raises no change
			// notification.
			set {
				if(MyImageList != value) {
					MyImageList = value;
					GlobalChange.ChangeValue(this, "ImageList");
				}
			}
		}

		/// <summary>
		/// The Variables entries name an Index number and an Image string for the script editor;
		/// the setter notifies on every assignment, even when the value is unchanged.
		/// </summary>
		[Editable(Help="~OnClickHelp", Variables = new string[] { "Index:Number", "Image:String" })]	
		public Script OnClick {
			get { return MyOnClick; }
			set {
				MyOnClick = value;
				GlobalChange.ChangeValue(this, "OnClick");
			}
		}

		[Editable(Help = "~FillTypeHelp")]
		public  BasicFillTypes FillType {
			get { return MyFillType;}
			set { 
				if(MyFillType != value) {
					MyFillType = value;
					GlobalChange.ChangeValue(this, "FillType");
				}
			}
		}

		[Editable(Help = "~ColorHelp")]
		public HCColor Color {
			get { return MyColor;}
			set { 
				// Like most setters here, this one notifies GlobalChange only when the value
				// actually differs, so re-assigning the current color is silent.
				if(MyColor != value) {
					MyColor = value;
					GlobalChange.ChangeValue(this, "Color");
				}
			}
		}

		[Editable(Help = "~BorderTypeHelp")]
		public BorderTypes BorderType {
			get { return MyBorderType;}
			set { 
				if(MyBorderType != value) {
					MyBorderType = value;
					GlobalChange.ChangeValue(this, "BorderType");
				}
			}
		}

		[Editable(RequiresValue = new string[] { "BorderType", "!None" } , Help = "~BorderColorHelp")]
		public HCColor BorderColor {
			get { return MyBorderColor;}
			set { 
				if(MyBorderColor != value) {
					MyBorderColor = value;
					GlobalChange.ChangeValue(this, "BorderColor");
				}
			}
		}

		/// <summary>
		/// The setter itself does not clamp, so the attribute's Min and Max are the only range
		/// stated. Render halves this value to inset the box, so a width near the box size leaves
		/// little or no room for images.
		/// </summary>
		[Editable(Min = 0, Max = 100, RequiresValue = new string[] { "BorderType", "!None" } , Help = "~BorderWidthHelp")]
		public  int BorderWidth {
			get {
				return MyBorderWidth;
			}
			set {
				if(MyBorderWidth != value) {
					MyBorderWidth = value;
					GlobalChange.ChangeValue(this, "BorderWidth");
				}
			}
		}

		[Editable(Min = 0, Max = 100, Help = "~PaddingHelp")]
		public  int Padding {
			get { return MyPadding; }
			set {
				if(MyPadding != value) {
					MyPadding = value;
					GlobalChange.ChangeValue(this, "Padding");
				}
			}
		}

		[Editable(Help="~ArrangeTypeHelp")]	
		public GridArrangeTypes ArrangeType {
			get { return MyArrangeType; }
			set {
				if(MyArrangeType != value) {
					MyArrangeType = value;
					GlobalChange.ChangeValue(this, "ArrangeType");
				}
			}
		}

		[Editable(Help = "~ImageScaleHelp")]
		public ImageViewScale ImageScale {
			get { return MyImageScale; }
			set {
				if(MyImageScale != value) {
					MyImageScale = value;
					GlobalChange.ChangeValue(this, "ImageScale");
				}
			}
		}

		/// <summary>
		/// The attribute states a range of 10 to 1000, but neither the setter nor the XML
		/// constructor enforces it.
		/// </summary>
		[Editable(Min = 10, Max = 1000, Help="~ImageWidthHelp")]
		public int ImageWidth {
			get { return MyImageWidth; }
			set {
				if(MyImageWidth != value) {
					MyImageWidth = value;
					GlobalChange.ChangeValue(this, "ImageWidth");
				}
			}
		}

		[Editable(Min = 10, Max = 1000, Help="~ImageHeightHelp")]
		public int ImageHeight {
			get { return MyImageHeight; }
			set {
				if(MyImageHeight != value) {
					MyImageHeight = value;
					GlobalChange.ChangeValue(this, "ImageHeight");
				}
			}
		}

		[Editable(Min = 0, Max = 100, Help="~ImageSpacingHelp")]
		public int ImageSpacing {
			get { return MyImageSpacing; }
			set {
				if(MyImageSpacing != value) {
					MyImageSpacing = value;
					GlobalChange.ChangeValue(this, "ImageSpacing");
				}
			}
		}

		[Editable(Help="~ScaleImageSizeHelp")]
		public  bool ScaleImageSize {
			get { return MyScaleImageSize; }
			set {
				if(MyScaleImageSize != value) {
					MyScaleImageSize = value;
					GlobalChange.ChangeValue(this, "ScaleImageSize");
				}
			}
		}

		[Editable(Help = "~BorderImagePressTypeHelp")]
		public BorderTypes BorderImagePressType {
			get { return MyBorderImagePressType;}
			set { 
				if(MyBorderImagePressType != value) {
					MyBorderImagePressType = value;
					GlobalChange.ChangeValue(this, "BorderImagePressType");
				}
			}
		}

		[Editable(RequiresValue = new string[] { "BorderImagePressType", "!None" } , Help = "~BorderImagePressColorHelp")]
		public  HCColor BorderImagePressColor {
			get { return MyBorderImagePressColor; }
			set {
				if(MyBorderImagePressColor != value) {
					MyBorderImagePressColor = value;
					GlobalChange.ChangeValue(this, "BorderImagePressColor");
				}
			}
		}

		/// <summary>
		/// True when either the mouse-over or the press border type is not None. BorderImageWidth
		/// names this property in its Requires list, because that width is shared by both image
		/// border styles.
		/// </summary>
		public  bool HasImageBorder { get { return MyBorderImageOverType != BorderTypes.None || MyBorderImagePressType != BorderTypes.None; } }			

		[Editable(Min = 0, Max = 100, Requires = new string[] { "HasImageBorder" }, Help="~BorderImageWidthHelp")]
		public int BorderImageWidth {
			get { return MyBorderImageWidth; }
			set {
				if(MyBorderImageWidth != value) {
					MyBorderImageWidth = value;
					GlobalChange.ChangeValue(this, "BorderImageWidth");
				}
			}
		}

		[Editable(Help="~UseMouseOverHelp")]	
		public  bool UseMouseOver {
			get { return MyUseMouseOver; }
			set {
				if(MyUseMouseOver != value) {
					MyUseMouseOver = value;
					GlobalChange.ChangeValue(this, "UseMouseOver");
				}
			}
		}

		[Editable(Help = "~BorderImageOverTypeHelp", Requires = new string[] { "UseMouseOver" })]
		public  BorderTypes BorderImageOverType {
			get { return MyBorderImageOverType; }
			set { 
				if(MyBorderImageOverType != value) {
					MyBorderImageOverType = value;
					GlobalChange.ChangeValue(this, "BorderImageOverType");
				}
			}
		}

		[Editable(RequiresValue = new string[] { "BorderImageOverType", "!None" }, Requires = new string[] { "UseMouseOver" } , Help = "~BorderImageOverColorHelp")]
		public  HCColor BorderImageOverColor {
			get { return MyBorderImageOverColor; }
			set {
				if(MyBorderImageOverColor != value) {
					MyBorderImageOverColor = value;
					GlobalChange.ChangeValue(this, "BorderImageOverColor");
				}
			}
		}

		[Editable(Help = "~PreloadHelp")]
		public  bool Preload {
			get { return MyPreload; }
			set {
				if(MyPreload != value) {
					MyPreload = value;
					GlobalChange.ChangeValue(this, "Preload");
				}
			}
		}

		/// <summary>
		/// Names IsPro in Requires, a member not defined in this class. Like OnClick, the setter
		/// notifies on every assignment.
		/// </summary>
		[Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
		public string CSSClass {
			get { return MyCSSClass; }
			set {
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}

		/// <summary>
		/// Reads as null and ignores writes; RenderPreview instead reads Value from other library
		/// items to obtain their images.
		/// </summary>
		public  object Value {
			set {}
			get { return null; }
		}
		public  void Dispose() {}
		public  IDrawable GetEditorImage() {
			return new Drawable(Icons.ImageGrid);
		}
		public  LangText GetEditorName() {
			// Builds a "~"-prefixed key in the same form as the Help strings, e.g. "~ImageGrid"
			// for this class; a subclass would produce its own type name.
			return new LangText("~" + GetType().Name);
		}
		/// <summary>
		/// Emits one ImageGrid element indented by two tabs, with the name attribute first and then
		/// only those settings that differ from a fixed comparison value. Text values pass through
		/// Tools.AttEncode, while enum names and numbers are written raw.
		/// </summary>
		public string ToXml(string Name) {
			HCStringBuilder StringBuilder = new HCStringBuilder();
			StringBuilder.Append("\t\t<ImageGrid name=\"" + Tools.AttEncode(Name) + "\"");
			if(!string.IsNullOrEmpty(MyFolder)) {
				StringBuilder.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			}
			// Checks the property but writes the field, and the two are the same value.
			if(!string.IsNullOrEmpty(CSSClass)) {
				StringBuilder.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
			}
			if(MyImageScale != ImageViewScale.FitCenter) {
				StringBuilder.Append(" imagescale=\"" + MyImageScale.ToString() + "\"");
			}
			if(MyColor != HCColors.LightGray) {
				StringBuilder.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");
			}
			if(MyBorderColor != HCColors.DarkGray) {
				StringBuilder.Append(" bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\"");
			}
			if(MyFillType != BasicFillTypes.Solid) {
				StringBuilder.Append(" filltype=\"" + MyFillType.ToString() + "\"");
			}
			if(MyBorderType != BorderTypes.None) {
				StringBuilder.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
			}
			if(MyBorderWidth != 1) {
				StringBuilder.Append(" borderwidth=\"" + MyBorderWidth.ToString() + "\"");
			}
			if(MyBorderImagePressColor != IconColors.Green) {
				StringBuilder.Append(" borderimagepresscolor=\"" + Tools.FromColor(MyBorderImagePressColor) + "\"");
			}
			if(MyBorderImagePressType != BorderTypes.Solid) {
				StringBuilder.Append(" borderimagepresstype=\"" + MyBorderImagePressType.ToString() + "\"");
			}
			if(MyBorderImageWidth != 1) {
				StringBuilder.Append(" borderimagewidth=\"" + MyBorderImageWidth.ToString() + "\"");
			}
			if(MyBorderImageOverColor != IconColors.Red) {
				StringBuilder.Append(" borderimageovercolor=\"" + Tools.FromColor(MyBorderImageOverColor) + "\"");
			}
			if(MyBorderImageOverType != BorderTypes.Solid) {
				StringBuilder.Append(" borderimageovertype=\"" + MyBorderImageOverType.ToString() + "\"");
			}
			if(MyPadding != 1) {
				StringBuilder.Append(" padding=\"" + MyPadding.ToString() + "\"");
			}
			if(MyArrangeType != GridArrangeTypes.Line) {
				StringBuilder.Append(" arrangetype=\"" + MyArrangeType.ToString() + "\"");
			}
			if(MyImageWidth != 100) {
				StringBuilder.Append(" imagewidth=\"" + MyImageWidth + "\"");
			}
			if(MyImageHeight != 100) {
				StringBuilder.Append(" imageheight=\"" + MyImageHeight + "\"");
			}
			if(MyImageSpacing != 4) {
				StringBuilder.Append(" imagespacing=\"" + MyImageSpacing + "\"");
			}
			// ScaleImageSize defaults to true, so only a false value is written; Preload and
			// UseMouseOver default to false, so only true is written.
			if(!MyScaleImageSize) {
				StringBuilder.Append(" scaleimagesize=\"" + MyScaleImageSize.ToString() + "\"");
			}
			if(MyPreload) {
				StringBuilder.Append(" preload=\"" + MyPreload.ToString() + "\"");
			}
			if(!string.IsNullOrEmpty((string)MyOnClick)) {
				StringBuilder.Append(" onclick=\"" +Tools.AttEncode((string)MyOnClick) + "\"");
			}
			if(MyUseMouseOver) {
				StringBuilder.Append(" usemouseover=\"" + UseMouseOver.ToString() + "\"");
			}
			// The opening tag is always closed as a full element, even when the image list is
			// empty and nothing goes inside it.
			StringBuilder.Append(" >\r\n");
			// An empty list writes no child, and reading that XML back leaves the constructor's
			// fresh empty ImageList in place.
			if(MyImageList.Count > 0) {
				StringBuilder.Append(MyImageList.ToXml());
			}
			StringBuilder.Append("\t\t</ImageGrid>\r\n");
			return StringBuilder.ToString();
		}
		/// <summary>
		/// Compares only the background style: fill type, color, border type, color and width.
		/// Size, spacing, images and script are ignored, and the argument must not be null.
		/// </summary>
		public bool MatchesStyle(ImageGrid NewImageGrid) {
			return
				NewImageGrid.BorderColor == BorderColor &&
				NewImageGrid.BorderType == BorderType &&
				NewImageGrid.BorderWidth == BorderWidth &&
				NewImageGrid.Color == Color &&
				NewImageGrid.FillType == FillType;
		}
		/// <summary>
		/// BorderImageWidth appears in both this check and the press check, because one width
		/// serves both image border styles.
		/// </summary>
		public bool MatchesImageOverStyle(ImageGrid NewImageGrid) {
			return
				NewImageGrid.BorderImageOverColor == BorderImageOverColor &&
				NewImageGrid.BorderImageOverType == BorderImageOverType &&
				NewImageGrid.BorderImageWidth == BorderImageWidth;
		}
		public bool MatchesImagePressStyle(ImageGrid NewImageGrid) {
			return
				NewImageGrid.BorderImagePressColor == BorderImagePressColor &&
				NewImageGrid.BorderImagePressType == BorderImagePressType &&
				NewImageGrid.BorderImageWidth == BorderImageWidth;
		}
		#endregion

		#region Rendering
		public string SortName {
			get { return null; }
		}
		/// <summary>
		/// Draws a square icon at the left edge of the row with side Box.Height - 1, then the
		/// script id text to the right of it. For a row 20 high, the icon is 19 by 19, and the
		/// first image is centred in a 15 by 15 area inset by 2.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {
			// Sprite Icon
			HCRectangle Icon = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);
			Canvas.FillRectangle(ArtColors.InputBrush, Icon);
			// Only the first image in the list is previewed, and only when the caller passes a
			// Library as State; otherwise the icon stays an empty filled square.
			if(ImageList.Count > 0 && State is Library) {
				ILibraryItem I = ((Library)State)[ImageList[0].Name];
				// The name must resolve to an Image item with a non-null Value, or the icon is
				// left without a picture.
				if(I != null && I.Type == LibraryItemTypes.Image) {
					HCImage NewImage = (HCImage)I.Value;
					if(NewImage != null) {
						ArtTools.DrawImageInCentre(Canvas, NewImage, new HCRectangle(Icon.Left + 2, Icon.Top + 2, Icon.Width - 4, Icon.Height - 4));
					}
				}
			}
			Canvas.DrawRectangle(ArtColors.InputEdgePen, Icon);
			// The text area starts 4 pixels past the icon and spans the rest of the row width.
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		} 
		/// <summary>
		/// State is cast directly to Library when the list has images, so in that case it must be a
		/// Library or null.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State) { 
			HCRectangle NewBox = Box;
			int Border = 0;
			if(BorderType != BorderTypes.None) {
				// Insets the box by half the border width so a pen centred on the outline stays
				// inside Box. Math.Round rounds halves to even: width 1 gives 0, 3 gives 2, 5
				// gives 2.
				Border = (int)Math.Round(BorderWidth * 0.5);
				NewBox = new HCRectangle(NewBox.Left + Border, NewBox.Top + Border, NewBox.Width - Border- Border, NewBox.Height - Border - Border);			
			}
			HCPath Path = new HCPath();
			// Adds the top edge left to right and the bottom edge right to left; closing the
			// figure joins the ends into the rectangle outline.
			Path.AddLine(NewBox.Left, NewBox.Top, NewBox.Right, NewBox.Top);
			Path.AddLine(NewBox.Right, NewBox.Bottom, NewBox.Left, NewBox.Bottom);
			Path.CloseAllFigures();
			if(FillType != BasicFillTypes.None) {
				HCBrush NewBrush = null;
				if(FillType == BasicFillTypes.Solid) {
					NewBrush = new HCBrush(Color);
				}
				Canvas.FillPath(NewBrush, Path);
				NewBrush.Dispose();
			}
			if(BorderType != BorderTypes.None) {
				// The border type is assigned directly as the pen's dash style.
				HCPen NewPen = new HCPen(BorderColor, BorderWidth);
				NewPen.DashStyle = BorderType;
				Canvas.DrawPath(NewPen, Path);
				NewPen.Dispose();
				// Update border
				NewBox = new HCRectangle(NewBox.Left + Border, NewBox.Top + Border, NewBox.Width - Border - Border, NewBox.Height - Border - Border);
			}
			// With no images, only the background and border are drawn, and State is never cast.
			if(ImageList.Count > 0) {
				Sprite.DrawGridImage(Canvas, this, (Library)State, NewBox, 1, 100, true);
			}
		}
		#endregion
	}
}
