/*
 * Wraps an in-memory GIF as a library item. The raw bytes sit in a MemoryStream, and an HCImage
 * decoded from that stream supplies the size, the frame count and the drawing. Folder, source
 * path, preload, cursor, custom cursor and CSS class are read from XML attributes, and ToXml
 * writes them back, leaving out values that are empty or at their default. Editable setters raise
 * GlobalChange notifications named after the property. The public Dispose releases both the stream
 * and the image, while the explicit IDisposable.Dispose releases only the image.
 */
using System;
using System.IO;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.Controls;
using QuataRex.Animation;
using System.Drawing.Imaging;

namespace QuataRex.Animation
{
	[Editable(ReadOnly = true)]
	public class GIFItem : ILibraryItem, IEditableObject, IDisposable, ICursorItem, IPropertyPreview
	{
		#region Variables

		/// <summary>
		/// Decoded from MyGIF and null after disposal; Size, Frames, DefaultSize and both render
		/// methods check for that.
		/// </summary>
		HCImage MyHCImage;

		String MyFolder;

		String MySource;

		/// <summary>
		/// Raw GIF bytes. The copy constructor reads them through Data to build an independent
		/// stream.
		/// </summary>
		MemoryStream MyGIF;
		public DateTime StartTime;
		Boolean MyPreload = false;

		MovieCursors MyCursor = MovieCursors.CursorNormal;
		String MyCustomCursor;

		String MyCSSClass;

		#endregion

		public GIFItem(Byte[] NewGIF)
		{
			MyGIF = new MemoryStream(NewGIF);
			// Rewinds so decoding starts at the first byte.
			MyGIF.Position = 0;
			MyHCImage = new HCImage(MyGIF);
		}

		public GIFItem(Byte[] NewGIF, XmlNode N)
		{
			MyGIF = new MemoryStream(NewGIF);
			MyGIF.Position = 0;
			MyHCImage = new HCImage(MyGIF);

			if (N["folder"] != null) { MyFolder = N["folder"].Value; }
			if (N["source"] != null) { MySource = N["source"].Value; }
			// Convert.ToBoolean accepts "True" or "False" in any case; any other text throws a
			// FormatException from this constructor.
			if (N["preload"] != null) { MyPreload = Convert.ToBoolean(N["preload"].Value); }

			// Enum.Parse here is case-sensitive, and an unknown name is swallowed, leaving
			// CursorNormal.
			if (N["cursor"] != null) { try { MyCursor = (MovieCursors)Enum.Parse(typeof(MovieCursors), N["cursor"].Value); } catch {} }
			if (N["customcursor"] != null) { MyCustomCursor = N["customcursor"].Value; }

			// The attribute text goes through the CSS type and is converted back to a string
			// before it is stored.
			if (N["cssclass"] != null) { MyCSSClass = (String)new CSS(N["cssclass"].Value); }
		}

		/// <summary>
		/// Rewinds the source's Data stream and copies it in 1024-byte chunks, so the new item
		/// decodes its own image from its own stream. The source stream is left positioned at its
		/// end. Folder, Preload, the cursor settings and CSSClass are carried over; Source starts
		/// unset.
		/// </summary>
		public GIFItem(GIFItem NewImage)
		{
			MyGIF = new MemoryStream();

			Int32 ReadCount = 0;
			Byte[] Buffer = new Byte[1024];

			NewImage.Data.Position = 0;

			do
			{
				ReadCount = NewImage.Data.Read(Buffer, 0, 1024);
				MyGIF.Write(Buffer, 0, ReadCount);
			}
			while (ReadCount > 0);

			MyGIF.Position = 0;
			MyHCImage = new HCImage(MyGIF);

			MyFolder = NewImage.Folder;
			MyPreload = NewImage.Preload;
			MyCursor = NewImage.Cursor;
			MyCustomCursor = NewImage.CustomCursor;

			MyCSSClass = NewImage.CSSClass;
		}

		#region Library Item

