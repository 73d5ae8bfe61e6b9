/*
 * Two popups, each hosting a list inside an HCPopupControlHolder and relaying the holder's
 * selection as their own OnSelect event, with the popup itself as sender. The constructor puts the
 * holder into the popup and the list into the holder; PopupSelect uses an HCSelectList and
 * PopupCombo an HCComboList. Both compute their height and inner bounds with the same 19-pixel
 * border allowance (3 + 12 + 2 + 2).
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{



    public class PopupSelect : HCPopup
    {

        public HCFont Font
        {
            get { return MyList.Font; }
            set { MyList.Font = value; }
        }

        public event VObjectString OnSelect;

        void MyHolder_OnSelect(string Value1)
        {
            if (OnSelect != null)
            {
                OnSelect(this, Value1);
            }
        }

        /// <summary>
        /// Assigning the choices re-arranges the holder, so its preferred height reflects the new
        /// list.
        /// </summary>
        public LangText[] Choice
        {
            get { return MyList.Choice; }
            set
            {
                MyList.Choice = value;
                MyHolder.Arrange();
            }
        }

        private HCPopupControlHolder MyHolder = new HCPopupControlHolder();
        private HCSelectList MyList = new HCSelectList();

        public PopupSelect()
        {
            Control = MyHolder;
            MyHolder.Control = MyList;
            MyHolder.OnSelect += new VString(MyHolder_OnSelect);
        }

        public int CurrentSelected
        {
            get { return MyList.CurrentSelected; }
            set { MyList.CurrentSelected = value; Invalidate(); }
        }

        public override int PreferredHeight
        {
            get
            {
                // Adds the 19-pixel border to the holder's own height and caps the total at 220: a
                // holder wanting 150 gives 169, and one wanting 300 gives 220.
                return Math.Min(220, MyHolder.GetPreferredHeight(PreferredWidth) + 2 + 2 + 3 + 12);
            }
        }

        protected override void OnResize()
        {
            // Places the holder 5 pixels in and shrinks it by the same 19 pixels that
            // PreferredHeight added.
            MyHolder.Bounds = new HCRectangle(5, 5, Width - 3 - 12 - 2 - 2, Height - 3 - 12 - 2 - 2);
        }

    }

    /// <summary>
    /// Same layout and event relay as PopupSelect, built around an HCComboList whose IsFont setting
    /// is passed through.
    /// </summary>
    public class PopupCombo : HCPopup
    {

        void MyHolder_OnSelect(string Value1)
        {
            if (OnSelect != null)
            {
                OnSelect(this, Value1);
            }
        }

        public LangText[] Choice
        {
            get { return MyList.Choice; }
            set
            {
                MyList.Choice = value;
                MyHolder.Arrange();
            }
        }

        public bool IsFont
        {
            get { return MyList.IsFont; }
            set { MyList.IsFont = value; }
        }

        public event VObjectString OnSelect;

        private HCPopupControlHolder MyHolder = new HCPopupControlHolder();
        private HCComboList MyList = new HCComboList();

        public PopupCombo()
        {
            Control = MyHolder;
            MyHolder.Control = MyList;
            MyHolder.OnSelect += new VString(MyHolder_OnSelect);
        }

        public int CurrentSelected
        {
            get { return MyList.CurrentSelected; }
            set { MyList.CurrentSelected = value; Invalidate(); }
        }

        public override int PreferredHeight
        {
            get
            {
                return Math.Min(220, MyHolder.GetPreferredHeight(PreferredWidth) + 2 + 2 + 3 + 12);
            }
        }

        protected override void OnResize()
        {
            MyHolder.Bounds = new HCRectangle(5, 5, Width - 3 - 12 - 2 - 2, Height - 3 - 12 - 2 - 2);
        }

    }

}
