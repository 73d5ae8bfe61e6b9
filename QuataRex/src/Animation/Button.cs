/*
 * Defines a push or toggle button item for an animation library. It holds the button's look (fill,
 * shape, colors for the normal, over and pressed states, border, font, icon, shadow) and its
 * click, release, over and out scripts. A button is built from text, read from an XML node, or
 * copied from another button. ToXml writes it back as a Button or ToggleButton element and adds an
 * attribute only when a value differs from its default, so field initializers, reader fallbacks
 * and writer checks must stay in step. Setters report edits through GlobalChange, several getters
 * hide stored values for HTML or Image fills, and Render and RenderPreview pass drawing to
 * PNGRender with a scale based on a 100-unit square.
 */
using System;
using QuataRex.Controls;
using QuataRex.CustomValues;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
    /// <summary>Represents a push button with an interactive script</summary>
    [Editable(ReadOnly = true)]
    public class Button : ILibraryItem, IEditableObject, ICursorItem, IPropertyPreview, IButtonRender
    {
        /// <summary>
        /// These four fields have no initializer, so they start at the default value of their enum
        /// type. The XML constructor changes them only when the matching attribute parses. ToXml
        /// leaves each attribute out when the value is ButtonShapes.Box, TextEffects.None,
        /// IconTypes.None or ExportSizeTypes.Automatic respectively.
        /// </summary>
        private ButtonShapes MyShape;
        private TextEffects MyTextEffect;
        private IconTypes MyIconType;
        private ExportSizeTypes MyExportSize;

        /// <summary>
        /// These string fields stay null until they are set. ToXml writes each one only when it is
        /// not null or empty. The image-name fields are the ones that Rename rewrites and
        /// ContainsImage compares.
        /// </summary>
        private string MyTooltip;
        private string MyText;
        private string MyPressText;
        private string MyImage;
        private string MyPressImage;
        private string MyOverImage;
        private string MyIconImage;
        private string MyPressIconImage;
        /// <summary>
        /// The scripts stay null unless they are given. The XML constructor fills OnClick from an
        /// "onclick" attribute, or from "script" when "onclick" is absent. ToXml writes a script
        /// only when its string form is not null or empty.
        /// </summary>
        private Script MyOnClick;
        private Script MyOnOver;
        private Script MyOnOut;
        private Script MyOnRelease;
        /// <summary>
        /// MyUseMouseOver decides whether Render draws the over image for PushButtonState.Over.
        /// MyShadows also gates the shadow size comparison in MatchesConsistentStyle.
        /// </summary>
        private bool MyUseMouseOver;
        private bool MyShadows;
        private bool MyToggle;
        private bool MyEmbed;
        /// <summary>
        /// The custom cursor holds the name of a library image. Rename updates it like the image
        /// fields, but ContainsImage does not look at it.
        /// </summary>
        private string MyCustomCursor;
        /// <summary>
        /// The folder is written to XML only when it is not null or empty, so an empty folder reads
        /// back as null.
        /// </summary>
        private string MyFolder;
        private string MyCSSClass;
        /// <summary>
        /// ToXml writes the export width and height only when they differ from 100, so this
        /// initializer is the value a missing attribute restores.
        /// </summary>
        private int MyExportWidth = 100;
        private int MyExportHeight = 100;

        /// <summary>
        /// The normal, over, press and gradient color defaults are repeated in three places: these
        /// initializers, the fallbacks passed to Tools.ToColor in the XML constructor, and the
        /// comparisons in ToXml. Changing one default means changing all three, or a saved button
        /// reloads with different colors.
        /// </summary>
        private HCColor MyColor = IconColors.Red;
        private HCColor MyBorderColor = IconColors.DarkRed;

        private HCColor MyOverColor = IconColors.Red;
        private HCColor MyBorderOverColor = IconColors.DarkRed;

        /// <summary>
        /// Pressed-state colors default to green shades. ToXml compares them against the same
        /// IconColors values before writing presscolor, pressgradientcolor and borderpresscolor.
        /// </summary>
        private HCColor MyPressColor = IconColors.Green;
        private HCColor MyBorderPressColor = IconColors.DarkGreen;

        /// <summary>
        /// The second gradient colors are used when the fill is a gradient (see IsGradient). ToXml
        /// omits each one while it still equals its initializer here.
        /// </summary>
        private HCColor MyGradientColor = IconColors.DarkRed;
        private HCColor MyOverGradientColor = IconColors.DarkRed;
        private HCColor MyPressGradientColor = IconColors.DarkGreen;

        /// <summary>
        /// The fill type drives most derived flags (HasImages, IsGradient, HasGradientAngle,
        /// NotImageOrNone, CanEmbed, HasBevel). It also drives the getters of Shape, IconType,
        /// ExportSize and PressContent, which return fixed values for HTML or Image fills. ToXml
        /// omits it when it is Solid.
        /// </summary>
        private ButtonFillTypes MyFillType = ButtonFillTypes.Solid;
        /// <summary>
        /// The cursor is written to XML only when it is not CursorPointer. It is one of the two
        /// values MatchesConsistentStyle checks for every fill type.
        /// </summary>
        private MovieCursors MyCursor = MovieCursors.CursorPointer;
        private BorderTypes MyBorderType = BorderTypes.Normal;
        private IconAligns MyIconAlign = IconAligns.Left;

        /// <summary>
        /// Both value constructors replace the Heart default with Tick for toggle buttons. ToXml
        /// compares against Heart, so a toggle button's Tick symbol is always written as
        /// iconsymbol.
        /// </summary>
        private Symbols MyIconSymbol = Symbols.Heart;
        private Symbols MyPressIconSymbol = Symbols.Check;

        /// <summary>
        /// The border width is saved only when it is not 1. The Match methods compare it only when
        /// the border type is not Normal.
        /// </summary>
        private int MyBorderWidth = 1;

        /// <summary>
        /// ToXml writes iconsize, gradientangle and bevelwidth whenever their integer value is not
        /// 0. That includes these non-zero defaults, 30 and 20.
        /// </summary>
        private Percent MyGradientAngle = new Percent(0);
        private Percent MyBevelWidth = new Percent(20);
        private Percent MyIconSize = new Percent(30);

        /// <summary>
        /// The point count is written for Star and RegularShape shapes only. It is read back with
        /// Tools.ToInt and is not range-checked there.
        /// </summary>
        private int MyPoints = 5;

        /// <summary>
        /// The diamond size starts at 0 and is written only for the Diamond shape. The shadow
        /// offsets default to 4 and are omitted from XML while they stay 4.
        /// </summary>
        private Easing MySize = new Easing(0);
        private int MyShadowWidth = 4;
        private int MyShadowHeight = 4;

        /// <summary>
        /// The star radii are written unconditionally whenever the shape is Star, so these defaults
        /// only apply to buttons saved with another shape.
        /// </summary>
        private Percent MyLargeRadius = new Percent(100);
        private Percent MySmallRadius = new Percent(50);

        /// <summary>
        /// Both value constructors overwrite MyUseRelease with the toggle flag, so a plain button
        /// starts with false and a toggle button with true. ToXml always writes userelease to keep
        /// that choice on reload.
        /// </summary>
        private bool MyUseRelease = true;
        private bool MyIndentOnPress = true;

        /// <summary>
        /// The XML constructor and the copy constructor both replace this font. Only the text
        /// constructor keeps it.
        /// </summary>
        private WebFont MyFont = new WebFont("", FontBase.Button);
        private HCColor MyFontColor = HCColors.White;
        private HCColor MyFontPressColor = HCColors.White;
        private HCColor MyFontOverColor = HCColors.White;

        /// <summary>
        /// The corner radii are written only when the visible Shape is RoundBox and the value
        /// differs from 10. That makes 10 the value a missing attribute leaves in place.
        /// </summary>
        private Percent MyTopLeftCorner = new Percent(10);
        private Percent MyTopRightCorner = new Percent(10);
        private Percent MyBottomLeftCorner = new Percent(10);
        private Percent MyBottomRightCorner = new Percent(10);

        private Easing MyGradientCenterX = new Easing(0);
        private Easing MyGradientCenterY = new Easing(0);

        /// <summary>Initializes a new instance of a button</summary>
        public Button(string NewText, bool NewToggle)
        {
            // NewText is used only for a plain button. For a toggle button it is replaced straight
            // away by the localized Off text, and the press text becomes the localized On text.
            MyToggle = NewToggle;
            MyText = NewText;
            // UseRelease follows the toggle flag, overriding its field initializer of true.
            MyUseRelease = NewToggle;
            if (NewToggle == true)
            {
                // Lang.Get supplies both texts, so the caller's NewText is discarded when
                // NewToggle is true.
                MyText = Lang.Get("Off");
                MyPressText = Lang.Get("On");
                MyIconSymbol = Symbols.Tick;
            }
        }

        /// <summary>Initializes a new instance of a button</summary>
        public Button(XmlNode N, bool NewToggle)
        {
            // The toggle flag sets the same release and icon defaults as the text constructor. The
            // XML attributes read below may then override them.
            MyToggle = NewToggle;
            MyUseRelease = NewToggle;
            if (NewToggle == true)
            {
                MyIconSymbol = Symbols.Tick;
            }

            // Each block below changes a field only when its attribute is present. A missing
            // attribute leaves the field initializer or toggle default, which is what ToXml relies
            // on when it omits default values.
            if (N["folder"] != null)
            {
                MyFolder = N["folder"].Value;
            }

            if (N["color"] != null)
            {
                // Tools.ToColor gets the same color as the field initializer as its fallback, so
                // an attribute that does not read as a color falls back to the default rather than
                // leaving a stray value.
                MyColor = Tools.ToColor(N["color"].Value, IconColors.Red);
            }

            if (N["gradientcolor"] != null)
            {
                MyGradientColor = Tools.ToColor(N["gradientcolor"].Value, IconColors.DarkRed);
            }

            if (N["bordercolor"] != null)
            {
                MyBorderColor = Tools.ToColor(N["bordercolor"].Value, IconColors.DarkRed);
            }

            if (N["overcolor"] != null)
            {
                MyOverColor = Tools.ToColor(N["overcolor"].Value, IconColors.Red);
            }

            if (N["overgradientcolor"] != null)
            {
                MyOverGradientColor = Tools.ToColor(N["overgradientcolor"].Value, IconColors.DarkRed);
            }

            if (N["borderovercolor"] != null)
            {
                MyBorderOverColor = Tools.ToColor(N["borderovercolor"].Value, IconColors.DarkRed);
            }

            if (N["presscolor"] != null)
            {
                MyPressColor = Tools.ToColor(N["presscolor"].Value, IconColors.Green);
            }

            if (N["pressgradientcolor"] != null)
            {
                MyPressGradientColor = Tools.ToColor(N["pressgradientcolor"].Value, IconColors.DarkGreen);
            }

            if (N["borderpresscolor"] != null)
            {
                MyBorderPressColor = Tools.ToColor(N["borderpresscolor"].Value, IconColors.DarkGreen);
            }

            if (N["borderwidth"] != null)
            {
                // Numeric attributes pass through Tools.ToInt with no range check. A value outside
                // the Min and Max on the property's Editable attribute is stored exactly as read.
                MyBorderWidth = Tools.ToInt(N["borderwidth"].Value);
            }

            if (N["exportwidth"] != null)
            {
                MyExportWidth = Tools.ToInt(N["exportwidth"].Value);
            }

            if (N["exportheight"] != null)
            {
                MyExportHeight = Tools.ToInt(N["exportheight"].Value);
            }

            if (N["gradientangle"] != null)
            {
                // The gradient angle, bevel width and icon size are read as whole numbers and
                // wrapped in Percent. ToXml writes them back through Percent.ToString.
                MyGradientAngle = new Percent(Tools.ToInt(N["gradientangle"].Value));
            }

            if (N["gradientcenterx"] != null)
            {
                MyGradientCenterX = new Easing(Tools.ToDouble(N["gradientcenterx"].Value));
            }

            if (N["gradientcentery"] != null)
            {
                MyGradientCenterY = new Easing(Tools.ToDouble(N["gradientcentery"].Value));
            }

            if (N["bevelwidth"] != null)
            {
                MyBevelWidth = new Percent(Tools.ToInt(N["bevelwidth"].Value));
            }

            if (N["iconsize"] != null)
            {
                MyIconSize = new Percent(Tools.ToInt(N["iconsize"].Value));
            }

            if (N["filltype"] != null)
            {
                // Enum.Parse is case-sensitive by default and throws on an unknown name, an empty
                // string or null. The empty catch then keeps the value the field already had, so a
                // misspelled filltype leaves Solid.
                try
                {
                    // Enum.Parse also accepts a numeric string, so a number here is stored even if
                    // it matches no named member.
                    MyFillType = (ButtonFillTypes)Enum.Parse(typeof(ButtonFillTypes), N["filltype"].Value);
                }
                catch
                {
                }
            }
            if (N["cursor"] != null)
            {
                try
                {
                    MyCursor = (MovieCursors)Enum.Parse(typeof(MovieCursors), N["cursor"].Value);
                }
                catch
                {
                }
            }
            if (N["shape"] != null)
            {
                try
                {
                    MyShape = (ButtonShapes)Enum.Parse(typeof(ButtonShapes), N["shape"].Value);
                }
                catch
                {
                }
            }
            if (N["bordertype"] != null)
            {
                try
                {
                    MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
                }
                catch
                {
                }
            }
            if (N["texteffect"] != null)
            {
                try
                {
                    MyTextEffect = (TextEffects)Enum.Parse(typeof(TextEffects), N["texteffect"].Value);
                }
                catch
                {
                }
            }
            if (N["exportsize"] != null)
            {
                try
                {
                    MyExportSize = (ExportSizeTypes)Enum.Parse(typeof(ExportSizeTypes), N["exportsize"].Value);
                }
                catch
                {
                }
            }
            if (N["icontype"] != null)
            {
                try
                {
                    MyIconType = (IconTypes)Enum.Parse(typeof(IconTypes), N["icontype"].Value);
                }
                catch
                {
                }
            }
            if (N["iconalign"] != null)
            {
                try
                {
                    MyIconAlign = (IconAligns)Enum.Parse(typeof(IconAligns), N["iconalign"].Value);
                }
                catch
                {
                }
            }
            if (N["iconsymbol"] != null)
            {
                try
                {
                    // For a toggle button, an iconsymbol attribute overrides the Tick set at the
                    // top of this constructor.
                    MyIconSymbol = (Symbols)Enum.Parse(typeof(Symbols), N["iconsymbol"].Value);
                }
                catch
                {
                }
            }
            if (N["pressiconsymbol"] != null)
            {
                try
                {
                    MyPressIconSymbol = (Symbols)Enum.Parse(typeof(Symbols), N["pressiconsymbol"].Value);
                }
                catch
                {
                }
            }
            // A toggle button keeps its two texts in child elements. Child names are lowercased
            // before matching, so the <Text> and <PressText> written by ToXml are found. Other
            // children are skipped, and a missing child leaves the text null.
            if (MyToggle == true)
            {
                for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
                {
                    switch (Tools.StringToLower(C.Name))
                    {
                        case "text":
                            MyText = C.InnerText;
                            break;
                        case "presstext":
                            MyPressText = C.InnerText;
                            break;
                    }
                }
            }
            else
            {
                // A plain button takes the element's whole inner text, which ToXml writes as
                // XML-encoded element content.
                MyText = N.InnerText;
            }

            if (N["fontcolor"] != null)
            {
                MyFontColor = Tools.ToColor(N["fontcolor"].Value, HCColors.White);
            }

            if (N["fontovercolor"] != null)
            {
                MyFontOverColor = Tools.ToColor(N["fontovercolor"].Value, HCColors.White);
            }

            if (N["fontpresscolor"] != null)
            {
                MyFontPressColor = Tools.ToColor(N["fontpresscolor"].Value, HCColors.White);
            }

            // The font is always rebuilt from the same node, whether or not any font attributes
            // are present, replacing the field initializer.
            MyFont = new WebFont("", N, FontBase.Button);


            if (N["shadows"] != null)
            {
                // Convert.ToBoolean on a string accepts "True" or "False" in any case and returns
                // false for null. Any other text throws FormatException, and unlike the enum
                // parsing above it is not caught here.
                MyShadows = Convert.ToBoolean(N["shadows"].Value);
            }
            if (N["indentonpress"] != null)
            {
                MyIndentOnPress = Convert.ToBoolean(N["indentonpress"].Value);
            }
            if (N["usemouseover"] != null)
            {
                MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value);
            }
            if (N["userelease"] != null)
            {
                // An explicit userelease attribute overrides the default taken from the toggle
                // flag. ToXml always writes this attribute.
                MyUseRelease = Convert.ToBoolean(N["userelease"].Value);
            }
            // "onclick" wins when both are present. The older "script" name is only read, since
            // ToXml writes onclick.
            if (N["onclick"] != null)
            {
                MyOnClick = new Script(N["onclick"].Value);
            }
            else if (N["script"] != null)
            {
                MyOnClick = new Script(N["script"].Value);
            }

            if (N["onrelease"] != null)
            {
                MyOnRelease = new Script(N["onrelease"].Value);
            }
            if (N["onover"] != null)
            {
                MyOnOver = new Script(N["onover"].Value);
            }
            if (N["onout"] != null)
            {
                MyOnOut = new Script(N["onout"].Value);
            }
            if (N["tooltip"] != null)
            {
                MyTooltip = N["tooltip"].Value;
            }
            if (N["image"] != null)
            {
                MyImage = N["image"].Value;
            }
            if (N["pressimage"] != null)
            {
                MyPressImage = N["pressimage"].Value;
            }
            if (N["overimage"] != null)
            {
                MyOverImage = N["overimage"].Value;
            }
            if (N["cssclass"] != null)
            {
                // The class text goes through a CSS value and is converted back to a string before
                // it is stored.
                MyCSSClass = (string)new CSS(N["cssclass"].Value);
            }
            if (N["iconimage"] != null)
            {
                MyIconImage = N["iconimage"].Value;
            }
            if (N["pressiconimage"] != null)
            {
                MyPressIconImage = N["pressiconimage"].Value;
            }
            if (N["topleftcorner"] != null)
            {
                MyTopLeftCorner = new Percent(Tools.ToInt(N["topleftcorner"].Value));
            }
            if (N["toprightcorner"] != null)
            {
                MyTopRightCorner = new Percent(Tools.ToInt(N["toprightcorner"].Value));
            }
            if (N["bottomleftcorner"] != null)
            {
                MyBottomLeftCorner = new Percent(Tools.ToInt(N["bottomleftcorner"].Value));
            }
            if (N["bottomrightcorner"] != null)
            {
                MyBottomRightCorner = new Percent(Tools.ToInt(N["bottomrightcorner"].Value));
            }
            if (N["points"] != null)
            {
                MyPoints = Tools.ToInt(N["points"].Value);
            }
            if (N["smallradius"] != null)
            {
                MySmallRadius = new Percent(Tools.ToInt(N["smallradius"].Value));
            }
            if (N["largeradius"] != null)
            {
                MyLargeRadius = new Percent(Tools.ToInt(N["largeradius"].Value));
            }
            if (N["size"] != null)
            {
                // The size is read as an integer and then wrapped in Easing. ToXml writes it for
                // Diamond shapes only.
                MySize = new Easing(Tools.ToInt(N["size"].Value));
            }
            if (N["shadowwidth"] != null)
            {
                MyShadowWidth = Tools.ToInt(N["shadowwidth"].Value);
            }
            if (N["shadowheight"] != null)
            {
                MyShadowHeight = Tools.ToInt(N["shadowheight"].Value);
            }
            if (N["customcursor"] != null)
            {
                MyCustomCursor = N["customcursor"].Value;
            }
            if (N["embed"] != null)
            {
                // Embed is read like the other booleans, so text other than True or False throws
                // here.
                MyEmbed = Convert.ToBoolean(N["embed"].Value);
            }
        }

        /// <summary>Initializes a duplicate of a button</summary>
        public Button(Button NewButton)
        {
            // Values are read through the public getters, so their rules apply to the copy. For an
            // HTML or Image fill, the copy gets Shape Box, IconType None and ExportSize Automatic.
            // For an HTML fill, its press text is the main text.
            MyEmbed = NewButton.Embed;
            MyToggle = NewButton.Toggle;
            MyColor = NewButton.Color;
            MyGradientColor = NewButton.GradientColor;
            MyBorderColor = NewButton.BorderColor;
            MyOverColor = NewButton.OverColor;
            MyOverGradientColor = NewButton.OverGradientColor;
            MyBorderOverColor = NewButton.BorderOverColor;
            MyPressColor = NewButton.PressColor;
            MyPressGradientColor = NewButton.PressGradientColor;
            MyBorderPressColor = NewButton.BorderPressColor;
            MyBorderWidth = NewButton.BorderWidth;
            MyExportWidth = NewButton.ExportWidth;
            MyExportHeight = NewButton.ExportHeight;
            MyExportSize = NewButton.ExportSize;
            MyGradientAngle = NewButton.GradientAngle;
            MyGradientCenterX = NewButton.GradientCenterX;
            MyGradientCenterY = NewButton.GradientCenterY;
            MyBevelWidth = NewButton.BevelWidth;
            MyIconSize = NewButton.IconSize;
            MyFillType = NewButton.FillType;
            MyCursor = NewButton.Cursor;
            MyShape = NewButton.Shape;
            MyBorderType = NewButton.BorderType;
            MyTextEffect = NewButton.TextEffect;
            MyIconType = NewButton.IconType;
            MyIconAlign = NewButton.IconAlign;
            MyIconSymbol = NewButton.IconSymbol;
            MyPressIconSymbol = NewButton.PressIconSymbol;
            MyText = NewButton.Content;
            MyPressText = NewButton.PressContent;
            MyFontColor = NewButton.FontColor;
            MyFontOverColor = NewButton.FontOverColor;
            MyFontPressColor = NewButton.FontPressColor;
            // The font is the one value copied through Duplicate() rather than assigned directly
            // from the source button.
            MyFont = NewButton.Font.Duplicate();
            MyShadows = NewButton.Shadows;
            MyIndentOnPress = NewButton.IndentOnPress;
            MyUseMouseOver = NewButton.UseMouseOver;
            MyUseRelease = NewButton.UseRelease;
            // Script values are assigned as the getters return them, with no call that makes a new
            // Script.
            MyOnClick = NewButton.OnClick;
            MyOnRelease = NewButton.OnRelease;
            MyOnOver = NewButton.OnOver;
            MyOnOut = NewButton.OnOut;
            MyImage = NewButton.Image;
            MyPressImage = NewButton.PressImage;
            MyOverImage = NewButton.OverImage;
            MyTooltip = NewButton.Tooltip;
            MyIconImage = NewButton.IconImage;
            MyPressIconImage = NewButton.PressIconImage;
            MyTopLeftCorner = NewButton.TopLeftCorner;
            MyTopRightCorner = NewButton.TopRightCorner;
            MyBottomLeftCorner = NewButton.BottomLeftCorner;
            MyBottomRightCorner = NewButton.BottomRightCorner;
            MyPoints = NewButton.Points;
            MyLargeRadius = NewButton.LargeRadius;
            MySmallRadius = NewButton.SmallRadius;
            MySize = NewButton.Size;
            MyShadowWidth = NewButton.ShadowWidth;
            MyShadowHeight = NewButton.ShadowHeight;
            MyFolder = NewButton.Folder;
            MyCustomCursor = NewButton.CustomCursor;
        }

        /// <summary>Returns the size of a pixel in the editor image when it is displayed as a grid</summary>
        public double GetEditorImageRatio()
        {
           // The ratio is always 1 for a button.
           return 1;
        }

        /// <summary>True if the item has a script id</summary>
        public bool HasScriptId
        {
            get
            {
                // The answer follows Toggle, so only toggle buttons report a script id.
                return Toggle;
            }
        }

        /// <summary>Returns true if the item has vertical text</summary>
        public bool HasVerticalText
        {
            get
            {
                // Only the HTML fill counts as vertical text, the same test RotateDivision uses
                // for its 90.
                return (MyFillType == ButtonFillTypes.HTML);
            }
        }

        /// <summary>Returns true if the item can have a web url</summary>
        public bool HasWebPage
        {
            get
            {
                return false;
            }
        }

        /// <summary>Returns true if the item can have an outer border</summary>
        public bool HasOuterBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>Return 90 if we are rotating the button</summary>
        public int RotateDivision(ISceneHolder Movie)
        {
            // The Movie argument is not read. The result depends only on the fill: 90 for HTML and
            // 0 for every other fill.
            if (MyFillType == ButtonFillTypes.HTML)
            {
                return 90;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>Returns true if the item can be placed inside a timeline instance</summary>
        public bool AllowInTimeline
        {
            get
            {
                return true;
            }
        }

        /// <summary>Returns true if the item can be reloaded by the editor</summary>
        public bool AllowReload
        {
            get
            {
                return false;
            }
        }

        /// <summary>Returns true if the item can be renamed by the user</summary>
        public bool AllowRename
        {
            get
            {
                return true;
            }
        }

        /// <summary>Returns true if the item can be saved by the user</summary>
        public bool AllowSave
        {
            get
            {
                return true;
            }
        }

        /// <summary>Returns if the item can be placed directly the movie</summary>
        public bool AllowInMovie
        {
            get
            {
                return true;
            }
        }

        /// <summary>Returns true if the item can be converted to an image</summary>
        public bool AllowConvertToImage
        {
            get
            {
                return false;
            }
        }

        /// <summary>Returns true if the class can have an image file name</summary>
        public bool ContainsImages
        {
            get
            {
                return true;
            }
        }

        /// <summary>Returns true if the item contains an image</summary>
        public bool ContainsImage(string Image)
        {
            // Five image names are compared: icon, press icon, image, press image and over image.
            // The custom cursor name is not, although Rename does update it.
            return Image == IconImage || Image == PressIconImage || Image == this.Image || Image == PressImage || Image == OverImage;
        }

        /// <summary>Returns true if the item be inside a flipped item</summary>
        public bool AllowFlip
        {
            get
            {
                return true;
            }
        }

        /// <summary>Returns true if the item be inside a skewed item</summary>
        public bool AllowSkew
        {
            get
            {
                return true;
            }
        }

        /// <summary>Return true to allow user be selected in the editor list</summary>
        public bool AllowEdit
        {
            get
            {
                return false;
            }
        }

        /// <summary>If true, the button will stay down until pressed again</summary>
        public bool Toggle
        {
            // Changing Toggle raises no GlobalChange. It still switches Type, HasScriptId, the
            // editor name and icon, the XML element name and how the text is saved.
            get
            {
                return MyToggle;
            }
            set
            {
                MyToggle = value;
            }
        }

        /// <summary>The folder the item is stored in; or null for the root</summary>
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

        /// <summary>Returns the default size of the item</summary>
        public HCSize DefaultSize
        {
            get
            {
                // A new button is 100 by 100, the same base unit Render divides by when it works
                // out the scale.
                return new HCSize(100, 100);
            }
        }

        /// <summary>Returns the type of library item</summary>
        public LibraryItemTypes Type
        {
            get
            {
                // A toggle button reports itself as a ToggleButton library item, and any other
                // button as a plain Button.
                if (MyToggle)
                {
                    return LibraryItemTypes.ToggleButton;
                }
                else
                {
                    return LibraryItemTypes.Button;
                }
            }
        }

        /// <summary>Returns a duplicate of the item</summary>
        public ILibraryItem Duplicate()
        {
            // Duplicate hands off to the copy constructor, so the copy rules described there
            // apply.
            return new Button(this);
        }

        /// <summary>Renames a reference to an item name</summary>
        public void Rename(string OldName, string NewName)
        {
            // Each reference is checked on its own, so one call can rename several fields that
            // share the old name. No GlobalChange is raised for these edits.
            if (MyImage == OldName)
            {
                MyImage = NewName;
            }
            if (MyOverImage == OldName)
            {
                MyOverImage = NewName;
            }
            if (MyPressImage == OldName)
            {
                MyPressImage = NewName;
            }
            if (MyCustomCursor == OldName)
            {
                MyCustomCursor = NewName;
            }
            if (MyIconImage == OldName)
            {
                MyIconImage = NewName;
            }
            if (MyPressIconImage == OldName)
            {
                MyPressIconImage = NewName;
            }
        }

        /// <summary>Gets and sets the text</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, MultiLine = true)]
        public string Content
        {
            get
            {
                return MyText;
            }
            set
            {
                // Unlike most setters, Content notifies even when the value does not change. It
                // shares MyText with the Value property.
                MyText = value;
                GlobalChange.ChangeValue(this, "Content");
            }
        }

        /// <summary>Gets and sets the script that is played when the user presses and releases the mouse</summary>
        [Editable(Help = "~OnClickHelp")]
        public Script OnClick
        {
            get
            {
                return MyOnClick;
            }
            set
            {
                // The four script setters store the value and notify every time, with no equality
                // check.
                MyOnClick = value;
                GlobalChange.ChangeValue(this, "OnClick");
            }
        }

        /// <summary>Gets and sets the script that is run when the mouse moves over the button (or "" to disable)</summary>
        [Editable(Requires = new string[] { "UseMouseOver" }, Help = "~OnOverHelp")]
        public Script OnOver
        {
            get
            {
                return MyOnOver;
            }
            set
            {
                MyOnOver = value;
                GlobalChange.ChangeValue(this, "OnOver");
            }
        }

        /// <summary>Gets and sets the script that is run when the mouse moves off the button  (or "" to disable)</summary>
        [Editable(Requires = new string[] { "UseMouseOver" }, Help = "~UseMouseOverHelp")]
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

        /// <summary>Gets and sets if the button is activated when the mouse is released</summary>
        [Editable(Help = "~UseReleaseHelp")]
        public bool UseRelease
        {
            get
            {
                return MyUseRelease;
            }
            set
            {
                // From here on, most setters store the value and notify only when it actually
                // changes, so setting the same value again raises no GlobalChange.
                if (MyUseRelease != value)
                {
                    MyUseRelease = value;
                    GlobalChange.ChangeValue(this, "UseRelease");
                }
            }
        }

        /// <summary>Gets and sets the script that plays when the mouse is released when UseRelease is true</summary>
        [Editable(Help = "~OnReleaseHelp", Requires = new string[] { "UseRelease" })]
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

        /// <summary>Gets and sets the text when visible and pressed</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Requires = new string[] { "Toggle" }, MultiLine = true)]
        public string PressContent
        {
            get
            {
                // An HTML button has one text, so the press text reads as the main text. The
                // setter still stores MyPressText, which is kept for when the fill changes back.
                if (MyFillType == ButtonFillTypes.HTML)
                {
                    return MyText;
                }
                else
                {
                    return MyPressText;
                }
            }
            set
             {
                MyPressText = value;
                GlobalChange.ChangeValue(this, "PressValue");
            }
        }

        /// <summary>Gets and sets the type of fill</summary>
        [Editable(Help = "~FillTypeHelp")]
        public ButtonFillTypes FillType
        {
            get
            {
                return MyFillType;
            }
            set
            {
                // FillType changes many derived flags and getters. Callers that watch "FillType"
                // should expect Shape, IconType, ExportSize and PressContent to read differently
                // afterwards.
                if (MyFillType != value)
                {
                    MyFillType = value;
                    GlobalChange.ChangeValue(this, "FillType");
                }
            }
        }

        /// <summary>Gets and sets the angle the gradient colors change</summary>
        [Editable(Min = 0, Max = 360, IsPercent = false, Requires = new string[] { "HasGradientAngle" }, Help = "~GradientAngleHelp")]
        public Percent GradientAngle
        {
            get
            {
                return MyGradientAngle;
            }
            set
            {
                // Percent and Easing values are compared with != before assignment. The same
                // compare, store and notify pattern repeats for each style property below.
                if (MyGradientAngle != value)
                {
                    MyGradientAngle = value;
                    GlobalChange.ChangeValue(this, "GradientAngle");
                }
            }
        }

        /// <summary>Gets and sets the center for radial gradients</summary>
        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterXHelp")]
        public Easing GradientCenterX
        {
            get
            {
                return MyGradientCenterX;
            }
            set
            {
                if (MyGradientCenterX != value)
                {
                    MyGradientCenterX = value;
                    GlobalChange.ChangeValue(this, "GradientCenterX");
                }
            }
        }

        /// <summary>Gets and sets the center for radial gradients</summary>
        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterYHelp")]
        public Easing GradientCenterY
        {
            get
            {
                return MyGradientCenterY;
            }
            set
            {
                if (MyGradientCenterY != value)
                {
                    MyGradientCenterY = value;
                    GlobalChange.ChangeValue(this, "GradientCenterY");
                }
            }
        }

        /// <summary>Returns true if the fill type can have a bevel</summary>
        public bool HasBevel
        {
            get
            {
                return (MyFillType == ButtonFillTypes.Bevel || MyFillType == ButtonFillTypes.TextureBevel);
            }
        }

        /// <summary>Gets and sets the planar bevel distance</summary>
        [Editable(Min = 0, Max = 50, Requires = new string[] { "HasBevel" }, Help = "~BevelWidthHelp")]
        public Percent BevelWidth
        {
            get
            {
                return MyBevelWidth;
            }
            set
            {
                if (MyBevelWidth != value)
                {
                    MyBevelWidth = value;
                    GlobalChange.ChangeValue(this, "BevelWidth");
                }
            }
        }

        /// <summary>Gets and sets the shape of the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShapeHelp")]
        public ButtonShapes Shape
        {
            get
            {
                // HTML and Image fills always read as Box, while the stored MyShape is kept.
                // Switching back to another fill brings the old shape back. ToXml writes the
                // stored field, not this getter.
                if (FillType == ButtonFillTypes.HTML || FillType == ButtonFillTypes.Image)
                {
                    return ButtonShapes.Box;
                }
                else
                {
                    return MyShape;
                }
            }
            set
            {
                if (MyShape != value)
                {
                    MyShape = value;
                    GlobalChange.ChangeValue(this, "Shape");
                }
            }
        }

        /// <summary>Gets and sets top left corner of the button in percent of size</summary>
        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~TopLeftCornerHelp")]
        public Percent TopLeftCorner
        {
            get
            {
                return MyTopLeftCorner;
            }
            set
            {
                if (MyTopLeftCorner != value)
                {
                    MyTopLeftCorner = value;
                    GlobalChange.ChangeValue(this, "TopLeftCorner");
                }
            }
        }

        /// <summary>Gets and sets top right corner of the button in percent of size</summary>
        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~TopRightCornerHelp")]
        public Percent TopRightCorner
        {
            get
            {
                return MyTopRightCorner;
            }
            set
            {
                if (MyTopRightCorner != value)
                {
                    MyTopRightCorner = value;
                    GlobalChange.ChangeValue(this, "TopRightCorner");
                }
            }
        }

        /// <summary>Gets and sets the bottom left corner of the button in percent of size</summary>
        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~BottomLeftCornerHelp")]
        public Percent BottomLeftCorner
        {
            get
            {
                return MyBottomLeftCorner;
            }
            set
            {
                if (MyBottomLeftCorner != value)
                {
                    MyBottomLeftCorner = value;
                    GlobalChange.ChangeValue(this, "BottomLeftCorner");
                }
            }
        }

        /// <summary>Gets and sets the bottom right corner of the button in percent of size</summary>
        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~BottomRightCornerHelp")]
        public Percent BottomRightCorner
        {
            get
            {
                return MyBottomRightCorner;
            }
            set
            {
                if (MyBottomRightCorner != value)
                {
                    MyBottomRightCorner = value;
                    GlobalChange.ChangeValue(this, "BottomRightCorner");
                }
            }
        }

        /// <summary>Return true if the value points can be set</summary>
        public bool HasPoints
        {
            get
            {
                // This reads the Shape getter, so for HTML or Image fills it is false whatever
                // shape is stored.
                return Shape == ButtonShapes.Star || Shape == ButtonShapes.RegularShape;
            }
        }

        /// <summary>Gets and sets the number of points on a star or number of sides on a polygon</summary>
        [Editable(Min = 3, Max = 40, Requires = new string[] { "HasPoints" }, Help = "~PointsHelp")]
        public int Points
        {
            get
            {
                return MyPoints;
            }
            set
            {
                if (MyPoints != value)
                {
                    // Points is not clamped here. The Editable attribute carries the 3 to 40
                    // range.
                    MyPoints = value;
                    GlobalChange.ChangeValue(this, "Points");
                }
            }
        }

        /// <summary>Gets and sets the length of a short star point in percent</summary>
        [Editable(Min = 10, Max = 100, RequiresValue = new string[] { "Shape", "Star" }, Help = "~SmallRadiusHelp")]
        public Percent SmallRadius
        {
            get
            {
                return MySmallRadius;
            }
            set
            {
                if (MySmallRadius != value)
                {
                    MySmallRadius = value;
                    GlobalChange.ChangeValue(this, "SmallRadius");
                }
            }
        }

        /// <summary>Gets and sets the length of a long star point in percent</summary>
        [Editable(Min = 10, Max = 100, RequiresValue = new string[] { "Shape", "Star" }, Help = "~LargeRadiusHelp")]
        public Percent LargeRadius
        {
            get
            {
                return MyLargeRadius;
            }
            set
            {
                if (MyLargeRadius != value)
                {
                    MyLargeRadius = value;
                    GlobalChange.ChangeValue(this, "LargeRadius");
                }
            }
        }

        /// <summary>Gets and sets the scaling width and height of a diamond; lower or higher gives offset</summary>
        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "Shape", "Diamond" }, Help = "~SizeHelp")]
        public Easing Size
        {
            get
            {
                return MySize;
            }
            set
            {
                if (MySize != value)
                {
                    MySize = value;
                    GlobalChange.ChangeValue(this, "Size");
                }
            }
        }

        /// <summary>Gets and sets if the button appears different when the mouse is over it</summary>
        [Editable(Help = "~UseMouseOverHelp")]
        public bool UseMouseOver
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

        /// <summary>Gets and sets the color of the button, or text if no image</summary>
        [Editable(Requires = new string[] { "NotImageOrNone" }, Help = "~ColorHelp")]
        public HCColor Color
        {
            get
            {
                return MyColor;
            }
            set
            {
                if (MyColor != value)
                {
                    MyColor = value;
                    GlobalChange.ChangeValue(this, "Color");
                }
            }
        }

        /// <summary>Gets and sets the second gradient color</summary>
        [Editable(Requires = new string[] { "IsGradient" }, Help = "~GradientColorHelp")]
        public HCColor GradientColor
        {
            get
            {
                return MyGradientColor;
            }
            set
            {
                if (MyGradientColor != value)
                {
                    MyGradientColor = value;
                    GlobalChange.ChangeValue(this, "GradientColor");
                }
            }
        }

        /// <summary>Returns true if the button has images</summary>
        public bool HasImages
        {
            get
            {
                // These five fill types use the image names. Image uses them as the whole button,
                // and the four texture fills use them as a texture.
                return MyFillType == ButtonFillTypes.Image ||
                    MyFillType == ButtonFillTypes.Texture ||
                    MyFillType == ButtonFillTypes.TextureGlass ||
                    MyFillType == ButtonFillTypes.TextureBevel ||
                    MyFillType == ButtonFillTypes.TextureSmooth;
            }
        }

        /// <summary>Gets and sets the image when not pressed or the texture image</summary>
        [Editable(Requires = new string[] { "HasImages" }, Choice = new string[] { "#LibraryImage" }, Help = "~ImageHelp")]
        public string Image
        {
            get
            {
                return MyImage;
            }
            set
            {
                if (MyImage != value)
                {
                    MyImage = value;
                    GlobalChange.ChangeValue(this, "Image");
                }
            }
        }

        /// <summary>Gets and sets the color of the button, or text if no image</summary>
        [Editable(Requires = new string[] { "NotImageOrNone" }, Help = "~PressColorHelp")]
        public HCColor PressColor
        {
            get
            {
                return MyPressColor;
            }
            set
            {
                if (MyPressColor != value)
                {
                    MyPressColor = value;
                    GlobalChange.ChangeValue(this, "PressColor");
                }
            }
        }

        /// <summary>Returns true if the fill type is a radial or linear gradient</summary>
        public bool IsGradient
        {
            get
            {
                // Bevel counts as a gradient for the second color, but TextureBevel does not.
                // HasGradientAngle, on the other hand, includes both.
                return MyFillType == ButtonFillTypes.RadialGradient ||
                    MyFillType == ButtonFillTypes.Gradient || MyFillType == ButtonFillTypes.Bevel;
            }
        }

        /// <summary>Returns true if the fill type can have a gradient angle</summary>
        public bool HasGradientAngle
        {
            get
            {
                return MyFillType == ButtonFillTypes.Gradient || MyFillType == ButtonFillTypes.Bevel || MyFillType == ButtonFillTypes.TextureBevel ||
                    MyFillType == ButtonFillTypes.Smooth || MyFillType == ButtonFillTypes.TextureSmooth;
            }
        }

        /// <summary>Gets and sets the second gradient color when pressed</summary>
        [Editable(Requires = new string[] { "IsGradient" }, Help = "~PressGradientColorHelp")]
        public HCColor PressGradientColor
        {
            get
            {
                return MyPressGradientColor;
            }
            set
            {
                if (MyPressGradientColor != value)
                {
                    MyPressGradientColor = value;
                    GlobalChange.ChangeValue(this, "PressGradientColor");
                }
            }
        }

        /// <summary>Gets and sets the image to display when pressed</summary>
        [Editable(Requires = new string[] { "HasImages" }, Choice = new string[] { "#LibraryImage" }, Help = "~PressImageHelp")]
        public string PressImage
        {
            get
            {
                return MyPressImage;
            }
            set
            {
                if (MyPressImage != value)
                {
                    MyPressImage = value;
                    GlobalChange.ChangeValue(this, "PressImage");
                }
            }
        }

        /// <summary>
        /// Return true if the fill type is image, none, texture
        /// </summary>
        public bool NotImageOrNone
        {
            get
            {
                // This is true only when the fill is none of Image, None, Texture, TextureGlass,
                // TextureBevel or TextureSmooth. Solid, Gradient or HTML fills, for example, give
                // true and enable the plain color properties.
                return MyFillType != ButtonFillTypes.Image && MyFillType != ButtonFillTypes.None &&
                    MyFillType != ButtonFillTypes.Texture && MyFillType != ButtonFillTypes.TextureGlass && MyFillType != ButtonFillTypes.TextureBevel &&
                    MyFillType != ButtonFillTypes.TextureSmooth;
            }
        }

        /// <summary>Gets and sets the color of the button when the mouse is over it</summary>
        [Editable(Requires = new string[] { "NotImageOrNone", "UseMouseOver" }, Help = "~OverColorHelp")]
        public HCColor OverColor
        {
            get
            {
                return MyOverColor;
            }
            set
            {
                if (MyOverColor != value)
                {
                    MyOverColor = value;
                    GlobalChange.ChangeValue(this, "OverColor");
                }
            }
        }

        /// <summary>Gets and sets the color of the button when the mouse is over it</summary>
        [Editable(Requires = new string[] { "UseMouseOver", "IsGradient" }, Help = "~OverGradientColorHelp")]
        public HCColor OverGradientColor
        {
            get
            {
                return MyOverGradientColor;
            }
            set
            {
                if (MyOverGradientColor != value)
                {
                    MyOverGradientColor = value;
                    GlobalChange.ChangeValue(this, "OverGradientColor");
                }
            }
        }

        /// <summary>Gets and sets the image to display when the mouse is over it</summary>
        [Editable(Requires = new string[] { "HasImages", "UseMouseOver" }, Choice = new string[] { "#LibraryImage" }, Help = "~OverImageHelp")]
        public string OverImage
        {
            get
            {
                return MyOverImage;
            }
            set
            {
                if (MyOverImage != value)
                {
                    MyOverImage = value;
                    GlobalChange.ChangeValue(this, "OverImage");
                }
            }
        }

        /// <summary>Gets and sets the type of border</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Help = "~BorderTypeHelp")]
        public BorderTypes BorderType
        {
            get
            {
                return MyBorderType;
            }
            set
            {
                if (MyBorderType != value)
                {
                    MyBorderType = value;
                    GlobalChange.ChangeValue(this, "BorderType");
                }
            }
        }

        /// <summary>Gets and sets the color of the border around the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Help = "~BorderColorHelp")]
        public HCColor BorderColor
        {
            get
            {
                return MyBorderColor;
            }
            set
            {
                if (MyBorderColor != value)
                {
                    MyBorderColor = value;
                    GlobalChange.ChangeValue(this, "BorderColor");
                }
            }
        }

        /// <summary>Gets and sets the color of the border around the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Help = "~BorderPressColorHelp")]
        public HCColor BorderPressColor
        {
            get
            {
                return MyBorderPressColor;
            }
            set
            {
                if (MyBorderPressColor != value)
                {
                    MyBorderPressColor = value;
                    GlobalChange.ChangeValue(this, "BorderPressColor");
                }
            }
        }

        /// <summary>Gets and sets the color of the border around the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Requires = new string[] { "UseMouseOver" }, Help = "~BorderOverColorHelp")]
        public HCColor BorderOverColor
        {
            get
            {
                return MyBorderOverColor;
            }
            set
            {
                if (MyBorderOverColor != value)
                {
                    MyBorderOverColor = value;
                    GlobalChange.ChangeValue(this, "BorderOverColor");
                }
            }
        }

        /// <summary>Gets and sets the width of the border around the button</summary>
        [Editable(Min = 0, Max = 100, RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Help = "~BorderWidthHelp")]
        public int BorderWidth
        {
            get
            {
                return MyBorderWidth;
            }
            set
            {
                if (MyBorderWidth != value)
                {
                    MyBorderWidth = value;
                    GlobalChange.ChangeValue(this, "BorderWidth");
                }
            }
        }

        /// <summary>Gets and sets if the button shows a drop shadow</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShadowsHelp")]
        public bool Shadows
        {
            get
            {
                return MyShadows;
            }
            set
            {
                if (MyShadows != value)
                {
                    MyShadows = value;
                    GlobalChange.ChangeValue(this, "Shadows");
                }
            }
        }

        /// <summary>Gets and sets a special effect for rendering text for the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~TextEffectHelp")]
        public TextEffects TextEffect
        {
            get
            {
                return MyTextEffect;
            }
            set
            {
                if (MyTextEffect != value)
                {
                    MyTextEffect = value;
                    GlobalChange.ChangeValue(this, "TextEffect");
                }
            }
        }

        /// <summary>Returns true if the button has a shadow</summary>
        public bool HasShadow
        {
            get
            {
                // A shadow counts when either the Shadows flag is set or a text effect other than
                // None is chosen. ShadowWidth and ShadowHeight depend on this.
                return Shadows || TextEffect != TextEffects.None;
            }
        }

        /// <summary>Gets and sets the width of the shadow for embossed or deboss text</summary>
        [Editable(Min = -25, Max = 25, Requires = new string[] { "HasShadow" }, RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShadowWidthHelp")]
        public int ShadowWidth
        {
            get
            {
                return MyShadowWidth;
            }
            set
            {
                if (MyShadowWidth != value)
                {
                    MyShadowWidth = value;
                    GlobalChange.ChangeValue(this, "ShadowWidth");
                }
            }
        }

        /// <summary>Gets and sets the height of the shadow for embossed or deboss text</summary>
        [Editable(Min = -25, Max = 25, Requires = new string[] { "HasShadow" }, RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShadowHeightHelp")]
        public int ShadowHeight
        {
            get
            {
                return MyShadowHeight;
            }
            set
            {
                if (MyShadowHeight != value)
                {
                    MyShadowHeight = value;
                    GlobalChange.ChangeValue(this, "ShadowHeight");
                }
            }
        }

        /// <summary>Gets and sets if the button appears pressed when the mouse is down over it</summary>
        [Editable(Requires = new string[] { "Shadows" }, RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~IndentOnPressHelp")]
        public bool IndentOnPress
        {
            get
            {
                return MyIndentOnPress;
            }
            set
            {
                if (MyIndentOnPress != value)
                {
                    MyIndentOnPress = value;
                    GlobalChange.ChangeValue(this, "IndentOnPress");
                }
            }
        }

        /// <summary>Gets and sets the default font text color</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Help = "~FontColorHelp")]
        public HCColor FontColor
        {
            get
            {
                return MyFontColor;
            }
            set
            {
                if (MyFontColor != value)
                {
                    MyFontColor = value;
                    GlobalChange.ChangeValue(this, "FontColor");
                }
            }
        }

        /// <summary>Gets and sets the font text color when set</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Help = "~FontPressColorHelp")]
        public HCColor FontPressColor
        {
            get
            {
                return MyFontPressColor;
            }
            set
            {
                if (MyFontPressColor != value)
                {
                    MyFontPressColor = value;
                    GlobalChange.ChangeValue(this, "FontPressColor");
                }
            }
        }

        /// <summary>Gets and sets the font text color when moving over</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Requires = new string[] { "UseMouseOver" }, Help = "~FontOverColorHelp")]
        public HCColor FontOverColor
        {
            get
            {
                return MyFontOverColor;
            }
            set
            {
                if (MyFontOverColor != value)
                {
                    MyFontOverColor = value;
                    GlobalChange.ChangeValue(this, "FontOverColor");
                }
            }
        }

        /// <summary>Gets and sets the font settings for the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Help = "~WebFontHelp")]
        public WebFont Font
        {
            get
            {
                return MyFont;
            }
            set
            {
                // The font is compared by reference with !=, unless WebFont defines its own
                // operator. Assigning a different font object notifies even if its settings match.
                if (MyFont != value)
                {
                    MyFont = value;
                    GlobalChange.ChangeValue(this, "Font");
                }
            }
        }

        /// <summary>Gets and sets the button text</summary>
        public object Value
        {
            get
            {
                return MyText;
            }
            set
            {
                // The cast throws InvalidCastException for any non-string value. A null value is
                // stored as null text. Value and Content read and write the same field.
                MyText = (string)value;
                GlobalChange.ChangeValue(this, "Value");
            }
        }

        /// <summary>Gets and sets an icon to draw inside the button</summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~IconTypeHelp")]
        public IconTypes IconType
        {
            get
            {
                // HTML and Image fills never show an icon, so this reads None for them while
                // MyIconType keeps the stored choice.
                if (MyFillType == ButtonFillTypes.HTML || MyFillType == ButtonFillTypes.Image)
                {
                    return IconTypes.None;
                }
                else
                {
                    return MyIconType;
                }
            }
            set
            {
                if (MyIconType != value)
                {
                    MyIconType = value;
                    GlobalChange.ChangeValue(this, "IconType");
                }
            }
        }

        /// <summary>Gets and sets the image of the icon when not pressed</summary>
        [Editable(RequiresValue = new string[] { "IconType", "Image", "FillType", "!Image", "FillType", "!HTML" }, Choice = new string[] { "#LibraryImage" }, Help = "~IconImageHelp")]
        public string IconImage
        {
            get
            {
                return MyIconImage;
            }
            set
            {
                if (MyIconImage != value)
                {
                    MyIconImage = value;
                    GlobalChange.ChangeValue(this, "IconImage");
                }
            }
        }

        /// <summary>Gets and sets the image of the icon when pressed</summary>
        [Editable(Requires = new string[] { "Toggle" }, RequiresValue = new string[] { "IconType", "Image", "FillType", "!Image", "FillType", "!HTML" }, Choice = new string[] { "#LibraryImage" }, Help = "~PressIconImageHelp")]
        public string PressIconImage
        {
            get
            {
                return MyPressIconImage;
            }
            set
            {
                if (MyPressIconImage != value)
                {
                    MyPressIconImage = value;
                    GlobalChange.ChangeValue(this, "PressIconImage");
                }
            }
        }

        /// <summary>Gets and sets the icon inside the button</summary>
        [Editable(RequiresValue = new string[] { "IconType", "Symbol", "FillType", "!Image", "FillType", "!HTML" }, Help = "~IconSymbolHelp")]
        public Symbols IconSymbol
        {
            get
            {
                return MyIconSymbol;
            }
            set
            {
                if (MyIconSymbol != value)
                {
                    MyIconSymbol = value;
                    GlobalChange.ChangeValue(this, "IconSymbol");
                }
            }
        }

        /// <summary>Gets and sets the icon inside the button when pressed</summary>
        [Editable(Requires = new string[] { "Toggle" }, RequiresValue = new string[] { "IconType", "Symbol", "FillType", "!Image", "FillType", "!HTML" }, Help = "~PressIconSymbolHelp")]
        public Symbols PressIconSymbol
        {
            get
            {
                return MyPressIconSymbol;
            }
            set
            {
                if (MyPressIconSymbol != value)
                {
                    MyPressIconSymbol = value;
                    GlobalChange.ChangeValue(this, "PressIconSymbol");
                }
            }
        }

        /// <summary>Gets and sets the alignment of the text when there is an icon</summary>
        [Editable(RequiresValue = new string[] { "IconType", "!None", "FillType", "!Image", "FillType", "!HTML" }, Help = "~IconAlignHelp")]
        public IconAligns IconAlign
        {
            get
            {
                return MyIconAlign;
            }
            set
            {
                if (MyIconAlign != value)
                {
                    MyIconAlign = value;
                    GlobalChange.ChangeValue(this, "IconAlign");
                }
            }
        }

        /// <summary>Gets and sets the size of the image in the button</summary>
        [Editable(Min = 0, Max = 100, RequiresValue = new string[] { "IconType", "!None", "FillType", "!Image", "FillType", "!HTML" }, Help = "~IconSizeHelp")]
        public Percent IconSize
        {
            get
            {
                return MyIconSize;
            }
            set
            {
                if (MyIconSize != value)
                {
                    MyIconSize = value;
                    GlobalChange.ChangeValue(this, "IconSize");
                }
            }
        }

        /// <summary>Gets and sets the message that is displayed when the mouse is over the button and it has no other function</summary>
        [Editable(Help = "~TooltipHelp")]
        public string Tooltip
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

        /// <summary>Returns true if the pro license is enabled</summary>
        public bool IsPro
        {
            get
            {
                return Keyboard.F5;
            }
        }

        /// <summary>Gets and sets the cursor to display when the mouse is over the button</summary>
        [Editable(Help = "~CursorHelpDetails", Requires = new string[] { "IsPro" })]
        public MovieCursors Cursor
        {
            get
            {
                return MyCursor;
            }
            set
            {
                if (MyCursor != value)
                {
                    MyCursor = value;
                    GlobalChange.ChangeValue(this, "Cursor");
                }
            }
        }

        /// <summary>Gets and sets the name of the image that is the cursor</summary>
        [Editable(Requires = new string[] { "IsPro" }, Choice = new string[] { "#LibraryCursor" }, Help = "~CustomCursorHelp", RequiresValue = new string[] { "Cursor", "CursorCustom" })]
        public string CustomCursor
        {
            get
            {
                return MyCustomCursor;
            }
            set
            {
                if (MyCustomCursor != value)
                {
                    MyCustomCursor = value;
                    GlobalChange.ChangeValue(this, "CustomCursor");
                }
            }
        }

        /// <summary>Gets and sets the size of the image in the PNG export</summary>
        [Editable(Requires = new string[] { "CanEmbed", "IsPro" }, Help = "~ExportSizeHelp")]
        public ExportSizeTypes ExportSize
        {
            get
            {
                // Only fills that CanEmbed accepts have an export size. HTML and Image fills read
                // Automatic regardless of the stored value.
                if (MyFillType == ButtonFillTypes.HTML || MyFillType == ButtonFillTypes.Image)
                {
                    return ExportSizeTypes.Automatic;
                }
                else
                {
                    return MyExportSize;
                }
            }
            set
            {
                if (MyExportSize != value)
                {
                    MyExportSize = value;
                    GlobalChange.ChangeValue(this, "ExportSize");
                }
            }
        }

        /// <summary>Gets and sets the width of the image in the PNG export</summary>
        [Editable(Min = 1, Requires = new string[] { "CanEmbed", "IsPro" }, RequiresValue = new string[] { "ExportSize", "Custom" }, Help = "~ExportWidthHelp")]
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
                    GlobalChange.ChangeValue(this, "ExportWidth");
                }
            }
        }

        /// <summary>Gets and sets the height of the image in the PNG export</summary>
        [Editable(Min = 1, Requires = new string[] { "CanEmbed", "IsPro" }, RequiresValue = new string[] { "ExportSize", "Custom" }, Help = "~ExportHeightHelp")]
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
                    GlobalChange.ChangeValue(this, "ExportHeight");
                }
            }
        }

        /// <summary>Returns true if the item can be embedded into the movie</summary>
        public bool CanEmbed
        {
            get
            {
                // This reads FillType through its getter. It is the inverse of the HTML and Image
                // test used by the Shape, IconType and ExportSize getters.
                return FillType != ButtonFillTypes.HTML && FillType != ButtonFillTypes.Image;
            }
        }

        /// <summary>Gets and sets if the button will be the embedded xml</summary>
        [Editable(Requires = new string[] { "CanEmbed", "IsPro" }, Help = "~EmbedHelp")]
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
                    GlobalChange.ChangeValue(this, "Embed");
                }
            }
        }

        /// <summary>Gets and sets the CSS class of the item</summary>
        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
        public string CSSClass
        {
            get
            {
                return MyCSSClass;
            }
            set
            {
                // Like Content, this setter notifies on every assignment, even when the value is
                // unchanged.
                MyCSSClass = value;
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }

        /// <summary>Releases resources held by this object</summary>
        public void Dispose()
        {
        }

        /// <summary>Returns if a button has the same style as this one</summary>
        public bool MatchesStyle(Button NewButton)
        {
            // The shared checks run first. The rest compares only what a button shows in its
            // normal state: image, font, text color, fill color and border.
            if (MatchesConsistentStyle(NewButton) == false) { return false;}
            //normal style
            if (NewButton.FillType == ButtonFillTypes.Image)
            {
                // For an Image fill the image alone decides, so font, colors and border are not
                // compared at all.
                return NewButton.Image == Image;
            }
            // Texture fills must share the texture image and then also go through the font, color
            // and border checks below.
            if (NewButton.FillType == ButtonFillTypes.Texture || NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel || NewButton.FillType == ButtonFillTypes.TextureSmooth)
            {
                if (NewButton.Image != Image) { return false; }
            }
            
            // After MatchesConsistentStyle, NewButton.FillType equals this button's FillType, so
            // testing only NewButton's fill is enough.
            if (NewButton.Font.Matches(Font) == false || NewButton.FontColor != FontColor) { return false; }
            // A None fill draws no fill color, so the color difference is ignored there.
            if (NewButton.Color != Color && NewButton.FillType != ButtonFillTypes.None) { return false; }
            // The border color and width matter only when the border type is not Normal. Two
            // Normal borders match even with different colors or widths.
            if (NewButton.BorderType != BorderType || (NewButton.BorderType != BorderTypes.Normal && (NewButton.BorderColor != BorderColor || NewButton.BorderWidth != BorderWidth))) { return false; }
            return true;
        }

        /// <summary>Returns if a button has the same style as this one</summary>
        private bool MatchesConsistentStyle(Button NewButton)
        {
            // Fill type and cursor must match for every fill. For HTML buttons nothing else is
            // shared between the states.
            if (NewButton.FillType != FillType || NewButton.Cursor != Cursor) { return false; }
            if (NewButton.FillType != ButtonFillTypes.HTML)
            {

                // Shape and IconType are read through their getters. For an Image fill both sides
                // read Box and None, so those checks always pass.
                if (NewButton.Shape != Shape || NewButton.TextEffect != TextEffect) { return false; }
                // The shadow offsets are compared only when shadows are on, so two buttons without
                // shadows match whatever offsets they store.
                if (NewButton.Shadows != Shadows || (NewButton.Shadows == true && (NewButton.ShadowWidth != ShadowWidth || NewButton.ShadowHeight != ShadowHeight))) { return false; }
                // The icon details are compared only when there is an icon. Press icon symbol and
                // image count here, so they affect the normal, over and press comparisons alike.
                if (NewButton.IconType != IconType || (NewButton.IconType != IconTypes.None && (NewButton.IconSymbol != IconSymbol || NewButton.PressIconSymbol != PressIconSymbol || NewButton.IconSize != IconSize || NewButton.IconImage != IconImage || NewButton.PressIconImage != PressIconImage || NewButton.IconAlign != IconAlign)))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>Returns if a button has the same style as this one</summary>
        public bool MatchesOverStyle(Button NewButton)
        {
            if (MatchesConsistentStyle(NewButton) == false) { return false;}
            //over style
             if (NewButton.FillType == ButtonFillTypes.Image)
            {
                // Mirrors MatchesStyle with the over image, over colors and over border color. The
                // border width is shared between states and compared as before.
                return NewButton.OverImage == OverImage;
            }
            if (NewButton.FillType == ButtonFillTypes.Texture || NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel || NewButton.FillType == ButtonFillTypes.TextureSmooth)
            {
                if (NewButton.OverImage != OverImage) { return false; }
            }
            
            if (NewButton.Font.Matches(Font) == false || NewButton.FontOverColor != FontOverColor) { return false; }
            if (NewButton.OverColor != OverColor && NewButton.FillType != ButtonFillTypes.None) { return false; }
            if (NewButton.BorderType != BorderType || (NewButton.BorderType != BorderTypes.Normal && (NewButton.BorderOverColor != BorderOverColor || NewButton.BorderWidth != BorderWidth))) { return false; }
           

            return true;
        }
        /// <summary>Returns if a button has the same style as this one</summary>
        public bool MatchesPressStyle(Button NewButton)
        {
            if (MatchesConsistentStyle(NewButton) == false) { return false;}
            //press style
            if (NewButton.FillType == ButtonFillTypes.Image)
            {
                // Mirrors MatchesStyle with the press image, press colors and press border color,
                // after the same shared checks.
                return NewButton.PressImage == PressImage;
            }
            if (NewButton.FillType == ButtonFillTypes.Texture || NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel || NewButton.FillType == ButtonFillTypes.TextureSmooth)
            {
                if (NewButton.PressImage != PressImage) { return false; }
            }
            
            if (NewButton.Font.Matches(Font) == false || NewButton.FontPressColor != FontPressColor) { return false; }
            if (NewButton.PressColor != PressColor && NewButton.FillType != ButtonFillTypes.None) { return false; }
            if (NewButton.BorderType != BorderType || (NewButton.BorderType != BorderTypes.Normal && (NewButton.BorderPressColor != BorderPressColor || NewButton.BorderWidth != BorderWidth))) { return false; }
            
            return true;
        }

        /// Returns an image for the editor
        public IDrawable GetEditorImage()
        {
            // The editor icon is chosen from the toggle flag alone.
            if (MyToggle == true)
            {
                return new Drawable(Icons.ToggleButton);
            }
            else
            {
                return new Drawable(Icons.Button);
            }
        }

        /// <summary>Gets the name of the op for the editor</summary>
        public LangText GetEditorName()
        {
            if (MyToggle == true)
            {
                // The LangText keys are passed as given and resolved wherever LangText is
                // displayed.
                return new LangText("~ToggleButton");
            }
            else
            {
                return new LangText("~Button");
            }
        }

        /// <summary>Returns Xml describing current object</summary>
        public string ToXml(string Name)
        {
            // The element is built as one line: two leading tabs, the start tag with attributes,
            // the content, then the end tag and CRLF. Attributes are written only when they differ
            // from the defaults the XML constructor falls back to.
            HCStringBuilder B = new HCStringBuilder();
            if (MyToggle == true)
            {
                // The element name matches the toggle flag, which the XML constructor does not
                // read. The caller must pass the same flag when reading the element back.
                B.Append("\t\t<ToggleButton name=\"" + Tools.AttEncode(Name) + "\"");
            }
            else
            {
                B.Append("\t\t<Button name=\"" + Tools.AttEncode(Name) + "\"");
            }
            if (string.IsNullOrEmpty(MyFolder) == false)
            {
                B.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            }
            // Scripts are converted to their string form. An empty script is treated like a
            // missing one and omitted.
            if (string.IsNullOrEmpty((string)MyOnClick) == false)
            {
                B.Append(" onclick=\"" + Tools.AttEncode((string)MyOnClick) + "\"");
            }

            if (string.IsNullOrEmpty((string)MyOnRelease) == false)
            {
                B.Append(" onrelease=\"" + Tools.AttEncode((string)MyOnRelease) + "\"");
            }

            if (string.IsNullOrEmpty((string)MyOnOver) == false)
            {
                B.Append(" onover=\"" + Tools.AttEncode((string)MyOnOver) + "\"");
            }
            if (string.IsNullOrEmpty((string)MyOnOut) == false)
            {
                B.Append(" onout=\"" + Tools.AttEncode((string)MyOnOut) + "\"");
            }
            // Colors are written with Tools.FromColor only when they differ from the same
            // IconColors defaults used by the field initializers and the reader's fallbacks.
            if (MyColor != IconColors.Red)
            {
                B.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");
            }
            if (MyGradientColor != IconColors.DarkRed)
            {
                B.Append(" gradientcolor=\"" + Tools.FromColor(MyGradientColor) + "\"");
            }

            // Image names are checked through their getters but written from the fields, and both
            // hold the same string.
            if (string.IsNullOrEmpty(Image) == false)
            {
                B.Append(" image=\"" + Tools.AttEncode(MyImage) + "\"");
            }
            if (string.IsNullOrEmpty(CSSClass) == false)
            {
                B.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            }
            if (MyBorderColor != IconColors.DarkRed)
            {
                B.Append(" bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\"");
            }
            if (MyPressColor != IconColors.Green)
            {
                B.Append(" presscolor=\"" + Tools.FromColor(MyPressColor) + "\"");
            }
            if (MyPressGradientColor != IconColors.DarkGreen)
            {
                B.Append(" pressgradientcolor=\"" + Tools.FromColor(MyPressGradientColor) + "\"");
            }
            if (string.IsNullOrEmpty(PressImage) == false)
            {
                B.Append(" pressimage=\"" + Tools.AttEncode(MyPressImage) + "\"");
            }
            if (MyBorderPressColor != IconColors.DarkGreen)
            {
                B.Append(" borderpresscolor=\"" + Tools.FromColor(MyBorderPressColor) + "\"");
            }
            if (MyOverColor != IconColors.Red)
            {
                B.Append(" overcolor=\"" + Tools.FromColor(MyOverColor) + "\"");
            }
            if (MyOverGradientColor != IconColors.DarkRed)
            {
                B.Append(" overgradientcolor=\"" + Tools.FromColor(MyOverGradientColor) + "\"");
            }
            if (string.IsNullOrEmpty(OverImage) == false)
            {
                B.Append(" overimage=\"" + Tools.AttEncode(MyOverImage) + "\"");
            }
            if (MyBorderOverColor != IconColors.DarkRed)
            {
                B.Append(" borderovercolor=\"" + Tools.FromColor(MyBorderOverColor) + "\"");
            }
            // Enum values are written by member name, which is the form the reader's Enum.Parse
            // expects.
            if (MyFillType != ButtonFillTypes.Solid)
            {
                B.Append(" filltype=\"" + MyFillType.ToString() + "\"");
            }
            if (MyCursor != MovieCursors.CursorPointer)
            {
                B.Append(" cursor=\"" + MyCursor.ToString() + "\"");
            }
            if (string.IsNullOrEmpty(CustomCursor) == false)
            {
                B.Append(" customcursor=\"" + Tools.AttEncode(MyCustomCursor) + "\"");
            }
            // The stored MyShape is written even for HTML or Image fills, where the Shape getter
            // would read Box. The shape-specific blocks further down use the getter instead.
            if (MyShape != ButtonShapes.Box)
            {
                B.Append(" shape=\"" + MyShape.ToString() + "\"");
            }
            if (MyBorderType != BorderTypes.Normal)
            {
                B.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
            }
            if (MyBorderWidth != 1)
            {
                B.Append(" borderwidth=\"" + MyBorderWidth.ToString() + "\"");
            }
            if (MyTextEffect != TextEffects.None)
            {
                B.Append(" texteffect=\"" + MyTextEffect.ToString() + "\"");
            }
            if (MyExportSize != ExportSizeTypes.Automatic)
            {
                B.Append(" exportsize=\"" + MyExportSize.ToString() + "\"");
            }
            // The numbers are appended with the current culture's integer format, and the reader
            // turns them back with Tools.ToInt.
            if (MyExportWidth != 100)
            {
                B.Append(" exportwidth=\"" + MyExportWidth + "\"");
            }
            if (MyExportHeight != 100)
            {
                B.Append(" exportheight=\"" + MyExportHeight + "\"");
            }
            if (MyIconType != IconTypes.None)
            {
                B.Append(" icontype=\"" + MyIconType.ToString() + "\"");
            }
            if (MyIconAlign != IconAligns.Left)
            {
                B.Append(" iconalign=\"" + MyIconAlign.ToString() + "\"");
            }
            if (MyIconSymbol != Symbols.Heart)
            {
                B.Append(" iconsymbol=\"" + MyIconSymbol.ToString() + "\"");
            }
            if (MyPressIconSymbol != Symbols.Check)
            {
                B.Append(" pressiconsymbol=\"" + MyPressIconSymbol.ToString() + "\"");
            }
            if (string.IsNullOrEmpty(IconImage) == false)
            {
                B.Append(" iconimage=\"" + Tools.AttEncode(MyIconImage) + "\"");
            }
            if (string.IsNullOrEmpty(PressIconImage) == false)
            {
                B.Append(" pressiconimage=\"" + Tools.AttEncode(MyPressIconImage) + "\"");
            }
            // A non-zero icon size is written, so the default 30 is always saved. Only 0 is left
            // out.
            if ((int)MyIconSize != 0)
            {
                B.Append(" iconsize=\"" + MyIconSize.ToString() + "\"");
            }
            if ((int)MyGradientAngle != 0)
            {
                B.Append(" gradientangle=\"" + MyGradientAngle.ToString() + "\"");
            }
            if ((double)MyGradientCenterX != 0.0)
            {
                B.Append(" gradientcenterx=\"" + Tools.ToDoubleOrInt(MyGradientCenterX.Value) + "\"");
            }
            if ((double)MyGradientCenterY != 0.0)
            {
                B.Append(" gradientcentery=\"" + Tools.ToDoubleOrInt(MyGradientCenterY.Value) + "\"");
            }
            if ((int)MyBevelWidth != 0)
            {
                B.Append(" bevelwidth=\"" + MyBevelWidth.ToString() + "\"");
            }
            if (MyFontColor != HCColors.White)
            {
                B.Append(" fontcolor=\"" + Tools.FromColor(MyFontColor) + "\"");
            }
            if (MyFontPressColor != HCColors.White)
            {
                B.Append(" fontpresscolor=\"" + Tools.FromColor(MyFontPressColor) + "\"");
            }
            if (MyFontOverColor != HCColors.White)
            {
                B.Append(" fontovercolor=\"" + Tools.FromColor(MyFontOverColor) + "\"");
            }
            // The font writes its own attributes into the same start tag. The XML constructor
            // reads them back by passing the whole node to the WebFont constructor.
            B.Append(Font.ToXml());

            // UseMouseOver and Shadows are written only when true, and IndentOnPress only when
            // false, each matching its field initializer.
            if (MyUseMouseOver == true)
            {
                B.Append(" usemouseover=\"" + UseMouseOver.ToString() + "\"");
            }
            // UseRelease is always written, because its default on reload depends on the toggle
            // flag, not on a fixed value.
            B.Append(" userelease=\"" + UseRelease.ToString() + "\"");
            if (MyShadows == true)
            {
                B.Append(" shadows=\"" + Shadows.ToString() + "\"");
            }
            if (MyIndentOnPress == false)
            {
                B.Append(" indentonpress=\"" + IndentOnPress.ToString() + "\"");
            }
            if (ShadowWidth != 4)
            {
                B.Append(" shadowwidth=\"" + ShadowWidth.ToString() + "\"");
            }
            if (ShadowHeight != 4)
            {
                B.Append(" shadowheight=\"" + ShadowHeight.ToString() + "\"");
            }
            // Corners are written only for a visible RoundBox. An HTML or Image fill, which reads
            // as Box, saves no corner values even if they were changed.
            if (Shape == ButtonShapes.RoundBox)
            {
                if ((int)MyTopLeftCorner != 10)
                {
                    B.Append(" topleftcorner=\"" + MyTopLeftCorner.ToString() + "\"");
                }
                if ((int)MyTopRightCorner != 10)
                {
                    B.Append(" toprightcorner=\"" + MyTopRightCorner.ToString() + "\"");
                }
                if ((int)MyBottomLeftCorner != 10)
                {
                    B.Append(" bottomleftcorner=\"" + MyBottomLeftCorner.ToString() + "\"");
                }
                if ((int)MyBottomRightCorner != 10)
                {
                    B.Append(" bottomrightcorner=\"" + MyBottomRightCorner.ToString() + "\"");
                }
            }
            // Star writes points and both radii even when they equal their defaults. RegularShape
            // writes only points, and Diamond only size.
            if (Shape == ButtonShapes.Star)
            {
                B.Append(" points=\"" + Points + "\"");
                B.Append(" smallradius=\"" + SmallRadius + "\"");
                B.Append(" largeradius=\"" + LargeRadius + "\"");
            }
            if (Shape == ButtonShapes.RegularShape)
            {
                B.Append(" points=\"" + Points + "\"");
            }
            if (Shape == ButtonShapes.Diamond)
            {
                B.Append(" size=\"" + Size + "\"");
            }
            if (string.IsNullOrEmpty(Tooltip) == false)
            {
                B.Append(" tooltip=\"" + Tools.AttEncode(MyTooltip) + "\"");
            }
            if (MyEmbed == true)
            {
                B.Append(" embed=\"" + MyEmbed.ToString() + "\"");
            }
            if (MyToggle == true)
            {
                // A toggle button saves both texts as child elements, even when the press text is
                // null. Tools.XmlEncode handles whatever those null values produce.
                B.Append(" ><Text>" + Tools.XmlEncode(MyText) + "</Text><PressText>" + Tools.XmlEncode(MyPressText) + "</PressText></ToggleButton>\r\n");
            }
            else
            {
                // A plain button's text is the element content, which the reader takes back with
                // InnerText.
                B.Append(" >" + Tools.XmlEncode(MyText) + "</Button>\r\n");
            }
            return B.ToString();
        }

        /// <summary>Returns a value to sort item</summary>
        public string SortName
        {
            get
            {
                // No sort key is given; the value is always null.
                return null;
            }
        }

        /// <summary>Renders an item for the Library preview</summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            // The preview draws the button in a square as tall as the row on its left. For a Box
            // at (0, 0) of 200 by 40, the square is (0, 0, 40, 40).
            HCRectangle Box2 = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
            // The saved state is restored right after drawing, so the clip to the square does not
            // affect the text drawn next.
            Canvas.SaveState();
            Canvas.ClipRectangle(Box2, GraphicsClipTypes.Intersect);
            // The preview uses a fixed scale of 0.3 and passes true as the last flag, where Render
            // passes false. State must be a Library or null, or the cast throws
            // InvalidCastException.
            PNGRender.ButtonImage(Canvas, (Library)State, this, Box2, 0.3, 0.3,true);
            Canvas.RestoreState();
            // The name and script id go to the right of the square, with 4 pixels of space on each
            // side. In the 200 by 40 example the text area starts at 44 and is 200 - 4 - 40 = 156
            // wide.
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box2.Right + 4, Box.Top, Box.Right - 4 - Box2.Right, Box.Height));
        }

        /// <summary>Draws the object of the movie at a point</summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            // The scale is first based on width, with 100 units as the button's base size. If that
            // would make the button taller than the box, the height is used instead. For a 200 by
            // 80 box, the width gives 2.0, 200 is over 80, so the scale becomes 0.8.
            float Scale = ((float)Box.Width) / 100.0f;
            if (((int)(Scale * 100.0f)) > Box.Height)
            {
                Scale = ((float)Box.Height) / 100.0f;
            }
            // The square is centered in the box. In the 200 by 80 example its side is 80, its left
            // edge is Box.Left + 100 - 40 = Box.Left + 60, and its top is Box.Top + 40 - 40 =
            // Box.Top.
            HCRectangle Box2 = new HCRectangle(Box.Left + Box.Width / 2 - (int)(Scale * 100.0f * 0.5f), Box.Top + Box.Height / 2 - (int)(Scale * 100.0f * 0.5f), (int)(Scale * 100.0f), (int)(Scale * 100.0f));
            Canvas.SaveState();
            Canvas.ClipRectangle(Box2, GraphicsClipTypes.Intersect);

            // Pressed always draws the press image. The over image is drawn only when UseMouseOver
            // is on, so an Over state otherwise falls through to the normal image.
            if (Mouse == PushButtonState.Pressed)
            {
                PNGRender.ButtonPressImage(Canvas, (Library)State, this, Box2, Scale,Scale,false);
            }
            else if (Mouse == PushButtonState.Over && UseMouseOver == true)
            {
                PNGRender.ButtonOverImage(Canvas, (Library)State, this, Box2, Scale, Scale, false);
            }
            else
            {
                PNGRender.ButtonImage(Canvas, (Library)State, this, Box2, Scale, Scale, false);
            }

            // This restore pairs with the SaveState above, undoing the clip to the square for
            // whatever the caller draws next.
            Canvas.RestoreState();
        }
    }
}
