/*
 * A focusable check box that flips Value when a mouse button or the Return key is released.
 * OnChanged is raised whenever Value actually changes, including when code sets it. The press,
 * focus and hover states choose the box frame. The check mark is drawn only for a true Value, and
 * a disabled box draws nothing at all.
 */
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls;

public class HCCheckBox : HCControl
{
    #region Variables

    #region Internal

    private bool MyPressed;
    private string MyId;
    /// <summary>
    /// Turning HoldValue off also clears the pressed state.
    /// </summary>
    private bool MyHoldValue;

    #endregion

    #region External

    public event VObject OnChanged;

    private bool MyOver;

    #endregion

    private bool MyValue;

    #endregion

    #region Init

    public HCCheckBox()
    {
        Selectable = true;
        Cursor = HCCursor.Hand;
        IsSolid = true;
    }

    #endregion

    #region External

    public bool Value
    {
        get { return MyValue; }
        set
        {
            if (MyValue != value)
            {
                // Value is stored and a repaint requested before OnChanged runs, so handlers
                // already see the new value.
                MyValue = value;

                Invalidate();

                if (OnChanged != null)
                {
                    OnChanged(this);
                }
            }
        }
    }

    public string Id
    {
        set { MyId = value; }
        get { return MyId; }
    }

    public bool HoldValue
    {
        set
        {
            MyHoldValue = value;
            if (!MyHoldValue)
            {
                MyPressed = false;
            }
        }
        get { return MyHoldValue; }
    }

    #endregion

    #region Events

    protected override void OnGotFocus()
    {
        Invalidate();
    }

    protected override void OnLostFocus()
    {
        Invalidate();
    }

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

    public override void OnMouseDown(HCMouseEvent e)
    {
        // Process event:
        Focus();
        Pressed = true;
        Invalidate();
    }

    public override void OnMouseUp(HCMouseEvent e)
    {
        // Process:
        Pressed = false;
        Invalidate();
        // The toggle goes through the Value setter, so every release raises OnChanged.
        Value = !Value;
    }

    private bool Pressed
    {
        set { MyPressed = value; }
        get { return MyPressed; }
    }

    public override void OnKeyDown(HCKeyEvent e)
    {
        if (e.Key.IsReturn == true)
        {
            Pressed = true;
            Invalidate();
        }
        base.OnKeyDown(e);
    }

    public override void OnKeyUp(HCKeyEvent e)
    {
        if (e.Key.IsReturn == true)
        {
            Pressed = false;
            // The Return release mirrors the mouse release: it ends the press and toggles through
            // the setter.
            Value = !Value;
            Invalidate();
        }
        base.OnKeyUp(e);
    }

    #endregion

    #region Render

    public override void OnRender(HCEvent e)
    {
        // The inset is 12% of the height, truncated. For a 25x25 box, a=3 gives a frame at (3,3)
        // of 18x18 and a check area at (6,6) of 11x11.
        int a = (int)(Height * 0.12);
        HCRectangle rec = new HCRectangle(a, a, Width - 1 - a - a, Height - 1 - a - a);
        HCRectangle rec2 = new HCRectangle(rec.Left + a, rec.Top + a, rec.Width - a - a - 1, rec.Height - a - a - 1);

        // When disabled, neither the frame nor the check is drawn.
        if (Enabled == true)
        {
            if (Pressed == true)
            {
                ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Pressed);
            }
            else if (Focused == true)
            {
                ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Default);
            }
            else if (MyOver == true)
            {
                ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Over);
            }
            else
            {
                ArtTools.DrawButton(e.Graphics, rec, PushButtonState.Normal);
            }

            if (Value == true)
            {
                ArtTools.DrawCheck(e.Graphics, Value, rec2,
                    ArtColors.GetControlTextBrush(MyOver, Focused, Pressed, !Enabled));
            }
        }
    }

    #endregion
}
