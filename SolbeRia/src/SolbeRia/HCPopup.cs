/*
 * Hosts one child control inside a floating panel surrounded by a translucent shadow margin.
 * Assigning Control moves the child into Controls, and OnResize lays it out inside the margins and
 * padding. OnRender paints the shadow, then the panel, then lets the base draw on top. Mouse
 * presses inside the panel pass focus to the child, while presses in the margin ask the host form
 * to hide popups.
 */
using System;
namespace SolbeRia
{
    public class HCPopup: HCControl
    {
        /// <summary>
        /// The margins are asymmetric: the wider right and bottom margins leave more shadow on
        /// those sides of the panel.
        /// </summary>
        public const int MarginLeft = 3;
        public const int MarginTop = 3;
        public const int MarginRight = 12;
        public const int MarginBottom = 12;
        public const int Padding = 2;
        private HCControl MyControl;

        public HCPopup()
            :
            base()
        {
        }

        public override bool InPopup
        {
            get { return true; }
        }

        public override void Focus()
        {
            if (MyControl != null)
                MyControl.Focus();
        }

        public virtual int PreferredWidth
        {
            // Grows with the interface size, e.g. 208 when InterfaceSize is 2.
            get { return 200 + Art.ArtTools.InterfaceSize * 4; }
        }

        public virtual int PreferredHeight
        {
            get { return 220; }
        }

        public HCControl Control
        {
            get
            {
                return MyControl;
            }
            set
            {
                if (MyControl != null)
                {
                    Controls.Remove(MyControl);
                }
                // The new control gets its bounds only on the next OnResize.
                MyControl = value;
                if (MyControl != null)
                {
                    Controls.Add(MyControl);
                }
            }
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            // The comparisons are strict, so a press on the panel's edge hides popups; at 200 by
            // 220, only X in 4..187 and Y in 4..207 give focus.
            if (e.X > MarginLeft && e.Y > MarginTop && e.X < (Width - MarginRight) && e.Y < (Height - MarginBottom))
            {
                Focus();
            }
            else
            {
                Controls.HostForm.HidePopups();
            }
        }

        protected override void OnResize()
        {
            if (MyControl != null)
            {
                // At 200 by 220 the child gets (5, 5, 181, 201).
                MyControl.Bounds = new Art.HCRectangle(MarginLeft + Padding, 
                    MarginTop + Padding, 
                    Width - MarginLeft - MarginRight - Padding * 2, 
                    Height - MarginTop - MarginBottom - Padding * 2);
            }
        }

        public override void OnRender(HCEvent e)
        {
            Art.HCRectangle r1 = new Art.HCRectangle(MarginLeft, MarginTop, Width - MarginLeft - MarginRight, Height - MarginTop - MarginBottom);
            Art.HCRectangle re = new Art.HCRectangle(0, 0, Width, Height);
            float fScale = (float)MarginLeft / Math.Min(r1.Width, r1.Height);
            Art.HCPath path = new Art.HCPath();
            path.AddRectangle(r1);
            // RestoreState undoes the exclusion clip, so the panel fill and the base rendering
            // below are not clipped.
            e.Graphics.SaveState();
            e.Graphics.ClipPath(path, GraphicsClipTypes.Exclude);
            Art.ArtTools.FillRoundRectangle(e.Graphics, new Art.HCColor(50, 0, 0, 0), new Art.HCColor(0, 0, 0, 0), re, fScale * 3);
            e.Graphics.Smooth();
            e.Graphics.RestoreState();
            e.Graphics.FillFlatRectangle(Art.ArtColors.InfoBrush, r1);
            base.OnRender(e);
        }
    }
}
