/*
 * Renders a static preview of a web page instead of loading it. Setting Url splits the query
 * string into parallel name and value lists, keeps only the part before '?', and asks for a
 * repaint. OnRender and the public static DrawContent draw an address bar with a history icon, the
 * URL and optional frame name, followed by one wrapped "name = value" line per pair. GetHeight
 * measures those same lines so a host can size the control to fit. Post appends pairs, but a later
 * Url assignment clears them, so Post only persists when it is called after Url.
 */
using System;


using SolbeRia.Art;
using SolbeRia;
using System.Collections.Generic;



namespace QuataRex.Controls
{
    public class WebViewer : HCControl
    {
    

        /// <summary>
        /// Holds the address with its query string removed, as returned by ParseUrl.
        /// </summary>
        private string MyUrl;
        private string MyFrame;

        /// <summary>
        /// Parallel lists: the name at index i belongs with the value at the same index, and both
        /// are filled and cleared together.
        /// </summary>
        private List<string> MyNames = new List<string>();
        private List<string> MyValues = new List<string>();

    

        public WebViewer()
        {
        }

        public string FrameName
        {
            get
            {
                return MyFrame;
            }
            set
            {
                MyFrame = value;
            }
        }

        /// <summary>
        /// Appends every pair in dictionary order without removing duplicates; a null dictionary is
        /// ignored.
        /// </summary>
        public void Post(Dictionary<string, string> Values)
        {
            if (Values != null)
            {
                foreach (KeyValuePair<string, string> Pair in Values)
                {
                    MyNames.Add(Pair.Key);
                    MyValues.Add(Pair.Value);
                }
            }
        }

        public string Url
        {
            get
            {
                return MyUrl;
            }
            set
            {
                // Parsing clears both lists first, so pairs added earlier through Post are dropped
                // here.
                MyUrl = ParseUrl(value, MyNames, MyValues);
                Invalidate();
            }
        }

        /// <summary>
        /// Fills the supplied lists from the text after the first '?' and returns the part before
        /// it; without a '?', or for null or empty input, the lists end up empty and the input is
        /// returned unchanged. For "page.htm?a=1&amp;b=2" the lists become [a, b] and [1, 2], and
        /// "page.htm" is returned.
        /// </summary>
        private static string ParseUrl(string NewUrl, List<string> NewNames, List<string> NewValues)
        {
            NewNames.Clear();
            NewValues.Clear();
            if (!String.IsNullOrEmpty(NewUrl))
            {
                int pos = NewUrl.IndexOf('?');
                if (pos > -1)
                {
                    HCStringBuilder NextName = new HCStringBuilder();
                    HCStringBuilder NextValue = new HCStringBuilder();
                    bool InName = true;
                    for (int i = pos + 1; i < NewUrl.Length; i++)
                    {
                        char thisChr = NewUrl[i];
                        // Any further '=' inside the same pair is dropped rather than appended, so
                        // "k=x=y" yields value "xy".
                        if (thisChr == '=')
                        {
                            InName = false;
                        }
                        else if (thisChr == '&')
                        {
                            // Pairs with an empty name, such as from "&&" or "?=5", are discarded,
                            // while a name with no '=' is kept with an empty value.
                            if (NextName.Length > 0)
                            {
                                NewNames.Add(NextName.ToString());
                                NewValues.Add(NextValue.ToString());
                            }
                            NextName.Length = 0;
                            NextValue.Length = 0;
                            InName = true;
                        }
                        else if (InName)
                        {
                            NextName.Append(thisChr);
                        }
                        else
                        {
                            NextValue.Append(thisChr);
                        }
                    }
                    // Flushes the final pair, which has no trailing '&'.
                    if (NextName.Length > 0)
                    {
                        NewNames.Add(NextName.ToString());
                        NewValues.Add(NextValue.ToString());
                    }
                    NextName.Length = 0;
                    NextValue.Length = 0;
                    NewUrl = NewUrl.Substring(0, pos);
                }

            }
            return NewUrl;
        }

        public int Count
        {
            get
            {
                return MyNames.Count;
            }
        }
     
        /// <summary>
        /// Mirrors the layout in DrawContent, using a fixed 35-pixel bar with a 6-pixel edge on
        /// each side, so the minimum result is 47; each pair then adds its wrapped text height plus
        /// 5. If no graphics context is available, or W is 12 or less, only the 47 is returned.
        /// </summary>
        public int GetHeight(int W)
        {
            HCGraphics Canvas = CreateGraphics();
            int H = 35;
            int Edge = 6;
            int NewH = Edge + Edge + H;
            if (Canvas != null)
            {
                HCFont Font = ArtTools.GetFont(ArtTools.TextHeight * 0.80f);
                for (int i = 0; i < MyNames.Count; i++)
                {
                    //size history
                    if ((W - Edge - Edge) > 0)
                    {
                        HCSizeD Size = ArtTools.MeasureRenderText(Canvas, MyNames[i] + " = " + MyValues[i], Font, (W - Edge - Edge));
                        NewH += (int)Size.Height + 5;
                    }
                }
                // The canvas is created here solely for measuring text, so it is disposed before
                // returning.
                Canvas.Dispose();

            }
            return NewH;
        }

