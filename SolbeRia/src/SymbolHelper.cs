/*
 * Builds a lookup table from every listed Symbols value to a shape object, gives a lookup that
 * never comes back empty-handed, and builds rounded-rectangle outlines. The static field All is
 * filled by LoadSymbols when the type is initialised, and Get reads only that field, so the first
 * use of the class creates every shape instance at once. RoundedRectangle does not touch the
 * table: it only appends move, line, curve and close elements to a list the caller owns, and it
 * keeps no state between calls. The table and the outline helper share only the class they sit in.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using SolbeRia;

namespace SolbeRia.Art
{
    /// <summary>
    /// Holds the catalogue that maps every Symbols value to the vector shape drawn for it, plus a
    /// helper for building rounded-rectangle outlines.
    /// </summary>
    public class SymbolHelper
    {
        /// <summary>
        /// Builds a new dictionary holding a new instance of every symbol shape on each call. Each
        /// key is written with the indexer, so if a key were listed twice, the later entry would
        /// silently replace the earlier one instead of throwing. A Symbols value that has no line
        /// here is simply missing from the result.
        /// </summary>
        public static System.Collections.Generic.Dictionary<Symbols, SolbeRia.Art.IVSymbol> LoadSymbols()
        {
            // The indexer assignments below only add entries. The order of the lines does not
            // affect lookups, only which instance wins if a key repeats.
            var dict = new System.Collections.Generic.Dictionary<Symbols, SolbeRia.Art.IVSymbol>();
            // Every assignment follows one pattern: the key Symbols.X receives a new
            // SolbeRia.Art.VSymbols.XSymbol(). Adding a symbol therefore takes three matching
            // pieces: an enum member, a class with a constructor that takes no arguments, and a
            // line in this list. The method holds 629 assignment lines, and each one runs a
            // constructor during type initialisation.
            dict[Symbols.YCombinatorSquare] = new SolbeRia.Art.VSymbols.YCombinatorSquareSymbol();
            dict[Symbols.Intersex] = new SolbeRia.Art.VSymbols.IntersexSymbol();
            // The two-letter key here is written exactly as the enum declares it. Its class name
            // is the same two letters followed by Symbol.
            dict[Symbols.Yc] = new SolbeRia.Art.VSymbols.YcSymbol();
            dict[Symbols.OptinMonster] = new SolbeRia.Art.VSymbols.OptinMonsterSymbol();
            dict[Symbols.Opencart] = new SolbeRia.Art.VSymbols.OpencartSymbol();
            dict[Symbols.Expeditedssl] = new SolbeRia.Art.VSymbols.ExpeditedsslSymbol();
            // Battery4 down to Battery0 are five separate keys, each with its own class. Nothing
            // in this method works out one level from another. A caller holding a number has to
            // map it to one of these five keys, and any value outside them is not registered here.
            dict[Symbols.Battery4] = new SolbeRia.Art.VSymbols.Battery4Symbol();
            dict[Symbols.Battery3] = new SolbeRia.Art.VSymbols.Battery3Symbol();
            dict[Symbols.Battery2] = new SolbeRia.Art.VSymbols.Battery2Symbol();
            dict[Symbols.Battery1] = new SolbeRia.Art.VSymbols.Battery1Symbol();
            dict[Symbols.Battery0] = new SolbeRia.Art.VSymbols.Battery0Symbol();
            // MousePointer, ICursor on the next line, and Cursor much further down are three
            // distinct keys. Each is bound to a different class, so changing one of them leaves
            // the other two unchanged.
            dict[Symbols.MousePointer] = new SolbeRia.Art.VSymbols.MousePointerSymbol();
            dict[Symbols.ICursor] = new SolbeRia.Art.VSymbols.ICursorSymbol();
            // ObjectGroup and ObjectUngroup are listed as two independent entries. Removing either
            // one leaves the other registered.
            dict[Symbols.ObjectGroup] = new SolbeRia.Art.VSymbols.ObjectGroupSymbol();
            dict[Symbols.ObjectUngroup] = new SolbeRia.Art.VSymbols.ObjectUngroupSymbol();
            // StickyNote and StickyNoteO are separate keys. They show the pattern that runs
            // through the table, where a name and the same name followed by O are registered as
            // two unrelated classes rather than as one class with a setting.
            dict[Symbols.StickyNote] = new SolbeRia.Art.VSymbols.StickyNoteSymbol();
            dict[Symbols.StickyNoteO] = new SolbeRia.Art.VSymbols.StickyNoteOSymbol();
            // CcJcb and CcDinersClub sit here, apart from the other six Cc-prefixed keys further
            // down. Order has no effect on lookups, so the split does not matter to Get.
            dict[Symbols.CcJcb] = new SolbeRia.Art.VSymbols.CcJcbSymbol();
            dict[Symbols.CcDinersClub] = new SolbeRia.Art.VSymbols.CcDinersClubSymbol();
            dict[Symbols.Clone] = new SolbeRia.Art.VSymbols.CloneSymbol();
            dict[Symbols.BalanceScale] = new SolbeRia.Art.VSymbols.BalanceScaleSymbol();
            // HourglassO, Hourglass1, Hourglass2, Hourglass3 and Hourglass make up five keys in a
            // row. Each is built separately, and the numbered ones are not produced from the plain
            // Hourglass entry.
            dict[Symbols.HourglassO] = new SolbeRia.Art.VSymbols.HourglassOSymbol();
            dict[Symbols.Hourglass1] = new SolbeRia.Art.VSymbols.Hourglass1Symbol();
            dict[Symbols.Hourglass2] = new SolbeRia.Art.VSymbols.Hourglass2Symbol();
            dict[Symbols.Hourglass3] = new SolbeRia.Art.VSymbols.Hourglass3Symbol();
            dict[Symbols.Hourglass] = new SolbeRia.Art.VSymbols.HourglassSymbol();
            // This begins a run of seven Hand-prefixed keys ending in O, from HandGrabO through
            // HandPeaceO. HandORight, HandOLeft, HandOUp and HandODown are a separate group of
            // four registered much later.
            dict[Symbols.HandGrabO] = new SolbeRia.Art.VSymbols.HandGrabOSymbol();
            dict[Symbols.HandStopO] = new SolbeRia.Art.VSymbols.HandStopOSymbol();
            dict[Symbols.HandScissorsO] = new SolbeRia.Art.VSymbols.HandScissorsOSymbol();
            dict[Symbols.HandLizardO] = new SolbeRia.Art.VSymbols.HandLizardOSymbol();
            dict[Symbols.HandSpockO] = new SolbeRia.Art.VSymbols.HandSpockOSymbol();
            // HandPointerO here and HandPointer further down are distinct keys with distinct
            // classes. Lookups do not depend on where a key appears in the list, so the gap
            // between them has no effect.
            dict[Symbols.HandPointerO] = new SolbeRia.Art.VSymbols.HandPointerOSymbol();
            dict[Symbols.HandPeaceO] = new SolbeRia.Art.VSymbols.HandPeaceOSymbol();
            dict[Symbols.Trademark] = new SolbeRia.Art.VSymbols.TrademarkSymbol();
            dict[Symbols.Registered] = new SolbeRia.Art.VSymbols.RegisteredSymbol();
            dict[Symbols.CreativeCommons] = new SolbeRia.Art.VSymbols.CreativeCommonsSymbol();
            // This two-letter key and the circle variant on the next line are separate entries.
            // Each maps to its own class with the same name plus Symbol.
            dict[Symbols.Gg] = new SolbeRia.Art.VSymbols.GgSymbol();
            dict[Symbols.GgCircle] = new SolbeRia.Art.VSymbols.GgCircleSymbol();
            dict[Symbols.Tripadvisor] = new SolbeRia.Art.VSymbols.TripadvisorSymbol();
            dict[Symbols.Odnoklassniki] = new SolbeRia.Art.VSymbols.OdnoklassnikiSymbol();
            dict[Symbols.OdnoklassnikiSquare] = new SolbeRia.Art.VSymbols.OdnoklassnikiSquareSymbol();
            dict[Symbols.GetPocket] = new SolbeRia.Art.VSymbols.GetPocketSymbol();
            dict[Symbols.WikipediaW] = new SolbeRia.Art.VSymbols.WikipediaWSymbol();
            dict[Symbols.Safari] = new SolbeRia.Art.VSymbols.SafariSymbol();
            // Each of these keys maps to a class whose name is the enum member with Symbol
            // appended. Renaming an enum member means renaming the class as well, or this line
            // stops compiling.
            dict[Symbols.Chrome] = new SolbeRia.Art.VSymbols.ChromeSymbol();
            dict[Symbols.Firefox] = new SolbeRia.Art.VSymbols.FirefoxSymbol();
            dict[Symbols.Opera] = new SolbeRia.Art.VSymbols.OperaSymbol();
            dict[Symbols.InternetExplorer] = new SolbeRia.Art.VSymbols.InternetExplorerSymbol();
            dict[Symbols.Tv] = new SolbeRia.Art.VSymbols.TvSymbol();
            dict[Symbols.Contao] = new SolbeRia.Art.VSymbols.ContaoSymbol();
            // This enum member and its class begin with a lowercase letter, unlike their
            // neighbours. The key has to be written exactly as a500px for the lookup to find it.
            dict[Symbols.a500px] = new SolbeRia.Art.VSymbols.a500pxSymbol();
            dict[Symbols.Amazon] = new SolbeRia.Art.VSymbols.AmazonSymbol();
            // CalendarPlusO, CalendarMinusO, CalendarTimesO and CalendarCheckO are four
            // independent keys. Adding a fifth calendar variant needs its own line, because none
            // is produced from a shared base entry.
            dict[Symbols.CalendarPlusO] = new SolbeRia.Art.VSymbols.CalendarPlusOSymbol();
            dict[Symbols.CalendarMinusO] = new SolbeRia.Art.VSymbols.CalendarMinusOSymbol();
            dict[Symbols.CalendarTimesO] = new SolbeRia.Art.VSymbols.CalendarTimesOSymbol();
            dict[Symbols.CalendarCheckO] = new SolbeRia.Art.VSymbols.CalendarCheckOSymbol();
            dict[Symbols.Industry] = new SolbeRia.Art.VSymbols.IndustrySymbol();
            // MapPin, MapSigns, MapO and Map sit together here, while MapMarker is registered far
            // below. All five are separate keys.
            dict[Symbols.MapPin] = new SolbeRia.Art.VSymbols.MapPinSymbol();
            dict[Symbols.MapSigns] = new SolbeRia.Art.VSymbols.MapSignsSymbol();
            dict[Symbols.MapO] = new SolbeRia.Art.VSymbols.MapOSymbol();
            dict[Symbols.Map] = new SolbeRia.Art.VSymbols.MapSymbol();
            dict[Symbols.Commenting] = new SolbeRia.Art.VSymbols.CommentingSymbol();
            dict[Symbols.CommentingO] = new SolbeRia.Art.VSymbols.CommentingOSymbol();
            dict[Symbols.Houzz] = new SolbeRia.Art.VSymbols.HouzzSymbol();
            dict[Symbols.Vimeo] = new SolbeRia.Art.VSymbols.VimeoSymbol();
            dict[Symbols.BlackTie] = new SolbeRia.Art.VSymbols.BlackTieSymbol();
            dict[Symbols.Fonticons] = new SolbeRia.Art.VSymbols.FonticonsSymbol();
            // HandPointer has no O suffix. It is a different key from HandPointerO, which is
            // registered earlier in the Hand run.
            dict[Symbols.HandPointer] = new SolbeRia.Art.VSymbols.HandPointerSymbol();
            // MacCommand and MacAlt are two keys, with ListO registered between them. Position
            // inside the method has no effect on which instance Get returns.
            dict[Symbols.MacCommand] = new SolbeRia.Art.VSymbols.MacCommandSymbol();
            dict[Symbols.ListO] = new SolbeRia.Art.VSymbols.ListOSymbol();
            // This is the last line before the None entry. Entries before and after it are stored
            // in the same dictionary, so being placed early or late does not change the lookup.
            dict[Symbols.MacAlt] = new SolbeRia.Art.VSymbols.MacAltSymbol();
            // None has its own entry, so asking for the empty choice still returns a shape object
            // rather than failing.
            dict[Symbols.None] = new SolbeRia.Art.VSymbols.NoneSymbol();
            // More and the entries that follow are looked up the same way as those above None. Get
            // finds any of them by key alone.
            dict[Symbols.More] = new SolbeRia.Art.VSymbols.MoreSymbol();
            // CaretBottom and CaretTop are distinct from CaretDown, CaretUp, CaretLeft and
            // CaretRight further down. A caller asking for CaretDown does not get the CaretBottom
            // class, and the reverse also holds.
            dict[Symbols.CaretBottom] = new SolbeRia.Art.VSymbols.CaretBottomSymbol();
            dict[Symbols.CaretTop] = new SolbeRia.Art.VSymbols.CaretTopSymbol();
            // StarPoint has no link to Star, StarO, StarHalf or StarHalfEmpty, which come later.
            // Each star-named key has its own class.
            dict[Symbols.StarPoint] = new SolbeRia.Art.VSymbols.StarPointSymbol();
            dict[Symbols.Teardrop] = new SolbeRia.Art.VSymbols.TeardropSymbol();
            dict[Symbols.PolygonO] = new SolbeRia.Art.VSymbols.PolygonOSymbol();
            dict[Symbols.Polygon] = new SolbeRia.Art.VSymbols.PolygonSymbol();
            dict[Symbols.Document] = new SolbeRia.Art.VSymbols.DocumentSymbol();
            dict[Symbols.PlusO] = new SolbeRia.Art.VSymbols.PlusOSymbol();
            // ArrowRightO, ArrowLeftO, ArrowUpO and ArrowDownO are one group of four. ArrowLeft,
            // ArrowRight, ArrowUp and ArrowDown are registered later as different keys, and so are
            // the LongArrow and ArrowCircle groups.
            dict[Symbols.ArrowRightO] = new SolbeRia.Art.VSymbols.ArrowRightOSymbol();
            dict[Symbols.ArrowLeftO] = new SolbeRia.Art.VSymbols.ArrowLeftOSymbol();
            dict[Symbols.ArrowUpO] = new SolbeRia.Art.VSymbols.ArrowUpOSymbol();
            dict[Symbols.ArrowDownO] = new SolbeRia.Art.VSymbols.ArrowDownOSymbol();
            // DiamondO here and Diamond near the end are separate keys. Dropping either line would
            // send only that key to the fallback in Get.
            dict[Symbols.DiamondO] = new SolbeRia.Art.VSymbols.DiamondOSymbol();
            dict[Symbols.Cyratro] = new SolbeRia.Art.VSymbols.CyratroSymbol();
            // MP3 and OGG are written in upper case in both the enum member and the class name,
            // and the key must match that spelling exactly.
            dict[Symbols.MP3] = new SolbeRia.Art.VSymbols.MP3Symbol();
            dict[Symbols.OGG] = new SolbeRia.Art.VSymbols.OGGSymbol();
            dict[Symbols.Cursor] = new SolbeRia.Art.VSymbols.CursorSymbol();
            // OneTwoThree and ABC are ordinary entries like the rest. The same name-plus-Symbol
            // rule gives OneTwoThreeSymbol and ABCSymbol.
            dict[Symbols.OneTwoThree] = new SolbeRia.Art.VSymbols.OneTwoThreeSymbol();
            dict[Symbols.ABC] = new SolbeRia.Art.VSymbols.ABCSymbol();
            // RightTriangle is registered separately from Triangle and TriangleO, which appear
            // further down the same run.
            dict[Symbols.RightTriangle] = new SolbeRia.Art.VSymbols.RightTriangleSymbol();
            // PhotoTiltY and PhotoTiltX are two keys with two classes. Photo, PhotoO, PhotoFrame
            // and FilePhotoO are four more separate entries spread through the list.
            dict[Symbols.PhotoTiltY] = new SolbeRia.Art.VSymbols.PhotoTiltYSymbol();
            dict[Symbols.PhotoTiltX] = new SolbeRia.Art.VSymbols.PhotoTiltXSymbol();
            dict[Symbols.PhotoO] = new SolbeRia.Art.VSymbols.PhotoOSymbol();
            // The RectangleSymbol class stored here does not call RoundedRectangle anywhere in the
            // code shown in this file. The helper below is a separate static method that any
            // caller can use.
            dict[Symbols.Rectangle] = new SolbeRia.Art.VSymbols.RectangleSymbol();
            dict[Symbols.Segment] = new SolbeRia.Art.VSymbols.SegmentSymbol();
            dict[Symbols.SegmentO] = new SolbeRia.Art.VSymbols.SegmentOSymbol();
            dict[Symbols.CD] = new SolbeRia.Art.VSymbols.CDSymbol();
            dict[Symbols.Guides] = new SolbeRia.Art.VSymbols.GuidesSymbol();
            dict[Symbols.Line] = new SolbeRia.Art.VSymbols.LineSymbol();
            dict[Symbols.LineO] = new SolbeRia.Art.VSymbols.LineOSymbol();
            dict[Symbols.Triangle] = new SolbeRia.Art.VSymbols.TriangleSymbol();
            dict[Symbols.TriangleO] = new SolbeRia.Art.VSymbols.TriangleOSymbol();
            // GridO and Grid are listed with O first, while other pairs put the plain name first.
            // Order inside a pair has no effect on lookups.
            dict[Symbols.GridO] = new SolbeRia.Art.VSymbols.GridOSymbol();
            dict[Symbols.Grid] = new SolbeRia.Art.VSymbols.GridSymbol();
            dict[Symbols.VideoPlayer] = new SolbeRia.Art.VSymbols.VideoPlayerSymbol();
            dict[Symbols.ClapperBoard] = new SolbeRia.Art.VSymbols.ClapperBoardSymbol();
            dict[Symbols.Fill] = new SolbeRia.Art.VSymbols.FillSymbol();
            dict[Symbols.Rulers] = new SolbeRia.Art.VSymbols.RulersSymbol();
            dict[Symbols.WineGlass] = new SolbeRia.Art.VSymbols.WineGlassSymbol();
            dict[Symbols.Music] = new SolbeRia.Art.VSymbols.MusicSymbol();
            dict[Symbols.Search] = new SolbeRia.Art.VSymbols.SearchSymbol();
            // EnvelopeO is registered here, and Envelope and EnvelopeSquare are registered much
            // later. All three are independent keys.
            dict[Symbols.EnvelopeO] = new SolbeRia.Art.VSymbols.EnvelopeOSymbol();
            dict[Symbols.Heart] = new SolbeRia.Art.VSymbols.HeartSymbol();
            // Star and StarO are adjacent, and StarHalf and StarHalfEmpty come later as their own
            // keys.
            dict[Symbols.Star] = new SolbeRia.Art.VSymbols.StarSymbol();
            dict[Symbols.StarO] = new SolbeRia.Art.VSymbols.StarOSymbol();
            dict[Symbols.User] = new SolbeRia.Art.VSymbols.UserSymbol();
            dict[Symbols.Film] = new SolbeRia.Art.VSymbols.FilmSymbol();
            dict[Symbols.ThLarge] = new SolbeRia.Art.VSymbols.ThLargeSymbol();
            dict[Symbols.Th] = new SolbeRia.Art.VSymbols.ThSymbol();
            dict[Symbols.ThList] = new SolbeRia.Art.VSymbols.ThListSymbol();
            dict[Symbols.Check] = new SolbeRia.Art.VSymbols.CheckSymbol();
            // Remove and TimesCircle are different keys bound to different classes, whatever their
            // drawings look like.
            dict[Symbols.Remove] = new SolbeRia.Art.VSymbols.RemoveSymbol();
            dict[Symbols.SearchPlus] = new SolbeRia.Art.VSymbols.SearchPlusSymbol();
            dict[Symbols.SearchMinus] = new SolbeRia.Art.VSymbols.SearchMinusSymbol();
            dict[Symbols.PowerOff] = new SolbeRia.Art.VSymbols.PowerOffSymbol();
            dict[Symbols.Signal] = new SolbeRia.Art.VSymbols.SignalSymbol();
            // Gear here and Gears further down are two keys. One is not a repeat of the other, and
            // both stay registered.
            dict[Symbols.Gear] = new SolbeRia.Art.VSymbols.GearSymbol();
            dict[Symbols.TrashO] = new SolbeRia.Art.VSymbols.TrashOSymbol();
            dict[Symbols.Home] = new SolbeRia.Art.VSymbols.HomeSymbol();
            dict[Symbols.FileO] = new SolbeRia.Art.VSymbols.FileOSymbol();
            dict[Symbols.ClockO] = new SolbeRia.Art.VSymbols.ClockOSymbol();
            dict[Symbols.Road] = new SolbeRia.Art.VSymbols.RoadSymbol();
            dict[Symbols.Download] = new SolbeRia.Art.VSymbols.DownloadSymbol();
            // ArrowCircleODown and ArrowCircleOUp are registered here, while ArrowCircleORight and
            // ArrowCircleOLeft come much later. The four are looked up the same way despite the
            // distance between them.
            dict[Symbols.ArrowCircleODown] = new SolbeRia.Art.VSymbols.ArrowCircleODownSymbol();
            dict[Symbols.ArrowCircleOUp] = new SolbeRia.Art.VSymbols.ArrowCircleOUpSymbol();
            dict[Symbols.Inbox] = new SolbeRia.Art.VSymbols.InboxSymbol();
            dict[Symbols.PlayCircleO] = new SolbeRia.Art.VSymbols.PlayCircleOSymbol();
            // RotateRight is registered here and RotateLeft far below. They are separate keys, so
            // a caller needs both entries present to draw both directions.
            dict[Symbols.RotateRight] = new SolbeRia.Art.VSymbols.RotateRightSymbol();
            dict[Symbols.Refresh] = new SolbeRia.Art.VSymbols.RefreshSymbol();
            dict[Symbols.ListAlt] = new SolbeRia.Art.VSymbols.ListAltSymbol();
            dict[Symbols.Lock] = new SolbeRia.Art.VSymbols.LockSymbol();
            dict[Symbols.Flag] = new SolbeRia.Art.VSymbols.FlagSymbol();
            dict[Symbols.Headphones] = new SolbeRia.Art.VSymbols.HeadphonesSymbol();
            // VolumeOff, VolumeDown and VolumeUp are three consecutive keys, each with its own
            // class.
            dict[Symbols.VolumeOff] = new SolbeRia.Art.VSymbols.VolumeOffSymbol();
            dict[Symbols.VolumeDown] = new SolbeRia.Art.VSymbols.VolumeDownSymbol();
            dict[Symbols.VolumeUp] = new SolbeRia.Art.VSymbols.VolumeUpSymbol();
            dict[Symbols.Qrcode] = new SolbeRia.Art.VSymbols.QrcodeSymbol();
            dict[Symbols.Barcode] = new SolbeRia.Art.VSymbols.BarcodeSymbol();
            dict[Symbols.Tag] = new SolbeRia.Art.VSymbols.TagSymbol();
            dict[Symbols.Tags] = new SolbeRia.Art.VSymbols.TagsSymbol();
            dict[Symbols.Book] = new SolbeRia.Art.VSymbols.BookSymbol();
            dict[Symbols.Bookmark] = new SolbeRia.Art.VSymbols.BookmarkSymbol();
            dict[Symbols.Print] = new SolbeRia.Art.VSymbols.PrintSymbol();
            dict[Symbols.Camera] = new SolbeRia.Art.VSymbols.CameraSymbol();
            dict[Symbols.Font] = new SolbeRia.Art.VSymbols.FontSymbol();
            dict[Symbols.Bold] = new SolbeRia.Art.VSymbols.BoldSymbol();
            dict[Symbols.Italic] = new SolbeRia.Art.VSymbols.ItalicSymbol();
            dict[Symbols.TextHeight] = new SolbeRia.Art.VSymbols.TextHeightSymbol();
            dict[Symbols.TextWidth] = new SolbeRia.Art.VSymbols.TextWidthSymbol();
            // AlignLeft, AlignCenter, AlignRight and AlignJustify form a run of four. Each is
            // constructed on its own line.
            dict[Symbols.AlignLeft] = new SolbeRia.Art.VSymbols.AlignLeftSymbol();
            dict[Symbols.AlignCenter] = new SolbeRia.Art.VSymbols.AlignCenterSymbol();
            dict[Symbols.AlignRight] = new SolbeRia.Art.VSymbols.AlignRightSymbol();
            dict[Symbols.AlignJustify] = new SolbeRia.Art.VSymbols.AlignJustifySymbol();
            dict[Symbols.List] = new SolbeRia.Art.VSymbols.ListSymbol();
            dict[Symbols.Dedent] = new SolbeRia.Art.VSymbols.DedentSymbol();
            dict[Symbols.Indent] = new SolbeRia.Art.VSymbols.IndentSymbol();
            dict[Symbols.VideoCamera] = new SolbeRia.Art.VSymbols.VideoCameraSymbol();
            dict[Symbols.Photo] = new SolbeRia.Art.VSymbols.PhotoSymbol();
            dict[Symbols.Pencil] = new SolbeRia.Art.VSymbols.PencilSymbol();
            dict[Symbols.MapMarker] = new SolbeRia.Art.VSymbols.MapMarkerSymbol();
            dict[Symbols.Adjust] = new SolbeRia.Art.VSymbols.AdjustSymbol();
            dict[Symbols.Tint] = new SolbeRia.Art.VSymbols.TintSymbol();
            dict[Symbols.Edit] = new SolbeRia.Art.VSymbols.EditSymbol();
            dict[Symbols.ShareSquareO] = new SolbeRia.Art.VSymbols.ShareSquareOSymbol();
            dict[Symbols.CheckSquareO] = new SolbeRia.Art.VSymbols.CheckSquareOSymbol();
            // Arrows is a separate key from ArrowsV and ArrowsH, registered later, and from
            // ArrowsAlt after those.
            dict[Symbols.Arrows] = new SolbeRia.Art.VSymbols.ArrowsSymbol();
            // Ten consecutive keys follow, from StepBackward through Eject. Each gets its own
            // instance, and none depends on another.
            dict[Symbols.StepBackward] = new SolbeRia.Art.VSymbols.StepBackwardSymbol();
            dict[Symbols.FastBackward] = new SolbeRia.Art.VSymbols.FastBackwardSymbol();
            dict[Symbols.Backward] = new SolbeRia.Art.VSymbols.BackwardSymbol();
            dict[Symbols.Play] = new SolbeRia.Art.VSymbols.PlaySymbol();
            dict[Symbols.Pause] = new SolbeRia.Art.VSymbols.PauseSymbol();
            dict[Symbols.Stop] = new SolbeRia.Art.VSymbols.StopSymbol();
            dict[Symbols.Forward] = new SolbeRia.Art.VSymbols.ForwardSymbol();
            dict[Symbols.FastForward] = new SolbeRia.Art.VSymbols.FastForwardSymbol();
            dict[Symbols.StepForward] = new SolbeRia.Art.VSymbols.StepForwardSymbol();
            dict[Symbols.Eject] = new SolbeRia.Art.VSymbols.EjectSymbol();
            // ChevronLeft and ChevronRight sit here, ChevronUp and ChevronDown further down, and
            // the four ChevronCircle keys later still. All eight are distinct.
            dict[Symbols.ChevronLeft] = new SolbeRia.Art.VSymbols.ChevronLeftSymbol();
            dict[Symbols.ChevronRight] = new SolbeRia.Art.VSymbols.ChevronRightSymbol();
            // PlusCircle, MinusCircle, TimesCircle, CheckCircle, QuestionCircle and InfoCircle are
            // six keys in a row. TimesCircleO and CheckCircleO follow after Crosshairs as their
            // own entries.
            dict[Symbols.PlusCircle] = new SolbeRia.Art.VSymbols.PlusCircleSymbol();
            dict[Symbols.MinusCircle] = new SolbeRia.Art.VSymbols.MinusCircleSymbol();
            dict[Symbols.TimesCircle] = new SolbeRia.Art.VSymbols.TimesCircleSymbol();
            dict[Symbols.CheckCircle] = new SolbeRia.Art.VSymbols.CheckCircleSymbol();
            dict[Symbols.QuestionCircle] = new SolbeRia.Art.VSymbols.QuestionCircleSymbol();
            dict[Symbols.InfoCircle] = new SolbeRia.Art.VSymbols.InfoCircleSymbol();
            dict[Symbols.Crosshairs] = new SolbeRia.Art.VSymbols.CrosshairsSymbol();
            dict[Symbols.TimesCircleO] = new SolbeRia.Art.VSymbols.TimesCircleOSymbol();
            dict[Symbols.CheckCircleO] = new SolbeRia.Art.VSymbols.CheckCircleOSymbol();
            dict[Symbols.Ban] = new SolbeRia.Art.VSymbols.BanSymbol();
            // ArrowLeft, ArrowRight, ArrowUp and ArrowDown are a group of four. They are distinct
            // from the O-suffixed arrows registered earlier.
            dict[Symbols.ArrowLeft] = new SolbeRia.Art.VSymbols.ArrowLeftSymbol();
            dict[Symbols.ArrowRight] = new SolbeRia.Art.VSymbols.ArrowRightSymbol();
            dict[Symbols.ArrowUp] = new SolbeRia.Art.VSymbols.ArrowUpSymbol();
            dict[Symbols.ArrowDown] = new SolbeRia.Art.VSymbols.ArrowDownSymbol();
            dict[Symbols.MailForward] = new SolbeRia.Art.VSymbols.MailForwardSymbol();
            dict[Symbols.Expand] = new SolbeRia.Art.VSymbols.ExpandSymbol();
            dict[Symbols.Compress] = new SolbeRia.Art.VSymbols.CompressSymbol();
            dict[Symbols.Plus] = new SolbeRia.Art.VSymbols.PlusSymbol();
            dict[Symbols.Minus] = new SolbeRia.Art.VSymbols.MinusSymbol();
            dict[Symbols.Asterisk] = new SolbeRia.Art.VSymbols.AsteriskSymbol();
            dict[Symbols.ExclamationCircle] = new SolbeRia.Art.VSymbols.ExclamationCircleSymbol();
            dict[Symbols.Gift] = new SolbeRia.Art.VSymbols.GiftSymbol();
            dict[Symbols.Leaf] = new SolbeRia.Art.VSymbols.LeafSymbol();
            dict[Symbols.Fire] = new SolbeRia.Art.VSymbols.FireSymbol();
            dict[Symbols.Eye] = new SolbeRia.Art.VSymbols.EyeSymbol();
            dict[Symbols.EyeSlash] = new SolbeRia.Art.VSymbols.EyeSlashSymbol();
            // Warning is registered here. Exclamation and ExclamationCircle are separate keys
            // elsewhere in the list.
            dict[Symbols.Warning] = new SolbeRia.Art.VSymbols.WarningSymbol();
            dict[Symbols.Plane] = new SolbeRia.Art.VSymbols.PlaneSymbol();
            dict[Symbols.Random] = new SolbeRia.Art.VSymbols.RandomSymbol();
            dict[Symbols.Comment] = new SolbeRia.Art.VSymbols.CommentSymbol();
            dict[Symbols.Magnet] = new SolbeRia.Art.VSymbols.MagnetSymbol();
            dict[Symbols.ChevronUp] = new SolbeRia.Art.VSymbols.ChevronUpSymbol();
            dict[Symbols.ChevronDown] = new SolbeRia.Art.VSymbols.ChevronDownSymbol();
            dict[Symbols.Retweet] = new SolbeRia.Art.VSymbols.RetweetSymbol();
            dict[Symbols.ShoppingCart] = new SolbeRia.Art.VSymbols.ShoppingCartSymbol();
            dict[Symbols.Folder] = new SolbeRia.Art.VSymbols.FolderSymbol();
            dict[Symbols.FolderOpen] = new SolbeRia.Art.VSymbols.FolderOpenSymbol();
            dict[Symbols.ArrowsV] = new SolbeRia.Art.VSymbols.ArrowsVSymbol();
            dict[Symbols.ArrowsH] = new SolbeRia.Art.VSymbols.ArrowsHSymbol();
            dict[Symbols.BarChartO] = new SolbeRia.Art.VSymbols.BarChartOSymbol();
            // TwitterSquare comes before Twitter, and FacebookSquare before FacebookF and
            // FacebookOfficial. The key is what Get uses, so the order is free.
            dict[Symbols.TwitterSquare] = new SolbeRia.Art.VSymbols.TwitterSquareSymbol();
            dict[Symbols.FacebookSquare] = new SolbeRia.Art.VSymbols.FacebookSquareSymbol();
            dict[Symbols.CameraRetro] = new SolbeRia.Art.VSymbols.CameraRetroSymbol();
            dict[Symbols.Key] = new SolbeRia.Art.VSymbols.KeySymbol();
            dict[Symbols.Gears] = new SolbeRia.Art.VSymbols.GearsSymbol();
            dict[Symbols.Comments] = new SolbeRia.Art.VSymbols.CommentsSymbol();
            // ThumbsOUp and ThumbsODown put the O in the middle of the name. ThumbsUp and
            // ThumbsDown are separate keys registered later.
            dict[Symbols.ThumbsOUp] = new SolbeRia.Art.VSymbols.ThumbsOUpSymbol();
            dict[Symbols.ThumbsODown] = new SolbeRia.Art.VSymbols.ThumbsODownSymbol();
            dict[Symbols.StarHalf] = new SolbeRia.Art.VSymbols.StarHalfSymbol();
            dict[Symbols.HeartO] = new SolbeRia.Art.VSymbols.HeartOSymbol();
            dict[Symbols.SignOut] = new SolbeRia.Art.VSymbols.SignOutSymbol();
            dict[Symbols.LinkedinSquare] = new SolbeRia.Art.VSymbols.LinkedinSquareSymbol();
            dict[Symbols.ThumbTack] = new SolbeRia.Art.VSymbols.ThumbTackSymbol();
            dict[Symbols.ExternalLink] = new SolbeRia.Art.VSymbols.ExternalLinkSymbol();
            dict[Symbols.SignIn] = new SolbeRia.Art.VSymbols.SignInSymbol();
            dict[Symbols.Trophy] = new SolbeRia.Art.VSymbols.TrophySymbol();
            dict[Symbols.GithubSquare] = new SolbeRia.Art.VSymbols.GithubSquareSymbol();
            dict[Symbols.Upload] = new SolbeRia.Art.VSymbols.UploadSymbol();
            dict[Symbols.LemonO] = new SolbeRia.Art.VSymbols.LemonOSymbol();
            dict[Symbols.Phone] = new SolbeRia.Art.VSymbols.PhoneSymbol();
            // SquareO is registered here and Square later. They are two independent entries.
            dict[Symbols.SquareO] = new SolbeRia.Art.VSymbols.SquareOSymbol();
            dict[Symbols.BookmarkO] = new SolbeRia.Art.VSymbols.BookmarkOSymbol();
            dict[Symbols.PhoneSquare] = new SolbeRia.Art.VSymbols.PhoneSquareSymbol();
            dict[Symbols.Twitter] = new SolbeRia.Art.VSymbols.TwitterSymbol();
            dict[Symbols.FacebookF] = new SolbeRia.Art.VSymbols.FacebookFSymbol();
            dict[Symbols.Github] = new SolbeRia.Art.VSymbols.GithubSymbol();
            dict[Symbols.Unlock] = new SolbeRia.Art.VSymbols.UnlockSymbol();
            dict[Symbols.CreditCard] = new SolbeRia.Art.VSymbols.CreditCardSymbol();
            dict[Symbols.Rss] = new SolbeRia.Art.VSymbols.RssSymbol();
            dict[Symbols.HddO] = new SolbeRia.Art.VSymbols.HddOSymbol();
            dict[Symbols.Bullhorn] = new SolbeRia.Art.VSymbols.BullhornSymbol();
            dict[Symbols.BellO] = new SolbeRia.Art.VSymbols.BellOSymbol();
            dict[Symbols.Certificate] = new SolbeRia.Art.VSymbols.CertificateSymbol();
            // HandORight, HandOLeft, HandOUp and HandODown are four keys, distinct from the seven
            // Hand keys that end in O near the top.
            dict[Symbols.HandORight] = new SolbeRia.Art.VSymbols.HandORightSymbol();
            dict[Symbols.HandOLeft] = new SolbeRia.Art.VSymbols.HandOLeftSymbol();
            dict[Symbols.HandOUp] = new SolbeRia.Art.VSymbols.HandOUpSymbol();
            dict[Symbols.HandODown] = new SolbeRia.Art.VSymbols.HandODownSymbol();
            // ArrowCircleLeft, ArrowCircleRight, ArrowCircleUp and ArrowCircleDown are separate
            // from the ArrowCircleO variants registered elsewhere.
            dict[Symbols.ArrowCircleLeft] = new SolbeRia.Art.VSymbols.ArrowCircleLeftSymbol();
            dict[Symbols.ArrowCircleRight] = new SolbeRia.Art.VSymbols.ArrowCircleRightSymbol();
            dict[Symbols.ArrowCircleUp] = new SolbeRia.Art.VSymbols.ArrowCircleUpSymbol();
            dict[Symbols.ArrowCircleDown] = new SolbeRia.Art.VSymbols.ArrowCircleDownSymbol();
            dict[Symbols.Globe] = new SolbeRia.Art.VSymbols.GlobeSymbol();
            dict[Symbols.Wrench] = new SolbeRia.Art.VSymbols.WrenchSymbol();
            dict[Symbols.Tasks] = new SolbeRia.Art.VSymbols.TasksSymbol();
            dict[Symbols.Filter] = new SolbeRia.Art.VSymbols.FilterSymbol();
            dict[Symbols.Briefcase] = new SolbeRia.Art.VSymbols.BriefcaseSymbol();
            dict[Symbols.ArrowsAlt] = new SolbeRia.Art.VSymbols.ArrowsAltSymbol();
            dict[Symbols.Group] = new SolbeRia.Art.VSymbols.GroupSymbol();
            dict[Symbols.Chain] = new SolbeRia.Art.VSymbols.ChainSymbol();
            dict[Symbols.Cloud] = new SolbeRia.Art.VSymbols.CloudSymbol();
            dict[Symbols.Flask] = new SolbeRia.Art.VSymbols.FlaskSymbol();
            dict[Symbols.Cut] = new SolbeRia.Art.VSymbols.CutSymbol();
            dict[Symbols.Copy] = new SolbeRia.Art.VSymbols.CopySymbol();
            dict[Symbols.Paperclip] = new SolbeRia.Art.VSymbols.PaperclipSymbol();
            dict[Symbols.Save] = new SolbeRia.Art.VSymbols.SaveSymbol();
            // Square here and SquareO earlier are separate keys. A caller who wants both must list
            // both.
            dict[Symbols.Square] = new SolbeRia.Art.VSymbols.SquareSymbol();
            dict[Symbols.Navicon] = new SolbeRia.Art.VSymbols.NaviconSymbol();
            dict[Symbols.ListUl] = new SolbeRia.Art.VSymbols.ListUlSymbol();
            dict[Symbols.ListOl] = new SolbeRia.Art.VSymbols.ListOlSymbol();
            dict[Symbols.Strikethrough] = new SolbeRia.Art.VSymbols.StrikethroughSymbol();
            dict[Symbols.Underline] = new SolbeRia.Art.VSymbols.UnderlineSymbol();
            dict[Symbols.Table] = new SolbeRia.Art.VSymbols.TableSymbol();
            dict[Symbols.Magic] = new SolbeRia.Art.VSymbols.MagicSymbol();
            dict[Symbols.Truck] = new SolbeRia.Art.VSymbols.TruckSymbol();
            dict[Symbols.Pinterest] = new SolbeRia.Art.VSymbols.PinterestSymbol();
            dict[Symbols.PinterestSquare] = new SolbeRia.Art.VSymbols.PinterestSquareSymbol();
            dict[Symbols.GooglePlusSquare] = new SolbeRia.Art.VSymbols.GooglePlusSquareSymbol();
            dict[Symbols.GooglePlus] = new SolbeRia.Art.VSymbols.GooglePlusSymbol();
            dict[Symbols.Money] = new SolbeRia.Art.VSymbols.MoneySymbol();
            // CaretDown, CaretUp, CaretLeft and CaretRight are a run of four, separate from
            // CaretBottom and CaretTop near the top.
            dict[Symbols.CaretDown] = new SolbeRia.Art.VSymbols.CaretDownSymbol();
            dict[Symbols.CaretUp] = new SolbeRia.Art.VSymbols.CaretUpSymbol();
            dict[Symbols.CaretLeft] = new SolbeRia.Art.VSymbols.CaretLeftSymbol();
            dict[Symbols.CaretRight] = new SolbeRia.Art.VSymbols.CaretRightSymbol();
            dict[Symbols.Columns] = new SolbeRia.Art.VSymbols.ColumnsSymbol();
            // Unsorted, SortDown and SortUp are three keys. The six SortAlpha, SortAmount and
            // SortNumeric keys come much later.
            dict[Symbols.Unsorted] = new SolbeRia.Art.VSymbols.UnsortedSymbol();
            dict[Symbols.SortDown] = new SolbeRia.Art.VSymbols.SortDownSymbol();
            dict[Symbols.SortUp] = new SolbeRia.Art.VSymbols.SortUpSymbol();
            dict[Symbols.Envelope] = new SolbeRia.Art.VSymbols.EnvelopeSymbol();
            dict[Symbols.Linkedin] = new SolbeRia.Art.VSymbols.LinkedinSymbol();
            // RotateLeft is the partner of RotateRight, which is registered far above. Both have
            // to stay in the list for both to resolve to their own classes.
            dict[Symbols.RotateLeft] = new SolbeRia.Art.VSymbols.RotateLeftSymbol();
            dict[Symbols.Legal] = new SolbeRia.Art.VSymbols.LegalSymbol();
            dict[Symbols.Dashboard] = new SolbeRia.Art.VSymbols.DashboardSymbol();
            dict[Symbols.CommentO] = new SolbeRia.Art.VSymbols.CommentOSymbol();
            dict[Symbols.CommentsO] = new SolbeRia.Art.VSymbols.CommentsOSymbol();
            dict[Symbols.Flash] = new SolbeRia.Art.VSymbols.FlashSymbol();
            dict[Symbols.Sitemap] = new SolbeRia.Art.VSymbols.SitemapSymbol();
            dict[Symbols.Umbrella] = new SolbeRia.Art.VSymbols.UmbrellaSymbol();
            dict[Symbols.Paste] = new SolbeRia.Art.VSymbols.PasteSymbol();
            dict[Symbols.LightbulbO] = new SolbeRia.Art.VSymbols.LightbulbOSymbol();
            dict[Symbols.Exchange] = new SolbeRia.Art.VSymbols.ExchangeSymbol();
            dict[Symbols.CloudDownload] = new SolbeRia.Art.VSymbols.CloudDownloadSymbol();
            dict[Symbols.CloudUpload] = new SolbeRia.Art.VSymbols.CloudUploadSymbol();
            dict[Symbols.UserMd] = new SolbeRia.Art.VSymbols.UserMdSymbol();
            dict[Symbols.Stethoscope] = new SolbeRia.Art.VSymbols.StethoscopeSymbol();
            dict[Symbols.Suitcase] = new SolbeRia.Art.VSymbols.SuitcaseSymbol();
            dict[Symbols.Bell] = new SolbeRia.Art.VSymbols.BellSymbol();
            dict[Symbols.Coffee] = new SolbeRia.Art.VSymbols.CoffeeSymbol();
            dict[Symbols.Cutlery] = new SolbeRia.Art.VSymbols.CutlerySymbol();
            dict[Symbols.FileTextO] = new SolbeRia.Art.VSymbols.FileTextOSymbol();
            dict[Symbols.BuildingO] = new SolbeRia.Art.VSymbols.BuildingOSymbol();
            dict[Symbols.HospitalO] = new SolbeRia.Art.VSymbols.HospitalOSymbol();
            dict[Symbols.Ambulance] = new SolbeRia.Art.VSymbols.AmbulanceSymbol();
            dict[Symbols.Medkit] = new SolbeRia.Art.VSymbols.MedkitSymbol();
            dict[Symbols.FighterJet] = new SolbeRia.Art.VSymbols.FighterJetSymbol();
            dict[Symbols.Beer] = new SolbeRia.Art.VSymbols.BeerSymbol();
            dict[Symbols.HSquare] = new SolbeRia.Art.VSymbols.HSquareSymbol();
            dict[Symbols.PlusSquare] = new SolbeRia.Art.VSymbols.PlusSquareSymbol();
            // Eight Angle keys follow: four Double variants, then four single ones. Each has its
            // own class.
            dict[Symbols.AngleDoubleLeft] = new SolbeRia.Art.VSymbols.AngleDoubleLeftSymbol();
            dict[Symbols.AngleDoubleRight] = new SolbeRia.Art.VSymbols.AngleDoubleRightSymbol();
            dict[Symbols.AngleDoubleUp] = new SolbeRia.Art.VSymbols.AngleDoubleUpSymbol();
            dict[Symbols.AngleDoubleDown] = new SolbeRia.Art.VSymbols.AngleDoubleDownSymbol();
            dict[Symbols.AngleLeft] = new SolbeRia.Art.VSymbols.AngleLeftSymbol();
            dict[Symbols.AngleRight] = new SolbeRia.Art.VSymbols.AngleRightSymbol();
            dict[Symbols.AngleUp] = new SolbeRia.Art.VSymbols.AngleUpSymbol();
            dict[Symbols.AngleDown] = new SolbeRia.Art.VSymbols.AngleDownSymbol();
            dict[Symbols.Desktop] = new SolbeRia.Art.VSymbols.DesktopSymbol();
            dict[Symbols.Laptop] = new SolbeRia.Art.VSymbols.LaptopSymbol();
            dict[Symbols.Tablet] = new SolbeRia.Art.VSymbols.TabletSymbol();
            dict[Symbols.MobilePhone] = new SolbeRia.Art.VSymbols.MobilePhoneSymbol();
            // CircleO here and Circle a few lines below are separate entries. DotCircleO and
            // CircleONotch are registered later still.
            dict[Symbols.CircleO] = new SolbeRia.Art.VSymbols.CircleOSymbol();
            dict[Symbols.QuoteLeft] = new SolbeRia.Art.VSymbols.QuoteLeftSymbol();
            dict[Symbols.QuoteRight] = new SolbeRia.Art.VSymbols.QuoteRightSymbol();
            dict[Symbols.Spinner] = new SolbeRia.Art.VSymbols.SpinnerSymbol();
            dict[Symbols.Circle] = new SolbeRia.Art.VSymbols.CircleSymbol();
            dict[Symbols.MailReply] = new SolbeRia.Art.VSymbols.MailReplySymbol();
            dict[Symbols.GithubAlt] = new SolbeRia.Art.VSymbols.GithubAltSymbol();
            dict[Symbols.FolderO] = new SolbeRia.Art.VSymbols.FolderOSymbol();
            // FolderOpenO sits beside FolderO. Folder and FolderOpen were registered earlier as
            // their own keys.
            dict[Symbols.FolderOpenO] = new SolbeRia.Art.VSymbols.FolderOpenOSymbol();
            dict[Symbols.SmileO] = new SolbeRia.Art.VSymbols.SmileOSymbol();
            dict[Symbols.FrownO] = new SolbeRia.Art.VSymbols.FrownOSymbol();
            dict[Symbols.MehO] = new SolbeRia.Art.VSymbols.MehOSymbol();
            dict[Symbols.Gamepad] = new SolbeRia.Art.VSymbols.GamepadSymbol();
            dict[Symbols.KeyboardO] = new SolbeRia.Art.VSymbols.KeyboardOSymbol();
            dict[Symbols.FlagO] = new SolbeRia.Art.VSymbols.FlagOSymbol();
            dict[Symbols.FlagCheckered] = new SolbeRia.Art.VSymbols.FlagCheckeredSymbol();
            dict[Symbols.Terminal] = new SolbeRia.Art.VSymbols.TerminalSymbol();
            dict[Symbols.Code] = new SolbeRia.Art.VSymbols.CodeSymbol();
            dict[Symbols.MailReplyAll] = new SolbeRia.Art.VSymbols.MailReplyAllSymbol();
            dict[Symbols.StarHalfEmpty] = new SolbeRia.Art.VSymbols.StarHalfEmptySymbol();
            dict[Symbols.LocationArrow] = new SolbeRia.Art.VSymbols.LocationArrowSymbol();
            dict[Symbols.Crop] = new SolbeRia.Art.VSymbols.CropSymbol();
            dict[Symbols.CodeFork] = new SolbeRia.Art.VSymbols.CodeForkSymbol();
            dict[Symbols.Unlink] = new SolbeRia.Art.VSymbols.UnlinkSymbol();
            dict[Symbols.Question] = new SolbeRia.Art.VSymbols.QuestionSymbol();
            dict[Symbols.Info] = new SolbeRia.Art.VSymbols.InfoSymbol();
            dict[Symbols.Exclamation] = new SolbeRia.Art.VSymbols.ExclamationSymbol();
            dict[Symbols.Superscript] = new SolbeRia.Art.VSymbols.SuperscriptSymbol();
            dict[Symbols.Subscript] = new SolbeRia.Art.VSymbols.SubscriptSymbol();
            dict[Symbols.Eraser] = new SolbeRia.Art.VSymbols.EraserSymbol();
            dict[Symbols.PuzzlePiece] = new SolbeRia.Art.VSymbols.PuzzlePieceSymbol();
            dict[Symbols.Microphone] = new SolbeRia.Art.VSymbols.MicrophoneSymbol();
            dict[Symbols.MicrophoneSlash] = new SolbeRia.Art.VSymbols.MicrophoneSlashSymbol();
            dict[Symbols.Shield] = new SolbeRia.Art.VSymbols.ShieldSymbol();
            dict[Symbols.FireExtinguisher] = new SolbeRia.Art.VSymbols.FireExtinguisherSymbol();
            dict[Symbols.Rocket] = new SolbeRia.Art.VSymbols.RocketSymbol();
            dict[Symbols.Maxcdn] = new SolbeRia.Art.VSymbols.MaxcdnSymbol();
            // ChevronCircleLeft, ChevronCircleRight, ChevronCircleUp and ChevronCircleDown are
            // four consecutive keys.
            dict[Symbols.ChevronCircleLeft] = new SolbeRia.Art.VSymbols.ChevronCircleLeftSymbol();
            dict[Symbols.ChevronCircleRight] = new SolbeRia.Art.VSymbols.ChevronCircleRightSymbol();
            dict[Symbols.ChevronCircleUp] = new SolbeRia.Art.VSymbols.ChevronCircleUpSymbol();
            dict[Symbols.ChevronCircleDown] = new SolbeRia.Art.VSymbols.ChevronCircleDownSymbol();
            dict[Symbols.Html5] = new SolbeRia.Art.VSymbols.Html5Symbol();
            dict[Symbols.Css3] = new SolbeRia.Art.VSymbols.Css3Symbol();
            dict[Symbols.Anchor] = new SolbeRia.Art.VSymbols.AnchorSymbol();
            dict[Symbols.UnlockAlt] = new SolbeRia.Art.VSymbols.UnlockAltSymbol();
            dict[Symbols.Bullseye] = new SolbeRia.Art.VSymbols.BullseyeSymbol();
            dict[Symbols.EllipsisH] = new SolbeRia.Art.VSymbols.EllipsisHSymbol();
            dict[Symbols.EllipsisV] = new SolbeRia.Art.VSymbols.EllipsisVSymbol();
            dict[Symbols.RssSquare] = new SolbeRia.Art.VSymbols.RssSquareSymbol();
            dict[Symbols.PlayCircle] = new SolbeRia.Art.VSymbols.PlayCircleSymbol();
            dict[Symbols.Ticket] = new SolbeRia.Art.VSymbols.TicketSymbol();
            // MinusSquare and MinusSquareO are adjacent. PlusSquare and PlusSquareO are not next
            // to each other, which makes no difference to lookups.
            dict[Symbols.MinusSquare] = new SolbeRia.Art.VSymbols.MinusSquareSymbol();
            dict[Symbols.MinusSquareO] = new SolbeRia.Art.VSymbols.MinusSquareOSymbol();
            dict[Symbols.LevelUp] = new SolbeRia.Art.VSymbols.LevelUpSymbol();
            dict[Symbols.LevelDown] = new SolbeRia.Art.VSymbols.LevelDownSymbol();
            dict[Symbols.CheckSquare] = new SolbeRia.Art.VSymbols.CheckSquareSymbol();
            dict[Symbols.PencilSquare] = new SolbeRia.Art.VSymbols.PencilSquareSymbol();
            dict[Symbols.ExternalLinkSquare] = new SolbeRia.Art.VSymbols.ExternalLinkSquareSymbol();
            dict[Symbols.ShareSquare] = new SolbeRia.Art.VSymbols.ShareSquareSymbol();
            dict[Symbols.Compass] = new SolbeRia.Art.VSymbols.CompassSymbol();
            // ToggleDown, ToggleUp and ToggleRight are here, ToggleLeft is far below, and
            // ToggleOff and ToggleOn come near the end. That makes six toggle keys registered in
            // three places.
            dict[Symbols.ToggleDown] = new SolbeRia.Art.VSymbols.ToggleDownSymbol();
            dict[Symbols.ToggleUp] = new SolbeRia.Art.VSymbols.ToggleUpSymbol();
            dict[Symbols.ToggleRight] = new SolbeRia.Art.VSymbols.ToggleRightSymbol();
            // Eight keys follow, from Euro through Bitcoin. TurkishLira and Shekel are registered
            // elsewhere in the list as separate keys.
            dict[Symbols.Euro] = new SolbeRia.Art.VSymbols.EuroSymbol();
            dict[Symbols.Gbp] = new SolbeRia.Art.VSymbols.GbpSymbol();
            dict[Symbols.Dollar] = new SolbeRia.Art.VSymbols.DollarSymbol();
            dict[Symbols.Rupee] = new SolbeRia.Art.VSymbols.RupeeSymbol();
            dict[Symbols.Cny] = new SolbeRia.Art.VSymbols.CnySymbol();
            dict[Symbols.Ruble] = new SolbeRia.Art.VSymbols.RubleSymbol();
            dict[Symbols.Won] = new SolbeRia.Art.VSymbols.WonSymbol();
            dict[Symbols.Bitcoin] = new SolbeRia.Art.VSymbols.BitcoinSymbol();
            dict[Symbols.File] = new SolbeRia.Art.VSymbols.FileSymbol();
            dict[Symbols.FileText] = new SolbeRia.Art.VSymbols.FileTextSymbol();
            // Six sort keys follow: SortAlphaAsc and SortAlphaDesc, SortAmountAsc and
            // SortAmountDesc, then SortNumericAsc and SortNumericDesc.
            dict[Symbols.SortAlphaAsc] = new SolbeRia.Art.VSymbols.SortAlphaAscSymbol();
            dict[Symbols.SortAlphaDesc] = new SolbeRia.Art.VSymbols.SortAlphaDescSymbol();
            dict[Symbols.SortAmountAsc] = new SolbeRia.Art.VSymbols.SortAmountAscSymbol();
            dict[Symbols.SortAmountDesc] = new SolbeRia.Art.VSymbols.SortAmountDescSymbol();
            dict[Symbols.SortNumericAsc] = new SolbeRia.Art.VSymbols.SortNumericAscSymbol();
            dict[Symbols.SortNumericDesc] = new SolbeRia.Art.VSymbols.SortNumericDescSymbol();
            // ThumbsUp and ThumbsDown are distinct from ThumbsOUp and ThumbsODown, which are
            // registered earlier.
            dict[Symbols.ThumbsUp] = new SolbeRia.Art.VSymbols.ThumbsUpSymbol();
            dict[Symbols.ThumbsDown] = new SolbeRia.Art.VSymbols.ThumbsDownSymbol();
            dict[Symbols.YoutubeSquare] = new SolbeRia.Art.VSymbols.YoutubeSquareSymbol();
            dict[Symbols.Youtube] = new SolbeRia.Art.VSymbols.YoutubeSymbol();
            dict[Symbols.Xing] = new SolbeRia.Art.VSymbols.XingSymbol();
            dict[Symbols.XingSquare] = new SolbeRia.Art.VSymbols.XingSquareSymbol();
            dict[Symbols.YoutubePlay] = new SolbeRia.Art.VSymbols.YoutubePlaySymbol();
            dict[Symbols.Dropbox] = new SolbeRia.Art.VSymbols.DropboxSymbol();
            dict[Symbols.StackOverflow] = new SolbeRia.Art.VSymbols.StackOverflowSymbol();
            dict[Symbols.Instagram] = new SolbeRia.Art.VSymbols.InstagramSymbol();
            dict[Symbols.Flickr] = new SolbeRia.Art.VSymbols.FlickrSymbol();
            dict[Symbols.Adn] = new SolbeRia.Art.VSymbols.AdnSymbol();
            dict[Symbols.Bitbucket] = new SolbeRia.Art.VSymbols.BitbucketSymbol();
            dict[Symbols.BitbucketSquare] = new SolbeRia.Art.VSymbols.BitbucketSquareSymbol();
            dict[Symbols.Tumblr] = new SolbeRia.Art.VSymbols.TumblrSymbol();
            dict[Symbols.TumblrSquare] = new SolbeRia.Art.VSymbols.TumblrSquareSymbol();
            // LongArrowDown, LongArrowUp, LongArrowLeft and LongArrowRight make a fourth group of
            // directional arrow keys, separate from the others.
            dict[Symbols.LongArrowDown] = new SolbeRia.Art.VSymbols.LongArrowDownSymbol();
            dict[Symbols.LongArrowUp] = new SolbeRia.Art.VSymbols.LongArrowUpSymbol();
            dict[Symbols.LongArrowLeft] = new SolbeRia.Art.VSymbols.LongArrowLeftSymbol();
            dict[Symbols.LongArrowRight] = new SolbeRia.Art.VSymbols.LongArrowRightSymbol();
            dict[Symbols.Apple] = new SolbeRia.Art.VSymbols.AppleSymbol();
            dict[Symbols.Windows] = new SolbeRia.Art.VSymbols.WindowsSymbol();
            dict[Symbols.Android] = new SolbeRia.Art.VSymbols.AndroidSymbol();
            dict[Symbols.Linux] = new SolbeRia.Art.VSymbols.LinuxSymbol();
            dict[Symbols.Dribbble] = new SolbeRia.Art.VSymbols.DribbbleSymbol();
            dict[Symbols.Skype] = new SolbeRia.Art.VSymbols.SkypeSymbol();
            dict[Symbols.Foursquare] = new SolbeRia.Art.VSymbols.FoursquareSymbol();
            dict[Symbols.Trello] = new SolbeRia.Art.VSymbols.TrelloSymbol();
            dict[Symbols.Female] = new SolbeRia.Art.VSymbols.FemaleSymbol();
            dict[Symbols.Male] = new SolbeRia.Art.VSymbols.MaleSymbol();
            dict[Symbols.Gittip] = new SolbeRia.Art.VSymbols.GittipSymbol();
            dict[Symbols.SunO] = new SolbeRia.Art.VSymbols.SunOSymbol();
            dict[Symbols.MoonO] = new SolbeRia.Art.VSymbols.MoonOSymbol();
            dict[Symbols.Archive] = new SolbeRia.Art.VSymbols.ArchiveSymbol();
            dict[Symbols.Bug] = new SolbeRia.Art.VSymbols.BugSymbol();
            dict[Symbols.Vk] = new SolbeRia.Art.VSymbols.VkSymbol();
            dict[Symbols.Weibo] = new SolbeRia.Art.VSymbols.WeiboSymbol();
            dict[Symbols.Renren] = new SolbeRia.Art.VSymbols.RenrenSymbol();
            dict[Symbols.Pagelines] = new SolbeRia.Art.VSymbols.PagelinesSymbol();
            dict[Symbols.StackExchange] = new SolbeRia.Art.VSymbols.StackExchangeSymbol();
            // ArrowCircleORight and ArrowCircleOLeft complete the four ArrowCircleO keys whose
            // other two appear much earlier.
            dict[Symbols.ArrowCircleORight] = new SolbeRia.Art.VSymbols.ArrowCircleORightSymbol();
            dict[Symbols.ArrowCircleOLeft] = new SolbeRia.Art.VSymbols.ArrowCircleOLeftSymbol();
            dict[Symbols.ToggleLeft] = new SolbeRia.Art.VSymbols.ToggleLeftSymbol();
            dict[Symbols.DotCircleO] = new SolbeRia.Art.VSymbols.DotCircleOSymbol();
            dict[Symbols.Wheelchair] = new SolbeRia.Art.VSymbols.WheelchairSymbol();
            dict[Symbols.VimeoSquare] = new SolbeRia.Art.VSymbols.VimeoSquareSymbol();
            // TurkishLira sits apart from the run that begins at Euro. Get finds it by key all the
            // same.
            dict[Symbols.TurkishLira] = new SolbeRia.Art.VSymbols.TurkishLiraSymbol();
            dict[Symbols.PlusSquareO] = new SolbeRia.Art.VSymbols.PlusSquareOSymbol();
            dict[Symbols.SpaceShuttle] = new SolbeRia.Art.VSymbols.SpaceShuttleSymbol();
            dict[Symbols.Slack] = new SolbeRia.Art.VSymbols.SlackSymbol();
            dict[Symbols.EnvelopeSquare] = new SolbeRia.Art.VSymbols.EnvelopeSquareSymbol();
            dict[Symbols.Wordpress] = new SolbeRia.Art.VSymbols.WordpressSymbol();
            dict[Symbols.Openid] = new SolbeRia.Art.VSymbols.OpenidSymbol();
            dict[Symbols.Institution] = new SolbeRia.Art.VSymbols.InstitutionSymbol();
            dict[Symbols.MortarBoard] = new SolbeRia.Art.VSymbols.MortarBoardSymbol();
            dict[Symbols.Yahoo] = new SolbeRia.Art.VSymbols.YahooSymbol();
            dict[Symbols.Google] = new SolbeRia.Art.VSymbols.GoogleSymbol();
            dict[Symbols.Reddit] = new SolbeRia.Art.VSymbols.RedditSymbol();
            dict[Symbols.RedditSquare] = new SolbeRia.Art.VSymbols.RedditSquareSymbol();
            dict[Symbols.StumbleuponCircle] = new SolbeRia.Art.VSymbols.StumbleuponCircleSymbol();
            dict[Symbols.Stumbleupon] = new SolbeRia.Art.VSymbols.StumbleuponSymbol();
            dict[Symbols.Delicious] = new SolbeRia.Art.VSymbols.DeliciousSymbol();
            dict[Symbols.Digg] = new SolbeRia.Art.VSymbols.DiggSymbol();
            dict[Symbols.PiedPiper] = new SolbeRia.Art.VSymbols.PiedPiperSymbol();
            dict[Symbols.PiedPiperAlt] = new SolbeRia.Art.VSymbols.PiedPiperAltSymbol();
            dict[Symbols.Drupal] = new SolbeRia.Art.VSymbols.DrupalSymbol();
            dict[Symbols.Joomla] = new SolbeRia.Art.VSymbols.JoomlaSymbol();
            dict[Symbols.Language] = new SolbeRia.Art.VSymbols.LanguageSymbol();
            dict[Symbols.Fax] = new SolbeRia.Art.VSymbols.FaxSymbol();
            dict[Symbols.Building] = new SolbeRia.Art.VSymbols.BuildingSymbol();
            dict[Symbols.Child] = new SolbeRia.Art.VSymbols.ChildSymbol();
            dict[Symbols.Paw] = new SolbeRia.Art.VSymbols.PawSymbol();
            dict[Symbols.Spoon] = new SolbeRia.Art.VSymbols.SpoonSymbol();
            dict[Symbols.Cube] = new SolbeRia.Art.VSymbols.CubeSymbol();
            dict[Symbols.Cubes] = new SolbeRia.Art.VSymbols.CubesSymbol();
            dict[Symbols.Behance] = new SolbeRia.Art.VSymbols.BehanceSymbol();
            dict[Symbols.BehanceSquare] = new SolbeRia.Art.VSymbols.BehanceSquareSymbol();
            dict[Symbols.Steam] = new SolbeRia.Art.VSymbols.SteamSymbol();
            dict[Symbols.SteamSquare] = new SolbeRia.Art.VSymbols.SteamSquareSymbol();
            dict[Symbols.Recycle] = new SolbeRia.Art.VSymbols.RecycleSymbol();
            // Automobile and Cab are two keys, each with its own class name, even though they sit
            // next to each other.
            dict[Symbols.Automobile] = new SolbeRia.Art.VSymbols.AutomobileSymbol();
            dict[Symbols.Cab] = new SolbeRia.Art.VSymbols.CabSymbol();
            dict[Symbols.Tree] = new SolbeRia.Art.VSymbols.TreeSymbol();
            dict[Symbols.Spotify] = new SolbeRia.Art.VSymbols.SpotifySymbol();
            dict[Symbols.Deviantart] = new SolbeRia.Art.VSymbols.DeviantartSymbol();
            dict[Symbols.Soundcloud] = new SolbeRia.Art.VSymbols.SoundcloudSymbol();
            dict[Symbols.Database] = new SolbeRia.Art.VSymbols.DatabaseSymbol();
            // Nine File keys ending in O follow, from FilePdfO through FileCodeO. FileO,
            // FileTextO, File and FileText are registered elsewhere.
            dict[Symbols.FilePdfO] = new SolbeRia.Art.VSymbols.FilePdfOSymbol();
            dict[Symbols.FileWordO] = new SolbeRia.Art.VSymbols.FileWordOSymbol();
            dict[Symbols.FileExcelO] = new SolbeRia.Art.VSymbols.FileExcelOSymbol();
            dict[Symbols.FilePowerpointO] = new SolbeRia.Art.VSymbols.FilePowerpointOSymbol();
            dict[Symbols.FilePhotoO] = new SolbeRia.Art.VSymbols.FilePhotoOSymbol();
            dict[Symbols.FileZipO] = new SolbeRia.Art.VSymbols.FileZipOSymbol();
            dict[Symbols.FileSoundO] = new SolbeRia.Art.VSymbols.FileSoundOSymbol();
            dict[Symbols.FileMovieO] = new SolbeRia.Art.VSymbols.FileMovieOSymbol();
            dict[Symbols.FileCodeO] = new SolbeRia.Art.VSymbols.FileCodeOSymbol();
            dict[Symbols.Vine] = new SolbeRia.Art.VSymbols.VineSymbol();
            dict[Symbols.Codepen] = new SolbeRia.Art.VSymbols.CodepenSymbol();
            dict[Symbols.Jsfiddle] = new SolbeRia.Art.VSymbols.JsfiddleSymbol();
            // LifeBouy is spelled exactly as the enum member and the class name require. Changing
            // the spelling on one side only breaks this line.
            dict[Symbols.LifeBouy] = new SolbeRia.Art.VSymbols.LifeBouySymbol();
            dict[Symbols.CircleONotch] = new SolbeRia.Art.VSymbols.CircleONotchSymbol();
            // This two-letter key and the one on the next line are written as the enum declares
            // them. Their classes carry the same letters followed by Symbol.
            dict[Symbols.Ra] = new SolbeRia.Art.VSymbols.RaSymbol();
            dict[Symbols.Ge] = new SolbeRia.Art.VSymbols.GeSymbol();
            dict[Symbols.GitSquare] = new SolbeRia.Art.VSymbols.GitSquareSymbol();
            dict[Symbols.Git] = new SolbeRia.Art.VSymbols.GitSymbol();
            dict[Symbols.HackerNews] = new SolbeRia.Art.VSymbols.HackerNewsSymbol();
            dict[Symbols.TencentWeibo] = new SolbeRia.Art.VSymbols.TencentWeiboSymbol();
            dict[Symbols.Qq] = new SolbeRia.Art.VSymbols.QqSymbol();
            dict[Symbols.Wechat] = new SolbeRia.Art.VSymbols.WechatSymbol();
            dict[Symbols.Send] = new SolbeRia.Art.VSymbols.SendSymbol();
            dict[Symbols.SendO] = new SolbeRia.Art.VSymbols.SendOSymbol();
            dict[Symbols.History] = new SolbeRia.Art.VSymbols.HistorySymbol();
            dict[Symbols.Genderless] = new SolbeRia.Art.VSymbols.GenderlessSymbol();
            dict[Symbols.Header] = new SolbeRia.Art.VSymbols.HeaderSymbol();
            dict[Symbols.Paragraph] = new SolbeRia.Art.VSymbols.ParagraphSymbol();
            dict[Symbols.Sliders] = new SolbeRia.Art.VSymbols.SlidersSymbol();
            dict[Symbols.ShareAlt] = new SolbeRia.Art.VSymbols.ShareAltSymbol();
            dict[Symbols.ShareAltSquare] = new SolbeRia.Art.VSymbols.ShareAltSquareSymbol();
            dict[Symbols.Bomb] = new SolbeRia.Art.VSymbols.BombSymbol();
            dict[Symbols.SoccerBallO] = new SolbeRia.Art.VSymbols.SoccerBallOSymbol();
            dict[Symbols.Tty] = new SolbeRia.Art.VSymbols.TtySymbol();
            dict[Symbols.Binoculars] = new SolbeRia.Art.VSymbols.BinocularsSymbol();
            dict[Symbols.Plug] = new SolbeRia.Art.VSymbols.PlugSymbol();
            dict[Symbols.Slideshare] = new SolbeRia.Art.VSymbols.SlideshareSymbol();
            dict[Symbols.Twitch] = new SolbeRia.Art.VSymbols.TwitchSymbol();
            dict[Symbols.Yelp] = new SolbeRia.Art.VSymbols.YelpSymbol();
            dict[Symbols.NewspaperO] = new SolbeRia.Art.VSymbols.NewspaperOSymbol();
            dict[Symbols.Wifi] = new SolbeRia.Art.VSymbols.WifiSymbol();
            dict[Symbols.Paypal] = new SolbeRia.Art.VSymbols.PaypalSymbol();
            dict[Symbols.GoogleWallet] = new SolbeRia.Art.VSymbols.GoogleWalletSymbol();
            // Six Cc keys follow, from CcVisa through CcStripe. CcJcb and CcDinersClub were
            // registered near the top.
            dict[Symbols.CcVisa] = new SolbeRia.Art.VSymbols.CcVisaSymbol();
            dict[Symbols.CcMastercard] = new SolbeRia.Art.VSymbols.CcMastercardSymbol();
            dict[Symbols.CcDiscover] = new SolbeRia.Art.VSymbols.CcDiscoverSymbol();
            dict[Symbols.CcAmex] = new SolbeRia.Art.VSymbols.CcAmexSymbol();
            dict[Symbols.CcPaypal] = new SolbeRia.Art.VSymbols.CcPaypalSymbol();
            dict[Symbols.CcStripe] = new SolbeRia.Art.VSymbols.CcStripeSymbol();
            // BellSlash and BellSlashO are adjacent, while Bell and BellO are registered earlier
            // as separate keys.
            dict[Symbols.BellSlash] = new SolbeRia.Art.VSymbols.BellSlashSymbol();
            dict[Symbols.BellSlashO] = new SolbeRia.Art.VSymbols.BellSlashOSymbol();
            dict[Symbols.Trash] = new SolbeRia.Art.VSymbols.TrashSymbol();
            dict[Symbols.Copyright] = new SolbeRia.Art.VSymbols.CopyrightSymbol();
            dict[Symbols.At] = new SolbeRia.Art.VSymbols.AtSymbol();
            dict[Symbols.Eyedropper] = new SolbeRia.Art.VSymbols.EyedropperSymbol();
            dict[Symbols.PaintBrush] = new SolbeRia.Art.VSymbols.PaintBrushSymbol();
            dict[Symbols.BirthdayCake] = new SolbeRia.Art.VSymbols.BirthdayCakeSymbol();
            dict[Symbols.AreaChart] = new SolbeRia.Art.VSymbols.AreaChartSymbol();
            dict[Symbols.PieChart] = new SolbeRia.Art.VSymbols.PieChartSymbol();
            dict[Symbols.LineChart] = new SolbeRia.Art.VSymbols.LineChartSymbol();
            dict[Symbols.Lastfm] = new SolbeRia.Art.VSymbols.LastfmSymbol();
            dict[Symbols.LastfmSquare] = new SolbeRia.Art.VSymbols.LastfmSquareSymbol();
            // ToggleOff and ToggleOn are the last two of the six toggle keys registered across
            // this method.
            dict[Symbols.ToggleOff] = new SolbeRia.Art.VSymbols.ToggleOffSymbol();
            dict[Symbols.ToggleOn] = new SolbeRia.Art.VSymbols.ToggleOnSymbol();
            dict[Symbols.Bicycle] = new SolbeRia.Art.VSymbols.BicycleSymbol();
            dict[Symbols.Bus] = new SolbeRia.Art.VSymbols.BusSymbol();
            dict[Symbols.Ioxhost] = new SolbeRia.Art.VSymbols.IoxhostSymbol();
            dict[Symbols.Angellist] = new SolbeRia.Art.VSymbols.AngellistSymbol();
            dict[Symbols.Cc] = new SolbeRia.Art.VSymbols.CcSymbol();
            dict[Symbols.Shekel] = new SolbeRia.Art.VSymbols.ShekelSymbol();
            dict[Symbols.Meanpath] = new SolbeRia.Art.VSymbols.MeanpathSymbol();
            dict[Symbols.Buysellads] = new SolbeRia.Art.VSymbols.BuyselladsSymbol();
            dict[Symbols.Connectdevelop] = new SolbeRia.Art.VSymbols.ConnectdevelopSymbol();
            dict[Symbols.Dashcube] = new SolbeRia.Art.VSymbols.DashcubeSymbol();
            dict[Symbols.Forumbee] = new SolbeRia.Art.VSymbols.ForumbeeSymbol();
            dict[Symbols.Leanpub] = new SolbeRia.Art.VSymbols.LeanpubSymbol();
            dict[Symbols.Sellsy] = new SolbeRia.Art.VSymbols.SellsySymbol();
            dict[Symbols.Shirtsinbulk] = new SolbeRia.Art.VSymbols.ShirtsinbulkSymbol();
            dict[Symbols.Simplybuilt] = new SolbeRia.Art.VSymbols.SimplybuiltSymbol();
            dict[Symbols.Skyatlas] = new SolbeRia.Art.VSymbols.SkyatlasSymbol();
            dict[Symbols.CartPlus] = new SolbeRia.Art.VSymbols.CartPlusSymbol();
            dict[Symbols.CartArrowDown] = new SolbeRia.Art.VSymbols.CartArrowDownSymbol();
            dict[Symbols.Diamond] = new SolbeRia.Art.VSymbols.DiamondSymbol();
            dict[Symbols.Ship] = new SolbeRia.Art.VSymbols.ShipSymbol();
            dict[Symbols.UserSecret] = new SolbeRia.Art.VSymbols.UserSecretSymbol();
            dict[Symbols.Motorcycle] = new SolbeRia.Art.VSymbols.MotorcycleSymbol();
            dict[Symbols.StreetView] = new SolbeRia.Art.VSymbols.StreetViewSymbol();
            dict[Symbols.Heartbeat] = new SolbeRia.Art.VSymbols.HeartbeatSymbol();
            // Twelve consecutive keys follow, from Venus through Neuter. Intersex and Genderless
            // are registered elsewhere as their own entries.
            dict[Symbols.Venus] = new SolbeRia.Art.VSymbols.VenusSymbol();
            dict[Symbols.Mars] = new SolbeRia.Art.VSymbols.MarsSymbol();
            dict[Symbols.Mercury] = new SolbeRia.Art.VSymbols.MercurySymbol();
            dict[Symbols.Transgender] = new SolbeRia.Art.VSymbols.TransgenderSymbol();
            dict[Symbols.TransgenderAlt] = new SolbeRia.Art.VSymbols.TransgenderAltSymbol();
            dict[Symbols.VenusDouble] = new SolbeRia.Art.VSymbols.VenusDoubleSymbol();
            dict[Symbols.MarsDouble] = new SolbeRia.Art.VSymbols.MarsDoubleSymbol();
            dict[Symbols.VenusMars] = new SolbeRia.Art.VSymbols.VenusMarsSymbol();
            dict[Symbols.MarsStroke] = new SolbeRia.Art.VSymbols.MarsStrokeSymbol();
            dict[Symbols.MarsStrokeV] = new SolbeRia.Art.VSymbols.MarsStrokeVSymbol();
            dict[Symbols.MarsStrokeH] = new SolbeRia.Art.VSymbols.MarsStrokeHSymbol();
            dict[Symbols.Neuter] = new SolbeRia.Art.VSymbols.NeuterSymbol();
            dict[Symbols.FacebookOfficial] = new SolbeRia.Art.VSymbols.FacebookOfficialSymbol();
            dict[Symbols.PinterestP] = new SolbeRia.Art.VSymbols.PinterestPSymbol();
            dict[Symbols.Whatsapp] = new SolbeRia.Art.VSymbols.WhatsappSymbol();
            dict[Symbols.Server] = new SolbeRia.Art.VSymbols.ServerSymbol();
            // UserPlus and UserTimes are separate from User and UserSecret, which are registered
            // earlier.
            dict[Symbols.UserPlus] = new SolbeRia.Art.VSymbols.UserPlusSymbol();
            dict[Symbols.UserTimes] = new SolbeRia.Art.VSymbols.UserTimesSymbol();
            dict[Symbols.Hotel] = new SolbeRia.Art.VSymbols.HotelSymbol();
            dict[Symbols.Viacoin] = new SolbeRia.Art.VSymbols.ViacoinSymbol();
            dict[Symbols.Train] = new SolbeRia.Art.VSymbols.TrainSymbol();
            dict[Symbols.Subway] = new SolbeRia.Art.VSymbols.SubwaySymbol();
            dict[Symbols.Medium] = new SolbeRia.Art.VSymbols.MediumSymbol();
            // PhotoFrame and Frame are two keys with two classes. Frame is the last assignment in
            // the method.
            dict[Symbols.PhotoFrame] = new SolbeRia.Art.VSymbols.PhotoFrameSymbol();
            // Adding a new symbol at the end of the list works the same as adding it anywhere
            // else, because the dictionary does not keep insertion order for lookups.
            dict[Symbols.Frame] = new SolbeRia.Art.VSymbols.FrameSymbol();
            // Every key in the result maps to a non-null instance, because each value is created
            // with new on the line that stores it.
            return dict;
        }

        /// <summary>
        /// This field is filled once, when the class is first used, so all symbol instances are
        /// created together at that moment. Callers of Get therefore share these same instances,
        /// and any state a symbol object holds is seen by every caller. If any symbol constructor
        /// throws, the static initialisation of this type fails.
        /// </summary>
        public static System.Collections.Generic.Dictionary<Symbols, SolbeRia.Art.IVSymbol> All = LoadSymbols();

        /// <summary>
        /// Looks up the shared instance for Symbol. A value that LoadSymbols did not register, because
        /// no file draws it, gets a blank symbol that draws nothing, so this method never returns null.
        /// </summary>
        public static SolbeRia.Art.IVSymbol Get(Symbols Symbol)
        {
            // No copy is made: repeated calls with the same Symbol return the very same object.
            if (All.TryGetValue(Symbol, out SolbeRia.Art.IVSymbol Shape)) return Shape;
            // The fallback is a new object on every call and is not stored in All. Two calls for
            // the same unregistered value therefore return different instances, and the dictionary
            // never grows. All is a public static field that can be written, so Get always reads
            // whatever All holds when it is called. If All were set to null, the TryGetValue call
            // above would throw NullReferenceException.
            return new SolbeRia.Art.VSymbols.BlankSymbol(Symbol);
        }

        /// <summary>
        /// Appends the outline of a rounded rectangle to L as a single closed path. The elements
        /// are only appended: whatever L already holds stays in front of them, so the caller
        /// decides whether this outline starts a new list or joins an existing shape.
        /// </summary>
        public static void RoundedRectangle(System.Collections.Generic.List<SolbeRia.Art.IVElement> L, HCRectangleD Box, double Corner)
        {
            // This is the inset of the point inside each corner, about a third of the radius. For
            // example, with Corner = 12 it is 3.96, so near the bottom-right corner the point sits
            // at (Right - 3.96, Bottom - 3.96).
            var in3farcorner   = Corner * 0.33;

            // The path starts on the right edge, Corner below the top. It then runs clockwise in
            // screen coordinates: down the right side, along the bottom to the left, up the left
            // side, and along the top to the right.
            L.Add(new SolbeRia.Art.VMove(Box.Right , Box.Top + Corner));
            // With Box from (0,0) to (100,50) and Corner 12, the move goes to (100,12) and this
            // line ends at (100,38). If Corner is more than half the box height, Bottom - Corner
            // lies above Top + Corner, and the line runs upward. For example, with height 20 and
            // Corner 12 it goes from Top+12 to Top+8.
            L.Add(new SolbeRia.Art.VLine(Box.Right , Box.Bottom - Corner));
            // Each corner is drawn as two VCurve steps: first to the inset point inside the
            // corner, then to where the next straight edge begins. Changing the order of these
            // pairs changes which corner the curve bends through.
            L.Add(new SolbeRia.Art.VCurve(Box.Right - in3farcorner , Box.Bottom - in3farcorner , 0 , 20.7));
            // This second curve of the bottom-right corner ends where the bottom edge begins, at
            // Corner from the right side.
            L.Add(new SolbeRia.Art.VCurve(Box.Right - Corner , Box.Bottom , 0.2 , 20.7));
            // The bottom edge runs leftwards, stopping Corner short of the left side so the
            // bottom-left corner has room.
            L.Add(new SolbeRia.Art.VLine(Box.Left+ Corner   , Box.Bottom));
            // With Corner 12 and a box from (0,0) to (100,50), the inset point for the bottom-left
            // corner is (3.96, 46.04). With Corner 0, in3farcorner is 0, so this point falls
            // exactly on the box corner, and so does every other inset point.
            L.Add(new SolbeRia.Art.VCurve(Box.Left+ in3farcorner, Box.Bottom- in3farcorner, 0 , 20.7));
            // This curve ends on the left edge, Corner above the bottom, which is where the upward
            // line continues.
            L.Add(new SolbeRia.Art.VCurve(Box.Left, Box.Bottom - Corner, 0 , 20.7));
            // The left edge rises to Corner below the top, leaving room for the top-left corner.
            L.Add(new SolbeRia.Art.VLine(Box.Left  , Box.Top   + Corner));
            // With Corner 12 and Top 0, the top-left inset point is (Left + 3.96, 3.96). The line
            // just before this ends at (Left, 12), so the curve bends inward from there.
            L.Add(new SolbeRia.Art.VCurve(Box.Left+ in3farcorner, Box.Top+ in3farcorner, 0 , 20.7));
            // This curve ends on the top edge, Corner in from the left side.
            L.Add(new SolbeRia.Art.VCurve(Box.Left + Corner , Box.Top , 0 , 20.7));
            // The top edge runs rightwards, stopping Corner short of the right side.
            L.Add(new SolbeRia.Art.VLine(Box.Right - Corner   , Box.Top ));
            // The top-right corner has one VCurve, to (Right - 3.96, Top + 3.96) when Corner is
            // 12, and the next element is a VMove. The other three corners each have two VCurve
            // steps.
            L.Add(new SolbeRia.Art.VCurve(Box.Right- in3farcorner, Box.Top+ in3farcorner, 0 , 20.7));
            // The path returns to the exact start point before VClose, so the closing segment has
            // zero length and the closed figure begins and ends on the same coordinates.
            L.Add(new SolbeRia.Art.VMove(Box.Right  , Box.Top + Corner));
            // L is only appended to and never cleared, so calling this method twice on the same
            // list leaves two closed outlines one after the other. A null L throws
            // NullReferenceException at the first Add.
            L.Add(new SolbeRia.Art.VClose());

        }
    }
}
