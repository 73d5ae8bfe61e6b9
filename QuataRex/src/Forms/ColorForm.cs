/*
 * Runs a color picker dialog with three tabs. The first holds a fixed palette of 216 swatches. The
 * second has a wheel with numeric red, green, blue, opacity, hue, saturation and lightness fields
 * and a text code box. The third holds 100 user swatches kept in the setting CustomColorList. Each
 * input path (swatch clicks, the wheel, field edits, the code box, the OldColor button) ends by
 * assigning the Color property, which holds the current color and pushes it back out to the other
 * controls while a Busy flag blocks re-entry. The static Create shares one form, reusing it with a
 * new start color until it is disposed.
 */
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace QuataRex.Forms
{
    public class ColorForm : HCForm
    {
        /// <summary>
        /// Backing field for AllowAlpha. It is false by default, so the opacity field starts hidden
        /// and P_Click strips transparency from swatch colors.
        /// </summary>
        bool MyAllowAlpha;
        public bool AllowAlpha
        {
            get { return MyAllowAlpha; }
            // Returns early when the value is unchanged. Otherwise it re-runs OnResize, because
            // the layout reserves a row above red for the opacity field only while AllowAlpha is
            // true.
            set {
                if (MyAllowAlpha == value) return;
                MyAllowAlpha = value;
                MyAlpha.Visible = value;
                OnResize(null);
                Console.WriteLine(MyAllowAlpha);
            }
        }

        HCTab MyTabs = new HCTab();
        MultiTabControl MyBasic = new MultiTabControl();
        MultiTabControl MySwatches = new MultiTabControl();
        MultiTabControl MyWheel = new MultiTabControl();
        /// <summary>
        /// MyPots holds the 216 palette swatches and MyCustomPots the 100 user swatches. FindHeight
        /// sizes the form from MyPots alone.
        /// </summary>
        List<ColorPot> MyPots = new List<ColorPot>();
        List<ColorPot> MyCustomPots = new List<ColorPot>();
        HCButton MyAddCustom = new HCButton();
        HCButton MyClearCustom = new HCButton();
        /// <summary>
        /// MyColor is the current color behind the Color property. MyOldColor is the start color
        /// that the OldColor button restores and that every Color change passes to AddDialogColors.
        /// </summary>
        HCColor MyColor = HCColors.Black;
        HCBrush MyBrush = new HCBrush(HCColors.Black);
        HCColor MyOldColor = HCColors.Black;
        /// <summary>
        /// The single shared instance handed out by Create. It is cleared on disposal, so the next
        /// Create builds a fresh form.
        /// </summary>
        static ColorForm MyForm = null;
        /// <summary>
        /// Builds the form on first use and hooks Disposed. Later calls return the same form with
        /// its start color replaced, so two callers can receive one instance.
        /// </summary>
        public static ColorForm Create(HCColor NewColor)
        {
            if (MyForm == null)
            {
                MyForm = new ColorForm(NewColor);
                MyForm.Disposed += MyForm_Disposed;
            }
            else
            {
                MyForm.SetStartColor(NewColor);
            }
            return MyForm;
        }

        static void MyForm_Disposed(object sender, EventArgs e)
        {
            MyForm = null;
        }

        /// <summary>
        /// MyOldColor must be set before Color, because the Color setter passes MyOldColor to
        /// AddDialogColors. Reversing the two would pair the new color with the previous start
        /// color.
        /// </summary>
        protected void SetStartColor(HCColor NewColor)
        {
            Rendering = false;
            AddDialogColors(NewColor, NewColor);
            MyOldColor = NewColor;
            Color = NewColor;
            Rendering = true;
        }
        
        /// <summary>
        /// Id of the tab to open on, read from settings with BasicColors as the default. It is
        /// matched against the Ids given to AddPage in the constructor.
        /// </summary>
        string MyTabSelected = SoftwareSettings.GetString("ColorTabSelected", "BasicColors");
        PropertyInteger MyRed = new PropertyInteger();
        PropertyInteger MyGreen = new PropertyInteger();
        PropertyInteger MyBlue = new PropertyInteger();
        PropertyInteger MyAlpha = new PropertyInteger();
        PropertyInteger MyLightness = new PropertyInteger();
        PropertyInteger MyHue = new PropertyInteger();
        PropertyInteger MySaturation = new PropertyInteger();
        HCTextBox MyCode = new HCTextBox();
        ColorWheel MyColorWheel = new ColorWheel();

        public ColorForm(HCColor NewColor)
            : base(false, false)
        {
            Icon = ImageManager.GetIconFromImage(Icons.Color);
            Text = Lang.Get("Color");
            // Static event, so the subscription is removed again in Dispose.
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            AddDefaultDialogButton(DialogButtonTypes.AutoOK);
            AddDialogButton(DialogButtonTypes.OldColor);
            Controls.Add(MyTabs);

            MyBasic.Fill = true;
            MyWheel.Fill = true;
            MySwatches.Fill = true;

            // The second argument of each page is its Id, which is what gets saved as
            // ColorTabSelected and matched at startup.
            MyTabs.AddPage(new LangText("~BasicColors"), "BasicColors", Drawable.None, false, MyBasic);
            MyTabs.AddPage(new LangText("~AdvancedColors"), "AdvancedColors", Drawable.None, false, MyWheel);
            MyWheel.Controls.Add(MyColorWheel);
            MyColorWheel.OnColorChanged += new VObject(MyColorWheel_OnColorChanged);
            MyTabs.AddPage(new LangText("~CustomColors"), "CustomColors", Drawable.None, false, MySwatches);

            ColorPot P;
            int R = 0;
            int G = 0;
            int B = 0;

            List<HCColor> AllColors = new List<HCColor>();

            // Builds every combination of 0, 51, 102, 153, 204 and 255 per channel. Red steps
            // fastest, rolling over into green and then blue, so 6 × 6 × 6 gives exactly 216
            // colors, from (0,0,0), (51,0,0) up to (255,255,255).
            for (int I = 0; I < 216; I++)
            {
                AllColors.Add(new HCColor(R, G, B));
                R += 51;
                if (R > 255)
                {
                    R = 0;
                    G += 51;
                    if (G > 255)
                    {
                        G = 0;
                        B += 51;
                    }
                }
            }

            HCColor C1;
            HCColor C2;

            // Bubble sort ascending by ColorValue. It swaps only on strictly greater keys, so
            // colors with equal keys keep their generation order.
            for (int I = 0; I < AllColors.Count; I++)
            {
                for (int X = 0; X < AllColors.Count - 1; X++)
                {
                    C1 = AllColors[X];
                    C2 = AllColors[X + 1];
                    if (ColorValue(C1) > ColorValue(C2))
                    {
                        AllColors[X] = C2;
                        AllColors[X + 1] = C1;
                    }
                }
            }

            // Each palette pot shows its color code as help text and shares P_Click with the
            // custom pots.
            for (int I = 0; I < AllColors.Count; I++)
            {
                P = new ColorPot();
                P.Color = AllColors[I];
                P.Click += new VObject(P_Click);
                MyBasic.Controls.Add(P);
                P.Help = new LangText(Tools.FromColor(AllColors[I]));
                MyPots.Add(P);
            }

            MyWheel.Controls.Add(MyAlpha);
            MyWheel.Controls.Add(MyRed);
            MyWheel.Controls.Add(MyGreen);
            MyWheel.Controls.Add(MyBlue);
            MyWheel.Controls.Add(MyHue);
            MyWheel.Controls.Add(MySaturation);
            MyWheel.Controls.Add(MyLightness);
            MyWheel.Controls.Add(MyCode);

            // AllowAlpha can only be set after construction, so the opacity field always starts
            // hidden here.
            MyAlpha.NameWidth = 75;
            MyAlpha.Visible = MyAllowAlpha;
            MyRed.NameWidth = 75;
            MyGreen.NameWidth = 75;
            MyBlue.NameWidth = 75;
            MyHue.NameWidth = 75;
            MySaturation.NameWidth = 75;
            MyLightness.NameWidth = 75;
            
            MySwatches.Controls.Add(MyClearCustom);
            MyClearCustom.Text = new LangText("~ClearCustomColors");
            MyClearCustom.Click += new VObject(MyClearCustom_Click);
            MySwatches.Controls.Add(MyAddCustom);
            MyAddCustom.Text = new LangText("~AddCustomColor");
            MyAddCustom.Click += new VObject(MyAddCustom_Click);

            // The setting is a comma-separated list of color codes. Each entry is parsed with
            // White as the default, and a missing or empty setting leaves Colors empty.
            String CustomColorString = SoftwareSettings.GetString("CustomColorList");
            HCColor[] Colors = new HCColor[0];
            if (!string.IsNullOrEmpty(CustomColorString))
            {
                var Split = CustomColorString.Split(',');
                Colors = new HCColor[Split.Length];
                for (int I = 0; I < Colors.Length; I++)
                {
                    Colors[I] = Tools.ToColor(Split[I], HCColors.White);
                }
            }

            // There are always 100 custom pots. Saved entries fill them in order, entries past 100
            // are ignored, and the rest are White, which the add and save code treat as an empty
            // slot.
            for (int I = 0; I < 100; I++)
            {
                P = new ColorPot();
                if (I < Colors.Length)
                {
                    P.Color = Colors[I];
                }
                else
                {
                    P.Color = HCColors.White;
                }

                // Custom pots accept drops, after which P_DragDrop re-saves the list.
                P.AllowDrop = true;
                P.Click += new VObject(P_Click);
                P.DragDrop += new VObjectDrag(P_DragDrop);
                MySwatches.Controls.Add(P);
                P.Help = new LangText(Tools.FromColor(P.Color));
                MyCustomPots.Add(P);
                
            }

            MyCode.Text = Tools.FromColor(NewColor);
            MyRed.IsPercent = false;
            MyGreen.IsPercent = false;
            MyBlue.IsPercent = false;
            MyAlpha.IsPercent = false;
            // Every numeric field is capped at 255, which keeps the (Byte) casts in the hue,
            // saturation and lightness handlers in range.
            MyAlpha.Max = 255;
            MyRed.Max = 255;
            MyGreen.Max = 255;
            MyBlue.Max = 255;
            MyHue.Max = 255; ;
            MySaturation.Max = 255;
            MyLightness.Max = 255;
            MyRed.Name = new LangText("~Red");
            MyGreen.Name = new LangText("~Green");
            MyBlue.Name = new LangText("~Blue");
            MyAlpha.Name = new LangText("~Opacity");
            MyLightness.Name = new LangText("~Lightness");
            MyHue.Name = new LangText("~Hue");
            MySaturation.Name = new LangText("~Saturation");
            // Same order as SetStartColor: MyOldColor first, then Color, which fills every field
            // before the change handlers are hooked below.
            MyOldColor = NewColor;
            Color = NewColor;
            MyRed.OnChanged += MyRed_OnChanged;
            MyGreen.OnChanged += MyGreen_OnChanged;
            MyBlue.OnChanged += MyBlue_OnChanged;
            MyAlpha.OnChanged += MyAlpha_OnChanged;
            MyHue.OnChanged += MyHue_OnChanged;
            MySaturation.OnChanged += MySaturation_OnChanged;
            MyLightness.OnChanged += MyLightness_OnChanged;
            MyCode.OnEnterPressed += MyCode_OnEnterPressed;
            MyCode.TextChanged += MyCode_TextChanged;
            MyCode.LostFocus += new VObject(MyCode_LostFocus);

            // Selects the saved tab by Id, and an Id that matches no page leaves the default
            // selection. The change handler is attached only afterwards, so this restore doesn't
            // write the setting back.
            for (int I = 0; I < MyTabs.Count; I++)
            {
                if (MyTabs[I].Id == MyTabSelected)
                {
                    MyTabs.SelectedIndex = I;
                    break;
                }
            }       

            MyTabs.OnSelectedIndexChanged += new VObject(MyTabs_SelectedIndexChanged);
            // The height comes from FindHeight for the fixed 596 width. It is recomputed with the
            // same width whenever the interface size changes.
            Size = new HCSize(596, FindHeight(596));
            CenterParent();
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        /// <summary>
        /// Copies the wheel's color into Color. The hue, saturation and lightness handlers call
        /// this directly after writing to the wheel.
        /// </summary>
        void MyColorWheel_OnColorChanged(object Value)
        {
            Color = MyColorWheel.Color;
        }

        void Art_OnInterfaceSizeChanged()
        {
            Size = new HCSize(596, FindHeight(596));
        }

        /// <summary>
        /// Applies a typed code as soon as it reaches 7 characters, the length of a code such as
        /// #FFFFFF, but only while the box has focus. The selection is saved and restored because
        /// the Color setter rewrites MyCode.Text. That nested TextChanged finds the text already
        /// equal to the current color, so it assigns nothing.
        /// </summary>
        void MyCode_TextChanged(object sender)
        {
            if (MyCode.Focused && MyCode.Text.Length == 7)
            {
                int SS = MyCode.SelectionStart;
                int SL = MyCode.SelectionLength;
                MyCode_OnEnterPressed(null);
                MyCode.SelectionStart = SS;
                MyCode.SelectionLength = SL;
            }
        }

        /// <summary>
        /// Removes the handlers from both static events, so those events no longer reference this
        /// form after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resets all 100 pots to White and stores an empty list, which the constructor reads as no
        /// saved colors.
        /// </summary>
        void MyClearCustom_Click(object Value)
        {
            for (int I = 0; I < MyCustomPots.Count; I++)
            {
                MyCustomPots[I].Color = HCColors.White;
                MyCustomPots[I].Help = new LangText("#FFFFFF");
            }
            SoftwareSettings.SetString("CustomColorList", "");
            SoftwareSettings.Save();
        }

        /// <summary>
        /// Saves the pots' current colors without reading the drop event. LastPot ends one past the
        /// last non-White pot, so White gaps inside the list are kept and trailing White pots are
        /// dropped. For example, non-White pots at 0 and 3 save four entries.
        /// </summary>
        void P_DragDrop(object sender, HCDragEvent e)
        {
            Int32 LastPot = 0;
            for (int I = 0; I < MyCustomPots.Count; I++)
            {
                if (MyCustomPots[I].Color != HCColors.White)
                {                     
                    LastPot = I + 1;
                }
            }          
                      
            HCStringBuilder SB = new HCStringBuilder();
            for (int I = 0; I <LastPot; I++)
            {
                if (I > 0)
                {
                    SB.Append(",");
                }
                SB.Append(Tools.FromColor(MyCustomPots[I].Color));
            }
            SoftwareSettings.SetString("CustomColorList", SB.ToString());
            SoftwareSettings.Save();
        }

        /// <summary>
        /// Puts the current Color right after the last non-White pot. With pots 0 to 4 used,
        /// LastPot is 5 and the color lands in pot 5. When pot 99 is already used, every color and
        /// help text shifts one place left, dropping pot 0, and the new color goes into pot 99.
        /// </summary>
        void MyAddCustom_Click(object Value)
        {
            Int32 LastPot = 0;
            for (int I = 0; I < MyCustomPots.Count; I++)
            {
                if (MyCustomPots[I].Color != HCColors.White)
                {
                    LastPot = I + 1;
                }
            }

            if (LastPot == MyCustomPots.Count)
            {
                for (int I = 0; I < MyCustomPots.Count - 1; I++)
                {
                    MyCustomPots[I].Color = MyCustomPots[I + 1].Color;
                    MyCustomPots[I].Help = MyCustomPots[I + 1].Help;
                }
                LastPot--;
            }
            LastPot++;
            MyCustomPots[LastPot - 1].Color = Color;
            MyCustomPots[LastPot - 1].Help = new LangText(Tools.FromColor(Color));

            // Saves entries 0 to LastPot - 1 as the comma-separated list the constructor parses.
            HCStringBuilder SB = new HCStringBuilder();
            for (int I = 0; I < LastPot; I++)
            {
                if (I > 0)
                {
                    SB.Append(",");
                }
                SB.Append(Tools.FromColor(MyCustomPots[I].Color));
            }
            SoftwareSettings.SetString("CustomColorList", SB.ToString());
            SoftwareSettings.Save();
        }

        /// <summary>
        /// Parses only when the text differs from the current color's code, so leaving the box
        /// unedited doesn't reassign Color. HCColors.Black is passed to Tools.ToColor as the
        /// default.
        /// </summary>
        void MyCode_LostFocus(object sender)
        {
            if (MyCode.Text != Tools.FromColor(Color))
            {
                Color = Tools.ToColor(MyCode.Text, HCColors.Black);
            }
        }

        /// <summary>
        /// Same check as MyCode_LostFocus. It is also called from MyCode_TextChanged once seven
        /// characters are typed.
        /// </summary>
        void MyCode_OnEnterPressed(object Value)
        {
            if (MyCode.Text != Tools.FromColor(Color))
            {
                Color = Tools.ToColor(MyCode.Text, HCColors.Black);
            }
        }

        /// <summary>
        /// Writes lightness into the wheel, then reads the wheel's resulting color back through
        /// MyColorWheel_OnColorChanged. Hue and saturation below work the same way. These three
        /// handlers are detached while the Color setter fills the fields.
        /// </summary>
        void MyLightness_OnChanged(object Value)
        {
            MyColorWheel.Lightness = (Byte)MyLightness.Value;
            MyColorWheel_OnColorChanged(MyColorWheel);
        }

        void MySaturation_OnChanged(object Value)
        {
            MyColorWheel.Saturation = (Byte)MySaturation.Value;
            MyColorWheel_OnColorChanged(MyColorWheel);
        }

        void MyHue_OnChanged(object Value)
        {
            MyColorWheel.Hue = (Byte)MyHue.Value;
            MyColorWheel_OnColorChanged(MyColorWheel);
        }

        /// <summary>
        /// Each channel handler skips the rebuild when the field already equals that channel.
        /// Otherwise it builds a new color from the current one with only that channel replaced.
        /// </summary>
        void MyAlpha_OnChanged(object Value)
        {
            if (MyColor.A != MyAlpha.Value)
            {
                Color = new HCColor(MyAlpha.Value, MyColor.R, MyColor.G, MyColor.B);
            }
        }

        void MyBlue_OnChanged(object Value)
        {
            if (MyColor.B != MyBlue.Value)
            {
                Color = new HCColor(MyColor.A, MyColor.R, MyColor.G, MyBlue.Value);
            }
        }

        void MyGreen_OnChanged(object Value)
        {
            if (MyColor.G != MyGreen.Value)
            {
                Color = new HCColor(MyColor.A, MyColor.R, MyGreen.Value, MyColor.B);
            }
        }

        void MyRed_OnChanged(object Value)
        {
            if (MyColor.R != MyRed.Value)
            {
                Color = new HCColor(MyColor.A, MyRed.Value, MyColor.G, MyColor.B);
            }
        }

        /// <summary>
        /// Stores the Id of the newly chosen tab so the next form opens on it.
        /// </summary>
        void MyTabs_SelectedIndexChanged(object sender)
        {
            MyTabSelected = MyTabs.SelectedId;
            SoftwareSettings.SetString("ColorTabSelected", MyTabSelected);
            SoftwareSettings.Save();
        }

        /// <summary>
        /// Restores the color the dialog was opened with, set by the constructor or SetStartColor.
        /// </summary>
        public override void OnDialogOldColor()
        {
            Color = MyOldColor;
        }

        /// <summary>
        /// Dialog buttons arrive as strings, so the OldColor button is recognised by its enum name.
        /// </summary>
        public override void OnDialogButton(string Id)
        {
            if (Id == DialogButtonTypes.OldColor.ToString()) { OnDialogOldColor(); }
        }

        /// <summary>
        /// Shared by palette and custom pots, with Value being the clicked pot. Without AllowAlpha,
        /// a pot color with opacity below 255 is rebuilt with the three-argument constructor from
        /// R, G and B alone.
        /// </summary>
        void P_Click(object Value)
        {
            if (AllowAlpha)
            {
                Color = ((ColorPot)Value).Color;
            }
            else
            {
                HCColor C = ((ColorPot)Value).Color;
                if (C.A < 255)
                {
                    C = new HCColor(C.R, C.G, C.B);
                }
                Color = C;
            }
        }

        /// <summary>
        /// Sort key for the palette. The integer part picks a group by which channel strictly leads
        /// or trails, tested in order, and L (channel sum over 765) orders by brightness within a
        /// group. Pure red (255,0,0) scores 1 + 255/765 ≈ 1.33. Yellow (255,255,0) fails the first
        /// five tests and scores 6 + 510/765 ≈ 6.67. Grays, black and white included, match no test
        /// and land in group 7.
        /// </summary>
        float ColorValue(HCColor C)
        {
            float L = (C.R + C.G + C.B) / 765f;

            if (C.R > C.G & C.R > C.B)
            {
                return 1f + L;
            }
            else if (C.G < C.R & C.G < C.B)
            {
                return 2f + L;
            }
            else if (C.B > C.R & C.B > C.G)
            {
                return 3f + L;
            }
            else if (C.R < C.G & C.R < C.B)
            {
                return 4f + L;
            }
            else if (C.G > C.R & C.G > C.B)
            {
                return 5f + L;
            }
            else if (C.B < C.R & C.B < C.G)
            {
                return 6f + L;
            }
            return 7f + L;
        }

        /// <summary>
        /// Re-entry guard for the Color setter.
        /// </summary>
        Boolean MyBusy = false;
        Boolean Busy
        {
            get { return MyBusy; }
            set { MyBusy = value; }
        }

        public HCColor Color
        {
            get { return MyColor; }
            set
            {
                // While an update runs, any further assignment is dropped, so changes raised by
                // the controls this setter updates can't start a second update.
                if (Busy) return;
                Busy = true;
                Rendering = false;
                // Red, green, blue, hue, saturation and lightness handlers are detached until the
                // fields are filled. The opacity handler stays attached, and if it fires, its
                // assignment to Color is dropped by the guard.
                MyRed.OnChanged -= new VObject(MyRed_OnChanged);
                MyGreen.OnChanged -= new VObject(MyGreen_OnChanged);
                MyBlue.OnChanged -= new VObject(MyBlue_OnChanged);
                MyHue.OnChanged -= new VObject(MyHue_OnChanged);
                MySaturation.OnChanged -= new VObject(MySaturation_OnChanged);
                MyLightness.OnChanged -= new VObject(MyLightness_OnChanged);
                MyColor = value;
                // The wheel is updated before hue, saturation and lightness are read back from it
                // below.
                MyColorWheel.Color = value;
                // The previous brush is disposed before its replacement is created, so the form
                // holds one brush at a time.
                MyBrush.Dispose();
                MyBrush = new HCBrush(value);
                MyAlpha.Value = (int)new Percent(value.A);
                MyRed.Value = (int)new Percent(value.R);
                MyGreen.Value = (int)new Percent(value.G);
                MyBlue.Value = (int)new Percent(value.B);
                MyLightness.Value = (Int32)MyColorWheel.Lightness;
                MyHue.Value = (Int32)MyColorWheel.Hue;
                MySaturation.Value = (Int32)MyColorWheel.Saturation;

                AddDialogColors(MyOldColor, value);
                MyCode.Text = Tools.FromColor(value);
                MyHue.OnChanged += new VObject(MyHue_OnChanged);
                MySaturation.OnChanged += new VObject(MySaturation_OnChanged);
                MyLightness.OnChanged += new VObject(MyLightness_OnChanged);
                MyRed.OnChanged += new VObject(MyRed_OnChanged);
                MyGreen.OnChanged += new VObject(MyGreen_OnChanged);
                MyBlue.OnChanged += new VObject(MyBlue_OnChanged);
                Rendering = true;
                Busy = false;
            }
        }

        /// <summary>
        /// Refreshes the window title, which is taken from Lang.Get as plain text.
        /// </summary>
        private void CyratroSettings_OnLanguageChanged()
        {
            Text = Lang.Get("Color");
        }

        /// <summary>
        /// Counts how many palette pots fit per row after 10 pixels of padding and both borders,
        /// rounds the row count up, then adds borders, gaps, the title and the dialog buttons. For
        /// example, with a pot width of 32 and a border of 8, (596 - 26) / 32 gives 17 columns, and
        /// 216 / 17 rounds up to 13 rows.
        /// </summary>
        private Int32 FindHeight(Int32 NewWidth)
        {
            Int32 FormBorder = SystemInformation.GetFormBorder(IsMaximized, ParentWindow != null);
            Int32 Columns = (Int32)Math.Floor((float)(NewWidth - 10 - FormBorder - FormBorder) / (float)ArtTools.ColorPotWidth);
            Int32 Rows = (Int32)Math.Ceiling((float)(MyPots.Count) / (float)Columns);
            return (FormBorder + FormBorder + 10) + 4 + ArtTools.Gap + +ArtTools.Gap + ArtTools.DialogGap + ArtTools.DialogGap + ArtTools.DialogGap + (ArtTools.ColorPotWidth * Rows) + ArtTools.DialogButtonHeight + ArtTools.PanelTitleHeight;
        }

        protected override void OnResize(EventArgs e)
        {
            Rendering = false;          
            MyTabs.Bounds = InnerBounds;
            Int32 MyWidth = ArtTools.ColorPotWidth;
            Int32 MyHeight = ArtTools.ColorPotWidth;
            Int32 X = 5;
            Int32 Y = 5;
            // Palette pots flow left to right from (5,5). They wrap to a new row once the next pot
            // would come within 5 pixels of MyBasic's right edge.
            for (int I = 0; I < MyPots.Count; I++)
            {                
                MyPots[I].Bounds = new HCRectangle(X, Y, MyWidth, MyHeight);
                X += MyWidth;
                if (X > MyBasic.Width - 5 - MyWidth)
                {
                    X = 5;
                    Y += MyHeight;
                }
            }

            // YS centers four rows of fields and their gaps in the wheel page. The opacity row,
            // when shown, sits at YS and pushes red, green and blue down by its height plus two
            // gaps.
            Int32 YS = (MyWheel.Height - MyRed.Height * 4 - ArtTools.Gap * 4) / 2;
            Int32 YY = YS;
            Int32 WW = 150;

            if (AllowAlpha)
            {
                MyAlpha.Bounds = new HCRectangle(0, YY, WW, MyAlpha.Height);
                YY += MyAlpha.Height + ArtTools.Gap + ArtTools.Gap;
            }
            MyRed.Bounds = new HCRectangle(0, YY, WW, MyRed.Height);
            YY += MyRed.Height + ArtTools.Gap;
            MyGreen.Bounds = new HCRectangle(0, YY, WW, MyGreen.Height);
            YY += MyGreen.Height + ArtTools.Gap;
            MyBlue.Bounds = new HCRectangle(0, YY, WW, MyBlue.Height);
            YY += MyBlue.Height + ArtTools.Gap;

            // The second column, 150 pixels wide after one gap, starts at the same YS. The code
            // box goes two gaps below lightness and is indented by 75, the NameWidth given to the
            // numeric fields.
            YY = YS;
            MyHue.Bounds = new HCRectangle(WW + ArtTools.Gap, YY, WW, MyHue.Height);
            YY += MyHue.Height + ArtTools.Gap;
            MySaturation.Bounds = new HCRectangle(WW + ArtTools.Gap, YY, WW, MySaturation.Height);
            YY += MySaturation.Height + ArtTools.Gap;
            MyLightness.Bounds = new HCRectangle(WW + ArtTools.Gap, YY, WW, MyLightness.Height);
            YY += MyLightness.Height + ArtTools.Gap + ArtTools.Gap;
            MyCode.Bounds = new HCRectangle(WW + ArtTools.Gap + 75, YY, WW -75, MyCode.Height);
            YY += MyCode.Height + ArtTools.Gap;

            X = 5;
            Y = 5;

            // Custom pots use the same flow but wrap 32 pixels short of the right edge. Once a
            // pot's row would start less than one pot height above the bottom, that pot is hidden,
            // and so is every pot after it, since X and Y stop advancing.
            for (int I = 0; I < MyCustomPots.Count; I++)
            {                
                if (Y > MySwatches.Height - MyHeight)
                {
                    MyCustomPots[I].Visible = false;
                }
                else
                {
                    MyCustomPots[I].Visible = true;
                    MyCustomPots[I].Bounds = new HCRectangle(X, Y, MyWidth, MyHeight);
                    X += MyWidth;
                    if (X > MySwatches.Width - 5 - 32)
                    {
                        X = 5;
                        Y += MyHeight;
                    }
                }
            }
            // The clear and add buttons sit side by side, one pot height below the last row's top
            // plus two gaps.
            if (X > 0)
            {
                YY = Y + MyHeight;
            }
            YY += ArtTools.Gap + ArtTools.Gap;
            MyClearCustom.Bounds = new HCRectangle(5, YY, ArtTools.DialogButtonWidth, ArtTools.DialogButtonHeight);
            MyAddCustom.Bounds = new HCRectangle(5 + ArtTools.DialogButtonWidth + ArtTools.Gap, YY, ArtTools.DialogButtonWidth, ArtTools.DialogButtonHeight);
            YY += MyAddCustom.Height + 10;

            // The wheel is a square filling the space right of the code box less two gaps. It is
            // capped at the page height less two gaps and centered vertically.
            Int32 SS = MyWheel.Right - MyCode.Right - ArtTools.Gap - ArtTools.Gap;
            if (MyWheel.Height - ArtTools.Gap - ArtTools.Gap < SS)
            {
                SS = MyWheel.Height - ArtTools.Gap - ArtTools.Gap;
            }
            MyColorWheel.Bounds = new HCRectangle(MyCode.Right + ArtTools.Gap, (MyWheel.Height - SS) / 2, SS, SS);
            base.OnResize(e);
            Rendering = true;
        }
        
    }
}
