/*
 * Holds one keyframe of a sprite: its time, position, zoom, angle, opacity, skew, offset from the
 * rotation center and visibility, the settings for the move to the next keyframe, sound play and
 * loop flags, and a label. A frame is made blank, read from an XML element or copied for a new
 * parent, and ToXml writes only attributes that differ from the defaults the XML constructor falls
 * back on. The setters of the frame's own fields report each real change through
 * GlobalChange.ChangeValue under the property name. Several read-only members treat a null parent,
 * as left by Dispose, as a frame with no sprite.
 */
using System;
using SolbeRia;
using SolbeRia.Xml;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
	/// <summary>
	/// A keyframe of a sprite: where the item is at one time and how it moves on to the next
	/// keyframe.
	/// </summary>
	public class Frame : ITimelineFrame, IDisposable
	{
		/// <summary>
		/// May be null; ScriptId, UseTimeline, Hidden, Locked, FindHolder, ActualAngle and
		/// IsVisibleAt each take a separate path when it is.
		/// </summary>
		private Sprite MyParent;
		private int MyTime;
		private double MyX;
		private double MyY;
		/// <summary>
		/// Zoom 1 and opacity 100 are the defaults ToXml leaves out, so they must match the checks
		/// there.
		/// </summary>
		private double MyZoomX = 1;
		private double MyZoomY = 1;
		private Degrees MyAngle;
		private Percent MyOpacity = new Percent(100);
		private Easing MySkewX;
		private Easing MySkewY;
		private Degrees MyCAngle;
		private double MyCRadius;
		private bool MyVisible = true;
		private bool MyTransition;
		private Easing MyCurve;
		private EasingTypes MyEasingType = EasingTypes.Linear;
		private Percent MyEasingStrength = new Percent(100);
		private int MyRotations;
		private RotationDirection MyRotateDir = RotationDirection.Shortest;
		/// <summary>
		/// Defaults to true, so ToXml writes play only when it is false.
		/// </summary>
		private bool MyPlay = true;
		private bool MyLoop;
		private string MyLabel;

		#region Constructors

		public Frame(Sprite NewParent)
		{
			MyParent = NewParent;
		}

		public Frame(Sprite NewParent, int NewTime) : this(NewParent)
		{
			MyTime = NewTime;
		}

		/// <summary>
		/// Reads a Frame element as ToXml writes it; a missing attribute keeps its default.
		/// </summary>
		public Frame(Sprite NewParent, XmlNode N)
		{
			MyParent = NewParent;
			// Every attribute is optional; a missing one keeps the field initializer, which is the
			// same value ToXml skips writing.
			if (N["time"] != null) { MyTime = Tools.ToInt(N["time"].Value); }
			if (N["x"] != null) { MyX = Tools.ToDouble(N["x"].Value); }
			if (N["y"] != null) { MyY = Tools.ToDouble(N["y"].Value); }
			if (N["zoomx"] != null) { MyZoomX = Tools.ToDouble(N["zoomx"].Value); }
			if (N["zoomy"] != null) { MyZoomY = Tools.ToDouble(N["zoomy"].Value); }
			if (N["angle"] != null) { MyAngle = new Degrees(N["angle"].Value); }
			if (N["opacity"] != null) { MyOpacity = new Percent(Tools.ToInt(N["opacity"].Value)); }
			if (N["skewx"] != null) { MySkewX = new Easing(Tools.ToDouble(N["skewx"].Value)); }
			if (N["skewy"] != null) { MySkewY = new Easing(Tools.ToDouble(N["skewy"].Value)); }
			if (N["cangle"] != null) { MyCAngle = new Degrees(N["cangle"].Value); }
			if (N["cradius"] != null) { MyCRadius = Tools.ToDouble(N["cradius"].Value); }
			if (N["visible"] != null) { MyVisible = Convert.ToBoolean(N["visible"].Value); }
			if (N["transition"] != null) { MyTransition = Convert.ToBoolean(N["transition"].Value); }
			if (N["curve"] != null) { MyCurve = new Easing(Tools.ToDouble(N["curve"].Value)); }
			if (N["easingtype"] != null)
			{
				// Parsed ignoring case; an unknown name is swallowed and Linear stays.
				try { MyEasingType = (EasingTypes)Enum.Parse(typeof(EasingTypes), N["easingtype"].Value, true); }
				catch { }
			}
			if (N["easingstrength"] != null) { MyEasingStrength = new Percent(Tools.ToInt(N["easingstrength"].Value)); }
			if (N["rotations"] != null) { MyRotations = Tools.ToInt(N["rotations"].Value); }
			if (N["rotatedir"] != null)
			{
				// As with the easing type, an unknown name is swallowed and Shortest stays.
				try { MyRotateDir = (RotationDirection)Enum.Parse(typeof(RotationDirection), N["rotatedir"].Value, true); }
				catch { }
			}
			if (N["play"] != null) { MyPlay = Convert.ToBoolean(N["play"].Value); }
			if (N["loop"] != null) { MyLoop = Convert.ToBoolean(N["loop"].Value); }
			if (N["label"] != null) { MyLabel = N["label"].Value; }
		}

		public Frame(Frame Copy, Sprite NewParent)
		{
			MyParent = NewParent;
			// Copies every field but gives the copy the new parent, so the frame can belong to
			// another sprite.
			MyTime = Copy.Time;
			MyX = Copy.X;
			MyY = Copy.Y;
			MyZoomX = Copy.ZoomX;
			MyZoomY = Copy.ZoomY;
			MyAngle = Copy.Angle;
			MyOpacity = Copy.Opacity;
			MySkewX = Copy.SkewX;
			MySkewY = Copy.SkewY;
			MyCAngle = Copy.CAngle;
			MyCRadius = Copy.CRadius;
			MyVisible = Copy.Visible;
			MyTransition = Copy.Transition;
			MyCurve = Copy.Curve;
			MyEasingType = Copy.EasingType;
			MyEasingStrength = Copy.EasingStrength;
			MyRotations = Copy.Rotations;
			MyRotateDir = Copy.RotateDir;
			MyPlay = Copy.Play;
			MyLoop = Copy.Loop;
			MyLabel = Copy.Label;
		}

		public Frame Duplicate(Sprite NewParent)
		{
			return new Frame(this, NewParent);
		}

		#endregion

		#region ITimelineFrame

		public bool IsScript { get { return false; } }

		public Sprite Parent { get { return MyParent; } }

		/// <summary>
		/// The script id of the frame's sprite; an id another sprite of the movie holds is refused.
		/// </summary>
		[Editable(Help = "~ScriptIdHelp", Requires = new string[] { "HasScriptId" })]
		public ScriptId ScriptId
		{
			// A parentless frame has no script id.
			get { return MyParent == null ? null : MyParent.ScriptId; }
			// An empty value is always passed on to the sprite; any other id is taken only when
			// FindScriptId finds no holder for it.
			set { if (value == "" || MyParent.FindScriptId(value) == null) MyParent.ScriptId = value; }
		}

		/// <summary>
		/// The script id is offered only for a named sprite that has one and is not an animation.
		/// </summary>
		public bool HasScriptId { get { return MyParent != null && MyParent.ItemName != null && MyParent.HasScriptId && !MyParent.IsAnimation; } }

		public bool IsSound { get { return MyParent != null && MyParent.IsSound; } }

		public int Time
		{
			get { return MyTime; }
			set
			{
				MyTime = value;
				// Unlike the other setters, this one reports a change even when the time is the
				// same.
				GlobalChange.ChangeValue(this, "Time");
			}
		}

		[Editable(Help = "~XHelp")]
		public double X
		{
			get { return MyX; }
			// The change is reported only when the value really differs, so setting the same value
			// raises no event.
			set { if (MyX != value) { MyX = value; GlobalChange.ChangeValue(this, "X"); } }
		}

		[Editable(Help = "~YHelp")]
		public double Y
		{
			get { return MyY; }
			set { if (MyY != value) { MyY = value; GlobalChange.ChangeValue(this, "Y"); } }
		}

		/// <summary>
		/// 1 is 100 units wide on the stage.
		/// </summary>
		public double ZoomX
		{
			get { return MyZoomX; }
			set { if (MyZoomX != value) { MyZoomX = value; GlobalChange.ChangeValue(this, "ZoomX"); } }
		}

		public double ZoomY
		{
			get { return MyZoomY; }
			set { if (MyZoomY != value) { MyZoomY = value; GlobalChange.ChangeValue(this, "ZoomY"); } }
		}

		[Editable(Help = "~AngleHelp")]
		public Degrees Angle
		{
			get { return MyAngle; }
			set { if (MyAngle != value) { MyAngle = value; GlobalChange.ChangeValue(this, "Angle"); } }
		}

		/// <summary>
		/// The angle as drawn: items turning freely are drawn upright, items turning in quarters
		/// snap to 90 degree steps.
		/// </summary>
		public Degrees ActualAngle
		{
			get
			{
				// A parentless frame gets division 0 and falls through to the stored angle.
				int Division = MyParent == null ? 0 : MyParent.RotateDivision;
				if (Division == 360)
				{
					return new Degrees(0);
				}
				if (Division == 90)
				{
					// The int cast truncates toward zero: 140 gives (140 - 45) / 90 = 1.05, so 90;
					// 100 gives 0.61, so 0; 30 gives -0.17, which also becomes 0.
					return new Degrees(90 * ((int)((MyAngle.Value - 45) / 90)));
				}
				return MyAngle;
			}
		}

		[Editable(Min = 0, Max = 100, Help = "~OpacityHelp")]
		public Percent Opacity
		{
			get { return MyOpacity; }
			set { if (MyOpacity != value) { MyOpacity = value; GlobalChange.ChangeValue(this, "Opacity"); } }
		}

		public Easing SkewX
		{
			get { return MySkewX; }
			set { if (MySkewX != value) { MySkewX = value; GlobalChange.ChangeValue(this, "SkewX"); } }
		}

		public Easing SkewY
		{
			get { return MySkewY; }
			set { if (MySkewY != value) { MySkewY = value; GlobalChange.ChangeValue(this, "SkewY"); } }
		}

		/// <summary>
		/// Angle of the offset from the center of rotation.
		/// </summary>
		public Degrees CAngle
		{
			get { return MyCAngle; }
			set { if (MyCAngle != value) { MyCAngle = value; GlobalChange.ChangeValue(this, "CAngle"); } }
		}

		public double CRadius
		{
			get { return MyCRadius; }
			set { if (MyCRadius != value) { MyCRadius = value; GlobalChange.ChangeValue(this, "CRadius"); } }
		}

		[Editable(Help = "~VisibleHelp")]
		public bool Visible
		{
			get { return MyVisible; }
			set { if (MyVisible != value) { MyVisible = value; GlobalChange.ChangeValue(this, "Visible"); } }
		}

		[Editable(Help = "~TransitionHelp")]
		public bool Transition
		{
			get { return MyTransition; }
			set { if (MyTransition != value) { MyTransition = value; GlobalChange.ChangeValue(this, "Transition"); } }
		}

		[Editable(Help = "~UseTimelineHelp", Requires = new string[] { "HasUseTimeline" })]
		public bool UseTimeline
		{
			// Without a parent the frame counts as timeline-driven, and setting the value then
			// does nothing.
			get { return MyParent == null || MyParent.UseTimeline; }
			set
			{
				if (MyParent != null)
				{
					MyParent.UseTimeline = value;
				}
			}
		}

		public bool HasUseTimeline { get { return MyParent != null && MyParent.HasUseTimeline && !MyParent.IsAnimation; } }

		public bool Hidden
		{
			// Hidden if the sprite or the sprite's own parent is hidden.
			get { return MyParent != null && (MyParent.Hidden || (MyParent.Parent != null && MyParent.Parent.Hidden)); }
		}

		public bool Locked
		{
			get { return MyParent != null && (MyParent.Lock || (MyParent.Parent != null && MyParent.Parent.Lock)); }
		}

		public CenterBound CenterBounds
		{
			// Zoom 1 is 100 units, so ZoomX 1.5 at X 40 gives a box 150 wide centered on 40.
			get { return new CenterBound(MyX, MyY, 100 * MyZoomX, 100 * MyZoomY); }
			set
			{
				// Goes through the properties, so each of the four values that changes raises its
				// own change event.
				X = value.CenterX;
				Y = value.CenterY;
				ZoomX = value.Width / 100;
				ZoomY = value.Height / 100;
			}
		}

		public ISceneHolder FindHolder
		{
			get { return MyParent == null ? null : MyParent.FindHolder; }
		}

		/// <summary>
		/// True while this is the keyframe in force: from its time up to the next keyframe.
		/// </summary>
		public bool IsVisibleAt(double MovieTime)
		{
			if (MyParent == null)
			{
				// With no sprite to compare against, only an exact time match counts.
				return MovieTime == MyTime;
			}
			if (!MyParent.UseTimeline)
			{
				// When the sprite does not follow the timeline, only its chosen state frame is
				// visible, whatever the time.
				return MyParent.StateFrame == this;
			}
			if (MovieTime < MyTime)
			{
				return false;
			}
			// Finds this frame's place in the sprite's list; with keyframes at 0, 10 and 20 and
			// time 15, the frame at 10 is in force because 15 < 20, and the last frame stays in
			// force for any later time.
			for (int i = 0; i < MyParent.Count; i++)
			{
				if (MyParent[i] == this)
				{
					return i + 1 >= MyParent.Count || MovieTime < MyParent[i + 1].Time;
				}
			}
			// Reached when this frame is not in its parent's list.
			return false;
		}

		#endregion

		#region Transition and sound

		/// <summary>
		/// Bend of the path to the next keyframe; 0 is a straight line.
		/// </summary>
		public Easing Curve
		{
			get { return MyCurve; }
			set { if (MyCurve != value) { MyCurve = value; GlobalChange.ChangeValue(this, "Curve"); } }
		}

		[Editable(Requires = new string[] { "Transition" }, Help = "~EasingTypeHelp")]
		public EasingTypes EasingType
		{
			get { return MyEasingType; }
			set { if (MyEasingType != value) { MyEasingType = value; GlobalChange.ChangeValue(this, "EasingType"); } }
		}

		[Editable(Min = 0, Max = 100, Requires = new string[] { "Transition" }, Help = "~EasingStrengthHelp")]
		public Percent EasingStrength
		{
			get { return MyEasingStrength; }
			set { if (MyEasingStrength != value) { MyEasingStrength = value; GlobalChange.ChangeValue(this, "EasingStrength"); } }
		}

		/// <summary>
		/// Whole extra turns made on the way to the next keyframe.
		/// </summary>
		public int Rotations
		{
			get { return MyRotations; }
			set { if (MyRotations != value) { MyRotations = value; GlobalChange.ChangeValue(this, "Rotations"); } }
		}

		public RotationDirection RotateDir
		{
			get { return MyRotateDir; }
			set { if (MyRotateDir != value) { MyRotateDir = value; GlobalChange.ChangeValue(this, "RotateDir"); } }
		}

		/// <summary>
		/// For sounds: true starts the sound at this keyframe, false stops it.
		/// </summary>
		public bool Play
		{
			get { return MyPlay; }
			set { if (MyPlay != value) { MyPlay = value; GlobalChange.ChangeValue(this, "Play"); } }
		}

		public bool Loop
		{
			get { return MyLoop; }
			set { if (MyLoop != value) { MyLoop = value; GlobalChange.ChangeValue(this, "Loop"); } }
		}

		[Editable(Help = "~LabelHelp")]
		public string Label
		{
			get { return MyLabel; }
			set { if (MyLabel != value) { MyLabel = value; GlobalChange.ChangeValue(this, "Label"); } }
		}

		#endregion

		public bool Match(Frame OldFrame)
		{
			// Opacity and easing strength are compared as ints, and the label is compared with
			// string equality, so null and empty differ.
			return MyTime == OldFrame.Time && MyX == OldFrame.X && MyY == OldFrame.Y
				&& MyZoomX == OldFrame.ZoomX && MyZoomY == OldFrame.ZoomY && MyAngle == OldFrame.Angle
				&& (int)MyOpacity == (int)OldFrame.Opacity && MySkewX == OldFrame.SkewX && MySkewY == OldFrame.SkewY
				&& MyCAngle == OldFrame.CAngle && MyCRadius == OldFrame.CRadius && MyVisible == OldFrame.Visible
				&& MyTransition == OldFrame.Transition && MyCurve == OldFrame.Curve && MyEasingType == OldFrame.EasingType
				&& (int)MyEasingStrength == (int)OldFrame.EasingStrength && MyRotations == OldFrame.Rotations
				&& MyRotateDir == OldFrame.RotateDir && MyPlay == OldFrame.Play && MyLoop == OldFrame.Loop
				&& MyLabel == OldFrame.Label;
		}

		/// <summary>
		/// Writes a Frame element; attributes at their default are left out, and the XmlNode
		/// constructor restores the same defaults.
		/// </summary>
		public string ToXml()
		{
			HCStringBuilder Xml = new HCStringBuilder();
			// Time, x and y are always written; every other attribute only when it is not at its
			// default.
			Xml.Append("\t\t\t\t<Frame time=\"" + MyTime + "\" x=\"" + Tools.ToDoubleOrInt(MyX) + "\" y=\"" + Tools.ToDoubleOrInt(MyY) + "\"");
			if (MyZoomX != 1) { Xml.Append(" zoomx=\"" + Tools.ToDoubleOrInt(MyZoomX) + "\""); }
			if (MyZoomY != 1) { Xml.Append(" zoomy=\"" + Tools.ToDoubleOrInt(MyZoomY) + "\""); }
			if (MyAngle.Value != 0) { Xml.Append(" angle=\"" + Tools.ToDoubleOrInt(MyAngle.Value) + "\""); }
			if ((int)MyOpacity != 100) { Xml.Append(" opacity=\"" + (int)MyOpacity + "\""); }
			if (MySkewX.Value != 0) { Xml.Append(" skewx=\"" + Tools.ToDoubleOrInt(MySkewX.Value) + "\""); }
			if (MySkewY.Value != 0) { Xml.Append(" skewy=\"" + Tools.ToDoubleOrInt(MySkewY.Value) + "\""); }
			if (MyCAngle.Value != 0) { Xml.Append(" cangle=\"" + Tools.ToDoubleOrInt(MyCAngle.Value) + "\""); }
			if (MyCRadius != 0) { Xml.Append(" cradius=\"" + Tools.ToDoubleOrInt(MyCRadius) + "\""); }
			// A bool prints as "False" or "True", which Convert.ToBoolean in the XML constructor
			// reads back.
			if (!MyVisible) { Xml.Append(" visible=\"" + MyVisible + "\""); }
			if (MyTransition) { Xml.Append(" transition=\"" + MyTransition + "\""); }
			if (MyCurve.Value != 0) { Xml.Append(" curve=\"" + Tools.ToDoubleOrInt(MyCurve.Value) + "\""); }
			if (MyEasingType != EasingTypes.Linear) { Xml.Append(" easingtype=\"" + MyEasingType + "\""); }
			if ((int)MyEasingStrength != 100) { Xml.Append(" easingstrength=\"" + (int)MyEasingStrength + "\""); }
			if (MyRotations != 0) { Xml.Append(" rotations=\"" + MyRotations + "\""); }
			if (MyRotateDir != RotationDirection.Shortest) { Xml.Append(" rotatedir=\"" + MyRotateDir + "\""); }
			if (!MyPlay) { Xml.Append(" play=\"" + MyPlay + "\""); }
			if (MyLoop) { Xml.Append(" loop=\"" + MyLoop + "\""); }
			// An empty label is left out, so it reads back as null.
			if (!string.IsNullOrEmpty(MyLabel)) { Xml.Append(" label=\"" + Tools.AttEncode(MyLabel) + "\""); }
			Xml.Append(" />\r\n");
			return Xml.ToString();
		}

		public void Dispose()
		{
			// Only drops the parent link; the frame itself stays usable as a parentless frame.
			MyParent = null;
		}

		public override string ToString()
		{
			return "[Frame " + MyTime + "]";
		}
	}
}