		/// <summary>
		/// Reload is offered only when a source path is set and that file exists on disk.
		/// </summary>
		public Boolean AllowReload { get { return ((String.IsNullOrEmpty(Source) == false) && File.Exists(Source)); } }

		public Boolean HasScriptId { get { return false; } }

		public Boolean HasVerticalText { get { return false; } }

		public Boolean HasWebPage { get { return false; } }

		public Boolean HasOuterBorder { get { return false; } }

		public Int32 RotateDivision(ISceneHolder Movie) { return 0; }

		public Boolean AllowInTimeline
		{
			get { return true; }
		}

		public Boolean AllowRename
		{
			get { return true; }
		}

		public Boolean AllowSave
		{
			get { return true; }
		}

		public Boolean AllowInMovie
		{
			get { return true; }
		}

		public Boolean AllowConvertToImage
		{
			get { return false; }
		}

		public Boolean ContainsImages
		{
			get { return false; }
		}

		public Boolean ContainsImage(String Image) { return false; }

		public Boolean AllowFlip { get { return true; } }

		public Boolean AllowSkew { get { return true; } }

		public Boolean AllowEdit { get { return false; } }

		public HCImage Bitmap
		{
			get { return MyHCImage; }
		}

		[Editable(ReadOnly = true)]
		public PixelSize Size
		{
			get
			{
				// Reports 0 by 0 once the image has been disposed.
				if (MyHCImage == null) { return new PixelSize(0, 0); }

				return new PixelSize(MyHCImage.Width, MyHCImage.Height);
			}
		}

		/// <summary>
		/// Named in Source's Requires list, so Source is shown only when this is true.
		/// </summary>
		public Boolean SourceExists { get { return ((MySource != null) && (File.Exists(MySource))); } }

		[Editable(ReadOnly = true, Requires = new String[] { "SourceExists" })]
		public String Source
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

		[Editable(ReadOnly = true)]
		public String Frames
		{
			get
			{
				// Frame count as text, or "0" with no image.
				if (MyHCImage != null) { return MyHCImage.FrameCount.ToString(); }

				return "0";
			}
		}

		public String Folder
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

		[Editable(Help = "~PreloadHelp", ScriptDependant = true)]
		public Boolean Preload
		{
			get { return MyPreload; }
			set
			{
				// Notifies only on an actual change; the CSSClass setter below notifies on every
				// assignment.
				if (MyPreload != value)
				{
					MyPreload = value;
					GlobalChange.ChangeValue(this, "Preload");
				}
			}
		}

		public Boolean IsPro
		{
			// Named in the Requires lists of Cursor, CSSClass and CustomCursor.
			get { return Keyboard.F5; }
		}

		[Editable(Help = "~CursorHelpDetails", Requires = new String[] { "IsPro" }, ScriptDependant = true)]
		public MovieCursors Cursor
		{
			get { return MyCursor; }
			set
			{
				if (MyCursor != value)
				{
					MyCursor = value;
					GlobalChange.ChangeValue(this, "Cursor");
				}
			}
		}

