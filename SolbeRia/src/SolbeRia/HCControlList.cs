/*
 * Tracks an owner control's children in two lists. HCControl children are attached through
 * SetParent. BaseControl children are also added to the Controls collection of the hosting Windows
 * Forms form or holder control. Changing HostForm or HostControl moves the native children from
 * the old host to the new one and pushes the new host down through each HCControl child's own
 * list, so the whole subtree follows. Hit testing, focus search and containment walk the HCControl
 * children depth first through their Controls lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolbeRia.Art;

namespace SolbeRia
{
    public class HCControlList
    {
        /// <summary>
        /// When both a form and a holder are set, native children are added to and removed from the
        /// form only.
        /// </summary>
        private HCForm MyHostForm;
        private HCControlHolder MyHostControl;
        private HCControl MyOwner;

        private List<HCControl> MyHCControls = new List<HCControl>();
        private List<BaseControl> MyControls = new List<BaseControl>();

        public HCControlList(HCForm NewHost, HCControl NewOwner)
        {
            MyHostForm = NewHost;
            MyOwner = NewOwner;
        }

        public HCControlList(HCControlHolder NewHostControl, HCControl NewOwner)
        {
            MyHostControl = NewHostControl;
            MyOwner = NewOwner;
        }

        /// <summary>
        /// Box is in the owner's coordinates. The result is the deepest match found in the first
        /// visible, solid child whose bounds contain the box. If no such child exists, the owner is
        /// returned when the box fits inside it, and null otherwise.
        /// </summary>
        public HCControl FindHCControl(HCRectangle Box)
        {
            HCControl Result = null;
            if (MyOwner != null)
            {
                if ((Box.Left >= 0) && (Box.Top >= 0) && (Box.Right <= MyOwner.Width) && (Box.Bottom <= MyOwner.Height))
                {
                    Result = MyOwner;
                }
            }
            HCControl TempControl;
            for (int i = 0; i < MyHCControls.Count; i++)
            {
                TempControl = MyHCControls[i];
                if (TempControl.Visible)
                {
                    if (TempControl.IsSolid)
                    {
                        if (TempControl.Bounds.Contains(Box))
                        {
                            // The box is shifted into the child's coordinates; for example, a
                            // child at (10,20) turns a box at (15,25) into one at (5,5).
                            Result = TempControl.Controls.FindHCControl(new HCRectangle(Box.Left - TempControl.Left, Box.Top - TempControl.Top, Box.Width, Box.Height));
                            break;
                        }
                    }
                }
            }
            return Result;
        }
        public HCForm HostForm
        {
            get { return MyHostForm; }
            set
            {
                // Assigning the current host again does nothing, which avoids removing and
                // re-adding the same children.
                if (MyHostForm != value)
                {
                    if (MyHostForm != null)
                    {
                        for (int i = 0; i < MyControls.Count; i++)
                        {
                            ((Control)MyHostForm).Controls.Remove(MyControls[i]);
                        }
                    }
                    MyHostForm = value;
                    for (int i = 0; i < MyHCControls.Count; i++)
                    {
                        // Each child's list is given the new host as well, so nested children
                        // follow the change recursively.
                        MyHCControls[i].Controls.HostForm = value;
                    }
                    if (MyHostForm != null)
                    {
                        for (int i = 0; i < MyControls.Count; i++)
                        {
                            ((Control)value).Controls.Add(MyControls[i]);
                        }
                    }
                }
            }
        }
        public HCControl Owner
        {
            get { return MyOwner; }
            set
            {
                // Only the reference is replaced; children that are already attached keep the
                // parent they were given when they were added.
                MyOwner = value;
            }
        }
        public HCControlHolder HostControl
        {
            get { return MyHostControl; }
            set
            {
                if (MyHostControl != value)
                {
                    if (MyHostControl != null)
                    {
                        for (int i = 0; i < MyControls.Count; i++)
                        {
                            MyHostControl.Controls.Remove(MyControls[i]);
                        }
                    }
                    MyHostControl = value;
                    for (int i = 0; i < MyHCControls.Count; i++)
                    {
                        MyHCControls[i].Controls.HostControl = value;
                    }
                    if (MyHostControl != null)
                    {
                        for (int i = 0; i < MyControls.Count; i++)
                        {
                            value.Controls.Add(MyControls[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no host set, the control is only tracked here and is attached later, when one of
        /// the host setters runs.
        /// </summary>
        public void Add(BaseControl NewControl)
        {
            MyControls.Add(NewControl);
            if (MyHostForm != null)
            {
                ((Control)MyHostForm).Controls.Add(NewControl);
            }
            else if (MyHostControl != null)
            {
                MyHostControl.Controls.Add(NewControl);
            }
        }

        /// <summary>
        /// The loops run backward because items are removed during the walk. Each HCControl child
        /// has its own list cleared before it is disposed.
        /// </summary>
        public void Clear()
        {
            HCControlHolder Holder = MyHostControl;
            HCForm Form = MyHostForm;
            BaseControl TempControl;
            for (int i = MyControls.Count - 1; i >= 0; i--)
            {
                TempControl = MyControls[i];
                MyControls.Remove(TempControl);
                if (Form != null)
                {
                    ((Control)Form).Controls.Remove(TempControl);
                }
                else if (Holder != null)
                {
                    Holder.Controls.Remove(TempControl);
                }
                TempControl.Dispose();
            }
            HCControl TempHCControl;
            for (int i = MyHCControls.Count - 1; i >= 0; i--)
            {
                TempHCControl = MyHCControls[i];
                TempHCControl.Controls.Clear();
                MyHCControls.Remove(TempHCControl);
                TempHCControl.Dispose();
            }
        }

        /// <summary>
        /// Native children are detached and forgotten here but not disposed, and HCControl children
        /// are left untouched.
        /// </summary>
        public void ClearControls()
        {
            BaseControl TempControl;
            for (int i = MyControls.Count - 1; i >= 0; i--)
            {
                TempControl = MyControls[i];
                MyControls.Remove(TempControl);
                if (MyHostForm != null)
                {
                    ((Control)MyHostForm).Controls.Remove(TempControl);
                }
                else if (MyHostControl != null)
                {
                    MyHostControl.Controls.Remove(TempControl);
                }
            }
        }

        /// <summary>
        /// The control is detached from the host but not disposed.
        /// </summary>
        public void Remove(BaseControl NewControl)
        {
            MyControls.Remove(NewControl);
            if (MyHostForm != null)
            {
                ((Control)MyHostForm).Controls.Remove(NewControl);
            }
            else if (MyHostControl != null)
            {
                MyHostControl.Controls.Remove(NewControl);
            }
        }

        public void Add(HCControl NewControl)
        {
            MyHCControls.Add(NewControl);
            if (MyHostForm != null)
            {
                NewControl.SetParent(MyHostForm, MyOwner);
            }
            else if (MyHostControl != null)
            {
                NewControl.SetParent(MyHostControl, MyOwner);
            }
            else
            {
                // A typed null local selects the SetParent overload that takes an HCForm when
                // there is no host at all.
                HCForm NonForm = null;
                NewControl.SetParent(NonForm, MyOwner);
            }
        }
        public void Remove(HCControl NewControl)
        {
            MyHCControls.Remove(NewControl);
            // The child is removed from the list and unparented but not disposed.
            NewControl.RemoveParent();
        }
        /// <summary>
        /// Checks whether any control inside these lists are the same as NewControl
        /// </summary>
        public bool Contains(HCControl NewControl)
        {
            // Each child is checked directly and then through its own Contains, so the whole
            // subtree is searched.
            for (int i = 0; i < MyHCControls.Count; i++)
            {
                if (MyHCControls[i] == NewControl)
                {
                    return true;
                }
                if (MyHCControls[i].Contains(NewControl))
                {
                    return true;
                }
            }
            return false;
        }

        public bool ContainsFocus()
        {
            for (int i = 0; i < MyHCControls.Count; i++)
            {
                if (MyHCControls[i].Focused)
                {
                    return true;
                }
                if (MyHCControls[i].ContainsFocus())
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// This returns true if focus is already inside. Otherwise it focuses the first enabled,
        /// visible, selectable child in list order, and looks inside non-selectable children along
        /// the way. A disabled or hidden child is skipped together with its subtree.
        /// </summary>
        public bool SelectAnyControl()
        {
            if (ContainsFocus())
            {
                return true;
            }
            for (int i = 0; i < MyHCControls.Count; i++)
            {
                if (MyHCControls[i].Enabled)
                {
                    if (MyHCControls[i].Visible)
                    {
                        if (MyHCControls[i].Selectable)
                        {
                            MyHCControls[i].Focus();
                            return true;
                        }
                        if (MyHCControls[i].SelectAnyControl())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This counts only HCControl children, and the indexer below reads from the same list.
        /// </summary>
        public int Count
        {
            get
            {
                return MyHCControls.Count;
            }
        }

        public HCControl this[int Index]
        {
            get
            {
                return MyHCControls[Index];
            }
        }

        /// <summary>
        /// Native children are removed from the host and disposed, then every HCControl child is
        /// disposed and the list is emptied. Unlike Clear, the children's own lists are not cleared
        /// first.
        /// </summary>
        public void Dispose()
        {
            if (MyControls.Count > 0)
            {
                BaseControl TempControl;
                for (int i = 0; i < MyControls.Count; i++)
                {
                    TempControl = MyControls[i];
                    if (MyHostForm != null)
                    {
                        ((Control)MyHostForm).Controls.Remove(TempControl);
                    }
                    else if (MyHostControl != null)
                    {
                        MyHostControl.Controls.Remove(TempControl);
                    }
                    TempControl.Dispose();
                }
                MyControls.Clear();
            }
            for (int i = 0; i < MyHCControls.Count; i++)
            {
                MyHCControls[i].Dispose();
            }
            MyHCControls.Clear();
        }
    }
}
