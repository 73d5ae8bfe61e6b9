/*
 * Describes a text input item of a movie library and moves it between three forms: XML, an object
 * edited through its properties, and a drawn box. The XML constructor and ToXml mirror each other.
 * The element name gives the kind, and an attribute is written only when its value differs from
 * the field default, so a missing attribute on load falls back to that same default. Property
 * setters store the value and report the change through GlobalChange.ChangeValue with the
 * property's name. RenderPreview and Render only size the box and then share DrawBox, which takes
 * its text from GetContent.
 */
using System;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
	/// <summary>
	/// A text input library item: a single line, a password or a multiline box. It keeps its text,
	/// placeholder, scripts and normal, hover and focus styling, and saves to and loads from XML.
	/// </summary>
	[Editable(ReadOnly = true)]
	public class InputText : ILibraryItem, IEditableObject, QuataRex.Controls.IPropertyPreview
	{
		/// <summary>
		/// Library folder name; ToXml writes it only when it is not empty.
		/// </summary>
		private string MyFolder;
		/// <summary>
		/// Starts as an empty string. The Value setter can still store null, which is why
		/// GetContent checks for null.
		/// </summary>
		private string MyContent = "";
		private string MyPlaceHolder;
		private bool MyPassword;
		private bool MyMultiline;
		private bool MyReadOnly;
		private int MyMaxLength;
		/// <summary>
		/// These colour defaults must stay equal to the fallbacks in the XML constructor and to the
		/// values ToXml compares against. If a default changes alone, files saved without the
		/// attribute would load with a different colour.
		/// </summary>
		private HCColor MyFontColor = HCColors.Black;
		private HCColor MyBackColor = HCColors.White;
		private HCColor MyBorderColor = HCColors.DarkGray;
		private HCColor MyFontOverColor = HCColors.Black;
		private HCColor MyBackOverColor = HCColors.White;
		private HCColor MyBorderOverColor = HCColors.Black;
		private HCColor MyFontFocusColor = HCColors.Black;
		private HCColor MyBackFocusColor = HCColors.White;
		private HCColor MyBorderFocusColor = IconColors.Blue;
		/// <summary>
		/// Replaced in the XML constructor by a font read from the element's own attributes.
		/// </summary>
		private WebFont MyFont = new WebFont("", FontBase.Input);
		/// <summary>
		/// On by default; ToXml writes usenativestyle only when it is false.
		/// </summary>
		private bool MyUseNativeStyle = true;
		private bool MyUseMouseOver;
		private bool MyUseFocus;
		private BorderTypes MyBorderType = BorderTypes.Solid;
		private int MyBorderWidth = 1;
		private TextScaleTypes MyTextScale = TextScaleTypes.TextScaleNone;
		private string MyCSSClass;
		private Script MyOnFocus;
		private Script MyOnBlur;
		private Script MyOnChange;
		private Script MyOnKeyPress;

		/// <summary>
		/// Null content becomes an empty string. Password and multiline can both be true here; Type
		/// and ToXml then treat the item as a password input.
		/// </summary>
		public InputText(string NewContent, bool NewPassword, bool NewMultiline)
		{
			MyContent = NewContent ?? "";
			MyPassword = NewPassword;
			MyMultiline = NewMultiline;
		}

		/// <summary>
		/// The element name tells the kind: InputPassword, InputMultilineText or InputText. Missing
		/// attributes keep the field defaults, which ToXml leaves out.
		/// </summary>
		public InputText(XmlNode N)
		{
			// Only one element name can match, so an item loaded from XML is never both password
			// and multiline.
			MyPassword = N.Name == "InputPassword";
			MyMultiline = N.Name == "InputMultilineText";
			// The element text is the content, matching the text ToXml writes between the tags.
			MyContent = N.InnerText;
			if (N["folder"] != null) MyFolder = N["folder"].Value;
			if (N["placeholder"] != null) MyPlaceHolder = N["placeholder"].Value;
			// Convert.ToBoolean accepts only "True" or "False", ignoring case, and throws
			// otherwise. ToXml writes exactly these words.
			if (N["readonly"] != null) MyReadOnly = Convert.ToBoolean(N["readonly"].Value);
			if (N["maxlength"] != null) MyMaxLength = Tools.ToInt(N["maxlength"].Value);
			// The fallback passed to each ToColor call is the same colour as the field default.
			if (N["backcolor"] != null) MyBackColor = Tools.ToColor(N["backcolor"].Value, HCColors.White);
			if (N["bordercolor"] != null) MyBorderColor = Tools.ToColor(N["bordercolor"].Value, HCColors.DarkGray);
			if (N["fontcolor"] != null) MyFontColor = Tools.ToColor(N["fontcolor"].Value, HCColors.Black);
			if (N["backovercolor"] != null) MyBackOverColor = Tools.ToColor(N["backovercolor"].Value, HCColors.White);
			if (N["borderovercolor"] != null) MyBorderOverColor = Tools.ToColor(N["borderovercolor"].Value, HCColors.Black);
			if (N["fontovercolor"] != null) MyFontOverColor = Tools.ToColor(N["fontovercolor"].Value, HCColors.Black);
			if (N["backfocuscolor"] != null) MyBackFocusColor = Tools.ToColor(N["backfocuscolor"].Value, HCColors.White);
			if (N["borderfocuscolor"] != null) MyBorderFocusColor = Tools.ToColor(N["borderfocuscolor"].Value, IconColors.Blue);
			if (N["fontfocuscolor"] != null) MyFontFocusColor = Tools.ToColor(N["fontfocuscolor"].Value, HCColors.Black);
			if (N["textscale"] != null)
			{
				// An unknown name leaves the default, because the exception is swallowed. ToXml
				// writes the enum name, which Enum.Parse reads back.
				try { MyTextScale = (TextScaleTypes)Enum.Parse(typeof(TextScaleTypes), N["textscale"].Value); } catch { }
			}
			if (N["usenativestyle"] != null) MyUseNativeStyle = Convert.ToBoolean(N["usenativestyle"].Value);
			if (N["usemouseover"] != null) MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value);
			if (N["usefocus"] != null) MyUseFocus = Convert.ToBoolean(N["usefocus"].Value);
			if (N["borderwidth"] != null) MyBorderWidth = Tools.ToInt(N["borderwidth"].Value);
			if (N["bordertype"] != null)
			{
				try { MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value); } catch { }
			}
			// Built from the whole node, since ToXml appends the font's attributes to this same
			// element.
			MyFont = new WebFont("", N, FontBase.Input);
			// A script attribute that is missing leaves the field null. ToXml also omits a script
			// whose string is null or empty.
			if (N["onfocus"] != null) MyOnFocus = new Script(N["onfocus"].Value);
			if (N["onblur"] != null) MyOnBlur = new Script(N["onblur"].Value);
			if (N["onchange"] != null) MyOnChange = new Script(N["onchange"].Value);
			if (N["onkeypress"] != null) MyOnKeyPress = new Script(N["onkeypress"].Value);
			if (N["cssclass"] != null) MyCSSClass = (string)new CSS(N["cssclass"].Value);
		}

		/// <summary>
		/// The font is duplicated so the copy can be edited apart.
		/// </summary>
		public InputText(InputText NewInputText)
		{
			// Values are read through the public properties, so a getter that changes its result
			// would change what is copied.
			MyFolder = NewInputText.Folder;
			MyContent = NewInputText.Content;
			MyPlaceHolder = NewInputText.PlaceHolder;
			MyPassword = NewInputText.Password;
			MyMultiline = NewInputText.Multiline;
			MyReadOnly = NewInputText.ReadOnly;
			MyMaxLength = NewInputText.MaxLength;
			MyFontColor = NewInputText.FontColor;
			MyBackColor = NewInputText.BackColor;
			MyBorderColor = NewInputText.BorderColor;
			MyFontOverColor = NewInputText.FontOverColor;
			MyBackOverColor = NewInputText.BackOverColor;
			MyBorderOverColor = NewInputText.BorderOverColor;
			MyFontFocusColor = NewInputText.FontFocusColor;
			MyBackFocusColor = NewInputText.BackFocusColor;
			MyBorderFocusColor = NewInputText.BorderFocusColor;
			MyFont = NewInputText.Font.Duplicate();
			MyUseNativeStyle = NewInputText.UseNativeStyle;
			MyUseMouseOver = NewInputText.UseMouseOver;
			MyUseFocus = NewInputText.UseFocus;
			MyBorderType = NewInputText.BorderType;
			MyBorderWidth = NewInputText.BorderWidth;
			MyTextScale = NewInputText.TextScale;
			MyCSSClass = NewInputText.CSSClass;
			MyOnFocus = NewInputText.OnFocus;
			MyOnBlur = NewInputText.OnBlur;
			MyOnChange = NewInputText.OnChange;
			MyOnKeyPress = NewInputText.OnKeyPress;
		}

		#region ILibraryItem

		public bool HasScriptId { get { return true; } }
		public bool HasVerticalText { get { return true; } }
		public bool HasWebPage { get { return false; } }
		public bool HasOuterBorder { get { return true; } }
		/// <summary>
		/// Rotation is offered in 360 steps, whatever the scene holder.
		/// </summary>
		public int RotateDivision(ISceneHolder Movie) { return 360; }
		public bool AllowInTimeline { get { return false; } }
		public bool AllowReload { get { return false; } }
		public bool AllowRename { get { return true; } }
		public bool AllowSave { get { return true; } }
		public bool AllowInMovie { get { return true; } }
		public bool AllowConvertToImage { get { return false; } }
		public bool ContainsImages { get { return false; } }
		public bool ContainsImage(string Image) { return false; }
		public bool AllowFlip { get { return false; } }
		public bool AllowSkew { get { return false; } }
		public bool AllowEdit { get { return false; } }
		public string SortName { get { return null; } }

		public string Folder
		{
			get { return MyFolder; }
			set { MyFolder = value; }
		}

		public HCSize DefaultSize
		{
			// A multiline box defaults to 200 by 100, any other kind to 200 by 50.
			get { return MyMultiline ? new HCSize(200, 100) : new HCSize(200, 50); }
		}

		public LibraryItemTypes Type
		{
			get
			{
				// Password is checked first, so an item built with both flags reports
				// InputPassword.
				if (MyPassword) return LibraryItemTypes.InputPassword;
				if (MyMultiline) return LibraryItemTypes.InputMultilineText;
				return LibraryItemTypes.InputText;
			}
		}

		public ILibraryItem Duplicate()
		{
			return new InputText(this);
		}

		/// <summary>
		/// The text; a non-string assignment throws on the cast.
		/// </summary>
		public object Value
		{
			get { return MyContent; }
			// Unlike Content, this setter does not compare or replace null. It reports a change on
			// every assignment and can store null.
			set { MyContent = (string)value; GlobalChange.ChangeValue(this, "Value"); }
		}

		public void Dispose()
		{
		}

		#endregion

		#region Properties

		[Editable(MultiLine = true, Help = "~ContentHelp")]
		public string Content
		{
			get { return MyContent; }
			// The comparison happens before null is replaced. Setting null while the content is ""
			// counts as a change: "" is stored again and the change is still reported.
			set { if (MyContent != value) { MyContent = value ?? ""; GlobalChange.ChangeValue(this, "Content"); } }
		}

		[Editable(Help = "~PlaceHolderHelp")]
		public string PlaceHolder
		{
			get { return MyPlaceHolder; }
			set { if (MyPlaceHolder != value) { MyPlaceHolder = value; GlobalChange.ChangeValue(this, "PlaceHolder"); } }
		}

		/// <summary>
		/// Set by the kind of input; not edited.
		/// </summary>
		public bool Password
		{
			get { return MyPassword; }
		}

		public bool Multiline
		{
			get { return MyMultiline; }
		}

		[Editable(Help = "~ReadOnlyHelp")]
		public bool ReadOnly
		{
			get { return MyReadOnly; }
			set { if (MyReadOnly != value) { MyReadOnly = value; GlobalChange.ChangeValue(this, "ReadOnly"); } }
		}

		/// <summary>
		/// Zero means no limit.
		/// </summary>
		[Editable(Min = 0, Max = 100000, Help = "~MaxLengthHelp")]
		public int MaxLength
		{
			get { return MyMaxLength; }
			set { if (MyMaxLength != value) { MyMaxLength = value; GlobalChange.ChangeValue(this, "MaxLength"); } }
		}

		/// <summary>
		/// Offered only when UseFocus is on, and UseFocus itself needs UseNativeStyle to be off.
		/// </summary>
		[Editable(Requires = new string[] { "UseFocus" }, Help = "~OnFocusHelp")]
		public Script OnFocus
		{
			get { return MyOnFocus; }
			// Script setters report a change on every assignment, even an equal one.
			set { MyOnFocus = value; GlobalChange.ChangeValue(this, "OnFocus"); }
		}

		[Editable(Requires = new string[] { "UseFocus" }, Help = "~OnBlurHelp")]
		public Script OnBlur
		{
			get { return MyOnBlur; }
			set { MyOnBlur = value; GlobalChange.ChangeValue(this, "OnBlur"); }
		}

		/// <summary>
		/// The editor is told that the script gets a Text variable of type String; OnKeyPress below
		/// gets Key of type Number.
		/// </summary>
		[Editable(Help = "~OnChangeHelp", Variables = new string[] { "Text:String" })]
		public Script OnChange
		{
			get { return MyOnChange; }
			set { MyOnChange = value; GlobalChange.ChangeValue(this, "OnChange"); }
		}

		[Editable(Help = "~OnKeyPressHelp", Variables = new string[] { "Key:Number" })]
		public Script OnKeyPress
		{
			get { return MyOnKeyPress; }
			set { MyOnKeyPress = value; GlobalChange.ChangeValue(this, "OnKeyPress"); }
		}

		[Editable(Help = "~UseNativeStyleHelp")]
		public bool UseNativeStyle
		{
			get { return MyUseNativeStyle; }
			set { if (MyUseNativeStyle != value) { MyUseNativeStyle = value; GlobalChange.ChangeValue(this, "UseNativeStyle"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle" }, Help = "~UseMouseOverInputHelp")]
		public bool UseMouseOver
		{
			get { return MyUseMouseOver; }
			set { if (MyUseMouseOver != value) { MyUseMouseOver = value; GlobalChange.ChangeValue(this, "UseMouseOver"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle" }, Help = "~UseFocusHelp")]
		public bool UseFocus
		{
			get { return MyUseFocus; }
			set { if (MyUseFocus != value) { MyUseFocus = value; GlobalChange.ChangeValue(this, "UseFocus"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle" }, Help = "~BackColorHelp")]
		public HCColor BackColor
		{
			get { return MyBackColor; }
			set { if (MyBackColor != value) { MyBackColor = value; GlobalChange.ChangeValue(this, "BackColor"); } }
		}

		/// <summary>
		/// Hover colours are offered only when custom styling is on and UseMouseOver is set. Focus
		/// colours follow the same rule with UseFocus.
		/// </summary>
		[Editable(Requires = new string[] { "!UseNativeStyle", "UseMouseOver" }, Help = "~BackOverColorHelp")]
		public HCColor BackOverColor
		{
			get { return MyBackOverColor; }
			set { if (MyBackOverColor != value) { MyBackOverColor = value; GlobalChange.ChangeValue(this, "BackOverColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle", "UseFocus" }, Help = "~BackFocusColorHelp")]
		public HCColor BackFocusColor
		{
			get { return MyBackFocusColor; }
			set { if (MyBackFocusColor != value) { MyBackFocusColor = value; GlobalChange.ChangeValue(this, "BackFocusColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle" }, Help = "~BorderTypeHelp")]
		public BorderTypes BorderType
		{
			get { return MyBorderType; }
			set { if (MyBorderType != value) { MyBorderType = value; GlobalChange.ChangeValue(this, "BorderType"); } }
		}

		/// <summary>
		/// Border colours and width are offered only when BorderType is not None.
		/// </summary>
		[Editable(Requires = new string[] { "!UseNativeStyle" }, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderColorHelp")]
		public HCColor BorderColor
		{
			get { return MyBorderColor; }
			set { if (MyBorderColor != value) { MyBorderColor = value; GlobalChange.ChangeValue(this, "BorderColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle", "UseMouseOver" }, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderOverColorHelp")]
		public HCColor BorderOverColor
		{
			get { return MyBorderOverColor; }
			set { if (MyBorderOverColor != value) { MyBorderOverColor = value; GlobalChange.ChangeValue(this, "BorderOverColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle", "UseFocus" }, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderFocusColorHelp")]
		public HCColor BorderFocusColor
		{
			get { return MyBorderFocusColor; }
			set { if (MyBorderFocusColor != value) { MyBorderFocusColor = value; GlobalChange.ChangeValue(this, "BorderFocusColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle" }, Min = 0, Max = 100, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderWidthHelp")]
		public int BorderWidth
		{
			get { return MyBorderWidth; }
			set { if (MyBorderWidth != value) { MyBorderWidth = value; GlobalChange.ChangeValue(this, "BorderWidth"); } }
		}

		[Editable(Help = "~WebFontHelp")]
		public WebFont Font
		{
			get { return MyFont; }
			// Fonts are compared with Matches rather than by reference, so assigning an equal font
			// neither replaces the field nor reports a change.
			set { if (!MyFont.Matches(value)) { MyFont = value; GlobalChange.ChangeValue(this, "Font"); } }
		}

		[Editable(Help = "~TextScaleHelp")]
		public TextScaleTypes TextScale
		{
			get { return MyTextScale; }
			set { if (MyTextScale != value) { MyTextScale = value; GlobalChange.ChangeValue(this, "TextScale"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle" }, Help = "~FontColorHelp")]
		public HCColor FontColor
		{
			get { return MyFontColor; }
			set { if (MyFontColor != value) { MyFontColor = value; GlobalChange.ChangeValue(this, "FontColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle", "UseMouseOver" }, Help = "~FontOverColorHelp")]
		public HCColor FontOverColor
		{
			get { return MyFontOverColor; }
			set { if (MyFontOverColor != value) { MyFontOverColor = value; GlobalChange.ChangeValue(this, "FontOverColor"); } }
		}

		[Editable(Requires = new string[] { "!UseNativeStyle", "UseFocus" }, Help = "~FontFocusColorHelp")]
		public HCColor FontFocusColor
		{
			get { return MyFontFocusColor; }
			set { if (MyFontFocusColor != value) { MyFontFocusColor = value; GlobalChange.ChangeValue(this, "FontFocusColor"); } }
		}

		public bool IsPro
		{
			get { return Keyboard.F5; }
		}

		/// <summary>
		/// Offered in the editor only while IsPro is true. The setter reports a change on every
		/// assignment.
		/// </summary>
		[Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
		public string CSSClass
		{
			get { return MyCSSClass; }
			set { MyCSSClass = value; GlobalChange.ChangeValue(this, "CSSClass"); }
		}

		#endregion

		/// <summary>
		/// The text the box starts with; a single line box cannot hold line breaks, so they become
		/// spaces.
		/// </summary>
		public string GetContent()
		{
			if (MyContent == null) return "";
			if (MyMultiline) return MyContent;
			// "\r\n" is replaced first, so a Windows line break becomes one space, not two:
			// "a\r\nb" gives "a b".
			return MyContent.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
		}

		#region Styles

		/// <summary>
		/// Two native style inputs always match; otherwise font, normal colours, text scale and
		/// border must be equal.
		/// </summary>
		public bool MatchesStyle(InputText NewInputText)
		{
			// The native-style check wins on its own. When only one side is native, the custom
			// fields are still compared. The over and focus variants below compare their own
			// colour sets but share the font, text scale and border checks.
			return (NewInputText.UseNativeStyle && UseNativeStyle) ||
				(NewInputText.Font.Matches(Font) && NewInputText.FontColor == FontColor && NewInputText.BorderColor == BorderColor &&
				NewInputText.BackColor == BackColor && NewInputText.TextScale == TextScale && NewInputText.BorderType == BorderType &&
				NewInputText.BorderWidth == BorderWidth);
		}

		public bool MatchesOverStyle(InputText NewInputText)
		{
			return (NewInputText.UseNativeStyle && UseNativeStyle) ||
				(NewInputText.Font.Matches(Font) && NewInputText.FontOverColor == FontOverColor && NewInputText.BorderOverColor == BorderOverColor &&
				NewInputText.BackOverColor == BackOverColor && NewInputText.TextScale == TextScale && NewInputText.BorderType == BorderType &&
				NewInputText.BorderWidth == BorderWidth);
		}

		public bool MatchesFocusStyle(InputText NewInputText)
		{
			return (NewInputText.UseNativeStyle && UseNativeStyle) ||
				(NewInputText.Font.Matches(Font) && NewInputText.FontFocusColor == FontFocusColor && NewInputText.BorderFocusColor == BorderFocusColor &&
				NewInputText.BackFocusColor == BackFocusColor && NewInputText.TextScale == TextScale && NewInputText.BorderType == BorderType &&
				NewInputText.BorderWidth == BorderWidth);
		}

		#endregion

		#region Editor

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.InputText);
		}

		public LangText GetEditorName()
		{
			return new LangText("~" + Type);
		}

		public double GetEditorImageRatio()
		{
			return 2.6;
		}

		/// <summary>
		/// Draws the box with its text, or the placeholder when empty, in the normal colours.
		/// </summary>
		private void DrawBox(HCGraphics Canvas, HCRectangle TextBox, HCRectangle Clip, bool Over)
		{
			// With custom styling, the hover colours apply only when Over is true and UseMouseOver
			// is set. Otherwise the normal colours are used.
			HCBrush BackBrush = new HCBrush(UseNativeStyle ? ArtColors.Input : (Over && UseMouseOver ? BackOverColor : BackColor));
			HCColor TextColor = UseNativeStyle ? ArtColors.InputText : (Over && UseMouseOver ? FontOverColor : FontColor);
			string Text = GetContent();
			bool Hint = string.IsNullOrEmpty(Text);
			if (Hint)
			{
				Text = MyPlaceHolder ?? "";
				// The placeholder is drawn in a colour built from the text colour with the value
				// 128, so it looks different from real content.
				TextColor = new HCColor(128, TextColor);
			}
			HCBrush FontBrush = new HCBrush(TextColor);
			Canvas.FillRectangle(BackBrush, TextBox);
			// The clip is saved and restored around the text only, so the border drawn afterwards
			// is not limited by Clip.
			Canvas.SaveState();
			Canvas.ClipRectangle(Clip, GraphicsClipTypes.Intersect);
			// The item's own font object is altered for this call, so its alignment must be put
			// back. Otherwise the forced Top alignment would stay and be saved.
			VAligns OldVerticalAlign = MyFont.VerticalAlign;
			if (MyMultiline) MyFont.VerticalAlign = VAligns.Top;
			// The text is inset 2 pixels on each side. Masking applies only to real content, so a
			// placeholder in a password box stays readable.
			MyFont.Render(Canvas, Text, FontBrush, new HCRectangle(TextBox.Left + 2, TextBox.Top, TextBox.Width - 4, TextBox.Height), 1, true, MyPassword && !Hint, false, MyMultiline, ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
			MyFont.VerticalAlign = OldVerticalAlign;
			Canvas.RestoreState();
			HCColor Edge = UseNativeStyle ? ArtColors.InputEdge : (Over && UseMouseOver ? BorderOverColor : BorderColor);
			// Native style always draws a border. Custom style draws one only for a visible type
			// with a width above zero.
			if (UseNativeStyle || (BorderType != BorderTypes.None && BorderWidth > 0))
			{
				int PenWidth = 1;
				// The pen width grows in steps: border width 1 to 3 gives 1, 4 to 7 gives 2, 8 or
				// more gives 3. For example, width 10 draws with 3. Native style always uses 1.
				if (!UseNativeStyle && BorderWidth >= 4) PenWidth = BorderWidth < 8 ? 2 : 3;
				HCPen BorderPen = new HCPen(Edge, PenWidth);
				if (!UseNativeStyle) BorderPen.DashStyle = BorderType;
				Canvas.DrawRectangle(BorderPen, TextBox);
				BorderPen.Dispose();
			}
			BackBrush.Dispose();
			FontBrush.Dispose();
		}

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// The sample box is three times the row height wide, inset 1 pixel, and the script id
			// goes 4 pixels to its right. With a row 20 high, the box is 59 by 19 and the name
			// starts 64 pixels in.
			HCRectangle TextBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height * 3 - 1, Box.Height - 1);
			DrawBox(Canvas, TextBox, Box, false);
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height * 3 + 4, Box.Top, Box.Width - 4 - Box.Height * 3, Box.Height));
		}

		/// <summary>
		/// A box sized from the font, 1.5 font sizes high (four lines for multiline) and six times
		/// that wide, centred in Box.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
		{
			// With font size 12 the height is 18 and the width is min(108, Box.Width - 2).
			// Multiline makes the height min(72, Box.Height - 2). The width is taken before that
			// step, so multiline keeps the single-line width. The cast truncates, so size 13 gives
			// 19, not 19.5.
			int TextHeight = (int)(Font.FontSize * 1.5);
			int TextWidth = Math.Min(TextHeight * 6, Box.Width - 2);
			if (MyMultiline) TextHeight = Math.Min(TextHeight * 4, Box.Height - 2);
			HCRectangle TextBox = new HCRectangle(Box.Left + (Box.Width - TextWidth) / 2, Box.Top + (Box.Height - TextHeight) / 2, TextWidth, TextHeight);
			// Hover colours are requested only when the mouse is over the box and UseMouseOver is
			// set.
			DrawBox(Canvas, TextBox, Box, Mouse == PushButtonState.Over && UseMouseOver);
		}

		#endregion

		public string ToXml(string Name)
		{
			// Password wins over multiline, the same order as in Type.
			string Element = MyPassword ? "InputPassword" : (MyMultiline ? "InputMultilineText" : "InputText");
			HCStringBuilder b = new HCStringBuilder();
			// The name comes from the caller and is not stored in this object.
			b.Append("\t\t<" + Element + " name=\"" + Tools.AttEncode(Name) + "\"");
			if (!string.IsNullOrEmpty(MyFolder)) b.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			if (!string.IsNullOrEmpty(MyPlaceHolder)) b.Append(" placeholder=\"" + Tools.AttEncode(MyPlaceHolder) + "\"");
			// From here on, each attribute is written only when it differs from its field default.
			// Reading a file back therefore rebuilds the same values from the defaults.
			if (MyReadOnly) b.Append(" readonly=\"True\"");
			if (MyMaxLength != 0) b.Append(" maxlength=\"" + MyMaxLength + "\"");
			// Scripts are stored as their string form, which the XML constructor passes back to
			// new Script.
			if (!string.IsNullOrEmpty((string)MyOnFocus)) b.Append(" onfocus=\"" + Tools.AttEncode((string)MyOnFocus) + "\"");
			if (!string.IsNullOrEmpty((string)MyOnBlur)) b.Append(" onblur=\"" + Tools.AttEncode((string)MyOnBlur) + "\"");
			if (!string.IsNullOrEmpty((string)MyOnChange)) b.Append(" onchange=\"" + Tools.AttEncode((string)MyOnChange) + "\"");
			if (!string.IsNullOrEmpty((string)MyOnKeyPress)) b.Append(" onkeypress=\"" + Tools.AttEncode((string)MyOnKeyPress) + "\"");
			if (MyFontColor != HCColors.Black) b.Append(" fontcolor=\"" + Tools.FromColor(MyFontColor) + "\"");
			if (MyBackColor != HCColors.White) b.Append(" backcolor=\"" + Tools.FromColor(MyBackColor) + "\"");
			if (MyBorderColor != HCColors.DarkGray) b.Append(" bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\"");
			if (MyFontOverColor != HCColors.Black) b.Append(" fontovercolor=\"" + Tools.FromColor(MyFontOverColor) + "\"");
			if (MyBackOverColor != HCColors.White) b.Append(" backovercolor=\"" + Tools.FromColor(MyBackOverColor) + "\"");
			if (MyBorderOverColor != HCColors.Black) b.Append(" borderovercolor=\"" + Tools.FromColor(MyBorderOverColor) + "\"");
			if (MyFontFocusColor != HCColors.Black) b.Append(" fontfocuscolor=\"" + Tools.FromColor(MyFontFocusColor) + "\"");
			if (MyBackFocusColor != HCColors.White) b.Append(" backfocuscolor=\"" + Tools.FromColor(MyBackFocusColor) + "\"");
			if (MyBorderFocusColor != IconColors.Blue) b.Append(" borderfocuscolor=\"" + Tools.FromColor(MyBorderFocusColor) + "\"");
			if (MyBorderType != BorderTypes.Solid) b.Append(" bordertype=\"" + MyBorderType + "\"");
			if (MyBorderWidth != 1) b.Append(" borderwidth=\"" + MyBorderWidth + "\"");
			if (MyTextScale != TextScaleTypes.TextScaleNone) b.Append(" textscale=\"" + MyTextScale + "\"");
			if (!MyUseNativeStyle) b.Append(" usenativestyle=\"False\"");
			if (MyUseMouseOver) b.Append(" usemouseover=\"True\"");
			if (MyUseFocus) b.Append(" usefocus=\"True\"");
			if (!string.IsNullOrEmpty(MyCSSClass)) b.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
			// Font attributes go inside the opening tag, before it closes, where the XML
			// constructor's WebFont reads them.
			b.Append(MyFont.ToXml());
			// The raw content is saved, not GetContent, so line breaks survive even for a
			// single-line input.
			b.Append(" >" + Tools.XmlEncode(MyContent) + "</" + Element + ">\r\n");
			return b.ToString();
		}
	}
}
