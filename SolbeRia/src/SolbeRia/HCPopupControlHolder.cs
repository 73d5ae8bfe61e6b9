using System.Collections.Generic;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace SolbeRia
{
    /// <summary>
    /// Holds one popup list control and adds a vertical scroll bar when the list's preferred height
    /// exceeds the holder's height.
    /// </summary>
    public class HCPopupControlHolder : HCControl
    {
        HCControl MyControl;
        ScrollPlus MyScroll = new ScrollPlus();

        public event VString OnSelect;

        public HCPopupControlHolder()
        {
            ClipBounds = true;
            Controls.Add(MyScroll);
            MyScroll.Visible = false;
            // Scrolling works by moving the child's Top to minus the scroll value, never by
            // offsetting the drawing.
            MyScroll.OnValueChanged += new VObject(MyScroll_OnValueChanged);
        }

        public override void Focus()
        {
            if (MyControl != null) MyControl.Focus();
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            Focus();
        }

        void MyScroll_OnValueChanged(object Value)
        {
            if (MyControl != null)
            {
                // Rendering is turned off during the move so the Top change and the invalidate it
                // triggers draw once. It is skipped when no form hosts the control.
                if (Controls.HostForm != null)
                {
                    Rendering = false;
                }

                MyControl.Top = -MyScroll.Value;

                if (Controls.HostForm != null)
                {
                    Rendering = true;
                }
            }
        }

        public HCControl Control
        {
            get { return MyControl; }
            // The handlers are detached from the old control before the swap so a replaced list no
            // longer drives this holder. A non-list control gets no handlers.
            set
            {
                if (MyControl != null)
                {
                    Controls.Remove(MyControl);

                    if (MyControl is IPopupControlList)
                    {
                        (MyControl as IPopupControlList).OnSelectionChanged -= new VObject(PopupControlHolder_OnSelectionChanged);
                        (MyControl as IPopupControlList).OnSelect -= new VString(PopupControlHolder_OnSelect);
                        (MyControl as IPopupControlList).OnMouseWheelChanged -= new VFloat(PopupControlHolder_OnMouseWheelChanged);
                    }
                }

                MyControl = value;

                if (MyControl != null)
                {
                    Controls.Add(MyControl);

                    if (MyControl is IPopupControlList)
                    {
                        (MyControl as IPopupControlList).OnSelectionChanged += new VObject(PopupControlHolder_OnSelectionChanged);
                        (MyControl as IPopupControlList).OnSelect += new VString(PopupControlHolder_OnSelect);
                        (MyControl as IPopupControlList).OnMouseWheelChanged += new VFloat(PopupControlHolder_OnMouseWheelChanged);
                    }
                }

                // The layout is redone after every swap, including a swap to null, so the scroll
                // bar and child bounds match the new content.
                OnResize();
            }
        }

        void PopupControlHolder_OnMouseWheelChanged(float DeltaY)
        {
            // One wheel step of 12 units moves one SmallChange. For example, DeltaY 24 with
            // SmallChange 5 scrolls up by 10.
            MyScroll.Value -= (int)(DeltaY / 12f * MyScroll.SmallChange);
        }

        void PopupControlHolder_OnSelect(string Value1)
        {
            if (OnSelect != null)
            {
                OnSelect(Value1);
            }
        }

        void PopupControlHolder_OnSelectionChanged(object Value)
        {
            FitScroll();
        }

        /// <summary>
        /// Scrolls just enough to bring the selection box into view: down when its bottom is below
        /// the view, up when its top is above it. With no height there is nothing to fit.
        /// </summary>
        void FitScroll()
        {
            if (Height > 0 && MyControl != null)
            {
                // This assumes the child is an IPopupControlList. A control of another kind makes
                // this line throw.
                HCRectangle B = (MyControl as IPopupControlList).GetSelectionBox();

                if (B.Bottom - MyScroll.Value > Height)
                {
                    MyScroll.Value = B.Bottom - Height;
                }
                else
                {
                    if (B.Top < MyScroll.Value)
                    {
                        MyScroll.Value = B.Top;
                    }
                }
            }
        }

        public void Arrange()
        {
            OnResize();
        }

        /// <summary>
        /// NewWidth is ignored and the current Width is used.
        /// </summary>
        public int GetPreferredHeight(int NewWidth)
        {
            if (MyControl != null)
                return (MyControl as IPopupControlList).GetPreferredHeight(Width);
            
            return 0;
        }

        /// <summary>
        /// Preferred height is measured at full width first. If it overflows, the scroll range is
        /// set from that height, and the height is then measured again at the narrower width left
        /// beside the bar.
        /// </summary>
        protected override void OnResize()
        {
            int ControlHeight = 0;

            if (MyControl != null)
                ControlHeight = (MyControl as IPopupControlList).GetPreferredHeight(Width);

            if (MyControl != null && ControlHeight > Height)
            {
                // The maximum is the overflow. A 300 high list in a 200 high holder scrolls from 0
                // to 100.
                MyScroll.Maximum = ControlHeight - Height;
                MyScroll.Visible = true;
                ControlHeight = (MyControl as IPopupControlList).GetPreferredHeight(Width - Tools.VScrollWidth);
            }
            else
            {
                MyScroll.Visible = false;
            }

            if (MyScroll.Visible)
            {
                int VW = Tools.VScrollWidth;
                MyScroll.Bounds = new HCRectangle(Size.Width - VW, 0, VW, Size.Height);
                if (MyControl != null)
                    MyControl.Bounds = new HCRectangle(0, -MyScroll.Value, Size.Width - VW, ControlHeight);
            }
            else
            {
                if (MyControl != null)
                    MyControl.Bounds = new HCRectangle(0, 0, Size.Width, ControlHeight);
            }

            // This runs last so the selection stays visible after the resize.
            FitScroll();
        }
    }
}
