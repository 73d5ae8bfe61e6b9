/*
 * Implements a titled panel that hosts one content control under a title bar holding buttons,
 * labels, zoom pickers, drop-down menus, title text, an optional sub-icon and sub-text, and
 * optionally a timeline strip. The Add methods append children to MyButtons or MyDropButtons.
 * OnResize then lays them out left to right with the content and title controls, and OnRender
 * paints the bar in the same order so the text lands after the last button. Button clicks and zoom
 * picks reach the owner as string ids through OnSelect. Pressing and dragging either drags the
 * panel itself onto another EditPanel, reported through SwapPanel, or in timeline mode scrubs Time
 * and reports it through OnTime.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
  public class EditPanel : HCControl
  {
    /// <summary>
    /// Inset in pixels between the panel edge and the title bar, title control and content control;
    /// OnResize and OnRender subtract it twice from the width and height.
    /// </summary>
    private int Border = 1;
    private HCControl MyControl;
    private HCControl MyTitleControl;
    private IDrawable MySubIcon = Drawable.None;
    private LangText MyText;
    private LangText MySubText;
    private bool MySingle;
    private bool MyShowTimeline;
    private bool MyAllowDrag;
    /// <summary>
    /// Title-bar children laid out from the left edge, in insertion order. Buttons, spacers, labels
    /// and zoom pickers all go here, and the type test in OnResize decides each one's width.
    /// </summary>
    private System.Collections.Generic.List<HCControl> MyButtons = new System.Collections.Generic.List<HCControl>();
    /// <summary>
    /// Drop-menu buttons, laid out after the title text, sub-icon and sub-text rather than with
    /// MyButtons.
    /// </summary>
    private System.Collections.Generic.List<HCControl> MyDropButtons = new System.Collections.Generic.List<HCControl>();

    public event VString OnSelect;

    public event VObjectInt OnTime;

    private bool ShowDrop;

    private int Time;
    private int OffsetX;
    /// <summary>
    /// Pixel width of the left part of the title bar that holds the label when the timeline is
    /// shown. Timeline hit-testing, invalidation and drawing all start at this offset.
    /// </summary>
    private int LabelWidth = 225;
    private HCPoint GrabPoint;
    /// <summary>
    /// Pixels per frame on the timeline. Ticks, labels, the cursor and the mouse-to-frame mapping
    /// all scale by it.
    /// </summary>
    private int MyFrameZoom = 8;
    private bool MyLastContainsFocus;
    /// <summary>
    /// Set by OnMouseDown and cleared by OnMouseUp or when a drag starts. While it is set, mouse
    /// moves can start a drag or scrub the timeline.
    /// </summary>
    private bool Grabbed;

    public event VObjectObject SwapPanel;

    public EditPanel()
    {
      IsSolid = true;
      ClipBounds = true;
      // These subscriptions let the panel refresh its title text on a language change, repaint its
      // focus look, and lay out again when the interface size changes.
      CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
      Tools.OnFocusChanged += Tools_OnFocusChanged;
      ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
    }

    /// <summary>
    /// Removes entries from the end of MyButtons down to index After, so the first After entries
    /// stay. After = 0 clears all of them, and an After at or beyond Count removes nothing.
    /// MyDropButtons is untouched.
    /// </summary>
    public void ClearButtons(int After)
    {
      for (int i = MyButtons.Count - 1; i >= After; i--)
      {
        Controls.Remove(MyButtons[i]);
        MyButtons.RemoveAt(i);
      }
    }

    public int FrameZoom
    {
      get
      {
        return MyFrameZoom;
      }
      set
      {
        if (MyFrameZoom != value)
        {
          MyFrameZoom = value;
          // Only the timeline strip right of LabelWidth depends on the zoom, so only that part of
          // the title bar is repainted.
          Invalidate(new HCRectangle(LabelWidth, 0, Width - LabelWidth, ArtTools.PanelTitleHeight));
        }
      }
    }

    public bool AllowDrag
    {
      get
      {
        return MyAllowDrag;
      }
      set
      {
        MyAllowDrag = value;
      }
    }

    private double Speed = 1;

    /// <summary>
    /// Switches the title bar into timeline mode and repaints the strip only when the time, scroll
    /// offset or speed actually changed, so repeated calls with the same values cost nothing.
    /// </summary>
    public void ShowTimeline(int NewOffsetX, int NewTime, double NewSpeed)
    {
      MyShowTimeline = true;
      if (Time != NewTime || OffsetX != NewOffsetX || NewSpeed != Speed)
      {
        Time = NewTime;
        Speed = NewSpeed;
        OffsetX = NewOffsetX;
        Invalidate(new HCRectangle(LabelWidth, 0, Width - LabelWidth, ArtTools.PanelTitleHeight));
      }
    }

    private void Art_OnInterfaceSizeChanged()
    {
      OnResize();
    }

    public bool Single
    {
      get
      {
        return MySingle;
      }
      set
      {
        MySingle = value;
      }
    }

    private void InvalidateTitle()
    {
      Invalidate(new HCRectangle(0, 0, Width, ArtTools.PanelTitleHeight));
    }

    private void Tools_OnFocusChanged()
    {
      // Single panels never show a focus look (see OnRender), so focus changes are ignored for
      // them.
      if (!Single)
      {
        bool HasFocus = ContainsFocus();
        // Repaints only on a change in whether focus is inside this panel, not on every focus move
        // among its children.
        if (HasFocus != MyLastContainsFocus)
        {
          MyLastContainsFocus = HasFocus;
          Invalidate();
        }
      }
    }

    public void AddButton(string NewId, string NewHelp, IDrawable NewImage)
    {
      PanelButton B = new PanelButton();
      B.Id = NewId;
      B.Help = new LangText(NewHelp);
      B.Icon = NewImage;
      MyButtons.Add(B);
      Controls.Add(B);
      // Each click is routed through B_Click, which raises OnSelect with this button's Id.
      B.Click += B_Click;
    }

    public void AddSpacer()
    {
      PanelSpacer B = new PanelSpacer();
      MyButtons.Add(B);
      Controls.Add(B);
    }

    public void AddButton(string NewId, string NewTitle, string NewHelp, IDrawable NewImage)
    {
      PanelButton B = new PanelButton();
      B.Id = NewId;
      B.Help = new LangText(NewHelp);
      B.Tip.Title = new LangText(NewTitle);
      B.Icon = NewImage;
      MyButtons.Add(B);
      Controls.Add(B);
      B.Click += B_Click;
    }

    public void AddRepeatButton(string NewId, string NewHelp, IDrawable NewImage)
    {
      PanelButton B = new PanelButton();
      B.Id = NewId;
      B.Help = new LangText(NewHelp);
      B.Icon = NewImage;
      B.Repeat = true;
      MyButtons.Add(B);
      Controls.Add(B);
      B.Click += B_Click;
    }

    /// <summary>
    /// Unlike AddButton, no Click handler is attached, so this entry opens NewMenu instead of
    /// raising OnSelect.
    /// </summary>
    public void AddMenu(string NewId, string NewHelp, IDrawable NewImage, PopupMenu NewMenu)
    {
      PanelButton B = new PanelButton();
      B.Id = NewId;
      B.Help = new LangText(NewHelp);
      B.Icon = NewImage;
      MyButtons.Add(B);
      Controls.Add(B);
      B.Menu = NewMenu;
    }

    /// <summary>
    /// Goes into MyDropButtons, so OnResize places it after the title text rather than among the
    /// left-hand buttons.
    /// </summary>
    public void AddDropMenu(string NewId, string NewHelp, PopupMenu NewMenu)
    {
      PanelButton B = new PanelButton();
      B.Id = NewId;
      B.Help = new LangText(NewHelp);
      B.Icon = new Drawable(Symbols.OpenMenu);
      MyDropButtons.Add(B);
      Controls.Add(B);
      B.Menu = NewMenu;
    }

    public PanelLabel AddLabel(int NewWidth)
    {
      PanelLabel B = new PanelLabel();
      B.Width = NewWidth;
      MyButtons.Add(B);
      Controls.Add(B);
      return B;
    }

    public PanelZoom AddZoom(bool IncludeFit, bool UpTo1000)
    {
      PanelZoom B = new PanelZoom(IncludeFit, UpTo1000);
      // The zoom picker gets a fixed 45 px width, which the label/zoom branch of OnResize uses as
      // its slot width.
      B.Width = 45;
      MyButtons.Add(B);
      Controls.Add(B);
      B.OnSelect += OnZoom;
      return B;
    }

    /// <summary>
    /// Forwards the zoom picker's chosen string through the same OnSelect event used for button
    /// ids, so handlers get either a button Id or a zoom value.
    /// </summary>
    private void OnZoom(object Sender, string Zoom)
    {
      if (OnSelect != null)
      {
        OnSelect(Zoom);
      }
    }

    private void B_Click(object Value)
    {
      if (OnSelect != null)
      {
        OnSelect(((PanelButton)Value).Id);
      }
    }

    private void CyratroSettings_OnLanguageChanged()
    {
      // Re-reads the localized title so the new language is shown, then repaints the bar.
      MyText.Refresh();
      InvalidateTitle();
    }

    public LangText Text
    {
      get
      {
        return MyText;
      }
      set
      {
        MyText = value;
        // The title affects layout: with no text, buttons or drop buttons OnResize drops the title
        // bar, and the text width moves drop buttons.
        OnResize();
        InvalidateTitle();
      }
    }

    public LangText SubText
    {
      get
      {
        return MySubText;
      }
      set
      {
        MySubText = value;
        OnResize();
        InvalidateTitle();
      }
    }

    public IDrawable SubIcon
    {
      get
      {
        return MySubIcon;
      }
      set
      {
        MySubIcon = value;
        InvalidateTitle();
      }
    }

    public HCControl Control
    {
      get
      {
        return MyControl;
      }
      set
      {
        // The old content control is removed from Controls before the field is replaced, so only
        // the current one stays a child. Null clears the content.
        if (MyControl != null)
        {
          Controls.Remove(MyControl);
        }
        MyControl = value;
        if (MyControl != null)
        {
          Controls.Add(MyControl);
        }
      }
    }

    public HCControl TitleControl
    {
      get
      {
        return MyTitleControl;
      }
      set
      {
        if (MyTitleControl != null)
        {
          Controls.Remove(MyTitleControl);
        }
        MyTitleControl = value;
        if (MyTitleControl != null)
        {
          Controls.Add(MyTitleControl);
        }
      }
    }

    public override void OnMouseDown(HCMouseEvent e)
    {
      // The drag starting point is recorded and OnMouseMove runs at once, so in timeline mode a
      // single click on the strip already moves Time to the clicked frame.
      Controls.SelectAnyControl();
      Grabbed = true;
      GrabPoint = new HCPoint(e.X, e.Y);
      OnMouseMove(e);
    }

    public override void OnMouseUp(HCMouseEvent e)
    {
      Grabbed = false;
      base.OnMouseUp(e);
    }

    public override void Refresh()
    {
      OnResize();
    }

    /// <summary>
    /// Lays out the title control, content control and title-bar children. It does nothing unless
    /// the panel has a host form and a content control. Host rendering is turned off during the
    /// changes and back on afterwards.
    /// </summary>
    protected override void OnResize()
    {
      HCForm H = Controls.HostForm;
      if (H != null)
      {
        H.Rendering = false;
        if (MyControl != null)
        {
          int TitleHeight = 0;
          if (MyTitleControl != null)
          {
            TitleHeight = ArtTools.PropertyTitleHeight;
          }
          // The title bar takes PanelTitleHeight only when there is title text, a button or a drop
          // button; otherwise the content starts right under the border (the else branch).
          if (!String.IsNullOrEmpty((string)Text) || MyButtons.Count > 0 || MyDropButtons.Count > 0)
          {
            if (MyTitleControl != null)
            {
              MyTitleControl.Bounds = new HCRectangle(Border, ArtTools.PanelTitleHeight + Border, Width - Border - Border, TitleHeight);
            }
            // The content is resized only if it would get a positive size. For example, with
            // Border 1, title height 24 and no title control, a 100 px tall panel gives content at
            // y = 25 with height 100 - 2 - 24 = 74.
            if (Width > Border * 2 && Height > Border * 3 + ArtTools.PanelTitleHeight + TitleHeight)
            {
              MyControl.Bounds = new HCRectangle(Border, Border + ArtTools.PanelTitleHeight + TitleHeight, Size.Width - Border - Border, Size.Height - Border - Border - ArtTools.PanelTitleHeight - TitleHeight);
            }
            // Buttons advance a cursor from x = 2. Labels and zooms take their own width plus 3,
            // spacers half the title height, and other buttons a square of title height - 2
            // advancing by the full title height. With a title height of 24, two buttons and a
            // spacer sit at 2, 26 and 50, leaving Left at 64.
            int Left = 2;
            for (int Q = 0; Q < MyButtons.Count; Q++)
            {
              if (MyButtons[Q] is PanelLabel || MyButtons[Q] is PanelZoom)
              {
                MyButtons[Q].Bounds = new HCRectangle(Left, 1, MyButtons[Q].Width, ArtTools.PanelTitleHeight - 2);
                Left += MyButtons[Q].Width + 3;
              }
              else if (MyButtons[Q] is PanelSpacer)
              {
                MyButtons[Q].Bounds = new HCRectangle(Left, 1, ArtTools.PanelTitleHeight / 2 - 2, ArtTools.PanelTitleHeight - 2);
                Left += ArtTools.PanelTitleHeight / 2 + 2;
              }
              else
              {
                MyButtons[Q].Bounds = new HCRectangle(Left, 1, ArtTools.PanelTitleHeight - 2, ArtTools.PanelTitleHeight - 2);
                Left += ArtTools.PanelTitleHeight;
              }
            }
            // A 10 px gap follows the buttons. The title text, sub-icon and sub-text widths are
            // then added so drop buttons start after them, matching where OnRender draws that
            // text.
            Left += 10;
            if (!String.IsNullOrEmpty((string)Text) && MyDropButtons.Count > 0)
            {
              // The text is measured with the same bold font size (0.65 of the title height) and
              // leading space that OnRender draws it with, so the drop buttons do not overlap the
              // text.
              HCGraphics G = CreateGraphics();
              HCSize TextSize = ArtTools.MeasureBoldTextBox(G, " " + (string)Text, ArtTools.PanelTitleHeight * 0.65f, 5000);
              G.Dispose();
              Left += TextSize.Width + 5;
            }
            if (!SubIcon.IsNone)
            {
              Left += ArtTools.PanelTitleHeight - 3;
            }
            if (!String.IsNullOrEmpty((string)SubText) && MyDropButtons.Count > 0)
            {
              HCGraphics G = CreateGraphics();
              HCSize TextSize = ArtTools.MeasureBoldTextBox(G, " " + (string)SubText, ArtTools.PanelTitleHeight * 0.55f, 5000);
              G.Dispose();
              Left += TextSize.Width;
            }
            for (int Q = 0; Q < MyDropButtons.Count; Q++)
            {
              if (MyDropButtons[Q] is PanelLabel || MyDropButtons[Q] is PanelZoom)
              {
                MyDropButtons[Q].Bounds = new HCRectangle(Left, 1, MyDropButtons[Q].Width, ArtTools.PanelTitleHeight - 4);
                Left += MyDropButtons[Q].Width + 3;
              }
              else
              {
                MyDropButtons[Q].Bounds = new HCRectangle(Left, 1, ArtTools.PanelTitleHeight - 2, ArtTools.PanelTitleHeight - 2);
                Left += ArtTools.PanelTitleHeight;
              }
            }
          }
          else
          {
            if (MyTitleControl != null)
            {
              MyTitleControl.Bounds = new HCRectangle(Border, Border, Width - Border - Border, TitleHeight);
            }
            if (Width > Border * 2 && Height > Border * 2 + TitleHeight)
            {
              MyControl.Bounds = new HCRectangle(Border, Border + TitleHeight, Size.Width - Border - Border, Size.Height - Border - Border - TitleHeight);
            }
          }
        }
        H.Rendering = true;
      }
    }

    public override void OnDragLeave()
    {
      if (ShowDrop)
      {
        ShowDrop = false;
        Invalidate();
      }
    }

    public override void OnDragEnter(HCDragEvent drgevent)
    {
      // Only the first data format offered by the drag is inspected.
      string[] Strings = drgevent.GetFormats();
      object Value = drgevent.GetData(Strings[0]);
      object Panel = null;
      if (Value is NamedObject)
      {
        Panel = ((NamedObject)Value).Object;
      }
      // Only another EditPanel wrapped in a NamedObject, as built by OnMouseMove, is accepted.
      // Dragging a panel over itself gives no drop highlight.
      if (Panel is EditPanel && Panel != this)
      {
        drgevent.Effect = DragDropEffects.Move;
        ShowDrop = true;
        Invalidate();
      }
    }

    public override void OnDragDrop(HCDragEvent drgevent)
    {
      string[] Strings = drgevent.GetFormats();
      object Value = drgevent.GetData(Strings[0]);
      object Panel = null;
      if (Value is NamedObject)
      {
        Panel = ((NamedObject)Value).Object;
      }
      if (Panel is EditPanel)
      {
        ShowDrop = false;
        if (SwapPanel != null)
        {
          // The swap itself is left to the SwapPanel handler, which gets this panel as the target
          // and the dragged panel as the source.
          SwapPanel(this, Panel);
        }
        Invalidate();
        base.OnResize();
      }
    }

    public override void OnMouseMove(HCMouseEvent e)
    {
      if (!MyShowTimeline)
      {
        // A drag starts only after the pointer has moved more than 2 px from GrabPoint on both
        // axes. The NamedObject carries the title, this panel and, in Spare, the parent, which
        // OnDragEnter and OnDragDrop unwrap.
        if (Grabbed && AllowDrag && (e.X < GrabPoint.X - 2 || e.X > GrabPoint.X + 2) && (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2))
        {
          Grabbed = false;
          NamedObject Item = new NamedObject((string)Text, this);
          Item.Spare = Parent;
          DoDragDrop(Item, DragDropEffects.Move, null);
        }
      }
      else
      {
        // In timeline mode, dragging the panel is only possible from the label area more than 10
        // px left of the strip. Presses elsewhere scrub the timeline.
        if (Grabbed && AllowDrag && e.X < LabelWidth - 10)
        {
          if ((e.X < GrabPoint.X - 2 || e.X > GrabPoint.X + 2) && (e.Y < GrabPoint.Y - 2 || e.Y > GrabPoint.Y + 2))
          {
            Grabbed = false;
            NamedObject Item = new NamedObject((string)Text, this);
            Item.Spare = Parent;
            DoDragDrop(Item, DragDropEffects.Move, null);
          }
        }
        else
        {
          HCRectangle R = new HCRectangle(LabelWidth, 0, Width - LabelWidth, ArtTools.PanelTitleHeight);
          // Maps the mouse x to a frame, the inverse of DrawTimeline's frame position Box.Left +
          // 20 + frame * FrameZoom. With LabelWidth 225, OffsetX 0 and FrameZoom 8, x = 301 gives
          // (301 - 225 - 20) / 8 = 7. Positions left of frame 0 clamp to 0.
          int NewTime = Tools.RoundDouble((e.X - R.Left - 20 + OffsetX) / (double)FrameZoom);
          if (NewTime < 0)
          {
            NewTime = 0;
          }
          // Time changes and OnTime fires only while the button is held and the frame actually
          // changes, with host rendering off during the strip repaint and the callback.
          if (Grabbed && Time != NewTime)
          {
            Time = NewTime;
            HCForm H = Controls.HostForm;
            if (H != null)
            {
              H.Rendering = false;
            }
            Invalidate(new HCRectangle(LabelWidth, 0, Width - LabelWidth, ArtTools.PanelTitleHeight));
            if (OnTime != null)
            {
              OnTime(this, Time);
            }
            if (H != null)
            {
              H.Rendering = true;
            }
          }
          // The hand cursor shows when the pointer is over the strip at the current Time frame.
          if (e.X > LabelWidth && NewTime == Time)
          {
            Cursor = HCCursor.Hand;
          }
          else
          {
            Cursor = HCCursor.Default;
          }
        }
      }
      base.OnMouseMove(e);
    }

    private void DrawTimeline(HCEvent e, HCRectangle Box)
    {
      // Frame mode labels every 10 frames. Any other unit setting labels every 12 frames, which
      // GetUnit shows as whole seconds at speed 1, and widens the cursor by Grow = 3 px on each
      // side to fit the longer text.
      int FrameDivider = 10;
      int Grow = 0;
      if (ArtTools.TimelineUnits != "TimelineUnitsFrames")
      {
        FrameDivider = 12;
        Grow = 3;
      }
      e.Graphics.SaveState();
      e.Graphics.ClipRectangle(Box, GraphicsClipTypes.Replace);
      e.Graphics.FillFlatRectangle(ArtColors.CurrentGUI.GetBrush(180), Box);
      e.Graphics.DrawLine(ArtColors.BorderPen, Box.Left, Box.Top, Box.Left, Box.Bottom);
      // Per-frame tick marks are drawn only when frames are more than 4 px apart. They are shifted
      // half a frame left so they fall between frame positions, and only those inside the repaint
      // clip are drawn.
      if (FrameZoom > 4)
      {
        for (int X = Box.Left + 20 - (FrameZoom / 2) - OffsetX; X < Width && X < e.Clip.Right; X += FrameZoom)
        {
          if (X > e.Clip.Left - FrameZoom && X < e.Clip.Right)
          {
            e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(140), X, Box.Bottom - (int)(Box.Height * 0.2), X, Box.Bottom);
            e.Graphics.DrawLine(ArtColors.CurrentGUI.GetPen(140), X, Box.Top + (int)(Box.Height * 0.1), X, Box.Top);
          }
        }
      }
      int Frame = 0;
      for (int X = Box.Left + 20 - OffsetX; X < Width && X < e.Clip.Right; X += FrameZoom * FrameDivider)
      {
        if (X > e.Clip.Left - FrameZoom)
        {
          // Every fifth label (every 50 frames, or 60 in seconds mode) uses a larger font. The
          // others are smaller and drawn only when FrameZoom > 2.
          if (Frame % (FrameDivider * 5) == 0)
          {
            ArtTools.DrawBoldTextInCenter(e.Graphics, GetUnit(Frame), Box.Height * 0.85f, ArtColors.CurrentGUI.GetBrush(0), new HCRectangle(X - FrameDivider * 3, Box.Top + 2, FrameDivider * 6, Box.Height - 4));
          }
          else
            if (FrameZoom > 2)
          {
            ArtTools.DrawBoldTextInCenter(e.Graphics, GetUnit(Frame), Box.Height * 0.6f, ArtColors.CurrentGUI.GetBrush(0), new HCRectangle(X - FrameDivider * 3, Box.Top + 7, FrameDivider * 6, Box.Height - 9));
          }
        }
        Frame += FrameDivider;
      }
      // The cursor box is centred on the Time frame. With Time 7, FrameZoom 8, OffsetX 0 and Grow
      // 0 it starts at Box.Left + 20 + 56 - 4 = Box.Left + 72 and is 8 px wide, so its centre is
      // the frame-7 position Box.Left + 76.
      HCRectangle Cursor = new HCRectangle(Box.Left + 20 + FrameZoom * Time - (FrameZoom / 2) - OffsetX - Grow, Box.Top + (Box.Height - FrameZoom) / 2, FrameZoom + Grow + Grow, FrameZoom);
      // m narrows the full-height red bar to the middle half of the cursor box. A wider red tab
      // behind the time text is then drawn over it.
      int m = (int)Math.Floor((double)FrameZoom / 4);
      e.Graphics.FillFlatRectangle(IconColors.RedBrush, Cursor.Left + m, Box.Top, Cursor.Width - m - m + 1, Box.Height + 1);
      e.Graphics.FillFlatRectangle(IconColors.RedBrush, Cursor.Left - 8, Box.Top + (int)(0.08 * Box.Height) + 1, Cursor.Width + 16, (int)(Box.Height * 0.84) - 1);
      ArtTools.DrawBoldTextInCenter(e.Graphics, GetUnit(Time), Box.Height * 0.5f, HCBrush.White, new HCRectangle(Cursor.Left - 7, Box.Top + (int)(0.08 * Box.Height) + 1, Cursor.Width + 14, (int)(Box.Height * 0.84)));
      e.Graphics.RestoreState();
    }

    /// <summary>
    /// Formats a frame count for the timeline. Speed 0 shows "0" for frame 0 and "-" otherwise, and
    /// frame mode shows the raw count. Otherwise the count is converted at 12 frames per second
    /// divided by Speed: 24 frames at speed 1 gives 2, followed by the lowercased first letter of
    /// the localized seconds word.
    /// </summary>
    private string GetUnit(int Frames)
    {
      if (Speed == 0)
      {
        if (Frames == 0)
        {
          return "0";
        }
        return "-";
      }
      if (ArtTools.TimelineUnits == "TimelineUnitsFrames")
      {
        return Frames.ToString();
      }
      string Result = Tools.ToDoubleOrInt(Frames / 12.0 / Speed);
      string Third = Lang.Get("TimelineUnitsSeconds");
      if (Third.Length > 0)
      {
        Result += Third.Substring(0, 1).ToLower();
      }
      return Result;
    }

    public override void OnRender(HCEvent e)
    {
      if (MyControl == null)
      {
        ArtTools.Clear(e.Graphics, ArtColors.GetDialog(FindForm()), Controls);
      }
      // The title bar is painted when there is title text or a button. This test ignores drop
      // buttons, unlike the one in OnResize.
      if (!String.IsNullOrEmpty((string)Text) || MyButtons.Count > 0)
      {
        HCRectangle Box = new HCRectangle(Border, Border, Size.Width - Border - Border, ArtTools.PanelTitleHeight);
        HCBrush PanelBrush = null;
        bool HasFocus = !Single && ContainsFocus();
        if (HasFocus)
        {
          PanelBrush = ArtColors.FocusBrush;
        }
        else
        {
          PanelBrush = ArtColors.PanelBrush;
        }
        if (MyShowTimeline)
        {
          // In timeline mode only the label area gets the panel or focus background, and the strip
          // is drawn only if it touches the repaint clip.
          e.Graphics.FillFlatRectangle(PanelBrush, new HCRectangle(Box.Left, Box.Top, LabelWidth, Box.Height));
          HCRectangle TimeBox = new HCRectangle(Box.Left + LabelWidth, Box.Top, Box.Width - LabelWidth, Box.Height);
          if (e.Clip.IntersectsWith(TimeBox))
          {
            DrawTimeline(e, TimeBox);
          }
        }
        else
        {
          e.Graphics.FillFlatRectangle(PanelBrush, Box);
        }
        int Left = 0;
        if (MyButtons.Count > 0)
        {
          // The title text starts one pixel right of the last left-hand button, which OnResize has
          // already positioned.
          Left = MyButtons[MyButtons.Count - 1].Right + 1;
        }
        int S = Box.Left + Left;
        if (HasFocus)
        {
          ArtTools.DrawBoldTextInCenterLeft(e.Graphics, " " + (string)Text, ArtTools.PanelTitleHeight * 0.65f, ArtColors.CurrentGUI.PanelActiveTextBrush, new HCRectangle(S, Box.Top, 5000, Box.Height));
          // The drawn text is measured with the same font so S moves past it to where the sub-icon
          // and sub-text go.
          HCSizeD TextSize = e.Graphics.MeasureString(" " + (string)Text, ArtTools.GetFontBold(ArtTools.PanelTitleHeight * 0.65f), 5000, ArtTools.SFormat);
          S += (int)TextSize.Width + 5;
        }
        else
        {
          ArtTools.DrawBoldTextInCenterLeft(e.Graphics, " " + (string)Text, ArtTools.PanelTitleHeight * 0.65f, ArtColors.CurrentGUI.PanelInactiveTextBrush, new HCRectangle(S, Box.Top, 5000, Box.Height));
          HCSizeD TextSize = e.Graphics.MeasureString(" " + (string)Text, ArtTools.GetFontBold(ArtTools.PanelTitleHeight * 0.65f), 5000, ArtTools.SFormat);
          S += (int)TextSize.Width + 5;
        }
        if (!SubIcon.IsNone)
        {
          SubIcon.Draw(e.Graphics, new HCRectangle(S, Box.Top + 2, Box.Height - 4, Box.Height - 4), ArtColors.DrawStyle(HasFocus));
          S += Box.Height - 3;
        }
        if (!SubText.IsEmpty)
        {
          int TextWidth = 5000;
          // In timeline mode the sub-text is limited to the room left in the label area, and it is
          // skipped when 20 px or less remain.
          if (MyShowTimeline)
          {
            TextWidth = LabelWidth - S;
          }
          if (TextWidth > 20)
          {
            if (HasFocus)
            {
              ArtTools.DrawBoldTextInCenterLeft(e.Graphics, " " + (string)SubText, ArtTools.PanelTitleHeight * 0.55f, ArtColors.CurrentGUI.PanelActiveTextBrush, new HCRectangle(S, Box.Top, TextWidth, Box.Height));
            }
            else
            {
              ArtTools.DrawBoldTextInCenterLeft(e.Graphics, " " + (string)SubText, ArtTools.PanelTitleHeight * 0.55f, ArtColors.CurrentGUI.PanelInactiveTextBrush, new HCRectangle(S, Box.Top, TextWidth, Box.Height));
            }
          }
        }
        // A focused non-Single panel gets a full focus rectangle. Otherwise the title part of the
        // outline uses the panel pen and the rest uses the control pen.
        if (!Single & HasFocus)
        {
          e.Graphics.DrawRectangle(ArtColors.FocusPen, new HCRectangle(0, 0, Width, Height));
        }
        else
        {
          e.Graphics.DrawLine(ArtColors.PanelPen, 0, 0, Width - 1, 0);
          e.Graphics.DrawLine(ArtColors.PanelPen, 0, 0, 0, ArtTools.PanelTitleHeight);
          e.Graphics.DrawLine(ArtColors.PanelPen, Width - 1, 0, Width - 1, ArtTools.PanelTitleHeight);
          e.Graphics.DrawLine(ArtColors.ControlPen, 0, ArtTools.PanelTitleHeight, 0, Height - 1);
          e.Graphics.DrawLine(ArtColors.ControlPen, Width - 1, ArtTools.PanelTitleHeight, Width - 1, Height - 1);
          e.Graphics.DrawLine(ArtColors.ControlPen, 0, Height - 1, Width - 1, Height - 1);
        }
      }
      // The drop highlight set by OnDragEnter is drawn over everything else until OnDragLeave or
      // OnDragDrop clears it.
      if (ShowDrop)
      {
        e.Graphics.DrawRectangle(ArtTools.DropPen, new HCRectangle(0, 0, Width, Height));
      }
      base.OnRender(e);
    }

  }

}