        /// <summary>
        /// Lets a caller draw the preview for any URL without an instance; the query is parsed into
        /// fresh lists, so no control state is touched.
        /// </summary>
        public static void DrawContent(HCGraphics Canvas, string NewUrl, string Frame, HCRectangle Box, bool ShowScrollbars)
        {
            List<string> NewNames = new List<string>();
            List<string> NewValues = new List<string>();
            NewUrl = ParseUrl(NewUrl, NewNames, NewValues);
            DrawContent(Canvas, NewUrl, Frame, Box, ShowScrollbars, NewNames, NewValues); 
        }

        private static void DrawContent(HCGraphics Canvas, string NewUrl, string Frame, HCRectangle Box, bool ShowScrollbars, List<string> NewNames, List<string> NewValues)
        {
            // Saving state here and restoring it at the end keeps the clip set below from
            // affecting later drawing on the same canvas.
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersect);
            Canvas.FillFlatRectangle(ArtColors.InputBrush, Box);
            Canvas.DrawRectangle(ArtColors.InputEdgePen, new HCRectangle(Box.Left, Box.Top, Box.Width, Box.Height));
            if (ShowScrollbars)
            {
                Canvas.FillFlatRectangle(HCBrush.DarkGray, new HCRectangle(Box.Right - 12, Box.Top + 2, 10, Box.Height - 4));
                // Narrowing the width here makes the address bar and the text lines below leave
                // room for the scrollbar strip.
                Box.Width = Box.Width - 12;
            }

            //bar at top for history etc
            int H = ArtTools.DialogButtonHeight;
            // The history icon is 80% of the bar height but is capped at a quarter of the usable
            // width; with a bar height of 30, Y is 24, but in a 60-pixel box with a 4-pixel gap,
            // (60 - 8) / 4 gives 13.
            int Y = (int)(H * 0.8);
            int Inset = ArtTools.Gap;
            if (Y > (Box.Width - Inset - Inset) / 4)
            {
                Y = (Box.Width - Inset - Inset) / 4;
            }

            //bar
            HCRectangle BarRect = new HCRectangle(Box.Left + Inset, Box.Top + Inset, Box.Width - Inset - Inset, H);
            HCRectangle HistoryBox = new HCRectangle(Box.Left + Inset + 2, Box.Top + Inset + 2 + ((H - 3 - Y) / 2), Y, Y);
            HCRectangle URLRect = new HCRectangle(Box.Left + Inset + Y + 3, Box.Top + Inset + 2, Box.Width - 4 - Y - Inset - Inset, H - 3);
            //background
            if ((BarRect.Width > 0) && (BarRect.Height > 0))
            {
               Canvas.FillFlatRectangle(HCBrush.LightGray, BarRect);
            }
            //history
            if ((HistoryBox.Width > 0) && (HistoryBox.Height > 0))
            {

                IconHelper.Get(Icons.History).Draw(Canvas, HistoryBox, IconDrawStyle.Default);

            }
            //URL
            if ((!String.IsNullOrEmpty(NewUrl)) && (URLRect.Width > 0) && (URLRect.Height > 0))
            {
                string Text = NewUrl;
                if (!String.IsNullOrEmpty(Frame))
                {
                    Text = Text + " (" + Frame + ")";
                }
                ArtTools.DrawTextInCenterLeft(Canvas, Text, ArtTools.TextHeight, ArtColors.InputTextBrush, URLRect);
            }

            // Text lines start one gap below the bar and advance by each line's measured height
            // plus 5, matching GetHeight.
            int TopY = Box.Top + Inset + Inset + H;
            HCFont Font = ArtTools.GetFont(ArtTools.TextHeight * 0.80f);
            for (int i = 0; i < NewNames.Count; i++)
            {
                //size history
                if ((Box.Width - Inset - Inset) > 0)
                {
                    HCSizeD Size = ArtTools.MeasureRenderText(Canvas, NewNames[i] + " = " + NewValues[i], Font, (Box.Width - Inset - Inset));
                    ArtTools.RenderText(Canvas, NewNames[i] + " = " + NewValues[i], Font, TextB, Box.Left + Inset, TopY, (Box.Width - Inset - Inset), HAligns.Left, true, false);

                    TopY += (int)Size.Height + 5;
                }
            }
           
            Canvas.RestoreState();
        }

        private static HCBrush TextB = new HCBrush(new HCColor(80, 80, 80));

     
        public override void OnRender(HCEvent e)
        {
            // A URL equal to "about:blank", compared case-insensitively, gets only a plain
            // input-coloured fill; a null URL still draws the bar.
            if ((MyUrl == null) || (Tools.StringToLower(MyUrl) != "about:blank"))
            {
                // Passes the already-parsed Url and the stored lists, so the query is not parsed
                // again on each paint.
                DrawContent(e.Graphics, Url, FrameName, new HCRectangle(0, 0, Width, Height), false, MyNames, MyValues);
            }
            else
            {
                e.Graphics.FillRectangle(ArtColors.InputBrush, 0, 0, Width - 1, Height - 1);
            }
            e.Graphics.DrawRectangle(HCPen.Gray, new HCRectangle(0, 0, Width, Height));
                

           
        }


       
    }
}
