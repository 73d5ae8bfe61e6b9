using SolbeRia;
using SolbeRia.Art;
using QuataRex.Controls;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;
using System.Collections.Generic;
using System;

namespace QuataRex.Animation
{
	// Animated object that represents a video

	[Editable(ReadOnly = true)]
	public class Video : ILibraryItem, QuataRex.CustomValues.IEditableObject, QuataRex.Controls.IPropertyPreview, IAnimatedObject
	{


		// MY PRIVATE

		string MyFolder;
		string MyMP4Url;
		string MyPreviewImage;
		/// <summary>
		/// Defaults to true, so ToXml writes disablemenu only when it is false, and the XML
		/// constructor keeps true when the attribute is absent.
		/// </summary>
		bool MyDisableMenu = true;
		/// <summary>
		/// Center is the default, so ToXml omits previewimagescale for it, and a missing or
		/// unparsable attribute leaves it in place.
		/// </summary>
		BackImageScale MyPreviewImageScale = BackImageScale.Center;
		string MyWebMUrl;
		string MyOggUrl;
		string MyCSSClass;
		bool MyLoop;
		bool MyAutoPlay;
		bool MyShowControls;
		bool MyEmbed;
		Script MyOnEnd;
		/// <summary>
		/// Per-sprite playback state, filled on demand by GetIdDetails and emptied by Reset.
		/// </summary>
		Dictionary<Sprite, VideoState> MyDetails = new Dictionary<Sprite,VideoState>();
		/// <summary>
		/// Holds the same VideoState objects as MyDetails, keyed by ParentScriptId + ScriptId.
		/// Sprites with no id share the empty-string key, and only the first sprite to claim a key
		/// is stored under it.
		/// </summary>
		Dictionary<string, VideoState> MyIdDetails = new Dictionary<string,VideoState>();


		// Create empty video

		public Video()
		{
		}


		// Create video from Xml

		public Video(XmlNode N)
		{
			// Each attribute is optional; an absent one leaves the field at its initial value,
			// which matches the defaults that ToXml omits.
			if (N["folder"] != null) MyFolder = N["folder"].Value;
			if (N["mp4url"] != null) MyMP4Url = N["mp4url"].Value;
			if (N["webmurl"] != null) MyWebMUrl = N["webmurl"].Value;
			if (N["oggurl"] != null) MyOggUrl = N["oggurl"].Value;
			if (N["previewimage"] != null) MyPreviewImage = N["previewimage"].Value;
			// Parsing ignores case and any exception is swallowed, so an unknown name keeps
			// Center.
			if (N["previewimagescale"] != null) try { MyPreviewImageScale = (BackImageScale)Enum.Parse(typeof(BackImageScale), N["previewimagescale"].Value, true); } catch { }
			// Convert.ToBoolean accepts "True" or "False" in any case, matching what ToXml writes
			// from bool values, and throws FormatException on any other text.
			if (N["loop"] != null) MyLoop = Convert.ToBoolean(N["loop"].Value);
			if (N["autoplay"] != null) MyAutoPlay = Convert.ToBoolean(N["autoplay"].Value);
			if (N["showcontrols"] != null) MyShowControls = Convert.ToBoolean(N["showcontrols"].Value);
			if (N["disablemenu"] != null) MyDisableMenu = Convert.ToBoolean(N["disablemenu"].Value);
			if (N["onend"] != null) MyOnEnd = new Script(N["onend"].Value);
			if (N["embed"] != null) MyEmbed = Convert.ToBoolean(N["embed"].Value);
			if (N["cssclass"] != null) MyCSSClass = (string)new CSS(N["cssclass"].Value);
		}


		// Copy constructor

		public Video(Video NewVideo)
		{
			// The per-sprite states in MyDetails and MyIdDetails are not copied, so a duplicate
			// starts with empty caches.
			MyPreviewImage = NewVideo.PreviewImage;
			MyPreviewImageScale = NewVideo.PreviewImageScale;
			MyMP4Url = NewVideo.MP4Url;
			MyWebMUrl = NewVideo.WebMUrl;
			MyOggUrl = NewVideo.OggUrl;
			MyLoop = NewVideo.Loop;
			MyAutoPlay = NewVideo.AutoPlay;
			MyFolder = NewVideo.Folder;
			MyShowControls = NewVideo.ShowControls;
			MyDisableMenu = NewVideo.DisableMenu;
			MyEmbed = NewVideo.Embed;
			// A new Script is built from the source's value, so the two items hold separate Script
			// objects.
			if (NewVideo.OnEnd != null) MyOnEnd = new Script(NewVideo.OnEnd.Value);
			MyCSSClass = NewVideo.CSSClass;
		}


		// IS THE object ALLOWED TO HAVE A script id

