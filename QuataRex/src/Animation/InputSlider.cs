/*
 * Holds the look of a slider (track, filled part and draggable button), loading it from an XML
 * node's attributes and writing the non-default values back in ToXml. Values live per placed copy,
 * not on the item. GetIdDetails(Sprite) creates an InputSliderState on first use and files the
 * same object under the sprite and under its joined ParentScriptId + ScriptId, so pointer drags in
 * FindNewValue and script calls to SetValue and GetValue share one value. A copy must be
 * registered by sprite, through AddState or a drag, before lookups by id can find it, and Reset
 * drops all states. Most setters report edits to GlobalChange, and Render and RenderPreview draw
 * the slider at InitialValue.
 */
using QuataRex.Controls;
using QuataRex.CustomValues;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
    /// <summary>
    /// The class-level Editable attribute sets ReadOnly = true. The property-level Editable
    /// attributes below name their conditions as strings, so Requires entries such as HasBevel,
    /// IsGradient and IsPro must keep matching the names of the boolean properties declared in this
    /// class.
    /// </summary>
    [Editable(ReadOnly = true)]
    public class InputSlider : ILibraryItem, IEditableObject, IAnimatedObject, IPropertyPreview, ICursorItem, IButtonRender
    {

        #region Constructors

        /// <summary>
        /// Leaves every field at its declared initialiser. A new slider therefore runs left to
        /// right over 0..100, starts at 0 and has a solid circular button, and for those settings
        /// ToXml writes no attribute at all.
        /// </summary>
        public InputSlider()
        {

        }

        /// <summary>
        /// Reads settings from XML attributes; any attribute that is absent keeps the field
        /// default. Enum attributes that fail to parse are ignored, but number, boolean and colour
        /// attributes are converted directly. Min, max and initial values are assigned to the
        /// fields straight, without the ordering that the setters apply.
        /// </summary>
        public InputSlider(XmlNode N)
        {
            // Every block below has the same shape. The indexer result is tested for null first,
            // so only attributes that are present overwrite a field. No block reads another field,
            // so the order of the blocks does not change the result.
            if (N["folder"] != null)
            {
                MyFolder = N["folder"].Value;
            }

            if (N["color"] != null)
            {
                // The fallback colour passed to ToColor differs from the field default in several
                // places, so a present but unreadable colour does not always match an absent one.
                MyColor = N["color"].Value.ToColor(HCColors.LightGray);
            }

            if (N["bordercolor"] != null)
            {
                MyBorderColor = N["bordercolor"].Value.ToColor(HCColors.DarkGray);
            }

            if (N["gradientcolor"] != null)
            {
                MyGradientColor = N["gradientcolor"].Value.ToColor(IconColors.DarkRed);
            }

            if (N["overcolor"] != null)
            {
                MyOverColor = N["overcolor"].Value.ToColor(IconColors.Red);
            }

            if (N["overgradientcolor"] != null)
            {
                MyOverGradientColor = N["overgradientcolor"].Value.ToColor(IconColors.DarkRed);
            }

            if (N["borderovercolor"] != null)
            {
                MyBorderOverColor = N["borderovercolor"].Value.ToColor(IconColors.DarkRed);
            }

            if (N["presscolor"] != null)
            {
                MyPressColor = N["presscolor"].Value.ToColor(IconColors.Green);
            }

            if (N["pressgradientcolor"] != null)
            {
                MyPressGradientColor = N["pressgradientcolor"].Value.ToColor(IconColors.DarkGreen);
            }

            if (N["borderpresscolor"] != null)
            {
                MyBorderPressColor = N["borderpresscolor"].Value.ToColor(IconColors.DarkGreen);
            }

            if (N["backcolor"] != null)
            {
                MyBackColor = N["backcolor"].Value.ToColor(HCColors.DarkGray);
            }

            if (N["valuecolor"] != null)
            {
                MyValueColor = N["valuecolor"].Value.ToColor(IconColors.Green);
            }

            if (N["borderwidth"] != null)
            {
                // Numeric attributes go through ToInt with no range check here, so values outside
                // the editor's Min and Max limits, such as a borderwidth above 100, are stored as
                // read.
                MyBorderWidth = N["borderwidth"].Value.ToInt();
            }

            if (N["barsize"] != null)
            {
                // Bar and button sizes are whole percentages of the bar thickness. The editor
                // limits them to 1..100, but a file value of 0 is taken as it is; Render and
                // RenderPreview then compute a zero-sized piece, and their size checks skip
                // drawing it.
                MyBarSize = new Percent(N["barsize"].Value.ToInt());
            }

            if (N["buttonsize"] != null)
            {
                MyButtonSize = new Percent(N["buttonsize"].Value.ToInt());
            }

            // Example: initialvalue 150 with maxvalue 100 loads exactly as written. Render then
            // computes a starting fraction of 1.5 from these fields and lays the button out beyond
            // the end of the track.
            if (N["initialvalue"] != null)
            {
                MyInitialValue = N["initialvalue"].Value.ToInt();
            }

            if (N["minvalue"] != null)
            {
                MyMinValue = N["minvalue"].Value.ToInt();
            }

            if (N["maxvalue"] != null)
            {
                MyMaxValue = N["maxvalue"].Value.ToInt();
            }

            if (N["cssclass"] != null)
            {
                // Passes through CSS before storing; the result is the string form of that object.
                MyCSSClass = (string)new CSS(N["cssclass"].Value);
            }

            if (N["readonly"] != null)
            {
                // Convert.ToBoolean accepts true or false in any letter case, which matches the
                // True and False that ToXml writes. Any other text throws. Unlike the enum reads
                // below, this call is not inside a try block, so the exception leaves the
                // constructor.
                MyReadOnly = System.Convert.ToBoolean(N["readonly"].Value);
            }

            if (N["filltype"] != null)
            {
                try
                {
                    // Enum.Parse is case-sensitive here, and a name it cannot match is swallowed
                    // by the empty catch, which leaves the Solid default. Enum.Parse also accepts
                    // a plain number, so a filltype of 3 loads as that underlying value even when
                    // no member is defined for it.
                    MyFillType = (ButtonFillTypes)System.Enum.Parse(typeof(ButtonFillTypes), N["filltype"].Value);
                }
                catch
                {
                }
            }

            if (N["bordertype"] != null)
            {
                try
                {
                    // BorderType, cursor and shape are read the same way: a case-sensitive parse
                    // that silently falls back to the field default.
                    MyBorderType = (BorderTypes)System.Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
                }
                catch
                {
                }
            }

            if (N["direction"] != null)
            {
                try
                {
                    // Direction is the only enum here parsed without regard to case.
                    MyDirection = (ImageViewTransitionDirection)System.Enum.Parse(typeof(ImageViewTransitionDirection), N["direction"].Value, true);
                }
                catch
                {
                }
            }

            if (N["onchange"] != null)
            {
                // The onchange text is wrapped in a Script object. ToXml turns it back into a
                // string with an explicit cast and attribute-encodes it before writing it out.
                MyOnChange = new Script(N["onchange"].Value);
            }

            if (N["cursor"] != null)
            {
                try
                {
                    MyCursor = (MovieCursors)System.Enum.Parse(typeof(MovieCursors), N["cursor"].Value);
                }
                catch
                {
                }
            }

            if (N["customcursor"] != null)
            {
                // The custom cursor and the three image attributes hold library item names. Rename
                // rewrites any of them that point at an item whose name changes.
                MyCustomCursor = N["customcursor"].Value;
            }

            if (N["gradientangle"] != null)
            {
                // Gradient angle is read as a whole number into a Percent. Its editor range is
                // 0..360 with IsPercent off, so this Percent carries a value in that range rather
                // than a share of 100.
                MyGradientAngle = new Percent(N["gradientangle"].Value.ToInt());
            }

            if (N["gradientcenterx"] != null)
            {
                MyGradientCenterX = new Easing(N["gradientcenterx"].Value.ToDouble());
            }

            if (N["gradientcentery"] != null)
            {
                MyGradientCenterY = new Easing(N["gradientcentery"].Value.ToDouble());
            }

            if (N["bevelwidth"] != null)
            {
                MyBevelWidth = new Percent(N["bevelwidth"].Value.ToInt());
            }

            if (N["shape"] != null)
            {
                try
                {
                    MyShape = (ButtonShapes)System.Enum.Parse(typeof(ButtonShapes), N["shape"].Value);
                }
                catch
                {
                }
            }

            if (N["shadows"] != null)
            {
                MyShadows = System.Convert.ToBoolean(N["shadows"].Value);
            }

            if (N["indentonpress"] != null)
            {
                MyIndentOnPress = System.Convert.ToBoolean(N["indentonpress"].Value);
            }

            if (N["usemouseover"] != null)
            {
                MyUseMouseOver = System.Convert.ToBoolean(N["usemouseover"].Value);
            }

            if (N["image"] != null)
            {
                MyImage = N["image"].Value;
            }

            if (N["pressimage"] != null)
            {
                MyPressImage = N["pressimage"].Value;
            }

            if (N["overimage"] != null)
            {
                MyOverImage = N["overimage"].Value;
            }

            if (N["topleftcorner"] != null)
            {
                MyTopLeftCorner = new Percent(N["topleftcorner"].Value.ToInt());
            }

            if (N["toprightcorner"] != null)
            {
                MyTopRightCorner = new Percent(N["toprightcorner"].Value.ToInt());
            }

            if (N["bottomleftcorner"] != null)
            {
                MyBottomLeftCorner = new Percent(N["bottomleftcorner"].Value.ToInt());
            }

            if (N["bottomrightcorner"] != null)
            {
                MyBottomRightCorner = new Percent(N["bottomrightcorner"].Value.ToInt());
            }

            if (N["points"] != null)
            {
                MyPoints = N["points"].Value.ToInt();
            }

            if (N["smallradius"] != null)
            {
                MySmallRadius = new Percent(N["smallradius"].Value.ToInt());
            }

            if (N["largeradius"] != null)
            {
                MyLargeRadius = new Percent(N["largeradius"].Value.ToInt());
            }

            if (N["size"] != null)
            {
                MySize = new Easing(N["size"].Value.ToInt());
            }

            if (N["shadowwidth"] != null)
            {
                // Shadow offsets are plain integers. The editor allows -25..25, and ToXml leaves
                // them out while they hold the default of 1.
                MyShadowWidth = N["shadowwidth"].Value.ToInt();
            }

            if (N["shadowheight"] != null)
            {
                MyShadowHeight = N["shadowheight"].Value.ToInt();
            }

            if (N["embed"] != null)
            {
                MyEmbed = System.Convert.ToBoolean(N["embed"].Value);
            }

            if (N["tooltip"] != null)
            {
                // The tooltip is stored raw, and ToXml attribute-encodes it when writing.
                MyTooltip = N["tooltip"].Value;
            }
        }

        /// <summary>
        /// Copies every setting from another slider. Per-copy states and OnValueChanged subscribers
        /// are not copied, so the duplicate starts with no tracked values.
        /// </summary>
        public InputSlider(InputSlider NewInputSlider)
        {
            // Most settings are copied through the public getters. The strings copied here are
            // immutable, so sharing the same text between source and copy cannot link later edits.
            MyCSSClass = NewInputSlider.CSSClass;
            MyTopLeftCorner = NewInputSlider.TopLeftCorner;
            MyTopRightCorner = NewInputSlider.TopRightCorner;
            MyBottomLeftCorner = NewInputSlider.BottomLeftCorner;
            MyBottomRightCorner = NewInputSlider.BottomRightCorner;
            MyPoints = NewInputSlider.Points;
            MyLargeRadius = NewInputSlider.LargeRadius;
            MySmallRadius = NewInputSlider.SmallRadius;
            MySize = NewInputSlider.Size;
            MyShadowWidth = NewInputSlider.ShadowWidth;
            MyShadowHeight = NewInputSlider.ShadowHeight;
            MyImage = NewInputSlider.Image;
            MyPressImage = NewInputSlider.PressImage;
            MyOverImage = NewInputSlider.OverImage;
            MyShadows = NewInputSlider.Shadows;
            MyIndentOnPress = NewInputSlider.IndentOnPress;
            MyUseMouseOver = NewInputSlider.UseMouseOver;
            // Shape is read through its getter, which reports Box for Image and HTML fills. For
            // those fills the copy therefore stores Box rather than the source's stored shape, and
            // Box remains if the copy's fill is later switched back.
            MyShape = NewInputSlider.Shape;
            MyGradientAngle = NewInputSlider.GradientAngle;
            MyGradientCenterX = NewInputSlider.GradientCenterX;
            MyGradientCenterY = NewInputSlider.GradientCenterY;
            MyBevelWidth = NewInputSlider.BevelWidth;
            MyEmbed = NewInputSlider.Embed;
            MyColor = NewInputSlider.Color;
            MyBackColor = NewInputSlider.BackColor;
            MyValueColor = NewInputSlider.ValueColor;
            MyBorderColor = NewInputSlider.BorderColor;
            MyBorderWidth = NewInputSlider.BorderWidth;
            // Reads the other slider's private fields directly, which C# allows inside the same
            // class.
            MyBarSize = NewInputSlider.MyBarSize;
            MyButtonSize = NewInputSlider.MyButtonSize;
            // Range values go straight into the fields, so the copy keeps the source's min,
            // initial and max exactly, in whatever order they stand, and no change notices are
            // raised.
            MyInitialValue = NewInputSlider.InitialValue;
            MyMinValue = NewInputSlider.MinValue;
            MyMaxValue = NewInputSlider.MaxValue;
            MyFillType = NewInputSlider.FillType;
            MyBorderType = NewInputSlider.BorderType;
            MyFolder = NewInputSlider.Folder;
            MyDirection = NewInputSlider.Direction;
            MyReadOnly = NewInputSlider.ReadOnly;
            MyOnChange = NewInputSlider.OnChange;
            MyCursor = NewInputSlider.Cursor;
            MyCustomCursor = NewInputSlider.CustomCursor;
            MyGradientColor = NewInputSlider.GradientColor;
            MyOverColor = NewInputSlider.OverColor;
            MyOverGradientColor = NewInputSlider.OverGradientColor;
            MyBorderOverColor = NewInputSlider.BorderOverColor;
            MyPressColor = NewInputSlider.PressColor;
            MyPressGradientColor = NewInputSlider.PressGradientColor;
            MyBorderPressColor = NewInputSlider.BorderPressColor;
            MyTooltip = NewInputSlider.Tooltip;
        }

        #endregion

        #region Rename
        /// <summary>
        /// Updates every image and cursor reference that points at a renamed library item; the
        /// other string settings are left as they are.
        /// </summary>
        public void Rename(string OldName, string NewName)
        {
            // Each reference uses ordinal string equality and is changed on its own test. One
            // rename can update several of them at once, for example when Image and OverImage name
            // the same item.
            if (MyImage == OldName)
            {
                MyImage = NewName;
            }

            if (MyOverImage == OldName)
            {
                MyOverImage = NewName;
            }

            if (MyPressImage == OldName)
            {
                MyPressImage = NewName;
            }

            if (MyCustomCursor == OldName)
            {
                MyCustomCursor = NewName;
            }
        }
        #endregion

        #region Estimated Movie Speed

        /// <summary>
        /// The slider does not change playback speed, so the incoming speed is returned unchanged.
        /// </summary>
        public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
        {
            return MovieSpeed;
        }
        #endregion

        #region Reset

        /// <summary>
        /// Drops every per-copy state, so each sprite starts again from InitialValue the next time
        /// it is looked up.
        /// </summary>
        public void Reset()
        {
            // Clearing raises no OnValueChanged, so listeners are not told when values fall back
            // to InitialValue. Both dictionaries are cleared together because they hold the same
            // state objects.
            MyDetails.Clear();
            MyIdDetails.Clear();
        }
        #endregion

        /// <summary>
        /// Raised by FindNewValue and SetValue, and only when the stored value really changes. The
        /// string is the id each caller has at hand: the sprite's bare ScriptId for a drag, and the
        /// id that was looked up for a script call to SetValue.
        /// </summary>
        public event VObjectString OnValueChanged;

        public string BodyId;

        #region public bool CurrrentState

        /// <summary>
        /// Creating the state early registers the sprite's joined id, so script calls to SetValue
        /// and GetValue can find it before any drag.
        /// </summary>
        public void AddState(Sprite NewSprite)
        {
            // The returned state is dropped. Only the side effect of filing it under the sprite
            // and its joined id matters here.
            GetIdDetails(NewSprite);
        }

        /// <summary>
        /// Returns the state for one placed copy, creating it on first use with CurrentValue set to
        /// InitialValue. A null sprite gets a fresh state that is never stored, so changes made to
        /// it are lost.
        /// </summary>
        public InputSliderState GetIdDetails(Sprite NewSprite)
        {
            // Locking this object keeps two threads from both adding the same sprite, because
            // Dictionary.Add throws on a duplicate key.
            lock (this)
            {
                // A null sprite is handled before the dictionary calls, because Dictionary keys
                // cannot be null and ContainsKey(null) throws ArgumentNullException.
                if (NewSprite == null)
                {
                    return new InputSliderState();
                }

                //Add a state for this instance of the slider if it doesn't already exist.
                if (!MyDetails.ContainsKey(NewSprite))
                {
                    InputSliderState NewState = new InputSliderState();
                    // A new state copies InitialValue as it stands at this moment. Later edits to
                    // InitialValue do not reach states that already exist until Reset clears them.
                    NewState.CurrentValue = MyInitialValue;
                    MyDetails.Add(NewSprite, NewState);

                    // The same state object is also stored under ParentScriptId + ScriptId, so
                    // lookups by id and by sprite share one value. Example: parent "P1" and id
                    // "S2" give the key "P1S2".
                    if (!string.IsNullOrEmpty(NewSprite.ParentScriptId + NewSprite.ScriptId))
                    {
                        // When two sprites share a joined id, the first sprite keeps the id entry
                        // and the later one can be reached only by sprite.
                        if (!MyIdDetails.ContainsKey(NewSprite.ParentScriptId + NewSprite.ScriptId))
                        {
                            MyIdDetails.Add(NewSprite.ParentScriptId + NewSprite.ScriptId, NewState);
                        }
                    }
                    else if (!MyIdDetails.ContainsKey(""))
                    {
                        // Sprites with neither id share the empty-string key, and the first such
                        // sprite claims it. GetIdDetails(string) maps a null id to the same key,
                        // so a script call with no id reaches that first sprite.
                        MyIdDetails.Add("", NewState);
                    }
                }
            }

            // This read is outside the lock; it relies on the entry having been added above.
            return MyDetails[NewSprite];
        }

		/// <summary>
		/// Reports a fixed ratio of 1, whatever Direction or DefaultSize are.
		/// </summary>
		public double GetEditorImageRatio()
		{
            return 1;
		}

        /// <summary>
        /// Looks up a state by joined script id, with null treated as the empty id. Returns null
        /// when there is no entry, after writing the requested id and the first stored key to the
        /// console.
        /// </summary>
        public InputSliderState GetIdDetails(string NewId)
        {
            // Null becomes the empty string because Dictionary keys cannot be null, and because
            // sprites without ids are filed under that empty key.
            if (NewId == null)
            {
                NewId = "";
            }

            if (MyIdDetails.ContainsKey(NewId))
            {
                return MyIdDetails[NewId];
            }
            else
            {
                // When the dictionary is empty, MoveNext returns false and Current holds a default
                // pair whose Key is null; it prints as blank.
                System.Collections.Generic.Dictionary<string, InputSliderState>.Enumerator Keys = MyIdDetails.GetEnumerator();
                Keys.MoveNext();
                System.Console.WriteLine("Error!!! " + MyIdDetails.Count + " " + NewId + " " + Keys.Current.Key);
                return null;
            }
        }

        /// <summary>
        /// Maps a pointer position inside the sprite to a slider value for that sprite. The button
        /// is centred on the pointer, so half a button is taken off each end of the track. Example:
        /// Left 0, Width 200, Height 30, ButtonSize 100 gives Barsize 30; X 115 gives (115 - 15 -
        /// 0) / (200 - 30) = 0.5, which is 50 on a 0 to 100 range.
        /// </summary>
        public void FindNewValue(Sprite S, int X, int Y)
        {
            // X and Y are measured against SpriteBounds.Left and Top. The caller must therefore
            // pass the pointer in the same coordinate space that GetBounds returns.
            HCRectangle SpriteBounds = S.GetBounds();

            int Barsize = 0;

            double TempPercent = ((float)(MyInitialValue - MyMinValue) / (float)(MyMaxValue - MyMinValue));

            if (MyDirection == ImageViewTransitionDirection.RightToLeft || MyDirection == ImageViewTransitionDirection.BottomToTop)
            {
                TempPercent = 1 - TempPercent;
            }

            double NewPercent = 0;
            int NewValue = 0;

            // A Direction that matches none of the four cases falls through the switch and leaves
            // the stored value untouched.
            switch (MyDirection)
            {
                case ImageViewTransitionDirection.LeftToRight:
                case ImageViewTransitionDirection.RightToLeft:

                    // The button is square and sized from the bar's thickness (height when
                    // horizontal), so the same Barsize is both the button width and the track
                    // inset.
                    Barsize = (int)System.Math.Round(SpriteBounds.Height * (MyButtonSize.Value / 100.0));

                    // Barsize / 2 is integer division, so an odd button size insets by the lower
                    // half: Barsize 31 subtracts 15 from X before the division.
                    NewPercent = ((float)(X - Barsize / 2 - SpriteBounds.Left) / (float)(SpriteBounds.Width - Barsize));

                    // The pointer can be dragged past either end of the track, so the fraction is
                    // clamped to 0..1 before it becomes a value, keeping NewValue within
                    // MinValue..MaxValue.
                    if (NewPercent < 0) { NewPercent = 0; }

                    if (NewPercent > 1) { NewPercent = 1; }

                    // Flipping after the clamp keeps the clamped range, so RightToLeft maps the
                    // left edge to MaxValue.
                    if (MyDirection == ImageViewTransitionDirection.RightToLeft)
                    {
                        NewPercent = 1 - NewPercent;
                    }

                    // Rounds to the nearest whole value. Example: min 0, max 10, fraction 0.46
                    // gives 4.6, stored as 5.
                    NewValue = (int)System.Math.Round(MyMinValue + NewPercent * (MyMaxValue - MyMinValue));

                    // The event fires only when the rounded value actually changes, so small
                    // pointer moves within one step raise nothing.
                    if (GetIdDetails(S).CurrentValue != NewValue)
                    {
                        GetIdDetails(S).CurrentValue = NewValue;

                        if (OnValueChanged != null)
                        {
                            // Listeners get the sprite's own ScriptId, without ParentScriptId,
                            // even though MyIdDetails is keyed on the two joined together.
                            OnValueChanged(this, S.ScriptId);
                        }
                    }

                    break;
                case ImageViewTransitionDirection.TopToBottom:
                case ImageViewTransitionDirection.BottomToTop:

                    // Vertical sliders size the button from the sprite width, mirroring the
                    // horizontal case.
                    Barsize = (int)System.Math.Round(SpriteBounds.Width * (MyButtonSize.Value / 100.0));

                    // Example: Top 0, Height 200, Width 30 and ButtonSize 100 give Barsize 30. Y
                    // 185 then gives (185 - 15 - 0) / (200 - 30) = 1, which is MaxValue for
                    // TopToBottom and MinValue once BottomToTop flips it.
                    NewPercent = ((float)(Y - Barsize / 2 - SpriteBounds.Top) / (float)(SpriteBounds.Height - Barsize));

                    if (NewPercent < 0) { NewPercent = 0; }

                    if (NewPercent > 1) { NewPercent = 1; }

                    if (MyDirection == ImageViewTransitionDirection.BottomToTop)
                    {
                        // BottomToTop puts MinValue at the bottom edge.
                        NewPercent = 1 - NewPercent;
                    }

                    // Math.Round uses round-half-to-even by default, so an exact midpoint lands on
                    // the even value. Min 0, max 5 and fraction 0.5 give 2.5, which is stored as
                    // 2, while 3.5 would become 4.
                    NewValue = (int)System.Math.Round(MyMinValue + NewPercent * (MyMaxValue - MyMinValue));

                    if (GetIdDetails(S).CurrentValue != NewValue)
                    {
                        GetIdDetails(S).CurrentValue = NewValue;

                        if (OnValueChanged != null)
                        {
                            OnValueChanged(this, S.ScriptId);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clamps a value set from script into MinValue..MaxValue, then stores it for that id and
        /// raises OnValueChanged only if it changed.
        /// </summary>
        public void SetValue(string ScriptId, int NewValue)
        {
            // Example: with min 0 and max 100, a request of 150 stores 100 and a request of -20
            // stores 0, before the value is compared with the current one.
            if (NewValue > MaxValue)
            {
                NewValue = MaxValue;
            }

            if (NewValue < MinValue)
            {
                NewValue = MinValue;
            }

            // SetValue and GetValue both rely on a state already having been created for this id
            // by a sprite, since GetIdDetails(string) never adds one.
            InputSliderState State = GetIdDetails(ScriptId);

            if (State == null)
            {
                // An unknown id is dropped once GetIdDetails has printed its error line, and no
                // event is raised.
                return;
            }

            if (State.CurrentValue != NewValue)
            {
                State.CurrentValue = NewValue;

                if (OnValueChanged != null)
                {
                    OnValueChanged(this, ScriptId);
                }
            }
        }

        public int GetValue(string ScriptId)
        {
            InputSliderState State = GetIdDetails(ScriptId);
            if (State == null)
            {
                // With no state for the id, the design value InitialValue is returned. A script
                // reading a copy that was never registered gets the starting value rather than an
                // error, although the lookup still prints its error line.
                return MyInitialValue;
            }
            return State.CurrentValue;
        }

        #endregion

        #region Variables

        private HCColor MyColor = HCColors.LightGray;
        /// <summary>
        /// Border and back colours are built from RGB triples rather than named colours. ToXml
        /// builds the same triples again to compare against, so a change to one triple has to be
        /// mirrored there.
        /// </summary>
        private HCColor MyBorderColor = new HCColor(150, 150, 150);
        private HCColor MyBackColor = new HCColor(100, 100, 100);
        private HCColor MyValueColor = IconColors.Green;
        private HCColor MyOverColor = IconColors.Red;
        private HCColor MyBorderOverColor = IconColors.DarkRed;
        private HCColor MyPressColor = IconColors.Green;
        private HCColor MyBorderPressColor = IconColors.DarkGreen;
        private HCColor MyGradientColor = HCColors.White;
        private HCColor MyOverGradientColor = IconColors.DarkRed;
        private HCColor MyPressGradientColor = IconColors.DarkGreen;

        /// <summary>
        /// The pointer cursor is the default and is not written by ToXml. Any other cursor is saved
        /// by its enum name.
        /// </summary>
        private MovieCursors MyCursor = MovieCursors.CursorPointer;

        private ButtonFillTypes MyFillType = ButtonFillTypes.Solid;
        private BorderTypes MyBorderType = BorderTypes.None;
        private ButtonShapes MyShape = ButtonShapes.Circle;

        private int MyBorderWidth = 1;
        /// <summary>
        /// The default range is 0..100 starting at 0. That gives Render a starting fraction of 0,
        /// which puts the button at the start of the track.
        /// </summary>
        private int MyInitialValue = 0;
        private int MyMinValue = 0;
        private int MyMaxValue = 100;

        /// <summary>
        /// By default the bar is half the slider's cross size and the button fills it. In a 200x30
        /// horizontal Render box, that makes the bar 15 pixels thick and the button 30 pixels
        /// square.
        /// </summary>
        private Percent MyBarSize = new Percent(50);
        private Percent MyButtonSize = new Percent(100);

        private Percent MyGradientAngle = new Percent(0);
        private Percent MyBevelWidth = new Percent(20);
        private int MyPoints = 5;

        private string MyCSSClass;
        private string MyCustomCursor;
        private string MyFolder;
        private string MyImage;
        private string MyPressImage;
        private string MyOverImage;

        private Easing MySize = new Easing(0);

        private int MyShadowWidth = 1;
        private int MyShadowHeight = 1;

        /// <summary>
        /// Star radii default to 100 and 50. ToXml writes both whenever the shape is Star, even
        /// when they are at these values.
        /// </summary>
        private Percent MyLargeRadius = new Percent(100);
        private Percent MySmallRadius = new Percent(50);
        /// <summary>
        /// Corner percentages default to 10 each. ToXml compares them against 10 inside its
        /// RoundBox branch only.
        /// </summary>
        private Percent MyTopLeftCorner = new Percent(10);
        private Percent MyTopRightCorner = new Percent(10);
        private Percent MyBottomLeftCorner = new Percent(10);
        private Percent MyBottomRightCorner = new Percent(10);

        private Easing MyGradientCenterX = new Easing(0);
        private Easing MyGradientCenterY = new Easing(0);

        /// <summary>
        /// LeftToRight is the default direction, which also makes DefaultSize 200x30.
        /// </summary>
        private ImageViewTransitionDirection MyDirection = ImageViewTransitionDirection.LeftToRight;

        /// <summary>
        /// IndentOnPress starts on, so ToXml writes it only when it is off. The other flags here
        /// start off and are written only when on.
        /// </summary>
        private bool MyIndentOnPress = true;
        private bool MyReadOnly = false;
        private bool MyUseMouseOver = false;
        private bool MyShadows = false;
        private bool MyEmbed = false;

        private Script MyOnChange = null;

        private string MyTooltip;

        #endregion

        #region Details

        /// <summary>
        /// Per-copy states keyed by the sprite object itself. Entries stay until Reset, since
        /// nothing else in this class removes them.
        /// </summary>
        private System.Collections.Generic.Dictionary<Sprite, InputSliderState> MyDetails = new System.Collections.Generic.Dictionary<Sprite, InputSliderState>();
        /// <summary>
        /// The same state objects filed under the joined script id. Entries are added in the same
        /// block as their MyDetails entry and cleared with it, so each one points at an object that
        /// is also in MyDetails.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, InputSliderState> MyIdDetails = new System.Collections.Generic.Dictionary<string, InputSliderState>();

        #endregion

        #region Accessors

        #region General

        public string Folder
        {
            get
            {
                return MyFolder;
            }

            // This is the only property setter here that stores a value without calling
            // GlobalChange, and it has no equality check.
            set
            {
                MyFolder = value;
            }
        }

        /// <summary>
        /// Horizontal sliders default to 200x30 and vertical ones to 30x200, so the long side
        /// follows the direction.
        /// </summary>
        public HCSize DefaultSize
        {
            get
            {
                // Any direction that is not one of the two horizontal ones falls to the vertical
                // 30x200 size.
                if (MyDirection == ImageViewTransitionDirection.LeftToRight || MyDirection == ImageViewTransitionDirection.RightToLeft)
                {
                    return new HCSize(200, 30);
                }
                else
                {
                    return new HCSize(30, 200);
                }
            }
        }

        public LibraryItemTypes Type
        {
            get
            {
                return LibraryItemTypes.InputSlider;
            }
        }

        public ILibraryItem Duplicate()
        {
            return new InputSlider(this);
        }

        #endregion

        #region OnChange

        /// <summary>
        /// The Variables entry declares a Value variable of type Number for the OnChange script.
        /// </summary>
        [Editable(Help = "~OnChangeHelp", Variables = new string[] { "Value:Number" })]
        public Script OnChange
        {
            get
            {
                return MyOnChange;
            }

            // Like CSSClass, this setter has no equality check, so assigning the same script still
            // raises the change notice.
            set
            {
                MyOnChange = value;
                // Each setter passes its own property name to GlobalChange.ChangeValue as a string
                // literal. The compiler does not link the two, so renaming a property means
                // editing its literal as well.
                GlobalChange.ChangeValue(this, "OnChange");
            }
        }
        #endregion

        #region MinValue
        [Editable(Help = "~MinValueHelp")]
        public int MinValue
        {
            get
            {
                return MyMinValue;
            }

            // Changing MinValue keeps the order Min <= Initial <= Max. The new minimum is capped
            // at MaxValue and pulls InitialValue up with it. Example: max 100, initial 10, new min
            // 40 gives min 40 and initial 40.
            set
            {
                // The equality test runs before capping. With min and max both 100, setting 150
                // caps back to 100 and still raises the notice, and InitialValue and MaxValue test
                // the same way. When InitialValue is pulled along, only MinValue is named in the
                // notice.
                if (MyMinValue != value)
                {
                    if (value > MyMaxValue)
                    {
                        value = MyMaxValue;
                    }

                    if (value > MyInitialValue)
                    {
                        MyInitialValue = value;
                    }

                    MyMinValue = value;
                    GlobalChange.ChangeValue(this, "MinValue");
                }
            }
        }

        #endregion
        #region InitialValue
        [Editable(Help = "~InitialValueHelp")]
        public int InitialValue
        {
            get
            {
                return MyInitialValue;
            }

            // A new InitialValue is capped at MaxValue. A value below the minimum moves MinValue
            // down to it instead of being raised, so the range can widen. Example: min 0 and value
            // -5 gives min -5 and initial -5.
            set
            {
                // With max 100, a request of 130 stores 100. A request below MinValue lowers
                // MinValue without a separate notice for that change.
                if (MyInitialValue != value)
                {
                    if (value > MyMaxValue)
                    {
                        value = MyMaxValue;
                    }

                    if (value < MyMinValue)
                    {
                        MyMinValue = value;
                    }

                    MyInitialValue = value;
                    GlobalChange.ChangeValue(this, "InitialValue");
                }
            }
        }

        #endregion

        #region MaxValue
        [Editable(Help = "~MaxValueHelp")]
        public int MaxValue
        {
            get
            {
                return MyMaxValue;
            }

            // The new MaxValue is raised to at least MinValue, and InitialValue is pulled down to
            // it if it lies above. Example: min 0, initial 80, new max 50 gives initial 50.
            set
            {
                if (MyMaxValue != value)
                {
                    // A max below the minimum is raised to it. Example: min 20, initial 30 and a
                    // new max of 5 give max 20, and initial is pulled down to 20.
                    if (value < MyMinValue)
                    {
                        value = MyMinValue;
                    }

                    if (value < MyInitialValue)
                    {
                        MyInitialValue = value;
                    }

                    MyMaxValue = value;
                    GlobalChange.ChangeValue(this, "MaxValue");
                }
            }
        }

        #endregion



        #region BackColor
        [Editable(Help = "~BackColorHelp")]
        public HCColor BackColor
        {
            get
            {
                return MyBackColor;
            }

            set
            {
                // Like the setters that follow, this one compares first and calls GlobalChange
                // only when the value really differs, so reassigning the current colour is silent.
                if (MyBackColor != value)
                {
                    MyBackColor = value;
                    GlobalChange.ChangeValue(this, "BackColor");
                }
            }
        }
        #endregion

        #region ValueColor
        [Editable(Help = "~ValueColorHelp")]
        public HCColor ValueColor
        {
            get
            {
                return MyValueColor;
            }

            set
            {
                if (MyValueColor != value)
                {
                    MyValueColor = value;
                    GlobalChange.ChangeValue(this, "ValueColor");
                }
            }
        }
        #endregion



        #region FillType

        /// <summary>
        /// HideChoice removes HTML from the editor's list. Shape, CanEmbed and the style
        /// comparisons still handle an HTML fill, which can arrive through the filltype attribute.
        /// </summary>
        [Editable(Help = "~FillTypeHelp", HideChoice = new string[] { "HTML" })]
        public ButtonFillTypes FillType
        {
            get
            {
                return MyFillType;
            }

            set
            {
                if (MyFillType != value)
                {
                    MyFillType = value;
                    GlobalChange.ChangeValue(this, "FillType");
                }
            }
        }
        #endregion

        #region GradientAngle

        /// <summary>
        /// The 0..360 range with IsPercent off means this Percent holds a number in that range
        /// rather than a share of 100. It is offered only while HasGradientAngle is true.
        /// </summary>
        [Editable(Min = 0, Max = 360, IsPercent = false, Requires = new string[] { "HasGradientAngle" }, Help = "~GradientAngleHelp")]
        public Percent GradientAngle
        {
            get
            {
                return MyGradientAngle;
            }

            set
            {
                if (MyGradientAngle != value)
                {
                    MyGradientAngle = value;
                    GlobalChange.ChangeValue(this, "GradientAngle");
                }
            }
        }
        #endregion
        #region GradientCenterX

        /// <summary>
        /// Centre offsets are offered only when FillType is RadialGradient. The -50..50 value sits
        /// in an Easing and is saved only when it is not zero.
        /// </summary>
        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterXHelp")]
        public Easing GradientCenterX
        {
            get
            {
                return MyGradientCenterX;
            }

            set
            {
                if (MyGradientCenterX != value)
                {
                    MyGradientCenterX = value;
                    GlobalChange.ChangeValue(this, "GradientCenterX");
                }
            }
        }
        #endregion
        #region GradientCenterY

        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterYHelp")]
        public Easing GradientCenterY
        {
            get
            {
                return MyGradientCenterY;
            }

            set
            {
                if (MyGradientCenterY != value)
                {
                    MyGradientCenterY = value;
                    GlobalChange.ChangeValue(this, "GradientCenterY");
                }
            }
        }
        #endregion

        #region BevelWidth
        public bool HasBevel
        {
            get
            {
                // Covers the two bevel fills, plain and textured. BevelWidth is offered only while
                // this is true.
                return this.FillType == ButtonFillTypes.Bevel || this.FillType == ButtonFillTypes.TextureBevel;
            }
        }

        [Editable(Min = 0, Max = 50, Requires = new string[] { "HasBevel" }, Help = "~BevelWidthHelp")]
        public Percent BevelWidth
        {
            get
            {
                return MyBevelWidth;
            }

            set
            {
                if (MyBevelWidth != value)
                {
                    MyBevelWidth = value;
                    GlobalChange.ChangeValue(this, "BevelWidth");
                }
            }
        }
        #endregion


        #region Shape

        /// <summary>
        /// RequiresValue is read as pairs, here FillType twice with !Image and !HTML. These are the
        /// same two fills for which the getter below reports Box.
        /// </summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShapeHelp")]
        public ButtonShapes Shape
        {
            get
            {
                // Image and HTML fills are always treated as a box, whatever shape is stored.
                // ToXml writes the stored shape, so switching the fill back restores it.
                if (FillType == ButtonFillTypes.HTML || FillType == ButtonFillTypes.Image)
                {
                    return ButtonShapes.Box;
                }

                return MyShape;
            }

            set
            {
                if (MyShape != value)
                {
                    MyShape = value;
                    GlobalChange.ChangeValue(this, "Shape");
                }
            }
        }
        #endregion
        #region TopLeftCorner

        /// <summary>
        /// Corners are offered only for the RoundBox shape, at 0..50 each. Values set while another
        /// shape is chosen stay in memory.
        /// </summary>
        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~TopLeftCornerHelp")]
        public Percent TopLeftCorner
        {
            get
            {
                return MyTopLeftCorner;
            }

            set
            {
                if (MyTopLeftCorner != value)
                {
                    MyTopLeftCorner = value;
                    GlobalChange.ChangeValue(this, "TopLeftCorner");
                }
            }
        }
        #endregion
        #region TopRightCorner

        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~TopRightCornerHelp")]
        public Percent TopRightCorner
        {
            get
            {
                return MyTopRightCorner;
            }

            set
            {
                if (MyTopRightCorner != value)
                {
                    MyTopRightCorner = value;
                    GlobalChange.ChangeValue(this, "TopRightCorner");
                }
            }
        }
        #endregion
        #region BottomLeftCorner

        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~BottomLeftCornerHelp")]
        public Percent BottomLeftCorner
        {
            get
            {
                return MyBottomLeftCorner;
            }

            set
            {
                if (MyBottomLeftCorner != value)
                {
                    MyBottomLeftCorner = value;
                    GlobalChange.ChangeValue(this, "BottomLeftCorner");
                }
            }
        }
        #endregion
        #region BottomRightCorner
        [Editable(Min = 0, Max = 50, RequiresValue = new string[] { "Shape", "RoundBox" }, Help = "~BottomRightCornerHelp")]
        public Percent BottomRightCorner
        {
            get
            {
                return MyBottomRightCorner;
            }

            set
            {
                if (MyBottomRightCorner != value)
                {
                    MyBottomRightCorner = value;
                    GlobalChange.ChangeValue(this, "BottomRightCorner");
                }
            }
        }
        #endregion

        #region Points
        public bool HasPoints
        {
            get
            {
                // Reads the Shape getter rather than MyShape. An Image or HTML fill, reported as
                // Box, therefore never offers Points, even when Star is stored.
                return this.Shape == ButtonShapes.Star || this.Shape == ButtonShapes.RegularShape;
            }
        }

        [Editable(Min = 3, Max = 40, Requires = new string[] { "HasPoints" }, Help = "~PointsHelp")]
        public int Points
        {
            get
            {
                return MyPoints;
            }

            set
            {
                if (MyPoints != value)
                {
                    MyPoints = value;
                    GlobalChange.ChangeValue(this, "Points");
                }
            }
        }
        #endregion

        #region SmallRadius
        [Editable(Min = 10, Max = 100, RequiresValue = new string[] { "Shape", "Star" }, Help = "~SmallRadiusHelp")]
        public Percent SmallRadius
        {
            get
            {
                return MySmallRadius;
            }

            set
            {
                if (MySmallRadius != value)
                {
                    MySmallRadius = value;
                    GlobalChange.ChangeValue(this, "SmallRadius");
                }
            }
        }
        #endregion
        #region LargeRadius

        [Editable(Min = 10, Max = 100, RequiresValue = new string[] { "Shape", "Star" }, Help = "~LargeRadiusHelp")]
        public Percent LargeRadius
        {
            get
            {
                return MyLargeRadius;
            }

            set
            {
                if (MyLargeRadius != value)
                {
                    MyLargeRadius = value;
                    GlobalChange.ChangeValue(this, "LargeRadius");
                }
            }
        }
        #endregion
        #region Size

        /// <summary>
        /// Offered only for Diamond. The Easing holds -50..50 and is written as size whenever the
        /// shape is Diamond, whether or not it is at the default.
        /// </summary>
        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "Shape", "Diamond" }, Help = "~SizeHelp")]
        public Easing Size
        {
            get
            {
                return MySize;
            }

            set
            {
                if (MySize != value)
                {
                    MySize = value;
                    GlobalChange.ChangeValue(this, "Size");
                }
            }
        }
        #endregion

        #region UseMouseOver

        /// <summary>
        /// Turns on the over colours and over image in the editor, and lets Render use the over art
        /// when the pointer state is Over.
        /// </summary>
        [Editable(Help = "~UseMouseOverHelp")]
        public bool UseMouseOver
        {
            get
            {
                return MyUseMouseOver;
            }

            set
            {
                if (MyUseMouseOver != value)
                {
                    MyUseMouseOver = value;
                    GlobalChange.ChangeValue(this, "UseMouseOver");
                }
            }
        }
        #endregion

        #region Color

        /// <summary>
        /// Hidden only for an Image fill. With a None fill the colour is kept, but MatchesStyle
        /// ignores a difference in it.
        /// </summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Help = "~ColorHelp")]
        public HCColor Color
        {
            get
            {
                return MyColor;
            }

            set
            {
                if (MyColor != value)
                {
                    MyColor = value;
                    GlobalChange.ChangeValue(this, "Color");
                }
            }
        }
        #endregion
        #region GradientColor

        [Editable(Requires = new string[] { "IsGradient" }, Help = "~GradientColorHelp")]
        public HCColor GradientColor
        {
            get
            {
                return MyGradientColor;
            }

            set
            {
                if (MyGradientColor != value)
                {
                    MyGradientColor = value;
                    GlobalChange.ChangeValue(this, "GradientColor");
                }
            }
        }
        #endregion
        #region Image

        public bool HasImages
        {
            get
            {
                // The five fills that draw from library images. Image, PressImage and OverImage
                // are offered only while this is true.
                return MyFillType == ButtonFillTypes.Image || MyFillType == ButtonFillTypes.Texture || MyFillType == ButtonFillTypes.TextureGlass || MyFillType == ButtonFillTypes.TextureBevel || MyFillType == ButtonFillTypes.TextureSmooth;
            }
        }

        [Editable(Requires = new string[] { "HasImages" }, Choice = new string[] { "#LibraryImage" }, Help = "~ImageHelp")]
        public string Image
        {
            get
            {
                return MyImage;
            }

            set
            {
                if (MyImage != value)
                {
                    MyImage = value;
                    GlobalChange.ChangeValue(this, "Image");
                }
            }
        }
        #endregion
        #region PressColor

        /// <summary>
        /// Press colour is hidden for None, Image and the texture fills, through NotImageOrNone.
        /// </summary>
        [Editable(Requires = new string[] { "NotImageOrNone" }, Help = "~PressColorHelp")]
        public HCColor PressColor
        {
            get
            {
                return MyPressColor;
            }

            set
            {
                if (MyPressColor != value)
                {
                    MyPressColor = value;
                    GlobalChange.ChangeValue(this, "PressColor");
                }
            }
        }
        #endregion
        #region PressGradientColor

        public bool IsGradient
        {
            get
            {
                // IsGradient and HasGradientAngle differ. RadialGradient gets gradient colours but
                // no angle, while Smooth, TextureBevel and TextureSmooth get an angle but none of
                // the gradient colours gated on IsGradient.
                return FillType == ButtonFillTypes.RadialGradient || FillType == ButtonFillTypes.Gradient || FillType == ButtonFillTypes.Bevel;
            }
        }

        public bool HasGradientAngle
        {
            get
            {
                return this.FillType == ButtonFillTypes.Gradient || this.FillType == ButtonFillTypes.Bevel || this.FillType == ButtonFillTypes.TextureBevel || this.FillType == ButtonFillTypes.Smooth || this.FillType == ButtonFillTypes.TextureSmooth;
            }
        }

        [Editable(Requires = new string[] { "IsGradient" }, Help = "~PressGradientColorHelp")]
        public HCColor PressGradientColor
        {
            get
            {
                return MyPressGradientColor;
            }

            set
            {
                if (MyPressGradientColor != value)
                {
                    MyPressGradientColor = value;
                    GlobalChange.ChangeValue(this, "PressGradientColor");
                }
            }
        }
        #endregion
        #region PressImage

        [Editable(Requires = new string[] { "HasImages" }, Choice = new string[] { "#LibraryImage" }, Help = "~PressImageHelp")]
        public string PressImage
        {
            get
            {
                return MyPressImage;
            }

            set
            {
                if (MyPressImage != value)
                {
                    MyPressImage = value;
                    GlobalChange.ChangeValue(this, "PressImage");
                }
            }
        }
        #endregion
        #region OverColor

        public bool NotImageOrNone
        {
            get
            {
                // False for None, Image and the four texture fills. Press and over colours are
                // therefore offered only for drawn fills such as Solid or Gradient.
                return FillType != ButtonFillTypes.Image && FillType != ButtonFillTypes.None && FillType != ButtonFillTypes.Texture && FillType != ButtonFillTypes.TextureGlass && FillType != ButtonFillTypes.TextureBevel && FillType != ButtonFillTypes.TextureSmooth;
            }
        }

        /// <summary>
        /// OverColor needs both NotImageOrNone and UseMouseOver to be true before the editor offers
        /// it.
        /// </summary>
        [Editable(Requires = new string[] { "NotImageOrNone", "UseMouseOver" }, Help = "~OverColorHelp")]
        public HCColor OverColor
        {
            get
            {
                return MyOverColor;
            }

            set
            {
                if (MyOverColor != value)
                {
                    MyOverColor = value;
                    GlobalChange.ChangeValue(this, "OverColor");
                }
            }
        }
        #endregion
        #region OverGradientColor

        [Editable(Requires = new string[] { "UseMouseOver", "IsGradient" }, Help = "~OverGradientColorHelp")]
        public HCColor OverGradientColor
        {
            get
            {
                return MyOverGradientColor;
            }

            set
            {
                if (MyOverGradientColor != value)
                {
                    MyOverGradientColor = value;
                    GlobalChange.ChangeValue(this, "OverGradientColor");
                }
            }
        }
        #endregion
        #region OverImage

        [Editable(Requires = new string[] { "HasImages", "UseMouseOver" }, Choice = new string[] { "#LibraryImage" }, Help = "~OverImageHelp")]
        public string OverImage
        {
            get
            {
                return MyOverImage;
            }

            set
            {
                if (MyOverImage != value)
                {
                    MyOverImage = value;
                    GlobalChange.ChangeValue(this, "OverImage");
                }
            }
        }

        #endregion

        #region Borders


        #region BorderType
        /// <summary>
        /// Hidden for Image fills. A None border type hides the border colours and width through
        /// the !None pair that those properties carry.
        /// </summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image" }, Help = "~BorderTypeHelp")]
        public BorderTypes BorderType
        {
            get
            {
                return MyBorderType;
            }

            set
            {
                if (MyBorderType != value)
                {
                    MyBorderType = value;
                    GlobalChange.ChangeValue(this, "BorderType");
                }
            }
        }
        #endregion

        #region BorderColor

        [Editable(RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Help = "~BorderColorHelp")]
        public HCColor BorderColor
        {
            get
            {
                return MyBorderColor;
            }

            set
            {
                if (MyBorderColor != value)
                {
                    MyBorderColor = value;
                    GlobalChange.ChangeValue(this, "BorderColor");
                }
            }
        }
        #endregion
        #region BorderPressColor

        [Editable(RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Help = "~BorderPressColorHelp")]
        public HCColor BorderPressColor
        {
            get
            {
                return MyBorderPressColor;
            }

            set
            {
                if (MyBorderPressColor != value)
                {
                    MyBorderPressColor = value;
                    GlobalChange.ChangeValue(this, "BorderPressColor");
                }
            }
        }
        #endregion
        #region BorderOverColor

        /// <summary>
        /// Combines a list of RequiresValue pairs with a Requires flag. It appears only for a
        /// non-image, bordered slider with mouse-over turned on.
        /// </summary>
        [Editable(RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Requires = new string[] { "UseMouseOver" }, Help = "~BorderOverColorHelp")]
        public HCColor BorderOverColor
        {
            get
            {
                return MyBorderOverColor;
            }

            set
            {
                if (MyBorderOverColor != value)
                {
                    MyBorderOverColor = value;
                    GlobalChange.ChangeValue(this, "BorderOverColor");
                }
            }
        }
        #endregion

        #region BorderWidth

        /// <summary>
        /// Width is 0..100 in the editor. The idle, over and press matches compare it only when the
        /// border type is not None.
        /// </summary>
        [Editable(Min = 0, Max = 100, RequiresValue = new string[] { "FillType", "!Image", "BorderType", "!None" }, Help = "~BorderWidthHelp")]
        public int BorderWidth
        {
            get
            {
                return MyBorderWidth;
            }

            set
            {
                if (MyBorderWidth != value)
                {
                    MyBorderWidth = value;
                    GlobalChange.ChangeValue(this, "BorderWidth");
                }
            }
        }
        #endregion
        #endregion

        #region Shadows

        #region Shadows

        [Editable(RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShadowsHelp")]
        public bool Shadows
        {
            get
            {
                return MyShadows;
            }

            set
            {
                if (MyShadows != value)
                {
                    MyShadows = value;
                    GlobalChange.ChangeValue(this, "Shadows");
                }
            }
        }
        #endregion
        #region ShadowWidth

        public bool HasShadow
        {
            get
            {
                // Mirrors Shadows so the offsets' Requires list has a named flag. IndentOnPress
                // names Shadows directly, which gives the same result.
                return Shadows;
            }
        }

        /// <summary>
        /// Offsets range from -25 to 25, so negative values are allowed. They count in the style
        /// matches only while Shadows is on.
        /// </summary>
        [Editable(Min = -25, Max = 25, Requires = new string[] { "HasShadow" }, RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShadowWidthHelp")]
        public int ShadowWidth
        {
            get
            {
                return MyShadowWidth;
            }

            set
            {
                if (MyShadowWidth != value)
                {
                    MyShadowWidth = value;
                    GlobalChange.ChangeValue(this, "ShadowWidth");
                }
            }
        }
        #endregion
        #region ShadowHeight

        [Editable(Min = -25, Max = 25, Requires = new string[] { "HasShadow" }, RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~ShadowHeightHelp")]
        public int ShadowHeight
        {
            get
            {
                return MyShadowHeight;
            }

            set
            {
                if (MyShadowHeight != value)
                {
                    MyShadowHeight = value;
                    GlobalChange.ChangeValue(this, "ShadowHeight");
                }
            }
        }
        #endregion
        #region IndentOnPress

        [Editable(Requires = new string[] { "Shadows" }, RequiresValue = new string[] { "FillType", "!Image", "FillType", "!HTML" }, Help = "~IndentOnPressHelp")]
        public bool IndentOnPress
        {
            get
            {
                return MyIndentOnPress;
            }

            set
            {
                if (MyIndentOnPress != value)
                {
                    MyIndentOnPress = value;
                    GlobalChange.ChangeValue(this, "IndentOnPress");
                }
            }
        }
        #endregion
        #endregion

        #region BarSize

        /// <summary>
        /// 1..100 in the editor, while the XML constructor accepts any integer. Render and
        /// RenderPreview use it as a share of the bar thickness, and MatchesBackStyle and
        /// MatchesValueStyle compare it.
        /// </summary>
        [Editable(Min = 1, Max = 100, Help = "~BarSizeHelp")]
        public Percent BarSize
        {
            get
            {
                return MyBarSize;
            }

            set
            {
                if (MyBarSize != value)
                {
                    MyBarSize = value;
                    GlobalChange.ChangeValue(this, "BarSize");
                }
            }
        }
        #endregion
        #region ButtonSize

        /// <summary>
        /// Share of the bar thickness used for the square button. It also sets how far the track is
        /// inset at each end, and FindNewValue uses the same share to map the pointer.
        /// </summary>
        [Editable(Min = 1, Max = 100, Help = "~ButtonSizeHelp")]
        public Percent ButtonSize
        {
            get
            {
                return MyButtonSize;
            }

            set
            {
                if (MyButtonSize != value)
                {
                    MyButtonSize = value;
                    GlobalChange.ChangeValue(this, "ButtonSize");
                }
            }
        }
        #endregion

        #region ReadOnly

        /// <summary>
        /// Version = 2 is passed in the editor attribute. The flag is saved as readonly only when
        /// it is true.
        /// </summary>
        [Editable(Help = "~ReadOnlyHelp", Version = 2)]
        public bool ReadOnly
        {
            get
            {
                return MyReadOnly;
            }

            set
            {
                if (MyReadOnly != value)
                {
                    MyReadOnly = value;
                    GlobalChange.ChangeValue(this, "ReadOnly");
                }
            }
        }

        #endregion

        #region Direction
        [Editable(Help = "~DirectionHelp")]
        public ImageViewTransitionDirection Direction
        {
            get
            {
                return MyDirection;
            }

            set
            {
                // A new Direction changes DefaultSize, the axis FindNewValue reads and the preview
                // layout. Existing sprite states keep their stored values.
                if (MyDirection != value)
                {
                    MyDirection = value;
                    GlobalChange.ChangeValue(this, "Direction");
                }
            }
        }
        #endregion
        #region Tooltip
        [Editable(Help = "~TooltipHelp")]
        public string Tooltip
        {
            get
            {
                return MyTooltip;
            }

            set
            {
                if (MyTooltip != value)
                {
                    MyTooltip = value;
                    GlobalChange.ChangeValue(this, "Tooltip");
                }
            }
        }
        #endregion

        #region Cursor & Custom Cursor
        /// <summary>
        /// Pro-only properties in the editor are tied to this flag through their Requires lists.
        /// </summary>
        public bool IsPro
        {
            get
            {
                return Keyboard.F5;
            }
        }


        #region Cursor

        [Editable(Help = "~CursorHelpDetails", Requires = new string[] { "IsPro" })]
        public MovieCursors Cursor
        {
            get
            {
                return MyCursor;
            }

            set
            {
                if (MyCursor != value)
                {
                    MyCursor = value;
                    GlobalChange.ChangeValue(this, "Cursor");
                }
            }
        }
        #endregion

        #region CustomCursor

        /// <summary>
        /// Offered only when IsPro is true and Cursor is CursorCustom. The name refers to a library
        /// cursor that Rename keeps in step, but ContainsImage does not check it.
        /// </summary>
        [Editable(Requires = new string[] { "IsPro" }, Choice = new string[] { "#LibraryCursor" }, Help = "~CustomCursorHelp", RequiresValue = new string[] { "Cursor", "CursorCustom" })]
        public string CustomCursor
        {
            get
            {
                return MyCustomCursor;
            }

            set
            {
                if (MyCustomCursor != value)
                {
                    MyCustomCursor = value;
                    GlobalChange.ChangeValue(this, "CustomCursor");
                }
            }
        }
        #endregion
        #endregion

        #region Embed

        public bool CanEmbed
        {
            get
            {
                // Embedding is offered for every fill except HTML and Image, and only while IsPro
                // is also true.
                return FillType != ButtonFillTypes.HTML && FillType != ButtonFillTypes.Image;
            }
        }

        [Editable(Requires = new string[] { "CanEmbed", "IsPro" }, Help = "~EmbedHelp")]
        public bool Embed
        {
            get
            {
                return MyEmbed;
            }

            set
            {
                if (MyEmbed != value)
                {
                    MyEmbed = value;
                    GlobalChange.ChangeValue(this, "Embed");
                }
            }
        }
        #endregion

        #region CSS Class
        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
        public string CSSClass
        {
            get
            {
                return MyCSSClass;
            }

            // Unlike the other setters, this one raises the change notice even when the value is
            // the same.
            set
            {
                MyCSSClass = value;
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }
        #endregion

        /// <summary>
        /// The slider keeps no single value; per-copy values live in the state dictionaries.
        /// </summary>
        public object Value
        {
            get
            {
                return null;
            }
            set
            {

            }
        }


        #endregion

        #region Dispose

        /// <summary>
        /// Releases nothing. Per-copy states are cleared by Reset, not here.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region Editor Properties

        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.InputSlider);
        }

        public LangText GetEditorName()
        {
            // Builds the name key from the runtime type, giving ~InputSlider here, the same tilde
            // form used by the Help keys.
            return new LangText("~" + GetType().Name);
        }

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
                return false;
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
                return false;
            }
        }

        public int RotateDivision(ISceneHolder Movie)
        {
            // Returns 360 for any movie; the argument is not read.
            return 360;
        }

        /// <summary>
        /// The capability flags from here to AllowEdit are fixed. They report false for timeline
        /// use, reload, conversion to image, flip, skew and edit, and true for rename, save and
        /// placement in a movie.
        /// </summary>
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
                // Reports true even when no image name is set. ContainsImage does the test against
                // each name.
                return true;
            }
        }

        public bool ContainsImage(string Image)
        {
            // Tests the three image names through their getters. The custom cursor name is not
            // included, although Rename updates it.
            return Image == this.Image || Image == this.PressImage || Image == this.OverImage;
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
        #endregion

        /// <summary>
        /// Writes one InputSlider element. Each attribute is written only when it differs from the
        /// field default, so the constructor's defaults must match these comparisons for a save and
        /// reload to come back unchanged. Changing a default in one place alone changes what older
        /// files load as.
        /// </summary>
        public string ToXml(string Name)
        {
            HCStringBuilder NewXML = new HCStringBuilder();

            // Each element starts with two tabs and ends with a CRLF at the close, so each slider
            // produces one indented line. Name is attribute-encoded, as every free-text value is.
            NewXML.Append("\t\t<InputSlider name=\"" + Name.AttEncode() + "\"");

            if (!string.IsNullOrEmpty(MyFolder))
            {
                NewXML.Append(" folder=\"" + MyFolder.AttEncode() + "\"");
            }

            if (MyColor != HCColors.LightGray)
            {
                NewXML.Append(" color=\"" + MyColor.FromColor() + "\"");
            }

            // HCColor compares by value here; a new HCColor matching the field default counts as
            // equal.
            if (MyBackColor != new HCColor(100, 100, 100))
            {
                NewXML.Append(" backcolor=\"" + MyBackColor.FromColor() + "\"");
            }

            if (MyValueColor != IconColors.Green)
            {
                NewXML.Append(" valuecolor=\"" + MyValueColor.FromColor() + "\"");
            }

            if (MyBorderColor != new HCColor(150, 150, 150))
            {
                NewXML.Append(" bordercolor=\"" + MyBorderColor.FromColor() + "\"");
            }

            // Enum values are saved by their member names, which the constructor parses back.
            // Direction is the one whose letter case may differ on the way in.
            if (MyFillType != ButtonFillTypes.Solid)
            {
                NewXML.Append(" filltype=\"" + MyFillType.ToString() + "\"");
            }

            if (MyBorderType != BorderTypes.None)
            {
                NewXML.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
            }

            if (MyBorderWidth != 1)
            {
                NewXML.Append(" borderwidth=\"" + MyBorderWidth + "\"");
            }

            // The range values are written as initial, max, then min. The constructor reads each
            // one straight into its field, so attribute order does not matter on load.
            if (MyInitialValue != 0)
            {
                NewXML.Append(" initialvalue=\"" + MyInitialValue + "\"");
            }

            if (MyMaxValue != 100)
            {
                NewXML.Append(" maxvalue=\"" + MyMaxValue + "\"");
            }

            if (MyMinValue != 0)
            {
                NewXML.Append(" minvalue=\"" + MyMinValue + "\"");
            }

            if (MyDirection != ImageViewTransitionDirection.LeftToRight)
            {
                NewXML.Append(" direction=\"" + MyDirection.ToString() + "\"");
            }

            if (MyReadOnly)
            {
                // A bool concatenates as True, which Convert.ToBoolean reads back. The same holds
                // for shadows, usemouseover, indentonpress and embed.
                NewXML.Append(" readonly=\"" + MyReadOnly + "\"");
            }

            if (MyShadows)
            {
                NewXML.Append(" shadows=\"" + MyShadows + "\"");
            }

            if (MyBarSize.Value != 50)
            {
                // Bar and button sizes are written as the Percent's integer Value, which matches
                // the new Percent(ToInt()) read in the constructor.
                NewXML.Append(" barsize=\"" + MyBarSize.Value + "\"");
            }

            if (MyButtonSize.Value != 100)
            {
                NewXML.Append(" buttonsize=\"" + MyButtonSize.Value + "\"");
            }

            // The Script is cast to string both for the emptiness test and for the text written
            // out.
            if (!string.IsNullOrEmpty((string)MyOnChange))
            {
                NewXML.Append(" onchange=\"" + ((string)MyOnChange).AttEncode() + "\"");
            }

            if (MyCursor != MovieCursors.CursorPointer)
            {
                NewXML.Append(" cursor=\"" + MyCursor.ToString() + "\"");
            }

            // The test reads the CustomCursor getter but writes the field; both give the same
            // string.
            if (!string.IsNullOrEmpty(CustomCursor))
            {
                NewXML.Append(" customcursor=\"" + MyCustomCursor.AttEncode() + "\"");
            }

            if (MyGradientColor != HCColors.White)
            {
                NewXML.Append(" gradientcolor=\"" + MyGradientColor.FromColor() + "\"");
            }

            if (!string.IsNullOrEmpty(Image))
            {
                NewXML.Append(" image=\"" + MyImage.AttEncode() + "\"");
            }

            if (MyPressColor != IconColors.Green)
            {
                NewXML.Append(" presscolor=\"" + MyPressColor.FromColor() + "\"");
            }

            if (MyPressGradientColor != IconColors.DarkGreen)
            {
                NewXML.Append(" pressgradientcolor=\"" + MyPressGradientColor.FromColor() + "\"");
            }

            if (!string.IsNullOrEmpty(PressImage))
            {
                NewXML.Append(" pressimage=\"" + MyPressImage.AttEncode() + "\"");
            }

            if (MyBorderPressColor != IconColors.DarkGreen)
            {
                NewXML.Append(" borderpresscolor=\"" + MyBorderPressColor.FromColor() + "\"");
            }

            if (MyOverColor != IconColors.Red)
            {
                NewXML.Append(" overcolor=\"" + MyOverColor.FromColor() + "\"");
            }

            if (MyOverGradientColor != IconColors.DarkRed)
            {
                NewXML.Append(" overgradientcolor=\"" + MyOverGradientColor.FromColor() + "\"");
            }

            if (!string.IsNullOrEmpty(OverImage))
            {
                NewXML.Append(" overimage=\"" + MyOverImage.AttEncode() + "\"");
            }

            if (MyBorderOverColor != IconColors.DarkRed)
            {
                NewXML.Append(" borderovercolor=\"" + MyBorderOverColor.FromColor() + "\"");
            }

            // The stored shape is saved, but the branches further down test the Shape getter.
            // Under an Image or HTML fill, a stored Star is therefore saved without its points and
            // radii.
            if (MyShape != ButtonShapes.Circle)
            {
                NewXML.Append(" shape=\"" + MyShape.ToString() + "\"");
            }

            // Angle, bevel width and the corners are written with the Percent's ToString and read
            // back through ToInt.
            if (MyGradientAngle != 0)
            {
                NewXML.Append(" gradientangle=\"" + MyGradientAngle.ToString() + "\"");
            }

            if (MyGradientCenterX != 0)
            {
                NewXML.Append(" gradientcenterx=\"" + MyGradientCenterX.Value.ToDoubleOrInt() + "\"");
            }

            if (MyGradientCenterY != 0)
            {
                NewXML.Append(" gradientcentery=\"" + MyGradientCenterY.Value.ToDoubleOrInt() + "\"");
            }

            if (MyBevelWidth != 0)
            {
                NewXML.Append(" bevelwidth=\"" + MyBevelWidth.ToString() + "\"");
            }

            if (MyUseMouseOver)
            {
                NewXML.Append(" usemouseover=\"" + UseMouseOver + "\"");
            }

            if (!MyIndentOnPress)
            {
                NewXML.Append(" indentonpress=\"" + IndentOnPress + "\"");
            }

            if (ShadowWidth != 1)
            {
                NewXML.Append(" shadowwidth=\"" + ShadowWidth + "\"");
            }

            if (ShadowHeight != 1)
            {
                NewXML.Append(" shadowheight=\"" + ShadowHeight + "\"");
            }

            // Corner, point, radius and size settings are written only for the shape that uses
            // them, so values entered for another shape are dropped on save.
            if (Shape == ButtonShapes.RoundBox)
            {
                if (MyTopLeftCorner != 10)
                {
                    NewXML.Append(" topleftcorner=\"" + MyTopLeftCorner.ToString() + "\"");
                }

                if (MyTopRightCorner != 10)
                {
                    NewXML.Append(" toprightcorner=\"" + MyTopRightCorner.ToString() + "\"");
                }

                if (MyBottomLeftCorner != 10)
                {
                    NewXML.Append(" bottomleftcorner=\"" + MyBottomLeftCorner.ToString() + "\"");
                }

                if (MyBottomRightCorner != 10)
                {
                    NewXML.Append(" bottomrightcorner=\"" + MyBottomRightCorner.ToString() + "\"");
                }
            }

            // For Star and RegularShape, points are always written, even at the default.
            if (Shape == ButtonShapes.Star)
            {
                NewXML.Append(" points=\"" + Points + "\"");
                // The radii are concatenated through their own string conversion, not through
                // .Value as barsize is.
                NewXML.Append(" smallradius=\"" + SmallRadius + "\"");
                NewXML.Append(" largeradius=\"" + LargeRadius + "\"");
            }

            if (Shape == ButtonShapes.RegularShape)
            {
                NewXML.Append(" points=\"" + Points + "\"");
            }

            if (Shape == ButtonShapes.Diamond)
            {
                // Size is likewise written through the Easing's string conversion, while the
                // constructor reads it with ToInt.
                NewXML.Append(" size=\"" + Size + "\"");
            }

            if (MyEmbed)
            {
                NewXML.Append(" embed=\"" + MyEmbed + "\"");
            }

            if (!string.IsNullOrEmpty(Tooltip))
            {
                NewXML.Append(" tooltip=\"" + MyTooltip.AttEncode() + "\"");
            }

            if (!string.IsNullOrEmpty(CSSClass))
            {
                NewXML.Append(" cssclass=\"" + MyCSSClass.AttEncode() + "\"");
            }

            NewXML.Append(" />\r\n");

            return NewXML.ToString();
        }

        /// <summary>
        /// Bar background matches when colour and bar thickness match.
        /// </summary>
        public bool MatchesBackStyle(InputSlider NewButton)
        {
            // Compares only BackColor and BarSize. Direction and the button's size, fill and shape
            // play no part.
            if (NewButton.BackColor != BackColor)
            {
                return false;
            }

            if (NewButton.BarSize != BarSize)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The same test as MatchesBackStyle, with ValueColor in place of BackColor.
        /// </summary>
        public bool MatchesValueStyle(InputSlider NewButton)
        {
            if (NewButton.ValueColor != ValueColor)
            {
                return false;
            }

            if (NewButton.BarSize != BarSize)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only ButtonSize is compared. Shape, fill and colours are left to MatchesStyle and its
        /// over and press forms.
        /// </summary>
        public bool MatchesButtonStyle(InputSlider NewButton)
        {
            if (NewButton.ButtonSize != ButtonSize)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides whether two sliders draw an identical idle button. Image fills compare only the
        /// image; texture fills also need the same image; a None fill ignores colour.
        /// </summary>
        public bool MatchesStyle(InputSlider NewButton)
        {
            if (!MatchesConsistentStyle(NewButton))
            {
                return false;
            }

            if (NewButton.ButtonSize != ButtonSize)
            {
                return false;
            }

            // FillType has already matched in MatchesConsistentStyle, so testing
            // NewButton.FillType here is the same as testing this slider's own fill.
            if (NewButton.FillType == ButtonFillTypes.Image)
            {
                return NewButton.Image == Image;
            }
            else if (NewButton.FillType == ButtonFillTypes.Texture || NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel || NewButton.FillType == ButtonFillTypes.TextureSmooth)
            {
                if (NewButton.Image != Image)
                {
                    return false;
                }
            }

            // Differing colours fail the match unless the fill is None.
            if (NewButton.Color != Color)
            {
                if (NewButton.FillType != ButtonFillTypes.None)
                {
                    return false;
                }
            }

            // Border colour and width matter only when there is a border.
            if (NewButton.BorderType != BorderType || (NewButton.BorderType != BorderTypes.None && (NewButton.BorderColor != BorderColor || NewButton.BorderWidth != BorderWidth)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared checks for the idle, over and press comparisons. HTML fills skip the shape and
        /// shadow checks.
        /// </summary>
        private bool MatchesConsistentStyle(InputSlider NewButton)
        {
            if (NewButton.ButtonSize != ButtonSize)
            {
                return false;
            }

            if (NewButton.Direction != Direction)
            {
                return false;
            }

            if (NewButton.FillType != FillType)
            {
                return false;
            }

            if (NewButton.FillType != ButtonFillTypes.HTML)
            {
                if (NewButton.Shape != Shape)
                {
                    return false;
                }

                // Shadow offsets matter only when shadows are on.
                if (NewButton.Shadows != Shadows || (NewButton.Shadows && (NewButton.ShadowWidth != ShadowWidth || NewButton.ShadowHeight != ShadowHeight)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Follows MatchesStyle with OverImage, OverColor and BorderOverColor in place of the idle
        /// fields. It does not check UseMouseOver.
        /// </summary>
        public bool MatchesOverStyle(InputSlider NewButton)
        {
            if (!MatchesConsistentStyle(NewButton))
            {
                return false;
            }

            if (NewButton.FillType == ButtonFillTypes.Image)
            {
                return NewButton.OverImage == OverImage;
            }
            else if (NewButton.FillType == ButtonFillTypes.Texture || NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel || NewButton.FillType == ButtonFillTypes.TextureSmooth)
            {
                if (NewButton.OverImage != OverImage)
                {
                    return false;
                }
            }

            if (NewButton.OverColor != OverColor)
            {
                if (NewButton.FillType != ButtonFillTypes.None)
                {
                    return false;
                }
            }

            if (NewButton.BorderType != BorderType || (NewButton.BorderType != BorderTypes.None && (NewButton.BorderOverColor != BorderOverColor || NewButton.BorderWidth != BorderWidth)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The press form of the same comparison, using PressImage, PressColor and
        /// BorderPressColor.
        /// </summary>
        public bool MatchesPressStyle(InputSlider NewButton)
        {
            if (!MatchesConsistentStyle(NewButton))
            {
                return false;
            }

            if (NewButton.FillType == ButtonFillTypes.Image)
            {
                return NewButton.PressImage == PressImage;
            }
            else if (NewButton.FillType == ButtonFillTypes.Texture || NewButton.FillType == ButtonFillTypes.TextureGlass || NewButton.FillType == ButtonFillTypes.TextureBevel || NewButton.FillType == ButtonFillTypes.TextureSmooth)
            {
                if (NewButton.PressImage != PressImage)
                {
                    return false;
                }
            }

            if (NewButton.PressColor != PressColor)
            {
                if (NewButton.FillType != ButtonFillTypes.None)
                {
                    return false;
                }
            }

            if (NewButton.BorderType != BorderType || (NewButton.BorderType != BorderTypes.None && (NewButton.BorderPressColor != BorderPressColor || NewButton.BorderWidth != BorderWidth)))
            {
                return false;
            }

            return true;
        }

        public string SortName
        {
            get
            {
                // Returns null, so the slider offers no sort key of its own.
                return null;
            }
        }

        /// <summary>
        /// Draws a small slider at the left of a list row, sized from the row height, and writes
        /// the name and script id to its right. It shows InitialValue, not a per-copy value.
        /// </summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            HCRectangle ArrowBounds = new HCRectangle();

            if (MyDirection == ImageViewTransitionDirection.RightToLeft || MyDirection == ImageViewTransitionDirection.LeftToRight)
            {
                // The slider sits in a square of side Box.Height, with its bar in the middle
                // third. The script id text starts 4 pixels after that square.
                ArrowBounds = new HCRectangle(Box.Left + 1, Box.Top + (int)(Box.Height * .33), Box.Height - 1, (int)(Box.Height * .34));
            }
            else
            {
                // Vertical form of the same square: the bar strip runs down the middle third
                // instead of across it.
                ArrowBounds = new HCRectangle(Box.Left + (int)(Box.Height * .33), Box.Top + 1, (int)(Box.Height * .34), Box.Height - 1);
            }

            HCRectangle TouseBar = new HCRectangle();
            HCRectangle TsetButton = new HCRectangle();
            HCRectangle TfillBar = new HCRectangle();

            int Barsize = 0;
            int Buttonsize = 0;

            // Fraction of the range taken by InitialValue. Example: min 0, max 100, initial 25
            // gives 0.25, and 0.75 for reversed directions.
            double TempPercent = ((float)(InitialValue - MinValue) / (float)(MaxValue - MinValue));

            HCBrush TempBrush;

            if (MyDirection == ImageViewTransitionDirection.RightToLeft || MyDirection == ImageViewTransitionDirection.BottomToTop)
            {
                TempPercent = 1 - TempPercent;
            }

            switch (MyDirection)
            {
                case ImageViewTransitionDirection.LeftToRight:
                case ImageViewTransitionDirection.RightToLeft:

                    // Example: a 30-pixel row gives ArrowBounds at Left+1 and Top+9 (30 x .33 =
                    // 9.9, truncated), 29 wide and 10 high. The default 50 and 100 percent then
                    // give a bar 5 high and a button 10 square.
                    Barsize = (int)System.Math.Round(ArrowBounds.Height * (MyBarSize.Value / 100.0));
                    Buttonsize = (int)System.Math.Round(ArrowBounds.Height * (MyButtonSize.Value / 100.0));

                    // The track is inset by half a button at each end, so the button's centre
                    // travels exactly along the track.
                    TouseBar = new HCRectangle(ArrowBounds.Left + Buttonsize / 2, ArrowBounds.Top + (ArrowBounds.Height - Barsize) / 2, ArrowBounds.Width - Buttonsize, Barsize);

                    // Continuing the example with fraction 0.25, the button's left edge sits
                    // round(0.25 x (29 - 10)) = round(4.75) = 5 pixels in. The track starts at
                    // Left+5 and runs for 19 pixels.
                    TsetButton = new HCRectangle(ArrowBounds.Left + (int)System.Math.Round(TempPercent * (ArrowBounds.Width - Buttonsize)), ArrowBounds.Top + (ArrowBounds.Height - Buttonsize) / 2, Buttonsize, Buttonsize);

                    break;
                case ImageViewTransitionDirection.TopToBottom:
                case ImageViewTransitionDirection.BottomToTop:

                    Barsize = (int)System.Math.Round(ArrowBounds.Width * (MyBarSize.Value / 100.0));
                    Buttonsize = (int)System.Math.Round(ArrowBounds.Width * (MyButtonSize.Value / 100.0));

                    // Vertical mirror of the layout. The track is centred across the width and
                    // inset by half a button at the top and bottom.
                    TouseBar = new HCRectangle(ArrowBounds.Left + (ArrowBounds.Width - Barsize) / 2, ArrowBounds.Top + Buttonsize / 2, Barsize, ArrowBounds.Height - Buttonsize);

                    TsetButton = new HCRectangle(ArrowBounds.Left + (ArrowBounds.Width - Buttonsize) / 2, ArrowBounds.Top + (int)System.Math.Round(TempPercent * (ArrowBounds.Height - Buttonsize)), Buttonsize, Buttonsize);

                    break;
            }

            switch (MyDirection)
            {
                case ImageViewTransitionDirection.LeftToRight:
                    // The filled part runs from the start edge to the button. Reversed directions
                    // fill from the button to the far end, using the flipped fraction.
                    TfillBar = new HCRectangle(TouseBar.Left, TouseBar.Top, (int)System.Math.Round(TouseBar.Width * TempPercent), TouseBar.Height);
                    break;
                case ImageViewTransitionDirection.TopToBottom:
                    // TopToBottom fills downward, from the top of the track to the button.
                    TfillBar = new HCRectangle(TouseBar.Left, TouseBar.Top, TouseBar.Width, (int)System.Math.Round(TouseBar.Height * TempPercent));
                    break;
                case ImageViewTransitionDirection.RightToLeft:
                    TfillBar = new HCRectangle(TouseBar.Left + (int)System.Math.Round(TouseBar.Width * TempPercent), TouseBar.Top, (int)System.Math.Round(TouseBar.Width * (1 - TempPercent)), TouseBar.Height);
                    break;
                case ImageViewTransitionDirection.BottomToTop:
                    TfillBar = new HCRectangle(TouseBar.Left, TouseBar.Top + (int)System.Math.Round(TouseBar.Height * TempPercent), TouseBar.Width, (int)System.Math.Round(TouseBar.Height * (1 - TempPercent)));
                    break;
            }

            // Each piece is drawn only when it has positive size, because very small rows or 0%
            // sizes round down to zero.
            if (TouseBar.Width > 0 && TouseBar.Height > 0)
            {
                TempBrush = new HCBrush(MyBackColor);
                // Each brush is disposed right after its fill, so every draw creates its own.
                Canvas.FillRectangle(TempBrush, TouseBar);
                TempBrush.Dispose();
            }

            if (TfillBar.Width > 0 && TfillBar.Height > 0)
            {
                TempBrush = new HCBrush(MyValueColor);
                Canvas.FillRectangle(TempBrush, TfillBar);
                TempBrush.Dispose();
            }

            // The button uses a fixed scale of 0.3 on both axes and passes true as the last
            // argument. Render instead derives its scale from the button width and passes false.
            if (TsetButton.Width > 0 && TsetButton.Height > 0)
            {
                // State is expected to be the Library that holds the button's images.
                PNGRender.ButtonImage(Canvas, (Library)State, this, TsetButton, 0.3, 0.3, true);
            }

            // Example: a 200x30 row puts the text box at Left+34, 166 wide, just right of the
            // 30-pixel slider square and its 4-pixel gap.
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
        }

        /// <summary>
        /// Draws the slider in the editor and in previews at InitialValue. The layout here is
        /// always horizontal and uses Box.Height for bar and button size.
        /// </summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            HCRectangle TouseBar = new HCRectangle();
            HCRectangle TsetButton = new HCRectangle();
            HCRectangle TfillBar = new HCRectangle();

            int Barsize = 0;
            int Buttonsize = 0;

            // Fraction of the range at InitialValue, flipped for reversed directions. Min 0, max
            // 100 and initial 30 give 0.3, or 0.7 for RightToLeft.
            double TempPercent = ((float)(InitialValue - MinValue) / (float)(MaxValue - MinValue));

            if (MyDirection == ImageViewTransitionDirection.RightToLeft || MyDirection == ImageViewTransitionDirection.BottomToTop)
            {
                TempPercent = 1 - TempPercent;
            }

            // Sizes come from Box.Height whatever the direction. Example: a 200x30 box at the
            // defaults gives Barsize 15 and Buttonsize 30.
            Barsize = (int)System.Math.Round(Box.Height * (MyBarSize.Value / 100.0));
            Buttonsize = (int)System.Math.Round(Box.Height * (MyButtonSize.Value / 100.0));

            // Continuing that example, the track starts at Left+15 and Top+7, since (30 - 15) / 2
            // is 7 in integer division, and measures 170 by 15.
            TouseBar = new HCRectangle(Box.Left + Buttonsize / 2, Box.Top + (Box.Height - Barsize) / 2, Box.Width - Buttonsize, Barsize);

            // The button's left edge travels over Box.Width - Buttonsize, 170 in the example.
            // Fraction 0 puts it at Left, and fraction 1 puts it at Left+170, where its right edge
            // meets the box edge.
            TsetButton = new HCRectangle(Box.Left + (int)System.Math.Round(TempPercent * (Box.Width - Buttonsize)), Box.Top + (Box.Height - Buttonsize) / 2, Buttonsize, Buttonsize);

            // Vertical directions reuse the horizontal fill rules: TopToBottom fills like
            // LeftToRight, and BottomToTop like RightToLeft.
            switch (MyDirection)
            {
                case ImageViewTransitionDirection.LeftToRight:
                case ImageViewTransitionDirection.TopToBottom:
                    TfillBar = new HCRectangle(TouseBar.Left, TouseBar.Top, (int)System.Math.Round(TouseBar.Width * TempPercent), TouseBar.Height);
                    break;
                case ImageViewTransitionDirection.RightToLeft:
                case ImageViewTransitionDirection.BottomToTop:
                    TfillBar = new HCRectangle(TouseBar.Left + (int)System.Math.Round(TouseBar.Width * TempPercent), TouseBar.Top, (int)System.Math.Round(TouseBar.Width * (1 - TempPercent)), TouseBar.Height);
                    break;
            }

            if (TouseBar.Width > 0 && TouseBar.Height > 0)
            {
                HCBrush BrushBackColor = new HCBrush(MyBackColor);
                Canvas.FillRectangle(BrushBackColor, TouseBar);
                BrushBackColor.Dispose();
            }

            // At InitialValue 0 with LeftToRight the fill is zero wide, so this check skips it and
            // only the track and button are drawn.
            if (TfillBar.Width > 0 && TfillBar.Height > 0)
            {
                HCBrush BrushValueColor = new HCBrush(MyValueColor);
                Canvas.FillRectangle(BrushValueColor, TfillBar);
                BrushValueColor.Dispose();
            }

            if (TsetButton.Width > 0 && TsetButton.Height > 0)
            {
                // The button is designed at 30 pixels. The scale takes its width over 30, then
                // falls back to height over 30 if that would overflow. Example: a 24x24 button
                // gives 0.8.
                float ratio = TsetButton.Width / 30.0f;
                if ((int)(ratio * 30) > TsetButton.Height) { ratio = TsetButton.Height / 30.0f; }
                // Press takes priority over mouse-over, and over art is used only when
                // UseMouseOver is on.
                if (Mouse == PushButtonState.Pressed)
                {
                    PNGRender.ButtonPressImage(Canvas, (Library)State, this, TsetButton, (double)ratio, (double)ratio, false);
                }
                else if (Mouse == PushButtonState.Over && UseMouseOver)
                {
                    PNGRender.ButtonOverImage(Canvas, (Library)State, this, TsetButton, (double)ratio, (double)ratio, false);
                }
                else
                {
                    PNGRender.ButtonImage(Canvas, (Library)State, this, TsetButton, (double)ratio, (double)ratio, false);
                }
            }
        }
    }
}
