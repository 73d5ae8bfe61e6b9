using System;

namespace SolbeRia.Art
{
    public enum Additions
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Nothing = None,
        Checked = Check,
        NewFeature = New,
        None = 0,
        New,
        ContainsNew,
        Check,
        Pro,
        Error,
        Key,
        One,
        Zero,
        Tick = Check,
        NewText = New,
        ProText = Pro,
    }

    public enum BackImageScale
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        MiddleRight = Right,
        FillCenter = Fill,
        FitBottomCenter = FitBottom,
        BottomCenter = Bottom,
        Topleft = TopLeft,
        TopCenter = Top,
        RepeatX = TileHorizontal,
        FillBottomCenter = FillBottom,
        FillMiddleLeft = FillLeft,
        MiddleLeft = Left,
        RepeatY = TileVertical,
        Repeaty = TileVertical,
        Transparent = None,
        FitMiddleLeft = FitLeft,
        Repeatx = TileHorizontal,
        None = 0,
        Center,
        Fill,
        Fit,
        Stretch,
        Tile,
        TileHorizontal,
        TileVertical,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        BottomLeft,
        Left,
        FillTopLeft,
        FillTop,
        FillTopRight,
        FillRight,
        FillBottomRight,
        FillBottom,
        FillBottomLeft,
        FillLeft,
        FitTopLeft,
        FitTop,
        FitTopRight,
        FitRight,
        FitBottomRight,
        FitBottom,
        FitBottomLeft,
        FitLeft,
        AutoFill,
        MiddleCenter,
        /// <summary>
        /// Other names the callers use for the same placements: a Center or Middle part names
        /// the centred side the shorter name leaves out, Tiled tiles, RepeatX and RepeatY tile
        /// along one axis, Transparent shows no image.
        /// </summary>
        FillTopCenter = FillTop,
        FillMiddleRight = FillRight,
        FitCenter = Fit,
        FitTopCenter = FitTop,
        FitMiddleRight = FitRight,
        Tiled = Tile,
    }

    public enum CacheTypes
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        AppThumb = Forever,
        Cyratro = Forever,
        FileCache = Forever,
        Forever = 0,
        Temp,
        Video = Temp,
        Web = Forever,
    }

    public enum DrawColors
    {
        Light,
        Dark,
        Red,
        Orange,
        Yellow,
        Green,
        Blue,
        Purple,
        White,
        Black,
        Shadow,
        Tint,
        LightGreen,
        LightYellow,
        LightRed,
        LightOrange,
        LightPurple,
        LightBlue,
        DarkRed,
        DarkOrange,
        DarkYellow,
        DarkGreen,
        DarkBlue,
        DarkPurple,
        Grey,
        LightGrey,
        DarkGrey,
        VeryLightGrey,
    }

    /// <summary>
    /// This enum hides System.Drawing.FontStyle in this namespace. Regular is 0, so it cannot be
    /// tested with a bitwise AND.
    /// </summary>
    [Flags()]
    public enum FontStyle
    { 
        Regular = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Strikeout = 8,
    }

    public enum HCBrushTypes
    {
        Solid,
        Linear,
        Radial,
        Texture,
        Hatch,
    }

    enum HCPathPartTypes
    {
        Line, 
        Rectangle, 
        Ellipse,
        Arc,
        Start,
        Close,
        Text,
    }

    /// <summary>
    /// The one value reuses the System.Drawing hatch number, so a cast to the drawing library's
    /// hatch style keeps the same pattern.
    /// </summary>
    public enum HatchStyle
    {
        LightDownwardDiagonal = (int)System.Drawing.Drawing2D.HatchStyle.LightDownwardDiagonal,
        DiagonalCross = (int)System.Drawing.Drawing2D.HatchStyle.DiagonalCross,
        LargeCheckerBoard = (int)System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard,
        WideUpwardDiagonal = (int)System.Drawing.Drawing2D.HatchStyle.WideUpwardDiagonal,
        Material = (int)System.Drawing.Drawing2D.HatchStyle.SmallCheckerBoard,
    }
}
