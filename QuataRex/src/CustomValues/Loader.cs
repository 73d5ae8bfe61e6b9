/*
 * Holds the settings of a loading screen and moves them between the editor, copies and the movie
 * XML. Every field starts at its initialiser. The XmlNode constructor overwrites only the
 * attributes that are present, and ToXml writes only values that differ from those same
 * initialisers, so a default is never saved and still reads back as itself. Each editable property
 * passes its own name to GlobalChange.ChangeValue, and only when its value actually changes. The
 * two fonts are WebFont objects that read and write their own prefixed attributes on the same
 * element, and they are duplicated on copy so that no two loaders share a font.
 */
using System;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// The loading screen an exported movie shows while its files load: a bar, a percentage, a
	/// text and an image. It is saved as attributes of the movie element, each named "loader...".
	/// </summary>
	[Editable]
	public class Loader
	{
		/// <summary>
		/// These initial values are the defaults that ToXml compares against. If one changes here,
		/// the matching test in ToXml must change too, or files saved under the old default will
		/// read back differently.
		/// </summary>
		private LoaderTypes MyLoaderType = LoaderTypes.Default;
		private bool MyShowLoaderBar = true;
		private bool MyShowLoaderImage;
		private bool MyShowLoaderPercentage = true;
		private bool MyShowLoaderText;
		private bool MyShowBackgroundImage;
		private PixelSize MyLoaderBarSize = new PixelSize(200, 10);
		private HCColor MyLoaderBarColor = HCColors.DarkGray;
		private HCColor MyLoaderBarBackColor = HCColors.White;
		private HCColor MyLoaderBarBorderColor = HCColors.Black;
		private int MyLoaderBarBorderWidth = 1;
		private string MyLoaderImage;
		private Percent MyLoaderImageSize = new Percent(100);
		private int MyLoaderImageBorderWidth = 5;
		private string MyLoaderText = "";
		private HCColor MyLoaderTextColor = HCColors.Black;
		/// <summary>
		/// The prefix keeps this font's attributes apart from the loader's own. With "loadertext"
		/// the family is saved as loadertextfontname, which does not clash with the loadertext
		/// attribute that holds the text.
		/// </summary>
		private WebFont MyLoaderTextFont = new WebFont("loadertext", FontBase.Normal);
		private HCColor MyLoaderPercentageColor = HCColors.Black;
		private WebFont MyLoaderPercentageFont = new WebFont("loaderpercentage", FontBase.Normal);
		private int MyAudioTimeout = 10;
		private Percent MyCenterX = new Percent(50);
		private Percent MyCenterY = new Percent(50);

		public Loader()
		{
		}

		/// <summary>
		/// Reads the loader attributes of a movie element; missing ones keep the defaults.
		/// </summary>
		public Loader(XmlNode N)
		{
			// Each attribute is optional and read on its own. An absent one leaves the field
			// initialiser in place, which is exactly the case ToXml produces by leaving defaults
			// out.
			if (N["loadertype"] != null)
			{
				// Enum.Parse is case-sensitive here and throws on a name that LoaderTypes lacks.
				// The empty catch then keeps Default instead of failing the whole load.
				try { MyLoaderType = (LoaderTypes)Enum.Parse(typeof(LoaderTypes), N["loadertype"].Value); } catch { }
			}
			// ToXml saves booleans as "True" or "False". ToBool accepts any casing of "true" and
			// treats every other text as false.
			if (N["loadershowbar"] != null) MyShowLoaderBar = ToBool(N["loadershowbar"].Value);
			if (N["loadershowimage"] != null) MyShowLoaderImage = ToBool(N["loadershowimage"].Value);
			if (N["loadershowpercentage"] != null) MyShowLoaderPercentage = ToBool(N["loadershowpercentage"].Value);
			if (N["loadershowtext"] != null) MyShowLoaderText = ToBool(N["loadershowtext"].Value);
			if (N["loadershowbackgroundimage"] != null) MyShowBackgroundImage = ToBool(N["loadershowbackgroundimage"].Value);
			// The bar size is text in the "X,Y" form that PixelSize.ToString writes, so "300,12"
			// gives a bar 300 wide and 12 high.
			if (N["loaderbarsize"] != null) MyLoaderBarSize = new PixelSize(N["loaderbarsize"].Value);
			// The second argument of Tools.ToColor is the same colour as the field's initial
			// value.
			if (N["loaderbarcolor"] != null) MyLoaderBarColor = Tools.ToColor(N["loaderbarcolor"].Value, HCColors.DarkGray);
			if (N["loaderbarbackcolor"] != null) MyLoaderBarBackColor = Tools.ToColor(N["loaderbarbackcolor"].Value, HCColors.White);
			if (N["loaderbarbordercolor"] != null) MyLoaderBarBorderColor = Tools.ToColor(N["loaderbarbordercolor"].Value, HCColors.Black);
			if (N["loaderbarborderwidth"] != null) MyLoaderBarBorderWidth = Tools.ToInt(N["loaderbarborderwidth"].Value);
			if (N["loaderimage"] != null) MyLoaderImage = N["loaderimage"].Value;
			if (N["loaderimagesize"] != null) MyLoaderImageSize = new Percent(Tools.ToInt(N["loaderimagesize"].Value));
			if (N["loaderimageborderwidth"] != null) MyLoaderImageBorderWidth = Tools.ToInt(N["loaderimageborderwidth"].Value);
			if (N["loadertext"] != null) MyLoaderText = N["loadertext"].Value;
			if (N["loadertextcolor"] != null) MyLoaderTextColor = Tools.ToColor(N["loadertextcolor"].Value, HCColors.Black);
			if (N["loaderpercentagecolor"] != null) MyLoaderPercentageColor = Tools.ToColor(N["loaderpercentagecolor"].Value, HCColors.Black);
			if (N["loaderaudiotimeout"] != null) MyAudioTimeout = Tools.ToInt(N["loaderaudiotimeout"].Value);
			if (N["loadercenterx"] != null) MyCenterX = new Percent(Tools.ToInt(N["loadercenterx"].Value));
			if (N["loadercentery"] != null) MyCenterY = new Percent(Tools.ToInt(N["loadercentery"].Value));
			// The fonts are built whether or not any of their attributes exist. WebFont reads its
			// own prefixed attributes and keeps the FontBase.Normal defaults for any that are
			// missing.
			MyLoaderTextFont = new WebFont("loadertext", N, FontBase.Normal);
			MyLoaderPercentageFont = new WebFont("loaderpercentage", N, FontBase.Normal);
		}

		/// <summary>
		/// Copies through the public getters, so no change notification is raised while the copy is
		/// built.
		/// </summary>
		public Loader(Loader NewLoader)
		{
			MyLoaderType = NewLoader.LoaderType;
			MyShowLoaderBar = NewLoader.ShowLoaderBar;
			MyShowLoaderImage = NewLoader.ShowLoaderImage;
			MyShowLoaderPercentage = NewLoader.ShowLoaderPercentage;
			MyShowLoaderText = NewLoader.ShowLoaderText;
			MyShowBackgroundImage = NewLoader.ShowBackgroundImage;
			MyLoaderBarSize = NewLoader.LoaderBarSize;
			MyLoaderBarColor = NewLoader.LoaderBarColor;
			MyLoaderBarBackColor = NewLoader.LoaderBarBackColor;
			MyLoaderBarBorderColor = NewLoader.LoaderBarBorderColor;
			MyLoaderBarBorderWidth = NewLoader.LoaderBarBorderWidth;
			MyLoaderImage = NewLoader.LoaderImage;
			MyLoaderImageSize = NewLoader.LoaderImageSize;
			MyLoaderImageBorderWidth = NewLoader.LoaderImageBorderWidth;
			MyLoaderText = NewLoader.LoaderText;
			MyLoaderTextColor = NewLoader.LoaderTextColor;
			// WebFont is a class with setters, so it is duplicated here. Assigning the reference
			// would let an edit to the copy's font change this loader's font too.
			MyLoaderTextFont = NewLoader.LoaderTextFont.Duplicate();
			MyLoaderPercentageColor = NewLoader.LoaderPercentageColor;
			MyLoaderPercentageFont = NewLoader.LoaderPercentageFont.Duplicate();
			MyAudioTimeout = NewLoader.AudioTimeout;
			MyCenterX = NewLoader.CenterX;
			MyCenterY = NewLoader.CenterY;
		}

		/// <summary>
		/// Compares the lowered text with "true": "True" and "TRUE" give true, while "1", "yes" and
		/// anything else give false.
		/// </summary>
		private static bool ToBool(string Value)
		{
			return Tools.StringToLower(Value) == "true";
		}

		/// <summary>
		/// The unlicensed edition shows its own mark on every loader.
		/// </summary>
		public static bool ShowCyratro
		{
			get { return !Keyboard.F5; }
		}

		/// <summary>
		/// The fonts become new objects. The other members are assigned as they are.
		/// </summary>
		public Loader Duplicate()
		{
			return new Loader(this);
		}

		#region Properties

		/// <summary>
		/// Every property below follows one pattern. The setter does nothing when the new value
		/// equals the old one; otherwise it stores the value and passes its own name to
		/// GlobalChange.ChangeValue. Setting the current value again therefore raises no change.
		/// </summary>
		[Editable(Help = "~LoaderTypeHelp")]
		public LoaderTypes LoaderType
		{
			get { return MyLoaderType; }
			set { if (MyLoaderType != value) { MyLoaderType = value; GlobalChange.ChangeValue(this, "LoaderType"); } }
		}

		[Editable(Help = "~ShowLoaderBarHelp")]
		public bool ShowLoaderBar
		{
			get { return MyShowLoaderBar; }
			set { if (MyShowLoaderBar != value) { MyShowLoaderBar = value; GlobalChange.ChangeValue(this, "ShowLoaderBar"); } }
		}

		[Editable(Help = "~ShowLoaderImageHelp")]
		public bool ShowLoaderImage
		{
			get { return MyShowLoaderImage; }
			set { if (MyShowLoaderImage != value) { MyShowLoaderImage = value; GlobalChange.ChangeValue(this, "ShowLoaderImage"); } }
		}

		[Editable(Help = "~ShowLoaderPercentageHelp")]
		public bool ShowLoaderPercentage
		{
			get { return MyShowLoaderPercentage; }
			set { if (MyShowLoaderPercentage != value) { MyShowLoaderPercentage = value; GlobalChange.ChangeValue(this, "ShowLoaderPercentage"); } }
		}

		[Editable(Help = "~ShowLoaderTextHelp")]
		public bool ShowLoaderText
		{
			get { return MyShowLoaderText; }
			set { if (MyShowLoaderText != value) { MyShowLoaderText = value; GlobalChange.ChangeValue(this, "ShowLoaderText"); } }
		}

		[Editable(Help = "~ShowBackgroundImageHelp")]
		public bool ShowBackgroundImage
		{
			get { return MyShowBackgroundImage; }
			set { if (MyShowBackgroundImage != value) { MyShowBackgroundImage = value; GlobalChange.ChangeValue(this, "ShowBackgroundImage"); } }
		}

		/// <summary>
		/// Min and Max exist only on the attribute. The setter stores any PixelSize it is given
		/// without clamping.
		/// </summary>
		[Editable(Min = 0, Max = 2000, Requires = new string[] { "ShowLoaderBar" }, Help = "~LoaderBarSizeHelp")]
		public PixelSize LoaderBarSize
		{
			get { return MyLoaderBarSize; }
			set { if (MyLoaderBarSize != value) { MyLoaderBarSize = value; GlobalChange.ChangeValue(this, "LoaderBarSize"); } }
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "ShowLoaderBar" }, Help = "~LoaderBarColorHelp")]
		public HCColor LoaderBarColor
		{
			get { return MyLoaderBarColor; }
			set { if (MyLoaderBarColor != value) { MyLoaderBarColor = value; GlobalChange.ChangeValue(this, "LoaderBarColor"); } }
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "ShowLoaderBar" }, Help = "~LoaderBarBackColorHelp")]
		public HCColor LoaderBarBackColor
		{
			get { return MyLoaderBarBackColor; }
			set { if (MyLoaderBarBackColor != value) { MyLoaderBarBackColor = value; GlobalChange.ChangeValue(this, "LoaderBarBackColor"); } }
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "ShowLoaderBar" }, Help = "~LoaderBarBorderColorHelp")]
		public HCColor LoaderBarBorderColor
		{
			get { return MyLoaderBarBorderColor; }
			set { if (MyLoaderBarBorderColor != value) { MyLoaderBarBorderColor = value; GlobalChange.ChangeValue(this, "LoaderBarBorderColor"); } }
		}

		[Editable(Min = 0, Max = 100, Requires = new string[] { "ShowLoaderBar" }, Help = "~LoaderBarBorderWidthHelp")]
		public int LoaderBarBorderWidth
		{
			get { return MyLoaderBarBorderWidth; }
			set { if (MyLoaderBarBorderWidth != value) { MyLoaderBarBorderWidth = value; GlobalChange.ChangeValue(this, "LoaderBarBorderWidth"); } }
		}

		/// <summary>
		/// Name of a library image.
		/// </summary>
		[Editable(Choice = new string[] { "#LibraryImage" }, Requires = new string[] { "ShowLoaderImage" }, Help = "~LoaderImageHelp")]
		public string LoaderImage
		{
			get { return MyLoaderImage; }
			set { if (MyLoaderImage != value) { MyLoaderImage = value; GlobalChange.ChangeValue(this, "LoaderImage"); } }
		}

		/// <summary>
		/// The image width as a percentage of the bar width.
		/// </summary>
		[Editable(Min = 1, Max = 100, Requires = new string[] { "ShowLoaderImage" }, Help = "~LoaderImageSizeHelp")]
		public Percent LoaderImageSize
		{
			get { return MyLoaderImageSize; }
			set { if (MyLoaderImageSize != value) { MyLoaderImageSize = value; GlobalChange.ChangeValue(this, "LoaderImageSize"); } }
		}

		[Editable(Min = 0, Max = 100, Requires = new string[] { "ShowLoaderImage" }, Help = "~LoaderImageBorderWidthHelp")]
		public int LoaderImageBorderWidth
		{
			get { return MyLoaderImageBorderWidth; }
			set { if (MyLoaderImageBorderWidth != value) { MyLoaderImageBorderWidth = value; GlobalChange.ChangeValue(this, "LoaderImageBorderWidth"); } }
		}

		[Editable(Requires = new string[] { "ShowLoaderText" }, Help = "~LoaderTextHelp")]
		public string LoaderText
		{
			get { return MyLoaderText; }
			set { if (MyLoaderText != value) { MyLoaderText = value; GlobalChange.ChangeValue(this, "LoaderText"); } }
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "ShowLoaderText" }, Help = "~LoaderTextColorHelp")]
		public HCColor LoaderTextColor
		{
			get { return MyLoaderTextColor; }
			set { if (MyLoaderTextColor != value) { MyLoaderTextColor = value; GlobalChange.ChangeValue(this, "LoaderTextColor"); } }
		}

		[Editable(Requires = new string[] { "ShowLoaderText" }, Help = "~WebFontHelp")]
		public WebFont LoaderTextFont
		{
			get { return MyLoaderTextFont; }
			// Fonts are compared with Matches (family, size, style and alignment), not by
			// reference. A new WebFont with the same settings is therefore not stored and raises
			// no change.
			set { if (!MyLoaderTextFont.Matches(value)) { MyLoaderTextFont = value; GlobalChange.ChangeValue(this, "LoaderTextFont"); } }
		}

		[Editable(AllowAlpha = true, Requires = new string[] { "ShowLoaderPercentage" }, Help = "~LoaderPercentageColorHelp")]
		public HCColor LoaderPercentageColor
		{
			get { return MyLoaderPercentageColor; }
			set { if (MyLoaderPercentageColor != value) { MyLoaderPercentageColor = value; GlobalChange.ChangeValue(this, "LoaderPercentageColor"); } }
		}

		[Editable(Requires = new string[] { "ShowLoaderPercentage" }, Help = "~WebFontHelp")]
		public WebFont LoaderPercentageFont
		{
			get { return MyLoaderPercentageFont; }
			set { if (!MyLoaderPercentageFont.Matches(value)) { MyLoaderPercentageFont = value; GlobalChange.ChangeValue(this, "LoaderPercentageFont"); } }
		}

		/// <summary>
		/// Seconds the exported page waits for a sound to load before going on without it.
		/// </summary>
		[Editable(Min = 1, Max = 300, Help = "~AudioTimeoutHelp")]
		public int AudioTimeout
		{
			get { return MyAudioTimeout; }
			set { if (MyAudioTimeout != value) { MyAudioTimeout = value; GlobalChange.ChangeValue(this, "AudioTimeout"); } }
		}

		/// <summary>
		/// Position of the loader across the page: 0 left, 50 centre, 100 right.
		/// </summary>
		[Editable(Min = 0, Max = 100, Help = "~LoaderCenterXHelp")]
		public Percent CenterX
		{
			get { return MyCenterX; }
			set { if (MyCenterX != value) { MyCenterX = value; GlobalChange.ChangeValue(this, "CenterX"); } }
		}

		/// <summary>
		/// Position of the loader down the page: 0 top, 50 centre, 100 bottom.
		/// </summary>
		[Editable(Min = 0, Max = 100, Help = "~LoaderCenterYHelp")]
		public Percent CenterY
		{
			get { return MyCenterY; }
			set { if (MyCenterY != value) { MyCenterY = value; GlobalChange.ChangeValue(this, "CenterY"); } }
		}

		#endregion

		/// <summary>
		/// Attributes for the movie element, each starting with a space; defaults are left out.
		/// </summary>
		public string ToXml()
		{
			HCStringBuilder S = new HCStringBuilder();
			// LoaderTypes values are written by enum name, the form Enum.Parse reads back in the
			// constructor.
			if (MyLoaderType != LoaderTypes.Default) S.Append(" loadertype=\"" + MyLoaderType + "\"");
			// The bar and the percentage default to shown, so only False is written for them.
			// Image, text and background image default to hidden, so only True is written for
			// those.
			if (!MyShowLoaderBar) S.Append(" loadershowbar=\"False\"");
			if (MyShowLoaderImage) S.Append(" loadershowimage=\"True\"");
			if (!MyShowLoaderPercentage) S.Append(" loadershowpercentage=\"False\"");
			if (MyShowLoaderText) S.Append(" loadershowtext=\"True\"");
			if (MyShowBackgroundImage) S.Append(" loadershowbackgroundimage=\"True\"");
			// Compares with a fresh 200 by 10 size, the same as the field initialiser. The value
			// is written through PixelSize.ToString as "X,Y".
			if (MyLoaderBarSize != new PixelSize(200, 10)) S.Append(" loaderbarsize=\"" + MyLoaderBarSize + "\"");
			if (MyLoaderBarColor != HCColors.DarkGray) S.Append(" loaderbarcolor=\"" + Tools.FromColor(MyLoaderBarColor) + "\"");
			if (MyLoaderBarBackColor != HCColors.White) S.Append(" loaderbarbackcolor=\"" + Tools.FromColor(MyLoaderBarBackColor) + "\"");
			if (MyLoaderBarBorderColor != HCColors.Black) S.Append(" loaderbarbordercolor=\"" + Tools.FromColor(MyLoaderBarBorderColor) + "\"");
			if (MyLoaderBarBorderWidth != 1) S.Append(" loaderbarborderwidth=\"" + MyLoaderBarBorderWidth + "\"");
			// A null or empty image, and likewise a null or empty text, is left out, so it reads
			// back as the initial value: a null image or an empty text.
			if (!string.IsNullOrEmpty(MyLoaderImage)) S.Append(" loaderimage=\"" + Tools.AttEncode(MyLoaderImage) + "\"");
			// Percent converts implicitly to int, so it can be compared with the literal default
			// and is written as its plain number.
			if (MyLoaderImageSize != 100) S.Append(" loaderimagesize=\"" + MyLoaderImageSize + "\"");
			if (MyLoaderImageBorderWidth != 5) S.Append(" loaderimageborderwidth=\"" + MyLoaderImageBorderWidth + "\"");
			if (!string.IsNullOrEmpty(MyLoaderText)) S.Append(" loadertext=\"" + Tools.AttEncode(MyLoaderText) + "\"");
			if (MyLoaderTextColor != HCColors.Black) S.Append(" loadertextcolor=\"" + Tools.FromColor(MyLoaderTextColor) + "\"");
			if (MyLoaderPercentageColor != HCColors.Black) S.Append(" loaderpercentagecolor=\"" + Tools.FromColor(MyLoaderPercentageColor) + "\"");
			if (MyAudioTimeout != 10) S.Append(" loaderaudiotimeout=\"" + MyAudioTimeout + "\"");
			if (MyCenterX != 50) S.Append(" loadercenterx=\"" + MyCenterX + "\"");
			if (MyCenterY != 50) S.Append(" loadercentery=\"" + MyCenterY + "\"");
			// Each font appends its own attributes after the loader's, each starting with a space
			// and carrying its prefix, and each leaves out values equal to its own defaults.
			S.Append(MyLoaderTextFont.ToXml());
			S.Append(MyLoaderPercentageFont.ToXml());
			return S.ToString();
		}
	}
}
