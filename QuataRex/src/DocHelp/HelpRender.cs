/*
 * Draws static mock-ups of an editor's interface for help pages: title bars, panel bars, timeline
 * rows, libraries, property forms, menus, tool bars, dialog buttons, code blocks and editor or
 * player stages. Most renderers take a canvas, a left edge, a ref vertical position and a width.
 * They draw one strip starting at Pos and move Pos below it, so a caller stacks strips by passing
 * the same Pos variable through successive calls. Every renderer reads the shared public static
 * size fields at call time, and the Measure methods repeat the height arithmetic of the matching
 * renderers so layouts can be sized before drawing. Stage renderers turn HelpObject items, whose
 * positions are percentages, into pixel boxes and hand each one to RenderObject, last item first.
 * Popup menus are placed by writing X and Y into a HelpMenuData, which RenderMenu later adds to
 * the Left and Pos it is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Utilities;
using QuataRex.CustomValues;

namespace QuataRex.DocHelp
{
   /// <summary>
   /// Static drawing helpers only; the class keeps no instance state, and the state shared between
   /// its methods is the set of public static size fields plus the static menu brush.
   /// </summary>
   class HelpRender
   {
      #region Base buttons

      /// <summary>
      /// Width of one tool-bar button cell; RenderToolBar stops drawing buttons once a button's
      /// left edge is no longer this many pixels short of the right edge.
      /// </summary>
      public static int ToolBarWidth = 40;
      /// <summary>
      /// Full height of the tool-bar strip; it is also one of the four bar heights subtracted from
      /// the fixed animator heights.
      /// </summary>
      public static int ToolBarHeight = 46;

      /// <summary>
      /// Height of the menu-bar strip; 20% of it (int 4) is also the gap and start offset used
      /// between tool-bar buttons.
      /// </summary>
      public static int MenuBarHeight = 24;
      /// <summary>
      /// Row pitch of library items; RenderLibrary takes 30% of it (int 9) as its inner margin.
      /// </summary>
      public static int LibraryHeight = 32;
      /// <summary>
      /// Height of RenderTitlebar's strip, also subtracted from the player heights and the animator
      /// heights.
      /// </summary>
      public static int TitlebarHeight = 28;
      /// <summary>
      /// Height of panel bars; it is also reused as the margin unit of RenderEditor, the
      /// control-strip height of the players and the amount subtracted from the editor's 400-pixel
      /// height.
      /// </summary>
      public static int PanelbarHeight = 24;
      /// <summary>
      /// Height of one RenderPropertyObject strip.
      /// </summary>
      public static int PropertyObjectHeight = 32;
      /// <summary>
      /// Height of the dialog-button strip; the buttons themselves are twice this wide.
      /// </summary>
      public static int DialogButtonsHeight = 40;

      /// <summary>
      /// Height of a timeline layer row, drawn by RenderLayer above its sprite rows.
      /// </summary>
      public static int TimelineLayerHeight = 20;
      /// <summary>
      /// Height of a timeline sprite row; RenderLayer also borrows its horizontal metrics so the
      /// layer's menu button lines up with the sprite rows' buttons.
      /// </summary>
      public static int TimelineSpriteHeight = 26;
      /// <summary>
      /// Pixel width of one frame column; frame 0 sits two columns to the right of the label area,
      /// at Left + TimelineWidth + 2 * FrameWidth.
      /// </summary>
      public static int FrameWidth = 9;
      /// <summary>
      /// Width of the label area left of the frame columns in timeline rows. RenderAnimator and its
      /// variants declare a local of the same name that hides this field.
      /// </summary>
      public static int TimelineWidth = 185;

      /// <summary>
      /// Render a titlebar with given Title inside an IDrawable icon.
      /// </summary>
      public static void RenderTitlebar(HCGraphics Canvas, IDrawable Icon, string Title, bool Light, int Left, ref int Pos, int Width)
      {
         // HalfHeight holds the whole bar height; it is both the strip height and the side of the
         // square cells for the icon at the left and the close symbol at the right.
         int HalfHeight = TitlebarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, HalfHeight);

         // Light chooses the gray fill; otherwise the bar is darker gray.
         if (Light) Canvas.FillFlatRectangle(HCBrush.Gray, Box);
         else Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);

         // Icon inset is 10% of the height, (int)2.8 = 2 for 28, so the icon is a 24x24 square at
         // (Left + 2, Pos + 2).
         int IcoMargin = (int)(TitlebarHeight * 0.1);
         Icon.Draw(Canvas,
            new HCRectangle(Left + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);
         // The title starts one square cell in and is drawn bold at 60% of the bar height (16.8
         // for 28), vertically centered.
         ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.6f,
            HCBrush.White, new HCRectangle(Left + HalfHeight, Pos, Width - HalfHeight, HalfHeight));

         // The close symbol uses a wider inset, (int)8.4 = 8, so it shrinks to 12x12 inside the
         // last square cell at the right edge.
         IcoMargin = (int)(TitlebarHeight * 0.3);
         SymbolHelper.Get(Symbols.Close).Draw(Canvas, HCBrush.White,
            new HCRectangle(Left + Width - HalfHeight + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin));

         // Moving Pos down by the bar height lets the next strip start directly below this one.
         Pos += HalfHeight;
      }

      /// <summary>
      /// Render a panelbar with many IDrawable icons and one Title. 
      /// </summary>
      public static void RenderPanelbar(HCGraphics Canvas, IDrawable[] Icons, string Title, int Left, ref int Pos, int Width)
      {
         // The panel bar height doubles as the pitch of its icon cells.
         int HalfHeight = PanelbarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, HalfHeight);

         Canvas.FillFlatRectangle(HCBrush.Gray, Box);

         // Icon inset is 20% of the height, (int)4.8 = 4, so each icon is 16x16.
         int IcoMargin = (int)(PanelbarHeight * 0.2);
         // Icon i sits in cell i, at Left + 4 + 24 * i for the default height; an empty array
         // draws no icons and the title then starts at Left.
         for (int i = 0; i < Icons.Length; i++)
            Icons[i].Draw(Canvas,
               new HCRectangle(Left + IcoMargin + (i * HalfHeight), Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
               IconDrawStyle.ColorSketch);

         // The title begins after as many cells as there are icons, drawn bold at 14.4 for the
         // default height.
         ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.6f,
            HCBrush.White, new HCRectangle(Left + (HalfHeight * Icons.Length), Pos, Width - HalfHeight, HalfHeight));

         // Moves Pos below the bar for the next strip.
         Pos += HalfHeight;
      }

      /// <summary>
      /// Render a panelbar for the zoom help.
      /// </summary>
      public static void RenderZoomPanelbar(HCGraphics Canvas, string Title, int Zoom, int Left, ref int Pos, int Width)
      {
         // Same strip geometry as RenderPanelbar, but with a fixed zoom-out icon, value field and
         // zoom-in icon instead of an icon array.
         int HalfHeight = PanelbarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, HalfHeight);

         Canvas.FillFlatRectangle(HCBrush.Gray, Box);

         // With the 4-pixel inset the layout is: zoom-out icon in cell 0, a white field two cells
         // (48 px) wide from Left + 4 + 24, zoom-in icon at Left + 8 + 72, then the title.
         int IcoMargin = (int)(PanelbarHeight * 0.2);

         ((IDrawable)IconHelper.Get(Icons.ZoomOut)).Draw(Canvas,
            new HCRectangle(Left + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);

         ((IDrawable)IconHelper.Get(Icons.ZoomIn)).Draw(Canvas,
            new HCRectangle(Left + IcoMargin + IcoMargin + (HalfHeight * 3), Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);

         // The field is inset by half the icon margin vertically, so it spans Pos + 2 to Pos + 22
         // for the default height.
         Canvas.FillRectangle(HCBrush.White, Left + IcoMargin + HalfHeight, Pos + (IcoMargin / 2), HalfHeight * 2, HalfHeight - IcoMargin);
         // The zoom value is shown with a percent sign, e.g. Zoom 150 becomes "150%", in black at
         // half the bar height.
         ArtTools.DrawTextInCenter(Canvas, Zoom + "%", HalfHeight * 0.5f, HCBrush.Black, 
            new HCRectangle(Left + IcoMargin + HalfHeight, Pos + (IcoMargin / 2), HalfHeight * 2, HalfHeight - IcoMargin));

         // The title starts after four cells plus three insets, Left + 108 for the default height.
         ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.6f,
            HCBrush.White, new HCRectangle(Left + (HalfHeight * 4) + IcoMargin + IcoMargin + IcoMargin, Pos, Width - HalfHeight, HalfHeight));

         // Moves Pos below the bar for the next strip.
         Pos += HalfHeight;
      }
      /// <summary>
      /// Show a panelbar for the timeline help.
      /// </summary>
      public static void RenderTimelinePanelbar(HCGraphics Canvas, string Title, bool IsTimeline, int Frame, HelpMenuData Menu, int Left, ref int Pos, int Width)
      {
         // Draws the header row of a timeline: an icon and title on the left, then a numbered
         // frame ruler and the current-frame marker across the frame columns.
         int HalfHeight = PanelbarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, HalfHeight);

         Canvas.FillFlatRectangle(HCBrush.Gray, Box);

         // Inset (int)4.8 = 4 gives 16x16 icons for the default height.
         int IcoMargin = (int)(PanelbarHeight * 0.2);

         ((IDrawable)IconHelper.Get(Icons.Timeline)).Draw(Canvas,
            new HCRectangle(Left + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);

         // When IsTimeline is set only the timeline icon and title are drawn; otherwise a second
         // icon, the title and an arrow follow, and the arrow can anchor a menu.
         if (IsTimeline)
            ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.6f,
               HCBrush.White, new HCRectangle(Left + HalfHeight + IcoMargin, Pos, Width - HalfHeight, HalfHeight));
         else
         {
            ((IDrawable)IconHelper.Get(Icons.Online)).Draw(Canvas,
               new HCRectangle(Left + IcoMargin + HalfHeight, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
               IconDrawStyle.ColorSketch);

            ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.6f,
               HCBrush.White, new HCRectangle(Left + (HalfHeight * 2) + IcoMargin, Pos, Width - HalfHeight, HalfHeight));

            // The title is measured in the same bold font size it was drawn with, with a
            // 2000-pixel layout width, so the arrow can be placed right after the text.
            HCSizeD Size = Canvas.MeasureString(Lang.Parse(Title), ArtTools.GetFontBold(HalfHeight * 0.6f), 2000, ArtTools.SFormat);
            // Arrow box left = Left + inset + two cells + inset + text width; its size is the
            // height minus one inset, 20x20 by default.
            HCRectangle IcoBox = new HCRectangle(Left + IcoMargin + HalfHeight + HalfHeight + IcoMargin + (int)Size.Width, Pos, HalfHeight - IcoMargin, HalfHeight - IcoMargin);

            SymbolHelper.Get(Symbols.Arrow).Draw(Canvas, HCBrush.White, IcoBox);

            // A null Menu only skips the anchor; the arrow is drawn either way.
            if (Menu != null)
            {
               // The anchor is the arrow's center in canvas coordinates; RenderMenu adds its own
               // Left and Pos arguments to X and Y when it draws.
               Menu.X = IcoBox.Left + (IcoBox.Width / 2);
               Menu.Y = IcoBox.Top + (IcoBox.Height / 2);
            }
         }

         // The ruler starts at the first frame column, Left + 185 + 18 = Left + 203 with the
         // default sizes, and steps one frame width (9 px) until the right edge.
         int LeftMargin = TimelineWidth;
         int FWidth = FrameWidth;
         int ColLeft = Left + LeftMargin + FWidth + FWidth;
         int Var = 0;
         // One iteration per visible column; Var counts columns from frame 0.
         while (ColLeft < Left + Width)
         {
            // Each column edge gets a short tick at the top, from Pos down (int)(24 * 0.16) = 3
            // px, and one at the bottom, from Pos + 20 to Pos + 24.
            Canvas.DrawLine(HCPen.LightGray, ColLeft, Pos + (int)(HalfHeight * 0.16), ColLeft, Pos);
            Canvas.DrawLine(HCPen.LightGray, ColLeft, Pos + (int)(HalfHeight * 0.84), ColLeft, Pos + HalfHeight);

            // Every tenth column is numbered; the label box is two cells (48 px) wide and centered
            // on the column's middle, ColLeft - 24 + 4.
            if (Var % 10 == 0)
               ArtTools.DrawBoldTextInCenter(Canvas, Var.ToString(), HalfHeight * 0.6f,
                  HCBrush.White, new HCRectangle(ColLeft - HalfHeight + (FWidth / 2), Pos, HalfHeight + HalfHeight, HalfHeight));

            // Advance one frame column; the loop ends at the first column at or past Left + Width.
            ColLeft += FWidth;
            Var++;
         }

         // The current-frame column is found the same way as the ruler columns, e.g. Frame 3 gives
         // Left + 203 + 27 = Left + 230.
         ColLeft = Left + LeftMargin + FWidth + FWidth + (FWidth * Frame);
         // The red bar is inset by round(9 * 0.15) = 1 plus one pixel on the left and three pixels
         // in total, giving a 6-pixel-wide bar from ColLeft + 2 over the whole strip height.
         Canvas.FillFlatRectangle(IconColors.RedBrush, new HCRectangle(ColLeft + (int)Math.Round(FWidth * 0.15) + 1, Pos, FWidth - (int)Math.Round(FWidth * 0.15) - 2, HalfHeight));

         // A red badge one cell wide, centered on the column, carries the current frame number in
         // white on top of the ruler.
         Canvas.FillFlatRectangle(IconColors.RedBrush, new HCRectangle(ColLeft - (HalfHeight / 2) + (FWidth / 2), Pos + IcoMargin, HalfHeight, HalfHeight - IcoMargin - IcoMargin));
         ArtTools.DrawBoldTextInCenter(Canvas, Frame.ToString(), HalfHeight * 0.6f,
            HCBrush.White, new HCRectangle(ColLeft - HalfHeight + (FWidth / 2), Pos, HalfHeight + HalfHeight, HalfHeight));

         // Moves Pos below the header for the first layer row.
         Pos += HalfHeight;
      }

      /// <summary>
      /// Render a sprite in the timeline.
      /// </summary>
      public static void RenderSprite(HCGraphics Canvas, IDrawable 
         Icon, string Title, HCColor Col, string Id, bool UseTimline, List<HelpTimelineFrame> Frames, int Frame,
         bool ShowMenu, int Left, ref int Pos, int Width)
      {
         // Draws one sprite row: icon, colored title, optional id label and menu button in the
         // label area, then frame stripes, the current-frame bar and the keyframes.
         int HalfHeight = TimelineSpriteHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, HalfHeight);

         // Sprite rows are black, which is why black titles get a shadow below.
         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         // The row is clipped while its label area and stripes are drawn; the clip is removed
         // again before the menu button and keyframes, which are drawn without it.
         Canvas.SaveState();
         Canvas.ClipRectangle(Box, GraphicsClipTypes.Insert);

         // Inset (int)2.6 = 2 gives a 22x22 icon for the 26-pixel row.
         int IcoMargin = (int)(TimelineSpriteHeight * 0.1);
         Icon.Draw(Canvas,
            new HCRectangle(Left + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);

         // A black title would vanish on the black row, so a dark-gray copy is drawn one pixel
         // right and down first as a shadow.
         if (Col == HCColors.Black)
            ArtTools.DrawTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.55f,
               HCBrush.DarkerGray, new HCRectangle(Left + HalfHeight + 1, Pos + 1, Width - HalfHeight, HalfHeight));

         // The title brush is built from the row's color for this call and disposed right after
         // use.
         HCBrush Brush = new HCBrush(Col);
         ArtTools.DrawTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.55f,
            Brush, new HCRectangle(Left + HalfHeight, Pos, Width - HalfHeight, HalfHeight));
         // Releases the per-call title brush.
         Brush.Dispose();

         // DLeft is the label-area width; the frame columns and the menu button are placed
         // relative to it.
         int DLeft = TimelineWidth;
         // The id label is drawn only for a non-empty Id.
         if (!string.IsNullOrEmpty(Id))
         {
            // Max is the title's width, which sets where the label can start; Sz is the id's
            // width, which sets how wide the label needs to be.
            HCSizeD Max = Canvas.MeasureString(Lang.Parse(Title), ArtTools.GetFont(HalfHeight * 0.55f),
               2000, ArtTools.SFormat);
            HCSizeD Sz = Canvas.MeasureString(Lang.Parse(Id), ArtTools.GetFont(HalfHeight * 0.55f),
               2000, ArtTools.SFormat);
            // The label starts 2 px right of the title text and ends at Left + 159 with default
            // sizes, 4 px before the menu button; its width is 131 minus the title width.
            HCRectangle LabelBox= new HCRectangle(Left + HalfHeight + 2 + (int)Max.Width, Pos + IcoMargin,
               DLeft - HalfHeight - HalfHeight - 4 - (int)Max.Width + IcoMargin, HalfHeight - IcoMargin - IcoMargin);
            
            // BoxHeight is one third of the label's inner height, (26 - 2 - 4) / 3 = 6, sizing the
            // three stacked white blocks.
            int BoxHeight = (Box.Height - 2 - IcoMargin - IcoMargin) / 3;
            // Z is the width the label needs: id width plus three insets (6), the block column (6)
            // and one pixel.
            int Z = (int)(Sz.Width + IcoMargin + IcoMargin + IcoMargin + BoxHeight + 1);
            // When there is more room than needed, the label is narrowed to Z while keeping its
            // right edge, so it sits against the menu button.
            if (LabelBox.Width > Z)
               LabelBox = new HCRectangle(LabelBox.Right - Z, LabelBox.Top, Z, LabelBox.Height);

            // Red label background first, then three 4x5 white blocks at 6-pixel vertical steps
            // along its left edge.
            Canvas.FillFlatRectangle(IconColors.RedBrush, LabelBox);
            // First block at the label's top-left, inset one pixel.
            Canvas.FillRectangle(HCBrush.White, LabelBox.Left + 1, LabelBox.Top + 1, BoxHeight - 2, BoxHeight - 1);
            Canvas.FillRectangle(HCBrush.White, LabelBox.Left + 1, LabelBox.Top + 1 + BoxHeight, BoxHeight - 2, BoxHeight - 1);
            Canvas.FillRectangle(HCBrush.White, LabelBox.Left + 1, LabelBox.Top + 1 + BoxHeight + BoxHeight, BoxHeight - 2, BoxHeight - 1);

            // The id text starts to the right of the block column and fills the rest of the label.
            ArtTools.DrawTextInCenterLeft(Canvas, Id, HalfHeight * 0.55f,
               HCBrush.White, new HCRectangle(LabelBox.Left + BoxHeight + 2, LabelBox.Top, LabelBox.Width - BoxHeight - 2, LabelBox.Height));
         }

         // Columns start at the same Left + DLeft + 2 * FWidth as in the panel bar, so rows line
         // up with the ruler.
         int FWidth = FrameWidth;
         int ColLeft = Left + DLeft + FWidth + FWidth;
         int Var = 0;
         // Stripes only when the sprite uses the timeline; otherwise the frame area stays plain
         // black.
         if (UseTimline)
         {
            // One iteration per frame column until the right edge.
            while (ColLeft < Left + Width)
            {
               // Every fifth column from frame 0 is shaded very dark gray to group frames in
               // fives.
               if (Var % 5 == 0)
                  Canvas.FillFlatRectangle(HCBrush.VeryDarkGray, ColLeft, Pos, FWidth, HalfHeight);

               Canvas.DrawLine(HCPen.DarkerGray, ColLeft, Pos + HalfHeight - 1, ColLeft, Pos);

               ColLeft += FWidth;
               Var++;
            }
         }

         // A row separator on the bottom pixel line spans the whole width.
         Canvas.DrawLine(HCPen.DarkerGray, Left, Pos + HalfHeight - 1, Left + Width, Pos + HalfHeight - 1);
         // Ends the clip taken at the top; everything after this is drawn unclipped.
         Canvas.RestoreState();

         // The menu button square sits at Left + 185 - 26 + 4 = Left + 163, Pos + 4, side 26 - 8 =
         // 18, and is drawn selected when ShowMenu is set.
         RenderMenuButton(Canvas, new HCRectangle(Left + DLeft - HalfHeight + IcoMargin + IcoMargin, Pos + IcoMargin + IcoMargin,
            HalfHeight - IcoMargin - IcoMargin - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin - IcoMargin - IcoMargin), ShowMenu);

         #region Frames

         // Current-frame bar, same geometry as in the panel bar, so it forms one vertical line
         // through header and rows.
         ColLeft = Left + DLeft + FWidth + FWidth + FWidth * Frame;
         Canvas.FillFlatRectangle(IconColors.RedBrush, new HCRectangle(ColLeft + (int)Math.Round(FWidth * 0.15) + 1,
            Pos, FWidth - (int)Math.Round(FWidth * 0.15) - 2, HalfHeight));

         // A null frame list leaves only the stripes and the current-frame bar.
         if (Frames != null)
         {
            // ClusterOff holds the previous keyframe's column and First whether that keyframe was
            // visible; both feed the tween bar drawn between keyframes.
            int ClusterOff = 0;
            bool First = true;
            // FHalf = 9 / 4 = 2 is the ring thickness; CW = 18 - 14 - 1 = 3 is the tween bar
            // thickness and dash size.
            int FHalf = FWidth / 4;
            // For the default frame width CW is 3.
            int CW = FWidth + FWidth - (FHalf * 7) - 1;
            for (int i = 0; i < Frames.Count; i++)
            {
               // Each keyframe's column comes from its Time, like the current-frame bar.
               ColLeft = Left + DLeft + FWidth + FWidth + (FWidth * Frames[i].Time);
               // FBox is a 17x17 square: left ColLeft - Math.Round(4.5), which rounds to even and
               // gives 4, top Pos + 13 - 9 = Pos + 4.
               HCRectangle FBox = new HCRectangle(ColLeft - (int)Math.Round((double)FWidth * 0.5),
                  Pos + (HalfHeight / 2) - FWidth,
                  FWidth + FWidth - 1, FWidth + FWidth - 1);

               // Play keyframes draw the Object symbol in a box 4 px larger on each side than
               // FBox, followed by a zigzag trailing to the right.
               if (Frames[i].Play)
               {
                  // RPlay grows FBox by 2 * FHalf on every side: 25x25 for the defaults.
                  HCRectangle RPlay = new HCRectangle(FBox.Left - FHalf - FHalf, FBox.Top -
                     FHalf - FHalf, FBox.Width + (FHalf * 4), FBox.Height + (FHalf * 4));
                  // A selected keyframe gets a blue outer shape and a black inner one, which
                  // leaves a blue ring around the white core.
                  if (Frames[i].Selected)
                  {
                     SymbolHelper.Get(Symbols.Object).Draw(Canvas,
                        IconColors.BlueBrush, RPlay);
                     SymbolHelper.Get(Symbols.Object).Draw(Canvas,
                        HCBrush.Black, new HCRectangle(RPlay.Left + FHalf, RPlay.Top + FHalf,
                        RPlay.Width - FHalf - FHalf - 1, RPlay.Width - FHalf - FHalf - 1));
                  }

                  // White core inset by 2 * FHalf from RPlay; widths are used for both sides so
                  // the shape stays square.
                  SymbolHelper.Get(Symbols.Object).Draw(Canvas,
                     HCBrush.White, new HCRectangle(RPlay.Left + FHalf + FHalf, RPlay.Top + FHalf + FHalf,
                     RPlay.Width - (FHalf * 4) - 1, RPlay.Width - (FHalf * 4) - 1));

                  // Eight zigzag teeth, each 7 px wide, starting at FBox.Right; the peaks move 1.2
                  // px inward per tooth, so the zigzag narrows to the right.
                  for (int w = 0; w < 8; w++)
                  {
                     // Tooth w goes down from (Right + 7w, Top + 1.2w) to the midpoint at Right +
                     // 7(w + 0.5) and back up to the next tooth's start; for w = 0 that is Right
                     // to Right + 3 to Right + 7.
                     Canvas.DrawLine(HCPen.White, FBox.Right + (w * 7), FBox.Top + (int)(w * 1.2),
                        FBox.Right + (int)((w + 0.5) * 7), FBox.Bottom - (int)(w * 1.2));
                     Canvas.DrawLine(HCPen.White, FBox.Right + ((w + 1) * 7), FBox.Top + (int)((w + 1) * 1.2),
                        FBox.Right + (int)((w + 0.5) * 7), FBox.Bottom - (int)(w * 1.2));
                  }
               }
               else if (Frames[i].Transition)
               {
                  // Transition keyframes use circles: blue outer ring and black inner circle when
                  // selected, then a white 9-pixel core.
                  if (Frames[i].Selected)
                  {
                     Canvas.FillEllipse(IconColors.BlueBrush, FBox);
                     Canvas.FillEllipse(HCBrush.Black, FBox.Left + FHalf, FBox.Top + FHalf,
                        FWidth + FWidth - FHalf - FHalf - 1, FWidth + FWidth - FHalf - FHalf - 1);
                  }
                  // Core size 18 - 8 - 1 = 9 for the defaults, inset by 4.
                  Canvas.FillEllipse(HCBrush.White, FBox.Left + FHalf + FHalf, FBox.Top + FHalf + FHalf,
                     FWidth + FWidth - (FHalf * 4) - 1, FWidth + FWidth - (FHalf * 4) - 1);
               }
               else
               {
                  // Plain keyframes use the same ring scheme with squares instead of circles.
                  if (Frames[i].Selected)
                  {
                     Canvas.FillFlatRectangle(IconColors.BlueBrush, FBox);
                     Canvas.FillFlatRectangle(HCBrush.Black, FBox.Left + FHalf, FBox.Top + FHalf,
                        FWidth + FWidth - FHalf - FHalf - 1, FWidth + FWidth - FHalf - FHalf - 1);
                  }
                  Canvas.FillFlatRectangle(HCBrush.White, FBox.Left + FHalf + FHalf, FBox.Top + FHalf + FHalf,
                     FWidth + FWidth - (FHalf * 4) - 1, FWidth + FWidth - (FHalf * 4) - 1);
               }

               // A bar is drawn back to the previous keyframe only when that keyframe is a
               // transition.
               if (i > 0 && Frames[i - 1].Transition)
               {
                  // First holds the previous keyframe's Visible flag: visible gives a solid
                  // 3-pixel white bar from ClusterOff + 4 to this column, at FBox.Top + 7.
                  if (First)
                     Canvas.FillRectangle(HCBrush.White, ClusterOff + (FWidth / 2), FBox.Top + FHalf + FHalf + FHalf + (FHalf / 2),
                        ColLeft - ClusterOff, CW);
                  else
                  {
                     // Invisible previous keyframe: a dashed line of 3x3 squares every 6 px,
                     // starting one frame width past the previous column and stopping before this
                     // one.
                     Var = ClusterOff + FWidth;
                     while (Var < ColLeft)
                     {
                        Canvas.FillRectangle(HCBrush.White, Var, FBox.Top + FHalf + FHalf + FHalf + (FHalf / 2), CW, CW);
                        Var += CW + CW;
                     }
                  }
               }

               // Hidden keyframes get a black dot, 7 px wide and inset by 5, punched into the
               // white core.
               if (!Frames[i].Visible)
                  Canvas.FillEllipse(HCBrush.Black, FBox.Left + FHalf + FHalf + (FHalf / 2),
                     FBox.Top + FHalf + FHalf + (FHalf / 2), FWidth + FWidth - (FHalf * 5) - 1, FWidth + FWidth - (FHalf * 5) - 1);

               // Remember this keyframe's column and visibility for the bar drawn before the next
               // one.
               ClusterOff = ColLeft;
               // Set from this frame's Visible so the next iteration knows whether to draw a solid
               // or dashed bar.
               First = Frames[i].Visible;
            }
         }
         #endregion

         // Moves Pos below the sprite row for the next row.
         Pos += HalfHeight;
      }

      /// <summary>
      /// Render a layer in the timeline.
      /// </summary>
      public static HelpMenuData RenderLayer(HCGraphics Canvas, string Title, HelpTimelineLayer Layer,
         int Frame, int Left, ref int Pos, int Width)
      {
         // Returns the menu of the layer or of its sprites, with X and Y set to that row's button;
         // when several have menus the last sprite checked wins, and null when none has one.
         HelpMenuData OutMenu = null;

         // Layer rows are shorter (20 px) than sprite rows.
         int HalfHeight = TimelineLayerHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, HalfHeight);

         // Locked layers get the darker background, a lock icon and a light-gray title, and no
         // ruler ticks; unlocked ones get an arrow, a movie-clip icon and a white title.
         if (Layer.Lock)
            Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);
         else
            Canvas.FillFlatRectangle(HCBrush.Gray, Box);

         Canvas.SaveState();
         Canvas.ClipRectangle(Box, GraphicsClipTypes.Insert);

         // Inset (int)2 = 2 gives 16x16 icons for the 20-pixel row.
         int IcoMargin = (int)(TimelineLayerHeight * 0.1);
         if (Layer.Lock)
         {
            ((IDrawable)IconHelper.Get(Icons.Lock)).Draw(Canvas,
               new HCRectangle(Left + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
               IconDrawStyle.ColorSketch);

            ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.55f,
               HCBrush.LightGray, new HCRectangle(Left + HalfHeight, Pos, Width - HalfHeight , HalfHeight));
         }
         else
         {
            SymbolHelper.Get(Symbols.Arrow).Draw(Canvas, HCBrush.White,
               new HCRectangle(Left + IcoMargin, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin));

            ((IDrawable)IconHelper.Get(Icons.MovieClip)).Draw(Canvas,
               new HCRectangle(Left + IcoMargin + HalfHeight, Pos + IcoMargin, HalfHeight - IcoMargin - IcoMargin, HalfHeight - IcoMargin - IcoMargin),
               IconDrawStyle.ColorSketch);

            ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), HalfHeight * 0.55f,
               HCBrush.White, new HCRectangle(Left + HalfHeight + HalfHeight, Pos, Width - HalfHeight, HalfHeight));
         }

         // The ticks use the same column positions as the panel-bar ruler: 3 px at the top and
         // from Pos + 16 to Pos + 20 at the bottom.
         int LeftMargin = TimelineWidth;
         int FWidth = FrameWidth;
         int ColLeft = Left + LeftMargin + FWidth + FWidth;
         int Var = 0;
         // Ruler ticks appear only on unlocked layers.
         if (!Layer.Lock)
         {
            while (ColLeft < Left + Width)
            {
               Canvas.DrawLine(HCPen.LightGray, ColLeft, Pos + (int)(HalfHeight * 0.16), ColLeft, Pos);
               Canvas.DrawLine(HCPen.LightGray, ColLeft, Pos + (int)(HalfHeight * 0.84), ColLeft, Pos + HalfHeight);

               ColLeft += FWidth;
               Var++;
            }
         }

         // Ends the row clip before the menu button is drawn.
         Canvas.RestoreState();

         // The button takes its left and width from sprite-row metrics, so it lines up with the
         // sprite buttons at Left + 163 and 18 px wide, but its top and height from the layer row:
         // Pos + 4, 12 px tall.
         int SHalfHeight = TimelineSpriteHeight;
         int SIcoMargin = (int)(TimelineSpriteHeight * 0.1);
         // The layer's own button is never drawn selected.
         RenderMenuButton(Canvas, new HCRectangle(Left + LeftMargin - SHalfHeight + SIcoMargin + SIcoMargin, Pos + IcoMargin + IcoMargin,
            SHalfHeight - SIcoMargin - SIcoMargin - SIcoMargin - SIcoMargin, HalfHeight - IcoMargin - IcoMargin - IcoMargin - IcoMargin), false);

         #region Frames

         // Current-frame bar for the layer row, aligned with the header and sprite rows.
         ColLeft = Left + LeftMargin + FWidth + FWidth + FWidth * Frame;
         Canvas.FillFlatRectangle(IconColors.RedBrush, new HCRectangle(ColLeft + (int)Math.Round(FWidth * 0.15) + 1,
            Pos, FWidth - (int)Math.Round(FWidth * 0.15) - 2, HalfHeight));
         #endregion

         // The layer's menu anchor is the button's center: Left + 185 - 13 and the middle of the
         // layer row; these are canvas coordinates.
         if (Layer.Menu != null)
         {
            OutMenu = Layer.Menu;
            // Left + TimelineWidth - 13 with the default sizes.
            OutMenu.X = Left + TimelineWidth - (int)(TimelineSpriteHeight * 0.5);
            OutMenu.Y = Pos + (int)(TimelineLayerHeight * 0.5);
         }
         // Pos is moved below the layer row before the sprite rows, so each sprite anchor below is
         // taken from its own row top.
         Pos += HalfHeight;

         // Each sprite is drawn as a row under the layer; a sprite with a menu replaces any anchor
         // found so far.
         for (int i = 0; i < Layer.Count; i++)
         {
            // Sprite anchor: same horizontal center as the layer's, vertical middle of this sprite
            // row (Pos + 13).
            if (Layer[i].Menu != null)
            {
               OutMenu = Layer[i].Menu;
               OutMenu.X = Left + TimelineWidth - (int)(TimelineSpriteHeight * 0.5);
               OutMenu.Y = Pos + (int)(TimelineSpriteHeight * 0.5);
            }

            // A sprite with text shows that text; without text the title is the localized type
            // name followed by the sprite's Index.
            if (!string.IsNullOrEmpty(Layer[i].Text))
               RenderSprite(Canvas, Drawable.Parse(Layer[i].Type), Lang.Parse(Layer[i].Text), Layer[i].Color,
                  Layer[i].Id, Layer[i].UseTimeline, Layer[i].Frames,
                  Frame, (Layer[i].Menu != null), Left, ref Pos, Width);
            else
               RenderSprite(Canvas, Drawable.Parse(Layer[i].Type), Lang.Get(Layer[i].Type) + Layer[i].Index, Layer[i].Color, Layer[i].Id,
                  Layer[i].UseTimeline, Layer[i].Frames, Frame, (Layer[i].Menu != null), Left, ref Pos, Width);
         }
         // Null when neither the layer nor any sprite carries a menu.
         return OutMenu;
      }
      #endregion

      #region Image Editor

      /// <summary>
      /// Render an image editor with items.
      /// </summary>
      public static void RenderEditor(HCGraphics Canvas, HelpEditor Editor, List<HelpObject> Items,
         int Left, ref int Pos, int Width)
      {
         // The editor area is 400 minus one panel-bar height, 376 px by default.
         int h = 400 - PanelbarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);
         // With an image set, the image is shown centered at its own size over a white, gridded
         // backing and the items are not drawn; without one, a colored or checkered stage with
         // items is drawn.
         if (!string.IsNullOrEmpty(Editor.Image))
         {
            // Images are looked up by folder and name joined with a dot.
            HCImage Img = DocImageManager.Get(Editor.ImageFolder + "." + Editor.Image);
            // An image that cannot be found leaves just the dark background.
            if (Img != null)
            {
               // Centering: e.g. a 300x200 image in a 600x376 area lands at Left + 150, Pos + 88.
               Box = new HCRectangle(Left + ((Width - Img.Width) / 2),
                  Pos + ((h - Img.Height) / 2), Img.Width, Img.Height);

               Canvas.FillFlatRectangle(HCBrush.White, Box);

               // Grid lines every 5% of the image width, at least one pixel apart.
               int xx = Math.Max(1, (int)(Box.Width * 0.05));
               // Rows and columns run from the top-left edge in whole steps; a last line lands on
               // the bottom or right edge only when the step divides the size.
               for (int y = Box.Top; y <= Box.Bottom; y += xx)
                  Canvas.DrawLine(ArtColors.LightShadowPen, Box.Left, y, Box.Right, y);
               for (int x = Box.Left; x <= Box.Right; x += xx)
                  Canvas.DrawLine(ArtColors.LightShadowPen, x, Box.Top, x, Box.Bottom);

               Canvas.DrawImage(Img, Box);
            }
         }
         else
         {
            // Without an image the stage is inset in panel-bar units: 96 px left and right and 48
            // px top and bottom in timeline mode, otherwise 24 px on every side.
            int Marg = PanelbarHeight;
            // For Width 600, timeline mode gives a 408x280 stage and the other mode a 552x328 one.
            if (Editor.Timeline)
               Box = new HCRectangle(Box.Left + (Marg * 4), Pos + (Marg * 2), Width - (Marg * 8), h - (Marg * 4));
            else
               Box = new HCRectangle(Box.Left + Marg, Pos + Marg, Width - Marg - Marg, h - Marg - Marg);
            // Zoom scales the stage around its center; 100 leaves it unchanged.
            if (Editor.Zoom != 100)
            {
               // E.g. Zoom 50 halves a 552-pixel stage to 276 px and shifts it right by 138 px.
               double zMul = (double)Editor.Zoom / 100;
               Box = new HCRectangle(Box.Left + (int)(Box.Width * (1 - zMul) / 2), Box.Top + (int)(Box.Height * (1 - zMul) / 2),
                  (int)(Box.Width * zMul), (int)(Box.Height * zMul));
            }

            // Timeline mode shows a checkerboard; otherwise the stage takes the editor's color.
            // Either brush is created here and disposed after the fill.
            HCBrush BgBrush = null;
            if (Editor.Timeline)
               BgBrush = new HCBrush(HatchStyle.LargeCheckerBoard, HCColors.White, HCColors.DarkGray);
            else
               BgBrush = new HCBrush(Editor.Color);

            Canvas.FillFlatRectangle(BgBrush, Box);
            BgBrush.Dispose();

            // The background grid appears only on the colored stage, with a step of 2.5% of its
            // width.
            if (!Editor.Timeline)
            {
               int xx = (int)(Box.Width * 0.025);
               for (int y = Box.Top; y <= Box.Bottom; y += xx)
                  Canvas.DrawLine(ArtColors.LightShadowPen, Box.Left, y, Box.Right, y);
               for (int x = Box.Left; x <= Box.Right; x += xx)
                  Canvas.DrawLine(ArtColors.LightShadowPen, x, Box.Top, x, Box.Bottom);
            }

            int BgLeft;
            int BgTop;
            HCRectangle BgBox;

            // Items are drawn from last to first, so Items[0] ends up on top.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
               // X and Y are percentages of the stage and give the item's center; e.g. X 50 on a
               // 552-pixel stage is Box.Left + 276.
               BgLeft = Box.Left + (int)(Box.Width * (Items[i].X / 100.0));
               BgTop = Box.Top + (int)(Box.Height * (Items[i].Y / 100.0));
               int BgSize = 100;
               // With BgSize fixed at 100, Width and Height act as pixel sizes: Width 40 and
               // Height 20 give a 40x20 box reaching 20 px left and 10 px up from the center.
               BgBox = new HCRectangle(BgLeft - (int)((BgSize / 2) * (Items[i].Width / 100.0)), BgTop - (int)((BgSize / 2) * (Items[i].Height / 100.0)),
                  (int)(BgSize * (Items[i].Width / 100.0)), (int)(BgSize * (Items[i].Height / 100.0)));

               // Objects are drawn without a clip, so they can extend past the stage.
               RenderObject(Canvas, Items[i], BgBox, Editor.ImageFolder);
            }
         }
         // The menu is positioned relative to the center of Box, which is the image box, the stage
         // or the whole area depending on the branch taken.
         if (Editor.Menu != null)
         {
            int HCenter = Box.Top + (Box.Height / 2);
            // RenderMenu adds Menu.X and Menu.Y to the center, and the updated HCenter is not used
            // afterwards.
            RenderMenu(Canvas, Editor.Menu, Box.Left + (Box.Width / 2), ref HCenter);
         }
         // Clip puts the whole editor area and Box into one path and fills it with the shadow
         // brush after everything else, so the fill lies over the drawing.
         if (Editor.Clip)
         {
            HCPath Path = new HCPath();
            Path.AddRectangle(new HCRectangle(Left, Pos, Width, h));
            Path.AddRectangle(Box);

            // Filled last so it lies over the stage and menu.
            Canvas.FillPath(ArtColors.ShadowBrush, Path);
         }
         // Moves Pos below the editor area.
         Pos += h;
      }
      #endregion

      #region Image Player

      /// <summary>
      /// Render a image player with items.
      /// </summary>
      public static void RenderPlayer(HCGraphics Canvas, HelpPlayer Player, List<HelpObject> Items,
         int Left, ref int Pos, int Width)
      {
         // The player area is 400 minus a title-bar height, 372 px by default.
         int h = 400 - TitlebarHeight;
         // i is the control-strip height and icon cell size, one panel-bar height.
         int i = PanelbarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.Gray, Box);
         // A 3-pixel gray frame surrounds the stage and the control strip.
         int Inside = 3;
         Box = new HCRectangle(Box.Left + Inside, Pos + Inside, Width - Inside - Inside, h - Inside - Inside);

         HCBrush BgBrush = new HCBrush(Player.Color);
         // The stage fills the frame interior except the bottom strip.
         Canvas.FillFlatRectangle(BgBrush, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height - i));
         BgBrush.Dispose();

         // Dark control strip with repeat, play and pause in the first three cells and full-screen
         // one and a half cells from the right.
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Left, Box.Bottom - i, Box.Width, i));

         // Each control symbol is 20x20, inset by 2 px in its 24-pixel cell.
         int IcoMargin = 2;
         SymbolHelper.Get(Symbols.Repeat).Draw(Canvas,
                       HCBrush.White, new HCRectangle(Box.Left + IcoMargin, Box.Bottom - i + IcoMargin, i - IcoMargin - IcoMargin, i - IcoMargin - IcoMargin));
         SymbolHelper.Get(Symbols.Play).Draw(Canvas,
            HCBrush.White, new HCRectangle(Box.Left + i + IcoMargin, Box.Bottom - i + IcoMargin, i - IcoMargin - IcoMargin, i - IcoMargin - IcoMargin));
         SymbolHelper.Get(Symbols.Pause).Draw(Canvas,
                       HCBrush.White, new HCRectangle(Box.Left + i + i + IcoMargin, Box.Bottom - i + IcoMargin, i - IcoMargin - IcoMargin, i - IcoMargin - IcoMargin));
         SymbolHelper.Get(Symbols.FullScreen).Draw(Canvas,
                       HCBrush.White, new HCRectangle(Box.Right - i - (i / 2) + IcoMargin, Box.Bottom - i + IcoMargin, i - IcoMargin - IcoMargin, i - IcoMargin - IcoMargin));

         // Seek bar from four cells in, Width - 6 cells long, from Bottom - 16 and 9 px tall for
         // the defaults.
         Canvas.FillFlatRectangle(HCBrush.Gray,
            new HCRectangle(Box.Left + i + i + i + i, Box.Bottom - (int)(i * 0.7), Box.Width - (i * 6), (int)(i * 0.4)));

         // Objects are clipped to the stage so they cannot cover the control strip.
         Canvas.SaveState();
         Canvas.ClipRectangle(new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height - i), GraphicsClipTypes.Insert);
         {
            int BgLeft;
            int BgTop;
            int BgSize;
            HCRectangle BgBox;

            for (int j = Items.Count - 1; j >= 0; j--)
            {
               BgLeft = Box.Left + (int)(Box.Width * (Items[j].X / 100.0));
               // Y percentages map onto the stage height, which leaves out the control strip; X
               // uses the full inner width.
               BgTop = Box.Top + (int)((Box.Height - i) * (Items[j].Y / 100.0));
               BgSize = 100;
               BgBox = new HCRectangle(BgLeft - (int)((BgSize / 2) * (Items[j].Width / 100.0)), BgTop - (int)((BgSize / 2) * (Items[j].Height / 100.0)),
                  (int)(BgSize * (Items[j].Width / 100.0)), (int)(BgSize * (Items[j].Height / 100.0)));

               RenderObject(Canvas, Items[j], BgBox, Player.ImageFolder);
            }
         }
         Canvas.RestoreState();

         // Menu centered on the inner box, control strip included.
         if (Player.Menu != null)
         {
            int HCenter = Box.Top + (Box.Height / 2);
            RenderMenu(Canvas, Player.Menu, Box.Left + (Box.Width / 2), ref HCenter);
         }

         // Moves Pos below the player area.
         Pos += h;
      }

      /// <summary>
      /// Render a image player with items.
      /// </summary>
      public static void RenderTimelinePlayer(HCGraphics Canvas, HelpTimelinePlayer Player, List<HelpObject> Items,
         int Left, ref int Pos, int Width)
      {
         // Timeline player: 325 minus a title-bar height (297 px), a black control strip with no
         // pause button, and no clip around the objects.
         int h = 325 - TitlebarHeight;
         int i = PanelbarHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.Gray, Box);
         int Inside = 3;
         Box = new HCRectangle(Box.Left + Inside, Pos + Inside, Width - Inside - Inside, h - Inside - Inside);

         HCBrush BgBrush = new HCBrush(Player.Color);
         Canvas.FillFlatRectangle(BgBrush, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height - i));
         BgBrush.Dispose();

         // Controls fill their whole 24-pixel cells with no inset, unlike RenderPlayer.
         Canvas.FillFlatRectangle(HCBrush.Black, new HCRectangle(Box.Left, Box.Bottom - i, Box.Width, i));

         // Repeat in cell 0 and play in cell 1; full-screen one and a half cells from the right.
         SymbolHelper.Get(Symbols.Repeat).Draw(Canvas,
                       HCBrush.White, new HCRectangle(Box.Left, Box.Bottom - i, i, i));
         SymbolHelper.Get(Symbols.Play).Draw(Canvas,
            HCBrush.White, new HCRectangle(Box.Left + i, Box.Bottom - i, i, i));
         SymbolHelper.Get(Symbols.FullScreen).Draw(Canvas,
                       HCBrush.White, new HCRectangle(Box.Right - i - (i / 2), Box.Bottom - i, i, i));

         // Seek bar from three cells in, Width - 5 cells long.
         Canvas.FillFlatRectangle(HCBrush.DarkerGray,
            new HCRectangle(Box.Left + i + i + i, Box.Bottom - (int)(i * 0.7), Box.Width - (i * 5), (int)(i * 0.4)));

         {
            int BgLeft;
            int BgTop;
            int BgSize;
            HCRectangle BgBox;

            // Items are mapped to the stage as in RenderPlayer, last item first.
            for (int j = Items.Count - 1; j >= 0; j--)
            {
               BgLeft = Box.Left + (int)(Box.Width * (Items[j].X / 100.0));
               BgTop = Box.Top + (int)((Box.Height - i) * (Items[j].Y / 100.0));
               BgSize = 100;
               BgBox = new HCRectangle(BgLeft - (int)((BgSize / 2) * (Items[j].Width / 100.0)), BgTop - (int)((BgSize / 2) * (Items[j].Height / 100.0)),
                  (int)(BgSize * (Items[j].Width / 100.0)), (int)(BgSize * (Items[j].Height / 100.0)));

               RenderObject(Canvas, Items[j], BgBox, Player.ImageFolder);
            }
         }

         // Menu centered on the inner box, control strip included.
         if (Player.Menu != null)
         {
            int HCenter = Box.Top + (Box.Height / 2);
            RenderMenu(Canvas, Player.Menu, Box.Left + (Box.Width / 2), ref HCenter);
         }

         Pos += h;
      }
      #endregion

      #region Test Page

      /// <summary>
      /// Render a image editor test page with items.
      /// </summary>
      public static void RenderTestPage(HCGraphics Canvas, HelpTestPage TestPage, List<HelpObject> Items,
         int Left, ref int Pos, int Width)
      {
         // Fixed 592-pixel page; the background image is stretched over the full width and this
         // height.
         int h = 592;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         // The image name is the folder plus ".TestPage.png"; a missing image leaves only the
         // stage below.
         HCImage Img = DocImageManager.Get(TestPage.ImageFolder + ".TestPage.png");
         if (Img != null)
            Canvas.DrawImage(Img, Box);

         // rz scales item sizes: 1.0 for the normal stage, 1.3225 for the Full one.
         double rz = 1.0;
         if (TestPage.Full)
         {
            rz = 1.3225;
            // Full stage: 752x529 at (Left + 8, Pos + 55); normal stage: 600x400 at (Left + 16,
            // Pos + 63).
            Box = new HCRectangle(Box.Left + 8, Pos + 55, 752, 529);
         }
         else
            Box = new HCRectangle(Box.Left + 16, Pos + 63, 600, 400);

         HCBrush BgBrush =  new HCBrush(TestPage.Color);
         Canvas.FillFlatRectangle(BgBrush, Box);
         BgBrush.Dispose();

         int BgLeft;
         int BgTop;
         int BgSize;
         HCRectangle BgBox;

         for (int i = Items.Count - 1; i >= 0; i--)
         {
            BgLeft = Box.Left + (int)(Box.Width * (Items[i].X / 100.0));
            BgTop = Box.Top + (int)(Box.Height * (Items[i].Y / 100.0));
            // BgSize is (int)132.25 = 132 when Full, so an item with Width 40 becomes (int)(132 *
            // 0.4) = 52 px wide, offset 26 px left of its center.
            BgSize = (int)(100 * rz);
            BgBox = new HCRectangle(BgLeft - (int)((BgSize / 2) * (Items[i].Width / 100.0)), BgTop - (int)((BgSize / 2) * (Items[i].Height / 100.0)),
               (int)(BgSize * (Items[i].Width / 100.0)), (int)(BgSize * (Items[i].Height / 100.0)));

            RenderObject(Canvas, Items[i], BgBox, TestPage.ImageFolder);
         }

         // Moves Pos below the page.
         Pos += h;
      }
      #endregion

      #region Properties form

      /// <summary>
      /// Render a property for an object. Shows the object icon, name and id
      /// and image folder if required.
      /// </summary>
      public static void RenderPropertyObject(HCGraphics Canvas, IDrawable Icon, string Text,
         string Type, int Index, int Left, ref int Pos, int Width)
      {
         // Shows an object's localized type in large bold text and its name below, with the type's
         // icon on the left for most types.
         int h = PropertyObjectHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         // A null name falls back to the localized type name followed by Index, e.g. the type name
         // plus "2".
         if (Text == null) Text = Lang.Get(Type) + Index;

         // ScriptFrame, Shape and Layer have no icon, and their text starts at Left instead of one
         // height in.
         if (Type != "ScriptFrame" && Type != "Shape" && Type != "Layer")
         {
            // The icon is 80% of the height, (int)25.6 = 25 px, at Left + 2 and Pos + 3.
            Drawable.Parse(Type).Draw(Canvas,
               new HCRectangle(Left + 2, Pos + (int)(h * 0.1),
                  (int)(h * 0.8), (int)(h * 0.8)),
               IconDrawStyle.ColorSketch);
            // Type line in bold at half the height (16 px for 32); name line at 30% (9.6 px),
            // starting round(19.2) = 19 px below the top.
            Canvas.DrawString(Lang.Get(Type), ArtTools.GetFontBold(h * 0.5f), HCBrush.White,
               new HCRectangle(Left + h, Pos, Width - h, h), ArtTools.SFormat);
            Canvas.DrawString(Lang.Parse(Text), ArtTools.GetFontBold(h * 0.3f), HCBrush.White,
               new HCRectangle(Left + h, Pos + (int)Math.Round(h * 0.6),
                  Width - h, (int)Math.Round(h * 0.6)), ArtTools.SFormat);
         }
         else
         {
            Canvas.DrawString(Lang.Get(Type), ArtTools.GetFontBold(h * 0.5f), HCBrush.White,
               new HCRectangle(Left, Pos, Width, h), ArtTools.SFormat);
            Canvas.DrawString(Lang.Parse(Text), ArtTools.GetFontBold(h * 0.3f), HCBrush.White,
               new HCRectangle(Left, Pos + (int)Math.Round(h * 0.6),
                  Width, (int)Math.Round(h * 0.6)), ArtTools.SFormat);
         }
         
         // Moves Pos below the strip.
         Pos += h;
      }
      #endregion

      /// <summary>
      /// Render a button.
      /// </summary>
      public static void RenderMenuButton(HCGraphics Canvas, HCRectangle Box, bool Selected)
      {
         // Selected buttons are filled blue with a white border and white dots; unselected ones
         // are only a light-gray outline with light-gray dots.
         if (Selected)
         {
            Canvas.FillFlatRectangle(IconColors.BlueBrush, Box);
            Canvas.DrawRectangle(HCPen.White, Box);
            // Three dots at 20% steps of the width starting at 1.25 steps; for an 18-pixel box the
            // offsets are round(4.5) = 4 (rounded to even), round(8.1) = 8 and round(11.7) = 12.
            for (int i = 0; i < 3; i++)
               Canvas.FillEllipse(HCBrush.White,
                  Box.Left + (int)Math.Round((i + 1.25) * Box.Width * 0.2),
                  Box.Top + (int)Math.Round((Box.Height * 0.5)) - (int)Math.Round(Box.Height * 0.06),
                  (int)Math.Round(Box.Width * 0.16),
                  (int)Math.Round(Box.Width * 0.16));
         }
         else
         {
            // Same dot geometry without the fill; dot size uses the width for both axes, so the
            // dots are circles.
            Canvas.DrawRectangle(HCPen.LightGray, Box);
            for (int i = 0; i < 3; i++)
               Canvas.FillEllipse(HCBrush.LightGray,
                  Box.Left + (int)Math.Round((i + 1.25) * Box.Width * 0.2),
                  Box.Top + (int)Math.Round((Box.Height * 0.5)) - (int)Math.Round(Box.Height * 0.06),
                  (int)Math.Round(Box.Width * 0.16),
                  (int)Math.Round(Box.Width * 0.16));
         }
      }

      #region Library
      /// <summary>
      /// Render a library of items
      /// </summary>
      public static void RenderLibrary(HCGraphics Canvas, List<HelpLibraryItem> Items, int Left, ref int Pos, int Width)
      {
         // Margin is (int)9.6 = 9; the panel is one row per item plus a margin at top and bottom.
         int Margin = (int)(LibraryHeight * 0.3f);
         // One LibraryHeight row per item before the margins are added.
         int SubHeight = LibraryHeight * Items.Count;
         // pp keeps the panel's top so the item menu can be drawn relative to it; ww is the
         // panel's bottom.
         int pp = Pos;
         SubHeight += Margin + Margin;
         // The panel is at least 80 px: 3 items give 96 + 18 = 114, while 1 item gives 50, raised
         // to 80.
         if (SubHeight < 80) SubHeight = 80;
         // Start value for the panel bottom; it is pushed down later if a menu hangs below the
         // panel.
         int ww = Pos + SubHeight;
         Canvas.FillFlatRectangle(HCBrush.Black, new HCRectangle(Left, Pos, Width, SubHeight));
         // Items start one margin below the panel top.
         Pos += Margin;

         HCRectangle ItemBox;
         HelpMenuData Menu = null;
         int BX = 0;
         for (int i = 0; i < Items.Count; i++)
         {
            // Each item box is inset by the margin on both sides and is 32 - 9 = 23 px tall; rows
            // are 32 px apart.
            ItemBox = new HCRectangle(Left + Margin, Pos, Width - Margin - Margin, LibraryHeight - Margin);
            if (Items[i].Selected)
               Canvas.FillRectangle(IconColors.BlueBrush, ItemBox);
            // When the item shows a button, a 15-pixel menu button is drawn inset by 4 px,
            // selected when the item has a menu, and the icon and text move right to Left + 23 +
            // 9.
            if (Items[i].ShowButton)
            {
               RenderMenuButton(Canvas, new HCRectangle(ItemBox.Left + 4, ItemBox.Top + 4,
                  ItemBox.Height - 8, ItemBox.Height - 8), Items[i].Menu != null);
               // Content start after the button: one item height plus the margin.
               BX = Left + ItemBox.Height + Margin;
            }
            else BX = Left + Margin;
            // Shapes get no icon; other types get a square icon the height of the item box.
            if (Items[i].Type != "Shape") 
               Drawable.Parse(Items[i].Type).Draw(Canvas,
                  new HCRectangle(BX, ItemBox.Top, ItemBox.Height, ItemBox.Height),
                  IconDrawStyle.ColorSketch);
            // A null text falls back to the localized type name plus Index; other text is parsed
            // for localization.
            string Text = Items[i].Text;
            if (Text == null) Text = Lang.Get(Items[i].Type) + Items[i].Index;
            else Text = Lang.Parse(Text);
            // Without a color the text is white; with one, the color string goes through
            // Tools.ToColor with white as the fallback.
            if (string.IsNullOrEmpty(Items[i].Color))
               Canvas.DrawString(Text, ArtTools.GetFont(ItemBox.Height * 0.6f), HCBrush.White,
                  new HCRectangle(BX + (int)(ItemBox.Height * 1.2), ItemBox.Top + (int)(ItemBox.Height * 0.15),
                     ItemBox.Width - (int)(ItemBox.Height * 2.4), ItemBox.Height), ArtTools.SFormat);
            else
            {
               // The exact string "#000000" gets a dark-gray shadow one pixel right and down so
               // the black text shows on the black panel.
               if (Items[i].Color == "#000000")
                  Canvas.DrawString(Text, ArtTools.GetFont(ItemBox.Height * 0.6f), HCBrush.DarkerGray,
                     new HCRectangle(BX + (int)(ItemBox.Height * 1.2) + 1, ItemBox.Top + (int)(ItemBox.Height * 0.15) + 1,
                        ItemBox.Width - (int)(ItemBox.Height * 2.4), ItemBox.Height), ArtTools.SFormat);
               // Per-item brush from the parsed color, disposed after drawing.
               HCBrush Br = new HCBrush(Tools.ToColor(Items[i].Color, HCColors.White));
               Canvas.DrawString(Text, ArtTools.GetFont(ItemBox.Height * 0.6f), Br,
                  new HCRectangle(BX + (int)(ItemBox.Height * 1.2), ItemBox.Top + (int)(ItemBox.Height * 0.15),
                     ItemBox.Width - (int)(ItemBox.Height * 2.4), ItemBox.Height), ArtTools.SFormat);
               Br.Dispose();
            }
            // A ticked item shows the Cancel symbol near the right edge, 13 px square.
            if (Items[i].Tick)
               SymbolHelper.Get(Symbols.Cancel).Draw(Canvas, HCBrush.White, 
                  new HCRectangle(ItemBox.Right - (int)(ItemBox.Height * 0.8),
                     ItemBox.Top + (int)(ItemBox.Height * 0.2), (int)(ItemBox.Height * 0.6), (int)(ItemBox.Height * 0.6)));
            // The menu anchor is stored relative to the panel: X = 9 + 11 = 20 from Left, Y from
            // the panel top pp to the middle of this row. The last item with a menu wins.
            if (Items[i].Menu != null)
            {
               Menu = Items[i].Menu;
               // RenderMenu adds Left back, so the anchor lands at the row's icon area.
               Menu.X = (ItemBox.Left + (ItemBox.Height / 2)) - Left;
               Menu.Y = (ItemBox.Top + (ItemBox.Height / 2)) - pp;
            }
            Pos += LibraryHeight;
         }
         // The menu is drawn after all items so it overlaps them.
         if (Menu != null)
         {
            RenderMenu(Canvas, Menu, Left, ref pp);
            // RenderMenu leaves pp at the menu's bottom; if that is below the panel, the strip is
            // treated as ending there.
            if (pp > ww) ww = pp;
         }

         // Pos ends at the panel bottom or the menu bottom, whichever is lower, independent of the
         // item loop.
         Pos = ww;
      }
      #endregion

      #region Code
      /// <summary>
      /// Returns the height RenderCode gives its box: the wrapped text height Y plus one font size,
      /// at least 80 when InWindow, plus a 10-pixel margin top and bottom. E.g. Y 40 with a
      /// 16-pixel font gives 56, raised to 80 in a window, for 100 in all.
      /// </summary>
      public static int MeasureCode(HCGraphics Canvas, StringPlus Text, bool InWindow, int Width)
      {
         int Margin = 10;
         HCFont Fnt = ArtTools.GetFont(16);
         int X = 0;
         int Y = 0;
         // Text wraps at Width - 20; X and Y come back as the end position of the last line,
         // starting from 0.
         HelpArt.MeasureTextPlus(Canvas, Text, Fnt, 0, Width - Margin - Margin, ref X, ref Y);
         // One font size is added so the last line is counted as well.
         int Height = Y + (int)Fnt.Size;
         // The 80-pixel minimum applies only to code shown in a window.
         if (InWindow && Height < 80) Height = 80;
         return Height + Margin + Margin;
      }
      /// <summary>
      /// Renders a code block.
      /// </summary>
      public static void RenderCode(HCGraphics Canvas, StringPlus Text,
         bool InWindow, int Left, ref int Pos, int Width)
      {
         // Repeats MeasureCode's arithmetic, so its result matches this box's height.
         int Margin = 10;
         HCFont Fnt = ArtTools.GetFont(16);
         int X = 0;
         int Y = 0;
         HelpArt.MeasureTextPlus(Canvas, Text, Fnt, 0, Width - Margin - Margin, ref X, ref Y);
         int Height = Y + (int)Fnt.Size;
         if (InWindow && Height < 80) Height = 80;
         // The box covers the text height plus both margins.
         HCRectangle Box = new HCRectangle(Left, Pos, Width, Height + Margin + Margin);
         
         Canvas.FillRectangle(HCBrush.VeryLightGray, Box);
         Canvas.DrawRectangle(HCPen.LightGray, Box);

         // X and Y are reset to the inner top-left corner and used as the draw cursor.
         X = Left + Margin;
         Y = Pos + Margin;

         // Text wraps between Left + 10 and Left + Width - 10. Pos is passed by ref but is not
         // moved here.
         HelpArt.DrawTextPlus(Canvas, Text, Fnt, HCBrush.Black, Left + Margin, Left + Width - Margin, ref X, ref Y, false, null);
      }

      /// <summary>
      /// Height of a code-event strip drawn by RenderCodeEvent.
      /// </summary>
      public static int CodeEventHeight = 22;
      /// <summary>
      /// Renders a code event block.
      /// </summary>
      public static void RenderCodeEvent(HCGraphics Canvas, string Text,
         int Left, ref int Pos, int Width)
      {
         // Inset (int)2.2 = 2; both symbols are 18x18 squares.
         int h = CodeEventHeight;
         int IcoMargin = (int)(h * 0.1);
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);
         // Arrow symbol at the left edge.
         SymbolHelper.Get(Symbols.Arrow).Draw(Canvas,
            HCBrush.White, new HCRectangleD(Left + IcoMargin, Pos + IcoMargin,
            h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin));

         // The Pause symbol sits in the last square cell at the right.
         SymbolHelper.Get(Symbols.Pause).Draw(Canvas,
            HCBrush.White, new HCRectangleD(Left + Width - h + IcoMargin, Pos + IcoMargin,
            h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin));

         // Event text between the two cells, 70% of the height (15.4), starting 4 px below the
         // top.
         Canvas.DrawString(Text, ArtTools.GetFont(h * 0.7f),
            HCBrush.White, new HCRectangle(Left + h, Pos + IcoMargin + IcoMargin, Width - h - h, h - IcoMargin - IcoMargin), ArtTools.SFormat);

         Pos += h;
      }
      #endregion

      #region Menu

      /// <summary>
      /// One brush shared by every RenderMenu call; unlike the per-call brushes elsewhere it is
      /// created once and kept.
      /// </summary>
      static HCBrush MenuBrush = new HCBrush(new HCColor(230, 90, 0, 0));

      /// <summary>
      /// Tab strip height for both RenderTab overloads; 20% and 30% of it set their insets.
      /// </summary>
      public static int TabHeight = 28;
      /// <summary>
      /// Row unit for property forms: Preview takes 4 rows, LongText and Script 2, others 1.
      /// </summary>
      public static int PropertyHeight = 28;
      /// <summary>
      /// Fixed width of every popup menu.
      /// </summary>
      public static int MenuWidth = 180;
      /// <summary>
      /// Row height of a popup menu; MeasureMenu uses it too.
      /// </summary>
      public static int MenuHeight = 24;
      /// <summary>
      /// Size of the cursor icon drawn over the selected menu row.
      /// </summary>
      public static int CursorHeight = 32;

      /// <summary>
      /// Render a popup menu with given items.
      /// </summary>
      public static void RenderMenu(HCGraphics Canvas, HelpMenuData Menu, int Left, ref int Pos)
      {
         // The menu draws at (Left + X, Pos + Y); X and Y are offsets set by whoever placed the
         // anchor. Pos ends at the bottom of the menu, shadow included.
         int Margin = (int)(MenuHeight * 0.1f);
         // Every menu has the same width, whatever its text.
         int Width = MenuWidth;
         int Height = MenuHeight;
         int ML = Left + Menu.X;
         int MT = Pos + Menu.Y;
         // Drop shadow offset by the 2-pixel margin; both shadow and body are Count rows plus one
         // margin tall.
         Canvas.FillFlatRectangle(ArtColors.ShadowBrush, ML + Margin, MT + Margin,
            Width, (Height * Menu.Count) + (Margin));

         // Menu body over the shadow, offset from it by the margin.
         Canvas.FillFlatRectangle(MenuBrush, ML, MT, Width, (Height * Menu.Count) + (Margin));

         HelpMenuItemData Item;
         HCRectangle ItemBox;
         // An empty rectangle marks "no selection"; its width is checked after the loop.
         HCRectangle SelItemBox = new HCRectangle();
         for(int i=0; i<Menu.Count; i++)
         {
            Item = Menu[i];
            // Rows are 24 px apart and 22 px tall, inset by 2 px.
            ItemBox = new HCRectangle(ML + Margin, MT + Margin + (i * Height), Width - Margin - Margin, Height - Margin);
            // Selected rows are highlighted, and the last selected row gets the cursor.
            if (Item.Selected)
            {
               Canvas.FillFlatRectangle(IconColors.LightBlueBrush, ItemBox);
               SelItemBox = ItemBox;
            }
            // Each row starts with a 20x20 icon.
            Item.Icon.Draw(Canvas,
               new HCRectangle(ItemBox.Left + Margin / 2, ItemBox.Top + Margin / 2, Height - Margin - Margin, Height - Margin - Margin),
               IconDrawStyle.ColorSketch);
            // A positive Index is appended to the text, e.g. Index 2 shows the parsed text
            // followed by "2"; zero or less shows the text alone.
            if (Item.Index > 0)
               ArtTools.DrawTextInCenterLeft(Canvas, Lang.Parse((string)Item.Text) + Item.Index, Height * 0.5f,
                  HCBrush.White, new HCRectangle(ItemBox.Left + Height + Margin, ItemBox.Top, ItemBox.Width - Height - Margin, ItemBox.Height));
            else ArtTools.DrawTextInCenterLeft(Canvas, Lang.Parse((string)Item.Text), Height * 0.5f,
                  HCBrush.White, new HCRectangle(ItemBox.Left + Height + Margin, ItemBox.Top, ItemBox.Width - Height - Margin, ItemBox.Height));
         }

         // The cursor is drawn only when some row was selected; its top-left is at the row's
         // horizontal center minus 16 and its vertical middle.
         if (SelItemBox.Width > 0)
         {
            // The cursor icon is CursorHeight (32 px) on each side.
            int ISize = CursorHeight;
            ((IDrawable)IconHelper.Get(Icons.Cursor)).Draw(Canvas, 
               new HCRectangle(SelItemBox.Left + (SelItemBox.Width / 2) - (ISize / 2),
               SelItemBox.Top + (SelItemBox.Height / 2), ISize, ISize), IconDrawStyle.Flat);
         }

         // 24 * Count + 4 below the menu top; MeasureMenu yields the same 24n + 4.
         Pos = MT + (Height * Menu.Count) + Margin + Margin;
      }
      #endregion

      /// <summary>
      /// Renders a tab
      /// </summary>
      public static void RenderTab(HCGraphics Canvas, IDrawable Icon, string Title, bool Light,
         int Left, ref int Pos, int Width)
      {
         // Draws a single tab: a region sized to the title holding icon, title and close symbol,
         // plus an arrow at the strip's right end.
         int h = TabHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         // Inset (int)5.6 = 5.
         int IcoMargin = (int)(TabHeight * 0.2);
         // The title is measured in the bold font used to draw it (14 px), so the tab region can
         // fit it.
         HCSizeD Size = Canvas.MeasureString(Lang.Parse(Title), ArtTools.GetFontBold((float)(h * 0.5f)), 2000, ArtTools.SFormat);

         // Region width is two heights plus the text width, 56 + w, from Left + 5 and Pos + 2, 26
         // px tall.
         HCRectangle RegBox = new HCRectangle(Left + IcoMargin, Pos + (IcoMargin / 2), h + h + (int)Size.Width, h - (IcoMargin / 2));
         if (Light) Canvas.FillFlatRectangle(HCBrush.Gray, RegBox);
         else Canvas.FillFlatRectangle(HCBrush.DarkerGray, RegBox);

         // Icon 18x18 at Left + 10, Pos + 7.
         Icon.Draw(Canvas,
            new HCRectangle(Left + IcoMargin + IcoMargin, Pos + IcoMargin + (IcoMargin / 2), h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);
         ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), h * 0.5f,
            HCBrush.White, new HCRectangle(Left + IcoMargin + h, Pos + (IcoMargin / 2), Width - h, h));

         // The close symbol uses a (int)8.4 = 8 inset and sits in the region's last 28-pixel cell,
         // so it follows the title width.
         IcoMargin = (int)(TabHeight * 0.3);
         SymbolHelper.Get(Symbols.Close).Draw(Canvas, HCBrush.LightGray,
            new HCRectangle(RegBox.Right - h + IcoMargin, Pos + IcoMargin, h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin));

         IcoMargin = (int)(TabHeight * 0.2);
         // The arrow sits in the last cell of the whole strip, independent of the region.
         SymbolHelper.Get(Symbols.Arrow).Draw(Canvas, HCBrush.White,
            new HCRectangle(Left + Width - h + IcoMargin, Pos + IcoMargin, h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin));

         // Moves Pos below the tab strip.
         Pos += h;
      }

      /// <summary>
      /// Renders a tab
      /// </summary>
      public static void RenderTab(HCGraphics Canvas, IDrawable Icon, string Title,
         IDrawable OtherIcon, string OtherTitle, bool Light, int Left, ref int Pos, int Width)
      {
         // Draws two tabs: the other tab first, darkened with the shadow brush, then the active
         // tab right after it with the Light or dark fill and a close symbol.
         int h = TabHeight;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);

         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         int IcoMargin = (int)(TabHeight * 0.2);
         int Lft = Left + IcoMargin;
         // The other tab's region is sized from its own title, like the single tab.
         HCSizeD Size = Canvas.MeasureString(Lang.Parse(OtherTitle), ArtTools.GetFontBold((float)(h * 0.5f)), 2000, ArtTools.SFormat);

         // Region: 56 + title width wide, from Left + 5.
         HCRectangle RegBox = new HCRectangle(Lft, Pos + (IcoMargin / 2), h + h + (int)Size.Width, h - (IcoMargin / 2));
         
         // The other tab's icon and text are drawn directly on black, without a region fill.
         OtherIcon.Draw(Canvas,
            new HCRectangle(Lft + IcoMargin, Pos + IcoMargin + (IcoMargin / 2), h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);
         ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(OtherTitle), h * 0.5f,
            HCBrush.White, new HCRectangle(Lft + h, Pos + (IcoMargin / 2), Width - h, h));
         // The shadow fill goes over the other tab's icon and text, which dims them.
         Canvas.FillRectangle(ArtColors.ShadowBrush, RegBox);

         // The active tab starts one inset after the other tab's region.
         Lft += RegBox.Width + IcoMargin;

         Size = Canvas.MeasureString(Lang.Parse(Title), ArtTools.GetFontBold((float)(h * 0.5f)), 2000, ArtTools.SFormat);
         // The active region is sized from its own title.
         RegBox = new HCRectangle(Lft, Pos + (IcoMargin / 2), h + h + (int)Size.Width, h - (IcoMargin / 2));
         if (Light) Canvas.FillFlatRectangle(HCBrush.Gray, RegBox);
         else Canvas.FillFlatRectangle(HCBrush.DarkerGray, RegBox);
         
         Icon.Draw(Canvas,
            new HCRectangle(Lft + IcoMargin, Pos + IcoMargin + (IcoMargin / 2), h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin),
            IconDrawStyle.ColorSketch);
         ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Title), h * 0.5f,
            HCBrush.White, new HCRectangle(Lft + h, Pos + (IcoMargin / 2), Width - h, h));

         // Only the active tab gets a close symbol, in its region's last cell.
         IcoMargin = (int)(TabHeight * 0.3);
         SymbolHelper.Get(Symbols.Close).Draw(Canvas, HCBrush.LightGray,
            new HCRectangle(RegBox.Right - h + IcoMargin, Pos + IcoMargin, h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin));

         IcoMargin = (int)(TabHeight * 0.2);
         SymbolHelper.Get(Symbols.Arrow).Draw(Canvas, HCBrush.White,
            new HCRectangle(Left + Width - h + IcoMargin, Pos + IcoMargin, h - IcoMargin - IcoMargin, h - IcoMargin - IcoMargin));

         // Moves Pos below the tab strip.
         Pos += h;
      }

      /// <summary>
      /// Render the animator.
      /// </summary>
      public static void RenderAnimator(HCGraphics Canvas, HelpTimeline Timeline,
         HelpLibrary Library, HelpEditor Editor, HelpProperties Properties, int Left, ref int Pos, int Width)
      {
         // The bar heights of tab, tool bar, menu bar and title bar sum to 28 + 46 + 24 + 28 =
         // 126, so h = 670 - 126 = 544 by default.
         int TotalMargins = TabHeight + ToolBarHeight + MenuBarHeight + TitlebarHeight;
         // Remaining height for the panels, 544 px with the default sizes.
         int h = 670 - TotalMargins;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);

         // Marg (int)5.6 = 5 separates the four panels.
         int Marg = (int)(TabHeight * 0.2);
         // The left column takes two thirds of the width, e.g. 600 of 900; this local hides the
         // static field of the same name.
         int TimelineWidth = 2 * Width / 3;
         // Top row height: 544 - 400 - 10 = 134; the bottom row then gets h - 10 - 134 = 400 px.
         int onTop = h - 400 - Marg - Marg;

         #region Timeline
         Box = new HCRectangle(Left, Pos + Marg, TimelineWidth, onTop);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         // Each panel is optional: a null part leaves its black box empty. All four are rendered
         // with false and null as the last two arguments.
         if (Timeline != null)
            Timeline.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion
         #region Library
         Box = new HCRectangle(Left + TimelineWidth + Marg, Pos + Marg, Width - TimelineWidth - Marg, onTop);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         if (Library != null)
            Library.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion
         #region Editor
         // Editor panel: left column, bottom row.
         Box = new HCRectangle(Left, Pos + Marg + onTop + Marg, TimelineWidth, h - Marg - Marg - onTop);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         if (Editor != null)
            Editor.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion
         #region Properties
         Box = new HCRectangle(Left + TimelineWidth + Marg, Pos + Marg + onTop + Marg, Width - TimelineWidth - Marg, h - Marg - Marg - onTop);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);
         
         if (Properties != null)
            Properties.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion

         // Moves Pos below the whole animator.
         Pos += h;
      }

      /// <summary>
      /// Render a animator with a drawing editor.
      /// </summary>
      public static void RenderAnimatorDrawing(HCGraphics Canvas,
         HelpLibrary Library, HelpEditor Editor, HelpProperties Properties, int Left, ref int Pos, int Width)
      {
         // Drawing layout: 535 - 126 = 409 px; library top-right, properties bottom-right and the
         // editor spanning the full left column.
         int TotalMargins = TabHeight + ToolBarHeight + MenuBarHeight + TitlebarHeight;
         // 409 px with the default sizes.
         int h = 535 - TotalMargins;
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);

         int Marg = (int)(TabHeight * 0.2);
         int TimelineWidth = 2 * Width / 3;
         // Top-right row height: 409 - 300 - 10 = 99; the properties panel below gets 300 px.
         int onTop = h - 300 - Marg - Marg;

         #region Library
         Box = new HCRectangle(Left + TimelineWidth + Marg, Pos + Marg, Width - TimelineWidth - Marg, onTop);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);

         if (Library != null)
            Library.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion
         #region Editor
         // The editor takes the full left column below the margin, 404 px, on dark gray instead of
         // black.
         Box = new HCRectangle(Left, Pos + Marg, TimelineWidth, h - Marg);
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);

         if (Editor != null)
            Editor.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion
         #region Properties
         Box = new HCRectangle(Left + TimelineWidth + Marg, Pos + Marg + onTop + Marg, Width - TimelineWidth - Marg, h - Marg - Marg - onTop);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);
         
         if (Properties != null)
            Properties.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion

         Pos += h;
      }

      /// <summary>
      /// Render a animator with a image editor.
      /// </summary>
      public static void RenderAnimatorImage(HCGraphics Canvas, HelpEditor Editor, HelpProperties Properties,
         int Left, ref int Pos, int Width)
      {
         int TotalMargins = TabHeight + ToolBarHeight + MenuBarHeight + TitlebarHeight;
         // Image layout: the same 409 px height, with the editor on the left and properties on the
         // right, both 404 px tall.
         int h = 535 - TotalMargins;
         int Marg = (int)(TabHeight * 0.2);
         HCRectangle Box = new HCRectangle(Left, Pos, Width, h);
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);

         int TimelineWidth = 2 * Width / 3;

         #region Editor
         // Editor panel across the left two-thirds.
         Box = new HCRectangle(Left, Pos + Marg, TimelineWidth, h - Marg);
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);

         if (Editor != null)
            Editor.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion
         #region Properties
         // Properties take the whole right column.
         Box = new HCRectangle(Left + TimelineWidth + Marg, Pos + Marg, Width - TimelineWidth - Marg, h - Marg);
         Canvas.FillFlatRectangle(HCBrush.Black, Box);
         
         if (Properties != null)
            Properties.Render(Canvas, Box.Left, Box.Top, Box.Width, false, null);
         #endregion

         Pos += h;
      }

      /// <summary>
      /// Render properties.
      /// </summary>
      public static void RenderTabProperties(HCGraphics Canvas, List<HelpProperty> Items,
         int Left, ref int Pos, int Width)
      {
         // Default minimum height of 120 px.
         RenderTabProperties(Canvas, Items, Left, ref Pos, Width, 120);
      }

      /// <summary>
      /// Gray property panel with a minimum height; its height matches MeasurePropertiesAndBorders
      /// with the same Min.
      /// </summary>
      public static void RenderTabProperties(HCGraphics Canvas, List<HelpProperty> Items,
         int Left, ref int Pos, int Width, int Min)
      {
         // Margin (int)8.4 = 8.
         int Margin = (int)(PropertyHeight * 0.3f);
         // Row heights come from MeasureProperties, so the panel matches what RenderProperty will
         // use.
         int Height = MeasureProperties(Items);
         Height += Margin + Margin;
         // E.g. two Text rows and one Preview give 28 + 28 + 112 + 16 = 184, above a Min of 120.
         if (Height < Min) Height = Min;
         // ww is the panel bottom computed before drawing.
         int ww = Pos + Height;
         Canvas.FillFlatRectangle(HCBrush.Gray, new HCRectangle(Left, Pos, Width, Height));
         Pos += Margin;

         // Each property is inset by the margin and moves Pos by its own row count.
         for (int i = 0; i < Items.Count; i++)
            RenderProperty(Canvas, Items[i], Left + Margin, ref Pos, Width - Margin - Margin);

         // Pos ends at the panel bottom, so a Min larger than the content still reserves the full
         // height.
         Pos = ww;
      }
      #region Dialog buttons

      /// <summary>
      /// Render OK/Cancel buttons.
      /// </summary>
      public static void RenderDialogButtons(HCGraphics Canvas, string Button1, string Button2,
         int Left, ref int Pos, int Width)
      {
         // Buttons are two heights (80 px) wide and are laid out from the right edge leftward.
         int h = DialogButtonsHeight;
         Canvas.FillFlatRectangle(HCBrush.Gray, new HCRectangle(Left, Pos, Width, h));

         // Marg (int)4 = 4: space between buttons and above and below them.
         int Marg = (int)(h * 0.1f);

         // p walks leftward from the right edge, one button plus margin at a time.
         int p = Left + Width;
         // Button2 is the rightmost, blue with a light-blue border, at Left + Width - 84; a null
         // Button2 lets Button1 take that spot.
         if (Button2 != null)
         {
            p -= Marg + h + h;
            HCRectangle BoxOK = new HCRectangle(p, Pos + Marg, h + h, h - Marg - Marg);
            Canvas.FillFlatRectangle(IconColors.BlueBrush, BoxOK);
            Canvas.DrawRectangle(IconColors.LightBluePen, BoxOK);
            ArtTools.DrawBoldTextInCenter(Canvas, Lang.Parse(Button2), h * 0.4f, HCBrush.White, BoxOK);
         }
         // Button1 is placed to the left of Button2, or rightmost when Button2 is null, in darker
         // gray.
         if (Button1 != null)
         {
            p -= Marg + h + h;
            HCRectangle BoxCancel = new HCRectangle(p, Pos + Marg, h + h, h - Marg - Marg);
            Canvas.FillFlatRectangle(HCBrush.DarkerGray, BoxCancel);
            ArtTools.DrawBoldTextInCenter(Canvas, Lang.Parse(Button1), h * 0.4f, HCBrush.White, BoxCancel);
         }

         Pos += h;
      }
      #endregion
      #region Properties form
      /// <summary>
      /// Render a set of properties.
      /// </summary>
      public static void RenderProperties(HCGraphics Canvas, List<HelpProperty> Items,
         int Left, ref int Pos, int Width)
      {
         // Same layout as RenderTabProperties, but on black with a fixed 120-pixel minimum.
         int Margin = (int)(PropertyHeight * 0.3f);
         int Height = MeasureProperties(Items);
         Height += Margin + Margin;
         if (Height < 120) Height = 120;
         int ww = Pos + Height;
         // Black panel covering the whole measured height.
         Canvas.FillFlatRectangle(HCBrush.Black, new HCRectangle(Left, Pos, Width, Height));
         Pos += Margin;

         for (int i = 0; i < Items.Count; i++)
            RenderProperty(Canvas, Items[i], Left + Margin, ref Pos, Width - Margin - Margin);

         Pos = ww;
      }
      #endregion
      #region Menu Bar

      /// <summary>
      /// Render a menu in menu bar style.
      /// </summary>
      public static void RenderMenuBar(HCGraphics Canvas,
         List<HelpMenuButton> Items, int Left, ref int Pos, int Width)
      {
         // Items are laid out left to right by measuring each text.
         int Height = MenuBarHeight;
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Left, Pos, Width, Height));
         int Off = Left;
         // Text starts (int)4.8 = 4 px in.
         Off += (int)(Height * 0.2);

         for (int i = 0; i < Items.Count; i++)
         {
            // Each label is drawn at half the bar height, 12 px.
            ArtTools.DrawTextInCenterLeft(Canvas, Lang.Parse(Items[i].Text), Height * 0.5f,
               HCBrush.White, new HCRectangle(Off, Pos, Width, Height));
            HCSizeD Sz = Canvas.MeasureString(Lang.Parse(Items[i].Text), ArtTools.GetFont(Height * 0.5f),
               2000, ArtTools.SFormat);
            // Each label advances the cursor by its measured width plus 40% of the height,
            // truncated; e.g. a 30.5-pixel label moves it 40 px.
            Off += (int)(Sz.Width + (Height * 0.4));
         }

         Pos += Height;
      }
      #endregion
      #region Tool Bar

      /// <summary>
      /// Render a menu inside a tool bar icon style.
      /// </summary>
      public static void RenderToolBar(HCGraphics Canvas,
         List<HelpToolButton> Items, int Left, ref int Pos, int Width)
      {
         // Buttons are ToolBarWidth wide with a 4-pixel gap, starting 4 px in.
         int Height = ToolBarHeight;
         // Label band height is (int)12.42 = 12.
         int TxtHeight = (int)(ToolBarHeight * 0.27);
         int IcoWidth = ToolBarWidth;
         Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Left, Pos, Width, Height));
         int Off = Left;
         Off += (int)(MenuBarHeight * 0.2);
         // Icons are 46 - 12 - 4 = 30 px squares.
         int IcoHeight = Height - TxtHeight - 4;

         for (int i = 0; i < Items.Count; i++)
         {
            // Buttons that would start within the last 40 px are skipped; since Off then stops
            // growing, all later buttons are skipped too.
            if (Off < Left + Width - IcoWidth)
            {
               // Selected buttons get a red background over the whole cell.
               if (Items[i].Selected) Canvas.FillFlatRectangle(
                  IconColors.RedBrush, new HCRectangle(Off, Pos, IcoWidth, Height));
               // Icon centered in the cell, (40 - 30) / 2 = 5 px in, one pixel below the top.
               Items[i].Icon.Draw(Canvas,
                  new HCRectangle(Off + ((IcoWidth - IcoHeight) / 2), Pos + 1, IcoHeight, IcoHeight),
                  IconDrawStyle.ColorSketch);
               // Labels go in the bottom band at 10.8 px and use the ellipsis text call, so long
               // labels are cut short.
               ArtTools.DrawEllipseTextInCenter(Canvas, Lang.Parse(Items[i].Text), TxtHeight * 0.9f,
                  HCBrush.White, new HCRectangle(Off, Pos + Height - TxtHeight, IcoWidth, TxtHeight));
               // Next cell starts 40 + 4 px further right.
               Off += IcoWidth + (int)(MenuBarHeight * 0.2);
            }
         }

         Pos += Height;
      }
      #endregion

      /// <summary>
      /// Measure a property.
      /// </summary>
      public static int MeasureProperties(List<HelpProperty> Items)
      {
         // Sums row heights by type; an empty list gives 0.
         int Total = 0;
         for (int i = 0; i < Items.Count; i++)
         {
            // Preview takes 4 rows, LongText and Script 2, every other type 1, matching how far
            // RenderProperty moves Pos.
            if (Items[i].Type == "Preview") Total += PropertyHeight * 4;
            else if (Items[i].Type == "LongText" || Items[i].Type == "Script") Total += PropertyHeight * 2;
            else Total += PropertyHeight;
         }
         return Total;
      }
      /// <summary>
      /// Measure items properties dialog.
      /// </summary>
      public static int MeasurePropertiesAndBorders(List<HelpProperty> Items)
      {
         // Default minimum of 120, the same as RenderProperties.
         return MeasurePropertiesAndBorders(Items, 120);
      }
      /// <summary>
      /// Gives the same height RenderTabProperties draws for the same Min: rows plus two (int)8.4 =
      /// 8 margins, at least Min.
      /// </summary>
      public static int MeasurePropertiesAndBorders(List<HelpProperty> Items, int Min)
      {
         int Height = MeasureProperties(Items);
         int Margin = (int)(PropertyHeight * 0.3f);
         Height += Margin + Margin;
         if (Height < Min) Height = Min;
         return Height;
      }
      /// <summary>
      /// Measure a menu data.
      /// </summary>
      public static int MeasureMenu(HelpMenuData Menu)
      {
         // 24 * (n + 0.2) truncates to 24n + 4, the same height RenderMenu moves Pos by; e.g. 3
         // items give 76.
         return (int)(MenuHeight * (Menu.Count + 0.2));
      }
      /// <summary>
      /// Measure a library of items.
      /// </summary>
      public static int MeasureLibraryAndBorders(List<HelpLibraryItem> Items)
      {
         // Margin is (int)8.4 = 8 here; the height is rows plus two margins, at least 80, or lower
         // if an item's menu reaches further down.
         int Margin = (int)(PropertyHeight * 0.3f);
         int Sz = Margin;
         int MnSz = 0;
         int SSz = LibraryHeight;
         for (int i = 0; i < Items.Count; i++)
         {
            // MnSz is the menu's bottom: this row's top, half a row (16) and the menu height; a
            // later item with a menu replaces it.
            if (Items[i].Menu != null)
               MnSz = Sz + (SSz / 2) + MeasureMenu(Items[i].Menu);
            // Sz ends as margin plus one LibraryHeight row per item before the bottom margin is
            // added.
            Sz += SSz;
         }
         Sz += Margin;
         // E.g. 2 items with a 3-row menu on the second: rows give 8 + 64 + 8 = 80, the menu gives
         // 40 + 16 + 76 = 132, so 132 is returned.
         if (MnSz > Sz) Sz = MnSz;
         if (Sz < 80) Sz = 80;
         return Sz;
      }

      #region Object render
      /// <summary>
      /// Draws one HelpObject into a pixel box: applies flip and rotation, builds a path or draws
      /// directly by type, fills it at the object's opacity, then adds type extras, border, flash
      /// and selection handles. The state saved here is restored on every return path so the
      /// transforms never leak to the caller.
      /// </summary>
      public static void RenderObject(HCGraphics Canvas, HelpObject Obj, HCRectangle Box, string ImageFolder)
      {
         Canvas.SaveState();
         // A vertical flip scales y by -1 and translates by Box.Bottom + Box.Top.
         if (Obj.FlipVertical)
         {
            HCMatrix Matrix = new HCMatrix();
            Matrix.Scale(1, -1);
            Matrix.Translate(0, Box.Bottom + Box.Top);
            Canvas.MultiplyTransform(Matrix);
         }
         // Rotation by Obj.Rotate about the box center is multiplied onto the current transform,
         // after any flip.
         if (Obj.Rotate != 0)
         {
            HCMatrix Matrix = new HCMatrix();
            Matrix.RotateAt(Obj.Rotate, new HCPointD(Box.Left + (Box.Width / 2), Box.Top + (Box.Height / 2)));
            Canvas.MultiplyTransform(Matrix);
         }

         // Path stays empty for types the switch below does not build, so the later fill and
         // border draw nothing for them.
         HCPath Path = new HCPath();
         // The switch compares a lowercased copy; the later checks use case-insensitive
         // string.Compare instead.
         string TypeLwr = Obj.Type.ToLower();

         #region Line
         // Lines: points are percentages of the box, and each point from index 1 draws a segment
         // from the point before it.
         if (TypeLwr == "lines")
         {
            HCPath Line = new HCPath();
            CurveDetails Curve = null;
            // Starts at 1 because every segment needs a previous point.
            for (int i = 1; i < Obj.Count; i++)
            {
               // A Start point closes the current figure and is skipped as an end point, so it
               // becomes the first point of the next figure.
               if (Obj[i].Start)
               {
                  Line.CloseFigure();
                  i++;
               }
               // Adjust 0 gives a straight segment; e.g. X 25 on a 200-pixel box is Box.Left + 50.
               if (Obj[i].Adjust == 0) Line.AddLine(Box.Left + (int)(Box.Width * Obj[i - 1].X * 0.01), Box.Top + (int)(Box.Height * Obj[i - 1].Y * 0.01),
                           Box.Left + (int)(Box.Width * Obj[i].X * 0.01), Box.Top + (int)(Box.Height * Obj[i].Y * 0.01));
               else
               {
                  // A non-zero Adjust bends the segment into an arc whose center, radius and
                  // angles come from CurveDetails.GetCurve, using unrounded coordinates.
                  Curve = CurveDetails.GetCurve(Box.Left + (Box.Width * 0.01 * Obj[i - 1].X), Box.Top + (Box.Height * 0.01 * Obj[i - 1].Y),
                     Box.Left + (Box.Width * 0.01 * Obj[i].X), Box.Top + (Box.Height * 0.01 * Obj[i].Y), Obj[i].Adjust);
                  Line.AddArc(new HCRectangleD(Curve.Center.X - Curve.Radius, Curve.Center.Y - Curve.Radius,
                     Curve.Radius + Curve.Radius, Curve.Radius + Curve.Radius), Curve.StartAngle, Curve.SweepAngle);
               }
            }
            // The whole path is stroked once with a 2-pixel pen in the object's color.
            HCPen TempPen = new HCPen(Obj.Color, 2);
            Canvas.DrawPath(TempPen, Line);
            TempPen.Dispose();
            // Selected segments are overlaid with a shadow line and a white custom-dash line along
            // the straight chord, even when the segment is curved.
            for (int i = 1; i < Obj.Count; i++)
            {
               if (Obj[i].Start) i++;
               if (Obj[i].Selected)
               {
                  Canvas.DrawLine(ArtColors.ShadowPen,
                     Box.Left + (int)(Box.Width * Obj[i - 1].X * 0.01), Box.Top + (int)(Box.Height * Obj[i - 1].Y * 0.01),
                     Box.Left + (int)(Box.Width * Obj[i].X * 0.01), Box.Top + (int)(Box.Height * Obj[i].Y * 0.01));
                  TempPen = new HCPen(HCColors.White, 2);
                  TempPen.DashStyle = BorderTypes.Custom;
                  Canvas.DrawLine(TempPen,
                     Box.Left + (int)(Box.Width * Obj[i - 1].X * 0.01), Box.Top + (int)(Box.Height * Obj[i - 1].Y * 0.01),
                     Box.Left + (int)(Box.Width * Obj[i].X * 0.01), Box.Top + (int)(Box.Height * Obj[i].Y * 0.01));
                  TempPen.Dispose();
               }
            }
            // When the whole object is selected, every point, Start points included, gets a 4x4
            // white dot with a black outline.
            if (Obj.Selected)
               for (int i = 0; i < Obj.Count; i++)
               {
                  HCRectangle Box2 = new HCRectangle(Box.Left + (int)(Box.Width * Obj[i].X * 0.01) - 2,
                     Box.Top + (int)(Box.Height * Obj[i].Y * 0.01) - 2, 4, 4);
                  Canvas.FillEllipse(HCBrush.White, Box2);
                  Canvas.DrawEllipse(HCPen.Black, Box2);
               }
            // Returns here so the generic fill, border and selection box below do not apply to
            // lines.
            Canvas.RestoreState();
            return;
         }
         #endregion
         #region Fill
         // Fill: builds the same path as Lines, then closes it and fills it with a solid brush in
         // the object's color, with no outline.
         if (TypeLwr == "fill")
         {
            HCPath Line = new HCPath();
            CurveDetails Curve = null;
            for (int i = 1; i < Obj.Count; i++)
            {
               if (Obj[i].Start)
               {
                  Line.CloseFigure();
                  i++;
               }
               if (Obj[i].Adjust == 0) Line.AddLine(Box.Left + (int)(Box.Width * Obj[i - 1].X * 0.01), Box.Top + (int)(Box.Height * Obj[i - 1].Y * 0.01),
                           Box.Left + (int)(Box.Width * Obj[i].X * 0.01), Box.Top + (int)(Box.Height * Obj[i].Y * 0.01));
               else
               {
                  Curve = CurveDetails.GetCurve(Box.Left + (Box.Width * 0.01 * Obj[i - 1].X), Box.Top + (Box.Height * 0.01 * Obj[i - 1].Y),
                     Box.Left + (Box.Width * 0.01 * Obj[i].X), Box.Top + (Box.Height * 0.01 * Obj[i].Y), Obj[i].Adjust);
                  Line.AddArc(new HCRectangleD(Curve.Center.X - Curve.Radius, Curve.Center.Y - Curve.Radius,
                     Curve.Radius + Curve.Radius, Curve.Radius + Curve.Radius), Curve.StartAngle, Curve.SweepAngle);
               }
            }
            // Closes the last figure so it fills as a closed shape.
            Line.CloseFigure();
            HCBrush TempBr = new HCBrush(Obj.Color);
            Canvas.FillPath(TempBr, Line);
            TempBr.Dispose();
            // Segment selection and point handles are marked the same way as for lines.
            for (int i = 1; i < Obj.Count; i++)
            {
               if (Obj[i].Start) i++;
               if (Obj[i].Selected)
               {
                  Canvas.DrawLine(ArtColors.ShadowPen,
                     Box.Left + (int)(Box.Width * Obj[i - 1].X * 0.01), Box.Top + (int)(Box.Height * Obj[i - 1].Y * 0.01),
                     Box.Left + (int)(Box.Width * Obj[i].X * 0.01), Box.Top + (int)(Box.Height * Obj[i].Y * 0.01));
                  HCPen TempPen = new HCPen(HCColors.White, 2);
                  TempPen.DashStyle = BorderTypes.Custom;
                  Canvas.DrawLine(TempPen,
                     Box.Left + (int)(Box.Width * Obj[i - 1].X * 0.01), Box.Top + (int)(Box.Height * Obj[i - 1].Y * 0.01),
                     Box.Left + (int)(Box.Width * Obj[i].X * 0.01), Box.Top + (int)(Box.Height * Obj[i].Y * 0.01));
                  TempPen.Dispose();
               }
            }
            // Point handles for a selected fill object, as for lines.
            if (Obj.Selected)
               for (int i = 0; i < Obj.Count; i++)
               {
                  HCRectangle Box2 = new HCRectangle(Box.Left + (int)(Box.Width * Obj[i].X * 0.01) - 2,
                     Box.Top + (int)(Box.Height * Obj[i].Y * 0.01) - 2, 4, 4);
                  Canvas.FillEllipse(HCBrush.White, Box2);
                  Canvas.DrawEllipse(HCPen.Black, Box2);
               }
            Canvas.RestoreState();
            return;
         }
         #endregion
         #region Others
         // Builds Path for shape types, or draws directly and returns for types that need no fill.
         switch (TypeLwr)
         {
            // Text types add no path; their text is drawn after the switch.
            case "text":
            case "textbox":
               break;

            // Invisible objects show only a two-pen outline, and the early return skips fill,
            // border and selection.
            case "invisible":
               Canvas.DrawRectangle(ArtColors.GrabBackPen, Box);
               Canvas.DrawRectangle(ArtColors.GrabHiddenPen, Box);
               Canvas.RestoreState();
               return;

            // A 12x12 crosshair at the box center, drawn with the back pen first and the grab pen
            // over it.
            case "pivotpoint":
               HCRectangle PivotBox = new HCRectangle(Box.Left + ((Box.Width - 12) / 2), Box.Top + ((Box.Height - 12) / 2), 12, 12);
               Canvas.DrawLine(ArtColors.GrabBackPen, PivotBox.Left + (PivotBox.Width / 2), PivotBox.Top,
                  PivotBox.Left + (PivotBox.Width / 2), PivotBox.Bottom);
               Canvas.DrawLine(ArtColors.GrabBackPen, PivotBox.Left, PivotBox.Top + (PivotBox.Height / 2),
                  PivotBox.Right, PivotBox.Top + (PivotBox.Height / 2));
               Canvas.DrawLine(ArtColors.GrabPen, PivotBox.Left + (PivotBox.Width / 2), PivotBox.Top,
                  PivotBox.Left + (PivotBox.Width / 2), PivotBox.Bottom);
               Canvas.DrawLine(ArtColors.GrabPen, PivotBox.Left, PivotBox.Top + (PivotBox.Height / 2),
                  PivotBox.Right, PivotBox.Top + (PivotBox.Height / 2));
               break;

            // An arc inside the box from Obj.Start through Obj.Sweep, drawn with two pens.
            case "curve":
               Canvas.DrawArc(ArtColors.GrabBackPen, Box, Obj.Start, Obj.Sweep);
               Canvas.DrawArc(ArtColors.GrabPen2, Box, Obj.Start, Obj.Sweep);
               break;

            // A 12x12 plus sign in the grab color with a thinner white plus inside it.
            case "pivot":
               HCRectangle PivotIcoBox = new HCRectangle(Box.Left + ((Box.Width - 12) / 2), Box.Top + ((Box.Height - 12) / 2), 12, 12);
               Canvas.FillRectangle(ArtColors.GrabBrush, new HCRectangle(PivotIcoBox.Left + 3, PivotIcoBox.Top, 6, 12));
               Canvas.FillRectangle(ArtColors.GrabBrush, new HCRectangle(PivotIcoBox.Left, PivotIcoBox.Top + 3, 12, 6));
               Canvas.FillRectangle(HCBrush.White, new HCRectangle(PivotIcoBox.Left + 5, PivotIcoBox.Top + 3, 2, 6));
               Canvas.FillRectangle(HCBrush.White, new HCRectangle(PivotIcoBox.Left + 3, PivotIcoBox.Top + 5, 6, 2));
               break;

            // Images are looked up by folder and Src; a missing image draws nothing here.
            case "image":
               HCImage Img = DocImageManager.Get(ImageFolder + "." + Obj.Src);
               if (Img == null) break;
               // Below 100% opacity the image goes through DrawImageDisabled with the fraction,
               // e.g. 60 becomes 0.6.
               if (Obj.Opacity < 100)
               {
                  ArtTools.DrawImageDisabled(Canvas, Img, Box, (float)(Obj.Opacity / 100.0));
                  break;
               }
               Canvas.DrawImage(Img, Box.Left, Box.Top, Box.Width, Box.Height);
               break;
            // The star path comes from the Star symbol fitted to the box.
            case "star":
               Path = SymbolHelper.Get(Symbols.Star).GetPath(Box.ToRectangleD(), AVSymbol.BlankOptions);
               break;
            // A hexagon with radius half the box width: six sides between points 60 degrees apart,
            // starting at the right; the box height is not used.
            case "regularshape":
               int CenterX = Box.Left + (Box.Width / 2);
               int CenterY = Box.Top + (Box.Height / 2);
               int Radius = (Box.Width / 2);
               // Angles go 0, PI/3, ... while below 2*PI; each step adds the side to the next
               // corner.
               for (double a = 0; a < Math.PI * 2; a += Math.PI / 3)
                  Path.AddLine(CenterX + (int)(Radius * Math.Cos(a)), CenterY + (int)(Radius * Math.Sin(a)),
                     CenterX + (int)(Radius * Math.Cos(a + (Math.PI / 3))), CenterY + (int)(Radius * Math.Sin(a + (Math.PI / 3))));
               break;
            // Circle path fills the whole box.
            case "circle":
               Path.AddEllipse(Box);
               break;
            // These types are all plain rectangles over the box; their extras are drawn after the
            // fill.
            case "page":
            case "box":
            case "inputtext":

            case "youtube":
            case "youtubeplayer":

               Path.AddRectangle(Box);
               break;
            // Donut: the outer ellipse plus an inner one at half size, centered.
            case "donut":
               Path.AddEllipse(Box);
               Path.AddEllipse(
                  Box.Left + (Box.Width / 4), Box.Top + (Box.Height / 4), Box.Width / 2, Box.Height / 2);
               break;
            // Two small circles near the top center, both sized from the width: 24% and 12% of it.
            case "timelinedonut":
               Path.AddEllipse(
                  Box.Left + (int)(Box.Width * 0.38), Box.Top + (int)(Box.Height * 0.02), (int)(Box.Width * 0.24), (int)(Box.Width * 0.24));
               Path.AddEllipse(
                  Box.Left + (int)(Box.Width * 0.44), Box.Top + (int)(Box.Height * 0.08), (int)(Box.Width * 0.12), (int)(Box.Width * 0.12));
               break;
            case "button":
            case "html":
               Path.AddRectangle(Box);
               break;
            // Two sides of a triangle; the fill closes the base.
            case "triangle":
               Path.AddLine(Box.Left, Box.Bottom, Box.Left + (Box.Width / 2), Box.Top);
               Path.AddLine(Box.Left + (Box.Width / 2), Box.Top, Box.Right, Box.Bottom);
               break;
         }
         #endregion

         // Opacity percent becomes an alpha value: 100 gives 255, 50 gives round(127.5) = 128
         // (rounded to even).
         int OpToDraw = (int)Math.Round(((double)Obj.Opacity * 255.0) / 100.0);
         // The fill uses the object's color with that alpha; BackBrush is disposed once the fill
         // or text is done.
         HCBrush BackBrush = new HCBrush(new HCColor(OpToDraw, Obj.Color));
         // Text types draw bold centered text at 35% of the box height in the fill color, and no
         // shape.
         if (string.Compare(Obj.Type, "Text", true) == 0 ||
            string.Compare(Obj.Type, "TextBox", true) == 0)
         {
            if (!string.IsNullOrEmpty(Obj.Text))
               ArtTools.DrawBoldTextInCenter(Canvas, Lang.Parse(Obj.Text), Box.Height * 0.35f, BackBrush, Box);
         }
         else if (string.Compare(Obj.Type, "HTML", true) == 0)
         {
            // HTML fills its rectangle, then draws black text clipped to the box; the text area is
            // three box heights tall, and the clip cuts the overflow.
            Canvas.FillPath(BackBrush, Path);
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Insert);
            ArtTools.DrawTextLeft(Canvas, Lang.Parse(Obj.Text), Box.Height * 0.35f, HCBrush.Black, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height * 3));
            Canvas.RestoreState();
         }
         else if (string.Compare(Obj.Type, "TimelineGroup", true) == 0)
         {
            // TimelineGroup draws four fixed shapes in the box's quadrants: a yellow star, a red
            // circle, a green triangle and a blue square, each with its own disposed brush.
            HCBrush TempBrush = new HCBrush(HCColors.Yellow);
            SymbolHelper.Get(Symbols.Star).Draw(Canvas, TempBrush, new HCRectangle(Box.Left + (int)(Box.Width * 0.15), Box.Top + (int)(Box.Height * 0.05),
               (int)(Box.Width * 0.275), (int)(Box.Height * 0.4)));
            TempBrush.Dispose();
            TempBrush = new HCBrush(HCColors.Red);
            Canvas.FillEllipse(TempBrush, new HCRectangle(Box.Left + (int)(Box.Width * 0.575), Box.Top + (int)(Box.Height * 0.05),
               (int)(Box.Width * 0.275), (int)(Box.Height * 0.4)));
            TempBrush.Dispose();
            TempBrush = new HCBrush(new HCColor(0, 255, 0));
            SymbolHelper.Get(Symbols.Triangle).Draw(Canvas, TempBrush, new HCRectangle(Box.Left + (int)(Box.Width * 0.115), Box.Top + (int)(Box.Height * 0.55),
               (int)(Box.Width * 0.35), (int)(Box.Height * 0.55)));
            TempBrush.Dispose();
            TempBrush = new HCBrush(HCColors.Blue);
            Canvas.FillRectangle(TempBrush, new HCRectangle(Box.Left + (int)(Box.Width * 0.575), Box.Top + (int)(Box.Height * 0.55),
               (int)(Box.Width * 0.275), (int)(Box.Height * 0.4)));
            TempBrush.Dispose();
         }
         else Canvas.FillPath(BackBrush, Path);
         BackBrush.Dispose();
         // InputText adds a white inner field inset by 3 px with bold black text over the filled
         // rectangle.
         if (string.Compare(Obj.Type, "InputText", true) == 0)
         {
            int Marg = 3;
            HCRectangle Box2 = new HCRectangle(Box.Left + Marg, Box.Top + Marg, Box.Width - Marg - Marg, Box.Height - Marg - Marg);
            Canvas.FillRectangle(HCBrush.White, Box2);
            if (!string.IsNullOrEmpty(Obj.Text))
               ArtTools.DrawBoldTextInCenterLeft(Canvas, Lang.Parse(Obj.Text), Box.Height * 0.35f, HCBrush.Black, Box2);
         }
         else if (string.Compare(Obj.Type, "YouTube", true) == 0)
         {
            // YouTube: a 16x16 icon and the Object symbol side by side, centered in the box and
            // moved down a quarter of 32 px.
            int IconSize = 32;
            ((IDrawable)IconHelper.Get(Icons.Youtube)).Draw(Canvas,
               new HCRectangle(Box.Left + ((Box.Width - IconSize) / 2), Box.Top + ((Box.Height - IconSize) / 2) + (IconSize / 4), IconSize / 2, IconSize / 2), IconDrawStyle.ColorSketch);
            SymbolHelper.Get(Symbols.Object).Draw(Canvas, HCBrush.White, new HCRectangle(
            Box.Left + ((Box.Width - IconSize) / 2) + (IconSize / 2), Box.Top + ((Box.Height - IconSize) / 2) + (IconSize / 4), IconSize / 2, IconSize / 2));
         }
         else if (string.Compare(Obj.Type, "Page", true) == 0)
         {
            // Page: a 32-pixel page icon near the top-left, inset by 3 px.
            int IconSize = 32;
            ((IDrawable)IconHelper.Get(Icons.Page)).Draw(Canvas,
               new HCRectangle(Box.Left + (IconSize / 10), Box.Top + (IconSize / 10), IconSize, IconSize), IconDrawStyle.ColorSketch);
         }
         // YouTubePlayer draws color stripes, icons and a caption over its rectangle; this check
         // runs even when an earlier branch matched.
         if (string.Compare(Obj.Type, "YouTubePlayer", true) == 0)
         {
            int IconSize = 32;
            int Marg = 4;

            // Stripe area: box inset by 4 px, with 32 px left at the bottom for the controls.
            HCRectangle BackBox = new HCRectangle(Box.Left + Marg, Box.Top + Marg,
               Box.Width - Marg - Marg, Box.Height - Marg - Marg - IconSize);
            HCBrush[] Brus = new HCBrush[] {
               IconColors.RedBrush,
               IconColors.OrangeBrush,
               IconColors.YellowBrush,
               IconColors.GreenBrush,
               IconColors.BlueBrush,
               IconColors.PurpleBrush
            };
            // Stripe edges are truncated cumulative positions, so the six stripes tile the area
            // exactly; e.g. width 100 gives edges 0, 16, 33, 50, 66, 83, 100.
            double X = (double)BackBox.Width / (double)Brus.Length;
            // Each stripe spans from its own truncated edge to the next.
            for (int i = 0; i < Brus.Length; i++)
               Canvas.FillFlatRectangle(Brus[i], new HCRectangle((int)(BackBox.Left + (X * i)), BackBox.Top,
                  (int)(X * (i + 1)) - (int)(X * i), BackBox.Height));
            ((IDrawable)IconHelper.Get(Icons.Youtube)).Draw(Canvas,
               new HCRectangle(BackBox.Right - IconSize + Marg, BackBox.Bottom + Marg, IconSize - Marg, IconSize - Marg),
               IconDrawStyle.ColorSketch);
            SymbolHelper.Get(Symbols.Object).Draw(Canvas, HCBrush.White, new HCRectangle(
               BackBox.Left, BackBox.Bottom + Marg, IconSize - Marg, IconSize - Marg));
            if (!string.IsNullOrEmpty(Obj.Text))
               ArtTools.DrawTextInCenterLeft(Canvas, Obj.Text, IconSize * 0.3f, HCBrush.White,
                  new HCRectangle(BackBox.Left + IconSize + Marg, BackBox.Bottom + Marg,
                     BackBox.Width - IconSize - IconSize - Marg - Marg, IconSize - Marg));
         }
         // Unless BorderType is exactly "none", the path is stroked with a 2-pixel pen in the
         // border color at the same alpha; empty paths give no border.
         if (Obj.BorderType != "none")
         {
            HCPen BorderPen = new HCPen(new HCColor(OpToDraw, Obj.BorderColor), 2);
            Canvas.DrawPath(BorderPen, Path);
            BorderPen.Dispose();
         }
         string strl = Obj.Type.ToLower();
         // Buttons draw their text centered in the fore color at 20% of the box height.
         if (strl == "button")
         {
            BackBrush = new HCBrush(Obj.ForeColor);
            ArtTools.DrawTextInCenter(Canvas, Lang.Parse(Obj.Text), Box.Height * 0.2f, BackBrush, Box);
            BackBrush.Dispose();
         }
         // Flash draws 20 orange rays around the center, from 1.5 to 2 times half the box width.
         if (Obj.Flash)
         {
            int PM = Box.Left + (Box.Width / 2);
            int PN = Box.Top + (Box.Height / 2);
            // R is half the box width, so a 100-pixel box gives rays from 75 to 100 px out.
            int R = Box.Width / 2;
            // PI/10 steps give 20 rays.
            for (double a=0; a< Math.PI * 2; a+=Math.PI / 10)
            {
               Canvas.DrawLine(IconColors.OrangePen,
                  PM + (int)(R * 1.5 * Math.Cos(a)), PN + (int)(R * 1.5 * Math.Sin(a)),
                  PM + (int)((R + R) * Math.Cos(a)), PN + (int)((R + R) * Math.Sin(a)));
            }
         }

         // AlsoSelected draws just the grab frame; Selected also draws handles and a side line.
         if (Obj.AlsoSelected)
         {
            Canvas.DrawRectangle(ArtColors.GrabBackPen, Box);
            Canvas.DrawRectangle(ArtColors.GrabPen, Box);
         }
         else if (Obj.Selected)
         {
            // Grab frame drawn twice: back pen first, grab pen over it.
            Canvas.DrawRectangle(ArtColors.GrabBackPen, Box);
            Canvas.DrawRectangle(ArtColors.GrabPen, Box);

            Canvas.DrawLine(ArtColors.GrabBackPen, Box.Right, Box.Top + (Box.Height / 2),
               Box.Right + (Box.Width / 5), Box.Top + (Box.Height / 2));
            Canvas.DrawLine(ArtColors.GrabPen, Box.Right, Box.Top + (Box.Height / 2),
               Box.Right + (Box.Width / 5), Box.Top + (Box.Height / 2));

            // Handles are 14 px circles ((int)7 * 2) with an 8-pixel white core ((int)3.36 = 3
            // inset).
            int Margin = (int)(PropertyHeight * 0.25);
            int Marg = (int)(PropertyHeight * 0.12);
            // Eight handles at the corners and edge midpoints; the z = 1, x = 1 position, the
            // center, is skipped.
            for (int z = 0; z<3; z++)
               for (int x = 0; x<3; x++)
                  if (z!=1 || x!=1)
                  {
                     Canvas.FillEllipse(ArtColors.GrabBrush, Box.Left - Margin + ((Box.Width / 2) * z), Box.Top - Margin + ((Box.Height / 2) * x),
                        Margin + Margin, Margin + Margin);
                     Canvas.FillEllipse(HCBrush.White, Box.Left - Margin + Marg + ((Box.Width / 2) * z), Box.Top - Margin + Marg + ((Box.Height / 2) * x),
                        Margin + Margin - Marg - Marg, Margin + Margin - Marg - Marg);
                  }
            // Box is reused for the diamond handle, centered on the end of the line drawn a fifth
            // of the width right of the box.
            Box = new HCRectangle(Box.Right + (Box.Width / 5) - Margin, Box.Top + (Box.Height / 2) - Margin, Margin + Margin, Margin + Margin);
            // Outer diamond in the grab color.
            Path = new HCPath();
            Path.AddLine(Box.Left, Box.Top + (Box.Height / 2), Box.Left + (Box.Width / 2), Box.Top);
            Path.AddLine(Box.Right, Box.Top + (Box.Height / 2), Box.Left + (Box.Width / 2), Box.Bottom);
            Canvas.FillPath(ArtColors.GrabBrush, Path);
            // Inner white diamond inset by Marg.
            Path = new HCPath();
            Path.AddLine(Box.Left + Marg, Box.Top + (Box.Height / 2), Box.Left + (Box.Width / 2), Box.Top + Marg);
            Path.AddLine(Box.Right - Marg, Box.Top + (Box.Height / 2), Box.Left + (Box.Width / 2), Box.Bottom - Marg);
            Canvas.FillPath(HCBrush.White, Path);
         }
         // Undoes the flip, rotation and any clip applied since the save at the top.
         Canvas.RestoreState();
      }
      #endregion
      
      #region Properties form
      /// <summary>
      /// Render a property.
      /// </summary>
      public static void RenderProperty(HCGraphics Canvas, HelpProperty Item, int Left, ref int Pos, int Width)
      {
         // h is one row minus 4 px (24); LongText and Script size their text and button from it.
         int h = PropertyHeight - 4;
         HCRectangle Box;

         // Preview: a 4-row white, gridded area with the object centered in it; it returns after
         // moving Pos by 4 rows.
         if (Item.Type == "Preview")
         {
            Box = new HCRectangle(Left + 2, Pos, Width - 4, PropertyHeight + PropertyHeight + PropertyHeight + PropertyHeight - 4);
            Canvas.FillFlatRectangle(HCBrush.White, Box);

            // Grid step is half a row, 14 px.
            int xx = (int)(PropertyHeight * 0.5);
            for (int y=Box.Top; y<=Box.Bottom; y+=xx)
               Canvas.DrawLine(ArtColors.LightShadowPen, Box.Left, y, Box.Right, y);
            for (int x = Box.Left; x <= Box.Right; x += xx)
               Canvas.DrawLine(ArtColors.LightShadowPen, x, Box.Top, x, Box.Bottom);

            // Without an object only the gridded area is shown.
            if (Item.Object != null)
            {
               // Object height is the area height minus two 5% margins; its width scales by the
               // object's Width percent.
               int Marg = (int)(Box.Height * 0.05);
               int Sz = Box.Height - Marg - Marg;
               int Sz2 = Box.Height - Marg - Marg;
               // E.g. a 108-pixel area gives 98 px of height, and Width 50 makes the object 49 px
               // wide.
               Sz = (int)(Sz * Item.Object.Width * 0.01);
               HCRectangle ObjBox = new HCRectangle(Box.Left + ((Box.Width - Sz) / 2),
               Box.Top + ((Box.Height - Sz2) / 2), Sz, Sz2);
               RenderObject(Canvas, Item.Object, ObjBox, Item.ImageFolder);
            }
            Pos += PropertyHeight * 4;
            return;
         }
         else if (Item.Type == "LongText")
         {
            // LongText: a white value field two rows tall, leaving (int)26.4 = 26 px on the right
            // for a dark button with the Pause symbol.
            Box = new HCRectangle(Left + 2, Pos, Width - 4, PropertyHeight + PropertyHeight - 4);
            Canvas.FillFlatRectangle(HCBrush.White, new HCRectangle(Box.Left, Box.Top, Box.Width - (int)(h * 1.1), Box.Height));
            Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(h * 0.6f), HCBrush.Black,
               new HCRectangle(Box.Left + (int)(h * 0.1), Box.Top + (int)(h * 0.1), Box.Width - (int)(h * 1.3), Box.Height - (int)(h * 0.2)), ArtTools.SFormat);
            // Button is h x h (24) in the top-right corner.
            Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Right - h, Box.Top, h, h));
            SymbolHelper.Get(Symbols.Pause).Draw(Canvas, HCBrush.White,
               new HCRectangleD(Box.Right - (int)(h * 0.9), Box.Top + (int)(h * 0.1), (int)(h * 0.8), (int)(h * 0.8)));
            Pos += PropertyHeight * 2;
            return;
         }
         else if (Item.Type == "Script")
         {
            // Script: label right-aligned in the left 46%, then the same field and button as
            // LongText in the right half.
            Box = new HCRectangle(Left + 2, Pos, Width - 4, PropertyHeight + PropertyHeight - 4);
            Canvas.DrawString(Lang.Parse(Item.Text), ArtTools.GetFont(h * 0.6f), HCBrush.White,
               new HCRectangle(Box.Left, Box.Top + (int)(Box.Height * 0.4), (int)(Box.Width * 0.46), Box.Height), ArtTools.SRFormat);
            // The right half of the row holds the value field.
            Box = new HCRectangle(Box.Left + (Box.Width / 2), Box.Top, Box.Width / 2, Box.Height);

            Canvas.FillFlatRectangle(HCBrush.White, new HCRectangle(Box.Left, Box.Top, Box.Width - (int)(h * 1.1), Box.Height));
            Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(h * 0.6f), HCBrush.Black,
               new HCRectangle(Box.Left + (int)(h * 0.1), Box.Top + (int)(h * 0.1), Box.Width - (int)(h * 1.3), Box.Height - (int)(h * 0.2)), ArtTools.SFormat);

            Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Right - h, Box.Top, h, h));
            SymbolHelper.Get(Symbols.Pause).Draw(Canvas, HCBrush.White,
               new HCRectangleD(Box.Right - (int)(h * 0.9), Box.Top + (int)(h * 0.1), (int)(h * 0.8), (int)(h * 0.8)));
            Pos += PropertyHeight * 2;
            return;
         }

         // Single-row types: the label is right-aligned in the left 46% and the editor fills the
         // right half.
         Box = new HCRectangle(Left + 2, Pos, Width - 4, PropertyHeight - 4);
         // Label text at 60% of the 24-pixel row.
         Canvas.DrawString(Lang.Parse(Item.Text), ArtTools.GetFont(Box.Height * 0.6f),
            HCBrush.White, new HCRectangle(Box.Left,
               Box.Top + (int)(Box.Height * 0.2), (int)(Box.Width * 0.46), Box.Height), ArtTools.SRFormat);
         // Box becomes the right half; every case below draws into it.
         Box = new HCRectangle(Box.Left + (Box.Width / 2), Box.Top, Box.Width / 2, Box.Height);

         switch (Item.Type)
         {
            // Choice: dark field with the value and a chevron at the right.
            case "Choice":
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, Box);
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.White,
                  new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     Box.Width - Box.Height - (int)(Box.Height * 0.2), Box.Height), ArtTools.SFormat);
               SymbolHelper.Get(Symbols.ChevronDown).Draw(Canvas, HCBrush.White,
                  new HCRectangleD(Box.Right - (int)(Box.Height * 0.9), Box.Top + (int)(Box.Height * 0.1),
                     (int)(Box.Height * 0.8), (int)(Box.Height * 0.8)));
               break;
            // Number: white field with the value, plus a dark square button with a chevron.
            case "Number":
               Canvas.FillFlatRectangle(HCBrush.White, new HCRectangle(Box.Left, Box.Top, Box.Width - (int)(Box.Height * 1.1), Box.Height));
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.Black,
                  new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     Box.Width - Box.Height - (int)(Box.Height * 0.2), Box.Height), ArtTools.SFormat);
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Right - Box.Height, Box.Top, Box.Height, Box.Height));
               SymbolHelper.Get(Symbols.ChevronDown).Draw(Canvas, HCBrush.White,
                  new HCRectangleD(Box.Right - (int)(Box.Height * 0.9), Box.Top + (int)(Box.Height * 0.1),
                     (int)(Box.Height * 0.8), (int)(Box.Height * 0.8)));
               break;
            // ScriptId: container icon in the first square, then a white field.
            case "ScriptId":
               ((IDrawable)IconHelper.Get(Icons.Container)).Draw(Canvas,
                  new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height), IconDrawStyle.ColorSketch);
               Canvas.FillFlatRectangle(HCBrush.White, new HCRectangle(Box.Left + Box.Height, Box.Top, Box.Width - (int)(Box.Height * 1.1), Box.Height));
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.Black,
                  new HCRectangle(Box.Left + Box.Height + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     Box.Width - Box.Height - (int)(Box.Height * 0.2), Box.Height), ArtTools.SFormat);
               break;
            // Text: white field, with the value clipped to it so long text is cut at the edge.
            case "Text":
               Canvas.FillFlatRectangle(HCBrush.White, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height));
               Canvas.SaveState();
               Canvas.ClipRectangle(Box, GraphicsClipTypes.Insert);
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.Black,
                  new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     2000, Box.Height), ArtTools.SFormat);
               Canvas.RestoreState();
               break;
            // Size: the value is split on commas into two fields, 45% each, with a white comma
            // between them; e.g. "640,480" puts 640 left and 480 right.
            case "Size":
               // Sizes[0] goes in the left field and Sizes[1] in the right.
               string[] Sizes = Lang.Parse(Item.Value).Split(new char[] { ',' });
               // Left field 45% wide; right field from 55%.
               HCRectangle ABox = new HCRectangle(Box.Left, Box.Top, (int)(Box.Width * 0.45), Box.Height);
               HCRectangle BBox = new HCRectangle(Box.Left + (int)(Box.Width * 0.55), Box.Top, (int)(Box.Width * 0.45), Box.Height);
               Canvas.FillFlatRectangle(HCBrush.White, ABox);
               Canvas.FillFlatRectangle(HCBrush.White, BBox);
               Canvas.SaveState();
               Canvas.ClipRectangle(ABox, GraphicsClipTypes.Insert);
               Canvas.DrawString(Sizes[0], ArtTools.GetFont(ABox.Height * 0.6f), HCBrush.Black,
                  new HCRectangle(ABox.Left + (int)(ABox.Height * 0.2), ABox.Top + (int)(ABox.Height * 0.2),
                     2000, ABox.Height), ArtTools.SFormat);
               Canvas.RestoreState();
               Canvas.SaveState();
               Canvas.ClipRectangle(BBox, GraphicsClipTypes.Insert);
               Canvas.DrawString(Sizes[1], ArtTools.GetFont(BBox.Height * 0.6f), HCBrush.Black,
                  new HCRectangle(BBox.Left + (int)(BBox.Height * 0.2), BBox.Top + (int)(BBox.Height * 0.2),
                     2000, BBox.Height), ArtTools.SFormat);
               Canvas.RestoreState();
               // The comma is centered in the 6% gap starting at 47%.
               Canvas.DrawString(",", ArtTools.GetFont(Box.Height * 0.6f),
                  HCBrush.White, new HCRectangle(Box.Left + (int)(Box.Width * 0.47), Box.Top, (int)(Box.Width * 0.06), Box.Height), ArtTools.SFormat);
               break;
            // Font: white field with the value, plus a dark button showing three dots.
            case "Font":
               Canvas.FillFlatRectangle(
                  HCBrush.White, new HCRectangle(Box.Left, Box.Top, Box.Width - (int)(Box.Height * 1.1), Box.Height));
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.Black,
                  new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     Box.Width - (int)(Box.Height * 0.2), Box.Height), ArtTools.SFormat);
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Right - Box.Height, Box.Top, Box.Height, Box.Height));
               for (int i = 0; i < 3; i++)
                  Canvas.FillEllipse(HCBrush.LightGray,
                     Box.Right - Box.Height + (int)((i + 1.25) * Box.Height * 0.2),
                     Box.Top + (int)(Box.Height * 0.44),
                     (int)(Box.Height * 0.16),
                     (int)(Box.Height * 0.16));
               break;
            // Boolean: a dark square, with the Cancel symbol as a check mark when
            // Convert.ToBoolean accepts the value as true, e.g. "True".
            case "Boolean":
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Left, Box.Top, Box.Height, Box.Height));
               // Convert.ToBoolean reads "True" or "False" regardless of case.
               if (System.Convert.ToBoolean(Item.Value))
                  SymbolHelper.Get(Symbols.Cancel).Draw(Canvas, HCBrush.White, new HCRectangleD(
                     Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     (int)(Box.Height * 0.6), (int)(Box.Height * 0.6)));
               break;
            // Percent: the value text, then from two squares in a track whose green part covers
            // the value's share; e.g. 25 fills a quarter and puts the knob there.
            case "Percent":
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.White,
                  new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2), Box.Height, Box.Height), ArtTools.SFormat);
               // YN is the fill fraction; the knob is centered on Box.Left + Width * YN.
               float YN = Tools.ToInt(Item.Value) / 100f;
               Box = new HCRectangle(Box.Left + Box.Height + Box.Height, Box.Top, Box.Width - Box.Height - Box.Height, Box.Height);
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Left, Box.Top + (int)(Box.Height * 0.35), Box.Width, (int)(Box.Height * 0.3)));
               Canvas.FillFlatRectangle(IconColors.GreenBrush, new HCRectangle(Box.Left, Box.Top + (int)(Box.Height * 0.35), (int)(Box.Width * YN), (int)(Box.Height * 0.3)));
               Canvas.FillEllipse(HCBrush.Gray, new HCRectangle(Box.Left + (int)(Box.Width * YN) - (int)(Box.Height * 0.4),
                  Box.Top + (int)(Box.Height * 0.1), (int)(Box.Height * 0.8), (int)(Box.Height * 0.8)));
               break;
            // Direction: values from -100 to 100 map to a knob position from 0 to 1 along the
            // track; positive values draw green from the middle, others orange toward the middle.
            case "Direction":
               Canvas.DrawString(Lang.Parse(Item.Value), ArtTools.GetFont(Box.Height * 0.6f), HCBrush.White,
                  new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2), Box.Height * 2, Box.Height), ArtTools.SFormat);
               int Dir = Tools.ToInt(Item.Value);
               // YN = (value + 100) / 200, so 0 gives 0.5 and puts the knob in the middle.
               YN = (Tools.ToInt(Item.Value) + 100) / 200f;
               Box = new HCRectangle(Box.Left + Box.Height + Box.Height, Box.Top, Box.Width - Box.Height - Box.Height, Box.Height);
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Left, Box.Top + (int)(Box.Height * 0.35), Box.Width, (int)(Box.Height * 0.3)));
               // The green bar starts at the track's middle.
               if (Dir > 0)
                  Canvas.FillFlatRectangle(IconColors.GreenBrush, new HCRectangle(Box.Left + (Box.Width / 2), Box.Top + (int)(Box.Height * 0.35),
                     (int)(Box.Width * YN * 0.5), (int)(Box.Height * 0.3)));
               else
                  Canvas.FillFlatRectangle(IconColors.OrangeBrush, new HCRectangle(Box.Left + (int)(Box.Width * YN * 0.5), Box.Top + (int)(Box.Height * 0.35),
                     (int)(Box.Width * 0.5) - (int)(Box.Width * YN * 0.5), (int)(Box.Height * 0.3)));
               Canvas.FillEllipse(HCBrush.Gray, new HCRectangle(Box.Left + (int)(Box.Width * YN) - (int)(Box.Height * 0.4),
                  Box.Top + (int)(Box.Height * 0.1), (int)(Box.Height * 0.8), (int)(Box.Height * 0.8)));
               break;
            // Color: a checkerboard under a swatch of the color, so transparency shows, plus a
            // dark button with three dots.
            case "Color":
               Canvas.FillFlatRectangle(HCBrush.DarkerGray, new HCRectangle(Box.Right - Box.Height, Box.Top, Box.Height, Box.Height));

               // An unreadable color falls back to black.
               HCColor Col = ((Tools.ToColor(Item.Value, HCColors.Black)));
               // Checker brush made for this fill and disposed right after.
               HCBrush HatchBrush = new HCBrush(HatchStyle.LargeCheckerBoard, HCColors.White, HCColors.DarkGray);
               Canvas.FillFlatRectangle(HatchBrush,
                  new HCRectangle(Box.Left, Box.Top, Box.Width - (int)(Box.Height * 1.1), Box.Height));
               HatchBrush.Dispose();

               // Swatch brush made from the parsed color and disposed after the fill.
               HCBrush ColBrush = new HCBrush(Col);
               Canvas.FillFlatRectangle(ColBrush, new HCRectangle(Box.Left, Box.Top,
                  Box.Width - (int)(Box.Height * 1.1), Box.Height));
               ColBrush.Dispose();
               // The text is black when the mean channel exceeds half, e.g. white sums to 765 /
               // 765 = 1, otherwise white.
               if (((Col.R + Col.G + Col.B) / 765f) > 0.5f)
                  Canvas.DrawString(Item.Value, ArtTools.GetFont(Box.Height * 0.6f),HCBrush.Black, 
                     new HCRectangle(Box.Left + (int)(Box.Height*0.2), Box.Top + (int)(Box.Height * 0.2),
                     Box.Width - Box.Height - (int)(Box.Height * 0.2), Box.Height), ArtTools.SFormat);
               else
                  Canvas.DrawString(Item.Value, ArtTools.GetFont(Box.Height * 0.6f), HCBrush.White,
                     new HCRectangle(Box.Left + (int)(Box.Height * 0.2), Box.Top + (int)(Box.Height * 0.2),
                     Box.Width - Box.Height - (int)(Box.Height * 0.2), Box.Height), ArtTools.SFormat);
               // Three dots in the button, as in the Font case.
               for (int i = 0; i < 3; i++)
                  Canvas.FillEllipse(HCBrush.LightGray,
                     Box.Right - Box.Height + (int)((i + 1.25) * Box.Height * 0.2),
                     Box.Top + (int)(Box.Height * 0.44),
                     (int)(Box.Height * 0.16),
                     (int)(Box.Height * 0.16));
               break;
         }

         // Single-row types move Pos by one row, matching MeasureProperties.
         Pos += PropertyHeight;
      }
      #endregion

   }
}
