/*
 * Shows one property-grid row: a label in the left 115 pixels, a shaded area holding an optional
 * icon, and a zoom button at the right edge. Editing is handed to whoever handles OnEdit. A click
 * on the button, or a release anywhere right of the label column, runs MyMore_Click, and OnChanged
 * follows only when that handler returns true. Setting Value only stores it and raises no event.
 */
using SolbeRia.Art;
using SolbeRia;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    class PropertyCustom : HCControl, IPropertyInput
    {        
        public event VObject OnChanged;
        public event BoolObject OnEdit;
        object MyValue;
        bool MyOver;
        HCButton MyMore;
        PropertyName MyName;
        IDrawable MyIcon;

        public PropertyCustom()
            : base()
        {
            MyMore = new HCButton();
            MyName = new PropertyName();            
            MyIcon = Drawable.None;

            this.Controls.Add(MyName);
            this.Controls.Add(MyMore);

            MyMore.Icon = new Drawable(Symbols.Zoom);
            MyMore.Arrangement = ButtonArrangements.IconOnly;
            MyMore.Click += new VObject(MyMore_Click);
            this.Height = ArtTools.PropertyMediumHeight;
            CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged += new VEmpty(Art_OnInterfaceSizeChanged);
        }

        /// <summary>
        /// Removing a newly built delegate works because delegates with the same target and method
        /// compare equal. Without this, the static events would keep referencing the disposed row.
        /// </summary>
        public override void Dispose()
        {
            CyratroSettings.OnLanguageChanged -= new VEmpty(CyratroSettings_OnLanguageChanged);
            ArtTools.OnInterfaceSizeChanged -= new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertySmallHeight;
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
            // The 115-pixel test matches the label width used in OnResize, so a release over the
            // shaded area acts like a button click. The Y test rejects releases dragged above or
            // below the row.
            if (e.X > 115 && e.Y > 0 && e.Y < this.Height)            
                MyMore_Click(null);            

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

        public IDrawable Icon
        {
            get { return MyIcon; }
            set { MyIcon = value; }
        }
        public LangText Name
        {
            get { return MyName.Text; }
            set { MyName.Text = value; }
        }

        /// <summary>
        /// OnChanged needs both events to have a subscriber and the edit handler to return true, so
        /// a cancelled edit notifies nobody.
        /// </summary>
        void MyMore_Click(object Value)
        {
            if (OnEdit != null && OnEdit(this))
                if (OnChanged != null)
                    OnChanged(this);
        }

        public object Value
        {
            get
            {
                return MyValue;
            }
            set
            {
                if (MyValue != value)
                {
                    MyValue = value;
                }
            }
        }
        protected override void OnResize()
        {
            MyName.Bounds = new HCRectangle(0, 0, 115, Height);
            // The button is a square Height-2 pixels wide that ends flush with the right edge.
            MyMore.Bounds = new HCRectangle(Width - Height + 2, 1, Height - 2, Height - 2);
        }

        public override void OnRender(HCEvent e)
        {
            // The shaded area runs from the label to just before the button. For Width 300 and
            // Height 24 it is 152 wide and 23 high, starting at x 115.
            HCRectangle Box = new HCRectangle(115, 0, Width - 124 - Height, Height - 1);
            if (MyOver)
                e.Graphics.FillFlatRectangle(ArtColors.OverBrush, Box);
            else
                e.Graphics.FillFlatRectangle(ArtColors.InputBrush, Box);

            if (!Icon.IsNone)
            {
                // The icon is centred as a square two pixels shorter than the area. With the 152
                // by 23 area above, Border is 21 and the square sits at x 180, y 1.
                int Border = Box.Height - 2;
                Box = new HCRectangle(Box.Left + (Box.Width - Border) / 2, 1, Border, Border);
                Icon.Draw(e.Graphics, Box, ArtColors.DrawStyle(MyOver));
            }

            base.OnRender(e);
        }
    }
}
