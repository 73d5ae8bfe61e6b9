/*
 * Holds the stage settings for one timeline (size, grid, guides, zoom, playback flags and colours)
 * together with a single current scene, and draws that scene. An instance is built in one of three
 * ways: fresh with defaults and an empty scene, copied from another instance with its scene
 * duplicated, or parsed from XML attributes and child nodes. ToXml writes the same attributes
 * back. Time, the selected layer and selected frames live in LocalChange.Get(this), and several
 * property setters report edits through GlobalChange.ChangeValue. Rendering first asks GetZoom for
 * a scale and offset, then draws background, grid, layers, control-backed items, grab handles and
 * guides in that order.
 */
using System;
using System.IO;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
	/// <summary>
	/// Holds exactly one scene, so the scene-list members below report a count of one, and the
	/// indexer returns the current scene whatever index is passed.
	/// </summary>
	public class TimelineData
		: IUndoItemList, IEditableObject, ISceneHolder
	{
		#region Variables

		/// <summary>
		/// Returns the same tag for every instance, whatever its state.
		/// </summary>
		public ISceneNames ChangeName
		{
			get { return ISceneNames.Timeline; }
		}

		/// <summary>
		/// Clear resets most of these fields to the same values, but it sets loop to true and
		/// leaves ZoomX, ZoomY and LastFrame unchanged.
		/// </summary>
		private int MyWidth = 400;
		private int MyHeight = 300;
		private int MyLastFrame;
		private int MyGridSize = 10;
		private int MyZoom = 100;
		/// <summary>
		/// When loaded from XML these two are clamped to 0..100, and ToXml omits them while they
		/// equal 50.
		/// </summary>
		private double MyZoomX = 50;
		private double MyZoomY = 50;
		private double MySpeed = 1;
		private bool MyLoop;
		private bool MyTrace = true;
		private bool MyAutoPlay = true;
		private bool MyShowGrid;
		private bool MyShowGuide = true;
		private bool MySnapToGrid;
		private bool MySnapToGuide = true;
		private bool MyLockGuide;
		private bool MyLockRatio = true;
		/// <summary>
		/// The BackColor property ignores this field and always returns transparent. The copy
		/// constructor reads that property, so a copy always stores transparent here.
		/// </summary>
		private HCColor MyBackColor = HCColors.Transparent;
		private HCColor MyGridColor = IconColors.LightBlue;
		private HCColor MyGuideColor = IconColors.Green;
		private Scene MyCurrentScene;
		private Timeline MyParentTimeline;

		/// <summary>
		/// Scene for which Render last hid the controls of other scenes. Comparing against it makes
		/// that hiding pass run once per scene change instead of every frame.
		/// </summary>
		private Scene OldScene;

		#endregion

		#region Constructors and Disposers

		/// <summary>
		/// The new Scene receives this instance as its holder, so the scene exists before any
		/// LocalChange lookup needs it.
		/// </summary>
		public TimelineData(Timeline NewTimeline)
		{
			MyParentTimeline = NewTimeline;
			MyCurrentScene = new Scene(this);
		}

		/// <summary>
		/// Copies every setting except LastFrame, which stays 0 in the copy. Full is passed
		/// straight to Scene.Duplicate. The source must have a non-null CurrentScene.
		/// </summary>
		public TimelineData(TimelineData OldTimeline, Timeline NewParent, bool Full)
		{
			MyParentTimeline = NewParent;

			MyWidth = OldTimeline.Width;
			MyHeight = OldTimeline.Height;
			MyGridSize = OldTimeline.GridSize;
			MyZoom = OldTimeline.Zoom;
			MyZoomX = OldTimeline.ZoomX;
			MyZoomY = OldTimeline.ZoomY;
			MyAutoPlay = OldTimeline.AutoPlay;
			MyLoop = OldTimeline.Loop;
			MySpeed = OldTimeline.Speed;
			MyShowGrid = OldTimeline.ShowGrid;
			MyTrace = OldTimeline.Trace;
			MySnapToGrid = OldTimeline.SnapToGrid;
			MyShowGuide = OldTimeline.ShowGuide;
			MySnapToGuide = OldTimeline.SnapToGuide;
			MyLockGuide = OldTimeline.LockGuide;
			MyLockRatio = OldTimeline.LockRatio;
			MyBackColor = OldTimeline.BackColor;
			MyGridColor = OldTimeline.GridColor;
			MyGuideColor = OldTimeline.GuideColor;
			MyCurrentScene = OldTimeline.CurrentScene.Duplicate(this, Full);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Delegates to the parent movie; the setter discards the value.
		/// </summary>
		public MovieTypes MovieType
		{
			get { return ParentMovie.MovieType; }
			set {}
		}

		/// <summary>
		/// Reached through the parent timeline, so it, and IsAnimation, Cookies, Library and
		/// MovieType, which use it, need a non-null parent timeline.
		/// </summary>
		public Movie ParentMovie
		{
			get { return MyParentTimeline.MovieParent; }
		}

		public bool IsAnimation
		{
			get { return ParentMovie.IsAnimation; }
		}

		/// <summary>
		/// The setter raises no change notification, unlike Width or Loop. ToXml writes the value
		/// only when it is above 0.
		/// </summary>
		public int LastFrame
		{
			get { return MyLastFrame; }
            set { MyLastFrame = value;
            }
		}
		#endregion

		#region Public Subprograms

		#region Constructor Methods

		/// <summary>
		/// Makes a full copy that keeps the same parent timeline.
		/// </summary>
		public ISceneHolder Duplicate()
		{
			return new TimelineData(this, ParentTimeline, true);
		}

		public TimelineData Duplicate(Timeline NewParent, bool Full)
		{
			return new TimelineData(this, NewParent, Full);
		}

		/// <summary>
		/// Returns false at the first setting that differs, then defers to Scene.Match for the
		/// scene itself. LastFrame is not compared.
		/// </summary>
		public bool Match(TimelineData OldTimeline)
		{
			if (MyWidth != OldTimeline.Width) return false;
			if (MyHeight != OldTimeline.Height) return false;
			if (MyGridSize != OldTimeline.GridSize) return false;
			if (MyLoop != OldTimeline.Loop) return false;
			if (MySpeed != OldTimeline.Speed) return false;
			if (MyAutoPlay != OldTimeline.AutoPlay) return false;
			if (MyShowGrid != OldTimeline.ShowGrid) return false;
			if (MyTrace != OldTimeline.Trace) return false;
			if (MySnapToGrid != OldTimeline.SnapToGrid) return false;
			if (MyShowGuide != OldTimeline.ShowGuide) return false;
			if (MySnapToGuide != OldTimeline.SnapToGuide) return false;
			if (MyLockGuide != OldTimeline.LockGuide) return false;
			if (MyLockRatio != OldTimeline.LockRatio) return false;
			if (MyBackColor != OldTimeline.BackColor) return false;
			if (MyGridColor != OldTimeline.GridColor) return false;
			if (MyGuideColor != OldTimeline.GuideColor) return false;
			if (MyZoom != OldTimeline.Zoom) return false;
			if (MyZoomX != OldTimeline.ZoomX) return false;
			if (MyZoomY != OldTimeline.ZoomY) return false;
			if (MyCurrentScene == null && OldTimeline.CurrentScene != null) return false;
			if (!MyCurrentScene.Match(OldTimeline.CurrentScene)) return false;

			return true;
		}

		#endregion

		/// <summary>
		/// Every attribute is optional, and a missing one keeps the field's declared default. This
		/// mirrors ToXml, which leaves out attributes that hold their default.
		/// </summary>
		public TimelineData(Timeline NewTimeline, XmlNode Root)
		{
			MyParentTimeline = NewTimeline;

			if (Root["width"] != null) MyWidth = Tools.ToInt(Root["width"].Value);
			if (Root["height"] != null) MyHeight = Tools.ToInt(Root["height"].Value);
			if (Root["loop"] != null) MyLoop = Convert.ToBoolean(Root["loop"].Value);
			if (Root["speed"] != null) MySpeed = Tools.ToDouble(Root["speed"].Value);
			if (Root["autoplay"] != null) MyAutoPlay = Convert.ToBoolean(Root["autoplay"].Value);
			if (Root["backcolor"] != null) MyBackColor = Tools.ToColor(Root["backcolor"].Value, HCColors.White);
			if (Root["showgrid"] != null) MyShowGrid = Convert.ToBoolean(Root["showgrid"].Value);
			if (Root["trace"] != null) MyTrace = Convert.ToBoolean(Root["trace"].Value);
			if (Root["snaptogrid"] != null) MySnapToGrid = Convert.ToBoolean(Root["snaptogrid"].Value);
			if (Root["gridcolor"] != null) MyGridColor = Tools.ToColor(Root["gridcolor"].Value, IconColors.LightBlue);
			if (Root["showguide"] != null) MyShowGuide = Convert.ToBoolean(Root["showguide"].Value);
			if (Root["snaptoguide"] != null) MySnapToGuide = Convert.ToBoolean(Root["snaptoguide"].Value);
			if (Root["lockguide"] != null) MyLockGuide = Convert.ToBoolean(Root["lockguide"].Value);
			if (Root["guidecolor"] != null) MyGuideColor = Tools.ToColor(Root["guidecolor"].Value, IconColors.Green);
			if (Root["lockratio"] != null) MyLockRatio = Convert.ToBoolean(Root["lockratio"].Value);
			if (Root["lastframe"] != null) MyLastFrame = Tools.ToInt(Root["lastframe"].Value);

			// Clamped to 1..100: "0" becomes 1 and "250" becomes 100. Render still draws grid
			// lines at least 10 units apart.
			if (Root["gridsize"] != null)
			{
				MyGridSize = Tools.ToInt(Root["gridsize"].Value);
				if (MyGridSize < 1) MyGridSize = 1;
				else if (MyGridSize > 100) MyGridSize = 100;
			}

			// Clamped to 1..1000, so a stored zoom of 0 loads as 1.
			if (Root["zoom"] != null)
			{
				MyZoom = Tools.ToInt(Root["zoom"].Value);
				if (MyZoom < 1) MyZoom = 1;
				else if (MyZoom > 1000) MyZoom = 1000;
			}

			// Clamped to 0..100: "120.5" becomes 100 and "-3" becomes 0.
			if (Root["zoomx"] != null)
			{
				MyZoomX = Tools.ToDouble(Root["zoomx"].Value);
				if (MyZoomX < 0) MyZoomX = 0;
				else if (MyZoomX > 100) MyZoomX = 100;
			}

			if (Root["zoomy"] != null)
			{
				MyZoomY = Tools.ToDouble(Root["zoomy"].Value);
				if (MyZoomY < 0) MyZoomY = 0;
				else if (MyZoomY > 100) MyZoomY = 100;
			}

			// Child names are lower-cased before matching, and unknown elements are skipped. Only
			// the first "scene" element is loaded, because later ones find MyCurrentScene already
			// set. A "guides" element that comes before any scene creates an empty scene, so a
			// later "scene" element is then ignored.
			XmlNode CurrentSub = Root.FirstChild;
			Scene OldScene = null;

			while (CurrentSub != null)
			{
				switch (Tools.StringToLower(CurrentSub.Name))
				{
					case "scene":
						if (MyCurrentScene == null)
						{
							OldScene = new Scene(this, CurrentSub);
							MyCurrentScene = OldScene;
						}

						break;

					case "guides":
						if (MyCurrentScene == null)
						{
							MyCurrentScene = new Scene(this);
						}

						MyCurrentScene.LoadGuides(CurrentSub);
						break;
				}

				CurrentSub = CurrentSub.NextSibling;
			}

			// Guarantees a non-null scene after loading and points the selected layer into it.
			CheckSceneExists();
		}

		public void LoadLibrary(HCControl NewParent, string NewFilename)
		{
		}

		public void Load(HCControl NewParent, string NewFilename)
		{
		}

		/// <summary>
		/// Cookies come from the parent movie.
		/// </summary>
		public CookieManager Cookies
		{
			get { return ParentMovie.Cookies; }
		}

		/// <summary>
		/// Counts frames as LastTime + 1, since time starts at 0. LastTime 49 gives 50; no scene
		/// gives 0.
		/// </summary>
		public int TotalFrames
		{
			get
			{
				int Total = 0;

				if (MyCurrentScene != null)
				{
					Total += MyCurrentScene.LastTime + 1;
				}

				return Total;
			}
		}

		/// <summary>
		/// Creates an empty scene when none exists, then selects layer 0, or null when the scene
		/// has no layers. After this, the selected layer in LocalChange belongs to the current
		/// scene.
		/// </summary>
		private void CheckSceneExists()
		{
			if (MyCurrentScene == null) MyCurrentScene = new Scene(this);

			if (MyCurrentScene.LayerCount > 0)
			{
				LocalChange.Get(this).SelectedLayer = MyCurrentScene[0];
			}
			else
			{
				LocalChange.Get(this).SelectedLayer = null;
			}
		}

		/// <summary>
		/// Searches layers in index order and each layer's sprites in order, returning the first
		/// sprite whose ScriptId equals NewId, or null if none matches.
		/// </summary>
		public Sprite FindScriptId(string NewId)
		{
			if (MyCurrentScene != null)
			{
				for (int I = 0; I < MyCurrentScene.LayerCount; I++)
				{
					for (int J = 0; J < MyCurrentScene[I].Count; J++)
					{
						if (MyCurrentScene[I][J].ScriptId == NewId)
						{
							return MyCurrentScene[I][J];
						}
					}
				}
			}

			return null;
		}

		#region Dynamic Properties

		/// <summary>
		/// Read-only here. It is replaced by MoveToScene, the two-argument MoveToTime, the
		/// SceneList setter and Clear.
		/// </summary>
		public Scene CurrentScene
		{
			get { return MyCurrentScene; }
		}

		public Timeline ParentTimeline
		{
			get { return MyParentTimeline; }
		}

		/// <summary>
		/// Returns the parent timeline; the setter discards the value.
		/// </summary>
		public object ParentItem
		{
			get { return MyParentTimeline; }
			set { }
		}

		#endregion

		/// <summary>
		/// Restores default settings and a new empty scene, then clears the selected frame. The
		/// selected layer is not touched here, because CheckSceneExists is not called.
		/// </summary>
		public void Clear()
		{
			MyWidth = 400;
			MyHeight = 300;
			MyBackColor = HCColors.Transparent;
			MyLoop = true;
			MySpeed = 1;
			MyAutoPlay = true;
			MyShowGrid = false;
			MyTrace = true;
			MySnapToGrid = false;
			MyGridColor = IconColors.LightBlue;
			MyShowGuide = true;
			MySnapToGuide = true;
			MyLockGuide = false;
			MyGuideColor = IconColors.Green;
			MyLockRatio = true;
			MyGridSize = 10;
			MyZoom = 100;
			MyCurrentScene = new Scene(this);
			LocalChange.Get(this).SelectedFrame = null;
		}

		/// <summary>
		/// Only rewinds time to 0; the settings and the scene are kept.
		/// </summary>
		public void Reset()
		{
			MoveToTime(0);
		}

		/// <summary>
		/// Assigns only when the time differs, so the LocalChange setter runs only for real
		/// changes.
		/// </summary>
		public void MoveToTime(int NewTime)
		{
			if (LocalChange.Get(this).Time != NewTime) LocalChange.Get(this).Time = NewTime;
		}

		/// <summary>
		/// Swaps the scene without updating the selected layer or raising GlobalChange, unlike the
		/// SceneList setter.
		/// </summary>
		public void MoveToScene(Scene NewScene)
		{
			if (MyCurrentScene != NewScene) MyCurrentScene = NewScene;
		}

		/// <summary>
		/// Sets the scene before the time, so anything reacting to the time change already sees the
		/// new scene.
		/// </summary>
		public void MoveToTime(int NewTime, Scene NewScene)
		{
			if (MyCurrentScene != NewScene) MyCurrentScene = NewScene;
			if (LocalChange.Get(this).Time != NewTime) LocalChange.Get(this).Time = NewTime;
		}

		/// <summary>
		/// The selected non-script frame's sprite gets the first hit test. A result other than
		/// GrabType.Nothing wins at once; otherwise the whole scene is tested. Returns null when
		/// there is no scene.
		/// </summary>
		public GrabDetails OnMouseMove(bool Edit, ITimelineFrame CurrentFrame, Library Lib, int X, int Y)
		{
			if (CurrentFrame != null && !CurrentFrame.IsScript)
			{
				GrabDetails Details = CurrentFrame.Parent.OnMouseMove(this, Lib, Edit, X, Y);

				if (Details != null && Details.Type != GrabType.Nothing)
				{
					return Details; //no point checking the other sprites...
				}
			}


			if (MyCurrentScene == null)
			{
				return null;
			}


			return MyCurrentScene.OnMouseMove(this, Lib, Edit, CurrentFrame, X, Y);
		}

		/// <summary>
		/// This and the next four members report fixed values, and their setters discard input.
		/// </summary>
		public string Filename
		{
			get { return null; }
			set { }
		}

		public bool Clip
		{
			get { return false; }
		}

		public bool TransparentBackground
		{
			get { return true; }
		}

		public string BackgroundImage
		{
			get { return null; }
		}

		public BackImageScale BackgroundImageScale
		{
			get { return BackImageScale.Stretch; }
		}

		public MovieScale Scale
		{
			get { return MovieScale.Stretch; }
			set { }
		}

		/// <summary>
		/// Raises "Zoom" only when the value changes. No clamping happens here, unlike the 1..1000
		/// range applied on XML load.
		/// </summary>
		public int Zoom
		{
			get { return MyZoom; }
            set
            {
                if (MyZoom != value)
                {
                    MyZoom = value;
                    GlobalChange.ChangeValue(this, "Zoom");
                }
            }
		}

		public double ZoomX
		{
			get { return MyZoomX; }
            set
            {
                if (MyZoomX != value)
                {
                    MyZoomX = value;
                    GlobalChange.ChangeValue(this, "ZoomX");
                }
            }
		}

		public double ZoomY
		{
			get { return MyZoomY; }
            set
            {
                if (MyZoomY != value)
                {
                    MyZoomY = value;
                    GlobalChange.ChangeValue(this, "ZoomY");
                }
            }

		}

        /// <summary>
        /// This setter and those of the grid, guide and ratio properties below write their fields
        /// directly, with no GlobalChange notification.
        /// </summary>
        public int GridSize
        {
            get { return MyGridSize; }
            set { MyGridSize = value; }
        }
		public bool ShowGrid
		{
			get { return MyShowGrid; }
			set { MyShowGrid = value; }
		}

		public bool SnapToGrid
		{
			get { return MySnapToGrid; }
			set { MySnapToGrid = value; }
		}


		public HCColor GridColor
		{
			get { return MyGridColor; }
			set { MyGridColor = value; }
		}

		public bool ShowGuide
		{
			get { return MyShowGuide; }
			set { MyShowGuide = value; }
		}

		public bool SnapToGuide
		{
			get { return MySnapToGuide; }
			set { MySnapToGuide = value; }
		}

		public bool LockGuide
		{
			get { return MyLockGuide; }
			set { MyLockGuide = value; }
		}

		public HCColor GuideColor
		{
			get { return MyGuideColor; }
			set { MyGuideColor = value; }
		}

		public bool LockRatio
		{
			get { return MyLockRatio; }
			set { MyLockRatio = value; }
		}

		/// <summary>
		/// Notifies on change. ToXml writes trace only when it is false, since true is the default.
		/// </summary>
		public bool Trace
		{
			get { return MyTrace; }
            set
            {
                if (MyTrace != value)
                {
                    MyTrace = value;
                    GlobalChange.ChangeValue(this, "Trace");
                }
            }
		}

		public Library Library
		{
			get { return ParentMovie.Library; }
		}

		/// <summary>
		/// Always transparent, and the setter is ignored. Render's edit background uses
		/// ParentMovie.BackColor instead.
		/// </summary>
		public HCColor BackColor
		{
			get { return HCColors.Transparent; }
			set {}
		}

		/// <summary>
		/// Width and Height are stage units. Render draws nothing while either is 0 or less.
		/// </summary>
		public int Width
		{
			get { return MyWidth; }
            set
            {
                if (MyWidth != value)
                {
                    MyWidth = value;
                    GlobalChange.ChangeValue(this, "Width");
                }
            }
		}

		public int Height
		{
			get { return MyHeight; }
            set
            {
                if (MyHeight != value)
                {
                    MyHeight = value;
                    GlobalChange.ChangeValue(this, "Height");
                }
            }
		}

		public bool AutoPlay
		{
			get { return MyAutoPlay; }
            set
            {
                if (MyAutoPlay != value)
                {
                    MyAutoPlay = value;
                    GlobalChange.ChangeValue(this, "AutoPlay");
                }
            }
		}

		public bool Loop
		{
			get { return MyLoop; }
            set
            {
                if (MyLoop != value)
                {
                    MyLoop = value;
                    GlobalChange.ChangeValue(this, "Loop");
                }
            }
		}

		public double Speed
		{
			get { return MySpeed; }
            set
            {
                if (MySpeed != value)
                {
                    MySpeed = value;
                    GlobalChange.ChangeValue(this, "Speed");
                }
            }
		}

		public void AddScene(int Index, Scene NewScene)
		{
		}

        public void RemoveScene(Scene NewScene)
        {
        }

        /// <summary>
        /// The getter builds a new SceneList on each call. The setter takes the list's first scene,
        /// or lets CheckSceneExists create an empty one when the list is empty, then raises
        /// "CurrentScene". The value must not be null.
        /// </summary>
        public SceneList SceneList
		{
			get { return new SceneList(this); }
			set
			{
				MyCurrentScene = null;

				if (value.Count > 0) MyCurrentScene = value[0];
				CheckSceneExists();
				GlobalChange.ChangeValue(this, "CurrentScene");
			}
		}

		/// <summary>
		/// Fixed at one, matching the single held scene.
		/// </summary>
		public int SceneCount
		{
			get { return 1;	}
		}

		public Scene this[int Index]
		{
			get
			{
                return MyCurrentScene;
			}
		}
		#region Loading and Saving

		#region Xml Methods

		/// <summary>
		/// The size, playback, grid, guide and colour attributes are always written. Trace,
		/// lastframe, speed, zoom, zoomx and zoomy appear only when they differ from their
		/// defaults, and the XML constructor restores those defaults when they are missing.
		/// Booleans are written with ToString as "True"/"False". Backcolor comes from the BackColor
		/// property, so it is always transparent.
		/// </summary>
		public string ToXml()
		{
            HCStringBuilder Xml = new HCStringBuilder();
            Xml.Append("<Data width=\"" + Width + "\" height=\"" + Height + "\" autoplay=\"" + AutoPlay.ToString() + "\" loop=\"" + Loop.ToString() + "\" " +
                    "backcolor=\"" + Tools.FromColor(BackColor) + "\" showgrid=\"" + ShowGrid.ToString() + "\" snaptogrid=\"" + SnapToGrid + "\" gridsize=\"" + GridSize + "\" gridcolor=\"" + Tools.FromColor(GridColor) + "\" " +
                    "showguide=\"" + ShowGuide + "\" snaptoguide=\"" + SnapToGuide + "\" lockguide=\"" + LockGuide + "\" guidecolor=\"" + Tools.FromColor(GuideColor) + "\" lockratio=\"" + LockRatio + "\"");

			if (Trace == false) Xml.Append(" trace=\"" + Trace + "\"");
			if (LastFrame > 0) Xml.Append(" lastframe=\"" + LastFrame + "\"");
			if (Speed != 1) Xml.Append(" speed=\"" + Speed + "\"");
			if (Zoom != 100) Xml.Append(" zoom=\"" + Zoom + "\"");
			if (ZoomX != 50) Xml.Append(" zoomx=\"" + Tools.ToMoney(ZoomX) + "\"");
			if (ZoomY != 50) Xml.Append(" zoomy=\"" + Tools.ToMoney(ZoomY) + "\"");
			// Closes the Data start tag; the scene's XML is nested inside before the closing tag.
			Xml.Append(" >\r\n");

			if (MyCurrentScene != null)
			{
				Xml.Append(MyCurrentScene.ToXml());
			}

            Xml.Append("</Data>\r\n");
            return Xml.ToString();
		}
        #endregion

        #endregion

        #region Draw Methods
        /// <summary>
        /// In edit mode one uniform scale is used, the smaller of the two fit ratios, and the stage
        /// is centred in the bounds. Example: bounds 800x400 and stage 400x300 give ratios 2 and
        /// 1.333, so both become 1.333; the scaled width is 533, so BLeft = Left + 133 and BTop =
        /// Top. Outside edit mode each axis stretches on its own from the top-left corner.
        /// </summary>
        public void GetZoom(HCRectangle Bounds, bool Edit, ref int BLeft, ref int BTop, ref double ZoomX, ref double ZoomY)
		{
			ZoomX = 1;
			ZoomY = 1;
			BLeft = Bounds.Left;
			BTop = Bounds.Top;

			if (Edit)
			{
				ZoomX = ((double) Bounds.Width) / ((double) Width);
				ZoomY = ((double) Bounds.Height) / ((double) Height);

				if (ZoomX < ZoomY)
				{
					ZoomY = ZoomX;
				}
				else
				{
					ZoomX = ZoomY;
				}

				BLeft = Bounds.Left + ((int) ((Bounds.Width - ZoomX * Width) / 2));
				BTop = Bounds.Top + ((int) ((Bounds.Height - ZoomY * Height) / 2));
			}
			else
			{
				ZoomX = ((double) Bounds.Width) / ((double) Width);
				ZoomY = ((double) Bounds.Height) / ((double) Height);
			}
		}

		/// <summary>
		/// Same drawing, with the HasObject result thrown away.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, System.Collections.Generic.Dictionary<Sprite, IControl> ControlItems, bool NewGrabbed, bool AllowTransparency, bool Edit, bool DrawBackground, SpriteBounds SBounds)
		{
			bool Tmp = false;

			Render(Canvas, Bounds, Time, ControlItems, NewGrabbed, AllowTransparency, Edit, DrawBackground, SBounds, ref Tmp);
		}

		public void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, System.Collections.Generic.Dictionary<Sprite, IControl> ControlItems, bool NewGrabbed, bool AllowTransparency, bool Edit, bool DrawBackground, SpriteBounds SBounds, ref bool HasObject)
		{
			// A zero-sized stage would make GetZoom divide by zero, so nothing is drawn then.
			if (Width > 0 && Height > 0)
			{
				//check for zoom options...
				double ZoomX = 1;
				double ZoomY = 1;
				int BLeft = Bounds.Left;
				int BTop = Bounds.Top;

				GetZoom(Bounds, Edit, ref BLeft, ref BTop, ref ZoomX, ref ZoomY);

				// Stage rectangle on screen, after scaling and offset.
				HCRectangle MovieBounds = new HCRectangle(BLeft, BTop, (int) (Width * ZoomX), (int) (Height * ZoomY));

				// Background, grid and shadow are edit-mode aids. A transparent movie is shown as
				// a hatch pattern instead of a plain colour.
				if (DrawBackground && Edit)
				{
					if (ParentMovie.TransparentBackground)
					{
						HCBrush TranBack = new HCBrush(HatchStyle.Material, HCColors.White, HCColors.DarkGray);
						Canvas.FillRectangle(TranBack, MovieBounds);
						TranBack.Dispose();
					}
					else
					{
						HCBrush MovieBack = new HCBrush(ParentMovie.BackColor);
						Canvas.FillRectangle(MovieBack, MovieBounds);
						MovieBack.Dispose();
					}

					//draw grids?
					if (ShowGrid)
					{
						// Lines step through stage units and are then scaled, and every tenth line
						// is drawn darker. With size 10 the dark lines fall at 0, 100, 200 and so
						// on. A line sits on the far edge only when the width or height divides
						// evenly by the size.
						int Size = Math.Max(10, GridSize);

						HCPen LightLine = new HCPen(GridColor);
						HCPen DarkLine = new HCPen(ArtTools.Adjust(GridColor, -80));

						for (int W = 0; W <= Width; W += Size)
						{
							if ((W / Size) % 10 == 0)
							{
								Canvas.DrawLine(DarkLine, BLeft + ((int) (W * ZoomX)), BTop, BLeft + ((int) (W * ZoomX)), BTop + ((int) (Height * ZoomY)));
							}
							else
							{
								Canvas.DrawLine(LightLine, BLeft + ((int) (W * ZoomX)), BTop, BLeft + ((int) (W * ZoomX)), BTop + ((int) (Height * ZoomY)));
							}
						}

						for (int H = 0; H <= Height; H += Size)
						{
							if ((H / Size) % 10 == 0)
							{
								Canvas.DrawLine(DarkLine, BLeft, BTop + ((int) (H * ZoomY)), BLeft + ((int) (Width * ZoomX)), BTop + ((int) (H * ZoomY)));
							}
							else
							{
								Canvas.DrawLine(LightLine, BLeft, BTop + ((int) (H * ZoomY)), BLeft + ((int) (Width * ZoomX)), BTop + ((int) (H * ZoomY)));
							}
						}

						LightLine.Dispose();
						DarkLine.Dispose();
					}

					//draw shadow around movie
					HCPath Path = new HCPath();
					// Two 2-pixel strips below and to the right of the stage, offset by 2, form a
					// drop shadow.
					Path.AddRectangle(new HCRectangle(MovieBounds.Left + 2, MovieBounds.Bottom, MovieBounds.Width - 2, 2));
					Path.AddRectangle(new HCRectangle(MovieBounds.Right, MovieBounds.Top + 2, 2, MovieBounds.Height));
					Canvas.FillPath(ArtColors.ShadowBrush, Path);
				}

				// The saved state covers layer and grab drawing, and guides are drawn after it is
				// restored.
				Canvas.SaveState();

				//lets draw the scene

				double TheZoomY = ZoomY;

				// A supplied SBounds replaces the whole IBounds built below, including its font
				// zoom. The locally built bounds are used only when SBounds is null.
				if (SBounds != null)
				{
					TheZoomY = SBounds.FontZoom;
				}

				SpriteBounds IBounds = new SpriteBounds(BLeft, BTop, 0, 100, ZoomX, ZoomY, TheZoomY, ControlItems != null);

				if (SBounds != null) IBounds = SBounds;
				bool ControlVisible = false;

				//paint all the timelines...
				if (SBounds == null || SBounds.OnlyControlItems == false)
				{
					for (int I = MyCurrentScene.LayerCount - 1; I >= 0; I--) //Count -1 to draw in reverse order
					{
						MyCurrentScene[I].Render(Canvas, Bounds, Time, Library, IBounds, ref ControlVisible, Edit);
					}
				}

				if (ControlVisible) HasObject = true;

				//render items that are on the controls list
				if (ControlItems != null && (ControlVisible || (SBounds != null && SBounds.OnlyControlItems)))
				{
					for (int I = MyCurrentScene.LayerCount - 1; I >= 0; I--) //Count -1 to draw in reverse order
					{
						MyCurrentScene[I].RenderObjects(Canvas, Bounds, Time, Library, IBounds, ControlItems, Edit);
					}
				}

				// After a scene change, controls whose sprite belongs to another scene
				// (Key.Parent.Parent) are hidden once. Otherwise, on a normal pass where no
				// control is visible, the current scene's own controls are hidden.
				if (ControlItems != null && ControlItems.Count > 0 && OldScene != MyCurrentScene)
				{
					OldScene = MyCurrentScene;
					var II = ControlItems.GetEnumerator();

					while (II.MoveNext())
					{
						if (II.Current.Key.Parent.Parent != MyCurrentScene)
						{
							if (II.Current.Value.Visible) II.Current.Value.Visible = false;
						}
					}
				}
				else if (ControlVisible == false)
				{
					if (SBounds == null || SBounds.OnlyControlItems == false)
					{
						if (ControlItems != null && ControlItems.Count > 0)
						{
							var II = ControlItems.GetEnumerator();

							while (II.MoveNext())
							{
								if (II.Current.Key.Parent.Parent == MyCurrentScene)
								{
									if (II.Current.Value.Visible) II.Current.Value.Visible = false;
								}
							}
						}
					}
				}

				//finally render the grab point of the selected frame at top...
				ITimelineFrame Frame = LocalChange.Get(this).SelectedFrame;

				if (Edit && SBounds == null && Frame != null)
				{
					if (Frame.IsScript == false && Frame.IsVisibleAt(Time) && Frame.Hidden == false)
					{
						Frame.Parent.RenderGrab(this, Canvas, NewGrabbed);
					}

					ITimelineFrame[] SelectedFrames = LocalChange.Get(this).GetSelectedFrames(false);
					ITimelineFrame OtherFrame = null;

					for (int K = 0; K < SelectedFrames.Length; K++)
					{
						if (SelectedFrames[K].IsScript == false)
						{
							OtherFrame = SelectedFrames[K];

							if (OtherFrame.IsVisibleAt(Time) && OtherFrame.Hidden == false)
							{
								OtherFrame.Parent.RenderOtherGrab(Canvas, NewGrabbed);
							}
						}
					}
				}

				Canvas.RestoreState();

				if (Edit && ShowGuide)
				{
					// Guide lines run from 0 to Right + Left, past the bounds' right and bottom
					// edges. A vertical guide at value 150, with BLeft 133 and zoom 1.333, lands
					// at x = 133 + 200 = 333.
					int WWidth = Bounds.Right + Bounds.Left;
					int WHeight = Bounds.Bottom + Bounds.Top;

					HCPen Ruler = new HCPen(GuideColor);

					for (int I = 0; I < MyCurrentScene.GuideCount; I++)
					{
						Guide G = MyCurrentScene.GetGuide(I);

						if (G.Vertical)
						{
							Canvas.DrawLine(Ruler, BLeft + Tools.RoundDouble(ZoomX * G.Value), 0, BLeft + Tools.RoundDouble(ZoomX * G.Value), WHeight);
						}
						else
						{
							Canvas.DrawLine(Ruler, 0, BTop + Tools.RoundDouble(ZoomY * G.Value), WWidth, BTop + Tools.RoundDouble(ZoomY * G.Value));
						}
					}

					Ruler.Dispose();
				}
			}
		}

		/// <summary>
		/// Always a ratio of 1.
		/// </summary>
		public double GetEditorImageRatio()
		{
			return 1;
		}
        #endregion

        #endregion

        #region Library handling

        public void AddItem(int Index, object NewItem)
        {
        }

        public void RemoveItem(object NewItem)
        {
        }

        /// <summary>
        /// Resolves the item's name through the library, then runs the same search as the string
        /// overload.
        /// </summary>
        public bool InUse(ILibraryItem I, bool HasFrames)
        {
            string Name = Library.GetName(I);

            if (MyCurrentScene != null)
            {
                for (int J = 0; J < MyCurrentScene.LayerCount; J++)
                {
                    for (int K = 0; K < MyCurrentScene[J].Count; K++)
                    {
                        if (MyCurrentScene[J][K].ItemName == Name)
                        {
                            if (!HasFrames || MyCurrentScene[J][K].Count > 0) return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compares ItemName with ordinal string equality across every layer. When HasFrames is
        /// true, a matching sprite counts only if its own Count is above 0.
        /// </summary>
        public bool InUse(string Name, bool HasFrames)
        {
            //look on current scene...
            if (MyCurrentScene != null)
            {
                for (int J = 0; J < MyCurrentScene.LayerCount; J++)
                {
                    for (int K = 0; K < MyCurrentScene[J].Count; K++)
                    {
                        if (MyCurrentScene[J][K].ItemName == Name)
                        {
                            if (!HasFrames || MyCurrentScene[J][K].Count > 0) return true;
                        }
                    }
                }
            }

            return false;
        }

        public IDrawable GetEditorImage()
        {
            return new Drawable(Icons.timelineobject);
        }

        /// <summary>
        /// Builds the text from "~" and the runtime type name, so a subclass gets its own name.
        /// </summary>
        public LangText GetEditorName()
        {
            return new LangText("~" + GetType().Name);
        }

        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            //timelines do not have previews
        }
        #endregion
    }
}
