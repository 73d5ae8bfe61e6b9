/*
 * Builds JavaScript expression strings that place and size a movie's visible area for each scale
 * mode, and walks a scene holder's scenes, layers and sprites to register images, cursors, fonts
 * and sounds for export. GetBoundsCalculations turns the movie's fixed width and height plus
 * page-size variable names into four expression strings, which are evaluated later on the page
 * rather than here. SaveMedia reads each sprite's library item and, by item type, calls
 * AddImageEI, AddSpriteEI or AddGridImage, raises the class's Has* flags, and fills the
 * GoogleFonts dictionary and HED collections. It recurses into timeline items. CanEmbedImage
 * supplies the embed argument for several of those registrations.
 */
using System;
using System.Collections.Generic;
using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;

namespace JalveVel.Exporters
{
	internal partial class HTMLExporter
	{
		/// <summary>
		/// Returns four expression strings: two offsets, then two sizes, all in movie units. Page
		/// values are inserted as variable names from GetVariableName and movie values as literal
		/// numbers, so the arithmetic runs in the generated script. Any MovieScale not listed falls
		/// to the default branch.
		/// </summary>
		private static String [] GetBoundsCalculations(Movie MyMovie)
		{
			// Holds the scale expression text for the scaled modes. Math.min picks the smaller
			// page-to-movie ratio, so the whole movie fits. Math.max picks the larger, so the page
			// is filled and the movie is cropped.
			string ClipScaler = null;
			switch (MyMovie.Scale)
			{
				// Unscaled and centred, via (page - movie) / -2. For an 800-wide movie on a
				// 1000-wide page this gives (1000-800)/-2 = -100, so the offset is -100 and the
				// width is the full page width.
				case MovieScale.ScaleCenter:
					return new string[]{"(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/-2",
						"(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/-2",
							GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Unscaled with no offset: the visible area starts at the movie origin and is
				// exactly the page size.
				case MovieScale.NoScaling:
					return new string [] {"0", "0", GetVariableName("PageWidth"), GetVariableName("PageHeight") };

				// Fit and centre. For an 800x600 movie on a 1600x900 page the scale is min(2, 1.5)
				// = 1.5. X is 400-(1600/3) ≈ -133.3 and y is 300-(900/3) = 0. Width is 1600/1.5 ≈
				// 1066.7 and height is 600, so the extra page width is split evenly on both sides.
				case MovieScale.ShowAll:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					// The movie's width and height are halved in C# before concatenation, so the
					// script only receives the halved number.
					return new string [] {"(" + MyMovie.Width/2 + "-(" + GetVariableName("PageWidth") + "/(2*" + ClipScaler + ")))", "(" + MyMovie.Height/2 + "-(" 
						+ GetVariableName("PageHeight") + "/(2*" + ClipScaler + ")))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler };

				// Same fit scale as ShowAll, but the offsets stay at 0, so any extra page space
				// lies to the right or below the movie.
				case MovieScale.ScaleFillTop:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "0", "0", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Centres horizontally with the ShowAll x formula and pins y at 0.
				case MovieScale.ScaleFillTopCenter:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width/2 + "-(" + GetVariableName("PageWidth") + "/(2*" + ClipScaler + ")))", "0",
						GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Aligns right edges. X is movie width minus page width in movie units. With the
				// 800x600 movie on 1600x900 that is 800-1066.7 ≈ -266.7, so all spare space falls
				// on the left.
				case MovieScale.ScaleFillTopRight:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width + "-(" + GetVariableName("PageWidth") + "/" + ClipScaler + "))",
						"0", GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Pins x at 0 and centres vertically with the ShowAll y formula.
				case MovieScale.ScaleFillLeft:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "0", "(" + MyMovie.Height/2 + "-(" + GetVariableName("PageHeight")
						+ "/(2*" + ClipScaler + ")))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Pins x at 0 and aligns bottom edges: y = movie height - page height / scale.
				case MovieScale.ScaleFillBottomLeft:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "0", "(" + MyMovie.Height + "-(" + GetVariableName("PageHeight") + "/"
						+ ClipScaler + "))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Centres horizontally and aligns bottom edges.
				case MovieScale.ScaleFillBottomCenter:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width/2 + "-(" + GetVariableName("PageWidth") + "/(2*"
						+ ClipScaler + ")))", "(" + MyMovie.Height + "-(" + GetVariableName("PageHeight")
							+ "/" + ClipScaler + "))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Aligns both right and bottom edges, so all spare space lies to the left and
				// above.
				case MovieScale.ScaleFillBottomRight:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width + "-(" + GetVariableName("PageWidth") + "/" + ClipScaler + "))",
						"(" + MyMovie.Height + "-(" + GetVariableName("PageHeight") + "/" + ClipScaler + "))",
						GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Aligns right edges and centres vertically, using the min (fit) scale.
				case MovieScale.ShowAllRight:
					ClipScaler = "Math.min(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width + "-(" + GetVariableName("PageWidth") + "/" + ClipScaler + "))",
						"(" + MyMovie.Height/2 + "-(" + GetVariableName("PageHeight") + "/(2*" + ClipScaler + ")))",
						GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill and centre. For an 800x600 movie on a 1600x900 page the scale is max(2,
				// 1.5) = 2. Width is 800 and height is 450. Y is 300-(900/4) = 75, so 75 movie
				// units are cropped above and below.
				case MovieScale.Scale        :   
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] {"(" + MyMovie.Width/2 + "-(" + GetVariableName("PageWidth") + "/(2*" + ClipScaler + ")))", "(" + MyMovie.Height/2 + "-(" 
						+ GetVariableName("PageHeight") + "/(2*" + ClipScaler + ")))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler };

				// Fill scale with both offsets at 0, so the crop happens only on the right or
				// bottom.
				case MovieScale.ScaleTop:
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "0", "0", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale, centred horizontally, with y pinned at 0.
				case MovieScale.ScaleTopCenter: 
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width/2 + "-(" + GetVariableName("PageWidth") + "/(2*" + ClipScaler + ")))", "0",
						GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale with right edges aligned and y at 0.
				case MovieScale.ScaleTopRight:
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width + "-(" + GetVariableName("PageWidth") + "/" + ClipScaler + "))",
						"0", GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale with x at 0 and vertical centring.
				case MovieScale.ScaleLeft:
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "0", "(" + MyMovie.Height/2 + "-(" + GetVariableName("PageHeight")
						+ "/(2*" + ClipScaler + ")))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale with x at 0 and bottom edges aligned.
				case MovieScale.ScaleLeftBottom:
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "0", "(" + MyMovie.Height + "-(" + GetVariableName("PageHeight") + "/"
						+ ClipScaler + "))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale, centred horizontally, with bottom edges aligned.
				case MovieScale.ScaleBottomCenter:
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width/2 + "-(" + GetVariableName("PageWidth") + "/(2*"
						+ ClipScaler + ")))", "(" + MyMovie.Height + "-(" + GetVariableName("PageHeight")
							+ "/" + ClipScaler + "))", GetVariableName("PageWidth") + "/" + ClipScaler,
						GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale with right and bottom edges aligned.
				case MovieScale.ScaleBottomRight:
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width + "-(" + GetVariableName("PageWidth") + "/" + ClipScaler + "))",
						"(" + MyMovie.Height + "-(" + GetVariableName("PageHeight") + "/" + ClipScaler + "))",
						GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};

				// Fill scale with right edges aligned and vertical centring.
				case MovieScale.ScaleRight     :    
					ClipScaler = "Math.max(" + GetVariableName("PageWidth") +
						"/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ")";
					return new string [] { "(" + MyMovie.Width + "-(" + GetVariableName("PageWidth") + "/" + ClipScaler + "))",
						"(" + MyMovie.Height/2 + "-(" + GetVariableName("PageHeight") + "/(2*" + ClipScaler + ")))",
						GetVariableName("PageWidth") + "/" + ClipScaler, GetVariableName("PageHeight") + "/" + ClipScaler};


				// Returns the same strings as NoScaling.
				case MovieScale.NoScalingTop :           
					return new string [] { "0", "0", GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Centres horizontally with the /-2 form and keeps y at 0.
				case MovieScale.NoScalingTopLeft:
					return new string [] {"(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/-2", "0", 
						GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Dividing by -1 gives the full page surplus. A 1000-wide page with an 800-wide
				// movie gives -200, which lines up the right edges.
				case MovieScale.NoScalingTopRight:      
					return new string [] {"(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/-1", "0",
						GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Right edges aligned with /-1, and vertical centring with /-2.
				case MovieScale.NoScalingRight:         
					return new string [] {"(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/-1",
						"(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/-2", 
						GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Both axes use /-1, so the movie sits in the page's bottom-right corner.
				case MovieScale.NoScalingRightBottom:   
					return new string [] {"(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/-1",
						"(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/-1", 
						GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Horizontal centring with /-2, and bottom alignment with /-1.
				case MovieScale.NoScalingBottomCenter:  
					return new string [] {"(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/-2",
						"(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/-1", 
						GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// X stays 0 and y uses /-1, giving the full vertical surplus.
				case MovieScale.NoScalingLeft:          
					return new string [] {"0", "(" + GetVariableName("PageHeight") + "-" + MyMovie.Height 
						+ ")/-1", GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// X stays 0 and y uses /-2, giving half the vertical surplus.
				case MovieScale.NoScalingLeftBottom:    
					return new string [] {"0", "(" + GetVariableName("PageHeight") + "-" + MyMovie.Height 
						+ ")/-2", GetVariableName("PageWidth"), GetVariableName("PageHeight")};

				// Uses plain numbers with no page variables, so the visible area is always the
				// movie's own size whatever the page size.
				default:
					return new string [] { "0", "0", MyMovie.Width.ToString(), MyMovie.Height.ToString()};
			}
			
		}

		/// <summary>
		/// Registers everything a scene holder's content needs for export, and recurses for
		/// timeline items. Results are left in the static Has* flags, the GoogleFonts dictionary
		/// and HED, not returned. ImageFolder, ScriptsUsed and Files are only passed on to the
		/// recursive call.
		/// </summary>
		private static void SaveMedia(ISceneHolder SceneHolder, string ImageFolder, Dictionary<string,
			bool> GoogleFonts,Dictionary<string,bool> ScriptsUsed, List<string> Files, HTMLExporterDetails HED)
		{
			Movie MyMovie;
			Button MyButton = null;
			ILibraryItem AccessItem;
			InputCheckbox MyCheckbox = null;
			Scene MyScene;
			ExporterImageDetails EI;
			Sprite S;
			// Records timelines already handled in this call, so a timeline used by several
			// sprites is processed once. A fresh dictionary is created on each call, including
			// each recursive call.
			Dictionary<Timeline, bool> SavedTimeline;




			// Only a Movie contributes the background image, page cursor, loader image and
			// key-handler checks. Timeline data skips straight to the sprite walk.
			if (SceneHolder is Movie)
			{
				MyMovie = (Movie)SceneHolder;
				// The background image is registered with preload on. It is marked as a background
				// only when AddImageEI returns a record.
				if (!String.IsNullOrEmpty(SceneHolder.BackgroundImage))
				{
					EI = AddImageEI(SceneHolder, null, MyMovie.BackgroundImage, false, 
						true, CanEmbedImage(SceneHolder, SceneHolder.BackgroundImage), HED);
					if (EI != null)
					{
						EI.BackgroundImage = true;
					}
				}

				// A custom cursor is registered only when the cursor name is non-empty. The None
				// setting sets a flag instead of registering an image.
				if (MyMovie.Cursor == MovieCursors.Custom && !String.IsNullOrEmpty(MyMovie.CustomCursor))
				{
					EI = AddImageEI(MyMovie, null, MyMovie.CustomCursor, false, false, HED);
				}
				else if (MyMovie.Cursor == MovieCursors.None)
				{
					HasCursorNone = true;
				}
				

				// The loader image is skipped for widgets. It is also skipped unless the loader is
				// the GIF type with its image shown and named.
				if (!HED.IsWidget && MyMovie.Loader.LoaderType == LoaderTypes.GIF &&
					MyMovie.Loader.ShowLoaderImage && !String.IsNullOrEmpty(MyMovie.Loader.LoaderImage))
				{
					EI = AddImageEI(SceneHolder, null, MyMovie.Loader.LoaderImage, true, false,
						CanEmbedImage(MyMovie, MyMovie.Loader.LoaderImage), HED);
				}

				// Either key handler being non-empty enables key support. The casts turn the
				// handler values into strings for the emptiness test.
				if (!String.IsNullOrEmpty((string)MyMovie.OnKeyPress) || !String.IsNullOrEmpty((string)MyMovie.OnKeyRelease))
				{
					HasKeys = true;
				}
			}

			SavedTimeline = new Dictionary<Timeline, bool>();

			// Visits every scene, then walks layers and sprites from the highest index down to 0.
			// Helper calls therefore see sprites in that order.
			for (int SceneCount = 0; SceneCount < SceneHolder.SceneCount; SceneCount++)
			{
				MyScene = SceneHolder[SceneCount];
				for (int LayerCount = MyScene.LayerCount - 1; LayerCount >= 0; LayerCount--)
				{
					for (int SpriteCount = MyScene[LayerCount].Count - 1; SpriteCount >= 0; SpriteCount--)
					{
						S = MyScene[LayerCount][SpriteCount];
						// Sprites with no entries are skipped entirely, as are sprites whose item
						// name has no library entry.
						if (S.Count > 0)
						{
							AccessItem = SceneHolder.Library[S.ItemName];
							if (AccessItem != null)
							{
								// A sprite driven by states rather than its timeline, with a
								// script id, turns on the whole set of transform, opacity and
								// custom-style flags together.
								if (!S.UseTimeline && S.StateFrame != null && 
									!String.IsNullOrEmpty(S.ScriptId))
								{
									HasStates = true;
									HasFlipH = true;
									HasFlipV = true;
									HasRotate = true;
									HasSkew = true;
									HasPivot = true;
									HasOpacity = true;
									HasCustomStyles = true;
								}

								if (AccessItem.Type == LibraryItemTypes.Image)
								{
									// Bitmap sprites pass the bitmap's own preload and embed
									// settings.
									EI = AddImageEI(SceneHolder, S, S.ItemName, false, 
										((BitmapItem)AccessItem).Preload, 
										((BitmapItem)AccessItem).Embed, HED);
								}
								else if (AccessItem.Type == LibraryItemTypes.GIF)
								{
									// GIF sprites pass preload only and use the AddImageEI
									// overload without an embed flag.
									EI = AddImageEI(SceneHolder, S, S.ItemName, false, 
										((GIFItem)AccessItem).Preload,
										(HED));
								}
								else if (AccessItem.Type == LibraryItemTypes.ImageViewer)
								{
									HasImageViewer = true;
									ImageViewer MyViewer = (ImageViewer)AccessItem;
									ILibraryItem AccessImage = null;
									// Each viewer image is looked up by name. When it is missing
									// or not a bitmap, the overload without an embed flag is used.
									// Otherwise the bitmap's Embed setting is passed. Preload is
									// always true.
									for (int ImageCount = 0; ImageCount < MyViewer.ImageList.Count; ImageCount++)
									{
										AccessImage = SceneHolder.Library[MyViewer.ImageList[ImageCount].Name];
										if (AccessImage == null || AccessImage.Type != LibraryItemTypes.Image)
										{
											EI = AddImageEI(SceneHolder, S, MyViewer.ImageList[ImageCount].Name,
												false, true, HED);
										}
										else
										{
											EI = AddImageEI(SceneHolder, S, MyViewer.ImageList[ImageCount].Name,
												false, true, ((BitmapItem)AccessImage).Embed, HED);
										}
									}

									// Runs once per viewer sprite, after all its images have been
									// registered.
									AddSpriteEI(S);
								}
								else if (AccessItem.Type == LibraryItemTypes.ImageSequence)
								{
									HasImageSequence = true;
									ImageSequence MySequence = (ImageSequence)AccessItem;
									ILibraryItem AccessImage = null;
									// Follows the same per-image rule as the viewer loop: the
									// embed flag is passed only when the entry resolves to a
									// bitmap.
									for (int ImageCount = 0; ImageCount < MySequence.ImageList.Count; ImageCount++)
									{
										AccessImage = SceneHolder.Library[MySequence.ImageList[ImageCount].Name];
										if (AccessImage == null || AccessImage.Type != LibraryItemTypes.Image)
										{
											EI = AddImageEI(SceneHolder, S, MySequence.ImageList[ImageCount].Name,
												false, true, HED);
										}
										else
										{
											EI = AddImageEI(SceneHolder, S, MySequence.ImageList[ImageCount].Name,
												false, true, ((BitmapItem)AccessImage).Embed, HED);
										}
									
									}
									AddSpriteEI(S);
								}
								else if (AccessItem.Type == LibraryItemTypes.ImageGrid)
								{
									HasImageGrid = true;
									ImageGrid MyGrid = (ImageGrid)AccessItem;
									// Each grid image goes through AddGridImage with the grid's
									// shared image width and height, not through AddImageEI.
									for (int ImageCount = 0; ImageCount < MyGrid.ImageList.Count; ImageCount++)
									{
										AddGridImage(SceneHolder, S, MyGrid.ImageList[ImageCount].Name, MyGrid.ImageWidth,
											MyGrid.ImageHeight, HED);
									}
									AddSpriteEI(S);
								}
								else if (AccessItem.Type == LibraryItemTypes.Timeline)
								{
									Timeline MyTimeline = (Timeline)AccessItem;
									// A repeated timeline is skipped before any flag or
									// registration. Timelines with no scenes are recorded but
									// contribute nothing.
									if (!SavedTimeline.ContainsKey(MyTimeline))
									{
										SavedTimeline.Add(MyTimeline, true);
										if (MyTimeline.TimelineData.SceneCount > 0)
										{
											HasTimeline = true;
											AddSpriteEI(S);
											Console.WriteLine("save timeline media " + S.ItemName);
											// Recursing runs this whole method on the timeline's
											// data with the same collections, so the timeline's
											// media merges into the same results.
											SaveMedia(MyTimeline.TimelineData, ImageFolder,
												GoogleFonts, ScriptsUsed, Files, HED);
										}
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.HotSpot)
								{
									HasButton = true;
									HotSpot MySpot = (HotSpot)AccessItem;
									if (MySpot.Cursor == MovieCursors.Custom && !String.IsNullOrEmpty(MySpot.CustomCursor))
									{
										EI = AddImageEI(SceneHolder, null, MySpot.CustomCursor, false, false, HED);
									}
									else if (MySpot.Cursor == MovieCursors.None)
									{
										HasCursorNone = true;
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.Image)
								{
									BitmapItem MyBitmap = (BitmapItem)AccessItem;
									if (MyBitmap.Cursor == MovieCursors.Custom && !String.IsNullOrEmpty(MyBitmap.CustomCursor))
									{
										EI = AddImageEI(SceneHolder, null, MyBitmap.CustomCursor, 
											false, false, HED);
									}
									else if (MyBitmap.Cursor == MovieCursors.None)
									{
										HasCursorNone = true;
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.GIF)
								{
									GIFItem MyGIF = (GIFItem)AccessItem;
									if (MyGIF.Cursor == MovieCursors.Custom && !String.IsNullOrEmpty(MyGIF.CustomCursor))
									{
										EI = AddImageEI(SceneHolder, null, MyGIF.CustomCursor, false,
											false, HED);
									}
									else if (MyGIF.Cursor == MovieCursors.None)
									{
										HasCursorNone = true;
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.Button || 
									AccessItem.Type == LibraryItemTypes.Toggle)
								{
									// Toggles take the same path as buttons, plus their own flag.
									// The cast requires a toggle item to be a Button instance.
									if (AccessItem.Type == LibraryItemTypes.Toggle)
									{
										HasToggle = true;
									}

									HasButton = true;
									MyButton = (Button)AccessItem;
									if (MyButton.Cursor == MovieCursors.Custom && !String.IsNullOrEmpty(MyButton.CustomCursor))
									{
										EI = AddImageEI(SceneHolder, null, MyButton.CustomCursor, false, 
											false, HED);
									}
									else if (MyButton.Cursor == MovieCursors.None)
									{
										HasCursorNone = true;
									}
									// Vector buttons register no image. Other non-bitmap fills
									// register the sprite's own item with the button's Embed
									// setting.
									if (MyButton.FillType != ButtonFillTypes.Vector)
									{
										if (MyButton.FillType != ButtonFillTypes.Bitmap)
										{
											EI = AddImageEI(SceneHolder, S, S.ItemName, false, 
												true, MyButton.Embed, HED);

										}
										else
										{
											// Bitmap fills register the normal image and the press
											// image, plus the over image only when mouse-over is
											// used. Each uses CanEmbedImage for its embed flag.
											EI = AddImageEI(SceneHolder, S, MyButton.Image, false, 
												true, CanEmbedImage(SceneHolder, MyButton.Image), HED);

											if (MyButton.UseMouseOver)
											{
												EI = AddImageEI(SceneHolder, S, MyButton.OverImage, false,
													true, CanEmbedImage(SceneHolder, MyButton.OverImage), HED);
											}

											EI = AddImageEI(SceneHolder, S, MyButton.PressImage, false, true,
												CanEmbedImage(SceneHolder, MyButton.PressImage), HED);
											
										}

										
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.InputSlider)
								{
									HasSlider = true;
									// Sliders follow exactly the button rules for cursor and fill
									// images.
									InputSlider MyButton2 = (InputSlider)AccessItem;
									if (MyButton2.Cursor == MovieCursors.Custom && !String.IsNullOrEmpty(MyButton2.CustomCursor))
									{
										EI = AddImageEI(SceneHolder, null, MyButton2.CustomCursor, false,
											false, HED);
									}
									else if (MyButton2.Cursor == MovieCursors.None)
									{
										HasCursorNone = true;
									}
									if (MyButton2.FillType != ButtonFillTypes.Vector)
									{
										if (MyButton2.FillType != ButtonFillTypes.Bitmap)
										{
											EI = AddImageEI(SceneHolder, S, S.ItemName, false,
												true, MyButton2.Embed, HED);

										}
										else
										{
											EI = AddImageEI(SceneHolder, S, MyButton2.Image, false,
												true, CanEmbedImage(SceneHolder, MyButton2.Image), HED);

											if (MyButton2.UseMouseOver)
											{
												EI = AddImageEI(SceneHolder, S, MyButton2.OverImage, false,
													true, CanEmbedImage(SceneHolder, MyButton2.OverImage), HED);
											}

											EI = AddImageEI(SceneHolder, S, MyButton2.PressImage, false, true,
												CanEmbedImage(SceneHolder, MyButton2.PressImage), HED);

										}
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.InputCheckbox 
									|| AccessItem.Type == LibraryItemTypes.InputRadio)
								{
									// Radio items take the checkbox path, so the cast requires
									// them to be InputCheckbox instances. Either one also enables
									// key support.
									HasCheckbox = true;
									HasKeys = true;
									MyCheckbox = (InputCheckbox)AccessItem;
									
									// An image is registered only for custom-styled controls.
									// Native-style controls need none.
									if (!MyCheckbox.UseNativeStyle)
									{
										EI = AddImageEI(SceneHolder, S, S.ItemName, false, true, 
											MyCheckbox.Embed, HED);
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.Text)
								{
									HasText = true;
									AddSpriteEI(S);
								}
								else if (AccessItem.Type == LibraryItemTypes.TextItem)
								{
									Text MyText = (Text)AccessItem;
									// The ContainsKey test comes before Add because Dictionary.Add
									// throws on a duplicate key, and many text items can share one
									// Google font.
									if (MyText.Font.FontType == FontTypes.GoogleFont &&
										!GoogleFonts.ContainsKey(MyText.Font.GoogleFont))
									{
										GoogleFonts.Add(MyText.Font.GoogleFont, true);
									}

									// Text converted to an image is registered as an image and
									// does not set the text flag. Otherwise it goes through
									// AddSpriteEI as live text.
									if (MyText.ConvertToImage)
									{
										EI = AddImageEI(SceneHolder, S, S.ItemName, false, true, 
											MyText.Embed, HED);
									}
									else
									{
										HasText = true;
										AddSpriteEI(S);
									}

								}
								else if (AccessItem.Type == LibraryItemTypes.UpdateText)
								{
									TextBox MyText = (TextBox)AccessItem;
									if (MyText.Font.FontType == FontTypes.GoogleFont &&
										!GoogleFonts.ContainsKey(MyText.Font.GoogleFont))
									{
										GoogleFonts.Add(MyText.Font.GoogleFont, true);
									}
									HasText = true;
									AddSpriteEI(S);

								}
								else if (AccessItem.Type == LibraryItemTypes.InputText 
									|| AccessItem.Type == LibraryItemTypes.InputTextArea 
									|| AccessItem.Type == LibraryItemTypes.InputPassword)
								{
									HasText = true;
									HasKeys = true;
									InputText MyText = (InputText)AccessItem;
									if (MyText.Font.FontType == FontTypes.GoogleFont &&
										!GoogleFonts.ContainsKey(MyText.Font.GoogleFont))
									{
										GoogleFonts.Add(MyText.Font.GoogleFont, true);
									}

									// The placeholder flag is set only when the field starts empty
									// and has placeholder text.
									if (String.IsNullOrEmpty(MyText.GetContent()) && 
										!String.IsNullOrEmpty(MyText.PlaceHolder))
									{
										HasPlaceHolder = true;
									}

									// Focus or mouse-over styling needs both the focus and
									// outer-border support.
									if (MyText.UseFocus || MyText.UseMouseOver)
									{
										HasFocus = true;
										HasOuterBorder = true;
									}

									AddSpriteEI(S);

								}
								else if (AccessItem.Type == LibraryItemTypes.InputCombo)
								{
									HasText = true;
									HasKeys = true;
									InputSelect MyText = (InputSelect)AccessItem;
									if (MyText.Font.FontType == FontTypes.GoogleFont &&
										!GoogleFonts.ContainsKey(MyText.Font.GoogleFont))
									{
										GoogleFonts.Add(MyText.Font.GoogleFont, true);
									}

									

									if (MyText.UseFocus || MyText.UseMouseOver)
									{
										HasFocus = true;
										HasOuterBorder = true;
									}

									AddSpriteEI(S);

								}
								else if (AccessItem is Shape || AccessItem is Shapes)
								{
									HasSVG = true;

									// Shape records are keyed by item name in HED.ImageDetails. A
									// shape used by several sprites reuses one record, which is
									// filled through the AddImageEI overload taking the record and
									// sprite.
									if (HED.ImageDetails.ContainsKey(S.ItemName))
									{
										EI = HED.ImageDetails[S.ItemName];
									}
									else
									{
										EI = new ExporterImageDetails();
										HED.ImageDetails.Add(S.ItemName, EI);
									}

									AddImageEI(SceneHolder, EI, S);
								}
								else if (AccessItem.Type == LibraryItemTypes.YouTubeVideo)
								{
									// YouTube, Vimeo and page items all mark that the export uses
									// iframes, besides their own flag.
									HED.HasIFrame = true;
									HasYouTube = true;
								}
								else if (AccessItem.Type == LibraryItemTypes.Video)
								{
									HasVideo = true;
									Video MyVideo = (Video)AccessItem;
									// A preview image is registered only when one is named and
									// that name exists in the library.
									if (!String.IsNullOrEmpty(MyVideo.PreviewImage) && 
										SceneHolder.Library.Contains(MyVideo.PreviewImage))
									{
										EI = AddImageEI(SceneHolder, S, S.ItemName, false, 
											true, HED);
									}
									// Each non-empty source URL enables its own format flag
									// independently, so a video may set several.
									if (!String.IsNullOrEmpty(MyVideo.MP4Url))
									{
										HasMp4Url = true;
									}
									if (!String.IsNullOrEmpty(MyVideo.OggUrl))
									{
										HasOggUrl = true;
									}
									if (!String.IsNullOrEmpty(MyVideo.WebMUrl))
									{
										HasWebMUrl = true;
									}
								}
								else if (AccessItem.Type == LibraryItemTypes.VimeoVideo)
								{
									HED.HasIFrame = true;
									HasVimeo = true;
								}
								else if (AccessItem.Type == LibraryItemTypes.Page)
								{
									HED.HasIFrame = true;
									HasPage = true;
								}
								else if (AccessItem.Type == LibraryItemTypes.Sound || 
									AccessItem.Type == LibraryItemTypes.Marker)
								{
									// The sound flag depends on whether this holder is the movie
									// itself or a timeline's data.
									if (SceneHolder.ChangeName == ISceneNames.Movie)
									{
										HasMovieTimelineSounds = true;
									}
									else
									{
										HasTimelineSounds = true;
									}

									// Only the first sprite using a sound records it, with its
									// link flag as the value. The Ogg check reads the URL for
									// linked sounds and the file for others.
									if (!HED.SoundsUsed.ContainsKey(S.ItemName))
									{
										SoundItem MySound = (SoundItem)AccessItem;
										HED.SoundsUsed.Add(S.ItemName, MySound.IsLink);
										if (MySound.IsLink)
										{
											if (!String.IsNullOrEmpty(MySound.OggUrl))
											{
												HasOggAudio = true;
											}
										}
										else
										{
											if (!String.IsNullOrEmpty(MySound.OggFile))
											{
												HasOggAudio = true;
											}
										}
									}
								}
								else
								{
									// Any remaining item type is handed to AddSpriteEI without any
									// flag.
									AddSpriteEI(S);
								}
							}
						}
					}
				}

				
			}
		}
		
		/// <summary>
		/// Returns true only when the name resolves to a library Image item with Embed set. A
		/// missing name, or any other item type, gives false. The BitmapItem cast is reached only
		/// after the type check.
		/// </summary>
		private static bool CanEmbedImage(ISceneHolder SceneHolder, string Name)
		{
			ILibraryItem AccessItem = SceneHolder.Library[Name];
			if (AccessItem != null && AccessItem.Type == 
				LibraryItemTypes.Image && ((BitmapItem)AccessItem).Embed)
			{
				
				return true;
				
			}
			else
			{
				return false;
			}
		}
	}
}
