/*
 * Sprite ties one library item to a list of keyframes inside a layer, reads and writes them as
 * XML, and draws, hit-tests and plays them at a given time. Render, RenderObjects and PlaySounds
 * each pick the active frame through the shared MyLastFrameIndex cache. Render then dispatches on
 * the library item's type to an item Draw method. Each of those runs GetFrameDetails (which runs
 * GetCurve before GetTransition), then GetDrawBox to transform the canvas, then DrawGrabs, which
 * refills MyGrabPoints and MyRotatePoint when its Edit argument is true. OnMouseMove, PointInBox,
 * IsFrameInSelection, GetBounds and RenderGrab read those points, so they show where the sprite
 * was last drawn.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;
using QuataRex.CustomValues;
using QuataRex.Scripting.CustomObjects;
using QuataRex.Scripting;
using QuataRex.Controls;
using QuataRex.Utilities;
using QuataRex.AudioVideo;
using QuataRex;
using SolbeRia;
using SolbeRia.Xml;
using SolbeRia.Languages;

namespace QuataRex.Animation
{
    /// <summary>
    /// A sprite in an animation or timeline.
    /// </summary>
    public class Sprite : IUndoItemList, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// MyItem is the library key for the sprite's item. Library lookups, the Sounds dictionary
        /// in PlaySounds and the item attribute written by ToXml all use it. The copy constructor
        /// can replace it with the id of a new temporary timeline.
        /// </summary>
        private string MyItem;
        /// <summary>
        /// MyScriptId is the last segment of the sprite's script id. In play mode the drawing code
        /// joins ParentScriptId and ScriptId into one key and asks the item for runtime content,
        /// colors and font sizes under that key.
        /// </summary>
        private string MyScriptId;
        /// <summary>
        /// MyParentScriptId is the dotted prefix written by PlayerSetScriptId. It keeps its
        /// trailing dot, so plain concatenation with MyScriptId rebuilds the full id, and it is
        /// null when the id has no dot.
        /// </summary>
        private string MyParentScriptId;
        /// <summary>
        /// MyParent is the owning layer. Its Parent, and that object's Parent, lead to the
        /// ISceneHolder that supplies the library, the movie type and the selection state. Every
        /// chained lookup below returns a default value when a link in that chain is null.
        /// </summary>
        private Layer MyParent;

        /// <summary>
        /// MyRotatePoint is the screen position of the rotate handle. DrawGrabs places it to the
        /// right of the right-middle handle, OnMouseMove hit-tests it before any other handle, and
        /// RenderGrab draws the diamond marker there.
        /// </summary>
        private HCPoint MyRotatePoint;
        /// <summary>
        /// MyCenterPoint is the sprite's center in screen space before the pivot offset is added.
        /// GetFrameDetails sets it only in edit mode, and RenderGrab draws a crosshair there when
        /// it differs from the center handle.
        /// </summary>
        private HCPoint MyCenterPoint;

        /// <summary>
        /// This caches the index of the frame found at the last lookup. It is -1 when no frame has
        /// a time at or before the requested time.
        /// </summary>
        private int MyLastFrameIndex = -1;

        /// <summary>
        /// MyGrabPoints holds screen-space handle positions indexed [column, row]: 0 is left/top, 1
        /// is middle and 2 is right/bottom. DrawGrabs refills it whenever it is drawn in edit mode.
        /// </summary>
        private HCPoint[,] MyGrabPoints = new HCPoint[3, 3];

        /// <summary>
        /// MyFrames holds the keyframes. LastTime, StateFrame, HasFrame without a timeline, and the
        /// frame lookups in PlaySounds, Render and RenderObjects read it as sorted by Time
        /// ascending. AddFrame appends without sorting, and Sort restores that order.
        /// </summary>
        private List<Frame> MyFrames = new List<Frame>();

        // Grab
        private static GrabType[,] MyGrabTypes = LoadGrabTypes();

        /// <summary>
        /// MyCurveEndPoint is the screen position of the transition's end point. GetCurve writes
        /// it, and RenderGrab draws a crosshair there while HasCurve is true.
        /// </summary>
        private HCPoint MyCurveEndPoint;

        // Render Info
        private bool CanRotate = true;
        /// <summary>
        /// MyCurrentFrame is the frame chosen by the last Render, RenderObjects or PlaySounds call,
        /// or the one set by the UseTimeline setter. It is null when no frame is active.
        /// RemoveFrame and RemoveItem clear it when its frame is removed, so nothing keeps drawing
        /// a frame that is gone.
        /// </summary>
        private Frame MyCurrentFrame;
        /// <summary>
        /// MyPressed and MyOver are set from outside this class and only choose which look is
        /// drawn. DrawButton, DrawInputSlider and DrawLink check Pressed before Over, so a pressed
        /// sprite shows the pressed look even while the mouse is over it.
        /// </summary>
        private bool MyPressed;
        private bool MyOver;

        // Fixed
        private bool MyLock;
        /// <summary>
        /// MyHidden makes Render skip the sprite entirely in edit mode and makes OnMouseMove ignore
        /// it there. In play mode no code in this class reads it apart from saving and matching.
        /// </summary>
        private bool MyHidden;
        /// <summary>
        /// MyUseTimeline starts true. ToXml writes the attribute only when UseTimeline reads false,
        /// so a file with no attribute loads as true.
        /// </summary>
        private bool MyUseTimeline = true;
        /// <summary>
        /// MyCenterOfRotation enables the center handle in OnMouseMove and the plus and pivot
        /// markers in RenderGrab. Loading turns it on whenever a frame carries a pivot angle or
        /// radius.
        /// </summary>
        private bool MyCenterOfRotation;

        // Calculated
        private bool HasCurve;
        /// <summary>
        /// IsLine is set to true only by DrawLine. Once it is set, OnMouseMove offers only the
        /// middle-row handles as line start and end, rotation is not offered, and RenderGrab skips
        /// the outline, the rotate handle and the other handle rows.
        /// </summary>
        private bool IsLine;
        /// <summary>
        /// Many of the Draw methods write IsInteractive on every render, and the rest leave the
        /// last value. In play mode OnMouseMove reports hover only for sprites whose flag is set.
        /// </summary>
        private bool IsInteractive;
        private bool MyToggle;
        /// <summary>
        /// MyIsSound, MyIsTimeline, MyAllowSkew and MyHasScriptId are tri-state caches: 0 is not
        /// yet looked up, -1 is no and 1 is yes.
        /// </summary>
        private int MyIsSound;
        /// <summary>
        /// MyIsTimeline caches whether the library holds ItemName as a timeline. The ItemName
        /// setter resets it to 0 along with MyIsSound.
        /// </summary>
        private int MyIsTimeline;
        private int MyAllowSkew;
        /// <summary>
        /// MyState, when set, replaces the frames as the source of position, size, angle, opacity
        /// and visibility in GetFrameDetails and IsCurrentVisible. No transition is applied to it,
        /// because its span stays 0.
        /// </summary>
        private ItemState MyState;
        /// <summary>
        /// MyCurveDetails holds the arc built by GetCurve. GetTransition reads its center, radius
        /// and angles in movie units, and RenderGrab reads its zoomed center and radius to draw the
        /// arc on screen.
        /// </summary>
        private CurveDetails MyCurveDetails;
        private int MyHasScriptId;

        /// <summary>
        /// GrabRadius is the half-size in pixels of every square handle hit area and of the drawn
        /// handles.
        /// </summary>
        private int GrabRadius = 6;

        /// <summary>
        /// The draw order is center, then the edge midpoints, then the corners, so the corner
        /// handles paint on top where they overlap. Each pair is (column, row) into MyGrabPoints.
        /// </summary>
        private HCPoint[] RenderGrabOrder = new HCPoint[] { new HCPoint(1, 1), new HCPoint(1, 0), new HCPoint(2, 1), new HCPoint(1, 2), new HCPoint(0, 1), new HCPoint(0, 0), new HCPoint(2, 0), new HCPoint(2, 2), new HCPoint(0, 2) };

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets/Sets a sprite's state. Used for editing infomation.
        /// </summary>
        public ItemState State
        {
            set
            {
                // A non-null state makes Render draw from it instead of from the timeline frames,
                // because GetFrameDetails checks State first. OnMouseMove also reads its
                // visibility when the timeline is off.
                MyState = value;
            }
            get
            {
                return MyState;
            }
        }

        /// <summary>
        /// Gets the FindMovie that owns this sprite.
        /// </summary>
        public ISceneHolder FindHolder
        {
            get
            {
                // The holder is three steps up: the layer, the layer's parent, then that object's
                // parent. Any missing link gives null, exactly as the private FindMovie does.
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                {
                    return Parent.Parent.Parent;
                }
                return null;
            }
        }

        #endregion

        #region Private Functions

        private static GrabType[,] LoadGrabTypes()
        {
            // The table is indexed [column, row] like MyGrabPoints. OnMouseMove can therefore turn
            // the handle cell it hit straight into a GrabType, and the center cell maps to Over.
            GrabType[,] NewTypes = new GrabType[3, 3];
            NewTypes[0, 0] = GrabType.TopLeft;
            NewTypes[1, 0] = GrabType.Top;
            NewTypes[2, 0] = GrabType.TopRight;

            NewTypes[0, 1] = GrabType.Left;
            NewTypes[1, 1] = GrabType.Over;
            NewTypes[2, 1] = GrabType.Right;

            NewTypes[0, 2] = GrabType.BottomLeft;
            NewTypes[1, 2] = GrabType.Bottom;
            NewTypes[2, 2] = GrabType.BottomRight;
            return NewTypes;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new sprite object.
        /// </summary>
        /// <param name="NewParent">The layer that the sprite belongs to.</param>
        public Sprite(Layer NewParent)
        {
            // The new sprite has no frames. Render, RenderGrab, RenderOtherGrab and PlaySounds do
            // nothing for it, and OnMouseMove returns null until a frame is added.
            MyParent = NewParent;
        }

        /// <summary>
        /// Indicates whether this sprite has the same details as another sprite.
        /// </summary>
        /// <param name="OldSprite">The sprite to compare with.</param>
        /// <returns>Returns true if the sprites match.</returns>
        public bool Match(Sprite OldSprite)
        {
            // Match compares the saved attributes and each frame in order. Frames in a different
            // order do not match.
            if (MyItem != OldSprite.ItemName)
            {
                return false;
            }
            if (MyScriptId != OldSprite.ScriptId)
            {
                return false;
            }
            if (MyLock != OldSprite.Lock)
            {
                return false;
            }
            if (MyHidden != OldSprite.Hidden)
            {
                return false;
            }
            // The frame counts are compared before the loop, so OldSprite[i] below stays in range
            // for every i.
            if (MyFrames.Count != OldSprite.Count)
            {
                return false;
            }
            if (MyUseTimeline != OldSprite.UseTimeline)
            {
                return false;
            }
            for (int i = 0; i < MyFrames.Count; i++)
            {
                // Frame.Match decides what counts as the same frame, and the first mismatch ends
                // the scan with false.
                if (!MyFrames[i].Match(OldSprite[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads a sprite object from an xml node.
        /// </summary>
        /// <param name="NewParent">The layer that the sprite belongs to.</param>
        /// <param name="N">The xml node.</param>
        public Sprite(Layer NewParent, XmlNode N)
        {
            MyParent = NewParent;
            // Every attribute is optional and keeps its field default when absent. UseTimeline
            // defaults to true, matching ToXml, which writes it only when false.
            if (N["item"] != null)
            {
                MyItem = N["item"].Value;
            }
            if (N["scriptid"] != null)
            {
                MyScriptId = N["scriptid"].Value;
            }
            if (N["lock"] != null)
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                // FormatException for any other text, so a malformed flag stops the whole load.
                // ToXml writes the bool's own ToString, which reads back here.
                MyLock = Convert.ToBoolean(N["lock"].Value);
            }
            if (N["hidden"] != null)
            {
                MyHidden = Convert.ToBoolean(N["hidden"].Value);
            }
            if (N["usetimeline"] != null)
            {
                MyUseTimeline = Convert.ToBoolean(N["usetimeline"].Value);
            }
            if (N["centerofrotation"] != null)
            {
                MyCenterOfRotation = Convert.ToBoolean(N["centerofrotation"].Value);
            }
            // Frames are read in document order.
            XmlNode Child = N.FirstChild;
            Frame T;
            // LastTime starts at -1, so a first frame at time 0 or later always passes the
            // duplicate check below.
            int LastTime = -1;
            while (Child != null)
            {
                // Element names are compared in lower case, and children that are not frame
                // elements are skipped without error.
                string Lower = Tools.StringToLower(Child.Name);
                if (Lower == "frame")
                {
                    // The frame is built with this sprite as its owner before the duplicate-time
                    // check. A duplicate is therefore still constructed, but it is never stored.
                    T = new Frame(this, Child);
                    // A frame with the same time as the previous kept frame is dropped, so
                    // duplicate keyframes in the file collapse to the first.
                    if (T.Time != LastTime)
                    {
                        // Frames are appended in file order without sorting. The lookups that
                        // assume ascending time rely on the file already being in that order, as
                        // ToXml writes it.
                        MyFrames.Add(T);
                        // UseTimeline is read after the usetimeline attribute so the check sees
                        // the loaded value. Without a timeline, LastTime only advances on time 0,
                        // so only repeated time-0 frames are dropped.
                        if (UseTimeline || T.Time == 0)
                        {
                            LastTime = T.Time;
                        }
                        // Any frame with a pivot angle or radius turns on the center of rotation
                        // even if the attribute said false.
                        if (T.CAngle != 0 || T.CRadius != 0)
                        {
                            MyCenterOfRotation = true;
                        }
                    }
                }
                Child = Child.NextSibling;
            }
        }

        /// <summary>
        /// Gets/Sets whether the sprite's center of rotation is shown and used.
        /// </summary>
        public bool CenterOfRotation
        {
            set
            {
                // The change is raised only when the value really changes, so setting the same
                // value twice sends one notification at most.
                if (MyCenterOfRotation != value)
                {
                    MyCenterOfRotation = value;
                    GlobalChange.ChangeValue(this, "CenterOfRotation");
                }
            }
            get
            {
                return MyCenterOfRotation;
            }
        }

        /// <summary>
        /// Gets/sets whether this sprite is pressed.
        /// </summary>
        public bool Pressed
        {
            set
            {
                // Pressed, Toggle and Over store their value without raising a change, unlike
                // Lock, Hidden or ScriptId, so they do not show up as edits.
                MyPressed = value;
            }
            get
            {
                return MyPressed;
            }
        }

        /// <summary>
        /// Gets/sets whether this sprite is used as toogle buttons (not one-shot).
        /// </summary>
        public bool Toggle
        {
            set
            {
                MyToggle = value;
            }
            get
            {
                return MyToggle;
            }
        }

        /// <summary>
        /// Gets/sets whether this sprite has the mouse over it.
        /// </summary>
        public bool Over
        {
            set
            {
                MyOver = value;
            }
            get
            {
                return MyOver;
            }
        }


        /// <summary>
        /// Gets whether this sprite is in an animation.
        /// </summary>
        public bool IsAnimation
        {
            get
            {
                // IsAnimation walks the same three-step chain as FindHolder and is false when any
                // step is missing. UseTimeline, ScriptId and ParentScriptId read it to override
                // their stored values.
                if (MyParent != null)
                {
                    if (MyParent.Parent != null)
                    {
                        if (MyParent.Parent.Parent != null)
                        {
                            return (MyParent.Parent.Parent.MovieType == MovieTypes.AnimationOrVideo);
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the owner layer of this sprite.
        /// </summary>
        public Layer Parent
        {
            get
            {
                return MyParent;
            }
        }

        /// <summary>
        /// Gets the owner layer of this sprite.
        /// </summary>
        public object ParentItem
        {
            set
            {
                // The value is cast to Layer, so assigning any other type throws
                // InvalidCastException. Null is accepted and detaches the sprite, after which
                // every chained library lookup returns its default.
                MyParent = (Layer)value;
            }
            get
            {
                return MyParent;
            }
        }

        /// <summary>
        /// Gets the current frame.
        /// </summary>
        public Frame CurrentFrame
        {
            get
            {
                // CurrentFrame reflects the last lookup, not the current time. It stays as it was
                // until Render, RenderObjects or PlaySounds runs for a new time.
                return MyCurrentFrame;
            }
        }

        /// <summary>
        /// Gets the frame that state information is stored into.
        /// </summary>
        public Frame StateFrame
        {
            // Only a first frame at time 0 counts, which the UseTimeline setter ensures when it
            // turns the timeline off.
            get
            {
                if (UseTimeline)
                {
                    return null;
                }
                else
                {
                    // Checking index 0 is enough because the frames are kept sorted, so a time-0
                    // frame, if there is one, sits first.
                    if (MyFrames.Count > 0 && MyFrames[0].Time == 0)
                    {
                        return MyFrames[0];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets whether this sprite is visible depending on the usetimeline and state.
        /// </summary>
        public bool IsCurrentVisible
        {
            get
            {
                // With the timeline on, visibility follows the last looked-up frame, and no frame
                // means not visible. With it off, only State counts, so a sprite with a state
                // frame but no State reads as not visible here.
                if (UseTimeline)
                {
                    if (MyCurrentFrame == null)
                    {
                        return false;
                    }
                    else
                    {
                        return MyCurrentFrame.Visible;
                    }
                }
                else if (State != null)
                {
                    return State.Visible;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the last time in this sprite.
        /// </summary>
        public int LastTime
        {
            // LastTime assumes the frames are sorted, since it reads the last entry.
            get
            {
                if (MyFrames.Count == 0 || !UseTimeline)
                {
                    return 0;
                }
                else
                {
                    // For frames at 0, 40 and 120 this returns 120. A sprite with no frames, or
                    // with the timeline off, counts as ending at 0.
                    return MyFrames[MyFrames.Count - 1].Time;
                }
            }
        }

        /// <summary>
        /// Copies a sprite.
        /// </summary>
        /// <param name="Copy">The sprite to copy.</param>
        public Sprite(Sprite Copy, Layer NewParent, bool Full)
        {
            // Only the item name, the timeline flag, the frames and the state are copied here.
            // Lock, hidden and center of rotation start from their field defaults. MyParent is set
            // first so that IsTimeline and the library lookups below use the new layer.
            MyParent = NewParent;
            MyItem = Copy.ItemName;
            MyUseTimeline = Copy.UseTimeline;
            for (int i = 0; i < Copy.Count; i++)
            {
                // Frames are duplicated with this sprite as their owner. The frames of Copy are
                // not shared.
                MyFrames.Add(Copy[i].Duplicate(this));
            }
            if (Copy.State != null)
            {
                // The state is duplicated with this sprite as its owner, so the copy and the
                // original keep separate states.
                MyState = Copy.State.Duplicate(this);
            }
            // Script ids are only carried over on a full copy, which keeps partial copies from
            // ending up with two sprites under one id.
            if (Full)
            {
                MyScriptId = Copy.ScriptId;
                // On a full copy a nested timeline is duplicated into a new temporary library
                // entry, so editing the copy does not change the original's timeline.
                if (IsTimeline)
                {
                    // The whole chain from the new layer to its library must exist. Without it the
                    // copy keeps pointing at the original timeline item.
                    if (NewParent != null && NewParent.Parent != null && NewParent.Parent.Parent != null && NewParent.Parent.Parent.Library != null)
                    {
                        Library Lib = NewParent.Parent.Parent.Library;
                        if (Lib != null)
                        {
                            ILibraryItem tItem = Lib[Copy.ItemName];
                            if (tItem != null && tItem.Type == LibraryItemTypes.Timeline)
                            {
                                // The duplicated timeline is registered under a new id returned by
                                // AddTempTimeline, and the copy's item name switches to that id.
                                // MyIsTimeline stays cached as yes from the IsTimeline check
                                // above.
                                string NewID = Lib.AddTempTimeline((Timeline)((Timeline)tItem).Duplicate(Full));
                                MyItem = NewID;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies a sprite to a new one.
        /// </summary>
        /// <param name="NewParent">The new sprite's parent layer.</param>
        /// <param name="Full">Whether the copy is full or partial.</param>
        public Sprite Duplicate(Layer NewParent, bool Full)
        {
            // Duplicate is a thin wrapper over the copy constructor. Full decides whether the
            // script id and a nested timeline are copied as well.
            return new Sprite(this, NewParent, Full);
        }


        #endregion

        #region Public Properties
        /// <summary>
        /// Gets/Sets the object name of this sprite.
        /// </summary>
        public string ItemName
        {
            set
            {
                // Resetting the sound and timeline caches to 0 makes the next IsSound or
                // IsTimeline read ask the library again about the new name.
                MyItem = value;
                MyIsSound = 0;
                MyIsTimeline = 0;
                GlobalChange.ChangeValue(this, "ItemName");
            }
            get
            {
                return MyItem;
            }
        }

        public int RotateDivision
        {
            // The division comes from the library item, asked with the holder. GetDrawBox and
            // DrawGrabs treat 360 as drawing upright, snap 90 to quarter turns, and use any other
            // value, including this fallback of 0, as the angle itself.
            get
            {
                if (Parent != null)
                {
                    if (Parent.Parent != null)
                    {
                        if (Parent.Parent.Parent != null)
                        {
                            ILibraryItem LItem = Parent.Parent.Parent.Library[ItemName];
                            if (LItem != null)
                            {
                                return LItem.RotateDivision(Parent.Parent.Parent);
                            }
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets whether this sprite has an sound object.
        /// </summary>
        public bool IsSound
        {
            get
            {
                // The lookup runs once and is then cached. With no library chain it caches "no"
                // and does not try again.
                if (MyIsSound == 0)
                {
                    MyIsSound = -1;
                    if (Parent != null)
                    {
                        if (Parent.Parent != null)
                        {
                            if (Parent.Parent.Parent != null)
                            {
                                if (Parent.Parent.Parent.Library.IsSound(ItemName))
                                {
                                    MyIsSound = 1;
                                }
                            }
                        }
                    }
                }
                return (MyIsSound == 1);
            }
        }

        public bool AllowSkew
        {
            get
            {
                // AllowSkew caches the library's answer for ItemName with the same tri-state
                // scheme as IsSound, and falls back to no when there is no library chain.
                if (MyAllowSkew == 0)
                {
                    MyAllowSkew = -1;
                    if (Parent != null)
                    {
                        if (Parent.Parent != null)
                        {
                            if (Parent.Parent.Parent != null)
                            {
                                if (Parent.Parent.Parent.Library.AllowSkew(ItemName))
                                {
                                    MyAllowSkew = 1;
                                }
                            }
                        }
                    }
                }
                return (MyAllowSkew == 1);
            }
        }

        /// <summary>
        /// Gets whether this sprite has an timeline object,
        /// </summary>
        public bool IsTimeline
        {
            get
            {
                // IsTimeline caches the library's answer like IsSound. The copy constructor and
                // OnMouseMove rely on it to treat nested timelines specially.
                if (MyIsTimeline == 0)
                {
                    MyIsTimeline = -1;
                    if (Parent != null)
                    {
                        if (Parent.Parent != null)
                        {
                            if (Parent.Parent.Parent != null)
                            {
                                if (Parent.Parent.Parent.Library.IsTimeline(ItemName))
                                {
                                    MyIsTimeline = 1;
                                }
                            }
                        }
                    }
                }
                return (MyIsTimeline == 1);
            }
        }

        /// <summary>
        /// Returns the FindMovie that owns this sprite.
        /// </summary>
        /// <returns></returns>
        private ISceneHolder FindMovie()
        {
            // FindMovie is the private twin of FindHolder. It is used where the holder's selection
            // and undo state are needed.
            if (Parent != null)
            {
                if (Parent.Parent != null)
                {
                    if (Parent.Parent.Parent != null)
                    {
                        return Parent.Parent.Parent;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Public Properties
        public bool HasUseTimeline
        {
            get
            {
                // HasUseTimeline is constant, so every sprite reports that it supports the
                // timeline switch.
                return true;
            }
        }

        public bool HasScriptId
        {
            get
            {
                // Sprites outside the timeline always take a script id.
                if (!MyUseTimeline)
                {
                    return true;
                }
                // Sounds never get a script id. If the item is not in the library the cache stays
                // 0 and is checked again on the next read.
                if (MyHasScriptId == 0)
                {
                    if (Parent != null)
                    {
                        if (Parent.Parent != null)
                        {
                            if (Parent.Parent.Parent != null)
                            {
                                Library Lib = Parent.Parent.Parent.Library;
                                if (Lib.Contains(ItemName))
                                {
                                    ILibraryItem Item = Lib[ItemName];
                                    if (Item.Type == LibraryItemTypes.Sound || Item.Type == LibraryItemTypes.SoundLink)
                                    {
                                        MyHasScriptId = -1;
                                    }
                                    else
                                    {
                                        MyHasScriptId = 1;
                                    }
                                }
                            }
                        }
                    }
                }
                return (MyHasScriptId == 1);
            }
        }

        public Sprite FindScriptId(string Value)
        {
            // The search is delegated to the holder, so it covers whatever the holder searches. A
            // detached sprite finds nothing and returns null.
            if (Parent != null)
            {
                if (Parent.Parent != null)
                {
                    if (Parent.Parent.Parent != null)
                    {
                        return Parent.Parent.Parent.FindScriptId(Value);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sets the scriptId and the parent scriptId of this sprite from a dotted value.
        /// </summary>
        public void PlayerSetScriptId(string NewValue)
        {
            // Null and empty values are stored as they are and clear the parent prefix. No change
            // is raised here, unlike the ScriptId setter.
            if (string.IsNullOrEmpty(NewValue))
            {
                MyScriptId = NewValue;
                MyParentScriptId = null;
            }
            else
            {
                // A dotted value is split at its last dot, and the parent part keeps the trailing
                // dot. For example, "a.b.c" gives parent "a.b." and id "c", so ParentScriptId +
                // ScriptId rebuilds "a.b.c".
                int Index = NewValue.LastIndexOf('.');
                if (Index == -1)
                {
                    MyParentScriptId = null;
                    MyScriptId = NewValue;
                }
                else
                {
                    MyParentScriptId = NewValue.Substring(0, Index + 1);
                    MyScriptId = NewValue.Substring(Index + 1);
                }
            }
        }

        public string ParentScriptId
        {
            set
            {
                // The setter stores the prefix exactly as given, with no notification and no check
                // for a trailing dot.
                MyParentScriptId = value;
            }
            // Animations have no script ids, so both getters return null there whatever is stored.
            get
            {
                if (IsAnimation)
                {
                    return null;
                }
                return MyParentScriptId;
            }
        }

        public string ScriptId
        {
            set
            {
                // Setting the id raises a change, but in an animation the getter still returns
                // null whatever was stored.
                MyScriptId = value;
                GlobalChange.ChangeValue(this, "ScriptId");
            }
            get
            {
                if (IsAnimation)
                {
                    return null;
                }
                return MyScriptId;
            }
        }

        /// <summary>
        /// Gets/Sets whether this sprite uses the movie timeline or just the state to determine visibility.
        /// </summary>
        public bool UseTimeline
        {
            set
            {
                if (MyUseTimeline != value)
                {
                    // The new value is stored before the frame work below, so anything that reads
                    // UseTimeline from here on sees the new setting.
                    MyUseTimeline = value;
                    // Switching off the timeline needs a time-0 frame to act as the state frame.
                    // Frames at later times are deselected because they are no longer shown.
                    if (value == false)
                    {
                        ISceneHolder Movie = FindMovie();
                        Frame T;
                        bool FoundFrame = false;

                        for (int i = 0; i < MyFrames.Count; i++)
                        {
                            T = MyFrames[i];
                            // If several frames sit at time 0, the last of them becomes the
                            // current frame.
                            if (T.Time == 0)
                            {
                                MyCurrentFrame = T;
                                FoundFrame = true;
                            }
                            if (T.Time > 0)
                            {
                                // Selection lives in the holder's local change state. A frame is
                                // deselected only if it was selected.
                                if (LocalChange.Get(Movie).HasSelectedFrame(T))
                                {
                                    LocalChange.Get(Movie).DeselectFrame(T);
                                }
                            }
                        }
                        if (!FoundFrame)
                        {
                            // With no time-0 frame, the first frame is copied to time 0 and
                            // inserted at the front, so the frames stay sorted. The insert is
                            // recorded for undo and selected.
                            if (MyFrames.Count > 0)
                            {
                                Frame NewFrame = MyFrames[0].Duplicate(this);
                                MyFrames.Insert(0, NewFrame);
                                // The copy starts with the first frame's time and is moved to 0
                                // after insertion at index 0. This keeps the list sorted, because
                                // every other frame is later than 0.
                                NewFrame.Time = 0;
                                MyCurrentFrame = NewFrame;

                                // The insert is recorded with this sprite as the undo list and
                                // index 0, the same arguments that AddItem(int, object) below
                                // takes to put the frame back.
                                LocalChange.Get(Movie).Undo.AddItem(this, 0, NewFrame);
                                LocalChange.Get(Movie).SelectedFrame = NewFrame;
                                LocalChange.Get(Movie).SelectedLayer = Parent;
                            }
                            else
                            {
                                // With no frames at all, there is nothing to show.
                                MyCurrentFrame = null;
                            }
                        }
                    }
                    // The notification is reached only on an actual change of value, after any
                    // frame was inserted above.
                    GlobalChange.ChangeValue(this, "UseTimeline");
                }
            }
            // Sprites in an animation always follow the timeline, whatever is stored.
            get
            {
                if (IsAnimation)
                {
                    return true;
                }
                return MyUseTimeline;
            }
        }

        /// <summary>
        /// Sets whether this sprite is locked.
        /// </summary>
        public bool Lock
        {
            set
            {
                // Lock and Hidden raise a change on every set, even when the value does not
                // change.
                MyLock = value;
                GlobalChange.ChangeValue(this, "Lock");
            }
            get
            {
                return MyLock;
            }
        }

        /// <summary>
        /// Sets whether this sprite is hidden.
        /// </summary>
        public bool Hidden
        {
            set
            {
                MyHidden = value;
                GlobalChange.ChangeValue(this, "Hidded");
            }
            get
            {
                return MyHidden;
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns the frame at index.
        /// </summary>
        /// <param name="Index">The index of a frame.</param>
        /// <returns>Returns the frame.</returns>
        public Frame this[int Index]
        {
            get
            {
                // The indexer reads MyFrames directly, so an index outside 0 to Count - 1 throws
                // ArgumentOutOfRangeException.
                return MyFrames[Index];
            }
        }

        /// <summary>
        /// Adds a frame to a sprite.
        /// </summary>
        /// <param name="NewFrame">The new frame.</param>
        public void AddFrame(Frame NewFrame)
        {
            // The frame is appended without sorting. A caller that adds a frame earlier than the
            // last one must call Sort, or LastTime and the frame lookups will read the list out of
            // order.
            MyFrames.Add(NewFrame);
            GlobalChange.ChangeValue(this, "AddItem");
        }

        /// <summary>
        /// Removes an existing frame from a sprite.
        /// </summary>
        /// <param name="NewFrame">The existing frame.</param>
        public void RemoveFrame(ITimelineFrame NewFrame)
        {
            // The frame is removed by reference. If it was the current frame, that is cleared so
            // nothing draws a removed frame.
            Frame S = (Frame)NewFrame;
            MyFrames.Remove(S);
            GlobalChange.ChangeValue(this, "RemoveItem");
            // The casts to object compare references, so only that exact frame clears
            // MyCurrentFrame. List.Remove returns quietly when the frame is absent, and the change
            // above is still raised.
            if ((object)NewFrame == (object)MyCurrentFrame)
            {
                MyCurrentFrame = null;
            }
        }

        /// <summary>
        /// Indicates whether this sprite has a key frame at the time.
        /// </summary>
        /// <param name="Time">The time to check if a key frame is present.</param>
        /// <returns>Whether a key frame is present.</returns>
        public bool HasFrame(int Time)
        {
            // Without the timeline, only the time-0 state frame counts as a keyframe.
            if (UseTimeline)
            {
                // With the timeline on, any frame whose time matches counts, and the scan stops at
                // the first match.
                for (int i = 0; i < MyFrames.Count; i++)
                {
                    if (MyFrames[i].Time == Time)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (Time == 0)
                {
                    if (MyFrames.Count > 0)
                    {
                        if (MyFrames[0].Time == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Orders the frames in a sprite.
        /// </summary>
        public void Sort()
        {
            // This is a bubble sort over adjacent pairs. It keeps equal times in their order, and
            // LastTime changes are raised only if something moved.
            Frame TempFrame = null;
            // For times 10, 0 and 5, the first pass swaps twice to give 0, 5, 10. The second pass
            // swaps nothing and ends the loop, and LastTime is raised once.
            bool Swapped = false;
            bool NewLastTime = false;
            do
            {
                Swapped = false;
                for (int i = 0; i < MyFrames.Count - 1; i++)
                {
                    if (MyFrames[i].Time > MyFrames[i + 1].Time)
                    {
                        TempFrame = MyFrames[i];
                        MyFrames[i] = MyFrames[i + 1];
                        MyFrames[i + 1] = TempFrame;
                        Swapped = true;
                        NewLastTime = true;
                    }
                }
            }
            while (Swapped);

            if (NewLastTime)
            {
                GlobalChange.ChangeValue(this, "LastTime");
            }
        }

        /// <summary>
        /// Gets the number of frames in a sprite.
        /// </summary>
        public int Count
        {
            get
            {
                // Count is the number of stored keyframes, including a state frame at time 0.
                return MyFrames.Count;
            }
        }

        #endregion

        #region Rendering
        /// <summary>
        /// Gets the bounds of a sprite, used by rendering only.
        /// </summary>
        /// <returns>The bounds of a sprite.</returns>
        public HCRectangle GetBounds()
        {
            // The rectangle spans from the top-left handle to the bottom-right handle as last
            // placed by DrawGrabs. On a rotated sprite those handles are rotated too, so this is
            // the rectangle between two rotated corners, and its width or height is negative when
            // the corners cross.
            return new HCRectangle(
                MyGrabPoints[0, 0].X,
                MyGrabPoints[0, 0].Y,
                MyGrabPoints[2, 2].X - MyGrabPoints[0, 0].X,
                MyGrabPoints[2, 2].Y - MyGrabPoints[0, 0].Y);
        }

        /// <summary>
        /// Indicates whether a point lies ina sprite.
        /// </summary>
        /// <param name="X">The X co-oridinate in screen space.</param>
        /// <param name="Y">The Y co-oridinate in screen space.</param>
        /// <returns>Returns true if the point is in the sprite. </returns>
        private bool PointInBox(int X, int Y)
        {
            // If two opposite corners coincide, the box is collapsed or has not been laid out yet,
            // and nothing can be inside.
            if (MyGrabPoints[0, 0] == MyGrabPoints[2, 2])
            {
                return false;
            }
            // The quad's corners are read around the box in handle order: s is top-left, e
            // top-right, m bottom-right and l bottom-left.
            int sx = MyGrabPoints[0, 0].X;
            int sy = MyGrabPoints[0, 0].Y;
            int ex = MyGrabPoints[2, 0].X;
            int ey = MyGrabPoints[2, 0].Y;
            int mx = MyGrabPoints[2, 2].X;
            int my = MyGrabPoints[2, 2].Y;
            int lx = MyGrabPoints[0, 2].X;
            int ly = MyGrabPoints[0, 2].Y;
            int px = X;
            int py = Y;

            // Each d is the cross product of the point against one edge of the corner quad, taken
            // in the order top-left, top-right, bottom-right, bottom-left.
            int d1 = ((sx - px) * (ey - py)) - ((ex - px) * (sy - py));
            // For corners (0,0), (10,0), (10,10), (0,10) and the point (5,5), all four values are
            // 50, so the point is inside. For the point (15,5), d1 is 50 but d2 is -50, so it is
            // outside.
            int d2 = ((ex - px) * (my - py)) - ((mx - px) * (ey - py));
            int d3 = ((mx - px) * (ly - py)) - ((lx - px) * (my - py));
            int d4 = ((lx - px) * (sy - py)) - ((sx - px) * (ly - py));

            // The point is inside when all four signs agree, whatever the winding, so the rotated
            // or mirrored quads work too. A point exactly on an edge gives sign 0 and fails unless
            // all four are 0.
            return (System.Math.Sign(d1) == System.Math.Sign(d2)
                && System.Math.Sign(d2) == System.Math.Sign(d3)
                && System.Math.Sign(d3) == System.Math.Sign(d4));
        }

        /// <summary>
        /// Indicates what object the sprite shows because of a mouse move.
        /// </summary>
        /// <param name="Lib">The library of movie items.</param>
        /// <param name="Edit">Whether in edit mode.</param>
        /// <param name="X">The X co-oridinate in screen space.</param>
        /// <param name="Y">The Y co-oridinate in screen space.</param>
        /// <returns>Returns he grab details.</returns>
        public GrabDetails OnMouseMove(ISceneHolder MyMovie, Library Lib, bool Edit, int X, int Y)
        {
            // Locked or hidden sprites cannot be grabbed in edit mode, and a sprite with no frames
            // has nothing to hit.
            if (Edit && (Lock || Hidden) || MyFrames.Count == 0)
            {
                // && binds tighter than ||, so this reads as (edit mode and locked or hidden) or
                // no frames. A frameless sprite is therefore ignored in play mode too.
                return null;
            }

            if (UseTimeline)
            {
                // With the timeline on, a null current frame does not block the hit test. Only a
                // frame known to be invisible does.
                if (MyCurrentFrame != null && !MyCurrentFrame.Visible)
                {
                    return null;
                }
            }
            else
            {
                // Off the timeline, State decides visibility when present. Otherwise the current
                // frame is checked, which is the state frame after UseTimeline was switched off.
                if (MyState != null)
                {
                    if (!MyState.Visible)
                    {
                        return null;
                    }
                }
                else if (MyCurrentFrame != null && !MyCurrentFrame.Visible)
                {
                    return null;
                }
            }

            // Handles only respond while a frame is selected. They are checked in priority order:
            // rotate, then center, then the nine grab points, then the body.
            if (Edit && LocalChange.Get(MyMovie).SelectedFrame != null)
            {
                if (CanRotate && !IsLine)
                {
                    // The comparisons are strict, so the hit area spans 2 * GrabRadius - 1 pixels
                    // per axis. With GrabRadius 6 and a handle at X 100, X from 95 to 105 hits.
                    if (X > MyRotatePoint.X - GrabRadius && X < MyRotatePoint.X + GrabRadius && Y > MyRotatePoint.Y - GrabRadius && Y < MyRotatePoint.Y + GrabRadius)
                    {
                        return new GrabDetails(this, MyRotatePoint, GrabType.Rotate);
                    }
                }
                // The center handle is offered only when the center of rotation is on. Otherwise
                // the center cell in the loop below covers the same area and reports Over.
                if (CenterOfRotation)
                {
                    if (X > MyGrabPoints[1, 1].X - GrabRadius && X < MyGrabPoints[1, 1].X + GrabRadius && Y > MyGrabPoints[1, 1].Y - GrabRadius && Y < MyGrabPoints[1, 1].Y + GrabRadius)
                    {
                        return new GrabDetails(this, MyGrabPoints[1, 1], GrabType.Center);
                    }
                }

                // The loops run column by column, so where handles overlap the left column wins.
                for (int x = 0; x < 3; x++)
                {
                    for (int y = 0; y < 3; y++)
                    {
                        if (!IsLine)
                        {
                            if (X > MyGrabPoints[x, y].X - GrabRadius && X < MyGrabPoints[x, y].X + GrabRadius && Y > MyGrabPoints[x, y].Y - GrabRadius && Y < MyGrabPoints[x, y].Y + GrabRadius)
                            {
                                // Corner and edge hits return the handle's grid index (x, y), not
                                // its screen point. Rotate and center hits above return screen
                                // points instead.
                                return new GrabDetails(this, new HCPoint(x, y), MyGrabTypes[x, y]);
                            }
                        }
                        else if (IsLine && y == 1)
                        {
                            // For a line only the middle row is tested. The middle handle (x 1)
                            // matches its area but returns nothing, so the loop goes on to the end
                            // handle and then to the body test below.
                            if (X > MyGrabPoints[x, y].X - GrabRadius && X < MyGrabPoints[x, y].X + GrabRadius && Y > MyGrabPoints[x, y].Y - GrabRadius && Y < MyGrabPoints[x, y].Y + GrabRadius)
                            {
                                if (x == 0)
                                {
                                    return new GrabDetails(this, new HCPoint(x, y), GrabType.StartLine);
                                }
                                else if (x == 2)
                                {
                                    return new GrabDetails(this, new HCPoint(x, y), GrabType.EndLine);

                                }
                            }
                        }
                    }
                }
            }

            // In play mode only interactive items react to hover. Timeline items pass the hover on
            // to their own scene.
            if (Edit || IsInteractive)
            {
                // In play mode a fully transparent sprite is not hit.
                if (Edit || (MyCurrentFrame != null && MyCurrentFrame.Opacity > 0) || (MyState != null && MyState.Opacity > 0))
                {
                    // In play mode a nested timeline hands the pointer to its own current scene,
                    // together with this sprite's current frame. Whatever that scene returns,
                    // including null, becomes the result.
                    if (IsTimeline && !Edit)
                    {
                        ILibraryItem Item = Lib[ItemName];
                        if (Item != null)
                        {
                            if (Item.Type == LibraryItemTypes.Timeline)
                            {
                                Timeline NewTimeline = (Timeline)Item;
                                if (NewTimeline.TimelineData != null && NewTimeline.TimelineData.CurrentScene != null)
                                {
                                    return NewTimeline.TimelineData.CurrentScene.OnMouseMove(MyMovie, Lib, Edit, CurrentFrame, X, Y);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The body test uses the corner handles placed by the last DrawGrabs call,
                        // so hits follow where the sprite was last drawn.
                        if (PointInBox(X, Y))
                        {
                            return new GrabDetails(this, new HCPoint(), GrabType.Over);
                        }
                    }
                }
            }
            return null;
        }

        #endregion

        #region Mouse
        /// <summary>
        ///  Indicates whether a frame lies inside a selection.
        /// </summary>
        /// <param name="Box">The bounding rectangle in screen space.</param>
        /// <returns>The current frame if it lies inside the selection.</returns>
        public Frame IsFrameInSelection(HCRectangle Box)
        {
            // Only the current frame can be selected. A sprite not drawn at the current time, or
            // drawn invisible, never lands in a selection.
            if (MyCurrentFrame == null || !MyCurrentFrame.Visible)
            {
                return null;
            }

            // A sprite is in the selection if any handle falls inside Box. Otherwise Box is
            // sampled every 20 px, so a sprite that covers no sample point and no handle is not
            // found.
            for (int x = 0; x < 3; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    if (Box.Contains(MyGrabPoints[x, y]))
                    {
                        return MyCurrentFrame;
                    }
                }
            }
            // For a box from 0 to 50, x and y sample 0, 20 and 40. The right and bottom edges are
            // sampled only when the size is a multiple of 20.
            for (int x = Box.Left; x <= Box.Right; x += 20)
            {
                for (int y = Box.Top; y <= Box.Bottom; y += 20)
                {
                    if (PointInBox(x, y))
                    {
                        return MyCurrentFrame;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Xml

        /// <summary>
        /// Converts a sprite object's details to an xml string.
        /// </summary>
        /// <returns>Returns the xml string.</returns>
        public string ToXml()
        {
            HCStringBuilder Buffer = new HCStringBuilder();
            // The element is indented three tabs and ends with CRLF. Each frame appends its own
            // XML between the opening and closing tags.
            Buffer.Append("\t\t\t<Sprite item=\"" + Tools.XmlEncode(ItemName) + "\"");
            // Attributes at their default values are left out. The names must match the ones read
            // by the XmlNode constructor.
            if (!UseTimeline)
            {
                // bool.ToString gives "False" here, which Convert.ToBoolean in the XmlNode
                // constructor reads back.
                Buffer.Append(" usetimeline=\"" + UseTimeline.ToString() + "\"");
            }
            // ScriptId reads as null in animations, so script ids are never saved for them.
            if (!string.IsNullOrEmpty(ScriptId))
            {
                Buffer.Append(" scriptid=\"" + Tools.XmlEncode(ScriptId) + "\"");
            }
            if (Lock)
            {
                Buffer.Append(" lock=\"" + Lock.ToString() + "\"");
            }
            if (CenterOfRotation)
            {
                Buffer.Append(" centerofrotation=\"" + CenterOfRotation.ToString() + "\"");
            }
            if (Hidden)
            {
                Buffer.Append(" hidden=\"" + Hidden.ToString() + "\"");
            }
            Buffer.Append(">\r\n");
            for (int i = 0; i < MyFrames.Count; i++)
            {
                // Frames are written in list order, which becomes the load order, so an unsorted
                // list reloads unsorted.
                Buffer.Append(MyFrames[i].ToXml());
            }

            Buffer.Append("\t\t\t</Sprite>\r\n");
            return Buffer.ToString();
        }

        #endregion

        #region Rendering

        #region Rendering Grabs

        /// <summary>
        /// The empty outline for hidden or transparent items is shown only at the exact keyframe
        /// time, not between keyframes.
        /// </summary>
        public bool DrawHiddenVisible(Frame M, double Time)
        {
            // Time is a double and M.Time an int, so only a whole time equal to the keyframe's
            // time matches. For a keyframe at 40, Time 40.0 gives true and 40.5 gives false.
            return (Time == M.Time);
        }

        #endregion

        /// <summary>
        /// Renders a sprites grabs.
        /// </summary>
        /// <param name="MyMovie">The movie that the sprite belongs to.</param>
        /// <param name="Canvas">The canvas to draw with.</param>
        public void RenderGrab(ISceneHolder MyMovie, HCGraphics Canvas, bool NewGrabbed)
        {
            if (MyFrames.Count > 0)
            {
                // Radius shrinks each handle square from every side, and BX is the width of the
                // colored rim left around the white inset. Ungrabbed handles are 12 px squares
                // with a 2 px rim, and grabbed ones are 6 px with a 1 px rim.
                int Radius = 0;
                int BX = 2;
                // A grabbed sprite draws smaller handles, shrunk by Radius, with a thinner white
                // inset BX.
                if (NewGrabbed)
                {
                    Radius = 3;
                    BX = 1;
                }
                // TL and BR are opposite corners of the box, and their squared distance measures
                // its on-screen size even when the box is rotated.
                HCPoint TL = MyGrabPoints[0, 0];
                HCPoint BR = MyGrabPoints[2, 2];

                // This is the squared diagonal of the box. Below 1400 (about 37 px across) a
                // grabbed sprite is too small for handles, so they are hidden.
                int LDist = (TL.X - BR.X) * (TL.X - BR.X) + (TL.Y - BR.Y) * (TL.Y - BR.Y);
                // ShowBox is only ever true while grabbed, and it suppresses the rotate, corner
                // and center handles.
                bool ShowBox = NewGrabbed && LDist < 1400;

                ITimelineFrame CurrentFrame = LocalChange.Get(MyMovie).SelectedFrame;
                // When the selected frame transitions, the handles are drawn as circles instead of
                // squares.
                bool ShowQuart = CurrentFrame != null && CurrentFrame.Transition;
                // The outline joins the four corner handles, and each edge is drawn first with the
                // back pen and then with the grab pen on top. Lines and grabbed sprites get no
                // outline.
                if (!IsLine && !NewGrabbed)
                {
                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y);

                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y);

                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);

                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);
                }
                HCRectangle R;
                if (CanRotate && !IsLine)
                {
                    if (!NewGrabbed)
                    {
                        // A stem joins the right-middle handle to the rotate handle. It is left
                        // out while the sprite is grabbed.
                        Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[2, 1].X, MyGrabPoints[2, 1].Y, MyRotatePoint.X, MyRotatePoint.Y);
                        Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[2, 1].X, MyGrabPoints[2, 1].Y, MyRotatePoint.X, MyRotatePoint.Y);
                    }
                    if (!ShowBox)
                    {
                        // R is the handle square around the rotate point. The two AddLine calls
                        // trace a diamond through the midpoints of R's sides, which is filled in
                        // the grab color. A second diamond, inset by BX, is filled white inside
                        // it.
                        R = new HCRectangle(MyRotatePoint.X - GrabRadius + Radius, MyRotatePoint.Y - GrabRadius + Radius, GrabRadius + GrabRadius - Radius - Radius, GrabRadius + GrabRadius - Radius - Radius);
                        HCPath P = new HCPath();
                        P.AddLine(R.Left + R.Width / 2, R.Top, R.Right, R.Top + R.Height / 2);
                        P.AddLine(R.Left + R.Width / 2, R.Bottom, R.Left, R.Top + R.Height / 2);
                        Canvas.FillPath(ArtColors.GrabBrush, P);

                        P = new HCPath();
                        P.AddLine(R.Left + R.Width / 2, R.Top + BX, R.Right - BX, R.Top + R.Height / 2);
                        P.AddLine(R.Left + R.Width / 2, R.Bottom - BX, R.Left + BX, R.Top + R.Height / 2);
                        Canvas.FillPath(HCBrush.White, P);
                    }
                }

                if (!ShowBox)
                {
                    {
                        HCPoint T;
                        for (int i = 0; i < RenderGrabOrder.Length; i++)
                        {
                            // RenderGrabOrder lists the handles so that later entries paint over
                            // earlier ones. Lines draw only the row-1 entries, which are their
                            // start, middle and end.
                            T = RenderGrabOrder[i];
                            if (!IsLine || T.Y == 1)
                            {
                                R = new HCRectangle(MyGrabPoints[T.X, T.Y].X - GrabRadius + Radius, MyGrabPoints[T.X, T.Y].Y - GrabRadius + Radius, GrabRadius + GrabRadius - Radius - Radius, GrabRadius + GrabRadius - Radius - Radius);
                                // Every handle except the center is a filled square, or a circle
                                // when the selected frame is a transition, with a white inset of
                                // BX on each side.
                                if (T.X != 1 || T.Y != 1)
                                {
                                    if (ShowQuart)
                                    {
                                        Canvas.FillEllipse(ArtColors.GrabBrush, R.Left, R.Top, R.Width, R.Height);
                                        Canvas.FillEllipse(HCBrush.White, R.Left + BX, R.Top + BX, R.Width - BX * 2, R.Height - BX * 2);
                                    }
                                    else
                                    {
                                        Canvas.FillRectangle(ArtColors.GrabBrush, R.Left, R.Top, R.Width, R.Height);
                                        Canvas.FillRectangle(HCBrush.White, R.Left + BX, R.Top + BX, R.Width - BX * 2, R.Height - BX * 2);
                                    }
                                }
                                else if (CenterOfRotation)
                                {
                                    // The center handle is drawn as a plus made of two crossed
                                    // bars, and only when the center of rotation is on.
                                    Canvas.FillRectangle(ArtColors.HighlightBrush, R.Left + GrabRadius / 2 + Radius, R.Top + Radius, R.Width - GrabRadius - Radius - Radius, R.Height - Radius - Radius);
                                    // Ungrabbed, the bars are 6 px thick across a 12 px square.
                                    // The vertical bar starts GrabRadius / 2 = 3 px in from the
                                    // left and is R.Width - GrabRadius wide, and the horizontal
                                    // bar mirrors it. The inner bars, in the highlight text color,
                                    // are inset by BX.
                                    Canvas.FillRectangle(ArtColors.HighlightBrush, R.Left + Radius, R.Top + GrabRadius / 2 + Radius, R.Width - Radius - Radius, R.Height - GrabRadius - Radius - Radius);

                                    Canvas.FillRectangle(ArtColors.HighlightTextBrush, R.Left + GrabRadius / 2 + Radius + BX, R.Top + Radius + BX, R.Width - GrabRadius - Radius - BX - BX - Radius, R.Height - Radius - Radius - BX - BX);
                                    Canvas.FillRectangle(ArtColors.HighlightTextBrush, R.Left + Radius + BX, R.Top + GrabRadius / 2 + Radius + BX, R.Width - Radius - BX - BX - Radius, R.Height - GrabRadius - Radius - Radius - BX - BX);
                                }
                            }
                        }
                    }
                }

                // The curve handle marks the end point and draws the arc in zoomed screen space.
                if (HasCurve)
                {
                    // The end of the curve is marked by a crosshair of one vertical and one
                    // horizontal line across a handle-sized square.
                    R = new HCRectangle(MyCurveEndPoint.X - GrabRadius + Radius, MyCurveEndPoint.Y - GrabRadius + Radius, GrabRadius + GrabRadius - Radius - Radius, GrabRadius + GrabRadius - Radius - Radius);
                    Canvas.DrawLine(ArtColors.GrabBackPen, R.Left + R.Width / 2, R.Top, R.Left + R.Width / 2, R.Bottom);
                    Canvas.DrawLine(ArtColors.GrabPen, R.Left + R.Width / 2, R.Top, R.Left + R.Width / 2, R.Bottom);
                    Canvas.DrawLine(ArtColors.GrabBackPen, R.Left, R.Top + R.Height / 2, R.Right, R.Top + R.Height / 2);
                    Canvas.DrawLine(ArtColors.GrabPen, R.Left, R.Top + R.Height / 2, R.Right, R.Top + R.Height / 2);
                    // Temp is the square that bounds the arc's circle in screen space, built from
                    // the zoomed center and radius. DrawArc draws only the part from StartAngle
                    // over SweepAngle degrees.
                    HCRectangle Temp = new HCRectangle((int)(MyCurveDetails.CenterZoom.X - MyCurveDetails.RadiusZoom), (int)(MyCurveDetails.CenterZoom.Y - MyCurveDetails.RadiusZoom), (int)(MyCurveDetails.RadiusZoom * 2), (int)(MyCurveDetails.RadiusZoom * 2));
                    Canvas.DrawArc(ArtColors.GrabBackPen, Temp, (float)MyCurveDetails.StartAngle, (float)MyCurveDetails.SweepAngle);
                    Canvas.DrawArc(ArtColors.GrabPen2, Temp, (float)MyCurveDetails.StartAngle, (float)MyCurveDetails.SweepAngle);
                }

                if (CenterOfRotation)
                {
                    if (!ShowBox)
                    {

                        // The pivot marker is shown only when the pivot has moved the sprite off
                        // its center handle.
                        if (MyCenterPoint.X != MyGrabPoints[1, 1].X || MyCenterPoint.Y != MyGrabPoints[1, 1].Y)
                        {
                            // The pivot crosshair always uses the full GrabRadius square, so its
                            // size does not change while the sprite is grabbed.
                            R = new HCRectangle(MyCenterPoint.X - GrabRadius, MyCenterPoint.Y - GrabRadius, GrabRadius + GrabRadius, GrabRadius + GrabRadius);
                            Canvas.DrawLine(ArtColors.GrabBackPen, R.Left + R.Width / 2, R.Top, R.Left + R.Width / 2, R.Bottom);
                            Canvas.DrawLine(ArtColors.GrabPen, R.Left + R.Width / 2, R.Top, R.Left + R.Width / 2, R.Bottom);
                            Canvas.DrawLine(ArtColors.GrabBackPen, R.Left, R.Top + R.Height / 2, R.Right, R.Top + R.Height / 2);
                            Canvas.DrawLine(ArtColors.GrabPen, R.Left, R.Top + R.Height / 2, R.Right, R.Top + R.Height / 2);
                        }
                    }
                }
            }
        }

        public void RenderOtherGrab(HCGraphics Canvas, bool NewGrabbed)
        {
            // RenderOtherGrab draws only the four outline edges of the last-placed handles, with
            // no handles, rotate marker or curve. It draws nothing when grabbed or when there are
            // no frames, and it does not check IsLine.
            if (MyFrames.Count > 0)
            {
                if (!NewGrabbed)
                {
                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y);

                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[0, 0].X, MyGrabPoints[0, 0].Y, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y);

                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[2, 0].X, MyGrabPoints[2, 0].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);

                    Canvas.DrawLine(ArtColors.GrabBackPen, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);
                    Canvas.DrawLine(ArtColors.GrabPen, MyGrabPoints[0, 2].X, MyGrabPoints[0, 2].Y, MyGrabPoints[2, 2].X, MyGrabPoints[2, 2].Y);
                }
            }
        }

        /// <summary>
        /// Renders a sprites sounds.
        /// </summary>
        /// <param name="Time">The time that the sprite should render at.</param>
        /// <param name="Lib">The library of movie items.</param>
        /// <param name="Sounds">The sound objects used to play the sound.</param>
        public string PlaySounds(int Time, Library Lib, Dictionary<string, AudioPlayer> Sounds)
        {
            // Only sound items play. The library lookup by ItemName must succeed, or nothing plays
            // and null is returned.
            if (MyFrames.Count > 0 && IsSound)
            {
                // A sound item that is not in the library plays nothing and reports no error.
                ILibraryItem Item = Lib[ItemName];
                if (Item != null)
                {
                    Frame M = null;
                    // The cached frame is reused while Time stays in [current frame time, next
                    // frame time). Playing forward therefore rescans only when a new keyframe is
                    // reached.
                    int Index = MyLastFrameIndex + 1;
                    if (Index >= MyFrames.Count)
                    {
                        // On the last frame the next index would pass the end, so it falls back to
                        // the current index. While Time stays at or past the last keyframe, the
                        // Time >= NextFrame.Time test is true, and the scan runs on every call,
                        // still landing on the last frame.
                        Index = MyLastFrameIndex;
                    }
                    Frame CurrentFrame = null;
                    if (MyLastFrameIndex > -1 && MyLastFrameIndex < MyFrames.Count)
                    {
                        CurrentFrame = MyFrames[MyLastFrameIndex];
                    }
                    Frame NextFrame = null;
                    if (Index > -1 && Index < MyFrames.Count)
                    {
                        NextFrame = MyFrames[Index];
                    }

                    // When Time moves out of the range, or there is no cache, a linear scan picks
                    // the last frame with Time <= the requested time. This relies on the frames
                    // being sorted by time.
                    if ((CurrentFrame != null && Time < CurrentFrame.Time) || (NextFrame != null && Time >= NextFrame.Time) || (CurrentFrame == null && NextFrame == null))
                    {
                        // With frames at 0, 100 and 200 and the cache on index 0, Time 50 stays
                        // inside [0, 100) and keeps the cache. Time 150 triggers the scan, which
                        // stops at 200 and leaves the index at 1. Before the first keyframe the
                        // scan leaves -1.
                        MyLastFrameIndex = -1;
                        for (int i = 0; i < MyFrames.Count; i++)
                        {
                            if (MyFrames[i].Time > Time)
                            {
                                break;
                            }
                            MyLastFrameIndex = i;
                        }
                    }

                    if (MyLastFrameIndex > -1)
                    {
                        M = MyFrames[MyLastFrameIndex];
                    }
                    if (M != null)
                    {
                        // The current frame is updated on every call that finds a frame, even when
                        // no sound starts or stops.
                        MyCurrentFrame = M;
                        // A sound only starts or stops when playback lands exactly on a keyframe's
                        // time. Between keyframes the player is left as it is.
                        if (M.Time == Time)
                        {
                            AudioPlayer Sound = null;
                            // One player per item name is kept in Sounds, so later frames of the
                            // same item control the same playback.
                            if (Sounds.ContainsKey(ItemName))
                            {
                                Sound = Sounds[ItemName];
                            }
                            else if (Item.Type == LibraryItemTypes.Sound)
                            {
                                // An embedded sound is built from the item's byte array and stored
                                // under ItemName only when it loaded without error. A failed load
                                // is not stored, so the next keyframe tries again.
                                Sound = new AudioPlayer((byte[])((SoundItem)Item).Value);
                                if (Sound.HasError)
                                {
                                    // Errors are returned as text instead of thrown. Null means no
                                    // error.
                                    return Sound.Error;
                                }

                                // Sounds is keyed by item name. The dictionary passed in must
                                // persist across calls, or later keyframes will not reach this
                                // player.
                                Sounds.Add(ItemName, Sound);
                            }
                            else if (Item.Type == LibraryItemTypes.SoundLink)
                            {
                                SoundItem S = (SoundItem)Item;
                                if (!string.IsNullOrEmpty(S.MP3Url))
                                {
                                    string Err = null;
                                    // HCCache.Get takes the URL and the "mp3" type and returns a
                                    // string that the player opens, or null. It can also report a
                                    // problem through Err.
                                    string DF = HCCache.Get(S.MP3Url, "mp3", ref Err);
                                    if (DF != null)
                                    {
                                        Sound = new AudioPlayer(DF);
                                        if (Sound.HasError)
                                        {
                                            return Sound.Error;
                                        }

                                        // A cache error is reported even though the file was
                                        // found, and the player is then not stored, so the next
                                        // keyframe tries again.
                                        if (Err != null)
                                        {
                                            return Err;
                                        }
                                        Sounds.Add(ItemName, Sound);
                                    }
                                    else
                                    {
                                        return Lang.Get("ErrorSoundDownloading");
                                    }
                                }
                                else
                                {
                                    // A link with no URL still gets a silent player, so the Play
                                    // and Stop calls below have a target.
                                    Sound = new AudioPlayer();
                                    Sounds.Add(ItemName, Sound);
                                }
                            }

                            // Sound is still null when the item is neither a Sound nor a SoundLink
                            // and is not in Sounds.
                            if (M.Play)
                            {
                                // Play with Loop starts looped playback, and Play alone plays
                                // once. A frame with Play off stops the shared player for this
                                // item.
                                if (M.Loop)
                                {
                                    Sound.PlayLoop();
                                }
                                else
                                {
                                    Sound.Play();
                                }
                            }
                            else
                            {
                                Sound.Stop();
                            }
                        }
                    }


                }
            }
            return null;
        }

        /// <summary>
        /// Renders a sprite.
        /// </summary>
        /// <param name="Bounds">The screen space bounds of the FindMovie.</param>
        /// <param name="Time">The time to render at.</param>
        /// <param name="Lib">The library of movie items.</param>
        /// <param name="Canvas">The canvas to draw with.</param>
        public void Render(HCGraphics Canvas, HCRectangle Bounds, double Time, Library Lib, SpriteBounds SBounds, out bool HasObject, bool Edit)
        {
            // In edit mode a hidden sprite is skipped before any lookup, so its current frame and
            // handle points keep their previous values.
            if (Edit && Hidden)
            {
                HasObject = false;
                return;
            }
            HasObject = false;
            if (MyFrames.Count > 0)
            {
                ILibraryItem Item = Lib[ItemName];
                Frame M = null;
                int Index = MyLastFrameIndex + 1;

                // A sprite that does not use the timeline takes its look from its time-0 frame and
                // ignores Time.
                Frame S = StateFrame;
                // A state frame wins over both State and the time lookup. StateFrame is non-null
                // only when the timeline is off.
                if (S != null)
                {
                    M = S;
                }
                else if (State == null)
                {
                    // The next-index guard keeps the index in range on the last frame, so
                    // NextFrame is then the current frame.
                    if (Index >= MyFrames.Count)
                    {
                        Index = MyLastFrameIndex;
                    }
                    Frame CurrentFrame = null;
                    if (MyLastFrameIndex > -1 && MyLastFrameIndex < MyFrames.Count)
                    {
                        CurrentFrame = MyFrames[MyLastFrameIndex];
                    }
                    Frame NextFrame = null;
                    if (Index > -1 && Index < MyFrames.Count)
                    {
                        NextFrame = MyFrames[Index];
                    }

                    // Render, RenderObjects and PlaySounds share MyLastFrameIndex. A call at a
                    // different time only forces a rescan in the next one, so they can run in any
                    // order.
                    if ((CurrentFrame != null && Time < CurrentFrame.Time) || (NextFrame != null && Time >= NextFrame.Time) || (CurrentFrame == null && NextFrame == null))
                    {
                        MyLastFrameIndex = -1;
                        for (int i = 0; i < MyFrames.Count; i++)
                        {
                            if (MyFrames[i].Time > Time)
                            {
                                break;
                            }
                            MyLastFrameIndex = i;
                        }
                    }

                    if (MyLastFrameIndex > -1)
                    {
                        M = MyFrames[MyLastFrameIndex];
                    }
                }
                // Drawing goes ahead with either a frame or a State. With a State and no state
                // frame, M and End stay null, and GetFrameDetails takes everything from the State.
                if (M != null || State != null)
                {
                    Frame End = null;
                    if (S != null)
                    {
                        // The state frame is used as both start and end, so Span is 0 and no
                        // transition is applied.
                        MyCurrentFrame = S;
                        End = S;
                    }
                    else if (State == null)
                    {
                        MyCurrentFrame = M;
                        End = M;
                        // For a transition frame, End is the following keyframe, and values are
                        // interpolated from M toward it. On the last frame End stays M.
                        if (M.Transition)
                        {
                            // Index is recomputed from the frame just looked up, not taken from
                            // the next-index guard above.
                            Index = MyLastFrameIndex + 1;
                            if (Index < MyFrames.Count)
                            {
                                End = MyFrames[Index];
                            }
                        }
                    }

                    // A missing library item is drawn through the bitmap path with no image, so
                    // only the empty outline and handles appear in edit mode.
                    if (Item == null)
                    {
                        DrawHCImage(Canvas, null, M, End, Time, SBounds, Edit);
                    }
                    else if (Item is Shape)
                    {
                        DrawShape(Canvas, (Shape)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.Image)
                    {
                        DrawHCImage(Canvas, (BitmapItem)Item, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.Timeline)
                    {
                        // This pass passes null controls. HasObject is handed down by reference,
                        // so a nested scene that needs live controls can set it for this sprite.
                        DrawTimeline(Canvas, (Timeline)Item, Lib, M, End, Time, SBounds, null, Edit, ref HasObject);
                    }
                    else if (Item.Type == LibraryItemTypes.GIF)
                    {
                        DrawGIFImage(Canvas, (GIFItem)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.Text)
                    {
                        DrawText(Canvas, (Text)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.TextBox)
                    {
                        // A scrolling text box in play mode is shown by a live control, and
                        // HasObject tells the caller that RenderObjects must place it.
                        if (Edit || !((TextBox)Item).Scroll)
                        {
                            DrawTextBox(Canvas, (TextBox)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.InputMultilineText || Item.Type == LibraryItemTypes.InputText || Item.Type == LibraryItemTypes.InputPassword)
                    {
                        // Input fields are painted only in edit mode. In play mode this pass only
                        // sets HasObject.
                        if (Edit)
                        {
                            DrawInputText(Canvas, (InputText)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.InputSelect)
                    {
                        if (Edit)
                        {
                            DrawInputSelect(Canvas, (InputSelect)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.InputCheckbox || Item.Type == LibraryItemTypes.InputOption)
                    {
                        if (Edit)
                        {
                            DrawInputCheckbox(Canvas, (InputCheckbox)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.InputHidden)
                    {
                        if (Edit)
                        {
                            DrawInputHidden(Canvas, (InputHidden)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.Link)
                    {
                        DrawLink(Canvas, (Link)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.Line)
                    {
                        DrawLine(Canvas, (Line)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.ImageViewer)
                    {
                        DrawImageViewer(Canvas, (ImageViewer)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.InputSlider)
                    {
                        DrawInputSlider(Canvas, (InputSlider)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.HTML)
                    {
                        DrawHTML(Canvas, (HTMLItem)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.ImageSequence)
                    {
                        DrawImageSequence(Canvas, (ImageSequence)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.ImageGrid)
                    {
                        // Image grids follow the same rule as input fields: painted when editing,
                        // otherwise flagged through HasObject.
                        if (Edit)
                        {
                            DrawImageGrid(Canvas, (ImageGrid)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.YouTube || Item.Type == LibraryItemTypes.Page || Item.Type == LibraryItemTypes.Vimeo)
                    {
                        // YouTube, web page and Vimeo items are never painted in this pass, not
                        // even in edit mode. RenderObjects draws their placeholder or positions
                        // their control.
                        HasObject = true;
                    }
                    else if (Item.Type == LibraryItemTypes.Video)
                    {
                        // Video is painted directly in edit mode or when the player setting is
                        // off. Otherwise it is left to a live control.
                        if (Edit || !SoftwareSettings.GetBoolean("ShowVideoPlayer", false))
                        {
                            // The setting is read with a default of false, so without it video is
                            // painted in this pass in play mode as well.
                            DrawVideo(Canvas, (Video)Item, Lib, M, End, Time, SBounds, null, Edit);
                        }
                        else
                        {
                            HasObject = true;
                        }
                    }
                    else if (Item.Type == LibraryItemTypes.Button || Item.Type == LibraryItemTypes.ToggleButton)
                    {
                        // Buttons and toggle buttons share one drawing path. Any toggle behavior
                        // is not handled here.
                        DrawButton(Canvas, (Button)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.HotSpot)
                    {
                        DrawHotSpot(Canvas, (HotSpot)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.Canvas)
                    {
                        // The class name is qualified because the Canvas parameter hides the
                        // Canvas type inside this method.
                        DrawCanvas(Canvas, (QuataRex.Animation.Canvas)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                    else if (Item.Type == LibraryItemTypes.Drawing)
                    {
                        DrawDrawing(Canvas, (Drawing)Item, Lib, M, End, Time, SBounds, Edit);
                    }
                }
                else
                {
                    // When no frame is active yet at this time, the sprite has no current frame
                    // and is not drawn.
                    MyCurrentFrame = null;
                }
            }
        }

        /// <summary>
        /// RenderObjects is the second pass for items shown by live controls, such as video, web
        /// pages and inputs. It uses the same frame lookup as Render.
        /// </summary>
        public void RenderObjects(HCGraphics Canvas, HCRectangle Bounds, double Time, Library Lib, SpriteBounds SBounds,
            Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            // This pass always uses the time lookup and ignores StateFrame and State, unlike
            // Render.
            if (MyFrames.Count > 0)
            {

                ILibraryItem Item = Lib[ItemName];
                Frame M = null;
                int Index = MyLastFrameIndex + 1;
                if (Index >= MyFrames.Count)
                {
                    Index = MyLastFrameIndex;
                }
                Frame CurrentFrame = null;
                if (MyLastFrameIndex > -1 && MyLastFrameIndex < MyFrames.Count)
                {
                    CurrentFrame = MyFrames[MyLastFrameIndex];
                }
                Frame NextFrame = null;
                if (Index > -1 && Index < MyFrames.Count)
                {
                    NextFrame = MyFrames[Index];
                }

                if ((CurrentFrame != null && Time < CurrentFrame.Time) || (NextFrame != null && Time >= NextFrame.Time) || (CurrentFrame == null && NextFrame == null))
                {
                    MyLastFrameIndex = -1;
                    for (int i = 0; i < MyFrames.Count; i++)
                    {
                        if (MyFrames[i].Time > Time)
                        {
                            break;
                        }
                        MyLastFrameIndex = i;
                    }
                }

                if (MyLastFrameIndex > -1)
                {
                    M = MyFrames[MyLastFrameIndex];
                }
                if (M != null)
                {
                    MyCurrentFrame = M;
                    // S plays the role of End in Render: the next keyframe for a transition,
                    // otherwise M itself.
                    Frame S = M;
                    if (M.Transition)
                    {
                        Index = MyLastFrameIndex + 1;
                        if (Index < MyFrames.Count)
                        {
                            S = MyFrames[Index];
                        }
                    }

                    if (Item != null)
                    {
                        if (Item.Type == LibraryItemTypes.Timeline)
                        {
                            // Nested timelines receive the control dictionary here, so their own
                            // live controls are placed as well.
                            bool HasObject = false;
                            DrawTimeline(Canvas, (Timeline)Item, Lib, M, S, Time, SBounds, ControlItems, Edit, ref HasObject);
                        }
                        else if (Item.Type == LibraryItemTypes.YouTube)
                        {
                            // Only types that can have a live control are handled in this pass.
                            // Images, shapes, text and the rest were finished in Render.
                            DrawYouTube(Canvas, (YouTube)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.Video)
                        {
                            DrawVideo(Canvas, (Video)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.Page)
                        {
                            DrawPage(Canvas, (Page)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.Vimeo)
                        {
                            DrawVimeo(Canvas, (Vimeo)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.TextBox)
                        {
                            DrawTextBox(Canvas, (TextBox)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.InputMultilineText || Item.Type == LibraryItemTypes.InputText || Item.Type == LibraryItemTypes.InputPassword)
                        {
                            DrawInputText(Canvas, (InputText)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.InputSelect)
                        {
                            DrawInputSelect(Canvas, (InputSelect)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.InputCheckbox || Item.Type == LibraryItemTypes.InputOption)
                        {
                            DrawInputCheckbox(Canvas, (InputCheckbox)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.InputHidden)
                        {
                            DrawInputHidden(Canvas, (InputHidden)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                        else if (Item.Type == LibraryItemTypes.ImageGrid)
                        {
                            DrawImageGrid(Canvas, (ImageGrid)Item, Lib, M, S, Time, SBounds, ControlItems, Edit);
                        }
                    }
                }
                else
                {
                    // Before the first keyframe, any live control for this sprite is hidden so it
                    // does not linger on screen.
                    if (ControlItems != null)
                    {
                        if (ControlItems.ContainsKey(this))
                        {
                            // Controls are looked up by sprite, so each sprite owns at most one
                            // control in ControlItems.
                            ControlItems[this].Visible = false;
                        }
                    }
                    MyCurrentFrame = null;
                }
            }
        }

        #region Drawing
        private void DrawLine(HCGraphics Canvas, Line NewLine, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            // Lines take no height, as HH is forced to 0. Their handles use a 6 px band around the
            // line so they can be grabbed.
            IsLine = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            // GetFrameDetails fills every value from the frame or state at Time. The locals above
            // are only defaults.
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewLine.AllowSkew, ref SpanPos, Edit);
            HH = 0;

            Canvas.SaveState();
            // With HH forced to 0 the box has no height, so the line runs along Box.Top from
            // Box.Left to Box.Right, turned by the canvas rotation that GetDrawBox applied.
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewLine.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && NewLine != null)
            {
                if (NewLine.BorderType != BorderTypes.BorderNone)
                {
                    // The pen alpha comes from the opacity percentage scaled by 2.55, so 100 maps
                    // to 255. The width scales with ZoomY, so a 2 px border at zoom 1.5 draws 3 px
                    // wide.
                    HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), NewLine.BorderColor), (float)SBounds.ZoomY * NewLine.BorderWidth);
                    T.DashStyle = NewLine.BorderType;
                    // A draw failure is logged and skipped so one bad line does not stop the
                    // frame.
                    try
                    {
                        Canvas.DrawLine(T, Box.Left, Box.Top, Box.Right, Box.Top);
                    }
                    catch
                    {
                        // The error text records the pen and the box so the failing draw can be
                        // traced.
                        Tools.TrackError("DrawLine," + T + "," + Box);
                    }
                    T.Dispose();
                }

                if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            // The handle box is a 6 px band centered on the line, from Top - 3 to Top + 3. Edit
            // decides whether the handles are refreshed at all.
            DrawGrabs(Canvas, M, Angle, NewLine.RotateDivision(Lib.Movie), new HCRectangle(Box.Left, Box.Top - 3, Box.Width, 6), Edit);
            Canvas.RestoreState();
        }

        private void DrawVideo(HCGraphics Canvas, Video NewVideo, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            // Video reacts to the pointer only in play mode and cannot be rotated, so RenderGrab
            // draws no rotate handle for it.
            IsInteractive = !Edit;
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewVideo.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewVideo.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && NewVideo != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                // Edit mode, or a render pass with no control dictionary, paints a placeholder.
                // The RenderObjects pass with controls instead moves and shows the sprite's
                // VideoViewer.
                if (Edit || ControlItems == null)
                {
                    HCPath Fill = new HCPath();
                    Fill.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    Fill.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    Fill.CloseAllFigures();
                    if (Edit)
                    {
                        // Edit mode fills the box black, while play mode without controls uses the
                        // shadow brush.
                        Canvas.FillPath(HCBrush.Black, Fill);
                    }
                    else
                    {
                        Canvas.FillPath(ArtColors.ShadowBrush, Fill);
                    }
                    // Playback state comes from the item keyed by this sprite, so two sprites
                    // showing one video track playback separately.
                    VideoState V = NewVideo.GetIdDetails(this);
                    if (!Edit && V.CurrentPlaying)
                    {
                        int NewBtnHeight = ArtTools.DialogButtonHeight;
                        // The control strip is at most a quarter of the box height.
                        if (NewBtnHeight > Box.Height / 4)
                        {
                            NewBtnHeight = Box.Height / 4;
                        }
                        // If the box is 100 px high and the button height is larger than 25, the
                        // strip is 25 px and the blank video area above it is 75 px.
                        ArtTools.DrawBlankVideo(Canvas, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height - NewBtnHeight));
                        HCRectangle B = new HCRectangle(Box.Left, Box.Bottom - NewBtnHeight, Box.Width, NewBtnHeight);
                        Canvas.FillFlatRectangle(HCBrush.Black, B);
                        string MovieUrl = NewVideo.MP4Url;
                        // The Ogg URL is shown when there is no MP4 URL.
                        if (string.IsNullOrEmpty(MovieUrl))
                        {
                            MovieUrl = NewVideo.OggUrl;
                        }

                        // The pause symbol sits in a square 2 px inside the left end of the strip,
                        // and the URL text takes the rest of the strip to its right.
                        HCRectangleD P = new HCRectangleD(B.Left + 2, B.Top + 2, B.Height - 4, B.Height - 4);
                        if (P.Width > 0 && P.Height > 0)
                        {
                            SymbolHelper.Get(Symbols.Pause).Draw(Canvas, HCBrush.White, P);
                        }
                        if (!string.IsNullOrEmpty(MovieUrl))
                        {
                            ArtTools.DrawTextInCenterLeft(Canvas, MovieUrl, ArtTools.TextHeight, HCBrush.White, new HCRectangle(B.Left + B.Height, B.Top, B.Width - B.Height, B.Height));
                        }
                    }
                    else
                    {
                        bool Preview = false;
                        // The preview image is used only when the name points at a bitmap item. It
                        // is clipped to the box and scaled by the item's preview scale.
                        if (!string.IsNullOrEmpty(NewVideo.PreviewImage) && Lib[NewVideo.PreviewImage] is BitmapItem)
                        {
                            HCImage I = (HCImage)Lib[NewVideo.PreviewImage].Value;
                            Canvas.SaveState();
                            Canvas.ClipPath(Fill, GraphicsClipTypes.Intersect);
                            ArtTools.DrawBackImageScale(Canvas, I, Box, Box.Width, Box.Height, Box, NewVideo.PreviewImageScale, false);
                            Canvas.RestoreState();
                            Preview = true;
                        }
                        ArtTools.DrawVideoPlay(Canvas, Box, Preview || !Edit);
                    }
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // The viewer is moved, shown and told to play on every render, so it follows
                    // the sprite's animated box.
                    VideoViewer NewViewer = (VideoViewer)ControlItems[this];
                    NewViewer.Bounds = Box;
                    NewViewer.Visible = true;
                    NewViewer.Play();
                    NewViewer.UpdateDownload();
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ((VideoViewer)ControlItems[this]).Stop();
                    ControlItems[this].Visible = false;
                }
            }
            // Handles are placed whatever was drawn above, so MyGrabPoints always matches this
            // render's box.
            DrawGrabs(Canvas, M, Angle, NewVideo.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawVimeo(HCGraphics Canvas, Vimeo NewVimeo, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            // Vimeo items cannot be rotated. Unlike video, they also need an opacity above 0 to be
            // drawn or shown.
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewVimeo.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewVimeo.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && O > 0 && NewVimeo != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                if (Edit || ControlItems == null)
                {
                    HCPath Fill = new HCPath();
                    Fill.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    Fill.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    Fill.CloseAllFigures();
                    Canvas.FillPath(HCBrush.Black, Fill);
                    // The logo is capped at 64 px and kept 4 px inside the box, but never below 4
                    // px.
                    int IconSize = 64;
                    if (IconSize > Box.Width - 4)
                    {
                        IconSize = Box.Width - 4;
                    }
                    // For a 40 x 30 box the icon size drops from 64 to 36 for the width, then to
                    // 26 for the height.
                    if (IconSize > Box.Height - 4)
                    {
                        IconSize = Box.Height - 4;
                    }
                    if (IconSize < 4)
                    {
                        IconSize = 4;
                    }
                    // The logo and the pause symbol are each IconSize / 2 square, side by side.
                    // Their top is (Box.Height - IconSize) / 2 + IconSize / 4, which centers a row
                    // of height IconSize / 2. With IconSize 26, each is 13 px.
                    IconHelper.Get(Icons.VimeoLogo).Draw(Canvas, new HCRectangle(Box.Left + (Box.Width - IconSize) / 2, Box.Top + (Box.Height - IconSize) / 2 + IconSize / 4, IconSize / 2, IconSize / 2), IconDrawStyle.Dark);
                    SymbolHelper.Get(Symbols.Pause).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + (Box.Width - IconSize) / 2 + IconSize / 2, Box.Top + (Box.Height - IconSize) / 2 + IconSize / 4, IconSize / 2, IconSize / 2));
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // The player gets AdjustedBounds, not Bounds as the video and input viewers
                    // do, and is told to play on every render.
                    ControlItems[this].AdjustedBounds = Box;
                    ControlItems[this].Visible = (Visible && O > 0);
                    ((VimeoPlayer)ControlItems[this]).Play();
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ((VimeoPlayer)ControlItems[this]).Stop();
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, NewVimeo.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawPage(HCGraphics Canvas, Page NewPage, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewPage.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewPage.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && O > 0 && NewPage != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                if (Edit || ControlItems == null)
                {
                    HCPath Fill = new HCPath();
                    Fill.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    Fill.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    Fill.CloseAllFigures();
                    // Pages are previewed on a white fill with a gray outline, and WebViewer draws
                    // the page content into the remaining area.
                    Canvas.FillPath(HCBrush.White, Fill);

                    int NewW = 0;
                    if (NewPage.ShowScrollbars)
                    {
                        // The scroll bar is drawn only when the box is wider than the bar in
                        // either direction. NewW then narrows the content area by the bar width,
                        // or widens it for a mirrored box.
                        int ScrollWidth = (int)Tools.VScrollWidth;
                        if (Box.Width > ScrollWidth || Box.Width < -ScrollWidth)
                        {
                            HCPath P = new HCPath();
                            P.AddLine(Box.Right, Box.Top, Box.Right, Box.Bottom);
                            if (Box.Width > ScrollWidth)
                            {
                                P.AddLine(Box.Right - ScrollWidth, Box.Bottom, Box.Right - ScrollWidth, Box.Top);
                                NewW = -ScrollWidth;
                            }
                            else
                            {
                                P.AddLine(Box.Right + ScrollWidth, Box.Bottom, Box.Right + ScrollWidth, Box.Top);
                                NewW = ScrollWidth;
                            }
                            P.CloseAllFigures();
                            Canvas.FillPath(HCBrush.DarkGray, P);
                        }
                    }

                    Canvas.DrawPath(HCPen.Gray, Fill);
                    // The content width includes NewW, so a 300 px box with a bar of width w gives
                    // the page 300 - w px.
                    WebViewer.DrawContent(Canvas, NewPage.Url, null, new HCRectangle(Box.Left, Box.Top, Box.Width + NewW, Box.Height), false);
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // The page control is only moved and shown. Unlike the players, it gets no
                    // play or stop call.
                    ControlItems[this].AdjustedBounds = Box;
                    ControlItems[this].Visible = (Visible && O > 0);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, NewPage.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }
        private void DrawYouTube(HCGraphics Canvas, YouTube NewYouTube, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            // YouTube uses the same placeholder layout as Vimeo but drives a YouTubePlayer through
            // Bounds.
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewYouTube.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewYouTube.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && O > 0 && NewYouTube != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                if (Edit || ControlItems == null)
                {
                    HCPath Fill = new HCPath();
                    Fill.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    Fill.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    Fill.CloseAllFigures();
                    Canvas.FillPath(HCBrush.Black, Fill);
                    int IconSize = 64;
                    if (IconSize > Box.Width - 4)
                    {
                        IconSize = Box.Width - 4;
                    }
                    if (IconSize > Box.Height - 4)
                    {
                        IconSize = Box.Height - 4;
                    }
                    if (IconSize < 4)
                    {
                        IconSize = 4;
                    }
                    IconHelper.Get(Icons.YouTubeLogo).Draw(Canvas, new HCRectangle(Box.Left + (Box.Width - IconSize) / 2, Box.Top + (Box.Height - IconSize) / 2 + IconSize / 4, IconSize / 2, IconSize / 2), IconDrawStyle.Dark);
                    SymbolHelper.Get(Symbols.Pause).Draw(Canvas, HCBrush.White, new HCRectangle(Box.Left + (Box.Width - IconSize) / 2 + IconSize / 2, Box.Top + (Box.Height - IconSize) / 2 + IconSize / 4, IconSize / 2, IconSize / 2));
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // The player is moved, shown and told to play on each render. It is stopped
                    // and hidden once the sprite stops being visible.
                    YouTubePlayer NewViewer = (YouTubePlayer)ControlItems[this];
                    NewViewer.Bounds = Box;
                    NewViewer.Visible = (Visible && O > 0);
                    NewViewer.Play();
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ((YouTubePlayer)ControlItems[this]).Stop();
                    ControlItems[this].Visible = false;
                }

            }
            DrawGrabs(Canvas, M, Angle, NewYouTube.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        /// <summary>
        /// This keeps only the visible text. Tags are dropped, &lt;br&gt; becomes a line break,
        /// double-quoted runs are skipped, and CR, LF and tab are removed.
        /// </summary>
        public static string ParseHTMLText(string HTML)
        {
            // Result collects the visible text. Buffer collects the name of the tag being read and
            // is cleared at every closing '>'.
            HCStringBuilder Result = new HCStringBuilder();
            HCStringBuilder Buffer = new HCStringBuilder();
            if (HTML != null)
            {
                bool InsideTag = false;    // indicates that we are inside a tag
                bool InsideScript = false;    // indicates that we are inside a script tag
                bool InsideAttrDoubleQuote = false;	// indicates that we are inside a double quoted attribute within a tag
                bool InsideTagBeginning = false;	// indicates that we are inside the beginning of a tag <T
                char ch;    // the character we are processing
                string Tag = null;

                for (int i = 0; i < HTML.Length; i++)
                {
                    ch = HTML[i];

                    if (ch == '\r' || ch == '\n' || ch == '\t')
                        continue;// we don't do anything with newlines or tabs

                    if (ch == '<')    // an open tag '<'
                    {
                        // if we are inside a script or inside an attribute we stay as we are
                        if (InsideScript || InsideTag || InsideAttrDoubleQuote)
                            continue;

                        // now we set ourselves as being inside a tag
                        InsideTag = true;
                        InsideTagBeginning = true;	// this is so that we can detect when its is not an html like tag

                        continue;
                    }

                    if (ch == '>')    // closing a tag
                    {
                        // if we are inside a script or inside an double quote we stay as we are
                        if (InsideScript || !InsideTag || InsideAttrDoubleQuote)
                            continue;

                        // now we set ourselves as not being inside a tag any more
                        InsideTag = false;
                        InsideTagBeginning = false;	// We are not in the tag beginning any more since we are not in a tag at all

                        // Only the exact name br makes a break. "<br>", "<BR>" and "<br class=x>"
                        // all work, but "<br/>" builds "br/" and adds nothing.
                        Tag = Buffer.ToString().ToLower();
                        if (Tag == "br")
                        {
                            Result.Append("\r\n");
                        }
                        Buffer.Length = 0;
                        continue;
                    }

                    if (ch == '"')
                    {
                        // if we are inside a script we stay as we are
                        if (InsideScript)
                            continue;

                        // Quotes toggle outside tags too. 'He said "no" then' gives 'He said
                        // then', with both quote marks and the text between them dropped.
                        InsideAttrDoubleQuote = !InsideAttrDoubleQuote;
                        continue;
                    }

                    // Inside a script tag a single quote toggles the script state. Elsewhere it is
                    // kept as text only outside tags and quotes.
                    if (ch == '\'')
                    {
                        // Tag holds the last tag name closed with '>', so a single quote toggles
                        // script mode only after a <script> tag and until another tag closes.
                        if (Tag == "script")
                        {
                            if (InsideAttrDoubleQuote)
                                continue;
                            InsideScript = !InsideScript;
                        }
                        else
                        {
                            if (InsideScript || InsideTag || InsideAttrDoubleQuote)
                                continue;

                            Result.Append(ch);
                        }
                        continue;
                    }

                    if (!InsideTag && !InsideScript && !InsideAttrDoubleQuote)	// We allow only attributes or script without the surrounding tags
                    {
                        Result.Append(ch);
                    }
                    else
                    {
                        // Letters, digits and '/' right after '<' build the tag name compared at
                        // '>'.
                        if (InsideTag == true && InsideTagBeginning == true)
                        {
                            if (char.IsLetterOrDigit(ch) || ch == '/')
                            {
                                Buffer.Append(ch);
                                continue;
                            }
                        }

                        // if we get here that means there is whitespace after the tag's beginning 
                        // which indeed means that it was not a real html tag but a
                        // non html tag usage of brackets '<' '>', therefore we allow it through
                        if (InsideTagBeginning == true)
                        {
                            // Once a character that is not part of a name appears, the rest of the
                            // tag is skipped until '>', and Buffer keeps only the name read so
                            // far.
                            InsideTagBeginning = false;
                        }
                    }
                }
            }
            return Result.ToString();
        }

        private void DrawHTML(HCGraphics Canvas, HTMLItem NewHTMLItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewHTMLItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewHTMLItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && NewHTMLItem != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                HCPath Path = new HCPath();
                Path.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                Path.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                Path.CloseAllFigures();

                BasicFillTypes NewFillType = NewHTMLItem.FillType;
                HCColor NewColor = NewHTMLItem.Color;
                HCColor NewFontColor = NewHTMLItem.FontColor;
                // In edit mode the item's stored fill and colors are used as they are.
                if (!Edit)
                {
                    // In play mode the fill, color and font color come from the script-side values
                    // for this sprite's full id.
                    NewHTMLItem.GetFillType(ParentScriptId + ScriptId);
                    NewColor = NewHTMLItem.GetColor(ParentScriptId + ScriptId);
                    NewFontColor = NewHTMLItem.GetFontColor(ParentScriptId + ScriptId);
                }
                if (NewFillType != BasicFillTypes.None)
                {
                    HCBrush NewBrush = null;
                    if (NewHTMLItem.FillType == BasicFillTypes.Solid)
                    {
                        NewBrush = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewColor));
                    }
                    Canvas.FillPath(NewBrush, Path);
                    NewBrush.Dispose();
                }

                if (NewHTMLItem.BorderType != BorderTypes.BorderNone)
                {
                    // The border pen uses the frame opacity, and its width is ZoomY times the
                    // item's border width.
                    HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), NewHTMLItem.BorderColor), (float)SBounds.ZoomY * NewHTMLItem.BorderWidth);
                    T.DashStyle = NewHTMLItem.BorderType;
                    Canvas.DrawPath(T, Path);
                    T.Dispose();
                }

                // Text is drawn only when at least 32 px remain after padding on both sides.
                if (Box.Width > 32 + NewHTMLItem.Padding + NewHTMLItem.Padding && Box.Height > 32 + NewHTMLItem.Padding + NewHTMLItem.Padding)
                {
                    // With padding 5, the box must exceed 42 px in both directions. The text then
                    // renders inside the box minus the padding, clipped to the box.
                    HCBrush B = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewFontColor));
                    Canvas.SaveState();
                    Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                    if (Edit)
                    {
                        // Edit mode renders the stored HTML as plain text. Play mode renders the
                        // content held for this sprite's full script id.
                        NewHTMLItem.Font.Render(Canvas, ParseHTMLText(NewHTMLItem.HTML.Value), B, new HCRectangle(Box.Left + NewHTMLItem.Padding,
                            Box.Top + NewHTMLItem.Padding, Box.Width - NewHTMLItem.Padding - NewHTMLItem.Padding, Box.Height - NewHTMLItem.Padding - NewHTMLItem.Padding), 1, false, false, false, null, 0, 0);
                    }
                    else
                    {
                        NewHTMLItem.Font.Render(Canvas, ParseHTMLText(NewHTMLItem.GetContent(ParentScriptId + ScriptId)), B, new HCRectangle(Box.Left + NewHTMLItem.Padding,
                            Box.Top + NewHTMLItem.Padding, Box.Width - NewHTMLItem.Padding - NewHTMLItem.Padding, Box.Height - NewHTMLItem.Padding - NewHTMLItem.Padding), 1, false, false, false, null, 0, 0);
                    }
                    Canvas.RestoreState();
                    B.Dispose();
                }

                // The empty outline is drawn when the item is under 10 percent opaque, or has
                // neither fill nor border, and only at the keyframe time.
                if (Edit && (O < 10 || (NewHTMLItem.FillType == BasicFillTypes.None && NewHTMLItem.BorderType == BorderTypes.BorderNone)) && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, NewHTMLItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawInputSlider(HCGraphics Canvas, InputSlider NewInputSlider, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            // Sliders always react to the pointer and never rotate.
            IsInteractive = true;
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewInputSlider.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewInputSlider.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && NewInputSlider != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                InputSliderState I = NewInputSlider.GetIdDetails(this);

                HCRectangle BarBox = new HCRectangle();
                HCRectangle ButtonBox = new HCRectangle();
                HCRectangle ValueBox = new HCRectangle();

                int BarWidth = 0;
                int ButtonWidth = 0;
                double Value = 0;
                if (Edit)
                {
                    // Value is the slider position as a fraction. For example, 25 in 0..100 gives
                    // 0.25. Reversed directions flip it to 0.75, so the filled part runs from the
                    // other end.
                    Value = (float)(NewInputSlider.InitialValue - NewInputSlider.MinValue) / (float)(NewInputSlider.MaxValue - NewInputSlider.MinValue);
                }
                else
                {
                    // In play mode the fraction comes from the sprite's current value in its
                    // slider state.
                    Value = (float)(I.CurrentValue - NewInputSlider.MinValue) / (float)(NewInputSlider.MaxValue - NewInputSlider.MinValue);
                }
                if (NewInputSlider.Direction == ImageViewTransitionDirection.RightToLeft || NewInputSlider.Direction == ImageViewTransitionDirection.BottomToTop)
                {
                    Value = 1 - Value;
                }
                switch (NewInputSlider.Direction)
                {
                    case ImageViewTransitionDirection.LeftToRight:
                    case ImageViewTransitionDirection.RightToLeft:
                        // A horizontal slider sizes the bar and button as percentages of the box
                        // height. For a 200 x 40 box with bar 25 and button 100, the bar is 10 px
                        // thick and 160 px long, and the 40 px button moves over 160 px.
                        BarWidth = (int)Math.Round((double)(Box.Height * ((float)NewInputSlider.BarSize.Value / 100)));
                        ButtonWidth = (int)Math.Round((double)(Box.Height * ((float)NewInputSlider.ButtonSize.Value / 100)));

                        // The bar is inset by half a button at each end, so the button's center
                        // travels the full bar. The button's left edge moves Value * (width -
                        // button width).
                        BarBox = new HCRectangle(Box.Left + ButtonWidth / 2, Box.Top + (Box.Height - BarWidth) / 2, Box.Width - ButtonWidth, BarWidth);
                        ButtonBox = new HCRectangle(Box.Left + (int)Math.Round(Value * (Box.Width - ButtonWidth)), Box.Top + (Box.Height - ButtonWidth) / 2, ButtonWidth, ButtonWidth);

                        break;
                    case ImageViewTransitionDirection.TopToBottom:
                    case ImageViewTransitionDirection.BottomToTop:
                        // A vertical slider swaps the roles. It sizes the bar and button from the
                        // box width and moves the button down by Value * (height - button).
                        BarWidth = (int)Math.Round((double)(Box.Width * ((float)NewInputSlider.BarSize.Value / 100)));
                        ButtonWidth = (int)Math.Round((double)(Box.Width * ((float)NewInputSlider.ButtonSize.Value / 100)));

                        BarBox = new HCRectangle(Box.Left + (Box.Width - BarWidth) / 2, Box.Top + ButtonWidth / 2, BarWidth, Box.Height - ButtonWidth);
                        ButtonBox = new HCRectangle(Box.Left + (Box.Width - ButtonWidth) / 2, Box.Top + (int)Math.Round(Value * (Box.Height - ButtonWidth)), ButtonWidth, ButtonWidth);
                        break;
                }

                switch (NewInputSlider.Direction)
                {
                    case ImageViewTransitionDirection.LeftToRight:
                        // ValueBox is the filled part of the bar, and left to right fills from the
                        // left by Value. For right to left, Value was flipped, so 0.25 becomes
                        // 0.75, and the fill starts 75 percent along and covers the last 25
                        // percent.
                        ValueBox = new HCRectangle(BarBox.Left, BarBox.Top, (int)Math.Round(BarBox.Width * Value), BarBox.Height);
                        break;
                    case ImageViewTransitionDirection.TopToBottom:
                        ValueBox = new HCRectangle(BarBox.Left, BarBox.Top, BarBox.Width, (int)Math.Round(BarBox.Height * Value));
                        break;
                    case ImageViewTransitionDirection.RightToLeft:
                        ValueBox = new HCRectangle(BarBox.Left + (int)Math.Round(BarBox.Width * Value), BarBox.Top, (int)Math.Round(BarBox.Width * (1 - Value)), BarBox.Height);
                        break;
                    case ImageViewTransitionDirection.BottomToTop:
                        ValueBox = new HCRectangle(BarBox.Left, BarBox.Top + (int)Math.Round(BarBox.Height * Value), BarBox.Width, (int)Math.Round(BarBox.Height * (1 - Value)));
                        break;

                }
                // Each part is drawn only when its size is positive, so a box too small for the
                // bar or button skips that part.
                if (BarBox.Width > 0 && BarBox.Height > 0)
                {
                    HCBrush T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewInputSlider.BackColor));
                    Canvas.FillRectangle(T, BarBox);
                    T.Dispose();
                }
                if (ValueBox.Width > 0 && ValueBox.Height > 0)
                {
                    HCBrush T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewInputSlider.ValueColor));
                    Canvas.FillRectangle(T, ValueBox);
                    T.Dispose();
                }
                if (ButtonBox.Width > 0 && ButtonBox.Height > 0)
                {
                    Canvas.SaveState();
                    Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                    // Opacity below 100 renders the button to an image first so it can be blended.
                    // Full opacity draws it directly.
                    if (O < 100)
                    {
                        HCImage B = null;
                        if (Pressed)
                        {
                            // Below full opacity the button image is rendered off-canvas for its
                            // state and drawn blended. At full opacity PNGRender draws straight
                            // onto the canvas. Both paths are clipped to the slider box.
                            B = PNGRender.ButtonPressImage(Lib, NewInputSlider, ButtonBox.Size, SBounds.ZoomX, SBounds.ZoomY, false);
                        }
                        else if (Over)
                        {
                            B = PNGRender.ButtonOverImage(Lib, NewInputSlider, ButtonBox.Size, SBounds.ZoomX, SBounds.ZoomY, false);
                        }
                        else
                        {
                            B = PNGRender.ButtonImage(Lib, NewInputSlider, ButtonBox.Size, SBounds.ZoomX, SBounds.ZoomY, false);
                        }
                        if (B != null)
                        {
                            float CO = (float)O / 100;
                            Canvas.DrawImage(B, ButtonBox, 0, 0, B.Width, B.Height, CO);
                            if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                            {
                                DrawEmpyGrab(Canvas, ButtonBox);
                            }
                            B.Dispose();
                        }
                    }
                    else
                    {
                        if (Pressed)
                        {
                            PNGRender.ButtonPressImage(Canvas, Lib, NewInputSlider, ButtonBox, SBounds.ZoomX, SBounds.ZoomY, false);
                        }
                        else if (Over)
                        {
                            PNGRender.ButtonOverImage(Canvas, Lib, NewInputSlider, ButtonBox, SBounds.ZoomX, SBounds.ZoomY, false);
                        }
                        else
                        {
                            PNGRender.ButtonImage(Canvas, Lib, NewInputSlider, ButtonBox, SBounds.ZoomX, SBounds.ZoomY, false);
                        }

                    }
                    Canvas.RestoreState();
                }

                if (O < 100)
                {
                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }

            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, NewInputSlider.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }
        private void DrawDrawing(HCGraphics Canvas, Drawing NewDrawing, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;

            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewDrawing.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewDrawing.RotateDivision(Lib.Movie), SkewX, SkewY);

            // Drawings need a non-zero size only, so both normal and mirrored boxes draw.
            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                if (O < 100)
                {
                    // The off-canvas image is created only for partial opacity and is disposed
                    // right after blending.
                    HCImage B = PNGRender.Drawing(Lib, NewDrawing, Box.Size);
                    if (B != null)
                    {
                        float CO = (float)O / 100;
                        Canvas.DrawImage(B, Box, 0, 0, B.Width, B.Height, CO);
                        B.Dispose();
                    }

                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else
                {
                    PNGRender.Drawing(Canvas, Lib, NewDrawing, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            // The Edit flag is passed through, so in play mode a drawing's handles are not
            // refreshed.
            DrawGrabs(Canvas, M, Angle, NewDrawing.RotateDivision(Lib.Movie), Box, Edit);
            Canvas.RestoreState();
        }

        private void DrawLink(HCGraphics Canvas, Link LinkItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, LinkItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, LinkItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            // A link with empty text draws nothing, but it still gets handles and, in edit mode,
            // the empty outline at its keyframe time.
            string S = (string)LinkItem.Value;
            if (Visible && !string.IsNullOrEmpty(S) && Box.Width != 0 && Box.Height != 0)
            {
                HCBrush T = null;
                // The text color follows Pressed, then Over, then the normal color, with the frame
                // opacity as alpha.
                if (Pressed)
                {
                    T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), LinkItem.PressColor));
                }
                else if (Over)
                {
                    T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), LinkItem.OverColor));
                }
                else
                {
                    T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), LinkItem.Color));
                }

                Canvas.SaveState();
                Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                HCRectangle NewBox = new HCRectangle();
                if (Edit)
                {
                    double YScale = SBounds.FontZoom;
                    if (LinkItem.TextScale == TextScaleTypes.TextScaleNone)
                    {
                        YScale = 1;
                    }
                    else if (LinkItem.TextScale == TextScaleTypes.TextScaleFrame)
                    {
                        // Frame text scaling fits a 200 x 50 reference box. For example, a 400 x
                        // 50 box gives min(2, 1) = 1.
                        YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                    }
                    // Font.Render returns the rectangle the text actually covered, and NewBox
                    // keeps it for play mode.
                    NewBox = LinkItem.Font.Render(Canvas, LinkItem.Content, T, Box, YScale, false, false, false, ArtColors.ShadowBrush, 0, 0);
                }
                else
                {
                    // The shared font's size is set for the runtime content and restored
                    // afterward, because other sprites using the same item read it.
                    int OldFontSize = LinkItem.Font.FontSize;

                    double YScale = SBounds.FontZoom;
                    if (LinkItem.TextScale == TextScaleTypes.TextScaleNone)
                    {
                        YScale = 1;
                    }
                    else if (LinkItem.TextScale == TextScaleTypes.TextScaleFrame)
                    {
                        YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                    }
                    // The runtime font size is rounded to a whole size before rendering.
                    LinkItem.Font.FontSize = (int)Math.Round(LinkItem.GetFontSize(ParentScriptId + ScriptId));
                    NewBox = LinkItem.Font.Render(Canvas, LinkItem.GetContent(ParentScriptId + ScriptId), T, Box, YScale, false, false, false, ArtColors.ShadowBrush, 0, 0);

                    LinkItem.Font.FontSize = OldFontSize;
                }
                // In play mode the hit box shrinks to the rendered text, so only the text reacts
                // to the mouse.
                if (!Edit)
                {
                    Box = NewBox;
                }

                Canvas.RestoreState();
                T.Dispose();
                if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }

            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, LinkItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }
        private void DrawHotSpot(HCGraphics Canvas, HotSpot HotSpotItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            // Hot spots react to the pointer but are never painted in play mode. Only edit mode
            // draws the dashed red outline, 2 px wide at zoom 1.
            IsInteractive = true;
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, HotSpotItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, HotSpotItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            string S = (string)HotSpotItem.Value;
            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                if (Edit)
                {
                    HCPath P = new HCPath();
                    P.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    P.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    P.CloseAllFigures();
                    // The outline pen carries the frame opacity as alpha, so a faded hot spot
                    // shows a faded outline while editing.
                    HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), IconColors.Red), (float)SBounds.ZoomY * 2);
                    T.DashStyle = BorderTypes.BorderDash;
                    Canvas.DrawPath(T, P);
                    T.Dispose();

                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, HotSpotItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }
        private void DrawCanvas(HCGraphics Canvas, QuataRex.Animation.Canvas CanvasItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            // Canvas items always allow skew and use angle division 0 for the draw box, so the
            // frame angle is applied as it is.
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, true, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, 0, SkewX, SkewY);

            string S = (string)CanvasItem.Value;
            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                HCPath P = new HCPath();
                P.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                P.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                P.CloseAllFigures();
                // The canvas color's own alpha scales the frame opacity. For example, alpha 128 at
                // opacity 100 gives about 50.
                HCBrush T = new HCBrush(new HCColor(Tools.GetArgbPart(O * (CanvasItem.Color.A / 255.0), 2.55), CanvasItem.Color));
                Canvas.FillPath(T, P);
                T.Dispose();

                if (Edit)
                {
                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else
                {
                    // In play mode the script-drawn image is painted over the fill, stretched to
                    // the box.
                    Script2DContext D = CanvasItem.Get2DContext(this);
                    if (D != null)
                    {
                        HCImage C = D.GetImage();
                        if (C != null)
                        {
                            // The script image is stretched into the box on each render. Nothing
                            // more is drawn when the script has not made a context or an image
                            // yet.
                            Canvas.DrawImage(C, Box);
                        }
                    }
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, CanvasItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawButton(HCGraphics Canvas, Button NewButton, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            // Buttons react to the pointer and can rotate. Their look is one of three images,
            // chosen by Pressed, then Over.
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewButton.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewButton.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                // Partial opacity renders the state image off-canvas and blends it at O / 100, so
                // an opacity of 40 gives 0.4. Full opacity draws straight to the canvas.
                if (O < 100)
                {
                    HCImage B = null;
                    if (Pressed)
                    {
                        B = QuataRex.Utilities.PNGRender.ButtonPressImage(Lib, NewButton, Box.Size, SBounds.ZoomX, SBounds.ZoomY, false);
                    }
                    else if (Over)
                    {
                        B = QuataRex.Utilities.PNGRender.ButtonOverImage(Lib, NewButton, Box.Size, SBounds.ZoomX, SBounds.ZoomY, false);
                    }
                    else
                    {
                        B = QuataRex.Utilities.PNGRender.ButtonImage(Lib, NewButton, Box.Size, SBounds.ZoomX, SBounds.ZoomY, false);
                    }

                    if (B != null)
                    {
                        float CO = (float)O / 100;
                        Canvas.DrawImage(B, Box, 0, 0, B.Width, B.Height, CO);
                        if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                        {
                            DrawEmpyGrab(Canvas, Box);
                        }
                        B.Dispose();
                    }

                }
                else
                {
                    if (Pressed)
                    {
                        QuataRex.Utilities.PNGRender.ButtonPressImage(Canvas, Lib, NewButton, Box, SBounds.ZoomX, SBounds.ZoomY, false);
                    }
                    else if (Over)
                    {
                        QuataRex.Utilities.PNGRender.ButtonOverImage(Canvas, Lib, NewButton, Box, SBounds.ZoomX, SBounds.ZoomY, false);
                    }
                    else
                    {
                        QuataRex.Utilities.PNGRender.ButtonImage(Canvas, Lib, NewButton, Box, SBounds.ZoomX, SBounds.ZoomY, false);
                    }

                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, NewButton.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawInputHidden(HCGraphics Canvas, InputHidden InputHiddenItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            // Hidden inputs have no play-mode look. With controls they draw nothing, and only edit
            // mode shows the purple dashed outline and the stored content.
            CanRotate = false;

            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, InputHiddenItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, InputHiddenItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            string S = (string)InputHiddenItem.Value;
            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                if (Edit || ControlItems == null)
                {
                    HCPath P = new HCPath();
                    P.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    P.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    P.CloseAllFigures();
                    HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), IconColors.Purple), (float)SBounds.ZoomY * 2);
                    T.DashStyle = BorderTypes.BorderDash;
                    Canvas.DrawPath(T, P);
                    T.Dispose();

                    if (!string.IsNullOrEmpty(S))
                    {
                        Canvas.SaveState();
                        Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                        if (Edit)
                        {
                            string C = InputHiddenItem.Content;
                            InputHiddenItem.Font.Render(Canvas, C, ArtColors.InputTextBrush, new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Width - 2, Box.Height - 2),
                                SBounds.ZoomY, false, false, false, false, ArtColors.ShadowBrush, 0, 0);
                        }
                        Canvas.RestoreState();
                    }
                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // Do nothing
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, InputHiddenItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawInputCheckbox(HCGraphics Canvas, InputCheckbox InputCheckboxItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            CanRotate = false;

            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, InputCheckboxItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, InputCheckboxItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                if (Edit || ControlItems == null)
                {
                    // The edit preview draws the checkbox with the item's stored Checked value. In
                    // play mode the viewer is only positioned and shown.
                    PNGRender.DrawCheckbox(Canvas, InputCheckboxItem, Box, SBounds.ZoomX, SBounds.ZoomY, InputCheckboxItem.Checked,
                        false, false, false);
                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // The checkbox viewer gets the raw ZoomY, while the select and text viewers
                    // get a YScale chosen by their text scale setting.
                    InputCheckboxViewer NewViewer = (InputCheckboxViewer)ControlItems[this];
                    NewViewer.ZoomY = SBounds.ZoomY;
                    NewViewer.Bounds = Box;
                    NewViewer.Visible = true;
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, InputCheckboxItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawInputSelect(HCGraphics Canvas, InputSelect InputSelectItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, InputSelectItem.AllowSkew, ref SpanPos, Edit);
            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, InputSelectItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            string S = (string)InputSelectItem.Value;
            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                if (Edit || ControlItems == null)
                {
                    HCPath P = new HCPath();
                    P.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    P.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    P.CloseAllFigures();

                    // Background and font colors are taken for the plain state, with both flags
                    // false and the frame opacity as alpha.
                    HCBrush T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), InputSelectItem.GetBackColor(false, false)));
                    HCBrush C = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), InputSelectItem.GetFontColor(false, false)));
                    Canvas.FillPath(T, P);

                    // The drop-down arrow area is a fifth of the width, capped at the box height.
                    int NewEllipseHeight = Math.Min(Box.Width / 5, Box.Height);
                    HCRectangle NewBox = new HCRectangle(Box.Right - NewEllipseHeight, Box.Top, NewEllipseHeight, Box.Height);
                    // Text is inset by half the border unless the native style or no border is
                    // used.
                    int LineFix = InputSelectItem.BorderWidth / 2;
                    if (InputSelectItem.UseNativeStyle || InputSelectItem.BorderType == BorderTypes.BorderNone)
                    {
                        LineFix = 0;
                    }
                    if (InputSelectItem.BorderType != BorderTypes.BorderNone)
                    {
                        // Native style keeps a solid border line. The dash style is applied only
                        // when native style is off.
                        HCPen R = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), InputSelectItem.GetBorderColor(false, false)), (float)SBounds.ZoomY * InputSelectItem.BorderWidth);

                        if (!InputSelectItem.UseNativeStyle)
                        {
                            R.DashStyle = InputSelectItem.BorderType;
                        }
                        Canvas.DrawPath(R, P);
                        R.Dispose();

                    }

                    Canvas.SaveState();
                    Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);

                    // TempSize is 70 percent of the arrow area. For a 200 x 30 box the area is
                    // min(40, 30) = 30 px, so the symbol is 21 px, centered in that area.
                    int TempSize = (int)Math.Min(NewBox.Height * 0.7, NewBox.Width * 0.7);
                    SymbolHelper.Get(Symbols.AngleDownCircle).Draw(
                        Canvas, C,
                        new HCRectangleD(NewBox.Left + (NewBox.Width - TempSize) / 2,
                        NewBox.Top + (NewBox.Height - TempSize) / 2,
                        TempSize,
                        TempSize));

                    if (!string.IsNullOrEmpty(S))
                    {
                        if (Edit)
                        {
                            LineFix += 1;
                            Canvas.SaveState();
                            // The text clip ends before the arrow. For a 200 x 30 box with no
                            // border (LineFix 1 after the increment) and a 21 px symbol, the width
                            // is 200 - 2 - 30 + (30 - 2 - 21) / 2 = 171.
                            Canvas.ClipRectangle(new HCRectangle(Box.Left + LineFix, Box.Top + LineFix,
                                Box.Width - LineFix - LineFix - Box.Height + (Box.Height - LineFix - LineFix - TempSize) / 2, Box.Height - LineFix - LineFix), GraphicsClipTypes.Intersect);
                            InputSelectItem.Font.Render(Canvas, S, C, new HCRectangle(Box.Left + LineFix, Box.Top + LineFix, Box.Width - LineFix - LineFix - Box.Height + (Box.Height - LineFix - LineFix - TempSize) / 2,
                                Box.Height - LineFix - LineFix),
                                SBounds.ZoomY, false, false, false, false, ArtColors.ShadowBrush, 0, 0);
                            Canvas.RestoreState();
                        }
                    }
                    Canvas.RestoreState();
                    T.Dispose();
                    C.Dispose();
                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else if (ControlItems.ContainsKey(this))
                {
                    // In play mode the viewer's zoom follows the text scale. None gives 1, frame
                    // scaling fits the 200 x 50 reference box, and otherwise the font zoom is
                    // used.
                    double YScale = SBounds.FontZoom;
                    if (InputSelectItem.TextScale == TextScaleTypes.TextScaleNone)
                    {
                        YScale = 1;
                    }
                    if (InputSelectItem.TextScale == TextScaleTypes.TextScaleFrame)
                    {
                        YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                    }
                    InputSelectViewer NewViewer = (InputSelectViewer)ControlItems[this];
                    NewViewer.ZoomY = YScale;
                    NewViewer.Bounds = Box;
                    NewViewer.Visible = true;

                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, InputSelectItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawInputText(HCGraphics Canvas, InputText InputTextItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, InputTextItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, InputTextItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            string S = (string)InputTextItem.Value;

            // An empty value falls back to the placeholder, so edit mode shows the placeholder
            // text where no value is set.
            if (string.IsNullOrEmpty(S))
            {
                S = InputTextItem.PlaceHolder;
            }

            if (Visible && Box.Width != 0 && Box.Height != 0)
            {
                if (Edit || ControlItems == null)
                {
                    HCPath P = new HCPath();

                    P.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                    P.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                    P.CloseAllFigures();
                    HCBrush T = null;

                    HCColor NewColor = InputTextItem.BackColor;
                    HCColor NewFontColor = InputTextItem.FontColor;


                    // Native style swaps the item's colors for the shared input colors and draws a
                    // thin edge instead of the configured border.
                    if (InputTextItem.UseNativeStyle)
                    {
                        NewColor = ArtColors.Input;
                        NewFontColor = ArtColors.InputText;
                    }
                    T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewColor));

                    Canvas.FillPath(T, P);
                    T.Dispose();

                    int NewLineFix = InputTextItem.BorderWidth / 2;
                    if (InputTextItem.UseNativeStyle || InputTextItem.BorderType == BorderTypes.BorderNone)
                    {
                        NewLineFix = 0;
                    }
                    // The shadow is an L-shaped band inside the border, ShadowOffset thick along
                    // the top edge and down the left edge, filled with the shadow brush.
                    HCPath Shadow = new HCPath();
                    Shadow.AddLine(Box.Left + NewLineFix, Box.Top + NewLineFix, Box.Right - NewLineFix, Box.Top + NewLineFix);
                    Shadow.AddLine(Box.Right - NewLineFix, Box.Top + ArtTools.ShadowOffset + NewLineFix, Box.Left + ArtTools.ShadowOffset + NewLineFix, Box.Top + ArtTools.ShadowOffset + NewLineFix);
                    Shadow.AddLine(Box.Left + ArtTools.ShadowOffset + NewLineFix, Box.Bottom - NewLineFix, Box.Left + NewLineFix, Box.Bottom - NewLineFix);
                    Shadow.CloseAllFigures();
                    Canvas.FillPath(ArtColors.ShadowBrush, Shadow);


                    if (InputTextItem.UseNativeStyle)
                    {
                        HCPen R = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), ArtColors.InputEdge));
                        Canvas.DrawPath(R, P);
                        R.Dispose();
                    }
                    else if (InputTextItem.BorderType != BorderTypes.BorderNone)
                    {
                        HCPen R = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), InputTextItem.BorderColor), (float)SBounds.ZoomY * InputTextItem.BorderWidth);
                        R.DashStyle = InputTextItem.BorderType;
                        Canvas.DrawPath(R, P);
                        R.Dispose();

                    }

                    if (!string.IsNullOrEmpty(S))
                    {
                        HCBrush C = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewFontColor));
                        Canvas.SaveState();
                        Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                        if (Edit)
                        {
                            // The extra pixel keeps the text 1 px inside the border inset on every
                            // side.
                            NewLineFix += 1;
                            VAligns OldValign = InputTextItem.Font.VerticalAlign;
                            if (InputTextItem.Multiline)
                            {
                                InputTextItem.Font.VerticalAlign = VAligns.VTop;
                            }
                            string Main = S;
                            // Password fields show one bullet per content character.
                            if (InputTextItem.Password && InputTextItem.Content.Length > 0)
                            {
                                // The bullets count the stored content, not the shown string, so a
                                // password field with empty content shows its placeholder text as
                                // it is.
                                Main = new string('•', InputTextItem.Content.Length);
                            }
                            double YScale = SBounds.FontZoom;
                            if (InputTextItem.TextScale == TextScaleTypes.TextScaleNone)
                            {
                                YScale = 1;
                            }
                            else if (InputTextItem.TextScale == TextScaleTypes.TextScaleFrame)
                            {
                                YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                            }
                            InputTextItem.Font.Render(Canvas, Main, C, new HCRectangle(Box.Left + NewLineFix, Box.Top + NewLineFix, Box.Width - NewLineFix - NewLineFix,
                                    Box.Height - NewLineFix - NewLineFix),
                                YScale, false, false, false, false, ArtColors.ShadowBrush, 0, 0);
                            // The vertical alignment is changed on the shared font for multiline
                            // fields and put back here, so other renders see the original setting.
                            InputTextItem.Font.VerticalAlign = OldValign;
                        }
                        Canvas.RestoreState();
                        C.Dispose();
                    }
                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else if (ControlItems.ContainsKey(this))
                {
                    double YScale = SBounds.FontZoom;
                    if (InputTextItem.TextScale == TextScaleTypes.TextScaleNone)
                    {
                        YScale = 1;
                    }
                    else if (InputTextItem.TextScale == TextScaleTypes.TextScaleFrame)
                    {
                        YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                    }
                    InputTextViewer NewViewer = (InputTextViewer)ControlItems[this];
                    NewViewer.ZoomY = YScale;
                    NewViewer.Bounds = Box;
                    NewViewer.Visible = true;
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, InputTextItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawTextBox(HCGraphics Canvas, TextBox TextBoxItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            // Scrolling text boxes cannot rotate and react to the pointer. Fixed ones rotate and
            // do not react to it.
            CanRotate = !TextBoxItem.Scroll;
            IsInteractive = TextBoxItem.Scroll;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, TextBoxItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, TextBoxItem.RotateDivision(Lib.Movie), SkewX, SkewY);

            string S = (string)TextBoxItem.Value;
            if (Visible)
            {
                // In edit mode, empty text skips drawing and shows the empty outline at the
                // keyframe time. Play mode draws even without a stored value, using the content
                // for the script id.
                if (!Edit || !string.IsNullOrEmpty(S))
                {
                    if (Box.Width != 0 && Box.Height != 0)
                    {
                        if (Edit || !TextBoxItem.Scroll)
                        {
                            HCBrush T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), TextBoxItem.Color));
                            Canvas.SaveState();
                            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);

                            // Show scrollbars
                            int NewW = 0;
                            if (TextBoxItem.Scroll)
                            {
                                int ScrollWidth = (int)Tools.VScrollWidth;
                                // The scroll bar sits inside the right edge, or outside it when
                                // the box is mirrored. Boxes narrower than the bar get none.
                                if (Box.Width > ScrollWidth || Box.Width < -ScrollWidth)
                                {
                                    HCPath P = new HCPath();
                                    P.AddLine(Box.Right, Box.Top, Box.Right, Box.Bottom);
                                    if (Box.Width > ScrollWidth)
                                    {
                                        P.AddLine(Box.Right - ScrollWidth, Box.Bottom, Box.Right - ScrollWidth, Box.Top);
                                        NewW = -ScrollWidth;
                                    }
                                    else
                                    {
                                        P.AddLine(Box.Right + ScrollWidth, Box.Bottom, Box.Right + ScrollWidth, Box.Top);
                                        NewW = ScrollWidth;
                                    }
                                    P.CloseAllFigures();
                                    Canvas.FillPath(HCBrush.DarkGray, P);
                                }
                            }

                            VAligns OldValign = TextBoxItem.Font.VerticalAlign;
                            double OldSize = TextBoxItem.Font.FontSize;
                            // In play mode a non-scrolling box renders the runtime content and
                            // font size for the full script id. Scrolling boxes in play mode reach
                            // the viewer branch instead.
                            if (!Edit && !TextBoxItem.Scroll)
                            {
                                if (TextBoxItem.Scroll)
                                {
                                    TextBoxItem.Font.VerticalAlign = VAligns.VTop;
                                }
                                double YScale = SBounds.FontZoom;
                                if (TextBoxItem.TextScale == TextScaleTypes.TextScaleNone)
                                {
                                    YScale = 1;
                                }
                                else if (TextBoxItem.TextScale == TextScaleTypes.TextScaleFrame)
                                {
                                    YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                                }
                                // The font size is set on the shared font before rendering and
                                // restored after it, so the next sprite reads the stored size.
                                TextBoxItem.Font.FontSize = (int)Math.Round(TextBoxItem.GetFontSize(ParentScriptId + ScriptId));
                                TextBoxItem.Font.Render(Canvas,
                                    TextBoxItem.GetContent(ParentScriptId + ScriptId), T, new HCRectangle(Box.Left, Box.Top, Box.Width + NewW, Box.Height),
                                YScale, false, false, false, TextBoxItem.AllowWrap, ArtColors.ShadowBrush, 0, 0);
                            }
                            else if (Edit)
                            {
                                if (TextBoxItem.Scroll)
                                {
                                    TextBoxItem.Font.VerticalAlign = VAligns.VTop;
                                }
                                double YScale = SBounds.FontZoom;
                                if (TextBoxItem.TextScale == TextScaleTypes.TextScaleNone)
                                {
                                    YScale = 1;
                                }
                                else if (TextBoxItem.TextScale == TextScaleTypes.TextScaleFrame)
                                {
                                    YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                                }
                                // In edit mode the stored font size is rendered with YScale, as
                                // in play mode.
                                TextBoxItem.Font.Render(Canvas,
                                    TextBoxItem.Content, T, new HCRectangle(Box.Left, Box.Top, Box.Width + NewW, Box.Height),
                                YScale, false, false, false, TextBoxItem.AllowWrap, ArtColors.ShadowBrush, 0, 0);
                            }
                            // Vertical alignment and font size are changed on the shared item and
                            // must be put back after rendering.
                            TextBoxItem.Font.VerticalAlign = OldValign;
                            // The font size is restored as an int from the double saved above.
                            TextBoxItem.Font.FontSize = (int)OldSize;

                            Canvas.RestoreState();
                            T.Dispose();
                            if ((Edit && O < 10 && DrawHiddenVisible(M, Time)) || (Edit && string.IsNullOrEmpty((string)TextBoxItem.Value)))
                            {
                                DrawEmpyGrab(Canvas, Box);
                            }
                        }
                        else if (ControlItems != null)
                        {
                            if (ControlItems.ContainsKey(this))
                            {
                                double YScale = SBounds.FontZoom;
                                if (TextBoxItem.TextScale == TextScaleTypes.TextScaleNone)
                                {
                                    YScale = 1;
                                }
                                else if (TextBoxItem.TextScale == TextScaleTypes.TextScaleFrame)
                                {
                                    YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                                }
                                TextBoxViewer NewViewer = (TextBoxViewer)ControlItems[this];
                                NewViewer.ZoomY = YScale;
                                NewViewer.Bounds = Box;
                                // The text box viewer also receives the opacity and the angle, so
                                // the live control follows fades and rotation.
                                NewViewer.Opacity = O;
                                NewViewer.Angle = Angle;
                                NewViewer.Visible = true;

                            }
                        }
                    }
                    else if (Edit && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                    else if (!Edit && ControlItems != null)
                    {
                        if (ControlItems.ContainsKey(this))
                        {
                            ControlItems[this].Visible = false;
                        }
                    }
                }
                else if (Edit && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, TextBoxItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawTimeline(HCGraphics Canvas, Timeline NewTimeline, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds,
            Dictionary<Sprite, IControl> ControlItems, bool Edit, ref bool HasObject)
        {
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewTimeline.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            // The draw box uses angle division 0, so the nested scene is always turned by the
            // frame angle.
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, 0, SkewX, SkewY);
            // Handles are placed before the box check, so hidden timelines are still grabbable.
            DrawGrabs(Canvas, M, Angle, NewTimeline.RotateDivision(Lib.Movie), Box, Edit);

            if (Visible && NewTimeline != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
                // The state is restored before the nested scene renders so it starts from the
                // parent's untransformed canvas. Its own origin is the rotated top-left of Box.
                Canvas.RestoreState();
                if (NewTimeline.TimelineData != null && NewTimeline.TimelineData.CurrentScene != null)
                {
                    HCMatrix Matrix = new HCMatrix();
                    // The matrix turns the box's top-left corner about the box center by the frame
                    // angle, giving the nested scene's origin in screen space.
                    Matrix.RotateAt((float)Angle, new HCPointD(Box.Left + Box.Width / 2, Box.Top + Box.Height / 2));
                    HCPoint P = new HCPoint(Box.Left, Box.Top);
                    HCPoint[] Ps = new HCPoint[] { P };
                    Matrix.TransformPoints(Ps);
                    P = Ps[0];
                    // Each sprite that holds this timeline keeps its own state, including the
                    // nested time I.Frame that the scene is rendered at.
                    TimelineState I = NewTimeline.GetIdDetails(this);
                    // The nested zoom maps the nested timeline's width and height onto this box.
                    // For example, a box 200 wide over a 400-wide timeline halves ZoomX.
                    NewTimeline.TimelineData.Render(Canvas, new HCRectangle(), I.Frame, ControlItems, false, true, Edit, false, new SpriteBounds(P.X, P.Y, Angle, O, SBounds.ZoomX * (WW / NewTimeline.TimelineData.Width), SBounds.ZoomY * (HH / NewTimeline.TimelineData.Height),
                        SBounds.FontZoom, (ControlItems != null)), ref HasObject);
                }
            }
            else
            {
                if (Edit && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
                Canvas.RestoreState();
            }
        }

        private void DrawText(HCGraphics Canvas, Text TextItem, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            // Text reacts to the pointer only when converted to an image, and it is then drawn
            // through PNGRender like buttons.
            IsInteractive = TextItem.ConvertToImage;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, TextItem.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, 0, SkewX, SkewY);

            string S = (string)TextItem.Value;
            if (Visible && !string.IsNullOrEmpty(S) && Box.Width != 0 && Box.Height != 0)
            {
                if (TextItem.ConvertToImage)
                {
                    if (O < 100)
                    {
                        HCImage B = QuataRex.Utilities.PNGRender.TextImage(TextItem, Box.Size, SBounds.ZoomX, SBounds.ZoomY);
                        if (B != null)
                        {
                            float CO = (float)O / 100;
                            Canvas.DrawImage(B, Box, 0, 0, B.Width, B.Height, CO);
                            B.Dispose();
                        }
                    }
                    else
                    {
                        QuataRex.Utilities.PNGRender.TextImage(Canvas, TextItem, Box, SBounds.ZoomX, SBounds.ZoomY);
                    }
                }
                else
                {
                    HCBrush T = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), TextItem.Color));

                    Canvas.SaveState();
                    Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
                    double YScale = SBounds.FontZoom;
                    if (TextItem.TextScale == TextScaleTypes.TextScaleNone)
                    {
                        YScale = 1;
                    }
                    else if (TextItem.TextScale == TextScaleTypes.TextScaleFrame)
                    {
                        YScale = Math.Min((double)Box.Width / 200, (double)Box.Height / 50);
                    }
                    // Plain text renders the stored content with the font zoom chosen by the text
                    // scale, and wraps when the item allows it. The text is clipped to the box.
                    TextItem.Font.Render(Canvas, TextItem.Content, T, Box, YScale, false, false, false, TextItem.AllowWrap, ArtColors.ShadowBrush, 0, 0);
                    Canvas.RestoreState();
                    T.Dispose();
                }

                if (Edit && (O < 10 || string.IsNullOrEmpty((string)TextItem.Value)) && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, TextItem.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawShape(HCGraphics Canvas, Shape NewShape, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewShape.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, 0, SkewX, SkewY);

            // The shape is inset by half the zoomed border on each side so the stroke stays inside
            // the box. For example, ZoomY 2 with border 3 gives 3 px. A negative size insets from
            // the other side.
            int NewLineFix = (int)(SBounds.ZoomY * 0.5 * NewShape.BorderWidth);
            // FitBox is a double-precision copy of Box, which the inset below shrinks.
            HCRectangleD FitBox = new HCRectangleD(Box.Left, Box.Top, Box.Width, Box.Height);
            if (FitBox.Width > 0)
            {
                FitBox.X += NewLineFix;
            }
            else
            {
                FitBox.X -= NewLineFix;
            }
            FitBox.Width -= NewLineFix + NewLineFix;

            if (FitBox.Height > 0)
            {
                FitBox.Y += NewLineFix;
            }
            else
            {
                FitBox.Y -= NewLineFix;
            }
            FitBox.Height -= NewLineFix + NewLineFix;

            // The path is built from FitBox before the visibility check, so it exists whether or
            // not anything is drawn.
            HCPath P = NewShape.GetPath(FitBox);
            if (Visible && NewShape != null && FitBox.Width + 2 != 0 && FitBox.Height + 2 != 0)
            {
                // Only closed shapes are filled. Open ones draw just their border.
                if (NewShape.FillType != FillTypes.None && NewShape.IsClosed)
                {
                    HCBrush NewBrush = null;
                    if (NewShape.FillType == FillTypes.Solid)
                    {
                        // The shape color's own alpha scales the frame opacity, as for canvas
                        // items. Alpha 255 keeps O, and alpha 0 makes the fill invisible.
                        NewBrush = new HCBrush(new HCColor(Tools.GetArgbPart(O * (NewShape.Color.A / 255.0), 2.55), NewShape.Color));
                    }
                    else if (NewShape.FillType == FillTypes.RadialGradient)
                    {
                        // Gradient brushes cover FitBox grown by 1 px on each side. The radial one
                        // is centered by the item's gradient center values.
                        NewBrush = ArtTools.CreateRadialGradient(new HCRectangle((int)Math.Round(FitBox.Left) - 1, (int)Math.Round(FitBox.Top) - 1, (int)Math.Round(FitBox.Width) + 2, (int)Math.Round(FitBox.Height) + 2),
                                  new HCColor(Tools.GetArgbPart(O * (NewShape.Color.A / 255.0), 2.55), NewShape.Color),
                                  new HCColor((int)(O * (NewShape.GradientColor.A / 255.0) * 2.55), NewShape.GradientColor),
                                  NewShape.GradientCenterX.Value,
                                  NewShape.GradientCenterY.Value);
                    }
                    else
                    {
                        // The linear gradient's angle is the item's gradient angle plus 90.
                        NewBrush = new HCBrush(new HCRectangle((int)Math.Round(FitBox.Left) - 1, (int)Math.Round(FitBox.Top) - 1, (int)Math.Round(FitBox.Width) + 2, (int)Math.Round(FitBox.Height) + 2),
                            new HCColor(Tools.GetArgbPart(O * (NewShape.Color.A / 255.0), 2.55), NewShape.Color),
                            new HCColor((int)(O * (NewShape.GradientColor.A / 255.0) * 2.55), NewShape.GradientColor),
                            90 + (float)NewShape.GradientAngle);
                    }
                    Canvas.FillPath(NewBrush, P);
                    NewBrush.Dispose();
                }

                if (NewShape.BorderType != BorderTypes.BorderNone)
                {
                    HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O * (NewShape.BorderColor.A / 255.0), 2.55), NewShape.BorderColor),
                        (float)SBounds.ZoomY * NewShape.BorderWidth);
                    T.LineJoin = LineJoin.Miter;
                    // Miter joins with limit 1 keep the corners of thick borders from spiking past
                    // the box.
                    T.MiterLimit = 1;
                    T.DashStyle = NewShape.BorderType;
                    Canvas.DrawPath(T, P);
                    T.Dispose();
                }

                if (Edit && (O < 10 || (NewShape.FillType == FillTypes.None && NewShape.BorderType == BorderTypes.BorderNone)) && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, NewShape.RotateDivision(Lib.Movie), Box, Edit);
            Canvas.RestoreState();
        }

        private void DrawGIFImage(HCGraphics Canvas, GIFItem Item, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            HCImage NewImage = (HCImage)Item.Value;
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, Item.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, 0, SkewX, SkewY);

            if (Visible && NewImage != null && Box.Width != 0 && Box.Height != 0)
            {
                int FrameCount = NewImage.FrameCount;
                // Edit mode and single-frame images always show frame 0, so the animation runs
                // only in play mode.
                if (Edit || FrameCount < 2)
                {
                    NewImage.SetFrame(0);
                }
                else
                {
                    // Each GIF frame is shown for 1,200,000 ticks (120 ms), and the index wraps
                    // with the modulo. For example, 2.5 s after StartTime is 25,000,000 ticks,
                    // which gives 20 % FrameCount.
                    int CurrentIndex = (int)((DateTime.Now - Item.StartTime).Ticks / (100000L * 12) % FrameCount);
                    NewImage.SetFrame(CurrentIndex);
                }

                if (O < 100)
                {
                    float CO = (float)O / 100;
                    Canvas.DrawImage(NewImage, Box, 0, 0, NewImage.Width, NewImage.Height, CO);

                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else
                {
                    Canvas.DrawImage(NewImage, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, Item.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        private void DrawHCImage(HCGraphics Canvas, BitmapItem NewBitmap, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            IsInteractive = true;
            HCImage NewImage = null;
            // A null bitmap item, as Render passes for a missing library item, leaves NewImage
            // null, so only the outline and handles are drawn.
            if (NewBitmap != null && NewBitmap.Value != null)
            {
                NewImage = (HCImage)NewBitmap.Value;
            }
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            // Bitmaps always allow skew and use angle division 0.
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, true, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, 0, SkewX, SkewY);

            if (Visible && NewImage != null && Box.Width != 0 && Box.Height != 0)
            {
                // Drawing with Rough and then Smooth is used around bitmap drawing, and Smooth
                // restores the default afterward.
                Canvas.Rough();
                if (O < 100)
                {
                    float CO = (float)O / 100;
                    try
                    {
                        Canvas.DrawImage(NewImage, Box, 0, 0, NewImage.Width, NewImage.Height, CO);
                    }
                    catch (Exception Ex)
                    {
                        // The state saved above is restored before the exception propagates, so a
                        // failed draw does not leave the canvas transformed.
                        Canvas.RestoreState();
                        throw Ex;
                    }

                    if (Edit && O < 10 && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else
                {
                    Canvas.DrawImage(NewImage, Box);
                }
                Canvas.Smooth();
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            // Bitmaps pass 0 as the handle angle division, so their handles turn with the frame
            // angle.
            DrawGrabs(Canvas, M, Angle, 0, Box, true);
            Canvas.RestoreState();
        }

        #endregion Rendering

        private void ApplyPivot(Frame M, ref double X, ref double Y, double CAngle, double CRadius)
        {
            // Only a positive radius moves the point, by CRadius along CAngle degrees. For
            // example, radius 10 at 90 degrees adds 10 to Y.
            if (CRadius > 0)
            {
                double P = CAngle * (Math.PI / 180d);
                X = X + CRadius * Math.Cos(P);
                Y = Y + CRadius * Math.Sin(P);
            }
        }


        private void DrawGrabs(HCGraphics Canvas, Frame M, double Angle, int AngleDiv, HCRectangle Box, bool Edit)
        {
            if (Edit)
            {
                // The handles are turned by their own matrix, not by the canvas transform set in
                // GetDrawBox. This keeps MyGrabPoints in screen space for hit testing.
                HCMatrix Matrix = new HCMatrix();
                float NewAngle = (float)Angle;
                if (AngleDiv == 360) // free rotate
                {
                    NewAngle = 0;
                }
                else if (AngleDiv == 90) // vertical/horizontal rotate only
                {
                    // The handles snap with the same 90 step as GetDrawBox, so they stay aligned with
                    // the drawn box.
                    NewAngle = 90 * ((int)((NewAngle - 45) / 90));
                }
                Matrix.RotateAt(NewAngle, new HCPointD(Box.Left + Box.Width / 2, Box.Top + Box.Height / 2));

                for (int x = 0; x < 3; x++)
                {
                    for (int y = 0; y < 3; y++)
                    {
                        // The nine handle points are the corners, edge midpoints and center of
                        // Box, rotated like the drawn box. A box with negative size gives mirrored
                        // handles.
                        HCRectangle Temp = new HCRectangle(Box.Left - 10 + (Box.Width / 2) * x, Box.Top - 10 + (Box.Height / 2) * y, 20, 20);

                        // The +10 here cancels the -10 in Temp, so each point is Box.Left +
                        // (Box.Width / 2) * x, and likewise for y. For left 100 and width 51, the
                        // columns fall at 100, 125 and 150, because the half width is an integer
                        // 25.
                        HCPoint P = new HCPoint(Temp.Left + 10, Temp.Top + 10);
                        HCPoint[] Ps = new HCPoint[] { P };
                        Matrix.TransformPoints(Ps);
                        P = Ps[0];

                        MyGrabPoints[x, y] = P;
                    }
                }
                // The rotate handle sits right of the right-middle handle, at a gap of 10% of the
                // width clamped to 6..20 px, plus 10 px.
                int RotateHeight = (int)(Box.Width * 0.1);
                if (RotateHeight > 20)
                {
                    RotateHeight = 20;
                }
                if (RotateHeight < 6)
                {
                    RotateHeight = 6;
                }
                // For a 100 px wide box RotateHeight is 10, so the rotate point sits 20 px right
                // of the box edge at mid height before rotation.
                HCRectangle Temp2 = new HCRectangle(Box.Right + RotateHeight, Box.Top - 10 + (Box.Height / 2) * 1, 20, 20);
                HCPoint P2 = new HCPoint(Temp2.Left + 10, Temp2.Top + 10);
                HCPoint[] Ps2 = new HCPoint[] { P2 };
                Matrix.TransformPoints(Ps2);
                P2 = Ps2[0];
                MyRotatePoint = P2;
            }
        }


        /// <summary>
        /// The box is centered on (X, Y). X and Y are zoomed and rotated by the parent angle, then
        /// offset by the parent origin. Skew and rotation are applied to the canvas around that
        /// center, so the returned box is axis-aligned in the transformed space.
        /// </summary>
        private HCRectangle GetDrawBox(HCGraphics Canvas, SpriteBounds SBounds, double X, double Y, double Width, double Height, double Angle, int AngleDiv, double SkewX, double SkewY)
        {
            float NewAngle = (float)Angle;
            // A division of 360 draws this item upright and leaves rotation to the caller, while
            // any other division besides 90 uses the angle as it is.
            if (AngleDiv == 360) // free rotate
            {
                NewAngle = 0;
            }
            else if (AngleDiv == 90) // vertical/horizontal rotate only
            {
                // With a 90 step, (int) truncates toward zero after the 45 shift. For example, 100
                // becomes (55/90)=0 and gives 0, while 150 becomes (105/90)=1 and gives 90.
                NewAngle = 90 * ((int)((NewAngle - 45) / 90));
            }

            // The sprite's position is zoomed, then turned about the parent origin when the parent
            // is rotated, then shifted by that origin. A child therefore keeps its place relative
            // to a turned parent.
            float FX = (float)(SBounds.ZoomX * X);
            float FY = (float)(SBounds.ZoomY * Y);
            if (SBounds.Angle != 0)
            {
                Tools.RotatePoint(ref FX, ref FY, SBounds.Angle);
            }


            FX += SBounds.X;
            FY += SBounds.Y;

            float FWidth = (float)(SBounds.ZoomX * Width);
            float FHeight = (float)(SBounds.ZoomY * Height);

            // FLeft and FTop center the box on (FX, FY). A box 100 wide at FX 300 starts at 250.
            float FLeft = FX - FWidth * 0.5f;
            float FTop = FY - FHeight * 0.5f;

            if (SkewX != 0 || SkewY != 0)
            {
                // Skew is applied to the canvas before the rotation, both about (FX, FY). Swapping
                // these calls changes the combined transform.
                Canvas.SkewTransformAt((float)SkewX, (float)SkewY, FX, FY);
            }

            if (NewAngle != 0)
            {
                Canvas.RotateTransformAt(NewAngle, FX, FY);
            }

            Angle = NewAngle;

            // Each edge is rounded separately and the size is taken as the difference. For
            // example, left 10.4 with width 20.3 gives edges 10 and 31, so the width is 21 and
            // adjacent boxes share edges.
            return new HCRectangle(
                Tools.RoundDouble(FLeft),
                Tools.RoundDouble(FTop),
                Tools.RoundDouble(FLeft + FWidth) - Tools.RoundDouble(FLeft),
                Tools.RoundDouble(FTop + FHeight) - Tools.RoundDouble(FTop));
        }

        /// <summary>
        /// Gets a transition from an old set of x,y,width,height on a sprite.
        /// </summary>
        /// <param name="Span">The span length to get the transition at.</param>
        /// <param name="SpanPos">The current postion in the span. (0.0 to 1.0).</param>
        /// <param name="Time">The time to get the transition at.</param>
        /// <param name="X">The X transition value.</param>
        /// <param name="Y">The Y transition value.</param>
        /// <param name="Width">The Width transition value.</param>
        /// <param name="Height">The Height transition value.</param>
        /// <param name="Angle">The Angle transition value.</param>
        public void GetTransition(SpriteBounds SBounds, Frame M, Frame End, double Span, ref double SpanPos, double Time, ref double X, ref double Y, ref double Width, ref double Height, ref double Angle,
            ref double Opacity, ref double SkewX, ref double SkewY, ref double CAngle, ref double CRadius)
        {
            if (Span > 0)
            {
                // SpanPos is the eased fraction of the span, where (Time - M.Time) / Span is 0 at
                // M and 1 at End. Span 0 means no transition, so every value keeps M's setting.
                SpanPos = EasingFunctions.Calculate(M.EasingType, (Time - M.Time) / Span, (double)M.EasingStrength);

                if (HasCurve)
                {
                    // On a curved transition the position walks along the arc from StartAngle by
                    // SweepAngle * SpanPos. The arc is in unzoomed movie units and replaces the
                    // straight move.
                    double P = (MyCurveDetails.StartAngle + MyCurveDetails.SweepAngle * SpanPos) * (Math.PI / 180d);
                    // For a start angle of 0, a sweep of 90 and SpanPos 0.5, P is 45 degrees in
                    // radians, which puts the point at Center plus 0.707 times Radius on both
                    // axes.
                    X = MyCurveDetails.Center.X + MyCurveDetails.Radius * Math.Cos(P);
                    Y = MyCurveDetails.Center.Y + MyCurveDetails.Radius * Math.Sin(P);
                }
                else
                {
                    // X enters as M.X, so this is a straight linear move toward End.X.
                    X = X + (End.X - M.X) * SpanPos;
                    Y = Y + (End.Y - M.Y) * SpanPos;
                }
                if (M.ZoomX == 0)
                {
                    Width = 0;
                }
                else
                {
                    // Width enters as 100 * M.ZoomX, so this comes out as 100 * (M.ZoomX + SpanPos
                    // * (End.ZoomX - M.ZoomX)). For example, zooms of 1 and 2 at SpanPos 0.5 give
                    // 150. A start zoom of 0 would divide by zero, so it pins the width at 0 for
                    // the whole span.
                    Width = Width * (1 + SpanPos * End.ZoomX / M.ZoomX - SpanPos);
                }
                if (M.ZoomY == 0)
                {
                    Height = 0;
                }
                else
                {
                    // The height uses the same interpolation as the width, and a start ZoomY of 0
                    // pins it at 0.
                    Height = Height * (1 + SpanPos * End.ZoomY / M.ZoomY - SpanPos);
                }
                // The end angle includes the parent angle, so both ends of the turn are in the
                // same space as Angle.
                Angle = GetTransitionAngle(Angle, SBounds.Angle + End.Angle, M.Rotations, M.RotateDir, SpanPos);
                // Opacity enters already multiplied by the parent opacity, but only M's own
                // opacity difference is added here.
                Opacity = Opacity + ((int)End.Opacity - (int)M.Opacity) * SpanPos;
                // Skew, pivot angle and pivot radius move straight toward End's values. SkewX from
                // 0 to 30 at SpanPos 0.25 gives 7.5.
                SkewX = SkewX + (End.SkewX - M.SkewX) * SpanPos;
                SkewY = SkewY + (End.SkewY - M.SkewY) * SpanPos;

                CAngle = CAngle + (End.CAngle - M.CAngle) * SpanPos;
                CRadius = CRadius + (End.CRadius - M.CRadius) * SpanPos;
            }
        }

        private void GetFrameDetails(SpriteBounds SBounds, Frame M, Frame End, double Time,
            ref double X, ref double Y, ref double Width, ref double Height, ref double Opacity,
            ref double SkewX, ref double SkewY, ref double Angle, ref double CAngle, ref double CRadius,
            ref bool Visible, bool AllowSkew, ref double SpanPos, bool Edit)
        {
            // Span stays 0 for a State, so no transition applies to it.
            double Span = 0;
            if (State != null)
            {
                // The State's width and height are used as they are, while frames store zoom
                // fractions that are multiplied by 100 below.
                X = State.X;
                Y = State.Y;
                Width = State.Width;
                Height = State.Height;
                // The parent angle is added to the state's angle, and the opacity is the product
                // of the two percentages, as for frames.
                Angle = SBounds.Angle + State.Angle;
                // The opacity values are percentages. For example, a parent at 80 and the item at
                // 50 give 80*50*0.01 = 40.
                Opacity = SBounds.Opacity * State.Opacity * 0.01;
                Visible = State.Visible;
                // Without skew permission the skew keeps the caller's default of 0.
                if (AllowSkew)
                {
                    SkewX = State.SkewX;
                    SkewY = State.SkewY;
                }
                CAngle = State.CAngle;
                CRadius = State.CRadius;
            }
            else
            {
                X = M.X;
                Y = M.Y;
                // ZoomX and ZoomY are fractions, so 1 means a width and height of 100.
                Width = 100 * M.ZoomX;
                Height = 100 * M.ZoomY;
                Angle = SBounds.Angle + M.Angle;
                // Span is the length of the transition. For M at 10 and End at 30, Span is 20, so
                // Time 15 gives a raw fraction of 0.25 before easing. When End is M itself, Span
                // is 0 and GetTransition changes nothing.
                Span = End.Time - M.Time;
                Opacity = SBounds.Opacity * ((int)M.Opacity) * 0.01;
                Visible = M.Visible;
                if (AllowSkew)
                {
                    SkewX = M.SkewX;
                    SkewY = M.SkewY;
                }
                CAngle = M.CAngle;
                CRadius = M.CRadius;
                // The curve must be worked out before the transition, because GetTransition reads
                // HasCurve and MyCurveDetails.
                GetCurve(M, End, SBounds.X, SBounds.Y, SBounds.ZoomX, SBounds.ZoomY, Edit);
                GetTransition(SBounds, M, End, Span, ref SpanPos, Time, ref X, ref Y, ref Width, ref Height, ref Angle, ref Opacity, ref SkewX, ref SkewY, ref CAngle, ref CRadius);
            }

            if (Edit)
            {
                // The center marker is taken before the pivot offset, so it marks the point the
                // sprite swings around.
                MyCenterPoint = new HCPoint((int)(SBounds.X + SBounds.ZoomX * X), (int)(SBounds.Y + SBounds.ZoomY * Y));
            }
            // The pivot angle includes the sprite's own angle without the parent's, so the offset
            // turns with the sprite.
            ApplyPivot(M, ref X, ref Y, Angle + CAngle - SBounds.Angle, CRadius);
        }

        private void GetCurve(Frame M, Frame End, int BLeft, int BTop, double ZoomX, double ZoomY, bool Edit)
        {

            // A curve applies only to a transition with a nonzero curve to another frame on the
            // timeline. Equal start and end points cannot define an arc.
            if (M.Transition && M.Curve != 0 && End != null && UseTimeline)
            {
                if (M.X != End.X || M.Y != End.Y)
                {
                    // The end point is mapped to screen space with the same origin and zoom as the
                    // arc's center below.
                    float EndX = (float)(BLeft + ZoomX * End.X);
                    float EndY = (float)(BTop + ZoomY * End.Y);
                    MyCurveEndPoint = new HCPoint((int)EndX, (int)EndY);
                    MyCurveDetails = QuataRex.CustomValues.CurveDetails.GetCurve(M.X, M.Y, End.X, End.Y, M.Curve);
                    // CenterZoom is the arc center in screen space, which RenderGrab uses to place
                    // the drawn arc.
                    MyCurveDetails.CenterZoom = new HCPointD(BLeft + ZoomX * MyCurveDetails.Center.X, BTop + ZoomY * MyCurveDetails.Center.Y);
                    // The radius is scaled by ZoomY only, so the drawn arc stays circular under
                    // uneven zoom.
                    MyCurveDetails.RadiusZoom = MyCurveDetails.Radius * ZoomY;
                    // HasCurve stays as set until the next GetCurve call, so RenderGrab draws the
                    // arc of the most recently computed transition.
                    HasCurve = true;
                    return;
                }
            }
            HasCurve = false;
        }

        private void DrawEmpyGrab(HCGraphics Canvas, HCRectangle Box)
        {
            // The outline is not drawn on locked layers.
            if (!Parent.Lock)
            {
                // The empty outline is drawn twice, first with the back pen and then with the
                // hidden pen over it.
                Canvas.DrawRectangle(ArtColors.GrabBackPen, Box);
                Canvas.DrawRectangle(ArtColors.GrabHiddenPen, Box);
            }
        }

        /// <summary>
        /// Gets the center grab.
        /// </summary>
        public HCPoint CenterGrab
        {
            get
            {
                // CenterGrab is the center handle from the last DrawGrabs call, in screen space.
                return MyGrabPoints[1, 1];
            }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// This returns StartAngle plus a fraction SpanPos of the turn toward EndAngle. The turn
        /// adds RotationCount full extra turns in the chosen direction.
        /// </summary>
        public static double GetTransitionAngle(double StartAngle, double EndAngle, int RotationCount, RotationDirection RotateDir, double SpanPos)
        {
            bool ShorterClockwise = false;
            double OtherWay = 0;
            // Movie is the number of extra degrees, so 2 rotations add 720.
            int Movie = RotationCount * 360;
            double Angle = StartAngle;
            // Clockwise here means increasing angle. A direction not listed leaves
            // ShorterClockwise false and turns the decreasing way.
            switch (RotateDir)
            {
                case RotationDirection.Clockwise:
                    ShorterClockwise = true;
                    break;
                case RotationDirection.Shortest:
                    // Shortest compares the direct way against going around the other side. For
                    // example, start 350 and end 10 give Way1 340 and OtherWay 20, so it goes
                    // clockwise through 360.
                    if (EndAngle > StartAngle)
                    {
                        double Way1 = EndAngle - StartAngle;
                        OtherWay = (StartAngle - (EndAngle - 360));
                        ShorterClockwise = (Way1 < OtherWay);
                    }
                    else
                    {
                        double Way1 = StartAngle - EndAngle;
                        OtherWay = (EndAngle - (StartAngle - 360));
                        ShorterClockwise = (Way1 > OtherWay);
                    }
                    break;
                // Longest uses the same two distances as Shortest with the comparison reversed.
                case RotationDirection.Longest:
                    if (EndAngle > StartAngle)
                    {
                        // For start 350 and end 10, Longest picks the 340-degree way and turns
                        // from 350 down to 10.
                        double Way1 = EndAngle - StartAngle;
                        OtherWay = (StartAngle - (EndAngle - 360));
                        ShorterClockwise = (Way1 > OtherWay);
                    }
                    else
                    {
                        double Way1 = StartAngle - EndAngle;
                        OtherWay = (EndAngle - (StartAngle - 360));
                        ShorterClockwise = (Way1 < OtherWay);
                    }
                    break;
            }

            if (ShorterClockwise)
            {
                // Going clockwise needs an end above the start. For example, end 10 becomes 370
                // against start 350, so the turn is +20 plus the extra turns.
                if (EndAngle < StartAngle)
                {
                    EndAngle += 360;
                }
                // With start 10, end 350 and one extra rotation clockwise, the end stays 350 and
                // the full turn is 350 + 360 - 10 = 700, so SpanPos 0.5 gives 360.
                Angle += (EndAngle + Movie - StartAngle) * SpanPos;
            }
            else
            {
                // Going counter-clockwise needs an end below the start, so the end moves down 360
                // and the turn is negative.
                if (EndAngle > StartAngle)
                {
                    EndAngle -= 360;
                }
                // Counter-clockwise from 10 to 350 moves the end to -10, so the turn is -20 and
                // SpanPos 1 ends at -10, not at 350.
                Angle += (EndAngle - Movie - StartAngle) * SpanPos;
            }
            return Angle;
        }
        #endregion

        #region IUndoItemList
        public void AddItem(int Index, object NewItem)
        {
            // Index may equal Count, which appends. Out-of-range indexes are ignored. This is the
            // undo path, so it reselects the restored frame.
            if (Index <= MyFrames.Count && Index >= 0)
            {
                // The holder is looked up for its selection state, which moves to the restored
                // frame.
                ISceneHolder Movie = FindMovie();
                MyFrames.Insert(Index, (Frame)NewItem);
                LocalChange.Get(Movie).SelectedFrame = (Frame)NewItem;
                GlobalChange.ChangeValue(this, "AddItem");
            }
        }

        public void RemoveItem(object NewItem)
        {
            // Only the first entry with the same reference is removed.
            for (int i = 0; i < MyFrames.Count; i++)
            {
                if ((object)MyFrames[i] == NewItem)
                {
                    MyFrames.RemoveAt(i);
                    GlobalChange.ChangeValue(this, "RemoveItem");
                    if (NewItem == (object)MyCurrentFrame)
                    {
                        MyCurrentFrame = null;
                    }
                    break;
                }
            }
        }
        #endregion
        #region Drawing
        public void Dispose()
        {
            // Frames are disposed before the list is cleared, so the sprite cannot be drawn again
            // afterward.
            for (int i = 0; i < MyFrames.Count; i++)
            {
                // Each frame is disposed before the list is emptied. The sprite object itself
                // stays in place but has no frames.
                MyFrames[i].Dispose();
            }
            MyFrames.Clear();
        }

        #region ImageGrid
        private void DrawImageGrid(HCGraphics Canvas, ImageGrid NewImageGrid, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds,
            Dictionary<Sprite, IControl> ControlItems, bool Edit)
        {
            IsInteractive = true;
            CanRotate = false;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewImageGrid.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewImageGrid.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && O > 0 && NewImageGrid != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                if (Edit || ControlItems == null)
                {
                    // The border is inset by half its zoomed width so the stroke stays inside. The
                    // grid area is then inset again past the stroke.
                    HCRectangle NewBorderBox = Box;
                    int LineFix = 0;
                    if (NewImageGrid.BorderType != BorderTypes.BorderNone)
                    {
                        LineFix = (int)Math.Round(SBounds.ZoomY * NewImageGrid.BorderWidth * 0.5);
                        NewBorderBox = new HCRectangle(NewBorderBox.Left + LineFix, NewBorderBox.Top + LineFix, NewBorderBox.Width - LineFix - LineFix, NewBorderBox.Height - LineFix - LineFix);
                    }
                    HCPath Fill = new HCPath();
                    Fill.AddLine(NewBorderBox.Left, NewBorderBox.Top, NewBorderBox.Right, NewBorderBox.Top);
                    Fill.AddLine(NewBorderBox.Right, NewBorderBox.Bottom, NewBorderBox.Left, NewBorderBox.Bottom);
                    Fill.CloseAllFigures();
                    if (NewImageGrid.FillType != BasicFillTypes.None)
                    {
                        HCBrush NewBrush = null;
                        if (NewImageGrid.FillType == BasicFillTypes.Solid)
                        {
                            NewBrush = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewImageGrid.Color));
                        }
                        Canvas.FillPath(NewBrush, Fill);
                        NewBrush.Dispose();
                    }

                    if (NewImageGrid.BorderType != BorderTypes.BorderNone)
                    {
                        HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), NewImageGrid.BorderColor), (float)SBounds.ZoomY * NewImageGrid.BorderWidth);
                        T.DashStyle = NewImageGrid.BorderType;
                        Canvas.DrawPath(T, Fill);
                        T.Dispose();
                        // For ZoomY 1 and border 4, LineFix is 2, so the border path runs 2 px
                        // inside the box and the grid area starts 4 px inside.
                        NewBorderBox = new HCRectangle(NewBorderBox.Left + LineFix, NewBorderBox.Top + LineFix, NewBorderBox.Width - LineFix - LineFix, NewBorderBox.Height - LineFix - LineFix);

                    }

                    if (NewImageGrid.ImageList.Count > 0)
                    {
                        // The grid images go inside the area left after the border, and they are
                        // skipped when the list is empty.
                        DrawGridImage(Canvas, NewImageGrid, Lib, NewBorderBox, SBounds.ZoomY, O, Edit);
                    }

                    if (Edit && (O < 10 || (NewImageGrid.FillType == BasicFillTypes.None && NewImageGrid.BorderType == BorderTypes.BorderNone)) && DrawHiddenVisible(M, Time))
                    {
                        DrawEmpyGrab(Canvas, Box);
                    }
                }
                else if (ControlItems.ContainsKey(this))
                {
                    ImageGridViewer NewViewer = (ImageGridViewer)ControlItems[this];
                    NewViewer.ZoomY = SBounds.ZoomY;
                    NewViewer.Bounds = Box;
                    NewViewer.Visible = true;

                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            else if (!Edit && ControlItems != null)
            {
                if (ControlItems.ContainsKey(this))
                {
                    ControlItems[this].Visible = false;
                }
            }
            DrawGrabs(Canvas, M, Angle, NewImageGrid.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        public static void DrawGridImage(HCGraphics Canvas, ImageGrid NewImageGrid, Library Lib, HCRectangle Box, double ZoomY, double Opacity, bool Edit)
        {
            // The padding is zoomed, and the grid also loses 1 px at each edge. Scroll
            // arrangements reserve a bar on the right or bottom.
            int LineFix = (int)Math.Round(NewImageGrid.Padding * ZoomY);
            HCRectangle InnerBounds = Box;
            // For padding 5 at ZoomY 1 and a 100 x 100 box at 0,0, the grid area starts at 6,6 and
            // is 89 x 89.
            Box = new HCRectangle(Box.Left + 1 + LineFix, Box.Top + 1 + LineFix, Box.Width - 1 - LineFix - LineFix, Box.Height - 1 - LineFix - LineFix);
            if (NewImageGrid.ArrangeType == GridArrangeTypes.VerticalScroll || NewImageGrid.ArrangeType == GridArrangeTypes.HorizontalScroll)
            {
                if (NewImageGrid.ArrangeType == GridArrangeTypes.VerticalScroll)
                {
                    int ScrollWidth = (int)Tools.VScrollWidth;
                    // Vertical scroll reserves a dark bar of the scroll width on the right, and
                    // horizontal scroll reserves one along the bottom.
                    Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box.Right - ScrollWidth, Box.Top, ScrollWidth, Box.Height);
                    Box = new HCRectangle(Box.Left, Box.Top, Box.Width - ScrollWidth, Box.Height);
                }
                else if (NewImageGrid.ArrangeType == GridArrangeTypes.HorizontalScroll)
                {
                    int ScrollWidth = (int)Tools.VScrollWidth;
                    Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box.Left, Box.Bottom - ScrollWidth, Box.Width, ScrollWidth);
                    Box = new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height - ScrollWidth);
                }
            }
            // Negative sizes are clamped to 0 so the clip is empty instead of inverted.
            if (Box.Width < 0)
            {
                Box.Width = 0;
            }
            if (Box.Height < 0)
            {
                Box.Height = 0;
            }
            ImageList NewList = NewImageGrid.ImageList;
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
            if (NewList.Count > 0)
            {
                int NX = Box.Left;
                int NY = Box.Top;

                // Cell sizes and spacing all scale by ZoomY only, so cells keep their proportions
                // under uneven zoom.
                int NW = (int)Math.Round(NewImageGrid.ImageWidth * ZoomY);
                int NH = (int)Math.Round(NewImageGrid.ImageHeight * ZoomY);
                int NS = (int)Math.Round(NewImageGrid.ImageSpacing * ZoomY);
                HCRectangle NewBox;
                for (int i = 0; i < NewList.Count; i++)
                {
                    NewBox = new HCRectangle(NX, NY, NW, NH);
                    // Cells outside the visible box are skipped but still advance the layout.
                    if (NewBox.IntersectsWith(Box))
                    {
                        HCImage B = GetImage(NewImageGrid, Lib, i);
                        Canvas.SaveState();
                        // Each cell clip is combined with the grid-area clip set above, so a
                        // partly visible cell is cut at the grid edge.
                        Canvas.ClipRectangle(InnerBounds, GraphicsClipTypes.Intersect);
                        DrawImage(Canvas, B, NewBox, NewImageGrid.ImageScale, (float)(Opacity * 0.01f));
                        Canvas.RestoreState();
                    }
                    // Horizontal and vertical-scroll layouts fill rows left to right and wrap when
                    // the next cell would pass the right edge. Other layouts fill columns top to
                    // bottom.
                    if (NewImageGrid.ArrangeType == GridArrangeTypes.HorizontalLeft || NewImageGrid.ArrangeType == GridArrangeTypes.VerticalScroll)
                    {
                        // For a grid from 0 to 100 with 40 px cells and 10 px spacing, cells go at
                        // 0 and 50. The next X of 100 is past 100 - 40, so the row wraps.
                        NX += NW + NS;
                        if (NX > Box.Right - NW)
                        {
                            NX = Box.Left;
                            NY += NH + NS;
                        }
                    }
                    else
                    {
                        // Column layouts step down and wrap to the top of the next column when the
                        // next cell would pass the bottom.
                        NY += NH + NS;
                        if (NY > Box.Bottom - NH)
                        {
                            NY = Box.Top;
                            NX += NW + NS;
                        }
                    }
                }
            }
            Canvas.RestoreState();
        }

        public static HCImage GetImage(ImageGrid NewImageGrid, Library Lib, int Index)
        {
            // A URL takes priority over a library name. Library entries must be images with data,
            // or null is returned.
            string Url = NewImageGrid.ImageList[Index].Url;
            if (!string.IsNullOrEmpty(Url))
            {
                // Grid images with a URL come from ImageCache with the Video cache type. This
                // public version reads the grid's own list.
                return ImageCache.GetImage(Url, CacheTypes.Video);
            }
            else
            {
                string N = NewImageGrid.ImageList[Index].Name;
                ILibraryItem Item2 = Lib[N];
                if (Item2 != null)
                {
                    if (Item2.Type == LibraryItemTypes.Image)
                    {
                        BitmapItem Item = (BitmapItem)Item2;
                        if (Item.Value != null)
                        {
                            return (HCImage)Item.Value;
                        }
                    }
                }
            }
            return null;
        }

        #endregion
        #region ImageSequence
        private void DrawImageSequence(HCGraphics Canvas, ImageSequence NewImageSequence, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;

            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewImageSequence.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewImageSequence.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && NewImageSequence != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                // The helper gets this sprite as its owner, so play mode reads this sprite's own
                // list and index.
                DrawSequenceImage(Canvas, this, NewImageSequence, Lib, Box, O, Edit);

                // An empty list shows nothing, so it also gets the outline at the keyframe time.
                if (Edit && (O < 10 || NewImageSequence.ImageList.Count == 0) && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, NewImageSequence.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }

        public static void DrawSequenceImage(HCGraphics Canvas, Sprite OwnerSprite, ImageSequence NewImageSequence, Library Lib, HCRectangle Box, double Opacity, bool Edit)
        {
            Opacity = Opacity * 0.01;
            HCRectangle InnerBounds = Box;
            // The image area starts 1 px in from the left and top while the right and bottom edges
            // stay, and its sizes are clamped to 0 when the box is mirrored.
            Box = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Width - 1, Box.Height - 1);
            if (Box.Width < 0)
            {
                Box.Width = 0;
            }
            if (Box.Height < 0)
            {
                Box.Height = 0;
            }
            // The viewer state keyed by the owner holds the current index and, in play mode, the
            // list.
            ImageViewerState A = NewImageSequence.GetIdDetails(OwnerSprite);
            ImageList NewImageList = null;

            // Play mode shows the sprite's runtime list. Edit mode, or having no owner, shows the
            // list stored on the item.
            if (OwnerSprite != null && !Edit)
            {
                NewImageList = A.List;
            }
            else
            {
                NewImageList = NewImageSequence.ImageList;
            }
            // An empty list draws nothing.
            if (NewImageList.Count > 0)
            {
                // A current index beyond the list resets to 0, for example after the list shrinks.
                if (A.CurrentImage >= NewImageList.Count)
                {
                    A.CurrentImage = 0;
                }

                HCImage C = GetImage(NewImageList, Lib, A.CurrentImage);
                Canvas.SaveState();
                Canvas.ClipRectangle(InnerBounds, GraphicsClipTypes.Intersect);
                DrawImage(Canvas, C, Box, NewImageSequence.ImageScale, (float)Opacity);
                Canvas.RestoreState();
            }
        }


        #endregion

        #region ImageViewer
        private void DrawImageViewer(HCGraphics Canvas, ImageViewer NewImageViewer, Library Lib, Frame M, Frame End, double Time, SpriteBounds SBounds, bool Edit)
        {
            IsInteractive = true;
            double W = 0;
            double H = 0;
            double O = 100;
            double WW = 100;
            double HH = 100;
            double Angle = 0;
            double SkewX = 0;
            double SkewY = 0;
            double CAngle = 0;
            double CRadius = 0;
            bool Visible = true;
            double SpanPos = 0;
            GetFrameDetails(SBounds, M, End, Time, ref W, ref H, ref WW, ref HH, ref O, ref SkewX, ref SkewY, ref Angle, ref CAngle, ref CRadius, ref Visible, NewImageViewer.AllowSkew, ref SpanPos, Edit);

            Canvas.SaveState();
            HCRectangle Box = GetDrawBox(Canvas, SBounds, W, H, WW, HH, Angle, NewImageViewer.RotateDivision(Lib.Movie), SkewX, SkewY);

            if (Visible && NewImageViewer != null && Box.Width + 2 != 0 && Box.Height + 2 != 0)
            {
                HCPath Fill = new HCPath();
                Fill.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
                Fill.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
                Fill.CloseAllFigures();
                if (NewImageViewer.FillType != BasicFillTypes.None)
                {
                    HCBrush NewBrush = null;
                    if (NewImageViewer.FillType == BasicFillTypes.Solid)
                    {
                        NewBrush = new HCBrush(new HCColor(Tools.GetArgbPart(O, 2.55), NewImageViewer.Color));
                    }
                    Canvas.FillPath(NewBrush, Fill);
                    NewBrush.Dispose();
                }

                if (NewImageViewer.BorderType != BorderTypes.BorderNone)
                {
                    HCPen T = new HCPen(new HCColor(Tools.GetArgbPart(O, 2.55), NewImageViewer.BorderColor), (float)SBounds.ZoomY * NewImageViewer.BorderWidth);
                    T.DashStyle = NewImageViewer.BorderType;
                    Canvas.DrawPath(T, Fill);
                    T.Dispose();
                }

                // The viewer image is drawn after the fill and border, so it sits on top of them.
                DrawViewerImage(Canvas, this, NewImageViewer, Lib, Box, O, Edit);

                if (Edit && (O < 10 || (NewImageViewer.FillType == BasicFillTypes.None && NewImageViewer.BorderType == BorderTypes.BorderNone)) && DrawHiddenVisible(M, Time))
                {
                    DrawEmpyGrab(Canvas, Box);
                }
            }
            else if (Edit && DrawHiddenVisible(M, Time))
            {
                DrawEmpyGrab(Canvas, Box);
            }
            DrawGrabs(Canvas, M, Angle, NewImageViewer.RotateDivision(Lib.Movie), Box, true);
            Canvas.RestoreState();
        }



        public static void DrawViewerImage(HCGraphics Canvas, Sprite OwnerSprite, ImageViewer NewImageViewer, Library Lib, HCRectangle Box, double Opacity, bool Edit)
        {
            Opacity = Opacity * 0.01;

            // The inset is the padding plus half the border width, so padding 4 with border 3
            // gives 4 + 1 = 5.
            int LineFix = NewImageViewer.Padding;
            if (NewImageViewer.BorderWidth > 0 && NewImageViewer.BorderType != BorderTypes.BorderNone)
            {
                LineFix += NewImageViewer.BorderWidth / 2;
            }

            HCRectangle InnerBounds = Box;

            // The image area starts 1 + LineFix px in and loses LineFix plus 1 px on the far side.
            Box = new HCRectangle(Box.Left + 1 + LineFix, Box.Top + 1 + LineFix, Box.Width - LineFix - LineFix - 1, Box.Height - LineFix - LineFix - 1);
            if (Box.Width < 0)
            {
                Box.Width = 0;
            }
            if (Box.Height < 0)
            {
                Box.Height = 0;
            }

            ImageViewerState A = NewImageViewer.GetIdDetails(OwnerSprite);
            ImageList NewImageList = null;

            if (OwnerSprite != null && !Edit)
            {
                NewImageList = A.List;
            }
            else
            {
                NewImageList = NewImageViewer.ImageList;
            }
            if (NewImageList.Count > 0)
            {
                if (A.CurrentImage >= NewImageList.Count)
                {
                    A.CurrentImage = 0;
                }

                HCImage B = GetImage(NewImageList, Lib, A.CurrentImage);
                HCImage B2 = null;
                // A second image is looked up only during a transition.
                if (A.CurrentState == ImageViewState.Transition)
                {
                    // An out-of-range last image disables the outgoing image for this transition.
                    if (A.LastImage >= NewImageList.Count)
                    {
                        A.LastImage = -1;
                    }
                    if (A.LastImage >= 0)
                    {
                        B2 = GetImage(NewImageList, Lib, A.LastImage);
                    }
                }

                Canvas.SaveState();
                Canvas.ClipRectangle(InnerBounds, GraphicsClipTypes.Intersect);
                if (A.CurrentState == ImageViewState.Transition && !Edit)
                {
                    // Tran is the transition progress from 0 to 1, eased when an easing type is
                    // set.
                    float Tran = (float)(A.CurrentStateTime / NewImageViewer.TransitionLength);
                    if (NewImageViewer.EasingType != EasingTypes.Linear)
                    {
                        // Linear easing is skipped, so Tran stays the plain ratio of the state
                        // time to the transition length.
                        Tran = (float)(EasingFunctions.Calculate(NewImageViewer.EasingType, Tran, (double)NewImageViewer.EasingStrength));
                    }
                    switch (NewImageViewer.ImageTransition)
                    {
                        case ImageViewTransition.Fade:
                            // Fade draws the new image at Tran and the old one at 1 - Tran, both
                            // times the opacity, so Tran 0.25 gives them 0.25 and 0.75.
                            DrawImage(Canvas, B, Box, NewImageViewer.ImageScale, (float)Tran * (float)Opacity);
                            float Fade = (1.0f - Tran);
                            DrawImage(Canvas, B2, Box, NewImageViewer.ImageScale, Fade * (float)Opacity);
                            break;
                        case ImageViewTransition.SlideOver:
                            // Slide over keeps the old image still while the new one slides in.
                            // Going back, it uses 2 - Tran to slide in from the opposite side.
                            if (A.MoveNext)
                            {
                                // The outgoing image stays in place with fade 1, while the
                                // incoming one moves over it with the opacity.
                                DrawImage(Canvas, B2, Box, NewImageViewer.ImageScale, 1);
                                DrawImage(Canvas, B, GetSlideBox(Box, InnerBounds, NewImageViewer.TransitionDirection, Tran), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            else
                            {
                                DrawImage(Canvas, B2, Box, NewImageViewer.ImageScale, 1);
                                DrawImage(Canvas, B, GetSlideBox(Box, InnerBounds, NewImageViewer.TransitionDirection, 2.0f - Tran), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            break;
                        case ImageViewTransition.Slide:
                            if (A.MoveNext)
                            {
                                // Slide moves both images together, with the old one a full box
                                // width ahead at Tran + 1.
                                DrawImage(Canvas, B2, GetSlideBox(Box, InnerBounds, NewImageViewer.TransitionDirection, Tran + 1), NewImageViewer.ImageScale, (float)Opacity);
                                // Forward on a left-to-right slide of width 100 at Tran 0.25, the
                                // new image sits at -75 and the old one at +25, so both move right
                                // together.
                                DrawImage(Canvas, B, GetSlideBox(Box, InnerBounds, NewImageViewer.TransitionDirection, Tran), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            else
                            {
                                // Backward at Tran 0.25, the old image sits at -25 (1 - Tran) and
                                // the new one at +75 (2 - Tran), so both move left together.
                                DrawImage(Canvas, B2, GetSlideBox(Box, InnerBounds, NewImageViewer.TransitionDirection, 1 - Tran), NewImageViewer.ImageScale, (float)Opacity);
                                DrawImage(Canvas, B, GetSlideBox(Box, InnerBounds, NewImageViewer.TransitionDirection, 2.0f - Tran), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            break;
                        case ImageViewTransition.TurnHorizontal:
                            if (A.MoveNext)
                            {
                                // The box is split at Tran. For width 100 at Tran 0.3, going
                                // forward the old image squeezes into the left 70 px and the new
                                // one fills the right 30 px. Going back, the new one takes the
                                // left 30 px.
                                DrawImage(Canvas, B2, new HCRectangle(Box.Left, Box.Top, (int)((float)Box.Width * (1.0f - Tran)), Box.Height), NewImageViewer.ImageScale, (float)Opacity);
                                DrawImage(Canvas, B, new HCRectangle(Box.Left + (int)((float)Box.Width * (1.0f - Tran)), Box.Top, (int)((float)Box.Width * Tran), Box.Height), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            else if (!A.MoveNext)
                            {
                                DrawImage(Canvas, B, new HCRectangle(Box.Left, Box.Top, (int)((float)Box.Width * Tran), Box.Height), NewImageViewer.ImageScale, (float)Opacity);
                                DrawImage(Canvas, B2, new HCRectangle(Box.Left + (int)((float)Box.Width * Tran), Box.Top, (int)((float)Box.Width * (1.0f - Tran)), Box.Height), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            break;
                        case ImageViewTransition.TurnVertical:
                            if (A.MoveNext)
                            {
                                DrawImage(Canvas, B2, new HCRectangle(Box.Left, Box.Top, Box.Width, (int)((float)Box.Height * (1.0f - Tran))), NewImageViewer.ImageScale, (float)Opacity);
                                DrawImage(Canvas, B, new HCRectangle(Box.Left, Box.Top + (int)((float)Box.Height * (1.0f - Tran)), Box.Width, (int)((float)Box.Height * Tran)), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            else
                            {
                                DrawImage(Canvas, B, new HCRectangle(Box.Left, Box.Top, Box.Width, (int)((float)Box.Height * Tran)), NewImageViewer.ImageScale, (float)Opacity);
                                DrawImage(Canvas, B2, new HCRectangle(Box.Left, Box.Top + (int)((float)Box.Height * Tran), Box.Width, (int)((float)Box.Height * (1.0f - Tran))), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            break;
                        case ImageViewTransition.FlipHorizontal:
                            // A flip shrinks the old image to its center line during the first
                            // half, then grows the new one from the center during the second half.
                            if (Tran < 0.5)
                            {
                                // For width 100, Tran 0.25 draws the old image 50 px wide starting
                                // 25 px in, and Tran 0.75 draws the new image 50 px wide starting
                                // 25 px in.
                                DrawImage(Canvas, B2, new HCRectangle(Box.Left + (int)((float)Box.Width * Tran), Box.Top, (int)((float)Box.Width * (1.0f - Tran * 2)), Box.Height), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            else
                            {
                                DrawImage(Canvas, B, new HCRectangle(Box.Left + (int)((float)Box.Width * (1.0f - Tran)), Box.Top, (int)((float)Box.Width * (Tran * 2.0f - 1.0f)), Box.Height), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            break;
                        case ImageViewTransition.FlipVertical:
                            if (Tran < 0.5)
                            {
                                // The vertical flip applies the same two halves to the height.
                                DrawImage(Canvas, B2, new HCRectangle(Box.Left, Box.Top + (int)((float)Box.Height * Tran), Box.Width, (int)((float)Box.Height * (1.0f - Tran * 2))), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            else
                            {
                                DrawImage(Canvas, B, new HCRectangle(Box.Left, Box.Top + (int)((float)Box.Height * (1.0f - Tran)), Box.Width, (int)((float)Box.Height * (Tran * 2.0f - 1.0f))), NewImageViewer.ImageScale, (float)Opacity);
                            }
                            break;
                        default:
                            // Any other transition value shows only the current image.
                            DrawImage(Canvas, B, Box, NewImageViewer.ImageScale, (float)Opacity);
                            break;
                    }

                }
                else
                {
                    // Outside a transition, or in edit mode, only the current image is drawn.
                    DrawImage(Canvas, B, Box, NewImageViewer.ImageScale, (float)Opacity);
                }
                Canvas.RestoreState();
            }

        }
        /// <summary>
        /// GetSlideBox moves Box by the outer box size. At Tran 0 it is one full width or height
        /// off one side, and at 1 it is in place. For example, left to right with width 100 at Tran
        /// 0.25 gives an offset of -75.
        /// </summary>
        private static HCRectangle GetSlideBox(HCRectangle Box, HCRectangle OuterBox, ImageViewTransitionDirection Dir, float Tran)
        {
            switch (Dir)
            {
                case ImageViewTransitionDirection.LeftToRight:
                    return new HCRectangle(Box.Left - OuterBox.Width + Tools.RoundDouble((double)OuterBox.Width * Tran), Box.Top, Box.Width, Box.Height);
                case ImageViewTransitionDirection.RightToLeft:
                    return new HCRectangle(Box.Left + OuterBox.Width - Tools.RoundDouble((double)OuterBox.Width * Tran), Box.Top, Box.Width, Box.Height);
                case ImageViewTransitionDirection.TopToBottom:
                    return new HCRectangle(Box.Left, Box.Top - OuterBox.Height + Tools.RoundDouble((double)OuterBox.Height * Tran), Box.Width, Box.Height);
                case ImageViewTransitionDirection.BottomToTop:
                    return new HCRectangle(Box.Left, Box.Top + OuterBox.Height - Tools.RoundDouble((double)OuterBox.Height * Tran), Box.Width, Box.Height);
            }
            return Box;
        }

        public static void DrawImage(HCGraphics Canvas, HCImage B, HCRectangle Box, ImageViewScale Scale, float Fade)
        {
            // Nothing is drawn for zero opacity or a missing image.
            if (Fade == 0 || B == null)
            {
                return;
            }
            double Zoom = 1.0;
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
            HCRectangle NewBox = Box;
            switch (Scale)
            {
                case ImageViewScale.Center:
                    Zoom = 1;
                    // Center keeps the image at its own size. A 300 px wide image in a 200 px box
                    // starts 50 px left of the box, and the clip cuts both sides.
                    NewBox = new HCRectangle(Box.Left + Tools.RoundDouble((Box.Width - Zoom * B.Width) / 2), Box.Top + Tools.RoundDouble((Box.Height - Zoom * B.Height) / 2), Tools.RoundDouble(B.Width * Zoom), Tools.RoundDouble(B.Height * Zoom));
                    break;
                // Fit center shrinks to fit but never enlarges. For example, a 400 x 100 image in
                // a 200 x 100 box gets zoom 0.5 and becomes 200 x 50, centered 25 px down.
                case ImageViewScale.FitCenter:
                    Zoom = Math.Min((double)Box.Width / (double)B.Width, (double)Box.Height / (double)B.Height);
                    if (Zoom > 1)
                    {
                        Zoom = 1;
                    }
                    NewBox = new HCRectangle(Box.Left + Tools.RoundDouble((Box.Width - Zoom * B.Width) / 2), Box.Top + Tools.RoundDouble((Box.Height - Zoom * B.Height) / 2), Tools.RoundDouble(B.Width * Zoom), Tools.RoundDouble(B.Height * Zoom));
                    break;
                case ImageViewScale.Fit:
                    // Fit also enlarges, so a 50 x 25 image in a 200 x 100 box gets zoom 4 and
                    // fills the box.
                    Zoom = Math.Min((double)Box.Width / (double)B.Width, (double)Box.Height / (double)B.Height);
                    NewBox = new HCRectangle(Box.Left + Tools.RoundDouble((Box.Width - Zoom * B.Width) / 2), Box.Top + Tools.RoundDouble((Box.Height - Zoom * B.Height) / 2), Tools.RoundDouble(B.Width * Zoom), Tools.RoundDouble(B.Height * Zoom));
                    break;
                // Fill covers the box with the larger zoom and lets the clip crop the overflow.
                case ImageViewScale.Fill:
                    Zoom = Math.Max((double)Box.Width / (double)B.Width, (double)Box.Height / (double)B.Height);
                    // A 400 x 100 image in a 200 x 100 box gets zoom 1 here and overflows the box
                    // by 100 px on each side.
                    NewBox = new HCRectangle(Box.Left + Tools.RoundDouble((Box.Width - Zoom * B.Width) / 2), Box.Top + Tools.RoundDouble((Box.Height - Zoom * B.Height) / 2), Tools.RoundDouble(B.Width * Zoom), Tools.RoundDouble(B.Height * Zoom));
                    break;
                case ImageViewScale.Stretch:
                    // Stretch ignores the aspect ratio and draws into the whole box.
                    NewBox = Box;
                    break;
            }
            // Rough and Smooth bracket the image draw as in DrawHCImage, and RestoreState then
            // drops the clip.
            Canvas.Rough();
            // Full opacity uses the plain draw, and anything else blends with Fade.
            if (Fade == 1)
            {
                Canvas.DrawImage(B, NewBox);
            }
            else
            {
                Canvas.DrawImage(B, NewBox, 0, 0, B.Width, B.Height, Fade);
            }
            Canvas.Smooth();
            Canvas.RestoreState();
        }

        private static HCImage GetImage(ImageList NewImageList, Library Lib, int Index)
        {
            // This list-based lookup works like the grid version. A URL goes to ImageCache, and
            // otherwise the library must hold an image item with data, or null is returned.
            string Url = NewImageList[Index].Url;
            if (!string.IsNullOrEmpty(Url))
            {
                return ImageCache.GetImage(Url, CacheTypes.Video);
            }
            else
            {
                string N = NewImageList[Index].Name;
                ILibraryItem Item2 = Lib[N];
                if (Item2 != null)
                {
                    if (Item2.Type == LibraryItemTypes.Image)
                    {
                        BitmapItem Item = (BitmapItem)Item2;
                        if (Item.Value != null)
                        {
                            return (HCImage)Item.Value;
                        }
                    }
                }
            }
            return null;
        }
        #endregion


        #endregion
    }
}
