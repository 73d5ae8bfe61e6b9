/*
 * Keeps an image list with speed, autoplay, loop and scaling settings, plus a separate playback
 * state for each placed copy. A state is made on first request from the current settings with its
 * own copy of the list, and is kept by sprite for Update and by parent script id plus script id
 * for the script commands, so both reach one object when the id was still free. Update moves a
 * copy's image on as movie time passes, while the script commands jump, step, add or remove images
 * and change speed in that state alone. Reset drops every state so new ones are built from the
 * settings.
 */
using System;
using System.Collections.Generic;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
	/// <summary>
	/// Shows the images of a list one after another, one image per movie frame at Speed 1. Each
	/// placed copy plays with its own state, which scripts reach by script id.
	/// </summary>
	[Editable(ReadOnly = false)]
	public class ImageSequence : ILibraryItem, IEditableObject, IAnimatedObject, IPropertyPreview
	{
		string MyFolder;
		string MyCSSClass;
		ImageList MyImageList = new ImageList();
		ImageViewScale MyImageScale = ImageViewScale.FitCenter;
		double MySpeed = 1;
		bool MyAutoPlay = true;
		bool MyLoop = true;

		/// <summary>
		/// Both maps hold the same state objects: this one is filled only through the sprite
		/// overload of GetIdDetails.
		/// </summary>
		Dictionary<Sprite, ImageSequenceState> MyDetails = new Dictionary<Sprite, ImageSequenceState>();
		/// <summary>
		/// Keyed by parent script id plus script id; the string overload can also add states here
		/// that no sprite owns.
		/// </summary>
		Dictionary<string, ImageSequenceState> MyIdDetails = new Dictionary<string, ImageSequenceState>();

		public ImageSequence()
		{
		}

		/// <summary>
		/// Missing attributes keep the field defaults, which ToXml leaves out.
		/// </summary>
		public ImageSequence(XmlNode N)
		{
			if (N["folder"] != null) { MyFolder = N["folder"].Value; }
			// The class name is passed through the CSS value type before it is stored as a string.
			if (N["cssclass"] != null) { MyCSSClass = (string)new CSS(N["cssclass"].Value); }
			if (N["speed"] != null) { MySpeed = Tools.ToDouble(N["speed"].Value); }
			if (N["autoplay"] != null) { MyAutoPlay = Convert.ToBoolean(N["autoplay"].Value); }
			if (N["loop"] != null) { MyLoop = Convert.ToBoolean(N["loop"].Value); }
			// An unknown scale name is swallowed and FitCenter stays.
			if (N["imagescale"] != null) { try { MyImageScale = (ImageViewScale)Enum.Parse(typeof(ImageViewScale), N["imagescale"].Value, true); } catch { } }
			for (XmlNode C = N.FirstChild; C != null; C = C.NextSibling)
			{
				// If several ImageList children are present, the last one wins.
				if (C.Name == "ImageList") { MyImageList = new ImageList(C); }
			}
		}

		/// <summary>
		/// The list is duplicated; playback states are not copied.
		/// </summary>
		public ImageSequence(ImageSequence NewImageSequence)
		{
			MyFolder = NewImageSequence.Folder;
			MyCSSClass = NewImageSequence.CSSClass;
			// The list is duplicated so edits to the copy do not reach the original.
			MyImageList = NewImageSequence.ImageList.Duplicate();
			MyImageScale = NewImageSequence.ImageScale;
			MySpeed = NewImageSequence.Speed;
			MyAutoPlay = NewImageSequence.AutoPlay;
			MyLoop = NewImageSequence.Loop;
		}

		#region ILibraryItem

		public bool HasScriptId { get { return true; } }
		public bool HasVerticalText { get { return false; } }
		public bool HasWebPage { get { return false; } }
		public bool HasOuterBorder { get { return false; } }

		public int RotateDivision(ISceneHolder Movie)
		{
			// Only a Basic movie gets 90; every other movie type gets 0.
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
		public bool AllowFlip { get { return false; } }
		public bool AllowSkew { get { return false; } }
		public bool AllowEdit { get { return false; } }
		public string SortName { get { return null; } }

		public bool ContainsImage(string Image)
		{
			return MyImageList != null && MyImageList.Contains(Image);
		}

		public string Folder { get { return MyFolder; } set { MyFolder = value; } }

		public HCSize DefaultSize { get { return new HCSize(200, 200); } }

		public LibraryItemTypes Type { get { return LibraryItemTypes.ImageSequence; } }

		public ILibraryItem Duplicate()
		{
			return new ImageSequence(this);
		}

		public object Value
		{
			get { return null; }
			set { }
		}

		public void Dispose()
		{
		}

		#endregion

		#region Properties

		[Editable(Custom = true, Icon = Icons.ImageList, Help = "~ImageListHelp")]
		public ImageList ImageList { get { return MyImageList; } set { if (MyImageList != value) { MyImageList = value; GlobalChange.ChangeValue(this, "ImageList"); } } }

		[Editable(Help = "~ImageScaleHelp")]
		public ImageViewScale ImageScale { get { return MyImageScale; } set { if (MyImageScale != value) { MyImageScale = value; GlobalChange.ChangeValue(this, "ImageScale"); } } }

		/// <summary>
		/// Images per movie frame; 0.5 shows each image for two frames.
		/// </summary>
		[Editable(Min = 0, Help = "~ImageSequenceSpeedHelp")]
		public double Speed { get { return MySpeed; } set { if (MySpeed != value) { MySpeed = value; GlobalChange.ChangeValue(this, "Speed"); } } }

		[Editable(Help = "~ImageViewerAutoPlayHelp")]
		public bool AutoPlay { get { return MyAutoPlay; } set { if (MyAutoPlay != value) { MyAutoPlay = value; GlobalChange.ChangeValue(this, "AutoPlay"); } } }

		[Editable(Help = "~ImageViewerLoopHelp")]
		public bool Loop { get { return MyLoop; } set { if (MyLoop != value) { MyLoop = value; GlobalChange.ChangeValue(this, "Loop"); } } }

		public bool IsPro { get { return Keyboard.F5; } }

		/// <summary>
		/// Requires ties editing this property to IsPro being true.
		/// </summary>
		[Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
		public string CSSClass { get { return MyCSSClass; } set { MyCSSClass = value; GlobalChange.ChangeValue(this, "CSSClass"); } }

		#endregion

		#region Playback state

		/// <summary>
		/// The state of a placed copy, made on first use with its own copy of the list. A null
		/// sprite gets a fresh state that is not kept.
		/// </summary>
		public ImageSequenceState GetIdDetails(Sprite NewSprite)
		{
			// Both GetIdDetails overloads and Update lock on this object; Update holds the lock
			// while it calls here, which works because a monitor can be re-entered by the thread
			// that holds it.
			lock (this)
			{
				if (NewSprite == null) { return NewState(); }
				if (!MyDetails.ContainsKey(NewSprite))
				{
					ImageSequenceState State = NewState();
					MyDetails.Add(NewSprite, State);
					// For example, parent id "menu" and id "pics" give "menupics"; a second sprite
					// with the same key does not replace the first one's state under that key.
					string Id = NewSprite.ParentScriptId + NewSprite.ScriptId;
					if (!MyIdDetails.ContainsKey(Id)) { MyIdDetails.Add(Id, State); }
				}
				return MyDetails[NewSprite];
			}
		}

		/// <summary>
		/// The state registered under a script id; an unknown id gets a fresh state that is kept
		/// under that id.
		/// </summary>
		public ImageSequenceState GetIdDetails(string NewId)
		{
			// A null id is stored under the empty string.
			if (NewId == null) { NewId = ""; }
			lock (this)
			{
				// The state made here is kept, so later calls with the same id, including script
				// commands, reach it.
				if (!MyIdDetails.ContainsKey(NewId)) { MyIdDetails.Add(NewId, NewState()); }
				return MyIdDetails[NewId];
			}
		}

		private ImageSequenceState NewState()
		{
			ImageSequenceState State = new ImageSequenceState();
			State.CurrentPlaying = MyAutoPlay;
			State.Speed = MySpeed;
			// Each state gets its own copy of the list, so AddUrl and RemoveUrl change one copy's
			// list and leave the library's list alone.
			State.List = MyImageList.Duplicate();
			return State;
		}

		public void AddState(Sprite NewSprite)
		{
			GetIdDetails(NewSprite);
		}

		/// <summary>
		/// Advances a placed copy by TimeChange frames times its speed. Without Loop it stops on the
		/// last image. Returns the speed times MovieSpeed.
		/// </summary>
		public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
		{
			lock (this)
			{
				ImageSequenceState State = GetIdDetails(NewSprite);
				// A copy only advances while it is playing, its sprite is currently visible and
				// its list has images.
				if (State.CurrentPlaying && NewSprite.IsCurrentVisible && State.List.Count > 0)
				{
					// Time is counted in images: at speed 0.5 two frames add up to 1 and move one
					// image; at speed 2.5 one frame moves two images and leaves 0.5.
					State.CurrentStateTime += TimeChange * State.Speed;
					while (State.CurrentStateTime >= 1)
					{
						State.CurrentStateTime -= 1;
						if (State.CurrentImage < State.List.Count - 1)
						{
							State.LastImage = State.CurrentImage;
							State.CurrentImage++;
						}
						else if (MyLoop)
						{
							State.LastImage = State.CurrentImage;
							State.CurrentImage = 0;
						}
						else
						{
							// Without Loop, reaching the end stops playback on the last image and
							// drops the leftover time.
							State.CurrentPlaying = false;
							State.CurrentStateTime = 0;
							break;
						}
					}
				}
				// Returned even when nothing advanced, using the copy's own speed, which SetSpeed
				// may have changed.
				return State.Speed * MovieSpeed;
			}
		}

		public void Reset()
		{
			// States are rebuilt from the current settings on their next request.
			MyDetails.Clear();
			MyIdDetails.Clear();
			MyImageList.ClearUrls();
		}

		#endregion

		#region Script commands

		public void AddUrl(string ScriptId, string Name, string Url)
		{
			// Adds to the id's own list copy, not to the sequence's list.
			GetIdDetails(ScriptId).List.Value.Add(new ImageListItem(Name, Url));
		}

		public void RemoveUrl(string ScriptId, string Name)
		{
			GetIdDetails(ScriptId).List.RemoveUrl(Name);
		}

		/// <summary>
		/// Out of range indexes are ignored.
		/// </summary>
		public void OpenIndex(string ScriptId, int Index)
		{
			ImageSequenceState State = GetIdDetails(ScriptId);
			// The pending time is cleared so the new image gets a full step before Update moves
			// on.
			if (Index >= 0 && Index < State.List.Count)
			{
				State.LastImage = State.CurrentImage;
				State.CurrentImage = Index;
				State.CurrentStateTime = 0;
			}
		}

		public void OpenImage(string ScriptId, string Name)
		{
			ImageSequenceState State = GetIdDetails(ScriptId);
			for (int i = 0; i < State.List.Count; i++)
			{
				if (State.List[i].Name == Name)
				{
					// Only the first image with that name is opened.
					OpenIndex(ScriptId, i);
					return;
				}
			}
		}

		public void Next(string ScriptId)
		{
			ImageSequenceState State = GetIdDetails(ScriptId);
			// At the last image it wraps to the first only with Loop; otherwise it stays put.
			if (State.CurrentImage < State.List.Count - 1) OpenIndex(ScriptId, State.CurrentImage + 1);
			else if (MyLoop) OpenIndex(ScriptId, 0);
		}

		public void Previous(string ScriptId)
		{
			ImageSequenceState State = GetIdDetails(ScriptId);
			// With Loop on an empty list this asks for index -1, which OpenIndex ignores.
			if (State.CurrentImage > 0) OpenIndex(ScriptId, State.CurrentImage - 1);
			else if (MyLoop) OpenIndex(ScriptId, State.List.Count - 1);
		}

		public void First(string ScriptId)
		{
			OpenIndex(ScriptId, 0);
		}

		public void Last(string ScriptId)
		{
			// On an empty list the index is -1 and nothing happens.
			OpenIndex(ScriptId, GetIdDetails(ScriptId).List.Count - 1);
		}

		public string GetImage(string ScriptId)
		{
			ImageSequenceState State = GetIdDetails(ScriptId);
			// The current index can be past the end after RemoveUrl shrinks the list, so both
			// cases return null.
			if (State.List.Count == 0 || State.CurrentImage >= State.List.Count) { return null; }
			return State.List[State.CurrentImage].Name;
		}

		public int GetIndex(string ScriptId)
		{
			return GetIdDetails(ScriptId).CurrentImage;
		}

		public double GetSpeed(string ScriptId)
		{
			return GetIdDetails(ScriptId).Speed;
		}

		public void SetSpeed(string ScriptId, double NewSpeed)
		{
			// Changes only this copy's speed; the Speed property is what new states start with.
			GetIdDetails(ScriptId).Speed = NewSpeed;
		}

		#endregion

		#region Editor

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.ImageSequence);
		}

		public LangText GetEditorName()
		{
			return new LangText("~ImageSequence");
		}

		public double GetEditorImageRatio()
		{
			return 1;
		}

		/// <summary>
		/// The first image, in a square at the left of the row.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// A square as tall as the row, inset by one unit.
			HCRectangle IconBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);
			// The first image is drawn only if the library holds it as a loaded image; an empty
			// list or a state that is not a Library shows the sequence icon instead.
			if (MyImageList.Count > 0 && State is Library)
			{
				ILibraryItem Item = ((Library)State)[MyImageList[0].Name];
				if (Item != null && Item.Type == LibraryItemTypes.Image && Item.Value != null)
				{
					ArtTools.DrawImageInCentre(Canvas, (HCImage)Item.Value, IconBox);
				}
			}
			else
			{
				new Drawable(Icons.ImageSequence).Draw(Canvas, IconBox, IconDrawStyle.Normal);
			}
			// The name and script id go to the right of the square with a 4-unit gap.
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}

		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
		{
			if (MyImageList.Count > 0 && State is Library)
			{
				// Draws with a null sprite, which the sprite overload of GetIdDetails answers with
				// a fresh state that is not kept.
				Sprite.DrawSequenceImage(Canvas, null, this, (Library)State, Box, 100, true);
			}
		}

		#endregion

		public string ToXml(string Name)
		{
			HCStringBuilder Output = new HCStringBuilder();
			// Attributes at the constructor's defaults are left out; "False" is written as text
			// that Convert.ToBoolean reads back.
			Output.Append("\t\t<ImageSequence name=\"" + Tools.AttEncode(Name) + "\"");
			if (!string.IsNullOrEmpty(MyFolder)) { Output.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\""); }
			if (!string.IsNullOrEmpty(MyCSSClass)) { Output.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\""); }
			if (MySpeed != 1) { Output.Append(" speed=\"" + Tools.ToDoubleOrInt(MySpeed) + "\""); }
			if (!MyAutoPlay) { Output.Append(" autoplay=\"False\""); }
			if (!MyLoop) { Output.Append(" loop=\"False\""); }
			if (MyImageScale != ImageViewScale.FitCenter) { Output.Append(" imagescale=\"" + MyImageScale + "\""); }
			Output.Append(" >\r\n");
			// An empty list writes no ImageList child, and the XML constructor then keeps a new
			// empty list.
			if (MyImageList.Count > 0) { Output.Append(MyImageList.ToXml()); }
			Output.Append("\t\t</ImageSequence>\r\n");
			return Output.ToString();
		}
	}
}
