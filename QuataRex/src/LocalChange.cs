using System.Collections.Generic;
using SolbeRia;
using QuataRex.Animation;

namespace QuataRex
{
	/// <summary>
	/// The editing state of one movie or timeline that is not saved with it: the current time,
	/// the selected layer and frames, and the undo history. Saved tells whether the document
	/// has unsaved changes.
	/// </summary>
	public class LocalChange
	{
		private static Dictionary<ISceneHolder, LocalChange> MyChanges = new Dictionary<ISceneHolder, LocalChange>();
		private static LocalChange MyNoHolder;
		private static bool MySaved = true;

		private ISceneHolder MyHolder;
		private int MyTime;
		private Layer MySelectedLayer;
		private ITimelineFrame MySelectedFrame;
		private List<ITimelineFrame> MySelectedFrames = new List<ITimelineFrame>();
		private UndoHistory MyUndo = new UndoHistory();

		private LocalChange(ISceneHolder NewHolder)
		{
			MyHolder = NewHolder;
		}

		/// <summary>
		/// The state of a holder, made on first use; a null holder shares one state.
		/// </summary>
		public static LocalChange Get(ISceneHolder Holder)
		{
			lock (MyChanges)
			{
				if (Holder == null)
				{
					if (MyNoHolder == null)
					{
						MyNoHolder = new LocalChange(null);
					}
					return MyNoHolder;
				}
				LocalChange Result;
				if (!MyChanges.TryGetValue(Holder, out Result))
				{
					Result = new LocalChange(Holder);
					MyChanges.Add(Holder, Result);
				}
				return Result;
			}
		}

		/// <summary>
		/// False once the document has changes that are not saved; a change raises the "Saved" item.
		/// </summary>
		public static bool Saved
		{
			get { return MySaved; }
			set
			{
				if (MySaved != value)
				{
					MySaved = value;
					GlobalChange.ChangeItem("Saved");
				}
			}
		}

		private void Changed(string Name)
		{
			GlobalChange.ChangeItem((MyHolder != null && MyHolder.ChangeName == ISceneNames.Timeline ? "Timeline" : "Movie") + Name);
		}

		public UndoHistory Undo { get { return MyUndo; } }

		/// <summary>
		/// The frame time shown in the editor.
		/// </summary>
		public int Time
		{
			get { return MyTime; }
			set
			{
				if (MyTime != value)
				{
					MyTime = value;
					Changed("Time");
				}
			}
		}

		public Layer SelectedLayer
		{
			get { return MySelectedLayer; }
			set
			{
				if (MySelectedLayer != value)
				{
					MySelectedLayer = value;
					Changed("SelectedLayer");
				}
			}
		}

		/// <summary>
		/// The main selected frame. Setting it makes it the only selected frame (null clears the
		/// selection).
		/// </summary>
		public ITimelineFrame SelectedFrame
		{
			get { return MySelectedFrame; }
			set
			{
				if (MySelectedFrame == value && MySelectedFrames.Count == (value == null ? 0 : 1))
				{
					return;
				}
				MySelectedFrames.Clear();
				if (value != null)
				{
					MySelectedFrames.Add(value);
				}
				MySelectedFrame = value;
				Changed("SelectedFrame");
			}
		}

		public int SelectedFrameCount { get { return MySelectedFrames.Count; } }

		public bool HasSelectedFrame(ITimelineFrame Frame)
		{
			return MySelectedFrames.Contains(Frame);
		}

		/// <summary>
		/// Adds a frame to the selection; it becomes the main frame when none is selected.
		/// </summary>
		public void SelectFrame(ITimelineFrame Frame)
		{
			if (Frame == null || MySelectedFrames.Contains(Frame))
			{
				return;
			}
			MySelectedFrames.Add(Frame);
			if (MySelectedFrame == null)
			{
				MySelectedFrame = Frame;
			}
			Changed("SelectedFrame");
		}

		/// <summary>
		/// Takes a frame out of the selection; if it was the main frame, the next selected one
		/// takes its place.
		/// </summary>
		public void DeselectFrame(ITimelineFrame Frame)
		{
			if (!MySelectedFrames.Remove(Frame))
			{
				return;
			}
			if (MySelectedFrame == Frame)
			{
				MySelectedFrame = MySelectedFrames.Count > 0 ? MySelectedFrames[0] : null;
			}
			Changed("SelectedFrame");
		}

