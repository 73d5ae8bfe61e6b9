/*
 * Works out how each library image must be prepared for the HTML export and builds the page's body
 * markup. The three-argument AddImageEI methods, AddGridImage and AddSpriteEI scan sprite frames
 * and sizes. They record on each shared ExporterImageDetails entry in HED.ImageDetails the largest
 * scale it is shown at, plus its preload, embed and mouse-over needs. They also set class-level
 * feature flags such as HasRotate and HasFlipH. SaveIcon writes favicon files and returns their
 * link tags. GetBody emits JavaScript statements that append the body HTML to a variable B, wiring
 * movie events, sound elements, background and loader markup.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;
using QuataRex.Utilities;
namespace JalveVel.Exporters
{
	internal partial class HTMLExporter
	{
	/// <summary>
	/// Folds one sprite's use of an image into EI. Each frame sets the class feature flags and
	/// raises or sets the zoom fields; AddAverageSize is called once per frame, so a sprite with
	/// five frames adds five samples.
	/// </summary>
	private static void AddImageEI(ISceneHolder MyMovie, ExporterImageDetails EI, Sprite S)
	{
		// The library is looked up twice by the same name, so the item must exist; callers check
		// this with Library.Contains first.
		EI.ItemType = MyMovie.Library[S.ItemName].Type;
		ILibraryItem L = MyMovie.Library[S.ItemName];
		if (L is Shape || L is Shapes)
		{
			EI.IsShape = true;
		}
		if (L.Type == LibraryItemTypes.Button || L.Type == LibraryItemTypes.ToggleButton)
		{
			EI.HasMouseOver = ((Button)L).UseMouseOver;
		}
		else if (L.Type == LibraryItemTypes.InputSlider)
		{
			EI.HasMouseOver = ((InputSlider)L).UseMouseOver;
		}
		// Button, InputSlider and BitmapItem branches test the item type, not the frame, so every
		// frame of such a sprite takes the same branch.
		for (int i = 0; i < S.Count; i++)
		{
			Frame F = S[i];
			if (F.Opacity < 100)
			{
				HasOpacity = true;
				EI.HasOpacity = true;
			}
			// A positive Rotations count marks rotation even when the frame's Angle is zero.
			if (F.Angle != 0 || F.Rotations > 0)
			{
				HasRotate = true;
				EI.HasRotate = true;
			}
			if (F.SkewX != 0 || F.SkewY != 0)
			{
				HasSkew = true;
			}
			if (F.CRadius > 0)
			{
				HasPivot = true;
			}
			// Buttons with a fixed export size assign the zoom fields rather than compare them,
			// replacing any larger value EI held. For example, ExportWidth 200 and ExportHeight
			// 150 give MaxZoom 2.0, MaxZoomX 2.0 and MaxZoomY 1.5.
			if ((L.Type == LibraryItemTypes.Button || L.Type == LibraryItemTypes.ToggleButton) && ((Button)L).ExportSize == ExportSizeTypes.Size)
			{
				Button B = (Button)L;
				EI.MaxZoom = Math.Max((double)B.ExportWidth * 0.01, (double)B.ExportHeight * 0.01);
				EI.MaxZoomX = (double)B.ExportWidth * 0.01;
				EI.MaxZoomY = (double)B.ExportHeight * 0.01;
				EI.AddAverageSize((double)B.ExportWidth * 0.01, (double)B.ExportHeight * 0.01);
			}
			else if (L.Type == LibraryItemTypes.InputSlider)
			{
				// The slider's zoom comes from the frame axis that matches its direction, scaled
				// by ButtonSize as a percentage. Direction Up with ZoomY 2 and ButtonSize 50 gives
				// 2 × 0.5 = 1.0, which feeds both axes.
				InputSlider S2 = (InputSlider)L;
				double Zoom2 = 0;
				if (S2.Direction == ImageViewTransitionDirection.Up || S2.Direction == ImageViewTransitionDirection.Down)
				{
					Zoom2 = F.ZoomY * ((double)S2.ButtonSize / 100d);
				}
				else
				{
					Zoom2 = F.ZoomX * ((double)S2.ButtonSize / 100d);
				}
				if (Math.Abs(Zoom2) > EI.MaxZoom)
				{
					EI.MaxZoom = Math.Abs(Zoom2);
				}
				if (Math.Abs(Zoom2) > EI.MaxZoom)
				{
					EI.MaxZoom = Math.Abs(Zoom2);
				}
				if (Math.Abs(Zoom2) > EI.MaxZoomX)
				{
					EI.MaxZoomX = Math.Abs(Zoom2);
				}
				if (Math.Abs(Zoom2) > EI.MaxZoomY)
				{
					EI.MaxZoomY = Math.Abs(Zoom2);
				}
				EI.AddAverageSize(Zoom2, Zoom2);
			}
			else if (L.Type == LibraryItemTypes.BitmapItem && ((BitmapItem)L).ExportSize == ImageExportSizeTypes.PercentScaleExport)
			{
				BitmapItem B2 = (BitmapItem)L;
				EI.MaxZoom = Math.Max(B2.ExportWidth * 0.01, B2.ExportHeight * 0.01);
				EI.MaxZoomX = B2.ExportWidth * 0.01;
				EI.MaxZoomY = B2.ExportHeight * 0.01;
				EI.AddAverageSize(B2.ExportWidth * 0.01, B2.ExportHeight * 0.01);
			}
			else if (L.Type == LibraryItemTypes.BitmapItem && ((BitmapItem)L).ExportSize == ImageExportSizeTypes.Percentual)
			{
				BitmapItem B3 = (BitmapItem)L;
				EI.MaxZoom = Math.Max((double)B3.Size.X * 0.01, (double)B3.Size.Y * 0.01);
				EI.MaxZoomX = (double)B3.Size.X * 0.01;
				EI.MaxZoomY = (double)B3.Size.Y * 0.01;
				EI.AddAverageSize((double)B3.Size.X * 0.01, (double)B3.Size.Y * 0.01);
			}
			else
			{
				// Absolute values are compared so that a mirrored frame, whose zoom is negative,
				// still counts at its full size.
				if (Math.Abs(F.ZoomX) > EI.MaxZoom)
				{
					EI.MaxZoom = Math.Abs(F.ZoomX);
				}
				if (Math.Abs(F.ZoomY) > EI.MaxZoom)
				{
					EI.MaxZoom = Math.Abs(F.ZoomY);
				}
				if (Math.Abs(F.ZoomX) > EI.MaxZoomX)
				{
					EI.MaxZoomX = Math.Abs(F.ZoomX);
				}
				if (Math.Abs(F.ZoomY) > EI.MaxZoomY)
				{
					EI.MaxZoomY = Math.Abs(F.ZoomY);
				}
				EI.AddAverageSize(F.ZoomX, F.ZoomY);
			}
			if (F.ZoomX < 0.0)
			{
				HasFlipH = true;
			}
			// A vertical flip also sets HasRotate, so the rotation support is emitted whenever any
			// frame flips vertically.
			if (F.ZoomY < 0.0)
			{
				HasFlipV = true;
				HasRotate = true;
			}
		}
	}
	/// <summary>
	/// Shorthand for the full overload with Embed false.
	/// </summary>
	private static ExporterImageDetails AddImageEI(ISceneHolder MyMovie, Sprite S, string ItemName, bool InLoader, bool Preload, HTMLExporterDetails HED)
	{
		return AddImageEI(MyMovie, S, ItemName, InLoader, Preload, false, HED);
	}
	/// <summary>
	/// Finds or creates the shared entry for ItemName and merges this use into it. It returns null
	/// when the name is empty or absent from the library, and in that case it still scans S for the
	/// class feature flags.
	/// </summary>
	private static ExporterImageDetails AddImageEI(ISceneHolder MyMovie, Sprite S, string ItemName, bool InLoader, bool Preload, bool Embed, HTMLExporterDetails HED)
	{
		ExporterImageDetails EI = null;
		if (!String.IsNullOrEmpty(ItemName) && MyMovie.Library.Contains(ItemName))
		{
			// For an existing entry, Preload and Embed can only be switched on. A later caller
			// passing false never clears a request made by an earlier one.
			if (HED.ImageDetails.ContainsKey(ItemName))
			{
				EI = HED.ImageDetails[ItemName];
				if (Preload)
				{
					EI.Preload = true;
				}
				if (Embed)
				{
					EI.Embed = true;
				}
			}
			else
			{
				EI = new ExporterImageDetails();
				EI.Preload = Preload;
				EI.Embed = Embed;
				ILibraryItem L = MyMovie.Library[ItemName];
				if (L is BitmapItem)
				{
					// Only bitmap items carry an export format and JPEG quality; other item types
					// leave these at the new entry's defaults.
					EI.ImageExport = ((BitmapItem)L).Export;
					EI.ImageQuality = (int)((BitmapItem)L).JpegQuality;
				}
				HED.ImageDetails.Add(ItemName, EI);
			}
			// Without a sprite, the image is sized against the loader bar or the whole scene
			// instead of frame zooms.
			if (S == null)
			{
				AddImageEI(MyMovie, EI, InLoader);
			}
			else
			{
				AddImageEI(MyMovie, EI, S);
			}
		}
		else if (S != null)
		{
			AddSpriteEI(S);
		}
		return EI;
	}
	/// <summary>
	/// Registers a grid thumbnail under ItemName + "_Thumb", separate from the full-size entry for
	/// the same item. An existing thumbnail entry is returned unchanged.
	/// </summary>
	private static ExporterImageDetails AddGridImage(ISceneHolder MyMovie, Sprite S, string ItemName, int Width, int Height, HTMLExporterDetails HED)
	{
		ExporterImageDetails EI = null;
		if (!String.IsNullOrEmpty(ItemName) && MyMovie.Library.Contains(ItemName))
		{
			if (HED.ImageDetails.ContainsKey(ItemName + "_Thumb"))
			{
				EI = HED.ImageDetails[ItemName + "_Thumb"];
			}
			else
			{
				EI = new ExporterImageDetails();
				ILibraryItem L = MyMovie.Library[ItemName];
				if (L is BitmapItem)
				{
					EI.ImageExport = ((BitmapItem)L).Export;
					EI.ImageQuality = (int)((BitmapItem)L).JpegQuality;
					EI.Embed = ((BitmapItem)L).Embed;
				}
				// The false value is replaced by the grid's own Preload setting a few lines below.
				EI.Preload = false;
				HED.ImageDetails.Add(ItemName + "_Thumb", EI);
				// S must be non-null and its library item must be an ImageGrid, or this cast
				// throws. By this point the new entry is already in HED.ImageDetails.
				ImageGrid grid = (ImageGrid)MyMovie.Library[S.ItemName];
				EI.Preload = grid.Preload;
				// Grid image sizes are percentages. ImageWidth 80 and ImageHeight 60 give 0.8 and
				// 0.6, and each is kept only if it exceeds the entry's current value.
				if (((double)grid.ImageWidth * 0.01) > EI.MaxZoom)
				{
					EI.MaxZoom = (double)grid.ImageWidth * 0.01;
				}
				if (((double)grid.ImageHeight * 0.01) > EI.MaxZoom)
				{
					EI.MaxZoom = (double)grid.ImageHeight * 0.01;
				}
				if (((double)grid.ImageWidth * 0.01) > EI.MaxZoomX)
				{
					EI.MaxZoomX = (double)grid.ImageWidth * 0.01;
				}
				if (((double)grid.ImageHeight * 0.01) > EI.MaxZoomY)
				{
					EI.MaxZoomY = (double)grid.ImageHeight * 0.01;
				}
				EI.AddAverageSize((double)grid.ImageWidth * 0.01, (double)grid.ImageHeight * 0.01);
			}
		}
		return EI;
	}
	/// <summary>
	/// Sizes an image that is not placed by a sprite. Inside a movie's loader it uses the loader
	/// bar width; otherwise it uses the scene width and height.
	/// </summary>
	private static void AddImageEI(ISceneHolder SceneHolder, ExporterImageDetails EI, bool InLoader)
	{
		// The cast to Movie relies on ChangeName identifying the holder as a movie.
		if (InLoader && SceneHolder.ChangeName == ISceneNames.Movie)
		{
			// 120 is used when the loader bar is hidden. For example, 120 gives a scale of 1.2,
			// while a shown bar 300 wide gives 3.0.
			int LoaderBarSize = 120;
			Movie M = (Movie)SceneHolder;
			if (M.Loader.ShowLoaderBar)
			{
				LoaderBarSize = (int)M.Loader.LoaderBarSize.X;
			}
			if (((double)LoaderBarSize * 0.01) > EI.MaxZoom)
			{
				EI.MaxZoom = (double)LoaderBarSize * 0.01;
			}
			if (((double)LoaderBarSize * 0.01) > EI.MaxZoom)
			{
				EI.MaxZoom = (double)LoaderBarSize * 0.01;
			}
			if (((double)LoaderBarSize * 0.01) > EI.MaxZoomX)
			{
				EI.MaxZoomX = (double)LoaderBarSize * 0.01;
			}
			if (((double)LoaderBarSize * 0.01) > EI.MaxZoomY)
			{
				EI.MaxZoomY = (double)LoaderBarSize * 0.01;
			}
			EI.Loader = true;
		}
		else
		{
			// A scene 800 by 600 raises MaxZoom to 8, MaxZoomX to 8 and MaxZoomY to 6, unless they
			// are already larger.
			if (((double)SceneHolder.Width * 0.01) > EI.MaxZoom)
			{
				EI.MaxZoom = (double)SceneHolder.Width * 0.01;
			}
			if (((double)SceneHolder.Height * 0.01) > EI.MaxZoom)
			{
				EI.MaxZoom = (double)SceneHolder.Height * 0.01;
			}
			if (((double)SceneHolder.Width * 0.01) > EI.MaxZoomX)
			{
				EI.MaxZoomX = (double)SceneHolder.Width * 0.01;
			}
			if (((double)SceneHolder.Height * 0.01) > EI.MaxZoomY)
			{
				EI.MaxZoomY = (double)SceneHolder.Height * 0.01;
			}
		}
	}
	/// <summary>
	/// Sets the same class feature flags as the sprite overload of AddImageEI, but records no image
	/// details. It is used for sprites whose item is not an image in the library.
	/// </summary>
	private static void AddSpriteEI(Sprite S)
	{
		for (int i = 0; i < S.Count; i++)
		{
			Frame F = S[i];
			if (F.Opacity < 100)
			{
				HasOpacity = true;
			}
			if (F.Angle != 0 || F.Rotations > 0)
			{
				HasRotate = true;
			}
			if (F.SkewX != 0 || F.SkewY != 0)
			{
				HasSkew = true;
			}
			if (F.CRadius > 0)
			{
				HasPivot = true;
			}
			if (F.ZoomX < 0.0)
			{
				HasFlipH = true;
			}
			if (F.ZoomY < 0.0)
			{
				HasFlipV = true;
				HasRotate = true;
			}
		}
	}
	/// <summary>
	/// Renders the movie's icon bitmap into a 16×16 .ico file and a 144×144 PNG. It returns the two
	/// link tags, or null when no icon is set or the item is not a loaded bitmap.
	/// </summary>
	private static string SaveIcon(Movie MyMovie, string ImageFolder, HTMLExporterDetails HED)
	{
		if (!String.IsNullOrEmpty(MyMovie.Icon))
		{
			// The file path is ImageFolder concatenated directly, while the link href uses
			// ImageFolderName with a slash added, so the same files are reached both from disk and
			// from the page.
			string IFN = HED.ImageFolderName;
			ILibraryItem L = MyMovie.Library[MyMovie.Icon];
			if (L is BitmapItem && L.Value != null)
			{
				HCStringBuilder SB = new HCStringBuilder();
				if (!String.IsNullOrEmpty(IFN))
				{
					IFN += "/";
				}
				HCImage A16 = new HCImage(16, 16);
				HCGraphics G = HCGraphics.FromImage(A16);
				ArtTools.DrawImageInCentre(G, (HCImage)L.Value, new HCRectangle(0, 0, 16, 16));
				// Each Graphics object is disposed before its image is saved.
				G.Dispose();
				A16.SaveICO(ImageFolder + "Icon16.ico");
				A16.Dispose();
				SB.Append("<link rel=\"shortcut icon\" href=\"" + Tools.AttEncode(IFN + "Icon16.ico") + "\" />" + HED.E);
				HCImage A144 = new HCImage(144, 144);
				G = HCGraphics.FromImage(A144);
				ArtTools.DrawImageInCentre(G, (HCImage)L.Value, new HCRectangle(0, 0, 144, 144));
				G.Dispose();
				ImageCompress.SaveHCImage(A144, ImageFolder + "Icon144.png", ImageExport.Lossless, false);
				A144.Dispose();
				SB.Append("<link rel=\"apple-touch-icon\" href=\"" + Tools.AttEncode(IFN + "Icon144.png") + "\" />" + HED.E);
				return SB.ToString();
			}
		}
		return null;
	}
	/// <summary>
	/// Produces JavaScript source, not HTML. Each appended line is a statement adding escaped
	/// markup to B, so quotes inside attributes appear as \\\" in C#.
	/// </summary>
	private static string GetBody(Movie MyMovie, string Name, HTMLExporterDetails HED)
	{
		HCStringBuilder B = new HCStringBuilder();
		Dictionary<ILibraryItem, string> Sounds = new Dictionary<ILibraryItem, string>();
		// With ShowErrors the body loads through ErrorCheck, which wraps Load in try/catch. A
		// non-widget movie with a loader delays Load by 100 ms; otherwise Load runs directly from
		// onload.
		if (HED.ShowErrors)
		{
			B.Append("B+=\"<body onload=\\\"window.setTimeout('" + GetFunctionName("ErrorCheck", HED) + "();', 100);\\\"");
		}
		else if (!HED.IsWidget && MyMovie.Loader.LoaderType != LoaderTypes.None)
		{
			B.Append("B+=\"<body onload=\\\"window.setTimeout('" + GetFunctionName("Load", HED) + "();', 100);\\\"");
		}
		else
		{
			B.Append("B+=\"<body onload=\\\"" + GetFunctionName("Load", HED) + "();\\\"");
		}
		B.Append(" onresize=\\\"" + GetFunctionName("OnResize", HED) + "();\\\" onorientationchange=\\\"" + GetFunctionName("OnResize", HED) + "();\\\" ondragstart=\\\"return false;\\\" style=\\\"cursor:" + Library.GetCSSCursor(MyMovie.Cursor, MyMovie.CustomCursor) + ";\\\"");
		// When UseRelease is false, OnClick is bound to the click event. When UseRelease is true,
		// OnRelease goes to mouse-up and OnClick moves to the mouse-down handler below. With
		// UseRelease true and no OnRelease, nothing is bound here.
		if (String.IsNullOrEmpty(MyMovie.OnRelease) || !MyMovie.UseRelease)
		{
			if (!String.IsNullOrEmpty(MyMovie.OnClick) && !MyMovie.UseRelease)
			{
				// MouseClick, MouseUp, MouseDown and MouseMove are JavaScript variables
				// concatenated into the markup at run time, so the event attribute names are
				// chosen by the page script.
				B.Append(" \"+MouseClick+\"=\\\"var m=" + GetFunctionName("GetMouse", HED) + "(event);var X=m.X,Y=m.Y,MouseButton=" + GetFunctionName("GetButton", HED) + "(event);" + GetMouseButtonFunction("Movie_OnClick", MyMovie.OnClick, HED) + "\\\"");
			}
		}
		else if (!String.IsNullOrEmpty(MyMovie.OnRelease) && MyMovie.UseRelease)
		{
			B.Append(" \"+MouseUp+\"=\\\"var m=" + GetFunctionName("GetMouse", HED) + "(event);var X=m.X,Y=m.Y,MouseButton=" + GetFunctionName("GetButton", HED) + "(event);" + GetMouseButtonFunction("Movie_OnRelease", MyMovie.OnRelease, HED) + "\\\"");
		}
		string AddToMouseDown = null;
		// With StopBubble gestures, every mouse-down and mouse-move handler ends by returning
		// StopBubble's result.
		if (MyMovie.AllowGestures == Gestures.StopBubble)
		{
			AddToMouseDown = "return " + GetFunctionName("StopBubble", HED) + "(event);";
		}
		// When keys are used, mouse-down first calls focus() so the body receives the key events
		// bound below.
		if (HasKeys)
		{
			if (MyMovie.UseRelease && !String.IsNullOrEmpty(MyMovie.OnClick))
			{
				B.Append(" \"+MouseDown+\"=\\\"focus();var m=" + GetFunctionName("GetMouse", HED) + "(event);var X=m.X,Y=m.Y,MouseButton=" + GetFunctionName("GetButton", HED) + "(event);" + GetMouseButtonFunction("Movie_OnClick", MyMovie.OnClick, HED) + AddToMouseDown + "\\\"");
			}
			else
			{
				B.Append(" \"+MouseDown+\"=\\\"focus();var m=" + GetFunctionName("GetMouse", HED) + "(event);" + AddToMouseDown + "\\\"");
			}
		}
		else if (MyMovie.UseRelease && !String.IsNullOrEmpty(MyMovie.OnClick))
		{
			B.Append(" \"+MouseDown+\"=\\\"var m=" + GetFunctionName("GetMouse", HED) + "(event);var X=m.X,Y=m.Y,MouseButton=" + GetFunctionName("GetButton", HED) + "(event);" + GetMouseButtonFunction("Movie_OnClick", MyMovie.OnClick, HED) + AddToMouseDown + "\\\"");
		}
		else
		{
			B.Append(" \"+MouseDown+\"=\\\"var m=" + GetFunctionName("GetMouse", HED) + "(event);" + AddToMouseDown + "\\\"");
		}
		if (!String.IsNullOrEmpty(MyMovie.OnMove))
		{
			B.Append(" \"+MouseMove+\"=\\\"var m=" + GetFunctionName("GetMouse", HED) + "(event);var X=m.X,Y=m.Y,MouseButton=" + GetFunctionName("GetButton", HED) + "(event);" + GetMouseButtonFunction("Movie_OnMove", MyMovie.OnMove, HED) + AddToMouseDown + "\\\"");
		}
		else if (HasMouseButton)
		{
			B.Append(" \"+MouseMove+\"=\\\"var m=" + GetFunctionName("GetMouse", HED) + "(event);" + AddToMouseDown + "\\\"");
		}
		else if (AddToMouseDown != null)
		{
			B.Append(" \"+MouseMove+\"=\\\"" + AddToMouseDown + "\\\"");
		}
		if (!String.IsNullOrEmpty(MyMovie.OnOver))
		{
			B.Append(" onmouseover=\\\"" + GetButtonFunction("Movie_OnOver", MyMovie.OnOver, true, HED) + "\\\"");
		}
		if (!String.IsNullOrEmpty(MyMovie.OnOut))
		{
			B.Append(" onmouseout=\\\"" + GetButtonFunction("Movie_OnOut", MyMovie.OnOut, true, HED) + "\\\"");
		}
		if (!String.IsNullOrEmpty(MyMovie.OnKeyPress))
		{
			B.Append(" onkeydown=\\\"var Key=GetKey(event);" + GetKeyButtonFunction("Movie_OnKeyPress", MyMovie.OnKeyPress, false, HED) + "\\\"");
		}
		if (!String.IsNullOrEmpty(MyMovie.OnKeyRelease))
		{
			B.Append(" onkeyup=\\\"var Key=GetKey(event);" + GetKeyButtonFunction("Movie_OnKeyRelease", MyMovie.OnKeyRelease, false, HED) + "\\\"");
		}
		if (MyMovie.DisableMenu)
		{
			B.Append(" oncontextmenu=\\\"return false;\\\"");
		}
		B.Append(">" + HED.ER + "\";" + HED.E);
		if (HED.ShowErrors)
		{
			// The closing script tag is split as "<"+"/script>" so the page parser does not end
			// the enclosing script early; the closing body tag below is split for the same reason.
			B.Append("B+=\"<script type=\\\"text/javascript\\\">function " + GetFunctionName("ErrorCheck", HED) + "(){try{" + GetFunctionName("Load", HED) + "();}catch(err){alert(\\\"" + SolbeRia.Languages.Lang.Get("ErrorHTMLLoad") + "\\\");}}<\"+\"/script>" + HED.ER + "\";" + HED.E);
		}
		if (HED.SoundsUsed.Count > 0 && !HED.UsePlugins)
		{
			// Each used sound gets an audio element with id Sound_ plus its key. With Flash
			// enabled, the emitted script adds nothing when Web Audio is available, adds the audio
			// tag when MP3 or Ogg playback is available, and otherwise adds a 1-pixel Flash
			// object, with a different opening tag for IE.
			foreach (KeyValuePair<string,bool> S in HED.SoundsUsed)
			{
				if (HED.UseFlash)
				{
					B.Append("if(HasWebAudio){}else if(HasMp3Audio||HasOggAudio){" + HED.E);
				}
				B.Append("B+=\"<audio id=\\\"Sound_" + S.Key + "\\\" preload=\\\"auto\\\" autobuffer=\\\"true\\\" ></audio>" + HED.ER + "\";" + HED.E);
				if (HED.UseFlash)
				{
					B.Append("}else{" + HED.E);
					B.Append("if(IE>-1){" + HED.E);
					B.Append("B+=\"<object classid=\\\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\\\"" + HED.ER + "\";" + HED.E);
					B.Append("}else{" + HED.E);
					B.Append("B+=\"<object type=\\\"application/x-shockwave-flash\\\" data=\\\"\"+MF+\"AV.swf\\\"" + HED.ER + "\";" + HED.E);
					B.Append("}" + HED.E);
					B.Append("B+=\" id=\\\"Sound_" + S.Key + "\\\" style=\\\"display:block;width:1px;height:1px;top:-1px;\\\" ><param name=\\\"movie\\\" value=\\\"\"+MF+\"AV.swf\\\" /><param name=\\\"wmode\\\" value=\\\"window\\\" /><param name=\\\"allowScriptAccess\\\" value=\\\"always\\\" /><param name=\\\"FlashVars\\\" value=\\\"DetailsId=" + GetVariableName(S.Key) + "&BaseUrl=\"+escape(document.location)+\"\\\" />" + HED.ER + "\";" + HED.E);
					B.Append("B+=\"</object>" + HED.ER + "\";" + HED.E);
					B.Append("}" + HED.E);
				}
			}
		}
		// With no background image, an empty Background div is still added when the movie has
		// click, move or release scripts.
		if (String.IsNullOrEmpty(MyMovie.BackgroundImage))
		{
			if (!String.IsNullOrEmpty(MyMovie.OnClick) || !String.IsNullOrEmpty(MyMovie.OnMove) || !String.IsNullOrEmpty(MyMovie.OnRelease))
			{
				B.Append("B+=\"<div id=\\\"Background\\\" class=\\\"Background\\\"></div>" + HED.ER + "\";" + HED.E);
			}
		}
		if (!String.IsNullOrEmpty(MyMovie.BackgroundImage))
		{
			B.Append("B+=\"<div id=\\\"Background\\\" class=\\\"Background\\\">" + HED.ER + "\";" + HED.E);
			switch (MyMovie.BackgroundImageScale)
			{
				// Fill, Fit and AutoFill scales use a div for BackgroundI; every other scale uses
				// an img element.
				case BackImageScale.Fill:
				case BackImageScale.Fit:
				case BackImageScale.AutoFill:
				{
					B.Append("B+=\"<div id=\\\"BackgroundI\\\" ></div>" + HED.ER + "\";" + HED.E);
					break;
				}
				default:
				{
					B.Append("B+=\"<img id=\\\"BackgroundI\\\" />" + HED.ER + "\";" + HED.E);
					break;
				}
			}
			B.Append("B+=\"</div>" + HED.ER + "\";" + HED.E);
		}
		// Loader markup is wrapped in a run-time ShowLoader check. It is skipped for widgets and
		// for Instant or None loaders.
		if (!HED.IsWidget && MyMovie.Loader.LoaderType != LoaderTypes.Instant && MyMovie.Loader.LoaderType != LoaderTypes.None)
		{
			B.Append("if(ShowLoader){" + HED.E);
			B.Append("B+=\"" + HTMLExportItems.LoaderToHTML(MyMovie, MyMovie.Loader, MyMovie.Library, HED) + HED.ER + "\";" + HED.E);
			B.Append("}" + HED.E);
		}
		// B64Count and the Sounds map are passed to GetSceneHolderBody, which emits the scene's
		// own items. The movie's custom Body HTML follows them.
		int B64Count = 0;
		B.Append(GetSceneHolderBody(MyMovie, null, Sounds, ref B64Count, HED));
		if (!String.IsNullOrEmpty(MyMovie.Body))
		{
			AddHTMLToB(B, MyMovie.Body, HED);
		}
		if (Debug)
		{
			B.Append("B+=\"<div id=\\\"Debug\\\" style=\\\"display:block;color:#00FF00;\\\">Debug</div>" + HED.ER + "\";" + HED.E);
		}
		B.Append("B+=\"</\"+\"body></html>" + HED.ER + "\";" + HED.E);
		return B.ToString();
	}
	}
}
