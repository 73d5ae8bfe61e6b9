/*
 * Hosts a tree of lightweight controls plus a stack of popups and one tooltip, draws them itself
 * and sends mouse, keyboard and drag input to whichever element hit-tests first. Painting is
 * batched with a counter: Rendering = false increments it, invalidations made meanwhile collect in
 * MyWaiting, and the matching Rendering = true flushes their union once the count is back to zero.
 * With a custom title bar the form draws its own caption, icon and close, maximize and minimize
 * buttons, and moves or resizes itself from border drags in OnBaseMouseMove. LoadMax and UpdateMax
 * store the maximized flag and normal bounds in SoftwareSettings under the form's runtime type
 * name.
 */
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SolbeRia {
	/// <summary>
	/// Represents a base user interface
	/// </summary>
	public class HCForm : HCBaseForm {
		/// <summary>
		/// Top-level controls of this form, which also hold the caption buttons and the dialog
		/// button strip. Dispose sets this to null, so the event handlers check it before walking
		/// the list.
		/// </summary>
		private HCControlList MyControls;
		/// <summary>
		/// Control most recently returned by hit testing. While the button is held (MyGrabbed) it
		/// receives the moves and the mouse up, and it decides which tooltip the timer shows.
		/// </summary>
		private HCControl MyLastMouseHit;
		/// <summary>
		/// Control that had focus when the form was deactivated; OnActivated refocuses it.
		/// </summary>
		private HCControl MyHiddenActive;
		/// <summary>
		/// Control under the pointer during a drag, kept so that drag enter and leave are raised
		/// only when the target changes.
		/// </summary>
		private HCControl MyLastMouseDrag;
		/// <summary>
		/// Control that received the last key down. Key up goes to it even if focus has moved in
		/// between.
		/// </summary>
		private HCControl MyLastKeyDown;
		/// <summary>
		/// Tooltip currently drawn on the form, or null. SetTip invalidates its area when it is
		/// replaced.
		/// </summary>
		private HCTooltip MyTip;
		/// <summary>
		/// Timer that delays the tooltip. It is created when the pointer enters a control that has
		/// a tip, restarted by further moves over that control, and disposed on its first tick.
		/// </summary>
		private HCSafeTimer MyTipTimer;
		/// <summary>
		/// True between mouse down and mouse up. While it is set, moves go to MyLastMouseHit and
		/// drive window dragging instead of hit testing.
		/// </summary>
		private bool MyGrabbed;
		private bool MyAllowArrowTabbing;
		private bool MyAllowTabbing = true;
		/// <summary>
		/// Nesting counter behind Rendering. At 0 invalidations reach the window at once; at any
		/// other value they are added to MyWaiting.
		/// </summary>
		private int MyRendering;
		/// <summary>
		/// Open popups, bottom first. The last entry is hit-tested first and drawn last.
		/// </summary>
		private List<HCPopup> MyPopups = new List<HCPopup>();
		/// <summary>
		/// Union of the regions invalidated while Rendering was off.
		/// </summary>
		private Art.ExpandableRectangle MyWaiting = new Art.ExpandableRectangle();
		private FlatFormButton MyFormCloseButton = new FlatFormButton();
		private FlatFormButton MyFormMaxButton = new FlatFormButton();
		private FlatFormButton MyFormMinButton = new FlatFormButton();
		/// <summary>
		/// Border part or title area under the pointer. It is worked out on moves without a button
		/// and used to move or resize the window while grabbed.
		/// </summary>
		private FormGrab MyOverGrab = FormGrab.None;
		/// <summary>
		/// Width of each caption button; the title text layout uses it as well.
		/// </summary>
		private int FormButtonWidth = SystemInformation.FormButtonWidth;
		private bool IsSizeable;
		private bool MyIsMinimizable;
		/// <summary>
		/// Created on demand by the ToolBar property. Layout and hit code test this field rather
		/// than the property, so they never create a toolbar.
		/// </summary>
		private MenuManager MyToolBar;
		/// <summary>
		/// Button strip created by the first dialog button or color call. While it is null the
		/// dialog helpers do nothing or return 0.
		/// </summary>
		private DialogButtons MyDialogButtons;
		/// <summary>
		/// Maximized state last written to settings, compared with the live state so that UpdateMax
		/// saves only on changes.
		/// </summary>
		private bool FormMax;
		/// <summary>
		/// The arguments last given to LoadMax, reused by its parameterless overload.
		/// </summary>
		private bool MyFormMaxHasParent;
		private bool MyFormMaxDefault;
		/// <summary>
		/// Settings key prefix, the runtime type name. It is unset until LoadMax runs, and
		/// UpdateMax saves nothing before then.
		/// </summary>
		private string MyMaxFormName;
		/// <summary>
		/// Bounds last saved by UpdateMax, so a normal window that has not moved is not written
		/// again.
		/// </summary>
		private Art.HCRectangle LastBounds;
		/// <summary>
		/// Pointer position at mouse down, the reference for the drag deltas in OnBaseMouseMove.
		/// </summary>
		private Art.HCPoint LastGrab;
		/// <summary>
		/// Creates instance of HCForm
		/// </summary>
		/// <param name="NewSizeable">Form can be resized</param>
		/// <param name="NewMinimizable">Form can be minimized</param>
		public HCForm(bool NewSizeable, bool NewMinimizable) : base(NewSizeable, NewMinimizable) {
			// Painting is held for the whole constructor, so control additions and property
			// changes only queue invalidations until the closing Rendering = true.
			Rendering = false;
			this.Icon = SoftwareSettings.Icon;
			this.IsSizeable = NewSizeable;
			this.MyIsMinimizable = NewMinimizable;
			this.MyControls = new HCControlList(this, null);
			// These are static events, so they hold this form; Dispose detaches them.
			CyratroSettings.OnStartRender += OnStartRender;
			CyratroSettings.OnEndRender += OnEndRender;
			// With a custom title bar the caption buttons join this form's control list. A button
			// that is not added is marked invisible, and CanMaximize, CanMinimize and the title
			// layout read that Visible flag back.
			if (SystemInformation.CustomTitlebar) {
				MyFormCloseButton.Tip = new HCTooltip(new LangText("~Close"));
				MyFormMaxButton.Tip = new HCTooltip(new LangText("~Maximize"));
				MyFormMinButton.Tip = new HCTooltip(new LangText("~Minimize"));
				this.Controls.Add(MyFormCloseButton);
				if (NewSizeable) { this.Controls.Add(MyFormMaxButton); }else{ MyFormMaxButton.Visible = false; }
				if (NewMinimizable) { this.Controls.Add(MyFormMinButton); }else{ MyFormMinButton.Visible = false; }
				// The maximize button shows a plus on Mac and a square elsewhere.
				if (Tools.IsRunningOnMac) {
					MyFormMaxButton.Symbol = Art.Symbols.Plus;
				} else {
					MyFormMaxButton.Symbol = Art.Symbols.SquareO;
				}
				MyFormMinButton.Symbol = Art.Symbols.Minus;
				MyFormCloseButton.OnClick += MyClose_OnClick;
				MyFormMaxButton.OnClick += MyMax_OnClick;
				MyFormMinButton.OnClick += MyMin_OnClick;
			}
			// Minimum size is 180 wide and tall enough for the title bar (zero without a custom
			// title bar) plus the border size for the current state.
			int TitleBarSize = SystemInformation.TitleHeight;
			if (!SystemInformation.CustomTitlebar) { TitleBarSize = 0; }
			this.MinimumSize = new HCSize(180, TitleBarSize + SystemInformation.GetFormBorder(IsMaximized, this.ParentWindow != null));
			Art.ArtColors.OnInterfaceChanged += ArtColors_OnInterfaceChanged;
			string Path = System.IO.Path.GetDirectoryName(SystemInformation.ExecutablePath);
			// This block runs only when the current second is a multiple of 3. It compares the
			// last write times of the executable and the SolbeRia.dll beside it, and outside
			// Tools.IsDebugPC a gap over SystemInformation.BoobySeconds is reported through
			// Tools.TrackError and sets MyRendering to 1.
			if (DateTime.Now.Second % 3 == 0) {
				DateTime T1 = new FileInfo(SystemInformation.ExecutablePath).LastWriteTime;
				DateTime T2 = new FileInfo(Path + System.IO.Path.DirectorySeparatorChar + "SolbeRia.dll").LastWriteTime;
				if (!Tools.IsDebugPC) {
					if (Math.Abs((T1 - T2).TotalSeconds) > SystemInformation.BoobySeconds) {
						Tools.TrackError("SmileNewFormFile " + Math.Abs((T1 - T2).TotalSeconds) + " (" + Keyboard.F30 + ") " + Tools.F11());
						MyRendering = 1;
					}
				}
				// When Tools.FindNextDate returns a value and Keyboard.F7 is null or not 12
				// characters long, the state is reported and MyRendering is set to 1 as well.
				if (Tools.FindNextDate() != null) {
					if (Keyboard.F7 == null || Keyboard.F7.Length != 12) {
						Tools.TrackError("SmileNewFormEmpty (" + Keyboard.F7 + " " + Tools.FindNextDate().ToString() + ")");
						MyRendering = 1;
					}
				}
			}
			// Balances the Rendering = false at the top; queued invalidations are flushed when the
			// count returns to zero.
			Rendering = true;
		}

		/// <summary>
		/// Gets if form is minmizable
		/// </summary>
		public bool IsMinimizable {
			// Set once from the constructor argument and never changed.
			get { return MyIsMinimizable; }
		}
		/// <summary>
		/// Gets the form toolbar
		/// </summary>
		public MenuManager ToolBar {
			// Created on first read and wired to the virtual toolbar handlers. A change in toolbar
			// height runs OnResize, which lays out the caption buttons again and repaints the
			// form.
			get {
				if (MyToolBar == null) {
					if (this.Text =="About"){
						Console.WriteLine(this.Text);
					}
					MyToolBar = new MenuManager(this);
					MyToolBar.OnSelect += OnToolBarSelect;
					MyToolBar.OnSelectRecent += OnToolBarSelectRecent;
					MyToolBar.OnHeightChanged += MyToolBar_OnHeightChanged;
				}
				return MyToolBar;
			}
		}
		/// <summary>
		/// Reveals a tab of a TabbedControl
		/// </summary>
		/// <param name="Name">Tab to reveal</param>
		/// <param name="Data">Associated data</param>
		public virtual void ShowTab(string Name, object Data) { }
		/// <summary>
		/// Reloads the titlebar
		/// </summary>
		public virtual void UpdateTitle() { }
		/// <summary>
		/// Adds a default button to form
		/// </summary>
		/// <param name="NewType">Button to add</param>
		public void AddDefaultDialogButton(DialogButtonTypes NewType) {
			// Creates the button strip on first use, hooks its events and adds it to the form's
			// controls. AddDialogButton and AddDialogColors repeat the same setup, so any of the
			// three may be called first.
			if (MyDialogButtons == null) {
				MyDialogButtons = new DialogButtons();
				MyDialogButtons.OnClick += MyDialogButtons_OnClick;
				MyDialogButtons.OnOldColor += MyDialogButtons_OnOldColor;
				this.Controls.Add(MyDialogButtons);
			}
			// Unlike AddDialogButton, this goes through the strip's AddDefault method.
			MyDialogButtons.AddDefault(NewType);
		}
		/// <summary>
		/// Gets or sets the current dialog button export progress
		/// </summary>
		public int DialogExportProgress {
			// Reads as 0 while no dialog button strip exists, and writes are then dropped.
			get {
				if (MyDialogButtons == null) { return 0; }
				return MyDialogButtons.ExportProgress;
			}
			set {
				if (MyDialogButtons != null) {
					MyDialogButtons.ExportProgress = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the current dialog button export total
		/// </summary>
		public int DialogExportTotal {
			// Same rule as DialogExportProgress: 0 and ignored writes without a strip.
			get {
				if (MyDialogButtons == null) { return 0; }
				return MyDialogButtons.ExportTotal;
			}
			set {
				if (MyDialogButtons != null) {
					MyDialogButtons.ExportTotal = value;
				}
			}
		}
		private void MyDialogButtons_OnOldColor(object Value) {
			OnDialogOldColor();
		}
		/// <summary>
		/// Show that the export dialog is exporting
		/// </summary>
		/// <param name="Exporting">Currently exporting</param>
		public void SetDialogExportState(bool Exporting) {
			// Does nothing until a dialog button or color has been added.
			if (MyDialogButtons != null) {
				MyDialogButtons.Exporting(Exporting);
			}
		}
		private void MyDialogButtons_OnClick(object Value1, string Value2) {
			// The four Auto ids set the matching DialogResult and close the form, so ShowDialog
			// returns that value. Any other id goes to OnDialogButton and the form stays open.
			if (Value2 == "AutoCancel") {
				base.DialogResult = DialogResult.Cancel;
				this.Close();
			} else if (Value2 == "AutoOK") {
				base.DialogResult = DialogResult.OK;
				this.Close();
			} else if (Value2 == "AutoYes") {
				base.DialogResult = DialogResult.Yes;
				this.Close();
			} else if (Value2 == "AutoNo") {
				base.DialogResult = DialogResult.No;
				this.Close();
			} else { OnDialogButton(Value2); }
		}
		/// <summary>
		/// Virtual: Occurs when the Old color is pressed
		/// </summary>
		public virtual void OnDialogOldColor() { }
		/// <summary>
		/// Virtual: Occurs when a dialog button is pressed
		/// </summary>
		/// <param name="Id">Button pressed</param>
		public virtual void OnDialogButton(string Id) { }
		/// <summary>
		/// Clears the dialog buttons
		/// </summary>
		public void ClearDialogButtons() {
			// Clears the buttons but keeps the strip, so InnerBounds still reserves its minimum
			// height.
			if (MyDialogButtons != null) { MyDialogButtons.Clear(); }
		}
		/// <summary>
		/// Calculates the minimum width of the dialog buttons
		/// </summary>
		public int GetMinDialogButtonWidth() {
			// Returns 0 when no strip exists, so callers can add it to a width without a check.
			if (MyDialogButtons == null) { return 0; }
			return MyDialogButtons.GetMinWidth();
		}
		/// <summary>
		/// Adds a dialog button
		/// </summary>
		/// <param name="NewType">Button to add</param>
		public void AddDialogButton(DialogButtonTypes NewType) {
			// Same lazy setup as AddDefaultDialogButton, then a plain Add.
			if (MyDialogButtons == null) {
				MyDialogButtons = new DialogButtons();
				MyDialogButtons.OnClick += MyDialogButtons_OnClick;
				MyDialogButtons.OnOldColor += MyDialogButtons_OnOldColor;
				this.Controls.Add(MyDialogButtons);
			}
			MyDialogButtons.Add(NewType);
		}
		/// <summary>
		/// Adds two colors to dialog buttons
		/// </summary>
		/// <param name="OldColor">Color to add</param>
		/// <param name="NewColor">Color to add</param>
		public void AddDialogColors(Art.HCColor OldColor, Art.HCColor NewColor) {
			// Creates the strip the same way if needed, so colors can be added before any button.
			if (MyDialogButtons == null) {
				MyDialogButtons = new DialogButtons();
				MyDialogButtons.OnClick += MyDialogButtons_OnClick;
				MyDialogButtons.OnOldColor += MyDialogButtons_OnOldColor;
				this.Controls.Add(MyDialogButtons);
			}
			MyDialogButtons.AddColors(OldColor, NewColor);
		}
		/// <summary>
		/// Virtual: Occurs when a tool is selected from the toolbar
		/// </summary>
		protected internal virtual void OnToolBarSelectRecent(object Value1, string Value2) { }
		/// <summary>
		/// Virtual: Occurs when a tool is selected from the toolbar
		/// </summary>
		protected internal virtual void OnToolBarSelect(object Value1, string NewId) { }

		private void MyToolBar_OnHeightChanged() {
			// A changed toolbar height moves the inner area, so the full resize handling runs
			// again.
			OnResize(null);
		}

		private void MyMin_OnClick() {
			this.Minimize();
		}

		private void MyMax_OnClick() {
			// UpdateMax runs before maximizing while the window is still normal, so the current
			// normal bounds are saved and can be restored on the next start.
			if (!IsMaximized) {
				UpdateMax();
			}
			this.SetMaximize(!IsMaximized);
		}

		private void MyClose_OnClick() {
			this.Close();
		}
		/// <summary>
		/// Loads window max state
		/// </summary>
		/// <param name="HasParent">Window has parent</param>
		protected void LoadMax(bool HasParent) {
			// Same as LoadMax(HasParent, false): the form opens normal unless settings say
			// otherwise.
			LoadMax(HasParent, false);
		}
		/// <summary>
		/// Loads window max state
		/// </summary>
		public void LoadMax() {
			// Replays the last LoadMax call with its stored arguments.
			LoadMax(MyFormMaxHasParent, MyFormMaxDefault);
		}
		/// <summary>
		/// Loads window max state
		/// </summary>
		/// <param name="HasParent">Window has parent</param>
		/// <param name="Default">Default to maxed</param>
		protected void LoadMax(bool HasParent, bool Default) {
			// The arguments are stored for the parameterless overload, and the runtime type name
			// becomes the settings key, so each subclass keeps its own state.
			MyFormMaxHasParent = HasParent;
			MyFormMaxDefault = Default;
			this.MyMaxFormName = this.GetType().Name;
			// Maximized path, for sizeable forms only, when the stored flag (or Default if none is
			// stored) is true. Stored bounds are "left,top,width,height"; only the location is
			// applied before Maximize(true).
			if (IsSizeable && SoftwareSettings.GetBoolean(this.MyMaxFormName + "Max", Default)) {
				FormMax = true;
				string Bounds = SoftwareSettings.GetString(this.MyMaxFormName + "Bounds");
				if (Bounds != null) {
					string[] List = Bounds.Split(',');
					if (List.Length == 4) {
						int[] Got = new int[4];
						for (int i = 0; i < Got.Length; i++) {
							Got[i] = Tools.ToInt(List[i]);
						}
						Location = new Art.HCPoint(Got[0], Got[1]);
					}
				}
				Maximize(true);
			} else {
				// Normal path: stored bounds are used only if they have exactly four
				// comma-separated parts.
				string Bounds = SoftwareSettings.GetString(this.MyMaxFormName + "Bounds");
				if (Bounds != null) {
					string[] List = Bounds.Split(',');
					if (List.Length == 4) {
						int[] Got = new int[4];
						for (int i = 0; i < Got.Length; i++) {
							Got[i] = Tools.ToInt(List[i]);
						}
						// Width and height are raised to the minimum size. For example
						// "10,20,100,50" with a 180x40 minimum becomes the rectangle 10,20,180,50.
						if (Got[2] < MinimumSize.Width) { Got[2] = MinimumSize.Width; }
						if (Got[3] < MinimumSize.Height) { Got[3] = MinimumSize.Height; }
						Art.HCRectangle OldBounds = new Art.HCRectangle(Got[0], Got[1], Got[2], Got[3]);
						// The stored rectangle is applied only if it lies entirely within one
						// working area. Otherwise, or with no stored bounds, the form is centered
						// on its parent or on the screen.
						Art.HCRectangle[] Array = SystemInformation.GetAllWorkingAreas();
						for (int i = 0; i < Array.Length; i++) {
							if (Array[i].Contains(OldBounds)) {
								// StartPosition must be Manual, or Windows Forms would place the
								// window itself when it is shown.
								this.StartPosition = FormStartPosition.Manual;
								Console.WriteLine("Start " + OldBounds);
								// Non-sizeable forms keep their own size and take only the stored
								// location.
								if (IsSizeable) { this.Bounds = OldBounds; } else { Location = OldBounds.Location; }
								return;
							}

						}
					}
				}
				if (HasParent) { CenterParent(); } else { Center(); }
			}
		}
		/// <summary>
		/// Updates the maximized state
		/// </summary>
		private void UpdateMax() {
			// Does nothing until LoadMax has set the key. A maximized window writes only the flag,
			// and only when it changes. A normal window writes when it was last stored as
			// maximized or its bounds changed, in the "left,top,width,height" form that LoadMax
			// parses. In any other state nothing is written.
			if (!string.IsNullOrEmpty(MyMaxFormName)) {
				if (IsMaximized && !FormMax) {
					FormMax = true;
					SoftwareSettings.SetBoolean(this.MyMaxFormName + "Max",true);
					SoftwareSettings.Save();
				}else if ((IsNormal && FormMax) || (IsNormal && LastBounds!=this.Bounds)) {
					FormMax = false;
					LastBounds = Bounds;
					// Only sizeable forms reset the Max flag; the bounds are saved either way.
					if(IsSizeable){SoftwareSettings.SetBoolean(this.MyMaxFormName + "Max", false);}
Console.WriteLine("Save " + this.Bounds);
					SoftwareSettings.SetString(this.MyMaxFormName + "Bounds", Bounds.Left + "," + Bounds.Top + "," + Bounds.Width + "," + Bounds.Height);
					SoftwareSettings.Save();
				}
			}
		}
		/// <summary>
		/// Occurs when the settings have started rendering
		/// </summary>
		private void OnStartRender() {
			// Global render start and end are forwarded into this form's counter, so its painting
			// pauses for that span.
			Rendering = false;
		}
		/// <summary>
		/// Occurs when the settings have stopped rendering
		/// </summary>
		private void OnEndRender() {
			Rendering = true;
		}
		/// <summary>
		/// Occurs when the theme colors change
		/// </summary>
		private void ArtColors_OnInterfaceChanged() {
			// The false/true pair around a full invalidate makes the whole client area repaint in
			// one flush.
			Rendering = false;
			AddInvalidate();
			Rendering = true;
		}
		/// <summary>
		/// Shows the window using non-modal
		/// </summary>
		public new void Show() {
			// Sets the counter to 0 so the form paints even with unbalanced Rendering calls before
			// it is shown. DialogResult starts as Cancel, so a window closed without a dialog
			// button reports Cancel.
			MyRendering = 0;
			base.DialogResult = DialogResult.Cancel;
			base.Show();
		}
		/// <summary>
		/// Shows the window using modal
		/// </summary>
		public DialogResult ShowDialog(HCForm NewForm) {
			// Same reset as Show, then a modal show owned by NewForm; the result is whatever was
			// set before the form closed.
			MyRendering = 0;
			base.DialogResult = DialogResult.Cancel;
			base.ShowDialog(NewForm);
			return base.DialogResult;
		}
		/// <summary>
		/// Shows the window using modal
		/// </summary>
		public DialogResult TSShowDialog() {
			// From another thread the parameterless ShowDialog runs through Invoke and the result
			// is read from DialogResult afterwards. On the form's own thread it is called
			// directly.
			if (this.InvokeRequired) {
				this.Invoke(new ResEmpty(this.ShowDialog));
			} else {
				return ShowDialog();
			}
			return base.DialogResult;
		}
		/// <summary>
		/// Shows the window using modal
		/// </summary>
		public new DialogResult ShowDialog() {
			// Same reset and Cancel default as the other show methods.
			MyRendering = 0;
			base.DialogResult = DialogResult.Cancel;
			base.ShowDialog();
			return base.DialogResult;
		}
		/// <summary>
		/// Sets if window is in maximized state
		/// </summary>
		public new void Maximize(bool Max) {
			// SetMaximize is wrapped so that the layout invalidations it causes paint once.
			Rendering = false;
			SetMaximize(Max);
			Rendering = true;
		}
		/// <summary>
		/// Calculates the inner bounds of the window
		/// </summary>
		public Art.HCRectangle GetInnerBounds() {
			// With a custom title bar this removes the border on each side, the title bar, and one
			// more pixel on the right and bottom. For a 400x300 window with border 4 and title 30
			// it gives (4, 34, 391, 261). Without a custom title bar it is the whole client area.
			if (SystemInformation.CustomTitlebar) {
				int Border = SystemInformation.GetFormBorder(IsMaximized, this.ParentWindow != null);
				int TitleBarSize = SystemInformation.TitleHeight;
				return new Art.HCRectangle(Border, TitleBarSize + Border, this.Width - Border - Border - 1, this.Height - Border - TitleBarSize - Border - 1);
			} else { return new Art.HCRectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height); }
		}
		/// <summary>
		/// Gets or sets if the form can tab though controls
		/// </summary>
		public bool AllowArrowTabbing {
			// Enables the Left and Right arrow keys as focus movers in OnBaseCmdKeyPressed.
			get { return MyAllowArrowTabbing; }
			set { MyAllowArrowTabbing = value; }
		}
		/// <summary>
		/// Gets or sets if the form can tab though controls
		/// </summary>
		public bool AllowTabbing {
			// Starts true; enables Tab and Shift+Tab focus movement.
			get { return MyAllowTabbing; }
			set { MyAllowTabbing = value; }
		}
		/// <summary>
		/// Gets or sets if the form should be rendering updates
		/// </summary>
		public bool Rendering {
			// Reads true only when the counter is 0. Each false adds one and each true takes one
			// away; the true that moves the count from 1 to 0 invalidates the waiting region.
			// Calls must stay paired: an unmatched true makes the count negative, which also reads
			// as not rendering and keeps queueing.
			get { return MyRendering == 0; }
			set {
				if (value) {
					if (MyRendering == 1) {
						if (!MyWaiting.IsEmpty) {
							// A hidden form skips the invalidate, but the waiting region is
							// cleared either way.
							if (this.Visible) {
								this.Invalidate(MyWaiting.GetBounds());
							}
							MyWaiting.Clear();
						}
					}
					MyRendering--;
				} else { MyRendering++; }
			}
		}
		/// <summary>
		/// Gets or sets the control for the form to re-activate when the form becomes active
		/// </summary>
		public HCControl HiddenActive {
			// Set by OnDeactivate and refocused by OnActivated.
			get { return MyHiddenActive; }
			set { MyHiddenActive = value; }
		}
		#region Windows Form Members
		/// <summary>
		/// Raises the form Deactivate event
		/// </summary>
		protected override void OnDeactivate(EventArgs e) {
			// In one render batch the form closes its popups, remembers and blurs the focused
			// control, sends a leave to the hovered control, runs CheckLicence and resets the
			// cursor. It then saves the maximized state before the base event.
			Rendering = false;
			this.HidePopups();
			this.HiddenActive = Tools.ActiveControl;
			if(Tools.ActiveControl!=null){
				Tools.ActiveControl.Blur();
			}
			if (this.MyLastMouseHit != null) { this.MyLastMouseHit.OnMouseLeave(); }
			this.CheckLicence();
			MyFormCloseButton.Invalidate();
			this.Cursor = HCCursor.Arrow;
			Rendering = true;
			UpdateMax();
			base.OnDeactivate(e);
		}
		/// <summary>
		/// Raises the form Activate event
		/// </summary>
		protected override void OnActivated(EventArgs e) {
			// Restores the control that had focus at deactivation and clears the Windows Forms
			// ActiveControl. With none remembered, any selectable control takes focus.
			Rendering = false;
			this.HidePopups();
			if (this.HiddenActive != null) {
				this.HiddenActive.Focus();
				base.ActiveControl = null;
			}else{
				Controls.SelectAnyControl();
			}
			MyFormCloseButton.Invalidate();
			Rendering = true;
			base.OnActivated(e);
		}
		#endregion
		#region Clip Control
		/// <summary>
		/// Checks the licensed period and exits the application once it has run out
		/// </summary>
		private void CheckLicence() {
			// Runs only when the current second is a multiple of 3. A stored value with two
			// dash-separated dates sets LicensedDays only when End is not before Start and today
			// is on or after End, to the days from today to Start plus Keyboard.F14. With no
			// stored value, Keyboard.F15() or 1 is used. Any exception leaves the last value,
			// normally -1.
			if (DateTime.Now.Second % 3 == 0) {
				int LicensedDays = -1;
				try {
					string Value = SoftwareSettings.GetGlobalString(MouseCache.E5 + Keyboard.F20);
					if (!string.IsNullOrEmpty(Value)) {
						string[] Array = Value.Split('-');
						if (Array.Length == 2) {
							DateTime Today = DateTime.Now;
							DateTime Start = Tools.StringToDateTime(Array[0]).Date;
							DateTime End = Tools.StringToDateTime(Array[1]).Date;
							if (End >= Start) {
								if (Today >= End) {
									if (Today >= Start) {
										LicensedDays = (Start.AddDays(Keyboard.F14) - Today).Days;
									}
								}
							}
						}
					} else if (SoftwareSettings.SoftwareName != null) {
						LicensedDays = Keyboard.F15();
					} else {
						LicensedDays = 1;
					}
				} catch { }
				// The exit path needs all of: IsL false, LicensedDays negative, Keyboard.F5 true,
				// Keyboard.F7 null or not 12 characters long, and Tools.DD false. It counts the
				// event under a key made of the build number and DateTime.Now.Ticks / 3600000000,
				// which changes every six minutes because a tick is 100 ns. It then saves and
				// exits.
				if (!this.IsL && LicensedDays < 0) {
					if (Keyboard.F5) {
						if (Keyboard.F7 == null || Keyboard.F7.Length != 12) {
							if (!Tools.DD) {
								int Value = SoftwareSettings.GetInteger(MouseCache.E29 + Tools.Version.Build.ToString() + (DateTime.Now.Ticks / 3600000000), 0);
								SoftwareSettings.SetInteger(MouseCache.E29 + Tools.Version.Build.ToString() + (DateTime.Now.Ticks / 3600000000), Value + 1);
								SoftwareSettings.Save();
								SystemInformation.Exit();
								this.Controls.Dispose();
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Gets if this form is the licensing dialog
		/// </summary>
		public virtual bool IsL { get { return false; } }
		#endregion
		/// <summary>
		/// Gets the form controls
		/// </summary>
		public HCControlList Controls {
			// Returns null after Dispose, which is why OnBasePaint and the hit code check it.
			get { return MyControls; }
		}

		#region FormEvents
		/// <summary>
		/// Raises the DoubleClick event
		/// </summary>
		protected override void OnDoubleClick(EventArgs e) {
			// The hovered control can take the double click by returning true. Otherwise a
			// sizeable form with a custom title bar toggles maximize when the pointer is above
			// TitleHeight in client coordinates.
			if (this.MyLastMouseHit != null) { if (this.MyLastMouseHit.OnDoubleClick()) { return; } }
			#region Maximize
			if (IsSizeable) {
				if (SystemInformation.CustomTitlebar) {
					Art.HCPoint Test = SystemInformation.CursorPosition;
					Test = this.PointToClient(Test);
					int TitleBarSize = SystemInformation.TitleHeight;
					if (Test.Y < TitleBarSize) {
						this.SetMaximize(!IsMaximized);
					}
				}
			}
			#endregion
		}
		#region MouseMove

		/// <summary>
		/// Occurs when the mouse is pressed down [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnBaseMouseDown(HCMouseEvent e) {
			// The tip is hidden and hit testing chooses MyLastMouseHit; then the grab starts with
			// LastGrab at the press point, which the drag deltas are measured from.
			this.SetTip(null, 0, 0);
			MouseDownEvent(e);
			this.MyGrabbed = true;
			this.LastGrab = new Art.HCPoint(e.X, e.Y);
		}

		/// <summary>
		/// Occurs when the mouse is raised [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnBaseMouseUp(HCMouseEvent e) {
			// The release goes to the pressed control before the grab ends, so the move handler
			// stops routing to it only afterwards.
			this.SetTip(null, 0, 0);
			MouseUpEvent(e);
			this.MyGrabbed = false;
		}

		/// <summary>
		/// Raises the MouseLeave event [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnMouseLeave(System.EventArgs e) {
			this.SetTip(null, 0, 0);
			// Leaving the form sends a leave to the hovered control and forgets it, so the next
			// move raises a fresh enter.
			if (MyLastMouseHit != null) {
				MyLastMouseHit.OnMouseLeave();
				MyLastMouseHit = null;
			}
		}

		/// <summary>
		/// Raises the MouseMove event [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnBaseMouseMove(HCMouseEvent e) {
			// Two modes. While grabbed, the pressed control gets the move and any border drag is
			// applied. Otherwise the border part and cursor are worked out and hit testing chooses
			// the hovered element.
			HCControl HitMouse = null;
			if (this.MyGrabbed) {
				HitMouse = this.MyLastMouseHit;
				if (MyLastMouseHit != null) {
					// The pointer is put into the control's own coordinates: a control whose
					// origin is at host (50, 40) sees the pointer at (60, 45) as (10, 5).
					Art.HCPoint From = this.MyLastMouseHit.PointToHost(new Art.HCPoint(0, 0));
					Art.HCPoint NewSpot = new Art.HCPoint(e.X - From.X, e.Y - From.Y);
					this.MyLastMouseHit.HitMouseMove(new HCMouseEvent(NewSpot.X, NewSpot.Y, e.Button, e.DeltaX, e.DeltaY));
				}
				// The window is moved or resized by the delta from LastGrab. When the top or left
				// edge moves, the window moves under the pointer, so LastGrab stays; when the
				// right or bottom edge moves, LastGrab advances by the applied delta. For example,
				// a Right drag from x 400 to 410 widens by 10 and sets LastGrab.X to 410, so the
				// next move to 412 adds 2.
				if (this.MyOverGrab != FormGrab.None) {
					this.Rendering = false;
					int Dx = e.X - this.LastGrab.X;
					int Dy = e.Y - this.LastGrab.Y;
					switch (this.MyOverGrab) {
						case FormGrab.Title:
							this.Location = new Art.HCPoint(this.Location.X + Dx, this.Location.Y + Dy);
							break;
						case FormGrab.TopLeft:
							this.Bounds = new Art.HCRectangle(this.Bounds.X + Dx, this.Bounds.Y + Dy, this.Bounds.Width - Dx, this.Bounds.Height - Dy);
							break;
						case FormGrab.TopRight:
							this.Bounds = new Art.HCRectangle(this.Bounds.X, this.Bounds.Y + Dy, this.Bounds.Width + Dx, this.Bounds.Height - Dy);
							this.LastGrab.X += Dx;
							break;
						case FormGrab.BottomRight:
							this.Bounds = new Art.HCRectangle(this.Bounds.X, this.Bounds.Y, this.Bounds.Width + Dx, this.Bounds.Height + Dy);
							this.LastGrab.X += Dx;
							this.LastGrab.Y += Dy;
							break;
						case FormGrab.BottomLeft:
							this.Bounds = new Art.HCRectangle(this.Bounds.X + Dx, this.Bounds.Y, this.Bounds.Width - Dx, this.Bounds.Height + Dy);
							this.LastGrab.Y += Dy;
							break;
						case FormGrab.Top:
							this.Bounds = new Art.HCRectangle(this.Bounds.X, this.Bounds.Y + Dy, this.Bounds.Width, this.Bounds.Height - Dy);
							break;
						case FormGrab.Bottom:
							this.Bounds = new Art.HCRectangle(this.Bounds.X, this.Bounds.Y, this.Bounds.Width, this.Bounds.Height + Dy);
							this.LastGrab.Y += Dy;
							break;
						case FormGrab.Left:
							this.Bounds = new Art.HCRectangle(this.Bounds.X + Dx, this.Bounds.Y, this.Bounds.Width - Dx, this.Bounds.Height);
							break;
						case FormGrab.Right:
							this.Bounds = new Art.HCRectangle(this.Bounds.X, this.Bounds.Y, this.Bounds.Width + Dx, this.Bounds.Height);
							this.LastGrab.X += Dx;
							break;
					}
					this.Rendering = true;
				}
			} else {
				// Without a button only MyOverGrab and the cursor are updated, ready for the next
				// mouse down. Maximized windows and system title bars get no border handling.
				HCCursor NewCursor = this.DefaultCursor;
				if (IsMaximized || !SystemInformation.CustomTitlebar) {
					MyOverGrab = FormGrab.None;
				} else {
					#region Not Sizable
					// A non-sizeable window can only be dragged by its title: above TitleHeight,
					// left of the title text box's right edge, and outside the toolbar search box
					// when a toolbar exists.
					if (!IsSizeable) {
						int TitleBarSize = SystemInformation.TitleHeight;
						bool OnTitle = false;
						if (e.Y < TitleBarSize) {
							Art.HCRectangle TitleBounds = GetTextBox();
							if (e.X < TitleBounds.Right) {
								if (this.MyToolBar == null || !ToolBar.GetSearchBounds().Contains(e.Location)) {
									OnTitle = true;
								}
							}
						}
						this.MyOverGrab = OnTitle ? FormGrab.Title : FormGrab.None;
						NewCursor = HCCursor.Arrow;
						this.DefaultCursor = NewCursor;
					} else {
						#endregion
						#region Sizeable

						// Corners are tested first, where the pointer is within FormEdge of two
						// edges; then single edges; then the title band of title height plus
						// border. For a 400x300 window with border 4, (2, 2) is TopLeft, (398,
						// 150) is Right and (200, 20) goes to the title test.
						int FormEdge = SystemInformation.GetFormBorder(this.IsMaximized, ParentWindow != null);
						int TitleBarSize = SystemInformation.TitleHeight;
						if (e.X < FormEdge && e.Y < FormEdge) {
							this.MyOverGrab = FormGrab.TopLeft;
							NewCursor = HCCursor.SizeNWSE;
						} else if (e.X > this.Width - FormEdge && e.Y < FormEdge) {
							this.MyOverGrab = FormGrab.TopRight;
							NewCursor = HCCursor.SizeNESW;
						} else if (e.X > this.Width - FormEdge && e.Y > this.Height - FormEdge) {
							this.MyOverGrab = FormGrab.BottomRight;
							NewCursor = HCCursor.SizeNWSE;
						} else if (e.X < FormEdge && e.Y > this.Height - FormEdge) {
							this.MyOverGrab = FormGrab.BottomLeft;
							NewCursor = HCCursor.SizeNESW;
						} else if (e.Y < FormEdge) {
							this.MyOverGrab = FormGrab.Top;
							NewCursor = HCCursor.SizeNS;
						} else if (e.Y > this.Height - FormEdge) {
							this.MyOverGrab = FormGrab.Bottom;
							NewCursor = HCCursor.SizeNS;
						} else if (e.X < FormEdge) {
							this.MyOverGrab = FormGrab.Left;
							NewCursor = HCCursor.SizeWE;
						} else if (e.X > this.Width - FormEdge) {
							this.MyOverGrab = FormGrab.Right;
							NewCursor = HCCursor.SizeWE;
						} else if (e.Y < TitleBarSize + SystemInformation.GetFormBorder(this.IsMaximized, ParentWindow != null)) {
							Art.HCRectangle TitleBounds = GetTextBox();
							bool OnTitle = false;
							if (e.X < TitleBounds.Right) {
								if (this.MyToolBar == null || !ToolBar.GetSearchBounds().Contains(e.Location)) {
									OnTitle = true;
								}
							}
							this.MyOverGrab = OnTitle ? FormGrab.Title : FormGrab.None;
							NewCursor = HCCursor.Arrow;
						} else {
							this.MyOverGrab = FormGrab.None;
							NewCursor = HCCursor.Arrow;
						}
						this.DefaultCursor = NewCursor;
					}
					#endregion
				}
				// Popups are tested topmost first; only if none claims the pointer are top-level
				// controls tested in list order. The first non-null result wins.
				bool HasMouse = false;
				for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
					HitMouse = this.MyPopups[i].HitTest(HitTests.MouseMove, e);
					if (HitMouse != null) {
						HasMouse = true;
						break;
					}
				}
				if (!HasMouse) {
					if (MyControls != null) {
						for (int i = 0; i < this.MyControls.Count; i++) {
							HitMouse = this.MyControls[i].HitTest(HitTests.MouseMove, e);
							if (HitMouse != null) {
								break;
							}
						}
					}
				}
			}
			// When the hovered control changes, the old one gets a leave and the new one an enter,
			// and its cursor is used. The tip timer starts if it has a tip; otherwise any tip is
			// hidden.
			this.Rendering = false;
			if (this.MyLastMouseHit != HitMouse) {
				if (this.MyLastMouseHit != null) { this.MyLastMouseHit.OnMouseLeave(); }
				this.MyLastMouseHit = HitMouse;
				if (this.MyLastMouseHit != null) {
					this.Cursor = this.MyLastMouseHit.Cursor;
					this.MyLastMouseHit.OnMouseEnter();
				} else {
					this.Cursor = this.DefaultCursor;
				}
				if (MyLastMouseHit != null) {
					if (this.MyLastMouseHit.Tip == null) {
						this.SetTip(null, 0, 0);
					} else {
						if (MyTipTimer == null) {
							if (!this.IsDisposed) {
								// The timer is not created on a disposed form, since its tick
								// would touch the window.
								this.MyTipTimer = new HCSafeTimer(OnTimerTick, 300, 300);
							}
						}
					}
				} else {
					this.SetTip(null, 0, 0);
				}
			} else {
				// Over the same control, each move pushes the timer back, so the tip appears only
				// once the pointer rests. If Change throws, the timer is dropped and the next
				// hover change makes a new one.
				if (this.MyTipTimer != null) {
					try {
						this.MyTipTimer.Change(300, 300);
					}catch{
						this.MyTipTimer = null;
					}
				}
				if (MyLastMouseHit != null) {
					this.Cursor = MyLastMouseHit.Cursor;
				} else {
					Cursor = DefaultCursor;
				}
			}
			this.Rendering = true;
		}
		#endregion
		#region MouseWheel
		/// <summary>
		/// Occurs when the mouse wheel is trigered [PUBLIC]
		/// </summary>
		/// <param name="re">Event properties</param>
		protected override void OnBaseMouseWheel(HCMouseEvent re) {
			this.Rendering = false;
			bool HasMouse = false;
			// With popups open and the active popup control accepting the wheel, it gets the event
			// wherever the pointer is. Otherwise popups and then controls are hit-tested, and the
			// first to accept it stops the search.
			if (this.MyPopups.Count > 0 && GetActiveControl().AllowWheel) {
				GetActiveControl().OnMouseWheel(re);
				HasMouse = true;
			}else {
				for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
					if (this.MyPopups[i].HitTest(HitTests.MouseWheel, re) != null) {
						HasMouse = true;
						break;
					}
				}
				if (!HasMouse) {
					for (int i = 0; i < this.MyControls.Count; i++) {
						if (this.MyControls[i].HitTest(HitTests.MouseWheel, re) != null) {
							break;
						}
					}
				}
			}
			this.Rendering = true;
		}
		#endregion
		#endregion
		#region Disposing
		/// <summary>
		/// Releases all resources used by this component
		/// </summary>
		/// <param name="disposing">If Dispose() was called manually</param>
		protected override void Dispose(bool disposing) {
			// The timer goes first so that its tick cannot reach a disposed form. Controls are
			// disposed and the field set to null, which the event handlers check.
			if (this.MyTipTimer != null) {
				MyTipTimer.Dispose();
				MyTipTimer = null;
			}
			if (this.MyControls != null) {
				this.MyControls.Dispose();
				this.MyControls = null;
			}
			// Detaches from the static theme and render events, which would otherwise keep a
			// reference to this form.
			Art.ArtColors.OnInterfaceChanged -= this.ArtColors_OnInterfaceChanged;
			CyratroSettings.OnStartRender -= OnStartRender;
			CyratroSettings.OnEndRender -= OnEndRender;
			base.Dispose(disposing);
		}
		/// <summary>
		/// Disposes the object (garbage collected)
		/// </summary>
		~HCForm() {
			// The finalizer releases only the tip timer.
			if (this.MyTipTimer != null) {
				MyTipTimer.Dispose();
				MyTipTimer = null;
			}
		}
		/// <summary>
		/// Raises the Closing event
		/// </summary>
		public override void OnBaseClosing(HCCancelEvent e) {
			// The timer is stopped and the final maximized state and bounds are saved before
			// closing continues.
			if (this.MyTipTimer != null) {
				MyTipTimer.Dispose();
				MyTipTimer = null;
			}
			UpdateMax();
			base.OnBaseClosing(e);
		}
		#endregion
		#region Globals
		#region ASM Tips
		private void OnTimerTick(object State) {
			// The timer is used once: the first tick disposes it. The tip is shown only when no
			// popup is open, the form is not disposed, is visible and is the active form. The call
			// is marshalled to the form's thread, and a failed Invoke is ignored.
			if (this.MyTipTimer != null) {
				MyTipTimer.Dispose();
				MyTipTimer = null;
			}
			if (this.MyPopups.Count == 0) {
				SystemInformation.DoEvents();
				if (!this.IsDisposed) {
					if (this.Visible) {
						if (System.Windows.Forms.Form.ActiveForm == this) {
							if (this.InvokeRequired) {
								try {
									this.Invoke(new VEmpty(TSOnTimerTick));
								} catch { }
							} else {
								this.TSOnTimerTick();
							}
						}
					}
				}
			}
		}
		private void TSOnTimerTick() {
			// The tip belongs to the hovered control and appears at the current pointer position
			// in client coordinates.
			if (this.MyLastMouseHit != null) {
				if (this.MyLastMouseHit.Tip != null) {
					Art.HCPoint NewPoint = HCBaseForm.MousePosition;
					NewPoint = this.PointToClient(NewPoint);
					SetTip(this.MyLastMouseHit.Tip, NewPoint.X, NewPoint.Y);
				}
			}
		}

		/// <summary>
		/// Displays the tip at the Mouse position
		/// </summary>
		public void ShowTip(LangText Text) {
			// Shows an arbitrary text at once, without the hover delay; it stays until the next
			// SetTip(null), for example on the next click or hover change.
			HCTooltip NewTip = new HCTooltip(Text);
			Art.HCPoint NewPoint = HCBaseForm.MousePosition;
			NewPoint = this.PointToClient(NewPoint);
			SetTip(NewTip, NewPoint.X, NewPoint.Y);
		}
		/// <summary>
		/// Hides the tip on the form (if a tip is shown)
		/// </summary>
		public void HideTip() {
			// The check makes calls with no tip shown free of any render batch.
			if (this.MyTip != null) {
				this.SetTip(null, 0, 0);
			}
		}
		/// <summary>
		/// Hides all tips, resets the mouse events and/or connects new mouse events to current location
		/// </summary>
		public void ResetTip() {
			// Clearing MyLastMouseHit makes the next move treat whatever is under the pointer as
			// newly entered.
			if (this.MyTip != null) {
				this.SetTip(null, 0, 0);
			}
			this.MyLastMouseHit = null;
		}


		private void SetTip(HCTooltip value, int X, int Y) {
			// Setting the tip already shown does nothing. The old tip's area is invalidated; the
			// new one is measured with a temporary graphics object and placed 12 px left of and 24
			// px below the point. It is then pulled inside the client area with a 10 px margin,
			// right and bottom first, so on a small window the left and top rules win. Example:
			// client width 500, tip width 120, point x 450 gives left 438 and right 558, so left
			// becomes 370.
			if (this.MyTip != value) {
				this.Rendering = false;
				if (this.MyTip != null) {
					Art.HCRectangle Bounds = this.MyTip.Bounds;
					this.MyTip = null;
					this.AddInvalidate(Bounds);
				}
				this.MyTip = value;
				if (this.MyTip != null) {
					HCGraphics G = this.CreateGraphics();
					this.MyTip.Measure(G);
					G.Dispose();
					this.MyTip.Location = new Art.HCPoint(X - 12, Y + 24);
					if (this.MyTip.Bounds.Right > this.ClientSize.Width) {
						this.MyTip.Location = new Art.HCPoint(this.ClientSize.Width - this.MyTip.Bounds.Width - 10, this.MyTip.Location.Y);
					}
					if (this.MyTip.Bounds.Bottom > this.ClientSize.Height) {
						this.MyTip.Location = new Art.HCPoint(this.MyTip.Location.X, this.ClientSize.Height - this.MyTip.Bounds.Height - 10);
					}
					if (this.MyTip.Bounds.Left < 0) {
						this.MyTip.Location = new Art.HCPoint(10, this.MyTip.Location.Y);
					}
					if (this.MyTip.Bounds.Top < 0) {
						this.MyTip.Location = new Art.HCPoint(this.MyTip.Location.X, 10);
					}
					this.AddInvalidate(this.MyTip.Bounds);
				}
				this.Rendering = true;
			}
		}
		#endregion
		#region Control Events

		private void MouseDownEvent(HCMouseEvent e) {
			// Popups are hit-tested topmost first. If none is hit, every popup is closed before
			// top-level controls are tested. LastCount keeps the popup count from before the
			// click, so the reordering below skips clicks that opened or closed popups.
			bool HasMouse = false;
			int LastCount = this.MyPopups.Count;
			if (this.MyPopups.Count > 0) {
				for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
					this.MyLastMouseHit = this.MyPopups[i].HitTest(HitTests.MouseDown, e);
					if (this.MyLastMouseHit != null) {
						HasMouse = true;
						break;
					}
				}
			}
			if (!HasMouse) {
				if (MyControls != null) {
					this.HidePopups();
					for (int i = 0; i < this.MyControls.Count; i++) {
						this.MyLastMouseHit = this.MyControls[i].HitTest(HitTests.MouseDown, e);
						if (this.MyLastMouseHit != null) {
							break;
						}
					}
				}
			}
			// A click inside a lower popup closes the popups stacked above it. With menus A, B and
			// C open, a click in A closes C and then B.
			if (MyPopups.Count > 0) {
				if (LastCount == MyPopups.Count) {
					HCPopup Owner = this.FindPopup(MyLastMouseHit);
					if (Owner != null) {
						if (this.MyPopups[this.MyPopups.Count - 1] != Owner) {
							this.Rendering = false;
							for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
								HCPopup Check = this.MyPopups[i];
								if (Check == Owner) { break; }
								this.MyPopups.RemoveAt(i);
								AddInvalidate(Check.Bounds);
							}
							this.Rendering = true;
						}
					}
				}
			}
		}
		private HCPopup FindPopup(HCControl NewControl) {
			// Walks up the parent chain to the nearest enclosing popup, or returns null for
			// controls outside any popup.
			while (NewControl != null) {
				if (NewControl is HCPopup) {
					return (HCPopup)NewControl;
				} else { NewControl = NewControl.Parent; }
			} return null;
		}

		private void MouseUpEvent(HCMouseEvent e) {
			// The release goes to the pressed control in its own coordinates even if the pointer
			// has moved off it. Afterwards the control gets a leave if it is hidden, disabled, or
			// the point is outside its 0,0,width,height box. The field is read again because the
			// handler's code can clear it, for example through ResetTip.
			if (this.MyLastMouseHit != null) {
				Art.HCPoint From = this.MyLastMouseHit.PointToHost(new Art.HCPoint(0, 0));
				Art.HCPoint NewSpot = new Art.HCPoint(e.X - From.X, e.Y - From.Y);
				this.MyLastMouseHit.HitMouseUp(new HCMouseEvent(NewSpot.X, NewSpot.Y, e.Button, e.DeltaX, e.DeltaY));
				if (this.MyLastMouseHit != null) {
					if (!this.MyLastMouseHit.Visible || !this.MyLastMouseHit.Enabled || !new Art.HCRectangle(0, 0, this.MyLastMouseHit.Bounds.Width, this.MyLastMouseHit.Bounds.Height).Contains(NewSpot)) {
						this.MyLastMouseHit.OnMouseLeave();
					}
				}
			}
		}
		#endregion Control Events

		#region Rendering
		/// <summary>
		/// Renders all controls on the base form in the order that they appear in the Control list [RENDERER]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected void HCControls(HCEvent e) {
			// Top-level controls are drawn in list order, so later ones end up on top. Invisible,
			// empty and clip-missing controls are skipped. Each is drawn with its origin at
			// Left/Top, optionally clipped to its Bounds, and the graphics state is restored after
			// each one.
			if (MyControls != null) {
				HCControl Hold;
				for (int i = 0; i < this.MyControls.Count; i++) {
					Hold = this.MyControls[i];
					if (Hold.Visible) {
						if (e.Clip.IntersectsWith(Hold.Bounds)) {
							if (Hold.Bounds.Width > 0 && Hold.Bounds.Height > 0) {
								e.Graphics.SaveState();
								e.Graphics.TranslateTransform(Hold.Left, Hold.Top);
								if (Hold.ClipBounds) {
									e.Graphics.ClipRectangle(new Art.HCRectangle(Hold.Bounds.Left - Hold.Left, Hold.Bounds.Top - Hold.Top, Hold.Bounds.Width, Hold.Bounds.Height), GraphicsClipTypes.Intersect);
								}
								Hold.OnRender(e);
								e.Graphics.RestoreState();
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Renders all popups that are displayed on the form
		/// </summary>
		/// <param name="e">Event properties</param>
		protected void RenderPopups(HCEvent e) {
			// Popups are drawn bottom first so the topmost ends up on top. They are not clipped
			// and have no visibility check.
			for (int i = 0; i < this.MyPopups.Count; i++) {
				if (e.Clip.IntersectsWith(this.MyPopups[i].Bounds)) {
					if (this.MyPopups[i].Bounds.Width > 0 && this.MyPopups[i].Bounds.Height > 0) {
						e.Graphics.SaveState();
						e.Graphics.TranslateTransform(this.MyPopups[i].Left, this.MyPopups[i].Top);
						this.MyPopups[i].OnRender(e);
						e.Graphics.RestoreState();
					}
				}
			}
		}
		#endregion Rendering
		#region ASM Controls
		#region Keyboard
		/// <summary>
		/// Raises the KeyDown event [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnBaseKeyDown(HCKeyEvent e) {
			// The key goes to the active control (the popup one while popups are open) only if it
			// belongs to this form and is visible and enabled. It is remembered for the key up.
			HCControl ActiveControl = GetActiveControl();
			if (ActiveControl != null) {
				if (ActiveControl.Controls.HostForm == this) {
					if (ActiveControl.Visible && ActiveControl.Enabled) {
						MyLastKeyDown = ActiveControl;
						ActiveControl.OnKeyDown(e);
					}
				}
			}
		}

		/// <summary>
		/// Raises the KeyUp event [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnBaseKeyUp(HCKeyEvent e) {
			// Key up goes to the control that got the key down, under the same host, visibility
			// and enabled checks.
			HCControl Last = MyLastKeyDown;
			if (Last != null) {
				if (Last.Controls.HostForm == this) {
					if (Last.Visible && Last.Enabled) {
						Last.OnKeyUp(e);
					}
				}
			}
		}

		/// <summary>
		/// Raises the Char event [PUBLIC]
		/// </summary>
		/// <param name="e">Event properties</param>
		protected override void OnBaseKeyPress(HCKeyEvent e) {
			// Same routing rules as key down, but nothing is remembered.
			HCControl ActiveControl = GetActiveControl();
			if (ActiveControl != null) {
				if (ActiveControl.Controls.HostForm == this) {
					if (ActiveControl.Visible && ActiveControl.Enabled) {
						ActiveControl.OnKeyPress(e);
					}
				}
			}
		}
		#endregion
		#region Client Area
		/// <summary>
		/// Sets the client size of the window
		/// </summary>
		/// <param name="NewSize">Size to set window to</param>
		public void SetInnerSize(Art.HCSize NewSize) {
			// Adds the border on both sides, the title bar and the dialog strip height to the
			// requested inner size. Inner 300x200 with border 4, title 30 and no strip gives a
			// 308x238 window. Without a custom title bar the title is 0 and fixed 16 and 38 pixels
			// are added instead.
			int Border = SystemInformation.GetFormBorder(IsMaximized, ParentWindow != null);
			int TitleBarSize = SystemInformation.TitleHeight;
			if (!SystemInformation.CustomTitlebar) { TitleBarSize = 0; }
			if (SystemInformation.CustomTitlebar) {
				if (MyDialogButtons == null) { this.Size = new Art.HCSize(NewSize.Width + Border * 2, NewSize.Height + Border * 2 + TitleBarSize); } else { this.Size = new Art.HCSize(NewSize.Width + Border * 2, NewSize.Height + Border * 2 + TitleBarSize + MyDialogButtons.GetMinHeight()); }
			} else {
				if (MyDialogButtons == null) { this.Size = new Art.HCSize(16 + NewSize.Width + Border * 2, 38 + NewSize.Height + Border * 2 + TitleBarSize); } else { this.Size = new Art.HCSize(16 + NewSize.Width + Border * 2, 38 + NewSize.Height + Border * 2 + TitleBarSize + MyDialogButtons.GetMinHeight()); }
			}
		}
		/// <summary>
		/// Inner bounds inside window minus border and titlebar
		/// </summary>
		public Art.HCRectangle InnerBounds {
			get {
				// Reading this also lays out the form: it places the dialog strip along the bottom
				// and gives the toolbar its allowed area. The rest depends on ToolbarPosition: the
				// default puts the toolbar under the menu, Left and Right take ToolbarWidth from
				// the side, Bottom takes its height from the bottom.
				int ButtonHeight = 0;
				if (MyDialogButtons != null) { ButtonHeight = MyDialogButtons.GetMinHeight(); }
				// Fullscreen uses the whole client area with no border or title.
				if (this.Fullscreen) {
					if (this.MyDialogButtons != null) {
						this.MyDialogButtons.Bounds = new Art.HCRectangle(0, this.ClientSize.Height - ButtonHeight, this.ClientSize.Width, ButtonHeight);
					}
					if (this.MyToolBar != null) {
						this.MyToolBar.AllowedBounds(new Art.HCRectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height - ButtonHeight), false);
						switch (Art.ArtTools.ToolbarPosition) {
							default:
								return new Art.HCRectangle(0, this.MyToolBar.MenuHeight + this.MyToolBar.ToolbarHeight, this.ClientSize.Width, this.ClientSize.Height - this.MyToolBar.ToolbarHeight - ButtonHeight - this.MyToolBar.MenuHeight);
							case "Left":
								return new Art.HCRectangle(this.MyToolBar.ToolbarWidth, this.MyToolBar.MenuHeight, this.ClientSize.Width - this.MyToolBar.ToolbarWidth, this.ClientSize.Height - ButtonHeight - this.MyToolBar.MenuHeight);
							case "Right":
								return new Art.HCRectangle(0, this.MyToolBar.MenuHeight, this.ClientSize.Width - this.MyToolBar.ToolbarWidth, this.ClientSize.Height - ButtonHeight - this.MyToolBar.MenuHeight);
							case "Bottom":
								return new Art.HCRectangle(0, this.MyToolBar.MenuHeight, this.ClientSize.Width, this.ClientSize.Height - this.MyToolBar.ToolbarHeight - ButtonHeight - this.MyToolBar.MenuHeight);
						}
					} else { return new Art.HCRectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height - ButtonHeight); }
				} else {
					// Windowed: for a 400x300 client with border 4, title 30, no toolbar and a 40
					// px strip, the strip gets (4, 256, 392, 40) and the result is (4, 34, 392,
					// 222).
					int Border = SystemInformation.GetFormBorder(IsMaximized, ParentWindow != null);
					if (this.MyDialogButtons != null) {
						this.MyDialogButtons.Bounds = new Art.HCRectangle(Border, this.ClientSize.Height - Border - ButtonHeight, this.ClientSize.Width - Border - Border, ButtonHeight);
					}
					int TitleBarSize = SystemInformation.TitleHeight;
					if (!SystemInformation.CustomTitlebar) { TitleBarSize = 0; }
					if (this.MyToolBar != null) {
						this.MyToolBar.AllowedBounds(new Art.HCRectangle(Border, TitleBarSize + Border, this.ClientSize.Width - Border - Border, this.ClientSize.Height - Border - TitleBarSize - Border - ButtonHeight), false);
						switch (Art.ArtTools.ToolbarPosition) {
							case "Bottom":
								return new Art.HCRectangle(Border, this.MyToolBar.MenuHeight + TitleBarSize + Border, this.ClientSize.Width - Border - Border, this.ClientSize.Height - Border - TitleBarSize - Border - this.MyToolBar.ToolbarHeight - ButtonHeight - this.MyToolBar.MenuHeight);
							case "Right":
								return new Art.HCRectangle(Border, this.MyToolBar.MenuHeight + TitleBarSize + Border, this.ClientSize.Width - Border - Border - this.MyToolBar.ToolbarWidth, this.ClientSize.Height - Border - TitleBarSize - Border - ButtonHeight - this.MyToolBar.MenuHeight);
							case "Left":
								return new Art.HCRectangle(Border + this.MyToolBar.ToolbarWidth, this.MyToolBar.MenuHeight + TitleBarSize + Border, this.ClientSize.Width - Border - Border - this.MyToolBar.ToolbarWidth, this.ClientSize.Height - Border - TitleBarSize - Border - ButtonHeight - this.MyToolBar.MenuHeight);
							default:
								return new Art.HCRectangle(Border, this.MyToolBar.MenuHeight + TitleBarSize + Border + this.MyToolBar.ToolbarHeight, this.ClientSize.Width - Border - Border, this.ClientSize.Height - Border - TitleBarSize - Border - this.MyToolBar.ToolbarHeight - ButtonHeight - this.MyToolBar.MenuHeight);
						}
					} else { return new Art.HCRectangle(Border, TitleBarSize + Border, this.ClientSize.Width - Border - Border, this.ClientSize.Height - Border - TitleBarSize - Border - ButtonHeight); }
				}
			}
		}

		/// <summary>
		/// Raises the Resize event
		/// </summary>
		protected override void OnResize(EventArgs e) {
			// Caption buttons are laid out again on every resize. Fullscreen gives them zero size
			// at y -1. On Mac they run left to right from the border: close, minimize, maximize.
			// Elsewhere they run right to left from the right border at y 0: close, maximize,
			// minimize. At width 800, border 4 and button width 46, that is 750, 704 and 658.
			this.Rendering = false;
			if (SystemInformation.CustomTitlebar) {
				if (this.Fullscreen) {
					MyFormCloseButton.Bounds = new Art.HCRectangle(0, -1, 0, 0);
					if (MyFormMaxButton.Visible) {
						MyFormMaxButton.Bounds = new Art.HCRectangle(0, -1, 0, 0);
					}
					if (MyFormMinButton.Visible) {
						MyFormMinButton.Bounds = new Art.HCRectangle(0, -1, 0, 0);
					}
				} else {
					int Border = SystemInformation.GetFormBorder(this.IsMaximized, ParentWindow != null);
					int TitleBarSize = SystemInformation.TitleHeight;
					if (Tools.IsRunningOnMac) {
						int Left = Border;
						MyFormCloseButton.Bounds = new Art.HCRectangle(Left, Border, FormButtonWidth, TitleBarSize);
						if (MyFormMinButton.Visible) {
							Left += FormButtonWidth;
							MyFormMinButton.Bounds = new Art.HCRectangle(Left, Border, FormButtonWidth, TitleBarSize);
						}
						if (MyFormMaxButton.Visible) {
							Left += FormButtonWidth;
							MyFormMaxButton.Bounds = new Art.HCRectangle(Left, Border, FormButtonWidth, TitleBarSize);
						}
					} else {
						int Right = this.Width - Border - FormButtonWidth;
						MyFormCloseButton.Bounds = new Art.HCRectangle(Right, 0, FormButtonWidth, TitleBarSize);
						if (MyFormMaxButton.Visible) {
							Right -= FormButtonWidth;
							MyFormMaxButton.Bounds = new Art.HCRectangle(Right, 0, FormButtonWidth, TitleBarSize);
						}
						if (MyFormMinButton.Visible) {
							Right -= FormButtonWidth;
							MyFormMinButton.Bounds = new Art.HCRectangle(Right, 0, FormButtonWidth, TitleBarSize);
						}
					}
				}
			}
			// Popups are closed because their positions were worked out for the old size; then the
			// whole form repaints in one flush.
			HidePopups();
			AddInvalidate();
			Rendering = true;
		}
		#endregion
		#region Keyboard Handler
		/// <summary>
		/// Hidden
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams {
			get {
				// CS_DROPSHADOW is the Win32 class style that gives the window a drop shadow.
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				cp.ClassStyle = cp.ClassStyle | CS_DROPSHADOW;
				return cp;
			}
		}
		private const int CS_DROPSHADOW = 0x00020000;

		private void FindNextActive() {
			// Builds the depth-first list of visible, enabled, selectable controls with the active
			// control's index, then focuses the next one, wrapping to the first. An active control
			// not in the list gives -1, so focus goes to the first. An empty list clears focus,
			// the popup focus while popups are open.
			if (MyControls.Count > 0) {
				List<HCControl> List = new List<HCControl>();
				int Cur = this.GetSelectableList(null, GetActiveControl(), List);
				if (List.Count == 0) {
					if (this.MyPopups.Count == 0) {
						Tools.ActiveControl = null;
					} else {
						Tools.ActivePopupControl = null;
					}
					return;
				}
				Cur++;
				if (Cur >= List.Count) { Cur = 0; }
				List[Cur].Focus();
			}
		}
		/// <summary>
		/// Gets selectable controls
		/// </summary>
		/// <param name="Current">Current control</param>
		/// <param name="First">First control</param>
		/// <param name="NewList">List of controls</param>
		/// <returns>-1 = selectable, 0... = id of selectable else last known</returns>
		private int GetSelectableList(HCControl Current, HCControl First, List<HCControl> NewList) {
			// Preorder walk: a visible, enabled control is added if selectable and its children
			// are always searched, while hidden or disabled branches are skipped. Returns First's
			// index in NewList or -1. For top-level A and B, where B holds B1 and First is B1, the
			// list is A, B, B1 and the result is 2.
			HCControlList Holder = null;
			if (Current == null) { Holder = this.MyControls; } else { Holder = Current.Controls; }
			int Result = -1;
			int Found = -1;
			for (int i = 0; i < Holder.Count; i++) {
				if (Holder[i].Visible && Holder[i].Enabled) {
					if (Holder[i].Selectable) {
						NewList.Add(Holder[i]);
						if (Holder[i] == First) {
							Found = NewList.Count - 1;
						}
					}
					Result = GetSelectableList(Holder[i], First, NewList);
					if (Result != -1) { Found = Result; }
				}
			}
			return Found;
		}
		/// <summary>
		/// Mirror of FindNextActive. An active control not found gives -1, which steps to -2 and
		/// wraps to the last control.
		/// </summary>
		private void FindPreviousActive() {
			if (MyControls.Count > 0) {
				List<HCControl> List = new List<HCControl>();
				int Cur = this.GetSelectableList(null, GetActiveControl(), List);
				if (List.Count == 0) {
					if (this.MyPopups.Count == 0) {
						Tools.ActiveControl = null;
					} else {
						Tools.ActivePopupControl = null;
					}
					return;
				}
				Cur--;
				if (Cur < 0) { Cur = List.Count - 1; }
				List[Cur].Focus();
			}
		}
		#endregion
		#endregion ASM Controls
		#region Popups
		/// <summary>
		/// Gets if the window has open popups
		/// </summary>
		public bool HasPopups {
			get { return this.MyPopups.Count > 0; }
		}

		/// <summary>
		/// Processes a command key [PUBLIC]
		/// </summary>
		/// <param name="keyData">Keys pressed</param>
		protected override bool OnBaseCmdKeyPressed(ShortcutKey keyData) {
			// Tab, or Right when arrow tabbing is on, moves focus forward; Shift+Tab or Left moves
			// it back. Both close popups and tips first. Ctrl+H minimizes.
			if ((this.AllowTabbing && keyData.IsTab) || (this.AllowArrowTabbing && keyData.IsRight)) {
				this.HidePopups();
				this.SetTip(null, 0, 0);
				this.FindNextActive();
				return true;
			}
			if ((this.AllowTabbing && keyData.IsShiftTab) || (this.AllowArrowTabbing && keyData.IsLeft)) {
				this.HidePopups();
				this.SetTip(null, 0, 0);
				this.FindPreviousActive();
				return true;
			}
			if (keyData == ShortcutKey.ControlH) {
				this.Minimize();
				return true;
			}
			// Other keys go first to the active control and then up its parents until one handles
			// them. Parents from another form, hidden or disabled are skipped but the walk goes
			// on. It stops where a popup control's parent is outside any popup, so popup keys
			// never reach the controls underneath.
			HCControl CurControl = GetActiveControl();
			#region DirectCheck
			while (CurControl != null) {
				if (CurControl.Controls.HostForm == this) {
					if (CurControl.Visible && CurControl.Enabled) {
						if (CurControl.ProcessCmdKey(keyData)) {
							return true;
						}
					}
				}
				if (CurControl.InPopup) {
					if (CurControl.Parent != null) {
						if (!CurControl.Parent.InPopup) {
							break;
						}
					}
				}
				CurControl = CurControl.Parent;
			}
			#endregion
			return false;
		}
		#endregion Popups
		#region Drag and Drop
		/// <summary>
		/// Raises the DragOver event
		/// </summary>
		protected override void OnBaseDragOver(HCDragEvent drgevent) {
			// Only top-level controls are hit-tested here, popups are not. On a target change the
			// old target gets a leave and the new one an enter with Effect preset to None; the
			// cursor shows copy only if the enter changed Effect. The same target gets DragOver.
			Rendering = false;
			Art.HCPoint LocalPoint = PointToClient(new Art.HCPoint(drgevent.X, drgevent.Y));
			HCControl ToDrag = null;
			HCMouseEvent re = new HCMouseEvent(LocalPoint.X, LocalPoint.Y, SolbeRia.MouseButtons.None, 0, 0, true);
			for (int i = 0; i < MyControls.Count; i++) {
				ToDrag = MyControls[i].HitTest(HitTests.MouseMove, re);
				if (ToDrag != null) { break; }
			}
			if (MyLastMouseDrag != ToDrag) {
				if (MyLastMouseDrag != null) { MyLastMouseDrag.OnDragLeave(); }
				MyLastMouseDrag = ToDrag;
				if (MyLastMouseDrag != null) {
					drgevent.Effect = DragDropEffects.None;
					MyLastMouseDrag.OnDragEnter(drgevent);
					if (drgevent.Effect == DragDropEffects.None) {
						Cursor = HCCursor.DragNone;
					} else { Cursor = HCCursor.DragCopy; }
				} else { Cursor = HCCursor.DragNone; }
			} else {
				if (MyLastMouseDrag != null) { MyLastMouseDrag.OnDragOver(drgevent); }
			}
			Rendering = true;
		}
		/// <summary>
		/// Raises the DragEnter event
		/// </summary>
		/// <param name="drgevent">Events</param>
		protected override void OnBaseDragEnter(HCDragEvent drgevent) {
			// Each new drag starts with no target, so the first DragOver raises an enter.
			MyLastMouseDrag = null;
		}
		/// <summary>
		/// Raises the DragLeave event
		/// </summary>
		protected override void OnDragLeave(EventArgs e) {
			MyLastMouseDrag = null;
			// A drag leaving the form also ends any grab, so later moves go back to hit testing.
			MyGrabbed = false;
		}
		/// <summary>
		/// Raises the DragDrop event
		/// </summary>
		/// <param name="drgevent">Events</param>
		protected override void OnBaseDragDrop(HCDragEvent drgevent) {
			// After the drop, pending messages are processed and a mouse move is made up at the
			// drop point, so hover state and cursor match what is now under the pointer.
			MyGrabbed = false;
			if (MyLastMouseDrag != null) {
				MyLastMouseDrag.OnDragDrop(drgevent);
				SystemInformation.DoEvents();
				Art.HCPoint LocalPoint = PointToClient(new Art.HCPoint(drgevent.X, drgevent.Y));
				this.OnBaseMouseMove(new HCMouseEvent(LocalPoint.X, LocalPoint.Y, SolbeRia.MouseButtons.None, 0, 0));
				MyLastMouseDrag = null;
			}
		}
		#endregion
		#region Re-rendering
		/// <summary>
		/// Adds a new region of the GUI to be re-rendered
		/// </summary>
		/// <param name="NewControl">Control that needs to be invalidated</param>
		/// <param name="B">Area of control to invalidate</param>
		public void AddInvalidate(HCControl NewControl, Art.HCRectangle B) {
			// B is in the control's coordinates. It is moved to host coordinates and grown by one
			// pixel each way, then clipped to the client area and to each clipping parent (also
			// one pixel larger). B (0, 0, 10, 10) in a control at host (50, 40) becomes (50, 40,
			// 11, 11).
			Art.HCPoint Start = NewControl.PointToHost(new Art.HCPoint(B.Left, B.Top));
			Art.HCRectangle NewA = new Art.HCRectangle(Start.X, Start.Y, B.Width + 1, B.Height + 1);
			NewA = Art.HCRectangle.Intersect(NewA, new Art.HCRectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
			HCControl C = NewControl.Parent;
			while (C != null) {
				if (C.ClipBounds) {
					Start = C.PointToHost(new Art.HCPoint(0, 0));
					NewA = Art.HCRectangle.Intersect(NewA, new Art.HCRectangle(Start.X, Start.Y, C.Bounds.Width + 1, C.Bounds.Height + 1));
				}
				C = C.Parent;
			}
			if (Rendering) { this.Invalidate(NewA); } else { MyWaiting.Add(NewA); }
		}
		/// <summary>
		/// Adds a new region of the GUI to be re-rendered
		/// </summary>
		/// <param name="NewControl">Control that needs to be invalidated</param>
		public void AddInvalidate(HCControl NewControl) {
			HCControl C;
			C = NewControl;
			// Both coordinates of the point passed work out to 0 because C is NewControl, so Start
			// is the control's origin in host coordinates. Unlike the overload above, no extra
			// pixel is added.
			Art.HCPoint Start = C.PointToHost(new Art.HCPoint(C.Bounds.Left - NewControl.Bounds.Left, NewControl.Bounds.Top - NewControl.Bounds.Top));
			Art.HCRectangle NewA = new Art.HCRectangle(Start.X, Start.Y, NewControl.Bounds.Width, NewControl.Bounds.Height);
			NewA = Art.HCRectangle.Intersect(NewA, new Art.HCRectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
			C = NewControl.Parent;
			while (C != null) {
				if (C.ClipBounds) {
					Start = C.PointToHost(new Art.HCPoint(0, 0));
					NewA = Art.HCRectangle.Intersect(NewA, new Art.HCRectangle(Start.X, Start.Y, C.Bounds.Width, C.Bounds.Height));
				}
				C = C.Parent;
			}
			if (Rendering) { this.Invalidate(NewA); } else { MyWaiting.Add(NewA); }
		}
		/// <summary>
		/// Adds the entire form to be re-rendered
		/// </summary>
		public void AddInvalidate() {
			// Covers the whole client area.
			Art.HCRectangle NewA = new Art.HCRectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
			if (Rendering) { this.Invalidate(NewA); } else { MyWaiting.Add(NewA); }
		}
		/// <summary>
		/// Adds a new location on the GUI to be re-rendered
		/// </summary>
		/// <param name="Clip">Location to invalidate</param>
		public void AddInvalidate(Art.HCRectangle Clip) {
			// Every overload ends here or in the same line: painted at once while Rendering is
			// true, otherwise queued until the batch ends.
			if (Rendering) { this.Invalidate(Clip); } else { MyWaiting.Add(Clip); }
		}
		#endregion

		/// <summary>
		/// Removes all visible popups
		/// </summary>
		public void HidePopups() {
			// Closes the topmost popup first and invalidates each area; focus is not changed.
			if (this.MyPopups.Count > 0) {
				this.Rendering = false;
				for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
					HCPopup Old = this.MyPopups[i];
					this.MyPopups.RemoveAt(i);
					this.AddInvalidate(Old.Bounds);
				}
				this.Rendering = true;
			}
		}
		/// <summary>
		/// Removes the top visible popup
		/// </summary>
		public void HideLastPopup() {
			// Closes only the top popup and focuses the one now on top, so keys go to the
			// remaining menu.
			if (this.MyPopups.Count > 0) {
				this.Rendering = false;
				int Last = this.MyPopups.Count - 1;
				HCPopup Old = this.MyPopups[Last];
				this.MyPopups.RemoveAt(Last);
				this.AddInvalidate(Old.Bounds);
				if (this.MyPopups.Count > 0) {
					this.MyPopups[this.MyPopups.Count - 1].Focus();
				}
				this.Rendering = true;
			}
		}
		/// <summary>
		/// Removes all visible popup after a control
		/// </summary>
		public void HidePopupsAfter(HCControl Control) {
			// Closes popups down to the one containing Control and focuses the top remaining one.
			// If Control is not inside a popup, every popup closes.
			HCPopup Find = this.FindPopup(Control);
			if (this.MyPopups.Count > 0) {
				this.Rendering = false;
				for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
					if (this.MyPopups[i] == Find) { break; }
					HCPopup Old = this.MyPopups[i];
					this.MyPopups.RemoveAt(i);
					this.AddInvalidate(Old.Bounds);
				}
				if (this.MyPopups.Count > 0) {
					this.MyPopups[this.MyPopups.Count - 1].Focus();
				}
				this.Rendering = true;
			}
		}
		/// <summary>
		/// Adds a popup to the popup list
		/// </summary>
		/// <param name="NewPop">Popup to add</param>
		/// <param name="From">Base control</param>
		/// <param name="NewLocation">Base control location</param>
		public void ShowPopup(HCPopup NewPop, HCControl From, Art.HCPoint NewLocation) {
			// The location is moved into host coordinates and the reference bounds get zero size,
			// so any overflow is solved by aligning to the client edges.
			NewLocation = From.PointToHost(NewLocation);
			ShowPopup(NewPop, new Art.HCRectangle(NewLocation.X, NewLocation.Y, 0, 0), NewLocation);
		}
		/// <summary>
		/// Adds a popup to the popup list
		/// </summary>
		/// <param name="NewPop">Popup to add</param>
		/// <param name="From">Base control</param>
		/// <param name="NewVisibleBounds">Automated location reference bounds</param>
		/// <param name="NewLocation">Base control location</param>
		public void ShowPopup(HCPopup NewPop, HCControl From, Art.HCRectangle NewVisibleBounds, Art.HCPoint NewLocation) {
			// Only the location is moved to host coordinates; NewVisibleBounds is passed on
			// unchanged.
			NewLocation = From.PointToHost(NewLocation);
			ShowPopup(NewPop, NewVisibleBounds, NewLocation);
		}
		/// <summary>
		/// Adds a popup to the popup list
		/// </summary>
		/// <param name="NewPop">Popup to add</param>
		/// <param name="NewBounds">Automated location reference bounds</param>
		/// <param name="NewLocation">Control on form location</param>
		public void ShowPopup(HCPopup NewPop, Art.HCRectangle NewBounds, Art.HCPoint NewLocation) {
			// The popup starts 3 px up and left of the location at its preferred size, with height
			// capped at the client height. If it runs off the bottom, it goes above the reference
			// bounds when there is room and they have height; otherwise it is aligned to the
			// bottom. Client 600x400, preferred 200x150, location (500, 300), reference Y 290: the
			// bounds are (497, 297, 200, 150); bottom 447 exceeds 400, so top becomes 290 - 150 =
			// 140.
			NewPop.Bounds = new Art.HCRectangle(NewLocation.X - 3, NewLocation.Y - 3, NewPop.PreferredWidth, NewPop.PreferredHeight);
			if (NewPop.Height > this.ClientSize.Height) { NewPop.Height = this.ClientSize.Height; }
			if (NewPop.Bottom > this.ClientSize.Height) {
				if (NewBounds.Y - NewPop.Height < 0 || NewBounds.Height == 0) {
					NewPop.Top = this.ClientSize.Height - NewPop.Height;
				} else {
					NewPop.Top = NewBounds.Y - NewPop.Height;
				}
			}
			if (NewPop.Top < 0) { NewPop.Top = 0; }
			// Horizontal overflow puts the popup's right edge 12 px past the reference's left
			// edge, or against the client's right edge when that does not fit or the reference has
			// no width. With reference X 480 and width 200 the left edge becomes 292. It is
			// clamped to 0 afterwards.
			if (NewPop.Right > this.ClientSize.Width) {
				if (NewBounds.X - NewPop.Width + 12 < 0 || NewBounds.Width == 0) {
					NewPop.Left = this.ClientSize.Width - NewPop.Width;
				} else {
					NewPop.Left = NewBounds.X - NewPop.Width + 12;
				}
			}
			if (NewPop.Left < 0) { NewPop.Left = 0; }
			ShowPopup(NewPop);
		}
		/// <summary>
		/// Gets the active control
		/// </summary>
		protected HCControl GetActiveControl() {
			// While popups are open, focus is tracked separately in Tools.ActivePopupControl, so
			// keys and tabbing stay inside the popups.
			if (this.MyPopups.Count > 0) {
				return Tools.ActivePopupControl;
			}else{
				return Tools.ActiveControl;
			}
		}
		/// <summary>
		/// Adds a popup to the popup list
		/// </summary>
		/// <param name="NewPop">Popup to add</param>
		public void ShowPopup(HCPopup NewPop) {
			// A popup already in the stack is only refocused and repainted, keeping its place.
			// Otherwise it is pushed on top, parented to the form, focused and painted.
			this.Rendering = false;
			for (int i = this.MyPopups.Count - 1; i >= 0; i--) {
				if (this.MyPopups[i] == NewPop) {
					this.MyPopups[i].Focus();
					this.AddInvalidate(this.MyPopups[i].Bounds);
					this.Rendering = true;
					return;
				}
			}
			this.MyPopups.Add(NewPop);
			NewPop.SetParent(this, null);
			NewPop.Focus();
			this.AddInvalidate(NewPop.Bounds);
			this.Rendering = true;
		}
		#endregion
		#region Border
		/// <summary>
		/// Virtual: Occurs when the titlebar is clicked
		/// </summary>
		protected override void TitlebarClicked() {
			// A click on the title bar closes every popup.
			this.HidePopups();
		}
		/// <summary>
		/// Virtual: Occurs when the window is needed to be re-rendered
		/// </summary>
		/// <param name="e">Event properties</param>
		protected virtual void OnRender(HCEvent e) {
			// Fullscreen forms draw nothing here. Otherwise the background is cleared, and the
			// caption is drawn only when the clip reaches into the border plus title band. The
			// outline is light for unowned forms and dark for owned ones. On Mac the start point
			// moves past the caption buttons; then come the icon, square at title height minus 2,
			// and on Mac the menu.
			if (!this.Fullscreen) {
				ArtTools.Clear(e.Graphics, Art.ArtColors.GetDialog(this), MyControls);

				#region Old
				int Border = SystemInformation.GetFormBorder(IsMaximized, ParentWindow != null);
				int TitleBarSize = SystemInformation.TitleHeight;
				if (!SystemInformation.CustomTitlebar) { TitleBarSize = 0; }
				
				if (e.Clip.Top < Border + TitleBarSize) {
					if (!IsMaximized && SystemInformation.CustomTitlebar) {
						if (this.Owner == null) {
							e.Graphics.DrawRectangle(Art.ArtColors.CurrentGUI.GetPen(Art.ArtColors.BrdLight), new Art.HCRectangle(0, 0, this.Width, this.Height));
						} else {
							e.Graphics.DrawRectangle(Art.ArtColors.CurrentGUI.GetPen(Art.ArtColors.BrdDark), new Art.HCRectangle(0, 0, this.Width, this.Height));
						}
					}
					int Left = Border;
					if (Tools.IsRunningOnMac) {
						Left += FormButtonWidth;
						if (MyFormMaxButton.Visible) { Left += FormButtonWidth; }
						if (MyFormMinButton.Visible) { Left += FormButtonWidth; }
						Left += Art.ArtTools.Gap;
					}
					#region Titlebar
					if (SystemInformation.CustomTitlebar) {
						if (this.Icon != null && ShowIcon) {
							Art.HCRectangle R = new Art.HCRectangle(Left + 1, Border + 1, TitleBarSize - 2, TitleBarSize - 2);
							if (R.IntersectsWith(e.Clip)) {
								e.Graphics.DrawIcon(this.Icon, R);
							}
							Left += TitleBarSize + Art.ArtTools.Gap;
						}
						if (Tools.IsRunningOnMac) {
							if (IsMenuTitle && MyToolBar != null) {
								Left += MyToolBar.MenuWidth + Art.ArtTools.Gap;
							}
						}
					}
					if (SystemInformation.CustomTitlebar) {
						if (!string.IsNullOrEmpty(this.Text)) {
							// Title text is clipped to GetTextBox. Owned forms use the inactive
							// label brush, and the text is indented by half the box height when
							// the menu shares the title bar.
							Art.HCRectangle R = GetTextBox();
							if (R.IntersectsWith(e.Clip)) {
								e.Graphics.SaveState();
								e.Graphics.ClipRectangle(R, GraphicsClipTypes.Intersect);
								Art.HCBrush TitleBrush = null;
								if (this.Owner == null) {
									TitleBrush = Art.ArtColors.CurrentGUI.GetBrush(Art.ArtColors.Label);
								} else {
									TitleBrush = Art.ArtColors.CurrentGUI.GetBrush(Art.ArtColors.LabelInactive);
								}
								if (IsMenuTitle && MyToolBar != null) {
									Art.ArtTools.DrawBoldTextInCenterLeft(e.Graphics, this.Text, Art.ArtTools.TextHeight * 0.9f, TitleBrush, new Art.HCRectangle(R.Left + (R.Height/2), R.Top, 2000, R.Height));
								}else{
									Art.ArtTools.DrawBoldTextInCenterLeft(e.Graphics, this.Text, Art.ArtTools.TextHeight * 0.9f, TitleBrush, new HCRectangle(R.Left, R.Top, 2000, R.Height));
								}
								e.Graphics.RestoreState();
							}
						}
					}
					#endregion
				}
				#endregion
			}
		}

		/// <summary>
		/// Gets if the menu bar title should be displayed on the window
		/// </summary>
		public bool IsMenuTitle {
			get {
				// True only with a toolbar and a custom title bar, when the menu width is below
				// both width minus 400 and 60% of the width. At width 800 the limit is 400; at
				// 1000 it is 600.
				if (MyToolBar != null) {
					if (SystemInformation.CustomTitlebar) {
						int ToolbarWidth = MyToolBar.MenuWidth;
						if (ToolbarWidth < this.Width - 400 && ToolbarWidth < this.Width * 0.6) {
							return true;
						}
					}

				}
				return false;
			}
		}

		/// <summary>
		/// Gets if the window can be maximized by user
		/// </summary>
		public bool CanMaximize {
			// Reflects the Visible flag set in the constructor; true only for sizeable forms with
			// a custom title bar.
			get { return MyFormMaxButton.Visible; }
		}
		/// <summary>
		/// Gets if the window can be minimized by user
		/// </summary>
		public bool CanMinimize {
			// Likewise true only for minimizable forms with a custom title bar.
			get { return MyFormMinButton.Visible; }
		}
		#region Utilities
		private HCRectangle GetTextBox() {
			// Returns an empty rectangle without a custom title bar. On Mac the box starts after
			// the caption buttons, gap, icon and menu, and runs to the right border. Elsewhere it
			// starts after the icon, the menu and one gap, and ends before the caption buttons,
			// with one more border width taken off the width.
			if (!SystemInformation.CustomTitlebar) { return new Art.HCRectangle(); }
			int Border = SystemInformation.GetFormBorder(IsMaximized, ParentWindow != null);
			if (Tools.IsRunningOnMac) {
				int Left = Border + FormButtonWidth;
				if (MyFormMaxButton.Visible) { Left += FormButtonWidth; }
				if (MyFormMinButton.Visible) { Left += FormButtonWidth; }
				Left += Art.ArtTools.Gap;
				int TitleBarSize = SystemInformation.TitleHeight;
				if (Icon != null && ShowIcon) {
					Left += TitleBarSize + Art.ArtTools.Gap;
				}
				if (IsMenuTitle && MyToolBar != null) {
					if (MyToolBar.MenuWidth > 0) {
						Left += MyToolBar.MenuWidth + Art.ArtTools.Gap;
					}
				}
				return new Art.HCRectangle(Left, Border, this.Width - Left - Border, TitleBarSize);
			} else {
				int Right = this.Width - Border - FormButtonWidth;
				if (MyFormMaxButton.Visible) { Right -= FormButtonWidth; }
				if (MyFormMinButton.Visible) { Right -= FormButtonWidth; }
				int Left = Border;
				int TitleBarSize = SystemInformation.TitleHeight;
				if (Icon != null && ShowIcon) {
					Left += TitleBarSize + Art.ArtTools.Gap;
				}
				if (IsMenuTitle && MyToolBar != null) {
					if (MyToolBar.MenuWidth > 0) {
						Left += MyToolBar.MenuWidth + Art.ArtTools.Gap;
					}
				}
				Left += Art.ArtTools.Gap;
				return new Art.HCRectangle(Left, Border, Right - Left - Border, TitleBarSize);
			}
		}
		#endregion
		#region Brush Render
		/// <summary>
		/// Virtual: Renders Display area from parent
		/// </summary>
		/// <param name="RE">Render Event Args</param>
		protected override void OnBasePaint(HCEvent RE) {
			// If FindHCControl returns a control for the clip, only that control repaints, with
			// its origin moved to its host position. Otherwise the form frame is drawn and then
			// all controls. Popups and the tip are drawn last in both cases so they stay on top.
			if (this.Controls != null) {
				RE.Graphics.Smooth();
				HCControl Mouse = this.Controls.FindHCControl(RE.Clip);
				if (Mouse == null) {
					#region Full Re-render
					this.OnRender(RE);
					this.HCControls(RE);
					#endregion
				} else {
					#region Clip
					RE.Graphics.SaveState();
					Art.HCPoint Start = Mouse.PointToHost(new Art.HCPoint(0, 0));
					RE.Graphics.TranslateTransform(Start.X, Start.Y);
					Mouse.OnRender(RE);
					RE.Graphics.RestoreState();
					#endregion
				}
				this.RenderPopups(RE);
				if (this.MyTip != null) {
					if (RE.Clip.IntersectsWith(this.MyTip.Bounds)) {
						this.MyTip.Render(RE);
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
