using System;
using System.Windows.Forms;

namespace SolbeRia
{
    public enum BorderTypes
    { 
        Solid,
        None,
        Dotted,
        Dashed,
    }

    public enum ButtonArrangements
    {
        Text,
        Symbol,
        SymbolLeftText,
        SubText,
        SubTextTopLeft,
        SymbolBottom,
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
    }

    public enum HCImageFormats
    {
        Png,
        Jpeg,
        Gif,
        Bmp,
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
    }

    public enum MessageBoxButtons
    { 
        OK,
        YesNo,
        YesNoCancel,
        OKCancel,
        None,
        OKCancelText,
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
        Highlight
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
    }

    public enum TextBoxParseTypes
    {
        None, Script, CSS, HTML, XML,
    }

    public enum VAligns
    {
        Top,
        Middle,
        Bottom,
    }
}
