/*
 * Shows one selectable row of a nested tree and draws it itself: from left to right an expand or
 * collapse symbol or a lock, an icon, localized text or an editor preview, a check mark or
 * addition mark, and a drop outline. Mouse and keyboard input share one press and release path,
 * since Return calls the same choosing logic as a mouse down and then OnMouseUp(null), which
 * either toggles Open, fills a temporary-open row, or raises OnClick. The choice state lives in
 * the attached object when it implements INestChoose, and otherwise in the row itself when
 * ManualChoose is set. A single choice is reported to the parent Nest. Renaming shows an in-place
 * text box, and the OnRenamed handler decides the final text.
 */
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;
using QuataRex.CustomValues;
using III = SolbeRia.Art.Icons;
using SSS = SolbeRia.Art.Symbols;
using SolbeRia.Languages;

namespace QuataRex.Controls {
    public class NestItem : HCControl, IKeyControl {
        /// <summary>
        /// The menu button is added hidden and only appears once Menu is set to true; this
        /// constructor does not hook language changes, so the rename box font is only set when the
        /// box is created.
        /// </summary>
        public NestItem() {
            Selectable = true;
            MyMenuButton.Symbol = SSS.ThreeLinesV;
            MyMenuButton.Click += MyMenuButton_Click;
            MyMenuButton.Drag += MyMenuButton_Drag;
            Controls.Add(MyMenuButton);
            MyMenuButton.Visible = false;
            GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
        }
        public NestItem(IDrawable NewIcon, LangText NewText) {
            Selectable = true;
            MyMenuButton.Symbol = SSS.VerticalPage;
            Controls.Add(MyMenuButton);
            MyMenuButton.Visible = false;
            MyMenuButton.Click += MyMenuButton_Click;
            MyMenuButton.Drag += MyMenuButton_Drag;
            MyIcon = NewIcon;
            // A null icon is only logged and kept; OnRender checks DrawIcon for null before
            // drawing, so the row then shows no icon.
            if (NewIcon == null) { Console.WriteLine("Null icon"); }
            MyText = NewText;
            GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        /// <summary>
        /// Same setup as the icon and text constructor, plus an attached object, which then drives
        /// the choice state, the editor preview and redraws on GlobalChange.
        /// </summary>
        public NestItem(IDrawable NewIcon, LangText NewText, object NewObject) {
            Selectable = true;
            MyObject = NewObject;
            MyMenuButton.Symbol = SSS.VerticalPage;
            Controls.Add(MyMenuButton);
            MyMenuButton.Visible = false;
            MyMenuButton.Click += MyMenuButton_Click;
            MyMenuButton.Drag += MyMenuButton_Drag;
            MyIcon = NewIcon;
            MyText = NewText;
            GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        }
        /// <summary>
        /// Removes each handler the constructors attach to the menu button and to the GlobalChange
        /// and CyratroSettings events before the base dispose runs.
        /// </summary>
        public override void Dispose() {
            MyMenuButton.Click -= MyMenuButton_Click;
            MyMenuButton.Drag -= MyMenuButton_Drag;
            GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
            CyratroSettings.OnLanguageChanged -= CyratroSettings_OnLanguageChanged;
            base.Dispose();
        }
        /// <summary>
        /// The rename box exists only after the first StartRename, so before that there is nothing
        /// to resize.
        /// </summary>
        void CyratroSettings_OnLanguageChanged() {
            if (MyTextBox != null) {
                MyTextBox.FontSize = (ArtTools.NestFolderHeight * 0.7f);
            }
        }
        /// <summary>
        /// Child rows are only kept in this list and are not added to Controls; a non-zero Count
        /// makes the row draw an expander and lets clicks on it toggle Open.
        /// </summary>
        List<NestItem> MyItems = new List<NestItem>();
        IDrawable MyIcon = Drawable.None;
        bool MyOpen = true;
        bool MyCanPress = true;
        bool MyLocked;
        /// <summary>
        /// Set by ShowTempOpen for a row that has no children yet but still shows a plus; the first
        /// expand click clears it and asks OnFillTempOpen to fill the row.
        /// </summary>
        bool MyTempOpen;
        bool MyChosen;
        bool MyManualChoose;
        bool MyManualAllowMultiChoose;
        bool MyShowDrop;
        bool MyPressed;
        bool MyOver;
        bool MyMenu;
        bool MyAllowDrag;
        FlatButton MyMenuButton = new FlatButton();
        object MyObject;
        object MyState;
        string MyId;
        KeyControlTypes MyKeyControl = KeyControlTypes.KeyPress;
        HCTextBox MyTextBox;
        int MyRenameAdjust;
        public string Id { get { return MyId; } set { MyId = value; } }
        Additions MyAddition;
        public Additions Addition { get { return MyAddition; } set { MyAddition = value; } }
        LangText MyText;
        /// <summary>
        /// Position of the last mouse press, used as the origin of the drag threshold in
        /// OnMouseMove.
        /// </summary>
        HCPoint GrabPoint;
        public event VNestItem OnFocus;
        public event VNestItem OnClick;
        public event VNestItem OnMenu;
        public event BoolNestItemString OnMenuId;
        public event VNestItemXY OnRightClick;
        public event VNestItem OnOpenChanged;
        public event VNestItem OnFillTempOpen;
        public event StringNestItemString OnRenamed;
        bool MyAllowClickText;
        public bool AllowClickText { get { return MyAllowClickText; } set { MyAllowClickText = value; } }
        public bool ManualChoose { get { return MyManualChoose; } set { MyManualChoose = value; } }
        public bool ManualAllowMultiChoose { get { return MyManualAllowMultiChoose; } set { MyManualAllowMultiChoose = value; } }
        /// <summary>
        /// Multiple choice comes only from an INestChoose object; rows without one use
        /// ManualAllowMultiChoose instead.
        /// </summary>
        public bool AllowMultiChoose { get { return ((MyObject is INestChoose)) && ((INestChoose)MyObject).AllowMultiChoose; } }
        public bool Chosen {
            get {
                // An INestChoose object always overrides the row's own MyChosen flag.
                if ((MyObject is INestChoose)) { return ((INestChoose)MyObject).Chosen; } else { return MyChosen; }
            }
            set {
                // For INestChoose objects nothing happens unless the value changes; choosing a
                // single-choice item tells the parent Nest so it can react to the new choice, and
                // the parent must be a Nest or the cast throws.
                if (MyObject != null && (MyObject is INestChoose)) {
                    INestChoose NC = (INestChoose)MyObject;
                    if (NC.Chosen != value) {
                        NC.Chosen = value;
                        Invalidate();
                        if (value == true && !NC.AllowMultiChoose && Parent != null) { ((Nest)Parent).NewChoice(this); }
                    }
                } else if (ManualChoose == true) {
                    MyChosen = value;
                    Invalidate();
                    if (value == true && !ManualAllowMultiChoose && Parent != null) { ((Nest)Parent).NewChoice(this); }
                }
            }
        }
        public int RenameAdjust { get { return MyRenameAdjust; } set { MyRenameAdjust = value; } }
        /// <summary>
        /// Only redraws on an actual change.
        /// </summary>
        public bool ShowDrop {
            get { return MyShowDrop; }
            set {
                if (MyShowDrop != value) {
                    MyShowDrop = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// The box is created and wired once and then reused. OnResize runs before showing it so
        /// its bounds are current, and Text must already be set because its Value seeds the box.
        /// </summary>
        public void StartRename() {
            if (MyTextBox == null) {
                MyTextBox = new HCTextBox();
                Controls.Add(MyTextBox);
                MyTextBox.LostFocus += MyTextBox_LostFocus;
                MyTextBox.OnEnterPressed += MyTextBox_OnEnter;
                MyTextBox.OnEscapePressed += MyTextBox_OnEscapePressed;
                MyTextBox.AllowClear = true;
                MyTextBox.FontSize = (ArtTools.NestFolderHeight * 0.7f);
            }
            OnResize();
            MyTextBox.Visible = true;
            MyTextBox.Text = MyText.Value;
            MyTextBox.Focus();
        }
        void MyTextBox_OnEscapePressed(object Value) {
            // LostFocus is unhooked while the box hides and focus returns to the row, so
            // cancelling does not fall into EndRename and commit the edit.
            MyTextBox.LostFocus -= MyTextBox_LostFocus;
            MyTextBox.Visible = false;
            Focus();
            MyTextBox.LostFocus += MyTextBox_LostFocus;
        }
        public bool AllowDrag { get { return MyAllowDrag; } set { MyAllowDrag = value; } }
        void MyTextBox_OnEnter(object Value) {
            // LostFocus is unhooked so moving focus back to the row does not run EndRename a
            // second time.
            MyTextBox.LostFocus -= MyTextBox_LostFocus;
            EndRename();
            if (Parent != null) { Focus(); }
            MyTextBox.LostFocus += MyTextBox_LostFocus;
        }
        void MyTextBox_LostFocus(object sender) {
            EndRename();
        }
        /// <summary>
        /// Only valid after StartRename has created the box. Without an OnRenamed handler, or with
        /// unchanged text, the edit is dropped. Otherwise the handler's return value becomes the
        /// text, e.g. typing "Page 2" over "Page" sets Text to whatever the handler returns for
        /// "Page 2".
        /// </summary>
        public void EndRename() {
            if (OnRenamed != null) { if (MyTextBox.Text != Text.Value) { Text = new LangText(OnRenamed(this, MyTextBox.Text)); } }
            MyTextBox.Visible = false;
            Invalidate();
        }
        void GlobalChange_OnValueChanged(object Value1, string Value2) {
            // Reference comparison of the changed object with this row's object; only a match
            // causes a redraw.
            if (Value1 == MyObject) { Invalidate(); }
        }
        public bool CanPress { get { return MyCanPress; } set { MyCanPress = value; } }
        /// <summary>
        /// Besides showing the button, Menu shifts the icon, text and expander hit area right in
        /// OnRender, OnResize and OnMouseUp.
        /// </summary>
        public bool Menu {
            get { return MyMenu; }
            set {
                if (MyMenu != value) {
                    MyMenu = value;
                    MyMenuButton.Visible = value;
                }
            }
        }
        void MyMenuButton_Click(object Value) {
            if (OnMenu != null) { OnMenu(this); }
        }
        /// <summary>
        /// Makes the row collapsed with a plus sign even when it has no children yet.
        /// </summary>
        public void ShowTempOpen() {
            MyTempOpen = true;
            MyOpen = false;
        }
        public bool Locked { get { return MyLocked; } set { MyLocked = value; } }
        protected override void OnGotFocus() {
            Invalidate();
            // Focus events are raised here only for leaf rows; OnMouseDown raises OnFocus itself
            // when the row was already focused.
            if (Count == 0 && OnFocus != null) { OnFocus(this); }
        }
        protected override void OnLostFocus() {
            Invalidate();
        }
        public override void OnMouseEnter() {
            if (CanPress) {
                MyOver = true;
                Invalidate();
            }
        }
        public override void OnMouseLeave() {
            if (CanPress) {
                MyOver = false;
                Invalidate();
            }
        }
        public override void OnMouseDown(HCMouseEvent e) {
            // Rendering is suspended so pressing, focusing and choosing paint once at the end.
            if (CanPress) {
                Rendering = false;
                // A right button press records the grab point without pressing the row, a left press
                // records it and presses the row, and a null event, as sent from the keyboard path,
                // counts as a left press.
                if (e == null || e.Button != HCMouseButtons.Right) { Pressed = true; if (e != null) { GrabPoint = new HCPoint(e.X, e.Y); } } else { GrabPoint = new HCPoint(e.X, e.Y); }
                if (Focused == false) { Focus(); } else if (OnFocus != null) { OnFocus(this); }
                // Multi-choice rows toggle on every press, while single-choice rows are only ever
                // set to chosen here.
                if (ManualAllowMultiChoose == true || AllowMultiChoose == true) { Chosen = !Chosen; } else { Chosen = true; }
                Invalidate();
                Rendering = true;
            }
        }
        public override void OnMouseMove(HCMouseEvent e) {
            // A drag starts only after the pointer moves more than 2 pixels from the grab point on
            // both axes: grabbed at (10,10), a move to (13,11) does nothing, while (13,13) starts
            // the drag.
            if (Pressed == true && AllowDrag == true) {
                if (e.X < GrabPoint.X - 2 || e.X > GrabPoint.X + 2) {
                    if (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2) {
                        MyMenuButton_Drag(null);
                    }
                }
            }
        }
        /// <summary>
        /// Drops the pressed look first, then hands the drop target a NamedObject of Id and Object
        /// with this row in Spare so the source row can be found.
        /// </summary>
        void MyMenuButton_Drag(object Value) {
            if (Pressed == true) { Pressed = false; Invalidate(); }
            NamedObject Item = new NamedObject(Id, Object);
            Item.Spare = this;
            DoDragDrop(Item, DragDropEffects.Copy | DragDropEffects.Move, Parent);
        }
        public override void OnMouseUp(HCMouseEvent e) {
            if (CanPress) {
                // The host form stops rendering while handlers run, so any layout changes they
                // make repaint once when it is re-enabled at the end.
                Pressed = false;
                HCForm OldForm = Controls.HostForm;
                if (OldForm != null) { OldForm.Rendering = false; }
                Invalidate();
                if (e != null && e.Button == HCMouseButtons.Right && OnRightClick != null) {
                    OnRightClick(this, e.X, e.Y);
                } else {
                    // Computes the expander hit area, e.g. Height 20 with Menu on gives FullSize
                    // 15, LeftSide 20, and a rectangle from X 22 that is 32 wide and the full
                    // height.
                    int LeftSide = 0;
                    if (Menu == true) {
                        int FullSize = (int)(Height * 0.75);
                        LeftSide += FullSize + 5;
                    }
                    HCRectangle Button = new HCRectangle(LeftSide + 2, 0, (int)(Height * 1.5) + 2, Height);
                    // A null event from the keyboard cannot hit the rectangle, so Return only
                    // toggles or fills a row when AllowClickText is set, and otherwise raises
                    // OnClick.
                    if (Count > 0 && ((e != null && Button.Contains(e.Location)) || AllowClickText == true)) {
                        Open = !Open;
                        if (OnOpenChanged != null) { OnOpenChanged(this); }
                    } else if (MyTempOpen == true && ((e != null && Button.Contains(e.Location)) || AllowClickText == true)) {
                        MyTempOpen = false;
                        if (OnFillTempOpen != null) { OnFillTempOpen(this); }
                        Open = true;
                        if (OnOpenChanged != null) { OnOpenChanged(this); }
                    }
                    else { if (OnClick != null) { OnClick(this); } }
                }
                if (OldForm != null) { OldForm.Rendering = true; }
            }
        }
        public override void OnKeyDown(HCKeyEvent e) {
            // Return repeats the pressing and choosing of OnMouseDown, without focus or grab-point
            // handling.
            if (CanPress && e.Key.IsReturn) {
                Pressed = true;
                if (ManualAllowMultiChoose == true || AllowMultiChoose == true) { Chosen = !Chosen; } else { Chosen = true; }
                Invalidate();
            }
            base.OnKeyDown(e);
        }
        public override void OnKeyUp(HCKeyEvent e) {
            if (CanPress && e.Key.IsReturn) {
                // Return is released through OnMouseUp(null), so the keyboard reaches the same
                // open, fill or click outcome as a mouse release.
                OnMouseUp(null);
            } else if (Menu == true) { if (e.Key.IsApps) { if (OnMenu != null) { OnMenu(this); } } }
            base.OnKeyUp(e);
        }
        bool Pressed { get { return MyPressed; } set { MyPressed = value; } }
        /// <summary>
        /// Re-reads the localized text; Text must be set.
        /// </summary>
        public override void Refresh() { MyText.Refresh(); }
        public object Object { get { return MyObject; } set { MyObject = value; } }
        public object State { get { return MyState; } set { MyState = value; } }
        /// <summary>
        /// Only appends; no redraw and no parent link is made.
        /// </summary>
        public void Add(NestItem NewItem) { MyItems.Add(NewItem); }
        public int Count { get { return MyItems.Count; } }
        public NestItem this[int Index] { get { return MyItems[Index]; } }
        /// <summary>
        /// Setting Open does not redraw by itself; OnMouseUp invalidates around its own toggles.
        /// </summary>
        public bool Open { get { return MyOpen; } set { MyOpen = value; } }
        public LangText Text { get { return MyText; } set { MyText = value; } }
        public IDrawable Icon {
            get { return MyIcon; }
            set {
                MyIcon = value;
                if (value == null) { Console.WriteLine("Null Icon"); }
            }
        }
        protected override void OnResize() {
            // The button height follows the current row height, but its width follows the standard
            // item height so it stays the same width in taller rows.
            int NewBut = (int)(Height * 0.85);
            int StdBut = (int)(ArtTools.NestItemHeight * 0.85);
            MyMenuButton.Bounds = new HCRectangle(3, (Height - NewBut) / 2, StdBut - 1, NewBut - 1);
            if (MyTextBox != null) {
                // Rebuilds the same left offsets OnRender uses: menu button, expander or lock,
                // icon slot and, for editable objects with icons shown, an editor image slot.
                int Left = 0;
                if (Menu == true) { Left += StdBut + 5; }
                Object MyEditingObject = null;
                if (MyObject is IEditableObject) { MyEditingObject = MyObject; }
                if (Count > 0 || Locked == true || MyTempOpen == true) { Left += Height / 2 + 4; }
                Left += Height;
                if (MyEditingObject != null && ArtTools.ShowNestIcons == true) { Left += Height; }
                // A chosen row loses 17 pixels on the right for the check mark. Example: Width
                // 200, Height 20, no menu or children, not editing, RenameAdjust 0, chosen gives
                // Left 20 and a box at (20,1) sized 159 by 17.
                if (Count > 0) {
                    if (Chosen == true) {
                        MyTextBox.Bounds = new HCRectangle(Left + RenameAdjust, 0, Width - Left - 4 - RenameAdjust - 17, Height - 1);
                    } else {
                        MyTextBox.Bounds = new HCRectangle(Left + RenameAdjust, 0, Width - Left - 4 - RenameAdjust, Height - 1);
                    }
                } else {
                    if (Chosen == true) {
                        MyTextBox.Bounds = new HCRectangle(Left + RenameAdjust, 1, Width - Left - 4 - RenameAdjust - 17, Height - 3);
                    } else {
                        MyTextBox.Bounds = new HCRectangle(Left + RenameAdjust, 1, Width - Left - 4 - RenameAdjust, Height - 3);
                    }
                }
            }
        }
        public override void OnRender(HCEvent e) {
            IDrawable DrawIcon = Drawable.None;
            HCRectangle Position;
            HCBrush Font = ArtColors.TextBrush;
            int Left = 0;
            if (Menu == true) {
                int StdIconSize = (int)(ArtTools.NestItemHeight * 0.85);
                Left += StdIconSize + 5;
            }
            // Background priority is pressed, then focused, then hovered or chosen, and the last
            // two are only drawn when the row can be pressed.
            if (Pressed == true) {
                ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Pressed);
                Font = ArtColors.HighlightTextBrush;
            } else if (Focused == true && CanPress == true) {
                ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Focused);
                Font = ArtColors.OverTextBrush;
            } else if (MyOver == true || Chosen == true) {
                if (CanPress == true) {
                    ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, Width - 1, Height - 1), PushButtonState.Hot);
                    Font = ArtColors.OverTextBrush;
                }
            }
            IEditableObject MyEditingObject = null;
            if (MyObject is IEditableObject) {
                MyEditingObject = (IEditableObject)MyObject;
                if (ArtTools.ShowNestIcons == true) { DrawIcon = MyEditingObject.GetEditorImage(); }
            } else {
                // A closed folder icon is swapped for the yellow folder image.
                if (Icon != null && Icon.IsFolder && Open == false) { DrawIcon = IconHelper.Get(III.YellowFolder); } else {
                    DrawIcon = Icon;
                }
            }
            int SmallSize = (int)(Height * 0.5);
            // The plus is drawn with a one-pixel pen built from the brush colour and disposed
            // straight after.
            if (Count > 0 || MyTempOpen == true) {
                HCRectangle Button = new HCRectangle(Left + 2, (Height - SmallSize) / 2, SmallSize, SmallSize);
                if (Open == true) {
                    SymbolHelper.Get(SSS.Minus).Draw(e.Graphics, Font, Button);
                } else {
                    HCPen ThisFont = new HCPen(Font.Color, 1);
                    SymbolHelper.Get(SSS.Plus).Draw(e.Graphics, ThisFont, Button);
                    ThisFont.Dispose();
                }
                Left += SmallSize + 4;
            } else if (Locked == true) {
                HCRectangle Button = new HCRectangle(Left + 2, ((Height - SmallSize) / 2) - 1, SmallSize, SmallSize);
                IconHelper.Get(III.Lock).Draw(e.Graphics, Button, ArtColors.DrawStyle(MyOver == true || MyPressed == true || Focused == true));
                Left += SmallSize + 4;
            }
            // The icon is a square of Height minus 3, and Left then advances by Height; locked
            // rows use the disabled style.
            if (DrawIcon != null && DrawIcon.IsNone == false) {
                int IconTop = 1;
                if (MyLocked == true) {
                    DrawIcon.Draw(e.Graphics, new HCRectangle(Left, IconTop, Height - IconTop - IconTop - 1, Height - IconTop - IconTop - 1), ArtColors.DisabledDrawStyle(MyOver == true || MyPressed == true || Focused == true));
                } else {
                    DrawIcon.Draw(e.Graphics, new HCRectangle(Left, IconTop, Height - IconTop - IconTop - 1, Height - IconTop - IconTop - 1), ArtColors.DrawStyle(MyOver == true || MyPressed == true || Focused == true));
                }
                Left += Height - IconTop - IconTop + 2;
            }
            int RightShift = 0;
            // Reserves room on the right for the check mark drawn below.
            if (Chosen == true) { RightShift = 21; }
            if (MyEditingObject != null) {
                // While renaming, the preview is drawn without text so it does not show under the
                // box.
                if (MyTextBox != null && MyTextBox.Visible == true) {
                    MyEditingObject.RenderPreview(e.Graphics, new HCRectangle(Left, 1, Width - 2 - Left - RightShift, Height - 3), null, null, Font, State);
                } else {
                    MyEditingObject.RenderPreview(e.Graphics, new HCRectangle(Left, 1, Width - 2 - Left - RightShift, Height - 3), Text, null, Font, State);
                }
                Left += Height - 2;
            } else {
                if (string.IsNullOrEmpty(Text) == false) {
                    if (MyTextBox == null || MyTextBox.Visible == false) {
                        Position = new HCRectangle(Left, 0, Width - Left - 4 - RightShift, Height - 2);
                        ArtTools.DrawTextInCenterLeft(e.Graphics, Text, ArtTools.TextHeight, Font, Position);
                    }
                }
            }
            // A chosen check wins over any Addition; Checked draws the same check, and other
            // additions are drawn at 70 percent of the height.
            if (Chosen == true) {
                int Size = (int)(Height * 0.5);
                ArtTools.DrawCheck(e.Graphics, true, new HCRectangle(Width - 4 - Size, (Height - Size) / 2, Size, Size), Font);
            } else if (Addition != Additions.Nothing) {
                if (Addition == Additions.Checked) {
                    int Size = (int)(Height * 0.5);
                    ArtTools.DrawCheck(e.Graphics, true, new HCRectangle(Width - 4 - Size, (Height - Size) / 2, Size, Size), Font);
                } else {
                    int Size = (int)(Height * 0.7);
                    ArtTools.DrawAddition(e.Graphics, Addition, new HCRectangle(Width - 4 - Size, (Height - Size) / 2, Size, Size));
                }
            }
            if (ShowDrop == true) {
                e.Graphics.DrawRectangle(ArtTools.DropPen, new HCRectangle(1, 1, Width - 4, Height - 4));
            }
            base.OnRender(e);
        }
        public KeyControlTypes AllowedKeyTypes { get { return MyKeyControl; } set { MyKeyControl = value; } }
        /// <summary>
        /// A double click is routed as the "Rename" shortcut and reports itself handled whether or
        /// not a handler exists.
        /// </summary>
        public override bool OnDoubleClick() {
            RunShortcut("Rename");
            return true;
        }
        public bool RunShortcut(string NewId) {
            // Returns the handler's answer, or false when nobody listens.
            if (OnMenuId != null) { return OnMenuId(this, NewId); }
            return false;
        }

    }
}
