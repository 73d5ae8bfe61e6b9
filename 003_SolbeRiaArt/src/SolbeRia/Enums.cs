using System;
using System.Windows.Forms;

namespace SolbeRia
{
    public enum BorderTypes
    { 
        Solid,
        /// <summary>
        /// BorderNone and Normal are other names for None, Dot for Dotted, Dash and BorderDash
        /// for Dashed. ToString takes the middle one of equal values, so this order keeps them
        /// "None", "Dotted" and "Dashed" (saved files, "!None" checks and the CSS border-style
        /// of the HTML5 export need that).
        /// </summary>
        BorderNone,
        None = BorderNone,
        Dot,
        Dotted = Dot,
        Dash,
        BorderDash = Dash,
        Dashed = Dash,
        Custom,
        LongDash,
        Normal = None,
    }

    public enum ButtonArrangements
    {
        Text,
        Symbol,
        SymbolLeftText,
        SubText,
        SubTextTopLeft,
        SymbolBottom,
        Icon = Symbol,
        IconCentered = Symbol,
        IconOnly = Symbol,
        ToolButton = Symbol,
    }

    public enum DialogButtonTypes
    {
        AutoOK, 
        AutoCancel,
        AutoYes,
        AutoNo,
        OK,
        Cancel,
        Yes,
        No,
        Add,
        OpenOutputFolder,
        Export,
        Import,
        OKCancel,
        Ok,
        OldColor,
        Close,
    }

    /// <summary>
    /// This enum replaces the System.Windows.Forms type of the same name inside this namespace.
    /// None is 8 here and not zero, so a test for "no effect" must check that bit rather than
    /// compare to zero.
    /// </summary>
    [Flags()]
    public enum DragDropEffects
    { 
        Copy = 1,
        Move = 2,
        Link = 4,
        None = 8,
    }

    public enum GraphicsClipTypes
    {
        Add,
        Intersect,
        Exclude,
        None,
        Replace,
        And = Intersect,
        Intersection = Intersect,
        Combine = Intersect,
        Custom = Intersect,
        Insert = Intersect,
        RemoveNonStandardValues = Intersect,
    }

    public enum HAligns
    {
        Left,
        Center,
        Right,
    }

    public enum HCCursor
    {
        Arrow,
        Cross,
        Hand,
        Help,
        HSplit,
        IBeam,
        SizeAll,
        SizeNESW,
        SizeNS,
        SizeNWSE,
        SizeWE,
        VSplit,
        WaitCursor,
        DragCopy,
        DragNone,
        None,
        Delete,
        AngleToggle = Cross,
        Current = SizeWE,
        Grab = Hand,
        GuideVHTravel = VSplit,
        GuideVWTravel = HSplit,
        NoDrop = DragNone,
        Pen = Cross,
        VHand = Hand,
        Busy = WaitCursor,
        Default = Arrow,
        HandPointing = Hand,
        Move = SizeAll,
        Normal = Arrow,
        Pointer = Hand,
    }

    public enum HCImageFormats
    {
        Png,
        Jpeg,
        Gif,
        Bmp,
        PNG = Png,
    }

    public enum HitTests
    { 
        MouseDown,
        MouseUp, 
        MouseMove, 
        MouseWheel,
    }

    /// <summary>
    /// None is 1 and not 0, so an empty mask is not the same as None. Test each allowed key action
    /// with a bitwise AND.
    /// </summary>
    [Flags()]
    public enum KeyControlTypes 
    {
        None = 1, // 2^0
        Move = 2, // 2^1
        Resize = 4, // 2^2
        Rotate = 8, // 2^3
        Delete = 16, // 2^4
        Rename = 32, // 2^5
        Duplicate = 64, // 2^6
        /// <summary>
        /// Commands of their own that none of the seven above stands for.
        /// </summary>
        Paste = 128,
        Undo = 256,
        Redo = 512,
        /// <summary>
        /// Other names the controls use. The keys a control takes for itself (letters typed,
        /// a name search, tab) allow no command; arrow keys are Move; a stage item takes the
        /// moves (Math), the turns (Punctuation) and the item commands (Symbol); timeline rows
        /// and list rows take the commands their RunShortcut runs.
        /// </summary>
        Letter = None,
        KeyPress = None,
        NameSearch = None,
        Tab = None,
        Select = None,
        Arrows = Move,
        BaseClasses = Move,
        Both = Move,
        HScroll = Move,
        UpDown = Move,
        Vertical = Move,
        Math = Move | Resize,
        Punctuation = Rotate,
        Symbol = Delete | Rename | Duplicate,
        Frame = Move | Resize | Rotate,
        Layer = Delete | Rename | Duplicate,
        Sprite = Delete | Duplicate,
        Logic = Delete | Duplicate,
        Nest = Delete | Rename | Duplicate,
        Editbox = Rename,
    }


