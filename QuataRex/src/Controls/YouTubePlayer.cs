/*
 * Hosts an embedded YouTube player for a single video. Open only records the video id and builds
 * the embed URL from the loop, autoplay and controls flags; nothing loads until Play. Play creates
 * a hidden browser child on first use, navigates it and shows it, while Stop hides it again and
 * resets its page. PlayingUrl records what was last requested, so repeated Play calls with an
 * unchanged URL do nothing. While the browser is hidden, OnRender paints a placeholder, and
 * OnResize keeps the browser aligned with the control.
 */
using System;


using SolbeRia.Art;
using SolbeRia;



namespace QuataRex.Controls
{
    public class YouTubePlayer : HCControl
    {
        private BaseWebBrowser MyBrowser;
        private string MyScriptId;
        private string MyUrl;
        /// <summary>
        /// Set by Play even when nothing was loaded, and cleared by Stop; comparing it with MyUrl
        /// decides whether Play has work to do.
        /// </summary>
        private string PlayingUrl;
        private string MyVideoId;
        
     

        public YouTubePlayer()
            : base()
        {            
        }

        public string ScriptId
        {
            get
            {
                return MyScriptId;
            }
            set
            {
                MyScriptId = value;
            }
        }

        public override void OnRender(HCEvent e)
        {
            HCGraphics g = e.Graphics;
            // A visible browser covers the control, so only the base rendering is needed
            // underneath it.
            if ((MyBrowser != null) && MyBrowser.Visible)
            {
                base.OnRender(e);
            }
            else
            {
                HCRectangle r = new HCRectangle(0, 0, Width, Height);
                // The centred play arrow starts at 64 pixels, is limited to 4 less than the width
                // and height, and is never smaller than 4. For a 50 by 40 control, Size becomes
                // 36, and the arrow, drawn at half that size, lands at x 16, y 11, spanning 18
                // pixels, which is centred.
                int Size = 64;
                g.FillFlatRectangle(HCBrush.Black, r);
                //scale
                if (Size > (r.Width - 4))
                {
                    Size = r.Width - 4;
                }
                if (Size > (r.Height - 4))
                {
                    Size = r.Height - 4;
                }
                if (Size < 4)
                {
                    Size = 4;
                }
                int H = ArtTools.DialogButtonHeight;    //big
                int Y = (int)(H * 0.8);
                int Inset = ArtTools.Gap;
                if (Y > (Width - Inset - Inset) / 4)
                {
                    Y = (Width - Inset - Inset) / 4;
                }
                if (!String.IsNullOrEmpty(MyVideoId))
                {
                    // Splits the area into a preview region above and a bar of button height along
                    // the bottom, holding the play arrow at the left, the id text in the middle
                    // and a square YouTube icon at the right.
                    HCRectangle ImageRect = new HCRectangle(r.Left + Inset, r.Top + Inset, Width - Inset - Inset, Height - Inset - Inset - H);
                    HCRectangle BarRect = new HCRectangle(r.Left + Inset, r.Bottom - Inset - H, Width - Inset - Inset, H);
                    HCRectangleD Play = new HCRectangleD(r.Left + Inset + 2, BarRect.Top + ((H - Y) / 2), Y, Y);
                    HCRectangle URLRect = new HCRectangle(r.Left + Inset + Y + 3, BarRect.Top + 2, Width - 4 - Y - Inset - Inset, H - 3);

                    if ((ImageRect.Width > 0) && (ImageRect.Height > 0))
                    {
                        // When the player setting is on, the region is left black, matching the
                        // browser's black page; otherwise a blank-video graphic stands in.
                        if (SoftwareSettings.GetBoolean("ShowVideoPlayer", false))
                        {
                            e.Graphics.FillFlatRectangle(HCBrush.Black, ImageRect);
                        }
                        else
                        {
                            ArtTools.DrawBlankVideo(e.Graphics, ImageRect);
                        }
                    }

                    //play
                    if ((Play.Width > 0) && (Play.Height > 0))
                    {
                        SymbolHelper.Get(Symbols.RightArrow).Draw(g, HCBrush.White, Play);
                    }
                    //icon
                    IconHelper.Get(Icons.YouTube).Draw(e.Graphics, new HCRectangle(BarRect.Right - BarRect.Height + 2, BarRect.Top + 2, BarRect.Height - 2, BarRect.Height - 2), IconDrawStyle.Inverted);
                    //URL                    
                    if ((!String.IsNullOrEmpty(MyVideoId)) && (URLRect.Width > 0) && (URLRect.Height > 0))
                    {
                        string Text = MyVideoId;
                        ArtTools.DrawTextInCenterLeft(g, Text, ArtTools.TextHeight, HCBrush.White, URLRect);
                    }
                }
                else
                {
                    SymbolHelper.Get(Symbols.RightArrow).Draw(g, HCBrush.White, new HCRectangle(r.Left + (r.Width - Size) / 2 + Size / 4, r.Top + (r.Height - Size) / 2 + Size / 4, Size / 2, Size / 2));
                }
                
            }
        }



        

