/*
 * Holds one text library item: its string plus styling (font, colour, wrapping, scaling, image
 * conversion with an effect and shadow offsets, embedding and a CSS class) that the editor edits
 * through the Editable-marked properties. It can be built from a string, from an XML node using
 * the attribute names that ToXml writes, or copied from another Text. Each property setter reports
 * its edit to GlobalChange under the property's name. Render and RenderPreview draw the item
 * either as a PNG text image or as live font text, depending on ConvertToImage.
 */
namespace QuataRex.Animation
{
	using QuataRex.CustomValues;
	using QuataRex.Controls;
	using QuataRex.Utilities;
	using SolbeRia;
	using SolbeRia.Art;
	using SolbeRia.Languages;
	using SolbeRia.Xml;
	using System;

	[Editable(ReadOnly = true)]
	public class Text : ILibraryItem, IEditableObject, IPropertyPreview {
		private string MyText;
		private bool MyConvertToImage;
		private bool MyEmbed;
		private bool MyAllowWrap = true;
		private string MyFolder;
		/// <summary>
		/// Defaults here match what ToXml leaves out (black colour, wrapping on, shadow offsets of
		/// 4), so an item saved with these values reloads with the same values.
		/// </summary>
		private HCColor MyColor = HCColors.Black;
		private WebFont MyFont = new WebFont("", FontBase.Normal);
		private TextEffects MyTextEffect;
		private TextScaleTypes MyTextScale;
		private Easing MyShadowWidth = new Easing(4);
		private Easing MyShadowHeight = new Easing(4);
		private string MyCSSClass;

		public Text(string NewText) {
			MyText = NewText;
		}

		/// <summary>
		/// Each attribute is optional, and a missing one keeps its field default. An effect or
		/// scale name that Enum.Parse rejects is swallowed and leaves the default. The boolean
		/// attributes go through Convert.ToBoolean, which throws for anything other than "True" or
		/// "False" in any letter case.
		/// </summary>
		public Text(XmlNode N) {
			MyText = N.InnerText;
			if (N["folder"] != null)
				MyFolder = N["folder"].Value;
			if (N["color"] != null)
				MyColor = Tools.ToColor(N["color"].Value, HCColors.Black);
			// The font is always rebuilt from the node, whatever attributes are present.
			MyFont = new WebFont("", N, FontBase.Normal);
			if (N["converttoimage"] != null)
				MyConvertToImage = System.Convert.ToBoolean(N["converttoimage"].Value);
			if (N["allowwrap"] != null)
				MyAllowWrap = System.Convert.ToBoolean(N["allowwrap"].Value);
			if (N["texteffect"] != null) {
				try {
					MyTextEffect = (TextEffects)System.Enum.Parse(typeof(TextEffects), N["texteffect"].Value);
				} catch {
				}
			}
			if (N["textscale"] != null) {
				try {
					MyTextScale = (TextScaleTypes)System.Enum.Parse(typeof(TextScaleTypes), N["textscale"].Value);
				} catch {
				}
			}
			if (N["shadowwidth"] != null)
				MyShadowWidth = new Easing(Tools.ToInt(N["shadowwidth"].Value));
			if (N["shadowheight"] != null)
				MyShadowHeight = new Easing(Tools.ToInt(N["shadowheight"].Value));
			if (N["embed"] != null)
				MyEmbed = System.Convert.ToBoolean(N["embed"].Value);
			if (N["cssclass"] != null)
				MyCSSClass = (string)new CSS(N["cssclass"].Value);
		}

		/// <summary>
		/// The font is duplicated so that later font edits on the copy do not alter the source
		/// item. The other values are assigned directly from the source's properties.
		/// </summary>
		public Text(Text NewText) {
			MyText = NewText.Content;
			MyEmbed = NewText.Embed;
			MyColor = NewText.Color;
			MyFont = NewText.Font.Duplicate();
			MyConvertToImage = NewText.ConvertToImage;
			MyAllowWrap = NewText.AllowWrap;
			MyTextEffect = NewText.TextEffect;
			MyTextScale = NewText.TextScale;
			MyShadowWidth = NewText.ShadowWidth;
			MyShadowHeight = NewText.ShadowHeight;
			MyFolder = NewText.Folder;
			MyCSSClass = NewText.CSSClass;
		}

		public bool HasScriptId {
			get { return false; }
		}

		/// <summary>
		/// Only live (non-image) text reports vertical text, so this flips whenever ConvertToImage
		/// changes.
		/// </summary>
		public bool HasVerticalText {
			get { return !ConvertToImage; }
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
			get { return true; }
		}

		public bool AllowReload {
			get { return false; }
		}

		public bool AllowRename {
			get { return true; }
		}

		public bool AllowSave {
			get { return true; }
		}

		public bool AllowInMovie {
			get { return true; }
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
			get { return true; }
		}

		public bool AllowSkew {
			get { return true; }
		}

		public bool AllowEdit {
			get { return false; }
		}

		public string Folder {
			get { return MyFolder; }
			set { MyFolder = value; }
		}