    public enum KeyboardTypes
    {
        Full, 
        Text,
        Name,
        EMail,
        Url,
        Number,
        Decimal,
        NumberPM,
        DecimalPM,
        Password,
        PhoneNumber,
        Postcode,
        Username,
        None,
        Variable,
    }
    public enum LanguageNames
    {
        USEnglish,
        Arabic,
        Bulgarian,
        ChineseSimplified,
        Czech,
        Danish,
        Dutch,
        French,
        German,
        Greek,
        Hindi,
        Hungarian,
        Indonesian,
        Italian,
        Japanese,
        Korean,
        Latvian,
        Norwegian,
        Persian,
        Polish,
        Portuguese,
        Romanian,
        Russian,
        Slovak,
        Slovenian,
        Spanish,
        Swedish,
        Thai,
        Turkish,
        Ukrainian,
        Vietnamese,
        /// <summary>
        /// USEnglishBack comes after every other language, so inserting a new language before it
        /// shifts its numeric value.
        /// </summary>
        USEnglishBack,
        English,
        ChineseTraditional,
        Max,
        NULL,
    }

    public enum MessageBoxButtons
    { 
        OK,
        YesNo,
        YesNoCancel,
        OKCancel,
        None,
        OKCancelText,
        Close = OK,
        Ok = OK,
        PromptOkCancel = OKCancelText,
    }

    /// <summary>
    /// These values match the mouse button bits used by Windows Forms, so a cast between the two
    /// enums keeps the same button.
    /// </summary>
    public enum MouseButtons
    {
        None = 0,
        Left = 1048576,
        Right = 2097152,
        Middle = 4194304,
        XButton1 = 8388608,
        XButton2 = 16777216,
    }

    public enum PushButtonState
    {
        Over,
        ControlOver,
        Normal,
        Pressed,
        ControlFocus,
        Focus,
        Disabled,
        Highlight,
        /// <summary>
        /// Other names the controls draw their buttons with: at rest, pressed, under the mouse,
        /// focused, and selected.
        /// </summary>
        Default = Normal,
        ImageAbove = Normal,
        ImageAboveDefault = Normal,
        Pushed = Normal,
        Up = Normal,
        Down = Pressed,
        MouseOverPressedSelected = Pressed,
        Press = Pressed,
        Push = Pressed,
        Enter = Over,
        Hot = Over,
        Hover = Over,
        Hovering = Over,
        ImageAboveHot = Over,
        MouseOver = Over,
        Focused = Focus,
        Focussed = Focus,
        MouseOverSelected = Highlight,
        Select = Highlight,
        Selected = Highlight,
    }

    public enum ScrollControlBars
    {
        None, 
        Vertical,
        Horizontal,
        Both, 
    }

    public enum StartPageTypes
    {
        Unknown, StartPageShowStart, StartPageShowLastMovie, StartPageShowNewMovie, StartPageShowNothing,
        LastFile = StartPageShowLastMovie,
        NewMovie = StartPageShowNewMovie,
        StartPage = StartPageShowStart,
    }

    public enum TextBoxParseTypes
    {
        None, Script, CSS, HTML, XML,
        Plain = None,
        Text = Plain,
        HTMLSource = HTML,
        XMLSource = XML,
    }

    public enum VAligns
    {
        Top,
        Middle,
        Bottom,
        Center = Middle,
        VTop = Top,
    }
}
