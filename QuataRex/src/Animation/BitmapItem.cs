using System;

using System.IO;
using QuataRex.CustomValues;
using QuataRex.Controls;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using SolbeRia;

namespace QuataRex.Animation
{
	/// <summary>
	/// An item stored in the library.
	/// </summary>
	[Editable(Icon=Icons.ImageCube, Help = "~EditImageHelp")]
	public class BitmapItem : ILibraryItem, IEditableObject, IDisposable, IPropertyPreview, ICursorItem
	{
		private HCImage MyHCImage;
		private string MyFolder;
		private string MySource;
		private ImageExport MyExport;
		private bool MyEmbed;
		private MovieCursors MyCursor;
		private string MyCustomCursor;
		private string MyCSSClass;

		private ImageExportSizeTypes MyExportSize;
		private int MyExportWidth = 100;
		private int MyExportHeight = 100;
		private int MyZoom = 100;
		private double MyZoomX = 50;
		private double MyZoomY = 50;
		private Percent MyJpegQuality = new Percent(100);
		private bool MyPreload = true;

		/// <summary>
		/// Create a new image item.
		/// </summary>
		public BitmapItem(HCImage NewHCImage)
		{
			this.MyHCImage = NewHCImage;
		}

		/// <summary>
		/// Read it in from Xml
		/// </summary>
		public BitmapItem(HCImage NewHCImage, XmlNode N)
		{
			// Any attribute that is absent leaves the field's initial value in place. ToXml omits
			// exactly those values (100, 50, quality 100, preload true), so the initializers and
			// the checks in ToXml must change together, or files saved earlier would load
			// differently.
			this.MyHCImage = NewHCImage;
			if (N["folder"] != null) this.MyFolder = N["folder"].Value;
			if (N["source"] != null) this.MySource = N["source"].Value;
			if (N["jpegquality"] != null) this.MyJpegQuality = new Percent(Tools.ToInt(N["jpegquality"].Value));
			if (N["export"] != null)
			{
				try
				{
					// An unrecognised name throws and is swallowed here, so MyExport keeps its
					// zero enum value instead of failing the whole load. Cursor and exportsize
					// below follow the same rule.
					this.MyExport = (ImageExport) Enum.Parse(typeof(ImageExport), N["export"].Value);
				}
				catch
				{
				}
			}
			if (N["preload"] != null) this.MyPreload = Convert.ToBoolean(N["preload"].Value);

			if (N["embed"] != null) this.MyEmbed = Convert.ToBoolean(N["embed"].Value);
			if (N["cursor"] != null)
			{
				try
				{
					this.MyCursor = (MovieCursors) Enum.Parse(typeof(MovieCursors), N["cursor"].Value);
				}
				catch
				{
				}
			}
			if (N["customcursor"] != null) this.MyCustomCursor = N["customcursor"].Value;
			if (N["exportwidth"] != null) this.MyExportWidth = Tools.ToInt(N["exportwidth"].Value);
			if (N["exportheight"] != null) this.MyExportHeight = Tools.ToInt(N["exportheight"].Value);
			if (N["zoom"] != null) this.MyZoom = Tools.ToInt(N["zoom"].Value);
			if (N["zoomx"] != null) this.MyZoomX = Tools.ToDouble(N["zoomx"].Value);
			if (N["zoomy"] != null) this.MyZoomY = Tools.ToDouble(N["zoomy"].Value);
			if (N["exportsize"] != null)
			{
				try
				{
					this.MyExportSize = (ImageExportSizeTypes) Enum.Parse(typeof(ImageExportSizeTypes), N["exportsize"].Value);
				}
				catch
				{
				}
			}
			// The stored class goes through the CSS conversion on load. A value read back may
			// therefore differ from the raw attribute text.
			if (N["cssclass"] != null) this.MyCSSClass = (string) new CSS(N["cssclass"].Value);
		}

