/*
 * Describes a text font for web output and uses it to draw, measure and outline text in the
 * editor. Its FontBase picks the defaults for name, size, alignment and underline. Both
 * constructors start from those defaults and ToXml compares with them, so only differences are
 * saved, under attribute names made of the prefix plus a field name. GetFontName resolves the
 * family that the CSS, the comparisons and the drawing all use. Drawing runs Prepare, GetFormat,
 * FitSize, MeasureString and Place, then either DrawString or a path.
 */
using System;
using System.Drawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using FontStyle = SolbeRia.Art.FontStyle;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// A font as a web page uses it: family (standard, web safe, Google or custom), pixel size,
	/// style and alignment. Its XML attributes carry a prefix, so one element can hold several fonts.
	/// </summary>
	[Editable]
	public class WebFont
	{
		/// <summary>
		/// The prefix is put in front of every attribute name. The copy constructor keeps it, and
		/// the Matches methods ignore it.
		/// </summary>
		private string MyPrefix;
		/// <summary>
		/// The base is set at construction. The Default properties read it on each call, so
		/// defaults follow the base, not the current values.
		/// </summary>
		private FontBase MyBase;
		private FontTypes MyFontType = FontTypes.Standard;
		private string MyFontName;
		private string MyGoogleFont;
		private int MyFontSize;
		private bool MyBold;
		private bool MyItalic;
		private bool MyUnderline;
		private bool MyStrikeout;
		private HAligns MyAlign;
		private VAligns MyVerticalAlign;

		public WebFont(string NewPrefix, FontBase NewBase)
		{
			// A null prefix becomes "", which gives plain attribute names such as fontsize.
			MyPrefix = NewPrefix ?? "";
			MyBase = NewBase;
			MyFontName = DefaultName;
			MyFontSize = DefaultSize;
			MyAlign = DefaultAlign;
			MyVerticalAlign = DefaultVerticalAlign;
			// Only a Link font starts underlined; ToXml tests underline against the same rule.
			MyUnderline = NewBase == FontBase.Link;
		}

		/// <summary>
		/// Reads the attributes ToXml writes; missing ones keep the defaults of the font base.
		/// </summary>
		public WebFont(string NewPrefix, XmlNode N, FontBase NewBase) : this(NewPrefix, NewBase)
		{
			string P = MyPrefix;
			if (N[P + "fonttype"] != null)
			{
				// A name that FontTypes, HAligns or VAligns lacks makes Enum.Parse throw, and the
				// empty catch keeps the value the base gave.
				try { MyFontType = (FontTypes)Enum.Parse(typeof(FontTypes), N[P + "fonttype"].Value); } catch { }
			}
			if (N[P + "fontname"] != null) MyFontName = N[P + "fontname"].Value;
			if (N[P + "googlefont"] != null) MyGoogleFont = N[P + "googlefont"].Value;
			if (N[P + "fontsize"] != null) MyFontSize = Tools.ToInt(N[P + "fontsize"].Value);
			// Only some casing of "true" sets a flag; any other text clears it, which turns
			// underline off even on a Link font.
			if (N[P + "bold"] != null) MyBold = Tools.StringToLower(N[P + "bold"].Value) == "true";
			if (N[P + "italic"] != null) MyItalic = Tools.StringToLower(N[P + "italic"].Value) == "true";
			if (N[P + "underline"] != null) MyUnderline = Tools.StringToLower(N[P + "underline"].Value) == "true";
			if (N[P + "strikeout"] != null) MyStrikeout = Tools.StringToLower(N[P + "strikeout"].Value) == "true";
			if (N[P + "align"] != null)
			{
				try { MyAlign = (HAligns)Enum.Parse(typeof(HAligns), N[P + "align"].Value); } catch { }
			}
			if (N[P + "valign"] != null)
			{
				try { MyVerticalAlign = (VAligns)Enum.Parse(typeof(VAligns), N[P + "valign"].Value); } catch { }
			}
		}

		public WebFont(WebFont NewFont)
		{
			// Prefix and base are copied as well, so the copy saves under the same attribute names
			// and with the same defaults.
			MyPrefix = NewFont.MyPrefix;
			MyBase = NewFont.MyBase;
			MyFontType = NewFont.MyFontType;
			MyFontName = NewFont.MyFontName;
			MyGoogleFont = NewFont.MyGoogleFont;
			MyFontSize = NewFont.MyFontSize;
			MyBold = NewFont.MyBold;
			MyItalic = NewFont.MyItalic;
			MyUnderline = NewFont.MyUnderline;
			MyStrikeout = NewFont.MyStrikeout;
			MyAlign = NewFont.MyAlign;
			MyVerticalAlign = NewFont.MyVerticalAlign;
		}

		#region Defaults

		private string DefaultName
		{
			// Defaults by base: Normal gets Arial 16, Left, Top; Button gets Arial 14, Center,
			// Middle; Input gets Verdana 14, Left, Middle; HTML gets Verdana 14, Left, Top; any
			// other base gets Arial 14, Left, Top.
			get { return MyBase == FontBase.Input || MyBase == FontBase.HTML ? "Verdana" : "Arial"; }
		}

		private int DefaultSize
		{
			get { return MyBase == FontBase.Normal ? 16 : 14; }
		}

		private HAligns DefaultAlign
		{
			get { return MyBase == FontBase.Button ? HAligns.Center : HAligns.Left; }
		}

		private VAligns DefaultVerticalAlign
		{
			get { return MyBase == FontBase.Button || MyBase == FontBase.Input ? VAligns.Middle : VAligns.Top; }
		}

		#endregion

		#region Properties

		[Editable(Help = "~FontTypeHelp")]
		public FontTypes FontType
		{
			get { return MyFontType; }
			set { if (MyFontType != value) { MyFontType = value; GlobalChange.ChangeValue(this, "FontType"); } }
		}

		/// <summary>
		/// The family for standard, web safe and custom fonts.
		/// </summary>
		[Editable(RequiresValue = new string[] { "FontType", "!GoogleFont" }, Help = "~FontNameHelp")]
		public string FontName
		{
			get { return MyFontName; }
			set { if (MyFontName != value) { MyFontName = value; GlobalChange.ChangeValue(this, "FontName"); } }
		}

		[Editable(RequiresValue = new string[] { "FontType", "GoogleFont" }, Help = "~FontGoogleFontHelp")]
		public string GoogleFont
		{
			get { return MyGoogleFont; }
			set { if (MyGoogleFont != value) { MyGoogleFont = value; GlobalChange.ChangeValue(this, "GoogleFont"); } }
		}

		/// <summary>
		/// Size in pixels.
		/// </summary>
		[Editable(Min = 1, Max = 500, Help = "~FontSizeHelp")]
		public int FontSize
		{
			get { return MyFontSize; }
			set { if (MyFontSize != value) { MyFontSize = value; GlobalChange.ChangeValue(this, "FontSize"); } }
		}

		[Editable(Help = "~FontBoldHelp")]
		public bool Bold
		{
			get { return MyBold; }
			set { if (MyBold != value) { MyBold = value; GlobalChange.ChangeValue(this, "Bold"); } }
		}

		[Editable(Help = "~FontItalicHelp")]
		public bool Italic
		{
			get { return MyItalic; }
			set { if (MyItalic != value) { MyItalic = value; GlobalChange.ChangeValue(this, "Italic"); } }
		}

		[Editable(Help = "~FontUnderlineHelp")]
		public bool Underline
		{
			get { return MyUnderline; }
			set { if (MyUnderline != value) { MyUnderline = value; GlobalChange.ChangeValue(this, "Underline"); } }
		}

		[Editable(Help = "~FontStrikeoutHelp")]
		public bool Strikeout
		{
			get { return MyStrikeout; }
			set { if (MyStrikeout != value) { MyStrikeout = value; GlobalChange.ChangeValue(this, "Strikeout"); } }
		}

		[Editable(Help = "~FontAlignHelp")]
		public HAligns Align
		{
			get { return MyAlign; }
			set { if (MyAlign != value) { MyAlign = value; GlobalChange.ChangeValue(this, "Align"); } }
		}

		[Editable(Help = "~FontVerticalAlignHelp")]
		public VAligns VerticalAlign
		{
			get { return MyVerticalAlign; }
			set { if (MyVerticalAlign != value) { MyVerticalAlign = value; GlobalChange.ChangeValue(this, "VerticalAlign"); } }
		}

		#endregion

		#region Names and CSS

		/// <summary>
		/// The family to draw with: the Google font for that type, otherwise the font name.
		/// </summary>
		public string GetFontName()
		{
			// A Google type with no Google font falls back to the font name, and an empty name
			// falls back to the base default, so the result is never empty. For example, the
			// Google type with GoogleFont "" and FontName null on a Normal base gives Arial.
			if (MyFontType == FontTypes.GoogleFont && !string.IsNullOrEmpty(MyGoogleFont)) return MyGoogleFont;
			if (string.IsNullOrEmpty(MyFontName)) return DefaultName;
			return MyFontName;
		}

		public FontStyle GetFontStyle()
		{
			FontStyle S = FontStyle.Regular;
			if (MyBold) S |= FontStyle.Bold;
			if (MyItalic) S |= FontStyle.Italic;
			if (MyUnderline) S |= FontStyle.Underline;
			if (MyStrikeout) S |= FontStyle.Strikeout;
			return S;
		}

		/// <summary>
		/// Short description for property panels, e.g. "Arial 16px Bold".
		/// </summary>
		public string GetFontValue()
		{
			string S = GetFontName() + " " + MyFontSize + "px";
			if (MyBold) S += " Bold";
			if (MyItalic) S += " Italic";
			if (MyUnderline) S += " Underline";
			if (MyStrikeout) S += " Strikeout";
			return S;
		}

		/// <summary>
		/// Family, weight, style and decoration; the size is left to the caller.
		/// </summary>
		public string ToFontCSS()
		{
			HCStringBuilder S = new HCStringBuilder();
			string Name = GetFontName();
			// A family containing a space is quoted, so My Font becomes 'My Font'. Google fonts
			// also get sans-serif as a fallback family.
			if (Name.IndexOf(' ') >= 0) Name = "'" + Name + "'";
			S.Append("font-family:" + Name + (MyFontType == FontTypes.GoogleFont ? ",sans-serif;" : ";"));
			if (MyBold) S.Append("font-weight:bold;");
			if (MyItalic) S.Append("font-style:italic;");
			// Both lines go into one text-decoration declaration, because in CSS a second
			// text-decoration declaration would replace the first.
			if (MyUnderline && MyStrikeout) S.Append("text-decoration:underline line-through;");
			else if (MyUnderline) S.Append("text-decoration:underline;");
			else if (MyStrikeout) S.Append("text-decoration:line-through;");
			return S.ToString();
		}

		public string ToAlignCSS()
		{
			// The lowered enum name serves as the CSS keyword, so HAligns.Right gives
			// text-align:right;.
			return "text-align:" + Tools.StringToLower(MyAlign.ToString()) + ";";
		}

		public string ToCSS()
		{
			return ToFontCSS() + ToAlignCSS();
		}

		#endregion

		#region Compare and Save

		public WebFont Duplicate()
		{
			return new WebFont(this);
		}

		/// <summary>
		/// Same family, size and style; alignment is not compared.
		/// </summary>
		public bool MatchesFontOnly(WebFont NewFont)
		{
			// Compares the resolved GetFontName rather than the raw fields, so an unused
			// GoogleFont, or an empty name that resolves to the same default, does not count as a
			// difference. A null argument gives false.
			return NewFont != null && NewFont.FontType == MyFontType && NewFont.GetFontName() == GetFontName() && NewFont.FontSize == MyFontSize &&
				NewFont.Bold == MyBold && NewFont.Italic == MyItalic && NewFont.Underline == MyUnderline && NewFont.Strikeout == MyStrikeout;
		}

		public bool MatchesAlign(WebFont NewFont)
		{
			return NewFont != null && NewFont.Align == MyAlign && NewFont.VerticalAlign == MyVerticalAlign;
		}

		public bool Matches(WebFont NewFont)
		{
			return MatchesFontOnly(NewFont) && MatchesAlign(NewFont);
		}

		/// <summary>
		/// Attributes for the owner's element, each starting with a space; values equal to the
		/// defaults of the font base are left out.
		/// </summary>
		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();
			string P = MyPrefix;
			// Each value is written only when it differs from what the constructor would set for
			// this base, so reading the output back with the same prefix and base restores the
			// same settings, except that an empty font name reads back as the default name.
			if (MyFontType != FontTypes.Standard) S.Append(" " + P + "fonttype=\"" + MyFontType + "\"");
			if (!string.IsNullOrEmpty(MyFontName) && MyFontName != DefaultName) S.Append(" " + P + "fontname=\"" + Tools.AttEncode(MyFontName) + "\"");
			if (!string.IsNullOrEmpty(MyGoogleFont)) S.Append(" " + P + "googlefont=\"" + Tools.AttEncode(MyGoogleFont) + "\"");
			if (MyFontSize != DefaultSize) S.Append(" " + P + "fontsize=\"" + MyFontSize + "\"");
			if (MyBold) S.Append(" " + P + "bold=\"True\"");
			if (MyItalic) S.Append(" " + P + "italic=\"True\"");
			// Underline is written, with its value, whenever it differs from the base rule. A Link
			// font without underline writes underline="False", and any other base with underline
			// writes "True".
			if (MyUnderline != (MyBase == FontBase.Link)) S.Append(" " + P + "underline=\"" + MyUnderline + "\"");
			if (MyStrikeout) S.Append(" " + P + "strikeout=\"True\"");
			if (MyAlign != DefaultAlign) S.Append(" " + P + "align=\"" + MyAlign + "\"");
			if (MyVerticalAlign != DefaultVerticalAlign) S.Append(" " + P + "valign=\"" + MyVerticalAlign + "\"");
			return S.ToString();
		}

		#endregion

		#region Layout

		private HCFont GetFont(double Size)
		{
			// Sizes are in pixels, matching FontSize and the px used in GetFontValue.
			return new HCFont(GetFontName(), Size, GetFontStyle(), GraphicsUnit.Pixel);
		}

		private StringFormat GetFormat(bool AllowWrap)
		{
			// Starts from a copy of GenericTypographic, so the shared instance is left unchanged.
			// Trailing spaces are measured, so a line that ends in spaces keeps its width.
			StringFormat F = new StringFormat(StringFormat.GenericTypographic);
			F.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			if (!AllowWrap) F.FormatFlags |= StringFormatFlags.NoWrap;
			switch (MyAlign)
			{
				case HAligns.Center: F.Alignment = StringAlignment.Center; break;
				case HAligns.Right: F.Alignment = StringAlignment.Far; break;
				// Any alignment other than Center and Right draws from the near edge.
				default: F.Alignment = StringAlignment.Near; break;
			}
			return F;
		}

		private static string Prepare(string Text, bool Password)
		{
			if (Text == null) return "";
			// Each character becomes one bullet, so a masked text has the same length as the real
			// one.
			if (Password) return new string('•', Text.Length);
			return Text;
		}

		/// <summary>
		/// The pixel size to draw at: FontSize times Zoom, made smaller step by step until the text
		/// fits Box when Shrink is set.
		/// </summary>
		private double FitSize(HCGraphics Canvas, string Text, HCSize Box, double Zoom, bool Shrink, bool AllowWrap, StringFormat Format)
		{
			// The size is never below 1 pixel: FontSize 16 at Zoom 0.5 gives 8, and at Zoom 0.01
			// gives 1 rather than 0.16.
			double Size = Math.Max(1, MyFontSize * Zoom);
			if (!Shrink || Text.Length == 0) return Size;
			while (Size > 1)
			{
				HCFont F = GetFont(Size);
				// Without wrapping the layout width is 100000, so the text is measured as a single
				// line and its own width is what gets tested against Box.Width.
				HCSizeD S = Canvas.MeasureString(Text, F, AllowWrap ? Math.Max(1, Box.Width) : 100000, Format);
				F.Dispose();
				if (S.Height <= Box.Height && S.Width <= Box.Width) break;
				// Each failed fit cuts the size by a tenth (16, 14.4, 12.96 and so on), and the
				// loop stops at 1 pixel even if the text still does not fit.
				Size = Math.Max(1, Size * 0.9);
			}
			return Size;
		}

		/// <summary>
		/// Where the text block of the given height sits in Box by the vertical alignment.
		/// </summary>
		private HCRectangleD Place(HCRectangle Box, double Height)
		{
			double Top = Box.Top;
			switch (MyVerticalAlign)
			{
				case VAligns.Middle:
					// For a Box with top 10 and height 100 and a text 40 high, the top is 10 +
					// (100 - 40) / 2 = 40. A text taller than Box gets a top above Box.Top.
					Top = Box.Top + (Box.Height - Height) / 2;
					break;
				case VAligns.Bottom:
					Top = Box.Bottom - Height;
					break;
			}
			return new HCRectangleD(Box.Left, Top, Box.Width, Height);
		}

		public HCSizeD Measure(HCGraphics Canvas, string Text, HCSize MaxSize, double Zoom, bool Shrink, bool Password)
		{
			Text = Prepare(Text, Password);
			StringFormat Format = GetFormat(true);
			double Size = FitSize(Canvas, Text, MaxSize, Zoom, Shrink, true, Format);
			HCFont F = GetFont(Size);
			// An empty text is measured as one space, so an empty field still gets the height of a
			// line.
			HCSizeD S = Canvas.MeasureString(Text.Length == 0 ? " " : Text, F, Math.Max(1, MaxSize.Width), Format);
			F.Dispose();
			Format.Dispose();
			return S;
		}

		#endregion

		#region Render

		public HCRectangle Render(HCGraphics Canvas, string Text, HCBrush Brush, HCRectangle Box, double Zoom, bool Shrink, bool Password, bool Shadow, HCBrush ShadowBrush)
		{
			// The shorter overloads wrap by default and use a one-pixel shadow offset.
			return Render(Canvas, Text, Brush, Box, Zoom, Shrink, Password, Shadow, true, ShadowBrush, 1, 1);
		}

		public HCRectangle Render(HCGraphics Canvas, string Text, HCBrush Brush, HCRectangle Box, double Zoom, bool Shrink, bool Password, bool Shadow, bool AllowWrap, HCBrush ShadowBrush)
		{
			return Render(Canvas, Text, Brush, Box, Zoom, Shrink, Password, Shadow, AllowWrap, ShadowBrush, 1, 1);
		}

		public HCRectangle Render(HCGraphics Canvas, string Text, HCBrush Brush, HCRectangle Box, double Zoom, bool Shrink, bool Password, bool Shadow, HCBrush ShadowBrush, int ShadowX, int ShadowY)
		{
			return Render(Canvas, Text, Brush, Box, Zoom, Shrink, Password, Shadow, true, ShadowBrush, ShadowX, ShadowY);
		}

		/// <summary>
		/// Draws Text in Box by the alignment and returns the area the text covers. With Shadow the
		/// text is first drawn with ShadowBrush, offset by ShadowX and ShadowY.
		/// </summary>
		public HCRectangle Render(HCGraphics Canvas, string Text, HCBrush Brush, HCRectangle Box, double Zoom, bool Shrink, bool Password, bool Shadow, bool AllowWrap, HCBrush ShadowBrush, int ShadowX, int ShadowY)
		{
			Text = Prepare(Text, Password);
			// Nothing is drawn for an empty text, and the result is an empty rectangle at Box's
			// top left corner.
			if (Text.Length == 0) return new HCRectangle(Box.Left, Box.Top, 0, 0);
			StringFormat Format = GetFormat(AllowWrap);
			double Size = FitSize(Canvas, Text, new HCSize(Box.Width, Box.Height), Zoom, Shrink, AllowWrap, Format);
			HCFont F = GetFont(Size);
			HCSizeD S = Canvas.MeasureString(Text, F, AllowWrap ? Math.Max(1, Box.Width) : 100000, Format);
			HCRectangleD Area = Place(Box, S.Height);
			// When wrapping, Target has Box's width; when not, it is widened to the text's width.
			// Its height is one pixel more than the text height rounded up.
			HCRectangle Target = new HCRectangle((int)Math.Round(Area.X), (int)Math.Round(Area.Y), AllowWrap ? Box.Width : Math.Max(Box.Width, (int)Math.Ceiling(S.Width)), (int)Math.Ceiling(S.Height) + 1);
			// The shadow is drawn first so the text covers it, and only when a brush is given and
			// the offset is not zero on both axes.
			if (Shadow && ShadowBrush != null && (ShadowX != 0 || ShadowY != 0))
			{
				Canvas.DrawString(Text, F, ShadowBrush, new HCRectangle(Target.Left + ShadowX, Target.Top + ShadowY, Target.Width, Target.Height), Format);
			}
			Canvas.DrawString(Text, F, Brush, Target, Format);
			F.Dispose();
			Format.Dispose();
			// The returned area is narrowed to the text and shifted by alignment. For example, a
			// Target width of 200 and a text width of 80 with Center gives Left + 60 and a width
			// of 80.
			double Width = Math.Min(S.Width, Target.Width);
			double Left = Target.Left;
			if (MyAlign == HAligns.Center) Left += (Target.Width - Width) / 2;
			else if (MyAlign == HAligns.Right) Left += Target.Width - Width;
			return new HCRectangle((int)Math.Round(Left), Target.Top, (int)Math.Ceiling(Width), (int)Math.Ceiling(S.Height));
		}

		/// <summary>
		/// The text outline as a path laid out in Box; PathBounds is the area it covers.
		/// </summary>
		private HCPath GetPath(HCGraphics Canvas, string Text, HCRectangle Box, double Zoom, bool Shrink, bool AllowWrap, out HCRectangle PathBounds)
		{
			HCPath Path = new HCPath();
			// Paths are never masked, since Prepare gets false for Password; a null text becomes
			// empty.
			Text = Prepare(Text, false);
			if (Text.Length == 0)
			{
				PathBounds = new HCRectangle(Box.Left, Box.Top, 0, 0);
				return Path;
			}
			StringFormat Format = GetFormat(AllowWrap);
			double Size = FitSize(Canvas, Text, new HCSize(Box.Width, Box.Height), Zoom, Shrink, AllowWrap, Format);
			HCFont F = GetFont(Size);
			HCSizeD S = Canvas.MeasureString(Text, F, AllowWrap ? Math.Max(1, Box.Width) : 100000, Format);
			HCRectangleD Area = Place(Box, S.Height);
			// The layout box mirrors Render's Target but keeps fractional coordinates.
			Path.AddString(Text, F, new HCRectangleD(Area.X, Area.Y, AllowWrap ? Box.Width : Math.Max(Box.Width, S.Width), S.Height + 1), Format);
			HCRectangleD B = Path.GetBounds();
			// The corner is floored to whole pixels and the size rounded up.
			PathBounds = new HCRectangle((int)Math.Floor(B.X), (int)Math.Floor(B.Y), (int)Math.Ceiling(B.Width), (int)Math.Ceiling(B.Height));
			return Path;
		}

		/// <summary>
		/// Fills the text outline with Brush.
		/// </summary>
		public void HCPath(HCGraphics Canvas, string Text, HCBrush Brush, HCRectangle Box, double Zoom, bool Shrink, bool AllowWrap, out HCRectangle PathBounds)
		{
			HCPath Path = GetPath(Canvas, Text, Box, Zoom, Shrink, AllowWrap, out PathBounds);
			// An empty text gives zero-width bounds, so nothing is filled.
			if (PathBounds.Width > 0) Canvas.FillPath(Brush, Path);
		}

		/// <summary>
		/// Combines the text outline into the clip of Canvas.
		/// </summary>
		public void ClipPath(HCGraphics Canvas, string Text, HCRectangle Box, GraphicsClipTypes Type, double Zoom, bool Shrink, bool AllowWrap, out HCRectangle PathBounds)
		{
			HCPath Path = GetPath(Canvas, Text, Box, Zoom, Shrink, AllowWrap, out PathBounds);
			// The outline is combined into the clip by Type only when there is text; an empty text
			// leaves the clip unchanged.
			if (PathBounds.Width > 0) Canvas.ClipPath(Path, Type);
		}

		#endregion
	}
}
