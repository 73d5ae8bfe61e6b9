/*
 * A clickable button that draws a frame matching its state and a symbol centred inside it. A mouse
 * press focuses the parent, marks the button pressed and records the grab point. Moving more than
 * 4 pixels on both axes while pressed raises Drag. A release raises Click only if the button is
 * still pressed at that moment. The hover flag and the pressed flag, set by these handlers, decide
 * in OnRender which frame and which symbol brush are drawn.
 */
using System;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls;

public class FlatButton : HCControl
{

    #region Variables

    #region Internal

    /// <summary>
    /// Backing value of Pressed: set by a mouse press, cleared by the release or by a drag that has
    /// a handler.
    /// </summary>
    private bool MyPressed;
    private string MyId;
    private Symbols MySymbol = Symbols.None;
    private bool MyOver;
    /// <summary>
    /// Position of the last mouse press, the centre of the drag threshold checked in OnMouseMove.
    /// </summary>
    private HCPoint GrabPoint;

    #endregion

    #region External

    public event VObject Click;
    public event VObject Drag;

    #endregion

    #endregion

    #region Init

    public FlatButton()
    {
        Cursor = HCCursor.Hand;
    }

    #endregion

    #region Events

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

    public string Id
    {
        get { return MyId; }
        set { MyId = value; }
    }

    public Symbols Symbol
    {
        get { return MySymbol; }
        set { MySymbol = value; }
    }

    /// <summary>
    /// Rendering is switched off while focus and the press state change, then switched back on at
    /// the end; focus goes to the parent, not to the button itself.
    /// </summary>
    public override void OnMouseDown(HCMouseEvent e)
    {
        // Process event:
        Rendering = false;
        if (Parent != null)
        {
            Parent.Focus();
        }
        Pressed = true;
        GrabPoint = new HCPoint(e.X, e.Y);
        Invalidate();

        Rendering = true;
    }

    public override void OnMouseMove(HCMouseEvent e)
    {
        if (Pressed == true)
        {
            // Both axes must leave the ±4 band, and the bounds are strict. With a grab at (10,10),
            // a move to (15,12) starts no drag because y is still inside 6..14, while a move to
            // (15,15) does.
            if ((e.X < GrabPoint.X - 4 || e.X > GrabPoint.X + 4)
                && (e.Y < GrabPoint.Y - 4 || e.Y > GrabPoint.Y + 4))
            {
                // With no Drag handler, Pressed stays set, so the release still raises Click.
                if (Drag != null)
                {
                    // Pressed is cleared before Drag so the drag fires only once and the following
                    // mouse up does not draw a pressed button; no Click fires on that release.
                    Pressed = false;
                    Drag(this);
                }
            }
        }
    }

    public override void OnMouseUp(HCMouseEvent e)
    {
        // The host form's rendering is paused while the pressed state clears and Click runs, then
        // resumed; both steps are skipped when there is no host form.
        HCForm ParentForm = Controls.HostForm;
        if (ParentForm != null)
        {
            ParentForm.Rendering = false;
        }

        // Process:
        bool WasPressed = Pressed;
        Pressed = false;
        Invalidate();

        if (WasPressed && Click != null)
        {
            Click(this);
        }

        if (ParentForm != null)
        {
            ParentForm.Rendering = true;
        }
    }

    private bool Pressed
    {
        set { MyPressed = value; }
        get { return MyPressed; }
    }

    #endregion

    #region Render

    public override void OnRender(HCEvent e)
    {
        HCRectangle rec = new HCRectangle(0, 0, Width, Height);

        int _Width = 0;
        // Compute symbol around button space:
        HCRectangle box = new HCRectangle();

        int _Gap = 0;
        // The gap is 15% of the width and is applied on all four sides. For example, Width 40 and
        // Height 30 give a gap of 6 and an inner area of 28x18.
        _Gap = (int)(Width * 0.15);

        HCRectangle _rec = new HCRectangle(_Gap, _Gap, rec.Width - _Gap - _Gap, rec.Height - _Gap - _Gap);
        // Save uses the full inner width. Other symbols use min(width, 0.9·height): 28 vs 16.2
        // gives 16, so the box is centred at left 6+round(14−8)=12, top 6+round(9−8)=7, size
        // 16x16.
        if (Symbol == Symbols.Save)
        {
            _Width = _rec.Width;
        }
        else
        {
            _Width = (int)Math.Min(_rec.Width, _rec.Height * 0.9);
        }

        box = new HCRectangle(_rec.Left + Tools.RoundDouble(_rec.Width * 0.5 - _Width * 0.5),
            _rec.Top + Tools.RoundDouble(_rec.Height * 0.5f - _Width * 0.5), _Width, _Width);

        // The frame is chosen in priority order: disabled, pressed, focused, hovered, and
        // otherwise a flat window fill with a light outline.
        if (Enabled == false)
        {
            ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Disabled);
        }
        else if (Pressed == true)
        {
            ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Pressed);
        }
        else if (Focused == true)
        {
            ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Focused);
        }
        else if (MyOver == true)
        {
            ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Hot);
        }
        else
        {
            e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, rec);
            e.Graphics.DrawRectangle(ArtColors.CurrentGUI.GetPen(200), rec);
        }

        // Symbol:
        if (box.Width > 0 && Symbol != Symbols.None)
        {
            // In the idle state the symbol uses a fixed GUI brush; in every other state it uses
            // the text brush for hover, press and disabled.
            if (Enabled == true && Pressed == false && MyOver == false && Focused == false)
            {
                SymbolHelper.Get(Symbol).Draw(e.Graphics, ArtColors.CurrentGUI.GetBrush(140),
                    new HCRectangleD(box.Left, box.Top, box.Width - 1, box.Height - 1));
            }
            else
            {
                SymbolHelper.Get(Symbol).Draw(e.Graphics,
                    ArtColors.GetTextBrush(MyOver, Pressed, Enabled == false),
                    new HCRectangleD(box.Left, box.Top, box.Width - 1, box.Height - 1));
            }
        }
    }

    #endregion

}
