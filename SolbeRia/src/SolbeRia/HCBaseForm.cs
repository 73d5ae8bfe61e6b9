using System;
using System.Windows.Forms;
using SolbeRia.Art;
using SolbeRia.Menus;
using SolbeRia.Utilities;

namespace SolbeRia
{
	/// <summary>
	/// The Windows Forms window under HCForm. It paints the whole client area through HCGraphics and
	/// turns the toolkit's mouse, key, wheel, drag and close events into the OnBase* methods.
	/// </summary>
	public class HCBaseForm : Form
	{
		private const int WM_NCLBUTTONDOWN = 0xA1;
		private DialogResult MyDialogResult = DialogResult.None;
		private HCIcon MyIcon;
		private HCCursor MyCursor = HCCursor.Arrow;
		private HCCursor MyDefaultCursor = HCCursor.Arrow;
		private HCBaseForm MyParentWindow;
		private HCControl MyDragScroll;
		private ShortcutKey MyLastKey;
		private bool MyFullscreen;
		private System.Drawing.Rectangle MyFullscreenBounds;
		private FormWindowState MyFullscreenState;
		private FormBorderStyle MyFullscreenBorder;
		private bool MyDestroy;

		/// <summary>
		/// Creates the window; with the custom title bar it has no native frame
		/// </summary>
		/// <param name="NewSizeable">Window can be resized</param>
		/// <param name="NewMinimizable">Window can be minimized</param>
		public HCBaseForm(bool NewSizeable, bool NewMinimizable)
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			KeyPreview = true;
			AllowDrop = true;
			MaximizeBox = NewSizeable;
			MinimizeBox = NewMinimizable;
			if (SystemInformation.CustomTitlebar) {
				FormBorderStyle = FormBorderStyle.None;
			} else {
				FormBorderStyle = NewSizeable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
			}
		}

