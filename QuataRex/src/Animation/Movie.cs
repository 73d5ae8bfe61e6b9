/*
 * Holds one project as an ordered list of scenes plus movie-wide settings, scripts and an image
 * library, and moves it between memory and a zipped archive. Load and LoadLibrary unpack the
 * archive to a temporary folder and rebuild state from Animation.xml, while ToXml writes the same
 * attribute names back. GetZoom turns Width, Height and the MovieScale choice into a scale and
 * origin, which Render uses to paint the current scene. MyCurrentScene is shared by rendering,
 * mouse handling and zoom. The library's rename and delete handlers are detached during each load
 * and then reattached to whichever library results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using QuataRex.CustomValues;
using ICSharpCode.SharpZipLib.Zip;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;





namespace QuataRex.Animation
{
	/// <summary>
	/// Movie - Has a list of scenes the user can switch to.
	/// </summary>
	public class Movie: IUndoItemList, IEditableObject, ISceneHolder, IDisposable
	{

		/// <summary>
		/// Raised by MyLibrary_OnDelete with this movie and the deleted item's name, each time the
		/// library reports a deletion.
		/// </summary>
		public event VObjectString OnDeleteItem;

		/// <summary>
		/// Every movie reports the same constant, ISceneNames.Movie.
		/// </summary>
		public ISceneNames ChangeName { get { return ISceneNames.Movie; } }

		#region Load from a Hani file

		/// <summary>
		/// Merges the library of another archive into the current library, leaving scenes and
		/// settings untouched. Nothing happens when MyLibrary is null. The archive goes into its
		/// own temporary folder, separate from the one Load uses. Only the root's 'library'
		/// children are passed to Import, together with the extracted Images subfolder. Any failure
		/// shows an error box, after which the folder is still removed and the handlers reattached.
		/// </summary>
		public void LoadLibrary(HCControl NewParent, string NewFilename)
		{
			if (MyLibrary != null)
			{
				// Detaching first keeps renames or deletions caused by the import from reaching
				// MyLibrary_OnRename and MyLibrary_OnDelete. They are reattached at the end even
				// when the import fails.
				MyLibrary.OnRename -= new VStringString(MyLibrary_OnRename);
				MyLibrary.OnDelete -= new VString(MyLibrary_OnDelete);
				string Folder = SystemInformation.TempFolder + Path.DirectorySeparatorChar + @"MivaviaAnimationLoadLibrary" + Path.DirectorySeparatorChar;

				try
				{
					#region Delete the folder if it exists

					// A folder left from an earlier run is removed first, so its files cannot mix
					// with the new extraction.
					if (Directory.Exists(Folder))
					{
						Tools.DeleteDirectory(Folder);
					}
					#endregion
					FastZip MyZip = new FastZip();
					MyZip.ExtractZip(NewFilename, Folder, null);
					// The archive is expected to hold Animation.xml at its root and images under
					// an Images folder, as the paths built here and in the import call assume.
					string PostUrl = Folder + @"Animation.xml";
					XmlDocument Doc = new XmlDocument();
					Doc.Load(PostUrl);
					XmlNode BaseNode = Doc.DocumentElement;

					Version MyVersion = new Version(1, 0);

					if (BaseNode["version"] != null) // Not always there
					{
						try
						{
							// Only the Build part of the stored version is compared with the
							// running program's build. A file from a later build shows a warning
							// only when the NewVersionWarning setting is on, and a value that
							// cannot be parsed is ignored.
							if ((new Version(BaseNode["version"].Value).Build > Tools.Version.Build) && SoftwareSettings.NewVersionWarning)
							{
								MessageForm.Show(NewParent, Lang.Get("MovieNewerVersion", Path.GetFileName(Filename)), Lang.Get("Open"), Icons.Help, MessageBoxButtons.OK);
							}
						}
						catch
						{
						}
					}

					// Every child other than 'library' is skipped, so the imported archive's
					// scenes and root attributes have no effect.
					for (XmlNode Tag = BaseNode.FirstChild; Tag != null; Tag = Tag.NextSibling)
					{
						switch (Tools.StringToLower(Tag.Name))
						{
							case "library":
								MyLibrary.Import(NewParent, Tag, Folder + @"Images" + Path.DirectorySeparatorChar);
								break;
						}


					}
				}
				catch (Exception E)
				{
					MessageForm.Show(NewParent, Lang.Get("ErrorLoadMovie", Path.GetFileName(NewFilename)) + "\r\n\r\n" + E.Message, "Load Movie", Icons.Error, MessageBoxButtons.OK);
				}

				// Cleanup runs whether or not the import succeeded, and errors while deleting are
				// ignored.
				try
				{
					if (Directory.Exists(Folder))
					{
						Tools.DeleteDirectory(Folder);
					}
				}
				catch
				{
				}

				MyLibrary.OnRename += new VStringString(MyLibrary_OnRename);
				MyLibrary.OnDelete += new VString(MyLibrary_OnDelete);
			}
		}

		/// <summary>
		/// True when the two times are less than SystemInformation.BoobySeconds apart, in either
		/// order. For example, with a limit of 60, times 45 seconds apart give true and times 90
		/// seconds apart give false.
		/// </summary>
		private bool CloseTimes(DateTime A, DateTime B)
		{
			return Math.Abs((A - B).TotalSeconds) < SystemInformation.BoobySeconds;
		}

		/// <summary>
		/// Replaces the whole movie with the contents of an archive. The order is: a write-time
		/// check on the program files, clearing cookies, detaching library handlers, extracting to
		/// a temporary folder, and parsing Animation.xml. Then every setting is reset, root
		/// attributes are read, and scenes, layers, guides and the library are built from the
		/// root's children. An IOException is swallowed without a message and any other exception
		/// is reported. In both cases the temporary folder is deleted and the handlers are
		/// reattached.
		/// </summary>
		public void Load(HCControl NewParent, string NewFilename)
		{

			string FolderPath = Path.GetDirectoryName(SystemInformation.ExecutablePath);
			DateTime D1 = (new FileInfo(SystemInformation.ExecutablePath)).LastWriteTime;

			Tools.WriteLine(FolderPath + Path.DirectorySeparatorChar + @"SolbeRia.dll");
			DateTime D2 = (new FileInfo(FolderPath + Path.DirectorySeparatorChar + @"SolbeRia.dll")).LastWriteTime;
			DateTime D3 = (new FileInfo(FolderPath + Path.DirectorySeparatorChar + @"QuataRex.dll")).LastWriteTime;

			// Unless Tools.IsDebugPC is set, the load stops here without any message when the
			// executable's last write time is not within CloseTimes of both SolbeRia.dll and
			// QuataRex.dll. This happens before anything in the movie changes, and the library
			// handlers stay attached.
			if (!Tools.IsDebugPC && (!CloseTimes(D1, D2) || !CloseTimes(D1, D3)))
			{
				return;
			}

			// Cookies are cleared before the archive is read, so they are gone even when
			// extraction or parsing later fails.
			MyCookies.Clear();
			// Handlers come off before MyLibrary.Clear and before a 'library' tag may replace
			// MyLibrary, so neither the clearing nor the old library triggers rename or delete
			// handling.
			MyLibrary.OnRename -= new VStringString(MyLibrary_OnRename);
			MyLibrary.OnDelete -= new VString(MyLibrary_OnDelete);

			string Folder = SystemInformation.TempFolder + Path.DirectorySeparatorChar + @"CyratroAnimationLoad" + Path.DirectorySeparatorChar;

			try
			{
				#region Delete the folder if it exists

				// Removing an old folder is best-effort: if it fails, extraction still goes ahead
				// into the existing folder.
				if (Directory.Exists(Folder))
				{
					try
					{
						Tools.DeleteDirectory(Folder);
					}
					catch
					{
					}
				}
				#endregion
				FastZip MyZip = new FastZip();
				MyZip.ExtractZip(NewFilename, Folder, null);
				
				
				string PostUrl = Folder + @"Animation.xml";
				XmlDocument Doc = new XmlDocument();
				Doc.Load(PostUrl);
				// A failure in extraction or Doc.Load leaves the movie's scenes, library and
				// settings unchanged, because they are reset only from here on. MyFilename is set
				// only once the XML has parsed.
				MyFilename = NewFilename;

				// Scenes are disposed before the list is cleared, in the same way as Clear and
				// Dispose.
				for (int i = 0; i < MyScenes.Count; i++)
				{
					MyScenes[i].Dispose();
				}
				MyScenes.Clear();
				MyLibrary.Clear();
				// These defaults equal the ones Clear uses, so an attribute missing from the file
				// gets the value a blank movie would have. Grid, guide and lock-ratio settings are
				// not reset here, so when a file lacks them they keep the values of the movie that
				// was open before.
				MyWidth=600;
				MyHeight=400;
				MyScale=MovieScale.Fit;
				MyMovieType = MovieTypes.Universal;
				MyBackgroundImageScale = BackImageScale.Fill;
				MyBackColor= HCColors.White;
				MyAmbientColor = HCColors.White;
				MyLoader=new Loader();
				MyCurrentScene = null;
				MyClip= true;
				MyAllowGestures = Gestures.GestureBlockZoom;
				MyDisableMenu = false;
				MyTransparentBackground = false;
				// -1 is the value for which ToXml writes no build attribute.
				MyBuild = -1;
				MyTrace=true;
				MyLoop = true;
				MySpeed = 1;
				MyAutoPlay=true;
				MyDescription=null;
				MyGoogleAnalytics = null;
				MyWebsite = null;
				MyAppId = null;
				MyEMail = null;
				MyBackgroundImage=null;
				MyCustomCursor=null;
				// The default author comes from SoftwareSettings, which the Author setter keeps up
				// to date.
				MyAuthor=SoftwareSettings.Author;
				MyTitle=null;
				MyOutputFolder=null;
				MyIcon=null;
				MyDoNotCache=false;
				MyUseRelease=false;
				MyOnClick = new Script();
				MyOnMove = new Script();
				MyOnOver = new Script();
				MyOnOut = new Script();
				MyOnRelease = new Script();
				MyOnStart = new Script();
				MyOnEnd = new Script();
				MyOnUpdate = new Script();
				MyOnResize = new Script();
				MyGeneral = new Script();
				MyOnKeyPress = new Script();
				MyOnKeyRelease = new Script();
				MyNoScript = new HTMLSource();
				MyHeader = new HTMLSource();
				MyBody = new HTMLSource();
				MyCursor = MovieCursors.CursorArrow;

				

				XmlNode BaseNode = Doc.DocumentElement;

				Version MyVersion = new Version(1, 0);

				if (BaseNode["version"] != null) // Not always there
				{
					try
					{
						if ((new Version(BaseNode["version"].Value).Build > Tools.Version.Build) && SoftwareSettings.NewVersionWarning)
						{
							MessageForm.Show(NewParent, Lang.Get("MovieNewerVersion", Path.GetFileName(Filename)), Lang.Get("Open"), Icons.Help, MessageBoxButtons.OK);
						}
					}
					catch
					{
					}
				}

				#region Attributes

				// Each attribute is applied only when present, so a missing one keeps the default
				// set above. Booleans go through Convert.ToBoolean, which accepts 'True' or
				// 'False' in any case and throws on other text. Such a throw ends the load through
				// the general catch below.
				if (BaseNode["width"] != null)
				{
					MyWidth = Tools.ToInt(BaseNode["width"].Value);
				}

				if (BaseNode["height"] != null)
				{
					MyHeight = Tools.ToInt(BaseNode["height"].Value);
				}

				if (BaseNode["clip"] != null)
				{
					this.MyClip = Convert.ToBoolean(BaseNode["clip"].Value);
				}

				if (BaseNode["allowgestures"] != null)
				{
					// Besides Gestures names, 'true' maps to GestureBlockZoom and 'false' to
					// GestureBlockAll. Other text is parsed as a Gestures name ignoring case. That
					// parse has no local try, so an unknown name ends the load through the general
					// catch.
					string Value = BaseNode["allowgestures"].Value;
					if (Value.ToLower() == "true")
					{
						MyAllowGestures = Gestures.GestureBlockZoom;
					}
					else if (Value.ToLower() == "false")
					{
						MyAllowGestures = Gestures.GestureBlockAll;
					}
					else
					{
						MyAllowGestures = (Gestures)Enum.Parse(typeof(Gestures), BaseNode["allowgestures"].Value, true);
					}
				}

				if (BaseNode["disablemenu"] != null)
				{
					this.MyDisableMenu = Convert.ToBoolean(BaseNode["disablemenu"].Value);
				}

				if (BaseNode["loop"] != null)
				{
					this.MyLoop = Convert.ToBoolean(BaseNode["loop"].Value);
				}

				if (BaseNode["speed"] != null)
				{
					MySpeed = Tools.ToDouble(BaseNode["speed"].Value);
				}
				if (BaseNode["build"] != null)
				{
					MyBuild = Tools.ToInt(BaseNode["build"].Value);
				}

				if (BaseNode["trace"] != null)
				{
					this.MyTrace = Convert.ToBoolean(BaseNode["trace"].Value);
				}

				if (BaseNode["autoplay"] != null)
				{
					this.MyAutoPlay = Convert.ToBoolean(BaseNode["autoplay"].Value);
				}

				if (BaseNode["backcolor"] != null)
				{
					this.MyBackColor = Tools.ToColor(BaseNode["backcolor"].Value, HCColors.White);
				}

				if (BaseNode["ambientcolor"] != null)
				{
					this.MyAmbientColor = Tools.ToColor(BaseNode["ambientcolor"].Value, HCColors.White);
				}

				// Scripts and HTML sources are built from the raw attribute text. ToXml writes
				// them back through Tools.AttEncode, and only when they are not empty.
				if (BaseNode["onclick"] != null)
				{
					MyOnClick = new Script(BaseNode["onclick"].Value);
				}

				if (BaseNode["userelease"] != null)
				{
					this.MyUseRelease = Convert.ToBoolean(BaseNode["userelease"].Value);
				}

				if (BaseNode["onrelease"] != null)
				{
					MyOnRelease = new Script(BaseNode["onrelease"].Value);
				}

				if (BaseNode["onmove"] != null)
				{
					MyOnMove = new Script(BaseNode["onmove"].Value);
				}

				if (BaseNode["onover"] != null)
				{
					MyOnOver = new Script(BaseNode["onover"].Value);
				}

				if (BaseNode["onout"] != null)
				{
					MyOnOut = new Script(BaseNode["onout"].Value);
				}

				if (BaseNode["onstart"] != null)
				{
					MyOnStart = new Script(BaseNode["onstart"].Value);
				}

				if (BaseNode["onend"] != null)
				{
					MyOnEnd = new Script(BaseNode["onend"].Value);
				}

				if (BaseNode["onupdate"] != null)
				{
					MyOnUpdate = new Script(BaseNode["onupdate"].Value);
				}

				if (BaseNode["onresize"] != null)
				{
					MyOnResize = new Script(BaseNode["onresize"].Value);
				}

				if (BaseNode["general"] != null)
				{
					MyGeneral = new Script(BaseNode["general"].Value);
				}

				if (BaseNode["onkeypress"] != null)
				{
					MyOnKeyPress = new Script(BaseNode["onkeypress"].Value);
				}

				if (BaseNode["onkeyrelease"] != null)
				{
					MyOnKeyRelease = new Script(BaseNode["onkeyrelease"].Value);
				}

				if (BaseNode["noscript"] != null)
				{
					MyNoScript = new HTMLSource(BaseNode["noscript"].Value);
				}

				if (BaseNode["header"] != null)
				{
					MyHeader = new HTMLSource(BaseNode["header"].Value);
				}

				if (BaseNode["body"] != null)
				{
					MyBody = new HTMLSource(BaseNode["body"].Value);
				}

				// The Loader reads its own settings from the same root node. This matches ToXml,
				// which appends Loader.ToXml inside the root's opening tag.
				MyLoader = new Loader(BaseNode);

				if (BaseNode["author"] != null)
				{
					this.MyAuthor = BaseNode["author"].Value;
				}

				if (BaseNode["title"] != null)
				{
					this.MyTitle = BaseNode["title"].Value;
				}

				if (BaseNode["outputfolder"] != null)
				{
					this.MyOutputFolder = BaseNode["outputfolder"].Value;
				}

				if (BaseNode["icon"] != null)
				{
					this.MyIcon = BaseNode["icon"].Value;
				}

				if (BaseNode["description"] != null)
				{
					MyDescription = BaseNode["description"].Value;
				}

				if (BaseNode["website"] != null)
				{
					MyWebsite = BaseNode["website"].Value;
				}

				if (BaseNode["appid"] != null)
				{
					MyAppId = BaseNode["appid"].Value;
				}

				if (BaseNode["email"] != null)
				{
					MyEMail = BaseNode["email"].Value;
				}

				if (BaseNode["googleanalytics"] != null)
				{
					MyGoogleAnalytics = BaseNode["googleanalytics"].Value;
				}


				if (BaseNode["backgroundimage"] != null)
				{
					this.MyBackgroundImage = BaseNode["backgroundimage"].Value;
				}

				if (BaseNode["customcursor"] != null)
				{
					this.MyCustomCursor = BaseNode["customcursor"].Value;
				}


				// Scale, movie type and background image scale are parsed ignoring case, each
				// inside its own try, so an unknown name silently keeps the default set above.
				if (BaseNode["scale"] != null)
				{
					try
					{
						MyScale = (MovieScale)Enum.Parse(typeof(MovieScale), BaseNode["scale"].Value, true);
					}
					catch
					{
					}
				}

				if (BaseNode["movietype"] != null)
				{
					try
					{
						MyMovieType = (MovieTypes)Enum.Parse(typeof(MovieTypes), BaseNode["movietype"].Value, true);
					}
					catch
					{
					}
				}

				if (BaseNode["backgroundimagescale"] != null)
				{
					try
					{
						MyBackgroundImageScale = (BackImageScale)Enum.Parse(typeof(BackImageScale), BaseNode["backgroundimagescale"].Value, true);
					}
					catch
					{
					}
				}

				if (BaseNode["donotcache"] != null)
				{
					this.MyDoNotCache = Convert.ToBoolean(BaseNode["donotcache"].Value);
				}

				// Grid and guide settings are editor state. ToXml writes all of them on every
				// save, so files saved by this class always carry them.
				if (BaseNode["showgrid"] != null)
				{
					this.MyShowGrid = Convert.ToBoolean(BaseNode["showgrid"].Value);
				}

				if (BaseNode["snaptogrid"] != null)
				{
					this.MySnapToGrid = Convert.ToBoolean(BaseNode["snaptogrid"].Value);
				}

				if (BaseNode["gridcolor"] != null)
				{
					this.MyGridColor = Tools.ToColor(BaseNode["gridcolor"].Value, IconColors.LightBlue);
				}

				if (BaseNode["showguide"] != null)
				{
					this.MyShowGuide = Convert.ToBoolean(BaseNode["showguide"].Value);
				}

				if (BaseNode["snaptoguide"] != null)
				{
					this.MySnapToGuide = Convert.ToBoolean(BaseNode["snaptoguide"].Value);
				}

				if (BaseNode["lockguide"] != null)
				{
					this.MyLockGuide = Convert.ToBoolean(BaseNode["lockguide"].Value);
				}

				if (BaseNode["guidecolor"] != null)
				{
					this.MyGuideColor = Tools.ToColor(BaseNode["guidecolor"].Value, IconColors.DarkGreen);
				}

				if (BaseNode["lockratio"] != null)
				{
					this.MyLockRatio = Convert.ToBoolean(BaseNode["lockratio"].Value);
				}

				if (BaseNode["transparentbackground"] != null)
				{
					this.MyTransparentBackground = Convert.ToBoolean(BaseNode["transparentbackground"].Value);
				}

				// The grid size is clamped to 1..100: for example, 0 becomes 1 and 250 becomes
				// 100. Render still spaces grid lines at least 10 units apart.
				if (BaseNode["gridsize"] != null)
				{
					this.MyGridSize = Tools.ToInt(BaseNode["gridsize"].Value);
					if (this.MyGridSize < 1)
					{
						MyGridSize = 1;
					}
					else if (this.MyGridSize > 100)
					{
						MyGridSize = 100;
					}
				}


				// Unlike the other enum values, the cursor name is matched case-sensitively. An
				// unknown name keeps CursorArrow.
				if (BaseNode["cursor"] != null)
				{
					try
					{
						MyCursor = (MovieCursors)Enum.Parse(typeof(MovieCursors), BaseNode["cursor"].Value);
					}
					catch
					{
					}
				}

				#endregion

				// Children are read in document order. Each 'scene' tag adds a scene: the first
				// becomes current, and any later one marked Chosen replaces it, so the last Chosen
				// scene wins. 'layer' and 'guides' tags placed directly under the root go to the
				// current scene, which is created empty first if none exists yet.
				XmlNode Tag = BaseNode.FirstChild;
				Scene MyScene = null;

				while (Tag != null)
				{
					switch (Tools.StringToLower(Tag.Name))
					{
						case "scene":
							MyScene = new Scene(this, Tag);
							MyScenes.Add(MyScene);
							if ((MyCurrentScene == null) || (MyScene.Chosen == true))
							{
								MyCurrentScene = MyScene;
							}
							break;
						case "layer":
							if (MyCurrentScene == null)
							{
								MyCurrentScene = new Scene(this);
								MyScenes.Add(MyCurrentScene);
							}
							MyCurrentScene.AddLayer(new Layer(MyCurrentScene, Tag));
							break;
						case "library":
							// A 'library' tag replaces MyLibrary with a new Library built from the
							// tag and the extracted Images folder. The handlers reattached at the
							// end of Load bind to this new instance.
							MyLibrary = new Library(this, Tag, Folder + @"Images" + Path.DirectorySeparatorChar);
							break;
						case "guides":
							if (MyCurrentScene == null)
							{
								MyCurrentScene = new Scene(this);
								MyScenes.Add(MyCurrentScene);
							}
							MyCurrentScene.LoadGuides(Tag);
							break;
					}
					Tag = Tag.NextSibling;
				}

				// Ensures a current scene exists, marks it as the only Chosen scene and selects
				// its first layer in the editor state.
				CheckSceneExists();






			}
			catch (IOException)
			{
				// The program may open multiple times at once
				// When it does, sometimes it can't find the zip file since it's incomplete
				// If this is the cause, it will try again, but otherwise, you can't load the file.
			}
			catch (Exception E)
			{
				// Diagnostics are gathered only for names ending in .hani. They record whether the
				// archive exists and its length, then whether the temporary folder exists with its
				// counts of subfolders and files. For example, ' true 20480 Dir=… true 1 3' is
				// appended to the exception text sent to Tools.TrackError.
				if (NewFilename.EndsWith(".hani"))
				{
					string Message = null;
					

					try
					{
						if (File.Exists(NewFilename))
						{
							Message = " true " + new FileInfo(NewFilename).Length;
						}
						else
						{
							Message = " false";
						}
					}
					catch
					{
						Message = " error!!";
					}

					Message += " Dir=" + Folder;

					try
					{
						if (Directory.Exists(Folder))
						{
							Message += " true";
							Message += " " + Directory.GetDirectories(Folder).Length;
							Message += " " + Directory.GetFiles(Folder).Length;
						}
						else
						{
							Message += " false";
						}
					}
					catch
					{
						Message += " dir error!!";
					}
					
					
					Tools.TrackError("Load " + NewFilename + "-" + E.ToString() + Message);
				}
				// Every non-IO failure ends with this error box, .hani or not. If the failure came
				// after the reset above, the movie keeps whatever had been reset and read up to
				// that point.
				MessageForm.Show(NewParent, Lang.Get("ErrorLoadMovie", Path.GetFileName(NewFilename)) + "\r\n\r\n" + E.Message, Lang.Get("Open"), Icons.Error, MessageBoxButtons.OK);
			}

			// The temporary folder is removed after success and after every handled failure;
			// errors while deleting it are ignored.
			try
			{
				if (Directory.Exists(Folder))
				{
					Tools.DeleteDirectory(Folder);
				}
			}
			catch
			{
			}

			// Reattaching here, after any 'library' tag has been read, binds the handlers to the
			// library that is now in use.
			MyLibrary.OnRename += new VStringString(MyLibrary_OnRename);
			MyLibrary.OnDelete += new VString(MyLibrary_OnDelete);
		}
		#endregion

		/// <summary>
		/// Returns a copy made by the copy constructor; see that constructor for which parts are
		/// shared.
		/// </summary>
		public ISceneHolder Duplicate()
		{
			return new Movie(this);
		}


		#region Constructors

		/// <summary>
		/// The new scene becomes current but is not added to MyScenes, so SceneCount stays 0 until
		/// Clear, Load or the SceneList setter fills the list. This is the only constructor that
		/// subscribes to the library's events and creates a CookieManager.
		/// </summary>
		public Movie()
		{
			MyLibrary = new Library(this);
			MyCurrentScene = new Scene(this);
			MyAuthor = SoftwareSettings.Author;

			MyLibrary.OnRename += new VStringString(MyLibrary_OnRename);
			MyLibrary.OnDelete += new VString(MyLibrary_OnDelete);
			MyCookies = new CookieManager(this);
		}

		/// <summary>
		/// Copy constructor. Reference-type settings (library, cookies) are
		/// assigned, not duplicated, so both movies see later changes to them. Only the loader and
		/// the scenes are duplicated.
		/// </summary>
		public Movie(Movie NewMovie)
		{
			MySpeed = NewMovie.Speed;
			MyBuild = NewMovie.Build;
			MyCookies = NewMovie.Cookies;
			MyWidth = NewMovie.Width;
			MyHeight = NewMovie.Height;
			MyGridSize = NewMovie.GridSize;
			MyScale = NewMovie.Scale;
			MyMovieType = NewMovie.MovieType;
			MyBackgroundImageScale = NewMovie.BackgroundImageScale;
			MyCustomCursor = NewMovie.CustomCursor;
			MyLoader = NewMovie.Loader.Duplicate();
			MyUseRelease = NewMovie.UseRelease;
			MyTrace = NewMovie.Trace;
			MyClip = NewMovie.Clip;
			MyAllowGestures = NewMovie.AllowGestures;
			MyDisableMenu = NewMovie.DisableMenu;
			MyLoop = NewMovie.Loop;
			MyAutoPlay = NewMovie.AutoPlay;
			MyShowGrid = NewMovie.ShowGrid;
			MySnapToGrid = NewMovie.SnapToGrid;
			MyShowGuide = NewMovie.ShowGuide;
			MySnapToGuide = NewMovie.SnapToGuide;
			MyLockGuide = NewMovie.LockGuide;
			MyLockRatio = NewMovie.LockRatio;
			MyTransparentBackground = NewMovie.TransparentBackground;
			MyBackColor = NewMovie.BackColor;
			MyAmbientColor = NewMovie.AmbientColor;
			MyGridColor = NewMovie.GridColor;
			MyGuideColor = NewMovie.GuideColor;
			MyLibrary = NewMovie.Library;
			MyLibraryShared = true;
			MyOutputFolder = NewMovie.OutputFolder;
			MyBackgroundImage = NewMovie.BackgroundImage;
			MyFilename = NewMovie.Filename;
			MyTitle = NewMovie.Title;
			MyIcon = NewMovie.Icon;
			MyDoNotCache = NewMovie.DoNotCache;
			MyAuthor = NewMovie.Author;
			MyDescription = NewMovie.Description;
			MyWebsite = NewMovie.Website;
			MyAppId = NewMovie.AppId;
			MyEMail = NewMovie.EMail;
			MyGoogleAnalytics = NewMovie.GoogleAnalytics;
			MyNoScript = NewMovie.NoScript;
			MyHeader = NewMovie.Header;
			MyBody = NewMovie.Body;
			MyOnClick = NewMovie.OnClick;
			MyOnRelease = NewMovie.OnRelease;
			MyOnMove = NewMovie.OnMove;
			MyOnOver = NewMovie.OnOver;
			MyOnOut = NewMovie.OnOut;
			MyOnStart = NewMovie.OnStart;
			MyOnEnd = NewMovie.OnEnd;
			MyOnUpdate = NewMovie.OnUpdate;
			MyOnResize = NewMovie.OnResize;
			MyGeneral = NewMovie.General;
			MyOnKeyPress = NewMovie.OnKeyPress;
			MyOnKeyRelease = NewMovie.OnKeyRelease;
			MyCursor = NewMovie.Cursor;


			// SceneIndex records where the source's current scene sits, so that the same position
			// becomes current in the copy. It stays 0 when the current scene is not in the list.
			// With no scenes at all, MyCurrentScene stays null.
			int SceneIndex = 0;

			for (int i = 0; i < NewMovie.SceneList.Count; i++)
			{
				if (NewMovie.SceneList[i] == NewMovie.CurrentScene)
				{
					SceneIndex = i;
				}
				// Each scene is duplicated with this movie passed in, so the copy's scenes are
				// separate objects from the source's.
				MyScenes.Add(NewMovie.SceneList[i].Duplicate(this, true));
			}

			if (MyScenes.Count > 0)
			{
				MyCurrentScene = MyScenes[SceneIndex];
			}


		}
		#endregion
		/// <summary>
		/// Named as '!IsAnimation' in the Requires lists of most Editable properties below, beside
		/// IsPro and IsApp.
		/// </summary>
		public bool IsAnimation
		{
			get
			{
				return MyMovieType == MovieTypes.AnimationOrVideo;
			}
		}

		/// <summary>
		/// True for MobileApp and Universal. Website, EMail and AppId list it in their Requires.
		/// </summary>
		public bool IsApp
		{
			get
			{
				return MyMovieType == MovieTypes.MobileApp || MyMovieType == MovieTypes.Universal;
			}
		}

		public CookieManager Cookies
		{
			get
			{
				return MyCookies;
			}
		}

		/// <summary>
		/// For example, scenes whose LastTime is 9 and 4 give a total of 10 + 5 = 15 frames.
		/// </summary>
		public int TotalFrames
		{
			get
			{
				int Result = 0;
				for (int i = 0; i < MyScenes.Count; i++)
				{
					Result += MyScenes[i].LastTime + 1; // +1 for including the zero time
				}
				return Result;
			}
		}

		public double GetEditorImageRatio()
		{
			return 1;
		}

		/// <summary>
		/// Restores the rule that a current scene exists and is the only one marked Chosen. With no
		/// current scene, it takes the first scene, or creates and adds an empty one when the list
		/// is empty. It then points the editor's selected layer at layer 0 of the current scene, or
		/// at null when that scene has no layers.
		/// </summary>
		private void CheckSceneExists()
		{
			if (MyCurrentScene == null)
			{
				if (MyScenes.Count > 0)
				{
					MyCurrentScene = MyScenes[0];
					MyScenes[0].Chosen = true;
				}
				else
				{
					MyCurrentScene = new Scene(this);
					MyScenes.Add(MyCurrentScene);
				}
			}

			for (int i = 0; i < MyScenes.Count; i++)
			{
				MyScenes[i].Chosen =(MyScenes[i]==MyCurrentScene);
			}




			if (MyCurrentScene.LayerCount > 0)
			{
				LocalChange.Get(this).SelectedLayer = MyCurrentScene[0];
			}
			else
			{
				LocalChange.Get(this).SelectedLayer = null;
			}

			for (int i = 0; i < MyScenes.Count; i++)
			{
				MyScenes[i].Chosen = (MyScenes[i] == this.CurrentScene);
			}
		}

		/// <summary>
		/// Searches scenes, then layers, then sprites, in index order, and returns the first sprite
		/// whose ScriptId equals NewId, or null if none matches. Indexing a scene yields a layer,
		/// and indexing a layer yields a sprite.
		/// </summary>
		public Sprite FindScriptId(string NewId)
		{
			for (int j = 0; j < this.SceneCount; j++)
			{
				for (int i = 0; i < MyScenes[j].LayerCount; i++)
				{
					for (int k = 0; k < MyScenes[j][i].Count; k++)
					{
						if (MyScenes[j][i][k].ScriptId == NewId)
						{
							return MyScenes[j][i][k];
						}
					}
				}
			}
			return null;
		}

		public Scene CurrentScene
		{
			get
			{
				return MyCurrentScene;
			}
		}

		#region IUndoItemList Members

		/// <summary>
		/// A movie has no parent in the undo list: the getter returns null and the setter ignores
		/// its value.
		/// </summary>
		public object ParentItem
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion

		/// <summary>
		/// Passes a library rename from Value1 to Value2 on to every scene, then to the movie-level
		/// references handled by Rename.
		/// </summary>
		private void MyLibrary_OnRename(string Value1, string Value2)
		{
			for (int i = 0; i < MyScenes.Count; i++)
			{
				MyScenes[i].Rename(Value1, Value2);
			}

			this.Rename(Value1, Value2);
		}

		/// <summary>
		/// Passes the deleted item's name on to OnDeleteItem subscribers, if there are any.
		/// </summary>
		private void MyLibrary_OnDelete(string Value1)
		{
			if (OnDeleteItem != null)
			{
				OnDeleteItem(this, Value1);
			}
		}

		/// <summary>
		/// Resets the movie to a blank project: scenes are disposed, the library is cleared, and
		/// every setting returns to its default. One new empty scene is added and made current, and
		/// the editor's selected frame is cleared. Unlike Load, it also resets grid, guide and
		/// lock-ratio settings. It leaves cookies and the library's handlers as they are.
		/// </summary>
		public void Clear()
		{
			MyFilename = null;
			for (int i = 0; i < MyScenes.Count; i++)
			{
				MyScenes[i].Dispose();
			}
			MyLibrary.Clear();
			MyScenes.Clear();
			MyWidth = 600;
			MyHeight = 400;
			MyScale = MovieScale.Fit;
			MyMovieType = MovieTypes.Universal;
			MyBackgroundImageScale = BackImageScale.Fill;
			MyCustomCursor = null;
			MyLoader = new Loader();
			MyBackColor = HCColors.White;
			MyAmbientColor = HCColors.White;
			MyClip = true;
			MyAllowGestures = Gestures.GestureBlockZoom;
			MyDisableMenu = false;
			MyAutoPlay = true;
			MyLoop = true;
			MySpeed = 1;
			MyBuild = -1;
			MyTrace = true;
			MyShowGrid = false;
			MySnapToGrid = false;
			MyGridColor = IconColors.LightBlue;
			MyShowGuide = true;
			MySnapToGuide = true;
			MyLockGuide = false;
			MyGuideColor = IconColors.DarkGreen;
			MyLockRatio = true;
			MyTransparentBackground = false;
			MyGridSize = 10;

			MyDescription = null;
			MyGoogleAnalytics = null;
			MyWebsite = null;
			MyAppId = null;
			MyEMail = null;
			MyBackgroundImage = null;
			MyAuthor = SoftwareSettings.Author;
			MyTitle = null;
			MyOutputFolder = null;
			MyIcon = null;
			MyDoNotCache = false;
			MyUseRelease = false;
			MyOnClick = new Script();
			MyOnRelease = new Script();
			MyOnMove = new Script();
			MyOnOver = new Script();
			MyOnOut = new Script();
			MyOnStart = new Script();
			MyOnEnd = new Script();
			MyOnUpdate = new Script();
			MyOnResize = new Script();
			MyGeneral = new Script();
			MyOnKeyPress = new Script();
			MyOnKeyRelease = new Script();
			MyNoScript = new HTMLSource();
			MyHeader = new HTMLSource();
			MyBody = new HTMLSource();
			MyCursor = MovieCursors.CursorArrow;
			MyCurrentScene = new Scene(this);
			MyScenes.Add(MyCurrentScene);

			LocalChange.Get(this).SelectedFrame = null;
		}

		public string Filename
		{
			get
			{
				return MyFilename;
			}
			set
			{
				MyFilename = value;
			}
		}


		/// <summary>
		/// Moves playback to time 0 without changing the current scene.
		/// </summary>
		public void Reset()
		{
			MoveToTime(0);
		}
		/// <summary>
		/// Advances to the scene after the current one, wrapping from the last back to the first:
		/// with three scenes and the third current, Index goes 2, then 3, then 0. If the current
		/// scene is not in the list, Index stays -1 and becomes 0. No change is signalled through
		/// GlobalChange.
		/// </summary>
		public void NextScene()
		{
			int Index=-1;
			for (int i = 0; i < MyScenes.Count; i++)
			{
				if (MyScenes[i] == MyCurrentScene)
				{
					Index=i;
					break;
				}
			}
			Index++;
			if (Index>=MyScenes.Count)
			{
				Index=0;
			}
			MyCurrentScene=MyScenes[Index];
		}

		/// <summary>
		/// The shared time lives in the editor state returned by LocalChange.Get(this), and it is
		/// written only when it actually changes.
		/// </summary>
		public void MoveToTime(int NewTime)
		{
			if (LocalChange.Get(this).Time != NewTime)
			{
				LocalChange.Get(this).Time = NewTime;
			}
		}

		public void MoveToScene(Scene NewScene)
		{
			if (MyCurrentScene != NewScene)
			{
				MyCurrentScene = NewScene;
			}
		}

		/// <summary>
		/// Behaves like MoveToScene followed by MoveToTime: the scene is switched before the time
		/// is set.
		/// </summary>
		public void MoveToTime(int NewTime, Scene NewScene)
		{
			if (MyCurrentScene != NewScene)
			{
				MyCurrentScene = NewScene;
			}
			if (LocalChange.Get(this).Time != NewTime)
			{
				LocalChange.Get(this).Time = NewTime;
			}
		}

		/// <summary>
		/// A selected frame that is not a script gets the first chance: if its parent returns a
		/// grab whose type is not GrabType.Nothing, that grab is the result. Otherwise the current
		/// scene decides, and it receives the frame as well.
		/// </summary>
		public GrabDetails OnMouseMove(bool Edit, ITimelineFrame CurrentFrame, Library Lib, int X, int Y)
		{
			if ((CurrentFrame != null) && (!CurrentFrame.IsScript))
			{
				GrabDetails Result = CurrentFrame.Parent.OnMouseMove(this, Lib, Edit, X, Y);
				if ((Result != null) && (Result.Type != GrabType.Nothing))
				{
					return Result;
				}
			}
			return MyCurrentScene.OnMouseMove(this, Lib, Edit, CurrentFrame, X, Y);

		}

		/// <summary>
		/// Zoom is stored per scene. With no current scene, the getter reports 100 and the setter
		/// does nothing.
		/// </summary>
		public int Zoom
		{
			get
			{
				if (MyCurrentScene == null)
				{
					return 100;
				}
				return MyCurrentScene.Zoom;
			}
			set
			{
				if (MyCurrentScene != null)
				{
					MyCurrentScene.Zoom = value;
				}
			}
		}

		/// <summary>
		/// With no current scene, the zoom centre reads as 50 on each axis and assignments are
		/// dropped.
		/// </summary>
		public double ZoomX
		{
			get
			{
				if (MyCurrentScene == null)
				{
					return 50d;
				}
				return MyCurrentScene.ZoomX;
			}
			set
			{
				if (MyCurrentScene != null)
				{
					MyCurrentScene.ZoomX = value;
				}
			}
		}

		public double ZoomY
		{
			get
			{
				if (MyCurrentScene == null)
				{
					return 50d;
				}
				return MyCurrentScene.ZoomY;
			}
			set
			{
				if (MyCurrentScene != null)
				{
					MyCurrentScene.ZoomY = value;
				}
			}
		}

		/// <summary>
		/// Grid and guide properties are plain stored values. Their setters neither signal
		/// GlobalChange nor clamp, unlike Load, which keeps GridSize within 1..100.
		/// </summary>
		public int GridSize
		{
			get
			{
				return MyGridSize;
			}
			set
			{
				MyGridSize = value;
			}
		}

		public bool ShowGrid
		{
			get
			{
				return MyShowGrid;
			}
			set
			{
				MyShowGrid = value;
			}
		}

		public bool SnapToGrid
		{
			get
			{
				return MySnapToGrid;
			}
			set
			{
				MySnapToGrid = value;
			}
		}

		public HCColor GridColor
		{
			get
			{
				return MyGridColor;
			}
			set
			{
				MyGridColor = value;
			}
		}

		public bool ShowGuide
		{
			get
			{
				return MyShowGuide;
			}
			set
			{
				MyShowGuide = value;
			}
		}

		public bool SnapToGuide
		{
			get
			{
				return MySnapToGuide;
			}
			set
			{
				MySnapToGuide = value;
			}
		}

		public bool LockGuide
		{
			get
			{
				return MyLockGuide;
			}
			set
			{
				MyLockGuide = value;
			}
		}

		public HCColor GuideColor
		{
			get
			{
				return MyGuideColor;
			}
			set
			{
				MyGuideColor = value;
			}
		}

		public bool LockRatio
		{
			get
			{
				return MyLockRatio;
			}
			set
			{
				MyLockRatio = value;
			}
		}

		/// <summary>
		/// The setter swaps the library object but does not move the OnRename and OnDelete
		/// handlers, which stay on the previous instance.
		/// </summary>
		public Library Library
		{
			get
			{
				return MyLibrary;
			}
			set
			{
				MyLibrary = value;
			}
		}

		/// <summary>
		/// Created by the parameterless constructor, replaced by Load when the file has a 'library'
		/// tag, and shared with copies made by the copy constructor.
		/// </summary>
		private Library MyLibrary = null;

		/// <summary>
		/// Editable setters follow one pattern: assign only when the value differs, then report the
		/// property name through GlobalChange.ChangeValue. Requires strings name boolean properties
		/// of this class, some prefixed with '!'.
		/// </summary>
		[Editable(Help = "~MovieTypeHelp", Version = 5)]
		public MovieTypes MovieType
		{
			get
			{
				return MyMovieType;
			}
			set
			{
				if (MyMovieType != value)
				{
					MyMovieType = value;
					GlobalChange.ChangeValue(this, "MovieType");
				}
			}
		}

		[Editable(Help = "~WidthHelp")]
		public int Width
		{
			get
			{
				return MyWidth;
			}
			set
			{
				if (MyWidth != value)
				{
					MyWidth = value;
					GlobalChange.ChangeValue(this, "Width");
				}
			}
		}

		[Editable(Help = "~HeightHelp")]
		public int Height
		{
			get
			{
				return MyHeight;
			}
			set
			{
				if (MyHeight != value)
				{
					MyHeight = value;
					GlobalChange.ChangeValue(this, "Height");
				}
			}
		}

		/// <summary>
		/// Selects the branch GetZoom takes outside the editor; inside the editor GetZoom always
		/// fits and centres.
		/// </summary>
		[Editable(Help = "~ScaleHelp", Requires = new string[] { "!IsAnimation" })]
		public MovieScale Scale
		{
			get
			{
				return MyScale;
			}
			set
			{
				if (MyScale != value)
				{
					MyScale = value;
					GlobalChange.ChangeValue(this, "Scale");
				}
			}
		}

		/// <summary>
		/// Render paints this colour behind the movie unless TransparentBackground is on, in which
		/// case a white and dark-gray hatch is used instead.
		/// </summary>
		[Editable(Requires = new string[] { "!TransparentBackground" }, Help = "~BackColorHelp")]
		public HCColor BackColor
		{
			get
			{
				return MyBackColor;
			}
			set
			{
				if (MyBackColor != value)
				{
					MyBackColor = value;
					GlobalChange.ChangeValue(this, "BackColor");
				}
			}
		}

		[Editable(Help = "~TransparentBackgroundHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public bool TransparentBackground
		{
			get
			{
				return MyTransparentBackground;
			}
			set
			{
				if (MyTransparentBackground != value)
				{
					MyTransparentBackground = value;
					GlobalChange.ChangeValue(this, "TransparentBackground");
				}
			}
		}

		/// <summary>
		/// Holds a library item name. Render draws it only when that item is a BitmapItem, and
		/// Rename keeps it in step with library renames.
		/// </summary>
		[Editable(Choice = new string[] { "#LibraryImage" }, Help = "~BackgroundImageHelp")]
		public string BackgroundImage
		{
			get
			{
				return MyBackgroundImage;
			}
			set
			{
				if (MyBackgroundImage != value)
				{
					MyBackgroundImage = value;
					GlobalChange.ChangeValue(this, "BackgroundImage");
				}
			}
		}

		[Editable(Help = "~BackgroundImageScaleHelp")]
		public BackImageScale BackgroundImageScale
		{
			get
			{
				return MyBackgroundImageScale;
			}
			set
			{
				if (MyBackgroundImageScale != value)
				{
					MyBackgroundImageScale = value;
					GlobalChange.ChangeValue(this, "BackgroundImageScale");
				}
			}
		}


		[Editable(Help = "~AllowGesturesHelp", Requires = new string[] { "!IsAnimation" })]
		public Gestures AllowGestures
		{
			get
			{
				return MyAllowGestures;
			}
			set
			{
				if (MyAllowGestures != value)
				{
					MyAllowGestures = value;
					GlobalChange.ChangeValue(this, "AllowGestures");
				}
			}
		}


		[Editable(Help = "~DisableMenuHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public bool DisableMenu
		{
			get
			{
				return MyDisableMenu;
			}
			set
			{
				if (MyDisableMenu != value)
				{
					MyDisableMenu = value;
					GlobalChange.ChangeValue(this, "DisableMenu");
				}
			}
		}


		/// <summary>
		/// Outside the editor, Render limits drawing to the movie's rectangle. In the editor it
		/// makes Render fill a shading path instead.
		/// </summary>
		[Editable(Help = "~ClipHelp", Requires = new string[] { "!IsAnimation" })]
		public bool Clip
		{
			get
			{
				return MyClip;
			}
			set
			{
				if (MyClip != value)
				{
					MyClip = value;
					GlobalChange.ChangeValue(this, "Clip");
				}
			}
		}

		[Editable(Help = "~LoopHelp", Requires = new string[] { "!IsAnimation" })]
		public bool Loop
		{
			get
			{
				return MyLoop;
			}
			set
			{
				if (MyLoop != value)
				{
					MyLoop = value;
					GlobalChange.ChangeValue(this, "Loop");
				}
			}
		}

		/// <summary>
		/// Has no Editable attribute. ToXml writes it only when false, matching the default of true
		/// that Load applies.
		/// </summary>
		public bool Trace
		{
			get
			{
				return MyTrace;
			}
			set
			{
				if (MyTrace != value)
				{
					MyTrace = value;
					GlobalChange.ChangeValue(this, "Trace");
				}
			}
		}

		[Editable(Help = "~AutoPlayHelp", Requires = new string[] { "!IsAnimation" })]
		public bool AutoPlay
		{
			get
			{
				return MyAutoPlay;
			}
			set
			{
				if (MyAutoPlay != value)
				{
					MyAutoPlay = value;
					GlobalChange.ChangeValue(this, "AutoPlay");
				}
			}
		}

		/// <summary>
		/// The attribute's Min and Max are -100 and 100. ToXml leaves the value out when it is
		/// exactly 1, which is also the load default.
		/// </summary>
		[Editable(Min = -100, Max = 100, Help = "~MovieSpeedHelp", Requires = new string[] { "IsPro" })]
		public double Speed
		{
			get
			{
				return MySpeed;
			}
			set
			{
				if (MySpeed != value)
				{
					MySpeed = value;
					GlobalChange.ChangeValue(this, "Speed");
				}
			}
		}

		/// <summary>
		/// -1 is the default, and ToXml writes no build attribute for it.
		/// </summary>
		public int Build
		{
			get
			{
				return MyBuild;
			}
			set
			{
				if (this.MyBuild != value)
				{
					MyBuild = value;
					GlobalChange.ChangeValue(this, "Build");
				}
			}
		}

		[Editable(Help = "~GeneralHelp", Requires = new string[] { "!IsAnimation" })]
		public Script General
		{
			get
			{
				return MyGeneral;
			}
			set
			{
				if (MyGeneral != value)
				{
					MyGeneral = value;
					GlobalChange.ChangeValue(this, "General");
				}
			}
		}


		[Editable(Help = "~OnStartHelp", Requires = new string[] { "!IsAnimation" })]
		public Script OnStart
		{
			get
			{
				return MyOnStart;
			}
			set
			{
				if (MyOnStart != value)
				{
					MyOnStart = value;
					GlobalChange.ChangeValue(this, "OnStart");
				}
			}
		}


		[Editable(Help = "~OnUpdateHelp", Variables = new string[] { "TimeChange:Number", "SecondsChange:Number" }, Requires = new string[] { "!IsAnimation" })]
		public Script OnUpdate
		{
			get
			{
				return MyOnUpdate;
			}
			set
			{
				if (MyOnUpdate != value)
				{
					MyOnUpdate = value;
					GlobalChange.ChangeValue(this, "OnUpdate");
				}
			}
		}

		[Editable(Help = "~OnResizeHelp", Requires = new string[] { "!IsAnimation" })]
		public Script OnResize
		{
			get
			{
				return MyOnResize;
			}
			set
			{
				if (MyOnResize != value)
				{
					MyOnResize = value;
					GlobalChange.ChangeValue(this, "OnResize");
				}
			}
		}

		[Editable(Requires = new string[] { "!Loop", "!IsAnimation" }, Help = "~OnEndHelp")]
		public Script OnEnd
		{
			get
			{
				return MyOnEnd;
			}
			set
			{
				if (MyOnEnd != value)
				{
					MyOnEnd = value;
					GlobalChange.ChangeValue(this, "OnEnd");
				}
			}
		}

		[Editable(Help = "~OnClickHelp", Variables = new string[] { "X:Number", "Y:Number", "MouseButton:Number" }, Requires = new string[] { "!IsAnimation" })]
		public Script OnClick
		{
			get
			{
				return MyOnClick;
			}
			set
			{
				if (MyOnClick != value)
				{
					MyOnClick = value;
					GlobalChange.ChangeValue(this, "OnClick");
				}
			}
		}

		[Editable(Help = "~MovieUseReleaseHelp", Requires = new string[] { "!IsAnimation" })]
		public bool UseRelease
		{
			get
			{
				return MyUseRelease;
			}
			set
			{
				if (MyUseRelease != value)
				{
					MyUseRelease = value;
					GlobalChange.ChangeValue(this, "UseRelease");
				}
			}
		}

		[Editable(Requires = new string[] { "UseRelease", "!IsAnimation" }, Help = "~OnReleaseHelp", Variables = new string[] { "X:Number", "Y:Number", "MouseButton:Number" })]
		public Script OnRelease
		{
			get
			{
				return MyOnRelease;
			}
			set
			{
				if (MyOnRelease != value)
				{
					MyOnRelease = value;
					GlobalChange.ChangeValue(this, "OnRelease");
				}
			}
		}

		[Editable(Help = "~OnMoveHelp", Variables = new string[] { "X:Number", "Y:Number", "MouseButton:Number" }, Requires = new string[] { "!IsAnimation" })]
		public Script OnMove
		{
			get
			{
				return MyOnMove;
			}
			set
			{
				if (MyOnMove != value)
				{
					MyOnMove = value;
					GlobalChange.ChangeValue(this, "OnMove");
				}
			}
		}

		[Editable(Help = "~OnOverMovieHelp", Requires = new string[] { "!IsAnimation" })]
		public Script OnOver
		{
			get
			{
				return MyOnOver;
			}
			set
			{
				if (MyOnOver != value)
				{
					MyOnOver = value;
					GlobalChange.ChangeValue(this, "OnOver");
				}
			}
		}

		[Editable(Help = "~OnOutMovieHelp", Requires = new string[] { "!IsAnimation" })]
		public Script OnOut
		{
			get
			{
				return MyOnOut;
			}
			set
			{
				if (MyOnOut != value)
				{
					MyOnOut = value;
					GlobalChange.ChangeValue(this, "OnOut");
				}
			}
		}

		[Editable(Help = "~OnKeyPressHelp", Variables = new string[] { "Key:Number" }, Requires = new string[] { "!IsAnimation" })]
		public Script OnKeyPress
		{
			get
			{
				return MyOnKeyPress;
			}
			set
			{
				if (MyOnKeyPress != value)
				{
					MyOnKeyPress = value;
					GlobalChange.ChangeValue(this, "OnKeyPress");
				}
			}
		}

		[Editable(Help = "~OnKeyReleaseHelp", Variables = new string[] { "Key:Number" }, Requires = new string[] { "!IsAnimation" })]
		public Script OnKeyRelease
		{
			get
			{
				return MyOnKeyRelease;
			}
			set
			{
				if (MyOnKeyRelease != value)
				{
					MyOnKeyRelease = value;
					GlobalChange.ChangeValue(this, "OnKeyRelease");
				}
			}
		}

		[Editable(Help = "~NoScriptHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public HTMLSource NoScript
		{
			get
			{
				return MyNoScript;
			}
			set
			{
				if (MyNoScript != value)
				{
					MyNoScript = value;
					GlobalChange.ChangeValue(this, "NoScript");
				}
			}
		}


		/// <summary>
		/// The loader's settings are written and read as attributes of the movie's root element.
		/// Unlike the scripts, the copy constructor duplicates the loader rather than sharing it.
		/// </summary>
		[Editable(Custom = true, Icon = Icons.Timeline, Help = "~LoaderHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public Loader Loader
		{
			get
			{
				return MyLoader;
			}
			set
			{
				if (MyLoader != value)
				{
					MyLoader = value;
					GlobalChange.ChangeValue(this, "Loader");
				}
			}
		}

		[Editable(Help = "~TitleHelp", Version = 2, Requires = new string[] { "!IsAnimation" })]
		public string Title
		{
			get
			{
				return MyTitle;
			}
			set
			{
				if (MyTitle != value)
				{
					MyTitle = value;
					GlobalChange.ChangeValue(this, "Title");
				}
			}
		}

		/// <summary>
		/// Has no Editable attribute, but a change is still signalled through GlobalChange.
		/// </summary>
		public string OutputFolder
		{
			get
			{
				return this.MyOutputFolder;
			}
			set
			{
				if (this.MyOutputFolder != value)
				{
					MyOutputFolder = value;
					GlobalChange.ChangeValue(this, "OutputFolder");
				}
			}
		}

		[Editable(Choice = new string[] { "#LibraryImage" }, Help = "~IconHelp", Version = 3, Requires = new string[] { "IsPro", "!IsAnimation" })]
		public string Icon
		{
			get
			{
				return MyIcon;
			}
			set
			{
				if (MyIcon != value)
				{
					MyIcon = value;
					GlobalChange.ChangeValue(this, "Icon");
				}
			}
		}

		/// <summary>
		/// Returns the value of Keyboard.F5; many Requires lists name this property.
		/// </summary>
		public bool IsPro
		{
			get
			{
				return Keyboard.F5;
			}
		}

		[Editable(Help = "~CursorHelpDetails", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public MovieCursors Cursor
		{
			get
			{
				return MyCursor;
			}
			set
			{
				if (MyCursor != value)
				{
					MyCursor = value;
					GlobalChange.ChangeValue(this, "Cursor");
				}
			}
		}

		/// <summary>
		/// RequiresValue pairs this property with Cursor set to CursorCustom. Rename keeps the name
		/// in step with library renames.
		/// </summary>
		[Editable(Choice = new string[] { "#LibraryCursor" }, Requires = new string[] { "IsPro", "!IsAnimation" }, Help = "~CustomCursorHelp", RequiresValue = new string[] { "Cursor", "CursorCustom" })]
		public string CustomCursor
		{
			get
			{
				return MyCustomCursor;
			}
			set
			{
				if (MyCustomCursor != value)
				{
					MyCustomCursor = value;
					GlobalChange.ChangeValue(this, "CustomCursor");
				}
			}
		}

		[Editable(Help = "~DoNotCacheHelp", Version = 3, Requires = new string[] { "IsPro", "!IsAnimation" })]
		public bool DoNotCache
		{
			get
			{
				return MyDoNotCache;
			}
			set
			{
				if (MyDoNotCache != value)
				{
					MyDoNotCache = value;
					GlobalChange.ChangeValue(this, "DoNotCache");
				}
			}
		}

		[Editable(Help = "~AmbientColorHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public HCColor AmbientColor
		{
			get
			{
				return MyAmbientColor;
			}
			set
			{
				if (MyAmbientColor != value)
				{
					MyAmbientColor = value;
					GlobalChange.ChangeValue(this, "AmbientColor");
				}
			}
		}

		/// <summary>
		/// A change is also stored as SoftwareSettings.Author and saved at once, so the
		/// constructor, Clear and Load use it as the default author for later movies.
		/// </summary>
		[Editable(Help = "~AuthorHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public string Author
		{
			get
			{
				return MyAuthor;
			}
			set
			{
				if (MyAuthor != value)
				{
					MyAuthor = value;
					GlobalChange.ChangeValue(this, "Author");
					SoftwareSettings.Author = value;
					SoftwareSettings.Save();
				}
			}
		}

		[Editable(Help = "~DescriptionHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public string Description
		{
			get
			{
				return MyDescription;
			}
			set
			{
				if (MyDescription != value)
				{
					MyDescription = value;
					GlobalChange.ChangeValue(this, "Description");
				}
			}
		}

		[Editable(Help = "~WebsiteHelp", Requires = new string[] { "IsPro", "!IsAnimation", "IsApp" })]
		public string Website
		{
			get
			{
				return MyWebsite;
			}
			set
			{
				if (MyWebsite != value)
				{
					MyWebsite = value;
					GlobalChange.ChangeValue(this, "Website");
				}
			}
		}

		[Editable(Help = "~EMailHelp", Requires = new string[] { "IsPro", "!IsAnimation", "IsApp" })]
		public string EMail
		{
			get
			{
				return MyEMail;
			}
			set
			{
				if (MyEMail != value)
				{
					MyEMail = value;
					GlobalChange.ChangeValue(this, "EMail");
				}
			}
		}

		[Editable(Help = "~AppIdHelp", Requires = new string[] { "IsPro", "!IsAnimation", "IsApp" })]
		public string AppId
		{
			get
			{
				return MyAppId;
			}
			set
			{
				if (MyAppId != value)
				{
					MyAppId = value;
					GlobalChange.ChangeValue(this, "AppId");
				}
			}
		}

		[Editable(Help = "~HeaderHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public HTMLSource Header
		{
			get
			{
				return MyHeader;
			}
			set
			{
				if (MyHeader != value)
				{
					MyHeader = value;
					GlobalChange.ChangeValue(this, "Header");
				}
			}
		}

		[Editable(Help = "~BodyHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public HTMLSource Body
		{
			get
			{
				return MyBody;
			}
			set
			{
				if (MyBody != value)
				{
					MyBody = value;
					GlobalChange.ChangeValue(this, "Body");
				}
			}
		}

		[Editable(Help = "~GoogleAnalyticsHelp", Requires = new string[] { "IsPro", "!IsAnimation" })]
		public string GoogleAnalytics
		{
			get
			{
				return MyGoogleAnalytics;
			}
			set
			{
				if (MyGoogleAnalytics != value)
				{
					MyGoogleAnalytics = value;
					GlobalChange.ChangeValue(this, "GoogleAnalytics");
				}
			}
		}

		/// <summary>
		/// Inserts at Index without changing the current scene. List.Insert throws for an index
		/// below 0 or above SceneCount.
		/// </summary>
		public void AddScene(int Index, Scene NewScene)
		{
			MyScenes.Insert(Index, NewScene);
			GlobalChange.ChangeValue(this, "AddItem");
		}

		/// <summary>
		/// Leaves MyCurrentScene as it was. List.Remove takes out only the first matching entry.
		/// </summary>
		public void RemoveScene(Scene NewScene)
		{
			MyScenes.Remove(NewScene);
			GlobalChange.ChangeValue(this, "RemoveItem");
		}

		/// <summary>
		/// The getter builds a new SceneList over this movie on each call. The setter replaces all
		/// scenes with the given ones and makes the last one marked Chosen current.
		/// CheckSceneExists then covers the case where none is Chosen or the list is empty. Scenes
		/// dropped from the list are not disposed here.
		/// </summary>
		public SceneList SceneList
		{
			get
			{
				return new SceneList(this);
			}
			set
			{
				MyScenes.Clear();
				MyCurrentScene = null;

				for (int i = 0; i < value.Count; i++)
				{
					MyScenes.Add(value[i]);
					if (value[i].Chosen)
					{
						MyCurrentScene = value[i];
					}
				}
				CheckSceneExists();
				GlobalChange.ChangeValue(this, "CurrentScene");
			}
		}

		public int SceneCount
		{
			get
			{
				return MyScenes.Count;
			}
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException outside 0..SceneCount-1, as List does.
		/// </summary>
		public Scene this[int Index]
		{
			get
			{
				return MyScenes[Index];
			}
		}

		/// <summary>
		/// Updates the movie-level references to library items (background image, custom cursor,
		/// icon and the loader's image) when they equal OldName exactly. Scene contents are renamed
		/// by the scenes themselves, and nothing here is signalled through GlobalChange.
		/// </summary>
		public void Rename(string OldName, string NewName)
		{
			if (MyBackgroundImage == OldName)
			{
				MyBackgroundImage = NewName;
			}
			if (MyCustomCursor == OldName)
			{
				MyCustomCursor = NewName;
			}
			if (MyIcon == OldName)
			{
				MyIcon = NewName;
			}
			if (MyLoader.LoaderImage == OldName)
			{
				MyLoader.LoaderImage = NewName;
			}
		}

		#region ToXml

		/// <summary>
		/// Builds the root Movie element as text. Core settings are always written. Optional ones
		/// are written only when they differ from the defaults Load falls back on, so a round trip
		/// keeps every value: allowgestures when not GestureBlockZoom, trace when false, speed when
		/// not 1, build when not -1. Free text goes through Tools.AttEncode. The library and every
		/// scene then follow as child elements, unless Tools.UseFloat is set.
		/// </summary>
		public string ToXml()
		{
			


			HCStringBuilder StringPadding = new HCStringBuilder();
			// The version attribute records Tools.Version, which Load compares by build number to
			// warn about files saved by a later build.
			StringPadding.Append(
				"<Movie" +
				" movietype=\"" + MovieType + "\"" +
				" version=\"" + Tools.Version + "\"" +
				" width=\"" + Width + "\"" +
				" height=\"" + Height + "\"" +
				" scale=\"" + Scale + "\"" +
				" backgroundimagescale=\"" + BackgroundImageScale + "\"" +
				" loop=\"" + Loop.ToString() + "\"" +
				" autoplay=\"" + AutoPlay.ToString() + "\"" +
				" clip=\"" + Clip.ToString() + "\"" +
				" backcolor=\"" + Tools.FromColor(BackColor) + "\"" +
				" ambientcolor=\"" + Tools.FromColor(AmbientColor) + "\"" +
				" showgrid=\"" + ShowGrid.ToString() + "\"" +
				" snaptogrid=\"" + SnapToGrid.ToString() + "\"" +
				" gridsize=\"" + GridSize + "\"" +
				" gridcolor=\"" + Tools.FromColor(GridColor) + "\"" +
				" showguide=\"" + ShowGuide.ToString() + "\"" +
				" snaptoguide=\"" + SnapToGuide.ToString() + "\"" +
				" lockguide=\"" + LockGuide.ToString() + "\"" +
				" guidecolor=\"" + Tools.FromColor(GuideColor) + "\"" +
				" lockratio=\"" + LockRatio.ToString() + "\"");

			if (!String.IsNullOrEmpty(BackgroundImage))
			{
				StringPadding.Append(" backgroundimage=\"" + Tools.AttEncode(BackgroundImage) + "\"");

			}

			if (!String.IsNullOrEmpty(CustomCursor))
			{
				StringPadding.Append(" customcursor=\"" + Tools.AttEncode(CustomCursor) + "\"");
			}

			if (AllowGestures != Gestures.GestureBlockZoom)
			{
				StringPadding.Append(" allowgestures=\"" + AllowGestures + "\"");
			}

			if (DisableMenu)
			{
				StringPadding.Append(" disablemenu=\"" + DisableMenu.ToString() + "\"");
			}

			if (TransparentBackground)
			{
				StringPadding.Append(" transparentbackground=\"" + TransparentBackground.ToString() + "\"");
			}

			// Scripts and HTML sources are cast to string. Empty ones are left out, and Load then
			// gives them new empty instances.
			if (!String.IsNullOrEmpty((string)OnClick))
			{
				StringPadding.Append(" onclick=\"" + Tools.AttEncode((string)OnClick) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnMove))
			{
				StringPadding.Append(" onmove=\"" + Tools.AttEncode((string)OnMove) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnOver))
			{
				StringPadding.Append(" onover=\"" + Tools.AttEncode((string)OnOver) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnOut))
			{
				StringPadding.Append(" onout=\"" + Tools.AttEncode((string)OnOut) + "\"");
			}

			// Written only when true, matching the false default that Load applies.
			if (UseRelease)
			{
				StringPadding.Append(" userelease=\"" + MyUseRelease.ToString() + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnRelease))
			{
				StringPadding.Append(" onrelease=\"" + Tools.AttEncode((string)OnRelease) + "\"");
			}

			if (!String.IsNullOrEmpty((string)General))
			{
				StringPadding.Append(" general=\"" + Tools.AttEncode((string)General) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnStart))
			{
				StringPadding.Append(" onstart=\"" + Tools.AttEncode((string)OnStart) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnUpdate))
			{
				StringPadding.Append(" onupdate=\"" + Tools.AttEncode((string)OnUpdate) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnResize))
			{
				StringPadding.Append(" onresize=\"" + Tools.AttEncode((string)OnResize) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnEnd))
			{
				StringPadding.Append(" onend=\"" + Tools.AttEncode((string)OnEnd) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnKeyPress))
			{
				StringPadding.Append(" onkeypress=\"" + Tools.AttEncode((string)OnKeyPress) + "\"");
			}

			if (!String.IsNullOrEmpty((string)OnKeyRelease))
			{
				StringPadding.Append(" onkeyrelease=\"" + Tools.AttEncode((string)OnKeyRelease) + "\"");
			}

			if (!String.IsNullOrEmpty((string)NoScript))
			{
				StringPadding.Append(" noscript=\"" + Tools.AttEncode((string)NoScript) + "\"");
			}

			if (!String.IsNullOrEmpty((string)Header))
			{
				StringPadding.Append(" header=\"" + Tools.AttEncode((string)Header) + "\"");
			}

			if (!String.IsNullOrEmpty((string)Body))
			{
				StringPadding.Append(" body=\"" + Tools.AttEncode((string)Body) + "\"");
			}

			if (!Trace)
			{
				StringPadding.Append(" trace=\"" + Trace.ToString() + "\"");
			}

			// Loader.ToXml is appended before the opening tag closes, so its output has to be
			// attribute text. Load reads it back through new Loader(BaseNode).
			StringPadding.Append(Loader.ToXml());

			if (!String.IsNullOrEmpty(Title))
			{
				StringPadding.Append(" title=\"" + Tools.AttEncode(Title) + "\"");
			}

			if (!String.IsNullOrEmpty(OutputFolder))
			{
				StringPadding.Append(" outputfolder=\"" + Tools.AttEncode(OutputFolder) + "\"");
			}

			if (!String.IsNullOrEmpty(Icon))
			{
				StringPadding.Append(" icon=\"" + Tools.AttEncode(Icon) + "\"");
			}

			if (DoNotCache)
			{
				StringPadding.Append(" donotcache=\"" + DoNotCache.ToString() + "\"");
			}

			if (!String.IsNullOrEmpty(Author))
			{
				StringPadding.Append(" author=\"" + Tools.AttEncode(Author) + "\"");
			}

			if (!String.IsNullOrEmpty(Description))
			{
				StringPadding.Append(" description=\"" + Tools.AttEncode(Description) + "\"");
			}

			if (!String.IsNullOrEmpty(Website))
			{
				StringPadding.Append(" website=\"" + Tools.AttEncode(Website) + "\"");
			}
			
			if (!String.IsNullOrEmpty(AppId))
			{
				StringPadding.Append(" appid=\"" + Tools.AttEncode(AppId) + "\"");
			}

			if (!String.IsNullOrEmpty(EMail))
			{
				StringPadding.Append(" email=\"" + Tools.AttEncode(EMail) + "\"");
			}

			if (!String.IsNullOrEmpty(GoogleAnalytics))
			{
				StringPadding.Append(" googleanalytics=\"" + Tools.AttEncode(GoogleAnalytics) + "\"");
			}

			if (Cursor != MovieCursors.CursorArrow)
			{
				StringPadding.Append(" cursor=\"" + Cursor.ToString() + "\"");
			}


			if (Speed != 1)
			{
				StringPadding.Append(" speed=\"" + Speed + "\"");
			}

			if (Build != -1)
			{
				StringPadding.Append(" build=\"" + Build + "\"");
			}

			StringPadding.Append(" >\r\n");

			if (!Tools.UseFloat)
			{
				StringPadding.Append(MyLibrary.ToXml());

				for (int i = 0; i < MyScenes.Count; i++)
				{
					StringPadding.Append(MyScenes[i].ToXml());
				}
			}

			StringPadding.Append("</Movie>\r\n");

			return StringPadding.ToString();
		}

		#endregion

		/// <summary>
		/// Called when it needs to know how it is zoomed in the editor or Render.
		/// </summary>
		/// <param name="Bounds">Boundaries</param>
		/// <param name="Edit">Called for editing?</param>
		/// <param name="BLeft">New Left Edge</param>
		/// <param name="BTop">New Top Edge</param>
		/// <param name="ZoomX">New Zoom X</param>
		/// <param name="ZoomY">New Zoom Y</param>
		public void GetZoom(HCRectangle Bounds, bool Edit, ref int BLeft, ref int BTop, ref double ZoomX, ref double ZoomY)
		{
			// These starting values mean no scaling, with the movie at the top-left of Bounds. The
			// Center, edge and corner cases keep zoom 1 and only move the origin.
			ZoomX = 1;
			ZoomY = 1;
			BLeft = Bounds.Left;
			BTop = Bounds.Top;

			// In the editor the movie is always fitted and centred, using the smaller ratio on
			// both axes. For Bounds of 800 by 600 and a 600 by 400 movie, the ratios are 1.333 and
			// 1.5, so both become 1.333. The result is an 800 by 533 picture with BLeft at
			// Bounds.Left and BTop 33 below Bounds.Top.
			if (Edit)
			{
				ZoomX = (1.0 * Bounds.Width) / Width;
				ZoomY = (1.0 * Bounds.Height) / Height;
				if (ZoomX < ZoomY)
				{
					ZoomY = ZoomX;
				}
				else
				{
					ZoomX = ZoomY;
				}

				BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
				BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);
			}
			else
			{
				switch (MyScale)
				{
					// Center keeps zoom 1 and centres using integer division: in the same example
					// BLeft is Left + 100 and BTop is Top + 100. A movie larger than Bounds gets
					// negative offsets.
					case MovieScale.Center:
						BLeft = Bounds.Left + (Bounds.Width - Width) / 2;
						BTop = Bounds.Top + (Bounds.Height - Height) / 2;
						break;
					// Fill uses the larger ratio, so the movie covers Bounds and overflows on one
					// axis. With ratios 1.333 and 1.5, both become 1.5, the picture is 900 by 600,
					// and BLeft is Left - 50.
					case MovieScale.Fill:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);
						break;
					// Fit uses the same rule as the editor: the whole movie stays visible and
					// centred, with empty bars along one axis.
					case MovieScale.Fit:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);

						break;
					// Stretch and both document scales scale each axis on its own, without moving
					// the origin. The example gives 1.333 by 1.5, which fills Bounds exactly.
					case MovieScale.Stretch:
					case MovieScale.HorizontalDocument:
					case MovieScale.VerticalDocument:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						break;
					// The Fit variants differ only in where the leftover space goes. The named
					// edge gets offset 0, the opposite edge gets the full leftover (Bounds size
					// minus scaled size), and an axis not named is centred with half of it.
					case MovieScale.FitTopLeft:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}
						BLeft = Bounds.Left;
						BTop = Bounds.Top;
						break;
					case MovieScale.FitTop:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
						BTop = Bounds.Top;
						break;
					case MovieScale.FitTopRight:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width));
						BTop = Bounds.Top;
						break;
					case MovieScale.FitRight:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width));
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);
						break;
					case MovieScale.FitBottomRight:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width));
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height));
						break;
					case MovieScale.FitBottom:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height));
						break;
					case MovieScale.FitBottomLeft:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left;
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height));
						break;
					case MovieScale.FitLeft:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX < ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left;
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);
						break;
					// These unscaled placements mirror the Fit variants with zoom 1. In the
					// example, TopRight puts BLeft at Left + 200 with BTop at Top, and BottomRight
					// gives Left + 200 and Top + 200.
					case MovieScale.TopLeft:
						BLeft = Bounds.Left;
						BTop = Bounds.Top;
						break;
					case MovieScale.Top:
						BLeft = Bounds.Left + (Bounds.Width - Width) / 2;
						BTop = Bounds.Top;
						break;
					case MovieScale.TopRight:
						BLeft = Bounds.Left + (Bounds.Width - Width);
						BTop = Bounds.Top;
						break;
					case MovieScale.Right:
						BLeft = Bounds.Left + (Bounds.Width - Width);
						BTop = Bounds.Top + (Bounds.Height - Height) / 2;
						break;
					case MovieScale.BottomRight:
						BLeft = Bounds.Left + (Bounds.Width - Width);
						BTop = Bounds.Top + (Bounds.Height - Height);
						break;
					case MovieScale.Bottom:
						BLeft = Bounds.Left + (Bounds.Width - Width) / 2;
						BTop = Bounds.Top + (Bounds.Height - Height);
						break;
					case MovieScale.BottomLeft:
						BLeft = Bounds.Left;
						BTop = Bounds.Top + (Bounds.Height - Height);
						break;
					case MovieScale.Left:
						BLeft = Bounds.Left;
						BTop = Bounds.Top + (Bounds.Height - Height) / 2;
						break;
					// The Fill variants use the larger ratio and place the overflow by the same
					// alignment rule. In the example, FillTopRight sets BLeft to Left + (800 -
					// 900), which is Left - 100.
					case MovieScale.FillTopLeft:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}
						BLeft = Bounds.Left;
						BTop = Bounds.Top;

						break;
					case MovieScale.FillTop:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
						BTop = Bounds.Top;
						break;
					case MovieScale.FillTopRight:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width));
						BTop = Bounds.Top;
						break;
					case MovieScale.FillRight:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width));
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);
						break;
					case MovieScale.FillBottomRight:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width));
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height));
						break;
					case MovieScale.FillBottom:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}

						BLeft = Bounds.Left + (int)((Bounds.Width - ZoomX * Width) / 2);
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height));
						break;
					case MovieScale.FillBottomLeft:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}
						BLeft = Bounds.Left;
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height));
						break;
					case MovieScale.FillLeft:
						ZoomX = (1.0 * Bounds.Width) / Width;
						ZoomY = (1.0 * Bounds.Height) / Height;
						if (ZoomX > ZoomY)
						{
							ZoomY = ZoomX;
						}
						else
						{
							ZoomX = ZoomY;
						}
						BLeft = Bounds.Left;
						BTop = Bounds.Top + (int)((Bounds.Height - ZoomY * Height) / 2);
						break;
				}
			}
		}

		/// <summary>
		/// Convenience overload that discards the HasObject result.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, Dictionary<Sprite, IControl> ControlItems, bool NewGrabbed, bool AllowTransparency, bool Edit, bool DrawBackground, SpriteBounds SBounds)
		{
			bool HasObject = false;
			Render(Canvas, Bounds, Time, ControlItems, NewGrabbed, AllowTransparency, Edit, DrawBackground, SBounds,ref HasObject);
		}

		/// <summary>
		/// Paints the movie's current scene into Bounds, in this order: background colour or hatch,
		/// background image, editor grid and shadow, layers, control objects, editor shading, grab
		/// handles and guides. Nothing is drawn when Width or Height is 0 or less, so GetZoom never
		/// divides by a zero size.
		/// </summary>
		public void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, Dictionary<Sprite, IControl> ControlItems, bool NewGrabbed, bool AllowTransparency, bool Edit, bool DrawBackground, SpriteBounds SBounds,ref bool HasObject)
		{
			if ((Width > 0) && (Height > 0))
			{
				double ZoomX = 1;
				double ZoomY = 1;
				int BLeft = Bounds.Left;
				int BTop = Bounds.Top;


				this.GetZoom(Bounds, Edit, ref BLeft, ref BTop, ref ZoomX, ref ZoomY);

				// MyBounds is the movie's rectangle on screen after scaling. Bounds is the whole
				// drawing area, which can be larger or, with Fill scales, smaller.
				HCRectangle MyBounds = new HCRectangle(BLeft, BTop, (int)(Width * ZoomX), (int)(Height * ZoomY));


				// When transparency is not allowed, the editor fills only the movie rectangle,
				// while playback fills all of Bounds, so any empty bars take the background too.
				if (!(AllowTransparency))
				{
					HCBrush Brush = null;

					if (TransparentBackground)
					{
						Brush = new HCBrush(HatchStyle.WideUpwardDiagonal, HCColors.White, HCColors.DarkGray);
					}
					else
					{
						Brush = new HCBrush(BackColor);
					}



					if (Edit)
					{

						Canvas.FillFlatRectangle(Brush, MyBounds);
					}
					else
					{
						Canvas.FillFlatRectangle(Brush, Bounds);
					}

					Brush.Dispose();
				}

				if (!String.IsNullOrEmpty(BackgroundImage))
				{
					if (Library[BackgroundImage] is BitmapItem)
					{
						HCImage MyImage = (HCImage)Library[BackgroundImage].Value;
						ArtTools.DrawBackImageScale(Canvas, MyImage, MyBounds, Width, Height, Bounds, BackgroundImageScale, Edit);
					}
				}

				if (Edit)
				{
					if (ShowGrid)
					{
						// This local MyGridSize hides the field and never goes below 10, so a
						// stored size of 1 still draws a line every 10 units. Every tenth line
						// uses a pen adjusted by -80: with size 10, the lines at 0, 100 and 200
						// use it.
						int MyGridSize = Math.Max(10, GridSize);


						HCPen Pen = new HCPen(GridColor);
						HCPen Pen2 = new HCPen(ArtTools.Adjust(GridColor, -80));
						for (int i = 0; i <= Width; i += MyGridSize)
						{
							if ((i / MyGridSize) % 10 == 0)
							{
								Canvas.DrawLine(Pen2, BLeft + (int)(i * ZoomX), BTop, BLeft + (int)(i * ZoomX), BTop + (int)(Height * ZoomY));
							}
							else
							{
								Canvas.DrawLine(Pen, BLeft + (int)(i * ZoomX), BTop, BLeft + (int)(i * ZoomX), BTop + (int)(Height * ZoomY));
							}
						}
						for (int i = 0; i <= Height; i += MyGridSize)
						{
							if ((i / MyGridSize) % 10 == 0)
							{
								Canvas.DrawLine(Pen2, BLeft, BTop + (int)(i * ZoomY), BLeft + (int)(Width * ZoomX), BTop + (int)(i * ZoomY));
							}
							else
							{
								Canvas.DrawLine(Pen, BLeft, BTop + (int)(i * ZoomY), BLeft + (int)(Width * ZoomX), BTop + (int)(i * ZoomY));
							}
						}
						Pen.Dispose();
						Pen2.Dispose();
					}

					// Two 2-pixel strips, one below and one to the right of the movie rectangle,
					// are filled with the shadow brush in the editor.
					HCPath MyPath = new HCPath();
					MyPath.AddRectangle(new HCRectangle(MyBounds.Left + 2, MyBounds.Bottom, MyBounds.Width - 2, 2));
					MyPath.AddRectangle(new HCRectangle(MyBounds.Right, MyBounds.Top + 2, 2, MyBounds.Height));

					Canvas.FillPath(ArtColors.ShadowBrush, MyPath);
				}


				// SaveState pairs with the RestoreState after the grab handles, so the playback
				// clip does not limit the guides drawn afterwards.
				Canvas.SaveState();
				if ((!Edit) && (Clip))
				{
					Canvas.ClipRectangle(MyBounds, GraphicsClipTypes.Intersect);
				}

				bool LayerHasObject = false;

				if (MyCurrentScene != null)
				{
					// All layers share one SpriteBounds built from the movie origin and zoom. Its
					// last argument is true when a ControlItems map was given.
					SpriteBounds LayerBounds = new SpriteBounds(BLeft, BTop, 0, 100, ZoomX, ZoomY, ZoomY, ControlItems != null);


					if (SBounds == null || !SBounds.OnlyControlItems)
					{
						// Layers are drawn from the highest index down to 0, so layer 0 is painted
						// last and ends up on top. A SpriteBounds with OnlyControlItems set skips
						// this pass.
						for (int i = MyCurrentScene.LayerCount - 1; i >= 0; i--)
						{
							MyCurrentScene[i].Render(Canvas, Bounds, Time, this.Library, LayerBounds, ref LayerHasObject, Edit);
						}
					}

					// The second pass, RenderObjects, runs when a layer reported an object during
					// the first pass or when only control items are wanted. It also goes from the
					// last layer to the first.
					if (LayerHasObject || SBounds != null && SBounds.OnlyControlItems)
					{
						for (int i = MyCurrentScene.LayerCount - 1; i >= 0; i--)
						{
							MyCurrentScene[i].RenderObjects(Canvas, Bounds, Time, this.Library, LayerBounds, ControlItems, Edit);
						}
					}

					// OldScene remembers the scene for which controls were last sorted out. On a
					// scene change, every visible control whose sprite's Parent.Parent is another
					// scene is hidden. Without a change, if no layer reported an object, the
					// current scene's own visible controls are hidden instead.
					if (ControlItems != null && ControlItems.Count > 0 && OldScene != MyCurrentScene)
					{
						OldScene = MyCurrentScene;
						foreach (KeyValuePair<Sprite, IControl> Item in ControlItems)
						{
							if (Item.Key.Parent.Parent != MyCurrentScene)
							{
								if (Item.Value.Visible)
								{
									Item.Value.Visible = false;
								}
							}
						}
					}
					else if (!LayerHasObject && ControlItems!=null && ControlItems.Count>0)
					{
						foreach (KeyValuePair<Sprite, IControl> Item in ControlItems)
						{
							if (Item.Key.Parent.Parent == MyCurrentScene)
							{
								if (Item.Value.Visible)
								{
									Item.Value.Visible = false;
								}
							}
						}
					}
				}

				// In the editor with Clip on, a path made of a large square around the origin plus
				// Bounds is filled with the GUI adjust brush at 255. Which area it covers follows
				// the path's fill rule.
				if ((Clip) && (Edit))
				{
					HCPath MyPath = new HCPath();
					MyPath.AddRectangle(new HCRectangle(-10000, -10000, 20000, 20000));
					MyPath.AddRectangle(Bounds);
					Canvas.FillPath(ArtColors.CurrentGUI.GetAdjustBrush(255), MyPath);
				}

				// Grab handles are drawn only in the editor, and only for non-script frames that
				// are visible at Time and not hidden. The primary selected frame's parent draws
				// through RenderGrab, and the other selected frames draw through RenderOtherGrab.
				if (Edit && LocalChange.Get(this).SelectedFrame != null)
				{


					ITimelineFrame CurrentFrame = LocalChange.Get(this).SelectedFrame;
					if (!CurrentFrame.IsScript)
					{
						if (CurrentFrame.IsVisibleAt(Time) && !CurrentFrame.Hidden)
						{
							CurrentFrame.Parent.RenderGrab(this, Canvas, NewGrabbed);
						}
					}

					ITimelineFrame[] MyFrames = LocalChange.Get(this).GetSelectedFrames(false);
					for (int i = 0; i < MyFrames.Length; i++)
					{
						if (!MyFrames[i].IsScript)
						{
							if (MyFrames[i].IsVisibleAt(Time) && !MyFrames[i].Hidden)
							{
								MyFrames[i].Parent.RenderOtherGrab(Canvas, NewGrabbed);
							}
						}
					}
				}
				Canvas.RestoreState();

				// Guides are drawn after RestoreState, so no clip applies to them. For example, a
				// vertical guide at Value 100 with ZoomX 1.5 and BLeft 20 becomes a line at x 170,
				// running from 0 to Bounds.Right + Bounds.Left.
				if (Edit && ShowGuide && MyCurrentScene != null)
				{
					int Width2 = Bounds.Right + Bounds.Left;
					int Height2 = Bounds.Bottom + Bounds.Top;
					Guide MyGuide;

					HCPen Pen = new HCPen(GuideColor);
					for (int i = 0; i < MyCurrentScene.GuideCount; i++)
					{
						MyGuide = MyCurrentScene.GetGuide(i);
						if (MyGuide.Vertical)
						{
							Canvas.DrawLine(Pen, BLeft + Tools.RoundDouble(ZoomX * MyGuide.Value), 0, BLeft + Tools.RoundDouble(ZoomX * MyGuide.Value), Height2);
						}
						else
						{
							Canvas.DrawLine(Pen, 0, BTop + Tools.RoundDouble(ZoomY * MyGuide.Value), Width2, BTop + Tools.RoundDouble(ZoomY * MyGuide.Value));
						}
					}
					Pen.Dispose();
				}
			}
		}

		#region IUndoItemList Members

		/// <summary>
		/// Undo-list insert. Anything other than a Scene is ignored, without a change notice.
		/// </summary>
		public void AddItem(int Index, object NewItem)
		{
			if (NewItem is Scene)
			{
				MyScenes.Insert(Index, (Scene)NewItem);
				GlobalChange.ChangeValue(this, "AddItem");
			}
		}

		/// <summary>
		/// Undo-list removal. Anything other than a Scene is ignored, without a change notice.
		/// </summary>
		public void RemoveItem(object NewItem)
		{
			if (NewItem is Scene)
			{
				MyScenes.Remove((Scene)NewItem);
				GlobalChange.ChangeValue(this, "RemoveItem");
			}
		}

		#endregion
		/// <summary>
		/// Reports whether a library item is used anywhere in the movie, checking every sprite. A
		/// sprite naming the item directly counts. A sprite naming another library item counts when
		/// that item is a Timeline whose data uses the item, or an image-holding item that contains
		/// it. With HasFrames true, only sprites whose Count is above 0 are considered. If no
		/// sprite matches, MyLibrary.ImageInUse decides.
		/// </summary>
		public bool InUse(ILibraryItem I, bool HasFrames)
		{
			//Scenes have library items in their region here
			string I2 = this.Library.GetName(I);

			string MyName = null;

			for (int j = 0; j < this.SceneCount; j++)
			{
				for (int i = 0; i < MyScenes[j].LayerCount; i++)
				{
					for (int k = 0; k < MyScenes[j][i].Count; k++)
					{
						MyName = MyScenes[j][i][k].ItemName;
						if (MyName == I2)
						{
							if (!HasFrames || (MyScenes[j][i][k].Count > 0))
							{
								return true;
							}
						}
						else if (MyLibrary.Contains(MyName))
						{
							if (!HasFrames || (MyScenes[j][i][k].Count > 0))
							{
								ILibraryItem L = MyLibrary[MyName];
								if (L.Type == LibraryItemTypes.Timeline)
								{
									if (((Timeline)L).TimelineData.InUse(I, HasFrames))
									{
										return true;
									}
								}
								else if (L.ContainsImages)
								{
									if (L.ContainsImage(I2))
									{
										return true;
									}
								}
							}
						}
					}
				}
			}
			return MyLibrary.ImageInUse(I2);
		}

		/// <summary>
		/// Makes the same walk by name, but follows only Timeline items, and ends with false
		/// instead of asking the library.
		/// </summary>
		public bool InUse(string Name, bool HasFrames)
		{
			//Scenes have library items in their region here

			for (int j = 0; j < this.SceneCount; j++)
			{
				for (int i = 0; i < MyScenes[j].LayerCount; i++)
				{
					for (int k = 0; k < MyScenes[j][i].Count; k++)
					{
						if (MyScenes[j][i][k].ItemName == Name)
						{
							if (!HasFrames || (MyScenes[j][i][k].Count > 0))
							{
								return true;
							}
						}
						else if (MyLibrary.Contains(MyScenes[j][i][k].ItemName))
						{
							if (!HasFrames || (MyScenes[j][i][k].Count > 0))
							{
								ILibraryItem L = MyLibrary[MyScenes[j][i][k].ItemName];
								if (L.Type == LibraryItemTypes.Timeline)
								{
									if (((Timeline)L).TimelineData.InUse(Name, HasFrames))
									{
										return true;
									}
								}
							}
						}
					}
				}
			}

			return false;
		}

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.Animation);
		}

		/// <summary>
		/// Builds the text key '~' plus the runtime type name, which is '~Movie' for this class.
		/// </summary>
		public LangText GetEditorName()
		{
			return new LangText("~" + GetType().Name);
		}

		/// <summary>
		/// A movie draws no preview.
		/// </summary>
		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
		}


		/// <summary>
		/// Scenes are disposed and removed. The library is only cleared, and a copied movie, which
		/// shares it with its source, leaves it untouched.
		/// </summary>
		public void Dispose()
		{
			for (int i = 0; i < MyScenes.Count; i++)
			{
				MyScenes[i].Dispose();
			}

			MyScenes.Clear();
			// MyLibraryShared is set only by the copy constructor.
			if (!MyLibraryShared)
			{
				MyLibrary.Clear(); // Take the dispose off Library
			}
		}

		/// <summary>
		/// Field initializers give the state of a movie built by the parameterless constructor.
		/// Clip and Loop start false here, but Clear and Load set them to true, and Clear also sets
		/// the grid size to 10 instead of 20.
		/// </summary>
		private MovieTypes MyMovieType = MovieTypes.Universal;
		private int MyWidth = 600;
		private int MyHeight = 400;
		private int MyGridSize = 20;
		private MovieScale MyScale = MovieScale.Fit;
		private BackImageScale MyBackgroundImageScale = BackImageScale.Fill;
		private Loader MyLoader = new Loader();
		private bool MyUseRelease = false;
		private bool MyClip = false;
		private bool MyDoNotCache = false;
		private bool MyDisableMenu = false;
		private bool MyLoop = false;
		private bool MyShowGrid = false;
		private bool MySnapToGrid = false;
		private bool MyLockGuide = false;
		private bool MyShowGuide = true;
		private bool MySnapToGuide = true;
		private bool MyLockRatio = true;
		private bool MyTransparentBackground = false;
		private HCColor MyBackColor = HCColors.White;
		private HCColor MyAmbientColor = HCColors.White;
		private HCColor MyGridColor = IconColors.LightBlue;
		private HCColor MyGuideColor = IconColors.DarkGreen;
		private string MyCustomCursor = null;
		private string MyOutputFolder = null;
		private string MyBackgroundImage = null;
		private string MyFilename = null;
		private string MyTitle = null;
		private string MyIcon = null;
		private string MyDescription = null;
		private string MyWebsite = null;
		private string MyAppId = null;
		private string MyEMail = null;
		private string MyGoogleAnalytics = null;
		private string MyAuthor = "www.Cyratro.example";
		private HTMLSource MyNoScript = new HTMLSource();
		private HTMLSource MyHeader = new HTMLSource();
		private HTMLSource MyBody = new HTMLSource();
		private Script MyOnClick = new Script();
		private Script MyOnRelease = new Script();
		private Script MyOnMove = new Script();
		private Script MyOnStart = new Script();
		private Script MyOnEnd = new Script();
		private Script MyOnUpdate = new Script();
		private Script MyOnResize = new Script();
		private Script MyGeneral = new Script();
		private Script MyOnKeyPress = new Script();
		private Script MyOnKeyRelease = new Script();
		private Script MyOnOver = new Script();
		private Script MyOnOut = new Script();
		/// <summary>
		/// The scene shown, edited and targeted by zoom and mouse handling. Load and Clear always
		/// leave a value here; a copy of a movie without scenes keeps null.
		/// </summary>
		private Scene MyCurrentScene = null;
		/// <summary>
		/// Used only by Render, to hide controls once per scene change.
		/// </summary>
		private Scene OldScene = null;
		private List<Scene> MyScenes = new List<Scene>();

		private Gestures MyAllowGestures = Gestures.GestureBlockZoom;
		/// <summary>
		/// Created only by the parameterless constructor and shared with copies. Load clears it.
		/// </summary>
		private CookieManager MyCookies;
		private bool MyTrace = true;
		private bool MyAutoPlay = true;
		private double MySpeed = 1;
		private int MyBuild = -1;
		private MovieCursors MyCursor = MovieCursors.CursorArrow;
		/// <summary>
		/// Stays false for movies built by the parameterless constructor.
		/// </summary>
		private bool MyLibraryShared = false;

	}
}