		public bool HasScriptId { get { return true; } }

		public bool HasVerticalText { get { return false; } }

		public bool HasWebPage { get { return false; } }

		public bool HasOuterBorder { get { return false; } }


		// ROTATE THIS NUMBER OF DIVISIONS

		public int RotateDivision(ISceneHolder Movie) { return 360; }



		// IS THE STANDARD WAY TO USE ALLOWED

		public bool AllowInTimeline { get { return false; } }
		public bool AllowReload { get { return false; } }
		public bool AllowRename { get { return true; } }
		public bool AllowSave { get { return true; } }
		public bool AllowInMovie { get { return true; } }
		public bool AllowConvertToImage { get { return false; } }
		public bool ContainsImages { get { return false; } }
		public bool ContainsImage(string Image) { return false; }
		public bool AllowFlip { get { return false; } }
		public bool AllowSkew { get { return false; } }
		public bool AllowEdit { get { return false; } }


		// FOLDER THIS SHOULD BE PUT IN

		public string Folder
		{
			get
			{
				return MyFolder;
			}
			set
			{
				MyFolder = value;
			}
		}


		// GET VIDEO STATE FOR A GIVEN SPRITE

		public VideoState GetIdDetails(Sprite NewSprite)
		{
			lock (this)
			{
				// A null sprite gets a throwaway state that is not cached; it reads as playing
				// because VideoState starts with CurrentPlaying true.
				if (NewSprite == null) return new VideoState();
				if (MyDetails.ContainsKey(NewSprite) == false)
				{
					VideoState NewState = new VideoState();
					// A newly cached state starts playing only when AutoPlay is set, overriding
					// VideoState's true default.
					NewState.CurrentPlaying = AutoPlay;
					MyDetails.Add(NewSprite, NewState);
					// Example: parent id "Menu" and script id "Intro" give the key "MenuIntro". If
					// both ids are null or empty, the state goes under the empty key instead.
					if (string.IsNullOrEmpty(NewSprite.ParentScriptId + NewSprite.ScriptId) == false)
					{
						// A later sprite with the same combined id keeps its own entry in
						// MyDetails but does not replace the first one here.
						if (MyIdDetails.ContainsKey(NewSprite.ParentScriptId + NewSprite.ScriptId) == false) MyIdDetails.Add(NewSprite.ParentScriptId + NewSprite.ScriptId, NewState);
					}
					else
					{
						        if (MyIdDetails.ContainsKey("") == false)  MyIdDetails.Add("", NewState);
					}
					
				}
			}
			// An entry persists until Reset, so repeated calls for the same sprite return the same
			// VideoState object.
			return MyDetails[NewSprite];
		}

		
		// RESET CACHED SPRITE STATES

		public void Reset()
		{
			// Both maps are cleared together, so the id index never refers to states that
			// MyDetails no longer holds.
			MyDetails.Clear();
			MyIdDetails.Clear();
		}



		// THIS IS A VIDEO

		public LibraryItemTypes Type { get { return LibraryItemTypes.Video; } }


		// DUPLICATE THIS

		public ILibraryItem Duplicate() { return new Video(this); }


		// DEFAULT SIZE

		public HCSize DefaultSize {get { return new HCSize(300,200); } }

				
		// URL OF MP4 VIDEO

		[Editable(Help = "~MP4UrlHelp")]
		public string MP4Url
		{
			get { return MyMP4Url; }
			set
			{
				// A change is reported only when the value actually differs; the other URL and
				// flag setters follow the same pattern.
				if (MyMP4Url != value)
				{
					MyMP4Url = value;
					GlobalChange.ChangeValue(this, "MP4Url");
				}
			}
		}



		// URL OF WEBM VIDEO

		[Editable(Requires = new string[] { "IsPro" }, Help = "~WebMUrlHelp")]
		public string WebMUrl
		{
			get { return MyWebMUrl; }
			set
			{
				if (MyWebMUrl != value)
				{
					MyWebMUrl = value;
					GlobalChange.ChangeValue(this, "WebMUrl");
				}
			}
		}



		// URL OF OGG VIDEO

		[Editable(Requires = new string[] { "IsPro" }, Help = "~OggVideoUrlHelp")]
		public string OggUrl
		{
			get { return MyOggUrl; }
			set
			{
				if (MyOggUrl != value)
				{
					MyOggUrl = value;
					GlobalChange.ChangeValue(this, "OggUrl");
				}
			}
		}



		// SHOULD THE VIDEO LOOP

		[Editable(Help = "~VideoLoopHelp")]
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


		// SHOULD THE VIDEO PLAY AUTOMATICALLY

		[Editable(Help = "~VideoAutoPlayHelp")]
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



