/*
 * Models a checkbox input, or an option-style input when the option flag is set, as a library item
 * that can be edited, saved to XML, compared by style and drawn. Instances come from plain values,
 * from an XML node, or as a copy of another instance, and every constructor assigns the backing
 * fields directly, so no change is reported while building. Most setters report the property name
 * to SolbeRia.GlobalChange only when the value really changes. ToXml writes only values that
 * differ from the field initializers, and the XML constructor reads the same names back, so
 * defaults, names and formats on both sides must stay in step. The three Matches methods compare
 * normal, mouse-over and focus looks, and Render and RenderPreview draw through
 * PNGRender.DrawCheckbox.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;
using QuataRex.CustomValues;

namespace QuataRex.Animation {
/// <summary>
///     This encapsulates the input checkbox.
/// </summary>
[Editable(ReadOnly=true)]
public class InputCheckbox : ILibraryItem, IEditableObject, Controls.IPropertyPreview {
  /// <summary>
  /// Fixed at construction with no setter; it picks the element name and closing tag in ToXml, the
  /// Type value, the editor icon and name, and the default padding of 25 instead of 10.
  /// </summary>
  bool MyOption = false;
  /// <summary>
  /// Option items start with the Circle type and padding 25; every other field keeps its
  /// initializer. For example, new InputCheckbox(false, true) gives an unchecked Circle with
  /// padding 25 and a white back colour.
  /// </summary>
  public InputCheckbox(bool NewValue, bool NewOption) {
    MyOption = NewOption;
    MyChecked = NewValue;
    if (MyOption){
      MyCheckboxType = CheckboxTypes.Circle;
      MyPadding = 25;
    }
  }
   
  /// <summary>
  /// The option defaults are applied before any entry is read, so a checkboxtype or padding entry
  /// in the node overrides them. Each entry is optional, and a missing one leaves the field
  /// initializer or option default in place.
  /// </summary>
  public InputCheckbox(XmlNode N, bool NewOption) {
    MyOption = NewOption;
    if (MyOption){
      MyCheckboxType = CheckboxTypes.Circle;
      MyPadding = 25;
    }
    // The inner text is the "True" or "False" that ToXml writes from MyChecked. Convert.ToBoolean
    // throws FormatException for any other text, so the element text must not be left out or
    // changed.
    MyChecked = Convert.ToBoolean(N.InnerText);
    if (N["folder"] != null) {
      MyFolder = N["folder"].Value;
    }
    if (N["backcolor"] != null) {
      // Each colour lookup passes the same colour as the field initializer as its second argument.
      MyBackColor = SolbeRia.Tools.ToColor(N["backcolor"].Value, HCColors.White);
    }
    if (N["bordercolor"] != null) {
      MyBorderColor = SolbeRia.Tools.ToColor(N["bordercolor"].Value, HCColors.DarkGray);
    }
    if (N["forecolor"] != null) {
      MyForeColor = SolbeRia.Tools.ToColor(N["forecolor"].Value, HCColors.Black);
    }
    if (N["checkedcolor"] != null) {
      MyCheckedColor = SolbeRia.Tools.ToColor(N["checkedcolor"].Value, IconColors.Green);
    }
    if (N["tooltip"] != null) {
      MyTooltip = N["tooltip"].Value;
    }
    if (N["backovercolor"] != null) {
      MyBackOverColor = SolbeRia.Tools.ToColor(N["backovercolor"].Value, HCColors.White);
    }
    if (N["borderovercolor"] != null) {
      MyBorderOverColor = SolbeRia.Tools.ToColor(N["borderovercolor"].Value, HCColors.Black);
    }
    if (N["foreovercolor"] != null) {
      MyForeOverColor = SolbeRia.Tools.ToColor(N["foreovercolor"].Value, HCColors.Black);
    }
    if (N["checkedovercolor"] != null) {
      MyCheckedOverColor = SolbeRia.Tools.ToColor(N["checkedovercolor"].Value, IconColors.Green);
    }
    if (N["backfocuscolor"] != null) {
      MyBackFocusColor = SolbeRia.Tools.ToColor(N["backfocuscolor"].Value, HCColors.White);
    }
    if (N["borderfocuscolor"] != null) {
      MyBorderFocusColor = SolbeRia.Tools.ToColor(N["borderfocuscolor"].Value, IconColors.Blue);
    }
    if (N["forefocuscolor"] != null) {
      MyForeFocusColor = SolbeRia.Tools.ToColor(N["forefocuscolor"].Value, HCColors.Black);
    }
    if (N["checkedfocuscolor"] != null) {
      MyCheckedFocusColor = SolbeRia.Tools.ToColor(N["checkedfocuscolor"].Value, IconColors.Green);
    }
    if (N["readonly"] != null) {
      MyReadOnly = Convert.ToBoolean(N["readonly"].Value);
    }
    if (N["usenativestyle"] != null) {
      MyUseNativeStyle = Convert.ToBoolean(N["usenativestyle"].Value);
    }
    if (N["usemouseover"] != null) {
      MyUseMouseOver = Convert.ToBoolean(N["usemouseover"].Value);
    }
    if (N["usefocus"] != null) {
      MyUseFocus = Convert.ToBoolean(N["usefocus"].Value);
    }
    if (N["borderwidth"] != null) {
      MyBorderWidth = SolbeRia.Tools.ToInt(N["borderwidth"].Value);
    }
    if (N["content"] != null) {
      MyContent = N["content"].Value;
    }
    if (N["group"] != null) {
      // The group name is wrapped in a ScriptId; ToXml casts it back to string when writing.
      MyGroup = new ScriptId(N["group"].Value);
    }
    if (N["bordertype"] != null) {
      try {
        // A name that Enum.Parse cannot match is dropped by the empty catch, so the field keeps
        // its previous value.
        MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
      }
      catch {
      }
    }
    if (N["checkboxtype"] != null) {
      try {
        // On a failed parse the type stays at Circle for option items, or at the enum's default
        // value otherwise.
        MyCheckboxType = (CheckboxTypes)Enum.Parse(typeof(CheckboxTypes), N["checkboxtype"].Value);
      }
      catch {
      }
    }
    if (N["onfocus"] != null) {
      MyOnFocus = new Script(N["onfocus"].Value);
    }
    if (N["onblur"] != null) {
      MyOnBlur = new Script(N["onblur"].Value);
    }
    if (N["onkeypress"] != null) {
      MyOnKeyPress = new Script(N["onkeypress"].Value);
    }
    if (N["onchange"] != null) {
      MyOnChange = new Script(N["onchange"].Value);
    }
    if (N["shadows"] != null) {
      MyShadows = Convert.ToBoolean(N["shadows"].Value);
    }
    if (N["shadowwidth"] != null) {
      MyShadowWidth = SolbeRia.Tools.ToInt(N["shadowwidth"].Value);
    }
    if (N["shadowheight"] != null) {
      MyShadowHeight = SolbeRia.Tools.ToInt(N["shadowheight"].Value);
    }
    if (N["padding"] != null) {
      MyPadding = SolbeRia.Tools.ToInt(N["padding"].Value);
    }
    if (N["embed"] != null) {
      MyEmbed = Convert.ToBoolean(N["embed"].Value);
    }
    if (N["cssclass"] != null) {
      MyCSSClass = (string)new CSS(N["cssclass"].Value);
    }
  }
      
  /// <summary>
  /// Reads every value through the source's public properties and writes the backing fields
  /// directly, so the new item raises no change notifications. Duplicate relies on this
  /// constructor, so a new field needs a line here as well.
  /// </summary>
  public InputCheckbox(InputCheckbox NewInputCheckbox) {
    MyEmbed = NewInputCheckbox.Embed;
    MyOption = NewInputCheckbox.Option;
    MyPadding = NewInputCheckbox.Padding;
    MyTooltip = NewInputCheckbox.Tooltip;
    MyCheckboxType = NewInputCheckbox.CheckboxType;
    MyOnFocus = NewInputCheckbox.OnFocus;
    MyOnBlur = NewInputCheckbox.OnBlur;
    MyOnKeyPress = NewInputCheckbox.OnKeyPress;
    MyOnChange = NewInputCheckbox.OnChange;
    MyCheckedColor = NewInputCheckbox.CheckedColor;
    MyForeColor = NewInputCheckbox.ForeColor;
    MyBackColor = NewInputCheckbox.BackColor;
    MyBorderColor = NewInputCheckbox.BorderColor;
    MyCheckedOverColor = NewInputCheckbox.CheckedOverColor;
    MyForeOverColor = NewInputCheckbox.ForeOverColor;
    MyBackOverColor = NewInputCheckbox.BackOverColor;
    MyBorderOverColor = NewInputCheckbox.BorderOverColor;
    MyCheckedFocusColor = NewInputCheckbox.CheckedFocusColor;
    MyForeFocusColor = NewInputCheckbox.ForeFocusColor;
    MyBackFocusColor = NewInputCheckbox.BackFocusColor;
    MyBorderFocusColor = NewInputCheckbox.BorderFocusColor;
    MyFolder = NewInputCheckbox.Folder;
    MyReadOnly = NewInputCheckbox.ReadOnly;
    MyUseNativeStyle = NewInputCheckbox.UseNativeStyle;
    MyUseMouseOver = NewInputCheckbox.UseMouseOver;
    MyUseFocus = NewInputCheckbox.UseFocus;
    MyBorderColor = NewInputCheckbox.BorderColor;
    MyBorderType = NewInputCheckbox.BorderType;
    MyBorderWidth = NewInputCheckbox.BorderWidth;
    MyContent = NewInputCheckbox.Content;
    MyGroup = NewInputCheckbox.OptionGroup;
    MyChecked = NewInputCheckbox.Checked;
    MyShadows = NewInputCheckbox.Shadows;
    MyShadowWidth = NewInputCheckbox.ShadowWidth;
    MyShadowHeight = NewInputCheckbox.ShadowHeight;
    MyCSSClass = NewInputCheckbox.CSSClass;
  }
        
  public bool Option {
    get {return MyOption;}
  }
  
  /// <summary>
  /// These fixed answers tell the library what it may do with the item; none depends on state.
  /// </summary>
  public bool HasScriptId {
    get {return true;}
  }
  
  public bool HasVerticalText {
    get {return false;}
  }
  
  public bool HasWebPage {
    get {return false;}
  }
  
  public bool HasOuterBorder {
    get {return true;}
  }
  
  public int RotateDivision(ISceneHolder Movie) {
    return 0;
  }
  
  public bool AllowInTimeline {get {return false;}}
  public bool AllowReload {get {return false;}}
  public bool AllowRename {get {return true;}}
  public bool AllowSave {get {return true;}}
  public bool AllowInMovie {get {return true;}}
  public bool AllowConvertToImage {get {return false;}}
  public bool ContainsImages {get {return false;}}    
  public bool ContainsImage(string Image) {return false;}        
  public bool AllowFlip {get {return false;}}
  public bool AllowSkew {get {return false;}}
  public bool AllowEdit {get {return false;}}
  string MyFolder = null;
  public string Folder {
    get {return MyFolder;}
    set {MyFolder = value;}
  }
  
  /// <summary>
  ///   Returns 50, 50 as the default image size.
  /// </summary>
  public SolbeRia.Art.HCSize DefaultSize {
    // The 50 by 50 size matches the 50-unit square that Render scales to fit its box.
    get {return new HCSize(50, 50);}
  }

  public LibraryItemTypes Type {
    get {
      // Option items report InputOption; all others report InputCheckbox.
      return Option? 
        LibraryItemTypes.InputOption:
        LibraryItemTypes.InputCheckbox;
    }
  }
  #region ILibraryItem Members
  
  public ILibraryItem Duplicate() {
    // Goes through the copy constructor, so the duplicate keeps the option flag and all style and
    // script values.
    return new InputCheckbox(this);
  }
  
  Script MyOnChange;
  [Editable(Help="~OnChangeHelp")]
  public Script OnChange {
    get {return MyOnChange;}
    // The script setters report a change on every assignment, even when the same value is assigned
    // again.
    set {MyOnChange = value; SolbeRia.GlobalChange.ChangeValue(this, "OnChange"); }
  }
  Script MyOnFocus;
  [Editable(Help="~OnFocusHelp", Requires=new string[] {"UseFocus"})]
  public Script OnFocus {
    get {return MyOnFocus;}
    set {MyOnFocus = value; SolbeRia.GlobalChange.ChangeValue(this, "OnFocus"); }
  }
  Script MyOnBlur;
  [Editable(Help="~OnBlurHelp", Requires=new string[] {"UseFocus"})]
  public Script OnBlur {
    get {return MyOnBlur;}
    set {MyOnBlur = value; SolbeRia.GlobalChange.ChangeValue(this, "OnBlur"); }
  }
  Script MyOnKeyPress;
  [Editable(Variables=new string[]{"Key:String"}, Help="~OnKeyPressHelp")]
  public Script OnKeyPress {
    get {return MyOnKeyPress;}
    set {MyOnKeyPress = value; SolbeRia.GlobalChange.ChangeValue(this, "OnKeyPress"); }
  }
  #endregion
  
  /// <summary>
  ///   Returns a boolean telling whether the object is 'checked'.
  /// </summary>
  public bool GetContent() {
    // Returns the checked state, not the Content string.
    return MyChecked;
  }
  
  /// <summary>
  /// The "true" default is also the value ToXml leaves out, so changing one means changing the
  /// other.
  /// </summary>
  string MyContent = "true";
  [Editable(Help="~CheckboxContentHelp")]
  public string Content {
    get {return MyContent;}
    set {MyContent = value; SolbeRia.GlobalChange.ChangeValue(this, "Content");}
  }
  
  ScriptId MyGroup = null;
  [Editable(Help="~OptionGroupHelp", Requires=new string[] {"Option"})]
  public ScriptId OptionGroup {
    get {return MyGroup;}
    // Reports the change under the name "Group" rather than the property name.
    set {MyGroup = value; SolbeRia.GlobalChange.ChangeValue(this, "Group");}
  }
    
  /// <summary>
  /// The initializer is replaced in every constructor: by the argument, by the element text, or by
  /// the source's Checked.
  /// </summary>
  bool MyChecked = true;
  [Editable(Help="~CheckedHelp")]
  public bool Checked {
    get {return MyChecked;}
    set {MyChecked = value; SolbeRia.GlobalChange.ChangeValue(this, "Checked");}
  }

  bool MyUseNativeStyle = true;
  [Editable(Help="~UseNativeStyleHelp")]
  public bool UseNativeStyle {
    get {return MyUseNativeStyle;}
    // Change-guarded setters like this one report only real changes, so assigning the current
    // value again raises no notification.
    set {if (MyUseNativeStyle != value){
      MyUseNativeStyle = value;
      SolbeRia.GlobalChange.ChangeValue(this, "UseNativeStyle");}
    }}
  
  /// <summary>
  /// Has no initializer, so non-option items built from values start at the enum's default value.
  /// </summary>
  CheckboxTypes MyCheckboxType;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~CheckboxTypeHelp")]
  public CheckboxTypes CheckboxType {
    get {return MyCheckboxType;}
    set {if (MyCheckboxType != value){
      MyCheckboxType = value;
      SolbeRia.GlobalChange.ChangeValue(this, "CheckboxType");}
    }}
  
  bool MyUseMouseOver = false;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~UseMouseOverInputHelp")]
  public bool UseMouseOver {
    get {return MyUseMouseOver;}
    set {if (MyUseMouseOver != value){
        MyUseMouseOver = value;
        SolbeRia.GlobalChange.ChangeValue(this, "UseMouseOver");
      }
    }}

  bool MyUseFocus = false;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~UseFocusHelp")]
  public bool UseFocus {
    get {return MyUseFocus;}
    set {if (MyUseFocus != value){
      MyUseFocus = value;
      SolbeRia.GlobalChange.ChangeValue(this, "UseFocus");}
    }}
  
  SolbeRia.Art.HCColor MyBackColor = HCColors.White;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~BackColorHelp")]
  public SolbeRia.Art.HCColor BackColor {
    get {return MyBackColor;}
    set {if (MyBackColor != value){
      MyBackColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BackColor");}
    }}
  
  SolbeRia.Art.HCColor MyBackOverColor = HCColors.White;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseMouseOver"}, Help="~BackOverColorHelp")]
  public SolbeRia.Art.HCColor BackOverColor {
    get {return MyBackOverColor;}
    set {if (MyBackOverColor != value){
      MyBackOverColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BackOverColor");}
    }}
  
  SolbeRia.Art.HCColor MyBackFocusColor = HCColors.White;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseFocus"}, Help="~BackFocusColorHelp")]
  public SolbeRia.Art.HCColor BackFocusColor {
    get {return MyBackFocusColor;}
    set {if (MyBackFocusColor != value){
      MyBackFocusColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BackFocusColor");}
    }}
  
  /// <summary>
  /// Has no initializer; ToXml writes bordertype only when it is not None.
  /// </summary>
  SolbeRia.BorderTypes MyBorderType;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~BorderTypeHelp")]
  public SolbeRia.BorderTypes BorderType {
    get {return MyBorderType;}
    set {if (MyBorderType != value){
      MyBorderType = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BorderType");}
    }}
  
  SolbeRia.Art.HCColor MyBorderColor = HCColors.DarkGray;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, RequiresValue=new string[] {"BorderType", "!None"}, Help="~BorderColorHelp")]
  public SolbeRia.Art.HCColor BorderColor {
    get {return MyBorderColor;}
    set {if (MyBorderColor != value){
      MyBorderColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BorderColor");}
    }}
  
  SolbeRia.Art.HCColor MyBorderOverColor = HCColors.Black;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseMouseOver"}, RequiresValue=new string[] {"BorderType", "!None"}, Help="~BorderOverColorHelp")]
  public SolbeRia.Art.HCColor BorderOverColor {
    get {return MyBorderOverColor;}
    set {if (MyBorderOverColor != value){
      MyBorderOverColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BorderOverColor");}
    }}
  
  SolbeRia.Art.HCColor MyBorderFocusColor = IconColors.Blue;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseFocus"}, RequiresValue=new string[] {"BorderType", "!None"}, Help="~BorderFocusColorHelp")]
  public SolbeRia.Art.HCColor BorderFocusColor {
    get {return MyBorderFocusColor;}
    set {if (MyBorderFocusColor != value){
      MyBorderFocusColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BorderFocusColor");}
    }}
  
  int MyBorderWidth = 1;
  /// <summary>
  /// The 0 to 100 range is set only on the editor attribute; the setter assigns any value it is
  /// given.
  /// </summary>
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Min=0, Max=100, RequiresValue=new string[] {"BorderType", "!None"}, Help="~BorderWidthHelp")]
  public int BorderWidth {
    get {return MyBorderWidth;}
    set {if (MyBorderWidth != value){
      MyBorderWidth = value;
      SolbeRia.GlobalChange.ChangeValue(this, "BorderWidth");}
    }}
  
  int MyPadding = 10;
  /// <summary>
  /// The 0 to 50 range is set only on the editor attribute; the XML constructor and the setter
  /// accept any integer.
  /// </summary>
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Min=0, Max=50, Help="~PaddingHelp")]
  public int Padding {
    get {return MyPadding;}
    set {if (MyPadding != value){
      MyPadding = value;
      SolbeRia.GlobalChange.ChangeValue(this, "Padding");}
    }}

  SolbeRia.Art.HCColor MyForeColor = HCColors.Black;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~ForeColorHelp")]
  public SolbeRia.Art.HCColor ForeColor {
    get {return MyForeColor;}
    set {if (MyForeColor != value){
      MyForeColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "ForeColor");}
    }}

  SolbeRia.Art.HCColor MyForeOverColor = HCColors.Black;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseMouseOver"}, Help="~ForeOverColorHelp")]
  public SolbeRia.Art.HCColor ForeOverColor {
    get {return MyForeOverColor;}
    set {if (MyForeOverColor != value){
      MyForeOverColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "ForeOverColor");}
    }}

  SolbeRia.Art.HCColor MyForeFocusColor = HCColors.Black;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseFocus"}, Help="~ForeFocusColorHelp")]
  public SolbeRia.Art.HCColor ForeFocusColor {
    get {return MyForeFocusColor;}
    set {if (MyForeFocusColor != value){
      MyForeFocusColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "ForeFocusColor");}
    }}
  
  public bool HasChecked {
    // True only for the TickAndCross type; the three checked colours list it in their Requires.
    get {return MyCheckboxType == CheckboxTypes.TickAndCross;}
  }
    
  SolbeRia.Art.HCColor MyCheckedColor = IconColors.Green;
  [Editable(Requires=new string[] {"!UseNativeStyle", "HasChecked"}, Help="~CheckedColorHelp")]
  public SolbeRia.Art.HCColor CheckedColor {
    get {return MyCheckedColor;}
    set {if (MyCheckedColor != value){
      MyCheckedColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "CheckedColor");}
    }}
  
  SolbeRia.Art.HCColor MyCheckedOverColor = IconColors.Green;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseMouseOver", "HasChecked"}, Help="~CheckedOverColorHelp")]
  public SolbeRia.Art.HCColor CheckedOverColor {
    get {return MyCheckedOverColor;}
    set {if (MyCheckedOverColor != value){
      MyCheckedOverColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "CheckedOverColor");}
    }}
  
  SolbeRia.Art.HCColor MyCheckedFocusColor = IconColors.Green;
  [Editable(Requires=new string[] {"!UseNativeStyle", "UseFocus", "HasChecked"}, Help="~CheckedFocusColorHelp")]
  public SolbeRia.Art.HCColor CheckedFocusColor {
    get {return MyCheckedFocusColor;}
    set {if (MyCheckedFocusColor != value){
      MyCheckedFocusColor = value;
      SolbeRia.GlobalChange.ChangeValue(this, "CheckedFocusColor");}
    }}

  bool MyShadows = false;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~ShadowsHelp")]
  public bool Shadows {
    get {return MyShadows;}
    set {if (MyShadows != value){
      MyShadows = value;
      SolbeRia.GlobalChange.ChangeValue(this, "Shadows");}
    }}
  
  int MyShadowWidth = 2;
  /// <summary>
  /// The editor range of -25 to 25 allows the shadow to fall on either side; ToXml writes the value
  /// whenever it is not 2.
  /// </summary>
  [Editable(Min=-25, Max=25, Requires=new string[] {"Shadows", "!UseNativeStyle"}, Help="~ShadowWidthHelp")]
  public int ShadowWidth {
    get {return MyShadowWidth;}
    set {if (MyShadowWidth != value){
      MyShadowWidth = value;
      SolbeRia.GlobalChange.ChangeValue(this, "ShadowWidth");}
    }}
  
  int MyShadowHeight = 2;
  [Editable(Min=-25, Max=25, Requires=new string[] {"Shadows", "!UseNativeStyle"}, Help="~ShadowHeightHelp")]
  public int ShadowHeight {
    get {return MyShadowHeight;}
    set {if (MyShadowHeight != value){
      MyShadowHeight = value;
      SolbeRia.GlobalChange.ChangeValue(this, "ShadowHeight");}
    }}

  bool MyReadOnly = false;
  [Editable(Requires=new string[] {"!UseNativeStyle"}, Help="~ReadOnlyHelp")]
  public bool ReadOnly {
    get {return MyReadOnly;}
    set {if (MyReadOnly != value){
      MyReadOnly = value;
      SolbeRia.GlobalChange.ChangeValue(this, "ReadOnly");}
    }}
  
  string MyTooltip;
  [Editable(Help="~TooltipHelp")]
  public string Tooltip {
    get {return MyTooltip;}
    set {if (MyTooltip != value){
      MyTooltip = value;
      SolbeRia.GlobalChange.ChangeValue(this, "Tooltip");}
    }}

  public bool IsPro {
    // Listed in the Requires of Embed and CSSClass.
    get {return Keyboard.F5;}
  }

  bool MyEmbed = false;
  [Editable(Help="~EmbedHelp", Requires=new string[] {"!UseNativeStyle", "IsPro"})]
  public bool Embed {
    get {return MyEmbed;}
    set {if (MyEmbed != value){
      MyEmbed = value;
      SolbeRia.GlobalChange.ChangeValue(this, "Embed");}
    }}

  string MyCSSClass;
  [Editable(Help="~CSSClassHelp", Requires=new string[] {"IsPro"})]
  public string CSSClass {
    get {return MyCSSClass;}
    // Unlike most style setters, this one reports a change on every assignment.
    set {MyCSSClass = value;
      SolbeRia.GlobalChange.ChangeValue(this, "CSSClass");}
  }
  
  #region IEditableObject Members
  public object Value {
    // Exposes the checked state as an object for the editor interface. The setter uses an unboxing
    // cast, so anything but a boxed bool throws.
    get {return MyChecked;}
    set {MyChecked = (bool)value;
      SolbeRia.GlobalChange.ChangeValue(this, "Value");}
  }
  #endregion
  public void Dispose(){
  }
  
  /// <summary>
  /// Padding, checkbox type and the shadow switch must always match, and the shadow offsets are
  /// compared only when shadows are on. After that, both items must have the same UseNativeStyle
  /// value, and when it is false the normal colours, border type and border width must match as
  /// well.
  /// </summary>
  public bool MatchesStyle(InputCheckbox NewInputCheckbox){
    // When the Shadows flags differ, the third clause already returns false, so the offset clause
    // sees equal flags. For example, two items with shadows off and widths 2 and 5 still pass this
    // check.
    if (NewInputCheckbox.Padding != Padding
      || NewInputCheckbox.CheckboxType != CheckboxType
      || NewInputCheckbox.Shadows != Shadows
      || (NewInputCheckbox.Shadows &&
        (NewInputCheckbox.ShadowWidth != ShadowWidth
          || NewInputCheckbox.ShadowHeight != ShadowHeight
          ))){
      return false;
    }
    // When both items use the native style, only the checks above count and the colours are not
    // compared. Values such as ReadOnly, Tooltip and Embed are never part of the style match.
    return NewInputCheckbox.UseNativeStyle == UseNativeStyle
        && (UseNativeStyle || (NewInputCheckbox.CheckedColor == CheckedColor
        && NewInputCheckbox.ForeColor == ForeColor
        && NewInputCheckbox.BorderColor == BorderColor
        && NewInputCheckbox.BackColor == BackColor
        && NewInputCheckbox.BorderType == BorderType
        && NewInputCheckbox.BorderWidth == BorderWidth));
  }
  
  /// <summary>
  /// Runs the same padding, type and shadow checks as MatchesStyle, then compares the four
  /// mouse-over colours with the shared border type and width when the native style is off.
  /// </summary>
  public bool MatchesOverStyle(InputCheckbox NewInputCheckbox){
    if (NewInputCheckbox.Padding != Padding
      || NewInputCheckbox.CheckboxType != CheckboxType
      || NewInputCheckbox.Shadows != Shadows
      || (NewInputCheckbox.Shadows &&
        (NewInputCheckbox.ShadowWidth != ShadowWidth
          || NewInputCheckbox.ShadowHeight != ShadowHeight
          ))){
      return false;
    }
    return NewInputCheckbox.UseNativeStyle == UseNativeStyle
        && (UseNativeStyle || (NewInputCheckbox.CheckedOverColor == CheckedOverColor
        && NewInputCheckbox.ForeOverColor == ForeOverColor
        && NewInputCheckbox.BorderOverColor == BorderOverColor
        && NewInputCheckbox.BackOverColor == BackOverColor
        && NewInputCheckbox.BorderType == BorderType
        && NewInputCheckbox.BorderWidth == BorderWidth));
  }
  
  /// <summary>
  /// Runs the same padding, type and shadow checks as MatchesStyle, then compares the four focus
  /// colours with the shared border type and width when the native style is off.
  /// </summary>
  public bool MatchesFocusStyle(InputCheckbox NewInputCheckbox){
    if (NewInputCheckbox.Padding != Padding
      || NewInputCheckbox.CheckboxType != CheckboxType
      || NewInputCheckbox.Shadows != Shadows
      || (NewInputCheckbox.Shadows &&
        (NewInputCheckbox.ShadowWidth != ShadowWidth
          || NewInputCheckbox.ShadowHeight != ShadowHeight
          ))){
      return false;
    }
    return NewInputCheckbox.UseNativeStyle == UseNativeStyle
        && (UseNativeStyle || (NewInputCheckbox.CheckedFocusColor == CheckedFocusColor
        && NewInputCheckbox.ForeFocusColor == ForeFocusColor
        && NewInputCheckbox.BorderFocusColor == BorderFocusColor
        && NewInputCheckbox.BackFocusColor == BackFocusColor
        && NewInputCheckbox.BorderType == BorderType
        && NewInputCheckbox.BorderWidth == BorderWidth));
  }
        
  #region IPropertyPreview Members

  public SolbeRia.Art.IDrawable GetEditorImage() {
    // Option items show the option tool icon; all others show the checkbox icon.
    if (MyOption)
      return new SolbeRia.Art.Drawable(SolbeRia.Art.Icons.ToolsOption);
    return new SolbeRia.Art.Drawable(SolbeRia.Art.Icons.ToolsInputCheckbox);
  }

  public SolbeRia.Languages.LangText GetEditorName() {
    if (MyOption)
      return new SolbeRia.Languages.LangText("~InputOption");
    return new SolbeRia.Languages.LangText("~InputCheckbox");
  }
  #endregion
  #region IXmlSource Members

  /// <summary>
  /// Builds one element indented by two tabs and ended with CRLF. The tag name follows MyOption,
  /// and name, folder, content, tooltip, CSS class and script text are attribute-encoded. For
  /// example, a checked checkbox named A with all defaults gives a tab-indented &lt;InputCheckbox
  /// name="A" checkboxtype="..." &gt;True&lt;/InputCheckbox&gt;.
  /// </summary>
  public string ToXml(string Name) {
    var B = new SolbeRia.HCStringBuilder();
    if (MyOption){
      B.Append("\t\t<InputOption name=\"" + Tools.AttEncode(Name) + "\"");
    }
    else {
      B.Append("\t\t<InputCheckbox name=\"" + Tools.AttEncode(Name) + "\"");
    }
    if (!string.IsNullOrEmpty(MyFolder))
    {
      B.Append(" folder=\"" + SolbeRia.Tools.AttEncode(MyFolder) + "\"");
    }
	  // Content is written only when it is not the default "true".
	  if (MyContent != "true")
	  {
	    B.Append(" content=\"" + Tools.AttEncode(MyContent) + "\"");
	  }
	  if (!string.IsNullOrEmpty((string)MyGroup))
	  {
	    B.Append(" group=\"" + Tools.AttEncode((string)MyGroup) + "\"");
	  }
    if (!string.IsNullOrEmpty((string)MyOnFocus))
    {
      B.Append(" onfocus=\"" + SolbeRia.Tools.AttEncode((string)MyOnFocus) + "\"");
    }
    if (!string.IsNullOrEmpty((string)MyOnBlur))
    {
      B.Append(" onblur=\"" + SolbeRia.Tools.AttEncode((string)MyOnBlur) + "\"");
    }
    if (!string.IsNullOrEmpty((string)MyOnKeyPress))
    {
      B.Append(" onkeypress=\"" + SolbeRia.Tools.AttEncode((string)MyOnKeyPress) + "\"");
    }
    if (!string.IsNullOrEmpty((string)MyOnChange))
    {
      B.Append(" onchange=\"" + SolbeRia.Tools.AttEncode((string)MyOnChange) + "\"");
    }
    // Each colour is written only when it differs from its field initializer, so the reader falls
    // back to the same colour when the attribute is missing.
    if (MyForeColor != SolbeRia.Art.HCColors.Black)
    {
      B.Append(" forecolor=\"" + SolbeRia.Tools.FromColor(MyForeColor) + "\"");
    }
    if (MyCheckedColor != SolbeRia.Art.IconColors.Green)
    {
      B.Append(" checkedcolor=\"" + SolbeRia.Tools.FromColor(MyCheckedColor)
          + "\"");
    }
    if (MyBackColor != SolbeRia.Art.HCColors.White)
	  {
        B.Append(" backcolor=\"" + SolbeRia.Tools.FromColor(MyBackColor) + "\"");
	  }
	  if (MyBorderColor != SolbeRia.Art.HCColors.DarkGray)
	  {
        B.Append(" bordercolor=\"" + SolbeRia.Tools.FromColor(MyBorderColor) + "\"");
	  }
  
    if (MyCheckedOverColor != SolbeRia.Art.IconColors.Green)
    {
      B.Append(" checkedovercolor=\"" + SolbeRia.Tools.FromColor(MyCheckedOverColor)
          + "\"");
    }
    if (MyForeOverColor != SolbeRia.Art.HCColors.Black)
    {
      B.Append(" foreovercolor=\"" + SolbeRia.Tools.FromColor(MyForeOverColor) + "\"");
    }
    if (MyBackOverColor != SolbeRia.Art.HCColors.White)
	  {
        B.Append(" backovercolor=\"" + SolbeRia.Tools.FromColor(MyBackOverColor)
            + "\"");
	  }
	  if (MyBorderOverColor != SolbeRia.Art.HCColors.Black)
	  {
        B.Append(" borderovercolor=\"" + SolbeRia.Tools.FromColor(MyBorderOverColor)
            + "\"");
	  }
  
    if (MyCheckedFocusColor != SolbeRia.Art.IconColors.Green)
    {
      B.Append(" checkedfocuscolor=\"" + SolbeRia.Tools.FromColor(MyCheckedFocusColor)
            + "\"");
    }
    if (MyForeFocusColor != SolbeRia.Art.HCColors.Black)
    {
      B.Append(" forefocuscolor=\"" + SolbeRia.Tools.FromColor(MyForeFocusColor) + "\"");
    }
    if (MyBackFocusColor != SolbeRia.Art.HCColors.White)
	  {
        B.Append(" backfocuscolor=\"" + SolbeRia.Tools.FromColor(MyBackFocusColor)
            + "\"");
	  }
	  if (MyBorderFocusColor != SolbeRia.Art.IconColors.Blue)
	  {
        B.Append(" borderfocuscolor=\"" + SolbeRia.Tools.FromColor(MyBorderFocusColor)
            + "\"");
	  }
    
	  
		// The checkbox type is written every time, so an option item saved as Square is read back
		// as Square even though its constructor first sets Circle.
		B.Append(" checkboxtype=\"" + MyCheckboxType.ToString() + "\"");
		if (MyBorderType != SolbeRia.BorderTypes.None)
		{
		  B.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
		}
		if (MyBorderWidth != 1)
		{
		  B.Append(" borderwidth=\"" + MyBorderWidth.ToString() + "\"");
		}
		// Padding is written only when it differs from the default (25 for an option, else 10).
		if (MyPadding != (MyOption? 25: 10))
		{
		  B.Append(" padding=\"" + MyPadding.ToString() + "\"");
	  }
	  
	  // Each switch is written only in its non-default state, so ReadOnly, UseMouseOver, UseFocus,
	  // Shadows and Embed appear only as "True" and UseNativeStyle only as "False", all parsed
	  // back by Convert.ToBoolean.
	  if (ReadOnly) B.Append(" readonly=\"" + MyReadOnly.ToString() + "\"");
    if (!UseNativeStyle) B.Append(" usenativestyle=\"" + UseNativeStyle + "\"");
    
    if (UseMouseOver) B.Append(" usemouseover=\"" + UseMouseOver + "\"");
    if (UseFocus) B.Append(" usefocus=\"" + UseFocus + "\"");
    if (!string.IsNullOrEmpty(Tooltip)) B.Append(" tooltip=\"" + Tools.AttEncode(MyTooltip) + "\"");
    if (MyShadows) B.Append(" shadows=\"" + Shadows + "\"");
    // The shadow offsets are written whenever they are not 2, even when shadows are off.
    if (ShadowWidth != 2) B.Append(" shadowwidth=\"" + ShadowWidth + "\"");
    if (ShadowHeight != 2) B.Append(" shadowheight=\"" + ShadowHeight + "\"");
    if (MyEmbed) B.Append(" embed=\"" + MyEmbed + "\"");
    if (!string.IsNullOrEmpty(CSSClass)) B.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
		// The element text is the checked state as "True" or "False", which the XML constructor
		// reads from the node's inner text.
		B.Append(" >" + MyChecked.ToString() + (MyOption? "</InputOption>\r\n": "</InputCheckbox>\r\n"));
		return B.ToString();
  }

  public string SortName {
    // Returns null, so the item supplies no sort name of its own.
    get {return null;}
  }

  #endregion

  #region IPropertyPreview Members


  public double GetEditorImageRatio() {
    // Returns 1.0 for a square preview, which matches the square RenderPreview draws.
    return 1.0;
  }

  #endregion
  #region IPropertyPreview Members

  public void RenderPreview(SolbeRia.HCGraphics Canvas, SolbeRia.Art.HCRectangle Box, string Name, string ScriptId, SolbeRia.Art.HCBrush TextBrush, object State) {
    // Draws a square as tall as the box, inset by one pixel, with the text to its right after a
    // 4-pixel gap. For example, a box at (0,0) sized 200 by 20 gives a checkbox at (1,1) sized 19
    // by 19 and a text area at (24,0) sized 176 by 20.
    var CKBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);
    QuataRex.Utilities.PNGRender.DrawCheckbox(Canvas, this, CKBox, 1.0, 1.0, Checked, false, false, true);
    SolbeRia.Art.ArtTools.DrawScriptId(Canvas, Name, ScriptId, SolbeRia.Art.ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
  }
  #endregion
  #region IIconographic Members
  public void Render(SolbeRia.HCGraphics Canvas, SolbeRia.Art.HCRectangle Box, SolbeRia.PushButtonState Mouse, object State) {
    float S = 1.0F;
    // S starts at 1 and shrinks so that the 50-unit square fits both dimensions; the width check
    // uses the S that the height check may already have reduced. For example, a box 20 wide and 30
    // high gives S = 0.6, then 0.4, so the side is 20.
    if ((int)(S * 50) > Box.Height) S = Box.Height / 50.0f;
    if ((int)(S * 50) > Box.Width) S = Box.Width / 50.0f;
    // Centres the square in the box using integer division. In the 20 by 30 example the left edge
    // is Left + 10 - 10 = Left and the top is Top + 15 - 10 = Top + 5.
    var Rect = new SolbeRia.Art.HCRectangle(Box.Left + Box.Width / 2 - (int)(S * 50 * 0.5f), Box.Top + Box.Height / 2 - (int)(S * 50 * 0.5f), (int)(S * 50), (int)(S * 50));
    // A pressed button gets its own drawing. The Over state uses the hover drawing only when
    // UseMouseOver is set; otherwise it falls through to the normal drawing.
    if (Mouse == SolbeRia.PushButtonState.Pressed){
      QuataRex.Utilities.PNGRender.DrawCheckbox(Canvas, this, Rect, 1.0, 1.0, false, true, true, false);
    }
    else if (Mouse == SolbeRia.PushButtonState.Over && UseMouseOver){
      QuataRex.Utilities.PNGRender.DrawCheckbox(Canvas, this, Rect, 1.0, 1.0, true, true, true, false);
    }
    else {
      QuataRex.Utilities.PNGRender.DrawCheckbox(Canvas, this, Rect, 1.0, 1.0, true, false, false, false);
    }
  }
  #endregion
}
}
