/*
 * A paging button that draws a forward or back arrow above a localized page-number label. The page
 * and the direction are fixed in the constructor. Mouse and Return handling keep the hover and
 * press flags for drawing and raise Click on a release inside the button or when Return is let go.
 * OnRender paints the background by state, then the arrow and the label with the same text brush.
 */
using System;
using QuataRex;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Xml;

namespace JalveVel.Controls
{
  public class NextListButton : HCControl
  {
    bool MyPressed;
    bool MyOver;
    /// <summary>
    /// Overwritten by the constructor; the field starts at true and page 1.
    /// </summary>
    bool MyForwards = true;
    int MyPage = 1;

    public event VObject Click;

    /// <summary>
    /// Neither the page nor the direction can change after construction, since only this
    /// constructor sets them.
    /// </summary>
    public NextListButton(int NewPage , bool NewForwards)
    {
      MyForwards = NewForwards;
      MyPage = NewPage;
      Selectable = true;
      Cursor = HCCursor.Hand;
      IsSolid = true;
    }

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
      Pressed = true;
      Invalidate();
    }

    /// <summary>
    /// A release outside the button clears the pressed look without raising Click.
    /// </summary>
    public override void OnMouseUp(HCMouseEvent e)
    {
      Pressed = false;
      Invalidate();
      if (new HCRectangle(0, 0, Width, Height).Contains(e.Location))
      {
        if (Click != null)
        {
          Click(this);
        }
      }
    }

    bool Pressed
    {
      get { return MyPressed; }
      set { MyPressed = value; }
    }

    /// <summary>
    /// Return shows the pressed look and still passes the key on to the base handler.
    /// </summary>
    public override void OnKeyDown(HCKeyEvent e)
    {
      if (e.Key.IsReturn)
      {
        Pressed = true;
        Invalidate();
      }
      base.OnKeyDown(e);
    }

    /// <summary>
    /// On Return release Click fires with no bounds check.
    /// </summary>
    public override void OnKeyUp(HCKeyEvent e)
    {
      if (e.Key.IsReturn)
      {
        Pressed = false;
        if (Click != null)
        {
          Click(this);
        }
        Invalidate();
      }
    }

    public override void OnRender(HCEvent e)
    {
      HCRectangle mPos = new HCRectangle(0, 0, Width, Height);
      HCRectangleD mNewPos = new HCRectangleD(2.0f, 2.0f, Width - 4 - ArtTools.ShadowOffset, Height - 4 - ArtTools.ShadowOffset);
      if (Enabled)
      {
        // Pressed has priority over focused, and focused over hover; a disabled button gets no
        // background.
        if (Pressed)
        {
          ArtTools.DrawButton(e.Graphics, mPos, PushButtonState.MouseOverPressedSelected);
        }
        else if (Focused)
        {
          ArtTools.DrawButton(e.Graphics, mPos, PushButtonState.MouseOverSelected);
        }
        else if (MyOver)
        {
          ArtTools.DrawButton(e.Graphics, mPos, PushButtonState.MouseOver);
        }
        else
        {
          e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, mPos);
        }
      }
      // The label strip is the lower 25% of the inset area: with a content height of 80 it starts
      // at 2+60 = 62 and is 20 high.
      HCRectangle mBasePos = new HCRectangle((int)mNewPos.Left, (int)mNewPos.Top + (int)(mNewPos.Height * 0.75f), (int)mNewPos.Width, (int)(mNewPos.Height * 0.25f));
      HCRectangle mBarPos = new HCRectangle((int)mNewPos.Left, (int)mNewPos.Top, (int)mNewPos.Width, (int)(mNewPos.Height * 0.75f));
      // The arrow sits in the middle half of the upper area: for 93 by 60 the box is at left 2+23
      // = 25 and top 2+15 = 17, and it is 46 by 30.
      mBarPos = new HCRectangle(mBarPos.Left + (int)(mBarPos.Width * 0.25f), mBarPos.Top + (int)(mBarPos.Height * 0.25f), (int)(mBarPos.Width * 0.5f), (int)(mBarPos.Height * 0.5f));
      if(MyForwards == true)
      {
        SymbolHelper.Get(Symbols.ForwardButton).Draw(e.Graphics, ArtColors.GetTextBrush(MyOver || Focused, Pressed, !Enabled), mBarPos);
      } else
      {
        SymbolHelper.Get(Symbols.BackButton).Draw(e.Graphics, ArtColors.GetTextBrush(MyOver || Focused, Pressed, !Enabled), mBarPos);
      }
      // The page number is passed as an argument to the localized "PageNumber" text.
      ArtTools.DrawTextInCenter(e.Graphics, Lang.Get("PageNumber" , MyPage), ArtTools.TextHeight, ArtColors.GetTextBrush(MyOver || Focused, Pressed, !Enabled), mBasePos);
    }
  }
}