		public HCSize DefaultSize {
			get { return new HCSize(200, 50); }
		}

		public LibraryItemTypes Type {
			get { return LibraryItemTypes.Text; }
		}

		public ILibraryItem Duplicate() {
			return new Text(this);
		}

		[Editable(MultiLine = true)]
		public string Content {
			get { return MyText; }
			// Unlike most setters here, this one notifies even when the new text equals the old.
			// Value writes the same field but notifies under "Value".
			set {
				MyText = value;
				GlobalChange.ChangeValue(this, "Content");
			}
		}

		/// <summary>
		/// Requires hides this option while the text is shown as an image. TextScale below does the
		/// same, and TextEffect does the reverse.
		/// </summary>
		[Editable(Requires = new string[] { "!ConvertToImage" }, Help = "~AllowWrapHelp")]
		public bool AllowWrap {
			get { return MyAllowWrap; }
			set {
				if (MyAllowWrap != value) {
					MyAllowWrap = value;
					GlobalChange.ChangeValue(this, "AllowWrap");
				}
			}
		}

		[Editable(Help = "~ConvertToImageHelp")]
		public bool ConvertToImage {
			get { return MyConvertToImage; }
			set {
				if (MyConvertToImage != value) {
					MyConvertToImage = value;
					GlobalChange.ChangeValue(this, "ConvertToImage");
				}
			}
		}

		[Editable(Help = "~ColorHelp")]
		public HCColor Color {
			get { return MyColor; }
			set {
				if (MyColor != value) {
					MyColor = value;
					GlobalChange.ChangeValue(this, "Color");
				}
			}
		}

		[Editable(Help = "~WebFontHelp")]
		public WebFont Font {
			get { return MyFont; }
			set {
				// A font is compared by Matches, not by reference, so assigning an equivalent font
				// raises no change.
				if (!MyFont.Matches(value)) {
					MyFont = value;
					GlobalChange.ChangeValue(this, "Font");
				}
			}
		}

		[Editable(Requires = new string[] { "!ConvertToImage" }, Help = "~TextScaleHelp")]
		public TextScaleTypes TextScale {
			get { return MyTextScale; }
			set {
				if (MyTextScale != value) {
					MyTextScale = value;
					GlobalChange.ChangeValue(this, "TextScale");
				}
			}
		}

		[Editable(Requires = new string[] { "ConvertToImage" }, Help = "~TextEffectHelp")]
		public TextEffects TextEffect {
			get { return MyTextEffect; }
			set {
				if (MyTextEffect != value) {
					MyTextEffect = value;
					GlobalChange.ChangeValue(this, "TextEffect");
				}
			}
		}

		public bool HasShadow {
			// This gates both shadow offsets in the editor. They appear only for image text whose
			// effect is something other than None.
			get { return ConvertToImage && MyTextEffect != TextEffects.None; }
		}

		[Editable(Min = -25, Max = 25, Requires = new string[] { "HasShadow" }, Help = "~ShadowWidthHelp")]
		public Easing ShadowWidth {
			get { return MyShadowWidth; }
			set {
				if (MyShadowWidth != value) {
					MyShadowWidth = value;
					GlobalChange.ChangeValue(this, "ShadowWidth");
				}
			}
		}

		[Editable(Min = -25, Max = 25, Requires = new string[] { "HasShadow" }, Help = "~ShadowHeightHelp")]
		public Easing ShadowHeight {
			get { return MyShadowHeight; }
			set {
				if (MyShadowHeight != value) {
					MyShadowHeight = value;
					GlobalChange.ChangeValue(this, "ShadowHeight");
				}
			}
		}

		/// <summary>
		/// The value read from Keyboard.F5 decides whether the editor offers Embed and CSSClass,
		/// through their "IsPro" requirement.
		/// </summary>
		public bool IsPro {
			get { return (Keyboard.F5); }
		}

		[Editable(Requires = new string[] { "ConvertToImage", "IsPro" }, Help = "~EmbedHelp")]
		public bool Embed {
			get { return MyEmbed; }
			set {
				if (MyEmbed != value) {
					MyEmbed = value;
					GlobalChange.ChangeValue(this, "Embed");
				}
			}
		}

