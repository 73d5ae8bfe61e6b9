/*
 * Maps each Icons value to one drawing object of type IVIcon and answers lookups from that map.
 * The static field All is filled by one LoadIcons call during type initialization, so the full set
 * of icon objects is built before Get or Contains first reads it. Get and Contains consult only
 * All, never LoadIcons, so they see whatever All holds when they are called. Get does a single
 * TryGetValue lookup. For a listed symbol it returns the shared instance stored in All. For an
 * unlisted symbol it builds a new BlankIcon from that symbol.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art.VIcons;

namespace SolbeRia.Art
{
    /// <summary>
    /// Get and Contains differ on unlisted symbols. Contains returns false for them, while Get
    /// still returns an object, a BlankIcon, so callers that need to tell a real drawing from a
    /// placeholder should check Contains first. Reference comparisons behave differently too. Two
    /// Get calls for the same listed symbol return the same object. Two calls for an unlisted
    /// symbol return two distinct BlankIcon instances. All is a public, non-readonly static field,
    /// so assigning it, for example from another LoadIcons call, or adding entries to it changes
    /// what both lookup methods return from then on.
    /// </summary>
    public class IconHelper
    {
        /// <summary>
        /// Retrieves the specified icon.
        /// </summary>
        /// <param name="Symbol">The icon's name/symbol.</param>
        /// <returns>The shared drawing, or a blank one for a value that no file draws.</returns>
        public static IVIcon Get(Icons Symbol) => All.TryGetValue(Symbol, out IVIcon Icon) ? Icon : new BlankIcon(Symbol);



        /// <summary>
        /// Determines whether the specified icon exists.
        /// </summary>
        /// <param name="Symbol">The specified icon's name/symbol.</param>
        /// <returns>
        ///   <c>true</c> if the icon exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool Contains(Icons Symbol) => All.ContainsKey(Symbol);


        /// <summary>
        /// Loads the full icon set.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Icons, IVIcon> LoadIcons()
        {
            // Builds a new dictionary on each call, so callers of LoadIcons get fresh icon
            // instances separate from those in All. The collection initializer calls Add for every
            // entry, which throws ArgumentException if one Icons value appears twice, so each
            // symbol must be listed exactly once; a duplicate added here breaks the type
            // initializer and with it the whole registry. An Icons value that is never listed is
            // simply absent: Contains returns false for it and Get returns a blank drawing.
            // Icons.None is mapped to a real NoneIcon object rather than null, so requesting None
            // returns a usable drawing. Entry order only affects enumeration order, not lookup,
            // and the regions only group the source text; new filter icons go in the second region
            // only by convention.
            return new Dictionary<Icons, IVIcon>
            {
                #region Common icons

                { Icons.None, new NoneIcon() },
                { Icons.New, new NewIcon() },
                { Icons.Canvas, new CanvasIcon() },
                { Icons.Circle, new CircleIcon() },
                { Icons.Rectangle, new RectangleIcon() },
                { Icons.Triangle, new TriangleIcon() },
                { Icons.Shapes, new ShapesIcon() },
                { Icons.RegularShape, new RegularShapeIcon() },
                { Icons.Scale, new ScaleIcon() },
                { Icons.Adjust, new AdjustIcon() },
                { Icons.HTML5, new HTML5Icon() },
                { Icons.Cyratro, new CyratroIcon() },
                { Icons.MoreButton, new MoreButtonIcon() },
                { Icons.MovieDocument, new MovieDocumentIcon() },
                { Icons.Animator, new AnimatorIcon() },
                { Icons.Cursor, new CursorIcon() },
                { Icons.SoundLink, new SoundLinkIcon() },
                { Icons.Ogg, new OggIcon() },
                { Icons.InputSelect, new InputSelectIcon() },
                { Icons.InputSlider, new InputSliderIcon() },
                { Icons.InputMultilineText, new InputMultilineTextIcon() },
                { Icons.InputText, new InputTextIcon() },
                { Icons.InputPassword, new InputPasswordIcon() },
                { Icons.InputHidden, new InputHiddenIcon() },
                { Icons.AddPoint, new AddPointIcon() },
                { Icons.Negative, new NegativeIcon() },
                { Icons.TiltX, new TiltXIcon() },
                { Icons.TiltY, new TiltYIcon() },
                { Icons.InputOption, new InputOptionIcon() },
                { Icons.InputCheckbox, new InputCheckboxIcon() },
                { Icons.Noise, new NoiseIcon() },
                { Icons.Brighten, new BrightenIcon() },
                { Icons.AlignSpaceCenterHorizontally, new AlignSpaceCenterHorizontalIcon() },
                { Icons.AlignSpaceCenterVertically, new AlignSpaceCenterVerticalIcon() },
                { Icons.AlignSpaceHorizontally, new AlignSpaceHorizontallyIcon() },
                { Icons.AlignSpaceVertically, new AlignSpaceVerticallyIcon() },
                { Icons.AlignHorizontalCenter, new AlignHorizontalCenterIcon() },
                { Icons.AlignTop, new AlignTopIcon() },
                { Icons.AlignSameSize, new AlignSameSizeIcon() },
                { Icons.AlignCenterHorizontally, new AlignCenterHorizontallyIcon() },
                { Icons.AlignSameWidth, new AlignSameWidthIcon() },
                { Icons.AlignLeft, new AlignLeftIcon() },
                { Icons.AlignVerticalCenter, new AlignVerticalCenterIcon() },
                { Icons.AlignRight, new AlignRightIcon() },
                { Icons.AlignCenterVertically, new AlignCenterVerticallyIcon() },
                { Icons.AlignSameHeight, new AlignSameHeightIcon() },
                { Icons.AlignBottom, new AlignBottomIcon() },
                { Icons.GooglePlus, new GooglePlusIcon() },
                { Icons.Facebook, new FacebookIcon() },
                { Icons.Twitter, new TwitterIcon() },
                { Icons.Mail, new MailIcon() },
                { Icons.Delete, new DeleteIcon() },
                { Icons.Feedback, new FeedbackIcon() },
                { Icons.Dropper, new DropperIcon() },
                { Icons.Play, new PlayIcon() },
                { Icons.Movie, new MovieIcon() },
                { Icons.Eraser, new EraserIcon() },
                { Icons.Earth, new EarthIcon() },
                { Icons.Edit, new EditIcon() },
                { Icons.Image, new ImageIcon() },
                { Icons.Sound, new SoundIcon() },
                { Icons.ClosedFolder, new ClosedFolderIcon() },
                { Icons.Folder, new FolderIcon() },
                { Icons.Download, new DownloadIcon() },
                { Icons.Document, new DocumentIcon() },
                { Icons.Link, new LinkIcon() },
                { Icons.Cut, new CutIcon() },
                { Icons.Copy, new CopyIcon() },
                { Icons.Paste, new PasteIcon() },
                { Icons.Printer, new PrinterIcon() },
                { Icons.Virus, new VirusIcon() },
                { Icons.Vimeo, new VimeoIcon() },
                { Icons.YouTube, new YouTubeIcon() },
                { Icons.Error, new ErrorIcon() },
                { Icons.Alert, new AlertIcon() },
                { Icons.Info, new InfoIcon() },
                { Icons.Lock, new LockIcon() },
                { Icons.Help, new HelpIcon() },
                { Icons.Text, new TextIcon() },
                { Icons.TextFile, new TextFileIcon() },
                { Icons.XMLFile, new XMLFileIcon() },
                { Icons.EMail, new EMailIcon() },
                { Icons.Eye, new EyeIcon() },
                { Icons.Swap, new SwapIcon() },
                { Icons.RSS, new RSSIcon() },
                { Icons.PaintBrush, new PaintBrushIcon() },
                { Icons.LightBulb, new LightBulbIcon() },
                { Icons.Phone, new PhoneIcon() },
                { Icons.Executable, new ExecutableIcon() },
                { Icons.Undo, new UndoIcon() },
                { Icons.Redo, new RedoIcon() },
                { Icons.Tick, new TickIcon() },
                { Icons.Cross, new CrossIcon() },
                { Icons.Indent, new IndentIcon() },
                { Icons.Unindent, new UnindentIcon() },
                { Icons.Close, new CloseIcon() },
                { Icons.Update, new UpdateIcon() },
                { Icons.Fullscreen, new FullscreenIcon() },
                { Icons.SizeAll, new SizeAllIcon() },
                { Icons.SiteMap, new SiteMapIcon() },
                { Icons.FlipH, new FlipHIcon() },
                { Icons.FlipV, new FlipVIcon() },
                { Icons.ZoomPlus, new ZoomPlusIcon() },
                { Icons.ZoomMinus, new ZoomMinusIcon() },
                { Icons.Search, new SearchIcon() },
                { Icons.Up, new UpIcon() },
                { Icons.Down, new DownIcon() },
                { Icons.Left, new LeftIcon() },
                { Icons.Right, new RightIcon() },
                { Icons.Save, new SaveIcon() },
                { Icons.BuyFull, new BuyFullIcon() },
                { Icons.Video, new VideoIcon() },
                { Icons.Visible, new VisibleIcon() },
                { Icons.Time, new TimeIcon() },
                { Icons.ImportLibrary, new ImportLibraryIcon() },
                { Icons.Crop, new CropIcon() },
                { Icons.OptionList, new OptionListIcon() },
                { Icons.Draw, new DrawIcon() },
                { Icons.TextBox, new TextBoxIcon() },
                { Icons.ClipArt, new ClipArtIcon() },
                { Icons.Sort, new SortIcon() },
                { Icons.Language, new LanguageIcon() },
                { Icons.Secure, new SecureIcon() },
                { Icons.AddTime, new AddTimeIcon() },
                { Icons.SaveAs, new SaveAsIcon() },
                { Icons.AddFolder, new AddFolderIcon() },
                { Icons.RemoveTime, new RemoveTimeIcon() },
                { Icons.RemoveFolder, new RemoveFolderIcon() },
                { Icons.Comment, new CommentIcon() },
                { Icons.Uncomment, new UncommentIcon() },
                { Icons.Script, new ScriptIcon() },
                { Icons.Widget, new WidgetIcon() },
                { Icons.GIF, new GIFIcon() },
                { Icons.HTML, new HTMLIcon() },
                { Icons.Ruler, new RulerIcon() },
                { Icons.FloodFill, new FloodFillIcon() },
                { Icons.Scene, new SceneIcon() },
                { Icons.Timeline, new TimelineIcon() },
                { Icons.ImageViewer, new ImageViewerIcon() },
                { Icons.Resize, new ResizeIcon() },
                { Icons.CSSFile, new CSSFileIcon() },
                { Icons.HelpDocument, new HelpDocumentIcon() },
                { Icons.Import, new ImportIcon() },
                { Icons.Export, new ExportIcon() },
                { Icons.Loader, new LoaderIcon() },
                { Icons.ImageGrid, new ImageGridIcon() },
                { Icons.ImageSequence, new ImageSequenceIcon() },
                { Icons.Grid, new GridIcon() },
                { Icons.Frame, new FrameIcon() },
                { Icons.ShapeLayer, new ShapeLayerIcon() },
                { Icons.LineLayer, new LineLayerIcon() },
                { Icons.Guides, new GuidesIcon() },
                { Icons.Transition, new TransitionIcon() },
                { Icons.Page, new PageIcon() },
                { Icons.Button, new ButtonIcon() },
                { Icons.ToggleButton, new ToggleButtonIcon() },
                { Icons.Check, new CheckIcon() },
                { Icons.CheckOff, new CheckOffIcon() },
                { Icons.Trace, new TraceIcon() },
                { Icons.Drawing, new DrawingIcon() },
                { Icons.DrawingDocument, new DrawingDocumentIcon() },
                { Icons.Drive, new DriveIcon() },
                { Icons.CD, new CDIcon() },
                { Icons.HotSpot, new HotSpotIcon() },
                { Icons.Cutout, new CutoutIcon() },
                { Icons.DrawLine, new DrawLineIcon() },
                { Icons.UsedFolder, new UsedFolderIcon() },

                #endregion

                #region Image Filters

                { Icons.Color, new ColorIcon() },
                { Icons.Darken, new DarkenIcon() },
                { Icons.IncreaseContrast, new IncreaseContrastIcon() },
                { Icons.DecreaseContrast, new DecreaseContrastIcon() },
                { Icons.Sepia, new SepiaIcon() },
                { Icons.Tint, new TintIcon() },
                { Icons.Shadow, new ShadowIcon() },
                { Icons.Sharpen, new SharpenIcon() },
                { Icons.Blur, new BlurIcon() },
                { Icons.Grayscale, new GrayscaleIcon() }

                #endregion
            };
        }

        /// <summary>
        /// Contains all available icons, keyed by their name/symbol.
        /// </summary>
        public static Dictionary<Icons, IVIcon> All = LoadIcons();
    }
}
