/*
 * Models a drop-down select input that lives in a library and can be placed in a movie. It holds
 * resting, mouse-over and focus colours, border and font settings, three event scripts and an
 * option list. An instance gets its state from field defaults, from an XML node, or by copying
 * another instance. ToXml writes back only values that differ from the field defaults, so
 * reloading through the XML constructor restores the same state. Property setters report changes
 * to GlobalChange, and the Get*Color helpers pick the per-state colours that Render and
 * RenderPreview paint with, showing the text of the first selected option.
 */
namespace QuataRex.Animation
{
    using QuataRex.CustomValues;
    using SolbeRia;
    using SolbeRia.Art;
    using SolbeRia.Languages;
    using SolbeRia.Xml;
    using QuataRex;
    using System;

    /// <summary>
    /// Every ILibraryItem capability flag below returns a fixed answer; only Folder and the style,
    /// script and option properties differ between instances.
    /// </summary>
    [Editable(ReadOnly = true)]
    public class InputSelect : ILibraryItem, IEditableObject, QuataRex.Controls.IPropertyPreview
    {
        /// <summary>
        /// Written to XML only when non-null and non-empty, so an unset folder reloads as null.
        /// </summary>
        private string MyFolder;
        /// <summary>
        /// Each colour default set here appears twice more: as the fallback argument in the XML
        /// constructor and as the skip value in ToXml. A file that omits an attribute reloads that
        /// default, so changing a default means changing all three places together.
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
        /// Only instances made with the parameterless constructor keep this Input-based font,
        /// because the XML constructor always replaces it with a font built on FontBase.Normal.
        /// </summary>
        private WebFont MyFont = new WebFont("", FontBase.Input);
        /// <summary>
        /// While true, every Get*Color method ignores the colour fields and returns ArtColors theme
        /// colours, and the drawing code leaves the border pen's dash style unset.
        /// </summary>
        private bool MyUseNativeStyle = true;
        private string MyCSSClass;
        private bool MyUseMouseOver = false;
        private bool MyUseFocus = false;
        private BorderTypes MyBorderType = BorderTypes.Solid;
        /// <summary>
        /// Drawing skips the border when this is zero or BorderType is None; otherwise the width is
        /// mapped into bands of pen widths.
        /// </summary>
        private int MyBorderWidth = 1;
        private TextScaleTypes MyTextScale = TextScaleTypes.TextScaleNone;
        /// <summary>
        /// The scripts stay null until they are set or loaded; ToXml casts each to string and
        /// writes no attribute when the result is null or empty.
        /// </summary>
        private Script MyOnFocus;
        private Script MyOnBlur;
        private Script MyOnChange;
        /// <summary>
        /// Starts as an empty list so Value, Render and ToXml work before any option list is
        /// loaded.
        /// </summary>
        private OptionList MyOptionList = new OptionList();

        public InputSelect()
        {

        }
        /// <summary>
        /// Each setting comes from an attribute of N; a missing attribute leaves the field at its
        /// initializer default, and each colour read passes that same default to Tools.ToColor.
        /// </summary>
        public InputSelect(XmlNode N)
        {
            if(N["folder"] != null)
              MyFolder = N["folder"].Value;
            //Get the colour values
            if(N["backcolor"] != null)
              MyBackColor = Tools.ToColor(N["backcolor"].Value, HCColors.White);
            if(N["bordercolor"] != null)
              MyBorderColor = Tools.ToColor(N["bordercolor"].Value, HCColors.DarkGray);
            if(N["fontcolor"] != null)
              MyFontColor = Tools.ToColor(N["fontcolor"].Value, HCColors.Black);
            
            if(N["backovercolor"] != null)
              MyBackOverColor = Tools.ToColor(N["backovercolor"].Value, HCColors.White);
            if(N["borderovercolor"] != null)
              MyBorderOverColor = Tools.ToColor(N["borderovercolor"].Value, HCColors.Black);
            if(N["fontovercolor"] != null)
              MyFontOverColor = Tools.ToColor(N["fontovercolor"].Value, HCColors.Black);

            if(N["backfocuscolor"] != null)
              MyBackFocusColor = Tools.ToColor(N["backfocuscolor"].Value, HCColors.White);
            if(N["borderfocuscolor"] != null)
              MyBorderFocusColor = Tools.ToColor(N["borderfocuscolor"].Value, IconColors.Blue);
            if(N["fontfocuscolor"] != null)
              MyFontFocusColor = Tools.ToColor(N["fontfocuscolor"].Value, HCColors.Black);

            // textscale takes priority: the legacy scalefontsize attribute is read only when
            // textscale is absent, so a node with both uses textscale even when that value fails
            // to parse.
            if(N["textscale"] != null)
            {
                try
                {
                    // Enum.Parse is case-sensitive here and throws on an unknown name; the catch
                    // keeps the TextScaleNone default. ToXml writes enum names with ToString, so
                    // saved values parse back.
                    MyTextScale = (TextScaleTypes)Enum.Parse(typeof(TextScaleTypes), N["textscale"].Value);
                }
                catch
                {
                    //Ignore
                }
            }
            else if (N["scalefontsize"] != null)
            {
                //Old unsupported value
                if (Convert.ToBoolean(N["scalefontsize"].Value))
                {
                    // A true legacy flag maps to movie scaling, and false maps to no scaling.
                    MyTextScale = TextScaleTypes.TextScaleMovie;
                }
                else
                {
                    MyTextScale = TextScaleTypes.TextScaleNone;
                }
            }

            // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
            // FormatException on other text; unlike the enum parses, these reads have no catch
            // around them.
            if(N["usenativestyle"] != null)
              MyUseNativeStyle = Convert.ToBoolean(N["usenativestyle"].Value);
            if(N["usemouseover"] != null)
              MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value);
            if(N["usefocus"] != null)
              MyUseFocus = Convert.ToBoolean(N["usefocus"].Value);

