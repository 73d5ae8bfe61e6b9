using System.Windows.Forms;
using SolbeRia.Art;

namespace SolbeRia
{
    /// <summary>
    /// Mouse data in the receiving control's coordinates. HitTest makes a new event for each level
    /// rather than changing one shared event.
    /// </summary>
    public class HCMouseEvent
    {
        public MouseButtons Button;
        public int X;
        public int Y;
        public float DeltaX;
        public float DeltaY;
        /// <summary>
        /// When set, the event tests for a drop target and does not fire mouse handlers.
        /// </summary>
        public bool DragDrop;

        public HCPoint Location
        {
            get{ return new HCPoint(X, Y); }
        }

        public HCMouseEvent(int NewX, int NewY, MouseButtons NewButton, float NewDeltaX, float NewDeltaY)
        {
            X = NewX;
            Y = NewY;
            DeltaX = NewDeltaX;
            DeltaY = NewDeltaY;
            Button = NewButton;
        }

        public HCMouseEvent(int NewX, int NewY, MouseButtons NewButton, float NewDeltaX, float NewDeltaY, bool NewDragDrop)
        {
            X = NewX;
            Y = NewY;
            DeltaX = NewDeltaX;
            DeltaY = NewDeltaY;
            Button = NewButton;
            DragDrop = NewDragDrop;
        }
    }
}
