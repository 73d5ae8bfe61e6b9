/*
 * Picks a member of the Symbols enumeration. The chosen symbol is drawn in a field right of a
 * 115-pixel name label. A click on that field or on the side button opens a shapes popup at the
 * cursor. Choosing an entry parses its name back into the enumeration, repaints the control and
 * raises OnChanged. The Value setter only stores the symbol, without repainting or raising
 * OnChanged.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
    class PropertySymbol : HCControl, IPropertyInput
    {
        public PropertySymbol()
        {
            MyValue = Symbols.Symbol_None;

            MyMore = new HCButton();
            MyName = new PropertyName();
            this.Controls.Add(MyName);
            this.Controls.Add(MyMore);

       
            MyMore.Icon = new Drawable( Symbols.Symbol_Down );
            MyMore.Arrangement = ButtonArrangements.Icon;
            MyMore.Click += new VObject(MyMore_Click);

            this.Height = ArtTools.PropertyMediumHeight;
    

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
        /// The popup is created on first use and reused afterwards, so its OnSelect handler is
        /// attached only once.
        /// </summary>
        private ShapesPopup GetPopup()
        {
            if (MyShapesPopup == null)
            {
                MyShapesPopup = new ShapesPopup();
                MyShapesPopup.OnSelect += new VObjectString(MyShapesPopup_OnSelect);
            }
            return MyShapesPopup;
        }

        /// <summary>
        /// The second argument is taken as an enum member name. Enum.Parse throws for a name that
        /// is not a member of Symbols.
        /// </summary>
        private void MyShapesPopup_OnSelect(object Value1, string Value2)
        {
            MyValue = (Symbols)Enum.Parse(typeof(Symbols), Value2);
            Invalidate();

   
            if (OnChanged != null)
            {
                OnChanged(this);
            }
        }

        private void Art_OnInterfaceSizeChanged()
        {
            this.Height = ArtTools.PropertyMediumHeight;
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

        /// <summary>
        /// Releasing the mouse right of the label and inside the control's height opens the popup,
        /// just as the button does.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            if (e.X > 115 && e.Y > 0 && e.Y < this.Height)
            {
                MyMore_Click(null);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Hover state chooses between the over brush and the input brush for the field background.
        /// </summary>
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
        /// The screen cursor position is converted to this control's coordinates. The popup is then
        /// shown by the parent's host form relative to Parent, so the control must already have a
        /// parent.
        /// </summary>
        private void MyMore_Click(object Value)
        {
      
            HCPoint MyPoint = SystemInformation.CursorPosition;
            MyPoint = ScreenToPoint(MyPoint);
            Parent.Controls.HostForm.ShowPopup(GetPopup(),Parent, MyPoint);
        }

        public Symbols Value
        {
            get
            {
                return MyValue;
            }
            set
            {
                if (MyValue != value )
                {
                    MyValue = value;
                }

  
            }
        }

        /// <summary>
        /// The button is a square of Height - 4, pinned near the right edge and two pixels from the
        /// top.
        /// </summary>
        protected override void OnResize()
        {   
            MyName.Bounds = new HCRectangle(0, 0,115, this.Height);
            
            MyMore.Bounds = new HCRectangle(Width - Height + 4, 2, Height - 4, Height - 4);
        }

        /// <summary>
        /// The field runs from x 115 to just left of the button, and the symbol is a centred square
        /// two pixels smaller than the field's height. For Width 215 and Height 25, the field is 78
        /// by 24 and the symbol square is 22 wide at x 143. Symbol_None draws nothing.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            HCRectangle BackRect = new HCRectangle(115, 0, Width - 115 + 3 - Height, this.Height - 1);
            
            HCRectangleD ValueRect = new HCRectangleD(115 + (BackRect.Width - (BackRect.Height - 2)) / 2, 1, BackRect.Height - 2, BackRect.Height - 2);

            if (MyOver)
            {
                e.Graphics.FillFlatRectangle(ArtColors.OverBrush, BackRect);
            }
            else
            {
                e.Graphics.FillFlatRectangle(ArtColors.InputBrush, BackRect);
            }

            if ( MyValue != Symbols.Symbol_None )
            {
                SymbolHelper.Get(MyValue).Draw(e.Graphics, ArtColors.InputTextBrush, ValueRect);
            }

            base.OnRender(e);
        }

        HCButton MyMore;
        PropertyName MyName;
        Symbols MyValue;

        bool MyOver = false;

        public event VObject OnChanged;

        ShapesPopup MyShapesPopup;
    }
}