		/// <summary>
		/// The selected frames; without IncludeSelected the main frame is left out.
		/// </summary>
		public ITimelineFrame[] GetSelectedFrames(bool IncludeSelected)
		{
			List<ITimelineFrame> Result = new List<ITimelineFrame>();
			for (int i = 0; i < MySelectedFrames.Count; i++)
			{
				if (IncludeSelected || MySelectedFrames[i] != MySelectedFrame)
				{
					Result.Add(MySelectedFrames[i]);
				}
			}
			return Result.ToArray();
		}

		/// <summary>
		/// The sprites of the selected frames, each once; without IncludeSelected the main
		/// frame's sprite is only included when another selected frame belongs to it.
		/// </summary>
		public Sprite[] GetSelectedSprites(bool IncludeSelected)
		{
			List<Sprite> Result = new List<Sprite>();
			ITimelineFrame[] Frames = GetSelectedFrames(IncludeSelected);
			for (int i = 0; i < Frames.Length; i++)
			{
				if (!Frames[i].IsScript && Frames[i].Parent != null && !Result.Contains(Frames[i].Parent))
				{
					Result.Add(Frames[i].Parent);
				}
			}
			return Result.ToArray();
		}

		/// <summary>
		/// For each selected frame, its time minus the main frame's time.
		/// </summary>
		public Dictionary<ITimelineFrame, int> GetSelectedTimeOffsets()
		{
			Dictionary<ITimelineFrame, int> Result = new Dictionary<ITimelineFrame, int>();
			int Start = MySelectedFrame == null ? 0 : MySelectedFrame.Time;
			for (int i = 0; i < MySelectedFrames.Count; i++)
			{
				Result[MySelectedFrames[i]] = MySelectedFrames[i].Time - Start;
			}
			return Result;
		}

		/// <summary>
		/// The selected frames for the clipboard: a Frames element whose time is the earliest
		/// frame, holding a Scripts element for script frames and a Sprite element per sprite.
		/// </summary>
		public string GetSelectedXml()
		{
			int Time = int.MaxValue;
			List<ScriptFrame> Scripts = new List<ScriptFrame>();
			List<Sprite> Sprites = new List<Sprite>();
			Dictionary<Sprite, List<Frame>> Frames = new Dictionary<Sprite, List<Frame>>();
			for (int i = 0; i < MySelectedFrames.Count; i++)
			{
				ITimelineFrame F = MySelectedFrames[i];
				Time = System.Math.Min(Time, F.Time);
				if (F is ScriptFrame)
				{
					Scripts.Add((ScriptFrame)F);
				}
				else if (F is Frame && F.Parent != null)
				{
					if (!Frames.ContainsKey(F.Parent))
					{
						Sprites.Add(F.Parent);
						Frames.Add(F.Parent, new List<Frame>());
					}
					Frames[F.Parent].Add((Frame)F);
				}
			}
			if (Time == int.MaxValue)
			{
				Time = 0;
			}
			HCStringBuilder Xml = new HCStringBuilder();
			Xml.Append("<Frames time=\"" + Time + "\">\r\n");
			if (Scripts.Count > 0)
			{
				Scripts.Sort((A, B) => A.Time.CompareTo(B.Time));
				Xml.Append("\t<Scripts>\r\n");
				for (int i = 0; i < Scripts.Count; i++)
				{
					Xml.Append(Scripts[i].ToXml());
				}
				Xml.Append("\t</Scripts>\r\n");
			}
			for (int i = 0; i < Sprites.Count; i++)
			{
				List<Frame> SpriteFrames = Frames[Sprites[i]];
				SpriteFrames.Sort((A, B) => A.Time.CompareTo(B.Time));
				Xml.Append("\t<Sprite item=\"" + Tools.AttEncode(Sprites[i].ItemName) + "\">\r\n");
				for (int j = 0; j < SpriteFrames.Count; j++)
				{
					Xml.Append(SpriteFrames[j].ToXml());
				}
				Xml.Append("\t</Sprite>\r\n");
			}
			Xml.Append("</Frames>\r\n");
			return Xml.ToString();
		}
	}
}
