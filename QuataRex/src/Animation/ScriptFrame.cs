/*
 * Describes a timeline frame that carries a script at a whole-number time instead of drawn
 * content. Its position, angle, zoom, skew and opacity properties return fixed defaults and ignore
 * assignments, so only Time, Label and Script hold state. A frame belongs to a FrameScripts
 * parent, through which it reaches its scene and scene holder. It is saved with ToXml, rebuilt by
 * the XML constructor and copied with Duplicate.
 */
using System;
using SolbeRia;
using SolbeRia.Xml;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
	public class ScriptFrame : ITimelineFrame
	{
		Script		MyScript;
		int			MyTime;
		FrameScripts MyParent;
		string		MyLabel;
		#region ITimelineFrame implementation
		public bool		IsScript		{ get { return true; } }
		[Editable(Help = "~ScriptFrameHelp", Variables = new string[] { "ID:String" })]
		public Script	Script
		{
			get
			{
				return MyScript;
			}
			set
			{
				if (MyScript != value)
				{
					MyScript = value;
					GlobalChange.ChangeValue(this, "Script");
				}
			}
		}
		[Editable(Help="~LabelHelp")]
		public string	Label
		{
			get
			{
				return MyLabel;
			}
			set
			{
				if (MyLabel != value)
				{
					MyLabel = value;
					GlobalChange.ChangeValue(this, "Label");
				}
			}
		}
		/// <summary>
		/// Compares the double movie time with the integer frame time exactly, so a frame at Time 5
		/// is visible at 5.0 but not at 4.999.
		/// </summary>
		public bool		IsVisibleAt(double MovieTime)
		{
			return MovieTime == Time;
		}
		public CenterBound CenterBounds
		{
			get
			{
				return new CenterBound();
			}
			set
			{
			}
		}
		public bool		Hidden			{ get { return false; } }
		public bool		Locked			{ get { return false; } }
		public bool		Transition
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool		Visible
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		public bool		UseTimeline
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		public Degrees	Angle
		{
			get
			{
				return new Degrees();
			}
			set
			{
			}
		}
		public Degrees	ActualAngle
		{
			get
			{
				return new Degrees();
			}
			set
			{
			}
		}
		public Percent	Opacity
		{
			get
			{
				return new Percent();
			}
			set
			{
			}
		}
		public Sprite	Parent		{ get { return null; } }
		public double	X
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public double	Y
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public double	ZoomX
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public double	ZoomY
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public Degrees	CAngle
		{
			get
			{
				return new Degrees(0);
			}
			set
			{
			}
		}
		public double	CRadius
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public Easing	SkewX
		{
			get
			{
				return new Easing();
			}
			set
			{
			}
		}
		public Easing	SkewY
		{
			get
			{
				return new Easing();
			}
			set
			{
			}
		}
		/// <summary>
		/// Walks from FrameScripts to its Scene and then to that scene's Parent, giving null when
		/// the frame's parent or the scene link is missing.
		/// </summary>
		public ISceneHolder FindHolder { get { return (MyParent == null || MyParent.Parent == null) ? null : MyParent.Parent.Parent; } }
		public Scene ParentScene { get { return (MyParent == null || MyParent.Parent == null) ? null : MyParent.Parent; } }
		public int		Time
		{
			get
			{
				return MyTime;
			}
			// Unlike Script and Label, this setter raises a change notification even when the
			// value does not change.
			set
			{
				MyTime = value;
				GlobalChange.ChangeValue(this, "Time");
			}
		}
		#endregion
		/// <summary>
		/// Script and Label start null and Time starts at 0.
		/// </summary>
		public ScriptFrame(FrameScripts NewParent)
		{
			MyParent = NewParent;
		}
		/// <summary>
		/// Emits the time attribute always and the label attribute only when it is non-empty.
		/// </summary>
		public string ToXml()
		{
			HCStringBuilder XmlStr = new HCStringBuilder();
			XmlStr.Append("\t\t\t<Script time=\"" + Time + "\"");
			if (!string.IsNullOrEmpty(Label))
			{
				XmlStr.Append(" label=\"" + Tools.XmlEncode(MyLabel) + "\"");
			}
			// The script goes in as element text, and the XML constructor reads it back from
			// InnerText.
			XmlStr.Append(">" + Tools.XmlEncode(MyScript.ToString()) + "</Script>\r\n");
			return XmlStr.ToString();
		}
		public ScriptFrame(XmlNode N, FrameScripts NewParent)
		{
			// N is used without a null check. A missing time attribute leaves Time at 0, and the
			// script is always built from the element text, empty or not.
			if (N["time"] != null) MyTime = Tools.ToInt(N["time"].Value);
			if (N["label"] != null) MyLabel = N["label"].Value;
			MyScript = new Script(N.InnerText);
			MyParent = NewParent;
		}
		public ScriptFrame Duplicate(FrameScripts NewParent)
		{
			return new ScriptFrame(this, NewParent);
		}
		/// <summary>
		/// Compares time, label and script, the last through the != operator of Script; the parent
		/// is not compared.
		/// </summary>
		public bool Match(ScriptFrame OldFrame)
		{
			if (MyTime != OldFrame.Time) return false;
			if (MyLabel != OldFrame.Label) return false;
			if (MyScript != OldFrame.Script) return false;
			return true;
		}
		public ScriptFrame(ScriptFrame Copy, FrameScripts NewParent)
		{
			MyTime = Copy.Time;
			MyLabel = Copy.Label;
			// Builds a new Script from the source's Value, and the copy takes the given parent
			// instead of the original's.
			MyScript = new Script(Copy.Script.Value);
			MyParent = NewParent;
		}
	}
}