		#region Window state
		/// <summary>
		/// Gets or sets the result the dialog closes with
		/// </summary>
		public new DialogResult DialogResult {
			get { return MyDialogResult; }
			set { MyDialogResult = value; }
		}
		/// <summary>
		/// Gets the form this one was shown as a dialog over, or null
		/// </summary>
		public HCBaseForm ParentWindow {
			get { return MyParentWindow; }
		}
		/// <summary>
		/// Shows the window modal without a parent
		/// </summary>
		public new DialogResult ShowDialog() {
			return ShowDialog((HCBaseForm)null);
		}
		/// <summary>
		/// Shows the window modal over a parent form, which has the keys again once it closes
		/// </summary>
		public DialogResult ShowDialog(HCBaseForm Parent) {
			MyParentWindow = Parent;
			try {
				if (Parent == null) { base.ShowDialog(); } else { base.ShowDialog(Parent); Parent.Focus(); }
			} finally {
				MyParentWindow = null;
			}
			if (MyDestroy && !IsDisposed) { Dispose(); }
			return MyDialogResult;
		}
		/// <summary>
		/// Gets if the window is maximized
		/// </summary>
		public bool IsMaximized {
			get { return WindowState == FormWindowState.Maximized; }
		}
		/// <summary>
		/// Gets if the window is neither maximized, minimized nor fullscreen
		/// </summary>
		public bool IsNormal {
			get { return WindowState == FormWindowState.Normal && !MyFullscreen; }
		}
		/// <summary>
		/// Maximizes the window to the working area of its screen, or restores it
		/// </summary>
		public void SetMaximize(bool Max) {
			if (Max) {
				MaximizedBounds = SystemInformation.GetWorkingArea(this).ToWinRectangle();
				WindowState = FormWindowState.Maximized;
			} else {
				WindowState = FormWindowState.Normal;
			}
		}
		/// <summary>
		/// Minimizes the window
		/// </summary>
		public void Minimize() {
			WindowState = FormWindowState.Minimized;
		}
		/// <summary>
		/// Gets or sets if the window covers its whole screen without a frame
		/// </summary>
		public bool Fullscreen {
			get { return MyFullscreen; }
			set {
				if (MyFullscreen == value) { return; }
				if (value) {
					MyFullscreenState = WindowState;
					MyFullscreenBorder = FormBorderStyle;
					if (WindowState != FormWindowState.Normal) { WindowState = FormWindowState.Normal; }
					MyFullscreenBounds = base.Bounds;
					MyFullscreen = true;
					FormBorderStyle = FormBorderStyle.None;
					base.Bounds = Screen.FromControl(this).Bounds;
				} else {
					MyFullscreen = false;
					FormBorderStyle = MyFullscreenBorder;
					base.Bounds = MyFullscreenBounds;
					WindowState = MyFullscreenState;
				}
				OnResize(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Centers the window on the form it is shown over, or on the screen without one
		/// </summary>
		public void CenterParent() {
			StartPosition = FormStartPosition.CenterParent;
			if (Visible) { CenterNow(); }
		}
		/// <summary>
		/// Centers the window on its screen
		/// </summary>
		public void Center() {
			StartPosition = FormStartPosition.CenterScreen;
			if (Visible) { CenterToScreen(); }
		}
		private void CenterNow() {
			Form Parent = (Form)MyParentWindow ?? Owner;
			if (Parent != null && Parent.Visible && Parent.WindowState != FormWindowState.Minimized) {
				System.Drawing.Rectangle P = Parent.Bounds;
				// As Windows does, the window stays on the parent's screen, its top left first.
				System.Drawing.Rectangle Area = Screen.FromControl(Parent).WorkingArea;
				Location = new HCPoint(Math.Max(Area.X, Math.Min(P.X + (P.Width - Width) / 2, Area.Right - Width)), Math.Max(Area.Y, Math.Min(P.Y + (P.Height - Height) / 2, Area.Bottom - Height)));
			} else {
				CenterToScreen();
			}
		}
		/// <summary>
		/// Places a window that is to be centered and lays it out before it is first shown
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			if (StartPosition == FormStartPosition.CenterParent) {
				StartPosition = FormStartPosition.Manual;
				CenterNow();
			}
			base.OnLoad(e);
			OnResize(EventArgs.Empty);
		}
		#endregion

		#region Geometry
		/// <summary>
		/// Gets or sets the window bounds on the screen
		/// </summary>
		public new HCRectangle Bounds {
			get { return new HCRectangle(base.Bounds); }
			set { base.Bounds = value.ToWinRectangle(); }
		}
		/// <summary>
		/// Gets or sets the window position on the screen
		/// </summary>
		public new HCPoint Location {
			get { return new HCPoint(base.Location); }
			set { base.Location = value.ToWinPoint(); }
		}
		/// <summary>
		/// Gets or sets the window size
		/// </summary>
		public new HCSize Size {
			get { return new HCSize(base.Size); }
			set { base.Size = value.ToWinSize(); }
		}
		/// <summary>
		/// Gets or sets the smallest size the window can be resized to
		/// </summary>
		public new HCSize MinimumSize {
			get { return new HCSize(base.MinimumSize); }
			set { base.MinimumSize = value.ToWinSize(); }
		}
		/// <summary>
		/// Gets the pointer position on the screen
		/// </summary>
		public static new HCPoint MousePosition {
			get { return new HCPoint(Control.MousePosition); }
		}
		/// <summary>
		/// Converts a screen point to client coordinates
		/// </summary>
		public HCPoint PointToClient(HCPoint P) {
			return new HCPoint(base.PointToClient(P.ToWinPoint()));
		}
		/// <summary>
		/// Converts a client point to screen coordinates
		/// </summary>
		public HCPoint PointToScreen(HCPoint P) {
			return new HCPoint(base.PointToScreen(P.ToWinPoint()));
		}
		/// <summary>
		/// Queues an area of the client for repainting
		/// </summary>
		public void Invalidate(HCRectangle Box) {
			base.Invalidate(Box.ToWinRectangle());
		}
		/// <summary>
		/// Creates graphics that draw on the window
		/// </summary>
		public new HCGraphics CreateGraphics() {
			return new HCGraphics(base.CreateGraphics());
		}
		#endregion

		#region Look
		/// <summary>
		/// Gets or sets the window icon
		/// </summary>
		public new HCIcon Icon {
			get { return MyIcon; }
			set {
				MyIcon = value;
				System.Drawing.Icon Native = value == null ? null : value.GetIcon();
				if (Native != null) { base.Icon = Native; }
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the pointer shown over the window
		/// </summary>
		public new HCCursor Cursor {
			get { return MyCursor; }
			set {
				if (MyCursor != value || base.Cursor == null) {
					MyCursor = value;
					base.Cursor = HCConvert.GetCursor(value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the pointer shown where no control sets one
		/// </summary>
		public new HCCursor DefaultCursor {
			get { return MyDefaultCursor; }
			set { MyDefaultCursor = value; }
		}
		/// <summary>
		/// Repaints the drawn title when the text changes
		/// </summary>
		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}
		#endregion

		#region Painting
		protected override void OnPaintBackground(PaintEventArgs e) {
			// The whole client is painted in OnPaint.
		}
		protected override void OnPaint(PaintEventArgs e) {
			HCGraphics G = new HCGraphics(e.Graphics);
			OnBasePaint(new HCEvent(G, new HCRectangle(e.ClipRectangle)));
		}
		/// <summary>
		/// Virtual: Paints the area given in the event
		/// </summary>
		protected virtual void OnBasePaint(HCEvent RE) { }
		#endregion

		#region Mouse
		private static HCMouseEvent ToEvent(MouseEventArgs e) {
			return new HCMouseEvent(e.X, e.Y, (SolbeRia.MouseButtons)(int)e.Button, 0, 0);
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			OnBaseMouseDown(ToEvent(e));
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			OnBaseMouseUp(ToEvent(e));
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			OnBaseMouseMove(ToEvent(e));
		}
		/// <summary>
		/// One wheel notch is 12 units; with Shift held the wheel scrolls sideways.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			float Delta = e.Delta / 10f;
			bool Sideways = (ModifierKeys & System.Windows.Forms.Keys.Shift) != 0;
			OnBaseMouseWheel(new HCMouseEvent(e.X, e.Y, (SolbeRia.MouseButtons)(int)e.Button, Sideways ? Delta : 0, Sideways ? 0 : Delta));
		}
		protected virtual void OnBaseMouseDown(HCMouseEvent e) { }
		protected virtual void OnBaseMouseUp(HCMouseEvent e) { }
		protected virtual void OnBaseMouseMove(HCMouseEvent e) { }
		protected virtual void OnBaseMouseWheel(HCMouseEvent e) { }
		/// <summary>
		/// Virtual: Occurs when the native title bar is pressed
		/// </summary>
		protected virtual void TitlebarClicked() { }
		protected override void WndProc(ref Message m) {
			if (m.Msg == WM_NCLBUTTONDOWN) { TitlebarClicked(); }
			base.WndProc(ref m);
		}
		#endregion

		#region Keyboard
		private static ShortcutKey ToKey(System.Windows.Forms.Keys KeyData) {
			return ShortcutKey.FromKeyData(KeyData, KeyboardInfo.IsPressed(Keys.LWin));
		}
		/// <summary>
		/// Every key goes to OnBaseCmdKeyPressed first; a handled key raises no key events.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData) {
			if (OnBaseCmdKeyPressed(ToKey(keyData))) { return true; }
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Arrows, Tab and Enter reach the key events instead of moving native focus.
		/// </summary>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData) {
			return false;
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			KeyboardInfo.SetPressed((Keys)(int)e.KeyCode, true);
			base.OnKeyDown(e);
			MyLastKey = ToKey(e.KeyData);
			OnBaseKeyDown(new HCKeyEvent(MyLastKey));
		}
		protected override void OnKeyUp(KeyEventArgs e) {
			KeyboardInfo.SetPressed((Keys)(int)e.KeyCode, false);
			base.OnKeyUp(e);
			OnBaseKeyUp(new HCKeyEvent(ToKey(e.KeyData)));
		}
		/// <summary>
		/// A typed character carries the key of the key down that produced it.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress(e);
			OnBaseKeyPress(new HCKeyEvent(e.KeyChar, MyLastKey));
		}
		protected override void OnDeactivate(EventArgs e) {
			KeyboardInfo.Clear();
			base.OnDeactivate(e);
		}
		/// <summary>
		/// Virtual: Occurs for every key before the key events; return true when handled
		/// </summary>
		protected virtual bool OnBaseCmdKeyPressed(ShortcutKey keyData) { return false; }
		protected virtual void OnBaseKeyDown(HCKeyEvent e) { }
		protected virtual void OnBaseKeyUp(HCKeyEvent e) { }
		protected virtual void OnBaseKeyPress(HCKeyEvent e) { }
		#endregion

		#region Drag and drop
		private static System.Windows.Forms.DragDropEffects ToWin(DragDropEffects Effect) {
			System.Windows.Forms.DragDropEffects Result = System.Windows.Forms.DragDropEffects.None;
			if ((Effect & DragDropEffects.Copy) != 0) { Result |= System.Windows.Forms.DragDropEffects.Copy; }
			if ((Effect & DragDropEffects.Move) != 0) { Result |= System.Windows.Forms.DragDropEffects.Move; }
			if ((Effect & DragDropEffects.Link) != 0) { Result |= System.Windows.Forms.DragDropEffects.Link; }
			return Result;
		}
		/// <summary>
		/// Starts dragging data from the window
		/// </summary>
		public void DoDragDrop(object Data, DragDropEffects Effect) {
			DoDragDrop(Data, Effect, null);
		}
		/// <summary>
		/// Starts dragging data; DragScroll is scrolled while the pointer is near its top or bottom
		/// edge
		/// </summary>
		public void DoDragDrop(object Data, DragDropEffects Effect, HCControl DragScroll) {
			MyDragScroll = DragScroll;
			try {
				base.DoDragDrop(Data, ToWin(Effect));
			} finally {
				MyDragScroll = null;
			}
		}
		protected override void OnDragEnter(DragEventArgs drgevent) {
			base.OnDragEnter(drgevent);
			OnBaseDragEnter(new HCDragEvent(drgevent));
		}
		protected override void OnDragOver(DragEventArgs drgevent) {
			base.OnDragOver(drgevent);
			if (MyDragScroll != null && MyDragScroll.Visible) {
				const int Edge = 16;
				HCPoint P = MyDragScroll.ScreenToPoint(new HCPoint(drgevent.X, drgevent.Y));
				if (P.X >= 0 && P.X <= MyDragScroll.Width) {
					float Delta = 0;
					if (P.Y >= -Edge && P.Y < Edge) { Delta = 12; }
					else if (P.Y > MyDragScroll.Height - Edge && P.Y <= MyDragScroll.Height + Edge) { Delta = -12; }
					if (Delta != 0) { MyDragScroll.OnMouseWheel(new HCMouseEvent(P.X, P.Y, SolbeRia.MouseButtons.None, 0, Delta)); }
				}
			}
			OnBaseDragOver(new HCDragEvent(drgevent));
		}
		protected override void OnDragDrop(DragEventArgs drgevent) {
			base.OnDragDrop(drgevent);
			OnBaseDragDrop(new HCDragEvent(drgevent));
		}
		protected virtual void OnBaseDragEnter(HCDragEvent drgevent) { }
		protected virtual void OnBaseDragOver(HCDragEvent drgevent) { }
		protected virtual void OnBaseDragDrop(HCDragEvent drgevent) { }
		#endregion

		#region Closing
		/// <summary>
		/// Lets OnBaseClosing cancel the close; Destroy disposes a dialog once it has closed.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			HCCancelEvent Event = new HCCancelEvent();
			Event.Cancel = e.Cancel;
			OnBaseClosing(Event);
			e.Cancel = Event.Cancel;
			MyDestroy = !Event.Cancel && Event.Destroy;
		}
		/// <summary>
		/// Virtual: Occurs before the window closes; set Cancel to keep it open
		/// </summary>
		public virtual void OnBaseClosing(HCCancelEvent e) { }
		#endregion
	}
}
