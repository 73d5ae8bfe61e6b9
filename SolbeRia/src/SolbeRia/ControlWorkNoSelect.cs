/*
 * Solid, clipped area painted in the workspace color; a mouse down only calls SelectAnyControl,
 * and allowed key types come from an IKeyControl parent, else Move.
 */
using SolbeRia.Art;

namespace SolbeRia;

public class ControlWorkNoSelect : HCControl
{
    public ControlWorkNoSelect()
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
        e.Graphics.Clear(ArtColors.AppWorkspace);
        base.OnRender(e);
    }

    public new KeyControlTypes AllowedKeyTypes => Parent != null && Parent is IKeyControl ? ((IKeyControl)Parent).AllowedKeyTypes : KeyControlTypes.Move;
}