		// SHOULD THE VIDEO SHOW CONTROLS

		[Editable(Help = "~VideoShowControlsHelp")]
		public bool ShowControls
		{
			get { return MyShowControls; }
			set
			{
				if (MyShowControls != value)
				{
					MyShowControls = value;
					GlobalChange.ChangeValue(this, "ShowControls");
				}
			}
		}

		// SHOULD THE VIDEO HAVE A MENU

		[Editable(Help = "~VideoDisableMenuHelp", Version = 3)]
		public bool DisableMenu
		{
			get { return MyDisableMenu; }
			set
			{
				if (MyDisableMenu != value)
				{
					MyDisableMenu = value;
					GlobalChange.ChangeValue(this, "DisableMenu");
				}
			}
		}



		// RENAME A CHILD

		public void Rename(string OldName, string NewName)
		{
			// Keeps the preview image reference in step when a library item is renamed; no change
			// notification is raised here.
			if (MyPreviewImage == OldName) MyPreviewImage = NewName;
		}

		// PREVIEW IMAGE

		[Editable(Choice = new string[] { "#LibraryImage" }, Help = "~PreviewImageHelp", Version = 3)]
		public string PreviewImage
		{
			get { return MyPreviewImage; }
			set
			{
				if (MyPreviewImage != value)
				{
					MyPreviewImage = value;
					GlobalChange.ChangeValue(this, "PreviewImage");
				}
			}
		}

		// PREVIEW IMAGE SCALE

		[Editable(Help = "~PreviewImageScaleHelp", Version = 3)]
		public BackImageScale PreviewImageScale
		{
			get { return MyPreviewImageScale; }
			set
			{
				if (MyPreviewImageScale != value)
				{
					MyPreviewImageScale = value;
					GlobalChange.ChangeValue(this, "PreviewImageScale");
				}
			}
		}



		// ON END

		[Editable(Requires = new string[] {"!Loop"}, Help = "~OnEndVideoHelp", Version = 3)]
		public Script OnEnd
		{
			get
			{
				return MyOnEnd;
			}
			set
			{
				// Unlike most setters, this one raises ChangeValue even when the same Script is
				// assigned again.
				MyOnEnd = value;
				GlobalChange.ChangeValue(this, "OnEnd");
			}
		}




		/// <summary>
		/// Embed lists CanEmbed among its requirements, which ties it to a non-empty PreviewImage.
		/// </summary>
		public bool CanEmbed { get { return !string.IsNullOrEmpty(PreviewImage); } }

		public bool IsPro { get { return Keyboard.F5; } }

		/// EMBED

		[Editable(Requires = new string[] { "CanEmbed", "IsPro" }, Help = "~EmbedHelp")]
		public bool Embed
		{
			get { return MyEmbed; }
			set
			{
				if (MyEmbed != value)
				{
					MyEmbed = value;
					GlobalChange.ChangeValue(this, "Embed");
				}
			}
		}


		/// CSSCLASS

		[Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
		public string CSSClass
		{
			get { return MyCSSClass; }
			set
			{
				// Raises ChangeValue on every assignment, with no equality check.
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}



		/// VALUE

		public object Value { get { return null; } set { } }

		public void Dispose()
		{
		}


		// SORT NAME

		public string SortName
		{
			get
			{
				return null;
			}
		}


		// GET EDITOR IMAGE

		public IDrawable GetEditorImage() { return new Drawable(Icons.Video); }

		public LangText GetEditorName() { return new LangText("~" + GetType().Name); }



		// TO XML

		public string ToXml(string Name)
		{
			HCStringBuilder Txt = new HCStringBuilder();
			// Produces one self-closing element, e.g. <Video name="Clip" mp4url="a.mp4"
			// loop="False" autoplay="True" showcontrols="False"/> when only an MP4 URL and
			// AutoPlay are set.
			Txt.Append("		<Video name=\"" + Name.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(MyFolder)) Txt.Append(" folder=\"" + MyFolder.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(MP4Url)) Txt.Append(" mp4url=\"" + MyMP4Url.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(WebMUrl)) Txt.Append(" webmurl=\"" + MyWebMUrl.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(OggUrl)) Txt.Append(" oggurl=\"" + MyOggUrl.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(PreviewImage)) Txt.Append(" previewimage=\"" + PreviewImage.AttEncode() + "\"");
			// Concatenating the enum writes its member name, which the constructor parses back
			// case-insensitively.
			if (MyPreviewImageScale != BackImageScale.Center) Txt.Append(" previewimagescale=\"" + MyPreviewImageScale + "\"");
			// These three flags are always written; concatenating a bool gives "True" or "False".
			Txt.Append(" loop=\"" + Loop + "\" autoplay=\"" + AutoPlay + "\" showcontrols=\"" + ShowControls + "\"");
			if (!DisableMenu) Txt.Append(" disablemenu=\"" + MyDisableMenu + "\"");
			// An OnEnd that was never loaded or assigned reads as empty and is left out.
			if (!string.IsNullOrEmpty((string)OnEnd)) Txt.Append(" onend=\"" + ((string)OnEnd).AttEncode() + "\"");
			// Omitted when false, which is the constructor's default.
			if (MyEmbed) Txt.Append(" embed=\"" + MyEmbed + "\"");
			if (!string.IsNullOrEmpty(CSSClass)) Txt.Append(" cssclass=\"" + MyCSSClass.AttEncode() + "\"");
			Txt.Append("/>\r\n");

			return Txt.ToString();
		}
		



		// EDITOR IMAGE RATIO

		public double GetEditorImageRatio()
		{
			return 1.0;
		}



		// RENDER PREVIEW

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// Draws a square thumbnail with side Box.Height - 1, inset one pixel, and starts the
			// name text Box.Height + 4 from the left. A 20-pixel-high box gets a 19-pixel
			// thumbnail with a 13-pixel triangle inside it.
			HCRectangle ImageBox = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);
			Canvas.FillRectangle(HCBrush.Black, ImageBox);
			SymbolHelper.Get(Symbols.RightArrowTriangleSolid).Draw(Canvas, HCBrush.White, new HCRectangleD(ImageBox.Left + 3, ImageBox.Top + 3, ImageBox.Width - 6, ImageBox.Height - 6));
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}


