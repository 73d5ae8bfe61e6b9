/*
 * Draws each code from 32 to Max as a grid of square cells showing that code cast to a char, and
 * lets a highlight be moved by keys or a cell be picked with the mouse. The cell side is 60% of
 * ArtTools.ToolButtonL, and the column count is the width floored by that side; navigation, hit
 * testing and painting all use this rule. Picking raises OnCharacter, records the code in Chosen
 * so the cell is painted red afterwards, and resets the highlight to -1.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia;

internal class CharacterList : HCControl, IScrollControl
{
	public event VInt OnCharacter;
	private int Max = 65532;
	/// <summary>
	/// -1 means no highlight: GoDown and GoRight then jump to 32, while GoUp and GoLeft leave it at
	/// -1.
	/// </summary>
	public int CurrentCharacter = -1;
	private bool Pressed;
	/// <summary>
	/// Code under the pointer at mouse down; a pick happens only if the release lands on this same
	/// code.
	/// </summary>
	private int PressC = -1;
	private Dictionary<int,bool> Chosen = new();

	public CharacterList()
	{
		Cursor = HCCursor.Hand;
	}

	public void GoHome()
	{
		CurrentCharacter = 32;
		Invalidate();
	}

	public void GoEnd()
	{
		CurrentCharacter = Max;
		Invalidate();
	}

	public void GoDown(int Step)
	{
		if (CurrentCharacter < 32) { CurrentCharacter = 32; }
		else
		{
			int W = (int)(ArtTools.ToolButtonL * 0.6);
			int H = (int)Math.Floor(Width / (double)W);
			// Moving down adds the column count once per step. For example, 11 columns and Step 3
			// add 33, and the result is clamped at Max.
			CurrentCharacter += H * Step;
			if (CurrentCharacter > Max) { CurrentCharacter = Max; }
		}
		Invalidate();
	}

	public void GoRight()
	{
		if (CurrentCharacter < 32) { CurrentCharacter = 32; }
		else
		{
			CurrentCharacter++;
			if (CurrentCharacter > Max) { CurrentCharacter = Max; }
		}
		Invalidate();
	}

	public void GoUp(int Step)
	{
		// Nothing moves at 32 or at -1; any other start moves up and is clamped at 32.
		if(CurrentCharacter > 32)
		{
			int W = (int)(ArtTools.ToolButtonL * 0.6);
			int H = (int)Math.Floor(Width / (double)W);
			CurrentCharacter -= H * Step;
			if (CurrentCharacter < 32) { CurrentCharacter = 32; }
		}
		Invalidate();
	}

	public void GoLeft()
	{
		if (CurrentCharacter > 32) { CurrentCharacter--; }
		Invalidate();
	}

    public void Choose()
    {
		if (CurrentCharacter > -1)
		{
            if (OnCharacter != null)
            {
                OnCharacter(CurrentCharacter);
            }
            if(!Chosen.ContainsKey(CurrentCharacter))
			{
                Chosen.Add(CurrentCharacter, true);
            }
            CurrentCharacter = -1;
        }
    }

    public override void OnMouseDown(HCMouseEvent e)
	{
		Pressed = true;
		PressC = CurrentCharacter;
		Invalidate();
		base.OnMouseDown(e);
	}

	public override void OnMouseUp(HCMouseEvent e)
	{
		Pressed = false;
        if (PressC > -1)
        {
            if (FindCharacter(e.X, e.Y) == PressC)
            {
                if (OnCharacter != null)
                {
                    OnCharacter(PressC);
                }
				if (!Chosen.ContainsKey(PressC))
				{
					Chosen.Add(PressC, true);
				}
                PressC = -1;
				CurrentCharacter = -1;
            }
            else
            {
                PressC = -1;
            }
            FindForm().ResetTip();
        }
        Invalidate();
		base.OnMouseUp(e);
	}

	public override void OnMouseMove(HCMouseEvent e)
	{
		Rendering = false;
		int Index = FindCharacter(e.X, e.Y);
		if(Index != CurrentCharacter)
		{
			CurrentCharacter = Index;
			Invalidate();
			// The tip shows the code as U+ followed by at least four uppercase hex digits, so code
			// 56 gives U+0038.
			if (Index < 0) { Tip = null; }
			else { Tip = new(new LangText("U+" + Index.ToString("X4"))); }
            FindForm().ResetTip();
        }
		base.OnMouseMove(e);
		Rendering = true;
	}

	private int FindCharacter(int X, int Y)
    {
        int W = (int)(ArtTools.ToolButtonL * 0.6);
        int Chars = (int)Math.Floor(Width / (double)W);
        // Points to the right of the last full column hit no cell. Otherwise the code is row *
        // columns + column + 32; with a cell of 24 and 11 columns, point (50, 60) gives 2 * 11 + 2
        // + 32 = 56.
        if (X > Chars * W) { return -1; }
        else
        {
            int CX = (int)Math.Floor(X / (double)W);
            return (int)Math.Floor(Y / (double)W) * Chars + CX + 32;
        }
    }

	public override void OnRender(HCEvent e)
	{
        Rendering = false;
        int W = (int)(ArtTools.ToolButtonL * 0.6);
        int CX = 0;
        int CY = 0;
        int Chars = (int)Math.Floor(Width / (double)W);
		// Painting starts at the row that holds the clip top, so rows above the clip are skipped,
		// and it stops at the first cell whose top is below the clip.
		int StartY = (int)Math.Floor(e.Clip.Top / (double)W);
		int y = 32 + StartY * Chars;
		CY += W * StartY;
        for (int i = y; i <= Max; i++)
        {
            // Wraps to a new row once the next cell would no longer fit in the width.
            if(CX > 0 && CX > Width - W)
            {
                CX = 0;
				CY += W;
            }
            if (CY + W > e.Clip.Top)
			{
                HCRectangle Rect = new(CX, CY, W, W);
                if (Rect.Top > e.Clip.Bottom) { break; }
                // The pressed look wins over hover, and hover wins over the red fill of an earlier
                // pick.
                if (Pressed && PressC == i)
                {
                    ArtTools.DrawButton(e.Graphics, Rect, PushButtonState.Pressed);
                }
                else if (CurrentCharacter == i)
                {
                    ArtTools.DrawButton(e.Graphics, Rect, PushButtonState.Over);
                }
                else if (Chosen.ContainsKey(i))
                {
                    e.Graphics.FillRectangle(IconColors.RedBrush, Rect);
                }
                e.Graphics.DrawRectangle(ArtColors.ControlPen, Rect);
                ArtTools.DrawTextInCenter(e.Graphics, ((char)i).ToString(), Rect.Height * 0.8, ArtColors.GetTextBrush(CurrentCharacter == i, Pressed && PressC == i, false), Rect);
            }
            CX += W;
        }
		Rendering = true;
    }

	public void Refresh(int NewParentWidth, int NewParentHeight)
	{
		double W = ArtTools.ToolButtonL * 0.6;
		// This uses Floor for columns, as the rest of the grid does, with at least one column.
		int Chars = Math.Max(1, (int)Math.Floor((NewParentWidth - SystemInformation.VerticalScrollBarWidth) / W));
		// Rows needed for the Max - 31 codes from 32 to Max, rounded up. For example, 65501 codes
		// in 11 columns need 5955 rows of (int)W pixels each.
		int Lines = (int)Math.Ceiling((Max - 31) / (double)Chars);
		Size = new(NewParentWidth, Lines * (int)W);
	}
}
