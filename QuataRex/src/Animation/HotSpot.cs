/*
 * A library item that carries no image: a clickable area with scripts for click, release, mouse
 * over and mouse out, plus tooltip, cursor, custom cursor, folder and CSS class. These are loaded
 * from XML attributes, edited through properties that raise GlobalChange notifications, and
 * written back by ToXml. The Editable attributes tie OnOver and OnOut to UseMouseOver, OnRelease
 * to UseRelease, and the cursor and CSS settings to IsPro. In the editor it appears as a red
 * custom-dashed square scaled to fit its box, and in previews as a hand icon beside its name.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.Controls;

namespace QuataRex.Animation
{
	[Editable(ReadOnly = true)]
	public class HotSpot : ILibraryItem, IEditableObject, ICursorItem, IPropertyPreview
	{
		#region Variables

		String MyTooltip;

		/// <summary>
		/// Script objects; ToXml casts each one to String to decide whether to write it and to
		/// encode its text.
		/// </summary>
		Script MyOnClick;
		Script MyOnOver;
		Script MyOnOut;
		Script MyOnRelease;
		Boolean MyUseMouseOver = false;
		Boolean MyUseRelease = false;

		/// <summary>
		/// CursorPointer is the default here, and ToXml leaves the cursor out only at this value.
		/// </summary>
		MovieCursors MyCursor = MovieCursors.CursorPointer;
		String MyCustomCursor = null;

		String MyFolder;
		String MyCSSClass;
		
		#endregion

		/// <summary>
		/// Leaves every script null, both flags false, the cursor at CursorPointer and the custom
		/// cursor null.
		/// </summary>
		public HotSpot()
		{
		}

		public HotSpot(XmlNode N)
		{
			if (N["folder"] != null) { MyFolder = N["folder"].Value; }

			if (N["cssclass"] != null) { MyCSSClass = (String)new CSS(N["cssclass"].Value); }

			// Convert.ToBoolean accepts "True" or "False" in any case; any other text throws from
			// this constructor.
			if (N["usemouseover"] != null) { MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value); }
			if (N["userelease"] != null) { MyUseRelease = Convert.ToBoolean(N["userelease"].Value); }
			// When onclick is absent, a script attribute fills OnClick instead. If both are
			// present, onclick wins. ToXml writes only onclick.
			if (N["onclick"] != null) { MyOnClick = new Script(N["onclick"].Value); } else if (N["script"] != null) { MyOnClick = new Script(N["script"].Value); }
			if (N["onrelease"] != null) { MyOnRelease = new Script(N["onrelease"].Value); }
			if (N["onover"] != null) { MyOnOver = new Script(N["onover"].Value); }
			if (N["onout"] != null) { MyOnOut = new Script(N["onout"].Value); }
			if (N["tooltip"] != null) { MyTooltip = N["tooltip"].Value; }

			// An unknown or wrongly cased cursor name is swallowed, keeping CursorPointer.
			if (N["cursor"] != null) { try { MyCursor = (MovieCursors)Enum.Parse(typeof(MovieCursors), N["cursor"].Value); } catch {} }
			if (N["customcursor"] != null) { MyCustomCursor = N["customcursor"].Value; }
		}

		/// <summary>
		/// Copies every setting from the source item through its properties.
		/// </summary>
		public HotSpot(HotSpot NewHotSpot)
		{
			this.MyUseMouseOver = NewHotSpot.UseMouseOver;
			this.MyUseRelease = NewHotSpot.UseRelease;
			this.MyOnClick = NewHotSpot.OnClick;
			this.MyOnRelease = NewHotSpot.OnRelease;
			this.MyOnOver = NewHotSpot.OnOver;
			this.MyOnOut = NewHotSpot.OnOut;
			this.MyTooltip = NewHotSpot.Tooltip;

			this.MyFolder = NewHotSpot.Folder;
			this.MyCursor = NewHotSpot.Cursor;
			this.MyCustomCursor = NewHotSpot.CustomCursor;
			this.MyCSSClass = NewHotSpot.CSSClass;
		}

		public Double GetEditorImageRatio()
		{
			return 1;
		}

		#region Library Item

		public Boolean HasScriptId { get { return false; } }

		public Boolean HasVerticalText { get { return false; } }

		public Boolean HasWebPage { get { return false; } }

		public Boolean HasOuterBorder { get { return false; } }

		public Int32 RotateDivision(ISceneHolder Movie) { return 360; }

		public Boolean AllowInTimeline
		{
			get { return true; }
		}

		public Boolean AllowReload { get { return false; } }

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

		public HCSize DefaultSize
		{
			get
			{
				// Fixed 100 by 100, the same 100-unit square that Render scales into its box.
				return new HCSize(100, 100);
			}
		}

		public LibraryItemTypes Type
		{
			get { return LibraryItemTypes.HotSpot; }
		}

		public ILibraryItem Duplicate()
		{
			return new HotSpot(this);
		}

		[Editable(Help = "~OnClickHelp")]
		public Script OnClick
		{
			get { return MyOnClick; }
			set
			{
				// Notifies on every assignment, unlike the Boolean, tooltip and cursor setters,
				// which check for a change first.
				MyOnClick = value;
				GlobalChange.ChangeValue(this, "OnClick");
			}
		}

		[Editable(Requires = new String[] { "UseMouseOver" }, Help = "~OnOverHelp")]
		public Script OnOver
		{
			get { return MyOnOver; }
			set
			{
				MyOnOver = value;
				GlobalChange.ChangeValue(this, "OnOver");
			}
		}

		/// <summary>
		/// Hidden unless UseMouseOver is set, and it shares UseMouseOver's help key.
		/// </summary>
		[Editable(Requires = new String[] { "UseMouseOver" }, Help = "~UseMouseOverHelp")]
		public Script OnOut
		{
			get
			{
				return MyOnOut;
			}
			set
			{
				MyOnOut = value;
				GlobalChange.ChangeValue(this, "OnOut");
			}
		}

		[Editable(Help = "~UseReleaseHelp")]
		public Boolean UseRelease
		{
			get
			{
				return MyUseRelease;
			}
			set
			{
				if (MyUseRelease != value)
				{
					MyUseRelease = value;
					GlobalChange.ChangeValue(this, "UseRelease");
				}
			}
		}

		[Editable(Help = "~OnReleaseHelp", Requires = new String[] { "UseRelease" })]
		public Script OnRelease
		{
			get
			{
				return MyOnRelease;
			}
			set
			{
				MyOnRelease = value;
				GlobalChange.ChangeValue(this, "OnRelease");
			}
		}

		[Editable(Help = "~UseMouseOverHelp")]
		public Boolean UseMouseOver
		{
			get
			{
				return MyUseMouseOver;
			}
			set
			{
				if (MyUseMouseOver != value)
				{
					MyUseMouseOver = value;
					GlobalChange.ChangeValue(this, "UseMouseOver");
				}
			}
		}

		/// <summary>
		/// No payload: the getter returns null and the setter discards its value.
		/// </summary>
		public Object Value
		{
			get { return null; }
			set { }
		}

		[Editable(Help = "~TooltipHelp")]
		public String Tooltip
		{
			get
			{
				return MyTooltip;
			}
			set
			{
				if (MyTooltip != value)
				{
					MyTooltip = value;
					GlobalChange.ChangeValue(this, "Tooltip");
				}
			}
		}


		public Boolean IsPro
		{
			get { return Keyboard.F5; }
		}

		[Editable(Help = "~CursorHelpDetails", Requires = new String[] { "IsPro" })]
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

		[Editable(Choice = new String[] { "#LibraryCursor" }, Requires = new String[] { "IsPro" }, Help = "~CustomCursorHelp", RequiresValue = new String[] { "Cursor", "CursorCustom" })]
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

		[Editable(Help = "~CSSClassHelp", Requires = new String[] { "IsPro" })]
		public String CSSClass
		{
			get { return MyCSSClass; }
			set
			{
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}
		#endregion

		public void Dispose()
		{
		}

		#region ILibraryList

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.HandPointer);
		}

		public LangText GetEditorName()
		{
			return new LangText("~HotSpot");
		}

		public String ToXml(String Name)
		{
			HCStringBuilder S = new HCStringBuilder();

			S.Append("\t\t<HotSpot name=\"" + Tools.AttEncode(Name) + "\"");
			if (String.IsNullOrEmpty(MyFolder) == false)
			{
				S.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			}

			// Each script attribute is written only when its text is non-empty.
			if (String.IsNullOrEmpty((String)MyOnClick) == false)
			{
				S.Append(" onclick=\"" + Tools.AttEncode((String)MyOnClick) + "\"");
			}
			if (String.IsNullOrEmpty((String)MyOnRelease) == false)
			{
				S.Append(" onrelease=\"" + Tools.AttEncode((String)MyOnRelease) + "\"");
			}
			if (String.IsNullOrEmpty((String)MyOnOver) == false)
			{
				S.Append(" onover=\"" + Tools.AttEncode((String)MyOnOver) + "\"");
			}
			if (String.IsNullOrEmpty((String)MyOnOut) == false)
			{
				S.Append(" onout=\"" + Tools.AttEncode((String)MyOnOut) + "\"");
			}

			// usemouseover is written only when true, but userelease is always written, for
			// example userelease="False". A missing attribute reads back as false, so both forms
			// load the same.
			if (MyUseMouseOver) { S.Append(" usemouseover=\"" + UseMouseOver.ToString() + "\""); }
			S.Append(" userelease=\"" + UseRelease.ToString() + "\"");
			if (String.IsNullOrEmpty(Tooltip) == false) { S.Append(" tooltip=\"" + Tools.AttEncode(MyTooltip) + "\""); }

			if (MyCursor != MovieCursors.CursorPointer) { S.Append(" cursor=\"" + MyCursor.ToString() + "\""); }
			if (String.IsNullOrEmpty(CustomCursor) == false) { S.Append(" customcursor=\"" + Tools.AttEncode(MyCustomCursor) + "\""); }
			if (String.IsNullOrEmpty(CSSClass) == false) { S.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\""); }

			S.Append(" />\r\n");

			return S.ToString();
		}

		public String SortName { get { return null; } }

		#endregion

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, String Name, String ScriptId, HCBrush TextBrush, Object State)
		{
			// A square as tall as Box at its left edge holds the icon; the name fills the rest
			// after a 4-pixel gap up to Box.Right.
			HCRectangle Target = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);

			GetEditorImage().Draw(Canvas, Target, ArtColors.DrawStyle());

			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Target.Right + 4, Box.Top, Box.Right - 4 - Target.Right, Box.Height));
		}

		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, Object State)
		{
			// Fits a 100-unit square inside Box: it scales by width first and switches to height
			// if the square would overflow. For a 300 by 80 box, scale 3 gives 300, which exceeds
			// 80, so scale becomes 0.8. The 80-unit square then starts 150 - 40 = 110 pixels in
			// from the left.
			Single Scale = Box.Width / 100f;
			if ((Int32)(Scale * 100) > Box.Height) { Scale = Box.Height / 100f; }

			HCRectangle Target = new HCRectangle(Box.Left + Box.Width / 2 - (Int32)(Scale * 100 * 0.5f), Box.Top + Box.Height / 2 - (Int32)(Scale * 100 * 0.5f), (Int32)(Scale * 100), (Int32)(Scale * 100));

			// A new pen is made on each call and disposed right after the rectangle is drawn.
			HCPen Pen = new HCPen(IconColors.Red, 2);
			Pen.DashStyle = BorderTypes.Custom;

			Canvas.DrawRectangle(Pen, Target);
			Pen.Dispose();
		}
	}
}
