/*
 * Shows a video placeholder and, on Play, an embedded web browser child loaded with a player page
 * URL. Open only stores the video id and builds the URL. Play creates the browser the first time
 * it is needed, and only when a URL exists and the "ShowVideoPlayer" setting is on. It records
 * PlayingUrl so that repeated calls with the same URL return early. Stop hides the browser and
 * loads a blank black page. While the browser is visible, OnRender defers to the base class;
 * otherwise it draws the placeholder.
 */
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
    public class VimeoPlayer : HCControl
    {
        private BaseWebBrowser MyBrowser;

        private string MyScriptId;
        private string MyUrl;
        /// <summary>
        /// The URL last handled by Play, compared there to skip reloads and cleared by Stop.
        /// </summary>
        private string PlayingUrl;
        private string MyVideoId;

        public VimeoPlayer()
        {
        }

        public string ScriptId
        {
            get
            {
                return this.MyScriptId;
            }
            set
            {
                MyScriptId = value;
            }
        }

        public override void OnRender(HCEvent e)
        {
            HCGraphics G = e.Graphics;

            // While the browser is shown, it covers the control, so only base rendering runs.
            if (MyBrowser != null && MyBrowser.Visible == true)
            {
                base.OnRender(e);
            }
            else
            {
                //Dark-box
                HCRectangle LeftTop = new HCRectangle(0, 0, Width, Height);
                G.FillFlatRectangle(HCBrush.Black, LeftTop);

                //Play-symbol
                int WW = 64;
                // The play symbol starts at 64 and is shrunk to keep 2 px free on each side, with
                // a minimum of 4. For example, a 50×40 control gives WW = 36.
                if (WW > LeftTop.Width - 4) WW = LeftTop.Width - 4;
                if (WW > LeftTop.Height - 4) WW = LeftTop.Height - 4;
                if (WW < 4) WW = 4;

                int H = ArtTools.DialogButtonHeight;
                // The button is 80% of the dialog button height, capped at a quarter of the inner
                // width.
                int ButtonWidth = (int)(H * 0.8);

                int Gap = ArtTools.Gap;
                if (ButtonWidth > (Width - Gap - Gap) / 4)
                    ButtonWidth = (Width - Gap - Gap) / 4;

                if (string.IsNullOrEmpty(MyVideoId) == false)
                {
                    // Layout: the video area sits above a bottom strip of height H, with the play
                    // icon at the left of the strip, the id text beside it and the link icon at
                    // its right end.
                    HCRectangle Video = new HCRectangle(LeftTop.Left + Gap, LeftTop.Top + Gap, Width - Gap - Gap, Height - Gap - Gap - H);
                    HCRectangle Controls = new HCRectangle(LeftTop.Left + Gap, LeftTop.Bottom - Gap - H, Width - Gap - Gap, H);
                    HCRectangleD Icon = new HCRectangleD(LeftTop.Left + Gap + 2, Controls.Top + (H - ButtonWidth) / 2, ButtonWidth, ButtonWidth);
                    HCRectangle Text = new HCRectangle(LeftTop.Left + Gap + ButtonWidth + 3, Controls.Top + 2, Width - 4 - ButtonWidth - Gap - Gap, H - 3);

                    if (Video.Width > 0 && Video.Height > 0)
                    {
                        // With the setting off, a blank-video picture is drawn; with it on, plain
                        // black is drawn where the browser will appear.
                        if (SoftwareSettings.GetBoolean("ShowVideoPlayer", false) == false)
                            ArtTools.DrawBlankVideo(e.Graphics, Video);
                        else
                            e.Graphics.FillFlatRectangle(HCBrush.Black, Video);
                    }

                    if (Icon.Width > 0 && Icon.Height > 0)
                    {
                        SymbolHelper.Get(Symbols.Play).Draw(G, HCBrush.White, Icon);
                    }

                    ((IDrawable)IconHelper.Get(Icons.Link2)).Draw(e.Graphics, new HCRectangle(Controls.Right - Controls.Height + 2, Controls.Top + 2, Controls.Height - 2, Controls.Height - 2), ArtColors.DrawStyle());

                    if (string.IsNullOrEmpty(MyVideoId) == false && Text.Width > 0 && Text.Height > 0)
                    {
                        string VideoId = MyVideoId;
                        ArtTools.DrawTextInCenterLeft(G, VideoId, ArtTools.TextHeight, HCBrush.White, Text);
                    }
                }
                else
                {
                    // Without an id, a play symbol of size WW/2 is offset by WW/4 so it sits
                    // centred in the WW square. For example, WW 64 gives a 32 px symbol.
                    SymbolHelper.Get(Symbols.Play).Draw(G, HCBrush.White, new HCRectangle(LeftTop.Left + (LeftTop.Width - WW) / 2 + WW / 4, LeftTop.Top + (LeftTop.Height - WW) / 2 + WW / 4, WW / 2, WW / 2));
                }
            }
        }

        public void Play()
        {
            if (PlayingUrl != MyUrl)
            {
                // Playback needs a URL and the setting turned on.
                if (string.IsNullOrEmpty(MyUrl) == false && SoftwareSettings.GetBoolean("ShowVideoPlayer", false) == true && string.IsNullOrEmpty(MyUrl) == false)
                {
                    if (MyBrowser == null)
                    {
                        // The browser starts hidden, without scrollbars and with a blank black
                        // page, then is added as a child and sized by OnResize.
                        this.MyBrowser = new BaseWebBrowser();
                        MyBrowser.Visible = false;
                        MyBrowser.ScrollBarsEnabled = false;
                        MyBrowser.DocumentText = "<html><body style=\"overflow:hidden;background-color:black;\"></body></html>";

                        Controls.Add(MyBrowser);
                        OnResize();
                    }

                    MyBrowser.Navigate(MyUrl);
                    MyBrowser.Visible = true;
                }
                // PlayingUrl is recorded even when no browser was shown, so a later Play with the
                // same URL returns early.
                PlayingUrl = MyUrl;
            }
        }

        public void Stop()
        {
            // Stop acts only when something was played and a browser exists. It keeps the browser
            // for reuse and hides it so OnRender draws the placeholder again.
            if (PlayingUrl != null && MyBrowser != null)
            {
                PlayingUrl = null;
                MyBrowser.Visible = false;
                MyBrowser.DocumentText = "<html><body style=\"overflow:hidden;background-color:black;\"></body></html>";
            }
        }

        public void Open(string VideoId, bool Loop, bool AutoPlay)
        {
            // The URL is cleared first, so a null or empty id leaves no URL and Play does nothing.
            MyUrl = null;
            MyVideoId = VideoId;

            if (string.IsNullOrEmpty(VideoId) == false)
            {
                // Loop and AutoPlay become extra query parameters. Open does not start playback;
                // Play must be called.
                MyUrl = "http://player.vimeo.com/video/" + VideoId + "?title=0&byline=0&portrait=0";
                if (Loop == true)
                {
                    MyUrl += "&loop=1";
                }
                if (AutoPlay == true)
                {
                    MyUrl += "&autoplay=1";
                }
            }
        }

        protected override void OnResize()
        {
            if (MyBrowser != null)
            {
                // The browser bounds use this control's origin converted by PointToHost, with the
                // control's own size.
                HCPoint P0 = PointToHost(new HCPoint(0, 0));
                MyBrowser.Bounds = new HCRectangle(P0.X, P0.Y, Width, Height);
            }
        }

    }
}