            if(N["borderwidth"] != null)
              MyBorderWidth = Tools.ToInt(N["borderwidth"].Value);
            
            // Same pattern as textscale: an unknown name is swallowed and the Solid default
            // remains.
            if(N["bordertype"] != null)
            {
                try
                {
                    MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
                }
                catch
                {
                    //Ignore
                }
            }
            
            // The font is replaced unconditionally from N, whether or not N carries font
            // attributes.
            MyFont = new WebFont("", N, FontBase.Normal);

            if (N["onfocus"] != null)
                MyOnFocus = new Script(N["onfocus"].Value);
            if (N["onblur"] != null)
                MyOnBlur = new Script(N["onblur"].Value);
            if (N["onchange"] != null)
                MyOnChange = new Script(N["onchange"].Value);

            // The attribute text is passed through CSS and cast back to string before it is
            // stored.
            if (N["cssclass"] != null)
                MyCSSClass = (string)new CSS(N["cssclass"].Value);

            // Only the direct children of N are walked. Each child named OptionList replaces the
            // list, so with several such children the last one wins. Other children are ignored,
            // and with none the empty initial list stays.
            for (XmlNode I = N.FirstChild; I != null; I = I.NextSibling)
            {
                string Name = I.Name;

                if (Name == "OptionList")
                {
                    MyOptionList = new OptionList(I);
                }
            }
        }

        /// <summary>
        /// Duplicate calls this constructor. Font and OptionList are taken through their own
        /// Duplicate methods; every other member, the scripts included, is assigned from the
        /// source's property as it stands.
        /// </summary>
        public InputSelect(InputSelect NewInputSelect)
        {
            MyOnFocus = NewInputSelect.OnFocus;
            MyOnBlur = NewInputSelect.OnBlur;
            MyOnChange = NewInputSelect.OnChange;
            MyFontColor = NewInputSelect.FontColor;
            MyBackColor = NewInputSelect.BackColor;
            MyBorderColor = NewInputSelect.BorderColor;

            MyFontOverColor = NewInputSelect.FontOverColor;
            MyBackOverColor = NewInputSelect.BackOverColor;
            MyBorderOverColor = NewInputSelect.BorderOverColor;

            MyFontFocusColor = NewInputSelect.FontFocusColor;
            MyBackFocusColor = NewInputSelect.BackFocusColor;
            MyBorderFocusColor = NewInputSelect.BorderFocusColor;

            MyFont = NewInputSelect.Font.Duplicate();
            MyFolder = NewInputSelect.Folder;

            MyTextScale = NewInputSelect.TextScale;
            MyUseNativeStyle = NewInputSelect.UseNativeStyle;
            MyUseMouseOver = NewInputSelect.UseMouseOver;
            MyUseFocus = NewInputSelect.UseFocus;
            MyBorderColor = NewInputSelect.BorderColor;
            MyBorderType = NewInputSelect.BorderType;
            MyBorderWidth = NewInputSelect.BorderWidth;
            MyOptionList = NewInputSelect.OptionList.Duplicate();
            MyCSSClass = NewInputSelect.CSSClass;
        }
        /// <summary>
        /// The capability answers from here through AllowEdit are constants that do not depend on
        /// any field.
        /// </summary>
        public bool HasScriptId
        {
            get
            {
                return true;
            }
        }
        public bool HasVerticalText
        {
            get
            {
                return true;
            }
        }
        public bool HasWebPage
        {
            get
            {
                return false;
            }
        }
        public bool HasOuterBorder
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Returns 360 whatever movie is passed in.
        /// </summary>
        public int RotateDivision(ISceneHolder Movie)
        {
            return 360;
        }
        public bool AllowInTimeline
        {
            get
            {
                return false;
            }
        }
        public bool AllowReload
        {
            get
            {
                return false;
            }
        }
        public bool AllowRename
        {
            get
            {
                return true;
            }
        }
        public bool AllowSave
        {
            get
            {
                return true;
            }
        }
        public bool AllowInMovie
        {
            get
            {
                return true;
            }
        }
        public bool AllowConvertToImage
        {
            get
            {
                return false;
            }
        }
        public bool ContainsImages
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false for any name, which agrees with ContainsImages.
        /// </summary>
        public bool ContainsImage(string Image)
        {
            return false;
        }
        public bool AllowFlip
        {
            get
            {
                return false;
            }
        }
        public bool AllowSkew
        {
            get
            {
                return false;
            }
        }
        public bool AllowEdit
        {
            get
            {
                return false;
            }
        }
        public string Folder
        {
            get
            {
                return (MyFolder);
            }
            set
            {
                MyFolder = value;
            }
        }
        /// <summary>
        /// Every instance reports the same 200 by 50 default size.
        /// </summary>
        public HCSize DefaultSize
        {
            get
            {
                return (new HCSize(200, 50));
            }
        }
        public LibraryItemTypes Type
        {
            get
            {
                return (LibraryItemTypes.InputSelect);
            }
        }
        /// <summary>
        /// Goes through the copy constructor, so a duplicate follows the same copy rules as a
        /// direct copy.
        /// </summary>
        public ILibraryItem Duplicate()
        {
            InputSelect NewInputSelect;

            NewInputSelect = new InputSelect(this);

            return (NewInputSelect);
        }