        public void Play()
        {
            if (PlayingUrl != MyUrl)
            {
                // If the setting is off or the URL is empty, nothing is loaded, but PlayingUrl is
                // still updated below, so repeating Play with the same URL stays a no-op even
                // after the setting is turned on.
                if ((!String.IsNullOrEmpty(MyUrl)) && SoftwareSettings.GetBoolean("ShowVideoPlayer", false))
                {
                    if ((!String.IsNullOrEmpty(MyUrl)))
                    {
                        if (MyBrowser == null)
                        {
                            MyBrowser = new BaseWebBrowser();
                            MyBrowser.Visible = false;
                            MyBrowser.ScrollBarsEnabled = false;

                            // The browser starts on a black page with scrolling hidden, so it
                            // matches the placeholder before navigation completes.
                            MyBrowser.DocumentText = "<html><body style=\"overflow:hidden;background-color:black;\"></body></html>";
                            //add   
                            Controls.Add(MyBrowser);
                            //resize
                            OnResize();
                        }
                        MyBrowser.Navigate(MyUrl);
                        MyBrowser.Visible = true;
                    }
                }
                PlayingUrl = MyUrl;
            }
        }

        public void Stop()
        {
            // Clearing PlayingUrl lets the next Play navigate again, even to the same URL.
            if ((PlayingUrl != null) && (MyBrowser != null))
            {
                PlayingUrl = null;
                MyBrowser.Visible = false;
                MyBrowser.DocumentText = "<html><body style=\"overflow:hidden;background-color:black;\"></body></html>";
            }
        }

        /// <summary>
        /// Replaces the stored video and URL but neither starts nor stops playback and does not
        /// repaint; a null or empty id leaves MyUrl null, so Play loads nothing.
        /// </summary>
        public void Open(string VideoId, bool Loop, bool AutoPlay, bool ShowControls)
        {
            MyVideoId = (VideoId != null) ? VideoId.Trim() : null;
            MyUrl = null;
            if (!String.IsNullOrEmpty(VideoId))
            {
                MyUrl = "http://www.youtube.com/embed/" + VideoId + "?version=3&iv_load_policy=3&rel=0&showinfo=0&showsearch=0&modestbranding=1";
                if (Loop)
                {
                    // Looping repeats the same id as a one-item playlist.
                    MyUrl += "&loop=1&playlist=" + VideoId;
                }
                if (AutoPlay)
                {
                    MyUrl += "&autoplay=1";
                }
                if (!ShowControls)
                {
                    MyUrl += "&controls=0";
                }
            }
        }

        protected override void OnResize()
        {
            if (MyBrowser != null)
            {
                // The browser's bounds are given in host coordinates, so the control's local
                // origin is converted before being used as its corner.
                HCPoint Corner = PointToHost(new HCPoint());
                ((BaseControl)MyBrowser).Bounds = new HCRectangle(Corner.X, Corner.Y, Width, Height);
            }
        }

      
    }
}
