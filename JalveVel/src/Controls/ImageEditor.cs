/*
 * Hosts one bitmap for editing at a zoom percentage, turning mouse gestures and menu commands into
 * new bitmaps that replace the one on show and are kept in an undo history. Pointer positions live
 * in control pixels (StartGrab, EndGrab, MyDrawPoints) and are divided by Zoom / 100 only where
 * image pixels are read or changed, while OnRender draws the scaled image, a grid and a live
 * preview of the gesture in progress. Edits other than the paintbrush build a new bitmap, pass it
 * with the bitmap on show to AddHistory, then assign it to MyImage.Bitmap, in that order, since
 * AddHistory may dispose the old one. The paintbrush instead paints in place on a copy made by
 * SavePaintImage, so history entries are never drawn on. OnRender and the edits read MyMovie and
 * MyImage without null checks, so SetMovie comes first.
 */
namespace JalveVel.Controls
{
    using JalveVel.Forms;
    using QuataRex.Animation;
    using QuataRex.CustomValues;
    using QuataRex.Utilities;
    using SolbeRia;
    using SolbeRia.Art;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    internal class ImageEditor : HCControl
    {
        /// <summary>
        /// Raised with the cursor's screen coordinates on every mouse move, and with (-1, -1) when
        /// the pointer leaves the control.
        /// </summary>
        public event VIntInt OnMove;
        /// <summary>
        /// Raised by UpdateRulers with the screen position of the control's top-left corner and the
        /// current zoom percentage.
        /// </summary>
        public event VIntIntInt OnMoveScroll;
        /// <summary>
        /// Parallel undo lists: each bitmap has an entry at the same index in MyHistoryTypes naming
        /// the edit that produced it. Entry 0 is the bitmap given to SetMovie, typed null so the
        /// first real edit never merges with it.
        /// </summary>
        private List<HCImage> MyHistoryImages = new List<HCImage>();
        private List<string> MyHistoryTypes = new List<string>();
        /// <summary>
        /// Index of the history entry on show; entries after it are redo steps until the next edit
        /// truncates them.
        /// </summary>
        private int MyHistoryPos;
        private BitmapItem MyImage;
        /// <summary>
        /// Zoom in percent; scale = MyZoom / 100 converts image pixels to control pixels, e.g. 250
        /// gives 2.5.
        /// </summary>
        private int MyZoom = 100;
        /// <summary>
        /// True while a gesture is held; for Paint and FreeNoSelection it spans several clicks
        /// until a right click, a double click or loss of focus ends it.
        /// </summary>
        private bool Grabbed;
        /// <summary>
        /// Gesture start and current end, in control pixels rather than image pixels.
        /// </summary>
        private HCPoint StartGrab;
        private HCPoint EndGrab;
        /// <summary>
        /// Vertices of the freehand or click-built outline, in control pixels.
        /// </summary>
        private List<HCPoint> MyDrawPoints = new List<HCPoint>();
        private ImageToolProperties MyToolProperties = new ImageToolProperties();
        /// <summary>
        /// Time of the paintbrush press; DrawPaintBrush measures the taper from it.
        /// </summary>
        private DateTime StartPaint;
        private ISceneHolder MyMovie;
        /// <summary>
        /// Counts one-pixel steps along paintbrush segments across a whole stroke, so the spacing
        /// of stamps carries on from one mouse move to the next.
        /// </summary>
        private int DensityIndex;
        /// <summary>
        /// While the paintbrush is active, the history bitmap the displayed paint copy was taken
        /// from; null otherwise.
        /// </summary>
        private HCImage MyPaintImage;

        /// <summary>
        /// Binds the scene holder and image and resets history to a single entry holding the
        /// image's bitmap. ClearHistory runs before MyImage is replaced, so it spares the bitmap
        /// still on show from the previous image; on the first call the lists are empty and MyImage
        /// is not read. Refresh then sizes the control to the scaled bitmap. If the paintbrush is
        /// the current tool, a paint copy is made at once so the first stroke lands on it.
        /// </summary>
        public void SetMovie(ISceneHolder NewMovie, BitmapItem NewImage)
        {
            this.MyMovie = NewMovie;
            this.Zoom = NewImage.Zoom;
            this.ClearHistory();
            this.MyImage = NewImage;
            this.MyHistoryImages.Add(NewImage.Bitmap);
            this.MyHistoryTypes.Add(null);
            this.Refresh();
            base.Invalidate();
            if (this.MyPaintImage != null)
            {
                this.MyPaintImage.Dispose();
            }
            if (this.MyToolProperties.CurrentTool == ImageTools.Paintbrush)
            {
                this.SavePaintImage();
            }
            GlobalChange.OnValueChanged += new VObjectString(this.GlobalChange_OnValueChanged);
        }

        /// <summary>
        /// Removes the handler SetMovie subscribed; a new delegate with the same target and method
        /// compares equal, so the removal matches it.
        /// </summary>
        public override void Dispose()
        {
            GlobalChange.OnValueChanged -= new VObjectString(this.GlobalChange_OnValueChanged);
            base.Dispose();
        }

        /// <summary>
        /// Symbol used by the Shapes tool, read from the tool properties.
        /// </summary>
        public Symbols CurrentShape
        {
            get
            {
                return this.ToolProperties.CurrentShape;
            }
        }

        /// <summary>
        /// Keeps the paintbrush session in step with tool changes. Leaving the paintbrush shows the
        /// current history entry again in place of the paint copy (the saved original is that
        /// entry, so it stays for undo), and choosing it starts a new session.
        /// </summary>
        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            // Only changes to this editor's own tool-properties object are handled, and only those
            // to its CurrentTool.
            if (Value1 == this.MyToolProperties)
            {
                if (Value2 == "CurrentTool")
                {
                    if ((this.MyPaintImage != null) && (this.MyToolProperties.CurrentTool != ImageTools.Paintbrush))
                    {
                        this.MyImage.Bitmap = this.MyHistoryImages[this.MyHistoryPos];
                        this.MyPaintImage = null;
                    }
                    else if ((this.MyPaintImage == null) && (this.MyToolProperties.CurrentTool == ImageTools.Paintbrush))
                    {
                        this.SavePaintImage();
                    }
                }
            }
        }

        public void SetShape(Symbols NewShape)
        {
            this.ToolProperties.CurrentShape = NewShape;
        }

        /// <summary>
        /// Marks the control solid and selectable with a hand cursor; no image exists until
        /// SetMovie.
        /// </summary>
        public ImageEditor()
        {
            base.IsSolid = true;
            base.Selectable = true;
            base.Cursor = HCCursor.Hand;
        }

        /// <summary>
        /// Replacing the object also changes what GlobalChange_OnValueChanged reacts to, since it
        /// compares by reference against MyToolProperties.
        /// </summary>
        public ImageToolProperties ToolProperties
        {
            get
            {
                return this.MyToolProperties;
            }
            set
            {
                this.MyToolProperties = value;
            }
        }

        public BitmapItem Image
        {
            get
            {
                return this.MyImage;
            }
        }

        /// <summary>
        /// Reports the control's screen origin and zoom to OnMoveScroll listeners.
        /// </summary>
        public void UpdateRulers()
        {
            this.DrawShapeViewer_LocationChanged(null);
        }

        /// <summary>
        /// Takes the screen position of the control's (0, 0) and passes it with Zoom; nothing
        /// happens without a listener. The argument is not used.
        /// </summary>
        private void DrawShapeViewer_LocationChanged(object Value)
        {
            if (this.OnMoveScroll != null)
            {
                HCPoint p = new HCPoint(0, 0);
                p = base.PointToScreen(p);
                this.OnMoveScroll.Invoke(p.X, p.Y, this.Zoom);
            }
        }