		/// <summary>
		/// Duplicate one
		/// </summary>
		public BitmapItem(BitmapItem NewImage)
		{
			MyZoom = NewImage.Zoom;
			MyZoomX = NewImage.ZoomX;
			MyZoomY = NewImage.ZoomY;
			MyExportWidth = NewImage.ExportWidth;
			MyExportHeight = NewImage.ExportHeight;
			MyExportSize = NewImage.ExportSize;
			// The image is duplicated rather than shared. Disposing either item then leaves the
			// other's bitmap intact.
			MyHCImage = (HCImage) NewImage.Value;
			if (MyHCImage != null) MyHCImage = MyHCImage.Duplicate();
			MyFolder = NewImage.Folder;
			MyJpegQuality = NewImage.JpegQuality;
			MyPreload = NewImage.Preload;
			MyEmbed = NewImage.Embed;
			MyExport = NewImage.Export;
			MyCursor = NewImage.Cursor;
			MyCustomCursor = NewImage.CustomCursor;
			MyCSSClass = NewImage.CSSClass;
		}

		#region "ILibraryItem"

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowReload
		{
			get
			{
				// Reload is offered only when a path is recorded and the file is still on disk. A
				// null or empty path never reaches File.Exists.
				return (!string.IsNullOrEmpty(Source) && File.Exists(Source));
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool HasScriptId
		{
			get
			{
				return false;
            }
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool HasVerticalText
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool HasWebPage
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool HasOuterBorder
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Which division of the circle is suitable for a skew
		/// </summary>
		public int RotateDivision(ISceneHolder Movie)
		{
			return 0;
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowInTimeline
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowRename
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowSave
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowInMovie
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Tells whether the object can be overwritten with a bitmap.
		/// Used for disabling the Library menu item.
		/// </summary>
		public bool AllowConvertToImage
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool ContainsImages
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool ContainsImage(string Image)
		{
			return false;
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowFlip
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowSkew
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// UI Information
		/// </summary>
		public bool AllowEdit
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The image that can be edited.
		/// </summary>
		public HCImage Bitmap
		{
			get
			{
				return MyHCImage;
			}
			set
			{
				if (MyHCImage != value)
				{
					MyHCImage = value;
					// Size is derived from the bitmap, so listeners are told about both. Setting
					// the same instance again raises neither.
					SolbeRia.GlobalChange.ChangeValue(this, "Bitmap");
					SolbeRia.GlobalChange.ChangeValue(this, "Size");
				}
			}
		}

		/// <summary>
		/// Tells how big the image is.
		/// 
		/// Read Only
		/// </summary>
		[Editable(ReadOnly=true)]
		public PixelSize Size
		{
			get
			{
				// A disposed or empty item reports 0x0 here, while DefaultSize falls back to
				// 100x100.
				if (MyHCImage == null)
				{
					return new PixelSize(0, 0);
				}
				else
				{
					return new PixelSize(MyHCImage.Width, MyHCImage.Height);
				}
			}
		}

		/// <summary>
		/// Tells if the source file exists.
		/// </summary>
		public bool SourceExists
		{
			get
			{
				return (MySource != null) && File.Exists(MySource);
			}
		}

		/// <summary>
		/// The local image source.
		/// </summary>
		[Editable(ReadOnly = true, Requires = new string[] {"SourceExists"})]
		public string Source
		{
			get
			{
				return MySource;
			}
			set
			{
				MySource = value;
			}
		}

		/// <summary>
		/// The format to turn things into when they are exported.
		/// </summary>
		[Editable(Version = 2, Help = "~ExportImageHelp")]
		public ImageExport Export
		{
			get
			{
				return MyExport;
			}
			set
			{
				if (MyExport != value)
				{
					MyExport = value;
					SolbeRia.GlobalChange.ChangeValue(this, "Export");
				}
			}
		}

		/// <summary>
		/// Is the export jpeg?
		/// </summary>
		public bool IsJpeg
		{
			get
			{
				return MyExport == ImageExport.ImageExportJPEG;
			}
		}

		/// <summary>
		/// The jpeg quality.
		/// </summary>
		[Editable(Version = 2, Requires = new string[] {"IsJpeg"}, Min = 1, Max = 100, Help = "~JpegQualityHelp")]
		public Percent JpegQuality
		{
			get
			{
				return MyJpegQuality;
			}
			set
			{
				if (MyJpegQuality != value)
				{
					MyJpegQuality = value;
					SolbeRia.GlobalChange.ChangeValue(this, "JpegQuality");
				}
			}
		}

		/// <summary>
		/// Tells how the export size is decided.
		/// </summary>
		[Editable(Requires = new string[] {"IsPro"}, Help = "~ExportSizeHelp")]
		public ImageExportSizeTypes ExportSize
		{
			get
			{
				return MyExportSize;
			}
			set
			{
				if (MyExportSize != value)
				{
					MyExportSize = value;
					SolbeRia.GlobalChange.ChangeValue(this, "ExportSize");
				}
			}
		}

		/// <summary>
		/// What size to export the image at.
		/// </summary>
		[Editable(Min = 1, Requires = new string[] {"IsPro"}, RequiresValue = new string[] {"ExportSize", "Custom"}, Help = "~ExportWidthHelp")]
		public int ExportWidth
		{
			get
			{
				return MyExportWidth;
			}
			set
			{
				if (MyExportWidth != value)
				{
					MyExportWidth = value;
					SolbeRia.GlobalChange.ChangeValue(this, "ExportWidth");
				}
			}
		}

		/// <summary>
		/// What size to export the image at.
		/// </summary>
		[Editable(Min = 1, Requires = new string[] {"IsPro"}, RequiresValue = new string[] {"ExportSize", "Custom"}, Help = "~ExportHeightHelp")]
		public int ExportHeight
		{
			get
			{
				return MyExportHeight;
			}
			set
			{
				if (MyExportHeight != value)
				{
					MyExportHeight = value;
					SolbeRia.GlobalChange.ChangeValue(this, "ExportHeight");
				}
			}
		}

		/// <summary>
		/// Tells whether the Flash file will download this image before letting the user see it.
		/// 
		/// This only affects Flash's loading part, other formats do not have this option.
		/// </summary>
		[Editable(Help = "~PreloadHelp")]
		public bool Preload
		{
			get
			{
				return MyPreload;
			}
			set
			{
				if (MyPreload != value)
				{
					MyPreload = value;
					SolbeRia.GlobalChange.ChangeValue(this, "Preload");
				}
			}
		}

		/// <summary>
		/// Tells whether the professional options are shown.
		/// </summary>
		public bool IsPro
		{
			get
			{
				// This is read again on every access, so whether the IsPro-gated properties are
				// editable follows the value at that moment. It is never stored.
				return SolbeRia.Keyboard.F5;
			}
		}

		/// <summary>
		/// Tells whether the image is embedded.
		/// </summary>
		[Editable(Requires = new string[] {"IsPro"}, Help = "~EmbedHelp")]
		public bool Embed
		{
			get
			{
				return MyEmbed;
			}
			set
			{
				if (MyEmbed != value)
				{
					MyEmbed = value;
					SolbeRia.GlobalChange.ChangeValue(this, "Embed");
				}
			}
		}

		/// <summary>
		/// Tells the preset part of the Flash mouse cursor to show.
		/// </summary>
		[Editable(Help = "~CursorHelpDetails", Requires = new string[] {"IsPro"})]
		public MovieCursors Cursor
		{
			set
			{
				if (MyCursor != value)
				{
					MyCursor = value;
					SolbeRia.GlobalChange.ChangeValue(this, "Cursor");
				}
			}
			get
			{
				return MyCursor;
			}
		}

		/// <summary>
		/// Rename an element.
		/// </summary>
		public void Rename(string OldName, string NewName)
		{
			// This keeps the custom cursor reference pointing at the same library entry after that
			// entry is renamed. Other names are left alone.
			if (MyCustomCursor == OldName)
			{
				MyCustomCursor = NewName;
			}
		}

		/// <summary>
		/// The cursor to show when the mouse is over this image in the player.
		/// </summary>
		[Editable(Choice = new string[] {"#LibraryCursor"}, Requires = new string[] {"IsPro"}, Help = "~CustomCursorHelp", RequiresValue = new string[] {"Cursor", "CursorCustom"})]
		public string CustomCursor
		{
			set
			{
				if (MyCustomCursor != value)
				{
					MyCustomCursor = value;
					SolbeRia.GlobalChange.ChangeValue(this, "CustomCursor");
				}
			}
			get
			{
				return MyCustomCursor;
			}
		}

		/// <summary>
		/// The CSS Class for a directly loaded image.
		/// </summary>
		[Editable(Help = "~CSSClassHelp", Requires = new string[] {"IsPro"}, ScriptDependant = true)]
		public string CSSClass
		{
			set
			{
				// Unlike the other setters, this raises a change even when the value is unchanged.
				MyCSSClass = value;
				SolbeRia.GlobalChange.ChangeValue(this, "CSSClass");
			}
			get
			{
				return MyCSSClass;
			}
		}

		/// <summary>
		/// The image is zoomed by this percentage in the movie.
		/// 
		/// This is not if the user zooms the movie.  This is if a console, or another movie, zooms this image.
		/// </summary>
		public int Zoom
		{
			get
			{
				return MyZoom;
			}
			set
			{
				if (MyZoom != value)
				{
					MyZoom = value;
					SolbeRia.GlobalChange.ChangeValue(this, "Zoom");
				}
			}
		}

		/// <summary>
		/// The X point the image zooms from.
		/// </summary>
		public double ZoomX
		{
			get
			{
				return MyZoomX;
			}
			set
			{
				if (MyZoomX != value)
				{
					MyZoomX = value;
					SolbeRia.GlobalChange.ChangeValue(this, "ZoomX");
				}
			}
		}

		/// <summary>
		/// The Y point the image zooms from.
		/// </summary>
		public double ZoomY
		{
			get
			{
				return MyZoomY;
			}
			set
			{
				if (MyZoomY != value)
				{
					MyZoomY = value;
					SolbeRia.GlobalChange.ChangeValue(this, "ZoomY");
				}
			}
		}

		/// <summary>
		/// Folder to place the image when it is added to the library.
		/// </summary>
		public string Folder
		{
			get
			{
				return MyFolder;
			}
			set
			{
				MyFolder = value;
			}
		}

		/// <summary>
		/// Tell how big the image valid area is.
		/// </summary>
		public HCSize DefaultSize
		{
			get
			{
				// When there is no bitmap, a 100x100 area is used so the item still has a usable
				// size.
				if (MyHCImage != null) return new HCSize(MyHCImage.Width, MyHCImage.Height);
				return new HCSize(100, 100);
			}
		}

		/// <summary>
		/// I am a bitmap
		/// </summary>
		public LibraryItemTypes Type
		{
			get
			{
				return LibraryItemTypes.Image;
			}
		}

		/// <summary>
		/// make a duplicate of myself.
		/// </summary>
		public ILibraryItem Duplicate()
		{
			return new BitmapItem(this);
		}

		/// <summary>
		/// Externally get or set the images.
		/// </summary>
		public object Value
		{
			set
			{
				// A non-null value that is not an HCImage throws InvalidCastException. No change
				// notification is raised here.
				MyHCImage = (HCImage) value;
			}
			get
			{
				return MyHCImage;
			}
		}

		/// <summary>
		/// Disposes correctly regardless of the situation.
		/// 
		/// This is called when something is removed from the library.
		/// </summary>
		public void Dispose()
		{
			if (MyHCImage != null)
			{
				MyHCImage.Dispose();
				// Clearing the field makes a second Dispose a no-op. Both Dispose paths follow
				// this rule.
				MyHCImage = null;
			}
		}

		/// <summary>
		/// Returns a string that represents the item.
		/// </summary>
		public string ToXml(string Name)
		{
			HCStringBuilder B = new HCStringBuilder();
			// Each item is one self-closing, tab-indented element ending in CRLF. Name and
			// free-text attributes are attribute-encoded, while enum and numeric values are
			// written as they are.
			B.Append("\t\t<Image name=\"" + Tools.AttEncode(Name) + "\"");

			if (!string.IsNullOrEmpty(MyFolder)) B.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			if (!string.IsNullOrEmpty(MySource)) B.Append(" source=\"" + Tools.AttEncode(MySource) + "\"");
			if (Export != ImageExport.ImageExportDefault) B.Append(" export=\"" + Export + "\"");
			if (MyExportSize != ImageExportSizeTypes.ImageExportSizeOriginal) B.Append(" exportsize=\"" + MyExportSize + "\"");
			if (MyExportWidth != 100) B.Append(" exportwidth=\"" + MyExportWidth + "\"");
			if (MyExportHeight != 100) B.Append(" exportheight=\"" + MyExportHeight + "\"");
			if (MyZoom != 100) B.Append(" zoom=\"" + MyZoom + "\"");
			if (MyZoomX != 50) B.Append(" zoomx=\"" + Tools.ToMoney(MyZoomX) + "\"");
			if (MyZoomY != 50) B.Append(" zoomy=\"" + Tools.ToMoney(MyZoomY) + "\"");
			// Quality is written only below 100. A missing attribute on load means 100.
			if ((int) MyJpegQuality < 100) B.Append(" jpegquality=\"" + JpegQuality + "\"");
			// Preload is written only when false and embed only when true, each being the
			// non-default case.
			if (!MyPreload) B.Append(" preload=\"" + MyPreload.ToString() + "\"");
			if (MyEmbed) B.Append(" embed=\"" + MyEmbed.ToString() + "\"");
			if (this.MyCursor != MovieCursors.CursorNone) B.Append(" cursor=\"" + MyCursor.ToString() + "\"");
			if (!string.IsNullOrEmpty(this.CustomCursor)) B.Append(" customcursor=\"" + Tools.AttEncode(MyCustomCursor) + "\"");
			if (!string.IsNullOrEmpty(CSSClass)) B.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
			B.Append(" />\r\n");
			return B.ToString();
		}

		/// <summary>
		/// Gets the representative image.
		/// </summary>
		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.ImageCube);
		}

		/// <summary>
		/// The name displayed in the property window.
		/// </summary>
		public LangText GetEditorName()
		{
			return new LangText("~" + this.GetType().Name);
		}

		/// <summary>
		/// Render the small preview, when the Inspector palette wants to.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// The thumbnail is a square as wide as the box is high, at the left edge. For a 200x32
			// box, the image gets 32x32 at Left, and the text gets Left+36 with width 164.
			if (MyHCImage != null) ArtTools.DrawImageInCentre(Canvas, MyHCImage, new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height));
			// The script id text is drawn even when there is no image, and the square space stays
			// reserved.
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}

		/// <summary>
		/// The name used for the alpha sort.
		/// 
		/// null implies Name.
		/// </summary>
		public string SortName
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Disposes the image.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (MyHCImage != null)
			{
				MyHCImage.Dispose();
				MyHCImage = null;
			}
		}

		/// <summary>
		/// The ratio of the editor image.
		/// </summary>
		public double GetEditorImageRatio()
		{
			// The editor image is an icon, so its ratio is fixed at 1 whatever the bitmap's
			// proportions.
			return 1;
		}

		/// <summary>
		/// Returns a string that represents the image item, for debugging.
		/// </summary>
		public override string ToString()
		{
			if (MyHCImage == null)
			{
				return "[HCImageItem Empty]";
			}
			else
			{
				return "[HCImageItem " + MyHCImage.Width + "," + MyHCImage.Height + "]";
			}
		}

		/// <summary>
		/// Plot the image.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
		{
			if (MyHCImage != null)
			{
				ArtTools.DrawImageInCentre(Canvas, MyHCImage, Box);
			}
		}
		#endregion
	}
}
