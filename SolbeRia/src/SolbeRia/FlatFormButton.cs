/*
 * Draws a flat caption button with a Symbols glyph and raises OnClick when a press is released
 * inside it. The mouse handlers keep Over and Press current and repaint on every change. On a Mac
 * it paints a small circle coloured by symbol, with the glyph shown only while hovered or pressed;
 * elsewhere it fills the whole button by state, using red tones for a close button on a form with
 * no owner.
 */
using SolbeRia.Art;

namespace SolbeRia;

internal class FlatFormButton : HCControl
{
    public event VEmpty? OnClick;

    public FlatFormButton()
    {
        IsSolid = true;
        ClipBounds = true;
        Cursor = HCCursor.Hand;
    }

    /// <summary>
    /// The default glyph is Remove, which the painting treats as the close button.
    /// </summary>
    private Symbols MySymbol = Symbols.Remove;

    public Symbols Symbol
    {
        get { return MySymbol; }
        set { MySymbol = value; }
    }

    private HCColor MyCloseOverColor = IconColors.LightRed;
    private HCColor MyClosePressColor = IconColors.DarkRed;

    public override void OnMouseEnter()
    {
        Over = true;
        Invalidate();
    }

    public override void OnMouseLeave()
    {
        Over = false;
        Invalidate();
    }

    private bool Over, Press;

    public override void OnMouseDown(HCMouseEvent e)
    {
        Press = true;
        Invalidate();
        base.OnMouseDown(e);
    }

    public override void OnMouseUp(HCMouseEvent e)
    {
        Rendering = false;
        Press = false;
        Invalidate();
        // Releasing outside the bounds only clears the press, so dragging off the button cancels
        // the click.
        if (e.X >= 0 && e.Y >= 0 && e.X < Width && e.Y < Height)
        {
            if (OnClick != null)
        {
            OnClick();
        }
        }
        base.OnMouseUp(e);
        Rendering = true;
    }

    private static HCBrush MacCloseBrush = new(new HCColor(255, 59, 71));
    private static HCBrush MacMinBrush = new(new HCColor(255, 189, 0));
    private static HCBrush MacResizeBrush = new(new HCColor(0, 216, 66));
    private static HCBrush MacShadowBrush = new(new HCColor(175, 0, 0, 0));

    public override void OnRender(HCEvent e)
    {
        bool Empty = !FindForm().Focused;
        HCForm MyForm = FindForm();
        if (Tools.IsRunningOnMac)
        {
            e.Graphics.Clear(ArtColors.GetDialog(MyForm));
            // The circle is 12 pixels wide and centred in the button. The glyph box is 45% of
            // that, (int)5.4 = 5, drawn 6 pixels wide and offset (12 - 5) / 2 = 3 pixels into the
            // circle.
            int MacLength = 12;
            int MacLength2 = (int)(MacLength * 0.45);
            HCRectangle MacRect = new((Width - MacLength) / 2, (Height - MacLength) / 2, MacLength, MacLength);
            // An unfocused or missing form gets a plain grey circle with no glyph, whatever the
            // symbol or state.
            if (MyForm == null || !MyForm.Focused)
            {
                e.Graphics.FillEllipse(ArtColors.CurrentGUI.GetBrush(160), MacRect);
            }
            else
            {
                if (MySymbol == Symbols.Remove)
                {
                    e.Graphics.FillEllipse(MacCloseBrush, MacRect);
                }
                else if (MySymbol == Symbols.Minus)
                {
                    e.Graphics.FillEllipse(MacMinBrush, MacRect);
                }
                else if (MySymbol == Symbols.Plus)
                {
                    e.Graphics.FillEllipse(MacResizeBrush, MacRect);
                }
                if (Press)
                {
                    e.Graphics.FillEllipse(ArtColors.ShadowBrush, MacRect);
                }
                if (Press || Over)
                {
                    SymbolHelper.Get(MySymbol).Draw(e.Graphics, MacShadowBrush, new HCRectangleD(MacRect.Left + (MacRect.Width - MacLength2) / 2, MacRect.Top + (MacRect.Height - MacLength2) / 2, MacLength2 + 1, MacLength2 + 1));
                }
            }
        }
        else
        {
            // The glyph side is 45% of the height; a height of 30 gives 13, placed (30 - 13) / 2 =
            // 8 pixels from the top, and one pixel lower for the close button.
            int L = (int)(Height * 0.45);
            // A close button on a form with no owner uses its own red press and hover fills, skips
            // the top line and returns early.
            if (MyForm.Owner == null && MySymbol == Symbols.Remove)
            {
                if (Press)
                {
                    e.Graphics.Clear(MyClosePressColor);
                }
                else if (Over)
                {
                    e.Graphics.Clear(MyCloseOverColor);
                }
                else
                {
                    e.Graphics.Clear(ArtColors.GetDialog(MyForm));
                }
                SymbolHelper.Get(MySymbol).Draw(e.Graphics, ArtColors.GetTextBrush(Over, Press, Empty), new HCRectangleD((Width - L) / 2, 1 + (Height - L) / 2, L, L));
                return;
            }
            if (Press)
            {
                e.Graphics.Clear(ArtColors.Highlight);
            }
            else if (Over)
            {
                e.Graphics.Clear(ArtColors.Over);
            }
            else
            {
                e.Graphics.Clear(ArtColors.GetDialog(MyForm));
            }
            // A top line is drawn unless the form is maximized, with GetPen(220) for a form with
            // no owner and GetPen(200) for an owned one.
            if (!MyForm.IsMaximized)
            {
                if (MyForm.Owner == null)
                {
                    e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(220), 0, 0, Width, 0);
                }
                else
                {
                    e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(200), 0, 0, Width, 0);
                }
            }
            SymbolHelper.Get(MySymbol).Draw(e.Graphics, ArtColors.GetTextBrush(Over, Press, Empty), new HCRectangleD((Width - L) / 2, (Height - L) / 2, L, L));
        }
    }
}
