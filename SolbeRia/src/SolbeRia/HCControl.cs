using System;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace SolbeRia
{
    /// <summary>
    /// Base control. Bounds are relative to the parent, and children live in Controls, which also
    /// carries the host form or host control.
    /// </summary>
    public class HCControl : IControl
    {
        public bool Rendering
        {
            get
            {
                if (MyControls != null && MyControls.HostForm != null)
                {
                    return MyControls.HostForm.Rendering;
                }

                return false;
            }

            set
            {
                if (MyControls != null && MyControls.HostForm != null)
                {
                    MyControls.HostForm.Rendering = value;
                }
            }
        }

        /// <summary>
        /// Bounds shifted so that they are relative to the form's inner area rather than its outer
        /// area. With no form it is Bounds unchanged.
        /// </summary>
        public HCRectangle AdjustedBounds
        {
            get
            {
                HCForm MyForm = FindForm();

                if (MyForm == null)
                {
                    return Bounds;
                }
                else
                {
                    return new HCRectangle(Bounds.Left - MyForm.InnerBounds.Left, Bounds.Top - MyForm.InnerBounds.Top, Bounds.Width, Bounds.Height);
                }
            }
            set
            {
                HCForm MyForm = FindForm();
                if (MyForm == null)
                {
                    Bounds = value;
                }
                else
                {
                    Bounds = new HCRectangle(MyForm.InnerBounds.Left + value.Left, MyForm.InnerBounds.Top + value.Top, value.Width, value.Height);
                }
            }
        }

        /// <summary>
        /// Reparenting inherits the popup flag from the new parent and drops this control as the
        /// active control, since focus cannot follow it into a new tree.
        /// </summary>
        public void SetParent(HCForm NewHost, HCControl NewParent)
        {
            MyControls.HostForm = NewHost;
            MyParent = NewParent;

            if (NewParent != null)
            {
                MyInPopup = NewParent.InPopup;
            }

            // Popup controls track focus in ActivePopupControl and others in ActiveControl, so
            // only the slot matching InPopup is cleared.
            if (InPopup && Tools.ActivePopupControl == this)
            {
                Tools.ActivePopupControl = null;
            }
            else
            {
                if (Tools.ActiveControl == this)
                {
                    Tools.ActiveControl = null;
                }
            }


            OnParentChanged();
        }

        public void SetParent(HCControlHolder NewHost, HCControl NewParent)
        {
            MyControls.HostControl = NewHost;
            MyParent = NewParent;

            if (NewParent != null)
            {
                MyInPopup = NewParent.InPopup;
            }

            if (InPopup && Tools.ActivePopupControl == this)
            {
                Tools.ActivePopupControl = null;
            }
            else
            {
                if (Tools.ActiveControl == this)
                {
                    Tools.ActiveControl = null;
                }
            }

            OnParentChanged();
        }

        /// <summary>
        /// Clears both hosts so Invalidate and Rendering become no-ops until the control is
        /// attached again.
        /// </summary>
        public void RemoveParent()
        {
            MyControls.HostControl = null;
            MyControls.HostForm = null;
            MyParent = null;

            if(InPopup && Tools.ActivePopupControl == this)
            {
                Tools.ActivePopupControl = null;
            }
            else
            {
                if (Tools.ActiveControl == this)
                {
                    Tools.ActiveControl = null;
                }
            }
            OnParentChanged();
        }

        bool MyInPopup;
        public virtual bool InPopup
        {
            get { return MyInPopup; }
        }

        bool MyEnabled = true;
        public bool Enabled
        {
            get
            {
                return MyEnabled;
            }
            set
            {
                if (MyEnabled != value)
                {
                    MyEnabled = value;
                    // Disabling the focused control blurs it. Otherwise the control is only
                    // redrawn.
                    if (!Enabled && (this == Tools.ActiveControl || this == Tools.ActivePopupControl))
                    {
                        Blur();
                    }
                    else
                    {
                        Invalidate();
                    }

                    OnEnabledChanged();
                }
            }
        }

        protected virtual void OnEnabledChanged()
        {
            if(EnabledChanged != null)
            {
                EnabledChanged(this);
            }
        }

        protected virtual void OnParentChanged()
        {
            
        }

        HCControl MyParent;
        public HCControl Parent { get { return MyParent; } }

        bool MyIsDisposed;
        public bool IsDisposed
        {
            get { return MyIsDisposed; }
        }

        HCTooltip MyTip;
        public HCTooltip Tip {
            get { return MyTip; }
            set { MyTip = value; }
        }

        bool MyIsSolid;
        public bool IsSolid
        {
            get { return MyIsSolid; }
            set { MyIsSolid = value; }
        }

        bool MyClipBounds;
        public bool ClipBounds
        {
            get { return MyClipBounds; }
            set { MyClipBounds = value; }
        }

        bool MyAllowWheel;
        public bool AllowWheel
        {
            get { return MyAllowWheel; }
            set { MyAllowWheel = value; }
        }

        bool MyAllowDrop;
        public bool AllowDrop
        {
            get { return MyAllowDrop; }
            set { MyAllowDrop = value; }
        }

        public virtual void OnDragEnter(HCDragEvent drgevent)
        {
            if (DragEnter != null)
            {
                DragEnter(this, drgevent);
            }
        }

        public virtual void OnDragOver(HCDragEvent drgevent)
        {
     
        }

        public virtual void OnDragLeave()
        {
            if (DragLeave != null)
            {
                DragLeave(this);
            }
        }

        public virtual void OnDragDrop(HCDragEvent drgevent)
        {
            if (DragDrop != null)
            {
                DragDrop(this, drgevent);
            }
        }

        /// <summary>
        /// Dragging ends the mouse grab so the next move is not treated as a drag of this control.
        /// </summary>
        public void DoDragDrop(object Drag, DragDropEffects Effect)
        {
            MyGrab = false;
            if (Controls.HostForm != null)
            {
                Controls.HostForm.DoDragDrop(Drag, Effect);
            }
        }

        public void DoDragDrop(object Drag, DragDropEffects Effect, HCControl DragScroll)
        {
            MyGrab = false;
            // Unlike the overload above, this one needs a host form and fails without one.
            Controls.HostForm.DoDragDrop(Drag, Effect, DragScroll);
        }

        public bool SelectAnyControl()
        {
            return Controls.SelectAnyControl();
        }

        public bool Contains(HCControl Control)
        {
            return MyControls.Contains(Control);
        }

        public bool ContainsFocus()
        {
            if(Focused)
            {
                return true;
            }

            return MyControls.ContainsFocus();
        }

        protected HCForm FindForm()
        {
            if (MyControls.HostForm != null)
            {
                return MyControls.HostForm;
            }
            return null;
        }

        protected HCGraphics CreateGraphics()
        {
            if (MyControls.HostForm != null)
            {
                return MyControls.HostForm.CreateGraphics();
            }
            return null;
        }

        public virtual void Dispose()
        {
            if (!MyIsDisposed)
            {
                MyIsDisposed = true;
                Controls.Dispose();
                MyParent = null;
            }
        }

        public bool InvokeRequired
        {
            get
            {
                if (Controls != null && Controls.HostForm != null)
                {
                    return Controls.HostForm.InvokeRequired;
                }
                return false;
            }
        }

        public void Invoke(Delegate Del)
        {
            Controls.HostForm.Invoke(Del);
        }

        public void Invoke(Delegate Del, object Param)
        {
            Controls.HostForm.Invoke(Del, Param);
        }

        /// <summary>
        /// Converts a screen point to control coordinates by subtracting this control's origin on
        /// the screen.
        /// </summary>
        public HCPoint ScreenToPoint(HCPoint P)
        {
            HCPoint H = new HCPoint();
            H = PointToScreen(H);
            return new HCPoint(P.X - H.X, P.Y - H.Y);
        }

        /// <summary>
        /// Adds the offsets of every ancestor up to the root, giving host coordinates. A child at 5
        /// inside a parent at 10 maps 0 to 15.
        /// </summary>
        public HCPoint PointToHost(HCPoint P)
        {
            HCControl M = this;

            do
            {
                P.X += M.Left;
                P.Y += M.Top;
                M = M.Parent;
            }
            while (M != null);

            return P;
        }

        /// <summary>
        /// Any exception is logged and the host-relative point is returned instead.
        /// </summary>
        public HCPoint PointToScreen(HCPoint P)
        {
            try
            {
                P = PointToHost(P);

                if (Controls == null || Controls.HostForm == null)
                {
                    return P;
                }

                return Controls.HostForm.PointToScreen(P);
            }
            catch (Exception e)
            {
                Tools.TrackError("PointToScreen " + e);
                return P;
            }
        }

        public HCRectangle RectangleToScreen(HCRectangle R)
        {
            HCPoint P=PointToHost(R.Location);
            // This needs a host form.
            return new HCRectangle(Controls.HostForm.PointToScreen(P), R.Size);
        }

        HCColor MyBackColor = HCColors.Transparent;
        public HCColor BackColor
        {
            get { return MyBackColor; }
            set { MyBackColor = value; }
        }

        HCColor MyForeColor = HCColors.Transparent;
        public HCColor ForeColor
        {
            get { return MyForeColor; }
            set { MyForeColor = value; }
        }

        HCCursor MyCursor;
        public HCCursor Cursor
        {
            get { return MyCursor; }
            set { MyCursor = value; }
        }

        string MyText;
        public virtual string Text
        {
            get { return MyText; }
            set
            {
                MyText = value;
                Invalidate();
            }
        }

        HCRectangle MyBounds;

        public event VObjectMouse MouseDown;
        public event VObjectMouse MouseUp;
        public event VObjectMouse MouseDrag;
        public event VObjectMouse MouseWheel;
        
        public event VObjectDrag DragDrop;
        public event VObjectDrag DragEnter;
        public event VObjectKey KeyDown;

        public event VObject DragLeave;
        public event VObject GotFocus;
        public event VObject LostFocus;

        public event VObject SizeChanged;
        public event VObject LocationChanged;
        public event VObject EnabledChanged;

        HCRectangle OldBounds;

        /// <summary>
        /// Assigning the same bounds does nothing. Otherwise the control runs OnResize and then
        /// raises the change events.
        /// </summary>
        public HCRectangle Bounds
        {
            get
            {
                return MyBounds;
            }
            set
            {
                if (MyBounds != value)
                {
                    MyBounds = value;
                    OnResize();
                    CheckResize();
                }
            }
        }

        /// <summary>
        /// Compares with the bounds from the last call, invalidates the union of the old and new
        /// areas in local coordinates so both get repainted, then raises LocationChanged before
        /// SizeChanged.
        /// </summary>
        void CheckResize()
        {
            if (OldBounds != MyBounds)
            {
                bool bResize = false;
                bool bLocation = false;

                if (OldBounds.Size != MyBounds.Size)
                {
                    bResize = true;
                }

                if (OldBounds.Location != MyBounds.Location)
                {
                    bLocation = true;
                }

                HCRectangle U = HCRectangle.Union(OldBounds, MyBounds);
                U.X -= MyBounds.Left;
                U.Y -= MyBounds.Top;
                // OldBounds is updated before any handler runs, so a handler that moves the
                // control again starts from the new bounds.
                OldBounds = MyBounds;

                Invalidate(U);

                if (bLocation)
                {
                    if (LocationChanged != null)
                    {
                        LocationChanged(this);
                    }
                }
                
                if(bResize)
                {
                    if (SizeChanged != null)
                    {
                        SizeChanged(this);
                    }
                }
            }
        }

        public int Left
        {
            get { return MyBounds.X; }
            // Moving the control does not call OnResize, but changing its size does.
            set { 
                if(MyBounds.X != value)
                {
                    MyBounds.X = value; 
                    CheckResize();
                }
            }
        }

        public int Top 
        { 
            get { return MyBounds.Y; }
            set
            {
                if (MyBounds.Y != value)
                {
                    MyBounds.Y = value; 
                    CheckResize(); 
                }
            }
        }

        public int Width 
        {
            get { return MyBounds.Width; }
            set
            {
                if (MyBounds.Width != value)
                {
                    MyBounds.Width = value;
                    OnResize();
                    CheckResize(); 
                }
            }
        }

        public int Height 
        { 
            get { return MyBounds.Height; }
            set
            {
                if (MyBounds.Height != value)
                {
                    MyBounds.Height = value; 
                    OnResize();
                    CheckResize(); 
                }
            }
        }

        public int Right { get { return MyBounds.Right; } }
        public int Bottom { get { return MyBounds.Bottom; } }

        public HCSize Size
        {
            get { return MyBounds.Size; }
            set
            {
                if (MyBounds.Size != value)
                {
                    MyBounds.Size = value; 
                    OnResize();
                    CheckResize(); 
                }
            }
        }

        public HCPoint Location 
        { 
            get { return MyBounds.Location; }
            set
            {
                if (MyBounds.Location != value)
                {
                    MyBounds.Location = value;
                    CheckResize(); 
                }
            }
        }

        bool MyFocused;

        bool MyGrab;
        
        /// <summary>
        /// Focus needs the control to be selectable, enabled, visible and not already focused.
        /// Rendering is held off so the focus handlers draw once.
        /// </summary>
        public virtual void Focus()
        {
            if (Selectable)
            {
                if (Enabled)
                {
                    if (Visible)
                    {
                        if (!Focused)
                        {
                            if (Controls.HostForm != null)
                            {
                                Rendering = false;
                            }

                            MyFocused = true;
                            if (InPopup)
                            {
                                Tools.ActivePopupControl = this;
                            }
                            else
                            {
                                Tools.ActiveControl = this;
                            }
                            
                            if (GotFocus != null)
                            {
                                GotFocus(this);
                            }

                            OnGotFocus();

                            if (Controls.HostForm != null)
                            {
                                Rendering = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only clears the flag and raises LostFocus. It does not clear Tools.ActiveControl or
        /// ActivePopupControl.
        /// </summary>
        public void Blur()
        {
            if (Focused)
            {
                MyFocused = false;
                if (LostFocus != null)
                {
                    LostFocus(this);
                }
                OnLostFocus();
            }
        }

        /// <summary>
        /// Raises LostFocus without changing the focus state.
        /// </summary>
        public void RunBlur()
        {
            if (LostFocus != null)
            {
                LostFocus(this);
            }
        }

        protected virtual void OnVisibleChanged(EventArgs e)
        {

        }

        public virtual void OnKeyUp(HCKeyEvent e)
        {
            
        }

        public virtual void OnKeyDown(HCKeyEvent e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }

        public virtual bool ProcessCmdKey(ShortcutKey keyData)
        {
            return false;
        }

        public virtual void OnKeyPress(HCKeyEvent e)
        {
            
        }

        /// <summary>
        /// Depth-first hit test in parent coordinates, with the edges counted as inside. The first
        /// child in list order that hits wins. The deepest hit handles the mouse event, and this
        /// method returns it.
        /// </summary>
        public HCControl HitTest(HitTests Test, HCMouseEvent e)
        {
            HCControl HitControl = null;


            if (Enabled)
            {
                if (Visible)
                {
                    if (e.X >= Left && e.X <= Left + Width && e.Y >= Top && e.Y <= Top + Height)
                    {
                        // The coordinates become local to this control before children are tested,
                        // because child bounds are relative to it.
                        e = new HCMouseEvent(e.X - Left, e.Y - Top, e.Button, e.DeltaX, e.DeltaY, e.DragDrop);
                        HitControl = this;

                        HCControl Found = null;

                        // A control that accepts the wheel takes wheel events before its children
                        // see them.
                        if (AllowWheel && Test == HitTests.MouseWheel)
                        {
                            HitControl = this;
                        }
                        else
                        {
                            for (int i = 0; i < MyControls.Count; i++)
                            {
                                Found = MyControls[i].HitTest(Test, e);
                                if (Found != null)
                                {
                                    HitControl = Found;
                                    break;
                                }
                            }
                        }


                        if (HitControl == this)
                        {
                            // During drag and drop no mouse handlers run. A hit on this control
                            // counts only if it accepts drops.
                            if (!e.DragDrop)
                            {
                                switch (Test)
                                {
                                    case HitTests.MouseDown:
                                        MyGrab = true;
                                        OnMouseDown(e);
                                        break;
                                    case HitTests.MouseUp:
                                        MyGrab = false;
                                        OnMouseUp(e);
                                        break;
                                    case HitTests.MouseMove:
                                        // A move while the button is held after a MouseDown here
                                        // raises a drag first, then a plain move.
                                        if (MyGrab)
                                        {
                                            OnMouseDrag(e);
                                        }
                                        OnMouseMove(e);
                                        break;
                                    case HitTests.MouseWheel:
                                        OnMouseWheel(e);
                                        break;
                                }
                            }
                            else
                            {
                                if (AllowDrop)
                                {
                                    return HitControl;
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }

                    }
                }
            }

            return HitControl;
        }

        public virtual void OnMouseWheel(HCMouseEvent e)
        {
            if (MouseWheel != null)
            {
                MouseWheel(this, e);
            }
        }

        public void HitMouseMove(HCMouseEvent e)
        {
            if (MyGrab)
            {
                OnMouseDrag(e);
            }
            OnMouseMove(e);
        }

        public virtual void OnMouseDrag(HCMouseEvent e)
        {
            if (MouseDrag != null)
            {
                MouseDrag(this, e);
            }
        }

        public virtual void OnMouseMove(HCMouseEvent e)
        {
            
        }

        public virtual void OnMouseDown(HCMouseEvent e)
        {
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }

        public void HitMouseUp(HCMouseEvent e)
        {
            MyGrab = false;
            OnMouseUp(e);
        }

        public virtual void OnMouseUp(HCMouseEvent e)
        {
            if (MouseUp != null)
            {
                MouseUp(this, e);
            }
        }

        public virtual bool OnDoubleClick()
        {
            return false;
        }

        public virtual void OnMouseEnter()
        {

        }

        public virtual void OnMouseLeave()
        {
            
        }

        protected virtual void OnResize()
        {
            
        }

        protected virtual void OnGotFocus()
        {
            
        }

        protected virtual void OnLostFocus()
        {
            
        }

        public virtual void Refresh()
        {
            
        }

        public virtual void OnRender(HCEvent e)
        {
            HCControls(e);
        }

        /// <summary>
        /// Draws the visible children that have a size and overlap the clip, each translated to its
        /// own origin inside a saved graphics state. The clip rectangle is tested in this control's
        /// coordinates.
        /// </summary>
        protected void HCControls(HCEvent e)
        {
            HCRectangle B;
            HCControl Control;

            for (int i = 0; i < MyControls.Count; i++)
            {
                Control = MyControls[i];
                B = Control.Bounds;
                if (B.Width > 0 && B.Height > 0)
                {
                    if (Control.Visible)
                    {
                        if (e.Clip.IntersectsWith(B))
                        {
                            e.Graphics.SaveState();
                            e.Graphics.TranslateTransform(Control.Left, Control.Top);

                            if (Control.ClipBounds)
                            {
                                // This clip works out to the child's own area in local
                                // coordinates, from 0,0 to its size.
                                e.Graphics.ClipRectangle(new HCRectangle(Control.Bounds.Left - Control.Left, Control.Bounds.Top - Control.Top, Control.Bounds.Width, Control.Bounds.Height), GraphicsClipTypes.Intersect);
                            }

                            Control.OnRender(e);
                            e.Graphics.RestoreState();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hidden or empty controls queue no repaint. The host form is preferred over a host
        /// control.
        /// </summary>
        public void Invalidate()
        {
            if (Visible)
            {
                if (MyBounds.Width > 0 && MyBounds.Height > 0)
                {
                    if (MyControls.HostForm != null)
                    {
                        MyControls.HostForm.AddInvalidate(this);
                    }
                    else
                    {
                        if (MyControls.HostControl != null)
                            MyControls.HostControl.AddInvalidate(this);
                    }
                }
            }
        }

        public void Invalidate(HCRectangle NewBox)
        {
            if (Visible)
            {
                if (NewBox.Width > 0 && NewBox.Height > 0)
                {
                    if (MyControls.HostForm != null)
                    {
                        MyControls.HostForm.AddInvalidate(this, NewBox);
                    }
                    else
                    {
                        if (MyControls.HostControl != null)
                            MyControls.HostControl.AddInvalidate(this, NewBox);
                    }
                }
            }
        }

        HCControlList MyControls;
        public HCControlList Controls
        {
            get { return MyControls; }
            set { MyControls = value; }
        }

        public bool Focused
        {
            get { return MyFocused; }
        }

        bool MyVisible = true;
        public bool Visible
        {
            get { return MyVisible; }
            set 
            {
                if (MyVisible != value)
                {
                    Invalidate();
                    MyVisible = value;
                    Invalidate();
                    OnVisibleChanged(null);
                }
            }
        }

        bool MySelectable;
        public bool Selectable
        {
            get { return MySelectable; }
            set { MySelectable = value; }
        }

        /// <summary>
        /// Every control owns a list of children that starts with no host form.
        /// </summary>
        public HCControl()
        {
            HCForm MyForm = null;
            MyControls = new HCControlList(MyForm, this);

        }
    }
}
