/*
 * Static editing commands that move, resize or spread out the selected timeline frames of a scene;
 * each takes the scene holder and reaches the selection, the selected frame and the undo recorder
 * through LocalChange.Get. Every command follows the same order: check the selection, fetch the
 * frames, pass them and the affected property names to Undo, then write new values. The geometry
 * treats X and Y as a frame's center and 50 times the absolute zoom as its half-extent, so a zoom
 * of 1 spans 100 units. With one frame selected, most commands place it against the scene's Width
 * or Height; with several, the selected frame or the group's bounds set the target.
 */
using System;
using System.Collections.Generic;

namespace QuataRex.Animation
{
    public class AlignItems
    {

        /// <summary>
        /// Lines up the top edges of the selection; a frame's top edge is Y minus 50 times its
        /// absolute ZoomY.
        /// </summary>
        public static void AlignTops(ISceneHolder MyMovie)
        {
            // The count is checked first, so SelectedFrame is read only when something is
            // selected; a selected frame marked IsScript makes the command do nothing.
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                // Undo is given the frames and the property name before any Y value is written.
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Y");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // With one frame, the top edge is placed at 0. The zoom is wrapped in Abs
                    // here, as in the multi-frame path.
                    LocalChange.Get(MyMovie).SelectedFrame.Y = Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomY * 50);
                }
                else
                {
                    // The target is the selected frame's top edge, and each frame gets that edge
                    // plus its own half-height. Example: selected Y 200 with ZoomY 1 gives a top
                    // of 150, so a frame with ZoomY 0.5 gets Y 175.
                    double targetTop = LocalChange.Get(MyMovie).SelectedFrame.Y - Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomY * 50);
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].Y = targetTop + Math.Abs(frames[i].ZoomY * 50);
                    }
                }

            }
        }

        /// <summary>
        /// Lines up bottom edges, where a bottom edge is Y plus 50 times the absolute ZoomY.
        /// </summary>
        public static void AlignBottoms(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Y");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // A single frame is moved so its bottom edge sits on the scene's Height: with
                    // Height 600 and ZoomY 1 it gets Y 550.
                    LocalChange.Get(MyMovie).SelectedFrame.Y = MyMovie.Height - Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomY * 50);
                }
                else
                {
                    // The selected frame's bottom edge is the target; each frame's Y becomes that
                    // edge minus its own half-height.
                    double targetBottom = LocalChange.Get(MyMovie).SelectedFrame.Y + Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomY * 50);
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].Y = targetBottom - Math.Abs(frames[i].ZoomY * 50);
                    }
                }

            }
        }

        /// <summary>
        /// Lines up left edges on the X axis, mirroring AlignTops.
        /// </summary>
        public static void AlignLefts(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "X");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // A single frame gets X equal to its half-width, which puts its left edge at
                    // 0.
                    LocalChange.Get(MyMovie).SelectedFrame.X = Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomX * 50);
                }
                else
                {
                    // Each frame's X becomes the selected frame's left edge plus that frame's own
                    // half-width.
                    double targetleft = LocalChange.Get(MyMovie).SelectedFrame.X - Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomX * 50);
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].X = targetleft + Math.Abs(frames[i].ZoomX * 50);
                    }
                }

            }
        }

        /// <summary>
        /// Lines up right edges on the X axis, mirroring AlignBottoms.
        /// </summary>
        public static void AlignRights(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "X");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // A single frame's right edge is placed on the scene's Width.
                    LocalChange.Get(MyMovie).SelectedFrame.X = MyMovie.Width - Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomX * 50);
                }
                else
                {
                    // Each frame's X becomes the selected frame's right edge minus that frame's
                    // own half-width.
                    double targetright = LocalChange.Get(MyMovie).SelectedFrame.X + Math.Abs(LocalChange.Get(MyMovie).SelectedFrame.ZoomX * 50);
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].X = targetright - Math.Abs(frames[i].ZoomX * 50);
                    }
                }

            }


        }

        /// <summary>
        /// Despite the name, this sets X, the horizontal position of each frame's center; sizes are
        /// ignored.
        /// </summary>
        public static void AlignVCenters(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "X");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // One frame is centered on half the scene's Width.
                    LocalChange.Get(MyMovie).SelectedFrame.X = MyMovie.Width / 2;
                }
                else
                {
                    for (int i = 0; i < frames.Length; i++)
                    {
                        // Every frame, including the selected one, takes the selected frame's X.
                        frames[i].X = LocalChange.Get(MyMovie).SelectedFrame.X;
                    }
                }

            }
        }

        /// <summary>
        /// Sets Y, the vertical center, the same way AlignVCenters sets X.
        /// </summary>
        public static void AlignHCenters(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Y");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    LocalChange.Get(MyMovie).SelectedFrame.Y = MyMovie.Height / 2;

                }
                else
                {
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].Y = LocalChange.Get(MyMovie).SelectedFrame.Y;
                    }
                }

            }
        }

        /// <summary>
        /// Gives frames the same ZoomX; only the zoom is written, and X is left as it is.
        /// </summary>
        public static void AlignWidths(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "ZoomX");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // Since zoom 1 spans 100 units, Width / 100 is the zoom that makes one frame
                    // as wide as the scene.
                    LocalChange.Get(MyMovie).SelectedFrame.ZoomX = MyMovie.Width / 100;

                }
                else
                {
                    for (int i = 0; i < frames.Length; i++)
                    {
                        // Frames copy the selected frame's ZoomX, so the selected frame itself is
                        // unchanged.
                        frames[i].ZoomX = LocalChange.Get(MyMovie).SelectedFrame.ZoomX;
                    }
                }

            }
        }

        /// <summary>
        /// Gives frames the same ZoomY, by the same rules as AlignWidths.
        /// </summary>
        public static void AlignHeights(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "ZoomY");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    LocalChange.Get(MyMovie).SelectedFrame.ZoomY = MyMovie.Height / 100;

                }
                else
                {
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].ZoomY = LocalChange.Get(MyMovie).SelectedFrame.ZoomY;
                    }
                }

            }
        }

        /// <summary>
        /// Sets both zooms at once, so Undo is given both property names in a single call.
        /// </summary>
        public static void AlignSizes(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(LocalChange.Get(MyMovie).SelectedFrameCount == 1);
                LocalChange.Get(MyMovie).Undo.ChangeTwoProperties(frames, "ZoomX", "ZoomY");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // Width and Height are divided separately, so a single frame can end up with
                    // different X and Y zooms.
                    LocalChange.Get(MyMovie).SelectedFrame.ZoomX = MyMovie.Width / 100;
                    LocalChange.Get(MyMovie).SelectedFrame.ZoomY = MyMovie.Height / 100;

                }
                else
                {
                    for (int i = 0; i < frames.Length; i++)
                    {
                        frames[i].ZoomX = LocalChange.Get(MyMovie).SelectedFrame.ZoomX;
                        frames[i].ZoomY = LocalChange.Get(MyMovie).SelectedFrame.ZoomY;
                    }
                }

            }
        }


        /// <summary>
        /// Spreads frames horizontally so the gaps between neighboring edges are equal, keeping the
        /// outermost edges of the group where they are.
        /// </summary>
        public static void AlignSpaceH(ISceneHolder MyMovie)
        {
            // This command needs more than one selected frame, unlike the alignment commands
            // above.
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 1 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "X");
                // The bounds start from the selected frame's extent and then widen to cover every
                // frame's left and right edge.
                double targetleft = LocalChange.Get(MyMovie).SelectedFrame.X - Math.Abs(50 * LocalChange.Get(MyMovie).SelectedFrame.ZoomX);
                double targetright = LocalChange.Get(MyMovie).SelectedFrame.X + Math.Abs(50 * LocalChange.Get(MyMovie).SelectedFrame.ZoomX);
                double tleft = 0;
                double tright = 0;
                double twidth = 0;
                List<ITimelineFrame> sframes = new List<ITimelineFrame>();
                for (int i = 0; i < frames.Length; i++)
                {
                    tleft = frames[i].X - Math.Abs(50 * frames[i].ZoomX);
                    tright = frames[i].X + Math.Abs(50 * frames[i].ZoomX);
                    if (tleft < targetleft) targetleft = tleft;
                    if (tright > targetright) targetright = tright;
                    // twidth sums the full widths (100 times the absolute ZoomX) of all frames.
                    twidth += Math.Abs(100 * frames[i].ZoomX);
                    sframes.Add(frames[i]);
                }
                // The free space is shared among the gaps between frames. Example: extents
                // -50..50, 125..175 and 350..450 give bounds -50..450 and twidth 250, so space is
                // (500 - 250) / 2 = 125.
                double space = (targetright - targetleft - twidth) / (frames.Length - 1);
                ITimelineFrame tmp = null;
                bool sorted = false;
                // Bubble sort by X: the flag is set on each swap, and passes repeat until a pass
                // makes no swap. Frames with equal X are not swapped, so they keep their order
                // from the selection.
                do
                {
                    sorted = false;
                    for (int i = 0; i < sframes.Count - 1; i++)
                    {
                        if (sframes[i].X > sframes[i + 1].X)
                        {
                            tmp = sframes[i];
                            sframes[i] = sframes[i + 1];
                            sframes[i + 1] = tmp;
                            sorted = true;
                        }
                    }
                } while (sorted);
                // Frames are laid out left to right from the left bound. In the example above, X
                // becomes 0, then 175 + 25 = 200, then 350 + 50 = 400.
                for (int i = 0; i < sframes.Count; i++)
                {
                    sframes[i].X = targetleft + Math.Abs(sframes[i].ZoomX * 50);
                    // The cursor moves past the frame's full width plus one gap, so it lands on
                    // the next frame's left edge.
                    targetleft += space + Math.Abs(sframes[i].ZoomX * 100);
                }
            }
        }

        /// <summary>
        /// The vertical counterpart of AlignSpaceH; the variable names still say left, right and
        /// width but hold top, bottom and total height.
        /// </summary>
        public static void AlignSpaceV(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 1 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Y");
                double targetleft = LocalChange.Get(MyMovie).SelectedFrame.Y - Math.Abs(50 * LocalChange.Get(MyMovie).SelectedFrame.ZoomY);
                double targetright = LocalChange.Get(MyMovie).SelectedFrame.Y + Math.Abs(50 * LocalChange.Get(MyMovie).SelectedFrame.ZoomY);
                double tleft = 0;
                double tright = 0;
                double twidth = 0;
                List<ITimelineFrame> sframes = new List<ITimelineFrame>();
                for (int i = 0; i < frames.Length; i++)
                {
                    tleft = frames[i].Y - Math.Abs(50 * frames[i].ZoomY);
                    tright = frames[i].Y + Math.Abs(50 * frames[i].ZoomY);
                    if (tleft < targetleft) targetleft = tleft;
                    if (tright > targetright) targetright = tright;
                    twidth += Math.Abs(100 * frames[i].ZoomY);
                    sframes.Add(frames[i]);
                }
                // Leftover height divided by the number of gaps, as in AlignSpaceH.
                double space = (targetright - targetleft - twidth) / (frames.Length - 1);
                ITimelineFrame tmp = null;
                bool sorted = false;
                do
                {
                    sorted = false;
                    for (int i = 0; i < sframes.Count - 1; i++)
                    {
                        if (sframes[i].Y > sframes[i + 1].Y)
                        {
                            tmp = sframes[i];
                            sframes[i] = sframes[i + 1];
                            sframes[i + 1] = tmp;
                            sorted = true;
                        }
                    }
                } while (sorted);
                // Frames are laid out top to bottom in ascending Y order from the top bound.
                for (int i = 0; i < sframes.Count; i++)
                {
                    sframes[i].Y = targetleft + Math.Abs(sframes[i].ZoomY * 50);
                    targetleft += space + Math.Abs(sframes[i].ZoomY * 100);
                }
            }
        }

        /// <summary>
        /// Spaces the frames' centers evenly along X between the smallest and largest center; sizes
        /// play no part.
        /// </summary>
        public static void AlignSpaceCentersH(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 1 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "X");
                // Both bounds start at the selected frame's X and widen to the lowest and highest
                // X of the frames.
                double targetleft = LocalChange.Get(MyMovie).SelectedFrame.X;
                double targetright = LocalChange.Get(MyMovie).SelectedFrame.X;
                double tleft = 0;
                List<ITimelineFrame> sframes = new List<ITimelineFrame>();
                for (int i = 0; i < frames.Length; i++)
                {
                    tleft = frames[i].X;
                    if (tleft < targetleft) targetleft = tleft;
                    if (tleft > targetright) targetright = tleft;
                    sframes.Add(frames[i]);
                }
                // Example: centers 10, 40 and 100 give space (100 - 10) / 2 = 45.
                double space = (targetright - targetleft) / (frames.Length - 1);
                ITimelineFrame tmp = null;
                bool sorted = false;
                do
                {
                    sorted = false;
                    for (int i = 0; i < sframes.Count - 1; i++)
                    {
                        if (sframes[i].X > sframes[i + 1].X)
                        {
                            tmp = sframes[i];
                            sframes[i] = sframes[i + 1];
                            sframes[i + 1] = tmp;
                            sorted = true;
                        }
                    }
                } while (sorted);
                // After sorting, centers are set from the lowest bound upward: 10, 55, 100 in the
                // example above, so the outermost frames stay where they are.
                for (int i = 0; i < sframes.Count; i++)
                {
                    sframes[i].X = targetleft;
                    targetleft += space;
                }
            }
        }

        /// <summary>
        /// Spaces the centers evenly along Y, exactly as AlignSpaceCentersH does along X.
        /// </summary>
        public static void AlignSpaceCentersV(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 1 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Y");
                double targetleft = LocalChange.Get(MyMovie).SelectedFrame.Y;
                double targetright = LocalChange.Get(MyMovie).SelectedFrame.Y;
                double tleft = 0;
                List<ITimelineFrame> sframes = new List<ITimelineFrame>();
                for (int i = 0; i < frames.Length; i++)
                {
                    tleft = frames[i].Y;
                    if (tleft < targetleft) targetleft = tleft;
                    if (tleft > targetright) targetright = tleft;
                    sframes.Add(frames[i]);
                }
                // Equal steps between the lowest and highest Y center.
                double space = (targetright - targetleft) / (frames.Length - 1);
                ITimelineFrame tmp = null;
                bool sorted = false;
                do
                {
                    sorted = false;
                    for (int i = 0; i < sframes.Count - 1; i++)
                    {
                        if (sframes[i].Y > sframes[i + 1].Y)
                        {
                            tmp = sframes[i];
                            sframes[i] = sframes[i + 1];
                            sframes[i + 1] = tmp;
                            sorted = true;
                        }
                    }
                } while (sorted);
                for (int i = 0; i < sframes.Count; i++)
                {
                    sframes[i].Y = targetleft;
                    targetleft += space;
                }
            }
        }

        /// <summary>
        /// Moves the selection horizontally so it is centered on the scene, keeping the frames'
        /// positions relative to one another.
        /// </summary>
        public static void AlignCenterH(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "X");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    // Adding Width / 2 - X leaves X at Width / 2; the return skips the group path.
                    LocalChange.Get(MyMovie).SelectedFrame.X += MyMovie.Width / 2 - LocalChange.Get(MyMovie).SelectedFrame.X;
                    return;
                }
                double targetleft = LocalChange.Get(MyMovie).SelectedFrame.X;
                double targetright = LocalChange.Get(MyMovie).SelectedFrame.X;
                double tleft = 0;
                List<ITimelineFrame> sframes = new List<ITimelineFrame>();
                for (int i = 0; i < frames.Length; i++)
                {
                    tleft = frames[i].X;
                    if (tleft < targetleft) targetleft = tleft;
                    if (tleft > targetright) targetright = tleft;
                    sframes.Add(frames[i]);
                }
                // The shift moves the midpoint between the lowest and highest center onto half the
                // Width. Example: centers 100 and 300 with Width 800 give add = 400 - 200 = 200,
                // so they become 300 and 500.
                double add = MyMovie.Width / 2 - (targetright + targetleft) / 2;
                // Every frame gets the same offset, so spacing inside the group is kept.
                for (int i = 0; i < sframes.Count; i++)
                {
                    sframes[i].X += add;
                }
            }
        }

        /// <summary>
        /// The vertical counterpart of AlignCenterH, centering the group on half the scene's
        /// Height.
        /// </summary>
        public static void AlignCenterV(ISceneHolder MyMovie)
        {
            if (LocalChange.Get(MyMovie).SelectedFrameCount > 0 && !LocalChange.Get(MyMovie).SelectedFrame.IsScript)
            {
                ITimelineFrame[] frames = LocalChange.Get(MyMovie).GetSelectedFrames(true);
                LocalChange.Get(MyMovie).Undo.ChangeProperty(frames, "Y");
                if (LocalChange.Get(MyMovie).SelectedFrameCount == 1)
                {
                    LocalChange.Get(MyMovie).SelectedFrame.Y += MyMovie.Height / 2 - LocalChange.Get(MyMovie).SelectedFrame.Y;
                    return;
                }
                double targetleft = LocalChange.Get(MyMovie).SelectedFrame.Y;
                double targetright = LocalChange.Get(MyMovie).SelectedFrame.Y;
                double tleft = 0;
                List<ITimelineFrame> sframes = new List<ITimelineFrame>();
                for (int i = 0; i < frames.Length; i++)
                {
                    tleft = frames[i].Y;
                    if (tleft < targetleft) targetleft = tleft;
                    if (tleft > targetright) targetright = tleft;
                    sframes.Add(frames[i]);
                }
                // The midpoint of the lowest and highest Y center is shifted onto Height / 2.
                double add = MyMovie.Height / 2 - (targetright + targetleft) / 2;
                for (int i = 0; i < sframes.Count; i++)
                {
                    sframes[i].Y += add;
                }
            }
        }


    }
}
