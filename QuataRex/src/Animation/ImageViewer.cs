/*
 * Describes one image slideshow as a library item. The slideshow's style and timing are edited
 * through properties, read from XML attributes and written back to them. Playback position is held
 * in ImageViewerState objects, one per sprite, and each is reachable by sprite and by its
 * parent-plus-script id. Update moves a state from Waiting to Transition and back as time passes.
 * The navigation methods look a state up by script id and start a transition at once. A sprite
 * must first be registered through AddState, GetIdDetails(Sprite) or Update, or the string-id
 * methods find no state for it. Render and RenderPreview draw the fill, the border and the first
 * image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeRia;
using SolbeRia.Xml;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.CustomValues;
using QuataRex.Animation;
using QuataRex.Controls;

namespace QuataRex.Animation
{
    /// <summary>
    /// Every setter that changes a value reports the property name to GlobalChange.ChangeValue, and
    /// most of them skip the report when the new value equals the old one. Settings live on the
    /// item and are shared by all sprites that use it. Playback state lives in separate per-sprite
    /// objects.
    /// </summary>
    [Editable(ReadOnly = false)]
    public class ImageViewer : ILibraryItem, IEditableObject, IAnimatedObject, IPropertyPreview
    {
        /// <summary>
        /// These defaults must stay in step with ToXml, which writes an attribute only when a value
        /// differs from them, and with the XML constructor, which leaves a field at its default
        /// when the attribute is missing.
        /// </summary>
        HCColor MyColor = HCColors.LightGray;
        HCColor MyBorderColor = HCColors.DarkGray;
        BasicFillTypes MyFillType = BasicFillTypes.Solid;
        BorderTypes MyBorderType = BorderTypes.None;
        int MyBorderWidth = 1;
        int MyPadding = 1;
        /// <summary>
        /// Kept and copied with the item and written as the folder attribute, but nothing in this
        /// class reads it otherwise.
        /// </summary>
        string MyFolder;
        /// <summary>
        /// Template list: each new sprite state gets its own Duplicate of it, so later edits here
        /// do not reach states that already exist.
        /// </summary>
        ImageList MyImageList = new ImageList();
        string MyCSSClass;
        public string BodyId;
        ImageViewScale MyImageScale = ImageViewScale.FitCenter;
        ImageViewTransitionDirection MyTransitionDirection = ImageViewTransitionDirection.RightToLeft;
        ImageViewTransition MyImageTransition = ImageViewTransition.Slide;
        /// <summary>
        /// Both lengths are compared with CurrentStateTime, which Update builds by adding
        /// TimeChange, so they share the unit of that time step.
        /// </summary>
        double MyTransitionLength = 12;
        double MyWaitLength = 60;
        bool MyAutoPlay = true;
        bool MyLoop = true;
        bool MyAllowSwipe;
        bool MyPreload;
        Script MyOnClick;
        Script MyOnChange;
        EasingTypes MyEasingType;
        Percent MyEasingStrength = new Percent(100);

        /// <summary>
        /// Both maps point at the same ImageViewerState object for a registered sprite, so a change
        /// made through a script id is seen by Update for that sprite.
        /// </summary>
        Dictionary<Sprite, ImageViewerState> MyDetails = new Dictionary<Sprite, ImageViewerState>();
        Dictionary<string, ImageViewerState> MyIdDetails = new Dictionary<string, ImageViewerState>();

        /// <summary>
        /// Raised with this item and a script id whenever the current image index changes, either
        /// from a navigation call or from an automatic advance in Update.
        /// </summary>
        public event VObjectString OnIndexChanged;

        public bool HasScriptId { get { return true; } }
        public bool HasVerticalText { get { return false; } }

        public bool HasWebPage { get { return false; } }

        public bool HasOuterBorder { get { return false; } }

        /// <summary>
        /// Gives 90 for basic movies and 0 for every other movie type.
        /// </summary>
        public int RotateDivision(ISceneHolder Movie) 
        { 
            if (Movie.MovieType != MovieTypes.Basic) { return 0; }
            return 90; 
        }

        public bool AllowInTimeline { get { return true; } }

        public bool AllowReload { get { return false; } }

        public bool AllowRename { get { return true; } }

        public bool AllowSave { get { return true; } }

        public bool AllowInMovie { get { return true; } }

        public bool AllowConvertToImage { get { return false; } }

        public bool ContainsImages { get { return true; } }

        /// <summary>
        /// Checks only the template list, not the per-sprite copies that AddUrl and RemoveUrl
        /// change.
        /// </summary>
        public bool ContainsImage(string Image)
        {
            return (MyImageList != null && MyImageList.Contains(Image));
        }

        public bool AllowFlip { get { return false; } }

        public bool AllowSkew { get { return false; } }

        public bool AllowEdit { get { return false; } }

        /// <summary>
        /// Registers the sprite's state ahead of time, so calls that take a script id can find it
        /// before the first Update.
        /// </summary>
        public void AddState(Sprite NewSprite)
        {
            GetIdDetails(NewSprite);
        }

        /// <summary>
        /// Creates the state on the first call for a sprite and returns the stored one after that.
        /// The state starts playing when AutoPlay is set and holds its own copy of the image list.
        /// A null sprite gets a fresh state that is never stored, so changes to it are lost.
        /// </summary>
        public ImageViewerState GetIdDetails(Sprite NewSprite)
        {
            lock (this)
            {
                if (NewSprite == null) { return new ImageViewerState(); }
                if (!MyDetails.ContainsKey(NewSprite))
                {
                    ImageViewerState NewState = new ImageViewerState();
                    NewState.CurrentPlaying = AutoPlay;
                    NewState.List = MyImageList.Duplicate();
                    MyDetails.Add(NewSprite, NewState);
                    // The id key is ParentScriptId followed by ScriptId, so parent "Page" and id
                    // "Show" give "PageShow", and two empty parts give "". If two sprites share a
                    // key, only the first one registered can be reached by id, though each still
                    // has its own state by sprite.
                    if (!string.IsNullOrEmpty(NewSprite.ParentScriptId + NewSprite.ScriptId))
                    {
                        if (!MyIdDetails.ContainsKey(NewSprite.ParentScriptId + NewSprite.ScriptId)) { MyIdDetails.Add(NewSprite.ParentScriptId + NewSprite.ScriptId, NewState); }
                    }
                    else
                    {
                        if (!MyIdDetails.ContainsKey("")) { MyIdDetails.Add("", NewState); }
                    }
                }
            }
            return MyDetails[NewSprite];
        }
        public double GetEditorImageRatio() { return 1; }

        /// <summary>
        /// A null id is treated as "", the key used by sprites that have no ids. If the key is
        /// unknown, it writes a line to the console with the entry count, the id asked for and the
        /// first stored key, then returns null.
        /// </summary>
        public ImageViewerState GetIdDetails(string NewId)
        {
            if (NewId == null) { NewId = ""; }
            if (MyIdDetails.ContainsKey(NewId)) { return MyIdDetails[NewId]; }
            Dictionary<string, ImageViewerState>.Enumerator DetailEnumeration = MyIdDetails.GetEnumerator();
            DetailEnumeration.MoveNext();
            Console.WriteLine("Error!!! " + MyIdDetails.Count + " " + NewId + " " + DetailEnumeration.Current.Key);
            return null;
        }

        /// <summary>
        /// Adds to the list copy of that one sprite's state, so other sprites and the template list
        /// are unchanged.
        /// </summary>
        public void AddUrl(string ScriptId, string Name, string Url)
        {
            GetIdDetails(ScriptId).List.Value.Add(new ImageListItem(Name, Url));
        }

        public void RemoveUrl(string ScriptId, string Name)
        {
            GetIdDetails(ScriptId).List.RemoveUrl(Name);
        }

        /// <summary>
        /// Clears the template list only; lists already copied into sprite states keep their URLs.
        /// </summary>
        public void ClearUrls()
        {
            MyImageList.ClearUrls();
        }

        /// <summary>
        /// Does nothing during a transition. Without Loop it stops at the last image. With Loop it
        /// wraps: with 3 images and the current index at 2, the index becomes 0. It restarts the
        /// state clock so Update runs a full transition.
        /// </summary>
        public void Next(string ScriptId)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            if (CurrentDetails.CurrentState != ImageViewState.Waiting) { return; }
            if (Loop || (CurrentDetails.CurrentImage < CurrentDetails.List.Count - 1))
            {
                CurrentDetails.CurrentStateTime = 0; CurrentDetails.LastImage = CurrentDetails.CurrentImage;
                CurrentDetails.CurrentImage += 1; if (CurrentDetails.CurrentImage >= CurrentDetails.List.Count) { CurrentDetails.CurrentImage = 0; }
                CurrentDetails.CurrentState = ImageViewState.Transition;
                if (OnIndexChanged != null) { OnIndexChanged(this, ScriptId); }
            }
        }

        /// <summary>
        /// Clears MoveNext so the state records a backward step; Update sets it true again. With
        /// Loop on and the index at 0, the index wraps to Count - 1, for example 4 with 5 images.
        /// </summary>
        public void Previous(string ScriptId)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            if (CurrentDetails.CurrentState != ImageViewState.Waiting) { return; }
            if (Loop || (CurrentDetails.CurrentImage > 0))
            {
                CurrentDetails.MoveNext = false;
                CurrentDetails.CurrentStateTime = 0; CurrentDetails.LastImage = CurrentDetails.CurrentImage;
                CurrentDetails.CurrentImage -= 1; if (CurrentDetails.CurrentImage < 0) { CurrentDetails.CurrentImage = CurrentDetails.List.Count - 1; }
                CurrentDetails.CurrentState = ImageViewState.Transition;
                if (OnIndexChanged != null) { OnIndexChanged(this, ScriptId); }
            }
        }

        /// <summary>
        /// Unlike Previous, this ignores Loop. It acts only while Waiting and when the index is not
        /// already 0.
        /// </summary>
        public void First(string ScriptId)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            if (CurrentDetails.CurrentState == ImageViewState.Waiting && CurrentDetails.CurrentImage != 0)
            {
                CurrentDetails.MoveNext = false;
                CurrentDetails.CurrentStateTime = 0; CurrentDetails.LastImage = CurrentDetails.CurrentImage;
                CurrentDetails.CurrentImage = 0;
                CurrentDetails.CurrentState = ImageViewState.Transition;
                if (OnIndexChanged != null) { OnIndexChanged(this, ScriptId); }
            }
        }

        /// <summary>
        /// Sets MoveNext to true, as a forward step does. It acts only while Waiting and when the
        /// index is not already the last one.
        /// </summary>
        public void Last(string ScriptId)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            if (CurrentDetails.CurrentState == ImageViewState.Waiting && CurrentDetails.CurrentImage != CurrentDetails.List.Count - 1)
            {
                CurrentDetails.MoveNext = true;
                CurrentDetails.CurrentStateTime = 0; CurrentDetails.LastImage = CurrentDetails.CurrentImage;
                CurrentDetails.CurrentImage = CurrentDetails.List.Count - 1;
                CurrentDetails.CurrentState = ImageViewState.Transition;
                if (OnIndexChanged != null) { OnIndexChanged(this, ScriptId); }
            }
        }

        /// <summary>
        /// Unlike the other navigation methods, this does not require the Waiting state, so it can
        /// cut into a running transition. It leaves MoveNext as it was. An index that is out of
        /// range or equal to the current one is ignored.
        /// </summary>
        public void OpenIndex(string ScriptId, int Index)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            if (CurrentDetails.CurrentImage != Index && Index >= 0 && Index < CurrentDetails.List.Count)
            {
                CurrentDetails.LastImage = CurrentDetails.CurrentImage;
                CurrentDetails.CurrentImage = Index;
                CurrentDetails.CurrentState = ImageViewState.Transition;
                CurrentDetails.CurrentStateTime = 0;
                if (OnIndexChanged != null) { OnIndexChanged(this, ScriptId); }
            }
        }

        /// <summary>
        /// Opens the first item whose name matches. No match leaves the state unchanged.
        /// </summary>
        public void OpenImage(string ScriptId, string Name)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            for (int i = 0; i < CurrentDetails.List.Count; i++)
            {
                if (CurrentDetails.List[i].Name == Name)
                {
                    OpenIndex(ScriptId, i);
                    return;
                }
            }
        }

        /// <summary>
        /// Gives the name of the current item, or null when this sprite's list is empty.
        /// </summary>
        public string GetImage(string ScriptId)
        {
            ImageViewerState CurrentDetails = GetIdDetails(ScriptId);
            if (CurrentDetails.List.Count == 0) { return null; }
            return CurrentDetails.List[CurrentDetails.CurrentImage].Name;
        }

        public int GetIndex(string ScriptId)
        {
            return GetIdDetails(ScriptId).CurrentImage;
        }
       
        /// <summary>
        /// Copied with the item and saved as an attribute.
        /// </summary>
        public string Folder { get { return MyFolder; } set { MyFolder = value; } }

        public HCSize DefaultSize { get { return new HCSize(300, 200); } }

        public LibraryItemTypes Type { get { return LibraryItemTypes.ImageViewer; } }

        public ILibraryItem Duplicate()
        {
            return new ImageViewer(this);
        }

        /// <summary>
        /// Replacing the list does not refresh the copies already made for existing sprite states.
        /// </summary>
        public ImageList ImageList { get { return MyImageList; } set { if (MyImageList != value) { MyImageList = value; GlobalChange.ChangeValue(this, "ImageList"); } } }

        [Editable(Help = "~OnClickHelp", Variables = new string[] { "Index:Number", "Image:String" })]
        public Script OnClick { get { return MyOnClick; } set { MyOnClick = value; GlobalChange.ChangeValue(this, "OnClick"); } }

        [Editable(Help = "~OnChangeHelp", Variables = new string[] { "Index:Number", "Image:String" })]
        public Script OnChange { get { return MyOnChange; } set { MyOnChange = value; GlobalChange.ChangeValue(this, "OnChange"); } }

        [Editable(Help = "~FillTypeHelp")]
        public BasicFillTypes FillType { get { return MyFillType; } set { if (MyFillType != value) { MyFillType = value; GlobalChange.ChangeValue(this, "FillType"); } } }

        [Editable(Help = "~ColorHelp")]
        public HCColor Color { get { return MyColor; } set { if (MyColor != value) { MyColor = value; GlobalChange.ChangeValue(this, "Color"); } } }

        [Editable(Help = "~BorderTypeHelp")]
        public BorderTypes BorderType { get { return MyBorderType; } set { if (MyBorderType != value) { MyBorderType = value; GlobalChange.ChangeValue(this, "BorderType"); } } }

        [Editable(RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderColorHelp")]
        public HCColor BorderColor { get { return MyBorderColor; } set { if (MyBorderColor != value) { MyBorderColor = value; GlobalChange.ChangeValue(this, "BorderColor"); } } }

        [Editable(Min = 0, Max = 100, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderWidthHelp")]
        public int BorderWidth { get { return MyBorderWidth; } set { if (MyBorderWidth != value) { MyBorderWidth = value; GlobalChange.ChangeValue(this, "BorderWidth"); } } }

        [Editable(Min = 0, Max = 100, Help = "~PaddingHelp")]
        public int Padding { get { return MyPadding; } set { if (MyPadding != value) { MyPadding = value; GlobalChange.ChangeValue(this, "Padding"); } } }

        [Editable(Help = "~ImageViewerAutoPlayHelp")]
        public bool AutoPlay { get { return MyAutoPlay; } set { if (MyAutoPlay != value) { MyAutoPlay = value; GlobalChange.ChangeValue(this, "AutoPlay"); } } }

        [Editable(Help = "~ImageViewerLoopHelp")]
        public bool Loop { get { return MyLoop; } set { if (MyLoop != value) { MyLoop = value; GlobalChange.ChangeValue(this, "Loop"); } } }

        [Editable(Help = "~AllowSwipeHelp", Version = 2)]
        public bool AllowSwipe { get { return MyAllowSwipe; } set { if (MyAllowSwipe != value) { MyAllowSwipe = value; GlobalChange.ChangeValue(this, "AllowSwipe"); } } }

        [Editable(Help = "~PreloadHelp")]
        public bool Preload { get { return MyPreload; } set { if (MyPreload != value) { MyPreload = value; GlobalChange.ChangeValue(this, "Preload"); } } }

        [Editable(Help = "~ImageScaleHelp")]
        public ImageViewScale ImageScale { get { return MyImageScale; } set { if (MyImageScale != value) { MyImageScale = value; GlobalChange.ChangeValue(this, "ImageScale"); } } }

        [Editable(Help = "~ImageTransitionHelp")]
        public ImageViewTransition ImageTransition { get { return MyImageTransition; } set { if (MyImageTransition != value) { MyImageTransition = value; GlobalChange.ChangeValue(this, "ImageTransition"); } } }

        /// <summary>
        /// Used by the Requires rule on TransitionDirection, so the direction is offered only for
        /// the two slide transitions.
        /// </summary>
        public bool HasDirection { get { return MyImageTransition == ImageViewTransition.Slide || MyImageTransition == ImageViewTransition.SlideOver; } }

        [Editable(Requires = new string[] { "HasDirection" }, Help="~TransitionDirectionHelp")]
        public ImageViewTransitionDirection TransitionDirection { get { return MyTransitionDirection; } set { if (MyTransitionDirection != value) { MyTransitionDirection = value; GlobalChange.ChangeValue(this, "TransitionDirection"); } } }

        /// <summary>
        /// The getter reports 0 when the transition is None, so Update ends a transition on the
        /// first visible tick that adds any time. The setter still stores the value, so it comes
        /// back if a transition is chosen again.
        /// </summary>
        [Editable(Min = 0, RequiresValue = new string[] { "ImageTransition", "!None" }, Help="~TransitionLengthHelp")]
        public double TransitionLength { get { if (MyImageTransition == ImageViewTransition.None) { return 0; } return MyTransitionLength; } set { if (MyTransitionLength != value) { MyTransitionLength = value; GlobalChange.ChangeValue(this, "TransitionLength"); } } }

        /// <summary>
        /// Update needs CurrentStateTime to go strictly above this value before it advances. With
        /// 60 and a step of 1, the change happens on the tick where the time reaches 61.
        /// </summary>
        [Editable(Min = 1, Help="~WaitLengthHelp")]
        public double WaitLength { get { return MyWaitLength; } set { if (MyWaitLength != value) { MyWaitLength = value; GlobalChange.ChangeValue(this, "WaitLength"); } } }

        [Editable(Help = "~ImageViewerEasingTypeHelp")]
        public EasingTypes EasingType { get { return MyEasingType; } set { if (MyEasingType != value) { MyEasingType = value; GlobalChange.ChangeValue(this, "EasingType"); } } }

        /// <summary>
        /// Hides EasingStrength in the editor while the easing is linear.
        /// </summary>
        public bool Linear { get { return MyEasingType == EasingTypes.EaseLinear; } }

        [Editable(Min = 0, Max = 100, Requires = new string[] { "!Linear" }, Help="~EasingStrengthHelp")]
        public Percent EasingStrength { get { return MyEasingStrength; } set { if (MyEasingStrength != value) { MyEasingStrength = value; GlobalChange.ChangeValue(this, "EasingStrength"); } } }

        /// <summary>
        /// Offered in the editor only when IsPro holds.
        /// </summary>
        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
        public string CSSClass { get { return MyCSSClass; } set { MyCSSClass = value; GlobalChange.ChangeValue(this, "CSSClass"); } }

        /// <summary>
        /// Keeps every field at the default given in its declaration.
        /// </summary>
        public ImageViewer()
        {
        }
        
        /// <summary>
        /// Reads the lowercase attributes that ToXml writes. Missing attributes keep their
        /// defaults, and an enum value that fails to parse is dropped by the empty catch. Fill and
        /// border types are parsed with case counted, while the other enums ignore case.
        /// </summary>
        public ImageViewer(XmlNode N)
        {
            if (N["folder"] != null) { MyFolder = (string)N["folder"].Value; }
            // The value is passed through CSS before being stored as a string.
            if (N["cssclass"] != null) { MyCSSClass = (string)new CSS(N["cssclass"].Value); }
            if (N["color"] != null) { MyColor = Tools.ToColor(N["color"].Value, HCColors.LightGray); }
            if (N["bordercolor"] != null) { MyBorderColor = Tools.ToColor(N["bordercolor"].Value, HCColors.DarkGray); }
            if (N["borderwidth"] != null) { MyBorderWidth = Tools.ToInt(N["borderwidth"].Value); }

            if (N["transitionlength"] != null) { MyTransitionLength = Tools.ToDouble(N["transitionlength"].Value); }

            if (N["waitlength"] != null) { MyWaitLength = Tools.ToDouble(N["waitlength"].Value); }
            if (N["padding"] != null) { MyPadding = Tools.ToInt(N["padding"].Value); }
            if (N["autoplay"] != null) { MyAutoPlay = Convert.ToBoolean(N["autoplay"].Value); }
            
            if (N["loop"] != null) { MyLoop = Convert.ToBoolean(N["loop"].Value); }
            if (N["preload"] != null) { MyPreload = Convert.ToBoolean(N["preload"].Value); }
            if (N["allowswipe"] != null) { MyAllowSwipe = Convert.ToBoolean(N["allowswipe"].Value); }

            if (N["filltype"] != null) { try { MyFillType = (BasicFillTypes)Enum.Parse(typeof(BasicFillTypes), (string)N["filltype"].Value); } catch { } }
            if (N["bordertype"] != null) { try { MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), (string)N["bordertype"].Value); } catch { } }
            if (N["imagescale"] != null) { try { MyImageScale = (ImageViewScale)Enum.Parse(typeof(ImageViewScale), (string)N["imagescale"].Value, true); } catch { } }
            if (N["transitiondirection"] != null) { try { MyTransitionDirection = (ImageViewTransitionDirection)Enum.Parse(typeof(ImageViewTransitionDirection), (string)N["transitiondirection"].Value, true); } catch { } }
            if (N["imagetransition"] != null) { try { MyImageTransition = (ImageViewTransition)Enum.Parse(typeof(ImageViewTransition), (string)N["imagetransition"].Value, true); } catch { } }
            if (N["onclick"] != null) { MyOnClick = new Script(N["onclick"].Value); }
            if (N["onchange"] != null) { MyOnChange = new Script(N["onchange"].Value); }
            if (N["easingtype"] != null) { try { MyEasingType = (EasingTypes)Enum.Parse(typeof(EasingTypes), N["easingtype"].Value, true); } catch { } }
            if (N["easingstrength"] != null) { MyEasingStrength = new Percent(Tools.ToInt(N["easingstrength"].Value)); }

            // Walks the direct children. If more than one ImageList element is present, the last
            // one wins.
            XmlNode Temp = N.FirstChild;
            while (Temp != null)
            {
                string Key = Temp.Name;
                if (Key == "ImageList") { MyImageList = new ImageList(Temp); }
                
                Temp = Temp.NextSibling;
            }
        }

        /// <summary>
        /// Copies settings and a duplicate of the image list. Per-sprite states and event handlers
        /// are not copied. Because TransitionLength is read through its getter, a source whose
        /// transition is None passes 0 rather than its stored length. BodyId is not copied.
        /// </summary>
        public ImageViewer(ImageViewer NewImageViewer)
        {
            MyEasingStrength = NewImageViewer.EasingStrength;
            MyEasingType = NewImageViewer.EasingType;
            MyColor = NewImageViewer.Color;
            MyBorderColor = NewImageViewer.BorderColor;
            MyBorderWidth = NewImageViewer.BorderWidth;
            MyPadding = NewImageViewer.Padding;
            MyFillType = NewImageViewer.FillType;
            MyBorderType = NewImageViewer.BorderType;
            MyFolder = NewImageViewer.Folder;
            MyImageScale = NewImageViewer.ImageScale;
            MyTransitionDirection = NewImageViewer.TransitionDirection;
            MyImageTransition = NewImageViewer.ImageTransition;
            MyTransitionLength = NewImageViewer.TransitionLength;
            MyWaitLength = NewImageViewer.WaitLength;
            MyAutoPlay = NewImageViewer.AutoPlay;
            MyLoop = NewImageViewer.Loop;
            MyAllowSwipe = NewImageViewer.AllowSwipe;
            MyOnClick = NewImageViewer.OnClick;
            MyOnChange = NewImageViewer.OnChange;
            MyPreload = NewImageViewer.Preload;
            MyImageList = NewImageViewer.ImageList.Duplicate();
            MyCSSClass = NewImageViewer.CSSClass;
        }

        /// <summary>
        /// Called for each sprite on each tick, and returns the sprite state's Speed times
        /// MovieSpeed. The clock advances only while the sprite is visible, and only when playing
        /// or in a transition, so a manual step made while paused still finishes its transition.
        /// </summary>
        public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
        {
            lock (this)
            {
                ImageViewerState CurrentDetails = GetIdDetails(NewSprite);
                int OldImage = CurrentDetails.CurrentImage;
                double TheseFramesPerSecond = CurrentDetails.Speed * MovieSpeed;
                if (CurrentDetails.CurrentPlaying || CurrentDetails.CurrentState == ImageViewState.Transition)
                {
                    if (NewSprite.IsCurrentVisible)
                    {
                        CurrentDetails.CurrentStateTime += TimeChange;
                        switch (CurrentDetails.CurrentState)
                        {
                            // MoveNext is set true on every Waiting tick, so a backward flag left
                            // by Previous lasts only until waiting starts again.
                            case ImageViewState.Waiting:
                                CurrentDetails.MoveNext = true;
                                // The advance wraps to 0 only when Loop is on; otherwise it holds
                                // at the last image.
                                if ((Loop || CurrentDetails.CurrentImage < CurrentDetails.List.Count - 1) && CurrentDetails.CurrentStateTime > WaitLength)
                                {
                                    CurrentDetails.CurrentStateTime = 0; CurrentDetails.LastImage = CurrentDetails.CurrentImage;
                                    CurrentDetails.CurrentImage += 1; if (CurrentDetails.CurrentImage >= CurrentDetails.List.Count) { CurrentDetails.CurrentImage = 0; }
                                    CurrentDetails.CurrentState = ImageViewState.Transition;
                                }
                                break;
                            case ImageViewState.Transition:
                                // When the transition time is over, the clock resets, so the next
                                // wait is measured from the end of the transition.
                                if (CurrentDetails.CurrentStateTime > TransitionLength)
                                {
                                    CurrentDetails.CurrentStateTime = 0;
                                    CurrentDetails.CurrentState = ImageViewState.Waiting;
                                    CurrentDetails.MoveNext = true;
                                }
                                break;
                        }
                    }
                }
                // Compares with the index held at entry, so only automatic advances raise the
                // event here; the navigation methods raise it themselves. The id passed is
                // ScriptId alone, not the combined key used by MyIdDetails.
                if (OldImage != CurrentDetails.CurrentImage) { if (OnIndexChanged != null) { OnIndexChanged(this, NewSprite.ScriptId); } }
                return TheseFramesPerSecond;
            }
        }

        /// <summary>
        /// Drops every sprite state and both lookups, so the next GetIdDetails builds fresh states
        /// from the cleared template list.
        /// </summary>
        public void Reset()
        {
            MyDetails.Clear();
            MyIdDetails.Clear();
            MyImageList.ClearUrls();
        }

        /// <summary>
        /// The item carries no single value; reads give null and writes are ignored.
        /// </summary>
        public object Value
        {
            get { return null; }
            set { }
        }

        public void Dispose()
        {

        }

        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.ImageViewer); 
        }

        public LangText GetEditorName()
        {
            return new LangText("~" + this.GetType().Name);
        }

        /// <summary>
        /// Writes only attributes that differ from the defaults, using the names the XML
        /// constructor reads. Lines are indented with two tabs and end in CRLF. The ImageList child
        /// is written only when the list has entries.
        /// </summary>
        public string ToXml(string Name)
        {
            HCStringBuilder Output = new HCStringBuilder(); 
            Output.Append("\t\t<ImageViewer name=\"" + Tools.AttEncode(Name) + "\"");
            if(!string.IsNullOrEmpty(MyFolder)) { Output.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\""); }
            if(!string.IsNullOrEmpty(this.CSSClass)) { Output.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\""); }
            if (MyColor != HCColors.LightGray) { Output.Append(" color=\"" + Tools.FromColor(MyColor) + "\""); }
            if (MyBorderColor != HCColors.DarkGray) { Output.Append(" bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\""); }
            if (MyFillType != BasicFillTypes.Solid) { Output.Append(" filltype=\"" + MyFillType.ToString() + "\""); }
            if (MyBorderType != BorderTypes.None) { Output.Append(" bordertype=\"" + MyBorderType.ToString() + "\""); }
            if (MyBorderWidth != 1) { Output.Append(" borderwidth=\"" + MyBorderWidth.ToString() + "\""); }
            if (MyPadding != 1) { Output.Append(" padding=\"" + MyPadding.ToString() + "\""); }
            if (MyImageScale != ImageViewScale.FitCenter) { Output.Append(" imagescale=\"" + MyImageScale.ToString() + "\""); }
            if (MyImageTransition != ImageViewTransition.Slide) { Output.Append(" imagetransition=\"" + MyImageTransition.ToString() + "\""); }
            if (MyTransitionDirection != ImageViewTransitionDirection.RightToLeft) { Output.Append(" transitiondirection=\"" + MyTransitionDirection.ToString() + "\""); }
            if (MyTransitionLength != 12) { Output.Append(" transitionlength=\"" + MyTransitionLength.ToString() + "\""); }
            if (MyWaitLength != 60) { Output.Append(" waitlength=\"" + MyWaitLength.ToString() + "\""); }
            if (MyAutoPlay != true) { Output.Append(" autoplay=\"" + MyAutoPlay.ToString() + "\""); }
            if (MyLoop != true) { Output.Append(" loop=\"" + MyLoop.ToString() + "\""); }
            if (MyAllowSwipe) { Output.Append(" allowswipe=\"" + MyAllowSwipe.ToString() + "\""); }
            // The easing values are compared and appended through their property getters and their
            // own conversions rather than through explicit ToString calls.
            if (EasingStrength != 100) { Output.Append(" easingstrength=\"" + EasingStrength + "\""); }
            if (EasingType != EasingTypes.EaseLinear) { Output.Append(" easingtype=\"" + EasingType + "\""); }
            if (!string.IsNullOrEmpty(MyOnClick)) { Output.Append(" onclick=\"" + Tools.AttEncode(MyOnClick) + "\""); }
            if (!string.IsNullOrEmpty(MyOnChange)) { Output.Append(" onchange=\"" + Tools.AttEncode(MyOnChange) + "\""); }
            if (MyPreload) { Output.Append(" preload=\"" + MyPreload.ToString() + "\""); }
            Output.Append(" >\r\n");
            if (MyImageList.Count > 0)
            {
                Output.Append(MyImageList.ToXml());
            }
            Output.Append("\t\t</ImageViewer>\r\n"); 
            return Output.ToString(); 
        }

        /// <summary>
        /// Compares only swipe, whether OnClick is set (not its text), border color, border type,
        /// border width, fill color and fill type. Timing, transition and image settings are not
        /// part of the match.
        /// </summary>
        public bool MatchesStyle(ImageViewer NewImageViewer)
        {
            if (NewImageViewer.AllowSwipe != this.AllowSwipe) { return false; }
            if (string.IsNullOrEmpty(NewImageViewer.OnClick) != string.IsNullOrEmpty(this.OnClick)) { return false; }
            if (NewImageViewer.BorderColor != this.BorderColor) { return false; }
            if (NewImageViewer.BorderType != this.BorderType) { return false; }
            if (NewImageViewer.BorderWidth != this.BorderWidth) { return false; }
            if (NewImageViewer.Color != this.Color) { return false; }
            if (NewImageViewer.FillType != this.FillType) { return false; }
            return true;
        }

        public string SortName { get { return null; } }

        /// <summary>
        /// Draws a square icon as tall as the row, minus a pixel, at the left edge. The text goes
        /// in the rest of the row, 4 pixels to its right. The first image is looked up by name only
        /// when State is a Library and the entry found is an image.
        /// </summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            HCRectangle IconBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);
            if (this.FillType != BasicFillTypes.None)
            {
                HCBrush ThisBrush = null;
                if (this.FillType == BasicFillTypes.Solid) { ThisBrush = new HCBrush(this.Color); }
                Canvas.FillRectangle(ThisBrush, IconBox); ThisBrush.Dispose();
            }
            if (this.ImageList.Count > 0 && State is Library)
            {
                ILibraryItem Temp = ((Library)State)[this.ImageList[0].Name];
                if (Temp != null && Temp.Type == LibraryItemTypes.Image)
                {
                    HCImage ThisImage = (HCImage)Temp.Value;
                    if (ThisImage != null)
                    {
                        // Drawn 2 pixels inside the icon on each side, so the fill colour and the
                        // border stay visible around the picture.
                        ArtTools.DrawImageInCentre(Canvas, ThisImage, new HCRectangle(IconBox.Left + 2, IconBox.Top + 2, IconBox.Width - 4, IconBox.Height - 4));
                    }
                }
            }
            if (this.BorderType != BorderTypes.None)
            {
                int ThisWidth = 0;
                // Scales the border to the small icon: widths 1 to 3 draw as 1, widths 4 to 7 draw
                // as 2, and any other width, 0 included, draws as 3.
                if (BorderWidth > 0 && BorderWidth < 4) { ThisWidth = 1; }
                else if (BorderWidth >= 4 && BorderWidth < 8) { ThisWidth = 2; }
                else { ThisWidth = 3; }
                HCPen ThisPen = new HCPen(BorderColor, ThisWidth); ThisPen.DashStyle = BorderType;
                Canvas.DrawRectangle(ThisPen, IconBox); ThisPen.Dispose();
            }
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
        }

        /// <summary>
        /// Draws the full-size viewer: fill and border follow a path around Box, and then the first
        /// image is drawn when the list is not empty. State is cast to Library for that drawing
        /// call.
        /// </summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            HCPath ThisPath = new HCPath();
            // The top edge runs left to right and the bottom edge right to left; CloseAllFigures
            // joins them into one rectangle outline.
            ThisPath.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
            ThisPath.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
            ThisPath.CloseAllFigures();
            if (this.FillType != BasicFillTypes.None)
            {
                HCBrush ThisBrush = null;
                if (this.FillType == BasicFillTypes.Solid) { ThisBrush = new HCBrush(this.Color); }
                Canvas.FillPath(ThisBrush, ThisPath); ThisBrush.Dispose();
            }
            if (this.BorderType != BorderTypes.None)
            {
                // Unlike the preview, this uses the real border width without scaling.
                HCPen ThisPen = new HCPen(BorderColor, MyBorderWidth); ThisPen.DashStyle = BorderType;
                Canvas.DrawPath(ThisPen, ThisPath); ThisPen.Dispose();
            }
            if (ImageList.Count > 0)
            {
                Sprite.DrawViewerImage(Canvas, null, this, (Library)State, Box, 100, true);
            }
        }
    }
}
