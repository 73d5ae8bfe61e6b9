using System;
using System.Windows.Forms;

namespace SolbeRia
{
    public enum BorderTypes
    { 
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        BorderNone = None,
        Dot = Dotted,
        Dash = Dashed,
        BorderDash = Dashed,
        Solid = 0,
        None,
        Dotted,
        Dashed,
        Custom,
        LongDash,
        /// <summary>
        /// Normal is another name for None, as BorderNone is; Dot for Dotted, Dash and BorderDash
        /// for Dashed.
        /// </summary>
        Normal = None,
    }

    public enum ButtonArrangements
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Icon = Symbol,
        IconCentered = Symbol,
        IconOnly = Symbol,
        Text = 0,
        Symbol,
        SymbolLeftText,
        SubText,
        SubTextTopLeft,
        SymbolBottom,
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
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        And = Intersect,
        Intersection = Intersect,
        Combine = Intersect,
        Custom = Intersect,
        Add = 0,
        Intersect,
        Exclude,
        None,
        Replace,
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
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Pen = Cross,
        Pointer = Hand,
        GuideVWTravel = HSplit,
        AngleToggle = Cross,
        Default = Arrow,
        Arrow = 0,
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
        Current = SizeWE,
        Grab = Hand,
        GuideVHTravel = VSplit,
        NoDrop = DragNone,
        VHand = Hand,
        Busy = WaitCursor,
        HandPointing = Hand,
        Move = SizeAll,
        Normal = Arrow,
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
        // Second names stand first: under Mono, ToString of these flags takes the name its sort of the values leaves last of each value, and this order makes that the first name.
        HScroll = Move,
        UpDown = Move,
        Arrows = Move,
        BaseClasses = Move,
        Vertical = Move,
        NameSearch = None,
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
        /// moves (Math), the turns (Punctuation) and the item commands its RunShortcut runs (Symbol:
        /// delete and duplicate); timeline rows and list rows take the commands their RunShortcut runs.
        /// </summary>
        Letter = None,
        KeyPress = None,
        Tab = None,
        Select = None,
        Both = Move,
        Math = Move | Resize,
        Punctuation = Rotate,
        Symbol = Delete | Duplicate,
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
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Close = OK,
        OK = 0,
        YesNo,
        YesNoCancel,
        OKCancel,
        None,
        OKCancelText,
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
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Hot = Over,
        Push = Pressed,
        Select = Highlight,
        Down = Pressed,
        Pushed = Normal,
        Selected = Highlight,
        Press = Pressed,
        ImageAbove = Normal,
        ImageAboveDefault = Normal,
        Default = Normal,
        Focused = Focus,
        ImageAboveHot = Over,
        Up = Normal,
        Over = 0,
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
        MouseOverPressedSelected = Pressed,
        Enter = Over,
        Hover = Over,
        Hovering = Over,
        MouseOver = Over,
        Focussed = Focus,
        MouseOverSelected = Highlight,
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
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Plain = None,
        HTMLSource = HTML,
        None = 0, Script, CSS, HTML, XML,
        Text = Plain,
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