		[Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" }, ScriptDependant = true)]
		public string CSSClass {
			get { return MyCSSClass; }
			// This setter always notifies, even when the class is unchanged.
			set {
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}

		public object Value {
			get { return MyText; }
			set {
				MyText = (string)value;
				GlobalChange.ChangeValue(this, "Value");
			}
		}

		public void Dispose() { }

		/// <summary>
		/// Only the font and colour are compared. Wrapping, scaling, effect and shadows play no
		/// part in a style match.
		/// </summary>
		public bool MatchesStyle(Text NewText) {
			return (NewText.Font.Matches(Font) && (NewText.Color == Color));
		}

		public IDrawable GetEditorImage() {
			return new Drawable(Icons.Text);
		}

		public LangText GetEditorName() {
			return new LangText("~" + GetType().Name);
		}

		/// <summary>
		/// Attributes at their default values are left out, so the constructor's defaults fill them
		/// back in on load. The folder, CSS class and name are attribute-encoded, and the text
		/// itself is XML-encoded as the element body.
		/// </summary>
		public string ToXml(string Name) {
			HCStringBuilder H = new HCStringBuilder();
			H.Append("\t\t<Text name=\"" + Tools.AttEncode(Name) + "\"");
			if (!String.IsNullOrEmpty(MyFolder))
				H.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
			if (MyColor != HCColors.Black)
				H.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");
			H.Append(MyFont.ToXml());
			if (!MyAllowWrap)
				H.Append(" allowwrap=\"" + AllowWrap.ToString() + "\"");
			if (MyConvertToImage)
				H.Append(" converttoimage=\"" + ConvertToImage.ToString() + "\"");
			if (MyTextEffect != TextEffects.None)
				H.Append(" texteffect=\"" + MyTextEffect.ToString() + "\"");
			if (MyTextScale != TextScaleTypes.Letters)
				H.Append(" textscale=\"" + MyTextScale.ToString() + "\"");
			if (ShadowWidth.Value != 4)
				H.Append(" shadowwidth=\"" + ShadowWidth + "\"");
			if (ShadowHeight.Value != 4)
				H.Append(" shadowheight=\"" + ShadowHeight + "\"");
			if (MyEmbed)
				H.Append(" embed=\"" + MyEmbed.ToString() + "\"");
			if (!String.IsNullOrEmpty(CSSClass))
				H.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
			H.Append(" >" + Tools.XmlEncode(MyText) + "</Text>\r\n");
			return H.ToString();
		}

		/// <summary>
		/// Empty or null text yields null rather than an empty string.
		/// </summary>
		public string SortName {
			get {
				if (String.IsNullOrEmpty(MyText))
					return null;
				else
					return MyText;
			}
		}

		public double GetEditorImageRatio() {
			return 2.6;
		}

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {
			// The preview area is a square-ratio strip three box-heights wide, inset by one pixel.
			// For a box 20 high that gives a 58×18 area at (Left+1, Top+1).
			HCRectangle InnerBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height * 3 - 2, Box.Height - 2);
			string Data = "";
			if (!String.IsNullOrEmpty(MyText)) {
				// Longer text is cut to its first seven characters plus "..". For example, "Hello
				// world" becomes "Hello w..".
				if (MyText.Length > 6) {
					Data = MyText.Substring(0, 7) + "..";
				} else {
					Data = MyText;
				}
			}
			// This is the plain average of the three channels. For example, R=255, G=255, B=200
			// gives 236, which is above 191.
			int Sum = (int)((Color.R + Color.G + Color.B) / 3);
			// Very light text on the light interface, or very dark text on the dark one, gets the
			// ControlDark backing, which the dark interface mirrors to a light shade, so it stays visible.
			if ((Sum > 191) && (ArtColors.Interface == Interfaces.Light))
				Canvas.FillRectangle(ArtColors.ControlDarkBrush, InnerBox);
			else
				if ((Sum < 64) && (ArtColors.Interface == Interfaces.Dark))
				Canvas.FillRectangle(ArtColors.ControlDarkBrush, InnerBox);
			// The clip is set inside SaveState and undone by RestoreState, so it does not restrict
			// any drawing done after the preview.
			Canvas.SaveState();
			Canvas.ClipRectangle(Box, GraphicsClipTypes.RemoveNonStandardValues);
			if (ConvertToImage) {
				PNGRender.TextImage(Canvas, this, InnerBox, 0.5, 0.5);
			} else {
				HCBrush RenderBrush = new HCBrush(Color);
				// VerticalAlign is captured before rendering and written back afterwards, so the
				// font's stored alignment is the same after the preview as before it.
				VAligns VA = MyFont.VerticalAlign;
				MyFont.Render(Canvas, Data, RenderBrush, InnerBox, 1, true, false, false, ArtColors.CurrentGUI.GetAdjustBrush(0));
				MyFont.VerticalAlign = VA;
				RenderBrush.Dispose();
			}
			Canvas.RestoreState();
			// The name and script id go to the right of the preview strip, starting four pixels
			// past its three-height width and using the remaining box width.
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + (Box.Height * 3 + 4), Box.Top, Box.Width - 4 - Box.Height * 3, Box.Height));
		}

		/// <summary>
		/// Unlike the preview, this draws the full Content with wrapping taken from AllowWrap. The
		/// brush is created even on the image path and is disposed only after the canvas state is
		/// restored.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State) {
			HCBrush RenderBrush = new HCBrush(Color);
			Canvas.SaveState();
			Canvas.ClipRectangle(Box, GraphicsClipTypes.RemoveNonStandardValues);
			if (ConvertToImage) {
				PNGRender.TextImage(Canvas, this, Box, 0.5, 0.5);
			} else {
				MyFont.Render(Canvas, Content, RenderBrush, Box, 1, false, false, true, AllowWrap, ArtColors.CurrentGUI.GetAdjustBrush(0));
			}
			Canvas.RestoreState();
			RenderBrush.Dispose();
		}
	}
}
