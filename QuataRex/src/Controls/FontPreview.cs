/*
 * Draws an input-style box with a shadow band along its top and left edges, then renders a fixed
 * sample string in the assigned web font inside it. The text is clipped to the box and skipped
 * when no font is set.
 */
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;

namespace QuataRex.Controls;

internal class FontPreview : HCControl
{

    #region Variables

    #region External

    private WebFont MyWebFont = null;
    public WebFont Font
    {
        get { return MyWebFont; }
        set { MyWebFont = value; }
    }

    #endregion

    #region Internal

    private string MyText = "ABC abc 123";

    #endregion

    #endregion

    #region Render

    public override void OnRender(HCEvent e)
    {
        HCRectangle rec = new HCRectangle(0, 0, Width, Height);

        e.Graphics.FillFlatRectangle(ArtColors.InputBrush, rec);
        e.Graphics.DrawRectangle(ArtColors.ControlDarkPen, rec);

        // Draw Shadow
        HCPath sh = new HCPath();
        sh.AddLine(rec.Left, rec.Top, rec.Right, rec.Top);
        // The three segments outline an L-shaped band, ShadowOffset thick, along the top edge and
        // down the left edge.
        sh.AddLine(rec.Right, rec.Top + ArtTools.ShadowOffset, rec.Left + ArtTools.ShadowOffset, rec.Top + ArtTools.ShadowOffset);
        sh.AddLine(rec.Left + ArtTools.ShadowOffset, rec.Bottom, rec.Left, rec.Bottom);
        e.Graphics.FillPath(ArtColors.ShadowBrush, sh);

        // Clip, erase this:
        e.Graphics.SaveState();
        // Saving the state first lets RestoreState drop this clip, so base.OnRender draws without
        // it.
        e.Graphics.ClipRectangle(rec, GraphicsClipTypes.Custom);

        // Draw preview font:
        rec = new HCRectangle(rec.Left + 5, rec.Top + 5, rec.Width - 10, rec.Height - 10);

        if (MyWebFont != null)
        {
            MyWebFont.Render(e.Graphics, MyText, HCBrush.Black, rec, 1,
                false, false, true, ArtColors.ShadowBrush, 1, 1);
        }

        // Erase clip:
        e.Graphics.RestoreState();

        // Call base:
        base.OnRender(e);
    }

    #endregion

}
