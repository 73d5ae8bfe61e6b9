/*
 * A solid, clipping container that fills itself with the window color and, when clicked, moves
 * focus to a selectable child instead of keeping it. It reports the key types allowed by its
 * parent when that parent implements IKeyControl, and otherwise falls back to Move.
 */
using SolbeRia.Art;

namespace SolbeRia
{
    public class ControlNoSelect : HCControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ControlNoSelect()
        {
            IsSolid = true;
            ClipBounds = true;
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            SelectAnyControl();
        }

        public override void OnRender(HCEvent e)
        {
            e.Graphics.Clear(ArtColors.Window);
            base.OnRender(e);
        }
        public KeyControlTypes AllowedKeyTypes
        {
            get
            {
                if (Parent != null)
                {
                    if (Parent is IKeyControl)
                    {
                        IKeyControl TempIKey = (IKeyControl)Parent;
                        return TempIKey.AllowedKeyTypes;
                    }
                }
                // Move is returned when there is no parent or the parent does not implement
                // IKeyControl.
                return KeyControlTypes.Move;
            }
        }
    }
}