		[Editable(Help = "~CSSClassHelp", Requires = new String[] { "IsPro" }, ScriptDependant = true)]
		public String CSSClass
		{
			get { return MyCSSClass; }
			set
			{
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}

		/// <summary>
		/// Follows a renamed library item only when the custom cursor points to the old name.
		/// </summary>
		public void Rename(String OldName, String NewName)
		{
			if (MyCustomCursor == OldName)
			{
				MyCustomCursor = NewName;
			}
		}

		/// <summary>
		/// RequiresValue pairs this with Cursor set to CursorCustom; the choices come from the
		/// library cursor list.
		/// </summary>
		[Editable(Choice = new String[] { "#LibraryCursor" }, Requires = new String[] { "IsPro" }, Help = "~CustomCursorHelp", RequiresValue = new String[] { "Cursor", "CursorCustom" }, ScriptDependant = true)]
		public String CustomCursor
		{
			get { return MyCustomCursor; }
			set
			{
				if (MyCustomCursor != value)
				{
					MyCustomCursor = value;
					GlobalChange.ChangeValue(this, "CustomCursor");
				}
			}
		}

		public HCSize DefaultSize
		{
			get
			{
				if (MyHCImage != null) { return new HCSize(MyHCImage.Width, MyHCImage.Height); }

				// A fixed 100 by 100 fallback when there is no image.
				return new HCSize(100, 100);
			}
		}

		public LibraryItemTypes Type
		{
			get { return LibraryItemTypes.GIF; }
		}

		public ILibraryItem Duplicate()
		{
			return new GIFItem(this);
		}

		public Object Value
		{
			get
			{
				return MyHCImage;
			}
			// Replaces only the image; MyGIF keeps the original bytes.
			set
			{
				MyHCImage = (HCImage)value;
			}
		}

		public MemoryStream Data
		{
			get
			{
				return MyGIF;
			}
		}
		#endregion

		public void Dispose()
		{
			// Each field is nulled after disposal, so a second call does nothing.
			if (MyHCImage != null)
			{
				MyHCImage.Dispose();
				MyHCImage = null;
			}

			if (MyGIF != null)
			{
				MyGIF.Dispose();
				MyGIF = null;
			}
		}

		/// <summary>
		/// Writes only the attributes, not the GIF bytes. Folder, source, custom cursor and CSS
		/// class are skipped when empty, preload when false, and cursor when CursorNormal. A
		/// preloading item therefore gets preload="True".
		/// </summary>
		public String ToXml(String Name)
		{
			HCStringBuilder S = new HCStringBuilder();

			S.Append("\t\t<GIF name=\"" + Tools.AttEncode(Name) + "\"");
			if ((String.IsNullOrEmpty(MyFolder) == false)) { S.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\""); }
			if ((String.IsNullOrEmpty(MySource) == false)) { S.Append(" source=\"" + Tools.AttEncode(MySource) + "\""); }
			if (MyPreload) { S.Append(" preload=\"" + MyPreload.ToString() + "\""); }

			if (MyCursor != MovieCursors.CursorNormal) { S.Append(" cursor=\"" + MyCursor.ToString() + "\""); }
			if (String.IsNullOrEmpty(CustomCursor) == false) { S.Append(" customcursor=\"" + Tools.AttEncode(MyCustomCursor) + "\""); }
			if (String.IsNullOrEmpty(CSSClass) == false) { S.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\""); }

			S.Append(" />\r\n");

			return S.ToString();
		}

		#region ILibraryList

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.PageMedium);
		}

		public LangText GetEditorName()
		{
			// The key is "~" plus the runtime type name, so this class gives "~GIFItem".
			return new LangText("~" + GetType().Name);
		}

		#endregion

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, String Name, String ScriptId, HCBrush TextBrush, Object State)
		{
			if (MyHCImage != null)
			{
				// The image fills a square as tall as Box at its left edge, and the text starts 4
				// pixels to its right. For a 200 by 40 box at 0,0, the image gets 40 by 40 and the
				// text box starts at x 44 with width 156.
				ArtTools.DrawImageInCentre(Canvas, MyHCImage, new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height));
			}

			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}

		public String SortName { get { return null; } }

		#region IDisposable Members

		/// <summary>
		/// Reached only through an IDisposable reference; it releases the image and keeps MyGIF.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (MyHCImage != null)
			{
				MyHCImage.Dispose();
				MyHCImage = null;
			}
		}
		#endregion

		public Double GetEditorImageRatio()
		{
			return 1;
		}

		public override String ToString()
		{
			if (MyHCImage == null) { return "[RenderGIFItem Empty]"; }

			return "[RenderGIFItem " + MyHCImage.Width + "," + MyHCImage.Height + "]";
		}

		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, Object State)
		{
			if (MyHCImage != null)
			{
				// Scales the image into the centre of Box; a disposed item draws nothing.
				ArtTools.DrawImageInCentre(Canvas, MyHCImage, Box);
			}
		}
	}
}
