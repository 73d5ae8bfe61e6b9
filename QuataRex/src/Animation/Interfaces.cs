using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex;
using QuataRex.Controls;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
    public delegate void VScene(Scene Value);

    #region Interfaces

    #region ILibraryItem

    /// <summary>
    /// Defines the public interface for a library item
    /// </summary>
    public interface ILibraryItem
    {

        LibraryItemTypes Type { get; }

        ILibraryItem Duplicate();

        object Value { get; set; }

        string Folder { get; set; }

        HCSize DefaultSize { get; }

        void Dispose();

        string SortName { get; }

        bool AllowInTimeline { get; }

        bool AllowReload { get; }

        bool AllowRename { get; }

        bool AllowSave { get; }

        bool AllowInMovie { get; }

        /// <summary>
        /// Can be converted to an image
        /// The item has to be an animation, with an id
        /// like an sprite, maybe no others
        /// </summary>
        bool AllowConvertToImage { get; }

        bool AllowFlip { get; }

        bool AllowSkew { get; }

        bool AllowEdit { get; }

        bool ContainsImages { get; }

        bool ContainsImage(String Image);

        bool HasScriptId { get; }

        bool HasVerticalText { get; }

        /// <summary>
        /// Library item has a web page attached to it.
        /// </summary>
        bool HasWebPage { get; }

        bool HasOuterBorder { get; }

        int RotateDivision(ISceneHolder Movie);

        string ToXml(String Name);
    }

    #endregion ILibraryItem

    #region ISceneHolder

    /// <summary>
    /// Numeric values are explicit, 0 for Movie and 1 for Timeline.
    /// </summary>
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum ISceneNames { Explicit = Movie, One = Movie, None = Movie, Auto = Movie, Animation = Timeline, Movie = 0, Timeline = 1, Two = Timeline, FlashCS = Timeline }

    public interface ISceneHolder
    {
        int SceneCount { get; }

        Scene this[int Index] { get; }

        ISceneNames ChangeName { get; }

        MovieTypes MovieType { get; set; }

        bool Clip { get; }

        bool Trace { get; set; }

        bool ShowGrid { get; set; }

        bool LockRatio { get; set; }

        bool AutoPlay { get; set; }

        bool IsAnimation { get; }

        HCColor BackColor { get; set; }

        HCColor GridColor { get; set; }

        HCColor GuideColor { get; set; }

        String BackgroundImage { get; }

        BackImageScale BackgroundImageScale { get; }

        MovieScale Scale { get; set; }

        Library Library { get; }

        bool LockGuide { get; set; }

        bool TransparentBackground { get; }

        Sprite FindScriptId(String NewId);

        Scene CurrentScene { get; }

        int Width { get; set; }

        int Height { get; set; }

        void Clear();

        string Filename { get; set; }

        int GridSize { get; set; }

        int Zoom { get; set; }

        double ZoomX { get; set; }

        double ZoomY { get; set; }

        double Speed { get; set; }

        bool ShowGuide { get; set; }

        bool SnapToGrid { get; set; }

        bool SnapToGuide { get; set; }

        /// <summary>
        /// HasFrames decides whether timeline frames are searched too when checking whether an item
        /// is used.
        /// </summary>
        bool InUse(ILibraryItem I, bool HasFrames);

        bool InUse(String Name, bool HasFrames);

        void Load(HCControl NewParent, String NewFilename);

        void LoadLibrary(HCControl NewParent, String NewFilename);

        void MoveToScene(Scene NewScene);

        void MoveToTime(int NewTime);

        void MoveToTime(int NewTime, Scene NewScene);

        GrabDetails OnMouseMove(bool Edit, ITimelineFrame CurrentFrame, Library Lib, int X, int Y);

        /// <summary>
        /// The ControlItems dictionary maps sprites to their live controls during rendering.
        /// </summary>
        void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, System.Collections.Generic.Dictionary<Sprite, IControl> ControlItems,
            bool NewGrabbed, bool AllowTransparency, bool Edit, bool DrawBackground, SpriteBounds SBounds);

        /// <summary>
        /// Same as the overload above, but also reports through HasObject whether anything was
        /// drawn.
        /// </summary>
        void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, System.Collections.Generic.Dictionary<Sprite, IControl> ControlItems,
            bool NewGrabbed, bool AllowTransparency, bool Edit, bool DrawBackground, SpriteBounds SBounds, ref bool HasObject);

        void Reset();

        SceneList SceneList { get; set; }

        CookieManager Cookies { get; }

        ISceneHolder Duplicate();

        string ToXml();
    }
    #endregion ISceneHolder

    #region IControl

    /// <summary>
    /// Defines the public interface for a movieclip in the control basket
    /// </summary>
    public interface ITimelineFrame
    {

        int Time { get; set; }

        /// <summary>
        /// Gets the parent sprite of this frame
        /// </summary>
        Sprite Parent { get; }

        bool IsScript { get; }

        Degrees Angle { get; set; }

        Degrees ActualAngle { get; }

        bool Hidden { get; }

        bool Locked { get; }

        bool Transition { get; set; }

        bool Visible { get; set; }

        bool UseTimeline { get; set; }

        double X { get; set; }

        double Y { get; set; }

        double ZoomX { get; set; }

        double ZoomY { get; set; }

        Degrees CAngle { get; set; }

        double CRadius { get; set; }

        Easing SkewX { get; set; }

        Easing SkewY { get; set; }

        Percent Opacity { get; set; }

        /// <summary>
        /// Relative to centerlines used to specify how the sprite is centered at the moment.
        /// </summary>
        CenterBound CenterBounds { get; set; }

        ISceneHolder FindHolder { get; }

        /// <summary>
        /// Takes the movie time in the same units as Time.
        /// </summary>
        bool IsVisibleAt(double MovieTime);

        String ToXml();
    }

    #endregion IControl

    #region IAnimatedObject

    /// <summary>
    /// Defines the interface of an animated object.
    /// </summary>
    public interface IAnimatedObject
    {

        /// <summary>
        /// Calculate the values
        /// </summary>
        /// <param name="NewSprite">the parent sprite</param>
        /// <param name="TimeChange">the amount of time passed since the last update</param>
        double Update(Sprite NewSprite, double TimeChange, double MovieSpeed);

        /// <summary>
        /// Reset's the class values, so the item will update from its start time
        /// the values should then reflect the values at the movie's start
        /// item's &lt; start time, then item's start time on take affect
        /// if the movie is currently playing a segment in the middle of the movie
        /// this needs to be updated to start the item running again.
        /// </summary>
        void Reset();

        /// <summary>
        /// Adds the current values from parent
        /// </summary>
        void AddState(Sprite S);

    }

    #endregion


    #region ICursorItem

    public interface ICursorItem
    {

        MovieCursors Cursor { get; set; }

    }

    #endregion

    #region Enums

    /// <summary>
    /// List of cursors which can be assigned to a sprite
    /// </summary>
    public enum MovieCursors
    {
        // CursorNormal stands first and None before CursorNone: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        CursorNormal = CursorArrow,
        CursorArrow = 0, CursorCrosshair, CursorPointer, CursorMove, CursorNSResize,
        CursorEWResize, CursorNESWResize, CursorNWSEResize, CursorText, CursorWait,
        CursorHelping, CursorProgress, None = CursorNone, CursorNone = 12, CursorCustom,
        Custom = CursorCustom,
    }

    /// <summary>
    /// The trailing commas in these enums are legal C# and have no effect on the values.
    /// </summary>
    public enum BasicFillTypes { None, Solid, Fill = Solid, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum ButtonFillTypes { Bitmap = Image, Custom = HTML, None = 0, Solid, HTML, Image, Gradient, RadialGradient, Smooth, Bevel, Glass, Texture, TextureSmooth, TextureBevel, TextureGlass, Color = HTML, ListBox = HTML, Text = HTML, Vector = HTML, }

    public enum ButtonShapes { Box, Circle, RoundBox, Star, Diamond, RegularShape, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum CheckboxTypes { Accepted = Tick, Tick = 0, TickAndCross, Cross, Circle, Square, CircleSlide, SquareSlide, }

    public enum ExportSizeTypes { Automatic, Custom, Size = Custom, }
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum FillTypes { Color = Solid, ColorGradientRadial = RadialGradient, Linear = Gradient, Solid = 0, None, Gradient, RadialGradient, GradientRadial = RadialGradient, Radial = RadialGradient, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum Gestures { NoZooming = GestureBlockZoom, NoZoomingOrScrolling = GestureBlockAll, Zoom = GestureBlockZoom, GestureAllowAll = 0, GestureBlockZoom, GestureBlockAll, None = GestureBlockAll, StopBubble = GestureBlockAll, }
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum GrabType { Move = Over, SideTop = StartLine, None = 0, Over, TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left, Rotate, StartLine, EndLine, Center, Angle = Rotate, CenterMove = Center, SideBottom = EndLine, Nothing = None, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum GridArrangeTypes { Diagonal = VerticalScroll, HorizontalLeft = Horizontal, Line = Vertical, Vertical = 0, Horizontal, VerticalScroll, HorizontalScroll, }
    public enum IconTypes { None, Image, Symbol, }
    public enum IconAligns { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight, }
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum ImageExport { CopyToFolder = ImageExportAuto, ImageExportDefault = ImageExportAuto, Lossless = ImageExportPNG32, Original = ImageExportPNG32, Png = ImageExportPNG32, ImageExportAuto = 0, ImageExportPNG32, ImageExportPNG24, ImageExportPNG8, ImageExportSafePNG8, ImageExportJPEG, SVG, Checkered = ImageExportJPEG, Jpg = ImageExportJPEG, }
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum ImageExportSizeTypes { ImageExportSizeOriginal = Original, Automatic = 0, Original, Custom, PercentScaleExport = Custom, Percentual = Original, }
    public enum ImageViewScale { Center, Fill, Fit, FitCenter, Stretch, }
    public enum ImageViewState { Waiting, Transition, }
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum ImageViewTransition { SplitWidth = FlipHorizontal, None = 0, Slide, SlideOver, Fade, FlipHorizontal, FlipVertical, TurnHorizontal, TurnVertical, CollapseHeight = TurnVertical, CollapseWidth = TurnHorizontal, Push = SlideOver, SplitHeight = FlipVertical, }
    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum ImageViewTransitionDirection { Left_To_Right = LeftToRight, Right = LeftToRight, LeftToRight = 0, RightToLeft, TopToBottom, BottomToTop, Bottom_To_Top = BottomToTop, Down = TopToBottom, Right_To_Left = RightToLeft, Top_To_Bottom = TopToBottom, Up = BottomToTop, }

    /// <summary>
    /// Members are numbered by position, so inserting or reordering them changes the numbers of the
    /// rest.
    /// </summary>
    public enum LibraryItemTypes
    {
        // Second names stand first, and the others at the end in this order: under Mono, ToString returns the name its search of the sorted values meets, and after Mono's sort of this order that is each first name.
        EmptyField = InputHidden, ImageSlider = ImageSequence, MovieClip = ToggleButton, List = InputSlider, Icon = GIF, AdvanceSound = SoundLink, Script = ScriptFile,
        TextField = InputText, UpdateText = TextBox, GraduatedButton = ToggleButton, Group = ImageGrid, SingleLineItem = InputSlider, Dynamic_Button = Button, Instance = ImageSequence,
        Toggle = ToggleButton, YouTubeVideo = YouTube, StandardText = InputMultilineText, AudioClip = Ogg,
        Shape = 0, Image, Text, Line, Button, ToggleButton, RightTriangle, Drawing,
        YouTube, Link, Sound, HTML, Page, Vimeo, ImageViewer, ImageGrid, ImageSequence,
        TextBox, InputCheckbox, InputOption, InputText, InputSelect, InputPassword, InputHidden, InputMultilineText,
        CSSFile, ScriptFile, XMLFile, Timeline, Video, SoundLink, HotSpot, Canvas, GIF, Cursor, Ogg, InputSlider,
        /// <summary>
        /// Names that mean no item type above: drop targets, folders, layers and scene parts, and shapes and
        /// pictures that the library holds as Shape or Image items.
        /// </summary>
        Asset, CanvasSong, CheckBox, Dynamic, Ellipse, ExportAssets, ExportScene, FileInput, Folder, Frame, GameArea, Layer, Loader, Mask, Path, Png,
        Polygon, Rectangle, Scene, Stage, Svg, Texture,
        /// <summary>Other names of the item types above.</summary>
        AnimatedGIF = GIF, Bitmap = Image, ComboBox = InputSelect, HTMLItem = HTML, Hyperlink = ToggleButton, ImageButton = ToggleButton, InputButton = ToggleButton,
        InputRadio = InputOption, InputScrubber = ImageSequence, InputTextArea = InputMultilineText, LinkedSound = SoundLink, Marker = SoundLink, MusicPlaylistItem = SoundLink, RadioButton = InputOption,
        ScrollBar = SoundLink, SelectableText = InputSelect, Slider = InputSlider, SoundLoop = SoundLink, SoundMP3 = Sound, SoundRecorded = SoundLink, TextButton = Button,
        TextItem = Text, TimelineItem = Timeline, TrackBar = InputSlider, VideoCanvas = Video, VimeoVideo = Vimeo, XML = XMLFile, TextArea = InputMultilineText,
        Audio = Sound, BitmapItem = Image, InputCombo = InputSelect, CSS = CSSFile, SpriteComponent = SoundLink, ImageSwap = ImageViewer, Gif = GIF,
        ImageGallery = ImageGrid, Password = InputPassword, InputVolume = ImageViewer, SoundItem = Sound, Checkbox = InputCheckbox, ImageSource = ImageSequence, EditableText = InputText,
    }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum LinkFileTypes { NoLink = None, None = 0, Embedded, External, Url, Development = External, JavaScript = External, Link = Url, }

    /// <summary>
    /// A cut down form of LinkFileTypes with only None and External.
    /// </summary>
    public enum LinkOnlyFileTypes { None, External, HtmlJavaScript = External, Linked = External, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum LoaderTypes { Boot = None, Instant = None, None = 0, Blank, Basic, Custom, Bar = Custom, Default = Custom, GIF = Custom, HTML = Basic, NoLoader = None, Percent = Basic, }

    /// <summary>
    /// able to inner scale images by given amount
    /// layout of enum mirrrors box rectangle, which is a double, to make algorithm smaller
    /// </summary>
    public enum MovieScale
    {
        /// <summary>
        /// Members are numbered by position, so the grouped placements keep their order: plain
        /// placements, then Fill and Fit forms in the same edge order. Each stands on a line with
        /// its other names, as the exporter lays them out: NoScaling and Stretch names place the
        /// movie unscaled, Scale and DoNotBorder names fill the page (cropping), ScaleFill, ShowAll
        /// and Border names fit it inside the page. So the values run in order and Mono keeps the
        /// names as declared: its ToString returns the name its search of the values meets, so
        /// where that search lands past a member's first name, the other names stand before it
        /// and the member gives its number.
        /// </summary>
        NoScaling = None, Pixels = None, None = 0,
        ScaleCenter = Center, MiddleNoScaling = Center, Center = 1,
        Scale = Fill, ShowAllFitContent = Fill, Fill = 2,
        Fit, ShowAll = Fit,
        Stretch, ShowAllStretchToWindow = Stretch,
        StretchX = HorizontalDocument, HorizontalDocument = 5, ScaleHeight = HorizontalDocument, Height = HorizontalDocument,
        VerticalDocument, StretchWide = VerticalDocument, ScaleWidth = VerticalDocument, Width = VerticalDocument,
        TopLeft, NoScalingTop = TopLeft,
        Top, NoScalingTopLeft = Top, StretchMin = Top,
        TopRight, NoScalingTopRight = TopRight, StretchWideMin = TopRight,
        Right, NoScalingRight = Right, StretchWideMax = Right,
        BottomRight, NoScalingRightBottom = BottomRight, StretchXYMax = BottomRight,
        Bottom, NoScalingBottomCenter = Bottom, StretchYMinMaxX = Bottom,
        BottomLeft, NoScalingLeft = BottomLeft, StretchYMax = BottomLeft,
        Left, NoScalingLeftBottom = Left, StretchYMin = Left,
        FillTopLeft, ScaleTop = FillTopLeft, DoNotBorderStretchWideMin = FillTopLeft,
        ScaleTopCenter = FillTop, FillTop = 16, DoNotBorderStretchWideMax = FillTop,
        ScaleTopRight = FillTopRight, FillTopRight = 17, DoNotBorderStretchXYMax = FillTopRight,
        ScaleRight = FillRight, FillRight = 18, DoNotBorderStretchYMinMaxX = FillRight,
        ScaleBottomRight = FillBottomRight, FillBottomRight = 19, DoNotBorderStretchYMinMaxY = FillBottomRight,
        ScaleBottomCenter = FillBottom, FillBottom = 20, DoNotBorderStretchMinMaxX = FillBottom,
        ScaleLeftBottom = FillBottomLeft, FillBottomLeft = 21, DoNotBorderStretchMinMaxY = FillBottomLeft,
        ScaleLeft = FillLeft, FillLeft = 22, DoNotBorderStretchWideMinMaxY = FillLeft,
        ScaleFillTop = FitTopLeft, FitTopLeft = 23, BorderStretchWideMin = FitTopLeft,
        ScaleFillTopCenter = FitTop, FitTop = 24, BorderStretchWideMax = FitTop,
        ScaleFillTopRight = FitTopRight, FitTopRight = 25, BorderStretchXYMax = FitTopRight,
        ShowAllRight = FitRight, FitRight = 26, BorderStretchYMinMaxX = FitRight,
        ScaleFillBottomRight = FitBottomRight, FitBottomRight = 27, BorderStretchYMinMaxY = FitBottomRight,
        ScaleFillBottomCenter = FitBottom, FitBottom = 28, BorderStretchMinMaxX = FitBottom,
        ScaleFillBottomLeft = FitBottomLeft, FitBottomLeft = 29, BorderStretchMinMaxY = FitBottomLeft,
        ScaleFillLeft = FitLeft, FitLeft = 30, BorderStretchWideMinMaxY = FitLeft,
        /// <summary>Scales that no member above is: 4:3 frames and a crop to the window.</summary>
        AspectFit, LandscapeAspectFit, NoBorderVUndo, ShowAllVUndo, ShowAllCropToWindow,
    }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum MovieTypes { Animate = AnimationOrVideo, Animation = AnimationOrVideo, IPhone = MobileApp, Universal = 0, HTML5, MobileApp, AnimationOrVideo, Narrative, VectorDisc, VectorImage, Basic = Universal, Browser = HTML5, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum RotationDirection { Inwards = Clockwise, Shortest = 0, Clockwise, AntiClockwise, Longest, Quickest = Longest, };

    public enum TextEffects { None, Shadow, Cutout, }

    // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
    public enum TextScaleTypes { Adjust = TextScaleMovie, Fit = TextScaleFrame, Letters = TextScaleMovie, Width = TextScaleMovie, TextScaleMovie = 0, TextScaleFrame, TextScaleNone, None = TextScaleNone, }

    #endregion Enums
    #endregion Interfaces


}