        /// <summary>
        /// Fills from the clicked point in image pixels, found by dividing the control point by the
        /// zoom scale and rounding: at zoom 200, control point (40, 10) becomes pixel (20, 5).
        /// Clicks that land outside the bitmap change nothing; Tolerance is cast to int before it
        /// reaches ImageEffects.FloodFill.
        /// </summary>
        private void FloodFill(HCPoint P)
        {
            float scale = ((float)this.Zoom) / 100f;
            HCPoint vpos = new HCPoint(Tools.RoundDouble((double)(P.X / scale)), Tools.RoundDouble((double)(P.Y / scale)));
            if (((vpos.X >= 0) && (vpos.Y >= 0)) && ((vpos.X < this.MyImage.Bitmap.Width) && (vpos.Y < this.MyImage.Bitmap.Height)))
            {
                // Kept so AddHistory receives the bitmap being replaced before the fill result
                // goes on show.
                HCImage OldBitmap = this.MyImage.Bitmap;
                HCImage bitmap = ImageEffects.FloodFill(this.MyImage.Bitmap, vpos.X, vpos.Y, this.MyToolProperties.Color, (int) this.MyToolProperties.Tolerance);
                this.AddHistory(bitmap, OldBitmap, "FloodFill");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Reads the pixel under the pointer at image scale. The left button sets the fill Color
        /// and any other button the BorderColor; the colour's text from Tools.FromColor is copied
        /// to the clipboard and shown as a tip on the host form. Any exception ends the pick where
        /// it occurred, with no message.
        /// </summary>
        private void Dropper(HCPoint P, MouseButtons Button)
        {
            try
            {
                float scale = ((float)this.Zoom) / 100f;
                HCPoint vpos = new HCPoint(Tools.RoundDouble((double)(P.X / scale)), Tools.RoundDouble((double)(P.Y / scale)));
                HCColor Col = this.MyImage.Bitmap.GetColor(vpos);
                if (Button == MouseButtons.Left)
                {
                    this.ToolProperties.Color = Col;
                }
                else
                {
                    this.ToolProperties.BorderColor = Col;
                }
                string ClipText = Tools.FromColor(Col);
                HCClipboard.SetText(ClipText);
                HCForm pForm = base.FindForm();
                if (pForm != null)
                {
                    pForm.ShowTip(new SolbeRia.Languages.LangText(ClipText));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Box arrives in control pixels and is scaled to image pixels with rounding; a zero width
        /// or height on entry or after scaling leaves the image alone. The result is a bitmap of
        /// the box's size, masked to an ellipse or to the freehand outline unless the shape is
        /// Rectangle. Rendering is turned off while the new bitmap is built; exceptions are
        /// swallowed.
        /// </summary>
        private void Crop(HCRectangle Box)
        {
            if ((Box.Width != 0) && (Box.Height != 0))
            {
                try
                {
                    base.Rendering = false;
                    float scale = ((float)this.Zoom) / 100f;
                    HCRectangle box = new HCRectangle(Tools.RoundDouble((double)(Box.X / scale)), Tools.RoundDouble((double)(Box.Y / scale)), Tools.RoundDouble((double)(Box.Width / scale)), Tools.RoundDouble((double)(Box.Height / scale)));
                    // For freehand shapes the box is replaced by the outline's bounds: the points
                    // are joined into a closed path in control pixels and its bounds divided by
                    // scale, truncated by the int casts rather than rounded.
                    if ((this.ToolProperties.Shape == ImageCuts.Free) || (this.ToolProperties.Shape == ImageCuts.FreeNoSelection))
                    {
                        if (this.MyDrawPoints.Count >= 0)
                        {
                            HCPoint LastCoord = this.MyDrawPoints[0];
                            HCPath vpath = new HCPath();
                            for (int i = 1; i < this.MyDrawPoints.Count; i++)
                            {
                                vpath.AddLine((double) LastCoord.X, (double) LastCoord.Y, (double) this.MyDrawPoints[i].X, (double) this.MyDrawPoints[i].Y);
                                LastCoord = this.MyDrawPoints[i];
                            }
                            vpath.CloseAllFigures();
                            HCRectangleD R = vpath.GetBounds();
                            box = new HCRectangle((int)(((double) R.Left) / scale), (int)(((double) R.Top) / scale), (int)(((double) R.Width) / scale), (int)(((double) R.Height) / scale));
                        }
                    }
                    // Rendering is restored both on this empty path and after a successful crop.
                    if ((box.Width == 0) || (box.Height == 0))
                    {
                        base.Rendering = true;
                    }
                    else
                    {
                        HCImage bitmap = new HCImage(box.Width, box.Height);
                        HCGraphics canvas = HCGraphics.FromImage(bitmap);
                        // Rectangle needs no mask; other shapes clip the new canvas so only pixels
                        // inside the shape are drawn.
                        if (this.ToolProperties.Shape != ImageCuts.Rectangle)
                        {
                            HCPath path = new HCPath();
                            switch (this.ToolProperties.Shape)
                            {
                                case ImageCuts.Circle:
                                {
                                    // The ellipse fills the whole crop bitmap, so it is inscribed
                                    // in the box.
                                    path.AddEllipse(new HCRectangle(0, 0, box.Width, box.Height));
                                    break;
                                }
                                case ImageCuts.Free:
                                case ImageCuts.FreeNoSelection:
                                {
                                    HCPoint LastCoord = this.MyDrawPoints[0];
                                    for (int i = 1; i < this.MyDrawPoints.Count; i++)
                                    {
                                        // Each vertex is scaled to image pixels and shifted by the
                                        // box's top-left, placing the outline in the crop bitmap's
                                        // own coordinates.
                                        path.AddLine((double) ((LastCoord.X / scale) - box.Left), (double) ((LastCoord.Y / scale) - box.Top), (double) ((this.MyDrawPoints[i].X / scale) - box.Left), (double) ((this.MyDrawPoints[i].Y / scale) - box.Top));
                                        LastCoord = this.MyDrawPoints[i];
                                    }
                                    path.CloseAllFigures();
                                    break;
                                }
                            }
                            canvas.ClipPath(path, GraphicsClipTypes.Intersect);
                        }
                        // Draws the image with box as the source area into the new bitmap's full
                        // rectangle, within the clip set above.
                        canvas.DrawImageWithClip(this.MyImage.Bitmap, new HCRectangle(0, 0, box.Width, box.Height), box);
                        canvas.Dispose();
                        // History receives the old bitmap before the swap, and Refresh resizes the
                        // control since the bitmap now has the box's size.
                        this.AddHistory(bitmap, this.MyImage.Bitmap, "Crop");
                        this.MyImage.Bitmap = bitmap;
                        this.Refresh();
                        base.Rendering = true;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Works opposite to Crop: the result keeps the image's size and the pixels inside the
        /// shape are not drawn, so they keep the new bitmap's initial content. Rectangle and Circle
        /// use the scaled box directly; freehand shapes use the outline points scaled to image
        /// pixels, with no offset since the result shares the image's origin. Exceptions are
        /// swallowed.
        /// </summary>
        private void Cutout(HCRectangle Box)
        {
            if ((Box.Width != 0) && (Box.Height != 0))
            {
                try
                {
                    float scale = ((float)this.Zoom) / 100f;
                    HCRectangle box = new HCRectangle(Tools.RoundDouble((double)(Box.X / scale)), Tools.RoundDouble((double)(Box.Y / scale)), Tools.RoundDouble((double)(Box.Width / scale)), Tools.RoundDouble((double)(Box.Height / scale)));
                    if ((box.Width != 0) && (box.Height != 0))
                    {
                        HCImage bitmap = new HCImage(this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                        HCGraphics canvas = HCGraphics.FromImage(bitmap);
                        HCPath path = new HCPath();
                        switch (this.ToolProperties.Shape)
                        {
                            case ImageCuts.Rectangle:
                            {
                                path.AddRectangle(box);
                                break;
                            }
                            case ImageCuts.Circle:
                            {
                                path.AddEllipse(box);
                                break;
                            }
                            case ImageCuts.Free:
                            case ImageCuts.FreeNoSelection:
                            {
                                HCPoint LastCoord = this.MyDrawPoints[0];
                                for (int i = 1; i < this.MyDrawPoints.Count; i++)
                                {
                                    path.AddLine((double) (LastCoord.X / scale), (double) (LastCoord.Y / scale), (double) (this.MyDrawPoints[i].X / scale), (double) (this.MyDrawPoints[i].Y / scale));
                                    LastCoord = this.MyDrawPoints[i];
                                }
                                path.CloseAllFigures();
                                break;
                            }
                        }
                        // Exclude makes the shape the area the full-image draw below leaves
                        // untouched.
                        canvas.ClipPath(path, GraphicsClipTypes.Exclude);
                        canvas.DrawImage(this.MyImage.Bitmap, 0, 0, this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                        canvas.Dispose();
                        this.AddHistory(bitmap, this.MyImage.Bitmap, "Cutout");
                        this.MyImage.Bitmap = bitmap;
                        this.Refresh();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Commits a freehand or click-built line: the image is copied onto a new bitmap with
        /// smoothing, the points are scaled to image pixels and joined, and PaintPath fills and
        /// strokes them per the tool properties. With fewer than two points the unchanged copy is
        /// still recorded.
        /// </summary>
        private void Draw()
        {
            try
            {
                float scale = ((float)this.Zoom) / 100f;
                HCImage bitmap = new HCImage(this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                HCGraphics canvas = HCGraphics.FromImage(bitmap);
                canvas.VerySmooth();
                canvas.DrawImage(this.MyImage.Bitmap, 0, 0, this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                if (this.MyDrawPoints.Count > 1)
                {
                    HCPath path = new HCPath();
                    HCPoint LastCoord = this.MyDrawPoints[0];
                    for (int i = 1; i < this.MyDrawPoints.Count; i++)
                    {
                        path.AddLine((double) (LastCoord.X / scale), (double) (LastCoord.Y / scale), (double) (this.MyDrawPoints[i].X / scale), (double) (this.MyDrawPoints[i].Y / scale));
                        LastCoord = this.MyDrawPoints[i];
                    }
                    this.PaintPath(canvas, path);
                }
                canvas.Dispose();
                // ToolStringCode is the history type, so consecutive strokes with an equal code
                // merge into one undo step.
                this.AddHistory(bitmap, this.MyImage.Bitmap, this.MyToolProperties.ToolStringCode);
                this.MyImage.Bitmap = bitmap;
                this.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds two bitmaps of the image's size: headerBitmap, a copy of the image, and
        /// tailBitmap, blank except for the stroke PaintErase draws at scale 1, as the path is
        /// already in image pixels. ImageEffects.Erase combines them into the result, and both
        /// inputs are disposed afterwards. The stroke's alpha follows Opacity.
        /// </summary>
        private void Erase()
        {
            try
            {
                float scale = ((float)this.Zoom) / 100f;
                HCImage headerBitmap = new HCImage(this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                HCGraphics headerCanvas = HCGraphics.FromImage(headerBitmap);
                headerCanvas.DrawImage(this.MyImage.Bitmap, 0, 0, this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                headerCanvas.Dispose();
                HCImage tailBitmap = new HCImage(this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                // The header canvas variable is reused for the stroke bitmap; the header copy's
                // canvas was already disposed.
                headerCanvas = HCGraphics.FromImage(tailBitmap);
                headerCanvas.VerySmooth();
                if (this.MyDrawPoints.Count > 1)
                {
                    HCPath path = new HCPath();
                    HCPoint LastCoord = this.MyDrawPoints[0];
                    for (int i = 1; i < this.MyDrawPoints.Count; i++)
                    {
                        path.AddLine((double) (LastCoord.X / scale), (double) (LastCoord.Y / scale), (double) (this.MyDrawPoints[i].X / scale), (double) (this.MyDrawPoints[i].Y / scale));
                        LastCoord = this.MyDrawPoints[i];
                    }
                    this.PaintErase(headerCanvas, path, 1f);
                }
                headerCanvas.Dispose();
                HCImage bitmap = ImageEffects.Erase(headerBitmap, tailBitmap);
                headerBitmap.Dispose();
                tailBitmap.Dispose();
                this.AddHistory(bitmap, this.MyImage.Bitmap, this.MyToolProperties.ToolStringCode);
                this.MyImage.Bitmap = bitmap;
                this.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the chosen symbol into the rectangle from StartGrab to EndGrab, scaled to image
        /// pixels. OnMouseUp swaps the corners first, so StartGrab is the top-left and width and
        /// height are positive.
        /// </summary>
        private void DrawShape()
        {
            try
            {
                float scale = ((float)this.Zoom) / 100f;
                HCImage bitmap = new HCImage(this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                HCGraphics canvas = HCGraphics.FromImage(bitmap);
                canvas.VerySmooth();
                canvas.DrawImage(this.MyImage.Bitmap, 0, 0, this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
                HCPath path = SymbolHelper.Get(this.ToolProperties.CurrentShape).GetPath(new HCRectangleD((double) (this.StartGrab.X / scale), (double) (this.StartGrab.Y / scale), (double) ((this.EndGrab.X - this.StartGrab.X) / scale), (double) ((this.EndGrab.Y - this.StartGrab.Y) / scale)), AVSymbol.BlankOptions);
                this.PaintPath(canvas, path);
                canvas.Dispose();
                this.AddHistory(bitmap, this.MyImage.Bitmap, this.MyToolProperties.ToolStringCode);
                this.MyImage.Bitmap = bitmap;
                this.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by Draw and DrawShape for committed strokes, in image pixels. The fill is drawn
        /// before the border, so the border sits on top.
        /// </summary>
        private void PaintPath(HCGraphics Canvas, HCPath Path)
        {
            if (this.MyToolProperties.Close)
            {
                Path.CloseAllFigures();
            }
            if (this.MyToolProperties.FillType != FillTypes.None)
            {
                HCRectangleD bounds = Path.GetBounds();
                // Gradient brushes span the bounds truncated to ints plus one pixel, e.g. a width
                // of 10.7 gives an 11-pixel box.
                HCRectangle box = new HCRectangle((int)bounds.X, (int)bounds.Y, ((int)bounds.Width) + 1, ((int)bounds.Height) + 1);
                HCBrush brush = null;
                if (this.MyToolProperties.FillType == FillTypes.Color)
                {
                    brush = new HCBrush(this.MyToolProperties.Color);
                }
                else if (this.MyToolProperties.FillType == FillTypes.ColorGradientRadial)
                {
                    // The radial gradient is centred by GradientCenterX and GradientCenterY within
                    // the box.
                    brush = ArtTools.CreateRadialGradient(box, this.MyToolProperties.Color, this.MyToolProperties.GradientColor, this.MyToolProperties.GradientCenterX.Value, this.MyToolProperties.GradientCenterY.Value);
                }
                else
                {
                    // Any other fill type is a linear gradient whose angle is GradientAngle plus
                    // 90 degrees, e.g. 0 gives 90.
                    brush = new HCBrush(box, this.MyToolProperties.Color, this.MyToolProperties.GradientColor, 90f + ((float) (double) this.MyToolProperties.GradientAngle));
                }
                Canvas.FillPath(brush, Path);
                brush.Dispose();
            }
            // Needs a positive width, a colour not fully transparent and a border type other than
            // None, the same test PaintEdit uses for its preview.
            if (((this.MyToolProperties.BorderWidth > 0) && (this.MyToolProperties.BorderColor.A > 0)) && (this.MyToolProperties.BorderType != BorderTypes.None))
            {
                HCPen vpen = new HCPen(this.MyToolProperties.BorderColor, (float) this.MyToolProperties.BorderWidth);
                // Round joins with a miter limit of 1 keep the corners of thick polylines from
                // spiking.
                vpen.LineJoin = LineJoin.Round;
                vpen.MiterLimit = 1f;
                vpen.DashStyle = this.MyToolProperties.BorderType;
                Canvas.DrawPath(vpen, Path);
                vpen.Dispose();
            }
        }

        /// <summary>
        /// Shows the resize dialog and, when it reports a width or height different from the
        /// bitmap's and both are positive, stretches the whole image into a bitmap of that size. An
        /// unchanged size adds no history entry. Rendering is off while the bitmap is swapped, and
        /// Refresh resizes the control.
        /// </summary>
        public void ResizeImage()
        {
            ResizeImageForm vForm = ResizeImageForm.Create(this.MyMovie, this.MyImage.Bitmap);
            vForm.ShowDialog(base.Controls.HostForm);
            if ((vForm.NewImageWidth != this.MyImage.Bitmap.Width) || (vForm.NewImageHeight != this.MyImage.Bitmap.Height))
            {
                if ((vForm.NewImageWidth > 0) && (vForm.NewImageHeight > 0))
                {
                    base.Rendering = false;
                    HCImage bitmap = new HCImage(vForm.NewImageWidth, vForm.NewImageHeight);
                    HCGraphics canvas = HCGraphics.FromImage(bitmap);
                    canvas.DrawImage(this.MyImage.Bitmap, 0, 0, vForm.NewImageWidth, vForm.NewImageHeight);
                    canvas.Dispose();
                    this.AddHistory(bitmap, this.MyImage.Bitmap, "Resize");
                    this.MyImage.Bitmap = bitmap;
                    this.Refresh();
                    base.Rendering = true;
                }
            }
        }

        /// <summary>
        /// Runs the blur once per strength step, each pass blurring the previous pass's result. All
        /// passes record as "Blur", so from the second pass AddHistory replaces the entry and
        /// disposes the intermediate bitmap: strength 3 leaves one undo step. Any dialog result
        /// other than Accept changes nothing.
        /// </summary>
        public void BlurImage()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "Blur", 1, 1, 20);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = null;
                for (int i = 0; i < filterStrengthForm.NewStrength; i++)
                {
                    bitmap = ImageEffects.Blur(this.MyImage.Bitmap);
                    this.AddHistory(bitmap, this.MyImage.Bitmap, "Blur");
                    this.MyImage.Bitmap = bitmap;
                }
                base.Invalidate();
            }
        }

        /// <summary>
        /// Same pass-per-strength scheme as BlurImage, merged into one "Sharpen" history entry.
        /// </summary>
        public void Sharpen()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "Sharpen", 1, 1, 10);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = null;
                for (int i = 0; i < filterStrengthForm.NewStrength; i++)
                {
                    bitmap = ImageEffects.Sharpen(this.MyImage.Bitmap);
                    this.AddHistory(bitmap, this.MyImage.Bitmap, "Sharpen");
                    this.MyImage.Bitmap = bitmap;
                }
                base.Invalidate();
            }
        }

        /// <summary>
        /// Applied twice in a row, it yields one undo step, because the second call's type matches
        /// the entry on show and AddHistory merges them.
        /// </summary>
        public void Grayscale()
        {
            HCImage bitmap = ImageEffects.Grayscale(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "Grayscale");
            this.MyImage.Bitmap = bitmap;
            base.Invalidate();
        }

        public void Sepia()
        {
            HCImage bitmap = ImageEffects.Sepia(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "Sepia");
            this.MyImage.Bitmap = bitmap;
            base.Invalidate();
        }

        public void Shadow()
        {
            HCImage bitmap = ImageEffects.Shadow(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "Shadow");
            this.MyImage.Bitmap = bitmap;
            base.Invalidate();
        }

        /// <summary>
        /// The dialog's strength goes to ImageEffects.Brighten as a positive amount.
        /// </summary>
        public void Brighten()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "Brighten", 10, 1, 0xff);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.Brighten(this.MyImage.Bitmap, filterStrengthForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "Brighten");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Reuses ImageEffects.Brighten with the strength negated and records under "Brighten", so
        /// a Darken straight after a Brighten replaces that entry rather than adding one.
        /// </summary>
        public void Darken()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "Darken", 10, 1, 0xff);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.Brighten(this.MyImage.Bitmap, -filterStrengthForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "Brighten");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Calls Refresh rather than only Invalidate, so the control is resized to whatever
        /// dimensions the tilted bitmap has.
        /// </summary>
        public void TiltX()
        {
            FilterEasingForm filterEasingForm = FilterEasingForm.Create(this.MyMovie, "TiltX", 0, -90, 90);
            if (filterEasingForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.TiltX(this.MyImage.Bitmap, filterEasingForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "TiltX");
                this.MyImage.Bitmap = bitmap;
                this.Refresh();
            }
        }

        /// <summary>
        /// Same as TiltX but through ImageEffects.TiltY, also followed by Refresh.
        /// </summary>
        public void TiltY()
        {
            FilterEasingForm filterEasingForm = FilterEasingForm.Create(this.MyMovie, "TiltY", 0, -90, 90);
            if (filterEasingForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.TiltY(this.MyImage.Bitmap, filterEasingForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "TiltY");
                this.MyImage.Bitmap = bitmap;
                this.Refresh();
            }
        }

        /// <summary>
        /// Passes the strength negated to ImageEffects.Contrast, while DecreaseContrast passes it
        /// unchanged; both record as "Contrast" and so merge with each other.
        /// </summary>
        public void IncreaseContrast()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "IncreaseContrast", 5, 1, 0x80);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.Contrast(this.MyImage.Bitmap, -filterStrengthForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "Contrast");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        public void DecreaseContrast()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "DecreaseContrast", 5, 1, 0x80);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.Contrast(this.MyImage.Bitmap, filterStrengthForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "Contrast");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        public void Negative()
        {
            HCImage bitmap = ImageEffects.Negative(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "Negative");
            this.MyImage.Bitmap = bitmap;
            base.Invalidate();
        }

        public void Noise()
        {
            FilterStrengthForm filterStrengthForm = FilterStrengthForm.Create(this.MyMovie, "Noise", 20, 1, 100);
            if (filterStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.Noise(this.MyImage.Bitmap, filterStrengthForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "Noise");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        /// <summary>
        /// The dialog supplies both the tint colour and the strength.
        /// </summary>
        public void Tint()
        {
            FilterColorStrengthForm filterColorStrengthForm = FilterColorStrengthForm.Create(this.MyMovie, "Tint", HCColors.Red, 20, 1, 100);
            if (filterColorStrengthForm.ShowDialog(base.FindForm()) == DialogResult.Accept)
            {
                HCImage bitmap = ImageEffects.Tint(this.MyImage.Bitmap, filterColorStrengthForm.NewColor, filterColorStrengthForm.NewStrength);
                this.AddHistory(bitmap, this.MyImage.Bitmap, "Tint");
                this.MyImage.Bitmap = bitmap;
                base.Invalidate();
            }
        }

        public void FlipHorizontal()
        {
            HCImage bitmap = ImageEffects.FlipHorizontal(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "FlipHorizontal");
            this.MyImage.Bitmap = bitmap;
            base.Invalidate();
        }

        public void FlipVertical()
        {
            HCImage bitmap = ImageEffects.FlipVertical(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "FlipVertical");
            this.MyImage.Bitmap = bitmap;
            base.Invalidate();
        }

        /// <summary>
        /// Refresh resizes the control from the new bitmap's width and height before the repaint is
        /// requested.
        /// </summary>
        public void RotateClockwise()
        {
            HCImage bitmap = ImageEffects.RotateClockwise(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "RotateClockwise");
            this.MyImage.Bitmap = bitmap;
            this.Refresh();
            base.Invalidate();
        }

        public void RotateAnticlockwise()
        {
            HCImage bitmap = ImageEffects.RotateAnticlockwise(this.MyImage.Bitmap);
            this.AddHistory(bitmap, this.MyImage.Bitmap, "RotateAnticlockwise");
            this.MyImage.Bitmap = bitmap;
            this.Refresh();
            base.Invalidate();
        }

        /// <summary>
        /// Records NewImage as the history entry on show. If NewType equals the type at
        /// MyHistoryPos, the edit merges: OldImage is disposed and NewImage takes the slot, so a
        /// run of same-type edits is one undo step. Otherwise NewImage is appended and the position
        /// advances. Example: types [null, "Blur"] at 1, Blur again keeps position 1; "Sepia" gives
        /// [null, "Blur", "Sepia"] at 2. Both branches dispose and remove every redo entry after
        /// the position.
        /// </summary>
        private void AddHistory(HCImage NewImage, HCImage OldImage, string NewType)
        {
            if (NewType == this.MyHistoryTypes[this.MyHistoryPos])
            {
                OldImage.Dispose();
                this.MyHistoryImages[this.MyHistoryPos] = NewImage;
                // Redo entries beyond the merged slot are dropped.
                while ((this.MyHistoryImages.Count - 1) > this.MyHistoryPos)
                {
                    this.MyHistoryImages[this.MyHistoryImages.Count - 1].Dispose();
                    this.MyHistoryImages.RemoveAt(this.MyHistoryImages.Count - 1);
                    this.MyHistoryTypes.RemoveAt(this.MyHistoryTypes.Count - 1);
                }
            }
            else
            {
                // A new edit after Undo discards all redo entries, disposing their bitmaps;
                // removing from the end keeps earlier indexes valid.
                while ((this.MyHistoryImages.Count - 1) > this.MyHistoryPos)
                {
                    this.MyHistoryImages[this.MyHistoryImages.Count - 1].Dispose();
                    this.MyHistoryImages.RemoveAt(this.MyHistoryImages.Count - 1);
                    this.MyHistoryTypes.RemoveAt(this.MyHistoryTypes.Count - 1);
                }
                this.MyHistoryImages.Add(NewImage);
                this.MyHistoryTypes.Add(NewType);
                this.MyHistoryPos++;
            }
        }

        /// <summary>
        /// Disposes every history bitmap except the one on show, then empties both lists and resets
        /// the position to 0. Entry 0 must be refilled before the next edit, as SetMovie does,
        /// since AddHistory indexes MyHistoryTypes at the position.
        /// </summary>
        public void ClearHistory()
        {
            for (int i = 0; i < this.MyHistoryImages.Count; i++)
            {
                HCImage bitmap = this.MyHistoryImages[i];
                if (bitmap != this.MyImage.Bitmap)
                {
                    bitmap.Dispose();
                }
            }
            this.MyHistoryImages.Clear();
            this.MyHistoryTypes.Clear();
            this.MyHistoryPos = 0;
        }

        /// <summary>
        /// Undo and Redo move MyHistoryPos and show that entry. No history bitmap is disposed, so
        /// redo stays possible until the next edit. With the paintbrush on, the paint copy on show
        /// is dropped and a new one is made from the entry, so a stroke never paints on history.
        /// </summary>
        public void Undo()
        {
            if (this.MyHistoryPos > 0)
            {
                this.MyHistoryPos--;
                // The shown bitmap is disposed only when no history list holds it, i.e. the paint
                // copy; a history entry on show is kept for redo.
                if ((this.MyPaintImage != null) && !this.MyHistoryImages.Contains(this.MyImage.Bitmap))
                {
                    this.MyImage.Bitmap.Dispose();
                }
                this.MyImage.Bitmap = this.MyHistoryImages[this.MyHistoryPos];
                if (this.MyPaintImage != null)
                {
                    // SavePaintImage makes MyPaintImage the restored entry and shows a fresh copy
                    // of it.
                    this.SavePaintImage();
                }
                this.Refresh();
                base.Invalidate();
            }
        }

        /// <summary>
        /// Mirror of Undo: moves forward while a later entry exists and, with the paintbrush
        /// active, swaps the paint copy the same way.
        /// </summary>
        public void Redo()
        {
            if (this.MyHistoryPos < (this.MyHistoryImages.Count - 1))
            {
                this.MyHistoryPos++;
                if ((this.MyPaintImage != null) && !this.MyHistoryImages.Contains(this.MyImage.Bitmap))
                {
                    this.MyImage.Bitmap.Dispose();
                }
                this.MyImage.Bitmap = this.MyHistoryImages[this.MyHistoryPos];
                if (this.MyPaintImage != null)
                {
                    this.SavePaintImage();
                }
                this.Refresh();
                base.Invalidate();
            }
        }

        /// <summary>
        /// Size of the bitmap in image pixels, not scaled by zoom.
        /// </summary>
        public HCSize ImageSize
        {
            get
            {
                return new HCSize(this.MyImage.Bitmap.Width, this.MyImage.Bitmap.Height);
            }
        }

        /// <summary>
        /// Ends a held gesture when focus moves away: a click-built Paint line is drawn, and a
        /// FreeNoSelection outline is cut out or cropped to; other tools just drop the gesture. The
        /// same finish is repeated in OnDoubleClick and for a right click in OnMouseDown.
        /// </summary>
        protected override void OnLostFocus()
        {
            if (this.Grabbed)
            {
                if (this.MyToolProperties.CurrentTool == ImageTools.Paint)
                {
                    this.Draw();
                }
                else if ((this.MyToolProperties.CurrentTool == ImageTools.CutOut) && (this.MyToolProperties.Shape == ImageCuts.FreeNoSelection))
                {
                    // The StartGrab–EndGrab box only has to pass the non-zero size check; the
                    // outline points decide the shape.
                    this.Cutout(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                }
                else if ((this.MyToolProperties.CurrentTool == ImageTools.Crop) && (this.MyToolProperties.Shape == ImageCuts.FreeNoSelection))
                {
                    this.Crop(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                }
                this.Grabbed = false;
            }
        }

        /// <summary>
        /// Finishes a held gesture the same way as OnLostFocus and always returns true.
        /// </summary>
        public override bool OnDoubleClick()
        {
            if (this.Grabbed)
            {
                if (this.MyToolProperties.CurrentTool == ImageTools.Paint)
                {
                    this.Draw();
                }
                else if ((this.MyToolProperties.CurrentTool == ImageTools.CutOut) && (this.MyToolProperties.Shape == ImageCuts.FreeNoSelection))
                {
                    this.Cutout(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                }
                else if ((this.MyToolProperties.CurrentTool == ImageTools.Crop) && (this.MyToolProperties.Shape == ImageCuts.FreeNoSelection))
                {
                    this.Crop(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                }
                this.Grabbed = false;
            }
            return true;
        }

        /// <summary>
        /// (-1, -1) is sent whenever the pointer leaves, so listeners can tell it is off the
        /// control.
        /// </summary>
        public override void OnMouseLeave()
        {
            if (this.OnMove != null)
            {
                this.OnMove.Invoke(-1, -1);
            }
        }

        /// <summary>
        /// Starts a paintbrush session: the bitmap on show becomes MyPaintImage and an equal-sized
        /// copy, drawn without smoothing, replaces it on screen, so strokes change only the copy. A
        /// zero width or height is raised to 1 so the copy can be created. OnMouseUp later passes
        /// MyPaintImage to AddHistory as the old image, so it must be the history entry on show.
        /// The swap runs under the control's monitor.
        /// </summary>
        private void SavePaintImage()
        {
            Monitor.Enter(this);
            try
            {
                int width = this.MyImage.Bitmap.Width;
                if (width < 1)
                {
                    width = 1;
                }
                int height = this.MyImage.Bitmap.Height;
                if (height < 1)
                {
                    height = 1;
                }
                HCImage bitmap = new HCImage(width, height);
                HCGraphics canvas = HCGraphics.FromImage(bitmap);
                canvas.Rough();
                canvas.DrawImage(this.MyImage.Bitmap, 0, 0, width, height);
                canvas.Dispose();
                this.MyPaintImage = this.MyImage.Bitmap;
                this.MyImage.Bitmap = bitmap;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        private void CreatePaintBrush()
        {
        }

        /// <summary>
        /// A right click during a gesture finishes it the same way as OnLostFocus. Any other press
        /// clamps the point to the control and starts a gesture at it, and for the paintbrush
        /// stamps it at once.
        /// </summary>
        public override void OnMouseDown(HCMouseEvent e)
        {
            base.Focus();
            if ((e.Button == MouseButtons.Right) && this.Grabbed)
            {
                if (this.MyToolProperties.CurrentTool == ImageTools.Paint)
                {
                    this.Draw();
                }
                else if ((this.MyToolProperties.CurrentTool == ImageTools.CutOut) && (this.MyToolProperties.Shape == ImageCuts.FreeNoSelection))
                {
                    this.Cutout(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                }
                else if ((this.MyToolProperties.CurrentTool == ImageTools.Crop) && (this.MyToolProperties.Shape == ImageCuts.FreeNoSelection))
                {
                    this.Crop(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                }
                this.Grabbed = false;
            }
            else
            {
                // Clamping keeps the start inside the control, e.g. a press at x = -3 starts at 0.
                this.EndGrab = new HCPoint(e.X, e.Y);
                if (this.EndGrab.X < 0)
                {
                    this.EndGrab.X = 0;
                }
                if (this.EndGrab.Y < 0)
                {
                    this.EndGrab.Y = 0;
                }
                if (this.EndGrab.X > base.Width)
                {
                    this.EndGrab.X = base.Width;
                }
                if (this.EndGrab.Y > base.Height)
                {
                    this.EndGrab.Y = base.Height;
                }
                this.StartGrab = new HCPoint(this.EndGrab.X, this.EndGrab.Y);
                // Draw, Erase and Free crop or cutout start a fresh outline on every press.
                if (((this.ToolProperties.CurrentTool == ImageTools.Draw) || (this.ToolProperties.CurrentTool == ImageTools.Erase)) || (((this.ToolProperties.CurrentTool == ImageTools.Crop) && (this.ToolProperties.Shape == ImageCuts.Free)) || ((this.ToolProperties.CurrentTool == ImageTools.CutOut) && (this.ToolProperties.Shape == ImageCuts.Free))))
                {
                    this.MyDrawPoints.Clear();
                    this.MyDrawPoints.Add(this.StartGrab);
                }
                else if (((this.ToolProperties.CurrentTool == ImageTools.Paint) || ((this.ToolProperties.CurrentTool == ImageTools.Crop) && (this.ToolProperties.Shape == ImageCuts.FreeNoSelection))) || ((this.ToolProperties.CurrentTool == ImageTools.CutOut) && (this.ToolProperties.Shape == ImageCuts.FreeNoSelection)))
                {
                    // Paint and FreeNoSelection build their outline click by click: the list is
                    // reset only on the first press, and OnMouseUp appends each later point.
                    if (!this.Grabbed)
                    {
                        this.MyDrawPoints.Clear();
                        this.MyDrawPoints.Add(this.StartGrab);
                    }
                }
                // Eyedropper and FloodFill act on release and never hold a gesture.
                if ((this.ToolProperties.CurrentTool != ImageTools.Eyedropper) && (this.ToolProperties.CurrentTool != ImageTools.FloodFill))
                {
                    this.Grabbed = true;
                }
                if (this.ToolProperties.CurrentTool == ImageTools.Paintbrush)
                {
                    // With a density of 0 or less no stamp is drawn and nothing is repainted on
                    // the press.
                    if (((int) this.ToolProperties.Density) > 0)
                    {
                        if (this.MyPaintImage == null)
                        {
                            Console.WriteLine("Fail!!!");
                            this.SavePaintImage();
                        }
                        this.CreatePaintBrush();
                        this.Grabbed = true;
                        // EndGrab equals StartGrab so DrawPaintBrush takes its single-stamp branch
                        // at the press point; StartPaint restarts the taper clock and DensityIndex
                        // the stamp spacing.
                        this.EndGrab = this.StartGrab;
                        this.StartPaint = DateTime.Now;
                        this.DrawPaintBrush(this.StartGrab);
                        this.DensityIndex = 0;
                    }
                }
                else
                {
                    // Other tools repaint so the new gesture's preview appears.
                    base.Invalidate();
                }
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Paints straight onto the bitmap on show, the paint copy: one stamp at Point when
        /// StartGrab equals EndGrab, otherwise a run of stamps from StartGrab towards EndGrab in
        /// control pixels, each scaled down to image pixels. Widths of 1 or less stamp squares
        /// without smoothing on every step; wider brushes stamp smoothed ellipses through
        /// FillPaintBrush. Only stamped areas are invalidated, with rendering suspended meanwhile.
        /// </summary>
        private void DrawPaintBrush(HCPoint Point)
        {
            base.Rendering = false;
            int d = this.MyToolProperties.Density.Value;
            // Stamp spacing in one-pixel steps: density 100 stamps every 2nd step, density 90
            // every 12th.
            int skipEvery = 2 + ((int) Math.Ceiling((double) (100 - d)));
            try
            {
                double vAngle = 0.0;
                if ((this.StartGrab != this.EndGrab) && this.MyToolProperties.RotateWithBrush)
                {
                    vAngle = Tools.GetAngle((double) this.StartGrab.X, (double) this.StartGrab.Y, (double) this.EndGrab.X, (double) this.EndGrab.Y);
                }
                float scale = ((float)this.Zoom) / 100f;
                HCGraphics canvas = HCGraphics.FromImage(this.MyImage.Bitmap);
                HCRectangle box = new HCRectangle();
                // dia is the stamp diameter in image pixels, starting at Width and changed by the
                // taper.
                double dia = this.MyToolProperties.Width;
                if (this.MyToolProperties.Width <= 1)
                {
                    canvas.Rough();
                    box = new HCRectangle((int) Math.Floor((double) ((Point.X / scale) - (this.MyToolProperties.Width / 2))), (int) Math.Round((double) ((Point.Y / scale) - (this.MyToolProperties.Width / 2))), this.MyToolProperties.Width, this.MyToolProperties.Width);
                }
                else
                {
                    canvas.VerySmooth();
                    // Taper changes dia over the first moments of a stroke, vAmount growing by 10
                    // per second. Positive Taper grows the stamp: Taper 20 gives vMax 2, so at 0.1
                    // s dia is half Width and from 0.2 s full. Negative Taper shrinks it: Taper
                    // -20 gives half Width at 0.1 s and 0 from 0.2 s, after which nothing is
                    // stamped as dia is not above 0.5.
                    if (this.MyToolProperties.Taper.Value != 0.0)
                    {
                        if (this.MyToolProperties.Width > 1)
                        {
                            double vAmount = (DateTime.Now - this.StartPaint).TotalSeconds * 10.0;
                            double vMax = this.MyToolProperties.Taper.Value / 10.0;
                            if (vMax > 0.0)
                            {
                                if (vAmount > vMax)
                                {
                                    vAmount = vMax;
                                }
                                dia = ((double) dia) * (vAmount / vMax);
                            }
                            else
                            {
                                if (vAmount > -vMax)
                                {
                                    vAmount = -vMax;
                                }
                                dia = ((double) dia) * ((-vMax - vAmount) / -vMax);
                            }
                        }
                    }
                    // The box is centred on the scaled point and dia − 1 wide, e.g. Width 9 at
                    // zoom 100 and point (50, 50) gives (46, 46, 8, 8), as Math.Round takes 45.5
                    // to the even 46.
                    box = new HCRectangle((int) Math.Round((double) ((Point.X / scale) - (dia * 0.5))), (int) Math.Round((double) ((Point.Y / scale) - (dia * 0.5))), (int) Math.Round((double) (((double) dia) - 1.0)), (int) Math.Round((double) (((double) dia) - 1.0)));
                }
                HCBrush brush = new HCBrush(this.MyToolProperties.Color);
                // A press, or a move that left the position unchanged, draws a single stamp.
                if (this.StartGrab == this.EndGrab)
                {
                    if (dia > 0.5)
                    {
                        if (this.MyToolProperties.Width <= 1)
                        {
                            canvas.FillRectangle(brush, box);
                        }
                        else
                        {
                            this.FillPaintBrush(canvas, brush, box, vAngle);
                        }
                    }
                }
                else if ((dia > 0.5) && (((int) this.MyToolProperties.Density) > 0))
                {
                    double X;
                    double Y;
                    // vDist is the segment length in control pixels; the loop takes one step per
                    // pixel, interpolating from StartGrab towards EndGrab.
                    double vDist = Math.Sqrt((double) (((this.EndGrab.X - this.StartGrab.X) * (this.EndGrab.X - this.StartGrab.X)) + ((this.EndGrab.Y - this.StartGrab.Y) * (this.EndGrab.Y - this.StartGrab.Y))));
                    for (int i = 0; i < vDist; i++)
                    {
                        this.DensityIndex++;
                        // Thin brushes stamp on every step; wider ones only when the running
                        // DensityIndex is a multiple of skipEvery.
                        if (((this.DensityIndex % skipEvery) == 0) || (this.MyToolProperties.Width <= 1))
                        {
                            X = this.StartGrab.X + ((this.EndGrab.X - this.StartGrab.X) * (((double) i) / vDist));
                            Y = this.StartGrab.Y + ((this.EndGrab.Y - this.StartGrab.Y) * (((double) i) / vDist));
                            HCRectangle R;
                            if (this.MyToolProperties.Width <= 1)
                            {
                                R = new HCRectangle((int) Math.Round((double) ((X / scale) - (this.MyToolProperties.Width / 2))), (int) Math.Round((double) ((Y / scale) - (this.MyToolProperties.Width / 2))), this.MyToolProperties.Width, this.MyToolProperties.Width);
                            }
                            else
                            {
                                R = new HCRectangle((int) Math.Round((double) ((X / scale) - (dia * 0.5))), (int) Math.Round((double) ((Y / scale) - (dia * 0.5))), (int) Math.Round((double) (((double) dia) - 1.0)), (int) Math.Round((double) (((double) dia) - 1.0)));
                            }
                            if (this.MyToolProperties.Width <= 1)
                            {
                                canvas.FillRectangle(brush, R);
                            }
                            else
                            {
                                this.FillPaintBrush(canvas, brush, R, vAngle);
                            }
                            // Each stamp's image-pixel rectangle is scaled back to control pixels
                            // and grown by 1 pixel on every side before it is invalidated.
                            base.Invalidate(new HCRectangle((int) Math.Round((double) (((double) R.Left) * scale)) - 1, (int) Math.Round((double) (((double) R.Top) * scale)) - 1, ((int) Math.Round((double) (((double) R.Width) * scale))) + 2, ((int) Math.Round((double) (((double) R.Height) * scale))) + 2));
                        }
                    }
                }
                brush.Dispose();
                canvas.Dispose();
                // Invalidates the box computed for Point, which in the single-stamp case is the
                // stamp just drawn.
                base.Invalidate(new HCRectangle((int) Math.Round((double) (((double) box.Left) * scale)) - 1, (int) Math.Round((double) (((double) box.Top) * scale)) - 1, ((int) Math.Round((double) (((double) box.Width) * scale))) + 2, ((int) Math.Round((double) (((double) box.Height) * scale))) + 2));
            }
            catch
            {
            }
            // Runs after the catch too, so rendering is restored even when a stamp fails.
            base.Rendering = true;
        }

        /// <summary>
        /// Stamps one brush dab as an ellipse filling Box.
        /// </summary>
        private void FillPaintBrush(HCGraphics Canvas, HCBrush BoxBrush, HCRectangle Box, double Angle)
        {
            Canvas.FillEllipse(BoxBrush, Box);
        }

        /// <summary>
        /// Eyedropper and FloodFill act on the release point. A held Paint or FreeNoSelection
        /// gesture gains a vertex and stays open, and a paintbrush stroke is committed and a new
        /// paint copy made. Any other held gesture ends: its rectangle is normalised and applied
        /// for Crop, CutOut or Shapes when both sides are non-zero, and Draw or Erase commit their
        /// points regardless.
        /// </summary>
        public override void OnMouseUp(HCMouseEvent e)
        {
            if (this.ToolProperties.CurrentTool == ImageTools.Eyedropper)
            {
                this.Dropper(new HCPoint(e.X, e.Y), e.Button);
            }
            else if (this.ToolProperties.CurrentTool == ImageTools.FloodFill)
            {
                this.FloodFill(new HCPoint(e.X, e.Y));
            }
            else if (this.Grabbed)
            {
                if (((this.ToolProperties.CurrentTool == ImageTools.Paint) || ((this.ToolProperties.CurrentTool == ImageTools.Crop) && (this.ToolProperties.Shape == ImageCuts.FreeNoSelection))) || ((this.ToolProperties.CurrentTool == ImageTools.CutOut) && (this.ToolProperties.Shape == ImageCuts.FreeNoSelection)))
                {
                    // EndGrab is the latest cursor position from OnMouseMove, or the press point
                    // if the mouse did not move.
                    this.MyDrawPoints.Add(this.EndGrab);
                    base.Invalidate();
                    return;
                }
                else if (this.Grabbed && (this.ToolProperties.CurrentTool == ImageTools.Paintbrush))
                {
                    this.Grabbed = false;
                    // The painted copy becomes the history entry and MyPaintImage is the old one,
                    // under AddHistory's merge rule; SavePaintImage then starts a fresh copy for
                    // the next stroke.
                    this.AddHistory(this.MyImage.Bitmap, this.MyPaintImage, this.MyToolProperties.ToolStringCode);
                    this.SavePaintImage();
                    return;
                }
            }
            if (this.Grabbed)
            {
                this.Grabbed = false;
                // Corners are swapped so StartGrab is the top-left, e.g. a drag from (80, 10) to
                // (20, 50) becomes (20, 10) to (80, 50).
                if (this.StartGrab.X > this.EndGrab.X)
                {
                    int tV = this.StartGrab.X;
                    this.StartGrab.X = this.EndGrab.X;
                    this.EndGrab.X = tV;
                }
                if (this.StartGrab.Y > this.EndGrab.Y)
                {
                    int tV = this.StartGrab.Y;
                    this.StartGrab.Y = this.EndGrab.Y;
                    this.EndGrab.Y = tV;
                }
                // A drag with zero width or height is a click or a straight line and applies no
                // rectangle-based edit.
                if ((this.StartGrab.X != this.EndGrab.X) && (this.StartGrab.Y != this.EndGrab.Y))
                {
                    switch (this.ToolProperties.CurrentTool)
                    {
                        case ImageTools.Crop:
                        {
                            this.Crop(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                            break;
                        }
                        case ImageTools.CutOut:
                        {
                            this.Cutout(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                            break;
                        }
                        case ImageTools.Shapes:
                        {
                            this.DrawShape();
                            break;
                        }
                    }
                }
                else
                {
                    switch (this.ToolProperties.CurrentTool)
                    {
                        case ImageTools.Crop:
                        {
                            if (this.ToolProperties.Shape == ImageCuts.Free)
                            {
                                this.Crop(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                            }
                            break;
                        }
                        case ImageTools.CutOut:
                        {
                            if (this.ToolProperties.Shape == ImageCuts.Free)
                            {
                                this.Cutout(new HCRectangle(this.StartGrab.X, this.StartGrab.Y, this.EndGrab.X - this.StartGrab.X, this.EndGrab.Y - this.StartGrab.Y));
                            }
                            break;
                        }
                    }
                }
                // Draw and Erase commit their collected points whatever the rectangle's size.
                switch (this.ToolProperties.CurrentTool)
                {
                    case ImageTools.Draw:
                    {
                        this.Draw();
                        break;
                    }
                    case ImageTools.Erase:
                    {
                        this.Erase();
                        break;
                    }
                }
                base.Invalidate();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// While a gesture is held, EndGrab follows the cursor: Draw and Erase record every move
        /// point, Free crop and cutout record points for their outline, and the paintbrush stamps
        /// the segment from the previous point. Rendering is suspended for the whole handler and
        /// restored at the end. OnMove receives the cursor in screen coordinates whether or not a
        /// gesture is held.
        /// </summary>
        public override void OnMouseMove(HCMouseEvent e)
        {
            base.Rendering = false;
            if (this.Grabbed)
            {
                this.EndGrab = new HCPoint(e.X, e.Y);
                // Crop and Eyedropper clamp the cursor to the control, so a crop box cannot reach
                // past its edges.
                if ((this.ToolProperties.CurrentTool == ImageTools.Crop) || (this.ToolProperties.CurrentTool == ImageTools.Eyedropper))
                {
                    if (this.EndGrab.X < 0)
                    {
                        this.EndGrab.X = 0;
                    }
                    if (this.EndGrab.Y < 0)
                    {
                        this.EndGrab.Y = 0;
                    }
                    if (this.EndGrab.X > base.Width)
                    {
                        this.EndGrab.X = base.Width;
                    }
                    if (this.EndGrab.Y > base.Height)
                    {
                        this.EndGrab.Y = base.Height;
                    }
                }
                switch (this.ToolProperties.CurrentTool)
                {
                    case ImageTools.Draw:
                    case ImageTools.Erase:
                    {
                        this.MyDrawPoints.Add(this.EndGrab);
                        break;
                    }
                    case ImageTools.Crop:
                    case ImageTools.CutOut:
                    {
                        if (this.ToolProperties.Shape == ImageCuts.Free)
                        {
                            this.MyDrawPoints.Add(this.EndGrab);
                        }
                        break;
                    }
                    case ImageTools.Paintbrush:
                    {
                        this.DrawPaintBrush(this.EndGrab);
                        // StartGrab advances so the next move stamps only the new segment.
                        this.StartGrab = this.EndGrab;
                        break;
                    }
                }
                // The paintbrush invalidates just its stamps inside DrawPaintBrush, so the full
                // repaint is skipped for it.
                if (this.ToolProperties.CurrentTool != ImageTools.Paintbrush)
                {
                    base.Invalidate();
                }
            }
            if (this.OnMove != null)
            {
                int vX = e.X;
                int vY = e.Y;
                HCPoint p = base.PointToScreen(new HCPoint(vX, vY));
                this.OnMove.Invoke(p.X, p.Y);
            }
            base.Rendering = true;
        }

        /// <summary>
        /// Clamped to 10..0x7d0 (2000) percent, so setting 5 stores 10; a value equal to the
        /// current one does nothing. A new value is copied to the image's Zoom and Refresh resizes
        /// the control.
        /// </summary>
        public int Zoom
        {
            get
            {
                return this.MyZoom;
            }
            set
            {
                if (value < 10)
                {
                    value = 10;
                }
                else if (value > 0x7d0)
                {
                    value = 0x7d0;
                }
                if (this.MyZoom != value)
                {
                    this.MyZoom = value;
                    if (this.MyImage != null)
                    {
                        this.MyImage.Zoom = this.MyZoom;
                    }
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Sizes the control to the bitmap at the zoom scale, e.g. 640 × 480 at zoom 150 gives 960
        /// × 720, or 1 × 1 with no image. When a host form exists, rendering is suspended around
        /// the resize and the host is asked to invalidate.
        /// </summary>
        public override void Refresh()
        {
            if (base.Controls.HostForm != null)
            {
                base.Rendering = false;
                base.Controls.HostForm.AddInvalidate();
            }
            if (this.MyImage == null)
            {
                base.Size = new HCSize(1, 1);
            }
            else
            {
                float scale = ((float)this.Zoom) / 100f;
                base.Size = new HCSize(Tools.RoundDouble((double)(scale * this.MyImage.Bitmap.Width)), Tools.RoundDouble((double)(scale * this.MyImage.Bitmap.Height)));
            }
            if (base.Controls.HostForm != null)
            {
                base.Rendering = true;
            }
        }

        /// <summary>
        /// Paints in three layers, all in control pixels: a white background with grid, the image,
        /// then the preview of any held gesture.
        /// </summary>
        public override void OnRender(HCEvent e)
        {
            e.Graphics.FillFlatRectangle(HCBrush.White, new HCRectangle(0, 0, base.Width, base.Height));
            float scale = ((float)this.Zoom) / 100f;
            bool showGrid = this.MyMovie.ShowGrid;
            // Grid spacing is GridSize scaled by zoom, at least 1 pixel; every tenth line uses the
            // grid colour adjusted by -80, e.g. GridSize 8 at zoom 50 gives lines every 4 pixels
            // with the adjusted ones at 0, 40 and 80.
            int gridSize = (int) (this.MyMovie.GridSize * scale);
            if (gridSize < 1)
            {
                gridSize = 1;
            }
            HCPen nLine = new HCPen(this.MyMovie.GridColor);
            HCPen oLine = new HCPen(ArtTools.Adjust(this.MyMovie.GridColor, -80));
            for (int i = 0; i <= base.Width; i += gridSize)
            {
                if ((i / gridSize) % 10 == 0)
                {
                    e.Graphics.DrawLine(oLine, i, 0, i, base.Height);
                }
                else
                {
                    e.Graphics.DrawLine(nLine, i, 0, i, base.Height);
                }
            }
            for (int j = 0; j <= base.Height; j += gridSize)
            {
                if ((j / gridSize) % 10 == 0)
                {
                    e.Graphics.DrawLine(oLine, 0, j, base.Width, j);
                }
                else
                {
                    e.Graphics.DrawLine(nLine, 0, j, base.Width, j);
                }
            }
            nLine.Dispose();
            oLine.Dispose();
            if (this.MyImage != null)
            {
                e.Graphics.Rough();
                // Below zoom 200 the bitmap is stretched in one call; from 200 up each image pixel
                // is filled as its own rectangle.
                if (this.Zoom < 200)
                {
                    e.Graphics.DrawImage(this.MyImage.Bitmap, 0, 0, base.Width, base.Height);
                }
                else
                {
                    // vSizeX and vSizeY are control pixels per image pixel. Only pixels
                    // overlapping the clip are filled: a 10-pixel-wide image at zoom 300 gives
                    // vSizeX 3, and pixel 4 spans 12 to 15, drawn when the clip's left is below 15
                    // and its right above 12.
                    double vSizeX = ((double) base.Width) / ((double) this.MyImage.Bitmap.Width);
                    double vSizeY = ((double) base.Height) / ((double) this.MyImage.Bitmap.Height);
                    HCBrush LastBrush = new HCBrush(this.MyImage.Bitmap.GetColor(0, 0));
                    HCColor LastColor = new HCColor();
                    for (int xi = 0; xi < this.MyImage.Bitmap.Width; xi++)
                    {
                        if ((vSizeX * (xi + 1)) > ((double) e.Clip.Left))
                        {
                            if ((vSizeX * xi) < ((double) e.Clip.Right))
                            {
                                for (int yi = 0; yi < this.MyImage.Bitmap.Height; yi++)
                                {
                                    if ((vSizeY * (yi + 1)) > ((double) e.Clip.Top))
                                    {
                                        if ((vSizeY * yi) < ((double) e.Clip.Bottom))
                                        {
                                            HCColor vColor = this.MyImage.Bitmap.GetColor(xi, yi);
                                            // A new brush is made only when the colour differs
                                            // from the previous pixel's, so runs of equal pixels
                                            // share one brush.
                                            if (vColor != LastColor)
                                            {
                                                LastBrush.Dispose();
                                                LastColor = vColor;
                                                LastBrush = new HCBrush(vColor);
                                            }
                                            e.Graphics.FillRectangleD(LastBrush, ((double) vSizeX) * xi, ((double) vSizeY) * yi, (double) vSizeX, (double) vSizeY);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    LastBrush.Dispose();
                }
                // Smoothing is turned back on after the image, so the overlays below draw
                // smoothed.
                e.Graphics.Smooth();
            }
            if (this.Grabbed)
            {
                switch (this.ToolProperties.CurrentTool)
                {
                    case ImageTools.Eyedropper:
                    case ImageTools.FloodFill:
                    {
                        break;
                    }
                    case ImageTools.Crop:
                    case ImageTools.CutOut:
                    {
                        HCPath path = new HCPath();
                        // The preview normalises the corners in local copies, leaving StartGrab
                        // and EndGrab as dragged.
                        HCPoint vStart = this.StartGrab;
                        HCPoint vEnd = this.EndGrab;
                        if (this.StartGrab.X > this.EndGrab.X)
                        {
                            vStart.X = this.EndGrab.X;
                            vEnd.X = this.StartGrab.X;
                        }
                        if (this.StartGrab.Y > this.EndGrab.Y)
                        {
                            vStart.Y = this.EndGrab.Y;
                            vEnd.Y = this.StartGrab.Y;
                        }
                        switch (this.ToolProperties.Shape)
                        {
                            case ImageCuts.Rectangle:
                            {
                                path.AddRectangle((double) vStart.X, (double) vStart.Y, (double) (vEnd.X - vStart.X), (double) (vEnd.Y - vStart.Y));
                                break;
                            }
                            case ImageCuts.Circle:
                            {
                                path.AddEllipse((double) vStart.X, (double) vStart.Y, (double) (vEnd.X - vStart.X), (double) (vEnd.Y - vStart.Y));
                                break;
                            }
                            case ImageCuts.Free:
                            case ImageCuts.FreeNoSelection:
                            {
                                if (this.MyDrawPoints.Count > 1)
                                {
                                    HCPoint LastCoord = this.MyDrawPoints[0];
                                    for (int i = 1; i < this.MyDrawPoints.Count; i++)
                                    {
                                        path.AddLine((double) LastCoord.X, (double) LastCoord.Y, (double) this.MyDrawPoints[i].X, (double) this.MyDrawPoints[i].Y);
                                        LastCoord = this.MyDrawPoints[i];
                                    }
                                }
                                // The last segment runs from the final vertex to the cursor,
                                // showing where the next point would join.
                                if (this.MyDrawPoints.Count > 0)
                                {
                                    e.Graphics.DrawLine(ArtColors.GrabBackPen, this.MyDrawPoints[this.MyDrawPoints.Count - 1], this.EndGrab);
                                    e.Graphics.DrawLine(ArtColors.GrabPen, this.MyDrawPoints[this.MyDrawPoints.Count - 1], this.EndGrab);
                                }
                                break;
                            }
                        }
                        // Back pen first, then the front pen over it, the same pairing as the
                        // segments to the cursor.
                        e.Graphics.DrawPath(ArtColors.GrabBackPen, path);
                        e.Graphics.DrawPath(ArtColors.GrabPen, path);
                        break;
                    }
                    case ImageTools.Shapes:
                    {
                        // The symbol's box is the drag rectangle in either direction: x = (Start +
                        // End − width) / 2 is the smaller coordinate, e.g. StartGrab.X 50 and
                        // EndGrab.X 20 give width 30 and x 20.
                        int vSizeX = Math.Abs((int) (this.EndGrab.X - this.StartGrab.X));
                        int vSizeY = Math.Abs((int) (this.EndGrab.Y - this.StartGrab.Y));
                        HCPath path = SymbolHelper.Get(this.ToolProperties.CurrentShape).GetPath(new HCRectangleD(((this.StartGrab.X + this.EndGrab.X) - vSizeX) * 0.5, ((this.StartGrab.Y + this.EndGrab.Y) - vSizeY) * 0.5, (double) vSizeX, (double) vSizeY), AVSymbol.BlankOptions);
                        this.PaintEdit(e.Graphics, path);
                        break;
                    }
                    case ImageTools.Draw:
                    case ImageTools.Paint:
                    {
                        if (this.MyDrawPoints.Count > 1)
                        {
                            HCPath path = new HCPath();
                            HCPoint LastCoord = this.MyDrawPoints[0];
                            for (int i = 1; i < this.MyDrawPoints.Count; i++)
                            {
                                path.AddLine((double) LastCoord.X, (double) LastCoord.Y, (double) this.MyDrawPoints[i].X, (double) this.MyDrawPoints[i].Y);
                                LastCoord = this.MyDrawPoints[i];
                            }
                            this.PaintEdit(e.Graphics, path);
                        }
                        if (this.MyDrawPoints.Count > 0)
                        {
                            e.Graphics.DrawLine(ArtColors.GrabBackPen, this.MyDrawPoints[this.MyDrawPoints.Count - 1], this.EndGrab);
                            e.Graphics.DrawLine(ArtColors.GrabPen, this.MyDrawPoints[this.MyDrawPoints.Count - 1], this.EndGrab);
                        }
                        break;
                    }
                    case ImageTools.Erase:
                    {
                        if (this.MyDrawPoints.Count > 1)
                        {
                            HCPath path = new HCPath();
                            HCPoint LastCoord = this.MyDrawPoints[0];
                            for (int i = 1; i < this.MyDrawPoints.Count; i++)
                            {
                                path.AddLine((double) LastCoord.X, (double) LastCoord.Y, (double) this.MyDrawPoints[i].X, (double) this.MyDrawPoints[i].Y);
                                LastCoord = this.MyDrawPoints[i];
                            }
                            this.PaintErase(e.Graphics, path, ((float)this.Zoom) / 100f);
                        }
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Previews a stroke in control pixels: with a visible border it uses the border pen
        /// widened by the zoom scale, matching the width PaintPath will draw in image pixels;
        /// otherwise the back and front grab pens outline the path.
        /// </summary>
        private void PaintEdit(HCGraphics Canvas, HCPath Path)
        {
            if (((this.MyToolProperties.BorderWidth > 0) && (this.MyToolProperties.BorderColor.A > 0)) && (this.MyToolProperties.BorderType != BorderTypes.None))
            {
                float scale = ((float)this.Zoom) / 100f;
                HCPen vpen = new HCPen(this.MyToolProperties.BorderColor, (float) (this.MyToolProperties.BorderWidth * scale));
                vpen.LineJoin = LineJoin.Round;
                vpen.MiterLimit = 1f;
                vpen.DashStyle = this.MyToolProperties.BorderType;
                Canvas.DrawPath(vpen, Path);
                vpen.Dispose();
            }
            else
            {
                Canvas.DrawPath(ArtColors.GrabBackPen, Path);
                Canvas.DrawPath(ArtColors.GrabPen, Path);
            }
        }

        /// <summary>
        /// The pen is white with alpha Opacity × 2.55 rounded, e.g. Opacity 50 gives 127.5, which
        /// Math.Round takes to 128.
        /// </summary>
        private void PaintErase(HCGraphics Canvas, HCPath Path, float scale)
        {
            // The width is in image pixels times scale: the zoom for the on-screen stroke, 1 for
            // the image-space canvas of Erase, whose path is in image pixels.
            HCPen vpen = new HCPen(new HCColor((int) Math.Round((double) (((int) this.MyToolProperties.Opacity) * 2.55f)), HCColors.White), (float) (this.MyToolProperties.Width * scale));
            vpen.LineJoin = LineJoin.Round;
            vpen.MiterLimit = 1f;
            vpen.Round = true;
            Canvas.DrawPath(vpen, Path);
            vpen.Dispose();
        }
    }
}
