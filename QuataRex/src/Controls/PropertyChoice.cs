/*
 * PropertyChoice is a property row whose button shows the selected LangText and opens a PopupCombo
 * listing the choices. It tracks the selection as an index into MyChoice and mirrors that index
 * into the popup's CurrentSelected. Selection changes made through the popup, Next, Previous or
 * the up and down keys raise OnChanged, while assigning Value does not. A choice value may start
 * with "~": such an entry matches the value without the "~", and Value returns it stripped.
 * PropertyColor is a row showing a colour swatch that opens a ColorForm dialog; both types
 * subscribe to global language and interface-size events and detach from them in Dispose.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Utilities;

namespace QuataRex.Controls
{
    public class PropertyChoice : HCControl, IPropertyInput, IKeyControl
    {

        public event VObject OnChanged;

        private PropertyName MyName = new PropertyName();
        /// <summary>
        /// Last string assigned through Value, which the Value setter compares against; RunShortcut
        /// also writes it.
        /// </summary>
        private string MyValue;
        /// <summary>
        /// -1 means no selection; Value and OnRender index into MyChoice only when this is zero or
        /// more.
        /// </summary>
        private int SelectedIndex = -1;
        private PopupCombo MyComboBox = new PopupCombo();
        private string MyCustomChoice;
        private LangText[] MyChoice;
        private bool MyPressed = false;
        private bool MyIsEnum = false;
        private bool MySort = false;
        private bool MyShowName = true;
        private bool MyOver = false;

        public PropertyChoice()
        {
            Selectable = true;
            Controls.Add(MyName);
            Height = ArtTools.PropertyMediumHeight;
            MyComboBox.OnSelect += new VObjectString(MyComboBox_OnSelect);
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        void Art_OnInterfaceSizeChanged()
        {
            Height = ArtTools.PropertyMediumHeight;
        }

        #region Keyboard

        public override void OnKeyDown(HCKeyEvent e)
        {
            // Return only shows the pressed look on key down; the popup opens when the key is
            // released.
            if (e.Key.IsReturn)
            {
                Pressed = true;
                Invalidate();
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus()
        {
            Invalidate();
        }
        protected override void OnLostFocus()
        {
            Invalidate();
        }

        public override void OnKeyUp(HCKeyEvent e)
        {
            if (e.Key.IsReturn)
            {
                Pressed = false;
                Pop();
                Invalidate();
                return;
            }
            // The up and down arrows step the selection through RunShortcut, which raises
            // OnChanged.
            if (e.Key.IsUp)
            {
                RunShortcut("MoveUp");
                return;
            }
            if (e.Key.IsDown)
            {
                RunShortcut("MoveDown");
                return;
            }
        }

        #endregion

        public LangText Help
        {
            get
            {
                return MyName.Help;
            }
            set
            {
                MyName.Help = value;
            }
        }


        public bool Sort
        {
            get { return MySort; }
            set { MySort = value; }
        }

        public bool IsFont
        {
            get { return MyComboBox.IsFont; }
            set { MyComboBox.IsFont = value; }
        }

        public bool IsEnum
        {
            get { return MyIsEnum; }
            set { MyIsEnum = value; }
        }


        /// <summary>
        /// Closes the popup first, then applies the picked value, raising OnChanged only when it
        /// differs from the current one.
        /// </summary>
        void MyComboBox_OnSelect(object Value1, string Value2)
        {
            if (Controls.HostForm != null)
            {
                Controls.HostForm.HidePopups();
            }
            if (Value != Value2)
            {
                Value = Value2;
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }

        }

        public override void Dispose()
        {
            // The popup is not added to Controls and is disposed here, together with detaching the
            // global handlers.
            MyComboBox.Dispose();
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        private void Pop()
        {
            // Shows the popup 3 pixels above the control's bottom edge, shifted so its right side
            // lines up near the control's right edge: with Width 300 and a popup wanting 200, x is
            // 300 - 200 + 14 = 114.
            Controls.HostForm.ShowPopup(MyComboBox, this, new HCPoint(Width - MyComboBox.PreferredWidth + 12 + 2, Height - 3));
        }

        /// <summary>
        /// With the name shown, the button starts after the 115-pixel label; otherwise the whole
        /// control counts as the button. The strict comparisons leave the outermost pixel on each
        /// edge outside.
        /// </summary>
        private bool IsOverButton(HCMouseEvent e)
        {
            if (ShowName)
            {
                if (e.X > 115 && e.Y > 0 && e.Y < Height && e.X < Width)
                {
                    return true;
                }
            }
            else
            {
                if (e.X > 0 && e.Y > 0 && e.Y < Height && e.X < Width)
                {
                    return true;
                }
            }
            return false;
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            if (IsOverButton(e))
            {
                Pressed = true;
            }
            Focus();
            Invalidate();
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            Pressed = false;
            Invalidate();
            // The popup opens only when the mouse is released over the button.
            if (IsOverButton(e))
            {
                Pop();
            }
        }

        private bool Pressed
        {
            get { return MyPressed; }
            set { MyPressed = value; }
        }

        public override void OnMouseMove(HCMouseEvent e)
        {
            if (IsOverButton(e))
            {
                Cursor = HCCursor.HandPointing;
            }
            else
            {
                Cursor = HCCursor.Default;
            }
            base.OnMouseMove(e);
        }

        public override void OnMouseEnter()
        {
            MyOver = true;
            Invalidate();
        }

        public override void OnMouseLeave()
        {
            MyOver = false;
            Invalidate();
        }

        public string CustomChoice
        {
            get { return MyCustomChoice; }
            set { MyCustomChoice = value; }
        }

        public bool ShowName
        {
            get { return MyShowName; }
            set
            {
                // OnRender and IsOverButton read ShowName directly, so hiding the name widens the
                // button to the full width; OnResize itself only updates the label bounds.
                MyShowName = value;
                MyName.Visible = value;
                OnResize();
            }
        }

        void CyratroSettings_OnLanguageChanged()
        {
            // Re-reads each choice's text for the new language and hands the array back to the
            // popup so that it re-arranges. The array is not sorted again.
            MyName.Refresh();
            if (Choice != null && Choice.Length > 0)
            {
                for (int i = 0; i < Choice.Length; i++)
                {
                    Choice[i].Refresh();
                }
                MyComboBox.Choice = Choice;
            }
            Invalidate();
        }


        public LangText Name
        {
            get { return MyName.Text; }
            set { MyName.Text = value; }
        }

        public string Value
        {
            get
            {
                // Reads from the selected entry rather than from MyValue, dropping one leading
                // "~": an entry "~Bold" returns "Bold".
                if (SelectedIndex == -1)
                {
                    return null;
                }

                string v = MyChoice[SelectedIndex].Value;
                if (v != null)
                {
                    if (v.StartsWith("~"))
                    {
                        v = v.Substring(1);
                    }
                }
                return v;

            }
            set
            {
                // Assigning the same string as last time does nothing, even if Choice has changed
                // in between.
                if (MyValue != value)
                {
                    MyValue = value;
                    if (value == null)
                    {
                        SelectedIndex = -1;
                        MyComboBox.CurrentSelected = -1;
                    }
                    else
                    {
                        if (MyChoice != null)
                        {
                            for (int i = 0; i < MyChoice.Length; i++)
                            {
                                // "Bold" selects an entry valued either "Bold" or "~Bold", and the
                                // first match wins. When nothing matches, the selection is cleared
                                // below.
                                if (MyChoice[i].Value == value || MyChoice[i].Value == "~" + value)
                                {
                                    SelectedIndex = i;
                                    MyComboBox.CurrentSelected = i;
                                    Invalidate();
                                    return;
                                }
                            }
                        }
                        SelectedIndex = -1;
                        MyComboBox.CurrentSelected = -1;
                    }
                    Invalidate();

                }
            }
        }

        /// <summary>
        /// Advances the popup's index, wrapping from the last entry to the first; from no selection
        /// (-1) it moves to the first entry. The new entry is then applied through Value, and
        /// OnChanged fires only if the value differs.
        /// </summary>
        public void Next()
        {
            if (MyChoice.Length == 0)
            {
                return;
            }
            if (MyComboBox.CurrentSelected == MyChoice.Length - 1)
            {
                MyComboBox.CurrentSelected = 0;
            }
            else
            {
                MyComboBox.CurrentSelected = MyComboBox.CurrentSelected + 1;
            }

            string i = MyChoice[MyComboBox.CurrentSelected].Value;
            if (Value != i)
            {
                Value = i;
                Invalidate();
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }

        public void Previous()
        {
            if (MyChoice.Length == 0)
            {
                return;
            }
            // The test also catches -1, so stepping back from no selection picks the last entry.
            if (MyComboBox.CurrentSelected <= 0)
            {
                MyComboBox.CurrentSelected = MyChoice.Length - 1;
            }
            else
            {
                MyComboBox.CurrentSelected = MyComboBox.CurrentSelected -1;
            }

            string i = MyChoice[MyComboBox.CurrentSelected].Value;
            if (Value != i)
            {
                Value = i;
                Invalidate();
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }

        public LangText[] Choice
        {
            get { return MyChoice; }
            set
            {
                // Sorts the passed array itself, not a copy, by Text ignoring case, repeating
                // adjacent swaps until a pass makes none: "b", "A", "c" becomes "A", "b", "c"
                // after one swapping pass and one clean pass.
                if (Sort)
                {
                    if (value != null)
                    {
                        bool sort = false;
                        do
                        {
                            sort = false;
                            {
                                LangText text;
                                for (int i = 0; i < value.Length - 1; i++)
                                {
                                    if (String.Compare(value[i].Text, value[i + 1].Text, true) > 0)
                                    {
                                        text = value[i];
                                        value[i] = value[i + 1];
                                        value[i + 1] = text;
                                        sort = true;
                                    }
                                }
                            }
                        } while (sort);
                    }
                }

                // The selected index is not revised here unless it falls past the end, so it may
                // point at a different entry of the new array.
                MyChoice = value;
                MyComboBox.Choice = value;
                // A null array, or an index past the end of the new array, clears the selection.
                if (value == null || SelectedIndex >= value.Length)
                {
                    SelectedIndex = -1;
                    MyComboBox.CurrentSelected = -1;
                }
            }
        }

        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
        }

        public override void OnRender(HCEvent e)
        {
            // The button covers the whole width, or only the part right of the 115-pixel label,
            // and leaves 4 pixels free at the bottom.
            HCRectangle rect = new HCRectangle(0, 1, Width, Height - 4);
            if (ShowName)
            {
                rect = new HCRectangle(115, 1, Width - 115, Height - 4);
            }

            // Button states are chosen in this order of priority: disabled, pressed, focused,
            // hovered, then default.
            if (!Enabled)
            {
                ArtTools.DrawButton(e.Graphics, rect, PushButtonState.Disabled);
            }
            else
            {
                if (Pressed)
                {
                    ArtTools.DrawButton(e.Graphics, rect, PushButtonState.Push);
                }
                else if (Focused)                
                {
                    ArtTools.DrawButton(e.Graphics, rect, PushButtonState.Over);
                }
                else
                {
                    if (MyOver)
                    {
                        ArtTools.DrawButton(e.Graphics, rect, PushButtonState.Hover);
                    }
                    else
                    {
                        ArtTools.DrawButton(e.Graphics, rect, PushButtonState.Default);
                    }
                }
            }

            if (SelectedIndex > -1)
            {
                // The text area stops about one button height short of the right edge, which
                // leaves room for the arrow.
                ArtTools.DrawTextInCenterLeft(e.Graphics, MyChoice[SelectedIndex], ArtTools.TextHeight, ArtColors.GetControlTextBrush(MyOver, Focused, Pressed, !Enabled), new HCRectangle(rect.Left + 2, rect.Top + 2, rect.Width + 2 - rect.Height, rect.Height - 4));
            }
            {
                // The arrow is a square half the control height in size, vertically centred, with
                // half its size left free to its right. With Height 30, the rect height is 26 and
                // h is 15, so the arrow sits 22 pixels left of rect.Right and 5 pixels below
                // rect.Top.
                int h = (int)(Height * .5);
                HCRectangleD r = new HCRectangleD(rect.Right - h - h / 2, rect.Top + (rect.Height - h) / 2, h, h);
                SymbolHelper.Get(Symbols.ArrowDropdown).Draw(e.Graphics, ArtColors.GetControlTextBrush(MyOver, Focused, Pressed, !Enabled), r);
            }

            base.OnRender(e);
        }

        #region IKeyControl Members

        public KeyControlTypes AllowedKeyTypes
        {
            get { return KeyControlTypes.Arrows; }
        }

        /// <summary>
        /// Steps the selection by one entry without wrapping; at either end nothing changes, but
        /// the id still counts as handled. Unlike Value, this stores the entry's raw value,
        /// including any "~", in MyValue. Unknown ids return false.
        /// </summary>
        public bool RunShortcut(string NewId)
        {
            switch (NewId)
            {
                case "MoveUp":
                    {
                        if (SelectedIndex > 0)
                        {
                            SelectedIndex--;
                            MyComboBox.CurrentSelected = SelectedIndex;
                            MyValue = MyChoice[SelectedIndex].Value;
                            Invalidate();
                            if (OnChanged != null)
                            {
                                OnChanged(this);
                            }

                        }
                        return true;
                    }
                    case "MoveDown":
                    {
                        if (SelectedIndex < MyChoice.Length - 1)
                        {
                            SelectedIndex++;
                            MyComboBox.CurrentSelected = SelectedIndex;
                            MyValue = MyChoice[SelectedIndex].Value;
                            Invalidate();
                            if (OnChanged != null)
                            {
                                OnChanged(this);
                            }
                        }
                        return true;
                    }
            }
            return false;
        }
    }

    #endregion


    /// <summary>
    /// Colour property row made of a 115-pixel label, a swatch showing the colour and its text, and
    /// a small "more" button at the right. Clicking the button, or releasing the mouse anywhere
    /// right of the label, opens the colour dialog.
    /// </summary>
    public class PropertyColor : HCControl, IPropertyInput
    {
        private HCColor MyValue;
        private HCButton MyMore;
        private PropertyName MyName;
        private bool MyOver;
        private bool MyAllowAlpha;
        public event VObject OnChanged;

        public PropertyColor()
        {
            // The colour stays red until a value is assigned.
            MyValue = IconColors.Red;
            MyMore = new HCButton();
            MyName = new PropertyName();
            Controls.Add(MyName);
            Controls.Add(MyMore);
            MyMore.Icon = new Drawable(Symbols.MoreHoriz);
            MyMore.Arrangement = ButtonArrangements.IconOnly;
            MyMore.Click += new VObject(MyMore_Click);
            Height = ArtTools.PropertyMediumHeight;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        public override void Dispose()
        {
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        void Art_OnInterfaceSizeChanged()
        {
            Height = ArtTools.PropertyMediumHeight;
        }

        public LangText Help
        {
            get
            {
                return MyName.Help;
            }
            set
            {
                MyName.Help = value;
            }
        }


        public override void OnMouseDown(HCMouseEvent e)
        {
            MyMore.Focus();
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            // A release anywhere right of the label opens the dialog, just as the button does.
            if (e.X > 115 && e.Y > 0 && e.Y < Height)
            {
                MyMore_Click(null);
            }
            base.OnMouseUp(e);
        }

        public override void OnMouseEnter()
        {
            MyOver = true;
            Invalidate();
        }

        public override void OnMouseLeave()
        {
            MyOver = false;
            Invalidate();
        }

        void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }

        public bool AllowAlpha
        {
            get { return MyAllowAlpha; }
            set { MyAllowAlpha = value; }
        }

        public LangText Name
        {
            get { return MyName.Text; }
            set { MyName.Text = value; }
        }

        /// <summary>
        /// Opens the dialog on the current colour. Only an OK result stores the new colour,
        /// repaints and raises OnChanged; assigning Value does not raise OnChanged.
        /// </summary>
        private void MyMore_Click(object Value)
        {
            global::QuataRex.Forms.ColorForm win = global::QuataRex.Forms.ColorForm.Create(MyValue);
            win.AllowAlpha = AllowAlpha;
            if (win.ShowDialog(Controls.HostForm) == DialogResult.OK)
            {
                MyValue = win.Color;
                Invalidate();
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }

        public HCColor Value
        {
            get { return MyValue; }
            set
            {
                if (MyValue != value)
                {
                    MyValue = value;
                    Invalidate();
                }
            }
        }

        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // A square button, Height - 4 pixels wide, placed at the right edge.
            MyMore.Bounds = new HCRectangle(Width - Height + 4, 1, Height - 4, Height - 4);
        }

        public override void OnRender(HCEvent e)
        {
            // The swatch runs from the end of the label to just before the button's left edge.
            HCRectangle rect = new HCRectangle(115, 1, Width - Height - 115 + 3, Height - 4);

            // For a colour that is not fully opaque, a black and white hatch is painted first,
            // clipped to the swatch, so that the transparency shows through.
            if (MyValue.A < 255)
            {
                e.Graphics.SaveState();
                e.Graphics.ClipRectangle(rect, GraphicsClipTypes.Intersect);
                HCBrush bkr = new HCBrush(HatchStyle.DiagonalCross, HCColors.White, HCColors.Black);
                e.Graphics.FillRectangle(bkr, rect);
                bkr.Dispose();
                e.Graphics.RestoreState();
            }

            HCBrush brush = new HCBrush(MyValue);
            e.Graphics.FillFlatRectangle(brush, rect);
            brush.Dispose();

            // The text colour is chosen for contrast. Below half alpha, the text is white with a
            // black shadow one pixel down and to the right. Otherwise it is white on a dark colour
            // (average of R, G and B below 128) and black on a light one. For (200, 200, 40) the
            // average is 146, so the text is black.
            int avg = (MyValue.R + MyValue.B + MyValue.G) / 3;
            if (MyValue.A < 128)
            {
                ArtTools.DrawTextInCenterLeft(e.Graphics, Tools.FromColor(MyValue), ArtTools.TextHeight, HCBrush.Black, new HCRectangle(rect.Left + 3, rect.Top + 3, rect.Width - 4, rect.Height - 4));
                ArtTools.DrawTextInCenterLeft(e.Graphics, Tools.FromColor(MyValue), ArtTools.TextHeight, HCBrush.White, new HCRectangle(rect.Left + 2, rect.Top + 2, rect.Width - 4, rect.Height - 4));

            }
            else if (avg < 128)
            {
                ArtTools.DrawTextInCenterLeft(e.Graphics, Tools.FromColor(MyValue), ArtTools.TextHeight, HCBrush.White, new HCRectangle(rect.Left + 2, rect.Top + 2, rect.Width - 4, rect.Height - 4));
            }
            else
            {
                ArtTools.DrawTextInCenterLeft(e.Graphics, Tools.FromColor(MyValue), ArtTools.TextHeight, HCBrush.Black, new HCRectangle(rect.Left + 2, rect.Top + 2, rect.Width - 4, rect.Height - 4));
            }


            // Hovering draws an outline around the swatch.
            if (MyOver)
            {
                HCPen pen = new HCPen(ArtColors.Over);
                e.Graphics.DrawRectangle(pen, rect);
                pen.Dispose();
            }

            base.OnRender(e);
        }
    }


}
