/*
 * Edits a two-part pixel size through two numeric text boxes placed after a 115-pixel name label,
 * with a comma drawn in the square gap between them. Typing in either box, or leaving it, reads
 * Value. Value parses both boxes, clamps each part to Min..Max and writes any clamped number back
 * into its box. A changed result is stored in MyValue and reported through OnChanged. Setting XY
 * hides the boxes and shrinks the control to one text line, and OnRender then draws the parts of
 * MyValue as plain text. The constructor subscribes to the global language and interface-size
 * events, and Dispose unsubscribes from them.
 */
using System;
using SolbeRia;
using QuataRex;
using SolbeRia.Art;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class PropertyPixelSize : HCControl, IPropertyInput
    {
        public event VObject OnChanged;

        /// <summary>
        /// Last value read from the boxes or pushed into them. The change handlers compare a
        /// freshly parsed Value against it, so OnChanged is raised only when the parsed pair
        /// differs.
        /// </summary>
        private PixelSize MyValue;

        /// <summary>
        /// Inclusive bounds applied to both X and Y when Value is read. They are ints while the
        /// parts are doubles, so a typed 1e12 under the default Max becomes Int32.MaxValue.
        /// </summary>
        public int Max = Int32.MaxValue;
        public int Min = Int32.MinValue;

        private PropertyName MyName = new PropertyName();
        private HCTextBox MyTextX = new HCTextBox();
        private HCTextBox MyTextY = new HCTextBox();

        private bool MyXY = false;

        public PropertyPixelSize()
        {
            this.Controls.Add(MyName);
            this.Controls.Add(MyTextX);
            this.Controls.Add(MyTextY);

            this.Height = ArtTools.PropertyMediumHeight;

            MyTextX.Height = this.Height - 2;
            MyTextY.Height = this.Height - 2;

            // Both boxes share the X handlers, so editing either one re-reads and compares the
            // whole pair.
            MyTextX.TextChanged += new VObject(MyTextX_TextChanged);
            MyTextX.LostFocus += new VObject(MyTextX_LostFocus);

            MyTextY.TextChanged += new VObject(MyTextX_TextChanged);
            MyTextY.LostFocus += new VObject(MyTextX_LostFocus);

            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        public override void Dispose()
        {
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        /// <summary>
        /// In XY mode the control is only as tall as one rounded-up text line, the boxes are hidden
        /// and the name label is disabled. The pair is then only painted by OnRender.
        /// </summary>
        public bool XY
        {
            get
            {
                return MyXY;
            }
            set
            {
                MyXY = value;

                if (value)
                {
                    this.Height = (int)Math.Ceiling(ArtTools.TextHeight);
                }
                else
                {
                    this.Height = ArtTools.PropertyMediumHeight;
                }

                MyTextX.Visible = !value;
                MyTextY.Visible = !value;

                MyName.Enabled = !value;
            }
        }

        /// <summary>
        /// Resets the control to the medium property height and keeps each box two pixels shorter,
        /// so OnResize can centre each box with one pixel above and one below.
        /// </summary>
        private void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertyMediumHeight;
            MyTextX.Height = this.Height - 2;
            MyTextY.Height = this.Height - 2;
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

        protected override void OnEnabledChanged()
        {
            MyTextX.Enabled = Enabled;
            MyTextY.Enabled = Enabled;
        }

        /// <summary>
        /// A click anywhere on the control puts the caret into the X box before the base mouse
        /// handling runs.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            MyTextX.Focus();
            base.OnMouseDown(e);
        }

        private void CyratroSettings_OnLanguageChanged()
        {
            MyName.Refresh();
            Invalidate();
        }

        public LangText Name
        {
            get
            {
                return MyName.Text;
            }
            set
            {
                MyName.Text = value;
            }
        }

        /// <summary>
        /// Leaving a box runs the same check as typing. The range test repeats the clamp done in
        /// Value, so OnChanged is raised only for a pair inside Min..Max.
        /// </summary>
        private void MyTextX_LostFocus(object sender)
        {
            if (Value != MyValue)
            {
                MyValue = Value;

                if (OnChanged != null && MyValue.X >= Min && MyValue.X <= Max && MyValue.Y >= Min && MyValue.Y <= Max)
                {
                    OnChanged(this);
                }
            }
        }

        private void MyTextX_TextChanged(object sender)
        {
            if (Value != MyValue)
            {
                MyValue = Value;

                if (OnChanged != null && MyValue.X >= Min && MyValue.X <= Max && MyValue.Y >= Min && MyValue.Y <= Max)
                {
                    OnChanged(this);
                }
            }
        }

        /// <summary>
        /// Reading Value has side effects. Both texts are parsed and clamped, and any box whose
        /// number changed is rewritten.
        /// </summary>
        public PixelSize Value
        {
            get
            {
                PixelSize Result = new PixelSize(Tools.ToDouble(MyTextX.Text), Tools.ToDouble(MyTextY.Text));

                if (Result.X > Max)
                {
                    Result.X = Max;
                }
                else if (Result.X < Min)
                {
                    Result.X = Min;
                }

                if (Result.Y > Max)
                {
                    Result.Y = Max;
                }
                else if (Result.Y < Min)
                {
                    Result.Y = Min;
                }

                // The rewrite keeps the caret and selection where they were. For example, with Max
                // 100, typing 250 in X yields X = 100 and the box text becomes "100".
                if (Result.X != Tools.ToDouble(MyTextX.Text))
                {
                    int MyStart = MyTextX.SelectionStart;
                    int MyLength = MyTextX.SelectionLength;
                    MyTextX.Text = ToMoney(Result.X);
                    MyTextX.SelectionStart = MyStart;
                    MyTextX.SelectionLength = MyLength;
                }

                if (Result.Y != Tools.ToDouble(MyTextY.Text))
                {
                    int MyStart = MyTextY.SelectionStart;
                    int MyLength = MyTextY.SelectionLength;
                    MyTextY.Text = ToMoney(Result.Y);
                    MyTextY.SelectionStart = MyStart;
                    MyTextY.SelectionLength = MyLength;
                }

                return Result;
            }
            // Stores the new pair before filling the boxes, so the change handlers compare against
            // it. Both parts are shown through ToMoney, and Invalidate repaints the text drawn in
            // XY mode.
            set
            {
                if (MyValue != value)
                {
                    MyValue = value;
                    MyTextX.Text = ToMoney(value.X);
                    MyTextY.Text = ToMoney(value.Y);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Formats with one decimal in the current culture, turns a decimal comma into a point,
        /// then drops ".0". For example, 12.0 gives "12" and 12.46 gives "12.5". With F1 a ".0" can
        /// only be the last two characters, so only whole numbers lose their fraction.
        /// </summary>
        public static string ToMoney(double Value)
        {
            return string.Format("{0:F1}", Value).Replace(',', '.').Replace(".0", "");
        }

        /// <summary>
        /// The label takes the first 115 pixels, and a square gap of Height pixels separates two
        /// equal boxes. For Width 315 and Height 25, each box is (315 - 115 - 25) / 2 = 87 wide. X
        /// starts at 115, the gap at 202 and Y at 227.
        /// </summary>
        protected override void OnResize()
        {
            int Height = this.Height;

            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            int Width = (this.Width - 115 - Height) / 2;
            MyTextX.Bounds = new HCRectangle(115, (this.Height - MyTextX.Height) / 2, Width, MyTextX.Height);
            MyTextY.Bounds = new HCRectangle(115 + Height + Width, (this.Height - MyTextY.Height) / 2, Width, MyTextY.Height);
        }

        /// <summary>
        /// The comma is always painted in the gap, which is computed as in OnResize. In XY mode the
        /// stored parts are painted left-aligned where the hidden boxes sit.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            int Height = this.Height;
            int Width = (this.Width - 115 - Height) / 2;

            HCRectangle MyExchangeRect = new HCRectangle(115 + Width, 0, Height, this.Height);
            ArtTools.DrawBoldTextInCenter(e.Graphics, ",", ArtTools.TextHeight, ArtColors.GetTextBrush(false, false, !Enabled), MyExchangeRect);
            
            if (XY)
            {
                HCRectangle MyRectX = new HCRectangle(115, 0, Width, this.Height);
                ArtTools.DrawBoldTextInCenterLeft(e.Graphics, ToMoney(MyValue.X), ArtTools.TextHeight, ArtColors.GetTextBrush(false, false, !Enabled), MyRectX);

                HCRectangle MyRectY = new HCRectangle(115 + Height + Width, 0, Width, this.Height);
                ArtTools.DrawBoldTextInCenterLeft(e.Graphics, ToMoney(MyValue.Y), ArtTools.TextHeight, ArtColors.GetTextBrush(false, false, !Enabled), MyRectY);
            }

            base.OnRender(e);
        }
    }
}
