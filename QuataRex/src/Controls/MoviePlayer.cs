/*
 * Plays an animated movie inside a control and connects it to a script engine and to child
 * controls. Assigning Movie stores a duplicate of the scene holder and builds a new ScriptMovie
 * around it. For a Movie it also builds an Engine loaded with library scripts, lifecycle
 * functions, frame scripts and the document and navigator objects, then registers every sprite,
 * nested timelines included, as script ids, state objects or hidden child controls. Start runs the
 * engine's top-level code and start function and enters Loop on the UI thread. Each pass advances
 * the frame, fires frame sounds and scripts, updates animated items and runs the update script,
 * until StopLoop sets ExitLoop. Mouse, key and child-control events reach cached script functions
 * through the RunScript overloads, and OnRender handles scene ends before drawing.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Animation;
using QuataRex.Scripting;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.CustomObjects;

using System.Collections.Generic;



namespace QuataRex.Controls {
	/// <summary>
	/// Child controls created for input, video and page items go into this control's Controls
	/// collection hidden. The MyControlItems map is handed to every Render call along with the
	/// frame.
	/// </summary>
	public class MoviePlayer : HCControl {
		/// <summary>
		/// Raised with the script's own playing changes, and with the inverse of ExitLoop when the
		/// loop starts or stops.
		/// </summary>
		public event VBoolean OnPlayingChanged;
		/// <summary>
		/// Raised with zero and the current scene's end time when a movie is assigned, and
		/// forwarded from the script's position changes after that.
		/// </summary>
		public event VIntInt OnPositionChanged;
		public event VString OnAddDebug;
		public event VStringStringDic OnOpenWebPage;
		/// <summary>
		/// Carries a flag and horizontal and vertical amounts. Mouse-wheel input sends true with
		/// negated deltas, and scrolls raised by scripts are forwarded unchanged.
		/// </summary>
		public event VBooleanIntInt OnScroll;
		
		/// <summary>
		/// Holds every sprite that CreateObject registers so its animation can advance each loop
		/// pass. A new instance is made on each movie assignment, and ClearControlItems resets it.
		/// </summary>
		private AnimatedObjectDetails MyAnimatedItems = null;
		/// <summary>
		/// Compiled frame scripts keyed as item name, underscore, scene index, underscore, frame
		/// time. The root movie uses an empty name, so a script at frame 15 of scene 2 has the key
		/// _2_15, the same form RunFrame builds.
		/// </summary>
		private Dictionary<string, FunctionObject> MyFrameFunctions = new Dictionary<string, FunctionObject>();
		/// <summary>
		/// Compiled event scripts keyed by the caller's TempId, so each handler script is compiled
		/// on first use and reused afterwards. ClearControlItems empties it.
		/// </summary>
		private Dictionary<string, FunctionObject> MyFunctions = new Dictionary<string, FunctionObject>();
		/// <summary>
		/// Maps each sprite to the child control created for it, so rendering can place the
		/// controls and teardown can unhook and dispose them.
		/// </summary>
		private Dictionary<Sprite, IControl> MyControlItems = new Dictionary<Sprite, IControl>();
		/// <summary>
		/// Nesting count behind Freeze. The freeze starts when the count leaves zero and ends when
		/// it drops from one.
		/// </summary>
		private int MyFreeze = 0;
		/// <summary>
		/// Pointer position at mouse down on a sprite. OnMouseUp measures image viewer swipe
		/// distance from it.
		/// </summary>
		private HCPoint MyStartGrab;
		
		/// <summary>
		/// Starts as an empty Movie so that Load has an instance to load into. The Movie setter
		/// later replaces it with a duplicate.
		/// </summary>
		private ISceneHolder MySceneHolder = new Movie();
		private ScriptMovie MyMovieScript;
		private Document MyDocument;
		private Navigator MyNavigator;
		private Engine MyEngine;
		private FunctionObject MyUpdateFunction;
		private FunctionObject MyStartFunction;
		private FunctionObject MyEndFunction;
		private FunctionObject MyResizeFunction;
		
		/// <summary>
		/// Time of the previous loop pass. Each pass advances the frame by the seconds elapsed
		/// since this time.
		/// </summary>
		private DateTime LastTime = DateTime.Now;
		/// <summary>
		/// True while no playback loop is running. Start enters the loop only when this is set, and
		/// Loop clears it on entry.
		/// </summary>
		private bool MyExitLoop = true;
		
		/// <summary>
		/// Frame number whose sounds and frame script fired last, and that frame's scene index.
		/// Together they make each frame fire once even when a loop pass advances less than a whole
		/// frame. The value -1 makes the first frame fire.
		/// </summary>
		private int MyLastPlaySounds = -1;
		private int MyLastPlayScene = -1;
		
		private HCControl MyHolder;
		/// <summary>
		/// One-shot tooltip delay. It is disposed on its first tick or when the tooltip is stopped.
		/// </summary>
		private HCSafeTimer MyTipTimer = null;
		
		/// <summary>
		/// Shared by the script dialog handlers and the UI-thread dialog methods. A handler stores
		/// the message and default value, the TS method shows the dialog and writes the answer
		/// back, and the handler returns that answer once Invoke has finished.
		/// </summary>
		private string MyAlertMessage;
		private string MyAlertValue;
		private bool MyAlertResult;
		private string MyTooltip;
		
		/// <summary>
		/// NewHolder is passed to every ScriptMovie the Movie setter creates. The image cache error
		/// event is subscribed here so that image load failures show up in the movie's error
		/// display.
		/// </summary>
		public MoviePlayer(HCControl NewHolder) {
			MyHolder = NewHolder;
			IsSolid = true;
			ClipBounds = true;
			
			ImageCache.OnImageError += new VException(ImageCache_OnImageError);
		}
		
		/// <summary>
		/// Image cache failures are added to the current ScriptMovie's error list, which DrawError
		/// paints over the movie.
		/// </summary>
		private void ImageCache_OnImageError(Exception err) {
			if (err != null) {
				MyMovieScript.AddError(err.Message);
			}
		}
		
		/// <summary>
		/// Both wheel deltas are negated before OnScroll is raised, so a vertical delta of 3 is
		/// reported as -3.
		/// </summary>
		public override void OnMouseWheel(HCMouseEvent e) {
			if (OnScroll != null) {
				OnScroll(true, (int)-e.DeltaX, (int)-e.DeltaY);
			}
		}
		
		/// <summary>
		/// Loads the file into the current holder and then assigns the holder through the Movie
		/// setter, which stores a duplicate and rebuilds the script, engine and controls.
		/// </summary>
		public void Load(string NewFilename) {
			MySceneHolder.Load(this, NewFilename);
			Movie = MySceneHolder;
		}
		
		//Used in PNGSequence
		public void SetScene(int Index) {
			// Jumps straight to the scene at that index and starts it playing.
			MyMovieScript.GotoSceneIndex(Index);
			MyMovieScript.Play();
		}
		
		public bool IsPlaying {
			get {
				// Reads the script's playing flag, not whether the loop is running, and needs a
				// movie to have been assigned.
				return MyMovieScript.Playing;
			}
		}
		
		/// <summary>
		/// Nested: each true must be matched by a false. Only the outermost changes call
		/// Evaluate.StartFreeze and EndFreeze. For example, true, true, false leaves the count at 1
		/// and the freeze still active. While frozen, Loop only pumps events.
		/// </summary>
		public bool Freeze {
			get {
				return MyFreeze != 0;
			}
			set {
				if (value) {
					if (MyFreeze == 0) Evaluate.StartFreeze();
					MyFreeze++;
				} else {
					if (MyFreeze == 1) Evaluate.EndFreeze();
					MyFreeze--;
				}
			}
		}
		
		public ISceneHolder Movie {
			get {
				return MySceneHolder;
			}
			// Detaches and clears the old ScriptMovie, then builds a new one. The order matters.
			// ClearControlItems stops MyEngine and sets it to null, so it has to run before the
			// new Engine is created. AddControlItems needs the new engine and the new
			// MyAnimatedItems in place, because CreateObject adds state objects to the engine and
			// sprites to the animated items.
			set {
				MySceneHolder = value.Duplicate();
				//Reset postion
				if (OnPositionChanged != null) {
					if(MySceneHolder == null) {
						OnPositionChanged(0, 0);
					} else {
						// Reports position zero together with the end time of the duplicate's
						// current scene.
						OnPositionChanged(0, MySceneHolder.CurrentScene.LastTime);
					}
				}
				//Clear old movie events
				if (MyMovieScript != null) {
					// Removing freshly built delegates works because removal matches on target and
					// method, so the old script no longer calls into this player.
					MyMovieScript.OnPositionChanged -= new VIntInt(MyScript_OnPositionChanged);
					MyMovieScript.OnAddDebug -= new VString(MyMovieScript_OnAddDebug);
					MyMovieScript.OnRunScript -= new VStringString(RunScript);
					MyMovieScript.OnXMLComplete -= new VObject(MyMovieScript_OnXMLComplete);
					MyMovieScript.OnTick -= new VObject(MyMovieScript_OnTick);
					MyMovieScript.OnOpenWebPage -= new VStringStringDic(MyMovieScript_OnOpenWebPage);
					MyMovieScript.OnPlayingChanged -= new VBoolean(MyMovieScript_OnPlayingChanged);
					MyMovieScript.OnScroll -= new VBooleanIntInt(MyMovieScript_OnScroll);
					MyMovieScript.OnAddSprite -= new VSprite(CreateObject);
					MyMovieScript.OnRemoveSprite -= new VSprite(DeleteObject);
					MyMovieScript.OnSceneChanged -= new VInt(MyMovieScript_OnSceneChanged);
					// Timers, script ids and sounds of the old script are cleared so nothing keeps
					// running once the new script takes over.
					MyMovieScript.ClearTimers();
					MyMovieScript.ClearScriptIds();
					MyMovieScript.ClearSounds();
				}
				//Create new
				MyMovieScript = new ScriptMovie(FindForm(), MyHolder, MySceneHolder);
				MyMovieScript.OnPositionChanged += new VIntInt(MyScript_OnPositionChanged);
				MyMovieScript.OnAddDebug += new VString(MyMovieScript_OnAddDebug);
				MyMovieScript.OnRunScript += new VStringString(RunScript);
				MyMovieScript.OnXMLComplete += new VObject(MyMovieScript_OnXMLComplete);
				MyMovieScript.OnTick += new VObject(MyMovieScript_OnTick);
				MyMovieScript.OnOpenWebPage += new VStringStringDic(MyMovieScript_OnOpenWebPage);
				MyMovieScript.OnPlayingChanged += new VBoolean(MyMovieScript_OnPlayingChanged);
				MyMovieScript.OnScroll += new VBooleanIntInt(MyMovieScript_OnScroll);
				MyMovieScript.OnAddSprite += new VSprite(CreateObject);
				MyMovieScript.OnRemoveSprite += new VSprite(DeleteObject);
				MyMovieScript.OnSceneChanged += new VInt(MyMovieScript_OnSceneChanged);
				
				//Prepare objects for scripting interactions
				ClearControlItems();
				// Only a Movie gets a script engine. For other holders MyEngine stays null after
				// ClearControlItems, and every RunScript overload then returns at once.
				if (MySceneHolder is Movie) {
					MyEngine = new Engine(null);
					MyEngine.Initialise();
					MyEngine.ScriptError += new QuataRex.Scripting.Objects.Errors.ScriptErrorEventHandler(MyEngine_ScriptError);
				}
				
				MyAnimatedItems = new AnimatedObjectDetails();
				AddControlItems();
				Cursor = GetDefaultCursor();
				
				if (MySceneHolder is Movie) {
					Movie a = (Movie)MySceneHolder;
					// A script linked by URL is downloaded only when it is flagged for the player
					// and has a non-empty URL; a failed download is recorded as an error and the
					// loop moves on. Every script that is not linked by URL is added from its
					// stored text under its library key.
					foreach (KeyValuePair<string,ScriptFile> d in MySceneHolder.Library.GetScriptFiles()) {
						if (d.Value.LinkFile == LinkFileTypes.Url) {
							if (d.Value.UseInPlayer) {
								if (!string.IsNullOrEmpty(d.Value.Url)) {
									try {
										MyEngine.AddScript((string)Tools.DownloadText(d.Value.Url), d.Key);
									} catch(Exception err) {
										MyMovieScript.AddError(Lang.Get("ErrorScriptNotFound", err.Message));
									}
								}
							}
						} else {
							MyEngine.AddScript((string)d.Value.Script, d.Key);
						}
					}
					// The movie's general code is added after the library scripts, under the name
					// ~General.
					MyEngine.AddScript((string)a.General, "~General");
					
					if (!string.IsNullOrEmpty(a.OnUpdate)) {
						// Prefixing the body binds TimeChange and SecondsChange to the two
						// arguments that RunUpdateScript passes on each loop pass.
						MyUpdateFunction = MyEngine.AddFunction("var TimeChange=arguments[0],SecondsChange=arguments[1];\r\n" + (string)a.OnUpdate, "~OnUpdate", 1);
					} else {
						MyUpdateFunction = null;
					}
					
					if (!string.IsNullOrEmpty(a.OnResize)) {
						MyResizeFunction = MyEngine.AddFunction((string)a.OnResize, "~Onresize", 1);
					} else {
						MyResizeFunction = null;
					}
					
					if (!string.IsNullOrEmpty(a.OnStart)) {
						MyStartFunction = MyEngine.AddFunction((string)a.OnStart, "~OnStart", 1);
					} else {
						MyStartFunction = null;
					}
					
					if (!string.IsNullOrEmpty(a.OnEnd)) {
						MyEndFunction = MyEngine.AddFunction((string)a.OnEnd, Lang.Get("OnEnd"), 1);
					} else {
						MyEndFunction = null;
					}
					
					// Root frame scripts use an empty name prefix, which produces the _scene_time
					// keys that RunFrame looks up.
					AddFrameScripts(a, "");
					MyEngine.AddGlobal(MyMovieScript);
					// The document object gets the movie and is exposed to scripts as document,
					// next to the navigator object below.
					MyDocument = new Document();
					MyDocument.Movie = a;
					MyEngine.AddObject(null, MyDocument, "document");
					
					MyNavigator = new Navigator();
					MyEngine.AddObject(null, MyNavigator, "navigator");
					
					// The dialog handlers are hooked last, and ClearControlItems unhooks them
					// before it stops the engine.
					MyEngine.ScriptAlert += new ScriptAlertEventHandler(MyEngine_ScriptAlert);
					MyEngine.ScriptConfirm += new ScriptConfirmEventHandler(MyEngine_ScriptConfirm);
					MyEngine.ScriptPrompt += new ScriptPromptEventHandler(MyEngine_ScriptPrompt);
				}
			}
		}
		
		/// <summary>
		/// Compiles each scene's frame scripts into MyFrameFunctions under Name_scene_time keys.
		/// For example, a timeline item named Intro with a script at time 15 in scene 0 gives
		/// Intro_0_15. A key already present is skipped, so a timeline used by several sprites
		/// compiles once. A null compile result is not stored. Each script gets an ID variable
		/// bound to its first argument.
		/// </summary>
		private void AddFrameScripts(ISceneHolder Holder, string Name) {
			string i;
			FrameScripts a = null;
			FunctionObject b = null;
			for (int ic = 0; ic < Holder.SceneCount; ic++) {
				a = Holder[ic].Scripts;
				if (a != null) {
					for (int h = 0; h < a.Count; h++) {
						i = Name + "_" + ic + "_" + a[h].Time;
						if (!MyFrameFunctions.ContainsKey(i)) {
							b = MyEngine.AddFunction("var ID=arguments[0];" + (string)a[h].Script, Lang.Get("Frame") + " " + a[h].Time, 1);
							if (b != null) {
								MyFrameFunctions.Add(i, b);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns 0 when no movie is assigned and ignores writes in that case.
		/// </summary>
		public int CurrentSceneIndex {
			get {
				if (MyMovieScript == null) return 0;
				return MyMovieScript.CurrentSceneIndex;
			}
			set {
				if (MyMovieScript != null) {
					MyMovieScript.CurrentSceneIndex = value;
				}
			}
		}
		
		/// <summary>
		/// Runs the script function that a ScriptMovie timer hands over; the value has to be a
		/// FunctionObject.
		/// </summary>
		private void MyMovieScript_OnTick(object Value) {
			System.Console.WriteLine("Tick!!");
			FunctionObject a = (FunctionObject)Value;
			MyEngine.RunFunction(a, null, null);
		}
		
		private void MyMovieScript_OnSceneChanged(int Value) {
			// Clears the hovered sprite so the next mouse move detects again what lies under the
			// pointer in the new scene.
			CurrentOver = null;
		}
		
		private void MyMovieScript_OnScroll(bool Value, int Value2, int Value3) {
			if (OnScroll != null) OnScroll(Value, Value2, Value3);
		}
		
		private void MyMovieScript_OnPlayingChanged(bool Value) {
			if (OnPlayingChanged != null) OnPlayingChanged(Value);
		}
		
		/// <summary>
		/// Runs the callback registered with a finished XML request and passes it the ScriptXML
		/// wrapped as a script object. When there is no callback, a movie error is added instead.
		/// </summary>
		private void MyMovieScript_OnXMLComplete(object Value) {
			System.Console.WriteLine(Value);
			ScriptXML a = (ScriptXML)Value;
			
			//Invalid function so throw an XML error
			if (a.Function == null) {
				MyMovieScript.AddError("~ErrorXMLFunctionNotFound");
			} else {
				bool Success = false;
				MyEngine.RunFunction(a.Function, null, MyEngine.CreateForeignObject(a, ref Success));
			}
		}
		
		private void MyMovieScript_OnOpenWebPage(string Value1, string Value2, Dictionary<string, string> Dic) {
			if (OnOpenWebPage != null) OnOpenWebPage(Value1, Value2, Dic);
		}
		
		/// <summary>
		/// Base form shared by the overloads: it compiles ScriptText once per TempId and runs it
		/// with no arguments. The function name keeps only letters and digits up to the first
		/// underscore and every character from there on. For example, My Button!_OnClick becomes
		/// MyButton_OnClick. Later calls with the same TempId reuse the cached function and ignore
		/// any new ScriptText.
		/// </summary>
		private void RunScript(string TempId, string ScriptText) {
			if (MyEngine == null) return; //In case its closed
			if (string.IsNullOrEmpty(ScriptText)) return;
			
			FunctionObject Script = null;
			if (MyFunctions.ContainsKey(TempId)) {
				Script = MyFunctions[TempId];
			} else {
				HCStringBuilder sb = new HCStringBuilder();
				bool Add = false;
				foreach (Char c in TempId) {
					if (c == '_') Add = true;
					if (Add || char.IsLetterOrDigit(c)) {
						sb.Append(c);
					}
				}
				// A null compile result is still cached, so the same id is not compiled again on
				// later events.
				Script = MyEngine.AddFunction(ScriptText, sb.ToString(), 1);
				MyFunctions.Add(TempId, Script);
			}
			
			if (Script != null && MyEngine != null) {
				MyEngine.RunFunction(Script, null, null);
			}
		}
		
		/// <summary>
		/// Caches like the base form and binds Key to the key code. The prefix is added before the
		/// cache check, but it only takes effect on the first call for a TempId.
		/// </summary>
		private void RunScript(string TempId, string ScriptText, int KeyValue) {
			if (MyEngine == null) return; //In case its closed
			if (string.IsNullOrEmpty(ScriptText)) return;
			
			ScriptText = "var Key=arguments[0];\r\n" + ScriptText;
			
			FunctionObject Script = null;
			if (MyFunctions.ContainsKey(TempId)) {
				Script = MyFunctions[TempId];
			} else {
				HCStringBuilder sb = new HCStringBuilder();
				bool Add = false;
				foreach (Char c in TempId) {
					if (c == '_') Add = true;
					if (Add || char.IsLetterOrDigit(c)) {
						sb.Append(c);
					}
				}
				Script = MyEngine.AddFunction(ScriptText, sb.ToString(), 1);
				MyFunctions.Add(TempId, Script);
			}
			
			if (Script != null && MyEngine != null) {
				MyEngine.RunFunction(Script, null, new NumberObject(KeyValue, MyEngine));
			}
		}
		
		/// <summary>
		/// Binds the number to a script variable named by ValueName; slider change scripts use the
		/// name Value.
		/// </summary>
		private void RunScript(string TempId, string ScriptText, string ValueName, int Value) {
			if (MyEngine == null) return; //In case its closed
			if (string.IsNullOrEmpty(ScriptText)) return;
			
			ScriptText = "var " + ValueName + "=arguments[0];\r\n" + ScriptText;
			
			FunctionObject Script = null;
			if (MyFunctions.ContainsKey(TempId)) {
				Script = MyFunctions[TempId];
			} else {
				HCStringBuilder sb = new HCStringBuilder();
				bool Add = false;
				foreach (Char c in TempId) {
					if (c == '_') Add = true;
					if (Add || char.IsLetterOrDigit(c)) {
						sb.Append(c);
					}
				}
				Script = MyEngine.AddFunction(ScriptText, sb.ToString(), 1);
				MyFunctions.Add(TempId, Script);
			}
			
			if (Script != null && MyEngine != null) {
				MyEngine.RunFunction(Script, null, new NumberObject(Value, MyEngine));
			}
		}
		
		/// <summary>
		/// Binds Text and Value as select-box change events pass them.
		/// </summary>
		private void RunScript(string TempId, string ScriptText, string Text, string Value) {
			if (MyEngine == null) return; //In case its closed
			if (string.IsNullOrEmpty(ScriptText)) return;
			
			ScriptText = "var Text=arguments[0],Value=arguments[1];\r\n" + ScriptText;
			
			FunctionObject Script = null;
			if (MyFunctions.ContainsKey(TempId)) {
				Script = MyFunctions[TempId];
			} else {
				HCStringBuilder sb = new HCStringBuilder();
				bool Add = false;
				foreach (Char c in TempId) {
					if (c == '_') Add = true;
					if (Add || char.IsLetterOrDigit(c)) {
						sb.Append(c);
					}
				}
				Script = MyEngine.AddFunction(ScriptText, sb.ToString(), 1);
				MyFunctions.Add(TempId, Script);
			}
			
			if (Script != null && MyEngine != null) {
				MyEngine.RunFunction(Script, null, new StringObject(Text, MyEngine), new StringObject(Value, MyEngine));
			}
		}
		
		/// <summary>
		/// Mouse form: converts control pixels to movie coordinates using the current offset and
		/// zoom, then binds X, Y and MouseButton. For example, offset 40 and zoom 2 turn a pointer
		/// X of 140 into (140 - 40) / 2 = 50. MySceneHolder must be a Movie, which every caller
		/// checks first.
		/// </summary>
		private void RunScript(string TempId, string ScriptText, double XValue, double YValue, MouseButtons MouseButton) {
			if (MyEngine == null) return; //In case its closed
			if (string.IsNullOrEmpty(ScriptText)) return;
			
			Movie MyMovie = (Movie)MySceneHolder;
			int OffsetX = 0;
			int OffsetY = 0;
			double ZoomX = 0;
			double ZoomY = 0;
			// Fills OffsetX, OffsetY, ZoomX and ZoomY for a rectangle covering the whole control.
			MyMovie.GetZoom(new HCRectangle(0, 0, base.Size.Width, base.Size.Height), false, ref OffsetX, ref OffsetY, ref ZoomX, ref ZoomY);
			
			XValue = (XValue-OffsetX)/ZoomX;
			YValue = (YValue-OffsetY)/ZoomY;
			
			ScriptText = "var X=arguments[0],Y=arguments[1],MouseButton=arguments[2];\r\n" + ScriptText;
			
			FunctionObject Script = null;
			if (MyFunctions.ContainsKey(TempId)) {
				Script = MyFunctions[TempId];
			} else {
				HCStringBuilder sb = new HCStringBuilder();
				bool Add = false;
				foreach (Char c in TempId) {
					if (c == '_') Add = true;
					if (Add || char.IsLetterOrDigit(c)) {
						sb.Append(c);
					}
				}
				Script = MyEngine.AddFunction(ScriptText, sb.ToString(), 1);
				MyFunctions.Add(TempId, Script);
			}
			
			if (Script != null && MyEngine != null) {
				// Scripts see 2 for the middle button and 1 for any other button.
				int MyMouseButton = 1;
				if (MouseButton == MouseButtons.Middle) {
					MyMouseButton = 2;
				}
				MyEngine.RunFunction(Script, null, new NumberObject(XValue, MyEngine), new NumberObject(YValue, MyEngine), new NumberObject(MyMouseButton, MyEngine));
			}
		}
		
		/// <summary>
		/// Binds Index and Image. Image viewer and grid callers pass a 1-based index, or 0 and null
		/// when the current index is past the end of the image list.
		/// </summary>
		private void RunScript(string TempId, string ScriptText, int IndexValue, string ImageValue) {
			if (MyEngine == null) return; //In case its closed
			if (string.IsNullOrEmpty(ScriptText)) return;
			
			ScriptText = "var Index=arguments[0],Image=arguments[1];\r\n" + ScriptText;
			
			FunctionObject Script = null;
			if (MyFunctions.ContainsKey(TempId)) {
				Script = MyFunctions[TempId];
			} else {
				HCStringBuilder sb = new HCStringBuilder();
				bool Add = false;
				foreach (Char c in TempId) {
					if (c == '_') Add = true;
					if (Add || char.IsLetterOrDigit(c)) {
						sb.Append(c);
					}
				}
				Script = MyEngine.AddFunction(ScriptText, sb.ToString(), 1);
				MyFunctions.Add(TempId, Script);
			}
			
			if (Script != null && MyEngine != null) {
				MyEngine.RunFunction(Script, null, new NumberObject(IndexValue, MyEngine), new StringObject(ImageValue, MyEngine));
			}
		}
		
		private void MyMovieScript_OnAddDebug(string Value1) {
			if (OnAddDebug != null) OnAddDebug(Value1);
		}
		
		private void MyEngine_ScriptError(object Sender, QuataRex.Scripting.Objects.Errors.ScriptErrorEventArgs Error) {
			MyMovieScript.AddError(Error.Message);
		}
		
		/// <summary>
		/// May be called from a thread other than the UI thread. The dialog runs on the UI thread
		/// through Invoke, which waits until TSPrompt returns, so MyAlertValue then holds the
		/// entered text, or null after a cancel.
		/// </summary>
		private string MyEngine_ScriptPrompt(string Message, string DefaultValue) {
			MyAlertMessage = Message;
			MyAlertValue = DefaultValue;
			if (InvokeRequired) {
				Invoke(new VEmpty(TSPrompt));
			} else {
				TSPrompt();
			}
			return MyAlertValue;
		}
		
		/// <summary>
		/// Follows the same Invoke pattern as the prompt and returns the answer TSConfirm stored in
		/// MyAlertResult.
		/// </summary>
		private bool MyEngine_ScriptConfirm(string Message) {
			MyAlertMessage = Message;
			if (InvokeRequired) {
				Invoke(new VEmpty(TSConfirm));
			} else {
				TSConfirm();
			}
			return MyAlertResult;
		}
		
		private void MyEngine_ScriptAlert(string Message) {
			MyAlertMessage = Message;
			if (InvokeRequired) {
				Invoke(new VEmpty(TSAlert));
			} else {
				TSAlert();
			}
		}
		
		/// <summary>
		/// Uses the movie's title when it is set, and the form's caption otherwise.
		/// </summary>
		private string GetTitle() {
			string Result = FindForm().Text;
			if (MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (!string.IsNullOrEmpty(MyMovie.Title)) Result = MyMovie.Title;
			}
			return Result;
		}
		
		/// <summary>
		/// Freezes the loop around the modal dialog so the animation does not advance while it is
		/// open. Events are pumped once before the dialog is shown.
		/// </summary>
		private void TSAlert() {
			Freeze = true;
			SystemInformation.DoEvents();
			string Title = GetTitle();
			MessageForm.Show(FindForm(), MyAlertMessage, Title, Icons.Cyratro, MessageBoxButtons.Ok);
			Freeze = false;
		}
		
		private void TSConfirm() {
			Freeze = true;
			SystemInformation.DoEvents();
			string Title = GetTitle();
			DialogResult a = MessageForm.Show(FindForm(), MyAlertMessage, Title, Icons.Cyratro, MessageBoxButtons.YesNo);
			// A Default result counts as yes, the same as an explicit Yes.
			MyAlertResult = (a == DialogResult.Yes || a == DialogResult.Default);
			Freeze = false;
		}
		
		private void TSPrompt() {
			Freeze = true;
			SystemInformation.DoEvents();
			string Title = GetTitle();
			// Fills the prompt box with the default value. The text is read back only when the
			// dialog is accepted.
			MessageForm.PromptValue = MyAlertValue;
			DialogResult a = MessageForm.Show(FindForm(), MyAlertMessage, Title, Icons.Cyratro, MessageBoxButtons.PromptOkCancel);
			MyAlertResult = (a == DialogResult.OK || a == DialogResult.Default);
			if (MyAlertResult) {
				MyAlertValue = MessageForm.PromptValue;
			} else {
				MyAlertValue = null;
			}
			Freeze = false;
		}
		
		private void MyScript_OnPositionChanged(int Value1, int Value2) {
			if (OnPositionChanged != null) {
				OnPositionChanged(Value1, Value2);
			}
		}
		
		/// <summary>
		/// Moves animated items forward by the frame change at the script's current speed.
		/// </summary>
		private void UpdateAnimatedObjects(double TimeChange) {
			MyAnimatedItems.Update(TimeChange, MyMovieScript.Speed);
		}
		
		/// <summary>
		/// Clears the toggle and pressed flags on every sprite in every scene and layer of the
		/// top-level holder.
		/// </summary>
		public void UnToggle() {
			//Remove button pressedss
			if (MySceneHolder != null) {
				for (int s = 0; s < MySceneHolder.SceneCount; s++) {
					for (int l = 0; l < MySceneHolder[s].LayerCount; l++) {
						for (int i = 0; i < MySceneHolder[s][l].Count; i++) {
							MySceneHolder[s][l][i].Toggle = false;
							MySceneHolder[s][l][i].Pressed = false;
						}
					}
				}
			}
		}
		
		private void AddControlItems() {
			AddControlItems(null, MySceneHolder);
		}
		
		/// <summary>
		/// Registers sprites recursively. A sprite is registered only if it names a library item
		/// that exists and is in use, and its count is positive. A sprite not driven by the
		/// timeline first gets an ItemState for its scene, which CreateObject then exposes to
		/// scripts. For a Timeline item, its frame scripts are compiled and its own sprites are
		/// registered under a child prefix.
		/// </summary>
		private void AddControlItems(string ParentId, ISceneHolder Holder) {
			if (Holder != null) {
				Sprite s;
				ILibraryItem a;
				
				for (int i = 0; i < Holder.SceneCount; i++) {
					
					//Add sprites to array to build scripting controls
					for (int l = 0; l < Holder[i].LayerCount; l++) {
						for (int j = Holder[i][l].Count-1; j >= 0; j--) {
							s = Holder[i][l][j];
							if (!string.IsNullOrEmpty(s.ItemName) && Holder.Library.Contains(s.ItemName) && Holder.InUse(s.ItemName, true) && s.Count > 0) {
								//Set before creating state
								if (!s.UseTimeline) {
									s.State = new ItemState(s, i);
								} else {
									s.State = null;
								}
								s.ParentScriptId = ParentId;
								CreateObject(ParentId, s, i);
								
								a = Holder.Library[s.ItemName];
								if (a is Timeline) {
									ISceneHolder b = ((Timeline)a).TimelineData;
									// The child prefix adds the sprite's ScriptId and a dot, so a
									// top-level Menu gives Menu. and a nested Item inside it gives
									// Menu.Item. A sprite with no ScriptId adds ~., which
									// FindRootObject rejects, so its children get no script
									// object.
									string ChildrenId = ParentId;
									if (!string.IsNullOrEmpty(s.ScriptId)) {
										ChildrenId = ChildrenId + s.ScriptId + ".";
									} else {
										ChildrenId = ChildrenId + "~.";
									}
									// The timeline's frame scripts are keyed with its item name as
									// prefix, so they stay apart from the root's keys.
									AddFrameScripts(b, s.ItemName);
									AddControlItems(ChildrenId, b);
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Reverses CreateObject for a sprite that the script removes. It takes the sprite's
		/// control out of the child list, removes the sprite from the animated items, deletes its
		/// state from the ScriptMovie and from the engine's object tree, and drops its script id
		/// and control mapping. The lookups use the sprite's stored ParentScriptId. FindRootObject
		/// uses the ParentId argument and does not create missing parents.
		/// </summary>
		private void DeleteObject(string ParentId, Sprite S, int Scene) {
			//Remove existing state if exists
			if (!string.IsNullOrEmpty(S.ScriptId)) {
				//Remove from render thread
				object D = MyMovieScript.GetScriptId(S.ParentScriptId + S.ScriptId);
				if (D is BaseControl) RemoveControl((BaseControl)D);
			}
			
			//Remove from MyAnimatedItems
			ILibraryItem a = MySceneHolder.Library[S.ItemName];
			MyAnimatedItems.Remove(S, a);
			
			//Remove state
			if (S.State != null && !string.IsNullOrEmpty(S.ScriptId)) {
				MyMovieScript.RemoveState(S.ParentScriptId + S.ScriptId);
				bool Success = false;
				ScriptObject Root = FindRootObject(ParentId, false, ref Success);
				if (Success) MyEngine.RemoveObject(Root, S.State, S.ScriptId);	
			}
			
			//Remove control
			if (S.ScriptId != null && MyMovieScript.ContainsScriptId(S.ParentScriptId + S.ScriptId)) {
				MyMovieScript.RemoveScriptId(S);
				MyControlItems.Remove(S);
			}
		}
		
		/// <summary>
		/// Detaches the control from this container and unhooks the handlers that CreateObject
		/// attached for its type. It does not dispose the control; ClearControlItems does that
		/// afterwards.
		/// </summary>
		private void RemoveControl(IControl D) {
			if (D is BaseControl) {
				Controls.Remove((BaseControl)D);
			} else if (D is HCControl) {
				Controls.Remove((HCControl)D);
			}
			
			if (D is ImageViewer) {
				ImageViewer a = (ImageViewer)D;
				a.OnIndexChanged -= new VObjectString(IV_OnIndexChanged);
			} else if (D is InputSlider) {
				InputSlider a = (InputSlider)D;
				a.OnValueChanged -= new VObjectString(IS_OnValueChanged);
			} else if (D is InputTextViewer) {
				InputTextViewer a = (InputTextViewer)D;
				a.OnFocus -= new VObject(ITViewer_OnFocus);
				a.OnBlur -= new VObject(ITViewer_OnBlur);
				a.OnKeyPressed -= new VObjectInt(ITViewer_OnKeyPressed);
			} else if (D is ImageGridViewer) {
				ImageGridViewer a = (ImageGridViewer)D;
				a.OnClick -= new VObjectInt(IGViewer_OnClick);
			} else if (D is InputSelectViewer) {
				InputSelectViewer a = (InputSelectViewer)D;
				a.OnFocus -= new VObject(ISViewer_OnFocus);
				a.OnBlur -= new VObject(ISViewer_OnBlur);
				a.OnChange -= new VObjectStringString(ISViewer_OnChange);
			} else if (D is InputCheckboxViewer) {
				InputCheckboxViewer a = (InputCheckboxViewer)D;
				a.OnFocus -= new VObject(ICViewer_OnFocus);
				a.OnBlur -= new VObject(ICViewer_OnBlur);
				a.OnChange -= new VObject(ICViewer_OnChange);
				a.OnKeyPressed -= new VObjectInt(ICViewer_OnKeyPressed);
			} else if (D is VideoViewer) {
				VideoViewer a = (VideoViewer)D;
				a.OnError -= new VObjectString(VPlayer_OnError);
				a.OnEnding -= new VObject(VPlayer_OnEnding);
			}
		}
		
		/// <summary>
		/// Resolves a dotted prefix such as Menu.Item. to the engine object it names, one segment
		/// at a time from the global scope. An empty ParentId means global scope and succeeds with
		/// a null root. A first segment that is ~ or empty fails. Missing segments are created as
		/// plain objects when CreateMissing is true; otherwise the lookup fails. An exception is
		/// logged and returns null, leaving Success as the caller set it.
		/// </summary>
		private ScriptObject FindRootObject(string ParentId, bool CreateMissing, ref bool Success) {
			if (string.IsNullOrEmpty(ParentId)) {
				Success = true;
				return null;
			} else {
				try {
					string[] Ids = ParentId.Split('.');
					ScriptObject Root = null;
					
					if(Ids[0] == "~" || string.IsNullOrEmpty(Ids[0])) {
						Success = false;
						return null;
					} else if (MyEngine.ContainsObject(Ids[0])) {
						Root = MyEngine.GetObject(Ids[0]);
					} else if (CreateMissing) {
						Root = MyEngine.AddObject(null, new object(), Ids[0]);
					} else {
						Success = false;
						return null;
					}
					for (int i = 1; i < Ids.Length; i++) {
						// Menu.Item. splits into Menu, Item and an empty string. That empty last
						// part ends the walk with the Item object, while an empty part in the
						// middle fails.
						if (string.IsNullOrEmpty(Ids[i])) {
							if (i < Ids.Length - 1) {
								Success = false;
								return null;
							} else {
								Success = true;
								return Root;
							}
						} else if (Ids[i] == "~") {
							// A ~ segment marks an unnamed timeline parent, which has no script
							// object.
							Success = false;
							return null;
						} else if (MyEngine.ContainsObject(Root, Ids[i])) {
							Root = MyEngine.GetObject(Root, Ids[i]);
						} else if (CreateMissing) {
							Root = MyEngine.AddObject(Root, new object(), Ids[i]);
						} else {
							Success = false;
							return null;
						}
					}
					Success = true;
					return Root;
				} catch(Exception e) {
					Tools.TrackError("Temp FindRootObject " + ParentId + " " + CreateMissing + " " + e.Message);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Registers one sprite. It adds the sprite to the animated items and exposes its state
		/// under ParentId plus ScriptId. Then, by item type, it registers the script id and either
		/// adds per-sprite state to a shared item or creates a hidden child control. Each type
		/// branch returns. The final branch registers the library item itself for every other type.
		/// A script id that is already registered is never added again.
		/// </summary>
		private void CreateObject(string ParentId, Sprite S, int Scene) {
			ILibraryItem a = MySceneHolder.Library[S.ItemName];
			MyAnimatedItems.Add(S, a);
			
			// Creating a sprite of a GIF item resets that item's start time to now.
			if (a.Type == LibraryItemTypes.GIF) {
				((GIFItem)a).StartTime = DateTime.Now;
			}
			
			// State is exposed only when AddControlItems gave the sprite an ItemState and the
			// sprite has a ScriptId. FindRootObject creates any missing parent objects here.
			if (S.State != null && !string.IsNullOrEmpty(S.ScriptId)) {
				MyMovieScript.AddState(ParentId + S.ScriptId, S.State);
				bool Success = false;
				ScriptObject Root = FindRootObject(ParentId, true, ref Success);
				if (Success && MyEngine != null) MyEngine.AddObject(Root, S.State, S.ScriptId);	
			}
			
			if (a.Type == LibraryItemTypes.ImageViewer) {
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, a);
				}
				ImageViewer b = (ImageViewer)a;
				b.AddState(S);
				if (!string.IsNullOrEmpty(b.OnChange)) {
					// The handler is attached only once, even when several sprites share this
					// item.
					b.OnIndexChanged -= new VObjectString(IV_OnIndexChanged);
					b.OnIndexChanged += new VObjectString(IV_OnIndexChanged);
				}
				return;
			} else if (a.Type == LibraryItemTypes.Canvas) {
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, a);
				}
				((Canvas)a).AddState(S);
				return;
			} else if (a.Type == LibraryItemTypes.InputSlider) {
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, a);
				}
				InputSlider b = (InputSlider)a;
				b.AddState(S);
				if (!string.IsNullOrEmpty(b.OnChange)) {
					b.OnValueChanged -= new VObjectString(IS_OnValueChanged);
					b.OnValueChanged += new VObjectString(IS_OnValueChanged);
				}
				return;
			} else if (a.Type == LibraryItemTypes.ToggleButton) {
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					// Toggle buttons register the sprite itself rather than the shared library
					// item.
					MyMovieScript.AddScriptId(ParentId, S, S);
				}
				return;
			} else if (a.Type == LibraryItemTypes.TextBox) {
				TextBox T = (TextBox)a;
				// Only a scrolling text box gets a TextBoxViewer control. Other text boxes
				// register the library item, like plain items do.
				if (T.Scroll) {
					//Create text viewer
					TextBoxViewer E = new TextBoxViewer((string)T.Value, T.Scroll, true, T.AllowWrap);
					E.ScriptId = ParentId + S.ScriptId;
					if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
						MyMovieScript.AddScriptId(ParentId, S, E);
					}
					E.WebFont = ((TextBox)a).Font;
					E.ForeColor = ((TextBox)a).Color;
					Controls.Add(E);
					// New controls start hidden, like every control created below.
					E.Visible = false;
					MyControlItems.Add(S, E);
				} else if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, a);
				}
				return;
			} else if (a.Type == LibraryItemTypes.InputText || a.Type == LibraryItemTypes.InputMultilineText || a.Type == LibraryItemTypes.InputPassword) {
				//Create controller
				InputTextViewer IT = new InputTextViewer((InputText)a);
				IT.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, IT);
				}
				IT.OnFocus += new VObject(ITViewer_OnFocus);
				IT.OnBlur += new VObject(ITViewer_OnBlur);
				IT.OnKeyPressed += new VObjectInt(ITViewer_OnKeyPressed);

				Controls.Add(IT);
				IT.Visible = false;
				MyControlItems.Add(S, IT);
				return;
			} else if (a.Type == LibraryItemTypes.ImageGrid) {
				//Create controller
				ImageGridViewer IG = new ImageGridViewer((ImageGrid)a, MySceneHolder.Library);
				IG.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, IG);
				}
				IG.OnClick += new VObjectInt(IGViewer_OnClick);
				
				Controls.Add(IG);
				IG.Visible = false;
				MyControlItems.Add(S, IG);
				return;
			} else if (a.Type == LibraryItemTypes.InputSelect) {
				
				InputSelectViewer IS = new InputSelectViewer((InputSelect)a);
				IS.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, IS);
				}
				IS.OnFocus += new VObject(ISViewer_OnFocus);
				IS.OnBlur += new VObject(ISViewer_OnBlur);
				IS.OnChange += new VObjectStringString(ISViewer_OnChange);
				
				Controls.Add(IS);
				IS.Visible = false;
				MyControlItems.Add(S, IS);
				return;
			} else if (a.Type == LibraryItemTypes.InputCheckbox || a.Type == LibraryItemTypes.InputOption) {
				
				//Create controller
				InputCheckbox II = (InputCheckbox)a;
				// The checkbox viewer is built for the sprite's scene index.
				InputCheckboxViewer IC = new InputCheckboxViewer(II, Scene);
				IC.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, IC);
				}
				// Option buttons in a named group are registered with the script so that
				// ICViewer_OnChange can clear the rest of the group through SetOption.
				if (II.Option && !string.IsNullOrEmpty(II.OptionGroup)) {
					MyMovieScript.AddGroupId(IC);
				}
				
				IC.OnFocus += new VObject(ICViewer_OnFocus);
				IC.OnBlur += new VObject(ICViewer_OnBlur);
				IC.OnChange += new VObject(ICViewer_OnChange);
				IC.OnKeyPressed += new VObjectInt(ICViewer_OnKeyPressed);

				Controls.Add(IC);
				IC.Visible = false;
				MyControlItems.Add(S, IC);
				return;
			} else if (a.Type == LibraryItemTypes.InputHidden) {
				//Create controller
				InputHiddenViewer IH = new InputHiddenViewer((InputHidden)a);
				IH.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, IH);
				}

				MyControlItems.Add(S, IH);
				return;
			} else if (a.Type == LibraryItemTypes.YouTube) {
				YouTube y= (YouTube)a;
				YouTubePlayer YT = new YouTubePlayer();
				//outside to reduce sudden jump when resized int eh canvas - will be resized anyway in canvas stage 1 draw
				//outside before open so relatively small - will open fast but mostly dark still
				YT.Bounds = new HCRectangle(10, 10, 200, 200);
				
				YT.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, YT);
				}
				if (!string.IsNullOrEmpty(y.VideoId)) {
					// The player is opened only when a video id is set.
					YT.Open(y.VideoId, y.Loop, y.AutoPlay, y.ShowControls);
				}
				Controls.Add(YT);
				YT.Visible = false;
				MyControlItems.Add(S, YT);
				return;
			} else if (a.Type == LibraryItemTypes.Video) {
				Video a1 = (Video)a;
				VideoViewer VPlayer = new VideoViewer();
				//outside to reduce sudden jump when resized int eh canvas - will be resized anyway in canvas stage 1 draw
				//outside before open so relatively small - will open fast but mostly dark still
				VPlayer.Bounds = new HCRectangle(10, 10, 200, 200);
				
				VPlayer.ScriptId = ParentId + S.ScriptId;
				VPlayer.VideoItem = a1;
				VPlayer.Sprite = S;
				VPlayer.OnError += new VObjectString(VPlayer_OnError);
				VPlayer.OnEnding += new VObject(VPlayer_OnEnding);
				
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, VPlayer);
				}
				VPlayer.PreviewImageScale = a1.PreviewImageScale;
				if (!string.IsNullOrEmpty(a1.PreviewImage)) {
					// The preview is used only when the named library item is a bitmap.
					if (MySceneHolder.Library[a1.PreviewImage] is BitmapItem) {
						VPlayer.PreviewImage = (HCImage)MySceneHolder.Library[a1.PreviewImage].Value;
					}
				}
				if (!string.IsNullOrEmpty(a1.MP4Url)) {
						VPlayer.Open(a1.MP4Url, a1.Loop, a1.AutoPlay, a1.ShowControls);
				}
				Controls.Add(VPlayer);
				VPlayer.Visible = false;
				MyControlItems.Add(S, VPlayer);
				return;
			} else if (a.Type == LibraryItemTypes.Vimeo) {
				Vimeo y= (Vimeo)a;
				VimeoPlayer YT = new VimeoPlayer();
				//outside to reduce sudden jump when resized int eh canvas - will be resized anyway in canvas stage 1 draw
				//outside before open so relatively small - will open fast but mostly dark still
				YT.Bounds = new HCRectangle(10, 10, 200, 200);
				
				YT.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, YT);
				}
				if (!string.IsNullOrEmpty(y.VideoId)) {
					YT.Open(y.VideoId, y.Loop, y.AutoPlay);
				}
				Controls.Add(YT);
				YT.Visible = false;
				MyControlItems.Add(S, YT);
				return;
			} else if (a.Type == LibraryItemTypes.Page) {
				Page Z = (Page)a;
				// The page viewer is given the movie's file name.
				PageViewer PV = new PageViewer(MySceneHolder.Filename);
				//outside to reduce sudden jump when resized int eh canvas - will be resized anyway in canvas stage 1 draw
				//outside before open so relatively small - will open fast but mostly dark still
				PV.Bounds = new HCRectangle(10, 10, 200, 200);
				PV.ScriptId = ParentId + S.ScriptId;
				if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
					MyMovieScript.AddScriptId(ParentId, S, PV);
				}
				PV.ShowScrollbars = Z.ShowScrollbars;
				if (!string.IsNullOrEmpty(Z.Url)) {
					PV.Open(Z.Url, Z.ShowScrollbars);
				}
				
				Controls.Add(PV);
				PV.Visible = false;
				MyControlItems.Add(S, PV);
				return;
			} else if (S.ScriptId != null && !MyMovieScript.ContainsScriptId(ParentId + S.ScriptId)) {
				//HotSpot, Link, Container, Image, Timeline, Action, Loose etc
				MyMovieScript.AddScriptId(ParentId, S, a);
				return;
			}
		}
		
		/// <summary>
		/// Video errors become movie errors and are also sent as debug text.
		/// </summary>
		private void VPlayer_OnError(object Value1, string Value2) {
			MyMovieScript.AddError(Value2);
			if (OnAddDebug != null) OnAddDebug(Lang.Get("Error") + ": " + Value2);
		}
		
		/// <summary>
		/// Runs the video item's end script, cached under its library name plus _OnEnd, for example
		/// Clip1_OnEnd.
		/// </summary>
		private void VPlayer_OnEnding(object Value1) {
			Video V = ((VideoViewer)Value1).VideoItem;
			if (!string.IsNullOrEmpty(V.OnEnd)) {
				RunScript(MySceneHolder.Library.GetName(V) + "_OnEnd", V.OnEnd);
			}
		}
		
		/// <summary>
		/// The grid reports a 0-based index, and the script gets it 1-based with that image's name.
		/// Clicking the third image passes 3.
		/// </summary>
		private void IGViewer_OnClick(object Value1, int Value2) {
			ImageGridViewer a = (ImageGridViewer)Value1;
			if (!string.IsNullOrEmpty(a.Grid.OnClick)) {
				RunScript(MySceneHolder.Library.GetName(a.Grid) + "_OnClick", a.Grid.OnClick, Value2 + 1, a.ImageList[Value2].Name);
			}
		}
		
		/// <summary>
		/// Looks up the changed sprite's viewer state by its ScriptId. A current image inside the
		/// list passes its 1-based index and name; otherwise 0 and null are passed.
		/// </summary>
		private void IV_OnIndexChanged(object Sender, string ScriptId) {
			ImageViewer D = (ImageViewer)Sender;
			if (!string.IsNullOrEmpty(D.OnChange)) {
				QuataRex.Animation.ImageViewerState a = D.GetIdDetails(ScriptId);
				if (a.CurrentImage < D.ImageList.Count) {
					RunScript(MySceneHolder.Library.GetName(D) + "_OnChange", D.OnChange, a.CurrentImage+1, D.ImageList[a.CurrentImage].Name);
				} else {
					RunScript(MySceneHolder.Library.GetName(D) + "_OnChange", D.OnChange, 0, null);
				}
			}
		}
		
		private void IS_OnValueChanged(object Sender, string ScriptId) {
			InputSlider D = (InputSlider)Sender;
			if (!string.IsNullOrEmpty(D.OnChange)) {
				InputSliderState a = D.GetIdDetails(ScriptId);
				// The slider's current value is bound to a script variable named Value.
				RunScript(MySceneHolder.Library.GetName(D) + "_OnChange", D.OnChange, "Value", a.CurrentValue);
			}
		}
		
		/// <summary>
		/// This focus, blur, key and change handler and the ones after it share one pattern. Each
		/// checks the sender type, reads the script from its library item and runs it with the
		/// item's library name plus the event name as cache key. All sprites of one item therefore
		/// share one compiled function.
		/// </summary>
		private void ITViewer_OnBlur(object Value) {
			if (Value is InputTextViewer) {
				InputText IN = ((InputTextViewer)Value).InputText;
				if (!string.IsNullOrEmpty(IN.OnBlur)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnBlur", IN.OnBlur);
				}
			}
		}
		
		private void ITViewer_OnKeyPressed(object Value, int Key) {
			if (Value is InputTextViewer) {
				InputText IN = ((InputTextViewer)Value).InputText;
				if (!string.IsNullOrEmpty(IN.OnKeyPress)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnKeyPress", IN.OnKeyPress, Key);
				}
			}
		}
		
		private void ITViewer_OnFocus(object Value) {
			if (Value is InputTextViewer) {
				InputText IN = ((InputTextViewer)Value).InputText;
				if (!string.IsNullOrEmpty(IN.OnFocus)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnFocus", IN.OnFocus);
				}
			}
		}
		
		private void ISViewer_OnBlur(object Value) {
			if (Value is InputSelectViewer) {
				InputSelect IN = ((InputSelectViewer)Value).InputSelectItem;
				if (!string.IsNullOrEmpty(IN.OnBlur)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnBlur", IN.OnBlur);
				}
			}
		}
		
		private void ISViewer_OnChange(object Sender, string Text, string Value) {
			if (Sender is InputSelectViewer) {
				InputSelect SEL = ((InputSelectViewer)Sender).InputSelectItem;
				if (!string.IsNullOrEmpty(SEL.OnChange)) {
					RunScript(MySceneHolder.Library.GetName(SEL) + "_OnChange", SEL.OnChange, Text, Value);
				}
			}
		}
		
		private void ISViewer_OnFocus(object Value) {
			if (Value is InputSelectViewer) {
				InputSelect SEL = ((InputSelectViewer)Value).InputSelectItem;
				if (!string.IsNullOrEmpty(SEL.OnFocus)) {
					RunScript(MySceneHolder.Library.GetName(SEL) + "_OnFocus", SEL.OnFocus);
				}
			}
		}
		
		private void ICViewer_OnBlur(object Value) {
			if (Value is InputCheckboxViewer) {
				InputCheckbox IN = ((InputCheckboxViewer)Value).InputCheckbox;
				if (!string.IsNullOrEmpty(IN.OnBlur)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnBlur", IN.OnBlur);
				}
			}
		}
		
		private void ICViewer_OnChange(object Value) {
			if (Value is InputCheckboxViewer) {
				InputCheckboxViewer INC = (InputCheckboxViewer)Value;
				// An option button in a named group first clears the rest of its group, then its
				// change script runs.
				if (INC.Option && !string.IsNullOrEmpty(INC.OptionGroup) && MyMovieScript != null) {
					//Remove all previous options
					MyMovieScript.SetOption(INC);
				}
				InputCheckbox IN = INC.InputCheckbox;
				if (!string.IsNullOrEmpty(IN.OnChange)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnChange", IN.OnChange);
				}
			}
		}
		
		private void ICViewer_OnKeyPressed(object Value, int Key) {
			if (Value is InputCheckboxViewer) {
				InputCheckbox IN = ((InputCheckboxViewer)Value).InputCheckbox;
				if (!string.IsNullOrEmpty(IN.OnKeyPress)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnKeyPress", IN.OnKeyPress, Key);
				}
			}
		}
		
		private void ICViewer_OnFocus(object Value) {
			if (Value is InputCheckboxViewer) {
				InputCheckbox IN = ((InputCheckboxViewer)Value).InputCheckbox;
				if (!string.IsNullOrEmpty(IN.OnFocus)) {
					RunScript(MySceneHolder.Library.GetName(IN) + "_OnFocus", IN.OnFocus);
				}
			}
		}
		
		/// <summary>
		/// Tears down everything built for the current movie: child controls, both compiled-script
		/// caches, the control map, the ScriptMovie's timers, ids and sounds, and the engine with
		/// its handlers. The frame and scene trackers go back to -1 so the first frame fires again.
		/// Because it sets MyEngine to null, it must run before a new engine is created.
		/// </summary>
		public void ClearControlItems() {
			//Remove all existing controls
			Controls.Clear();
			// The container has already been emptied, so RemoveControl below mostly unhooks event
			// handlers before each control is disposed.
			MyFunctions.Clear();
			MyFrameFunctions.Clear();
			foreach (KeyValuePair<Sprite, IControl> a in MyControlItems) {
				RemoveControl(a.Value);
				a.Value.Dispose();
			}
			MyControlItems.Clear();
			
			if (MyMovieScript != null) {
				MyMovieScript.ClearTimers();
				MyMovieScript.ClearScriptIds();
				MyMovieScript.ClearSounds();
			}
			if (MyEngine != null) {
				MyEngine.ScriptAlert -= new ScriptAlertEventHandler(MyEngine_ScriptAlert);
				MyEngine.ScriptConfirm -= new ScriptConfirmEventHandler(MyEngine_ScriptConfirm);
				MyEngine.ScriptPrompt -= new ScriptPromptEventHandler(MyEngine_ScriptPrompt);
				MyEngine.ScriptError -= new QuataRex.Scripting.Objects.Errors.ScriptErrorEventHandler(MyEngine_ScriptError);
				MyEngine.Stop();
				MyEngine = null;
			}
			
			MyLastPlaySounds = -1;
			MyLastPlayScene = -1;
			if (MyAnimatedItems != null) MyAnimatedItems.Reset();
			ImageCache.ClearTemp();
		}
		
		/// <summary>
		/// OnPlayingChanged is raised with the inverse only on a real change, so entering the loop
		/// reports true and StopLoop reports false.
		/// </summary>
		private bool ExitLoop {
			get {
				return MyExitLoop;
			}
			set {
				if (MyExitLoop != value) {
					MyExitLoop = value;
					if (OnPlayingChanged != null) {
						OnPlayingChanged(!value);
					}
				}
			}
		}
		
		/// <summary>
		/// Clears the clip modes and may reset the speed. Only when no loop is running does it also
		/// set the frame from LocalChange, apply AutoPlay, run the engine's top-level code and the
		/// start function, and start the loop. A call while the loop runs does only the first part.
		/// </summary>
		public void Start() {
			//Resume so have to play new scene if no named scene specified and speed not specified (different to jumping straight in)
			if (MyMovieScript != null) {
				MyMovieScript.InClip = false;
				MyMovieScript.InClipLoop = false;
				//If speed set, speed may change else stay same
				if (MySceneHolder.ChangeName == 0) MyMovieScript.Speed = ((Movie)MySceneHolder).Speed;
			}
			
			if (ExitLoop) {
				if (MyMovieScript != null) {
					MyMovieScript.Frame = LocalChange.Get(MySceneHolder).Time;
					MyMovieScript.Playing = MySceneHolder.AutoPlay;
				}
				if (MyEngine != null) {
					// The loaded scripts run with AllowScriptId off, and it is switched back on
					// before the start function runs.
					MyEngine.AllowScriptId = false;
					MyEngine.Run(false);
					MyEngine.AllowScriptId = true;
					if (MyStartFunction != null) {
						MyEngine.RunFunction(MyStartFunction, null, null);
					}
				}
				
				SystemInformation.DoEvents();
				// TStart runs on another thread and hands Loop back to the UI thread, so Start
				// returns before the loop begins.
				HCSafeThread.Start(new VEmpty(TStart));
			}
		}
		
		private void Play() {
			MyMovieScript.InClip = false;
			MyMovieScript.InClipLoop = false;
			MyMovieScript.Playing = true;
		}
		
		/// <summary>
		/// Restarts from frame 0 when a non-looping movie had stopped at or past the end of its
		/// scene; otherwise playback continues from the current frame. A movie must be assigned.
		/// </summary>
		public void Resume() {
			bool Loop = false;
			if (MySceneHolder is Movie) {
				Loop = ((Movie)MySceneHolder).Loop;
			}
			if (!MyMovieScript.Playing && !Loop && MyMovieScript.Frame >= MySceneHolder.CurrentScene.LastTime) {
				MyMovieScript.Frame = 0;
			}
			MyMovieScript.Playing = true;
		}
		
		/// <summary>
		/// If Invoke throws, the loop is marked as exited so that a later Start can enter it again.
		/// </summary>
		private void TStart() {
			if (InvokeRequired) {
				try {
					Invoke(new VEmpty(Loop));
				} catch {
					ExitLoop = true;
				}
			} else {
				Loop();
			}
		}
		
		/// <summary>
		/// Runs on the UI thread until ExitLoop is set and pumps events each pass so input and
		/// painting continue. Each pass lasts at least about 1/30 s, with the remaining time slept.
		/// Frames advance at 12 per second times Speed, so a 1/30 s pass at speed 1 gives 1/30 × 60
		/// × 0.2 = 0.4 frames. The frame moves only while Playing, but RunFrame, the animated items
		/// and the update script run on every pass.
		/// </summary>
		private void Loop() {
			double FlashSpeed = 1.0 / 30.0;
			if (ExitLoop) {
				LastTime = DateTime.Now;
				ExitLoop = false;
				do {
					// LastTime is not updated while frozen, so the first pass after a freeze
					// counts the whole frozen period as elapsed time.
					if (Freeze) {
						SystemInformation.DoEvents();
					} else {
						Invalidate();
						SystemInformation.DoEvents();
						DateTime Now = DateTime.Now;
						double Change = (Now - LastTime).TotalSeconds;
						if (Change < FlashSpeed) {
							// For example, 10 ms after the last pass this sleeps about 33 - 10 =
							// 23 ms and then measures again.
							System.Threading.Thread.Sleep((int)(1000 * (FlashSpeed - Change)));
							Now = DateTime.Now;
							Change = (Now - LastTime).TotalSeconds;
						}
						double FrameChange = Change * 60.0 * 0.2 * MyMovieScript.Speed;
						if (MyMovieScript.Playing) MyMovieScript.Frame += FrameChange;
						LastTime = Now;
						RunFrame(FrameChange);
						UpdateAnimatedObjects(FrameChange);
						
						RunUpdateScript(FrameChange);
					}
				} while (!ExitLoop);
			}
		}
		
		/// <summary>
		/// Fires sounds and frame scripts for each whole frame crossed, in the playing direction,
		/// from the integer frame before this pass's change to the current one. A frame fires only
		/// if it differs from the last fired frame or scene. For example, moving from 4.8 to 5.2
		/// gives frames 4 to 5, and 4 already fired, so only 5 fires. Timeline items then get the
		/// engine, sounds and compiled frame scripts on every pass, outside the whole-frame check.
		/// </summary>
		private void RunFrame(double Change) {
			int i = (int)MyMovieScript.Frame;
			if (i != MyLastPlaySounds || MyMovieScript.CurrentSceneIndex != MyLastPlayScene) {
				int j = (int)(MyMovieScript.Frame - Change);
				if (Change > 0) {
					for (int c = j; c <= i; c++) {
						if (c != MyLastPlaySounds || MyMovieScript.CurrentSceneIndex != MyLastPlayScene) {
							MyLastPlaySounds = c;
							MyLastPlayScene = MyMovieScript.CurrentSceneIndex;
							MyMovieScript.PlayFrameSounds(c);
							if (MyEngine != null) {
								// Root frame script keys are an underscore, the scene, an
								// underscore and the frame, matching what AddFrameScripts builds
								// with an empty name.
								string Id = "_" + MyMovieScript.CurrentSceneIndex + "_" + c;
								if (MyFrameFunctions.ContainsKey(Id) && MyFrameFunctions[Id] != null) {
									// Forward frame scripts get a StringObject as their ID
									// argument; the reverse branch below passes none.
									MyEngine.RunFunction(MyFrameFunctions[Id], null, new StringObject(MyEngine));
								}
							}
						}
					}
				} else if (Change < 0) {
					for (int c = j; c >= i; c--) {
						if (c != MyLastPlaySounds || MyMovieScript.CurrentSceneIndex != MyLastPlayScene) {
							// As in the forward branch, this records both the frame and the scene.
							MyLastPlaySounds = c;
							MyLastPlayScene = MyMovieScript.CurrentSceneIndex;
							MyMovieScript.PlayFrameSounds(c);
							if (MyEngine != null) {
								string Id = "_" + MyMovieScript.CurrentSceneIndex + "_" + c;
								if (MyFrameFunctions.ContainsKey(Id) && MyFrameFunctions[Id] != null) {
									MyEngine.RunFunction(MyFrameFunctions[Id], null, null);
								}
							}
						}
					}
				}
			}
			
			//And Timelines
			MyAnimatedItems.PlayTimelineSounds(MyEngine, MyMovieScript.Sounds, MyFrameFunctions);
		}
		
		public void GotoAndPlay(double Time) {
			if (MyMovieScript != null) {
				MyMovieScript.GotoAndPlay(Time);
			}
		}
		
		public void GotoAndStop(double Time) {
			if (MyMovieScript != null) {
				MyMovieScript.GotoAndStop(Time);
			}
		}
		
		private void RunUpdateScript(double FrameChange) {
			// The update script runs on every loop pass while it is set, even when the movie is
			// stopped.
			if (MyUpdateFunction != null && MyEngine != null) {
				// The second argument turns the frame change into seconds: 0.08333333 ≈ 1/12, the
				// inverse of the 12 frames per second rate. FrameChange already includes Speed.
				MyEngine.RunFunction(MyUpdateFunction, null, new NumberObject(FrameChange, MyEngine),
				                     new NumberObject(FrameChange * 0.08333333, MyEngine));
			}
		}
		
		protected override void OnResize() {
			// Runs the movie's resize script on every resize while it is set; StopLoop clears it.
			if (MyResizeFunction != null && MyEngine != null) {
				MyEngine.RunFunction(MyResizeFunction, null);
			}
		}
		
		//Like stop but dont reset scene or jump in from another. Temp in movie so remake when jumping back in
		public void HideControls() {
			// Only hides the controls; the mappings stay, so they can be shown again without being
			// rebuilt.
			foreach (KeyValuePair<Sprite, IControl> a in MyControlItems) {
				a.Value.Visible = false;
			}
		}
		
		/// <summary>
		/// Stops the playhead only. The loop keeps running, so the update script and painting go
		/// on.
		/// </summary>
		public void Stop() {
			if (MyMovieScript != null) {
				MyMovieScript.InClip = false;
				MyMovieScript.InClipLoop = false;
				MyMovieScript.Playing = false;
			}
		}
		
		/// <summary>
		/// The loop ends after its current pass once ExitLoop is set. The resize script is dropped
		/// so that later resizes run nothing.
		/// </summary>
		public void StopLoop() {
			if (MyMovieScript != null) {
				MyMovieScript.InClip = false;
				MyMovieScript.InClipLoop = false;
			}
			MyResizeFunction = null;
			ExitLoop = true;
		}
		
		public override void Dispose() {
			Tools.WriteLine("Dispose Movie Player");
			base.Dispose();
		}
		
		/// <summary>
		/// Like Stop but without clearing the clip modes, and a movie must be assigned.
		/// </summary>
		public void Pause() {
			MyMovieScript.Playing = false;
		}
		
		/// <summary>
		/// Shows the tooltip after 300 ms. The timer is created on the first hover; if one is
		/// already pending, its countdown starts over.
		/// </summary>
		private void StartTooltip(string Tooltip) {
			MyTooltip = Tooltip;
			if (MyTipTimer == null) {
				MyTipTimer = new HCSafeTimer(new VObject(OnTimerTick), 300, 300);
			} else {
				ResetTooltip();
			}
		}
		
		private void ResetTooltip() {
			if (MyTipTimer != null) {
				try {
					// If restarting the timer throws, the reference is dropped so the next hover
					// creates a new one.
					MyTipTimer.Change(300, 300);
				} catch {
					MyTipTimer = null;
				}
			}
		}
		
		private void StopTooltip() {
			if (MyTipTimer != null) {
				MyTipTimer.Dispose();
				MyTipTimer = null;
			}
			HCForm F = FindForm();
			if (F != null) {
				F.HideTip();
			}
		}
		
		/// <summary>
		/// Fires once: it disposes the timer, then shows the tip only if this control's form is the
		/// visible active form, moving to the UI thread when needed.
		/// </summary>
		private void OnTimerTick(object State) {
			if (MyTipTimer != null) {
				MyTipTimer.Dispose();
				MyTipTimer = null;
			}
			HCForm F = FindForm();
			if (F != null && !F.IsDisposed && F.Visible && F == System.Windows.Forms.Form.ActiveForm) {
				if (InvokeRequired) {
					try {
						Invoke(new VEmpty(TSOnTimerTick));
					} catch {
					}
				} else {
					TSOnTimerTick();
				}
			}
		}
		
		private void TSOnTimerTick() {
			if (!string.IsNullOrEmpty(MyTooltip)) {
				HCForm F = FindForm();
				if (F != null) {
					F.ShowTip(new LangText(MyTooltip));
				}
			}
		}		
		
		public override void OnMouseEnter() {
			// Enter and leave run the movie's own over and out scripts under the fixed ids
			// Movie_OnOver and Movie_OnOut.
			if (MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (!string.IsNullOrEmpty(MyMovie.OnOver)) {
					RunScript("Movie_OnOver", MyMovie.OnOver);
				}
			}
			base.OnMouseEnter();
		}
		
		public override void OnMouseLeave() {
			if (MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (!string.IsNullOrEmpty(MyMovie.OnOut)) {
					RunScript("Movie_OnOut", MyMovie.OnOut);
				}
			}
			base.OnMouseLeave();
		}
		
		private HCCursor GetDefaultCursor() {
			if (MySceneHolder is Movie) {
				// A Movie uses its configured cursor; any other holder uses the standard cursor.
				return Library.GetHCCursor(((Movie)MySceneHolder).Cursor);
			} else {
				return HCCursorPresets.Standard;
			}
		}
		
		/// <summary>
		/// Hit result under the pointer from the last mouse move that was not grabbed. Mouse down
		/// and up act on its sprite.
		/// </summary>
		private GrabDetails CurrentOver = null;
		/// <summary>
		/// Last pointer position inside the control; -1 until the pointer has been inside. Moves
		/// outside keep the last inside position for hit testing and for OnMove.
		/// </summary>
		private int LastMoveX = -1;
		private int LastMoveY = -1;
		
		/// <summary>
		/// When not grabbed, hit-tests the scene. Only when the result changes does it run the new
		/// sprite's over handling, set the cursor and run the previous sprite's out handling. While
		/// grabbed, hover stays fixed and a grabbed slider follows the pointer. The movie's OnMove
		/// script runs on every move.
		/// </summary>
		public override void OnMouseMove(HCMouseEvent e) {
			if (e.X >= 0 && e.Y >= 0 && e.X < Width && e.Y < Height) {
				LastMoveX = e.X;
				LastMoveY = e.Y;
			}
			
			ILibraryItem LI = null;
			if (!Grabbed) {
				GrabDetails G = MySceneHolder.OnMouseMove(false, null, MySceneHolder.Library, LastMoveX, LastMoveY);
				// GrabDetails are compared as objects. The sprite checks inside keep over and out
				// scripts from running again when a new result points at the same sprite.
				if (G != CurrentOver) {
					Sprite LastOver = null;
					if (CurrentOver!=null) LastOver = CurrentOver.Sprite;
					//Just left an object
					if (G == null) StopTooltip();
					//Over something new
					if (G != null && G.Sprite != LastOver) {
						if (G.Sprite == null) {LI = null;} else {LI = MySceneHolder.Library[G.Sprite.ItemName];}
						if (LI != null) {
							// Buttons and hotspots set the over flag and run OnOver only when
							// UseMouseOver is on, but their tooltip is handled either way.
							if (LI.Type==LibraryItemTypes.Button || LI.Type==LibraryItemTypes.ToggleButton) {
								Button B = (Button)LI;
								if (B.UseMouseOver) {
									G.Sprite.Over = true;
									if (!string.IsNullOrEmpty(B.OnOver)) {
										RunScript(MySceneHolder.Library.GetName(B) + "_OnOver", B.OnOver);
									}
								}
								if (!string.IsNullOrEmpty(B.Tooltip)) {
									StartTooltip(B.Tooltip);
								} else {
									StopTooltip();
								}
							} else if (LI.Type==LibraryItemTypes.HotSpot) {
								HotSpot V = (HotSpot)LI;
								if (V.UseMouseOver) {
									G.Sprite.Over = true;
									if (!string.IsNullOrEmpty(V.OnOver)) {
										RunScript(MySceneHolder.Library.GetName(V) + "_OnOver", V.OnOver);
									}
								}
								if (!string.IsNullOrEmpty(V.Tooltip)) {
									StartTooltip(V.Tooltip);
								} else {
									StopTooltip();
								}
							} else if (LI.Type==LibraryItemTypes.Link) {
								Link N = (Link)LI;
								if (N.UseMouseOver) G.Sprite.Over = true;
								if (!string.IsNullOrEmpty(N.Tooltip)) {
									StartTooltip(N.Tooltip);
								} else {
									StopTooltip();
								}
							}
							// Only items that are not buttons, hotspots, links or sliders reach
							// the else below, which stops any pending tooltip.
							else if (LI.Type==LibraryItemTypes.InputSlider) {
								InputSlider B = (InputSlider)LI;
								if (B.UseMouseOver && !B.ReadOnly) {
									G.Sprite.Over = true;
								}
								if (!string.IsNullOrEmpty(B.Tooltip)) {
									StartTooltip(B.Tooltip);
								} else {
									StopTooltip();
								}
							} else {
								StopTooltip();
							}
						}
					}

					//Set Cursor
					if (G == null) {
						Cursor = GetDefaultCursor();
					} else {
						if (G.Sprite == null) {LI = null;} else {LI = MySceneHolder.Library[G.Sprite.ItemName];}
						if (LI !=null) {
							// An item with its own cursor uses it. Buttons, hotspots, links,
							// clickable or swipeable image viewers and editable sliders fall back
							// to the hand. Everything else uses the movie's cursor.
							if (LI is ICursorItem) 
								Cursor = Library.GetHCCursor(((ICursorItem)LI).Cursor);
							else if (LI.Type == LibraryItemTypes.HotSpot 
								|| LI.Type == LibraryItemTypes.Button 
								|| LI.Type == LibraryItemTypes.ToggleButton 
								|| LI.Type == LibraryItemTypes.Link 
								|| (LI.Type == LibraryItemTypes.ImageViewer && (!string.IsNullOrEmpty(((ImageViewer)LI).OnClick) || ((ImageViewer)LI).AllowSwipe))
								|| (LI.Type == LibraryItemTypes.InputSlider && !((InputSlider)LI).ReadOnly)
								)
								Cursor = HCCursorPresets.Hand;
							else 
								Cursor = GetDefaultCursor();
						} else {
							Cursor = GetDefaultCursor();
						}
					}


					//Mouse Out
					if (LastOver != null) {
						// Out handling runs when the pointer has left the previous sprite entirely
						// or moved to another one. The over flag is cleared first, then any OnOut
						// script runs.
						if (G == null || G.Sprite != LastOver) {
							LI = MySceneHolder.Library[LastOver.ItemName];
							if (LastOver.Over) LastOver.Over = false;
							if (LI != null) {
								if (LI.Type==LibraryItemTypes.Button || LI.Type==LibraryItemTypes.ToggleButton) {
									Button B = (Button)LI;
									if (B.UseMouseOver && !string.IsNullOrEmpty(B.OnOut)) {
										RunScript(MySceneHolder.Library.GetName(B) + "_OnOut", B.OnOut);
									}
								} else if (LI.Type==LibraryItemTypes.HotSpot) {
									HotSpot V = (HotSpot)LI;
									if (V.UseMouseOver && !string.IsNullOrEmpty(V.OnOut)) {
										RunScript(MySceneHolder.Library.GetName(V) + "_OnOut", V.OnOut);
									}
								}
							}
						}
					}

					CurrentOver = G;
				} else {
					StopTooltip();
				}

			}  else {
				//Auto Update Slider
				if (CurrentOver != null && CurrentOver.Sprite != null) {
					// While grabbed, an editable slider takes its value from the raw event
					// position on each move.
					LI = MySceneHolder.Library[CurrentOver.Sprite.ItemName];
					if (LI.Type == LibraryItemTypes.InputSlider) {
						InputSlider D = (InputSlider)LI;
						if (!D.ReadOnly && Grabbed) D.FindNewValue(CurrentOver.Sprite, e.X, e.Y);
					}
				}
				StopTooltip();
			}
			if (MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (!string.IsNullOrEmpty(MyMovie.OnMove)) {
					// Uses the last position inside the control, not this event's raw coordinates,
					// and MovieToScript-style zoom conversion happens inside RunScript.
					RunScript("Movie_OnMove", MyMovie.OnMove, (double)LastMoveX, (double)LastMoveY, e.Button);
				}
			}
			
		}
		
		/// <summary>
		/// Host-called key entry points run the movie's key scripts with the key code bound to Key.
		/// </summary>
		public void RunOnKeyPress(int Key) {
			if (MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (!string.IsNullOrEmpty(MyMovie.OnKeyPress)) {
					RunScript("Movie_OnKeyPress", MyMovie.OnKeyPress, Key);
				}
			}	
		}
		
		public void RunOnKeyRelease(int Key) {
			if (MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (!string.IsNullOrEmpty(MyMovie.OnKeyRelease)) {
					RunScript("Movie_OnKeyRelease", MyMovie.OnKeyRelease, Key);
				}
			}	
		}
		
		/// <summary>
		/// Set on mouse down over a pressable item. While it is true, OnMouseMove skips hit
		/// testing, so the pressed sprite stays current until release.
		/// </summary>
		private bool Grabbed = false;
		/// <summary>
		/// Presses the hovered sprite according to its item type. Buttons and hotspots in release
		/// mode run OnClick here and OnRelease on mouse up; in other modes the click runs on mouse
		/// up. Handled marks a press on nothing interactive, and in release mode that falls through
		/// to the movie's own click script.
		/// </summary>
		public override void OnMouseDown(HCMouseEvent e) {
			bool Handled = false;
			if (CurrentOver != null && CurrentOver.Sprite != null) {
				ILibraryItem LI = MySceneHolder.Library[CurrentOver.Sprite.ItemName];
				MyStartGrab = new HCPoint(e.X, e.Y);
				if (LI != null) {
					if (LI.Type==LibraryItemTypes.Button || LI.Type==LibraryItemTypes.ToggleButton) {
						Grabbed = true;
						CurrentOver.Sprite.Pressed = true;
						Button T = (Button)LI;
						// Toggle buttons never run OnClick on press.
						if (T.UseRelease && !T.Toggle && !string.IsNullOrEmpty(T.OnClick)) {
							RunScript(MySceneHolder.Library.GetName(T) + "_OnClick", T.OnClick);
						}
					} else if (LI.Type==LibraryItemTypes.HotSpot) {
						Grabbed = true;
						CurrentOver.Sprite.Pressed = true;
						HotSpot T = (HotSpot)LI;
						if (T.UseRelease && !string.IsNullOrEmpty(T.OnClick)) {
							RunScript(MySceneHolder.Library.GetName(T) + "_OnClick", T.OnClick);
						}
					} else if (LI.Type==LibraryItemTypes.Link) {
						Grabbed = true;
						CurrentOver.Sprite.Pressed = true;
					} else if (LI.Type==LibraryItemTypes.ImageViewer) {
						if (((ImageViewer)LI).AllowSwipe) {
							Grabbed = true;
						} else {
							Handled = true;
						}
					} else if (LI.Type==LibraryItemTypes.InputSlider) {
						InputSlider B = (InputSlider)LI;
						if (!B.ReadOnly) {
							Grabbed = true;
							CurrentOver.Sprite.Pressed = true;
							B.FindNewValue(CurrentOver.Sprite, e.X, e.Y);
						}
					} else if (LI.Type==LibraryItemTypes.Video) {
						System.Console.WriteLine("Video click!");
						// Clicking a video sprite marks that sprite's video state as playing.
						VideoState IVS = ((Video)LI).GetIdDetails(CurrentOver.Sprite);
						IVS.CurrentPlaying = true;
					} else if (LI.Type==LibraryItemTypes.Image) {
						Handled = true;
					}
				}
			} else {
				Handled = true;
			}
			//If means not suppose to do a click and has an on click script attached
			if (Handled && MySceneHolder is Movie) {
				Movie MyMovie = (Movie)MySceneHolder;
				if (MyMovie.UseRelease && !string.IsNullOrEmpty(MyMovie.OnClick)) {
					RunScript("Movie_OnClick", MyMovie.OnClick, (double)e.X, (double)e.Y, e.Button);
				}
			}
			base.OnMouseDown(e);
		}
		
		public override void OnMouseUp(HCMouseEvent e) {
			// A release outside the control is ignored, so dragging off a button cancels its click
			// and releases the grab.
			if (e.X < 0 || e.Y < 0 || e.X >= Width || e.Y >= Height) {
				Grabbed = false;
				base.OnMouseUp(e);
				return;
			}
			
			try {
				bool Handled = false;
				if (CurrentOver != null && CurrentOver.Sprite != null) {
					ILibraryItem LI = MySceneHolder.Library[CurrentOver.Sprite.ItemName];
					if (LI != null) {
						
						if (LI.Type==LibraryItemTypes.Button || LI.Type==LibraryItemTypes.ToggleButton) {
							Button T = (Button)LI;
							// Toggle buttons flip. An untoggled one toggles on and runs OnClick. A
							// toggled one toggles off only in release mode, running OnRelease if
							// the sprite is still visible.
							if (T.Toggle) {
								if (CurrentOver.Sprite.Toggle) { 
									if (T.UseRelease) {
										CurrentOver.Sprite.Toggle = false;
										CurrentOver.Sprite.Pressed = false;
										if (T.UseRelease && CurrentOver.Sprite.IsCurrentVisible && !string.IsNullOrEmpty(T.OnRelease)) {
											RunScript(MySceneHolder.Library.GetName(T) + "_OnRelease", T.OnRelease);
										}
									}
								} else {
									CurrentOver.Sprite.Toggle = true;
									if (!string.IsNullOrEmpty(T.OnClick)) {
										RunScript(MySceneHolder.Library.GetName(T) + "_OnClick", T.OnClick);
									}
								}
							} else {
								// A plain button in release mode runs OnRelease if the sprite is
								// visible, and otherwise runs OnClick.
								CurrentOver.Sprite.Pressed = false;
								if (T.UseRelease) {
									CurrentOver.Sprite.Toggle = false;
									CurrentOver.Sprite.Pressed = false;
									if (CurrentOver.Sprite.IsCurrentVisible && !string.IsNullOrEmpty(T.OnRelease)) {
										RunScript(MySceneHolder.Library.GetName(T) + "_OnRelease", T.OnRelease);
									}
								} else if (!string.IsNullOrEmpty(T.OnClick)) {
									RunScript(MySceneHolder.Library.GetName(T) + "_OnClick", T.OnClick);
								}
							}
							Grabbed = false;
						} else if (LI.Type==LibraryItemTypes.HotSpot) {
							HotSpot T = (HotSpot)LI;
							CurrentOver.Sprite.Pressed = false;
							if (T.UseRelease) {
								CurrentOver.Sprite.Toggle = false;
								CurrentOver.Sprite.Pressed = false;
								if (CurrentOver.Sprite.IsCurrentVisible && !string.IsNullOrEmpty(T.OnRelease)) {
									RunScript(MySceneHolder.Library.GetName(T) + "_OnRelease", T.OnRelease);
								}
							} else if (!string.IsNullOrEmpty(T.OnClick)) {
								RunScript(MySceneHolder.Library.GetName(T) + "_OnClick", T.OnClick);
							}
							Grabbed = false;
						} else if (LI.Type==LibraryItemTypes.Link) {
							CurrentOver.Sprite.Pressed = false;
							Link N = (Link)LI;
							if (!string.IsNullOrEmpty(N.URL)) {
								// A link with a URL runs a generated GetUrl call. Backslashes are
								// escaped first, then single quotes, so the URL stays one quoted
								// script string; for example, it's becomes it\'s.
								RunScript(MySceneHolder.Library.GetName(N) + "_OnClick", "GetUrl('" + N.URL.Replace("\\", "\\\\").Replace("'", "\\'") + "');");
							} else if (!string.IsNullOrEmpty(N.OnClick)) {
								RunScript(MySceneHolder.Library.GetName(N) + "_OnClick", N.OnClick);
							}
							Grabbed = false;
						} else if (LI.Type==LibraryItemTypes.InputSlider) {
							Grabbed = false;
							InputSlider B = (InputSlider)LI;
							if (!B.ReadOnly) CurrentOver.Sprite.Pressed = false;
						} else if (LI.Type==LibraryItemTypes.ImageViewer) {
							Grabbed = false;
							ImageViewer B = (ImageViewer)LI;
							bool Changed = false;
							if (B.AllowSwipe) {
								// A swipe needs more than 20 pixels along the viewer's axis. The
								// direction setting decides whether a leftward or upward drag
								// means Next or Previous. Without a direction, a leftward drag of
								// 30 pixels, a ChangeX of -30, goes to Next.
								int ChangeX = e.X - MyStartGrab.X;
								int ChangeY = e.Y - MyStartGrab.Y;
								int MinDistance = 20;
								
								if (B.HasDirection) {
									switch (B.TransitionDirection) {
										case ImageViewTransitionDirection.RightToLeft:
											if (ChangeX < -MinDistance) {
												B.Next(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											if (ChangeX > MinDistance) {
												B.Previous(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											break;
										case ImageViewTransitionDirection.LeftToRight:
											if (ChangeX < -MinDistance) {
												B.Previous(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											if (ChangeX > MinDistance) {
												B.Next(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											break;
										case ImageViewTransitionDirection.BottomToTop:
											if (ChangeY < -MinDistance) {
												B.Next(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											if (ChangeY > MinDistance) {
												B.Previous(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											break;
										case ImageViewTransitionDirection.TopToBottom:
											if (ChangeY < -MinDistance) {
												B.Previous(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											if (ChangeY > MinDistance) {
												B.Next(CurrentOver.Sprite.ScriptId);
												Changed = true;
											}
											break;
									}
								} else {
									if (ChangeX < -MinDistance) {
										B.Next(CurrentOver.Sprite.ScriptId);
										Changed = true;
									}
									if (ChangeX > MinDistance) {
										B.Previous(CurrentOver.Sprite.ScriptId);
										Changed = true;
									}
								}
							} else if (string.IsNullOrEmpty(B.OnClick)) {
								Handled = true;
							}
							// A swipe that changed the image suppresses the click script.
							// Otherwise the script runs with the current 1-based index and name,
							// or 0 and null past the end of the list.
							if (!Changed && !string.IsNullOrEmpty(B.OnClick)) {
								QuataRex.Animation.ImageViewerState a = B.GetIdDetails(CurrentOver.Sprite);
								if (a.CurrentImage < B.ImageList.Count) {
									RunScript(MySceneHolder.Library.GetName(B) + "_OnClick", B.OnClick, a.CurrentImage+1, B.ImageList[a.CurrentImage].Name);
								} else {
									RunScript(MySceneHolder.Library.GetName(B) + "_OnClick", B.OnClick, 0, null);
								}
							}
						} else if (LI.Type==LibraryItemTypes.Image) {
							Handled = true;
						}
					}
				} else {
					Handled = true;
				}
				// For releases on nothing interactive, a movie in release mode runs OnRelease;
				// otherwise its OnClick runs here. Mouse down runs OnClick only in release mode.
				if (Handled && MySceneHolder is Movie) {
					Movie MyMovie = (Movie)MySceneHolder;
					if (MyMovie.UseRelease) {
						if (!string.IsNullOrEmpty(MyMovie.OnRelease)) {
							RunScript("Movie_OnRelease", MyMovie.OnRelease, (double)e.X, (double)e.Y, e.Button);
						}
					} else if (!string.IsNullOrEmpty(MyMovie.OnClick)) {
						RunScript("Movie_OnClick", MyMovie.OnClick, (double)e.X, (double)e.Y, e.Button);
					}
				}
			} catch(Exception err) {
				// Exceptions are logged with the event and hover details, and base processing
				// still runs afterwards.
				Tools.Track("MoviePlayer.OnMouseUp " + err + " " + e + " " + CurrentOver);
			}
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Draws the latest script error at the position the ScriptMovie returns, after resetting
		/// clipping to the whole control.
		/// </summary>
		private void DrawError(HCGraphics Canvas) {
			if (MyMovieScript != null && MyMovieScript.HasError) {
				Canvas.ClipRectangle(new HCRectangle(0, 0, Width, Height), GraphicsClipTypes.None);
				int X;
				int Y;
				string Err = MyMovieScript.GetLatestError(out X, out Y);
				ArtTools.DrawError(Canvas, Err, X, Y, Width);
			}
		}


		/// <summary>
		/// Before drawing, enforces playback bounds while the loop runs. Clip mode stops at
		/// EndFrame, clip-loop mode restarts through PlayLoop, and normal play moves to the next or
		/// previous scene, wraps when the movie loops, or stops. The sign of Speed picks the
		/// direction. Rendering is false for the length of the pass.
		/// </summary>
		public override void OnRender(HCEvent e) {
			Rendering = false;
			
			if (MyMovieScript != null) {
				if (!ExitLoop && MyMovieScript.Playing) {
					//Stop script if finished
					if (MyMovieScript.InClip) {
						//In special play section so stop at end of that bit
						if (MyMovieScript.Speed<0) {
							//Going backwards
							if (MyMovieScript.Frame<=MyMovieScript.EndFrame) {
								Stop();
							}
						} else {
							//Going forwards
							if (MyMovieScript.Frame>=MyMovieScript.EndFrame) {
								Stop();
							}
						}
					} else if (MyMovieScript.InClipLoop) {
						//In special play loop of clip section so stop at end of that bit
						if (MyMovieScript.Speed<0) {
							//Going backwards
							if (MyMovieScript.Frame<=MyMovieScript.EndFrame) {
								MyMovieScript.PlayLoop(MyMovieScript.StartFrame, MyMovieScript.EndFrame);
							}
						} else {
							//Going forwards
							if (MyMovieScript.Frame>=MyMovieScript.EndFrame) {
								MyMovieScript.PlayLoop(MyMovieScript.StartFrame, MyMovieScript.EndFrame);
							}
						}
					} else {
						// Forward past the scene end: a scene other than the last moves to the
						// next scene at frame 0. The last scene wraps when the movie loops;
						// otherwise it stops, running the end function when OnEnd is set.
						if (MyMovieScript.Speed>0 && MyMovieScript.Frame>MySceneHolder.CurrentScene.LastTime) {
							if (MySceneHolder.CurrentScene != MySceneHolder[MySceneHolder.SceneCount-1]) {
								TestSceneLengthError();
								MyMovieScript.Frame = 0;
								MyMovieScript.SceneNext();
							} else if ((MySceneHolder is Movie) && ((Movie)MySceneHolder).Loop) {
								TestSceneLengthError();
								MyMovieScript.Frame = 0;
								MyMovieScript.SceneNext();
							} else if ((MySceneHolder is Movie) && !string.IsNullOrEmpty(((Movie)MySceneHolder).OnEnd)) {
								Stop();
								if (MyEndFunction!= null) {
									MyEngine.RunFunction(MyEndFunction, null, null);
								}
							} else {
								Stop();
							}
						} else if (MyMovieScript.Speed<0 && MyMovieScript.Frame<0) {
							if (MySceneHolder.CurrentScene != MySceneHolder[0]) {
								TestSceneLengthError();
								MyMovieScript.ScenePrevious();
								MyMovieScript.Frame = MySceneHolder.CurrentScene.LastTime;
							} else if ((MySceneHolder is Movie) && ((Movie)MySceneHolder).Loop) {
								TestSceneLengthError();
								MyMovieScript.ScenePrevious();
								MyMovieScript.Frame = MySceneHolder.CurrentScene.LastTime;
							} else {
								MyMovieScript.Frame = 0;
								Stop();
							}
						}
					}
				}
				try {
					// Render exceptions become movie errors instead of escaping the paint, and
					// DrawError then shows them.
					MySceneHolder.Render(e.Graphics, new HCRectangle(0, 0, Size.Width, Size.Height), MyMovieScript.Frame, MyControlItems, false, false, false, true, null);
				} catch(Exception err) {
					MyMovieScript.AddError(err.Message);
				}
			} else {
				e.Graphics.Clear(ArtColors.Window);
			}
			DrawError(e.Graphics);
			base.OnRender(e);
			
			Rendering = true;
		}
		
		/// <summary>
		/// Adds an error for a zero-length scene in a multi-scene movie when it is left less than
		/// half a second after it started. For example, a scene whose LastTime is 0 and that is
		/// left after 0.2 s.
		/// </summary>
		private void TestSceneLengthError() {
			if (MySceneHolder.SceneCount > 1 && MySceneHolder.CurrentScene.LastTime == 0) {
				double Duration = (DateTime.Now - MyMovieScript.StartScene).TotalSeconds;
				if (Duration < 0.5) {
					MyMovieScript.AddError(Lang.Get("ErrorSceneLength", MySceneHolder.CurrentScene.Name));
				}
			}
		}
	}
}
