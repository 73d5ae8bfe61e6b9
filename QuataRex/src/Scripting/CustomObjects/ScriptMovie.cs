/*
 * Gives scripts of a scene-based movie a single call surface: methods marked Declared move the
 * main timeline's frame, playing flag and scene, and forward work to nested timelines, media
 * viewers, text, HTML and input items, image viewers and sequences, sounds, timers, cookies and
 * the host window. Placed items are reached by string ids that AddScriptId and AddState register
 * in two maps. Most id-based methods run TestScriptId or TestStateId, then TestType on the object
 * found, before casting and delegating with the id. Failures are mostly recorded rather than
 * thrown: AddError adds them to a growing list that GetLatestError pages through at a 3-second
 * pace, and the script receives a fallback such as 0, -1, false or null. Changes leave the class
 * through events such as OnPositionChanged, OnPlayingChanged, OnSceneChanged, OnOpenWebPage,
 * OnAddSprite and OnRemoveSprite, and XML loading runs on threads started through HCSafeThread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Threading;

using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;

using QuataRex;
using QuataRex.AudioVideo;
using QuataRex.Controls;
using QuataRex.Animation;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.CustomObjects
{
    /// <summary>
    /// Holds the script-side state of one scene holder: the frame and playing flags of its main
    /// timeline, the id maps, the error list, the sound cache and the timers. The form may be null,
    /// since both fullscreen methods check it, while the control and the scene holder are used
    /// without checks.
    /// </summary>
    internal class ScriptMovie
    {
        /// <summary>
        /// Maps a library sound name to its player. The players are created on demand by
        /// GetSoundPlayer and disposed only by ClearSounds.
        /// </summary>
        public Dictionary<string, AudioPlayer> Sounds { get { return MySounds; } }
        /// <summary>
        /// PlayClip sets InClip alone, and PlayLoop and PlayThenLoop set InClipLoop alone. Play,
        /// Stop, the GotoAnd methods and every scene move clear both. Pause and Resume leave them
        /// untouched, so a paused clip is still a clip after Resume.
        /// </summary>
        public bool InClip;
        public bool InClipLoop;
        private bool MyPlaying;
        /// <summary>
        /// The setter is public, so the host can start or stop playback directly. Play, Stop,
        /// Pause, Resume, the GotoAnd and clip methods and the AndPlay and AndStop scene methods
        /// all write through it, so they share its change-only event rule.
        /// </summary>
        public bool Playing {
            get { return MyPlaying; }
            set {
                // The event fires only on an actual change, so setting the same value twice raises
                // OnPlayingChanged once.
                if (MyPlaying != value) {
                    MyPlaying = value;
                    if (OnPlayingChanged != null)   {
                        OnPlayingChanged(value);
                    }
                }
            }
        }
        /// <summary>
        /// Stored as a double, so positions between whole frames are kept, while OnPositionChanged
        /// and GetFrame only see the truncated whole number.
        /// </summary>
        private double MyFrame;

        /// <summary>
        /// End frame of the running clip or loop. PlayClip, PlayLoop and PlayThenLoop write it, and
        /// apart from the EndFrame property nothing in this class reads it.
        /// </summary>
        private double MyEndFrame;
        /// <summary>
        /// Restart point of a loop. PlayLoop sets it to the first frame played, PlayThenLoop sets
        /// it to a later loop start, and PlayClip leaves it unchanged.
        /// </summary>
        private double MyStartFrame;
        /// <summary>
        /// Set when the object is created, so until the first scene index change StartScene
        /// measures from construction.
        /// </summary>
        private DateTime MyStartScene = DateTime.Now;

        /// <summary>
        /// Zero-based. Scripts see it plus one through SceneGetIndex, so the first scene is
        /// reported as 1.
        /// </summary>
        private int MyCurrentSceneIndex = 0;

        public DateTime StartScene { get { return MyStartScene; } }
        /// <summary>
        /// No range check is made here. The navigation methods set it right after MoveToScene,
        /// while SceneNext, ScenePrevious and GetSceneIndex find the current scene by object
        /// identity instead of reading this value.
        /// </summary>
        public int CurrentSceneIndex {
            get { return MyCurrentSceneIndex; }
            set {
                // The scene start time is reset only when the index actually changes. Moving to
                // the same scene again keeps the old StartScene.
                if (MyCurrentSceneIndex != value) {
                    MyCurrentSceneIndex = value;
                    MyStartScene = DateTime.Now;
                    if (OnSceneChanged != null) {
                        OnSceneChanged(value);
                    }
                }
            }
        }

        /// <summary>
        /// Used by the toggle button methods. When no OnRunScript handler is attached, the script
        /// text is dropped without any error.
        /// </summary>
        private void RunScript(string TempID, string Script)
        {
            if (OnRunScript != null)    {
                OnRunScript(TempID, Script);
            }
        }
        /// <summary>
        /// Source of scenes, the library, cookies and the movie size. It is read throughout without
        /// null checks, and several methods dereference its CurrentScene directly.
        /// </summary>
        private ISceneHolder MySceneHolder;
        /// <summary>
        /// Only the two fullscreen methods use the form. They cast it to HCBaseForm, which throws
        /// InvalidCastException if the form is of another type.
        /// </summary>
        private HCForm MyForm;
        /// <summary>
        /// Supplies the pixel size of the display area for GetAvailableWidth, GetAvailableHeight
        /// and the zoom calculations in GetLeft, GetTop, GetWidth and GetHeight.
        /// </summary>
        private HCControl MyControl;
        /// <summary>
        /// Public multiplier that starts at 1. SetSpeed writes it only when Keyboard.F5 is true,
        /// and stores zero or negative values as given.
        /// </summary>
        public double Speed = 1;
        /// <summary>
        /// Starts at -1, so the first Frame assignment of any value from 0 up raises
        /// OnPositionChanged. A first value between -1.99 and -1 truncates to -1 and raises
        /// nothing.
        /// </summary>
        private int MyLastPosition = -1;
        /// <summary>
        /// Every stored error, in arrival order. Nothing in this class removes entries.
        /// </summary>
        private List<string> MyErrors = new List<string>();
        /// <summary>
        /// Remembers only the most recently stored text for the repeat check. It starts null, so
        /// AddError(null) is ignored until a non-null error has been stored.
        /// </summary>
        private string LastError;
        /// <summary>
        /// Shared by AddError and GetLatestError. It marks when the displayed index last moved, and
        /// both compare the current time against it before stepping forward.
        /// </summary>
        private DateTime MyLastAddError;
        private Dictionary<string, AudioPlayer> MySounds = new Dictionary<string, AudioPlayer>();

        /// <summary>
        /// Keyed by the full dotted id, such as "menu.ok". Each value pairs the placed sprite with
        /// the object that scripts act on.
        /// </summary>
        private Dictionary<string, ScriptIdDetails> MyScriptIds = new Dictionary<string, ScriptIdDetails>();
        /// <summary>
        /// A second id map, from id to ItemState. TestScriptId accepts keys from either map, but
        /// ItemDelete and ItemDuplicate require the source id to be here.
        /// </summary>
        private Dictionary<string, ItemState> MyStateIds = new Dictionary<string,ItemState>();
        /// <summary>
        /// Cache of DOM nodes created by GetElement, one per id. Entries are only ever added, never
        /// removed.
        /// </summary>
        private Dictionary<string, DOMNode> MyNodes = new Dictionary<string,DOMNode>();
        /// <summary>
        /// Filled by AddGroupId without duplicate checks. Only entries that are InputCheckboxViewer
        /// objects are looked at, by SetOption and GetSceneInputValues.
        /// </summary>
        private List<object> MyGroupIds = new List<object>();

        /// <summary>
        /// Zero-based position of the error on display, or -1 before the first error. It is public,
        /// so a host can write it, and GetLatestError indexes MyErrors with it directly.
        /// </summary>
        public int ErrorIndex = -1;

        /// <summary>
        /// Arguments are the truncated frame and the current scene's LastTime.
        /// </summary>
        public event VIntInt OnPositionChanged;

        /// <summary>
        /// Receives each message passed to Debug.
        /// </summary>
        public event VString OnAddDebug;
        /// <summary>
        /// Arguments are the id to run the script under and the script text, as sent by RunScript.
        /// </summary>
        public event VStringString OnRunScript;
        /// <summary>
        /// The single argument is the ScriptXML built by one of the three XML loader methods.
        /// </summary>
        public event VObject OnXMLComplete;
        /// <summary>
        /// TimerStart reads this once per timer and passes the delegate value of that moment to the
        /// new ScriptTimer, so handlers attached or removed later do not reach timers that already
        /// exist.
        /// </summary>
        public event VObject OnTick;
        /// <summary>
        /// Arguments are the URL, a target (null for the same place, "Top", "New" or a frame name)
        /// and a value map. Only SubmitPostUrl fills the map, and the other callers pass null.
        /// </summary>
        public event VStringStringDic OnOpenWebPage;
        public event VBoolean OnPlayingChanged;
        /// <summary>
        /// The flag is true for a relative move from ScrollBy and false for an absolute one from
        /// ScrollTo. The integers are X, then Y.
        /// </summary>
        public event VBooleanIntInt OnScroll;
        /// <summary>
        /// Raised once per sprite, nested ones included, with the parent id, the sprite and the
        /// scene index of the top-level item.
        /// </summary>
        public event VSprite OnAddSprite;
        public event VSprite OnRemoveSprite;
        /// <summary>
        /// Carries the new zero-based index.
        /// </summary>
        public event VInt OnSceneChanged;

        /// <summary>
        /// Running timers, keyed by the id that TimerStart returned. TimerStop and ClearTimers
        /// remove them.
        /// </summary>
        private Dictionary<int, ScriptTimer> MyTimers = new Dictionary<int, ScriptTimer>();
        /// <summary>
        /// Last timer id handed out. ClearTimers sets it back to 0.
        /// </summary>
        private int TimerIndex = 0;

        /// <summary>
        /// Only stores the three references. No event is wired and no state is read until a method
        /// runs.
        /// </summary>
        public ScriptMovie(HCForm NewForm, HCControl NewControl, ISceneHolder NewMovie)
        {
            MyForm = NewForm;
            MyControl = NewControl;
            MySceneHolder = NewMovie;
        }

        public int ErrorCount { get { return MyErrors.Count; } }

        /// <summary>
        /// Shows a queue of errors one at a time, moving to the next entry at most once every 3
        /// seconds, and only when polled. Index is 1-based for display. With no errors it returns
        /// null with Index and Total at 0.
        /// </summary>
        public string GetLatestError(out int Index, out int Total)
        {
            if (MyErrors.Count > 0) {
                // Stops at the last entry. Once the index reaches Count - 1, the final message is
                // returned on every poll.
                if (ErrorIndex < MyErrors.Count - 1)   {
                    // The 3-second hold lets each message stay visible long enough to be read.
                    // Five errors added at once therefore take at least 12 seconds to cycle
                    // through to the last one.
                    if ((DateTime.Now - MyLastAddError).TotalSeconds > 3) {
                        ErrorIndex += 1;
                        MyLastAddError = DateTime.Now;
                    }
                }
                // Example: with three stored errors and ErrorIndex 0, the caller receives Index 1
                // and Total 3 along with the first message.
                Index = ErrorIndex + 1;
                Total = MyErrors.Count;
                return MyErrors[ErrorIndex];
            }
            Index = 0;
            Total = 0;
            return null;
        }
        /// <summary>
        /// Stays true once any error is stored, because MyErrors is never cleared in this class.
        /// </summary>
        public bool HasError { get { return MyErrors.Count > 0; } }

        /// <summary>
        /// Skips an error only when it equals the previous one, so "A","A" is stored once but
        /// "A","B","A" is stored three times. The list has no upper bound.
        /// </summary>
        public void AddError(string Error)
        {
            // String != compares contents, so an equal text built elsewhere still counts as a
            // repeat.
            if (LastError != Error)    {
                MyErrors.Add(Error);
                // The first error becomes current at once and starts the 3-second clock. Later
                // errors move the display forward only when that interval has already passed.
                if (ErrorIndex == -1) {
                    ErrorIndex = 0;
                    MyLastAddError = DateTime.Now;
                }
                else if ((DateTime.Now - MyLastAddError).TotalSeconds > 3) {
                    ErrorIndex += 1;
                    MyLastAddError = DateTime.Now;
                }
                // Updated only for stored errors, so the repeat check always compares with the
                // last text that entered the list.
                LastError = Error;
                // Every stored error is also passed on as debug output. Duplicates that were
                // skipped are not.
                Debug(Error);
            }
        }

        /// <summary>
        /// The first state stored under an id wins, and later ones for the same id are ignored. A
        /// null id is skipped without an error.
        /// </summary>
        public void AddState(string NewId, ItemState State)
        {
            if (NewId != null) {
                if (!MyStateIds.ContainsKey(NewId))    {
                    MyStateIds.Add(NewId, State);
                }
            }
        }
        /// <summary>
        /// A null or unknown id has no effect, so removing the same id twice is allowed.
        /// </summary>
        public void RemoveState(string NewId)
        {
            if (NewId != null)  {
                if (MyStateIds.ContainsKey(NewId))    {
                    MyStateIds.Remove(NewId);
                }
            }
        }
        /// <summary>
        /// Returns the live dictionary itself. Callers see later additions and removals, and any
        /// change they make affects TestScriptId and TestStateId.
        /// </summary>
        public Dictionary<string, ItemState> GetStates() { return MyStateIds; }

        /// <summary>
        /// Appends without checks, so a viewer added twice appears twice in the scans.
        /// </summary>
        public void AddGroupId(object Value)
        {
            MyGroupIds.Add(Value);
        }

        public void AddScriptId(string ParentId, Sprite NewSprite, object Value)
        {
            // The key is the parent path joined to the sprite's own id, for example "menu." + "ok"
            // gives "menu.ok". The first registration wins, and later ones with the same key are
            // ignored.
            string NewId = ParentId + NewSprite.ScriptId;
            // Concatenation treats null parts as empty. A sprite with no id of its own therefore
            // registers under the bare parent path when that path is not empty, and an entirely
            // empty key is skipped.
            if (!string.IsNullOrEmpty(NewId))    {
                if (!MyScriptIds.ContainsKey(NewId))    {
                    MyScriptIds.Add(NewId, new ScriptIdDetails(NewSprite, Value));
                }
            }
        }

        public void RemoveScriptId(Sprite NewSprite)
        {
            // The key is rebuilt from ParentScriptId, so it matches AddScriptId only when the
            // ParentId passed there matched this sprite's ParentScriptId.
            string NewId = NewSprite.ParentScriptId + NewSprite.ScriptId;
            // An empty rebuilt key is ignored, and so is a key that is not present.
            if (!string.IsNullOrEmpty(NewId))   {
                if (MyScriptIds.ContainsKey(NewId))    {
                    MyScriptIds.Remove(NewId);
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown id, so call ContainsScriptId first.
        /// </summary>
        public ScriptIdDetails GetScriptId(string NewId) { return MyScriptIds[NewId];  }
        /// <summary>
        /// Checks the script id map only. An id known only as a state reports false here, although
        /// TestScriptId accepts it.
        /// </summary>
        public bool ContainsScriptId(string NewId)   {
            return MyScriptIds.ContainsKey(NewId);
        }

        /// <summary>
        /// Clears script ids, states and group ids. The DOM node cache in MyNodes is kept, so
        /// GetElement can still return a node for an id that is registered again.
        /// </summary>
        public void ClearScriptIds()
        {
            MyScriptIds.Clear();
            MyStateIds.Clear();
            MyGroupIds.Clear();
        }

        /// <summary>
        /// Each cached player is disposed before the map is emptied. The next GetSoundPlayer call
        /// for a name then creates a fresh player and, for a linked sound, goes through the cache
        /// again.
        /// </summary>
        public void ClearSounds()
        {
            foreach (KeyValuePair<string, AudioPlayer> Item in MySounds) {
                Item.Value.Dispose();
            }
            MySounds.Clear();
        }

        /// <summary>
        /// Accepts both script ids and state ids. A miss is recorded as an error rather than
        /// thrown, so script calls fail quietly and return a default value. A null id throws
        /// ArgumentNullException from the dictionary before the error can be added.
        /// </summary>
        public bool TestScriptId(string NewId)
        {
            if (MyScriptIds.ContainsKey(NewId) || MyStateIds.ContainsKey(NewId))  {
                return true;
            }
            AddError(Lang.Get("ErrorScriptIdNotFound", NewId ?? ""));

            return false;
        }
        
        /// <summary>
        /// Only state ids pass. A known script id that has no state is reported with the
        /// state-specific message, and an unknown id with the generic one.
        /// </summary>
        public bool TestStateId(string NewId)
        {
            // Null and empty ids are caught here before any dictionary lookup. Unlike in
            // TestScriptId, a null id therefore only adds an error instead of throwing.
            if (string.IsNullOrEmpty(NewId))    {
                AddError(Lang.Get("ErrorStateIdNotFound", NewId ?? ""));
                return false;
            }
            if (MyStateIds.ContainsKey(NewId))  {
                return true;
            }
            if (MyScriptIds.ContainsKey(NewId))    {
                AddError(Lang.Get("ErrorStateIdNotFound", NewId ?? ""));
                return false;
            }
            AddError(Lang.Get("ErrorScriptIdNotFound", NewId ?? ""));

            return false;
        }
        /// <summary>
        /// Script ids are looked up before states, so if both hold the same key, the script object
        /// wins.
        /// </summary>
        private object GetScriptObject(string ScriptId)                    {
            if (MyScriptIds.ContainsKey(ScriptId)) {
                return MyScriptIds[ScriptId].Object;
            }
            else if (MyStateIds.ContainsKey(ScriptId)) {
                return MyStateIds[ScriptId];
            }
            // Null for an id in neither map. TestType then reports the call with "null" as the
            // actual type.
            return null;
        }
        /// <summary>
        /// Reads only the sprite half of a script id entry, and returns null for ids known only as
        /// states.
        /// </summary>
        private Sprite GetScriptSprite(string ScriptId) {
            if (MyScriptIds.ContainsKey(ScriptId)) {
                return MyScriptIds[ScriptId].Sprite;
            }
            return null;
        }

        /// <summary>
        /// Compares only the runtime type's short Name, so a subclass or a type from another
        /// namespace with the same name does not match. Null always fails and is reported as
        /// "null".
        /// </summary>
        public bool TestType(string FunctionName, object NewObject, string ExpectedType)
        {
            if (NewObject != null)  {
                // Example: a string argument matches only "String", the short name of
                // System.String. A Timeline object matches "Timeline", but a subclass of Timeline
                // does not.
                if (NewObject.GetType().Name == ExpectedType) {
                    return true;
                }
            }

            if (NewObject == null) {
                AddError(Lang.Get("ErrorWrongType", FunctionName, ExpectedType, "null"));
            }
            else {
                AddError(Lang.Get("ErrorWrongType", FunctionName, ExpectedType, NewObject.GetType().Name));
            }

            return false;
        }

        /// <summary>
        /// Same as the other overload, except the error names ErrorTypeName, a user-facing label,
        /// in place of the internal type name.
        /// </summary>
        public bool TestType(string FunctionName, object NewObject, string ExpectedType, string ErrorTypeName)
        {
            if (NewObject != null)  {
                if (NewObject.GetType().Name == ExpectedType) {
                    return true;
                }
            }

            if (NewObject == null) {
                AddError(Lang.Get("ErrorWrongType", FunctionName, ErrorTypeName, "null"));
            }
            else {
                AddError(Lang.Get("ErrorWrongType", FunctionName, ErrorTypeName, NewObject.GetType().Name));
            }

            return false;
        }

        /// <summary>
        /// Setting a fractional frame raises OnPositionChanged only when the whole-number part
        /// changes. 3.2 then 3.9 fires once, then 4.0 fires again. Truncation toward zero means
        /// -0.5 and 0.5 both give 0.
        /// </summary>
        public double Frame {
            get { return MyFrame; }
            set {
                MyFrame = value;
                int NewPosition = (int)MyFrame;
                if (NewPosition != MyLastPosition)  {
                    MyLastPosition = NewPosition;
                    if (OnPositionChanged != null)           {
                        // CurrentScene is read here without a check, so a handler must not be
                        // attached while there is no current scene.
                        OnPositionChanged(NewPosition, MySceneHolder.CurrentScene.LastTime);
                    }
                }
            }
        }
        /// <summary>
        /// Plain accessors over the same fields the clip methods write. Setting them raises no
        /// event and starts nothing.
        /// </summary>
        public double StartFrame {
            get { return MyStartFrame; }
            set { MyStartFrame = value; }
        }
        public double EndFrame {
            get { return MyEndFrame; }
            set { MyEndFrame = value; }
        }

        /// <summary>
        /// Gated feature. When Keyboard.F5 is false, each method that checks it adds
        /// ErrorProVersionRequired, naming the feature by its localized label, and returns before
        /// any argument is looked at.
        /// </summary>
        [Declared(Foreign=true)]
        public void OpenXML(string Name, object Function)
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("OpenXML")));
                return;
            }
            // Name is declared as string, and string is sealed, so this test fails only for a null
            // name, which is reported as "null".
            if (TestType("OpenXML", Name, "String")) {
                // The callback must be a FunctionObject. It travels to the worker with the name in
                // a two-element array, and TOpenXML reads the array back in the same order.
                if (TestType("OpenXML", Function, "FunctionObject", "function(XML){...}")) {
                    ILibraryItem Item = MySceneHolder.Library[Name];
                    // Checked here on the calling thread so that TOpenXML can cast and read the
                    // library item without checks.
                    if (Item == null || Item.Type != LibraryItemTypes.XMLFile || ((XMLFile)Item).LinkFile == LinkOnlyFileTypes.None)           {
                        AddError(Lang.Get("ErrorXMLNotFound", Name));
                        return;
                    }
                    // The XML is parsed on a worker thread. Errors and OnXMLComplete are raised
                    // from that thread, so handlers must marshal to the UI thread themselves.
                    HCSafeThread.Start(TOpenXML, new object[] { Name, Function });
                }
            }
        }

        [Declared(Foreign=true)]
        public void OpenXMLUrl(string Url, object Function)
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("OpenXMLUrl")));
                return;
            }
            // The fourth argument is only the label shown in the error message. The URL's content
            // is not validated here.
            if (TestType("OpenXMLUrl", Url, "String", "http://"))  {
                if (TestType("OpenXMLUrl", Function, "FunctionObject", "function(XML){...}")) {
                    // Nothing waits for the worker, so the script carries on at once and the
                    // result arrives later through OnXMLComplete.
                    HCSafeThread.Start(TOpenXMLUrl, new object[] { Url, Function });
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by OpenXMLUrl, and unpacks the array in the order it
        /// was built: URL first, callback second.
        /// </summary>
        private void TOpenXMLUrl(object OValues)
        {
            object[] Values = (object[])OValues;
            string Url = (string)Values[0];
            FunctionObject Func = (FunctionObject)Values[1];

            // The callback is stored on the ScriptXML before loading, so a handler of
            // OnXMLComplete can read it from the object.
            ScriptXML MyXML = new ScriptXML();
            MyXML.Function = Func;
            // Open reports failure by returning text. A null or empty result means it succeeded.
            string Error = MyXML.Open(Url);
            if (!string.IsNullOrEmpty(Error)) {
                AddError(Error);
            }

            // OnXMLComplete fires even when Open returned an error, so the handler receives the
            // partly loaded ScriptXML either way.
            if (OnXMLComplete != null) {
                OnXMLComplete(MyXML);
            }
        }
        /// <summary>
        /// Same flow as OpenXMLUrl, with a method name and a data string added. Only the URL and
        /// the callback are type-checked, so Method and Data reach Open as given, null included.
        /// </summary>
        [Declared(Foreign=true)]
        public void OpenXMLMethodUrl(string Url, string Method, string Data, object Function)
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("OpenXMLMethodUrl")));
                return;
            }
            if (TestType("OpenXMLMethodUrl", Url, "String", "http://"))  {
                if (TestType("OpenXMLUrl", Function, "FunctionObject", "function(XML){...}")) {
                    // The four values are packed in the order TOpenXMLMethodUrl unpacks them: URL,
                    // method, data, callback.
                    HCSafeThread.Start(TOpenXMLMethodUrl, new object[] { Url, Method, Data, Function });
                }
            }
        }

        /// <summary>
        /// Worker-thread side of OpenXMLMethodUrl. Apart from passing the method and data to Open,
        /// it matches TOpenXMLUrl.
        /// </summary>
        private void TOpenXMLMethodUrl(object OValues)
        {
            object[] Values = (object[])OValues;
            string Url = (string)Values[0];
            string Method = (string)Values[1];
            string Data = (string)Values[2];
            FunctionObject Func = (FunctionObject)Values[3];

            ScriptXML MyXML = new ScriptXML();
            MyXML.Function = Func;
            string Error = MyXML.Open(Url, Method, Data);
            if (!string.IsNullOrEmpty(Error)) {
                AddError(Error);
            }

            if (OnXMLComplete != null) {
                OnXMLComplete(MyXML);
            }
        }

        /// <summary>
        /// Worker-thread side of OpenXML. It reads from the library item instead of a URL.
        /// </summary>
        private void TOpenXML(object OValues)
        {
            object[] Values = (object[])OValues;
            string XMLName = (string)Values[0];
            FunctionObject Func = (FunctionObject)Values[1];

            ScriptXML MyXML = new ScriptXML();
            MyXML.Function = Func;
            XMLFile LibData = (XMLFile)MySceneHolder.Library[XMLName];

            // The stored XML is turned into text and parsed into a fresh ScriptXML on every call,
            // so two loads of the same name give two independent objects.
            string Error = MyXML.Parse(LibData.XML.ToString());
            if (!string.IsNullOrEmpty(Error)) {
                AddError(Error);
            }

            // OnXMLComplete is raised on success and on parse failure alike.
            if (OnXMLComplete != null) {
                OnXMLComplete(MyXML);
            }
        }

        /// <summary>
        /// Clears both clip flags and starts playback from the current frame, which is not moved.
        /// </summary>
        [Declared(Foreign=true)]
        public void Play()                                                          {
            InClip =false;
            InClipLoop = false;
            Playing = true;
        }
        /// <summary>
        /// Differs from Pause only by clearing the clip flags. Neither one rewinds the frame.
        /// </summary>
        [Declared(Foreign=true)]
        public void Stop()                                                          {
            InClip =false;
            InClipLoop = false;
            Playing = false;
        }
        /// <summary>
        /// Pause and Resume change only Playing, so a clip or loop in progress keeps its flags and
        /// end frame across the pause.
        /// </summary>
        [Declared(Foreign=true)]
        public void Pause()                                                         { Playing = false; }
        [Declared(Foreign=true)]
        public void Resume()                                                        { Playing = true; }

        /// <summary>
        /// Every Timeline method has this shape: the id must pass TestScriptId, the object behind
        /// it must have the runtime type name Timeline, and the call is then forwarded with the id.
        /// An id registered only as a state resolves to its ItemState, whose type name differs, so
        /// it fails the type test and adds an error.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineSetTime(string ScriptID, double Value)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineSetTime", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).SetTime(ScriptID, Value);
                }
            }
        }

        /// <summary>
        /// The frame is an integer here, while TimelineSetTime takes a double.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineSetFrame(string ScriptID, int Value)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineSetFrame", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).SetFrame(ScriptID, Value);
                }
            }
        }

        /// <summary>
        /// The speed is forwarded as given, without a range check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineSetSpeed(string ScriptID, double Value)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineSetSpeed", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).SetSpeed(ScriptID, Value);
                }
            }
        }


        /// <summary>
        /// Returns 0 after a failed check, which a script cannot tell apart from a real time of 0.
        /// Only the error list shows the difference.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public double TimelineGetTime(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineGetTime", GetScriptObject(ScriptID), "Timeline")) {
                    return ((Timeline)GetScriptObject(ScriptID)).GetTime(ScriptID);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same fallback of 0 as the time getter.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public int TimelineGetFrame(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineGetframe", GetScriptObject(ScriptID), "Timeline")) {
                    return ((Timeline)GetScriptObject(ScriptID)).GetFrame(ScriptID);
                }
            }
            return 0;
        }

        /// <summary>
        /// Falls back to 0, not to the default speed of 1 that GetSpeed uses for the main timeline.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public double TimelineGetSpeed(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineGetSpeed", GetScriptObject(ScriptID), "Timeline")) {
                    return ((Timeline)GetScriptObject(ScriptID)).GetSpeed(ScriptID);
                }
            }
            return 0;
        }
        /// <summary>
        /// Stores Value as given once the gate passes. The speed of a nested Timeline item is set
        /// separately, through TimelineSetSpeed.
        /// </summary>
        [Declared(Foreign=true)]
        public void SetSpeed(double Value)
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("SetSpeed")));
                return;
            }
            Speed = Value;
        }
        /// <summary>
        /// When the gate fails it reports 1, the starting value of Speed, instead of the stored
        /// value.
        /// </summary>
        [Declared(Foreign=true)]
        public double GetSpeed()
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("GetSpeed")));
                return 1;
            }
            return Speed;
        }

        /// <summary>
        /// Unlike the main GotoAndPlay, the target is sent to the Timeline object together with the
        /// id, and the main clip flags are left alone.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineGotoAndPlay(string ScriptID, double Value)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineGotoAndPlay", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).GotoAndPlay(ScriptID, Value);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineGotoAndStop(string ScriptID, double Value)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineGotoAndStop", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).GotoAndStop(ScriptID, Value);
                }
            }
        }

        /// <summary>
        /// The four control calls here only forward the id. None of them touches the main
        /// timeline's Playing flag.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelinePlay(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelinePlay", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).Play(ScriptID);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelinePause(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelinePause", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).Pause(ScriptID);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineResume(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineResume", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).Resume(ScriptID);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelineStop(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelineStop", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).Stop(ScriptID);
                }
            }
        }

        /// <summary>
        /// Start and End are forwarded without being compared, and the main timeline's clip flags
        /// stay as they are.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelinePlayClip(string ScriptID, double Start, double End)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelinePlayClip", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).PlayClip(ScriptID, Start, End);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelinePlayLoop(string ScriptID, double Start, double End)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelinePlayLoop", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).PlayLoop(ScriptID, Start, End);
                }
            }
        }
        /// <summary>
        /// Takes the same three positions as the main PlayThenLoop: the first start, the loop start
        /// and the end.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TimelinePlayThenLoop(string ScriptID, double Start, double StartLoop, double End)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("TimelinePlayThenLoop", GetScriptObject(ScriptID), "Timeline")) {
                    ((Timeline)GetScriptObject(ScriptID)).PlayThenLoop(ScriptID, Start, StartLoop, End);
                }
            }
        }

        /// <summary>
        /// Clears both clip flags, so the jump counts as ordinary playback. A value such as 12.5 is
        /// stored whole, and OnPositionChanged reports frame 12.
        /// </summary>
        [Declared(Foreign=true)]
        public void GotoAndPlay(double Value)                                   {
            InClip = false;
            InClipLoop = false;
            Frame = Value;
            Playing = true;
        }
        [Declared(Foreign=true)]
        public void GotoAndStop(double Value)                                   {
            InClip = false;
            InClipLoop = false;
            // Playing is set before Frame here, while GotoAndPlay sets Frame first.
            // OnPlayingChanged therefore sees the old frame here and the new frame there.
            Playing = false;
            Frame = Value;
        }

        /// <summary>
        /// A clip plays from Start up to End once. StartFrame is left unchanged, unlike in
        /// PlayLoop.
        /// </summary>
        [Declared(Foreign=true)]
        public void PlayClip(double Start, double End)                          {
            // Frame is assigned first. OnPositionChanged therefore runs while InClip still holds
            // its earlier value, and before the end frame is stored.
            Frame = Start;
            MyEndFrame = End;
            InClip = true;
            InClipLoop = false;
            Playing = true;
        }
        /// <summary>
        /// Example: PlayLoop(10, 30) starts at 10 and keeps 10 as the restart point and 30 as the
        /// end. Start and End are stored without being compared.
        /// </summary>
        [Declared(Foreign=true)]
        public void PlayLoop(double Start, double End)                          {
            MyStartFrame = Start;
            Frame = MyStartFrame;
            MyEndFrame = End;
            InClip = false;
            InClipLoop = true;
            Playing = true;
        }
        /// <summary>
        /// The first pass starts at Start, then StartFrame is overwritten with StartLoop, so each
        /// later loop restarts at StartLoop. Example: (0, 20, 50) plays 0..50, then loops over
        /// 20..50.
        /// </summary>
        [Declared(Foreign=true)]
        public void PlayThenLoop(double Start, double StartLoop, double End)    {
            MyStartFrame = Start;
            Frame = MyStartFrame;
            MyStartFrame = StartLoop;
            MyEndFrame = End;
            InClip = false;
            InClipLoop = true;
            Playing = true;
        }

        /// <summary>
        /// With no OnAddDebug handler, the message is discarded.
        /// </summary>
        [Declared(Foreign=true)]
        public void Debug(string Message)                                           {
            if (OnAddDebug != null) {
                OnAddDebug(Message);
            }
        }

        [Declared(Foreign=true)]
        public void SubmitGetUrl(string Url)
        {
            // Nothing is collected unless a handler is attached. With no handler, even a page
            // without inputs returns quietly instead of throwing.
            if (OnOpenWebPage != null)  {
                Dictionary<string, string> Values = GetSceneInputValues();
                if (Values.Count == 0)    {
                    // The "~" prefix marks a language key that is resolved where the message is
                    // displayed. A form with no inputs throws rather than submitting an empty
                    // query.
                    throw new Exception("~ErrorInputsNotFound");
                }

                if (Url == null) {
                    Url = "";
                }
                // Any query already in the URL is dropped and replaced by the form values. A null
                // URL becomes "", giving a relative "?a=1&b=2".
                int QuestionPos = Url.IndexOf('?');
                if (QuestionPos > -1) {
                    Url = Url.Substring(0, QuestionPos);
                }
                Url += "?";
                foreach (KeyValuePair<string, string> Pair in Values) {
                    // Every pair after the first is preceded by "&". The check on the last
                    // character keeps "?" from being followed by "&".
                    if (Url[Url.Length - 1] != '?') {
                        Url += "&";
                    }
                    // Keys and values both pass through Tools.UrlEncode before they are joined.
                    Url += Tools.UrlEncode(Pair.Key) + "=" + Tools.UrlEncode(Pair.Value);
                }

                // The target and the value map are both null, so the host receives only the built
                // address.
                OnOpenWebPage(Url, null, null);
            }
        }

        /// <summary>
        /// Unlike SubmitGetUrl, the address is passed unchanged, query included, and the collected
        /// values go to the host as the third argument. A null Url is passed on as null.
        /// </summary>
        [Declared(Foreign=true)]
        public void SubmitPostUrl(string Url)
        {
            if (OnOpenWebPage != null)  {
                Dictionary<string, string> Values = GetSceneInputValues();
                if (Values.Count == 0)    {
                    throw new Exception("~ErrorInputsNotFound");
                }

                OnOpenWebPage(Url, null, Values);
            }
        }

        /// <summary>
        /// Clears the other radio options in the same group on the current scene. The option passed
        /// in keeps its state.
        /// </summary>
        public void SetOption(InputCheckboxViewer Option)
        {
            // Does nothing without a current scene. Only options whose Scene equals
            // CurrentSceneIndex are cleared, so the same group name on another scene is
            // unaffected.
            if (MySceneHolder.CurrentScene != null) {
                for (int i=0; i<MyGroupIds.Count; i++)  {
                    if (MyGroupIds[i] is InputCheckboxViewer) {
                        InputCheckboxViewer Item = (InputCheckboxViewer)MyGroupIds[i];
                        if (CurrentSceneIndex == Item.Scene && Item.Option && Item.OptionGroup == Option.OptionGroup)  {
                            // Reference comparison. The option passed in is skipped even if it was
                            // registered more than once.
                            if (Option != Item) {
                                Item.UnCheck();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects one value per script id from the inputs on the current scene. When ids repeat,
        /// the first one found wins. Radio groups are added afterwards under the group name, using
        /// the checked option's content.
        /// </summary>
        private Dictionary<string, string> GetSceneInputValues()
        {
            Dictionary<string, string> Values = new Dictionary<string, string>();
            if (MySceneHolder.CurrentScene != null) {
                // Layers are scanned in order, and the sprites within each layer too. That order
                // decides which of two inputs that share an id supplies the value.
                for (int i=0; i<MySceneHolder.CurrentScene.LayerCount; i++) {
                    for (int j=0; j<MySceneHolder.CurrentScene[i].Count; j++) {
                        Sprite Item = MySceneHolder.CurrentScene[i][j];
                        // Sprites with Count 0 are skipped.
                        if (Item.Count > 0) {
                            ILibraryItem LItem = MySceneHolder.Library[Item.ItemName];
                            if (LItem != null) {
                                // Select, text, multiline text, password and hidden inputs
                                // contribute a value whatever their state.
                                if (LItem.Type == LibraryItemTypes.InputSelect || LItem.Type == LibraryItemTypes.InputText || LItem.Type == LibraryItemTypes.InputMultilineText || LItem.Type == LibraryItemTypes.InputPassword || LItem.Type == LibraryItemTypes.InputHidden) {
                                    if (!string.IsNullOrEmpty(Item.ScriptId)) {
                                        if (!Values.ContainsKey(Item.ScriptId))    {
                                            // Each call to InputGet goes through TestScriptId, so
                                            // an input whose id was never registered adds an error
                                            // and contributes a null value.
                                            Values.Add(Item.ScriptId, InputGet(Item.ScriptId));
                                        }
                                    }
                                }
                                else if (LItem.Type == LibraryItemTypes.InputCheckbox || LItem.Type == LibraryItemTypes.InputOption)  {
                                    // Both the checkbox and the option library types are read
                                    // through InputCheckbox to reach their group name.
                                    InputCheckbox IItem = (InputCheckbox)LItem;
                                    // Grouped options are skipped in this loop and handled by the
                                    // group loop below. Checkboxes and options without a group are
                                    // submitted only when they are checked.
                                    if (string.IsNullOrEmpty(IItem.OptionGroup)) {
                                        if (!string.IsNullOrEmpty(Item.ScriptId)) {
                                            if (!Values.ContainsKey(Item.ScriptId))    {
                                                // InputGetChecked applies TestType for
                                                // InputCheckboxViewer. An object of another type
                                                // adds an error and is treated as unchecked.
                                                if (InputGetChecked(Item.ScriptId)) {
                                                    Values.Add(Item.ScriptId, InputGet(Item.ScriptId));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Second pass, over the AddGroupId registrations, for grouped radio options. A
                // group name equal to an input id collected above keeps the input's value.
                for (int i=0; i<MyGroupIds.Count; i++)  {
                    if (MyGroupIds[i] is InputCheckboxViewer) {
                        InputCheckboxViewer Item = (InputCheckboxViewer)MyGroupIds[i];
                        // Only checked options on the current scene with a non-empty group count.
                        // If two options of one group are checked, the one registered first wins.
                        if (Item.Scene == CurrentSceneIndex && Item.Option && Item.Checked && !string.IsNullOrEmpty(Item.OptionGroup)) {
                            if (!Values.ContainsKey(Item.OptionGroup)) {
                                // The value is the Content of the option's InputCheckbox item, not
                                // the viewer's own Content property.
                                Values.Add(Item.OptionGroup, Item.InputCheckbox.Content);
                            }
                        }
                    }
                }
            }
            // Empty when there is no current scene, which makes both submit methods throw.
            return Values;
        }

        /// <summary>
        /// Navigates in the same place, with the target null and no values.
        /// </summary>
        [Declared(Foreign=true)]
        public void GetUrl(string Url)
        {
            if (OnOpenWebPage != null)  {
                OnOpenWebPage(Url, null, null);
            }
        }

        [Declared(Foreign=true)]
        public string GetQueryString(string Name)
        {
            return "";
        }

        /// <summary>
        /// Bypasses OnOpenWebPage and opens a mailto URI through Tools.OpenWebBrowser, even with no
        /// handler attached. The address is appended without encoding.
        /// </summary>
        [Declared(Foreign=true)]
        public void GetEMail(string EMail)
        {
            Tools.OpenWebBrowser(new Uri("mailto:" + EMail));
        }

        /// <summary>
        /// Same as GetUrl, with the target "Top". GetNewUrl below uses "New", and GetFrameUrl
        /// passes the frame name as given.
        /// </summary>
        [Declared(Foreign=true)]
        public void GetTopUrl(string Url)
        {
            if (OnOpenWebPage != null)  {
                OnOpenWebPage(Url,"Top", null);
            }
        }

        [Declared(Foreign=true)]
        public void GetNewUrl(string Url)
        {
            if (OnOpenWebPage != null)  {
                OnOpenWebPage(Url, "New", null);
            }
        }

        [Declared(Foreign=true)]
        public void GetFrameUrl(string Url, string Frame)
        {
            if (OnOpenWebPage != null)  {
                OnOpenWebPage(Url, Frame, null);
            }
        }

        /// <summary>
        /// Loop, AutoPlay and ShowControls are forwarded to the player as given, and the video id
        /// is not checked here.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenYouTube(string ScriptId, string VideoId, bool Loop, bool AutoPlay, bool ShowControls)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenYouTube", GetScriptObject(ScriptId), "YouTubePlayer")) {
                    ((YouTubePlayer)GetScriptObject(ScriptId)).Open(VideoId, Loop, AutoPlay, ShowControls);
                }
            }
        }

        /// <summary>
        /// Like OpenYouTube, without the controls flag.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenVimeo(string ScriptId, string VideoId, bool Loop, bool AutoPlay)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenVimeo", GetScriptObject(ScriptId), "VimeoPlayer")) {
                    ((VimeoPlayer)GetScriptObject(ScriptId)).Open(VideoId, Loop, AutoPlay);
                }
            }
        }

        /// <summary>
        /// The context is made for the specific placed sprite, taken from the same script id entry.
        /// Null is returned after an error.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public Script2DContext CanvasGet2DContext(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("CanvasGet2DContext", GetScriptObject(ScriptID), "Canvas")) {
                    Canvas Item = (Canvas)GetScriptObject(ScriptID);
                    Sprite Sprite = GetScriptSprite(ScriptID);
                    return Item.Get2DContext(Sprite);
                }
            }
            return null;
        }

        /// <summary>
        /// Opening uses ForceUrl, and ClosePage below uses the same call with "about:blank".
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenPage(string ScriptID, string Url)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("OpenPage", GetScriptObject(ScriptID), "PageViewer")) {
                    ((PageViewer)GetScriptObject(ScriptID)).ForceUrl(Url);
                }
            }
        }
        /// <summary>
        /// The script text becomes a javascript: URL that is passed to Navigate with a null second
        /// argument. The text is not escaped.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void PageExecute(string ScriptID, string Script)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("PageExecute", GetScriptObject(ScriptID), "PageViewer")) {
                    ((PageViewer)GetScriptObject(ScriptID)).Navigate("javascript:" + Script, null);
                }
            }
        }
        /// <summary>
        /// Loads "about:blank" instead of removing the viewer, so OpenPage can show a new address
        /// in it later.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ClosePage(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("ClosePage", GetScriptObject(ScriptID), "PageViewer")) {
                    ((PageViewer)GetScriptObject(ScriptID)).ForceUrl("about:blank");
                }
            }
        }

        /// <summary>
        /// Two kinds of text item are accepted. A TextBox object receives the id along with the
        /// text, while a TextBoxViewer has its Content set directly. Only when neither matches is
        /// an error added, labelled with the localized "TextBox".
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TextBoxSet(string ScriptID, string Text)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                // The is operator also matches subclasses, unlike TestType, which compares exact
                // type names.
                if (Item is TextBox)    {
                    ((TextBox)Item).SetContent(ScriptID, Text);
                }
                else if (TestType("TextBoxSet", GetScriptObject(ScriptID), "TextBoxViewer", Lang.Get("TextBox"))) {
                    ((TextBoxViewer)GetScriptObject(ScriptID)).Content = Text;
                }
            }
        }

        /// <summary>
        /// Returns null after a failed check. A TextBoxViewer's Content is returned as it stands.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public string TextBoxGet(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (Item is TextBox)    {
                    return ((TextBox)Item).GetContent(ScriptID);
                }
                else if (TestType("TextBoxGet", Item, "TextBoxViewer", Lang.Get("TextBox"))) {
                    return ((TextBoxViewer)Item).Content;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks only the script id map, so an id known only as a state returns null. The node is
        /// named after the sprite's library item, so two ids that place the same item receive
        /// separate nodes with the same name.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public DOMNode GetElement(string ScriptID)
        {
            if (MyScriptIds.ContainsKey(ScriptID)) {
                ScriptIdDetails Details = MyScriptIds[ScriptID];
                if (MyNodes.ContainsKey(ScriptID)) {
                    return MyNodes[ScriptID];
                }
                else {
                    // A node is created only once per id and then cached, so repeated calls return
                    // the same instance. An unknown id returns null without adding an error.
                    DOMNode Node = new DOMNode(Details.Sprite.ItemName);
                    MyNodes.Add(ScriptID, Node);
                    return Node;
                }
            }
            return null;
        }

        /// <summary>
        /// For a TextBoxViewer the size is rounded to an integer. Math.Round rounds halves to even
        /// by default, so 12.5 becomes 12 and 13.5 becomes 14. A TextBox receives the double
        /// unchanged.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void TextBoxSetFontSize(string ScriptID, double Value)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (Item is TextBox)    {
                    ((TextBox)GetScriptObject(ScriptID)).SetFontSize(ScriptID, Value);
                }
                else if (TestType("TextBoxSetFontSize", Item, "TextBoxViewer", Lang.Get("TextBox"))) {
                    ((TextBoxViewer)GetScriptObject(ScriptID)).FontSize = (int)Math.Round(Value);
                }
            }
        }

        /// <summary>
        /// A TextBoxViewer's integer size is returned as a double, and 0 means a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public double TextBoxGetFontSize(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (Item is TextBox)    {
                    return ((TextBox)GetScriptObject(ScriptID)).GetFontSize(ScriptID);
                }
                else if (TestType("TextBoxGetFontSize", Item, "TextBoxViewer", Lang.Get("TextBox"))) {
                    return ((TextBoxViewer)GetScriptObject(ScriptID)).FontSize;
                }
            }
            return 0;
        }

        /// <summary>
        /// Only the Link type is accepted. Errors use the localized "Link" label.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void LinkSet(string ScriptID, string Text)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (TestType("LinkSet", Item, "Link", Lang.Get("Link"))) {
                    ((Link)GetScriptObject(ScriptID)).SetContent(ScriptID, Text);
                }
            }
        }

        /// <summary>
        /// Returns null after a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public string LinkGet(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (TestType("LinkGet", Item, "Link", Lang.Get("Link"))) {
                    return ((Link)GetScriptObject(ScriptID)).GetContent(ScriptID);
                }
            }
            return null;
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void LinkSetFontSize(string ScriptID, double Value)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (TestType("LinkSetFontSize", Item, "Link", Lang.Get("Link"))) {
                    ((Link)GetScriptObject(ScriptID)).SetFontSize(ScriptID, Value);
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public double LinkGetFontSize(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                object Item = GetScriptObject(ScriptID);
                if (TestType("LinkGetFontSize", Item, "Link", Lang.Get("Link"))) {
                    return ((Link)GetScriptObject(ScriptID)).GetFontSize(ScriptID);
                }
            }
            return 0;
        }

        /// <summary>
        /// HTML items take the id along with the content. Errors use the localized "HTMLItem"
        /// label.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void HTMLSet(string ScriptID, string Text)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("HTMLSet", GetScriptObject(ScriptID), "HTMLItem", Lang.Get("HTMLItem"))) {
                    ((HTMLItem)GetScriptObject(ScriptID)).SetContent(ScriptID, Text);
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public string HTMLGet(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("HTMLGet", GetScriptObject(ScriptID), "HTMLItem", Lang.Get("HTMLItem"))) {
                    return ((HTMLItem)GetScriptObject(ScriptID)).GetContent(ScriptID);
                }
            }
            return null;
        }

        /// <summary>
        /// The color text is converted by Tools.ToColor, with HCColors.Black passed as the default.
        /// This method adds no error about the color text itself.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void HTMLSetColor(string ScriptID, string Color)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("HTMLSetColor", GetScriptObject(ScriptID), "HTMLItem", Lang.Get("HTMLItem"))) {
                    ((HTMLItem)GetScriptObject(ScriptID)).SetColor(ScriptID, Tools.ToColor(Color, HCColors.Black));
                }
            }
        }

        /// <summary>
        /// Converted back to text with Tools.FromColor. Returns null after a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public string HTMLGetColor(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("HTMLGetColor", GetScriptObject(ScriptID), "HTMLItem", Lang.Get("HTMLItem"))) {
                    return Tools.FromColor(((HTMLItem)GetScriptObject(ScriptID)).GetColor(ScriptID));
                }
            }
            return null;
        }

        /// <summary>
        /// Same conversion as HTMLSetColor, applied to the font color.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void HTMLSetFontColor(string ScriptID, string Color)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("HTMLSetFontColor", GetScriptObject(ScriptID), "HTMLItem", Lang.Get("HTMLItem"))) {
                    ((HTMLItem)GetScriptObject(ScriptID)).SetFontColor(ScriptID, Tools.ToColor(Color, HCColors.Black));
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public string HTMLGetFontColor(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("HTMLGetFontColor", GetScriptObject(ScriptID), "HTMLItem", Lang.Get("HTMLItem"))) {
                    return Tools.FromColor(((HTMLItem)GetScriptObject(ScriptID)).GetFontColor(ScriptID));
                }
            }
            return null;
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void InputSet(string ScriptID, string Text)
        {
            // Looked up before TestScriptId. A missing id still reaches TestScriptId, which
            // records the error.
            object Item = GetScriptObject(ScriptID);
            if (TestScriptId(ScriptID)) {
                // Hidden, select and checkbox viewers are matched with is, so subclasses pass.
                // Only the text viewer goes through TestType, whose errors use the label "Input".
                if (Item is InputHiddenViewer)    {
                    ((InputHiddenViewer)GetScriptObject(ScriptID)).Content = Text;
                }
                else if (Item is InputSelectViewer)    {
                    ((InputSelectViewer)GetScriptObject(ScriptID)).Content = Text;
                }
                else if (Item is InputCheckboxViewer)    {
                    ((InputCheckboxViewer)GetScriptObject(ScriptID)).Content = Text;
                }
                else if (TestType("InputSet", GetScriptObject(ScriptID), "InputTextViewer", "Input")) {
                    ((InputTextViewer)GetScriptObject(ScriptID)).Content = Text;
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public string InputGet(string ScriptID)
        {
            object Item = GetScriptObject(ScriptID);
            if (TestScriptId(ScriptID)) {
                if (Item is InputHiddenViewer)    {
                    return ((InputHiddenViewer)GetScriptObject(ScriptID)).Content;
                }
                else if (Item is InputSelectViewer)    {
                    return ((InputSelectViewer)GetScriptObject(ScriptID)).Content;
                }
                else if (Item is InputCheckboxViewer)    {
                    return ((InputCheckboxViewer)GetScriptObject(ScriptID)).Content;
                }
                else if (TestType("InputGet", GetScriptObject(ScriptID), "InputTextViewer", "Input")) {
                    InputTextViewer MyItem = (InputTextViewer)GetScriptObject(ScriptID);
                    // A field still showing its placeholder text counts as empty, so the
                    // placeholder is never submitted as input.
                    if (MyItem.Content == MyItem.InputText.PlaceHolder) {
                        return "";
                    }
                    return MyItem.Content;
                }
            }
            return null;
        }

        /// <summary>
        /// The integer value is forwarded with the id, and no range check is made here.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void SliderSet(string ScriptID, int NewValue)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("SliderSet", GetScriptObject(ScriptID), "InputSlider", "InputSlider")) {
                    ((InputSlider)GetScriptObject(ScriptID)).SetValue(ScriptID, NewValue);
                }
            }
        }

        /// <summary>
        /// Returns 0 after a failed check, the same as a slider set to 0.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public int SliderGet(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("SliderGet", GetScriptObject(ScriptID), "InputSlider", "InputSlider")) {
                    return ((InputSlider)GetScriptObject(ScriptID)).GetValue(ScriptID);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns false both for an unchecked box and after a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public bool InputGetChecked(string ScriptID)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("InputGetChecked", GetScriptObject(ScriptID), "InputCheckboxViewer", "Input")) {
                    return ((InputCheckboxViewer)GetScriptObject(ScriptID)).Checked;
                }
            }
            return false;
        }
        /// <summary>
        /// Setting Checked directly does not go through SetOption, so this method does not clear
        /// the other options in the same group.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void InputSetChecked(string ScriptID, bool Value)
        {
            if (TestScriptId(ScriptID)) {
                if (TestType("InputGetChecked", GetScriptObject(ScriptID), "InputCheckboxViewer", "Input")) {
                    ((InputCheckboxViewer)GetScriptObject(ScriptID)).Checked = Value;
                }
            }
        }

        /// <summary>
        /// Checkbox and select viewers receive Focus, and a text viewer receives InputFocus. A
        /// hidden input is not matched and falls through to the text type test, which adds an
        /// error.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void InputFocus(string ScriptID)
        {
            object Item = GetScriptObject(ScriptID);
            if (TestScriptId(ScriptID)) {
                if (Item is InputCheckboxViewer)    {
                    ((InputCheckboxViewer)GetScriptObject(ScriptID)).Focus();
                }
                else if (Item is InputSelectViewer)    {
                    ((InputSelectViewer)GetScriptObject(ScriptID)).Focus();
                }
                else if (TestType("InputGet", GetScriptObject(ScriptID), "InputTextViewer", "Input")) {
                    ((InputTextViewer)GetScriptObject(ScriptID)).InputFocus();
                }
            }
        }

        [Declared(Foreign=true)]
        public void SetCookie(string Name, string Text, int Days)
        {
            // Days is passed on unchanged. Its meaning for zero or negative values is decided by
            // the cookie store.
            MySceneHolder.Cookies.SetCookie(Name, Text, Days);
        }

        /// <summary>
        /// Cookies go straight to the holder's store, and no name or value is checked here.
        /// </summary>
        [Declared(Foreign=true)]
        public string GetCookie(string Name)
        {
            return MySceneHolder.Cookies.GetCookie(Name);
        }

        [Declared(Foreign=true)]
        public void RemoveCookie(string Name)
        {
            MySceneHolder.Cookies.RemoveCookie(Name);
        }

        /// <summary>
        /// The holder's own size, unchanged by zoom. GetWidth and GetHeight give the visible area
        /// in movie units instead.
        /// </summary>
        [Declared(Foreign=true)]
        public int GetMovieWidth()
        {
            return MySceneHolder.Width;
        }

        [Declared(Foreign=true)]
        public int GetMovieHeight()
        {
            return MySceneHolder.Height;
        }

        /// <summary>
        /// Pixel size of the hosting control, not scaled.
        /// </summary>
        [Declared(Foreign=true)]
        public int GetAvailableWidth()
        {
            return MyControl.Width;
        }

        [Declared(Foreign=true)]
        public int GetAvailableHeight()
        {
            return MyControl.Height;
        }

        /// <summary>
        /// Only a Movie holder is zoomed here. Any other ISceneHolder, and a Movie in Clip mode,
        /// reports 0.
        /// </summary>
        [Declared(Foreign=true)]
        public int GetLeft()
        {
            if (MySceneHolder is Movie) {
                Movie MyMovie = (Movie)MySceneHolder;
                if (MyMovie.Clip)   {
                    return 0;
                }
                double ZoomX = 1;
                double ZoomY = 1;
                int OffsetX = 0;
                int OffsetY = 0;
                // GetZoom fills the offsets and the zoom factors through ref parameters, for a
                // rectangle the size of the control.
                MyMovie.GetZoom(new HCRectangle(0, 0, MyControl.Width, MyControl.Height), false, ref OffsetX, ref OffsetY, ref ZoomX, ref ZoomY);
                // The negative offset divided by the zoom converts the control's pixel offset into
                // movie units. Example: offset -40 at zoom 2 gives 20.
                return (int)Math.Round(-OffsetX / ZoomX);
            }
            return 0;
        }
        /// <summary>
        /// Vertical counterpart of GetLeft. Example: an offset of -30 at zoom 1.5 gives 20.
        /// </summary>
        [Declared(Foreign=true)]
        public int GetTop()
        {
            if (MySceneHolder is Movie) {
                Movie MyMovie = (Movie)MySceneHolder;
                if (MyMovie.Clip)   {
                    return 0;
                }
                double ZoomX = 1;
                double ZoomY = 1;
                int OffsetX = 0;
                int OffsetY = 0;
                MyMovie.GetZoom(new HCRectangle(0, 0, MyControl.Width, MyControl.Height), false, ref OffsetX, ref OffsetY, ref ZoomX, ref ZoomY);
                return (int)Math.Round(-OffsetY / ZoomY);
            }
            return 0;
        }
        [Declared(Foreign=true)]
        public int GetWidth()
        {
            // A holder that is not a Movie falls back to its own Width, with no scaling.
            if (MySceneHolder is Movie) {
                Movie MyMovie = (Movie)MySceneHolder;
                if (MyMovie.Clip)   {
                    return MyMovie.Width;
                }
                double ZoomX = 1;
                double ZoomY = 1;
                int OffsetX = 0;
                int OffsetY = 0;
                MyMovie.GetZoom(new HCRectangle(0, 0, MyControl.Width, MyControl.Height), false, ref OffsetX, ref OffsetY, ref ZoomX, ref ZoomY);
                // The visible width in movie units. Example: a control 800 wide at zoom 2 gives
                // 400. A clip returns its own width unscaled.
                return (int)Math.Round(MyControl.Width / ZoomX);
            }
            return MySceneHolder.Width;
        }
        /// <summary>
        /// Example: a control 600 high at zoom 1.5 gives 400. A clip returns its own Height.
        /// </summary>
        [Declared(Foreign=true)]
        public int GetHeight()
        {
            if (MySceneHolder is Movie) {
                Movie MyMovie = (Movie)MySceneHolder;
                if (MyMovie.Clip)   {
                    return MyMovie.Height;
                }
                double ZoomX = 1;
                double ZoomY = 1;
                int OffsetX = 0;
                int OffsetY = 0;
                MyMovie.GetZoom(new HCRectangle(0, 0, MyControl.Width, MyControl.Height), false, ref OffsetX, ref OffsetY, ref ZoomX, ref ZoomY);
                return (int)Math.Round(MyControl.Height / ZoomY);
            }
            return MySceneHolder.Height;
        }
        /// <summary>
        /// Fixed answers that describe this runtime to scripts. None of them inspects any state.
        /// </summary>
        [Declared(Foreign=true)]
        public bool IsMovieTop() { return true; }
        [Declared(Foreign=true)]
        public bool IsHippo() { return true; }
        [Declared(Foreign=true)]
        public bool IsCyratro() { return true; }
        [Declared(Foreign=true)]
        public bool IsMobile() { return false; }
        [Declared(Foreign=true)]
        public bool CanAutoPlay() { return true; }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ToggleButtonPress(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                // The object behind the id must itself be a Sprite. If it is not, the error names
                // it ToggleButton.
                if (TestType("ToggleButtonPress", GetScriptObject(ScriptId), "Sprite", "ToggleButton")) {
                    Sprite MySprite = (Sprite)GetScriptObject(ScriptId);
                    // There is no state check, so pressing a button that is already pressed runs
                    // OnClick again.
                    MySprite.Toggle = true;
                    MySprite.Pressed = true;
                    // Assumes the sprite's library item is a Button. Any other item type makes
                    // this cast throw.
                    Button MyItem = (Button)MySceneHolder.Library[MySprite.ItemName];
                    if (!string.IsNullOrEmpty(MyItem.OnClick)) {
                        // The script id is "<id>_OnClick", so each button's handlers run under
                        // distinct ids.
                        RunScript(ScriptId + "_OnClick", MyItem.OnClick);
                    }
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ToggleButtonRelease(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ToggleButtonRelease", GetScriptObject(ScriptId), "Sprite", "ToggleButton")) {
                    Sprite MySprite = (Sprite)GetScriptObject(ScriptId);
                    // Release runs only from the pressed state, so releasing twice fires OnRelease
                    // once. OnRelease also requires UseRelease to be set.
                    if (MySprite.Pressed) {
                        MySprite.Toggle = false;
                        MySprite.Pressed = false;
                        Button MyItem = (Button)MySceneHolder.Library[MySprite.ItemName];
                        if (MyItem.UseRelease && !string.IsNullOrEmpty(MyItem.OnRelease)) {
                            RunScript(ScriptId + "_OnRelease", MyItem.OnRelease);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The branch follows Toggle, not Pressed. A sprite that is pressed but not toggled is
        /// therefore pressed again and runs OnClick.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ToggleButtonToggle(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ToggleButtonToggle", GetScriptObject(ScriptId), "Sprite", "ToggleButton")) {
                    Sprite MySprite = (Sprite)GetScriptObject(ScriptId);
                    ILibraryItem MyItem = MySceneHolder.Library[MySprite.ItemName];
                    Button Button = (Button)MyItem;
                    if (MySprite.Toggle) {
                        MySprite.Toggle = false;
                        MySprite.Pressed = false;
                        if (Button.UseRelease && !string.IsNullOrEmpty(Button.OnRelease)) {
                            RunScript(ScriptId + "_OnRelease", Button.OnRelease);
                        }
                    }
                    else {
                        MySprite.Toggle = true;
                        MySprite.Pressed = true;
                        if (!string.IsNullOrEmpty(Button.OnClick))   {
                            RunScript(ScriptId + "_OnClick", Button.OnClick);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Toggle flag, not Pressed. False also covers a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public bool ToggleButtonPressed(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ToggleButtonPressed", GetScriptObject(ScriptId), "Sprite", "ToggleButton")) {
                    Sprite MySprite = (Sprite)GetScriptObject(ScriptId);
                    ILibraryItem MyItem = MySceneHolder.Library[MySprite.ItemName];
                    return MySprite.Toggle;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the form's Fullscreen when a form exists. With a null form nothing happens and no
        /// error is added.
        /// </summary>
        [Declared(Foreign=true)]
        public void Fullscreen(bool Show)
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("Fullscreen")));
                return;
            }
            if (MyForm != null) {
                ((HCBaseForm)MyForm).Fullscreen = Show;
            }
        }
        /// <summary>
        /// Reads the current state and writes its opposite.
        /// </summary>
        [Declared(Foreign=true)]
        public void FullscreenToggle()
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("FullscreenToggle")));
                return;
            }
            if (MyForm != null) {
                ((HCBaseForm)MyForm).Fullscreen = !((HCBaseForm)MyForm).Fullscreen;
            }
        }
        /// <summary>
        /// Only stops the player. The viewer stays in place and can be opened again.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void CloseYouTube(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("CloseYouTube", GetScriptObject(ScriptId), "YouTubePlayer")) {
                    ((YouTubePlayer)GetScriptObject(ScriptId)).Stop();
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void CloseVimeo(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("CloseVimeo", GetScriptObject(ScriptId), "VimeoPlayer")) {
                    ((VimeoPlayer)GetScriptObject(ScriptId)).Stop();
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenImageViewerIndex(string ScriptId, int Index)
        {
            // Scripts use 1-based indexes, while the viewer uses 0-based ones. Index 1 opens
            // position 0, and the getters add 1 back.
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenImageViewerIndex", GetScriptObject(ScriptId), "ImageViewer")) {
                    ((ImageViewer)GetScriptObject(ScriptId)).OpenIndex(ScriptId, Index - 1);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenImageViewerImage(string ScriptId, string Image)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenImageViewerImage", GetScriptObject(ScriptId), "ImageViewer")) {
                    ((ImageViewer)GetScriptObject(ScriptId)).OpenImage(ScriptId, Image);
                }
            }
        }

        /// <summary>
        /// Behaves exactly like OpenImageViewerIndex: the index is lowered by one, so 0 or below
        /// reaches the viewer as -1 or lower.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerSetIndex(string ScriptId, int Index)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerSetIndex", GetScriptObject(ScriptId), "ImageViewer")) {
                    ((ImageViewer)GetScriptObject(ScriptId)).OpenIndex(ScriptId, Index - 1);
                }
            }
        }
        /// <summary>
        /// Same call as OpenImageViewerImage.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerSetImage(string ScriptId, string Image)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerSetImage", GetScriptObject(ScriptId), "ImageViewer")) {
                    ((ImageViewer)GetScriptObject(ScriptId)).OpenImage(ScriptId, Image);
                }
            }
        }

        /// <summary>
        /// Example: internal position 2 is returned as 3. The failure value 0 cannot be confused
        /// with a valid 1-based index.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public int ImageViewerGetIndex(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerGetIndex", GetScriptObject(ScriptId), "ImageViewer")) {
                    return ((ImageViewer)GetScriptObject(ScriptId)).GetIndex(ScriptId) + 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns null after a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public string ImageViewerGetImage(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerGetImage", GetScriptObject(ScriptId), "ImageViewer")) {
                    return ((ImageViewer)GetScriptObject(ScriptId)).GetImage(ScriptId);
                }
            }
            return null;
        }

        /// <summary>
        /// Same 1-based conversion as ImageViewerGetIndex.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public int ImageSequenceGetIndex(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceGetIndex", GetScriptObject(ScriptId), "ImageSequence")) {
                    return ((ImageSequence)GetScriptObject(ScriptId)).GetIndex(ScriptId) + 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns 0 after a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public double ImageSequenceGetSpeed(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceGetSpeed", GetScriptObject(ScriptId), "ImageSequence")) {
                    return ((ImageSequence)GetScriptObject(ScriptId)).GetSpeed(ScriptId);
                }
            }
            return 0;
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public string ImageSequenceGetImage(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceGetImage", GetScriptObject(ScriptId), "ImageSequence")) {
                    return ((ImageSequence)GetScriptObject(ScriptId)).GetImage(ScriptId);
                }
            }
            return null;
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerPlay(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerPlay", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    ImageViewerState Details = Viewer.GetIdDetails(ScriptId);
                    Details.CurrentPlaying = true;
                    // When resumed during a wait, the remaining wait is set to its full length, so
                    // the next image waits a whole WaitLength after Play.
                    if (Details.CurrentState == ImageViewState.Waiting) {
                        Details.CurrentStateTime = Viewer.WaitLength;
                    }
                }
            }
        }

        /// <summary>
        /// Only clears the playing flag. A wait in progress keeps its remaining time, which
        /// ImageViewerPlay resets.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerStop(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerStop", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    ImageViewerState Details = Viewer.GetIdDetails(ScriptId);
                    Details.CurrentPlaying = false;
                }
            }
        }

        /// <summary>
        /// Adds an image under Name for this id. ImageViewerRemoveUrl below takes the same name.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerAddUrl(string ScriptId, string Name, string Url)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerAddUrl", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    Viewer.AddUrl(ScriptId, Name, Url);
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceAddUrl(string ScriptId, string Name, string Url)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceAddUrl", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    Sequence.AddUrl(ScriptId, Name, Url);
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerRemoveUrl(string ScriptId, string Name)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerRemoveUrl", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    Viewer.RemoveUrl(ScriptId, Name);
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceRemoveUrl(string ScriptId, string Name)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceRemoveUrl", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    Sequence.RemoveUrl(ScriptId, Name);
                }
            }
        }

        /// <summary>
        /// First, Last, Next and Previous only forward the id, and the viewer decides where each
        /// one lands.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerFirst(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerFirst", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    Viewer.First(ScriptId);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerLast(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerLast", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    Viewer.Last(ScriptId);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerNext(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerNext", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    Viewer.Next(ScriptId);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageViewerPrevious(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageViewerPrevious", GetScriptObject(ScriptId), "ImageViewer")) {
                    ImageViewer Viewer = (ImageViewer)GetScriptObject(ScriptId);
                    Viewer.Previous(ScriptId);
                }
            }
        }

        /// <summary>
        /// Lowered by one, as for the image viewer, so index 1 opens position 0.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceSetIndex(string ScriptId, int Index)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceSetIndex", GetScriptObject(ScriptId), "ImageSequence")) {
                    ((ImageSequence)GetScriptObject(ScriptId)).OpenIndex(ScriptId, Index - 1);
                }
            }
        }
        /// <summary>
        /// The Speed parameter hides the class's Speed field inside this method, so only the
        /// sequence's speed changes.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceSetSpeed(string ScriptId, double Speed)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceSetSpeed", GetScriptObject(ScriptId), "ImageSequence")) {
                    ((ImageSequence)GetScriptObject(ScriptId)).SetSpeed(ScriptId, Speed);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceSetImage(string ScriptId, string Image)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceSetImage", GetScriptObject(ScriptId), "ImageSequence")) {
                    ((ImageSequence)GetScriptObject(ScriptId)).OpenImage(ScriptId, Image);
                }
            }
        }

        /// <summary>
        /// Same call as ImageSequenceSetIndex.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenImageSequenceIndex(string ScriptId, int Index)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenImageSequenceIndex", GetScriptObject(ScriptId), "ImageSequence")) {
                    ((ImageSequence)GetScriptObject(ScriptId)).OpenIndex(ScriptId, Index - 1);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenImageSequenceImage(string ScriptId, string Image)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenImageSequenceImage", GetScriptObject(ScriptId), "ImageSequence")) {
                    ((ImageSequence)GetScriptObject(ScriptId)).OpenImage(ScriptId, Image);
                }
            }
        }

        /// <summary>
        /// Unlike ImageViewerPlay, no wait time is reset. Only the playing flag is set.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequencePlay(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequencePlay", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    ImageSequenceState Details = Sequence.GetIdDetails(ScriptId);
                    Details.CurrentPlaying = true;
                }
            }
        }

        /// <summary>
        /// Only clears the playing flag.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceStop(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceStop", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    ImageSequenceState Details = Sequence.GetIdDetails(ScriptId);
                    Details.CurrentPlaying = false;
                }
            }
        }

        /// <summary>
        /// The navigation calls forward the id, and the sequence decides where each one lands.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceFirst(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceFirst", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    Sequence.First(ScriptId);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceLast(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceLast", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    Sequence.Last(ScriptId);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequenceNext(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequenceNext", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    Sequence.Next(ScriptId);
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageSequencePrevious(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("ImageSequencePrevious", GetScriptObject(ScriptId), "ImageSequence")) {
                    ImageSequence Sequence = (ImageSequence)GetScriptObject(ScriptId);
                    Sequence.Previous(ScriptId);
                }
            }
        }

        [Declared(Foreign=true)]
        public void GotoSceneIndex(int Index)
        {
            // Scene indexes given by scripts are 1-based. Valid values run from 1 to SceneCount,
            // and SetSceneIndex converts them to 0-based.
            if (Index > 0 && Index <= MySceneHolder.SceneCount) {
                SetSceneIndex(Index);
            }
            else {
                // Example: index 0 with three scenes reports 0 against the range 1 to 3. Nothing
                // else changes, not even the clip flags.
                AddError(Lang.Get("ErrorIndexOutOfRange", Index, 1, MySceneHolder.SceneCount));
            }
        }
        /// <summary>
        /// NewFrame is not range-checked. Only the scene index is.
        /// </summary>
        [Declared(Foreign=true)]
        public void GotoSceneIndexAndPlay(int Index, int NewFrame)
        {
            if (Index > 0 && Index <= MySceneHolder.SceneCount) {
                SetSceneIndex(Index, NewFrame, true);
            }
            else {
                AddError(Lang.Get("ErrorIndexOutOfRange", Index, 1, MySceneHolder.SceneCount));
            }
        }
        [Declared(Foreign=true)]
        public void GotoSceneIndexAndStop(int Index, int NewFrame)
        {
            if (Index > 0 && Index <= MySceneHolder.SceneCount) {
                SetSceneIndex(Index, NewFrame, false);
            }
            else {
                AddError(Lang.Get("ErrorIndexOutOfRange", Index, 1, MySceneHolder.SceneCount));
            }
        }

        private void SetSceneIndex(int Index)                           {
            InClip = false;
            InClipLoop = false;
            // The scene is moved before the index changes, so OnSceneChanged runs with the new
            // scene already current. Frame is set last so the position event reports the new
            // scene's length.
            MySceneHolder.MoveToScene(MySceneHolder[Index - 1]);
            CurrentSceneIndex = Index - 1;
            Frame = 0;
        }
        /// <summary>
        /// Playing is written last, so OnPlayingChanged handlers see the new scene, index and
        /// frame.
        /// </summary>
        private void SetSceneIndex(int Index, int NewFrame, bool Play)  {
            InClip = false;
            InClipLoop = false;
            MySceneHolder.MoveToScene(MySceneHolder[Index - 1]);
            CurrentSceneIndex = Index - 1;
            Frame = NewFrame;
            Playing = Play;
        }

        /// <summary>
        /// The clip flags are cleared before the search, so even a name that is not found cancels a
        /// running clip or loop. The first scene with an equal name wins, compared
        /// case-sensitively, and Playing is left as it was.
        /// </summary>
        [Declared(Foreign=true)]
        public void GotoSceneName(string Name)
        {
            InClip = false;
            InClipLoop = false;
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i].Name == Name) {
                    MySceneHolder.MoveToScene(MySceneHolder[i]);
                    CurrentSceneIndex = i;
                    Frame = 0;
                    return;
                }
            }
            AddError(Lang.Get("ErrorNameNotFound", Name));
        }
        /// <summary>
        /// Same search, then plays from NewFrame. An unknown name still clears the clip flags.
        /// </summary>
        [Declared(Foreign=true)]
        public void GotoSceneNameAndPlay(string Name, int NewFrame)
        {
            InClip = false;
            InClipLoop = false;
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i].Name == Name) {
                    MySceneHolder.MoveToScene(MySceneHolder[i]);
                    CurrentSceneIndex = i;
                    Frame = NewFrame;
                    Playing = true;
                    return;
                }
            }
            AddError(Lang.Get("ErrorNameNotFound", Name));
        }
        /// <summary>
        /// Same search, with Playing set to false after the frame is set.
        /// </summary>
        [Declared(Foreign=true)]
        public void GotoSceneNameAndStop(string Name, int NewFrame)
        {
            InClip = false;
            InClipLoop = false;
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i].Name == Name) {
                    MySceneHolder.MoveToScene(MySceneHolder[i]);
                    CurrentSceneIndex = i;
                    Frame = NewFrame;
                    Playing = false;
                    return;
                }
            }
            AddError(Lang.Get("ErrorNameNotFound", Name));
        }

        /// <summary>
        /// Playing is left as it was. Only the scene and the frame change.
        /// </summary>
        [Declared(Foreign=true)]
        public void SceneFirst()                                        {
            InClip = false;
            InClipLoop = false;
            MySceneHolder.MoveToScene(MySceneHolder[0]);
            CurrentSceneIndex = 0;
            Frame = 0;
        }
        [Declared(Foreign=true)]
        public void SceneLast()                                         {
            InClip = false;
            InClipLoop = false;
            // Assumes there is at least one scene. With none, the index -1 is passed to the
            // holder.
            MySceneHolder.MoveToScene(MySceneHolder[MySceneHolder.SceneCount - 1]);
            CurrentSceneIndex = MySceneHolder.SceneCount - 1;
            Frame = 0;
        }

        /// <summary>
        /// Reads CurrentScene directly, so a current scene must exist.
        /// </summary>
        [Declared(Foreign=true)]
        public int SceneGetLength()                                     {
            return MySceneHolder.CurrentScene.LastTime;
        }
        /// <summary>
        /// Based on the stored index, while GetSceneIndex searches by identity. The two agree as
        /// long as every scene move goes through the methods here.
        /// </summary>
        [Declared(Foreign=true)]
        public int SceneGetIndex()                                      {
            return CurrentSceneIndex + 1;
        }
        [Declared(Foreign=true)]
        public string SceneGetName()                                    {
            return MySceneHolder.CurrentScene.Name;
        }

        [Declared(Foreign=true)]
        public void SceneNext()                                         {
            InClip = false;
            InClipLoop = false;
            // Found by identity rather than from CurrentSceneIndex, and it wraps around: next from
            // the last scene goes to the first, previous from the first goes to the last. If the
            // current scene is not in the list, nothing happens.
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i] == MySceneHolder.CurrentScene) {
                    int NewIndex = i + 1;
                    if (NewIndex >= MySceneHolder.SceneCount) {
                        NewIndex = 0;
                    }
                    MySceneHolder.MoveToScene(MySceneHolder[NewIndex]);
                    CurrentSceneIndex = NewIndex;
                    Frame = 0;
                    return;
                }
            }
        }
        /// <summary>
        /// Example: with four scenes and the first one current, NewIndex -1 wraps to 3.
        /// </summary>
        [Declared(Foreign=true)]
        public void ScenePrevious()                                         {
            InClip = false;
            InClipLoop = false;
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i] == MySceneHolder.CurrentScene) {
                    int NewIndex = i - 1;
                    if (NewIndex < 0) {
                        NewIndex = MySceneHolder.SceneCount - 1;
                    }
                    MySceneHolder.MoveToScene(MySceneHolder[NewIndex]);
                    CurrentSceneIndex = NewIndex;
                    Frame = 0;
                    return;
                }
            }
        }

        [Declared(Foreign=true)]
        public int TimerStart(int Milliseconds, object Function, bool Repeat)    {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("Timer")));
                return 0;
            }
            // Zero or negative intervals throw instead of adding an error, which stops the calling
            // script.
            if (Milliseconds < 1) {
                throw new Exception((string)new LangText("~ErrorInvalidInteger," + Milliseconds));
            }
            if (TestType("TimerStart", Function, "FunctionObject", "function(){...}")) {
                // Only a callback that passes TestType gets a timer. Otherwise 0 is returned and
                // an error is added.
                ScriptTimer NewTimer = new ScriptTimer(Milliseconds, (FunctionObject)Function, Repeat, OnTick);
                // Ids start at 1 and are never reused until ClearTimers, so 0 can safely mean that
                // no timer was started.
                TimerIndex += 1;
                MyTimers.Add(TimerIndex, NewTimer);
                // Started only after it is stored, so the id already maps to the timer when it
                // starts running.
                NewTimer.Start();
                return TimerIndex;
            }
            return 0;
        }

        [Declared(Foreign=true)]
        public void TimerStop(int Index)
        {
            if (!Keyboard.F5) {
                AddError(Lang.Get("ErrorProVersionRequired", Lang.Get("Timer")));
                return;
            }
            if (MyTimers.ContainsKey(Index)) {
                ScriptTimer Timer = MyTimers[Index];
                // Removed before stopping, so the id is already gone if Stop raises a tick or
                // throws. Unknown ids are ignored.
                MyTimers.Remove(Index);
                Timer.Stop();
            }
        }

        /// <summary>
        /// Not gated by Keyboard.F5. Resetting TimerIndex makes the next TimerStart return 1 again,
        /// so ids from before the clear can match timers started after it.
        /// </summary>
        public void ClearTimers()
        {
            foreach (KeyValuePair<int, ScriptTimer> Item in MyTimers) {
                Item.Value.Stop();
            }
            MyTimers.Clear();
            TimerIndex = 0;
        }

        /// <summary>
        /// Hands the shared player cache to the current scene along with the value. A non-null
        /// result is recorded as one error.
        /// </summary>
        public void PlayFrameSounds(int NewPlaySounds)
        {
            string Error = MySceneHolder.CurrentScene.PlaySounds(NewPlaySounds, MySounds);
            if (Error != null) {
                AddError(Error);
            }
        }

        /// <summary>
        /// Only cached players are affected. Unlike SoundPlay, a name that has never been loaded is
        /// ignored without an error.
        /// </summary>
        [Declared(Foreign=true)]
        public void SoundStop(string Sound)
        {
            if (MySounds.ContainsKey(Sound)) {
                MySounds[Sound].Stop();
            }
        }
        /// <summary>
        /// Same rule as SoundStop.
        /// </summary>
        [Declared(Foreign=true)]
        public void SoundPause(string Sound)
        {
            if (MySounds.ContainsKey(Sound)) {
                MySounds[Sound].Pause();
            }
        }
        [Declared(Foreign=true)]
        public void SoundResume(string Sound)
        {
            // Resuming a sound that has never played starts it from the beginning without looping.
            if (MySounds.ContainsKey(Sound)) {
                MySounds[Sound].Resume();
            }
            else {
                SoundPlay(Sound, false);
            }
        }

        /// <summary>
        /// Looping is chosen per call, so the same cached player can be played once and later
        /// looped.
        /// </summary>
        [Declared(Foreign=true)]
        public void SoundPlay(string Sound, bool Loop)                                 {
            AudioPlayer Player = GetSoundPlayer(Sound);
            if (Player != null) {
                if (Loop) {
                    Player.PlayLoop();
                }
                else {
                    Player.Play();
                }
            }
        }

        /// <summary>
        /// Creates a player only once per sound name and caches it, even when it reports an error,
        /// so a broken sound does not retry on every call. A null return means the name is missing,
        /// is not a sound, or its download failed.
        /// </summary>
        private AudioPlayer GetSoundPlayer(string Sound)                               {
            AudioPlayer Player = null;
            if (MySceneHolder.Library.Contains(Sound)) {
                ILibraryItem Item = MySceneHolder.Library.Items[Sound];
                if (Item.Type == LibraryItemTypes.Sound) {
                    if (MySounds.ContainsKey(Sound))   {
                        Player = MySounds[Sound];
                    }
                    else {
                        // Embedded sound: the bytes stored in the item's Value are handed to the
                        // player.
                        Player = new AudioPlayer((byte[])((SoundItem)Item).Value);
                        if (Player.HasError) {
                            AddError(Player.Error);
                        }
                        MySounds.Add(Sound, Player);
                    }
                }
                else if (Item.Type == LibraryItemTypes.SoundLink) {
                    SoundItem SItem = (SoundItem)Item;
                    // An empty MP3Url returns null with no error. Inside this branch the URL is
                    // always non-empty, so the following empty-URL branch is never taken.
                    if (!string.IsNullOrEmpty(SItem.MP3Url)) {
                        if (MySounds.ContainsKey(Sound))   {
                            Player = MySounds[Sound];
                        }
                        else if (string.IsNullOrEmpty(SItem.MP3Url)) {
                            Player = new AudioPlayer();
                            MySounds.Add(Sound, Player);
                        }
                        else {
                            string Error = null;
                            // The file is fetched through the cache. A cache warning in Error is
                            // reported only when the player itself loaded without an error.
                            string FileName = HCCache.Get(SItem.MP3Url, "mp3", ref Error);
                            if (FileName != null) {
                                Player = new AudioPlayer(FileName);
                                if (Player.HasError) {
                                    AddError(Player.Error);
                                }
                                else if (Error != null) {
                                    AddError(Error);
                                }
                                MySounds.Add(Sound, Player);
                            }
                            else    {
                                AddError(Lang.Get("ErrorSoundDownloading"));
                            }
                        }
                    }
                }
                else    {
                    // A library item of another type under this name is reported the same way as a
                    // missing one.
                    AddError(Lang.Get("ErrorSoundNotFound", Sound));
                }
            }
            else {
                AddError(Lang.Get("ErrorSoundNotFound", Sound));
            }
            return Player;
        }

        /// <summary>
        /// Even a query creates and caches the player, so reading the duration of a sound that has
        /// never played loads it. -1 means there is no player.
        /// </summary>
        [Declared(Foreign=true)]
        public double SoundGetDuration(string Sound)                    {
            AudioPlayer Item = GetSoundPlayer(Sound);
            if (Item != null) {
                return Item.Duration;
            }
            return -1;
        }
        /// <summary>
        /// Returns -1 when no player is available.
        /// </summary>
        [Declared(Foreign=true)]
        public double SoundGetPosition(string Sound)                    {
            AudioPlayer Item = GetSoundPlayer(Sound);
            if (Item != null) {
                return Item.CurrentPosition;
            }
            return -1;
        }
        /// <summary>
        /// Like the getters, this loads the sound first if it has no player yet.
        /// </summary>
        [Declared(Foreign=true)]
        public void SoundSetPosition(string Sound, double Seconds)       {
            AudioPlayer Item = GetSoundPlayer(Sound);
            if (Item != null) {
                Item.CurrentPosition = Seconds;
            }
        }
        [Declared(Foreign=true)]
        public double SoundGetVolume(string Sound)                      {
            AudioPlayer Item = GetSoundPlayer(Sound);
            if (Item != null) {
                return Item.Volume;
            }
            return -1;
        }
        /// <summary>
        /// Volume is passed as an integer, while SoundGetVolume returns a double.
        /// </summary>
        [Declared(Foreign=true)]
        public void SoundSetVolume(string Sound, int Volume)            {
            AudioPlayer Item = GetSoundPlayer(Sound);
            if (Item != null) {
                Item.Volume = Volume;
            }
        }
        [Declared(Foreign=true)]
        public double GetTime()                                         { return MyFrame; }
        /// <summary>
        /// SetTime and SetFrame write the field directly, skipping the Frame setter, so no
        /// OnPositionChanged is raised and MyLastPosition is left unchanged.
        /// </summary>
        [Declared(Foreign=true)]
        public void SetTime(double value)                               { MyFrame = value; }
        /// <summary>
        /// Example: after Frame = 12.75, GetTime returns 12.75 and GetFrame returns 12.
        /// </summary>
        [Declared(Foreign=true)]
        public int GetFrame()                                           { return (int)MyFrame; }
        /// <summary>
        /// The integer is widened to a double, so GetTime then returns a whole number.
        /// </summary>
        [Declared(Foreign=true)]
        public void SetFrame(int value)                                 { MyFrame = value; }
        [Declared(Foreign=true)]
        public int GetSceneIndex()                                      {
            // One-based like SceneGetIndex, but found by comparing scene objects.
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i] == MySceneHolder.CurrentScene) {
                    return i + 1;
                }
            }
            // Raised only when the current scene is not in the holder's list.
            throw new Exception((string)new LangText("~ErrorVariableGet"));
        }
        /// <summary>
        /// Throws instead of returning null when the current scene is not listed, while
        /// SceneGetName reads CurrentScene directly.
        /// </summary>
        [Declared(Foreign=true)]
        public string GetSceneName()                                    {
            for (int i=0; i<MySceneHolder.SceneCount; i++)  {
                if (MySceneHolder[i] == MySceneHolder.CurrentScene) {
                    return MySceneHolder[i].Name;
                }
            }
            throw new Exception((string)new LangText("~ErrorVariableGet"));
        }

        /// <summary>
        /// Returns null outside 1 to SceneCount without adding an error, unlike GotoSceneIndex.
        /// </summary>
        [Declared(Foreign=true)]
        public string SceneGetNameAt(int Index)                         {
            if (Index > 0 && Index <= MySceneHolder.SceneCount) {
                return MySceneHolder[Index - 1].Name;
            }
            return null;
        }

        /// <summary>
        /// Because Stop is followed by position 0, a later VideoResume starts from the beginning.
        /// VideoPause uses the same Stop but keeps the position.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void VideoStop(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoStop", GetScriptObject(ScriptId), "VideoViewer")) {
                    VideoViewer Viewer = (VideoViewer)GetScriptObject(ScriptId);
                    Viewer.Stop();
                    Viewer.Position = 0;
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void VideoPlay(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoPlay", GetScriptObject(ScriptId), "VideoViewer")) {
                    VideoViewer Viewer = (VideoViewer)GetScriptObject(ScriptId);
                    // Play always restarts from 0. Resume continues from the current position.
                    Viewer.Position = 0;
                    Viewer.Resume();
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void VideoResume(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoResume", GetScriptObject(ScriptId), "VideoViewer")) {
                    ((VideoViewer)GetScriptObject(ScriptId)).Resume();
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public void VideoPause(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoPause", GetScriptObject(ScriptId), "VideoViewer")) {
                    ((VideoViewer)GetScriptObject(ScriptId)).Stop();
                }
            }
        }
        [Declared(Foreign=true)]
        public string VideoCanPlay(string Extension)
        {
            return "maybe";
        }

        /// <summary>
        /// Returns -1 after a failed check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public double VideoGetDuration(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoGetDuration", GetScriptObject(ScriptId), "VideoViewer")) {
                    return ((VideoViewer)GetScriptObject(ScriptId)).Duration;
                }
            }
            return -1;
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public double VideoGetPosition(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoGetPosition", GetScriptObject(ScriptId), "VideoViewer")) {
                    return ((VideoViewer)GetScriptObject(ScriptId)).Position;
                }
            }
            return -1;
        }
        /// <summary>
        /// Seconds are written straight to Position, without a range check.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void VideoSetPosition(string ScriptId, double Seconds)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoSetPosition", GetScriptObject(ScriptId), "VideoViewer")) {
                    ((VideoViewer)GetScriptObject(ScriptId)).Position = Seconds;
                }
            }
        }
        [Declared(Foreign=true, HasScriptId = true)]
        public double VideoGetVolume(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoGetVolume", GetScriptObject(ScriptId), "VideoViewer")) {
                    return ((VideoViewer)GetScriptObject(ScriptId)).Volume;
                }
            }
            return -1;
        }

        /// <summary>
        /// Takes an integer volume, which VideoGetVolume reads back as a double.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void VideoSetVolume(string ScriptId, int Volume)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("VideoSetVolume", GetScriptObject(ScriptId), "VideoViewer")) {
                    ((VideoViewer)GetScriptObject(ScriptId)).Volume = Volume;
                }
            }
        }

        /// <summary>
        /// MP4Url and the flags are forwarded unchanged. CloseVideo below calls Close on the same
        /// viewer.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void OpenVideo(string ScriptId, string MP4Url, bool Loop, bool AutoPlay, bool ShowControls)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenVideo", GetScriptObject(ScriptId), "VideoViewer")) {
                    ((VideoViewer)GetScriptObject(ScriptId)).Open(MP4Url, Loop, AutoPlay, ShowControls);
                }
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void CloseVideo(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("CloseVideo", GetScriptObject(ScriptId), "VideoViewer")) {
                    ((VideoViewer)GetScriptObject(ScriptId)).Close();
                }
            }
        }

        /// <summary>
        /// Relative scroll: both offsets are read, increased by X and Y, and written back.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageGridScrollBy(string ScriptId, int X, int Y)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenImageGridIndex", GetScriptObject(ScriptId), "ImageGridViewer")) {
                    ImageGridViewer Viewer = (ImageGridViewer)GetScriptObject(ScriptId);
                    Viewer.ScrollX = Viewer.ScrollX + X;
                    Viewer.ScrollY = Viewer.ScrollY + Y;
                }
            }
        }

        /// <summary>
        /// Absolute scroll: both offsets are overwritten.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ImageGridScrollTo(string ScriptId, int X, int Y)
        {
            if (TestScriptId(ScriptId)) {
                if (TestType("OpenImageGridIndex", GetScriptObject(ScriptId), "ImageGridViewer")) {
                    ImageGridViewer Viewer = (ImageGridViewer)GetScriptObject(ScriptId);
                    Viewer.ScrollX = X;
                    Viewer.ScrollY = Y;
                }
            }
        }

        /// <summary>
        /// Scrolling of the main movie is left to the OnScroll handler, and without one the call
        /// does nothing.
        /// </summary>
        [Declared(Foreign=true)]
        public void ScrollBy(int X, int Y)
        {
            if (OnScroll != null)   {
                OnScroll(true, X, Y);
            }
        }

        [Declared(Foreign=true)]
        public void ScrollTo(int X, int Y)
        {
            if (OnScroll != null)   {
                OnScroll(false, X, Y);
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ItemMoveToBack(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                Sprite Sprite = GetScriptSprite(ScriptId);
                // The sprite lookup sees only script ids. An id that is only a state passes
                // TestScriptId but gives a null sprite here.
                Sprite.Parent.PlayerMoveToBottom(Sprite);
            }
        }

        /// <summary>
        /// The four stacking methods differ only in the parent call they make: to the top, to the
        /// bottom, one step up or one step down.
        /// </summary>
        [Declared(Foreign=true, HasScriptId = true)]
        public void ItemMoveToFront(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                Sprite Sprite = GetScriptSprite(ScriptId);
                Sprite.Parent.PlayerMoveToTop(Sprite);
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ItemMoveForward(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                Sprite Sprite = GetScriptSprite(ScriptId);
                Sprite.Parent.PlayerMoveUp(Sprite);
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ItemMoveBackward(string ScriptId)
        {
            if (TestScriptId(ScriptId)) {
                Sprite Sprite = GetScriptSprite(ScriptId);
                Sprite.Parent.PlayerMoveDown(Sprite);
            }
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public void ItemDelete(string ScriptId)
        {
            // TestStateId has passed, so the id is a state key. A plain script id is reported by
            // TestStateId as not a state and is never deleted.
            if (TestStateId(ScriptId)) {
                ItemState State = MyStateIds[ScriptId];
                // The state's Scene is passed down and used when announcing the item and every
                // nested child.
                RemoveNestedSprite(State.Sprite, State.Scene);
            }
        }
        /// <summary>
        /// Deletes the sprite before visiting nested timeline children. Each child is announced
        /// through OnRemoveSprite with the scene of the top-level item, not with its own inner
        /// scene.
        /// </summary>
        private void RemoveNestedSprite(Sprite S, int Scene)
        {
            // PlayerDelete runs before the event, so handlers are told about a sprite that has
            // already been deleted from its parent.
            S.Parent.PlayerDelete(S);
            if (OnRemoveSprite != null) {
                OnRemoveSprite(S.ParentScriptId, S, Scene);
            }
            ILibraryItem Item = MySceneHolder.Library[S.ItemName];
            if (Item.Type == LibraryItemTypes.Timeline) {
                ISceneHolder Movie = ((Timeline)Item).TimelineData;
                // Every loop runs backwards so that PlayerDelete, which removes from the list
                // being walked, cannot shift the positions that are still to be visited.
                for (int i=Movie.SceneCount - 1; i>=0; i--) {
                    for (int j=Movie[i].LayerCount - 1; j>=0; j--) {
                        for (int x=Movie[i][j].Count - 1; x>=0; x--) {
                            Sprite Sprite = Movie[i][j][x];
                            RemoveNestedSprite(Sprite, Scene);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by ItemDuplicate to compare the parent paths of the source id and the new id.
        /// </summary>
        private string GetParentId(string NewScriptId)
        {
            if (string.IsNullOrEmpty(NewScriptId)) {
                return "";
            }
            int DotPos = NewScriptId.LastIndexOf('.');
            if (DotPos == -1) {
                return "";
            }
            // The trailing dot is kept so a child id can be appended directly. "a.b.c" gives
            // "a.b.", an id with no dot gives "", and null or empty also gives "".
            return NewScriptId.Substring(0, DotPos + 1);
        }

        [Declared(Foreign=true, HasScriptId = true)]
        public ItemState ItemDuplicate(string ScriptId, string NewScriptId)
        {
            if (TestStateId(ScriptId)) {
                // An empty new id returns null without adding an error, unlike the other refusals
                // below.
                if (string.IsNullOrEmpty(NewScriptId)) {
                    return null;
                }
                string OldParentId = GetParentId(ScriptId);
                string NewParentId = GetParentId(NewScriptId);

                if (OldParentId != NewParentId) {
                    // Reaching here means both ids name the same parent path, so a duplicate
                    // always stays a sibling of its source. Example: "menu.a" and "menu.b" both
                    // give the parent "menu.".
                    Console.WriteLine(OldParentId + " ?? " + NewParentId);
                    AddError(Lang.Get("ErrorParentScriptId", ScriptId, NewScriptId));
                    return null;
                }
                // The new id must be free in both maps.
                if (MyScriptIds.ContainsKey(NewScriptId) || MyStateIds.ContainsKey(NewScriptId)) {
                    AddError(Lang.Get("ErrorScriptIdExists"));
                    return null;
                }
                // TestStateId has passed, so ScriptId is a key of MyStateIds and this lookup
                // cannot miss.
                ItemState State = MyStateIds[ScriptId];
                // The copy is made by the source sprite's own parent, so it lands in the same
                // container.
                Sprite NewSprite = State.Sprite.Parent.PlayerDuplicate(State.Sprite);
                NewSprite.PlayerSetScriptId(NewScriptId);
                if (OnAddSprite != null) {
                    // AddNestedSprite calls OnAddSprite without a null check, so it may only be
                    // reached while a handler is attached. Without one, the sprite is still
                    // duplicated and renamed, but it is not announced and its nested ids are not
                    // rewritten.
                    AddNestedSprite(OldParentId, NewParentId, NewSprite, NewSprite.State.Scene);
                }
                // Returns the new sprite's state object to the script.
                return NewSprite.State;
            }
            return null;
        }

        /// <summary>
        /// Prints each sprite's item name and full id to the console, indented one tab per nested
        /// timeline level. The header line appears only at the top level.
        /// </summary>
        private void GetDebugData(ISceneHolder NewMovie, int Indent)
        {
            if (Indent == 0) {
                Console.WriteLine("Debug -----------------------");
            }
            string T = new string('\t', Indent);
            for (int i=0; i<NewMovie.SceneCount; i++) {
                for (int j=0; j<NewMovie[i].LayerCount; j++) {
                    for (int x=0; x<NewMovie[i][j].Count; x++) {
                        Sprite Sprite = NewMovie[i][j][x];
                        Console.WriteLine(T + Sprite.ItemName + " " + Sprite.ParentScriptId + Sprite.ScriptId);
                        ILibraryItem Item = NewMovie.Library[Sprite.ItemName];
                        if (Item.Type == LibraryItemTypes.Timeline) {
                            GetDebugData(((Timeline)Item).TimelineData, Indent + 1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Announces a sprite and everything under it in depth-first order, parent before children.
        /// For a timeline it registers the new state, then extends both parent paths by one segment
        /// before recursing, so each nested id gets the same prefix as its container.
        /// </summary>
        private void AddNestedSprite(string OldParentId, string NewParentId, Sprite S, int Scene)
        {
            // Raised before the timeline state is added and before any child is renamed.
            OnAddSprite(NewParentId, S, Scene);
            ILibraryItem Item = MySceneHolder.Library[S.ItemName];
            if (Item.Type == LibraryItemTypes.Timeline) {
                ((Timeline)Item).AddState(S);
                // A timeline without its own id still needs a path segment, so "~." stands in for
                // it. Nested ids below an anonymous timeline still stay distinct from those of its
                // siblings.
                if (!string.IsNullOrEmpty(S.ScriptId))   {
                    // Example: a timeline with the id b under the prefix "menu." turns the prefix
                    // into "menu.b." for its children.
                    NewParentId += S.ScriptId + ".";
                    OldParentId += S.ScriptId + ".";
                }
                else {
                    NewParentId += "~.";
                    OldParentId += "~.";
                }
                ISceneHolder Movie = ((Timeline)Item).TimelineData;
                // These loops run forwards because only ids change here and no sprite is removed.
                for (int i=0; i<Movie.SceneCount; i++) {
                    for (int j=0; j<Movie[i].LayerCount; j++) {
                        for (int x=0; x<Movie[i][j].Count; x++) {
                            Sprite Sprite = Movie[i][j][x];
                            // Only named children are renamed. Unnamed children are still recursed
                            // into, so named descendants deeper down still receive the prefix.
                            if (!string.IsNullOrEmpty(Sprite.ScriptId)) {
                                // PlayerSetScriptId receives the full prefixed id. A second visit
                                // to the same child would add the prefix again.
                                Sprite.PlayerSetScriptId(NewParentId + Sprite.ScriptId);
                            }
                            AddNestedSprite(OldParentId, NewParentId, Sprite, Scene);
                        }
                    }
                }
            }
        }
    }
}
