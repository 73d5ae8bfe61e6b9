/*
 * Implements a toolbar button control that paints itself, fires Click, and can optionally latch
 * like a toggle. Mouse and Return-key handlers update the private Pressed and hover flags and call
 * Invalidate, and OnRender draws from those flags plus the global ArtColors.ToolbarIcons and
 * ArtTools.ToolbarPosition settings. In Hold mode, mouse down toggles HoldValue and fires Click at
 * once; otherwise Click fires on a left mouse release inside the button or on Return key up. A
 * right release inside the button asks a parent HCToolbar to show its menu. Static events keep the
 * caption and tooltip in step with language and icon-mode changes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia.Menus
{
	public class HCToolbarButton : HCControl
	{
	    private LangText MyText;
		private LangText MyHelp;
	    /// <summary>
	    /// Drives the pressed look. It is set on mouse down or Return down, and while a Hold button
	    /// is latched it also shows the green check badge.
	    /// </summary>
	    private bool MyPressed = false;
	    private string MyId;
	    private bool MyGap = false;
	    /// <summary>
	    /// In Hold mode the button acts as a toggle and MyHoldValue is its latched state.
	    /// </summary>
	    private bool MyHold = false;
	    private bool MyHoldValue = false;

		public event VObject Click;
	    private IDrawable MyIcon = Drawable.None;
		private bool MyShow = true;
		private bool MyOver = false;
		private bool MyDrop = false;
		private bool MyHighlight = false;
		private bool MyPro = false;
		private string MyOptional;

		/// <summary>
		/// Subscribes to two static events, so the button keeps receiving them for as long as those
		/// events reference it.
		/// </summary>
		public HCToolbarButton() {
			Selectable = true;
			this.Cursor = HCCursor.Hand;

			CyratroSettings.OnLanguageChanged += new VEmpty(CyratroSettings_OnLanguageChanged);
			ArtColors.OnToolbarIconsChanged += new VEmpty(ArtColors_OnToolbarIconsChanged);
		}
			
	    public bool Gap {
	        get { return MyGap; }
	        set { MyGap = value; }
	    }
	    
	    /// <summary>
	    /// Drop and Gap buttons ask for one extra NestItemHeight of width, but only 0.75 of it in
	    /// height.
	    /// </summary>
	    public int WidthWithGap  {
			get {
				if (Drop || Gap) {
		    		return Width + ArtTools.NestItemHeight * 1;
				} else {
		    		return Width;	    		
				}
	        }
	    }

	    public int HeightWithGap {
	        get {
				if (Drop || Gap) {
		    		return Height + (int)(ArtTools.NestItemHeight * 0.75);
	        	} else {
		    		return Height;
				}
	        }
	    }

	    public bool Show {
	        get { return MyShow; }
	        set {
				MyShow = value;
			}
	    }

	    public bool Pro {
	        get { return MyPro; }
	        set { MyPro = value; }
	    }

	    /// <summary>
	    /// In IconsBigText mode the caption is already drawn under the icon, so the tooltip title
	    /// is blanked. Otherwise the title shows Text.
	    /// </summary>
	    void ArtColors_OnToolbarIconsChanged()
	    {
	        if (Tip != null)
	            if (ArtColors.ToolbarIcons == ToolbarIcons.IconsBigText)
					Tip.Title = new LangText(); 
				else
					Tip.Title = Text;
	    }
	    
	    public string Optional {
	        get { return MyOptional; }
	        set { MyOptional = value; }
	    }
	    
	    /// <summary>
	    /// Both Text and Help must be assigned before a language change fires, or Refresh is called
	    /// on null.
	    /// </summary>
	    private void CyratroSettings_OnLanguageChanged()
	    {
			MyText.Refresh();
			MyHelp.Refresh();
			Invalidate();
	    }

	    public bool Drop {
	        get { return MyDrop; }
	        set { MyDrop = value; }
	    }

	    /// <summary>
	    /// Repaints only when the value actually changes.
	    /// </summary>
	    public bool Highlight {
	        get { return MyHighlight; }
	        set {
				if (MyHighlight != value)
				{
					MyHighlight = value;
					Invalidate();
				}
			}
	    }

	    public LangText Text {
	        get { return MyText; }
	        set {
	            if (value != MyText)
	            {
	                MyText = value;
	            }
	        }
	    }

	    /// <summary>
	    /// The tooltip is built from the current Text, so Text should be assigned first. Assigning
	    /// an empty Help leaves any earlier Tip in place.
	    /// </summary>
	    public LangText Help {
	        get { return MyHelp; }
	        set {
	            if (value != MyHelp)
	            {
	                MyHelp = value;
	                if (!MyHelp.IsEmpty)
	                    Tip = new HCTooltip(Text, value);
	            }
	        }
	    }

	    public string Id {
	        get {
	            return MyId;
	        }
	        set {
	            MyId = value;
	        }
	    }

	    /// <summary>
	    /// Setting this from code mirrors the latched state into Pressed and repaints, without
	    /// firing Click.
	    /// </summary>
	    public bool HoldValue {
	        get {
	            return MyHoldValue;
	        }
	        set {
				if (MyHoldValue != value)
				{
					MyHoldValue = value;
					if (value)
						Pressed = true;
					else
						Pressed = false;
					Invalidate();
				}
	        }
	    }

	    public bool Hold {
	        get {
	            return MyHold;
	        }
	        set {
	            MyHold = value;
	        }
	    }

	    protected override void OnGotFocus()
	    {
			Invalidate();
	    }

		protected override void OnLostFocus()
		{
			Invalidate();
		}
		
		public IDrawable Icon {
			get { return MyIcon; }
			set { MyIcon = value; }
		}

	    public override void OnMouseEnter()
        {
			if (Enabled) {
				MyOver = true;
				Invalidate();
			}
        }

	    public override void OnMouseLeave()
        {
			if (Enabled) {
				MyOver = false;
				Invalidate();
			}
        }

        /// <summary>
        /// A left or middle press on a Hold button flips the latch and fires Click right away. When
        /// the latch turns off, Pressed stays true until OnMouseUp clears it. A right press sets
        /// neither Pressed nor the latch.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e) {
			if (Enabled) {
				if (!Hold)
				{
					Pressed = true;
				} else if (e.Button != MouseButtons.Right) {
					MyHoldValue = !HoldValue;
					if (HoldValue)
						Pressed = true;
				}
		        Invalidate();
		        if (Hold && e.Button != MouseButtons.Right && Click != null)
		            Click.Invoke(this);
            }
        }
        
        /// <summary>
        /// The hit test uses the local rectangle, so releasing outside the button cancels the
        /// click. The menu position is converted to parent coordinates by adding Bounds.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e) {
			Rendering = false;
			if (Enabled) {
		        if (!Hold || !HoldValue)
		            Pressed = false;
		        Invalidate();

		        if (new HCRectangle(0, 0, Width, Height).Contains(e.Location))
		        {
					if (e.Button == MouseButtons.Right) 
					{
						if (Parent is HCToolbar)
						{
							((HCToolbar)Parent).ShowMenu(Bounds.Left + e.X, Bounds.Top + e.Y);
						}
		            }
					else if (!Hold && Click != null)
		                Click.Invoke(this);
		        }
			}
			Rendering = true;
        }
        
		private bool Pressed {
			get { return MyPressed; }
			set { MyPressed = value; }
		}

        /// <summary>
        /// Return shows the pressed look on key down and fires Click on key up, even for a Hold
        /// button, without changing its latch.
        /// </summary>
        public override void OnKeyDown(HCKeyEvent e) {
			if (Enabled) {
				if (e.Key.IsReturn) {
					Pressed = true;
					Invalidate();
				}
			}
        }

		public override void OnKeyUp(HCKeyEvent e) {
			if (Enabled) {
				if (e.Key.IsReturn) {
					Pressed = false;
		            if (Click != null) Click.Invoke(this);
		            Invalidate();
				}
			}
        }

	    /// <summary>
	    /// This hides the base property instead of overriding it. Code that reads Enabled through
	    /// an HCControl reference bypasses the Pro and Keyboard.F5 check.
	    /// </summary>
	    public new bool Enabled {
	        get { return base.Enabled && (!Pro || Keyboard.F5); }
	        set { base.Enabled = value; }
	    }

	    /// <summary>
	    /// Paints the background, then the caption (in IconsBigText mode), then either the icon or
	    /// a drop caret, and finally the latch badge on top.
	    /// </summary>
	    public override void OnRender(HCEvent e)
        {
            HCRectangle Bounds = new HCRectangle(0, 0, Width, Height);
            HCRectangle LabelRect = new HCRectangle();
			HCRectangle IconRect = new HCRectangle();
	        if (ArtColors.ToolbarIcons == ToolbarIcons.IconsBigText)
	        {
	            // With Height 48 and TextHeight 14, the label strip is the bottom 16 pixels and
	            // the icon square is 31 wide, centered horizontally.
	            LabelRect = new HCRectangle(Bounds.Left, Bounds.Bottom - (int)ArtTools.TextHeight - 2, Bounds.Width - 1, (int)ArtTools.TextHeight + 2);
                int Size = Tools.RoundDouble(Bounds.Height - (int)ArtTools.TextHeight - 3);
	            IconRect = new HCRectangle(Bounds.Left + (int)Math.Round((double)(Bounds.Width - Size)/2), Bounds.Top, Size, Size);
	        } else
	        {
	            IconRect = new HCRectangle(Bounds.Left, Bounds.Top, Bounds.Width - 1, Bounds.Height - 1);
	        }

	        // Background priority is Highlight, then Pressed, then Focused, then hover; a disabled
	        // button gets only the flat dialog fill.
	        if (Enabled)
	        {
		        if (Highlight)
		            ArtTools.DrawButton(e.Graphics, Bounds, PushButtonState.Highlight);
		        else
		        {
		            if (Pressed)
		                ArtTools.DrawButton(e.Graphics, Bounds, PushButtonState.Pressed);
		            else
		            {
		                if (Focused)
		                    ArtTools.DrawButton(e.Graphics, Bounds, PushButtonState.Focus);
		                else
		                {
		                    if (MyOver)
		                        ArtTools.DrawButton(e.Graphics, Bounds, PushButtonState.ControlOver);
		                    else
		                        e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(this.FindForm()), Bounds);
		                }
		            }
		        }
			} else {
		        e.Graphics.FillFlatRectangle(ArtColors.GetDialogBrush(this.FindForm()), Bounds);
               
			}

			if (ArtColors.ToolbarIcons == ToolbarIcons.IconsBigText)
			{
				if (!Text.IsEmpty)
				{
					ArtTools.DrawEllipseTextInCenter(e.Graphics, (string)Text, ArtTools.TextHeight * .8f, ArtColors.GetControlTextBrush(MyOver, Focused, Pressed || Highlight, !Enabled), LabelRect);
				}
			}

	        if (IconRect.Width > 0) {
				if (!Icon.IsNone)
		        {
					// With IconRect.Width 31, m = round(25.8) = 26 and M = round(2.5) = 2
					// (Math.Round rounds to even), so the icon fills a 27-pixel square inset by 2.
					int m = (int)Math.Round((float)(IconRect.Width * 0.8 + 1));
					int M = (int)Math.Round((float)((IconRect.Width - m) * 0.5));
		            if (Enabled)
		                Icon.Draw(e.Graphics, new HCRectangle(IconRect.Left + M, IconRect.Top + M, m + 1, m + 1), ArtColors.DrawStyle(Pressed || Highlight));
	                else
		                Icon.Draw(e.Graphics, new HCRectangle(IconRect.Left + M, IconRect.Top + M, m + 1, m + 1), ArtColors.DisabledDrawStyle(Pressed || Highlight));
		        } else
		        {
		            // Without an icon, a Drop button draws a caret pointing away from the
		            // toolbar's side and pinned to the far edge. Any position not listed,
		            // including Left, points right.
		            if (Drop)
		            {
		                int Size = (int)Math.Min(Bounds.Width * 0.75, Bounds.Height * 0.75);
						HCRectangle DropBounds = new HCRectangle(Bounds.Left + (Bounds.Width - Size)/2, Bounds.Top + (Bounds.Height - Size)/2, Size, Size);
		                Symbols Symbol = Symbols.CaretRight;
	                    switch (ArtTools.ToolbarPosition)
	                    {
	                        case "Right":
	                            Symbol = Symbols.CaretLeft;
	                            DropBounds.X = 0;
	                            break;
	                        case "Top":
	                            Symbol = Symbols.CaretDown;
	                            DropBounds.Y = Bounds.Height - Size;
	                            break;
	                        case "Bottom":
	                            Symbol = Symbols.CaretUp;
	                            DropBounds.Y = 0;
	                            break;
	                        default:
	                            DropBounds.X = Bounds.Width - Size;
	                            break;
	                    }
		                SymbolHelper.Get(Symbol).Draw(e.Graphics, ArtColors.GetControlTextBrush(MyOver, Focused, Pressed || Highlight, !Enabled), DropBounds);
		            }
		        }
			}

			// For a 40x40 button, Size = 14 and M = 2, so a green 14-pixel disc with a shadow
			// offset 2 pixels sits at the top left, with a white check inside.
			if (Hold && MyPressed) {
		                int Size = (int)Math.Min(Width * 0.35f, Height * 0.35f);
		                HCRectangle CheckBounds = new HCRectangle(2, 2, Size, Size);
		                HCRectangle ShadowBounds = new HCRectangle(4, 4, Size, Size);
		                e.Graphics.FillEllipse(ArtColors.ShadowBrush, ShadowBounds);
		                e.Graphics.FillEllipse(IconColors.GreenBrush, CheckBounds);
		                int M = (int)(Size * 0.21f);
		                SymbolHelper.Get(Symbols.Check).Draw(e.Graphics, HCBrush.White, new HCRectangleD((double)(CheckBounds.Left + M), (double)(CheckBounds.Top + M + M / 2), (double)(CheckBounds.Width - M - M), (double)(CheckBounds.Height - M - M)));
			}
        }

	    /// <summary>
	    /// Uses Help, not Text, as the label, and casts the LangText to string.
	    /// </summary>
	    public override string ToString()
	    {
	        return "[HCToolbarButton " + (string)Help + "]";
	    }

	}
}
