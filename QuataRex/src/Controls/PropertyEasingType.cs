/*
 * Shows a named property that holds an easing type. It draws a small plot of the chosen curve and
 * the type's localized name, next to a button that opens EasingTypeForm. A mouse-up anywhere right
 * of the label also opens the dialog. Picking OK stores the type, repaints and raises OnChanged,
 * while setting Value in code only stores it. Hover state switches the panel brush, and the
 * control's height follows the interface size setting.
 */
using QuataRex.CustomValues;
using QuataRex.Forms;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
namespace QuataRex.Controls
{
    class PropertyEasingType : HCControl, IPropertyInput
    {
        EasingTypes MyValue = EasingTypes.QuadraticEase;
        /// <summary>
        /// True while the pointer is over the control; OnRender uses it to choose the panel brush.
        /// </summary>
        bool MyOver;

        HCButton MyMore = new HCButton();
        PropertyName MyName = new PropertyName();

        public event VObject OnChanged;

        public PropertyEasingType()
        {
            Controls.Add(MyName);
            Controls.Add(MyMore);
            MyMore.Icon = new Drawable(Symbols.Function);
            MyMore.Arrangement = ButtonArrangements.ToolButton;
            MyMore.Click += new VObject(MyMore_Click);
            Height = ArtTools.PropertyMediumHeight;
            CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
            ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
        }
        void Art_OnInterfaceSizeChanged()
        {
            Height = ArtTools.PropertyMediumHeight;
        }
        public LangText Help
        {
            get { return MyName.Help; }
            set { MyName.Help = value; }
        }
        public override void OnMouseDown(HCMouseEvent e)
        {
            MyMore.Focus();
            base.OnMouseDown(e);
        }
        public override void OnMouseUp(HCMouseEvent e)
        {
            // A release right of the 115-pixel label column, within the control's height, opens
            // the dialog just like the button.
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
        public LangText Name
        {
            get { return MyName.Text; }
            set { MyName.Text = value; }
        }
        void MyMore_Click(object Value)
        {
            EasingTypeForm screen = EasingTypeForm.Create();
            screen.EasingType = MyValue;
            // Only an OK result replaces MyValue, repaints and notifies listeners; cancelling
            // leaves everything unchanged.
            if (screen.ShowDialog(Controls.HostForm) == DialogResult.OK)
            {
                MyValue = screen.EasingType;
                Invalidate();
                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }
        public EasingTypes Value
        {
            get { return MyValue; }
            set
            {
                // Setting the value in code neither repaints nor raises OnChanged.
                if (MyValue != value)
                {
                    MyValue = value;
                }
            }
        }
        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // Square button flush with the right edge, inset by a few pixels.
            MyMore.Bounds = new HCRectangle(Width - Height + 4, 2, Height - 4, Height - 4);
        }
        public override void OnRender(HCEvent e)
        {
            // The panel ends just left of the button, whose left edge is at Width - Height + 4.
            HCRectangle TextPanelRectangle = new HCRectangle(115, 0, Width - 115 + 3 - Height, Height - 1);
            if (MyOver)
            {
                e.Graphics.FillFlatRectangle(ArtColors.OverBrush, TextPanelRectangle);
            }
            else
            {
                e.Graphics.FillFlatRectangle(ArtColors.InputBrush, TextPanelRectangle);
            }
            HCRectangle GraphRectangle = new HCRectangle(TextPanelRectangle.Left + 2, TextPanelRectangle.Top + 2, TextPanelRectangle.Height - 4, TextPanelRectangle.Height - 4);
            // The curve's 0 to 1 range fills the middle 52% of the square graph. Values below 0 or
            // above 1 land in the shaded strips drawn above and below. For a 19-pixel graph,
            // Limits starts 4 pixels down and is 9 pixels tall.
            HCRectangle Limits = new HCRectangle(GraphRectangle.Left, GraphRectangle.Top + (int)(GraphRectangle.Height * 0.24), GraphRectangle.Width, (int)(GraphRectangle.Height * 0.52));
            e.Graphics.FillRectangle(ArtColors.InputBrush, GraphRectangle);
            e.Graphics.FillRectangle(ArtColors.LightShadowBrush, GraphRectangle.Left, GraphRectangle.Top, GraphRectangle.Width, Limits.Top - GraphRectangle.Top);
            e.Graphics.FillRectangle(ArtColors.LightShadowBrush, GraphRectangle.Left, Limits.Bottom, GraphRectangle.Width, GraphRectangle.Bottom - Limits.Bottom);
            e.Graphics.DrawRectangle(ArtColors.InputEdgePen, GraphRectangle);
            double Inc = 0.05;
            double CurrentValue = EasingFunctions.Calculate(Value, 0);
            double NextValue = 0;
            // Joins points 0.05 apart in t, mapping an output of 0 to Limits.Bottom and 1 to
            // Limits.Top.
            for (double i = Inc; i <= 1; i += Inc)
            {
                NextValue = EasingFunctions.Calculate(Value, i);
                e.Graphics.DrawLineD(
                    IconColors.RedPen,
                    Limits.Left + ((float)((i - Inc) * Limits.Width)),
                    Limits.Bottom - ((float)(CurrentValue * Limits.Height)),
                    Limits.Left + ((float)(i * Limits.Width)),
                    Limits.Bottom - ((float)(NextValue * Limits.Height)));
                CurrentValue = NextValue;
            }
            // The name is looked up through Lang using the enum member's name and drawn right of
            // the graph square.
            ArtTools.DrawTextInCenterLeft(e.Graphics, Lang.Get(MyValue.ToString()), ArtTools.TextHeight, ArtColors.InputTextBrush, new HCRectangle(TextPanelRectangle.Left + 2 + TextPanelRectangle.Height, TextPanelRectangle.Top + 2, TextPanelRectangle.Width - TextPanelRectangle.Height - 2, TextPanelRectangle.Height - 4));
            base.OnRender(e);
        }
    }
}
