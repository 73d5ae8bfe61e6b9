using SolbeRia;
using SolbeRia.Art;
using QuataRex.Controls;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex.CustomValues;
using System;

namespace QuataRex.Animation
{
	// Animated object that represents a video

	[Editable(ReadOnly = true)]
	public class Vimeo : ILibraryItem, QuataRex.CustomValues.IEditableObject, QuataRex.Controls.IPropertyPreview
	{


		// MY PRIVATE

		string MyFolder;
		string MyVideoId;
		string MyCSSClass;
		bool MyLoop;
		bool MyAutoPlay;


		// Create empty video

		public Vimeo()
		{
		}


		// Create video from Xml

		public Vimeo(XmlNode N)
		{
			if (N["folder"] != null) MyFolder = N["folder"].Value;
			// Absent attributes leave fields at their defaults: null strings and false flags.
			if (N["videoid"] != null) MyVideoId = N["videoid"].Value;
			// Accepts the "True"/"False" text that ToXml writes; any other text makes
			// Convert.ToBoolean throw.
			if (N["loop"] != null) MyLoop = Convert.ToBoolean(N["loop"].Value);
			if (N["autoplay"] != null) MyAutoPlay = Convert.ToBoolean(N["autoplay"].Value);
			if (N["cssclass"] != null) MyCSSClass = (string)new CSS(N["cssclass"].Value);
		}


		// COpy constructor

		public Vimeo(Vimeo NewVimeo)
		{
			// All five fields are copied; no other state exists to carry over.
			MyVideoId = NewVimeo.VideoId;
			MyLoop = NewVimeo.Loop;
			MyAutoPlay = NewVimeo.AutoPlay;
			MyFolder = NewVimeo.Folder;
			MyCSSClass = NewVimeo.CSSClass;
		}


		// IS THE object ALLOWED TO HAVE A script id

		public bool HasScriptId { get { return true; } }

		public bool HasVerticalText { get { return false; } }

		public bool HasWebPage { get { return true; } }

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


		// THIS IS A VIDEO

		public LibraryItemTypes Type { get { return LibraryItemTypes.Vimeo; } }


		// DUPLICATE THIS

		public ILibraryItem Duplicate() { return new Vimeo(this); }


		// DEFAULT SIZE

		public HCSize DefaultSize {get { return new HCSize(300,200); } }

				
		// ID OF THE VIDEO

		[Editable(Help = "~VideoIdHelp")]
		public string VideoId
		{
			get { return MyVideoId; }
			set
			{
				// Raises a change only when the id actually differs.
				if (MyVideoId != value)
				{
					MyVideoId = value;
					GlobalChange.ChangeValue(this, "Id");
				}
			}
		}


		// SHOULD THE VIDEO LOOP

		[Editable(Help = "~VimeoLoopHelp")]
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

		[Editable(Help = "~VimeoAutoPlayHelp")]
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


		public bool IsPro { get { return Keyboard.F5; } }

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

		public IDrawable GetEditorImage() { return new Drawable(Icons.Vimeo); }

		public LangText GetEditorName() { return new LangText("~" + GetType().Name); }



		// TO XML

		public string ToXml(string Name)
		{
			HCStringBuilder Txt = new HCStringBuilder();
			// For name "Promo", id "123" and both flags off, this yields two tabs then <Vimeo
			// name="Promo" videoid="123" loop="False" autoplay="False"/>.
			Txt.Append("		<Vimeo name=\"" + Name.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(MyFolder)) Txt.Append(" folder=\"" + MyFolder.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(VideoId)) Txt.Append(" videoid=\"" + MyVideoId.AttEncode() + "\"");
			// Loop and autoplay are always written, so reading back never depends on the
			// constructor's defaults.
			Txt.Append(" loop=\"" + Loop + "\" autoplay=\"" + AutoPlay + "\"");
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
			// Draws a square thumbnail with side Box.Height - 1, inset one pixel, and places the
			// name and script id text to its right, starting Box.Height + 4 from the left.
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
			Ar.AddLine(ImageBox.Left, ImageBox.Top, ImageBox.Right, ImageBox.Top);
			Ar.AddLine(ImageBox.Right, ImageBox.Bottom, ImageBox.Left, ImageBox.Bottom);
			Ar.CloseAllFigures();
			Canvas.FillPath(HCBrush.Black, Ar);

			// The badge is at most 64 pixels, shrinks to leave 2 pixels per side in small boxes,
			// and never goes below 4. A 300 by 200 box keeps 64; a 40 by 30 box gets 26.
			int VidSize = 64;
			if (VidSize > Box.Width - 4) VidSize = Box.Width - 4;
			if (VidSize > Box.Height - 4) VidSize = Box.Height - 4;
			if (VidSize < 4) VidSize = 4;
			// The icon and triangle each take half the badge side, side by side, shifted down a
			// quarter so the pair is vertically centred. With size 64 in a 300 by 200 box, the
			// icon is 32 square at (118, 84) and the triangle is at (150, 84), relative to the box
			// corner.
			IconHelper.Get(Icons.Vimeo).Draw(Canvas, new HCRectangle(Box.Left + (Box.Width - VidSize) / 2,Box.Top+(Box.Height-VidSize)/2+VidSize/4,VidSize/2,VidSize/2), IconDrawStyle.Normal);
			SymbolHelper.Get(Symbols.RightArrowTriangleSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + (Box.Width - VidSize) / 2+VidSize/2, Box.Top + (Box.Height - VidSize) / 2+VidSize/4, VidSize / 2, VidSize / 2));


			// The controls are drawn here unconditionally, in Video's layout: 20-pixel symbols at
			// x offsets 4, 28 and 52, and a bar from 76 to 4 pixels before the right edge.
			SymbolHelper.Get(Symbols.CurvedArrowLeftSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 4, Box.Bottom - 4 - 20, 20,20));
			SymbolHelper.Get(Symbols.RectanglePauseSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 28, Box.Bottom - 4 - 20, 20, 20));
			SymbolHelper.Get(Symbols.DoubleArrowRightSolid).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + 52, Box.Bottom - 4 - 20, 20, 20));
			Canvas.FillRectangle(HCBrush.White, new HCRectangle(Box.Left + 76, Box.Bottom - 15, Box.Width - 80, 2));
		}

	}

}