		// RENDER

		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
		{
			HCRectangle ImageBox = new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height);
			HCPath Ar = new HCPath();
			// The two edges plus CloseAllFigures form the full rectangle. The same path fills the
			// background and later clips the preview image.
			Ar.AddLine(ImageBox.Left, ImageBox.Top, ImageBox.Right, ImageBox.Top);
			Ar.AddLine(ImageBox.Right, ImageBox.Bottom, ImageBox.Left, ImageBox.Bottom);
			Ar.CloseAllFigures();
			Canvas.FillPath(SolbeRia.Art.HCBrush.Black, Ar);

			bool GotImage = false;
			if (!string.IsNullOrEmpty(PreviewImage))
			{
				// State is cast to Library here, so callers must pass the library whenever
				// PreviewImage is set.
				Library CurrentLibrary = (Library)State;
				if (CurrentLibrary[PreviewImage] is BitmapItem)
				{
					HCImage BackImage = (HCImage)CurrentLibrary[PreviewImage].Value;
					Canvas.SaveState();
					// Clipping between SaveState and RestoreState keeps the image inside the box
					// without leaving the clip on the canvas for later drawing.
					Canvas.ClipPath(Ar, GraphicsClipTypes.Intersect);
					ArtTools.DrawBackImageScale(Canvas, BackImage, ImageBox, ImageBox.Width, ImageBox.Height, ImageBox, PreviewImageScale, false);
					Canvas.RestoreState();
					GotImage = true;
				}
			}
			// The play overlay is told whether a preview image was drawn.
			ArtTools.DrawVideoPlay(Canvas, ImageBox, GotImage);

			if (ShowControls)
			{
				// Three 20-pixel symbols sit 4 pixels above the bottom at x offsets 4, 28 and 52.
				// The 2-pixel bar starts at 76 and stops 4 pixels short of the right edge, so a
				// 300-wide box gets a 220-wide bar.
				SymbolHelper.Get(Symbols.CurvedArrowLeftSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 4, Box.Bottom - 4 - 20, 20, 20));
				SymbolHelper.Get(Symbols.RectanglePauseSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 28, Box.Bottom - 4 - 20, 20, 20));
				SymbolHelper.Get(Symbols.DoubleArrowRightSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 52, Box.Bottom - 4 - 20, 20, 20));
				Canvas.FillRectangle(HCBrush.White, new HCRectangle(Box.Left + 76, Box.Bottom - 15, Box.Width - 80, 2));
			}
		}




		/// UPDATE MOVIE WITH CURRENT TIME

		public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
		{
			// Returns the movie speed unchanged, so a video never alters movie timing.
			return MovieSpeed;
		}




		public void AddState(Sprite S)
		{
	
		}
	


	}
	 
	

	// STATE OF A VIDEO ON A SPRITE

	public class VideoState
	{
		/// <summary>
		/// True by default, but GetIdDetails sets it from AutoPlay for every state it caches.
		/// </summary>
		bool MyCurrentPlaying = true;
		public bool CurrentPlaying
		{
			get
			{
				return MyCurrentPlaying;
			}
			set
			{
				MyCurrentPlaying = value;
			}
		}
	}


}
