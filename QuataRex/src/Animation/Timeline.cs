/*
 * A library item that carries its own movie (TimelineData) and keeps a separate TimelineState for
 * each placed sprite. States are stored twice: by sprite reference and by the sprite's
 * ParentScriptId + ScriptId string. Players call Update on every tick to move a copy on.
 * Script-facing calls such as GotoAndPlay and PlayClip find a state only through that id string,
 * so a call with an id that has not been registered acts on a fresh state that is not kept. Reset
 * empties both maps, so the next lookup rebuilds each state from the data's current speed and
 * autoplay.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;

namespace QuataRex.Animation
{
	/// <summary>
	/// A library item holding its own small movie (TimelineData) that plays inside a sprite.
	/// Each placed copy plays on its own, kept in a TimelineState.
	/// </summary>
	public class Timeline : ILibraryItem, IEditableObject, IAnimatedObject
	{
		private Movie MyMovieParent;
		private TimelineData MyData;
		private string MyFolder;

		/// <summary>
		/// When two sprites give the same id, the id keeps the first one's state, so script calls
		/// by id reach only that copy.
		/// </summary>
		private Dictionary<Sprite, TimelineState> MyDetails = new Dictionary<Sprite, TimelineState>();
		private Dictionary<string, TimelineState> MyIdDetails = new Dictionary<string, TimelineState>();

		#region Constructors

		public Timeline(Movie NewParent)
		{
			MyMovieParent = NewParent;
			MyData = new TimelineData(this);
		}

		/// <summary>
		/// Reads a Timeline element as ToXml writes it; its Data child is the timeline's movie.
		/// </summary>
		public Timeline(Movie NewParent, XmlNode N)
		{
			MyMovieParent = NewParent;
			if (N["folder"] != null) { MyFolder = N["folder"].Value; }
			// Only the first child named "data" (in any case) is read; any later ones are ignored.
			for (XmlNode Child = N.FirstChild; Child != null; Child = Child.NextSibling)
			{
				if (Tools.StringToLower(Child.Name) == "data")
				{
					MyData = new TimelineData(this, Child);
					break;
				}
			}
			// An element with no Data child still gets an empty TimelineData, so MyData is never
			// null after construction.
			if (MyData == null)
			{
				MyData = new TimelineData(this);
			}
		}

		public Timeline(Timeline Copy, bool Full)
		{
			MyMovieParent = Copy.MovieParent;
			MyFolder = Copy.Folder;
			// Only the data is copied; the new timeline starts with empty state maps.
			MyData = Copy.TimelineData.Duplicate(this, Full);
		}

		public ILibraryItem Duplicate()
		{
			return new Timeline(this, true);
		}

		public ILibraryItem Duplicate(bool Full)
		{
			return new Timeline(this, Full);
		}

		#endregion

		#region Properties

		public Movie MovieParent { get { return MyMovieParent; } }

		public TimelineData TimelineData { get { return MyData; } }

		public double Speed
		{
			get { return MyData.Speed; }
			set { MyData.Speed = value; }
		}

		public bool Loop
		{
			get { return MyData.Loop; }
			set { MyData.Loop = value; }
		}

		public bool AutoPlay
		{
			get { return MyData.AutoPlay; }
			set { MyData.AutoPlay = value; }
		}

		/// <summary>
		/// Compares folder and data only, not the per-copy playback states.
		/// </summary>
		public bool Match(Timeline OldTimeline)
		{
			return MyFolder == OldTimeline.Folder && MyData.Match(OldTimeline.TimelineData);
		}

		/// <summary>
		/// Passes a library rename on to the timeline's sprites.
		/// </summary>
		public void Rename(string OldName, string NewName)
		{
			if (MyData.CurrentScene != null)
			{
				MyData.CurrentScene.Rename(OldName, NewName);
			}
		}

		#endregion

		#region ILibraryItem

		public LibraryItemTypes Type { get { return LibraryItemTypes.Timeline; } }

		public object Value
		{
			get { return MyData; }
			// A value that is not a TimelineData throws on the cast; existing states keep the
			// speed they were made with.
			set { MyData = (TimelineData)value; }
		}

		public string Folder { get { return MyFolder; } set { MyFolder = value; } }

		public HCSize DefaultSize { get { return new HCSize(MyData.Width, MyData.Height); } }

		public string SortName { get { return null; } }

		public bool AllowInTimeline { get { return true; } }

		public bool AllowReload { get { return false; } }

		public bool AllowRename { get { return true; } }

		public bool AllowSave { get { return true; } }

		public bool AllowInMovie { get { return true; } }

		public bool AllowConvertToImage { get { return true; } }

		public bool AllowFlip { get { return false; } }

		public bool AllowSkew { get { return true; } }

		public bool AllowEdit { get { return true; } }

		public bool ContainsImages { get { return false; } }

		public bool ContainsImage(string Image) { return false; }

		public bool HasScriptId { get { return true; } }

		public bool HasVerticalText { get { return false; } }

		public bool HasWebPage { get { return false; } }

		public bool HasOuterBorder { get { return false; } }

		public int RotateDivision(ISceneHolder Movie) { return 0; }

		/// <summary>
		/// The constructor taking an XmlNode reads back the folder attribute and the Data child,
		/// but not the name.
		/// </summary>
		public string ToXml(string Name)
		{
			HCStringBuilder Xml = new HCStringBuilder();
			Xml.Append("\t\t<Timeline name=\"" + Tools.AttEncode(Name) + "\"");
			if (!string.IsNullOrEmpty(MyFolder)) { Xml.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\""); }
			Xml.Append(">\r\n");
			Xml.Append(MyData.ToXml());
			Xml.Append("\t\t</Timeline>\r\n");
			return Xml.ToString();
		}

		public void Dispose()
		{
			MyDetails.Clear();
			MyIdDetails.Clear();
			if (MyData.CurrentScene != null)
			{
				MyData.CurrentScene.Dispose();
			}
		}

		#endregion

		#region IEditableObject

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.timelineobject);
		}

		public LangText GetEditorName()
		{
			return new LangText("~" + GetType().Name);
		}

		public double GetEditorImageRatio()
		{
			return 1;
		}

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// The icon is a square as tall as the box, and the text fills the rest with 4-pixel
			// gaps; for Left 10, Right 110, Height 20, the icon spans 10..30 and the text starts
			// at 34 with width 76.
			HCRectangle Icon = new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height);
			GetEditorImage().Draw(Canvas, Icon, ArtColors.DrawStyle());
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
				new HCRectangle(Icon.Right + 4, Box.Top, Box.Right - 4 - Icon.Right, Box.Height));
		}

		#endregion

		#region Playing

		public void AddState(Sprite NewSprite)
		{
			GetIdDetails(NewSprite);
		}

		/// <summary>
		/// The playback of a placed copy, made on first use with the timeline's speed and
		/// autoplay; it is also found by the copy's ParentScriptId + ScriptId. A null sprite gets a
		/// fresh state that is not kept.
		/// </summary>
		public TimelineState GetIdDetails(Sprite NewSprite)
		{
			// Both maps are guarded by this lock; Update takes the same lock and calls in here,
			// which Monitor re-entrancy allows.
			lock (this)
			{
				if (NewSprite == null)
				{
					return NewState();
				}
				TimelineState State;
				if (!MyDetails.TryGetValue(NewSprite, out State))
				{
					State = NewState();
					MyDetails.Add(NewSprite, State);
					string Id = NewSprite.ParentScriptId + NewSprite.ScriptId;
					if (!MyIdDetails.ContainsKey(Id ?? ""))
					{
						MyIdDetails.Add(Id ?? "", State);
					}
				}
				return State;
			}
		}

		/// <summary>
		/// The playback registered under a script id, or a fresh unkept state for an unknown id.
		/// </summary>
		public TimelineState GetIdDetails(string NewId)
		{
			lock (this)
			{
				TimelineState State;
				if (MyIdDetails.TryGetValue(NewId ?? "", out State))
				{
					return State;
				}
				return NewState();
			}
		}

		private TimelineState NewState()
		{
			TimelineState State = new TimelineState();
			// A new copy starts at frame 0 and plays only if the data's AutoPlay is set.
			State.Speed = MyData.Speed;
			State.Playing = MyData.AutoPlay;
			return State;
		}

		/// <summary>
		/// Moves a visible, playing copy on by TimeChange frames at its speed; a clip stops at its
		/// end, a clip loop starts over, and the end of the scene loops or stops by Loop.
		/// </summary>
		public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
		{
			lock (this)
			{
				TimelineState S = GetIdDetails(NewSprite);
				// Paused or hidden copies keep their frame but still return their effective speed.
				if (S.Playing && NewSprite.IsCurrentVisible)
				{
					// For TimeChange 1 and Speed 0.5, the frame moves on by half a frame.
					S.Frame += TimeChange * S.Speed;
					int Last = MyData.CurrentScene == null ? 0 : MyData.CurrentScene.LastTime;
					if (S.InClip)
					{
						// The end test follows the direction of the speed; the frame is clamped to
						// EndFrame and playback stops.
						if ((S.Speed >= 0 && S.Frame >= S.EndFrame) || (S.Speed < 0 && S.Frame <= S.EndFrame))
						{
							S.Frame = S.EndFrame;
							S.Playing = false;
							S.InClip = false;
						}
					}
					else if (S.InClipLoop)
					{
						if ((S.Speed >= 0 && S.Frame >= S.EndFrame) || (S.Speed < 0 && S.Frame <= S.EndFrame))
						{
							// Any overshoot is dropped: with StartFrame 10 and EndFrame 20, a
							// frame of 19.5 plus 1 gives 20.5, which goes back to 10.
							S.Frame = S.StartFrame;
						}
					}
					else if (S.Speed >= 0 && S.Frame > Last)
					{
						if (MyData.Loop)
						{
							S.Frame = 0;
						}
						else
						{
							S.Frame = Last;
							S.Playing = false;
						}
					}
					else if (S.Speed < 0 && S.Frame < 0)
					{
						if (MyData.Loop)
						{
							S.Frame = Last;
						}
						else
						{
							S.Frame = 0;
							S.Playing = false;
						}
					}
				}
				return S.Speed * MovieSpeed;
			}
		}

		/// <summary>
		/// Each state is rebuilt from the data's current settings on its next lookup.
		/// </summary>
		public void Reset()
		{
			lock (this)
			{
				MyDetails.Clear();
				MyIdDetails.Clear();
			}
		}

		public void GotoAndPlay(string ScriptId, double Value)
		{
			TimelineState S = GetIdDetails(ScriptId);
			// Clearing both clip modes returns the copy to scene-end looping under Loop.
			S.InClip = false;
			S.InClipLoop = false;
			S.Frame = Value;
			S.Playing = true;
		}

		public void GotoAndStop(string ScriptId, double Value)
		{
			TimelineState S = GetIdDetails(ScriptId);
			S.InClip = false;
			S.InClipLoop = false;
			S.Playing = false;
			S.Frame = Value;
		}

		public void Play(string ScriptId)
		{
			TimelineState S = GetIdDetails(ScriptId);
			S.InClip = false;
			S.InClipLoop = false;
			S.Playing = true;
		}

		public void Pause(string ScriptId)
		{
			// Pause and Resume leave the frame and any clip mode as they are, unlike Play and
			// Stop.
			GetIdDetails(ScriptId).Playing = false;
		}

		public void Resume(string ScriptId)
		{
			GetIdDetails(ScriptId).Playing = true;
		}

		public void Stop(string ScriptId)
		{
			TimelineState S = GetIdDetails(ScriptId);
			S.InClip = false;
			S.InClipLoop = false;
			S.Playing = false;
			S.Frame = 0;
		}

		public void PlayClip(string ScriptId, double Start, double End)
		{
			TimelineState S = GetIdDetails(ScriptId);
			// With End before Start and a positive speed, the first visible tick finds Frame >=
			// EndFrame, so the frame is set to End and playback stops.
			S.Frame = Start;
			S.EndFrame = End;
			S.InClip = true;
			S.InClipLoop = false;
			S.Playing = true;
		}

		public void PlayLoop(string ScriptId, double Start, double End)
		{
			// Loops the same span from its start: StartLoop equals Start.
			PlayThenLoop(ScriptId, Start, Start, End);
		}

		/// <summary>
		/// Plays from Start to End once, then loops StartLoop to End.
		/// </summary>
		public void PlayThenLoop(string ScriptId, double Start, double StartLoop, double End)
		{
			TimelineState S = GetIdDetails(ScriptId);
			// For Start 0, StartLoop 10, End 20, the first pass runs 0..20, and each later pass
			// runs 10..20.
			S.Frame = Start;
			S.StartFrame = StartLoop;
			S.EndFrame = End;
			S.InClip = false;
			S.InClipLoop = true;
			S.Playing = true;
		}

		public void SetTime(string ScriptId, double Value)
		{
			GetIdDetails(ScriptId).Frame = Value;
		}

		public double GetTime(string ScriptId)
		{
			return GetIdDetails(ScriptId).Frame;
		}

		public void SetFrame(string ScriptId, int Value)
		{
			GetIdDetails(ScriptId).Frame = Value;
		}

		public int GetFrame(string ScriptId)
		{
			// The cast truncates toward zero: 4.9 gives 4, and -0.5 gives 0.
			return (int)GetIdDetails(ScriptId).Frame;
		}

		public void SetSpeed(string ScriptId, double Value)
		{
			GetIdDetails(ScriptId).Speed = Value;
		}

		public double GetSpeed(string ScriptId)
		{
			return GetIdDetails(ScriptId).Speed;
		}

		#endregion
	}
}