        [Editable(Custom=true, Icon=Icons.SelectAreaRound, Help="~OptionListHelp")]
        public OptionList OptionList
        {
            get
            {
                return (MyOptionList);
            }
            set
            {
                // Notifies only when a different list object is assigned; edits made inside the
                // current OptionList object do not pass through this setter.
                if(MyOptionList != value)
                {
                    MyOptionList = value;

                    GlobalChange.ChangeValue(this, "OptionList");
                }
            }
        }


        [Editable(Requires=new string[]{"UseFocus"}, Help="~OnFocusHelp")]
        public Script OnFocus
        {
            get
            {
                return (MyOnFocus);
            }
            // The three script setters notify on every assignment, even one that repeats the
            // current value; the colour and flag setters notify only when the value changes.
            set
            {
                MyOnFocus = value;

                GlobalChange.ChangeValue(this, "OnFocus");
            }
        }

        [Editable(Requires=new string[]{"UseFocus"}, Help="~OnBlurHelp")]
        public Script OnBlur
        {
            get
            {
                return (MyOnBlur);
            }
            set
            {
                MyOnBlur = value;

                GlobalChange.ChangeValue(this, "OnBlur");
            }
        }

        [Editable(Help="~OnChangeHelp", Variables=new string[]{"Text:String", "Value:String"})]
        public Script OnChange
        {
            get
            {
                return (MyOnChange);
            }
            set
            {
                MyOnChange = value;

                GlobalChange.ChangeValue(this, "OnChange");
            }
        }
        [Editable(Help="~UseNativeStyleHelp")]
        public bool UseNativeStyle
        {
            get
            {
                return(MyUseNativeStyle);
            }
            set
            {
                // Flipping this changes which branch every Get*Color method takes, and whether
                // RenderPreview and Render apply BorderType as the pen's dash style.
                if(MyUseNativeStyle != value)
                {
                    MyUseNativeStyle = value;

                    GlobalChange.ChangeValue(this, "UseNativeStyle");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle"}, Help="~UseMouseOverInputHelp")]
        public bool UseMouseOver
        {
            get
            {
                return(MyUseMouseOver);
            }
            set
            {
                if(MyUseMouseOver != value)
                {
                    MyUseMouseOver = value;
                    
                    GlobalChange.ChangeValue(this, "UseMouseOver");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle"}, Help="~UseFocusHelp")]
        public bool UseFocus
        {
            get
            {
                return(MyUseFocus);
            }
            set
            {
                if(MyUseFocus != value)
                {
                    MyUseFocus = value;
                    
                    GlobalChange.ChangeValue(this, "UseFocus");
                }
            }
        }

        [Editable(Requires=new string[]{"!UseNativeStyle"}, Help="~BackColorHelp")]
        public HCColor BackColor
        {
            get
            {
                return(MyBackColor);
            }
            // The colour setters compare with != and call GlobalChange only for a real change, so
            // assigning the current colour again sends no notice.
            set
            {
                if(MyBackColor != value)
                {
                    MyBackColor = value;
                    
                    GlobalChange.ChangeValue(this, "BackColor");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle", "UseMouseOver"}, Help="~BackOverColorHelp")]
        public HCColor BackOverColor
        {
            get
            {
                return(MyBackOverColor);
            }
            set
            {
                if(MyBackOverColor != value)
                {
                    MyBackOverColor = value;
                    
                    GlobalChange.ChangeValue(this, "BackOverColor");
                }
            }
        }

        [Editable(Requires=new string[]{"!UseNativeStyle", "UseFocus"}, Help="~BackFocusColorHelp")]
        public HCColor BackFocusColor
        {
            get
            {
                return(MyBackFocusColor);
            }
            set
            {
                if(MyBackFocusColor != value)
                {
                    MyBackFocusColor = value;
                    
                    GlobalChange.ChangeValue(this, "BackFocusColor");
                }
            }
        }

        [Editable(Requires=new string[]{"!UseNativeStyle"}, Help="~BorderTypeHelp")]
        public BorderTypes BorderType
        {
            get
            {
                return(MyBorderType);
            }
            set
            {
                if(MyBorderType != value)
                {
                    MyBorderType = value;
                    
                    GlobalChange.ChangeValue(this, "BorderType");
                }
            }
        }
        /// <summary>
        /// RequiresValue pairs BorderType with "!None", which matches the drawing code skipping the
        /// border entirely when BorderType is None.
        /// </summary>
        [Editable(Requires=new string[]{"!UseNativeStyle"}, RequiresValue=new string[]{"BorderType", "!None"}, Help="~BorderColorHelp")]
        public HCColor BorderColor
        {
            get
            {
                return(MyBorderColor);
            }
            set
            {
                if(MyBorderColor != value)
                {
                    MyBorderColor = value;
                    
                    GlobalChange.ChangeValue(this, "BorderColor");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle", "UseMouseOver"}, RequiresValue=new string[]{"BorderType", "!None"}, Help="~BorderOverColorHelp")]
        public HCColor BorderOverColor
        {
            get
            {
                return(MyBorderOverColor);
            }
            set
            {
                if(MyBorderOverColor != value)
                {
                    MyBorderOverColor = value;
                    
                    GlobalChange.ChangeValue(this, "BorderOverColor");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle", "UseFocus"}, RequiresValue=new string[]{"BorderType", "!None"}, Help="~BorderFocusColorHelp")]
        public HCColor BorderFocusColor
        {
            get
            {
                return(MyBorderFocusColor);
            }
            set
            {
                if(MyBorderFocusColor != value)
                {
                    MyBorderFocusColor = value;
                    
                    GlobalChange.ChangeValue(this, "BorderFocusColor");
                }
            }
        }
        /// <summary>
        /// The editor limits this to 0–100, but drawing maps it into three pen widths, so 10 and
        /// 100 both draw with a 3-pixel pen.
        /// </summary>
        [Editable(Requires=new string[]{"!UseNativeStyle"}, Min=0, Max=100, RequiresValue=new string[]{"BorderType", "!None"},  Help="~BorderWidthHelp")]
        public int BorderWidth
        {
            get
            {
                return(MyBorderWidth);
            }
            set
            {
                if(MyBorderWidth != value)
                {
                    MyBorderWidth = value;
                    
                    GlobalChange.ChangeValue(this, "BorderWidth");
                }
            }
        }
        
        [Editable(Help="~WebFontHelp")]
        public WebFont Font
        {
            get
            {
                return(MyFont);
            }
            set
            {
                // Fonts are compared with Matches rather than by reference: assigning a font that
                // matches keeps the old object and sends no notice.
                if(!MyFont.Matches(value))
                {
                    MyFont = value;
                    
                    GlobalChange.ChangeValue(this, "Font");
                }
            }
        }

        [Editable(Help="~TextScaleHelp")]
        public TextScaleTypes TextScale
        {
            get
            {
                return(MyTextScale);
            }
            set
            {
                if(MyTextScale != value)
                {
                    MyTextScale = value;
                    
                    GlobalChange.ChangeValue(this, "TextScale");
                }
            }
        }

        [Editable(Requires=new string[]{"!UseNativeStyle"}, Help="~FontColorHelp")]
        public HCColor FontColor
        {
            get
            {
                return(MyFontColor);
            }
            set
            {
                if(MyFontColor != value)
                {
                    MyFontColor = value;
                    
                    GlobalChange.ChangeValue(this, "FontColor");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle", "UseMouseOver"}, Help="~FontOverColorHelp")]
        public HCColor FontOverColor
        {
            get
            {
                return(MyFontOverColor);
            }
            set
            {
                if(MyFontOverColor != value)
                {
                    MyFontOverColor = value;
                    
                    GlobalChange.ChangeValue(this, "FontOverColor");
                }
            }
        }
        [Editable(Requires=new string[]{"!UseNativeStyle", "UseFocus"}, Help="~FontFocusColorHelp")]
        public HCColor FontFocusColor
        {
            get
            {
                return(MyFontFocusColor);
            }
            set
            {
                if(MyFontFocusColor != value)
                {
                    MyFontFocusColor = value;
                    
                    GlobalChange.ChangeValue(this, "FontFocusColor");
                }
            }
        }

        public bool IsPro
        {
            get
            {
                // Evaluated on every read, so the answer can differ from one read to the next;
                // CSSClass lists IsPro under Requires.
                return(Keyboard.F5);
            }
        }
        [Editable(Help="~CSSClassHelp", Requires=new string[]{"IsPro"})]
        public string CSSClass
        {
          get
          {
              return (MyCSSClass);
          }
          set
          {
              // Stores and notifies unconditionally, including for null or a repeated value.
              MyCSSClass = value;
              GlobalChange.ChangeValue(this, "CSSClass");
          }
        }
        public object Value
        {
            get 
            {
                // Options are scanned in list order and the text of the first one whose
                // OptionSelected is true is returned. An empty list, or one with nothing selected,
                // yields null, and both render methods cast that result to string.
                for(int Index = 0; Index < MyOptionList.Count; Index++)
                {
                    if(MyOptionList[Index].OptionSelected)
                    {
                        return(MyOptionList[Index].OptionText);
                    }
                }

                return (null);
            }
            set 
            {
            }
        }
        public void Dispose()
        {

        }
        /// <summary>
        /// Two instances match when both use native style, since the colours are then unused, or
        /// when the font (by Matches), the resting colours, TextScale, BorderType and BorderWidth
        /// are all equal. UseMouseOver, UseFocus and CSSClass are not compared. If only one side is
        /// native, the field comparison decides.
        /// </summary>
        public bool MatchesStyle(InputSelect NewInputSelect)
        {
            return((NewInputSelect.UseNativeStyle && UseNativeStyle) ||
                (NewInputSelect.Font.Matches(Font) &&
                NewInputSelect.FontColor == FontColor &&
                NewInputSelect.BorderColor == BorderColor && 
                NewInputSelect.BackColor == BackColor && 
                NewInputSelect.TextScale == TextScale && 
                NewInputSelect.BorderType == BorderType && 
                NewInputSelect.BorderWidth == BorderWidth)
                );
        }
        /// <summary>
        /// Same rule as MatchesStyle, with the three mouse-over colours in place of the resting
        /// colours.
        /// </summary>
        public bool MatchesOverStyle(InputSelect NewInputSelect)
        {
            return((NewInputSelect.UseNativeStyle && UseNativeStyle) ||
                (NewInputSelect.Font.Matches(Font) &&
                NewInputSelect.FontOverColor == FontOverColor &&
                NewInputSelect.BorderOverColor == BorderOverColor && 
                NewInputSelect.BackOverColor == BackOverColor && 
                NewInputSelect.TextScale == TextScale && 
                NewInputSelect.BorderType == BorderType && 
                NewInputSelect.BorderWidth == BorderWidth)
                );
        }

        /// <summary>
        /// Same rule again, with the three focus colours compared instead.
        /// </summary>
        public bool MatchesFocusStyle(InputSelect NewInputSelect)
        {
            return((NewInputSelect.UseNativeStyle && UseNativeStyle) ||
                (NewInputSelect.Font.Matches(Font) &&
                NewInputSelect.FontFocusColor == FontFocusColor &&
                NewInputSelect.BorderFocusColor == BorderFocusColor && 
                NewInputSelect.BackFocusColor == BackFocusColor && 
                NewInputSelect.TextScale == TextScale && 
                NewInputSelect.BorderType == BorderType && 
                NewInputSelect.BorderWidth == BorderWidth)
                );
        }

        public IDrawable GetEditorImage()
        {
            return(new Drawable(Icons.SelectArea));
        }
        public LangText GetEditorName()
        {
            return(new LangText("~InputSelect"));
        }
        /// <summary>
        /// Output is an opening tag with attributes, then the font's attributes, then "&gt;", then
        /// the optional option list and the closing tag. Optional attributes are emitted only when
        /// they differ from their defaults, which the XML constructor restores when they are
        /// missing.
        /// </summary>
        public string ToXml(string Name)
        {
             HCStringBuilder b = new HCStringBuilder();

            // The name is attribute-encoded and the element is indented with two tabs; each line
            // ends with CRLF.
            b.Append("\t\t<InputSelect name=\"" + Tools.AttEncode(Name) + "\"");

            if(!string.IsNullOrEmpty(MyFolder))
            {
                b.Append( " folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            }

            // Scripts are cast to string. Null or empty scripts produce no attribute, and on load
            // a missing attribute leaves the script empty.
            if(!string.IsNullOrEmpty((string)MyOnFocus))
            {
                 b.Append( " onfocus=\"" + Tools.AttEncode((string)MyOnFocus) + "\"");
            }
            if(!string.IsNullOrEmpty((string)MyOnBlur))
            {
                 b.Append( " onblur=\"" + Tools.AttEncode((string)MyOnBlur) + "\"");
            }
            if(!string.IsNullOrEmpty((string)MyOnChange))
            {
                 b.Append( " onchange=\"" + Tools.AttEncode((string)MyOnChange) + "\"");
            }

            // A colour equal to its field default is omitted, because the XML constructor falls
            // back to that same colour when the attribute is missing.
            if(MyFontColor != HCColors.Black)
            {
                b.Append( " fontcolor=\"" + Tools.FromColor(MyFontColor) + "\"");
            }
            if(MyBackColor != HCColors.White)
            {
                b.Append( " backcolor=\"" + Tools.FromColor(MyBackColor) + "\"");
            }
            if(MyBorderColor != HCColors.DarkGray)
            {
                b.Append( " bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\"");
            }

            if(MyFontOverColor != HCColors.Black)
            {
                b.Append( " fontovercolor=\"" + Tools.FromColor(MyFontOverColor) + "\"");
            }
            if(MyBackOverColor != HCColors.White)
            {
                b.Append( " backovercolor=\"" + Tools.FromColor(MyBackOverColor) + "\"");
            }
            if(MyBorderOverColor != HCColors.Black)
            {
                b.Append( " borderovercolor=\"" + Tools.FromColor(MyBorderOverColor) + "\"");
            }

            if(MyFontFocusColor != HCColors.Black)
            {
                b.Append( " fontfocuscolor=\"" + Tools.FromColor(MyFontFocusColor) + "\"");
            }
            if(MyBackFocusColor != HCColors.White)
            {
                b.Append( " backfocuscolor=\"" + Tools.FromColor(MyBackFocusColor) + "\"");
            }
            if(MyBorderFocusColor != IconColors.Blue)
            {
                b.Append( " borderfocuscolor=\"" + Tools.FromColor(MyBorderFocusColor) + "\"");
            }

            if(MyBorderType != BorderTypes.Solid)
            {
                b.Append( " bordertype=\"" + MyBorderType.ToString() + "\"");
            }
            if(MyBorderWidth != 1)
            {
                b.Append( " borderwidth=\"" + MyBorderWidth.ToString() + "\"");
            }
            if(MyTextScale != TextScaleTypes.TextScaleNone)
            {
                b.Append( " textscale=\"" + MyTextScale.ToString() + "\"");
            }
            // usenativestyle is written only when false, giving "False", while usemouseover and
            // usefocus are written only when true, giving "True"; Convert.ToBoolean reads both
            // forms back.
            if(!UseNativeStyle)
            {
                b.Append( " usenativestyle=\"" + UseNativeStyle.ToString() + "\"");
            }
            if(UseMouseOver)
            {
                b.Append( " usemouseover=\"" + UseMouseOver.ToString() + "\"");
            }
            if(UseFocus)
            {
                b.Append( " usefocus=\"" + UseFocus.ToString() + "\"");
            }
            // The test reads the CSSClass property and the value comes from MyCSSClass; both read
            // the same field.
            if(!string.IsNullOrEmpty(CSSClass))
            {
                b.Append( " cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            }
            // The font's XML is appended before ">", so it becomes part of the opening tag and the
            // XML constructor reads it from the same node.
            b.Append(MyFont.ToXml());

            b.Append(" >\r\n");

            // An empty list writes no child element; on reload the XML constructor then keeps its
            // fresh empty list.
            if(MyOptionList.Count > 0)
            {
                b.Append(MyOptionList.ToXml());
            }
            
            b.Append("</InputSelect>\r\n");

            return(b.ToString());
        }
        public string SortName
        {
            get
            {
                return(null);
            }
        }

        public double GetEditorImageRatio()
        {
            // The same ratio is returned for every instance.
            return(2.6);
        }
                
        /// <summary>
        /// Precedence: native style wins outright, then mouse-over when both Over and UseMouseOver
        /// are true, then focus when both Focused and UseFocus are true, and otherwise the resting
        /// FontColor. For example, with native style off, Over and Focused both true, UseMouseOver
        /// false and UseFocus true, the result is FontFocusColor. Under native style all three
        /// branches return ArtColors.InputText.
        /// </summary>
        public HCColor GetFontColor(bool Focused, bool Over)
        {
            HCColor Color = FontColor;

            if(UseNativeStyle)
            {
                if (Over)
                {
                    Color = ArtColors.InputText;
                }
                else if(Focused)
                {
                    Color = ArtColors.InputText;
                }
                else
                {
                    Color = ArtColors.InputText;
                }
            }
            else if(Over && UseMouseOver)
            {
                Color = FontOverColor;
            }
            else if(Focused && UseFocus)
            {
                Color = FontFocusColor;
            }

            return(Color);
        }
        /// <summary>
        /// Same precedence as GetFontColor, but under native style each state has its own edge
        /// colour, and hover is checked before focus.
        /// </summary>
        public HCColor GetBorderColor(bool Focused, bool Over)
        {
            HCColor Color = BorderColor;

            if(UseNativeStyle)
            {
                if (Over)
                {
                    Color = ArtColors.InputOverEdge;
                }
                else if(Focused)
                {
                    Color = ArtColors.InputFocusEdge;
                }
                else
                {
                    Color = ArtColors.InputEdge;
                }
            }
            else if (Over && UseMouseOver)
            {
                Color = BorderOverColor;
            }
            else if(Focused && UseFocus)
            {
                Color = BorderFocusColor;
            }

            return(Color);
        }
        /// <summary>
        /// Same precedence as GetFontColor; under native style every state returns ArtColors.Input.
        /// </summary>
        public HCColor GetBackColor(bool Focused, bool Over)
        {
            HCColor Color = BackColor;

            if(UseNativeStyle)
            {
                if (Over)
                {
                    Color = ArtColors.Input;
                }
                else if(Focused)
                {
                    Color = ArtColors.Input;
                }
                else
                {
                    Color = ArtColors.Input;
                }
            }
            else if(Over && UseMouseOver)
            {
                Color = BackOverColor;
            }
            else if(Focused && UseFocus)
            {
                Color = BackFocusColor;
            }

            return(Color);
        }
        /// <summary>
        /// The control is drawn at the left of Box in an area three times Box.Height wide, and the
        /// name and script id go to its right. For example, with Box.Height 20 the text box is 60
        /// by 20, inset to 59 by 19 at Left+1, Top+1; the button is min(59/5, 19) = 11 wide, and
        /// the caret is min(13.3, 7.7) truncated to 7.
        /// </summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            HCRectangle TextBox  = new HCRectangle(Box.Left, Box.Top, Box.Height * 3, Box.Height);
            TextBox = new HCRectangle(TextBox.Left +1, TextBox.Top + 1, TextBox.Width -1 , TextBox.Height -1);
            string Text = (string)Value;

            // The drop-down button takes a fifth of the text box width, but never more than its
            // height, so it is at most square.
            int MyButtonWidth = Math.Min(TextBox.Width / 5, TextBox.Height); 

            HCRectangle ButtonBox = new HCRectangle(TextBox.Right - MyButtonWidth, TextBox.Top, MyButtonWidth,
                TextBox.Height);
            
            // The preview always uses resting colours: both Focused and Over are passed as false.
            HCBrush BackBrush = new HCBrush(GetBackColor(false, false));
            HCBrush FontBrush = new HCBrush(GetFontColor(false, false));

            Canvas.FillRectangle(BackBrush, TextBox);

            // The text and caret are clipped to Box, and the clip is restored before the border is
            // drawn.
            Canvas.SaveState();
            Canvas.ClipRectangle(Box,GraphicsClipTypes.Intersect);

            // The vertical alignment is saved before MyFont.Render and put back afterwards, so the
            // font's stored alignment is the same after drawing as before.
            VAligns OldVerticalAlign = MyFont.VerticalAlign;
            MyFont.Render(Canvas, Text, FontBrush,TextBox, 1, true, false, false, 
                ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
            MyFont.VerticalAlign = OldVerticalAlign;

            // The caret is 70% of the button's smaller side, truncated to an integer and centred
            // in the button.
            int Size = (int)Math.Min(ButtonBox.Height * .7, ButtonBox.Width * .7);
            SymbolHelper.Get(Symbols.Caret).Draw(Canvas, FontBrush, new HCRectangleD(ButtonBox.Left + (ButtonBox.Width - Size) /2,
                ButtonBox.Top + (ButtonBox.Height - Size)/2, Size, Size));

            Canvas.RestoreState();
            
            if(BorderType != BorderTypes.None && BorderWidth > 0)
            {
                int MyPenWidth = 0;
                // The border width maps to a pen width in bands: 1–3 gives 1, 4–7 gives 2, and 8
                // or more gives 3. For example, a BorderWidth of 5 draws with a 2-pixel pen.
                if (BorderWidth > 0 && BorderWidth < 4)
                {
                    MyPenWidth = 1;
                }
                else if (BorderWidth >= 4 && BorderWidth < 8)
                {
                    MyPenWidth = 2;
                }
                else
                {
                    MyPenWidth = 3;
                }
                HCPen BorderPen = new HCPen(GetBorderColor(false, false), MyPenWidth);

                // Under native style the pen keeps its default dash style, whatever BorderType
                // says.
                if(!UseNativeStyle)
                {
                    BorderPen.DashStyle = BorderType;
                }

                Canvas.DrawRectangle(BorderPen, TextBox);
                // The pen and brushes are created per call and disposed once drawing ends.
                BorderPen.Dispose();
            }

            BackBrush.Dispose();
            FontBrush.Dispose();


            // The label area starts 4 pixels to the right of the control area and takes the rest
            // of Box's width.
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height*3 + 4, Box.Top, Box.Width - 4 - Box.Height*3,Box.Height));
        }
        /// <summary>
        /// The control is centred in Box. Its height is 1.5 times the font size and its width 6
        /// times that height, capped at Box.Width - 2. For example, with font size 12 the height is
        /// 18 and the width 108; in a 100-wide box the width becomes 98, starting at Box.Left + 1.
        /// </summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            int TextHeight = (int)(Font.FontSize * 1.5);
            int TextWidth = TextHeight * 6;

            if (TextWidth > Box.Width -2)
            {
                TextWidth = Box.Width -2;
            }

            HCRectangle TextBox = new HCRectangle(Box.Left + (Box.Width - TextWidth) / 2, Box.Top + (Box.Height - TextHeight) / 2, TextWidth, TextHeight);
            string Text = (string)Value;

            int MyButtonWidth = Math.Min(TextBox.Width / 5, TextBox.Height); 

            HCRectangle ButtonBox = new HCRectangle(TextBox.Right - MyButtonWidth, TextBox.Top, MyButtonWidth,
                TextBox.Height);
            
            // Hover counts only when the mouse state is Over and UseMouseOver is set, and Focused
            // is always passed as false, so this method never draws the focus colours.
            bool Over = Mouse == PushButtonState.Over && UseMouseOver;
            HCBrush BackBrush = new HCBrush(GetBackColor(false, Over));

            HCBrush FontBrush = new HCBrush(GetFontColor(false, Over));

            Canvas.FillRectangle(BackBrush, TextBox);
            Canvas.SaveState();
            Canvas.ClipRectangle(Box,GraphicsClipTypes.Intersect);

            VAligns OldVerticalAlign = MyFont.VerticalAlign;
            MyFont.Render(Canvas, Text, FontBrush,TextBox, 1, true, false, false, 
                ArtColors.CurrentGUI.GetAdjustBrush(0), -1, -1);
            MyFont.VerticalAlign = OldVerticalAlign;

            // Same caret sizing as the preview: 70% of the button's smaller side, centred.
            int Size = (int)Math.Min(ButtonBox.Height * .7, ButtonBox.Width * .7);
            SymbolHelper.Get(Symbols.Caret).Draw(Canvas, FontBrush, new HCRectangleD(ButtonBox.Left + (ButtonBox.Width - Size) /2,
                ButtonBox.Top + (ButtonBox.Height - Size)/2, Size, Size));

            Canvas.RestoreState();
            
            if(BorderType != BorderTypes.None && BorderWidth > 0)
            {
                int MyPenWidth = 0;
                // Same pen-width bands as RenderPreview.
                if (BorderWidth > 0 && BorderWidth < 4)
                {
                    MyPenWidth = 1;
                }
                else if (BorderWidth >= 4 && BorderWidth < 8)
                {
                    MyPenWidth = 2;
                }
                else
                {
                    MyPenWidth = 3;
                }
                // The border always takes the resting colour, whether or not the mouse is over the
                // control.
                HCPen BorderPen = new HCPen(GetBorderColor(false, false), MyPenWidth);
                
                if(!UseNativeStyle)
                {
                    BorderPen.DashStyle = BorderType;
                }

                Canvas.DrawRectangle(BorderPen, TextBox);
                BorderPen.Dispose();
            }

            BackBrush.Dispose();
            FontBrush.Dispose();
        }
    }
}
